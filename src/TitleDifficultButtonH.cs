using UnityEngine;

public class TitleDifficultButtonH : MonoBehaviour
{
	
	void OnClick(){
		
		// Hard is difficulty 2; a new run starts at stage 0.
		GameData.Difficult = 2;
		GameData.StageNo = 0;
		
		Application.LoadLevel("Adventure");
		
	}
	// Update is called once per frame
	void Update () {
	}
}
