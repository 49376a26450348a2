/*
 * Plays the stage 39 dialogue scene through the AdvScript component on the same GameObject. Start
 * checks that stage 39 is the active stage, then ScriptStart sends a fixed sequence of curtain,
 * background, face, BGM, move, sound and message commands, and only then is runFlg set. Three
 * fairies use slots 0 to 2 and the koakuma face uses slot 3. ScSelect offers three options whose
 * targets are the labels 39-1, 39-2 and 39-3. All three branches are issued one after another in
 * the same call, so the branch that is shown depends on those labels and not on C# control flow.
 */
using UnityEngine;

/// <summary>セリフ表示テスト</summary>
public class Script39 : MonoBehaviour {
	/// <summary>
	/// AdvScript taken from this GameObject in Start. Every Sc call below goes through it, so an
	/// AdvScript must be on the same object for Start to get past its first check.
	/// </summary>
	private AdvScript script;
	/// <summary>
	/// Stage number this scene answers to. Start compares it with either GameData.StageNo or the
	/// debug override.
	/// </summary>
	private int scriptStageNo = 39;

	private void Start() {
		//必要なコンポーネントの取得
		script = transform.GetComponent<AdvScript>();
		
		// A value of -1 means no debug stage is set. Example: with DebugNowStageNo at -1 and
		// GameData.StageNo at 39, the scene plays. With DebugNowStageNo at 40, Start returns even
		// if GameData.StageNo is 39, because the override replaces the normal check instead of
		// adding to it.
		if (script.DebugNowStageNo == -1) {
			//通常時ステージ番号を参照して再生
			if (GameData.StageNo != scriptStageNo) {
				// Returning here issues no commands and leaves runFlg as this script found it.
				return;
			}
		} else {
			//デバッグ時ステージ番号を参照して再生
			if (script.DebugNowStageNo != scriptStageNo) {
				return;
			}
		}

		// Every command, including all three branches, is issued before runFlg is set to true. The
		// component therefore holds the whole sequence before it is told to start.
		ScriptStart();
		
		//再生開始
		script.runFlg = true;		
	}

	private void ScriptStart() {

		script.ScCurtainExistOn();

		script.ScBackground("bkKoumakan2");

		// Every face key is registered with its resource path before any ScFaceChange or
		// ScMessageDisplay uses it. The normal2 and yarare keys are only used inside the branches,
		// but those branches are issued later in this same method, so the keys must be added here.
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
		script.ScFaceAdd("sanny_yarare", "Sanny/sanny_yarare");
		script.ScFaceAdd("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd("luna_yarare", "Luna/luna_yarare");
		script.ScFaceAdd("star_normal", "Star/star_normal");
		script.ScFaceAdd("star_yarare", "Star/star_yarare");
		script.ScFaceAdd("koakuma_normal", "Koakuma/koakuma_normal");
		script.ScFaceAdd("sanny_normal2", "Sanny/sanny_normal2");
		script.ScFaceAdd("luna_normal2", "Luna/luna_normal2");
		script.ScFaceAdd("star_normal2", "Star/star_normal2");
		
		
		//音楽
		script.ScBgm("tw029");
		
		// The slot index links the face, position, move and animation calls. Slot 3 holds
		// koakuma_normal and is the slot moved and animated later.
		script.ScFaceChange(0, "sanny_normal", false);
		script.ScFaceChange(1, "luna_normal", false);
		script.ScFaceChange(2, "star_normal", false);
		script.ScFaceChange(3, "koakuma_normal", false);
		
		// The fairies stand 1.2 apart on the negative side (-0.5, -1.7, -2.9), while slot 3 starts
		// at 4.5 on the positive side.
		script.ScPosition(0, -0.5f, 0f);
		script.ScPosition(1, -1.7f, 0f);
		script.ScPosition(2, -2.9f, 0f);
		script.ScPosition(3, 4.5f, 0f);
		
		//カーテンを開く
		script.ScCurtainOpen("slow");
		
		//SE
		script.ScSe("tm2_footstep000");
		// Each ScMove on slot 3 here is followed by ScTimeLine(0.5f), the same 0.5 value passed as
		// the move's fourth argument. The pair repeats three times after one footstep sound.
		script.ScMove(3, 180, 1f, 0.5f, true);
		
		script.ScTimeLine(0.5f);
		
		script.ScMove(3, 180, 1f, 0.5f, true);
		
		script.ScTimeLine(0.5f);
		
		script.ScMove(3, 180, 1f, 0.5f, true);
		
		script.ScTimeLine(0.5f);
		
		//メッセージウィンドウの表示
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "うーん。重いです～");
		script.ScMessageDisplay("サニー", "sanny_normal", "小悪魔が何か運んでいるわね");
		script.ScMessageDisplay("ルナ", "luna_normal", "随分大がかりなもののようだけど");
		
		//SE
		script.ScSe("tm2_footstep000");
		script.ScMove(3, 180, 1f, 0.5f, true);
		script.ScTimeLine(0.5f);
		
		script.ScMove(3, 180, 1f, 0.5f, true);
		script.ScTimeLine(0.5f);
		
		//メッセージウィンドウの表示
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "まったく、パチュリー様は人使いが荒いです～");
		
