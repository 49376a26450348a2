/*
 * Carries the player along the trap's forward direction at 3 units per second while the player is
 * inside its trigger, and keeps player control off through ThirdPersonController.playerStop.
 * Leaving the trigger ends the motion and gives control back.
 */
using UnityEngine;

public class TrapAutoMoveScript : MonoBehaviour {

    private GameObject player;
    private bool moveFlg;
    private ThirdPersonController tpc;
    /// <summary>
    /// 1 locks the player's x to the trap's x, 2 locks the z; any other value adds no lock.
    /// </summary>
    public int dir = 0;


	// Use this for initialization
	void Start () {
        player = GameObject.FindGameObjectWithTag("Player");
        tpc = player.GetComponent<ThirdPersonController>();
        moveFlg = false;
	}
	
	// Update is called once per frame
	void Update () {

        if (moveFlg)
        {
            if (dir == 1)
            {
                player.transform.position = new Vector3(transform.position.x, player.transform.position.y, player.transform.position.z);
            }
            if (dir == 2)
            {
                player.transform.position = new Vector3(player.transform.position.x, player.transform.position.y, transform.position.z);
            }
            Vector3 forward = transform.TransformDirection(Vector3.forward);
            // At 60 frames per second deltaTime is about 0.0167, so the player moves about 0.05
            // units per frame.
            player.transform.position += forward * 3 * Time.deltaTime;
        }
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            moveFlg = true;
            tpc.playerStop = true;

        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            moveFlg = false;
            tpc.playerStop = false;

        }
    }


}
