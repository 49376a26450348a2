using UnityEngine;

//
//	クラス
//
public class StageInitializeScript : MonoBehaviour
{

	// 主にステージ最初の初期化として行う。
	
	//GUIスキン
	public GUISkin skin;

	//背景テクスチャ
	private Texture2D title_background;	

	// Use this for initialization
	void Start () {

		// ゲームデータを初期化する
		GameData.StageStartInitialize();

		//ステージを指定
		string stageNo = GameData.StageNo.ToString("00");
		
		//ステージ読み込み
		Application.LoadLevel("Stage" + stageNo);
		
		// The level load starts in Start, and this scene keeps drawing the background until the
		// new stage replaces it.
		string imageFile = "FG_titleback_main";

		//IMAGE172　ローディング背景
		imageFile = "Background/" + imageFile;
		
		//ロード中テクスチャ
		title_background
				= Resources.Load(imageFile, typeof(Texture2D)) as Texture2D;


	}//	void Start ()


	//
	//	Update
	//
	// Update is called once per frame
	void Update ()
	{
	
	}//	void Update ()


	//
	//	OnGUI
	//
	void OnGUI()
	{
		GUI.skin = skin;
		
		//1024×768のウィンドウサイズに調整
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity,
									new Vector3(Screen.width / 1024.0f, Screen.height / 768.0f, 1.0f));

		//背景テクスチャを表示
		GUI.DrawTexture(new Rect(0, 0, 1024.0f, 768.0f), title_background);
		
		//ロード中テクスチャを表示
		GUI.color = Color.black;
		// A black copy drawn one pixel offset, before the white text, gives the caption a shadow.
		GUI.Label(new Rect(701, 651, 500, 100), "少女読み込み中・・・");
		GUI.color = Color.white;
		GUI.Label(new Rect(700, 650, 500, 100), "少女読み込み中・・・");

	}//	void OnGUI()

}//	public class StageInitializeScript : MonoBehaviour 
