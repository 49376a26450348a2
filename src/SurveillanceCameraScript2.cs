using UnityEngine;

public class SurveillanceCameraScript2 : MonoBehaviour {

    private GameObject enemy;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Only an object named exactly "Enemy" is sent towards the camera; it needs an Enemy1Script.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name=="Enemy")
        {
            enemy = other.gameObject;
            Enemy1Script enemyScript = enemy.GetComponent<Enemy1Script>();
            enemyScript.SetDestination();
        }
    }

}
