using UnityEngine;

public class HealAlcoholScript : MonoBehaviour
{
	private GameObject healAlcohol;
	private GameObject player;
	private PlayerScript playerScript;

	// Use this for initialization
	void Start () {
		// The parent holds HealAlcoholScript2, which plays the sound and outlives this trigger
		// object.
		healAlcohol = transform.parent.gameObject;
		//タグを使ってプレイヤーを取得
		player = GameObject.FindWithTag("Player");
		//プレイヤーからスクリプトを取得
		playerScript = player.GetComponent<PlayerScript>();
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			// The sound is played by the parent because this object is destroyed on the next line.
			healAlcohol.SendMessage("Se");
			// Heal clamps hit points at 10, so a pickup at 9 HP gives only 1.
			playerScript.Heal(3);
			Destroy (gameObject);
		}
	}
}
