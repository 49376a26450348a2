/*
 * An options screen drawn with immediate-mode GUI: Start loads saved options into GameData, OnGUI
 * edits GameData fields directly on every GUI pass, and only the final button calls OptionSave
 * before loading the Title scene.
 */
using UnityEngine;

public class OptionScript : MonoBehaviour {
	public GUISkin skin; // GUIスキン
	
	// Use this for initialization
	void Start () {
		SaveLoadScript.OptionLoad();
	}
	
	// Update is called once per frame
	void Update (){
	}
	
	void OnGUI()
	{
		GUI.skin = skin;

		float wide = Screen.width  / 1024f;	// 横のスケール値
		float high = Screen.height / 768f; 	// 縦のスケール値
		// The layout is written for a 1024x768 screen and scaled to the real one; on 1920x1080,
		// for example, x scales by 1.875 and y by 1.40625.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(wide, high, 1));

		//エリアの開始
		GUILayout.BeginArea(new Rect(100, 20, 500, 800));
		
		//テキスト表示
		GUILayout.Label("フェアリーゲーム");
		GUILayout.Label("オプションモード");
		GUILayout.Label("");
		GUILayout.Label("");

		GUILayout.Label("ステージタイム常時表示");

		if(GameData.TimeDisplay){GUILayout.Label("する");}
		else {GUILayout.Label("しない");}

		if(GUILayout.Button ("きりかえ"))
		{
			GameData.TimeDisplay = !GameData.TimeDisplay;
			print (GameData.TimeDisplay);
		}
		GUILayout.Label("");
		GUILayout.Label("音量(BGM)を選んでね");
		// BGM volume is picked between 0 and 0.5, while the SE slider below spans 0 to 1.
		GameData.BgmVolume=GUILayout.HorizontalSlider(GameData.BgmVolume,0F,0.5F);
		GUILayout.Label("音量(BGM) "+GameData.BgmVolume.ToString("0.00"));

		GUILayout.Label("");
		GUILayout.Label("音量(SE)を選んでね");
		GameData.SeVolume=GUILayout.HorizontalSlider(GameData.SeVolume,0F,1F);
		GUILayout.Label("音量(SE) "+GameData.SeVolume.ToString("0.00"));



		GUILayout.Label("");
		if(GUILayout.Button ("デフォルト設定"))
		{
			GameData.Initialize();
			
		}
		if(GUILayout.Button ("決定"))
		{
			SaveLoadScript.OptionSave();
			Application.LoadLevel("Title");
		}
		//エリアの終了
		GUILayout.EndArea();
	}
}
