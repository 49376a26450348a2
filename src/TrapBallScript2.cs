/*
 * Rolls a trap ball in one set direction once the Area's TrapBallScript reports BallStart. It
 * plays rolling and hit sounds and deals 10 damage to anything tagged Player or Enemy. Start finds
 * the player, the Area under the same root and the TrapBall object. A coroutine destroys TrapBall
 * after 15 seconds.
 */
using UnityEngine;
using System.Collections;

public class TrapBallScript2 : MonoBehaviour {
	
	private GameObject trapBall;
	private GameObject area;
	
	private TrapBallScript trapBallScript;

	/// <summary>
	/// Sum of absolute coordinates at the last rolling sound; starts at 0.
	/// </summary>
	private float xz_bk;
	
	public Direction direction;
	
	private float power=2000;
	
	private GameObject player;
	private PlayerScript playerScript;
	private int damage;
	
	private AudioClip seClip;
	
	// Use this for initialization
	void Start () {
		player=GameObject.FindWithTag("Player");
		playerScript=player.GetComponent<PlayerScript>();
		area=transform.root.Find("Area").gameObject;
		trapBallScript =area.GetComponent<TrapBallScript>();
		trapBall=transform.Find("/TrapBall").gameObject;
		string seName="SE/tm2_stone000";
		this.seClip=Resources.Load(seName,typeof(AudioClip)) as AudioClip;
	}
	
	void FixedUpdate () {
		//起動スイッチが入れば実行
		if(trapBallScript.BallStart){
			
			float xBall=Mathf.Abs(transform.position.z);
			float zBall=Mathf.Abs(transform.position.x);
			
			// The rolling sound plays whenever |x|+|z| moves more than 5 from the last played
			// value. For example, moving from 0 to position (3,0,4) gives 7, which plays the sound
			// and stores 7.
			float xzBall=xBall+zBall;
			float xz_distance=Mathf.Abs(xzBall-xz_bk);
			if(xz_distance	>	5){
				AudioSource.PlayClipAtPoint(seClip,transform.position,GameData.SeVolume);
				xz_bk=xzBall;
			}
			
			//起動中は毎フレーム専用の力を与える
			switch(direction){
			// Adds a constant force of power every physics step along world +z, +x, -x or -z.
			case Direction.North:
				rigidbody.AddForce(0,0,power);
				break;
				
			case Direction.East:
				rigidbody.AddForce(power,0,0);
				break;
				
			case Direction.West:
				rigidbody.AddForce(-power,0,0);
				break;
				
			case Direction.South:
				rigidbody.AddForce(0,0,-power);
				break;
			}
			
			StartCoroutine(Time1(15f));
		}
	}
	
	IEnumerator Time1(float time){
		//timeで指定した時間　処理を待つ
		yield return new WaitForSeconds(time);
		StopCoroutine("Time1");
		Destroy(trapBall.gameObject);
	}
	
	
	void OnCollisionEnter(Collision other){
		if(other.gameObject.tag=="Player"){
			string seName="SE/tm2_hit004";
			// Replaces seClip, so later rolling sounds in FixedUpdate also use this clip.
			this.seClip=Resources.Load(seName,typeof(AudioClip)) as AudioClip;
			AudioSource.PlayClipAtPoint(seClip,transform.position,GameData.SeVolume);
			damage=10;
			playerScript.PlayerApplyDamage(damage);
		}
		if(other.gameObject.tag=="Enemy"){
			string seName="SE/tm2_hit004";
			this.seClip=Resources.Load(seName,typeof(AudioClip)) as AudioClip;
			AudioSource.PlayClipAtPoint(seClip,transform.position,GameData.SeVolume);
			// SendMessage needs a method with exactly this name on the enemy's components.
			other.gameObject.SendMessage("ApplyEnemyDamege",10 );
		}
	}
	
	//TrapBall2動作用の変数
	public enum Direction
	{
		North,
		East,
		West,
		South
	}
}
