/*
 * Halves the player's ThirdPersonController walkSpeed while the player stays in this trigger and
 * restores it on leaving.
 */
using UnityEngine;

public class TrapSlowScript : MonoBehaviour {
	
	public float existDistance=20;
    
	private GameObject call2;
	
	ThirdPersonController tpc;

	private float walkSpeedMax;
	
	Transform water1;
	GameObject water2;
    
	
	//直開始時
	void Awake(){
	}
	// Use this for initialization
	void Start () {
        //プレイヤーの情報を取得
        call2=GameObject.FindWithTag("Player");
		tpc=call2.GetComponent<ThirdPersonController>();

		// Speed captured at Start. Halving always starts from this value, so a speed of 6 stays at
		// 3 each frame rather than dropping further.
		walkSpeedMax=tpc.walkSpeed;
	}
	
	// Update is called once per frame
	void Update () {
	}
	//StayとExitしか使ってない
	
	
	void OnTriggerStay(Collider other){
			if(other.gameObject.tag=="Player"){
                tpc.walkSpeed=walkSpeedMax/2;
			}
	}
	void OnTriggerExit(Collider other){
		if(other.gameObject.tag=="Player"){
			tpc.walkSpeed=walkSpeedMax;
		}
	}
	
}
