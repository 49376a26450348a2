using UnityEngine;

public class AppearanceFrandreS : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			
	}	
	
	/// <summary>
	/// Marks this object with a white sphere in the Scene view only; it draws nothing in the game.
	/// </summary>
	void OnDrawGizmos(){
		Gizmos.color = Color.white;
		Gizmos.DrawSphere (transform.position, 0.5f);
	}
}
