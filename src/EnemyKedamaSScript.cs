/*
 * Drives a small patrolling enemy on a NavMeshAgent. Each frame Update checks for death, runs the
 * NORMAL or ATTACK behaviour, fires a bullet at a nearby player on a timer, and flashes the face
 * while a hit is shown. In NORMAL the agent walks the route points chosen by Progress. It switches
 * to ATTACK once the cooldown has passed and a forward ray reaches the player. ATTACK charges to
 * where the player stood, then returns to NORMAL. The damage callbacks lower hit points and set
 * damageFlg, which blocks further hits until Time1 clears it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnemyKedamaSScript : MonoBehaviour {
	private int no_bk = -1;
	private int turn = 1;
	public GameObject vanishEffect2;
	float shotTime ;
	private NavMeshAgent navagent;
	private int no;
	public Transform[] route;
	private float timeBk;
	private AudioClip seClipShoot;
	private Vector3 vec;
	private float rot;
	private Quaternion fromRot;
	private Quaternion toRotation;
	private GameObject player;
	private RaycastHit hit;
	private float offset = 0.8f;
	private int searchDistance = 10;
	private int hitPoint;
	private AudioClip seClipDaggerDamage;
	private AudioClip seClipHit004;
	private AudioClip seClipNeedleDamage;
	private float attackTimeInterval = 2;
	private float normalSpeed = 1f;
	private float attackSpeed = 5f;
	private int shotStatus;
	private GameObject sparkle_Rising_2;
	private float attackTime;
	private GameObject gameSystem;
	private bool damageFlg;
	private int damage;
	private Color[] originalColor;
	private GameObject face;
	private Material[] originalMaterial;
	private Material[] mat;
	private PlayerScript playerScript;
	public Transform bulletPrefab;
	private float bulletStartTime;
	private float bulletDistance;
	private float interval;
	private int hitPointMax;
	public GameObject lost;
	public bool startFlg = true;
	/// <summary>
	/// Start picks stats by object name: the Big variant gets 10 hit points and a 3 second shot
	/// interval, the Small one 3 hit points and 5 seconds.
	/// </summary>
	private float intervalBig = 3;
	private int hitPointMaxBig = 10;

	private float intervalSmall = 5;
	private int hitPointMaxSmall = 3;
	[System.Serializable]
	enum EnemyStatus2{
		NORMAL,
		ATTACK,
		CHASE,
	}
	
	private EnemyStatus2 enemyStatus;
	private EnemyStatus2 enemyStatus_bk;

	// Use this for initialization
	void Start () {
		navagent = GetComponent<NavMeshAgent>();
		player = GameObject.FindWithTag("Player");
		playerScript = player.GetComponent<PlayerScript>();
		gameSystem = GameObject.FindGameObjectWithTag("GameSystem");
		
		//サウンド
		string path = "SE/tm2_hit004";
		seClipHit004 = Resources.Load(path, typeof(AudioClip)) as AudioClip ;
		path = "SE/tm2_slash001";
		seClipDaggerDamage = Resources.Load(path, typeof(AudioClip)) as AudioClip ;
		path = "SE/tm2_slash001";
		seClipNeedleDamage = Resources.Load(path, typeof(AudioClip)) as AudioClip ;
		ChangeNormal();
		enemyStatus_bk = EnemyStatus2.ATTACK;
		// Backdating by the cooldown lets EnemyNormal attack as soon as the player is seen,
		// instead of two seconds after the ChangeNormal call above.
		attackTime = Time.time - attackTimeInterval;
		
		if(gameObject.name == "EnemyKedamaBig"){
			hitPointMax = hitPointMaxBig;
			interval = intervalBig;
		}
		if(gameObject.name == "EnemyKedamaSmall"){
			hitPointMax = hitPointMaxSmall;
			interval = intervalSmall;
		}
		hitPoint = hitPointMax;
		
		face = transform.Find("Face").gameObject;
		originalMaterial = face.renderer.materials;
		int len = face.renderer.materials.Length;
		originalColor = new Color[len];
		mat = face.renderer.materials;
		for (var i = 0; i < len; i++) {
			originalColor[i] = originalMaterial[i].color;
		}
		

		// Difficulty 0 drops stage scaling and halves sight from 10 to 5. Difficulty 2 uses the
		// maximum of 11, and other values use StageNo / 5. For example, StageNo 12 on difficulty 1
		// gives diff 2: speeds rise by 0.2 and a Big shot interval falls from 3 to 2.8 seconds.
		int diff = GameData.StageNo / 5;
		switch(GameData.Difficult){
			case 0:
				diff = 0;
				searchDistance = searchDistance / 2;
				break;
			case 2:
				diff = 11;	// カンストは11
				break;
		}
		normalSpeed += diff * 0.1f;
		attackSpeed += diff * 0.1f;
		interval -= diff * 0.1f;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(playerScript.OperationIsImpossible){
			return;
		}

		if(player == null){
			return;
		}
		// Death is handled here, so the kill is counted in GameData by variant name on the frame
		// after the hit that emptied the hit points.
		if(hitPoint <= 0){
			if(gameObject.name == "EnemyKedamaBig"){
				GameData.GameBigKedamaNumPlus++;
			}
			if(gameObject.name == "EnemyKedamaSmall"){
				GameData.GameKedamaNumPlus++;
			}
			Instantiate(lost,transform.position,transform.rotation);
			hitPoint = hitPointMax;
			Destroy(gameObject);
			return;
		}
		if(enemyStatus != enemyStatus_bk){
			enemyStatus_bk = enemyStatus;
		}

		switch(enemyStatus){
			case EnemyStatus2.NORMAL:
				EnemyNormal();
				break;
			case EnemyStatus2.ATTACK:
				EnemyAttack();
				break;
		}
		
		// Shots ignore the AI state. Within 10 units of a player not flagged SanFlg, a bullet
		// spawns 1 unit above the collider, aimed at the player, at most once per interval
		// seconds.
		if(!playerScript.SanFlg
		&& (Vector3.Distance(player.transform.position,transform.position) < 10f) 
		&& (bulletStartTime + interval < Time.time)){
			bulletStartTime = Time.time;
			Vector3 vec = new Vector3(collider.transform.position.x,collider.transform.position.y+1f,collider.transform.position.z);
			Instantiate(bulletPrefab,vec,Quaternion.LookRotation((player.transform.position - transform.position)));
		}
		
		// The flash lasts the last hit's damage in tenths of a second, for example 0.3 s for a
		// Lavateinn2 hit of 3.
		if(damageFlg){
			float time = damage / 10.0f;
			StartCoroutine("Time1", time);
		}
	}
	
	/// <summary>
	/// Advances the route index after a point is reached. With startFlg set it loops 0,1,…,n-1,0;
	/// otherwise it ping-pongs. With three points the index runs 0,1,2,2,1,0,1, and the repeated 2
	/// costs one frame because EnemyNormal sees no change against no_bk.
	/// </summary>
	void Progress(){
		if(startFlg){
			no = no + turn;
			if(route.Length == no){
				no = 0;
			}
		}else{
			no = no + turn;
			if(turn == 1){
				if(route.Length == no){
					turn = -1;
					no = no + turn;
				}
			} else {
				if(no <= 0){
					turn = 1;
					no = 0;
				}
			}
		}
	}

	/// <summary>
	/// Sees the player only along the forward axis, from 0.8 above the pivot, and only when the
	/// first collider hit within searchDistance is tagged Player.
	/// </summary>
	bool RayCastPlayer(){
		if(playerScript.SanFlg){
			return false;
		}
		if(Vector3.Distance(player.transform.position,transform.position) <= searchDistance){
			Vector3 direction;
			Vector3 pos_offset = new Vector3(transform.position.x, transform.position.y + offset, transform.position.z);
			direction = transform.TransformDirection(new Vector3(0, 0, 1));
			if(Physics.Raycast(pos_offset, direction, out hit, searchDistance)){
				if(hit.collider.gameObject.tag == "Player"){
					return true;
				}
			}
		}
		return false;
	}

	void OnTriggerEnter(Collider other) {
		if(damageFlg){
			return;
		}
		if(other.gameObject.name == "Needle"){
			damage = 1;
			AudioSource.PlayClipAtPoint(seClipNeedleDamage, transform.position,GameData.SeVolume);
			ApplyEnemyDamege(damage);
			Destroy(other.gameObject);
		}
		if(other.gameObject.name == "Lavateinn2"){
			damage = 3;
			AudioSource.PlayClipAtPoint(seClipHit004, transform.position,GameData.SeVolume);
			ApplyEnemyDamege(damage);
		}
	}

	void OnCollisionEnter(Collision other){
		
		// Player contact is handled before damageFlg. It hurts the player only during ATTACK,
		// which then ends the charge and restarts the cooldown.
		if(!playerScript.DamageFlg && other.gameObject.tag == "Player"){
			if(enemyStatus == EnemyStatus2.ATTACK){
				damage = 1;
				AudioSource.PlayClipAtPoint(seClipHit004, transform.position,GameData.SeVolume);
				ChangeNormal();
				playerScript.PlayerApplyDamage(damage);
			}
			return;
		}
		
		if(damageFlg){
			return;
		}

		// Bullets and daggers deal 1, bookcases 3, Shadow 5 and ShadowSmall 2. Props have their
		// collider disabled so each hits once.
		if(other.gameObject.name == "Bullet(Clone)"){
			damage = 1;
			AudioSource.PlayClipAtPoint(seClipHit004, transform.position,GameData.SeVolume);
			Destroy(other.gameObject);
			ApplyEnemyDamege(damage);
			return;
		}
		
		if(other.gameObject.name == "Bookcase"){
			damage = 3;
			ApplyEnemyDamege(damage);
			other.gameObject.collider.enabled = false;
			AudioSource.PlayClipAtPoint(seClipHit004, transform.position,GameData.SeVolume);
			return;
		}
		if(other.gameObject.name == "Shadow"){
			damage = 5;
			ApplyEnemyDamege(damage);
			other.gameObject.collider.enabled = false;
			AudioSource.PlayClipAtPoint(seClipHit004, transform.position,GameData.SeVolume);
			return;
		}
		if(other.gameObject.name == "ShadowSmall"){
			damage = 2;
			ApplyEnemyDamege(damage);
			other.gameObject.collider.enabled = false;
			AudioSource.PlayClipAtPoint(seClipHit004, transform.position,GameData.SeVolume);
			return;
		}
		if(other.gameObject.name == "Dagger"){
			damage = 1;
			AudioSource.PlayClipAtPoint(seClipDaggerDamage, transform.position,GameData.SeVolume);
			ApplyEnemyDamege(damage);
			Destroy(other.gameObject);
			return;
		}
	}

	void ApplyEnemyDamege(int damage){
		Instantiate(vanishEffect2,transform.position ,transform.rotation);
		damageFlg = true;
		hitPoint -= damage;
		print("ehp " + hitPoint);
	}
	
	/// <summary>
	/// no_bk starts at -1, so the first call targets route[0]. Returning after SetDestination
	/// leaves the arrival check to a later frame; a null entry only logs and falls through to it.
	/// </summary>
	void EnemyNormal(){
		if(attackTime + attackTimeInterval < Time.time
		 && RayCastPlayer()){
			ChangeAttack();
			return;
		}
		if(route.Length == 0) return;
		if(no != no_bk){
			no_bk = no;
			if(route[no] != null){
				navagent.SetDestination(route[no].position);
				return;
			}else{
				print ("AIの動作が未設定です(" + gameObject.name + ")");
			}
		}
		
		if(navagent.remainingDistance < 0.5f){
			Progress();
		}
	}

	/// <summary>
	/// The target is taken once, so the charge goes to where the player stood then and does not
	/// follow; arriving within 0.1 ends it.
	/// </summary>
	void EnemyAttack(){
		if(shotStatus == 0){
			navagent.SetDestination(player.transform.position);
			shotStatus = 1;
			return;
		}
		
		if(shotStatus == 1 && navagent.remainingDistance < 0.1f){
			ChangeNormal();
		}
	
	}
	
	void ChangeAttack(){
		navagent.speed = attackSpeed;
		enemyStatus = EnemyStatus2.ATTACK;
		shotStatus = 0;
	}
	
	void ChangeNormal(){
		attackTime = Time.time;
		navagent.speed = normalSpeed;
		enemyStatus = EnemyStatus2.NORMAL;
	}
	
	private IEnumerator Time1(float time) {
		
		// The dim level is sampled once, so the face holds one brightness between 0 and 1 for the
		// whole wait before the saved colours return.
		float level = Mathf.Abs(Mathf.Sin(Time.time * 20));
		for(int i = 0; i < face.renderer.materials.Length; i++){
			mat[i].color = originalColor[i] * level;
		}
		yield return new WaitForSeconds(time);
		for(int i = 0; i < face.renderer.materials.Length; i++){
			mat[i].color = originalColor[i];
		}
		// The flashes were started by name, so this also stops the ones started on later frames.
		StopCoroutine("Time1");
		damageFlg = false;
	}
}
