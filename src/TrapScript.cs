using UnityEngine;

public class TrapScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// This runs only when one of the two colliders is a trigger.
	/// </summary>
	void OnTriggerEnter(Collider other){
		//もし　もし　もしも　もしも　もしも　PLAYERと言う名のタグにdonが当たったとき。
		if(other.gameObject.tag=="Player"){
		}
	}
	
}
