/*
 * Plays the stage 35 scene by issuing a fixed sequence of commands to the AdvScript component on
 * the same GameObject. Start decides whether this is the stage to play. ScriptStart then registers
 * the background and face images, fills and places character slots, plays the shared opening
 * dialogue and offers a three-way choice. Each choice is written out afterwards as a ScLabel block
 * closed by ScEnd, all in one linear run of calls. Start sets runFlg on the component only after
 * ScriptStart returns.
 */
using UnityEngine;
using System.Collections.Generic;		// Listを使うとき必要

public class Script35 : MonoBehaviour {

	/// <summary>
	/// Set in Start and used by every Sc call in ScriptStart, so it has to be assigned before
	/// ScriptStart runs.
	/// </summary>
	AdvScript script;

	/// <summary>
	/// Compared with the debug or game stage number in Start; Script36 uses 36 for the same check,
	/// so each number selects one scene script.
	/// </summary>
	int scriptStageNo = 35;


	void Start () {

		// GetComponent returns null when this GameObject has no AdvScript, and reading
		// DebugNowStageNo on the next line would then throw.
		script = transform.GetComponent<AdvScript>();

		// A DebugNowStageNo of -1 leaves the choice to GameData.StageNo, and any other value
		// replaces it. For example, DebugNowStageNo 35 runs this scene whatever GameData.StageNo
		// holds, while -1 with GameData.StageNo 36 returns without touching the component.
		if ( script.DebugNowStageNo == -1 ) {
			if ( GameData.StageNo != scriptStageNo ) {
				return;
			}
		}
		else if ( script.DebugNowStageNo != scriptStageNo ) {
			return;
		}
		
		// runFlg is raised only after ScriptStart has issued the whole sequence, all three
		// branches included.
		ScriptStart();
		script.runFlg = true;
	}


