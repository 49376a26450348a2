using UnityEngine;

public class ShadowScript : MonoBehaviour {

	//シャドウマン2
	private GameObject shadow;

	//シャドウマン2スクリプト
	private ShadowScript2 shadowScript2;

	private GameObject sphere;

	void Start()
	{
		// This expects a child named "Shadow" under the root that carries ShadowScript2.
		shadow = transform.root.Find("Shadow").gameObject;
		shadowScript2 = shadow.GetComponent<ShadowScript2>();
	}//	void Start()

	// Update is called once per frame
	void Update () {
	
	}//	void Update ()
	
	//当たり判定
	void OnTriggerEnter(Collider other)
	{
		//プレーヤー
		if(other.gameObject.tag == "Player")
		{
			// A player or enemy touching the marker starts the shadow, and the marker is removed
			// so it fires once.
			shadowScript2.StartFlg = true;

			Object.Destroy(gameObject);
		}//	if(other.gameObject.tag == "Player")


		//敵
		if(other.gameObject.tag == "Enemy")
		{
			shadowScript2.StartFlg = true;
			
			Object.Destroy(gameObject);
		}//	if(other.gameObject.tag == "Enemy")

	}//	void OnTriggerEnter(Collider other)

	
}
