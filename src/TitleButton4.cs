using UnityEngine;

public class TitleButton4 : MonoBehaviour
{
	
	void OnClick(){

		// Opens the track record scene.
		Application.LoadLevel("TrackRecord");
	}
	
	// Update is called once per frame
	void Update () {
	}
}
