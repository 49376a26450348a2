/*
 * Plays a loaded sound when Se is called and destroys its own object two seconds later;
 * HealAlcoholScript sends a "Se" message to its parent object, which this method can receive.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HealAlcoholScript2 : MonoBehaviour
{
	private AudioClip seClipHeal;

	// Use this for initialization
	void Start () {
		string path = "SE/tm2_power001";
		seClipHeal = Resources.Load (path, typeof(AudioClip)) as AudioClip;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void Se()
	{
		AudioSource.PlayClipAtPoint (seClipHeal,transform.position,GameData.SeVolume);
		
		StartCoroutine(Time1(2F));
	}
	
	IEnumerator Time1(float time) {
		yield return new WaitForSeconds (time);
		Destroy (gameObject);
	}
}
