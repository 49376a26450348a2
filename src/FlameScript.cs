using UnityEngine;
using System.Collections;

public class FlameScript : MonoBehaviour {
	private GameObject playerObject;

	private GameObject gameSystem;
	// Use this for initialization
	void Start () {

		// Flame objects remove themselves five seconds after spawning.
		StartCoroutine(TimeFire(5.0f));
	}

	private IEnumerator TimeFire(float time) {
		
		yield return new WaitForSeconds(time);
		StopCoroutine("TimeFire");
		Destroy(transform.gameObject);
	}

	// Update is called once per frame
	void Update () {

	}

}
