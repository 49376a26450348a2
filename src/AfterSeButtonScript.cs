/*
 * Plays a Resources sound effect at this object's position with GameData.SeVolume in Start, then
 * TimeL destroys the object half a second later.
 */
using UnityEngine;
using System.Collections;

public class AfterSeButtonScript : MonoBehaviour {

	AudioClip seClip;
	
	void Start () {
		string path = "SE/A1_19293";
		seClip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
		AudioSource.PlayClipAtPoint(seClip, transform.position, GameData.SeVolume);
		StartCoroutine(TimeL(0.5f));
	}

	void Update () {

	}

	IEnumerator TimeL(float time){
		print ("b");
		yield return new WaitForSeconds(time);
		print ("AfterSeButtonScript");
		Destroy(this.gameObject);
	}
}
