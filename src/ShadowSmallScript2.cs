using UnityEngine;
using System.Collections;

public class ShadowSmallScript2 : MonoBehaviour {

    //消滅　エフェクト
    public GameObject vanishEffect2;

		
	//スタートしたかフラグ
	private bool startFlg = false;	
	
	//シャドウマン本体
	private GameObject shadowEnemySmall;

	//速度
	private float speed = 3.0f;

	//方向
	public Direction direction;

	//存在期間
	private float existTime = 20.0f;
		
	//HITPOINT
	private int hitPoint = 1;
	
	//弾　SE
	AudioClip seClipShootHit;
	
	//消滅しきった時の　SE
	AudioClip seClipLost;

	// Use this for initialization
	void Start ()
	{
		//弾　音
		string seFile = "SE/tm2_shoot001";
		seClipShootHit = Resources.Load(seFile, typeof(AudioClip)) as AudioClip;

		//消滅しきった時の　SE
		seFile = "SE/tm2_slash003";
		// The object destroyed on defeat is this object's parent.
		seClipLost = Resources.Load(seFile, typeof(AudioClip)) as AudioClip;
	
		//シャドウマン本体
		shadowEnemySmall = transform.parent.gameObject;
	}//	void Start()
	
	// Update is called once per frame
	void Update ()
	{
		//始点となる印に入ったら
		if(startFlg == true)
		{
			// Movement uses local axes at 3 units per second: North is +z and East is +x.
			switch(direction)
			{
			case(Direction.North):
				transform.Translate(0,
									0,
									speed * Time.deltaTime);
				break;
				
			case(Direction.East):
				transform.Translate(speed * Time.deltaTime,
									0,
									0);
				break;
				
			case(Direction.West):
				transform.Translate(-speed * Time.deltaTime,
									0,
									0);
				break;
				
			case(Direction.South):
				transform.Translate(0,
									0,
									-speed * Time.deltaTime);
				break;
			}//	switch(direction)
			
			//存在時間
			StartCoroutine(Time1(existTime));

		}//	if(startFlg == true)
	
	}//	void Update ()

	void OnCollisionEnter(Collision other)
		{
			// Hits are matched by the spawned bullet's name.
			if(other.gameObject.name == "Bullet(Clone)")
			{
				//弾が当たった時　SE
				AudioSource.PlayClipAtPoint(seClipShootHit,
										transform.position,
										GameData.SeVolume);
										
				//弾そのものを消滅させる
				Object.Destroy(other.gameObject);
            	
            	Instantiate(vanishEffect2,
                         transform.position,
                         transform.rotation);

				
				// A single hit destroys the parent object.
				hitPoint--;
				if(hitPoint <= 0)
				{
					//消滅しきった時の　SE
					AudioSource.PlayClipAtPoint(seClipLost,
												transform.position,
												GameData.SeVolume);
												
					//小マン本体を消滅させる
					Object.Destroy(shadowEnemySmall);
				}
			}//	if(other.gameObject.name == "Bullet(Clone)")
		
		}//	void OnCollisionEnter(Collision other)

		//
		//
		//
		private IEnumerator Time1(float time)
		{
		   // After 20 seconds, the parent is destroyed even if it was never shot.
		   yield return new WaitForSeconds(time);//指定された秒数待機
		   StopCoroutine("Time1");
		   //小マン本体を消滅させる
		   Object.Destroy(shadowEnemySmall);

		}//	private IEnumerator Time1(float time)
		
//フラグをセットできるようにする処理
	public bool StartFlg
	{
		get { return startFlg; }
		set	{ startFlg = value; }
	}

	//シャドウ印の方向
	public enum Direction
	{
		North,
		East,
		West,
		South
	}

}
