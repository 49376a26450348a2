/*
 * When the player walks into this trigger box, queues a character's dialogue lines into the
 * GameScript found on the GameSystem object.
 */
using UnityEngine;

[System.Serializable]
public class MessageText{
	public string text;
	public Texture2D faceTexure;
	public bool up;
}

[System.Serializable]
public class CharacterMessageScript : MonoBehaviour {
	GameObject gameSystem;
	GameScript gameScript;
	public bool lifeFlg;
	public bool newFlg;
	public MessageText[] messageText;
	// Use this for initialization
	void Start () {
		gameSystem = GameObject.Find("GameSystem") as GameObject;
		gameScript = gameSystem.GetComponent("GameScript") as GameScript;	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Player"){
			// With newFlg set, any lines already queued are dropped, so this box's lines replace
			// them instead of following them.
			if(newFlg){
				gameScript.messageArray.Clear();
			}
			// Each entry's text, face and up flag are written into gameScript.message, which is
			// then appended in array order.
			for(int i =0;i<messageText.Length;i++){
				gameScript.message.text = messageText[i].text;
				gameScript.message.faceTex = messageText[i].faceTexure;
				gameScript.message.up = messageText[i].up;
				gameScript.messageArray.Add(gameScript.message);
			}
			if(!lifeFlg){//一回のみならボックスを消す
				Destroy(this.gameObject);
			}
		}
	}
}
