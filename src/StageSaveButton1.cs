/*
 * Clicking saves the current game into slot index 0 through StageSaveScript.
 */
using UnityEngine;

public class StageSaveButton1 : MonoBehaviour
{
	public GameObject stageSave;
	
	void OnClick(){
		StageSaveScript stageSaveScript = stageSave.GetComponent<StageSaveScript>();
		
		stageSaveScript.StageSave(0);
		
	}
}
