using UnityEngine;

public class TitleButton3 : MonoBehaviour
{
	
	void OnClick(){

		// Opens the player record scene.
		Application.LoadLevel("PlayerRecord");
	}
	
	// Update is called once per frame
	void Update () {
	}
}
