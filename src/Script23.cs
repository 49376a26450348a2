/*
 * Plays stage 23's scripted scene through the AdvScript component on the same GameObject. Start
 * compares this script's stage number with the debug stage or GameData.StageNo and returns unless
 * they match. On a match, ScriptStart sends the whole scene as one straight run of AdvScript
 * calls: setup, shared dialogue, a three-way ScSelect, and three labelled branches. Each branch
 * ends with ScCurtainClose and ScEnd. runFlg is set only after that run finishes.
 */
using UnityEngine;

public class Script23 : MonoBehaviour {

	/// <summary>
	/// Assigned in Start from this GameObject, and every command in ScriptStart goes through it, so
	/// ScriptStart depends on that assignment happening first.
	/// </summary>
	AdvScript script;
	//ステージ番号
	private int scriptStageNo = 23;


	// Use this for initialization
	void Start () {
		script = transform.GetComponent<AdvScript> ();
		// A DebugNowStageNo of -1 means no debug override, so GameData.StageNo decides. For
		// example, debug -1 with StageNo 23 runs the scene, while debug 24 returns whatever
		// GameData.StageNo holds.
		if (script.DebugNowStageNo == -1) {
			if (GameData.StageNo != scriptStageNo) {
				return;	
			}
		} else {
			if (script.DebugNowStageNo != scriptStageNo) {
				return;
			}
		}	
		ScriptStart ();
		// Set only after ScriptStart has sent every command, and left untouched when the stage
		// does not match.
		script.runFlg = true;
	}
	
