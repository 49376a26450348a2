using UnityEngine;

public class TrapTeleportationScript : MonoBehaviour {
	private GameObject destination;
	
	private GameObject player;

	// Use this for initialization
	void Start () {
        player=GameObject.FindGameObjectWithTag("Player");
        destination=transform.root.Find("Destination").gameObject;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider other){
		//もし　もし　もしも　もしも　もしも　PLAYERと言う名のタグにdonが当たったとき。
		if(other.gameObject.tag=="Player"){
			//playerの位置を[Destination]の場所に入れる
			player.transform.position= destination.transform.position;
		}
	}
}
