/*
 * Plays the stage-17 conversation scene. Start uses the same stage check as the stage-16 script,
 * and runFlg is set only after ScriptStart has issued every AdvScript call. Faces are registered
 * first, four slots are placed, and an opening dialogue leads to a ScSelect offering three texts
 * paired with the labels 17-1, 17-2 and 17-3. Each label starts a branch closed by ScEnd. Slot 3
 * holds patchouli throughout, slots 0 to 2 hold the trio, and slot 4 is given a face only inside
 * branch 17-2.
 */
using UnityEngine;

public class Script17 : MonoBehaviour {
	/// <summary>
	/// Fetched in Start before any command is issued.
	/// </summary>
	private AdvScript script;

	// ステージ番号
	int scriptStageNo = 17;

	/// <summary>
	/// Same gating as the stage-16 script, but with 17. With DebugNowStageNo at -1,
	/// GameData.StageNo must equal 17; otherwise the debug value itself must equal 17.
	/// </summary>
	void Start(){
		// 変数初期化
		script = transform.GetComponent<AdvScript>();
		if(script.DebugNowStageNo == -1){
			if(GameData.StageNo != scriptStageNo) return;
		}else{
			if(script.DebugNowStageNo != scriptStageNo) return;
		}
		// スクリプト開始
		ScriptStart();
		// 実行開始
		script.runFlg = true;
	}

