/*
 * Flies an enemy bullet along its own forward axis. It is removed once it is more than 10 units
 * from its spawn point or when it hits a Wall-tagged collider.
 */
using UnityEngine;

public class BulletEnemyScript : MonoBehaviour {
	Vector3 startPosition;
	float bulletDistance = 10f;
	float speed = 10.0f;
	
	// Use this for initialization
	void Start () {
		// Speed gains 0.2 per step. Stage 12 on difficulty 1 gives 12/5 = 2 steps, so speed is
		// 10.4. Difficulty 0 adds no steps, and difficulty 2 always uses 11 steps, giving 12.2.
		int diff = GameData.StageNo/5;
		switch(GameData.Difficult){
		case 0:
			diff = 0;
			break;
		case 2:
			diff = 11;
			break;
		}
		speed = speed + (diff * 0.2f);
		
		startPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.forward * Time.deltaTime * speed, Space.Self);
		if (Vector3.Distance(transform.transform.position, startPosition) > bulletDistance) {
			Destroy(gameObject);
		}
	}
	void OnCollisionEnter(Collision other){
		if (other.gameObject.tag == "Wall") {
			Destroy(gameObject);
		}
	}
}
