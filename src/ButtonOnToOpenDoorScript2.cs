using UnityEngine;

public class ButtonOnToOpenDoorScript2 : MonoBehaviour {
	AudioClip seClipDoor;
	// Use this for initialization
	void Start () {
	
		string seName = "SE/tm2_stone000";
		seClipDoor = Resources.Load (seName,typeof(AudioClip)) as AudioClip;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Called by SendMessage from the floor button, not from within this script.
	/// </summary>
	void ButtonSe() {
		print("ok");
		AudioSource.PlayClipAtPoint (seClipDoor, transform.position, GameData.SeVolume);
		animation.Play ("Open");
	}

}
