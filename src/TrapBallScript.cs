using UnityEngine;

/// <summary>
/// Trigger that sets its flag and then removes itself when the player enters.
/// </summary>
public class TrapBallScript : MonoBehaviour {

    private bool ballStart = false;
	// Use this for initialization
	void Start () {
        ballStart = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            ballStart = true;
            // The object is destroyed on the same frame, so the flag can only be read from it
            // within that frame.
            Destroy(gameObject);
        }
    }

    public bool BallStart
    {
        get { return ballStart; }
        set { ballStart = value; }
    }
}
