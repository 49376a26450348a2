using UnityEngine;

public class ShadowSmallScript : MonoBehaviour {

	//シャドウマン2
	private GameObject shadowSmall;

	//シャドウマン2スクリプト
	private ShadowSmallScript2 shadowSmallScript2;

	void Start()
	{
		// This expects a child named "ShadowSmall" under the root that carries ShadowSmallScript2.
		shadowSmall = transform.root.Find("ShadowSmall").gameObject;
		shadowSmallScript2 = shadowSmall.GetComponent<ShadowSmallScript2>();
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
			// A player or enemy touching the marker starts movement, and the marker is removed so
			// it fires once.
			shadowSmallScript2.StartFlg = true;

			Object.Destroy(gameObject);
		}//	if(other.gameObject.tag == "Player")


		//敵
		if(other.gameObject.tag == "Enemy")
		{
			shadowSmallScript2.StartFlg = true;
			
			Object.Destroy(gameObject);
		}//	if(other.gameObject.tag == "Enemy")

	}//	void OnTriggerEnter(Collider other)

	
}
