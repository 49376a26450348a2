/*
 * Moves a credit text line up by speed units per second and destroys it once it reaches
 * StopYPosition.
 */
using UnityEngine;

public class Text : MonoBehaviour {
	[HideInInspector] public float StopYPosition;
	[HideInInspector] public float speed;
			
	void Update () {
		transform.position = new Vector3 (transform.position.x, transform.position.y + speed*Time.deltaTime, transform.position.z);
		
		if(transform.position.y >= StopYPosition){
			Destroy(this.gameObject);
		}
	}
}
