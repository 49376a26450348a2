/*
 * Runs the difficulty-select screen. Start loads saved options plus the button, background and
 * sound assets. Update moves a highlighted row on edge-triggered vertical input and acts on Fire1.
 * OnGUI draws each row in its highlighted or plain texture from selectIndex. Row 0 returns to
 * Title, and rows 1 to 3 set GameData.Difficult to 0 to 2, reset StageNo to 0 and load Adventure.
 * Row 3 exists only while GameData.GetTrackRecordFlg(0) is true, and both Update and OnGUI test
 * that flag so the cursor limit and the drawing agree.
 */
using UnityEngine;

public class TitleDifficultScript : MonoBehaviour {
	
	public GUISkin skin;

	private Texture2D titleDifficult_Button_Easy;
	private Texture2D titleDifficult_Button_Easy2;

	private Texture2D titleDifficult_Button_Normal;
	private Texture2D titleDifficult_Button_Normal2;

	private Texture2D titleDifficult_Button_Hard;
	private Texture2D titleDifficult_Button_Hard2;

	private Texture2D titleDifficult_Button_Quit;
	private Texture2D titleDifficult_Button_Quit2;

	private Texture2D title_background;
	private Texture2D blackFullScreen;

	private AudioClip seClip;
	private AudioClip seClipSelect;

	/// <summary>
	/// Highlighted row. It starts at 2, the row that sets GameData.Difficult to 1.
	/// </summary>
	private int selectIndex = 2;
	/// <summary>
	/// Last frame's inverted vertical axis, kept so a held key moves the selection once rather than
	/// on every frame.
	/// </summary>
	private float oldInput;

	// Use this for initialization
	void Start ()
	{
		// Options are loaded before the first Update reads GameData values such as VerticalInvert
		// and SeVolume.
		SaveLoadScript.OptionLoad();

		string resource;

		// Each row has a pair of textures: OnGUI draws the first field of a pair when that row is
		// highlighted and the field ending in 2 otherwise.
		resource = "FG_menubotton_09b";
		resource = "Graphics/" + resource;	
		titleDifficult_Button_Easy = Resources.Load(resource,typeof(Texture2D)) as Texture2D;

		resource = "FG_menubotton_09";
		resource = "Graphics/" + resource;	
		titleDifficult_Button_Easy2 = Resources.Load(resource,typeof(Texture2D)) as Texture2D;

		resource = "FG_menubotton_10b";
		resource = "Graphics/" + resource;	
		titleDifficult_Button_Normal = Resources.Load(resource,typeof(Texture2D)) as Texture2D;

		resource = "FG_menubotton_10";
		resource = "Graphics/" + resource;	
		titleDifficult_Button_Normal2 = Resources.Load(resource,typeof(Texture2D)) as Texture2D;

		resource = "FG_menubotton_11b";
		resource = "Graphics/" + resource;	
		titleDifficult_Button_Hard = Resources.Load(resource,typeof(Texture2D)) as Texture2D;

		resource = "FG_menubotton_11";
		resource = "Graphics/" + resource;	
		titleDifficult_Button_Hard2 = Resources.Load(resource,typeof(Texture2D)) as Texture2D;

		resource = "FG_menubotton_01b";
		resource = "Graphics/" + resource;	
		titleDifficult_Button_Quit = Resources.Load(resource,typeof(Texture2D)) as Texture2D;

		resource = "FG_menubotton_01";
		resource = "Graphics/" + resource;	
		titleDifficult_Button_Quit2 = Resources.Load(resource,typeof(Texture2D)) as Texture2D;


		resource = "bkKoumakan";
		resource = "Background/" + resource;	
		title_background = Resources.Load(resource,typeof(Texture2D)) as Texture2D;

		resource = "blackFullScreen";
		resource = "Background/" + resource;	
		blackFullScreen = Resources.Load(resource,typeof(Texture2D)) as Texture2D;

		resource = "SE/A1_19293";
		seClip = Resources.Load(resource,typeof(AudioClip)) as AudioClip;

		resource = "SE/ta_ta_tyupi01";
		seClipSelect = Resources.Load(resource,typeof(AudioClip)) as AudioClip;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// After multiplying by VerticalInvert, -1 moves down the list. The oldInput comparison
		// passes only on the frame the value changes: holding down for 30 frames reads -1 each
		// frame, but only the first differs from the stored value, so selectIndex rises once.
		if(oldInput != Input.GetAxisRaw("Vertical") * GameData.VerticalInvert && Input.GetAxisRaw("Vertical") * GameData.VerticalInvert == -1)
		{
			// The last row is 2 unless track record flag 0 is set, which unlocks row 3.
			int maxIndex = 2;
			if(GameData.GetTrackRecordFlg(0))
			{
				maxIndex = 3;
			}
			if(selectIndex < maxIndex)
			{
				AudioSource.PlayClipAtPoint(seClip,transform.position,GameData.SeVolume);
				selectIndex++;
			}
		}
		if(oldInput != Input.GetAxisRaw("Vertical") * GameData.VerticalInvert && Input.GetAxisRaw("Vertical") * GameData.VerticalInvert == 1 && selectIndex > 0)
		{
			AudioSource.PlayClipAtPoint(seClipSelect,transform.position,GameData.SeVolume);
			selectIndex--;
		}

		oldInput = Input.GetAxisRaw("Vertical") * GameData.VerticalInvert;

		// GetButton is true on every frame the button is held, not only the first.
		if(Input.GetButton("Fire1"))
		{
			// ResetInputAxes makes all axes and buttons read as released for one frame.
			Input.ResetInputAxes();
			AudioSource.PlayClipAtPoint(seClip,transform.position,GameData.SeVolume);
			// 0 goes back to Title; 1, 2 and 3 map to Difficult 0, 1 and 2, each starting from
			// stage 0.
			switch(selectIndex)
			{
			case 0:
				Application.LoadLevel("Title");
				break;
			case 1:
				GameData.Difficult = 0;
				GameData.StageNo = 0;
				Application.LoadLevel("Adventure");
				break;
			case 2:
				GameData.Difficult = 1;
				GameData.StageNo = 0;
				Application.LoadLevel("Adventure");
				break;
			case 3:
				GameData.Difficult = 2;
				GameData.StageNo = 0;
				Application.LoadLevel("Adventure");
				break;
			}
		}
	}

