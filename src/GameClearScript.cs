using UnityEngine;


public class GameClearScript : MonoBehaviour
{
	
	void Start ()
	{
		TrackRecordDspScript titem = gameObject.GetComponent<TrackRecordDspScript> ();
		

		if (GameData.Difficult == 1 && GameData.GetTrackRecordFlg (0) == false) {
			titem.SetRecordFlgDsp (0);
		}
		
		if (GameData.Difficult == 2 && GameData.GetTrackRecordFlg (1) == false) {
			titem.SetRecordFlgDsp (1);
		}
		
	}
	
	void Update ()
	{
			
	}
}
