using UnityEngine;

public class StageLoadButton1 : MonoBehaviour
{
	public GameObject stageLoad;
	
	private StageLoadScript stageLoadScript;
	
	// Use this for initialization
	void Start () {
		stageLoadScript = stageLoad.GetComponent<StageLoadScript>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Only loads slot 0 when that slot holds save data; a click on an empty slot does nothing.
	/// </summary>
	void OnClick(){
		if(stageLoadScript.selectData0){
			stageLoadScript.StageLoad(0);
		}
	}
}
