using UnityEngine;

public class GameMenuButtonT : MonoBehaviour
{
	
	// Use this for initialization
	void Start () {
		
	}
	
	void OnClick(){
		// The scene "Title" must be in the build settings to load.
		Application.LoadLevel("Title");
	}

}
