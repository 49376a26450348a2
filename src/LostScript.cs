/*
 * On Start it loads a sound, plays it once at its own position at the SE volume, and destroys its
 * own object five seconds later, acting as a timed one-shot effect.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LostScript : MonoBehaviour
{
	private AudioClip seClipLost;
	
	// Use this for initialization
	void Start () {
		string path = "SE/pichu2";
		seClipLost = Resources.Load (path, typeof(AudioClip)) as AudioClip;
		AudioSource.PlayClipAtPoint (seClipLost,transform.position,GameData.SeVolume);

		StartCoroutine(Time1(5F));
	}
	
	// Update is called once per frame
	void Update () {
	}

	IEnumerator Time1(float time) {
		yield return new WaitForSeconds (time);
		Destroy (gameObject);
		StopCoroutine(("Time1"));
		
	}
}