	void ScriptStart(){
		//カーテンを表示して隠す
		script.ScCurtainExistOn ();
		
		// The background, faces and first positions are set while the curtain is up, and
		// ScCurtainOpen comes only after them.
		script.ScBackground ("bkKoumakan2");

		// Each key registered here is the name that ScFaceChange and the second ScMessageDisplay
		// argument use later, so a new face needs a matching ScFaceAdd first. luna_naki, for
		// example, is registered here but only used in branch 23-1.
		script.ScFaceAdd ("sanny_normal", "Sanny/sanny_normal");
		script.ScFaceAdd ("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd ("luna_naki", "Luna/luna_naki");
		script.ScFaceAdd ("star_normal", "Star/star_normal");
		script.ScFaceAdd ("sakuya_normal", "Sakuya/sakuya_normal");
		script.ScFaceAdd ("sakuya_smile", "Sakuya/sakuya_smile");
		script.ScFaceAdd ("patchouli_normal", "Patchouli/patchouli_normal");

		script.ScBgm ("tw029");
		// The first argument is the slot number that ScPosition, ScMove and ScAnimationPlay also
		// use: 0 Sanny, 1 Luna, 2 Star, 3 Sakuya, 4 Patchouli.
		script.ScFaceChange (0, "sanny_normal", false);
		script.ScFaceChange (1, "luna_normal", false);
		script.ScFaceChange (2, "star_normal", false);
		script.ScFaceChange (3, "sakuya_normal", false);
		script.ScFaceChange (4, "patchouli_normal", false);
		// Only slots 0 to 2 are placed before the curtain opens, at x 1.4, 0 and -1.4. Slots 3 and
		// 4 are placed later, while the curtain is closed.
		script.ScPosition (1, 1.4f, 0);
		script.ScPosition (0, 0, 0);
		script.ScPosition (2, -1.4f, 0);
		script.ScCurtainOpen ("slow");

		script.ScMessageDisplay ("スター","star_normal","っ！　二人とも、この先に誰かいるわ！");
		script.ScMessageDisplay ("サニー","sanny_normal","隠れるわよ！");
		script.ScMessageDisplay ("ルナ","luna_normal","うん！");
		script.ScSe("tm2_fadeout000");
		// In each group of ScMove calls, only the last one passes true. Here all three slots share
		// the arguments 180, 3.5 and 6.
		script.ScMove (0, 180, 3.5f, 6, false);
		script.ScMove (1, 180, 3.5f, 6, false);
		script.ScMove (2, 180, 3.5f, 6, true);
		// The fast close and reopen surround the placement of slots 3 and 4, so Sakuya and
		// Patchouli are set at x 0 and 3 out of view.
		script.ScCurtainClose ("fast");
		script.ScPosition (3, 0, 0);
		script.ScPosition (4, 3, 0);
		script.ScCurtainOpen ("fast");
		script.ScMessageDisplay ("パチュリー","patchouli_normal","ここは大丈夫。それと咲夜、香霖堂にいってこのリストの物を･･････");
		script.ScMessageDisplay ("咲夜","sakuya_normal","またですか･･････");
		script.ScMessageDisplay ("パチュリー","patchouli_normal","レミィの要望だから");
		script.ScMessageDisplay ("咲夜","sakuya_normal","わかっています");
		script.ScMessageDisplay ("パチュリー","patchouli_normal","じゃ、次に行きましょう");
		script.ScMessageDisplay ("咲夜","sakuya_normal","はい");
		script.ScSe("tm2_footstep000");
		script.ScMove (4, 0, 1, 2, false);
		script.ScMove (3, 0, 2, 5, true);
		// Slots 0 to 2 are put at x -4.5, -5.7 and -6.9, keeping the 1.2 spacing of the opening
		// layout. They then move with 0 as the second argument instead of the 180 used when they
		// left.
		script.ScPosition (0, -4.5f, 0);
		script.ScPosition (1, -5.7f, 0);
		script.ScPosition (2, -6.9f, 0);
		script.ScSe("tm2_fadeout000");
		script.ScMove (0, 0, 3.5f, 4, false);
		script.ScMove (1, 0, 3.5f, 4, false);
		script.ScMove (2, 0, 3.5f, 4, true);
		
		script.ScMessageDisplay ("サニー","sanny_normal","行った……");
		script.ScMessageDisplay ("ルナ","luna_normal","そうね");
		script.ScMessageDisplay ("スター","star_normal","あ、机の上に何かあるよ");
		script.ScMessageDisplay ("サニー","sanny_normal","何かしら、絵を描く道具？");
		script.ScMessageDisplay ("ルナ","luna_normal","そうみたいね");
		script.ScMessageDisplay ("スター","star_normal","あとは本棚みたいだね");

		// Each choice text is followed by its label. The labels must match the ScLabel strings
		// below character for character, or the choice has no section to go to.
		script.ScSelect ("じゃあ、これをいただこう！", "23-1", "本の方をいただこう", "23-2", "あれ？　なにこの扉？", "23-3");

		script.ScLabel ("23-1");

		script.ScMessageDisplay ("サニー","sanny_normal","じゃあ、あれをいただこう！");
		script.ScMessageDisplay ("ルナ","luna_normal","落書きする道具は汎用性が高いものね！");
		script.ScMessageDisplay ("スター","star_normal","周りに誰もいなそうだから、今の内よ！");

		script.ScMove (0, 0, 2f, 1.5f, false);
		script.ScMove (1, 0, 2f, 1.5f, false);
		script.ScMove (2, 0, 2f, 1.5f, true);

		script.ScMessageDisplay ("サニー","sanny_normal","いっただきー！");
		script.ScSe("ta_fa_maho06");
		// Slot 3 is placed directly at x 2.5 right after the sound effect, with no ScMove in
		// between.
		script.ScPosition (3, 2.5f, 0);
		script.ScMessageDisplay ("咲夜","sakuya_normal","何をしているのですか");
		script.ScMessageDisplay ("スター","star_normal","うそっ、気づかなかったわ！");
		script.ScMessageDisplay ("ルナ","luna_normal","と、とにかく！");
		script.ScMessageDisplay ("サニー","sanny_normal","逃げるわよ！");

		script.ScSe("tm2_fadeout000");
		script.ScMove (0, 180, 2.5f, 1.5f, false);
		script.ScMove (1, 180, 2.5f, 1.5f, false);
		script.ScMove (2, 180, 2.5f, 1.5f, true);
		script.ScMessageDisplay ("咲夜","sakuya_normal","待ちなさ･･････");
		script.ScSe("ata_a12");
		// Luna's face switches to luna_naki before the korobu animation, and her next lines also
		// name luna_naki as their face key.
		script.ScFaceChange (1, "luna_naki", false);
		script.ScAnimationPlay (1, "korobu", true);
		script.ScMessageDisplay ("ルナ","luna_naki","きゃあ！");
		script.ScMessageDisplay ("サニー","sanny_normal","ル、ルナ！");
		script.ScMessageDisplay ("スター","star_normal","貴方の犠牲は無駄にしないわ！");
		script.ScSe("tm2_fadeout000");
		// Star and then Sanny leave one at a time, each on a single ScMove with true and a line of
		// dialogue between them. Slot 1 gets no move here.
		script.ScMove (2, 90, 3.5f, 3, true);
		script.ScMessageDisplay ("ルナ","luna_naki","ちょっとその判断の早さは何よ！");
		script.ScMessageDisplay ("サニー","sanny_normal","生きることを諦めないでねー！");
		script.ScSe("tm2_fadeout000");
		script.ScMove (0, 90, 3.5f, 4, true);

		script.ScMessageDisplay ("ルナ","luna_naki","あ、あの二人ー！");
		script.ScMessageDisplay ("咲夜","sakuya_normal","とりあえず、一匹確保ですね");
		script.ScMessageDisplay ("ルナ","luna_naki","あっ･･････");
		script.ScFaceChange (3, "sakuya_smile", true);
		script.ScMessageDisplay ("咲夜","sakuya_normal","安心してください、すぐにお友達にも会えますよ");
		
		script.ScCurtainClose ("slow");
		
		script.ScEnd ();


		script.ScLabel ("23-2");

		script.ScMessageDisplay ("サニー","sanny_normal","本の方をいただこう");
		script.ScMessageDisplay ("スター","star_normal","絵を描く道具なんていくらでもあるものね");
		script.ScMessageDisplay ("ルナ","luna_normal","本なら私達にも読める物があるし、有用よね");

		script.ScMove (0, 0, 2f, 1.5f, false);
		script.ScMove (1, 0, 2f, 1.5f, false);
		script.ScMove (2, 0, 2f, 1.5f, true);


		script.ScMessageDisplay ("サニー","sanny_normal","こ、この本は！");
		script.ScMessageDisplay ("スター","star_normal","どうしたのサニー！");
		script.ScMessageDisplay ("サニー","sanny_normal","見て！　絵が飛び出る！");
		script.ScMessageDisplay ("ルナ","luna_normal","す、凄い技術だわ！");
		script.ScMessageDisplay ("サニー","sanny_normal","ほら、これもこれも！");
		script.ScMessageDisplay ("スター","star_normal","こ、これは凄いわね");
		script.ScMessageDisplay ("ルナ","luna_normal","初めてみたわね");

		// The shake alternates 180 and 0 per slot, with slot 1 always opposite slots 0 and 2. For
		// each slot, the fourth arguments of the 180 moves add up to 0.2 + 4 × 0.4 = 1.8, and
		// those of the 0 moves add up to 4 × 0.4 + 0.2 = 1.8. Keep these sums equal when adding or
		// removing steps.
		script.ScMove (0, 180, 2f, 0.2f, false);
		script.ScMove (1, 0, 2f, 0.2f, false);
		script.ScMove (2, 180, 2f, 0.2f, true);
		script.ScMove (0, 0, 2f, 0.4f, false);
		script.ScMove (1, 180, 2f, 0.4f, false);
		script.ScMove (2, 0, 2f, 0.4f, true);
		script.ScMove (0, 180, 2f, 0.4f, false);
		script.ScMove (1, 0, 2f, 0.4f, false);
		script.ScMove (2, 180, 2f, 0.4f, true);
		script.ScMove (0, 0, 2f, 0.4f, false);
		script.ScMove (1, 180, 2f, 0.4f, false);
		script.ScMove (2, 0, 2f, 0.4f, true);
		script.ScMove (0, 180, 2f, 0.4f, false);
		script.ScMove (1, 0, 2f, 0.4f, false);
		script.ScMove (2, 180, 2f, 0.4f, true);
		script.ScMove (0, 0, 2f, 0.4f, false);
		script.ScMove (1, 180, 2f, 0.4f, false);
		script.ScMove (2, 0, 2f, 0.4f, true);
		script.ScMove (0, 180, 2f, 0.4f, false);
		script.ScMove (1, 0, 2f, 0.4f, false);
		script.ScMove (2, 180, 2f, 0.4f, true);
		script.ScMove (0, 0, 2f, 0.4f, false);
		script.ScMove (1, 180, 2f, 0.4f, false);
		script.ScMove (2, 0, 2f, 0.4f, true);
		script.ScMove (0, 180, 2f, 0.4f, false);
		script.ScMove (1, 0, 2f, 0.4f, false);
		script.ScMove (2, 180, 2f, 0.4f, true);
		script.ScMove (0, 0, 2f, 0.2f, false);
		script.ScMove (1, 180, 2f, 0.2f, false);
		script.ScMove (2, 0, 2f, 0.2f, true);

		// Slot 4 is placed at x 4.5 and moved with 180, the same second argument the fairies used
		// when they left at the start.
		script.ScPosition (4, 4.5f, 0);
		script.ScSe("tm2_footstep000");
		script.ScMove(4,180,1,1.5f,true);
		script.ScMessageDisplay ("パチュリー","patchouli_normal","騒がしいと思ったら例の妖精だったのね");
		// An empty face key is passed for lines the three fairies speak together.
		script.ScMessageDisplay ("三妖精","","あっ･･････");
		script.ScMessageDisplay ("パチュリー","patchouli_normal","今回は楽に捕まえることが出来て良かったわ。飛び出す絵本、様々ね");
		script.ScMessageDisplay ("三妖精","","････････････");
		
		script.ScCurtainClose ("slow");
		
		script.ScEnd ();


		script.ScLabel ("23-3");

		script.ScMessageDisplay ("サニー","sanny_normal","あれ？　なにこの扉？");
		script.ScMessageDisplay ("ルナ","luna_normal","そんなのあった？");
		script.ScMessageDisplay ("スター","star_normal","気づかなかったわ");
		script.ScMessageDisplay ("サニー","sanny_normal","せっかくだから開けてみましょう");
		script.ScMessageDisplay ("ルナ","luna_normal","赤い扉だしね！");
		script.ScMessageDisplay ("スター","star_normal","画像でお見せできないのが残念です！");
		script.ScSe("sei_ge_door_big_op03");
		// Called with 3f between the door sound and the next line, which also passes an empty face
		// key for its unnamed speaker.
		script.ScTimeLine (3f);
		script.ScMessageDisplay ("？？？","","ボクと契約して魔法少女になってよ！");
		
		script.ScMessageDisplay ("サニー","sanny_normal","･･････いい、私達は何も見なかった。OK?");
		script.ScMessageDisplay ("ルナ","luna_normal","OK!");
		script.ScMessageDisplay ("スター","star_normal","イエス、マム！");

		
		script.ScCurtainClose ("slow");
		
		script.ScEnd ();
	}
}
