/*
 * Pauses play behind a three-item menu (resume, retry, title) driven by keyboard or pad. Start
 * loads options, textures and sounds, finds the shared GameScript and sets Time.timeScale to 0.
 * OnDestroy sets the scale back to 1, so destroying the menu's root is how play resumes. Update
 * moves the highlighted index on vertical input, closes the menu on Fire3 while
 * GameScript.ConfigFlg is set, and acts on Fire1 for the highlighted item. OnGUI draws the items,
 * and button edges are tracked in GameData statics.
 */
using UnityEngine;
using System.Collections;

public class GameMenuScript : MonoBehaviour
{
	public GUISkin skin; 
	
	//ボタンテクスチャ格納用変数
	private Texture2D menu_Button_Quit;
	private Texture2D menu_Button_Quit2;
	private Texture2D menu_Button_Retry;
	private Texture2D menu_Button_Retry2;
	private Texture2D menu_Button_Title;
	private Texture2D menu_Button_Title2;
	
	private Texture2D blackFullScreen;
	
	//ゲームスクリプトgame.cs格納用変数
	private GameObject gameSystem;
	private GameScript gameScript;
	
	private bool oldButtonFire1;
	
	
	//ボタンSE格納用関数
	private AudioClip seClip;	
	private AudioClip seClipSelect;	
	
	//メニューを閉じる時Trueになる
	private bool returnFlg;

	/// <summary>
	/// Highlighted item: 0 resume, 1 retry, 2 title; Update keeps it within 0 to 2.
	/// </summary>
	private int selectIndex;
	/// <summary>
	/// Vertical axis value from the previous frame, used to detect a new press.
	/// </summary>
	private float oldInput;
	
	public GameObject afterSEButton;
	
	
	// Use this for initialization
	void Start () {
		
		//セーブロード
		SaveLoadScript.OptionLoad();
		
		//gameSystemからゲームスクリプトを格納
		gameSystem=GameObject.FindGameObjectWithTag("GameSystem");
		gameScript=gameSystem.GetComponent<GameScript>();
		
		///----テクスチャ格納Editボタンイメージここから
		string textureName;
		
		textureName="FG_menubotton_01";
		textureName="Graphics/"+textureName;
		menu_Button_Quit=Resources.Load(textureName,typeof(Texture2D))as Texture2D;
		
		textureName="FG_menubotton_01b";
		textureName="Graphics/"+textureName;
		menu_Button_Quit2=Resources.Load(textureName,typeof(Texture2D))as Texture2D;

		//リトライ
		textureName="FG_menubotton_14";
		textureName="Graphics/"+textureName;
		menu_Button_Retry=Resources.Load(textureName,typeof(Texture2D))as Texture2D;
		
		textureName="FG_menubotton_14b";
		textureName="Graphics/"+textureName;
		menu_Button_Retry2=Resources.Load(textureName,typeof(Texture2D))as Texture2D;

		//メニューに戻る
		textureName="FG_menubotton_13";
		textureName="Graphics/"+textureName;
		menu_Button_Title=Resources.Load(textureName,typeof(Texture2D))as Texture2D;
		
		textureName="FG_menubotton_13b";
		textureName="Graphics/"+textureName;
		menu_Button_Title2=Resources.Load(textureName,typeof(Texture2D))as Texture2D;

		textureName="blackFullScreen";
		textureName="Background/"+textureName;
		blackFullScreen=Resources.Load(textureName,typeof(Texture2D))as Texture2D;
		
		//SE
		string seName1="SE/A1_19293";
		seClip=Resources.Load(seName1,typeof(AudioClip)) as AudioClip;
		
		string seName2="SE/ta_ta_tyupi01";
		seClipSelect=Resources.Load(seName2,typeof(AudioClip)) as AudioClip;
		

		//タイム上書き
		gameSystem=GameObject.FindGameObjectWithTag("GameSystem");
		gameScript=gameSystem.GetComponent<GameScript>();
		
		// Freezes time-scaled motion and physics while the menu is open; Update and OnGUI still
		// run, and OnDestroy restores the scale.
		Time.timeScale=0;
	}
	
