/*
 * Drives a trap dagger. It stays hidden unless the TrapDaggerScript on the root's Area child
 * reports daggerExist. Once ShotFlg is raised, it shows itself, plays a metal sound and slides
 * forward at 3 units per second.
 */
using UnityEngine;
using System.Collections;

public class DaggerScript : MonoBehaviour {
	AudioClip seClip;
	GameObject area;
	TrapDaggerScript trapDaggerScript;
	int shot;
	// Use this for initialization
	void Start () {
		area = transform.root.Find("Area").gameObject;
		trapDaggerScript = area.GetComponent("TrapDaggerScript")as TrapDaggerScript;
		if(!trapDaggerScript.daggerExist){
			transform.renderer.enabled = false;
		}else{
			transform.renderer.enabled = true;
		}
		shot = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(trapDaggerScript.ShotFlg){
			// shot works as a one-time latch, so the reveal and the sound happen only on the first
			// firing frame.
			if(shot == 0){
			transform.renderer.enabled = true;
			shot = 1;
				string seName = "SE/tm2_metalhit000";
				seClip = Resources.Load (seName,typeof(AudioClip)) as AudioClip;
				AudioSource.PlayClipAtPoint (seClip, transform.position, GameData.SeVolume);
			}
			if(shot == 1){
				transform.Translate(Vector3.forward * 3 * Time.deltaTime);
				StartCoroutine(Time1(15));
			}
		}
	}
	IEnumerator Time1(float time) {//タイマー
		yield return new WaitForSeconds(time);//time秒待つ
		// The first timer ends 15 seconds after firing begins and destroys the whole trap
		// hierarchy.
		Destroy(transform.root.gameObject);
		StopCoroutine("Time1");//タイマー停止
	}
}
