/*
 * Builds the stage 18 scene, but only when that stage is active. Start takes the stage number from
 * AdvScript's debug override, or from GameData when the override is -1, and returns early unless
 * the number equals 18. ScriptStart then sends the whole scene as calls to the AdvScript on the
 * same GameObject: background, face keys, music and slot setup, a shared opening, a three-way
 * ScSelect, and three labelled branches that each close the curtain and call ScEnd. runFlg is set
 * only after every one of those calls has been made.
 */
using UnityEngine;

public class Script18 : MonoBehaviour {
	/// <summary>
	/// Fetched in Start from this GameObject. Every Sc call in ScriptStart goes through it, so it
	/// has to be assigned before ScriptStart runs.
	/// </summary>
	private AdvScript script;
	/// <summary>
	/// The stage number this component responds to. Start compares it against whichever stage
	/// number is active.
	/// </summary>
	private int scriptStageNo=18;
	
	/// <summary>
	/// Unity calls Start once. A DebugNowStageNo of -1 means there is no override, so
	/// GameData.StageNo decides; any other value replaces GameData. For example, an override of -1
	/// with GameData.StageNo 18 runs the scene, while an override of 19 skips it even when GameData
	/// holds 18.
	/// </summary>
	private void Start () {
		script = transform.GetComponent<AdvScript>();
		if(script.DebugNowStageNo==-1){
			if(GameData.StageNo!=scriptStageNo)return;
		}else{
			if(script.DebugNowStageNo!=scriptStageNo)return;
		}
		ScriptStart();
		// Raised only after ScriptStart returns, so the full call sequence, all three branches
		// included, is issued before the flag changes. On a stage mismatch Start returns earlier
		// and the flag is left untouched.
		script.runFlg = true;
	}
	
