/*
 * Shows an achievement-unlocked banner and queues unlocks so each one shows for a set time in
 * turn. SetRecordFlgDsp saves the unlock, posts its text through TweetScript, appends its number
 * to GameData's pool and plays a sound. The shared GameData.TrackRecordDspState drives the
 * display: 1 means a banner is waiting to start, 2 means its timer is running, 0 means idle.
 * Update starts a four-second coroutine on state 1, which drops the front entry and sets the state
 * to 1 or 0 by what remains. OnGUI draws the pool's front entry unless it reads -1.
 */
using UnityEngine;
using System.Collections;
public class TrackRecordDspScript : MonoBehaviour
{
	public GUISkin skin;

	private GameObject gameSystem = null;
	private TweetScript tweetScript = null;
	private Texture2D texFullScreen = null;
	private AudioClip seClip = null;
	private int index = -1;
	private void Awake()
	{
		this.gameSystem = GameObject.FindGameObjectWithTag("GameSystem");
		if(this.gameSystem != null)
		{
			this.tweetScript = this.gameSystem.GetComponent<TweetScript>();
		}

		// 起動音
		string filename = "SE/muci_fan_05";
		this.seClip = Resources.Load(filename, typeof(AudioClip)) as AudioClip;
	}

	// ロード
	private void Start()
	{
		// No coroutine of this instance runs yet at Start, so a leftover 2 would never be cleared;
		// dropping it to 1 lets Update restart the timer for the front entry.
		if(GameData.TrackRecordDspState == 2)
		{
			GameData.TrackRecordDspState = 1;
		}

		// 背景
		string tname = "blackFullScreen";
		tname = "Background/" + tname;
		this.texFullScreen = Resources.Load(tname, typeof(Texture2D)) as Texture2D;
	}

	private void Update()
	{
		if(GameData.TrackRecordDspState==1 && GameData.GetTrackRecordPoolCount() > 0)
		{
			// Setting 2 before starting the coroutine keeps Update from starting another one on
			// each later frame.
			GameData.TrackRecordDspState = 2;
			StartCoroutine(this.SetRecordFlgDspTime(4.0f));
		}
	}

	public void SetRecordFlgDsp(int no)
	{
		SaveLoadScript.TrackRecordTrueSave(no);
		GameData.AddTrackRecordFlg(no);
		string txt = "【実績解除】" + GameData.GetTrackRecord1(no) + " \n" + GameData.GetTrackRecord2(no);
		this.tweetScript.PostTweet(txt);

		GameData.AddTrackRecordPool(no);
		// State 1 makes Update start the display timer on the next frame. While a banner shows
		// (2), its timer moves on to this one when it ends.
		if(GameData.TrackRecordDspState != 2)
		{
			GameData.TrackRecordDspState = 1;
		}

		// 起動音の再生
		AudioSource.PlayClipAtPoint(this.seClip, transform.position, GameData.SeVolume);
	}

	private IEnumerator SetRecordFlgDspTime(float time)
	{
		if(GameData.GetTrackRecordPoolCount() > 0)
		{
			yield return new WaitForSeconds(time);
			// Index 0 is the entry OnGUI is drawing, so removing it moves the banner on to the
			// next unlock.
			GameData.DelTrackRecordPool(0);
			if(GameData.GetTrackRecordPoolCount() == 0)
			{
				GameData.TrackRecordDspState = 0;
			}
			else
			{
				GameData.TrackRecordDspState = 1;
			}
		}
		StopCoroutine("SetRecordFlgDspTime");
	}

	// 描画用
	private void OnGUI()
	{
		int index = GameData.GetTrackRecordPool(0);
		
		// スキンの作成
		GUI.skin = this.skin;
		
		// Scales a 1024x768 layout to the screen; on 2048x1536 each GUI unit covers two pixels.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 1024.0f, Screen.height / 768.0f, 1.0f));
		GUI.depth = 0;

		if(index != -1)
		{			
			// White
			for(int n = 0; n < 2; n++)
			{
				// 背景
				GUI.DrawTexture(new Rect(0.0f, 300.0f, 1024.0f, 120.0f), texFullScreen);
				
				GUI.color = Color.white;
				
				// The two passes draw the same band: black text first, then white text over it.
				if(n==0)
				{
					GUI.color = Color.black;
				}
				
				
				// 吹き出し1
				GUILayout.BeginArea(new Rect(0.0f, 300.0f, 1024.0f, 40.0f));
				// Flexible space on every side centres each label in its 40-unit strip; the strips
				// at 300, 340 and 380 fill the 120-unit background.
				GUILayout.FlexibleSpace();
				GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
				
				GUILayout.BeginVertical();
				GUILayout.Label("実績解除！");
				GUILayout.EndVertical();
				
				GUILayout.FlexibleSpace();
				GUILayout.EndHorizontal();
				
				GUILayout.FlexibleSpace();
				GUILayout.EndArea();
				
				// 吹き出し1
				GUILayout.BeginArea(new Rect(0.0f, 340.0f, 1024.0f, 40.0f));
				GUILayout.FlexibleSpace();
				GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
				
				GUILayout.BeginVertical();
				GUILayout.Label(GameData.GetTrackRecord1(index));
				GUILayout.EndVertical();
				
				GUILayout.FlexibleSpace();
				GUILayout.EndHorizontal();
				
				GUILayout.FlexibleSpace();
				GUILayout.EndArea();
				
				// 吹き出し2
				GUILayout.BeginArea(new Rect(0.0f, 380.0f, 1024.0f, 40.0f));
				GUILayout.FlexibleSpace();
				GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
				
				GUILayout.BeginVertical();
				GUILayout.Label(GameData.GetTrackRecord2(index));
				GUILayout.EndVertical();
				
				GUILayout.FlexibleSpace();
				GUILayout.EndHorizontal();
				
				GUILayout.FlexibleSpace();
				GUILayout.EndArea();
			}
		}
	}
}