	/// <summary>
	/// スクリプト開始
	/// </summary>
	void ScriptStart(){
		// カーテン（黒画面）
		script.ScCurtainExistOn();

		// 背景設定
		script.ScBackground("bkKoumakan2");

		// 表情設定
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
		// The yarare faces registered here are the ones slots 0 to 2 switch to in branch 17-3
		// after the attack.
		script.ScFaceAdd("sanny_yarare", "Sanny/sanny_yarare");
		script.ScFaceAdd("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd("luna_yarare", "Luna/luna_yarare");
		script.ScFaceAdd("star_normal", "Star/star_normal");
		script.ScFaceAdd("star_yarare", "Star/star_yarare");
		script.ScFaceAdd("koakuma_normal", "Koakuma/koakuma_normal");

		// Patchouli's face is registered last and assigned to slot 3 below.
		script.ScFaceAdd("patchouli_normal", "Patchouli/patchouli_normal");

		// BGM再生
		script.ScBgm("tw029");

		// 表情変更
		script.ScFaceChange(0, "sanny_normal", false);
		script.ScFaceChange(1, "luna_normal", false);
		script.ScFaceChange(2, "star_normal", false);
		script.ScFaceChange(3, "patchouli_normal", false);

		// 初期配置
		script.ScPosition(2, -2.4f, 0f);
		// The trio is spaced 1.2 apart from 0 down to -2.4, with slot 3 far to the right at 4.5.
		script.ScPosition(1, -1.2f, 0f);
		script.ScPosition(0, -0f, 0f);
		script.ScPosition(3, 4.5f, 0f);

		// カーテンオープン
		script.ScCurtainOpen("slow");
		script.ScMessageDisplay("サニー", "sanny_normal", "ここは魔法使いのいる図書館の近くね");
		script.ScMessageDisplay("スター", "star_normal", "そうね。図書館に入ると問答無用でスペルカードを撃ってくるわ");
		script.ScMessageDisplay("ルナ", "luna_normal", "恐ろしい所だね");

		script.ScMessageDisplay("スター", "star_normal", "おや、あれは？");
		script.ScMessageDisplay("サニー", "sanny_normal", "どうしたの？");
		script.ScMessageDisplay("スター", "star_normal", "こんな所にキノコが沢山");

		// パチュリー登場
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "魔理沙が置いていったのよ");
		script.ScSe("tm2_footstep000");	// footstep
		// Slot 3 enters with 180 and 1.4. Branch 17-1 moves it back with 0 and the same other
		// arguments, then brings it in again with 180 and 1.2.
		script.ScMove(3, 180, 1f, 1.4f, true);		// パチュリー登場

		// 驚く
		script.ScSe("ta_ta_pyuun01");
		// The trio moves together after the sound effect, and only the last call passes true.
		script.ScMove(0, 180, 3.5f, 0.5f, false);
		script.ScMove(1, 180, 3.5f, 0.5f, false);
		script.ScMove(2, 180, 3.5f, 0.5f, true);
		script.ScMessageDisplay("三妖精", "", "うわぁ！？");

		script.ScMessageDisplay("パチュリー", "patchouli_normal", "貴方達がこのキノコの山に興味があるようだったから図書館から出て来ただけ");
		script.ScMessageDisplay("ルナ", "luna_normal", "別に興味があるとまでは言ってませんが･････");
		script.ScMessageDisplay("スター", "star_normal", "あ、私は興味あります。盆栽とかにできるかな？");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "盆栽はわからないけれど、食べると美味しいそうよ");
		script.ScMessageDisplay("サニー", "sanny_normal", "美味しいの？");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "魔理沙が言っていたわ。それで、食べるの？　それなら人を呼ばずにおいてあげるけど");

		// 選択肢
		script.ScSelect("じゃ、いただきまーす！","17-1","そう簡単に騙されないわ！","17-2","いいでしょう。ただし、あんたも食べなさい！","17-3");

		// ラベル
		script.ScLabel("17-1");
		// Branch for the first choice, ending at the ScEnd after patchouli's return.
		script.ScMessageDisplay("サニー", "sanny_normal", "じゃ、いただきまーす！");
		script.ScMessageDisplay("スター", "star_normal", "まあ、魔理沙さんならキノコに詳しいから大丈夫よね");
		script.ScMessageDisplay("ルナ", "luna_normal", "そうね。キノコで魔法とか使ってるし");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "どうぞ、存分に楽しんで");

		script.ScSe("tm2_footstep000");		// footstep
		script.ScMove(3, 0, 1f, 1.4f, true);		// パチュリー退場

		// カーテン（閉じる）
		script.ScCurtainClose("fast");

		// カーテンオープン
		script.ScCurtainOpen("fast");
		// Shows a caption between the curtain reopening and the next dialogue, with three numbers
		// passed before the text.
		script.SCCommentDisplay(400, 100, 40, "～数十分後");


		script.ScMessageDisplay("ルナ", "luna_normal", "もぐもぐ、このピンク色の美味しい！！");
		script.ScMessageDisplay("サニー", "sanny_normal", "あの魔法使い、醤油と火まで用意してくれるなんて親切ね");
		script.ScMessageDisplay("スター", "star_normal", "うーん、この毒々しい色の奴もなかなか");
		script.ScMessageDisplay("サニー", "sanny_normal", "へぇ、ちょっとちょうだ･･････い！？");
		script.ScMessageDisplay("ルナ", "luna_normal", "どうかしたの、サニー！");
		script.ScMessageDisplay("サニー", "sanny_normal", "か、身体が痺れ･･･て");
		script.ScMessageDisplay("ルナ", "luna_normal", "サ、サニー！　あ、あれ？　サニーが10人くらいに分身して見える･･････");
		script.ScMessageDisplay("スター", "star_normal", "あはははは！　二人とも毒キノコ食べちゃったのね！　あはははは！");
		script.ScMessageDisplay("サニー", "sanny_normal", "笑ってる場合じゃ･･････");
		script.ScMessageDisplay("ルナ", "luna_normal", "無いでしょ･･････");
		script.ScMessageDisplay("スター", "star_normal", "ご、ごめん！　あはははは！　実は私もさっきのキノコ食べたら笑いが止まらなくて！　あひゃひゃひゃひゃ！");

		// パチュリー登場
		script.ScSe("tm2_footstep000");	// footstep
		script.ScMove(3, 180, 1f, 1.2f, true);		// パチュリー登場
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "なるほど。･･････やっぱり毒キノコが混ざってたのね。分類も捗って助かったわ");


		// カーテン（閉じる）
		script.ScCurtainClose("slow");
		// End of branch 17-1.
		script.ScEnd();

		// ラベル
		script.ScLabel("17-2");
		script.ScMessageDisplay("サニー", "sanny_normal", "そう簡単に騙されないわ！　私達で実験する気でしょう！");
		script.ScMessageDisplay("スター", "star_normal", "え、そうだったの？");
		script.ScMessageDisplay("ルナ", "luna_normal", "気づかなかった");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･････････ち");

		script.ScMessageDisplay("サニー", "sanny_normal", "やっぱり！");		// 驚く
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "ばれてしまっては仕方ない。･･････小悪魔！　例の妖精がいるから排除しなさい！");
		// This is the only place slot 4 is given a face. It is then placed at 1.8 and 3 on the
		// second coordinate and moved with 270.
		script.ScFaceChange(4, "koakuma_normal", false);		// 小悪魔登場
		script.ScPosition(4, 1.8f, 3);
		script.ScSe("tm2_footstep000");	// footstep
		script.ScMove(4, 270, 2, 3, true);
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "お呼びですねパチュリー様！　小悪魔、頑張りまーす！");
		script.ScMessageDisplay("三妖精", "", "うわわわ！　逃げろー！");

		script.ScSe("tm2_fadeout000"); 	// fadeout
		// All four slots move with 180, 3.5 and 7; only slot 4's call passes true.
		script.ScMove(0, 180, 3.5f, 7f, false);
		script.ScMove(1, 180, 3.5f, 7f, false);
		script.ScMove(2, 180, 3.5f, 7f, false);
		script.ScMove(4, 180, 3.5f, 7f, true);	// 小悪魔逃亡
		script.ScSe("pichu1");	// failure
		script.ScCurtainClose("slow");
		script.ScEnd();

		// ラベル
		script.ScLabel("17-3");
		script.ScMessageDisplay("サニー", "sanny_normal", "いいでしょう。ただし、あんたも食べなさい！");

		// Slot 0 moves with 0 here and back with 180 using the same 3.5 and 2, so it returns to
		// where it started around the eating lines.
		script.ScMove(0, 0, 3.5f, 2f, true);

		script.ScSe("hito_ge_goku01");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "なにを･･････むぐっ！　もごもご");
		script.ScMessageDisplay("ルナ", "luna_normal", "はい！　そのまま噛んで噛んで！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "もぐもぐ");
		script.ScMessageDisplay("スター", "star_normal", "はい飲み込んで－！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "ごっくん･･･････");
		script.ScMove(0, 180, 3.5f, 2f, true);

		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･････た、食べちゃった。･･････これは不味いことになったわ");
		script.ScMessageDisplay("サニー", "sanny_normal", "やっぱり何かあるんじゃない！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "ぜ、全部じゃないわよ･･････");
		script.ScMessageDisplay("ルナ", "luna_normal", "で、今食べたキノコはどんなキノコなのかしら？");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "そ、それは･･････");
		script.ScMessageDisplay("サニー", "sanny_normal", "それは？");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･････全く、いつも魔理沙には迷惑してるのよ。今日だってこんなにキノコを寄越してしかも自分で食べるハメになるし。それにいつもいつも図書館に忍び込んでは貴重な本を持って行って返すのも気まぐれだしおかげで小悪魔が私に文句いってくるし本の保存状態にも影響するし");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "その割にはいつも神社にいって巫女と遊んでて必要な時にしかこっちにこないしあまつさえ何故か魔理沙目当ての人形使いがこの図書館の常連になってくるしまるでなっちゃいな････････････");
		script.ScMessageDisplay("サニー", "sanny_normal", "ちょ、多い！　台詞多いですよ！");
		script.ScMessageDisplay("スター", "star_normal", "どうやら、本音がダダ漏れになるキノコみたいね");
		script.ScMessageDisplay("ルナ", "luna_normal", "恐ろしいキノコ･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･･････とりあえず、今のを聞かれたからには貴方達を生かしておくわけにはいかないわ。アグニシャイン");
		script.ScMessageDisplay("三妖精", "", "え？");

		script.ScSe("mu_A5_03082");	// パチュリー攻撃
		// ScAttack takes no arguments. The face changes after it pass true, unlike the false used
		// by every other ScFaceChange in this file.
		script.ScAttack();

		script.ScFaceChange(0, "sanny_yarare", true);	// 被弾表情
		script.ScFaceChange(1, "luna_yarare", true);
		script.ScFaceChange(2, "star_yarare", true);

		script.ScSe("pichu1");	// failure

		// カーテン（閉じる）
		script.ScCurtainClose("slow");
		// Last ScEnd. ScriptStart returns, and Start sets runFlg.
		script.ScEnd();
	}
}
