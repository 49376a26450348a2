/*
 * Plays the stage 36 scene through the AdvScript component in the same way as Script35. Start
 * checks the debug or game stage number. ScriptStart issues the setup, the shared dialogue, a
 * three-way ScSelect and three labelled blocks, each closed by ScEnd, and runFlg is raised
 * afterwards. The fairies hold slots 0 to 2 throughout, and the two other characters hold slots 3
 * and 4.
 */
using UnityEngine;
using System.Collections.Generic;		// Listを使うとき必要

public class Script36 : MonoBehaviour {

	AdvScript script;

	/// <summary>
	/// Compared with the stage number in Start; only a value of 36 lets ScriptStart run for this
	/// script.
	/// </summary>
	int scriptStageNo = 36;


	void Start () {

		script = transform.GetComponent<AdvScript>();

		// The same gate as Script35's: -1 defers to GameData.StageNo, and any other debug value
		// must equal 36 by itself.
		if ( script.DebugNowStageNo == -1 ) {
			if ( GameData.StageNo != scriptStageNo ) {
				return;
			}
		}
		else if ( script.DebugNowStageNo != scriptStageNo ) {
			return;
		}
		
		// Every command, for all three blocks, is issued before runFlg is set.
		ScriptStart();
		script.runFlg = true;
	}


	// スクリプト
	void ScriptStart () {
		
		script.ScCurtainExistOn();					// カーテン表示
		
		// 立ち絵追加
		
		// 背景
		script.ScBackground("bkKoumakan2");

		// Besides normal and yarare, each fairy also gets a naki face here, which the first two
		// blocks use.
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
		script.ScFaceAdd("sanny_naki", "Sanny/sanny_naki");
		script.ScFaceAdd("sanny_yarare", "Sanny/sanny_yarare");

		script.ScFaceAdd("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd("luna_naki", "Luna/luna_naki");
		script.ScFaceAdd("luna_yarare", "Luna/luna_yarare");

		script.ScFaceAdd("star_normal", "Star/star_normal");
		script.ScFaceAdd("star_naki", "Star/star_naki");
		script.ScFaceAdd("star_yarare", "Star/star_yarare");
		
		script.ScFaceAdd("sakuya_normal", "Sakuya/sakuya_normal");
		script.ScFaceAdd("remilia_normal", "Remilia/remilia_normal");

		// Music starts before the curtain opens, unlike stage 35, where it begins partway into the
		// dialogue.
		script.ScBgm("tw029");

		// 初期フェイスを設定する
		script.ScFaceChange(0, "sanny_normal", false);
		script.ScFaceChange(1, "luna_normal", false);
		script.ScFaceChange(2, "star_normal", false);
		script.ScFaceChange(3, "remilia_normal", false);
		script.ScFaceChange(4, "sakuya_normal", false);
		
		
		// ポジション調整
		script.ScPosition(0, -0.5f, 0);
		// The fairies sit at -0.5, -1.7 and -2.9, and slots 3 and 4 sit at 2 and 3.2; both groups
		// are 1.2 apart.
		script.ScPosition(1, -1.7f, 0);
		script.ScPosition(2, -2.9f, 0);
		script.ScPosition(3, 2, 0);
		script.ScPosition(4, 3.2f, 0);
		
		
		// カーテンを上げる
		script.ScCurtainOpen("slow");
		
		
		script.ScMessageDisplay("サニー", "sanny_normal", "ん？　ここは？");
		script.ScMessageDisplay("スター", "star_normal", "何かしら、吸血鬼達がお茶飲んでる？");
		script.ScMessageDisplay("ルナ", "luna_normal", "お茶会かな？");
		script.ScMessageDisplay("レミリア", "remilia_normal", "あら、そこにいるのは妖精ね");
		script.ScSe("ta_ta_pyuun01");
		script.ScMessageDisplay("三妖精", "", "！？");
		script.ScMessageDisplay("レミリア", "remilia_normal", "怯えなくていいわ。せっかくだから一緒にどう？");
		script.ScMessageDisplay("三妖精", "", "え･･････？");
		script.ScMessageDisplay("レミリア", "remilia_normal", "咲夜、あの妖精の分もお願い");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "はい");
		
		
		// Each choice text is followed by the label it selects; these strings match the ScLabel
		// calls below and have to stay in step with them.
		script.ScSelect("い、いただきます", "36-1", "逃げるわよ！", "36-2", "いただきます。む、この紅茶", "36-3");
		
		
		
		script.ScLabel("36-1");
		script.ScMessageDisplay("サニー", "sanny_normal", "い、いただきます");
		script.ScMessageDisplay("ルナ", "luna_normal", "サニー！");
		script.ScMessageDisplay("スター", "star_normal", "あのメイドのお茶は危険よ！");
		script.ScMessageDisplay("サニー", "sanny_normal", "逃げられる相手じゃないでしょ！");
		script.ScMessageDisplay("ルナ、スター", "", "た、確かに");
		
		script.ScSe("sei_ge_nomimono_sosogu09");
		script.ScTimeLine(5.0f);
		script.ScMessageDisplay("咲夜", "sakuya_normal", "さ、どうぞ");
		script.ScMessageDisplay("三妖精", "", "いただきます");
		script.ScSe("hito_ge_goku01");
		script.ScTimeLine(1.5f);
		script.ScSe("ta_ge_ice01");
		// The fairies switch to naki and back to normal around a single message, so the changed
		// faces last for that one line.
		script.ScFaceChange(0, "sanny_naki", true);
		script.ScFaceChange(1, "luna_naki", true);
		script.ScFaceChange(2, "star_naki", true);
		script.ScMessageDisplay("三妖精", "", "ぐっ･･････");
		script.ScFaceChange(0, "sanny_normal", true);
		script.ScFaceChange(1, "luna_normal", true);
		script.ScFaceChange(2, "star_normal", true);
		script.ScMessageDisplay("レミリア", "remilia_normal", "どうかしたの？");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "特別なお茶ですから、お口に合いませんでしたか？");
		script.ScMessageDisplay("サニー", "sanny_normal", "い、いやー。そんなことは･･･");
		script.ScMessageDisplay("ルナ", "luna_normal", "（い、一体何を混ぜたのかしら）");
		script.ScMessageDisplay("スター", "star_normal", "（不味い･･･）");
		script.ScMessageDisplay("レミリア", "remilia_normal", "飲みきったら見逃してあげるわ");
		script.ScMessageDisplay("三妖精", "", "はぁ～い･･････");
		script.ScMessageDisplay("サニー", "sanny_normal", "最初から逃げ場無し、か");
		script.ScCurtainClose("slow");
		script.ScEnd();
		

