/*
 * Controls a patrolling enemy that walks Inspector-set route steps. It chases and then shoots when
 * a fan of raycasts finds the player, and rests for a while after losing all hit points. Update
 * dispatches on enemyStatus, and the state methods switch through ChangeNormal and ChangeChase.
 * Coroutines time the shot, the rest, the damage flash and the alert icon, reporting back through
 * shotStatus, restFlg and damageFlg.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]//徘徊コース設定
public class AI{
	/// <summary>
	/// A step does one thing, chosen in this order: walk to routeData if it is set, else wait for
	/// wait seconds if that is nonzero, else turn to face direction.
	/// </summary>
	public Transform routeData;
	/// <summary>
	/// Values 1 to 4 face world +Z, -Z, +X and -X; 0 means no turn.
	/// </summary>
	public int direction;//方向
	public float wait;//待機
}
[System.Serializable]
public class Enemy1Script : MonoBehaviour {
	EnemyStatus enemyStatus;
	EnemyStatus enemyStatus_bk;
	enum EnemyStatus {NORMAL,ATTACK,CHASE};
	public Transform prefab;
	public Transform bulletPrefab;
	public GameObject vanishEffect2;
	NavMeshAgent navagent;
	/// <summary>
	/// no is the index of the current route step. no_bk is the step last started, and setting it to
	/// -1 forces the current step to start again.
	/// </summary>
	int no;
	bool waitFlg;//待機中フラグ
	public AI[] ai;
	bool directionFlg;//方向転換中フラグ	
	float timeBk;//一番最初のタイマースタート時間を保存
	float walkMaxAnimationSpeed = .5f;
	AudioClip seClipShoot;
	Vector3 vec;
	float rot;
	Quaternion fromRot;
	Quaternion toRotation;
	GameObject player;
	RaycastHit hit;
	float stopDistance = 5.0f;
	int hitPoint;
	int hitPointMax = 5;
	AudioClip seClipDaggerDamage;
	AudioClip seClipHit004;
	AudioClip seClipNeedleDamage;
	AudioClip seClipLost;
	AudioClip seClipChase;
	float chaseStartTime;
	/// <summary>
	/// 0 means idle, 1 means winding up while Time1 waits, and 2 means the shot is done and sight
	/// is checked again.
	/// </summary>
	int shotStatus;
	/// <summary>
	/// true loops the route back to step 0 after the last step; false walks it back and forth.
	/// </summary>
	public bool startFlg = true;
	int no_bk = -1;
	int turn = 1;
	float speed = 1;
	float offset = 1.7f;
	float interval = 2.0f;
	bool restFlg;
	GameObject sparkle_Rising_2;
	GameObject manaRegeneration;
	GameObject status_Ex;
	/// <summary>
	/// Raised by each hit; it blocks further hits until the flash in Time3 ends.
	/// </summary>
	bool damageFlg;
	int damage;
	Color[] originalColor;
	Color[] originalColorHair;
	Color[] originalColorHane;
	GameObject body;
	GameObject hair;
	GameObject hane;
	Transform headDress;
	Material[] originalMaterial;
	Material[] originalMaterialHair;
	Material[] originalMaterialHane;
	/// <summary>
	/// These hold the renderer material arrays that Time3 recolours. The originalColor arrays keep
	/// the start colours, which are multiplied during the flash and restored after it.
	/// </summary>
	Material[] mat;
	Material[] matHair;
	Material[] matHane;

	PlayerScript playerScript;
	/// <summary>
	/// Set on the first ChangeChase after patrol, so the alert sound, icon and warning happen once
	/// per chase.
	/// </summary>
	bool firstChaseFlg;

	Vector3 ObjectPoint;
	Vector3 ObjectPointPlus;
	Vector3 GUIScreenPoint;
	float ScreenHeight = Screen.height;
	bool markFlg;
	Texture2D grSearch;
	GameObject gameSystem;
	GameScript gameScript;
	ThirdPersonController tpc;
	float restTime = 30;
	float normalSpeed = 1;
	float chaseSpeed = 2.5f;
	float chaseTimeInterval = 5;
	int searchDistance = 20;

	void Start () {

		gameSystem = GameObject.Find("GameSystem") as GameObject;
		gameScript = gameSystem.GetComponent("GameScript") as GameScript;

		navagent = this.GetComponent<NavMeshAgent>();
		player = GameObject.FindWithTag("Player");
		playerScript = player.GetComponent<PlayerScript>();
		tpc = player.GetComponent<ThirdPersonController>();

		hitPoint = hitPointMax;
		//se
		string seName = "SE/tm2_shoot000";
		seClipShoot = Resources.Load (seName,typeof(AudioClip)) as AudioClip;
		seName = "SE/tm2_hit004";
		seClipHit004 = Resources.Load (seName,typeof(AudioClip)) as AudioClip;
		seName = "SE/tm2_slash001";
		seClipDaggerDamage = Resources.Load (seName,typeof(AudioClip)) as AudioClip;
		seName = "SE/tm2_slash001";
		seClipNeedleDamage = Resources.Load (seName,typeof(AudioClip)) as AudioClip;
		seName = "SE/pichu2";
		seClipLost = Resources.Load (seName,typeof(AudioClip)) as AudioClip;
		seName =  "SE/se_maoudamashii_retro08";
		seClipChase = Resources.Load(seName,typeof(AudioClip)) as AudioClip;

		string grName = "graphics/faceSanny";
		grSearch = Resources.Load(grName,typeof(Texture2D)) as Texture2D;
	
			
		chaseStartTime = 0;

		//画面表示関係
		sparkle_Rising_2 = transform.root.Find("Sparkle Rising 2").gameObject;
		sparkle_Rising_2.SetActiveRecursively(false);

		manaRegeneration = transform.root.Find("ManaRegeneration").gameObject;

		status_Ex = transform.root.Find("STATUS_Ex").gameObject;
		//ダメージ色変え
		body = transform.Find("Mesh/Body").gameObject;
		hair = transform.Find("Mesh/Hair").gameObject;
		hane = transform.Find("Mesh/Hane").gameObject;
		headDress = transform.Find("Mesh/HeadDress");
		originalMaterial = body.renderer.materials;
		originalMaterialHair = hair.renderer.materials;
		originalMaterialHane = hane.renderer.materials;

		int numBody = body.renderer.materials.Length;
		int numHair = hair.renderer.materials.Length;
		int numHane = hane.renderer.materials.Length;

		originalColor = new Color[numBody];
		originalColorHair = new Color[numHair];
		originalColorHane = new Color[numHane];
		mat = body.renderer.materials;
		matHair = hair.renderer.materials;
		matHane = hane.renderer.materials;
		for(int i = 0;i<numBody;i++){
			// The face material keeps its colour: its originalColor entry stays unset, and every
			// recolour loop skips it by the same name check.
			if(originalMaterial[i].name != "FaceMaid (Instance)"){//顔の部分は色を変更しない
				originalColor[i] = originalMaterial[i].color;
			}
		}
		for(int i = 0;i<numHair;i++){
			originalColorHair[i] = originalMaterialHair[i].color;
		}
		for(int i = 0;i<numHane;i++){
			originalColorHane[i] = originalMaterialHane[i].color;
		}
		ChangeNormal();

		enemyStatus_bk = EnemyStatus.ATTACK;

		status_Ex.SetActiveRecursively(false);

		int diff = GameData.StageNo/5;//１割る５は０
		// Difficulty 0 removes the stage bonus and halves the search range to 10; difficulty 2
		// always uses 11 steps.
		switch(GameData.Difficult){
		case 0:
			diff = 0;
			searchDistance = searchDistance/2;
			break;
		case 2:
			diff = 11;
			break;
		}
		// With diff 11: normalSpeed 2.1, chaseSpeed 3.6, interval about 0.9 s, restTime 19 s.
		normalSpeed = normalSpeed + diff * 0.1f;
		chaseSpeed = chaseSpeed + diff * 0.1f;
		interval = interval - diff * 0.1f;
		restTime = restTime - diff * 1;
		// This becomes 6 seconds regardless of difficulty.
		chaseTimeInterval = chaseTimeInterval + 1;
	}
	// Update is called once per frame
	void Update () {
		// The enemy does nothing while player control is locked or while it is resting.
		if(playerScript.OperationIsImpossible){return;}

		if(restFlg){return;}
		if(player == null){return;}
		// Defeat does not remove the enemy. Hit points refill, the route restarts from step 0 and
		// the agent stops. Time2 ends the rest after restTime seconds, and the sparkle shows until
		// then.
		if(hitPoint <= 0){
			AudioSource.PlayClipAtPoint (seClipLost, this.transform.position, GameData.SeVolume);
			hitPoint = hitPointMax;
			ChangeNormal();
			animation.Play ("motion_Idle");
			if(ai.Length != 0){//AI.Lengthが０以外なら、
				no = 0;
				no_bk = -1;
			}
			restFlg = true;
			navagent.enabled = false;

			sparkle_Rising_2.SetActiveRecursively(true);
			StartCoroutine(Time2(restTime));

			GameData.GameMaidFairyNumPlus++;
			return;
		}
		if(enemyStatus != enemyStatus_bk){
			enemyStatus_bk = enemyStatus;
		}
		switch(enemyStatus){
		case EnemyStatus.NORMAL:
			EnemyNormal();
			break;
		case EnemyStatus.ATTACK:
			EnemyAttack();
			break;
		case EnemyStatus.CHASE:
			EnemyChase();
			break;
		}
		// Time3 is started again every frame while damageFlg is set, and each start darkens the
		// colours by a new sine level, which produces the flicker. For example, a dagger's damage
		// of 5 gives 0.5 s.
		if(damageFlg){
			float time = (float)damage/10;
			StartCoroutine("Time3", time);
		}
	}
	/// <summary>
	/// Advances no to the next route step. With 3 steps, looping mode gives 0,1,2,0. Back-and-forth
	/// mode gives 0,1,2,2,1,0,1, because reaching 3 flips turn and steps back once onto 2.
	/// </summary>
	void Progress() {
		if(startFlg){
			no += turn;
			if(ai.Length == no){
				no =0;
			}
		}else{
			no += turn;
			if(turn == 1){
				if(ai.Length == no){
					turn *= -1;
					no += turn;
				}
			}
			else if(no <= 0){
				turn = 1;
				no = 0;
			}
		}
	}
	/// <summary>
	/// Casts rays every 20 degrees in local space from 1.7 units above the enemy, where 90 degrees
	/// is straight ahead. The default 50 to 130 gives five rays within 40 degrees of forward.
	/// Returns true if any ray hits a Player-tagged collider within searchDistance.
	/// </summary>
	bool RayCastPlayer(){
		// While the player's SanFlg or HakoFlg is set, the player goes unseen unless a chase is
		// already running.
		if(playerScript.SanFlg&&enemyStatus != EnemyStatus.CHASE)return false;
		if(playerScript.HakoFlg&&enemyStatus != EnemyStatus.CHASE)return false;
		if(Vector3.Distance(this.player.transform.position, this.transform.position)  <= searchDistance){

			Vector3 beginPos = new Vector3(this.transform.position.x, this.transform.position.y + offset, this.transform.position.z);
			int begin = 50;
			int end = 131;
            // Holding Fire4 while walkOnlyFlg is off widens the fan to 18 rays all around, from 0
            // to 340 degrees.
            if (!tpc.walkOnlyFlg && Input.GetButton("Fire4"))
            {
                begin = 0;
                end = 360;
            }
			for(int j = begin; j < end; j+=20){

				float x = Mathf.Cos(j * Mathf.PI / 180 ) * 1;
				float z = Mathf.Sin(j * Mathf.PI / 180 ) * 1;
				Vector3 rayDir = this.transform.TransformDirection(new Vector3(x, 0, z));
				// hit keeps the last ray's result, which EnemyChase reads after a true return.
				if(Physics.Raycast(beginPos, rayDir, out hit, searchDistance)){
					if(hit.collider.gameObject.tag == "Player"){
						return true;
					}
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Draws the default five-ray fan in the scene view, without needing the player references that
	/// Start sets up.
	/// </summary>
	void OnDrawGizmosSelected(){//シーンビューで確認
		//PLAYERを取得していなくても動くようにする////////////////////////////////
		Vector3 beginPos = new Vector3(this.transform.position.x, this.transform.position.y + offset, this.transform.position.z);
		Gizmos.color = Color.blue;
		for(int i = 50; i < 131; i+=20){
			Vector3 dir;
			float x = Mathf.Cos(i * Mathf.PI / 180 ) * 1;
			float z = Mathf.Sin(i * Mathf.PI / 180 ) * 1;
			dir = this.transform.TransformDirection(new Vector3(x, 0, z)) * searchDistance;
			Gizmos.DrawRay(beginPos, dir);
		}
	}



	/// <summary>
	/// Trigger hits: a Needle deals 1 and is destroyed, and a Lavateinn2 deals 3. Hits are ignored
	/// during the damage flash and during the rest.
	/// </summary>
	void OnTriggerEnter(Collider other) {

		if(damageFlg){return;}
		if(restFlg){return;}

		if(other.gameObject.name == "Needle") {
			damage = 1;
			AudioSource.PlayClipAtPoint (seClipNeedleDamage, this.transform.position, GameData.SeVolume);
			ApplyEnemyDamege(damage);
			Destroy(other.gameObject);
		}
		if(other.gameObject.name == "Lavateinn2"){
			damage = 3;
			AudioSource.PlayClipAtPoint (seClipHit004, this.transform.position, GameData.SeVolume);
			ApplyEnemyDamege(damage);
		}
	}
	/// <summary>
	/// Collision hits deal 1 for a bullet, 2 for a Bookcase, and 5 for Shadow, ShadowSmall or
	/// Dagger. Each case returns after the first match.
	/// </summary>
	void OnCollisionEnter(Collision other) {
		if(damageFlg){return;}
		if(restFlg){return;}

		//さんのタマ
		if(other.gameObject.name == "Bullet(Clone)") {
			damage = 1;
			Destroy(other.gameObject);
			AudioSource.PlayClipAtPoint (seClipHit004, this.transform.position, GameData.SeVolume);
			ApplyEnemyDamege(damage);
			if(enemyStatus == EnemyStatus.NORMAL){
				ChangeChase();
			}
			return;
		}
		//ほんだな
		if(other.gameObject.name == "Bookcase"){
			damage = 2;
			ApplyEnemyDamege(damage);
			// Switching off the object's collider keeps the same object from hitting again.
			other.gameObject.collider.enabled = false;
			AudioSource.PlayClipAtPoint (seClipHit004, this.transform.position, GameData.SeVolume);
			return;
		}
		//ボス
		if(other.gameObject.name == "Shadow"){
			damage = 5;
			ApplyEnemyDamege(damage);
			other.gameObject.collider.enabled = false;
			AudioSource.PlayClipAtPoint (seClipHit004, this.transform.position, GameData.SeVolume);
			return;
		}
		if(other.gameObject.name == "ShadowSmall"){
			damage = 5;
			ApplyEnemyDamege(damage);
			other.gameObject.collider.enabled = false;
			AudioSource.PlayClipAtPoint (seClipHit004, this.transform.position, GameData.SeVolume);
			return;
		}
		//せんせいのナイフ
		if(other.gameObject.name == "Dagger"){
			damage = 5;
			AudioSource.PlayClipAtPoint (seClipDaggerDamage, this.transform.position, GameData.SeVolume);
			ApplyEnemyDamege(damage);
			Destroy(other.gameObject);
			return;
		}
	}
	/// <summary>
	/// Spawns the hit effect, raises damageFlg and subtracts damage. Update then handles the flash
	/// and, once hitPoint is 0 or less, the defeat.
	/// </summary>
	void ApplyEnemyDamege(int damage){
		Instantiate (vanishEffect2, transform.position, transform.rotation);
		damageFlg = true;
		hitPoint -= damage;
		print("ehp "+hitPoint);		
	}
	/// <summary>
	/// Patrol state: checks for sight of the player first, then runs the current route step.
	/// Waiting and turning continue over later frames through waitFlg and directionFlg. A walking
	/// step ends when the agent is within 0.5 units of its target.
	/// </summary>
	void EnemyNormal(){
		// Clearing this on every patrol frame lets the next chase raise the alert again.
		firstChaseFlg = false;
		navagent.speed = normalSpeed;

		if(RayCastPlayer()){
			ChangeChase();
			return;
		}
		float animLevel = Mathf.Clamp(this.navagent.velocity.magnitude, 0.0f, walkMaxAnimationSpeed);
		if(animLevel >= 0){
			animation["motion_Walk"].speed = animLevel;
		}
		animation.Play ("motion_Walk");
		if(ai.Length == 0){
			animation.Play ("motion_Idle");
		}else{//AI.Lengthが０以外なら、
			if(waitFlg){//待機中フラグがTrueなら
				animation.Play ("motion_Idle");
				if(timeBk + ai[no].wait <= Time.time){//一番最初のタイマースタート時間＋待機時間＜＝現在のタイム（時間です）待機時間分経つと
					waitFlg = false;
					Progress();//目的地に着いた時の処理を行っています。
				}
			}else if(directionFlg){//方向フラグがTrueなら
				
				// timeBk counts up from 0 here, so with speed 1 the turn takes about one second,
				// eased by SmoothStep.
				timeBk += Time.deltaTime;
				rot = timeBk*speed;
				navagent.enabled = false;
				if(speed != 0){
					animation["motion_Walk"].speed = 1.5f;
				}
				animation.Play ("motion_Walk");
				transform.rotation = Quaternion.Slerp(fromRot,toRotation, Mathf.SmoothStep(0.0f, 1.0f, rot));
				navagent.enabled = true;
				if(rot >= 1){
					directionFlg = false;//方向フラグをFalseにしています。
					Progress();//目的地に着いた時の処理を行っています。	
				}				
			}else{//通常の場合
				// Each step is started only once; later frames fall through to the arrival check
				// below.
				if(no != no_bk){//trueおんりー
					no_bk = no;
					if(ai[no].routeData != null){//目的地に対して何かが入力されている
						navagent.SetDestination(ai[no].routeData.position);//no_で設定された場所に向かう
						return;
					}else if(ai[no].wait != 0){
						timeBk = Time.time;//一番最初のタイマースタート
						waitFlg = true;//待機中フラグをTrueにしています。
						return;
					}else if(ai[no].direction != 0){//入力されている時のみ
						switch(ai[no].direction){
						case 1:
							vec = new Vector3(0,0,1);
							break;
						case 2:
							vec = new Vector3(0,0,-1);
							break;
						case 3:
							vec = new Vector3(1,0,0);
							break;
						case 4:
							vec = new Vector3(-1,0,0);
							break;
						}
						float animLevel2 = Mathf.Clamp(this.navagent.velocity.magnitude, 0.0f, 2.0f);
						if(animLevel2 != 0){
							animation["motion_Walk"].speed = animLevel2;
						}
						animation.CrossFade("motion_Walk");
					
						fromRot = transform.rotation;
						toRotation = Quaternion.LookRotation(vec);
						
						directionFlg = true;
						timeBk = 0;
						return;
					}else{
						print("AIの動作が未設定です(" + this.gameObject.name +")");
					}
				}
				if (navagent.remainingDistance < .5f){
					Progress();
				}
			}
		}
	}
	/// <summary>
	/// Shooting state: the agent stops, the enemy turns to face the player at its own height, and
	/// Time1 fires one bullet after interval seconds. It then fires again if the player is still in
	/// sight, or chases with a stopping distance of 5.
	/// </summary>
	void EnemyAttack(){
		

		navagent.speed = 0;
		if(shotStatus == 0){
			StartCoroutine(Time1(interval));
			shotStatus = 1;
		}
		if(shotStatus == 1){
			animation.Play ("motion_Shot");
			Vector3 playerPoint = new Vector3(player.transform.position.x,transform.position.y,player.transform.position.z);
			transform.LookAt(playerPoint);
		}
		if(shotStatus == 2){
			shotStatus = 0;
			if(RayCastPlayer()){//指定のレンジ内にプレイヤーがいて
				enemyStatus = EnemyStatus.ATTACK;
			}else{
				navagent.stoppingDistance = stopDistance;//ストップする距離
				navagent.SetDestination(player.transform.position);
				ChangeChase();
			}
			return;
		}
	}
	/// <summary>
	/// Chase state: follows the player at chaseSpeed until chaseTimeInterval seconds have passed
	/// since the last ChangeChase. It then returns to patrol and restarts the current route step.
	/// Seeing the player switches it to attacking.
	/// </summary>
	void EnemyChase(){
		if(chaseStartTime + chaseTimeInterval < Time.time){
			ChangeNormal();
			no_bk = -1;
			return;
		}
		// Resets the stopping distance of 5 that EnemyAttack sets before starting a chase.
		navagent.stoppingDistance = 0;//ストップする距離
		navagent.SetDestination(player.transform.position);
		navagent.speed = chaseSpeed;
		float animLevel =Mathf.Clamp(this.navagent.velocity.magnitude, 0.0f, 2.0f);
		if(animLevel >= 0){
			animation["motion_Walk"].speed = animLevel;
		}
		animation.Play ("motion_Walk");

		if(RayCastPlayer()&&hit.collider.gameObject.tag == "Player"){//指定のレンジ内にプレイヤーがいて
			enemyStatus = EnemyStatus.ATTACK;
		}
	}
	void ChangeNormal(){
		enemyStatus = EnemyStatus.NORMAL;
		manaRegeneration.SetActiveRecursively(false);
	}
	/// <summary>
	/// Every call restarts the chase timer, so repeated hits or sightings extend the chase. The
	/// alert sound, the one-second STATUS_Ex icon and the GameScript warning happen only on the
	/// first call since patrol.
	/// </summary>
	void ChangeChase(){
		enemyStatus = EnemyStatus.CHASE;
		chaseStartTime = Time.time;
		if(!firstChaseFlg){
			firstChaseFlg = true;
			AudioSource.PlayClipAtPoint (seClipChase, this.transform.position, GameData.SeVolume);
			status_Ex.SetActiveRecursively(true);
			StartCoroutine(Time4(1));

			gameScript.WarningCheck();
		}
		manaRegeneration.SetActiveRecursively(true);
		animation.Play ("motion_Walk");
	}
	/// <summary>
	/// Fires the bullet 1.5 units above the collider's position unless the enemy began resting
	/// during the wait. It then sets shotStatus to 2 so that EnemyAttack checks sight again.
	/// </summary>
	IEnumerator Time1(float time) {//タイマー
		yield return new WaitForSeconds(time);//time秒待つ
		if(!restFlg){
			Vector3 vec = new Vector3(this.collider.transform.position.x,this.collider.transform.position.y + 1.5f,this.collider.transform.position.z);
			Instantiate(bulletPrefab,vec,this.collider.transform.rotation);
			AudioSource.PlayClipAtPoint (seClipShoot, this.transform.position, GameData.SeVolume);
		}
		shotStatus = 2;
		StopCoroutine("Time1");//タイマー停止
	}
	/// <summary>
	/// Ends the rest: re-enables the agent, clears restFlg and hides the sparkle effect.
	/// </summary>
	IEnumerator Time2(float time) {//タイマー
		yield return new WaitForSeconds(time);//time秒待つ
		StopCoroutine("Time2");//タイマー停止

		navagent.enabled = true;
		restFlg = false;
		sparkle_Rising_2.SetActiveRecursively(false);
	}
	/// <summary>
	/// Darkens every non-face material by one level between 0 and 1, waits, then restores the saved
	/// colours and clears damageFlg.
	/// </summary>
	IEnumerator Time3(float time) {//タイマー
		float level = Mathf.Abs(Mathf.Sin(Time.time*20.0f));
		
		for(int i = 0;i<body.renderer.materials.Length;i++){
			if(mat[i].name != "FaceMaid (Instance)"){
				mat[i].color = originalColor[i]*level;
			}
		}
		for(int i = 0;i<hair.renderer.materials.Length;i++){
			matHair[i].color = originalColorHair[i]*level;
		}
		for(int i = 0;i<hane.renderer.materials.Length;i++){
			matHane[i].color = originalColorHane[i]*level;
		}
		yield return new WaitForSeconds(time);//time秒待つ
		
		for(int i = 0;i<body.renderer.materials.Length;i++){
			if(mat[i].name != "FaceMaid (Instance)"){
				mat[i].color = originalColor[i];
			}
		}
		for(int i = 0;i<hair.renderer.materials.Length;i++){
			matHair[i].color = originalColorHair[i];
		}
		for(int i = 0;i<hane.renderer.materials.Length;i++){
			matHane[i].color = originalColorHane[i];
		}
		StopCoroutine("Time3");//タイマー停止
		damageFlg = false;
	}
	IEnumerator Time4(float time) {//タイマー
		yield return new WaitForSeconds(time);//time秒待つ
		StopCoroutine("Time4");//タイマー停止

		status_Ex.SetActiveRecursively(false);
	}
	public void SetDestination(){
		ChangeChase();
	}
}
