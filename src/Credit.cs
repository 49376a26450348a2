/*
 * Runs a scrolling credits roll. Each Text entry is spawned as a rising text or image object under
 * the object named Credit, and the next entry spawns once the last one has risen far enough. When
 * no Text-tagged objects remain, the screen fades to black while the music fades out. Once the
 * volume reaches zero, OnGUI draws the logo and Fire1 loads the next scene. The Image and Text
 * components configured here move their objects and destroy them near StopYPosition.
 */
using UnityEngine;
using System.Collections;

public class Credit : MonoBehaviour {
	public GameObject TextPrefab;
	public GameObject ImagePrefab;
	public string LoadLevelWhenDone;
	public float StartYPosition = 15.0f;
	public float StopYPosition = -15.0f;
	public Color backgroundColor = Color.grey;
	public float speed = 5.0f;
	public float distance = 2.0f;
	public Color textColor = Color.white;
	public Font font;
	public float textSize = 1.0f;
	public fontStyleEnum fontStyle;
	public int fontSize = 32;
	public AudioClip Music;
	public bool LoopMusic = true;
	public bool MuteMusic = false;
	public float MusicVolume = 1.0f; 
	public bool fadeoutWhenDone = true;
	public float fadeoutSpeed = 0.3f;

	private GameObject GObject;	
	private GameObject fadeoutGameObject;
	private GameObject mainCamera;
	/// <summary>
	/// Index of the next Text entry to spawn; InstantiateText advances it by one per entry.
	/// </summary>
	public int i;
	private bool IsRuning = true;
	private bool IsRuning2 = true;
	private bool InstantiateImage = false;
	private float fadeAlpha;   
	private string[] _text; 
	private string[] _textTmp;
	private float waitTime;

	public string[] Text;
	public Texture2D[] Image;
	
	public enum fontStyleEnum{
		Normal,
		Bold,
		Italic,
		Bold_And_Italic
	}


	void Start(){
		SaveLoadScript.TrackRecordLoad();
		SaveLoadScript.OptionLoad();

		string logoName = "Zalneno_logo_1";
		logoName = "Graphics/" + logoName;
		texLogo = Resources.Load(logoName, typeof(Texture2D)) as Texture2D;

		MusicVolume = GameData.BgmVolume;
		IsRuning = true;
		fadeoutGameObject = GameObject.Find("Fadeout");
		mainCamera = GameObject.Find("Main Camera");
		InstantiateText ();
		
		if(Music != null){
			audio.clip = Music;
			audio.Play();
		}
	}
	/// <summary>
	/// Set once the fade has brought the music to zero; from then on Update only waits for Fire1
	/// and OnGUI draws the logo.
	/// </summary>
	bool changeFlg = false;

	Texture2D texLogo;

	void Update(){
		//テキストを全部表示しきってから、１ボタンを押すと次のステージへ進む
		if(changeFlg){
			if(Input.GetButton("Fire1")) {
				print(GameData.StageNo);
				changeFlg = false;
				// Stage 51 on difficulty 1 steps StageNo to 52 and returns to the Adventure scene,
				// where Script52 answers to that stage; any other case loads LoadLevelWhenDone.
				if(GameData.StageNo == 51 && GameData.Difficult == 1){
					GameData.StageNo++;
					Application.LoadLevel("Adventure");
				}else{
					Application.LoadLevel(LoadLevelWhenDone);
				}
			}
		}else{
			// Inspector values are reapplied every frame, so changes made while running take
			// effect, and the fade below works only by lowering MusicVolume.
			audio.volume = MusicVolume;
			audio.mute = MuteMusic;
			mainCamera.GetComponent<Camera>().backgroundColor = backgroundColor;
						
			if(IsRuning){
				// The roll is over once every spawned Text-tagged object has been destroyed.
				if(GameObject.FindGameObjectsWithTag("Text").Length==0 && IsRuning2){
					IsRuning = false;
				}
				// After an image, the next entry spawns once the image is at or above
				// StartYPosition - 5 × its y scale; after text, once the text has risen distance
				// above StartYPosition. Running past the end of Text throws inside InstantiateText
				// and the empty catch swallows it, so spawning simply stops.
				try{
					if(InstantiateImage){
						if(GObject.transform.position.y >= StartYPosition - (5.0f * float.Parse(_textTmp[3]))){
							InstantiateText();
						}
					}else{
						if(GObject.transform.position.y >= StartYPosition + distance){
							InstantiateText();
						}
					}
				}catch (System.Exception){}
				
				if(LoopMusic){
					audio.loop = true;
				}else{
					audio.loop = false;
				}
			}else if(!IsRuning){
				if(fadeoutWhenDone){
					fadeoutGameObject.renderer.enabled = true;
					// Alpha rises and volume falls at the same rate, so with fadeoutSpeed 0.3 and
					// volume 1 the fade takes about 3.3 seconds. Volume can dip below zero for one
					// frame, is clamped to zero on the next, and only then sets changeFlg.
					fadeAlpha += fadeoutSpeed*Time.deltaTime;
					fadeoutGameObject.renderer.material.color = new Color(0.0f, 0.0f, 0.0f, fadeAlpha);
					if(MusicVolume > 0.0f)
						MusicVolume -= fadeoutSpeed*Time.deltaTime;
					else MusicVolume = 0.0f;
					if(MusicVolume == 0.0f){
						changeFlg = true;
					}
				}else if(!fadeoutWhenDone){
					print ("bb");
				}
			}
		}
	}
	
