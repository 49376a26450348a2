using UnityEngine;

public class TitleDifficultButtonExit : MonoBehaviour
{
	
	void OnClick(){
		
		// Leaves difficulty selection without changing game state.
		Application.LoadLevel("Title");
	}
	
	// Update is called once per frame
	void Update () {
	}
}
