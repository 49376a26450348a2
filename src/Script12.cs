/*
 * Plays stage 12's scripted scene by passing a fixed run of commands to the AdvScript component on
 * the same GameObject. Start decides whether this stage applies, and only then does ScriptStart
 * issue everything in one straight pass: setup, the shared opening, a three-way ScSelect, and
 * three branches. Each branch opens with an ScLabel whose id matches an ScSelect id and closes
 * with ScEnd. Faces registered by ScFaceAdd are referred to later by the same key strings, and
 * slots 0 to 3 are the indices that ScFaceChange, ScPosition, ScMove and Reset address.
 */
using UnityEngine;

public class Script12 : MonoBehaviour {
	/// <summary>
	/// Fetched from this GameObject in Start and used for every command, so a missing AdvScript
	/// fails at its first use in Start.
	/// </summary>
	AdvScript script;
	/// <summary>
	/// The stage this scene answers to; Start compares it with both the debug override and
	/// GameData.StageNo.
	/// </summary>
	int scriptStageNo = 12;
	// Use this for initialization
	void Start () {
		script = transform.GetComponent<AdvScript>();
		// A DebugNowStageNo of -1 means no override, so the stage comes from GameData.StageNo; any
		// other value replaces it. With DebugNowStageNo 12 this scene runs whatever
		// GameData.StageNo holds, while with -1 and StageNo 13 it returns here and runFlg is left
		// untouched.
		if (script.DebugNowStageNo == -1) {
			if (GameData.StageNo != scriptStageNo)
				return;
		}
		else if (script.DebugNowStageNo != scriptStageNo)
			return;
		// runFlg is raised only after ScriptStart has issued the whole sequence, every branch
		// included.
		ScriptStart ();
		script.runFlg = true;
	}
	
