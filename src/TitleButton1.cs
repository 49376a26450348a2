/*
 * Clicking starts play-time tracking now with a zero total, then loads StageLoad.
 */
using UnityEngine;

public class TitleButton1 : MonoBehaviour
{
	void OnClick(){
		
		print(Time.time);
		GameData.GamePlayTimeStart = Time.time;
		GameData.GamePlayTimeTotal = 0;
		
		Application.LoadLevel("StageLoad");
	}
}