		script.ScMessageDisplay("スター", "star_normal", "格好の標的に見えるけど。サニー、どうする？　こっちに来るよ");
		script.ScMessageDisplay("サニー", "sanny_normal", "逃げ場はない。やり過ごすか、あるいは･･････ってとこね");
		
		// Each option text is paired with the label of its branch. These strings must match the
		// ScLabel calls below exactly.
		script.ScSelect(
			"いたずらしよう", "39-1",
			"メイド妖精のふりをしましょう！", "39-2",
			"よし、それじゃ･･････", "39-3"
		);
		
		// The braces after ScLabel form an ordinary C# block used for grouping. They do not make
		// the branch conditional, so these calls run every time ScriptStart runs.
		script.ScLabel("39-1");	{ //いたずらしよう
			//メッセージウィンドウの表示
			script.ScMessageDisplay("サニー", "sanny_normal", "いたずらしよう！");
			script.ScMessageDisplay("ルナ", "luna_normal", "それが礼儀よね");
			script.ScMessageDisplay("スター", "star_normal", "じゃ、姿と音を消して軽く足でも引っかけますか");
			script.ScMessageDisplay("サニー", "sanny_normal", "それでいきましょう！");

			//SE
			script.ScSe("ta_ta_suraido05");
			
			//顔グラフィック
			script.ScFaceChange(0, "sanny_normal2", true);
			// Slots 0 to 2 switch to their normal2 faces, passing true, unlike the false used in
			// the setup before the curtain opened.
			script.ScFaceChange(1, "luna_normal2", true);
			script.ScFaceChange(2, "star_normal2", true);
			
			script.ScMove(3, 180, 1f, 0.5f, true);
			
			script.ScTimeLine(0.5f);
			
			script.ScMove(3, 180, 1f, 0.5f, true);
			
			script.ScTimeLine(0.5f);
			
			//キャラクターのアニメーション再生
			//メッセージ表示
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "うぅ～重いです～。");
			script.ScSe("ata_a12");
			// The korobu animation on slot 3 is placed between the ata_a12 sound and the next
			// line. The 4.7-second ScTimeLine that follows comes after the scatter sound.
			script.ScAnimationPlay(3, "korobu", false);
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "きゃっ");
			
			//SE
			script.ScSe("sei_ge_baramaku01");
			
			script.ScTimeLine(4.7f);
			
			//メッセージウィンドウの表示
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "き、機材が！　パチュリー様に頼まれた機材が！");
			
			//SE
			script.ScSe("ta_ta_suraido05");
			
			//顔グラフィック
			script.ScFaceChange(0, "sanny_normal", true);
			// The faces go back to the keys used before the branch, which were added at setup.
			script.ScFaceChange(1, "luna_normal", true);
			script.ScFaceChange(2, "star_normal", true);
			
			//メッセージウィンドウの表示
			script.ScMessageDisplay("サニー", "sanny_normal", "あはは！　大成功！");
			script.ScMessageDisplay("ルナ", "luna_normal", "こういう王道的な悪戯はやっぱり良いわね！");
			script.ScMessageDisplay("スター", "star_normal", "うんうん！");

			// Four pairs on slot 3 alternate the second argument between 0 and 180, with every
			// other argument identical.
			script.ScMove(3, 0, 0.5f, 0.05f, true);
			script.ScMove(3, 180, 0.5f, 0.05f, true);
			
			script.ScMove(3, 0, 0.5f, 0.05f, true);
			script.ScMove(3, 180, 0.5f, 0.05f, true);
			
			script.ScMove(3, 0, 0.5f, 0.05f, true);
			script.ScMove(3, 180, 0.5f, 0.05f, true);
			
			script.ScMove(3, 0, 0.5f, 0.05f, true);
			script.ScMove(3, 180, 0.5f, 0.05f, true);
			
			//メッセージウィンドウの表示
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "･････････");
			script.ScMessageDisplay("三妖精", "", "？");
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "貴方達、絶対に許さない･･･");
			script.ScMessageDisplay("ルナ", "luna_normal", "な、なんか不味い怒らせ方しちゃった？");
			script.ScMessageDisplay("サニー", "sanny_normal", "こういう時は逃げ･･････");

			//メッセージウィンドウの表示
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "逃がしません！");
			
			//SE
			script.ScSe("ta_ta_pyuun01");
			
			//アニメーション
			script.ScAttack2();
			
			//SE
			script.ScSe("pichu1");
			
			// Only slot 2 changes to its yarare face after the first ScAttack2. Slots 0 and 1
			// follow after the second attack.
			script.ScFaceChange(2, "star_yarare", true);
			
			
			//メッセージウィンドウの表示
			script.ScMessageDisplay("サニー", "sanny_normal", "ああ、スターが！");
			script.ScMessageDisplay("ルナ", "luna_normal", "口を開く隙すら･･････");
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "次は貴方達の番ですよ･･････");
			script.ScMessageDisplay("サニー、ルナ", "", "ご、ごめんなさーい！");

			//SE
			script.ScSe("ta_ta_pyuun01");
			
			//アニメーション
			script.ScAttack2();
			
			//SE
			script.ScSe("pichu1");
			
			script.ScFaceChange(0, "sanny_yarare", true);
			script.ScFaceChange(1, "luna_yarare", true);
			
			script.ScTimeLine(1f);
			
			//カーテンを閉じる
			script.ScCurtainClose("slow");
			
			// ScEnd closes branch 39-1 before the next ScLabel begins branch 39-2.
			script.ScEnd();
		}

		// This branch makes no face changes, so slots 0 to 2 keep the faces set before the choice.
		script.ScLabel("39-2");	{ //メイド妖精のふりをしましょう！
			//メッセージウィンドウの表示
			script.ScMessageDisplay("サニー", "sanny_normal", "ここはさっき盗んだメイド服でメイド妖精のふりをしましょう！");
			script.ScMessageDisplay("ルナ", "luna_normal", "わかったわ！");
			
			script.ScMessageDisplay("スター", "star_normal", "上手くいくかしら？");
			
			//メッセージウィンドウの表示
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "ふ～重いです～");
			
			script.ScMessageDisplay("三妖精", "", "おつかれさまでーす");
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "はい。おつかれさまー･･････");
			script.ScMessageDisplay("サニー", "sanny_normal", "（き、切り抜けたわね）");
			script.ScMessageDisplay("ルナ", "luna_normal", "（上手くいった！）");
			script.ScMessageDisplay("スター", "star_normal", "（大勝利ね！）");
			
			//メッセージウィンドウの表示
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "･･････なにか違和感が･･････あっ！");
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "いつも悪戯する三妖精ですね！");
			script.ScMessageDisplay("三妖精", "", "気づかれた！　逃げろ－！");
			
			//SE
			script.ScSe("tm2_fadeout000");
			// The three fairies move in one group. Only the last call passes true, and that
			// pattern recurs wherever several slots move together.
			script.ScMove(0, 180, 3f, 2f, false);
			script.ScMove(1, 180, 3f, 2f, false);
			script.ScMove(2, 180, 3f, 2f, true);
			
			//SE
			script.ScSe("sei_ge_baramaku01");
			
			//メッセージウィンドウの表示
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "待ちなさーい！　って、ああ！　機材が－！");
			
			script.ScMessageDisplay("三妖精", "", "今の内に撤収～！");
			
			//SE
			script.ScSe("tm2_fadeout000");
			// This is the same group move with the fourth argument raised from 2f to 3f.
			script.ScMove(0, 180, 3f, 3f, false);
			script.ScMove(1, 180, 3f, 3f, false);
			script.ScMove(2, 180, 3f, 3f, true);
			
			//メッセージウィンドウの表示
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "くぅっ……今度あったら叩きのめしてやります～！");
			
			//カーテンを閉じる
			script.ScCurtainClose("slow");
			script.ScEnd();
		}
		
		// This branch also keeps the pre-choice faces. It shows a large text with SCCommentDisplay
		// in the middle of the exchange.
		script.ScLabel("39-3");	{ //よし、それじゃ･･････
			//メッセージウィンドウの表示
			script.ScMessageDisplay("サニー", "sanny_normal", "よし、それじゃ･･････");
			
			//SE
			script.ScSe("se_maoudamashii_retro09");
			
			//メッセージウィンドウの表示
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "侵入者発見です！　優先的に確保です！");
			script.ScMessageDisplay("サニー", "sanny_normal", "あっ、見つかっちゃった！");
			script.ScMessageDisplay("ルナ", "luna_normal", "優先的って、その荷物はいいの！？");
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "パチュリー様からの頼まれ事の荷物に悪戯される前に憂いを断つのです！");
			script.ScMessageDisplay("スター", "star_normal", "凄い忠誠心だわ！　迷惑だけど！");
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "私のそれはもはや忠誠心ではなく愛ですからね！");
			
			script.ScMessageDisplay("三妖精", "", "言い切ったっ！");
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "ふふん！");
			
			script.ScMessageDisplay("サニー", "sanny_normal", "こ、このガチ百合悪魔め！");
			
			//SE
			script.ScSe("muci_fan_10");
			
			//画像大表示
			script.SCCommentDisplay(230, 100, 40, "小悪魔：百合じゃありません！　レズです！！");
			
			script.ScMessageDisplay("三妖精", "", "････････････");
			
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "何ですか、この間は");
			
			//メッセージウィンドウの表示
			script.ScMessageDisplay("サニー", "sanny_normal", "いえ、ドン引き");
			script.ScMessageDisplay("ルナ", "luna_normal", "カミングアウトにしてもちょっと･･････");
			script.ScMessageDisplay("スター", "star_normal", "あの、あんまり近寄らないで貰えますか？");
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "･･････なんかそう言われると、燃えてきますね");
			
			script.ScMessageDisplay("サニー", "sanny_normal", "ちょっと迷惑すぎるわよ、この小悪魔ー！");
			script.ScMessageDisplay("ルナ", "luna_normal", "2周目以降とはいえ、キャラ立ての方向性が飛ばし過ぎよ！？");
			script.ScMessageDisplay("スター", "star_normal", "大切なものを失う前に逃げるのよ！");
			
			//SE
			script.ScSe("tm2_fadeout000");
			// This exit move matches the 39-2 groups but uses 5f as the fourth argument.
			script.ScMove(0, 180, 3f, 5f, false);
			script.ScMove(1, 180, 3f, 5f, false);
			script.ScMove(2, 180, 3f, 5f, true);
			
			//メッセージウィンドウの表示
			script.ScMessageDisplay("小悪魔", "koakuma_normal", "ふぅ、とりあえず追い払いましたか。さ、パチュリー様にお届け物です");
			
			//カーテンを閉じる
			script.ScCurtainClose("slow");
			
			// This is the last ScEnd, so nothing else in ScriptStart is issued after branch 39-3.
			script.ScEnd();
		}
	}
}
