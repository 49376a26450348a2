/*
 * Shows the player record one page at a time. Start draws the current page, and each OnClick
 * advances Page from 0 to 1 to 2 and back to 0, then redraws through RecordUpdate.
 */
using UnityEngine;

public class PlayerRecordK : MonoBehaviour {
	private PlayerRecordScript playerRecordScript;
	public GameObject playerRecord;
	
	void Start () {
		playerRecordScript = playerRecord.GetComponent<PlayerRecordScript>();
		playerRecordScript.RecordUpdate(playerRecordScript.Page);
	}
	void OnClick() {		
		switch(playerRecordScript.Page ){
		case 0:
			playerRecordScript.Page=1;
			break;
		case 1:
			playerRecordScript.Page=2;
			break;
		case 2:
			playerRecordScript.Page=0;
			break;	
		}
		playerRecordScript.RecordUpdate(playerRecordScript.Page);
		
	}
}
