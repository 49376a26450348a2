/*
 * Loads the Title scene when an OnClick message reaches this component.
 */
using UnityEngine;


public class TitleOptionEnd : MonoBehaviour
{
	
	void OnClick()
	{
		Application.LoadLevel("Title");
	}

}
