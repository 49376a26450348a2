/*
 * Ends a stage when the object tagged Player enters this trigger: it stops the player's repeating
 * invokes, plays the clear sound and a layer-1 congratulation animation, locks player input,
 * records the result through GameScript unless the difficulty is STEP, and spawns the pause prefab
 * at the origin. Start caches these references, so objects tagged Player and GameSystem must
 * already exist then.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GoalScript : MonoBehaviour {
	private GameObject player;
	private PlayerScript playerScript;
	private ThirdPersonCamera thirdPersonCamera;
	private ThirdPersonController thirdPersonController;
	private int wallNo;
	private bool wallFlg;
	
	private GameObject gameSystem;
	private GameScript gameScript;
	public GameObject pause;
	
	public GUISkin skin;

	// Use this for initialization
	void Start () {
		gameSystem = GameObject.FindGameObjectWithTag("GameSystem");
		//タグを使ってプレイヤーを取得
		player = GameObject.FindWithTag("Player");
		//プレイヤーからスクリプトを取得
		playerScript = player.GetComponent<PlayerScript>();
		thirdPersonCamera = player.GetComponent<ThirdPersonCamera>();
		thirdPersonController = player.GetComponent<ThirdPersonController>();
		
		gameSystem = GameObject.FindGameObjectWithTag("GameSystem");
		gameScript = gameSystem.GetComponent<GameScript>();
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			playerScript.CancelInvokeRtn();
			playerScript.StageClear();
			playerScript.OperationIsImpossible = true;
			thirdPersonController.Congratulate();
			playerScript.AnimationPlay("motion_Congratulate", 1);
			if (GameData.Difficult != GameData.eDifficult.STEP)
			{
				gameScript.Record();
			}
			// The pause prefab appears only after this 6.5-second wait, so the congratulation
			// plays first.
			StartCoroutine(Time1(6.5F));

		}
	}
	
	IEnumerator Time1(float time) {
		yield return new WaitForSeconds (time);
		Instantiate(pause,Vector3.zero,Quaternion.identity);
	}
}
