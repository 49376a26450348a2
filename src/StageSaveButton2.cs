/*
 * Clicking saves the current game into slot index 1 through StageSaveScript.
 */
using UnityEngine;

public class StageSaveButton2 : MonoBehaviour
{
	public GameObject stageSave;
	
	void OnClick(){
		StageSaveScript stageSaveScript = stageSave.GetComponent<StageSaveScript>();
		
		stageSaveScript.StageSave(1);
				
	}
}
