/*
 * Plays the bookcase animation waitTime seconds after StartFlg is set. Update starts Time1 and
 * clears the flag so the coroutine starts once. Time1 enables this object's collider, disables the
 * BookcaseCollider child's collider and plays BookcaseAnimation. Time2 then disables this collider
 * 2 seconds later.
 */
using UnityEngine;
using System.Collections;

public class TrapBookcaseIsMoveScript2 : MonoBehaviour {
	public float waitTime;
	private bool startFlg;
	
	private GameObject bookcaseCollider;
	
	// Use this for initialization
	void Start () {
        bookcaseCollider=transform.Find("BookcaseCollider").gameObject;
		
	}
	
	// Update is called once per frame
	void Update(){
		if(startFlg){
            StartCoroutine(Time1(waitTime));
			startFlg=false;
		}
	}
	
	IEnumerator Time1(float time){
		//指定した時間　処理を待つ
		yield return new WaitForSeconds(time);
		
		gameObject.collider.enabled=true;
		bookcaseCollider.collider.enabled=false;
		
        animation.Play("BookcaseAnimation");

		StopCoroutine("Time1");
        
        StartCoroutine(Time2(2f));
		
	}

    IEnumerator Time2(float time){
        yield return new WaitForSeconds(time);
		
		gameObject.collider.enabled=false;
		
        StopCoroutine("Time2");
    }
	
	public bool StartFlg{
		set{
            bool b=value;
			startFlg=b;
		}
		get{
			return startFlg;
		}
	}
}
