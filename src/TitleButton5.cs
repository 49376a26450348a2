using UnityEngine;

public class TitleButton5 : MonoBehaviour
{
	
	void OnClick(){

		// Opens the options scene.
		Application.LoadLevel("TitleOption");
	}
	
	// Update is called once per frame
	void Update () {
	}
}
