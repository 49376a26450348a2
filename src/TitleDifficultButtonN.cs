using UnityEngine;

public class TitleDifficultButtonN : MonoBehaviour
{
	
	void OnClick(){
		
		// Normal is difficulty 1; a new run starts at stage 0.
		GameData.Difficult = 1;
		GameData.StageNo = 0;
		
		Application.LoadLevel("Adventure");
	}
	// Update is called once per frame
	void Update () {
	}
}
