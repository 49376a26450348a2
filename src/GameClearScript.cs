/*
 * On start, asks the TrackRecordDspScript on the same object to show record slot 0 for difficulty
 * 1, or slot 1 for difficulty 2, when that slot's flag is still unset.
 */
using UnityEngine;


public class GameClearScript : MonoBehaviour
{
	
	void Start ()
	{
		TrackRecordDspScript trackRecordDspScript = gameObject.GetComponent<TrackRecordDspScript> ();
		

		if (GameData.Difficult == 1 && GameData.GetTrackRecordFlg (0) == false) {
			trackRecordDspScript.SetRecordFlgDsp (0);
		}
		
		if (GameData.Difficult == 2 && GameData.GetTrackRecordFlg (1) == false) {
			trackRecordDspScript.SetRecordFlgDsp (1);
		}
		
	}
	
	void Update ()
	{
			
	}
}
