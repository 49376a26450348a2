/*
 * Behaviour is chosen by the object's name: only an instance named "Flame(Clone)", the name Unity
 * gives a clone of a prefab called Flame, plays its sound on Start and destroys itself after two
 * seconds; a player touching it only prints a message.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ObjectScript : MonoBehaviour
{
	private AudioClip seClip;

	// Use this for initialization
	void Start () {
		//名前で判別して処理
		if (transform.gameObject.name=="Flame(Clone)") {
			string path = "SE/tm2_bom002";
			seClip = Resources.Load (path, typeof(AudioClip)) as AudioClip;
			AudioSource.PlayClipAtPoint (seClip,transform.position,GameData.SeVolume);

			StartCoroutine(TimeFire (2f));
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	IEnumerator TimeFire(float time) {
		yield return new WaitForSeconds (time);
		StopCoroutine(("TimeFire"));
		Destroy (transform.gameObject);
	}

	void OnTriggerEnter(Collider other) {
		//名前とタグで判別して処理
		if (transform.name=="Flame(Clone)"&&
				other.gameObject.tag == "Player") {
			print ("Player!");
		}
	}
}
