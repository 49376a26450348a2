/*
 * Runs the options screen as seven rows chosen with edge-triggered vertical input. Row 0 picks
 * GameData.TimeDisplay, rows 1 and 2 set BGM and SE volume, and row 3 calls Demo.TwitterButton.
 * Row 4 is a PIN keypad, row 5 calls GameData.Initialize, and row 6 saves and returns to Title.
 * Update moves selectIndex, changes the row's value with horizontal input and acts on Fire1; OnGUI
 * draws from the same state and also writes back slider and keypad values. Demo, on the same
 * GameObject, takes the Twitter and PIN actions and supplies the text shown.
 */
using UnityEngine;

public class TitleOption : MonoBehaviour {

	public GUISkin skin;
	public GUISkin skinSlider;
	/// <summary>
	/// Cursor icon drawn left of the highlighted row, or over the chosen key in row 4.
	/// </summary>
	private Texture2D selectMark;

	private Texture2D option_Button_NG;
	private Texture2D option_Button_NG2;
	private Texture2D option_Button_OK;
	private Texture2D option_Button_OK2;

	private Texture2D option_Button_TwitterOK;
	private Texture2D option_Button_TwitterOK2;
	private Texture2D option_Button_Default;
	private Texture2D option_Button_Default2;

	private Texture2D title_background;
	private Texture2D blackFullScreen;

	private AudioClip seClip;
	private AudioClip seClipSelect;
	private AudioClip seSan;

	/// <summary>
	/// Row 0 to 6. Vertical moves pass over row 4, so it is reached only from row 3's Fire1.
	/// </summary>
	private int selectIndex;
	/// <summary>
	/// Previous frame's inverted axes, used for edge detection. The horizontal value is refreshed
	/// only in rows 0 and 4.
	/// </summary>
	private float oldInputHorizontal;
	private float oldInputVertical;
	
	/// <summary>
	/// Row 0 choice: 0 for the left button, 1 for the right. Only Fire1 on row 6 writes it to
	/// GameData.TimeDisplay.
	/// </summary>
	private int selectIndex0;

	private string text = string.Empty;
	/// <summary>
	/// Keypad labels for row 4: indices 0 to 9 append that digit, 10 deletes the last one and 11
	/// submits.
	/// </summary>
	private string[] texts = {"0","1","2","3","4","5","6","7","8","9","←","OK"};
	/// <summary>
	/// Keypad cursor, 0 to 11. It is moved by horizontal input in Update and by clicks on the
	/// SelectionGrid in OnGUI.
	/// </summary>
	private int selected;

	private Demo demo;
	private string pinText =string.Empty;
	/// <summary>
	/// Gives other components read and write access to the typed PIN buffer shown in row 4.
	/// </summary>
	public string PINStr
	{
		set
		{
			pinText = value;
		}
		get
		{
			return pinText;
		}
	}


