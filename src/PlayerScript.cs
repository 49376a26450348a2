/*
 * Drives the player character: Start caches scene objects, sounds and original material colors;
 * Update handles shooting, the Hako and San forms, running footsteps and the hit flicker. Pickups
 * set HakoGet or SanGet, and the next Fire1 press turns that into a timed form instead of a shot.
 * Hits pass through PlayerApplyDamage and start the Time1 flicker, during which further hits are
 * ignored. OperationIsImpossible, set by GoalScript, freezes Update and hit handling.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayerScript : MonoBehaviour {
	
	public Transform prefab;
	public Transform bulletPrefab;
	
	private int warningMax;
	private int warning;
	/// <summary>
	/// Hit points range from 0 to 10: Heal caps at 10 and PlayerApplyDamage clamps at 0.
	/// </summary>
	private int hitPoint = 10;
	private GameObject playerObject;

	/// <summary>
	/// Time.time of the last shot; 0 means no shot yet, which also keeps the shot animation from
	/// playing at startup.
	/// </summary>
	float shotTime = 0F;                // タイマー
	float shotInterval = 1F;            // 次の射撃までのインターバル
	float shotAnimInterval = 1.1F;		//射撃アニメーションの硬直時間
	
	private GameObject gameSystem;
	
	private AudioClip seClip;
	private AudioClip seClipShoot;
	private AudioClip seClipDaggerDamage;
	private AudioClip seClipNeedleDamage;
	private AudioClip seClipLost;
	private AudioClip seClipHit004;
	private AudioClip seClipClear;
	private AudioClip seRunClip;
	private AudioClip seUseClip;

	private GameScript gameScript;
	/// <summary>
	/// True from a hit until a Time1 coroutine finishes; while set, OnTriggerEnter and
	/// OnCollisionEnter ignore every hit.
	/// </summary>
	private bool damageFlg;
	private bool operationIsImpossible;
	private int damage;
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
	
	public GameObject vanishEffect2;
	
	private GameObject sannyAttack;
	private GameObject mesh;
	private GameObject hako;
	/// <summary>
	/// Hako and San each have a Get flag, meaning the item is held, and a Flg, meaning its timed
	/// form is active.
	/// </summary>
	private bool hakoFlg;
	private bool sanFlg;
	private float hakoStartTime = 0F;
	private float sanStartTime = 0F;
	private float hakoTime = 15F;
	private float sanTime = 15F;
	private bool hakoGet;
	private bool sanGet;

	private TrackRecordDspScript trackRecordDspScript;
	private ThirdPersonController tpc;
	private bool runFlg;

	// Use this for initialization
	void Start ()
	{
		warningMax = 5;
		tpc = gameObject.GetComponent<ThirdPersonController>();
		warning = warningMax;
		gameSystem = GameObject.FindGameObjectWithTag("GameSystem");
		gameScript = gameSystem.GetComponent<GameScript>();
		trackRecordDspScript = gameSystem.GetComponent<TrackRecordDspScript>();

		string path = "SE/tm2_shoot000";
		seClipShoot = Resources.Load (path, typeof(AudioClip)) as AudioClip;
		path = "SE/tm2_slash001";
		seClipDaggerDamage = Resources.Load (path, typeof(AudioClip)) as AudioClip;
		path = "SE/tm2_slash001";
		seClipNeedleDamage = Resources.Load (path, typeof(AudioClip)) as AudioClip;
		path = "SE/tm2_hit004";
		seClipHit004 = Resources.Load (path, typeof(AudioClip)) as AudioClip;
		path = "BGM/game_maoudamashii_9_jingle02";
		seClipClear = Resources.Load (path, typeof(AudioClip)) as AudioClip;
		path = "SE/foot_Run";
		seRunClip = Resources.Load (path, typeof(AudioClip)) as AudioClip;
		path = "SE/tm2_power001";
		seUseClip = Resources.Load (path, typeof(AudioClip)) as AudioClip;

		// Transform.Find returns null for a missing child, so these four paths under Mesh must
		// exist or Start throws here.
		body = transform.Find("Mesh/Body").gameObject;
		hair = transform.Find("Mesh/Hair").gameObject;
		skirt = transform.Find("Mesh/Skirt").gameObject;
		hane = transform.Find("Mesh/Hane").gameObject;
		
		originalMaterial = body.renderer.materials;
		originalMaterialHair = hair.renderer.materials;
		originalMaterialSkirt = skirt.renderer.materials;
		originalMaterialHane = hane.renderer.materials;
		int bodyLength = body.renderer.materials.Length;
		int hairLength = hair.renderer.materials.Length;
		int skirtLength = skirt.renderer.materials.Length;
		int haneLength = hane.renderer.materials.Length;
		
		originalColor = new Color[bodyLength];
		originalColorHair = new Color[hairLength];
		originalColorSkirt = new Color[skirtLength];
		originalColorHane = new Color[haneLength];
		
		mat = body.renderer.materials;
		matHair = hair.renderer.materials;
		matSkirt = skirt.renderer.materials;
		matHane = hane.renderer.materials;
		
		// Materials named "Face (Instance)" are skipped here and in Time1, so the face keeps its
		// color during the flicker.
		for(int k=0;k<bodyLength;k++){
			if(originalMaterial[k].name!="Face (Instance)"){
				originalColor[k] = originalMaterial[k].color;
			}
		}
		for(int k=0;k<hairLength;k++){
			originalColorHair[k] = originalMaterialHair[k].color;
		}
		for(int k=0;k<skirtLength;k++){
			originalColorSkirt[k] = originalMaterialSkirt[k].color;
		}
		for(int k=0;k<haneLength;k++){
			originalColorHane[k] = originalMaterialHane[k].color;
		}
		
		sannyAttack = transform.root.Find ("SannyAttack").gameObject;
		sannyAttack.SetActiveRecursively(false);
		mesh = transform.root.Find ("Mesh").gameObject;
		hako = transform.root.Find ("Hako").gameObject;
		HakoEnable (false);
	}
	// Update is called once per frame
	void Update ()
	{
		// Once locked, no timer, input or flicker runs, so an active form also stops counting
		// down.
		if(operationIsImpossible){
			return;
		}

		// An active form skips all shooting and running code below; San started at 10 s with
		// sanTime 15 ends on the first frame after 25 s.
		if (SanFlg) {
			float time = sanStartTime + sanTime - Time.time;

			//効果時間が切れたら解除
			if(time<0){
				SanEnable(false);print ("asd");
			}

			return;
		}
		else if (hakoFlg) {
			float time = hakoStartTime + hakoTime - Time.time;

			//効果時間が切れたら解除
			if(time<0){
				HakoEnable(false);
			}

			return;
		}

		// Example: a shot at 12.0 s keeps motion_Shot playing until 13.1 s; after that the attack
		// object is hidden each frame.
		if (shotTime != 0F && shotTime + shotAnimInterval > Time.time) {
			animation.Play ("motion_Shot");
		} else {
			sannyAttack.SetActiveRecursively(false);
		}
		
		//キー入力を判定
		if(shotTime + shotInterval < Time.time&&!gameScript.ConfigFlg)
		{
			// GameData.OldButtonFire1 holds the press state from the last frame this block ran,
			// and a press is acted on only when that state was false.
			if(!GameData.OldButtonFire1 && Input.GetButtonDown("Fire1")){
				//魔法のハコを所持しているとき
				if(hakoGet){
					print ("shot");
					HakoEnable(true);
					CancelInvoke();
					runFlg = false;
					return;
				}
				//経験値を所持しているとき
				else if(sanGet){
					print ("san");
					SanEnable(true);
					CancelInvoke();
					runFlg = false;
					return;
				}
				sannyAttack.SetActiveRecursively (true);
				shotTime = Time.time;
				Vector3 position = new Vector3(
					gameObject.collider.transform.position.x,
					gameObject.collider.transform.position.y + 1.5f,
					gameObject.collider.transform.position.z);
				Instantiate(bulletPrefab, position, transform.rotation);

				AudioSource.PlayClipAtPoint (seClipShoot,transform.position,GameData.SeVolume);
			}
			GameData.OldButtonFire1 = Input.GetButtonDown("Fire1");
		}
		// Running needs Fire4 held, walking-only off and one axis at full deflection after
		// inversion; a partly tilted stick stops the footsteps.
		if(!tpc.walkOnlyFlg&&Input.GetButton("Fire4")){
			if(
				Mathf.Abs(Input.GetAxisRaw("Horizontal")*GameData.HorizontalInvert)==1||
				Mathf.Abs(Input.GetAxisRaw("Vertical")*GameData.VerticalInvert)==1){
				// The footstep loop starts only on the change to running and only when tpc.wallNo
				// is 0; it plays at once, then every 0.3 s.
				if(runFlg==false&&tpc.wallNo==0){
					InvokeRepeating("RunSndRtn",0.0f,0.3f);
				}
				runFlg=true;
			}
			else{
				CancelInvoke();
				runFlg=false;
			}
		}
		else{
			CancelInvoke();
			runFlg=false;
		}
		// While damageFlg stays set, a new Time1 starts every frame, lasting damage/10 seconds,
		// e.g. 0.3 s for a Bookcase hit of 3; each start darkens by a fresh sine value, giving the
		// flicker.
		if(damageFlg==true){
			float time=(float)damage/10;
			StartCoroutine("Time1", time);
		}
	}

	public void CancelInvokeRtn()
	{
		CancelInvoke();
	}
		
	public void RunSndRtn()
	{
		AudioSource.PlayClipAtPoint (seRunClip,transform.position,GameData.SeVolume);
	}

	/// <summary>
	/// Hazards are matched by exact object name. A Needle deals 1 and is destroyed; Lavateinn2
	/// deals 3 and is left in place.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if(operationIsImpossible){
			return;
		}

		if (damageFlg) {
			return;	
		}

		if (other.gameObject.name=="Needle"){
			damage = 1;
			AudioSource.PlayClipAtPoint (seClipNeedleDamage,transform.position,GameData.SeVolume);
			PlayerApplyDamage(damage);
			Destroy(other.gameObject);
		} 
		else if(other.gameObject.name=="Lavateinn2"){
			AudioSource.PlayClipAtPoint (seClipHit004,transform.position,GameData.SeVolume);
			damage = 3;
			PlayerApplyDamage(damage);
		}
	}
	
	/// <summary>
	/// Enemy bullets and Daggers deal 1 and are destroyed. Shadow deals 5, ShadowSmall 2 and
	/// Bookcase 3; those remain but lose their collider, so each hits only once.
	/// </summary>
	void OnCollisionEnter(Collision other) {
		if(operationIsImpossible){
			return;
		}

		if (damageFlg) {
			return;	
		}
		
		if (other.gameObject.name=="BulletEnemy(Clone)"){
			damage = 1;
			AudioSource.PlayClipAtPoint (seClipHit004,transform.position,GameData.SeVolume);
			Destroy(other.gameObject);
			PlayerApplyDamage(damage);
		} 
		else if (other.gameObject.name=="Dagger"){
			damage = 1;
			AudioSource.PlayClipAtPoint (seClipDaggerDamage,transform.position,GameData.SeVolume);
			PlayerApplyDamage(damage);
			Destroy(other.gameObject);
		} 
		else if (other.gameObject.name=="Shadow"){
			damage = 5;
			other.gameObject.collider.enabled = false;
			AudioSource.PlayClipAtPoint (seClipHit004,transform.position,GameData.SeVolume);
			PlayerApplyDamage(damage);
		} 
		else if (other.gameObject.name=="ShadowSmall"){
			damage = 2;
			other.gameObject.collider.enabled = false;
			AudioSource.PlayClipAtPoint (seClipHit004,transform.position,GameData.SeVolume);
			PlayerApplyDamage(damage);
		} 
		else if (other.gameObject.name=="Bookcase"){
			damage = 3;
			other.gameObject.collider.enabled = false;
			AudioSource.PlayClipAtPoint (seClipHit004,transform.position,GameData.SeVolume);
			PlayerApplyDamage(damage);
		}
	}
	
	/// <summary>
	/// Any hit first ends an active Hako or San form, then sets damageFlg so Update starts the
	/// flicker. Example: HitPoint 2 taking a Shadow hit of 5 drops to -3, is clamped to 0 and
	/// counts one death. Track record 5 shows only when the stage death count reaches exactly 20
	/// and it is not yet set.
	/// </summary>
	public void PlayerApplyDamage(int damage)
	{
		if (hakoFlg) {
			HakoEnable (false);	
		}
		if (sanFlg) {
			SanEnable (false);	
		}

		Instantiate(vanishEffect2, transform.position, transform.rotation);
		damageFlg=true;
		HitPoint -= damage;

		if(HitPoint<=0) {
			HitPoint = 0;
			GameData.StageDeadNum++;
			GameData.AllStageDeadNum++;
			GameData.GameRecordDeadPlus++;
			if(GameData.GetTrackRecordFlg(5)==false&&GameData.StageDeadNum==20){
				trackRecordDspScript.SetRecordFlgDsp(5);
			}
			gameScript.LostFlg = true;
		}
	}
	
	IEnumerator Time1(float time) {
		
		// level is the absolute value of sin(20 t), between 0 and 1, taken once per coroutine, so
		// one Time1 gives a single darkening step.
		float level = Mathf.Abs(Mathf.Sin(Time.time * 20));
		
		for(int i=0;i<body.renderer.materials.Length;i++){
			if(mat[i].name!="Face (Instance)"){
				mat[i].color = originalColor[i]*level;
			}
		}
		

		for(int i=0;i<hair.renderer.materials.Length;i++){
			matHair[i].color = originalColorHair[i]*level;
		}
		
		for(int i=0;i<skirt.renderer.materials.Length;i++){
			matSkirt[i].color = originalColorSkirt[i]*level;
		}
		
		for(int i=0;i<hane.renderer.materials.Length;i++){
			matHane[i].color = originalColorHane[i]*level;
		}
		
		yield return new WaitForSeconds (time);
		
		for(int i=0;i<body.renderer.materials.Length;i++){
			if(mat[i].name!="Face (Instance)"){
				mat[i].color = originalColor[i];
			}
		}
		
		for(int i=0;i<hair.renderer.materials.Length;i++){
			matHair[i].color = originalColorHair[i];
		}
		
		for(int i=0;i<skirt.renderer.materials.Length;i++){
			matSkirt[i].color = originalColorSkirt[i];
		}
		
		for(int i=0;i<hane.renderer.materials.Length;i++){
			matHane[i].color = originalColorHane[i];
		}
		
		StopCoroutine(("Time1"));
		damageFlg=false;
	}
	
	//	*******************
	/// <summary>
	/// 回復処理
	/// </summary>
	/// <param name="point">
	/// 回復量。
	/// </param>
	public void Heal(int point)
	{

		// Example: 9 hit points healed by 3 give 12, which is capped at 10.
		HitPoint += point;
		if(HitPoint > 10)
		{
			HitPoint = 10;
		}
	}
	
	//	*******************
	/// <summary>
	/// アニメーション再生
	/// </summary>
	/// <param name="animationName">
	/// アニメーションのファイル名。
	/// </param>
	/// <param name="layer">
	/// アニメーションのレイヤー 数値が大きいほど優先
	/// </param>
	public void AnimationPlay(string animationName, int layer){
		animation[animationName].layer = layer;
		animation.Play(animationName);	
	}

	public void StageClear()
	{

		gameSystem.audio.Stop ();//ゲーム中のBGMを止める
		AudioSource.PlayClipAtPoint (seClipClear, transform.position, GameData.SeVolume);
	}
	
	public int WarningMax {
		get {
			return this.warningMax;
		}
		set {
			warningMax = value;
		}
	}
	
	public int Warning {
		get {
			return this.warning;
		}
		set {
			warning = value;
		}
	}		
	
	
	public int HitPoint {
		get {
			return this.hitPoint;
		}
		set {
			hitPoint = value;
		}
	}
	
	public bool DamageFlg {
		get {
			return this.damageFlg;
		}
		set {
			damageFlg = value;
		}
	}
	
	public bool OperationIsImpossible {
		get {
			return this.operationIsImpossible;
		}
		set {
			operationIsImpossible = value;
		}
	}

	
	/// <summary>
	/// Turning San on uses up SanGet, hides Mesh, limits the controller to walking and stamps the
	/// start time for Update's countdown; turning it off undoes these and resets the time to 0.
	/// </summary>
	public void SanEnable (bool flg) {
		if (flg) {
			AudioSource.PlayClipAtPoint (seUseClip,transform.position,GameData.SeVolume);
			tpc.walkOnlyFlg=true;
			sanFlg = true;
			sanGet = false;
			mesh.SetActiveRecursively(false);
			sanStartTime = Time.time;
		} else {
			tpc.walkOnlyFlg=false;
			sanFlg = false;
			mesh.SetActiveRecursively(true);
			sanStartTime = 0F;
		}
	}
		
	/// <summary>
	/// Same as SanEnable, but the Hako object is also shown while the form is active and hidden
	/// when it ends.
	/// </summary>
	public void HakoEnable (bool flg) {
		if (flg) {
			AudioSource.PlayClipAtPoint (seUseClip,transform.position,GameData.SeVolume);
			tpc.walkOnlyFlg=true;
			hakoFlg = true;
			hakoGet = false;
			hako.SetActiveRecursively(true);
			mesh.SetActiveRecursively(false);
			hakoStartTime = Time.time;
		} else {
			tpc.walkOnlyFlg=false;
			hakoFlg = false;
			hako.SetActiveRecursively(false);
			mesh.SetActiveRecursively(true);
			hakoStartTime = 0F;
		}

	}
	
	public bool HakoFlg {
		get {
			return this.hakoFlg;
		}
		set {
			hakoFlg = value;
		}
	}
	
	public float HakoStartTime {
		get {
			return this.hakoStartTime;
		}
		set {
			hakoStartTime = value;
		}
	}
	
	public float HakoTime {
		get {
			return this.hakoTime;
		}
		set {
			hakoTime = value;
		}
	}
	
	
	public bool HakoGet {
		get {
			return this.hakoGet;
		}
		set {
			hakoGet = value;
		}
	}
	
	
	
	
	public bool SanFlg {
		get {
			return this.sanFlg;
		}
		set {
			sanFlg = value;
		}
	}
	
	public float SanStartTime {
		get {
			return this.sanStartTime;
		}
		set {
			sanStartTime = value;
		}
	}
	
	public float SanTime {
		get {
			return this.sanTime;
		}
		set {
			sanTime = value;
		}
	}
	
	
	public bool SanGet {
		get {
			return this.sanGet;
		}
		set {
			sanGet = value;
		}
	}
	

}
