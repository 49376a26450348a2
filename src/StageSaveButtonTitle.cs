using UnityEngine;

/// <summary>
/// Clicking loads the Title scene; no game data is changed here.
/// </summary>
public class StageSaveButtonTitle : MonoBehaviour
{	
	void OnClick(){
		Application.LoadLevel("Title");
	}
}
