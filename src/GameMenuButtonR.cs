using UnityEngine;

public class GameMenuButtonR : MonoBehaviour
{
	
	//ゲームスクリプトgame.cs格納用変数
	private GameObject gameSystem;
	private GameScript gameScript;
	

	// Use this for initialization
	void Start () {
		gameSystem=GameObject.FindGameObjectWithTag("GameSystem");
		gameScript=gameSystem.GetComponent<GameScript>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick(){
		// Clearing ConfigFlg and destroying the menu's root resumes play, as the keyboard resume
		// does. This needs an object tagged GameSystem that has a GameScript.
		gameScript.ConfigFlg=false;
		Destroy (gameObject.transform.root.gameObject);
	}
}
