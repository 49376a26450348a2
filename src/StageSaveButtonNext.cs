/*
 * Clicking advances GameData.StageNo by one and loads the StageInitialize scene.
 */
using UnityEngine;

public class StageSaveButtonNext : MonoBehaviour
{	
	void OnClick(){
		GameData.StageNo++;
		
		Application.LoadLevel("StageInitialize");
			
	}
}
