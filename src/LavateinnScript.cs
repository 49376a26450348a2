using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LavateinnScript : MonoBehaviour
{
	// Use this for initialization
	void Start () {
		// The object lives for 1 second; while it exists, a player touching "Lavateinn2" takes 3
		// damage.
		StartCoroutine(Time1(1F));
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	IEnumerator Time1(float time) {
		yield return new WaitForSeconds (time);
		StopCoroutine(("Time1"));
		Destroy (gameObject);
	}
}
