using UnityEngine;

public class TitleButton2 : MonoBehaviour
{
	void OnClick(){
		
		// Resets stage progress for a new game.
		GameData.AllStageStartInitialize();
		
		Application.LoadLevel("TitleDifficult");
	}
	
	// Update is called once per frame
	void Update () {
	}
}
