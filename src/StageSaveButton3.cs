/*
 * Clicking saves the current game into slot index 2 through StageSaveScript.
 */
using UnityEngine;

public class StageSaveButton3 : MonoBehaviour
{
	public GameObject stageSave;
	
	void OnClick(){
		StageSaveScript stageSaveScript = stageSave.GetComponent<StageSaveScript>();
		
		stageSaveScript.StageSave(2);
		
		
	}
}
