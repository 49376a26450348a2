/*
 * Plays the short stage 52 scene, which Credit reaches by stepping StageNo from 51 to 52 on
 * difficulty 1. It uses the same guard as Script51: GameData.StageNo must be 52, or
 * DebugNowStageNo must be 52 when it is not -1.
 */
using UnityEngine;

public class Script52 : MonoBehaviour {

	AdvScript script;
	int scriptStageNo = 52;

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
script.ScFaceAdd("sakuya_normal", "Sakuya/sakuya_normal");script.ScFaceAdd("remilia_normal", "Remilia/remilia_normal");
script.ScBgm("tw029");

// Slots 0 and 1 each take one of the two faces registered above and are placed at 0 and 1.5.
script.ScFaceChange(0, "remilia_normal", false);script.ScFaceChange(1, "sakuya_normal", false);
script.ScPosition(0, 0, 0);script.ScPosition(1, 1.5f, 0);
script.ScCurtainOpen("slow");
script.ScMessageDisplay("レミリア", "remilia_normal", "まずはNormalモードクリアおめでとうといったところかしら");
script.ScMessageDisplay("レミリア", "remilia_normal", "そんなあなたにHardモードを用意しておいたわ、感謝しなさい");
script.ScMessageDisplay("レミリア", "remilia_normal", "Hardモードではいままでの選択肢を２択から３択に増やしといてあげたわよ");
script.ScMessageDisplay("レミリア", "remilia_normal", "これでちょっとは紅魔館の裏事情がわかるかもしれないわ");
script.ScMessageDisplay("レミリア", "remilia_normal", "それとれこーどのオンラインタイムアタックからステージを選べるようになったわよ");
script.ScMessageDisplay("レミリア", "remilia_normal", "せいぜい頑張ることね！");
script.ScCurtainClose("slow");

script.ScEnd();

	}

}
