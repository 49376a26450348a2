/*
 * Loads the Title scene when OnClick is called.
 */
using UnityEngine;

public class PlayerRecordEnd : MonoBehaviour {
	void OnClick () {
		Application.LoadLevel("Title");
	}
}
