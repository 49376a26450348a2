/*
 * Plays a short closing scene for stage 53, guarded like Script51 by GameData.StageNo or, when it
 * is not -1, by DebugNowStageNo. It registers three faces, gives them slots 0-2, opens the
 * curtain, shows seven lines and closes the curtain.
 */
using UnityEngine;

public class Script53 : MonoBehaviour {

	AdvScript script;
	int scriptStageNo = 53;

	void Start () {
		script = transform.GetComponent<AdvScript>();

		if(script.DebugNowStageNo == -1){
			if(GameData.StageNo != scriptStageNo){ return; }
		}else{
			if(script.DebugNowStageNo != scriptStageNo){ return; }
		}

		ScriptStart();
		script.runFlg = true;
	}

	void ScriptStart () {

script.ScCurtainExistOn();
script.ScBackground("bkKoumakan");

script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
script.ScFaceAdd("luna_normal", "Luna/luna_normal");
script.ScFaceAdd("star_normal", "Star/star_normal");

script.ScFaceChange(0, "sanny_normal", false);
script.ScFaceChange(1, "luna_normal", false);
script.ScFaceChange(2, "star_normal", false);
script.ScBgm("tw029");

// Positions are set out of slot order: slot 1 at -1.2, slot 0 at 0 and slot 2 at 1.2, which gives
// slot 0 the middle value.
script.ScPosition(1, -1.2f, 0);
script.ScPosition(0, 0, 0);
script.ScPosition(2, 1.2f, 0);

script.ScCurtainOpen("slow");
script.ScMessageDisplay("サニー", "sanny_normal", "面白かったわね");
script.ScMessageDisplay("ルナ", "luna_normal", "そうね、面白ったわね");
script.ScMessageDisplay("スター", "star_normal", "何か忘れているよーな");
script.ScMessageDisplay("サニー", "sanny_normal", "何も忘れてないわよ");
script.ScMessageDisplay("ルナ", "luna_normal", "そーよ、スターは気にしすぎよ");
script.ScMessageDisplay("スター", "star_normal", "うーん");
script.ScMessageDisplay("スター", "star_normal", "まぁいいか");
script.ScCurtainClose("slow");

script.ScEnd();
	}
}
