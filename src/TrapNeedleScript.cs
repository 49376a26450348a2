/*
 * Moves the object down 2 units at 1.5 per second, holds for 2 seconds, rises back at 4.5 per
 * second, holds for 2 seconds, and repeats. One cycle takes about 5.8 seconds.
 */
using UnityEngine;

public class TrapNeedleScript : MonoBehaviour {
	private float yDownBase;
	private float yUpBase;
	private float yRange=2.0f;
	private int yState;
	private float nowTime;
	// Use this for initialization
	void Start () {
		//上下スタート位置（-2がサイズ）
		yDownBase=transform.position.y-yRange;
		yUpBase=transform.position.y;
		yState=0;
	}
	
	// Update is called once per frame
	void Update () {
		// Position is read before moving, so a state ends one frame after passing its bound.
		// Translate moves in local space, while the bounds are world y.
		float yBase=transform.position.y;
		switch(yState){
		//上ブロック下に移動（状態移行は出た時
		case 0:
			transform.Translate(new Vector3(0,-1.5f,0)*Time.deltaTime);
			if(yDownBase>=yBase){
				yState=1;
				nowTime=Time.time;
			}
			break;
			
		//上ブロック上がる前の停止時間状態移行はnowtimeから　2ｓ後
		case 1:
			if(Time.time>=nowTime+2f){
				yState=2;
			}
			break;
		
		//上ブロック上に移動（状態移行は戻った時
		case 2:
			transform.Translate(new Vector3(0,4.5f,0)*Time.deltaTime);
			if(yUpBase<=yBase){
				yState=3;
				nowTime=Time.time;
			}
			break;
		
		//上ブロック上がった後の停止時間状態移行はnowtimeから　2ｓ後
		case 3:
			if(Time.time>=nowTime+2f){
				yState=0;
			}
			break;
		}
		
	}
}
