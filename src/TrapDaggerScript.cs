/*
 * Marks the dagger trap as fired when a Player or Enemy enters its trigger, exposing that flag
 * through ShotFlg.
 */
using UnityEngine;

public class TrapDaggerScript : MonoBehaviour {
	private bool shotFlg;
	
	public bool daggerExist=true;
	
	// Use this for initialization
	void Start () {
		shotFlg=false;
	}
	void Awake(){
		// Difficulty 0 forces daggerExist true and 2 forces it false; 1 and any other value keep
		// the Inspector value.
		switch(GameData.Difficult){
		case 0:
			daggerExist=true;
			break;
		
		case 1:
			break;
		
		case 2:
			daggerExist=false;
			break;
		}
	}
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag=="Player"||other.gameObject.tag=="Enemy"){
			shotFlg=true;
		}
	}
	
	public bool ShotFlg{
		set{
            bool b=value;
			shotFlg=b;
		}
		get{
			return shotFlg;
		}
	}
}