	void OnGUI()
	{		
		GUI.skin = skin;

		// Scales a 1024×768 layout to the window, so every Rect below is in that space. At
		// 1280×720 the factors are 1.25 and 0.9375.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(Screen.width/1024.0f,Screen.height/768.0f,1.0f));

		GUI.DrawTexture(new Rect(0,0,1024,768), title_background);
		GUI.DrawTexture(new Rect(0,0,1024,768), blackFullScreen);

		
		// The label is drawn in black one pixel down and right, then in white on top, giving a
		// drop shadow.
		GUI.color = Color.black;
		GUI.Label(new Rect(441,151,500,800), "なんいど");

		GUI.color = Color.white;
		GUI.Label(new Rect(440,150,500,800), "なんいど");
		


		if(selectIndex == 0)
		{
			GUI.DrawTexture(new Rect(400,270,250,40), titleDifficult_Button_Quit);
		}
		else
		{
			GUI.DrawTexture(new Rect(400,270,250,40), titleDifficult_Button_Quit2);
		}

		if(selectIndex == 1)
		{
			GUI.DrawTexture(new Rect(400,360,250,40), titleDifficult_Button_Easy);
		}
		else
		{
			GUI.DrawTexture(new Rect(400,360,250,40), titleDifficult_Button_Easy2);
		}
		if(selectIndex == 2)
		{
			GUI.DrawTexture(new Rect(400,450,250,40), titleDifficult_Button_Normal);
		}
		else
		{
			GUI.DrawTexture(new Rect(400,450,250,40), titleDifficult_Button_Normal2);
		}
		// Row 3 is drawn only under the same flag that raises maxIndex in Update.
		if(GameData.GetTrackRecordFlg(0))
		{
			if(selectIndex == 3)
			{
				GUI.DrawTexture(new Rect(400,540,250,40), titleDifficult_Button_Hard);
			}
			else
			{
				GUI.DrawTexture(new Rect(400,540,250,40), titleDifficult_Button_Hard2);
			}
		}
	}

}
