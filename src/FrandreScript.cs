/*
 * Runs a chasing boss that is active only when the stage number read from the level name is above
 * 14; otherwise it idles and ignores hits. While active it alternates between two states. In CHASE
 * the agent follows the player, shows distance messages and watches for the player. ATTACK stops
 * the agent and plays the attack motion while timed coroutines spawn lavateinn2, play a fire sound
 * and return to CHASE after 3 seconds. Zero hit points lower gameScript.FranNum. A time limit or
 * FranNum reaching zero ends the encounter.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FrandreScript : MonoBehaviour {
	
	int stageNo;
	[System.Serializable]
	enum EnemyStatus2{
		ATTACK,
		CHASE,
	}
	[System.Serializable]
	enum FrandreDistance{
		NEAR,
		MIDDLE,
		FAR,
		OTHER,
	}
	
	private FrandreDistance frandreDistance;
	private FrandreDistance frandreDistance_bk;
	
	private EnemyStatus2 enemyStatus;
	private EnemyStatus2 enemyStatus_bk;
	public Transform lavateinn2;
	public GameObject vanishEffect2;
	float shotTime ;
	private NavMeshAgent navagent;
	private int no;
	private float timeBk;
	private AudioClip seClipShoot;
	private Vector3 vec;
	private float rot;
	private Quaternion fromRot;
	private Quaternion toRotation;
	private GameObject player;
	private RaycastHit hit;
	
	float offset = 0.8f;
	int searchDistance = 20;
	private int hitPoint;
	private AudioClip seLavateinn;
	private AudioClip seClipDaggerDamage;
	private AudioClip seClipHit004;
	private AudioClip seClipNeedleDamage;
	private float attackTimeInterval = 2;
	private float normalSpeed = 1f;
	private float attackSpeed = 5f;
	
	private GameObject sparkle_Rising_2;
	private float attackTime;
	private GameObject gameSystem;
	
	private bool damageFlg;
	private int damage;
	
	private GameObject face;
	private Color[] originalColor;
	
	private Color[] originalColorHair;
	private Color[] originalColorSkirt;
	private Color[] originalColorHane;
	private GameObject body;
	private GameObject hair;
	private GameObject skirt;
	private GameObject hane;
	
	
	private Material[] originalMaterial;
	private Material[] originalMaterialHair;
	private Material[] originalMaterialSkirt;
	private Material[] originalMaterialHane;
	private Material[] mat;
	private Material[] matHair;
	private Material[] matSkirt;
	private Material[] matHane;
	private PlayerScript playerScript;
	private GameScript gameScript;
	private Texture2D faceTex;
	private float frandreTimeStart;
	private bool franEnable;
	private GameObject manaEffect2;
	private GameObject manaEffect3;
	public GameObject lost;
	private int no_bk = -1;
	private int turn = 1;
	
	/// <summary>
	/// With 100 hit points, twenty Shadow hits of 5 or a hundred bullet or dagger hits are needed.
	/// </summary>
	private int hitPointMax = 100;
	
	private TrackRecordDspScript trackRecordDspScript;
	float walkMaxAnimationSpeed = 0.5f;
	
	// Use this for initialization
	void Start () {
		navagent = GetComponent<NavMeshAgent>();
		player = GameObject.FindWithTag("Player");
		playerScript = player.GetComponent<PlayerScript>();
		gameSystem = GameObject.FindGameObjectWithTag("GameSystem");
		trackRecordDspScript = gameSystem.GetComponent<TrackRecordDspScript>();
		
		
		//サウンド
		string path = "SE/se_maoudamashii_element_fire05";
		seLavateinn = Resources.Load(path, typeof(AudioClip)) as AudioClip ;
		path = "SE/tm2_hit004";
		seClipHit004 = Resources.Load(path, typeof(AudioClip)) as AudioClip ;
		path = "SE/tm2_slash001";
		seClipDaggerDamage = Resources.Load(path, typeof(AudioClip)) as AudioClip ;
		path = "SE/tm2_slash001";
		seClipNeedleDamage = Resources.Load(path, typeof(AudioClip)) as AudioClip ;
		
		//ゲームで使うコンポーネント
		gameSystem = GameObject.Find ("GameSystem");
		gameScript = gameSystem.GetComponent<GameScript>();
		
		path = "Graphics/faceFrandre";
		faceTex = Resources.Load(path, typeof(Texture2D)) as Texture2D;

		manaEffect2 = transform.root.Find("ManaEffect2").gameObject;
		manaEffect2.SetActiveRecursively(false);

		manaEffect3 = transform.root.Find("ManaEffect3").gameObject;
		manaEffect3.SetActiveRecursively(false);
		
		frandreDistance = FrandreDistance.OTHER;
		frandreDistance_bk = FrandreDistance.OTHER;
		
		hitPoint = hitPointMax;
		
		body = transform.Find("Mesh/Body").gameObject;
		hair = transform.Find("Mesh/Hair").gameObject;
		skirt = transform.Find("Mesh/Skirt").gameObject;
		hane = transform.Find("Mesh/Hane").gameObject;
		
		originalMaterial = body.renderer.materials;
		originalMaterialHair = hair.renderer.materials;
		originalMaterialSkirt = skirt.renderer.materials;
		originalMaterialHane = hane.renderer.materials;
		
		int len1 = body.renderer.materials.Length;
		int len2 = hair.renderer.materials.Length;
		int len3 = skirt.renderer.materials.Length;
		int len4 = hane.renderer.materials.Length;
		originalColor = new Color[len1];
		originalColorHair = new Color[len2];
		originalColorSkirt = new Color[len3];
		originalColorHane = new Color[len4];
		mat = body.renderer.materials;
		matHair = hair.renderer.materials;
		matSkirt = skirt.renderer.materials;
		matHane = hane.renderer.materials;

		for (var i = 0; i < len1; i++) {
			// The face material keeps its texture colour, so its entry in originalColor stays
			// default and the flash skips it.
			if(originalMaterial[i].name != "FranFace (Instance)"){
				originalColor[i] = originalMaterial[i].color;
			}
		}
		for (var i = 0; i < len2; i++) {
			originalColorHair[i] = originalMaterialHair[i].color;
		}
		for (var i = 0; i < len3; i++) {
			originalColorSkirt[i] = originalMaterialSkirt[i].color;
		}
		for (var i = 0; i < len4; i++) {
			originalColorHane[i] = originalMaterialHane[i].color;
		}

		
		
		// Two characters at index 5 of the level name are parsed as the stage number, so "15"
		// there enables her. A shorter name or non-digits there make Substring or int.Parse throw.
		string stageNoStr = Application.loadedLevelName.Substring(5,2);
		stageNo = int.Parse(stageNoStr);
		
		franEnable = true;
		if(stageNo <= 14){
			franEnable = false;
		}else{
			ChangeChase();
			enemyStatus_bk = EnemyStatus2.ATTACK;
			// The start time is shared with gameScript, and Update compares it with
			// gameScript.frandrTime to end the encounter.
			frandreTimeStart = Time.time;
			gameScript.FrandreTimeStart = frandreTimeStart;
		}
		attackTime = Time.time - attackTimeInterval;
	
	}
	
	// Update is called once per frame
	void Update () {
		// While disabled she only plays the idle motion, and both damage callbacks return early
		// too.
		if(!franEnable){
			animation.Play ("motion_Idle");
			return;
		}
		
		if(playerScript.OperationIsImpossible){
			return;
		}

		if(player == null){
			return;
		}

		
		// FranNum counts remaining defeats. Above zero this instance is replaced by the lost
		// object. At zero it stays with hit points refilled, and the end check below fires on the
		// next frame.
		if(hitPoint <= 0){
			hitPoint = hitPointMax;
			gameScript.FranNum--;
			
			if(gameScript.FranNum > 0){
				Instantiate(lost,transform.position,transform.rotation);
				Destroy(gameObject);
			}

			return;
		}
		if(enemyStatus != enemyStatus_bk){
			enemyStatus_bk = enemyStatus;
		}

		switch(enemyStatus){
			case EnemyStatus2.ATTACK:
				EnemyAttack();
				break;
			case EnemyStatus2.CHASE:
				EnemyChase();
				break;
		}
		
		// Flash length is the last hit's damage in tenths of a second, so a Shadow hit of 5
		// flashes for 0.5 s.
		if(damageFlg){
			float time = damage / 10.0f;
			StartCoroutine("Time1", time);
		}
		
		// Ends after frandrTime seconds from the start or when FranNum is zero. The two messages
		// tell a timeout from a defeat, and only a defeat sets record flag 2 if it is unset. Only
		// gameScript's copy of the start time is zeroed, so this condition stays true and Time4 is
		// started again each frame until the object is destroyed.
		if(frandreTimeStart + gameScript.frandrTime < Time.time ||gameScript.FranNum == 0){
			if(gameScript.FranNum > 0){
				MessageSet("また、遊んでね");
			}else{
				MessageSet("強いねー");
				if(!GameData.GetTrackRecordFlg(2)){
					trackRecordDspScript.SetRecordFlgDsp(2);
				}
			}
			gameScript.FrandreTimeStart = 0;
			StartCoroutine(Time4(3f));
		}
	}
	
	/// <summary>
	/// Casts one ray along the forward axis from 0.8 above the pivot, and only while the player is
	/// within searchDistance. It succeeds only if the first collider hit is tagged Player.
	/// </summary>
	bool RayCastPlayer(){
		
		if(Vector3.Distance(player.transform.position,transform.position) <= searchDistance){
			Debug.Log("Raycast");
			Vector3 direction;
			Vector3 pos_offset = new Vector3(transform.position.x, transform.position.y + offset, transform.position.z);
			direction = transform.TransformDirection(new Vector3(0, 0, 1));
			if(Physics.Raycast(pos_offset, direction, out hit, searchDistance)){
				if(hit.collider.gameObject.tag == "Player"){
					Debug.Log("ok2");
					return true;
				}
			}
		}
		return false;
	}
	
	/// <summary>
	/// Draws five editor rays at 50, 70, 90, 110 and 130 degrees in the local x-z plane, each
	/// searchDistance long. The 90 degree ray is (0, 0, 1), the forward axis RayCastPlayer casts
	/// along.
	/// </summary>
	void OnDrawGizmosSelected()
	{
		float x;
		float z;
		Vector3 direction;
		Vector3 pos_offset = new Vector3(transform.position.x, transform.position.y + offset, transform.position.z);
		Gizmos.color = Color.blue;
		for(int i = 50; i < 131; i+= 20){
			x = Mathf.Cos (i * Mathf.PI / 180) * 1;
			z = Mathf.Sin (i * Mathf.PI / 180) * 1;
			direction = transform.TransformDirection(new Vector3(x, 0, z)) * searchDistance;	
			Gizmos.DrawRay(pos_offset,direction);
		}
		
	}

	void OnTriggerEnter(Collider other) {
		
		if(!franEnable){
			return;
		}
		
		if(damageFlg){
			return;
		}
		// Needles are the only trigger weapon here: each deals 1 and is destroyed on contact.
		if(other.gameObject.name == "Needle"){
			damage = 1;
			AudioSource.PlayClipAtPoint(seClipNeedleDamage, transform.position,GameData.SeVolume);
			ApplyEnemyDamege(damage);
			Destroy(other.gameObject);
		}
	}

	void OnCollisionEnter(Collision other){
		
		if(!franEnable){
			return;
		}

		if(damageFlg){
			return;
		}
		
		// Bullets deal 1 with no sound; the other weapons match the small enemy's values. Props
		// get their collider disabled so each counts once.
		if(other.gameObject.name == "Bullet(Clone)"){
			damage = 1;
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
	}
	
	void EnemyAttack(){
		//移動を辞める
		navagent.SetDestination(transform.position);
		animation.Play ("motion_Lavateinn");
		
	}
	
	void EnemyChase(){
		navagent.SetDestination(player.transform.position);
		
		// For 10 seconds after ChangeAttack stamped timeBk, she keeps attackSpeed and manaEffect2.
		// After that the effect hides, speed returns to normalSpeed, and walk animation speed
		// follows agent velocity capped at 0.5.
		if(timeBk + 10f < Time.time){
			
			manaEffect2.SetActiveRecursively(false);
			
			float MaxSpeed = 0.5f;
			float Speed = Mathf.Clamp(navagent.velocity.magnitude, 0f, MaxSpeed);
			if( Speed >= 0f ) animation["motion_Walk"].speed = Speed;
			
			navagent.speed = normalSpeed;
		}
		animation.Play ("motion_Walk");
		
		
		// Attack starts when the forward ray finds the player or the path is nearly finished. A
		// remainingDistance of exactly 0 is excluded, as the band check below also treats it as
		// unusable.
		if(RayCastPlayer() && hit.collider.gameObject.tag == "Player") {
			ChangeAttack();
		}
		
		//当たり判定
		else if(navagent.remainingDistance != 0
		&& navagent.remainingDistance <= 0.1f){
			ChangeAttack();
		}
		
		
		//近さMSG表示
		//遠さを測る
		if(navagent.remainingDistance == 0
		){
			return;
		}else if(navagent.remainingDistance < 10){
			frandreDistance = FrandreDistance.NEAR;
			if(frandreDistance != frandreDistance_bk){
				MessageSet("近くまで来たよ！遊びましょ");
				frandreDistance_bk = frandreDistance;
			}
			return;
		}else if(navagent.remainingDistance < 20){
			frandreDistance = FrandreDistance.MIDDLE;
			if(frandreDistance != frandreDistance_bk){
				MessageSet("そろそろよ！待っててね");
				frandreDistance_bk = frandreDistance;
			}
			return;
		}else if(navagent.remainingDistance < 30){
			frandreDistance = FrandreDistance.FAR;
			if(frandreDistance != frandreDistance_bk){
				MessageSet("遠いわね！でも、どこにいるかはわかるわ");
				frandreDistance_bk = frandreDistance;
			}
			return;
		}

	}
	
	/// <summary>
	/// Timing runs from this call. At 1.5 s Time3 spawns lavateinn2 at her position and Time5 plays
	/// the fire sound. At 3 s Time2 hides manaEffect3 and switches back to CHASE.
	/// </summary>
	void ChangeAttack(){
		
		manaEffect2.SetActiveRecursively(true);
		manaEffect3.SetActiveRecursively(true);
	
		navagent.speed = attackSpeed;
		walkMaxAnimationSpeed = 3f;
		animation["motion_Walk"].speed = Mathf.Clamp(navagent.velocity.magnitude, 0f, walkMaxAnimationSpeed);
		timeBk = Time.time;
		MessageSet("禁忌「レーヴァテイン」");
		enemyStatus = EnemyStatus2.ATTACK;
		// "Lavateinn2"
		StartCoroutine(Time3(1.5f));
		StartCoroutine(Time2(3f));
		StartCoroutine(Time5(1.5f));
	}
	
	void ChangeChase(){
		enemyStatus = EnemyStatus2.CHASE;
		
		// The seed is whole seconds, so calls within the same second pick the same taunt.
		// Range(0,5) gives 0 to 4, one per case.
		UnityEngine.Random.seed = (int)Time.time;
		int tauntNo = UnityEngine.Random.Range(0,5);
		string message = string.Empty;
		
		switch(tauntNo){
			case 0:
				message = "ウフフ";
				break;
			case 1:
				message = "遊びましょ";
				break;
			case 2:
				message = "どこいくのー";
				break;
			case 3:
				message = "お姉様は、あまり遊んでくれないの";
				break;
			case 4:
				message = "お姉様には間違って殺さないようにっていつもいわれてるの";
				break;
		}
		
		MessageSet(message);
	}
	/// <summary>
	/// Queues only when gameScript's message count is zero, so messages arriving while one is
	/// pending are dropped. The shared message is filled with text, the up flag and this face
	/// texture before being added.
	/// </summary>
	private void MessageSet(string message){	
		if(gameScript.MessageCount() == 0){	
			gameScript.message.text = message;
			gameScript.message.up = true;
			gameScript.message.faceTex = faceTex;
			gameScript.messageArray.Add(gameScript.message);
		}
	}


	/// <summary>
	/// As with the colours saved in Start, the face material is skipped by name when dimming and
	/// when restoring. The level is sampled once for the whole wait.
	/// </summary>
	private IEnumerator Time1(float time) {
		
		float level = Mathf.Abs(Mathf.Sin(Time.time * 20));
		for(int i = 0; i < body.renderer.materials.Length; i++){
			if(mat[i].name != "FranFace (Instance)"){
				mat[i].color = originalColor[i] * level;
			}
		}
		for(int i = 0; i < hair.renderer.materials.Length; i++){
			matHair[i].color = originalColorHair[i] * level;
		}
		for(int i = 0; i < skirt.renderer.materials.Length; i++){
			matSkirt[i].color = originalColorSkirt[i] * level;
		}
		for(int i = 0; i < hane.renderer.materials.Length; i++){
			matHane[i].color = originalColorHane[i] * level;
		}
		yield return new WaitForSeconds(time);
		for(int i = 0; i < body.renderer.materials.Length; i++){
			if(mat[i].name != "FranFace (Instance)"){
				mat[i].color = originalColor[i];
			}
		}
		for(int i = 0; i < hair.renderer.materials.Length; i++){
			matHair[i].color = originalColorHair[i];
		}
		for(int i = 0; i < skirt.renderer.materials.Length; i++){
			matSkirt[i].color = originalColorSkirt[i];
		}
		for(int i = 0; i < hane.renderer.materials.Length; i++){
			matHane[i].color = originalColorHane[i];
		}
		StopCoroutine("Time1");
		damageFlg = false;
	}

	private IEnumerator Time2(float time) {
		yield return new WaitForSeconds(time);
		
		manaEffect3.SetActiveRecursively(false);
		
		ChangeChase();
		StopCoroutine("Time2");
	}	

	private IEnumerator Time3(float time) {
		
		yield return new WaitForSeconds(time);
		Instantiate(lavateinn2, transform.position, transform.rotation);
		StopCoroutine("Time3");
	}
	
	/// <summary>
	/// After the delay the end is reported to gameScript before the object is destroyed.
	/// </summary>
	private IEnumerator Time4(float time) {
		print("time4_1");
		yield return new WaitForSeconds(time);
		
		gameScript.FrandreEnd();
		
		StopCoroutine("Time4");
		
		Destroy(gameObject);
	}
	
	private IEnumerator Time5(float time) {
		
		yield return new WaitForSeconds(time);
		// Plays through this object's AudioSource at full volume, not at the GameData.SeVolume
		// used for hit sounds.
		audio.volume = 1;
		audio.clip = seLavateinn;
		audio.Play ();
		StopCoroutine("Time5");
	}
}
