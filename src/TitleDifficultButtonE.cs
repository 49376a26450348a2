using UnityEngine;

public class TitleDifficultButtonE : MonoBehaviour
{
	
	void OnClick(){
		
		// Easy is difficulty 0; a new run starts at stage 0.
		GameData.Difficult = 0;
		GameData.StageNo = 0;
		
		Application.LoadLevel("Adventure");
	}
	// Update is called once per frame
	void Update () {
	}
}
