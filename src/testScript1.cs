using UnityEngine;

public class testScript1 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Called only when this object's CharacterController moves into something.
	/// </summary>
	void OnControllerColliderHit (ControllerColliderHit hit) {

    	// Unity names instantiated copies of a prefab called Bullet "Bullet(Clone)".
    	if (hit.gameObject.name == "Bullet(Clone)")
		{
			Destroy(hit.gameObject);
			return;
		}
 }


}
