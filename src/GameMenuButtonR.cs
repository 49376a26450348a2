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
		// Clearing ConfigFlg resumes play. This needs an object tagged GameSystem that has a
		// GameScript.
		gameScript.ConfigFlg=false;
	}
}
