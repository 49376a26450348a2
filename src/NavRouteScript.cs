using UnityEngine;

public class NavRouteScript : MonoBehaviour
{
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Editor-only marker: a yellow 0.5 radius sphere at each route point, not drawn in play.
	/// </summary>
	void OnDrawGizmos () {
		Gizmos.color = Color.yellow;
		Gizmos.DrawSphere(transform.position, 0.5f);
	}
}