		script.ScLabel("36-2");
		script.ScMessageDisplay("サニー", "sanny_normal", "逃げるわよ！");
		script.ScSe("tm2_fadeout000");
		// Slot 0 moves alone and passes true. Slots 1 and 2 follow two lines later, again with
		// true only on the last call.
		script.ScMove(0, 90, 3.00f, 3.00f, true);
		script.ScMessageDisplay("ルナ", "luna_normal", "ちょっとサニー！");
		script.ScMessageDisplay("スター", "star_normal", "決断早いわね！");
		script.ScSe("tm2_fadeout000");
		script.ScMove(1, 90, 3.00f, 3.00f, false);
		script.ScMove(2, 90, 3.00f, 3.00f, true);
		script.ScMessageDisplay("レミリア", "remilia_normal", "咲夜");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "はい");
		
		script.ScCurtainClose("fast");
		// Slots 3 and 4 go through Reset while the curtain is closed. Both are placed again with
		// ScPosition before their moves further down.
		script.Reset(3);
		script.Reset(4);
		// Placement order is slot 0, 2, 1 at -4.5, -5.7 and -6.9, which puts slot 1 last in the
		// row. After its "korobu" animation, only slots 0 and 2 move on.
		script.ScPosition(0, -4.5f, 0);
		script.ScPosition(2, -5.7f, 0);
		script.ScPosition(1, -6.9f, 0);
		
		script.ScCurtainOpen("fast");
		script.ScSe("tm2_fadeout000");
		script.ScMove(0, 0, 3.00f, 7.00f, false);
		script.ScMove(1, 0, 3.00f, 7.00f, false);
		script.ScMove(2, 0, 3.00f, 7.00f, true);
		script.ScMessageDisplay("サニー", "sanny_normal", "お、追いかけてきた！");
		script.ScMessageDisplay("スター", "star_normal", "まずい。いつもの変な技でまとめて捕まる！");
		
		script.ScSe("ata_a12");
		// Unlike most face changes made while the curtain is open, this one passes false.
		script.ScFaceChange(1, "luna_naki", false);
		script.ScAnimationPlay(1, "korobu", true);
		script.ScMessageDisplay("ルナ", "luna_naki", "ど、どうしよ、きゃあ！");
		script.ScMessageDisplay("サニー", "sanny_normal", "･･････ルナ！　貴方の犠牲は無駄にしないわ！");
		script.ScMessageDisplay("スター", "star_normal", "頑張ってね！");
		script.ScSe("tm2_fadeout000");
		script.ScMove(0, 0, 3.00f, 6.50f, false);
		script.ScMove(2, 0, 3.00f, 6.50f, true);
		script.ScMessageDisplay("ルナ", "luna_naki", "こ、この薄情者－！");
		

		// Slots 4 and then 3 each start at -4.5 and move on their own with true, with a message
		// between the two moves.
		script.ScPosition(4, -4.5f, 0);
		script.ScSe("tm2_fadeout000");
		script.ScMove(4, 0, 3.00f, 2.50f, true);
		script.ScMessageDisplay("咲夜", "sakuya_normal", "とりあえず一人、と");
		script.ScPosition(3, -4.5f, 0);
		script.ScSe("tm2_fadeout000");
		script.ScMove(3, 0, 4.00f, 1.30f, true);
		script.ScMessageDisplay("レミリア", "remilia_normal", "残り二人、どちらが先に捕まえるか競争しましょうか？");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "承知致しました。お嬢様。");
		script.ScMessageDisplay("ルナ", "luna_naki", "か、完全に遊ばれてる･･････");
		script.ScCurtainClose("slow");
		script.ScEnd();
		
		
		script.ScLabel("36-3");
		script.ScMessageDisplay("サニー", "sanny_normal", "じゃあ、いただきます。");
		
		// Reuses the pour and gulp effects and the 5.0 and 1.5 ScTimeLine values of the first
		// block.
		script.ScSe("sei_ge_nomimono_sosogu09");
		script.ScTimeLine(5.0f);
		script.ScSe("hito_ge_goku01");
		script.ScTimeLine(1.5f);
		
		script.ScMessageDisplay("サニー", "sanny_normal", "･･････む、この紅茶");
		script.ScMessageDisplay("ルナ", "luna_normal", "このわざとらしい紅茶味");
		script.ScMessageDisplay("スター", "star_normal", "いかにも紅茶って感じの紅茶ね");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "な、何ですかその反応、何か問題でも？");
		script.ScMessageDisplay("サニー", "sanny_normal", "マズくない！　けっしてマズくないぞ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "早くお菓子来ないかなぁ。お茶会といったらお菓子でしょうが");
		script.ScMessageDisplay("スター", "star_normal", "うおォン！　私はまるで妖精火力発電所だ！");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "こいつら、いきなり孤独◯グルメの人みたいになって･･････");
		script.ScMessageDisplay("レミリア", "remilia_normal", "何のこと、咲夜？");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "いえ。さんに･･････三匹とも何かご不満なのかな、と");
		script.ScMessageDisplay("サニー", "sanny_normal", "静かにしてくれないか");
		script.ScMessageDisplay("ルナ", "luna_normal", "紅茶を飲む時はね、誰にも邪魔されず、自由で、なんというか、救われてなきゃだめなの、なのにこのメイドと来たら");
		script.ScMessageDisplay("スター", "star_normal", "まったくね、独りで静かで豊かで･･････");
		script.ScMessageDisplay("レミリア", "remilia_normal", "独りって……あんたら三人行動が基本でしょうが");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "お嬢様、そろそろやっちゃって良いでしょうか？");
		script.ScMessageDisplay("レミリア", "remilia_normal", "アームロックに気をつけてね");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "よしなに");
		script.ScMessageDisplay("三妖精", "", "ジェットのせいで歯車がズレたか･･････");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "ジェットなぞ出とらんわ");
		// This ending repeats the one in stage 35's second block: attack, pichu1, yarare faces, a
		// 1.0 timeline, then a slow curtain close.
		script.ScSe("mu_A5_03082");
		script.ScAttack();
		script.ScSe("pichu1");
		script.ScFaceChange(0, "sanny_yarare", true);
		script.ScFaceChange(1, "luna_yarare", true);
		script.ScFaceChange(2, "star_yarare", true);
		script.ScTimeLine(1.0f);
		script.ScCurtainClose("slow");
		// Final ScEnd; it closes the third block and ends the method.
		script.ScEnd();
	}	
}
