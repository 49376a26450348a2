/*
 * Pressure button: when the player enters its trigger it plays a click and its animation, then
 * sends ButtonSe to the IronGate object. It removes itself two seconds later.
 */
using UnityEngine;
using System.Collections;

public class ButtonOnToOpenDoorScript1 : MonoBehaviour {

	GameObject ironGate;
	AudioClip seClipButton;

	// Use this for initialization
	void Start () {
		string seName = "SE/tm2_switch002";
		seClipButton = Resources.Load (seName,typeof(AudioClip)) as AudioClip;

		// The gate path is resolved from the hierarchy root at start, so the button and
		// DoorParent/IronGate must sit under the same root.
		ironGate = transform.root.Find ("DoorParent/IronGate").gameObject;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
						AudioSource.PlayClipAtPoint (seClipButton, transform.position, GameData.SeVolume);
			print(ironGate.name);
			animation.Play ("ButtonAnimation");
			ironGate.SendMessage("ButtonSe");

			StartCoroutine (Time1(2));//2秒後にボタンを消す

				}
		}
	IEnumerator Time1(float time) {//タイマー
		yield return new WaitForSeconds(time);//time秒待つ
		StopCoroutine("Time1");//タイマー停止
		Destroy(gameObject);
	}
}