	void ScriptStart () {
		script.ScCurtainExistOn ();
		script.ScBackground ("bkKoumakan2");
		// Keys registered here are repeated exactly by later ScFaceChange and ScMessageDisplay
		// calls, so renaming a key means renaming every use below.
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
		script.ScFaceAdd("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd("star_normal", "Star/star_normal");
		script.ScFaceAdd("patchouli_normal", "Patchouli/patchouli_normal");
		script.ScFaceAdd("patchouli_ikari", "Patchouli/patchouli_ikari");
		script.ScBgm ("tw029");
		// Slots 0, 1 and 2 take the first three faces and slot 3 the fourth; these setup calls
		// pass false, while the mid-scene face change in branch 12-3 passes true.
		script.ScFaceChange(0, "sanny_normal", false);
		script.ScFaceChange(1, "luna_normal", false);
		script.ScFaceChange(2, "star_normal", false);
		script.ScFaceChange(3, "patchouli_normal", false);
		// The first coordinates 0.4, -0.8 and -2 spread slots 0 to 2 apart, while slot 3 starts at
		// 4.5 and is moved by the ScMove after the footstep sound.
		script.ScPosition(0, 0.4f, 0);
		script.ScPosition(1, -0.8f, 0);
		script.ScPosition(2, -2, 0);
		script.ScPosition(3, 4.5f, 0);
		script.ScCurtainOpen ("slow");
		script.ScMessageDisplay ("サニー", "sanny_normal", "ここに来てから大分いたずらをしたわね");
		script.ScMessageDisplay ("ルナ", "luna_normal", "そうね、なかなかの成果だと思う");
		script.ScMessageDisplay ("スター", "star_normal", "天狗の新聞に載る日も近いんじゃない？");
		script.ScMessageDisplay ("サニー", "sanny_normal", "間違いないわ。さて、次はどこに行こうかな！");
		script.ScSe ("tm2_footstep000");
		// Within each run of consecutive ScMove calls only the last passes true, as with this
		// single call and the groups of three below.
		script.ScMove (3, 180, 0.5f, 1.5f, true);
		script.ScMessageDisplay ("パチュリー", "patchouli_normal", "貴方達、ここで何してるの？");
		script.ScMessageDisplay ("ルナ", "luna_normal", "ひゃっ、びっくりした！　ちょっとスター！？");
		script.ScMessageDisplay ("スター", "star_normal", "ごめんごめん");
		script.ScMessageDisplay ("パチュリー", "patchouli_normal", "最近屋敷の中を騒がせている妖精は貴方達ね");
		script.ScMessageDisplay ("サニー", "sanny_normal", "く、ここはどう切り抜けようかしら");
		// Each choice text is paired with a branch id, and these ids must match the ScLabel
		// strings below exactly.
		script.ScSelect ("実は道に迷ってしまって", "12-1", "に、逃げろー！", "12-2", "どこか逃げ場はないの！？", "12-3");
		
		// Branch 12-1 spans this label through its ScEnd and includes a curtain close and reopen
		// between which slot 3 is reset and slots 0 to 2 get new positions.
		script.ScLabel("12-1");
		script.ScMessageDisplay ("サニー", "sanny_normal", "じ、実は道に迷ってしまって、出口を探しているんです");
		script.ScMessageDisplay ("ルナ", "luna_normal", "（そんな苦し紛れの言い訳が通用するわけが……）");
		script.ScMessageDisplay ("スター", "star_normal", "（これだけ暴れておいてそれは無いわ……）");
		script.ScMessageDisplay ("パチュリー", "patchouli_normal", "そう、それは大変ね。出口までの地図を書いてあげる");
		script.ScSe ("sei_ge_bpen_kaku01");
		script.ScTimeLine (2.5f);
		script.ScMessageDisplay ("パチュリー", "patchouli_normal", "はい");
		script.ScMessageDisplay ("サニー", "sanny_normal", "あ、ありがとうございます");
		script.ScMessageDisplay ("パチュリー", "patchouli_normal", "今後は気をつけるのよ");
		script.ScMessageDisplay ("ルナ", "luna_normal", "は、はーい");
		script.ScMessageDisplay ("スター", "star_normal", "さ、行きましょうー");
		script.ScSe ("tm2_fadeout000");
		// The three calls differ only in slot, sharing the same remaining arguments, and only the
		// last passes true.
		script.ScMove (0, 180, 2, 6, false);
		script.ScMove (1, 180, 2, 6, false);
		script.ScMove (2, 180, 2, 6, true);
		script.ScCurtainClose ("fast");
		// Slot 3 is reset while the curtain is closed and gets a position again only before its
		// re-entry near the end of this branch.
		script.Reset (3);
		script.ScPosition(0, 0, 0);
		script.ScPosition(1, 2, 0);
		script.ScPosition(2, -2, 0);
		script.ScCurtainOpen ("fast");
		script.ScMessageDisplay ("サニー", "sanny_normal", "き、切り抜けた･･････");
		script.ScMessageDisplay ("ルナ", "luna_normal", "よく助かったわね");
		script.ScMessageDisplay ("スター", "star_normal", "それよりもその地図、どうするの？");
		script.ScMessageDisplay ("サニー", "sanny_normal", "とりあえず、今日の所は地図に従って出て行きましょう");
		script.ScMessageDisplay ("ルナ", "luna_normal", "続きは明日ってことね");
		script.ScMessageDisplay ("スター", "star_normal", "えっと、この部屋を通るのが近道かしら");
		script.ScSe ("tm2_fadeout000");
		script.ScMove (0, 0, 2.5f, 6.5f, false);
		script.ScMove (1, 0, 2.5f, 6.5f, false);
		script.ScMove (2, 0, 2.5f, 6.5f, true);
		script.ScSe ("pichu1");
		script.ScMessageDisplay ("三妖精", "", "ぎゃああああああ！");
		// Slot 3 re-enters from -4.5, the mirror of its opening 4.5, and its ScMove's second
		// argument is 0 rather than the 180 used at its first entry.
		script.ScPosition(3, -4.5f, 0);
		script.ScSe ("tm2_footstep000");
		script.ScMove (3, 0, 0.5f, 1.5f, true);
		script.ScMessageDisplay ("パチュリー", "patchouli_normal", "誰も出口への地図とは言っていない。行き先はトラップルームよ･･････");
		script.ScCurtainClose ("slow");
		script.ScEnd ();
		
		// Branch 12-2 moves slot 0 alone first, then slots 1 and 2 as a pair, all with second
		// argument 90, and leaves slot 3 where it is.
		script.ScLabel("12-2");
		script.ScMessageDisplay ("サニー", "sanny_normal", "に、逃げろー！");
		script.ScSe ("tm2_fadeout000");
		script.ScMove (0, 90, 4, 3, true);
		script.ScMessageDisplay ("スター", "star_normal", "あ、ちょっと！");
		script.ScMessageDisplay ("ルナ", "luna_normal", "待ってよサニー！");
		script.ScSe ("tm2_fadeout000");
		script.ScMove (1, 90, 4, 3, false);
		script.ScMove (2, 90, 4, 3, true);
		script.ScMessageDisplay ("パチュリー", "patchouli_normal", "････････････");
		script.ScMessageDisplay ("パチュリー", "patchouli_normal", "追いかけるの面倒くさい");
		script.ScMessageDisplay ("パチュリー", "patchouli_normal", "妖精が入り込んでいるのは門番の不始末だから美鈴に押しつけましょう");
		script.ScCurtainClose ("slow");
		script.ScEnd ();
		
		// Branch 12-3 repositions slots 0 to 2 and resets slot 3 behind a fast curtain close, with
		// ScBlackSet issued before the reopen and ScBlackToClean issued later, after a sound
		// effect.
		script.ScLabel("12-3");
		script.ScMessageDisplay ("サニー", "sanny_normal", "どこか逃げ場はないの！？");
		script.ScMessageDisplay ("スター", "star_normal", "ッ！？　あっちに隠し部屋があるわ！");
		script.ScMessageDisplay ("ルナ", "luna_normal", "そこに逃げ込めば！");
		script.ScSe ("tm2_fadeout000");
		script.ScMove (0, 180, 2.5f, 6.5f, false);
		script.ScMove (1, 180, 2.5f, 6.5f, false);
		script.ScMove (2, 180, 2.5f, 6.5f, true);
		script.ScMessageDisplay ("パチュリー", "patchouli_normal", "あ、どこへいくの！");
		script.ScCurtainClose ("fast");
		script.ScPosition(0, 0, 0);
		script.ScPosition(1, 2.8f, 0);
		script.ScPosition(2, -2, 0);
		script.ScBlackSet ();
		script.Reset (3);
		script.ScCurtainOpen ("fast");
		script.ScMessageDisplay ("サニー", "sanny_normal", "う、上手く逃げ切れた？");
		script.ScMessageDisplay ("ルナ", "luna_normal", "スター、どう？");
		script.ScMessageDisplay ("スター", "star_normal", "今の所、あの魔法使いは近くに来てないみたい");
		script.ScMessageDisplay ("サニー", "sanny_normal", "た、助かったー");
		script.ScMessageDisplay ("ルナ", "luna_normal", "それにしても、ここは何の部屋なのかしら？");
		script.ScMessageDisplay ("スター", "star_normal", "暗くてよく見えないわ");
		script.ScSe ("ta_fa_maho06");
		script.ScBlackToClean ();
		script.ScMessageDisplay ("サニー", "sanny_normal", "はいはい、私に任せなさい！　えい！");
		script.ScMessageDisplay ("ルナ", "luna_normal", "こ、これは！");
		script.ScMessageDisplay ("スター", "star_normal", "図書館？　いえ、屋敷の一室ね。あるのは･･････妙に薄い本ばかり？");
		script.ScMove (0, 0, 2, 0.5f, true);
		script.ScMessageDisplay ("サニー", "sanny_normal", "ちょっと見てみよ･･････いやああああ！");
		script.ScMove (1, 180, 2, 1, true);		
		script.ScMessageDisplay ("ルナ", "luna_normal", "どうしたのサニー！");
		script.ScMessageDisplay ("サニー", "sanny_normal", "な、なんか妙に肌色率が高い表紙と内容なの！");
		script.ScMessageDisplay ("ルナ", "luna_normal", "これは･･････魔理沙さんとあの魔法使いのエロ同人誌っ！");
		script.ScMove (2, 0, 2, 1, true);	
		script.ScMessageDisplay ("スター", "star_normal", "な、なんだってー！");
		// Slot 3 was reset earlier in this branch, so it needs a fresh position at 4.5 before its
		// ScMove.
		script.ScPosition (3, 4.5f, 0);
		script.ScSe ("tm2_footstep000");
		script.ScMove (3, 180, 0.5f, 1.5f, true);
		script.ScMessageDisplay ("パチュリー", "patchouli_normal", "見てはいけないものを見てしまったわね");
		script.ScMessageDisplay ("サニー", "sanny_normal", "出たわね変態！　よくも私の心に傷を負わせるような真似を･･････");
		script.ScSe ("ta_ta_iwaugoku01");
		// Unlike the setup calls this face change passes true, switching slot 3 to the second key
		// registered for it.
		script.ScFaceChange(3, "patchouli_ikari", true);
		script.ScMessageDisplay ("パチュリー", "patchouli_ikari", "秘密を知られて心に傷を負ったのは私の方よ･･････");
		script.ScMessageDisplay ("ルナ", "luna_normal", "お、怒ってる！");
		script.ScMessageDisplay ("スター", "star_normal", "に、逃げ場ないよ！");
		script.ScMessageDisplay ("パチュリー", "patchouli_ikari", "さようなら。フォレストブレイズ");
		script.ScSe ("mu_A5_03082");
		script.ScAttack ();
		script.ScSe ("pichu1");
		// Slots 0 to 2 are reset after the attack and its sound, before the final close and ScEnd.
		script.Reset (0);
		script.Reset (1);
		script.Reset (2);
		script.ScCurtainClose ("slow");
		script.ScEnd ();
		
	}
}
