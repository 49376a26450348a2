/*
 * A pickup: when the Player-tagged object enters its trigger, it plays its loaded sound at its own
 * position at the SE volume, sets the player's HakoGet flag and destroys itself.
 */
using UnityEngine;

public class HakoScript : MonoBehaviour
{
	private GameObject player;
	private PlayerScript playerScript;
	
	private AudioClip seClip;

	// Use this for initialization
	void Start () {
		//タグを使ってプレイヤーを取得
		player = GameObject.FindWithTag("Player");
		//プレイヤーからスクリプトを取得
		playerScript = player.GetComponent<PlayerScript>();

		string path = "SE/tm2_power001";
		seClip = Resources.Load (path, typeof(AudioClip)) as AudioClip;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			AudioSource.PlayClipAtPoint (seClip,transform.position,GameData.SeVolume);
			playerScript.HakoGet = true;
			Destroy (gameObject);
		}
	}
}
