/*
 * Plays the opening logo by fading BlackPlane's material alpha, loads saved options and records,
 * and creates and saves a unique key when none loads. After 6.2 seconds TimeLine1 sets enterFlg,
 * which Update treats like a Fire1 press. Either one loads NameEntry when GameData.Name is empty,
 * otherwise Title.
 */
using UnityEngine;
using System.Collections;

public class TitleInitializeScript : MonoBehaviour {

	private bool logoFlg;
	private GameObject blackPlane;
	private float timeBase;

	public GUISkin skin;

	private bool enterFlg;

	private bool startEndFlg;
	private bool fire1Flg;

	void Awake()
	{
		blackPlane = GameObject.Find("BlackPlane");
		Screen.showCursor = false;
	}


	// Use this for initialization
	void Start ()
	{
		SaveLoadScript.OptionLoad();
		SaveLoadScript.TrackRecordLoad();
		SaveLoadScript.PlayerRecordLoad();

		StartCoroutine(TimeLine1(6.2f));

		if(!SaveLoadScript.UniqueKeyLoad())
		{
			// The mask clears the sign bit, so the seed is non-negative even after TickCount
			// wraps.
			int rand = System.Environment.TickCount & int.MaxValue;
			Random.seed = rand;

			// The upper bound is exclusive, so the value is 0 to 99999998. It is padded to eight
			// digits and appended to a new GUID string.
			int intKey = Random.Range(0,99999999);
			string unqKey = intKey.ToString("00000000");

			System.Guid guid = System.Guid.NewGuid();
			string guidStr = guid.ToString() + unqKey;
			print(guidStr);
			GameData.UniqueKey = guidStr;
			SaveLoadScript.UniqueKeySave();
		}

		startEndFlg = true;
		
	}
	
	private IEnumerator TimeLine1(float time)
	{
		timeBase = Time.time;
		logoFlg = true;
		
		yield return new WaitForSeconds(time);
		
		StopCoroutine("TimeLine1");

		enterFlg = true;
	}

	// Update is called once per frame
	void Update ()
	{
		if(Input.GetButtonDown("Fire1") || enterFlg)
		{
			fire1Flg = true;
		}

		if(logoFlg)
		{
			float out_time;
			out_time = Time.time - timeBase;
			
			// Alpha is 1 − |sin(t/2)|: 1 at t = 0, 0 near t = 3.14 s, and about 0.96 at 6.2 s when
			// the timeline ends.
			float out_alpha = Mathf.Abs(Mathf.Sin(out_time / (2)));
			out_alpha = 1.0f - out_alpha;
			
			blackPlane.renderer.material.SetColor("_Color", new Color(1.0f,1.0f,1.0f,out_alpha));
			
			if(fire1Flg && startEndFlg)
			{
				logoFlg = false;
				if(GameData.Name == string.Empty)
				{
					Application.LoadLevel("NameEntry");
				}
				else
				{
					Application.LoadLevel("Title");
				}
			}
		}
	}
}
