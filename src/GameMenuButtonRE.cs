/*
 * Reloads the currently loaded scene when clicked, restarting the level.
 */
using UnityEngine;

public class GameMenuButtonRE : MonoBehaviour
{

	void OnClick(){
		Application.LoadLevel(Application.loadedLevelName);
	}

}