	// スクリプト
	void ScriptStart () {
		
		script.ScCurtainExistOn();					// カーテン表示
		
		// 立ち絵追加
		
		// 背景
		script.ScBackground("bkKoumakan2");

		// Each ScFaceAdd pairs a key with an image path. Later calls refer to these keys in
		// ScFaceChange and in the face argument of ScMessageDisplay, so a key used below with no
		// matching ScFaceAdd here has no image registered for it.
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
		script.ScFaceAdd("sanny_yarare", "Sanny/sanny_yarare");

		script.ScFaceAdd("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd("luna_yarare", "Luna/luna_yarare");

		script.ScFaceAdd("star_normal", "Star/star_normal");
		script.ScFaceAdd("star_yarare", "Star/star_yarare");

		script.ScFaceAdd("koakuma_normal", "Koakuma/koakuma_normal");
		script.ScFaceAdd("sakuya_normal", "Sakuya/sakuya_normal");

		script.ScFaceAdd("meirin_normal", "Meirin/meirin_normal");
		script.ScFaceAdd("meirin_naki", "Meirin/meirin_naki");

		script.ScFaceAdd("aya_normal", "Aya/aya_normal");

		script.ScFaceAdd("patchouli_normal", "Patchouli/patchouli_normal");


		// 初期フェイスを設定する
		script.ScFaceChange(0, "sanny_normal", false);
		// Slots 0 to 4 get sanny_normal, luna_normal, star_normal, patchouli_normal and
		// meirin_normal. From here on, ScPosition, ScMove and ScFaceChange address characters only
		// by these slot numbers. The third argument is false in these setup calls, which are made
		// while the curtain is still closed.
		script.ScFaceChange(1, "luna_normal", false);
		script.ScFaceChange(2, "star_normal", false);
		script.ScFaceChange(3, "patchouli_normal", false);
		script.ScFaceChange(4, "meirin_normal", false);
		
		
		// ポジション調整
		script.ScPosition(4, -1f, 0);
		// Only slots 3 and 4 are placed before the curtain opens; slots 0 to 2 are positioned
		// after the first curtain close further down.
		script.ScPosition(3, 2, 0);
		
		
		// カーテンを上げる
		script.ScCurtainOpen("slow");
		
		
		// The opening sound effect is followed by ScTimeLine(9.0f) before the first line of
		// dialogue, and the music starts only after three lines.
		script.ScSe("muci_wal_06");
		script.ScTimeLine(9.0f);
		

		script.ScMessageDisplay("パチュリー", "patchouli_normal", "～♪");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "～♪");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "どう？");
		
		
		script.ScBgm("tw029");
		
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "凄いですね、パチュリー様！　どうやって音を出しているのですか？");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "これは蝋管型蓄音機といって、蝋管にある細かい溝を針が走って振動を伝えることで、この筒の先から音が出るものよ");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "ほー、よくわからないですが。外の世界には面白い物があるんですね");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "競争に負けて幻想郷にやってきたものだけどね");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "これ、音を記録することも出来るんですか？");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "出来るわ。この筒の先から音を入れると音を出すのと逆の手順で蝋管に溝が刻まれるの");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "なるほどー");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "さ、試験も終わったことだしレミィ達を呼びにいきましょう");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "はい！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "……そういえば、門番の仕事はいいの？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "大丈夫です！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "そう……");
		
		
		// パチュリーと美鈴が退場
		script.ScSe("tm2_footstep000");
		// Slots 3 and 4 move as one group. The last argument is false on the first call and true
		// on the second, and every move group in this file likewise passes true only on its final
		// call.
		script.ScMove(3, 0, 1.0f, 3.0f, false);
		script.ScMove(4, 0, 1.5f, 5.5f, true);
		
		
		// カーテンを閉める
		script.ScCurtainClose("fast");
		
		// ポジション移動
		script.ScPosition(1, 2f, 0);
		// With the curtain closed, the fairies are laid out at x = 2, 0 and -2 for slots 1, 0 and
		// 2, which puts them 2 units apart.
		script.ScPosition(0, 0, 0);
		script.ScPosition(2, -2, 0);
		
		// 再びカーテンを上げる
		script.ScCurtainOpen("fast");
		
		
		script.ScMessageDisplay("スター", "star_normal", "聞いたサニー？");
		script.ScMessageDisplay("サニー", "sanny_normal", "聞いたわ。音の出し入れが出来る機械なのね");
		script.ScMessageDisplay("ルナ", "luna_normal", "面白いわね！");
		
		
		// Three choice texts, each followed by the label it selects. These label strings match the
		// three ScLabel calls below, so renaming one means renaming its partner.
		script.ScSelect("ちょっと遊んでみよう！", "35-1", "いただいていきましょう！", "35-2", "何か面白い利用法は無いかしら？", "35-3");
		

		// Block for the first choice; it runs to the ScEnd below, and the other two blocks follow
		// it in the same method.
		script.ScLabel("35-1");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "ちょっと遊んでみよう！");
		script.ScMessageDisplay("ルナ", "luna_normal", "そうね！");
		script.ScMessageDisplay("スター", "star_normal", "何をする？");
		script.ScMessageDisplay("サニー", "sanny_normal", "じゃあ、録音で！");
		script.ScMessageDisplay("ルナ", "luna_normal", "たしかこの喇叭みたいなところに声を入れればいいのよね");
		script.ScMessageDisplay("スター", "star_normal", "やってみましょう！");
		script.ScMessageDisplay("サニー", "sanny_normal", "あーあー！　本日は晴天なりー！");
		script.ScMessageDisplay("ルナ", "luna_normal", "あ、動いた動いた！");
		script.ScMessageDisplay("スター", "star_normal", "今日も門番は昼寝してて楽勝で入れました－！");
		script.ScMessageDisplay("サニー", "sanny_normal", "あははは！");
		script.ScMessageDisplay("スター", "star_normal", "あ、戻って来る！");
		script.ScMessageDisplay("サニー", "sanny_normal", "逃げるわよ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "そうね！");
		
		
		script.ScSe("tm2_fadeout000");
		// All three fairies get identical move values, so they leave as a group; only slot 2's
		// call passes true.
		script.ScMove(0, 180, 3.00f, 6.50f, false);
		script.ScMove(1, 180, 3.00f, 6.50f, false);
		script.ScMove(2, 180, 3.00f, 6.50f, true);
		
		
		// Slots 5 and 6 are filled for the first time here, using keys registered at the top.
		script.ScFaceChange(5, "sakuya_normal", false);
		script.ScFaceChange(6, "koakuma_normal", false);
		// Slots 3 to 6 are lined up 1.2 apart, at 4.5, 5.7, 6.9 and 8.1. Because they are moved
		// with equal values below, the four keep that spacing and enter as a row.
		script.ScPosition(3, 4.5f, 0);
		script.ScPosition(4, 5.7f, 0);
		script.ScPosition(5, 6.9f, 0);
		script.ScPosition(6, 8.1f, 0);
		
		
		script.ScSe("tm2_footstep000");
		script.ScMove(3, 180, 1.00f, 6.00f, false);
		script.ScMove(4, 180, 1.00f, 6.00f, false);
		script.ScMove(5, 180, 1.00f, 6.00f, false);
		script.ScMove(6, 180, 1.00f, 6.00f, true);
		
		script.ScMessageDisplay("咲夜", "sakuya_normal", "楽しみですわ");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "ですね～");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "結構凄いですよー");
		script.ScMessageDisplay("", "", "あーあー本日は晴天なりー！");
		script.ScMessageDisplay("", "", "今日も門番は昼寝してて楽勝で入れました－！");
		script.ScMessageDisplay("", "", "あはははは！");
		script.ScMessageDisplay("一同", "", "････････････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "さて、昼寝してて妖精の侵入を許した挙げ句、私に大見得切って大丈夫と言った門番は誰かしら？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "あははは･･････");
		// Slot 4 switches to meirin_naki, and the next message uses the same key, so the portrait
		// and the message face agree.
		script.ScFaceChange(4, "meirin_naki", true);
		script.ScTimeLine(1.0f);
		script.ScMessageDisplay("紅美鈴", "meirin_naki", "す、すいませんでしたー！");
		script.ScCurtainClose("slow");
		script.ScSe("pichu1");
		script.ScTimeLine(1.5f);
		// Closes the first block; the ScLabel that follows starts the second one.
		script.ScEnd();


		script.ScLabel("35-2");
		script.ScMessageDisplay("サニー", "sanny_normal", "せっかくだから頂いていきましょう！");
		script.ScMessageDisplay("ルナ", "luna_normal", "いい考えね！");
		script.ScMessageDisplay("スター", "star_normal", "きっと私達の生活水準が向上するわ！");
		
		script.ScSe("sei_ge_okasi_box_op01");
		script.ScMessageDisplay("サニー", "sanny_normal", "そうと決まれば頑張ってこの機械を持って");
		script.ScMessageDisplay("ルナ", "luna_normal", "こっちの蝋管ってのもいくつか貰っておきましょう");
		script.ScMessageDisplay("スター", "star_normal", "結構大仕事ね");
		
		// Slot 3 is placed at 4.5, the same start it gets in the first block, before its single
		// move.
		script.ScPosition(3, 4.5f, 0);
		script.ScSe("tm2_footstep000");
		script.ScMove(3, 180, 1.00f, 1.20f, true);
		
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "やはり居たわね。予感的中");
		script.ScMessageDisplay("三妖精", "", "あ……");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "盗人は魔理沙だけで十分");
		script.ScMessageDisplay("サニー", "sanny_normal", "ま、待って！");
		script.ScMessageDisplay("ルナ", "luna_normal", "話し合い！　話し合い！");
		script.ScMessageDisplay("スター", "star_normal", "話せばわかるわ！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "問答無用･･････");
		script.ScSe("mu_A5_03082");
		script.ScAttack();
		script.ScSe("pichu1");
		// All three fairies switch to their yarare faces right after ScAttack and the pichu1
		// effect, then the curtain closes.
		script.ScFaceChange(0, "sanny_yarare", true);
		script.ScFaceChange(1, "luna_yarare", true);
		script.ScFaceChange(2, "star_yarare", true);
		script.ScTimeLine(1.0f);
		script.ScCurtainClose("slow");
		script.ScEnd();


		// Block for the third choice, closed by the ScEnd at the bottom of the method.
		script.ScLabel("35-3");
		script.ScMessageDisplay("サニー", "sanny_normal", "何か面白い利用法は無いかしら？");
		script.ScMessageDisplay("ルナ", "luna_normal", "そうねぇ･･････");
		script.ScMessageDisplay("スター", "star_normal", "いざ面白い道具を目の前にしても中々ないものね");
		
		
		// Same entrance for slot 3 as in the second block: placed at 4.5, then one move that
		// passes true.
		script.ScPosition(3, 4.5f, 0);
		script.ScSe("tm2_footstep000");
		script.ScMove(3, 180, 1.00f, 1.20f, true);
		
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "利用法ならあるわ");
		script.ScSe("ta_ta_pyuun01");
		script.ScMessageDisplay("ルナ", "luna_normal", "うわ、魔法使い！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "怯えることは無いわ。今回は攻撃する意志はないから");
		script.ScMessageDisplay("スター", "star_normal", "どういうこと？");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "これを見なさい");
		
		script.ScSe("sei_ge_shinbun_basa01");
		script.ScMessageDisplay("サニー", "sanny_normal", "･･････古新聞？　って、これは天狗の連載小説が載ってる号じゃない！");
		script.ScMessageDisplay("ルナ", "luna_normal", "まだあったんだ･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "外の世界にはボイスドラマというものがあるという");
		script.ScMessageDisplay("スター", "star_normal", "わかったわ！　私達で天狗の小説のボイスドラマを作るのね！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "その通り。この素晴らしい小説の内容は、音声としても残す価値があるでしょう");
		script.ScMessageDisplay("ルナ", "luna_normal", "よし！　さっそく録音してみましょう！");
		script.ScMessageDisplay("スター", "star_normal", "えーと、ここね･･････「彼方より来訪せし喪失種族？　よ（ルビが潰れて読めない）。我が白銀48枚の絶翼（読み方不明）の前に･･････」");
		script.ScMessageDisplay("サニー", "sanny_normal", "面白くなってきたわね！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "この回、前の話だと漆黒だった翼が何故か白銀になってるのが読み所なのよ");
		script.ScMessageDisplay("ルナ", "luna_normal", "へぇ～");
		
		
		// Slot 7 is filled here and placed at y = 1.5. It is the only ScPosition in this file with
		// a non-zero second coordinate.
		script.ScFaceChange(7, "aya_normal", false);
		script.ScPosition(7, 4.5f, 1.5f);
		script.ScSe("tm2_fadeout000");
		script.ScMove(7, 180, 6.00f, 4.50f, true);
		
		script.ScMessageDisplay("文", "aya_normal", "待てやぁぁああ！");
		script.ScMessageDisplay("スター", "star_normal", "きゃっ！　天狗さんが急に出てくるから台詞が止まっちゃったじゃない！");
		script.ScMessageDisplay("文", "aya_normal", "文句を言いたいのはこっちですよ！　人の過去のをいちいち掘り返して･･････嫌がらせですか！！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "そうよ");
		script.ScMessageDisplay("文", "aya_normal", "即答か！");
		script.ScMessageDisplay("サニー", "sanny_normal", "何が不満だっていうんですか！");
		script.ScMessageDisplay("文", "aya_normal", "全部です！　没収！　私の恥ずかしい過去は全て没収です！");
		
		script.ScSe("tm2_fadeout000");
		// The exit passes exactly the same move values as the entrance above.
		script.ScMove(7, 180, 6.00f, 4.50f, true);
		
		script.ScMessageDisplay("サニー", "sanny_normal", "全部持っていっちゃった");
		script.ScMessageDisplay("ルナ", "luna_normal", "残念･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "まあ、いいわ。面白かったし");
		script.ScCurtainClose("slow");
		// Final ScEnd; nothing in ScriptStart follows it.
		script.ScEnd();
	}	
}