	void Wait(float time){
		waitTime = time;
		StartCoroutine("Wait2", waitTime);
	}

	IEnumerator Wait2(float time){
		float _time = time;
		yield return new WaitForSeconds(_time);
		i--;
		InstantiateText ();
	}

	void InstantiateText(){
		IsRuning2 = true;
		// Entries are split on '_': an image entry reads /Image_textureIndex_xScale_yScale, while
		// a text entry shows its whole unsplit string.
		_text = this.Text[i].Split("_"[0]);
		if(_text[0] == "/Wait"){
			Wait(2.0f);
		}
		
		if(_text[0] == "/Image"){
			_textTmp = _text;
			InstantiateImage = true;
			// Example: /Image_0_4_2 uses Image[0] at scale (4, 2) and, with the default
			// StartYPosition, spawns at y = 15 - 5 × 2 = 5. _textTmp keeps these fields for
			// spacing the next entry.
			GObject = Instantiate(ImagePrefab, new Vector3(0,StartYPosition - (5.0f * float.Parse(_text[3])),4.0f), transform.rotation) as GameObject;
			GObject.transform.localScale = new Vector3(float.Parse(_text[2]),float.Parse(_text[3]),1.0f);
			GObject.GetComponent<Image>().image.renderer.material.mainTexture = this.Image[int.Parse(_text[1])];
			GObject.transform.parent = GameObject.Find("Credit").transform;
			GObject.GetComponent<Image>().speed = speed;
			GObject.GetComponent<Image>().StopYPosition = StopYPosition;
			i ++;
		}else{
			if(InstantiateImage){
				// Text after an image starts below it: with the example above and distance 2, it
				// spawns at 15 - 10 × 2 - 2 = -7.
				GObject = Instantiate(TextPrefab, new Vector3(0, StartYPosition - (10.0f * float.Parse(_textTmp[3])) - distance, 5.0f), transform.rotation) as GameObject;
				InstantiateImage = false;
			}else{
				GObject = Instantiate(TextPrefab, new Vector3(0, StartYPosition, 5.0f), transform.rotation) as GameObject;
			}
			
			GObject.transform.parent = GameObject.Find("Credit").transform;
			GObject.renderer.material.color = textColor;
			GObject.GetComponent<TextMesh>().text = this.Text[i];
			GObject.GetComponent<TextMesh>().font = font;
			GObject.GetComponent<TextMesh>().anchor = TextAnchor.UpperCenter;
			GObject.GetComponent<TextMesh>().characterSize = textSize;
			
			// The style enum is matched by name onto Unity's FontStyle.
			if(fontStyle.ToString() == "Normal"){
				GObject.GetComponent<TextMesh>().fontStyle = FontStyle.Normal;
			}else if(fontStyle.ToString() == "Bold"){
				GObject.GetComponent<TextMesh>().fontStyle = FontStyle.Bold;
			}else if(fontStyle.ToString() == "Italic"){
				GObject.GetComponent<TextMesh>().fontStyle = FontStyle.Italic;
			}else if(fontStyle.ToString() == "Bold_And_Italic"){
				GObject.GetComponent<TextMesh>().fontStyle = FontStyle.BoldAndItalic;
			}
			
			GObject.GetComponent<Text>().speed = speed;
			GObject.GetComponent<Text>().StopYPosition = StopYPosition;
			i ++;  
		}
	}


	void OnGUI(){
		// The logo fills a fixed 1024 × 768 rectangle in GUI pixels, whatever the screen size.
		if(changeFlg){
			//背景表示
			GUI.DrawTexture(new Rect(0, 0, 1024, 768), texLogo);
		}
	}
}
