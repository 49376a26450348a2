/*
 * On an OnClick message, prints the current game time and loads Title.
 */
using UnityEngine;


public class TrackRecordEnd : MonoBehaviour
{
	
	void OnClick()
	{
		print (Time.time);
		Application.LoadLevel("Title");
	}
}
