using UnityEngine;

public class TitleButton7 : MonoBehaviour
{
	
	void OnClick(){

		// Opens the second title scene.
		Application.LoadLevel("Title2");
	}
	
	// Update is called once per frame
	void Update () {
	}
}
