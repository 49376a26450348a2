using UnityEngine;

public class WaterScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Logs once when the object starts and does nothing else.
		print ("ok");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
