/*
 * Moves the object in a straight line when AdvScript sets flag 0, stopping once the distance
 * covered reaches PlusXY. Flag 0 resets the counter and hands over to flag 1, which steps the
 * object each frame.
 */
using UnityEngine;

public class ActorBase : MonoBehaviour {
	
	public GameObject gameSystem;
	public string commandText = string.Empty;
	public int angle = -1;
	
	public float speed;
	private float plusXY;
	public int rot;
	public float smooth;
	public string faceName;
	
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
	
	private bool delayMove;
	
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
		
		// 0: move
		if (commandFlg[0]){
			baseXY = 0.0f;
			commandFlg[0] = false;
			commandFlg[1] = true;
		}
		if (commandFlg[1]){
			float moveX = Mathf.Cos(angle * Mathf.PI/180) * speed;
			float moveY = Mathf.Sin(angle * Mathf.PI/180) * speed;
			moveX *= Time.deltaTime;
			moveY *= Time.deltaTime;
			transform.Translate(moveX, moveY, 0.0f, Space.World);
			// Distance is the sum of absolute axis steps, not the straight-line length: at angle
			// 45 and speed 1, one second adds about 1.41 though the object moved 1.
			baseXY += Mathf.Abs(moveX) + Mathf.Abs(moveY);
			if (plusXY <= baseXY){
				commandFlg[1] = false;
				// Only with DelayMove set does arrival advance the script.
				if (delayMove){
					advScript.scriptNo++;
				}
			}
		}
	}
	
	public bool DelayMove
	{
		set { delayMove = value; }
		get { return delayMove; }
	}
	
	public float PlusXY {
		set { plusXY = value; }
		get { return plusXY; }
	}
}
