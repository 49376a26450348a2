/*
 * A one-shot trigger: when a Player or Enemy enters, it sets StartFlg on the Bookcase sibling's
 * TrapBookcaseIsMoveScript2 and destroys itself. Until then, Start keeps the bookcase's collider
 * turned off.
 */
using UnityEngine;

public class TrapBookcaseIsMoveScript : MonoBehaviour {
	
	GameObject bookcase;
	
	Transform test;
	GameObject test2;
	
	private TrapBookcaseIsMoveScript2 trapBookcaseIsMoveScript2;
	
	// Use this for initialization
	void Start () {
		bookcase=transform.root.Find("Bookcase").gameObject;
		trapBookcaseIsMoveScript2=bookcase.gameObject.GetComponent<TrapBookcaseIsMoveScript2>();
		bookcase.collider.enabled=false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag=="Player"||other.gameObject.tag=="Enemy"){
			trapBookcaseIsMoveScript2.StartFlg=true;
			Destroy (gameObject);
		}
	}
}
