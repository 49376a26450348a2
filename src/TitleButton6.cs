/*
 * Clicking saves the player record through SaveLoadScript, then quits the application.
 */
using UnityEngine;

public class TitleButton6 : MonoBehaviour
{
	
	void OnClick(){
		SaveLoadScript.PlayerRecordSave();
		Application.Quit();
	}
}