	// Use this for initialization
	void Start ()
	{
		// Options are loaded before selectIndex0 is taken from GameData.TimeDisplay below, so the
		// toggle opens on the saved value.
		SaveLoadScript.OptionLoad();

		string resource;

		resource = "FG_menubotton_06b";
		resource = "Graphics/" + resource;	
		option_Button_NG = Resources.Load(resource,typeof(Texture2D)) as Texture2D;
		
		resource = "FG_menubotton_06";
		resource = "Graphics/" + resource;	
		option_Button_NG2 = Resources.Load(resource,typeof(Texture2D)) as Texture2D;
		
		resource = "FG_menubotton_05b";
		resource = "Graphics/" + resource;	
		option_Button_OK = Resources.Load(resource,typeof(Texture2D)) as Texture2D;
		
		resource = "FG_menubotton_05";
		resource = "Graphics/" + resource;	
		option_Button_OK2 = Resources.Load(resource,typeof(Texture2D)) as Texture2D;

		resource = "FG_menubotton_03b";
		resource = "Graphics/" + resource;	
		option_Button_TwitterOK = Resources.Load(resource,typeof(Texture2D)) as Texture2D;
		
		resource = "FG_menubotton_03";
		resource = "Graphics/" + resource;	
		option_Button_TwitterOK2 = Resources.Load(resource,typeof(Texture2D)) as Texture2D;
		
		resource = "FG_menubotton_04b";
		resource = "Graphics/" + resource;	
		option_Button_Default = Resources.Load(resource,typeof(Texture2D)) as Texture2D;
		
		resource = "FG_menubotton_04";
		resource = "Graphics/" + resource;	
		option_Button_Default2 = Resources.Load(resource,typeof(Texture2D)) as Texture2D;

		resource = "bkKoumakan";
		resource = "Background/" + resource;	
		title_background = Resources.Load(resource,typeof(Texture2D)) as Texture2D;

		resource = "blackFullScreen";
		resource = "Background/" + resource;	
		blackFullScreen = Resources.Load(resource,typeof(Texture2D)) as Texture2D;

		resource = "FG_icon";
		resource = "graphics/" + resource;	
		selectMark = Resources.Load(resource,typeof(Texture2D)) as Texture2D;

		resource = "SE/A1_19293";
		seClip = Resources.Load(resource,typeof(AudioClip)) as AudioClip;

		resource = "SE/ta_ta_tyupi01";
		seClipSelect = Resources.Load(resource,typeof(AudioClip)) as AudioClip;

		resource = "BGM/sndSan";
		seSan = Resources.Load(resource,typeof(AudioClip)) as AudioClip;

		if(GameData.TimeDisplay)
		{
			selectIndex0 = 1;
		}
		else
		{
			selectIndex0 = 0;
		}

		// OnGUI dereferences demo every frame, so a Demo component must be on this GameObject.
		demo = gameObject.GetComponent<Demo>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Down moves one row, except from 3, where it jumps to 5 past the PIN row: 2 → 3 → 5 → 6.
		// The selectIndex < 6 test keeps row 6 the last.
		if(oldInputVertical != Input.GetAxisRaw("Vertical") * GameData.VerticalInvert && Input.GetAxisRaw("Vertical") * GameData.VerticalInvert == -1 && selectIndex < 6)
		{
			AudioSource.PlayClipAtPoint(seClipSelect,transform.position,GameData.SeVolume);
			if(selectIndex == 3)
			{
				selectIndex +=2;
			}
			else
			{
				selectIndex++;
			}
		}
		if(oldInputVertical != Input.GetAxisRaw("Vertical") * GameData.VerticalInvert && Input.GetAxisRaw("Vertical") * GameData.VerticalInvert == 1 && selectIndex > 0)
		{
			AudioSource.PlayClipAtPoint(seClipSelect,transform.position,GameData.SeVolume);
			// Mirror of the move down: from 5, up goes to 3. From row 4, up goes to 3 and down to
			// 5.
			if(selectIndex == 5)
			{
				selectIndex -=2;
			}
			else
			{
				selectIndex--;
			}
		}

		if(selectIndex == 0)
		{
			// In row 0, left and right pick selectIndex0, held within 0..1.
			if(oldInputHorizontal != Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert && Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert == -1 && selectIndex0 > 0)
			{
				AudioSource.PlayClipAtPoint(seClip,transform.position,GameData.SeVolume);
				selectIndex0--;
			}
			if(oldInputHorizontal != Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert && Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert == 1 && selectIndex0 < 1)
			{
				AudioSource.PlayClipAtPoint(seClip,transform.position,GameData.SeVolume);
				selectIndex0++;
			}
			oldInputHorizontal = Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert;
		}
		if(selectIndex == 1)
		{
			// oldInputHorizontal is not refreshed in this row, so the test passes on every frame
			// the held value differs from the one last stored in row 0 or 4, and the volume ramps.
			// The rate is 0.01 × 20 = 0.2 per second, about 0.0033 per frame at 60 fps, so 0 to 1
			// takes about 5 seconds.
			if(oldInputHorizontal != Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert && Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert == -1)
			{
				GameData.BgmVolume -= 0.01f * Time.deltaTime * 20;
				if(GameData.BgmVolume < 0)
				{
					GameData.BgmVolume = 0;
				}
				// The change is applied at once to this object's AudioSource, which plays the
				// preview clip started by Fire1 on row 1.
				audio.volume = GameData.BgmVolume; 
			}
			if(oldInputHorizontal != Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert && Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert == 1)
			{
				GameData.BgmVolume += 0.01f * Time.deltaTime * 20;
				if(GameData.BgmVolume >= 1)
				{
					GameData.BgmVolume = 1;
				}
				audio.volume = GameData.BgmVolume; 
			}
		}

		if(selectIndex == 2)
		{
			if(oldInputHorizontal != Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert && Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert == -1)
			{
				// SE volume is only stored. It takes effect on the next PlayClipAtPoint call, such
				// as the Fire1 preview on row 2.
				GameData.SeVolume -= 0.01f * Time.deltaTime * 20;
				if(GameData.SeVolume < 0)
				{
					GameData.SeVolume = 0;
				}
			}
			if(oldInputHorizontal != Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert && Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert == 1)
			{
				GameData.SeVolume += 0.01f * Time.deltaTime * 20;
				if(GameData.SeVolume >= 1)
				{
					GameData.SeVolume = 1;
				}
			}
		}

		if(selectIndex == 4)
		{
			// Moves the keypad cursor one key per press within 0..11, the same range as texts.
			if(oldInputHorizontal != Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert && Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert == -1 && selected > 0)
			{
				AudioSource.PlayClipAtPoint(seClipSelect,transform.position,GameData.SeVolume);
				selected--;
			}
			if(oldInputHorizontal != Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert && Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert == 1 && selected < 11)
			{
				AudioSource.PlayClipAtPoint(seClipSelect,transform.position,GameData.SeVolume);
				selected++;
			}
			oldInputHorizontal = Input.GetAxisRaw("Horizontal") * GameData.HorizontalInvert;
		}

		// Stored after all rows, so next frame's vertical edge test compares against this frame.
		oldInputVertical = Input.GetAxisRaw("Vertical") * GameData.VerticalInvert;

		if(Input.GetButtonDown("Fire1"))
		{
			// Only a fresh press acts; the axes are reset as well.
			Input.ResetInputAxes();
			switch(selectIndex)
			{
			case 0:
				AudioSource.PlayClipAtPoint(seClip,transform.position,GameData.SeVolume);
				selectIndex++;
				break;
			case 1:
				// Fire1 on row 1 starts the preview clip if nothing is playing, otherwise stops
				// it.
				if(!audio.isPlaying)
				{
					audio.volume = GameData.BgmVolume;
					audio.clip = seSan;
					audio.Play();
				}
				else
				{
					audio.Stop();
				}
				break;
			case 2:
				print ("SE " + GameData.SeVolume);
				AudioSource.PlayClipAtPoint(seClip,transform.position,GameData.SeVolume);
				break;
			case 3:
				AudioSource.PlayClipAtPoint(seClip,transform.position,GameData.SeVolume);
				// Hands off to Demo, then puts the cursor in the PIN row, the only way into row 4.
				demo.TwitterButton();
				selectIndex = 4;
				break;
			case 4:
				AudioSource.PlayClipAtPoint(seClip,transform.position,GameData.SeVolume);
				// With pinText "12", selected 10 leaves "1" and selected 7 gives "127", because
				// the int is appended as its digits. Selected 11 calls PINButton only when the
				// buffer is non-empty.
				int length = pinText.Length;

                if (selected == 10 && length > 0)
                {
					pinText = pinText.Substring(0,length-1);
				}
				if(selected == 11 && length > 0)
				{
					demo.PINButton();
				}

				if(selected < 10)
                {
					pinText += selected;
				}
				break;
			case 5:
				AudioSource.PlayClipAtPoint(seClip,transform.position,GameData.SeVolume);
				// After the reset, the AudioSource volume is set again from GameData.BgmVolume so
				// the playing preview matches it.
				GameData.Initialize();
				audio.volume = GameData.BgmVolume; 
				break;

			case 6:
				AudioSource.PlayClipAtPoint(seClip,transform.position,GameData.SeVolume);
				// Only here is the row 0 choice written to GameData, just before OptionSave stores
				// the options and Title loads.
				if(selectIndex0 == 1)
				{
					GameData.TimeDisplay = true;
				}
				else
				{
					GameData.TimeDisplay = false;
				}

				SaveLoadScript.OptionSave();
				Application.LoadLevel("Title");
				break;
			}
		}
	}



