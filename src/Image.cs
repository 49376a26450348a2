/*
 * Moves the credit image up by speed units per second and destroys it once it is five units above
 * StopYPosition.
 */
using UnityEngine;

public class Image : MonoBehaviour {
	[HideInInspector] public float StopYPosition;
	[HideInInspector] public float speed;
	
	public GameObject image;
	
	void Update () {
		transform.position = new Vector3 (transform.position.x, transform.position.y + speed*Time.deltaTime, transform.position.z);
		
		if(transform.position.y >= StopYPosition + 5.0f){
			Destroy(this.gameObject);
		}
	}
}