	private void ScriptStart () {		//Script

		script.ScCurtainExistOn();

		//背景
		script.ScBackground("bkKoumakan2");
		
		//立ち絵
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		// Every face key that later ScFaceChange calls pass, and every non-empty key passed to
		// ScMessageDisplay, comes from this list. A new expression needs its own ScFaceAdd line
		// before anything uses it.
		script.ScFaceAdd("sanny_yarare", "Sanny/sanny_yarare"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("luna_normal", "Luna/luna_normal"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("luna_yarare", "Luna/luna_yarare"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("star_normal", "Star/star_normal"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("koakuma_normal", "Koakuma/koakuma_normal"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("patchouli_normal", "Patchouli/patchouli_normal"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		
		//音楽
		script.ScBgm("tw029");
		
		// Slots 0 to 3 get their first faces before positioning and before the curtain opens. Slot
		// 3 receives a face here, but each branch places it on its own.
		script.ScFaceChange(0, "sanny_normal", false);
		script.ScFaceChange(1, "luna_normal", false);
		script.ScFaceChange(2, "star_normal", false);
		script.ScFaceChange(3, "patchouli_normal", false);
		
		// The three fairy slots sit 1.2 apart: slot 0 at 0, slot 1 at -1.2 and slot 2 at -2.4.
		script.ScPosition(2, -2.4f, 0);
		script.ScPosition(1, -1.2f, 0);
		script.ScPosition(0, -0, 0);
		
		script.ScCurtainOpen("slow");
		script.ScMessageDisplay("サニー", "sanny_normal", "おや、図書館でも無いのに本棚があるわ？");
		script.ScMessageDisplay("スター", "star_normal", "不思議ね。何かしら？");
		script.ScMessageDisplay("ルナ", "luna_normal", "ふーん。これは漫画ね");
		script.ScMessageDisplay("サニー", "sanny_normal", "漫画？");
		script.ScMessageDisplay("ルナ", "luna_normal", "文字でなく絵を中心に描かれた本よ。読みやすいのよ");
		script.ScMessageDisplay("スター","star_normal", "へぇ、ちょっと読んで見ようか");
		script.ScMessageDisplay("サニー", "sanny_normal", "そうね、ちょっとならいいかな");
		// Closing and reopening the curtain quickly, followed by the caption, separates the
		// opening talk from the scene that comes after the time skip.
		script.ScCurtainClose("fast");
		script.ScCurtainOpen("fast");
		script.SCCommentDisplay(450,100,40,"数分後");
		script.ScMessageDisplay("三妖精", "sanny_normal", "････････････");
		script.ScMessageDisplay("スター","star_normal", "ねぇ、サニー");
		script.ScMessageDisplay("サニー", "sanny_normal", "今面白い所だから後で！");
		script.ScMessageDisplay("スター","star_normal", "でも･･････");
		script.ScMessageDisplay("サニー", "sanny_normal", "もうちょっとで読み終わるから！");
		script.ScMessageDisplay("スター","star_normal", "人がこっちに来るんだけど");
		script.ScMessageDisplay("サニー", "sanny_normal", "！？");
		
		//ステージ選択
		script.ScSelect("とんずらするわよ！","18-1","気にせず読んでましょう","18-2","ん？　どうしたの、ルナ？","18-3");
		
		// Each branch runs from its ScLabel to a ScCurtainClose and ScEnd pair. That ScEnd sits
		// directly before the next ScLabel, which keeps the branches apart in the sequence.
		script.ScLabel("18-1");
		script.ScMessageDisplay("サニー", "sanny_normal", "とんずらするわよ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "え、まだ途中･･････");
		script.ScMessageDisplay("サニー", "sanny_normal", "持って行けばいいでしょ！　とにかく逃げる！");
		script.ScMessageDisplay("スター","star_normal", "そ、そうね。ルナ、急いで！");
		script.ScMessageDisplay("ルナ", "luna_normal", "わ、わかったわよ！");
		// Slot 3 is placed at 4.5 only at this point, after the fairies' lines, and just before
		// its own footstep move.
		script.ScPosition(3, 4.5f, 0);
		script.ScSe("tm2_fadeout000");
		// Moves come in groups in which every call passes false except the last, which passes
		// true. Here all three fairies get identical arguments, so their 1.2 spacing stays the
		// same.
		script.ScMove(0, 180, 3.5f, 7, false);
		script.ScMove(1, 180, 3.5f, 7, false);
		script.ScMove(2, 180, 3.5f, 7, true);
		script.ScSe("tm2_footstep000");
		script.ScMove(3, 180, 1, 2, true);
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "今、何かいたような･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "この漫画の本棚。さては美鈴ね。まったく図書館から勝手に持ち出して･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･････後でお仕置きかしらね");

		script.ScCurtainClose("slow");
		script.ScEnd();
		
		script.ScLabel("18-2");
		script.ScMessageDisplay("サニー", "sanny_normal", "気にせず読んでましょう。どうせこっちには来ないわよ");
		script.ScMessageDisplay("ルナ", "luna_normal", "そうよそうよ");
		script.ScMessageDisplay("スター","star_normal", "そうかなぁ･･････");
		script.ScMessageDisplay("スター","star_normal", "･･････！");

		script.ScSe("tm2_fadeout000");
		// Slot 2 moves alone, before slot 3 is placed. As a result, the later ScAttack face
		// changes leave slot 2 on star_normal.
		script.ScMove(2, 180, 3.0f, 2, true);
		script.ScPosition(3, 4.5f, 0);
		script.ScSe("tm2_footstep000");
		script.ScMove(3, 180, 1, 2, true);
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･････アグニシャイン");
		script.ScMessageDisplay("サニー", "sanny_normal", "へ？");
		script.ScMessageDisplay("ルナ", "luna_normal", "え？");
		script.ScSe("mu_A5_03082");
		script.ScAttack();
		script.ScSe("pichu1");
		// Only slots 0 and 1 switch to their yarare faces after ScAttack; slot 2 is not touched.
		script.ScFaceChange(0, "sanny_yarare", true);
		script.ScFaceChange(1, "luna_yarare", true);
		script.ScMessageDisplay("パチュリー","patchouli_normal", "図らずも部屋に留まってくれていたおかげで仕留めやすかったわ");
		script.ScMessageDisplay("サニー", "sanny_yarare", "な、なぜ･･････");
		script.ScMessageDisplay("ルナ", "luna_yarare", "というか、スターはどこ？");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "さて、美鈴に頼んで放り出してもらいましょうか");
		script.ScSe("tm2_footstep000");
		script.ScMove(3, 180, 1, 1, true);
		// Slots 0, 1 and 3 move together with angle 0, where the entry moves used 180. Slot 2 then
		// follows in a separate single move.
		script.ScMove(0, 0, 1, 6, false);
		script.ScMove(1, 0, 1, 6, false);
		script.ScMove(3, 0, 1, 6, true);
		script.ScSe("tm2_fadeout000");
		script.ScMove(2, 0, 3.0f, 2, true);
		script.ScMessageDisplay("スター", "star_normal", "た、助かったー");

		script.ScCurtainClose("slow");
		script.ScEnd();
		
		script.ScLabel("18-3");
		script.ScMessageDisplay("サニー", "sanny_normal", "ん？　どうしたの、ルナ？");
		script.ScMessageDisplay("ルナ", "luna_normal", "ちょっといいものがあったので･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "やっぱり貴方達だったのね");
		// In this branch slot 3 is placed at 4.5 only after the line spoken with its face, so that
		// line comes before the entry move.
		script.ScPosition(3, 4.5f, 0);
		script.ScSe("tm2_footstep000");
		script.ScMove(3, 180, 1, 2, true);
		script.ScMessageDisplay("スター", "star_normal", "うわっ！　突然現れた！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "妖精の目を欺くくらい造作もないわ。さあ、大人しくお仕置きされて叩き出され･･････");
		script.ScMessageDisplay("ルナ", "luna_normal", "待ちなさい！　パチュリー・ノーレッジ！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "？　貴方にフルネームで呼ばれる覚えはないのだけれど？");
		script.ScMessageDisplay("ルナ", "luna_normal", "これを見なさい！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "そ、それは！？");

		script.ScSe("muci_fan_10");
		script.ScMessageDisplay("ルナ", "luna_normal", "貴方の図書館で見つけた魔理沙と貴方が激しく絡み合う同人誌（HARD)よ！");
		script.ScMessageDisplay("サニー、スター", "", "えぇぇ！！？");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "そ、それで何をするというの？");
		script.ScMessageDisplay("ルナ", "luna_normal", "この証拠物件ごと、天狗に引き渡すわ！！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "そ、それはやめて欲しい");
		script.ScMessageDisplay("ルナ", "luna_normal", "じゃあ、私達を見逃す事ね！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "わかった、見逃すわ");
		
		script.ScSe("tm2_footstep000");
		// Slot 3 leaves with angle 0, after entering with 180, and the fairies stay in place until
		// the curtain closes.
		script.ScMove(3, 0, 1, 2, true);
		script.ScMessageDisplay("ルナ", "luna_normal", "い、行った？");
		script.ScMessageDisplay("スター","star_normal", "みたいね");
		script.ScMessageDisplay("サニー", "sanny_normal", "凄いわルナ！　ペンは弾幕より強しね！！");
		script.ScMessageDisplay("ルナ", "luna_normal", "多分違うけど、ざっとこんなもんよ！");
		script.ScMessageDisplay("スター","star_normal", "ところでその本、どんな内容なの？　見てみたい");
		script.ScMessageDisplay("サニー", "sanny_normal", "わたしも！");
		script.ScMessageDisplay("ルナ", "luna_normal", "･･･････やめておきなさい");
		script.ScMessageDisplay("サニー、スター", "", "なんで？");
		script.ScMessageDisplay("ルナ", "luna_normal", "心に傷を負うわ･･････私みたいにね");
		script.ScMessageDisplay("サニー、スター", "", "････････････");
		script.ScCurtainClose("slow");
		script.ScEnd();
	}
}
