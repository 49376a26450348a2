using UnityEngine;
using System.Collections;

public class SavingLoadingScript : MonoBehaviour {

	//GUIスキン
	public GUISkin skin;

	// ロード中
	private bool nowLoading2 = false;
	
	//セーブ　中
	private bool nowSaving2 = false;
	
	// Update is called once per frame
	void Update ()
	{
	    //ロード　中テクスチャ
		if(SaveLoadScript.NowLoding == true)
		{
			// The shared flag is cleared at once, so one request starts one caption timer.
			SaveLoadScript.NowLoding = false;

			nowLoading2 = true;
			// The loading caption stays for 3 seconds and the saving caption for 0.5 seconds.
			StartCoroutine("Time1", 3.0f);

		}
		
		if(SaveLoadScript.NowSaving == true)
		{
			
			SaveLoadScript.NowSaving = false;

			nowSaving2 = true;
			StartCoroutine("Time1", 0.5f);
		}
	  
	}//	void Update ()

	
	//
	//　OnGUI
	//
	void OnGUI()
	{
		//1024×768のウィンドウサイズに調整
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity,
									new Vector3(Screen.width / 1024.0f, Screen.height / 768.0f, 1.0f));


		//ロード・セーブ　中テクスチャ
		if((nowLoading2 == true)||(nowSaving2 == true))
		{
			GUI.skin = skin;
			string str = string.Empty;
			
			if(nowLoading2 == true)
			{
				MonoBehaviour.print("ook");
				//少女読み込み中・・・
				str = "少女読み込み中・・・";
			}
			
			// If both flags are set, the saving text wins because it is assigned last.
			if(nowSaving2 == true)
			{
				//少女保存中・・・
				str = "少女保存中・・・";
			}

			//ロード中テクスチャを表示
			GUI.color = Color.black;
			// A black copy drawn one pixel down and right, before the white text, gives the
			// caption a shadow.
			GUI.Label(new Rect(1024 - 250+1, 711, 500, 100), str);
			GUI.color = Color.white;
			GUI.Label(new Rect(1024 - 250, 710, 500, 100), str);

		}//	if((nowLoading2 == true)||(nowSaving2 == true))
	 }//	void OnGUI()
	 
	private IEnumerator Time1(float time)
	{
	   yield return new WaitForSeconds(time);//指定された秒数待機
	   // When the timer ends, both captions are cleared.
	   this.nowLoading2 = false;
	   this.nowSaving2 = false;	 
	   StopCoroutine("Time1");
	}
}//	public class SavingLoadingScript : MonoBehaviour
