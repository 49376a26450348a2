using UnityEngine;
using System.Collections;

/// <summary>
/// Runs turn and animation steps from commandFlg: even indices 4, 6, 8 set up a turn and the next
/// odd index runs it; 10 starts a clip and 11 marks it playing.
/// </summary>
public class ActorBaseChild : MonoBehaviour {
	
	public GameObject gameSystem;
	public string commandText = string.Empty;
	
	public string faceName;
	public string aniClipText;
	
	public float waitTime;
	private Quaternion fromRot;
	private Quaternion toRot;
	private float plusTime;
	private float baseXY;
	private float faceRot;
	private float faceSmooth;
	private Texture2D mainTexture;
	public Texture2D newTexture;
	
	private AdvScript advScript;
	public bool[] commandFlg = new bool[12];
	
	// Length of the clip started by index 10.
	private float animTime;
	
	private AnimationState animationState;
	
	// When set, the script waits for the clip to end.
	public bool delay;
	
	// Start is called once before the first execution of Update after the MonoBehaviour is created
	void Start () {
		advScript = gameSystem.GetComponent<AdvScript>();
	}
	
	// Update is called once per frame
	void Update () {
		ScriptRun();
	}
	
	// Runs the command flags set by AdvScript.
	private void ScriptRun(){
		
		// 4: turn
		FaceAniIni(4);
		FaceAniRun(5);
		
		// 6: turn
		FaceAniIni(6);
		FaceAniRun(7);
		
		// 8: turn
		FaceAniIni(8);
		FaceAniRun(9);
		
		// 10: animation
		if (commandFlg[10]){
			
			print("test2");
			
			string animText = aniClipText;
			AnimationClip animClip = Resources.Load("Animations/" + animText, typeof(AnimationClip)) as AnimationClip;
			animation.clip = animClip;
			animation.AddClip(animClip, animText);
			animation.Play(animText);
			animTime = animClip.length;
			
			commandFlg[10] = false;
			commandFlg[11] = true;
			
			if (!delay){
				// Without delay the coroutine waits zero seconds, so the script advances right
				// away while the clip keeps playing.
				animTime = 0.0f;
			}
			StartCoroutine(Time1(animTime));
		}
	}
	
	// Moves the script on once the clip time has passed.
	IEnumerator Time1(float time){
	
		yield return new WaitForSeconds(time);
		advScript.scriptNo++;
		commandFlg[11] = false;
		StopCoroutine("Time1");
		
	}
	
	// Sets up a turn.
	private void FaceAniIni(int i){
		if (commandFlg[i]){
			switch (i){
			case 4:
				// Only the turn at index 4 picks up newTexture; it is shown later, when index 7
				// runs.
				faceRot = 90.0f;
				mainTexture = newTexture;
				break;
			case 6:
				faceRot = -90.0f;
				break;
			case 8:
				faceRot = 180.0f;
				break;
			}
			commandFlg[i] = false;
			commandFlg[i+1] = true;
			Vector3 fromAngle = transform.rotation.eulerAngles;
			// Only yaw is replaced, so pitch and roll are kept from the current rotation.
			fromAngle.y = faceRot;
			toRot = Quaternion.Euler(fromAngle);
			fromRot = transform.rotation;
			plusTime = Time.time;
		}
	}
	
	// Runs a turn.
	private void FaceAniRun(int i){
		
		
		if (commandFlg[i]){
			float rate;
			// Index 7 snaps at once instead of easing.
			if (i == 7){
				transform.renderer.material.mainTexture = mainTexture;
				transform.rotation = toRot;
				rate = 1.0f;
			}
			else {
				rate = Time.time - plusTime;
				// Rate is scaled by 4, so the turn finishes in about 0.25 seconds.
				transform.rotation = Quaternion.Slerp(fromRot, toRot, rate * 4.0f);
			}
			Vector3 localAngle = transform.rotation.eulerAngles;
			Vector3 toAngle = toRot.eulerAngles;
			if (localAngle.y == toAngle.y || rate * 4.0f >= 1.0f){
				transform.rotation = toRot;
				commandFlg[i] = false;
				// Index 10 starts a clip, so the last turn sets no next flag.
				if (i != 9){
					commandFlg[i+1] = true;
				}
			}
		}
	}
}