	void OnGUI()
	{		
		GUI.skin = skin;
		
		// The same 1024×768 layout, scaled to the window, that every Rect below uses.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3(Screen.width/1024.0f,Screen.height/768.0f,1.0f));
		
		GUI.DrawTexture(new Rect(0,0,1024,768), title_background);
		GUI.DrawTexture(new Rect(0,0,1024,768), blackFullScreen);

		// Each label is drawn black one pixel down-right, then white, for a drop shadow.
		GUI.color = Color.black;
		GUI.Label(new Rect(391,51,500,100), "オプションモード");
		GUI.color = Color.white;
		GUI.Label(new Rect(390,50,500,100), "オプションモード");


		GUI.color = Color.black;
		GUI.Label(new Rect(371,121,500,100), "ステージタイム常時表示");
		GUI.color = Color.white;
		GUI.Label(new Rect(370,120,500,100), "ステージタイム常時表示");
		


		GUI.color = Color.black;
		GUI.Label(new Rect(371,241,500,100), "音量(BGM)を選んでね：" + (GameData.BgmVolume*100).ToString("0"));
		GUI.color = Color.white;
		GUI.Label(new Rect(370,240,500,100), "音量(BGM)を選んでね：" + (GameData.BgmVolume*100).ToString("0"));

		GUI.color = Color.black;
		GUI.Label(new Rect(371,326,500,100), "音量(SE)を選んでね：" + (GameData.SeVolume*100).ToString("0"));
		GUI.color = Color.white;
		GUI.Label(new Rect(370,325,500,100), "音量(SE)を選んでね：" + (GameData.SeVolume*100).ToString("0"));

		// The one of the two row 0 buttons that matches selectIndex0 gets its highlighted texture.
		switch(selectIndex0)
		{
		case 0:
			GUI.DrawTexture(new Rect(300,170,180,40),option_Button_NG);
			GUI.DrawTexture(new Rect(700,170,180,40),option_Button_OK2);
			break;
		case 1:
			GUI.DrawTexture(new Rect(300,170,180,40),option_Button_NG2);
			GUI.DrawTexture(new Rect(700,170,180,40),option_Button_OK);
			break;
		}
		switch(selectIndex)
		{
		case 0:
			switch(selectIndex0)
			{
			case 0:
				GUI.DrawTexture(new Rect(220,175,32,32),selectMark);
				break;
			case 1:
				GUI.DrawTexture(new Rect(620,175,32,32),selectMark);
				break;
			}
			break;
		case 1:
			GUI.DrawTexture(new Rect(220,285,32,32),selectMark);
			break;
		case 2:
			GUI.DrawTexture(new Rect(220,370,32,32),selectMark);
			break;
		case 3:
			GUI.DrawTexture(new Rect(220,475,32,32),selectMark);
			break;
		case 4:
			// The grid is 900 wide with 12 columns, so each key is 75 wide starting at x 80. The
			// mark at 100 + selected × 75 sits 20 in from each key's left edge, for example x 925
			// for key 11.
			GUI.DrawTexture(new Rect((100 + (selected*75)),555,32,32),selectMark);
			// SelectionGrid returns the clicked index, so mouse clicks also move selected.
			selected = GUI.SelectionGrid(new Rect(80,520,900,32),selected, texts,12);

			GUI.color = Color.black;
			GUI.Label(new Rect(101,481,500,100), "PIN入力");
			GUI.Label(new Rect(411,591,500,100), pinText);

			GUI.color = Color.white;
			GUI.Label(new Rect(100,480,500,100), "PIN入力");
			GUI.Label(new Rect(410,590,500,100), pinText);

			break;
		case 5:
			GUI.DrawTexture(new Rect(220,625,32,32),selectMark);
			break;
		case 6:
			GUI.DrawTexture(new Rect(220,690,32,32),selectMark);
			break;

		}

		// The sliders use their own skin and write straight back to GameData, keeping both volumes
		// within 0..1. The main skin is restored afterwards.
		GUI.skin = skinSlider;
		GameData.BgmVolume = GUI.HorizontalSlider(new Rect(300,290,424,100),GameData.BgmVolume,0,1.0f);
		GameData.SeVolume = GUI.HorizontalSlider(new Rect(300,375,424,100),GameData.SeVolume,0,1.0f);
		GUI.skin = skin;


		if(selectIndex == 3)
		{
			GUI.DrawTexture(new Rect(410,475,180,40),option_Button_TwitterOK);
		}
		else
		{
			GUI.DrawTexture(new Rect(410,475,180,40),option_Button_TwitterOK2);
		}

		if(selectIndex == 5)
		{
			GUI.DrawTexture(new Rect(410,625,180,40),option_Button_Default);
		}
		else
		{
			GUI.DrawTexture(new Rect(410,625,180,40),option_Button_Default2);
		}


		if(selectIndex == 6)
		{
			GUI.DrawTexture(new Rect(410,690,180,40),option_Button_TwitterOK);
		}
		else
		{
			GUI.DrawTexture(new Rect(410,690,180,40),option_Button_TwitterOK2);
		}

		GUI.color = Color.black;
		GUI.Label(new Rect(101,411,500,100), "Twitter連携");
		GUI.color = Color.white;
		GUI.Label(new Rect(100,410,500,100), "Twitter連携");

		GUI.color = Color.black;
		// Demo supplies the name and messages shown here, read again every frame.
		GUI.Label(new Rect(391,411,500,100), demo.TwitterName);
		GUI.color = Color.white;
		GUI.Label(new Rect(390,410,500,100), demo.TwitterName);



		GUI.color = Color.black;
		GUI.Label(new Rect(201,441,800,100), demo.TwitterMessage);
		GUI.color = Color.white;
		GUI.Label(new Rect(200,440,800,100), demo.TwitterMessage);

		GUI.color = Color.black;
		GUI.Label(new Rect(321,561,500,100), demo.TwitterMessage2);
		GUI.color = Color.white;
		GUI.Label(new Rect(320,560,500,100), demo.TwitterMessage2);

	}


}