	void OnDestroy(){
		Time.timeScale=1;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Moves only on the frame the axis changes to -1, so holding the input steps once; -1
		// moves down the list. With VerticalInvert 1, pressing down at index 0 gives 1, while at
		// index 2 the index stays put.
		if(oldInput != Input.GetAxisRaw("Vertical")*GameData.VerticalInvert &&	Input.GetAxisRaw("Vertical")*GameData.VerticalInvert == -1 && selectIndex <2){
			AudioSource.PlayClipAtPoint(seClipSelect,transform.position,GameData.SeVolume);
			selectIndex++;
		}
		else if(oldInput != Input.GetAxisRaw("Vertical")*GameData.VerticalInvert && Input.GetAxisRaw("Vertical")*GameData.VerticalInvert == 1 && selectIndex > 0){
			AudioSource.PlayClipAtPoint(seClipSelect,transform.position,GameData.SeVolume);
			selectIndex--;
		}
		// Stored after both checks so the next frame compares against this frame's value.
		oldInput=Input.GetAxisRaw("Vertical")*GameData.VerticalInvert;

		//メニュー中、ボタンキャンセルが入力されたら抜ける
		if(gameScript.ConfigFlg){
			// Edge check: acts only when Fire3 was up last frame and is down now.
			if(!GameData.OldButtonFire3	&& Input.GetButton("Fire3")){
				AudioSource.PlayClipAtPoint(seClip,transform.position,GameData.SeVolume);
				gameScript.ConfigFlg=false;
				Destroy (gameObject.transform.root.gameObject);
			}
			GameData.OldButtonFire3=Input.GetButton("Fire3");
		}
		
		//メニュー画面においてボタンが押されてた時ボタン処理ちゃんとしてるかチェック
		if(gameScript.ConfigFlg && !GameData.OldButtonFire1 && Input.GetButton("Fire1")){
			// The confirm sound plays before the highlighted item is handled.
			AudioSource.PlayClipAtPoint(seClip,transform.position,GameData.SeVolume);
			switch(selectIndex){
				case 0:
					print ("a");
					returnFlg=true;
					gameScript.ConfigFlg=false;
					// Records Fire1 as held in GameData before the menu goes away, so a later edge
					// check against it does not count this press again.
					GameData.OldButtonFire1=Input.GetButton("Fire1");
					Instantiate(afterSEButton,Vector3.zero,Quaternion.identity);
					Destroy (gameObject.transform.root.gameObject);
					break;
				
				case 1:
					print (Application.loadedLevelName);
					// Retry: reloads the current scene.
					Application.LoadLevel(Application.loadedLevelName);
					break;
				
				case 2:
					// Returns to the scene named Title.
					Application.LoadLevel("Title");
					break;
			}
		}
		// Updated every frame, even while the menu is inactive, so the next frame's edge check
		// sees this frame's state.
		GameData.OldButtonFire1=Input.GetButton("Fire1");

	}
	
	void OnGUI(){
		GUI.skin=skin;
		// Scales a 1024x768 layout to the screen. On 1920x1080 the factors are 1.875 and 1.40625,
		// so the first button at (400,310) lands at about (750,436).
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity,new Vector3(Screen.width/1024.0f, Screen.height/768.0f, 1));
		GUI.DrawTexture(new Rect(0,0,1024,768),blackFullScreen);
		// Draws the heading in black one pixel right and down, then in white on top, giving a
		// shadow.
		GUI.color=Color.black;
		GUI.Label(new Rect(351,151,500,800),"少女ひとやすみ中…");
		GUI.color=Color.white;
		GUI.Label(new Rect(350,150,500,800),"少女ひとやすみ中…");
		// Buttons are 180x40 at 50-pixel steps. The selected button uses its first texture, and
		// the others use their second.
		if(selectIndex ==0){
			GUI.DrawTexture(new Rect(400,310,180,40),menu_Button_Quit);
		}
		else{
			GUI.DrawTexture(new Rect(400,310,180,40),menu_Button_Quit2);
		}
		if(selectIndex ==1){
			GUI.DrawTexture(new Rect(400,360,180,40),menu_Button_Retry);
		}
		else{
			GUI.DrawTexture(new Rect(400,360,180,40),menu_Button_Retry2);
		}
		if(selectIndex ==2){
			GUI.DrawTexture(new Rect(400,410,180,40),menu_Button_Title);
		}
		else{
			GUI.DrawTexture(new Rect(400,410,180,40),menu_Button_Title2);
		}
	}
	
    IEnumerator TimeL(float time){
		yield return new WaitForSeconds(1);
	}
}
