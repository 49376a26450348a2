/*
 * Plays the stage-16 conversation scene through an AdvScript component on the same object. Start
 * checks the stage number and, only on a match, lets ScriptStart issue the whole scene as one
 * sequence of AdvScript calls before runFlg is set. The scene first loads the background, faces
 * and music and shows two dialogue sections separated by a curtain close. It then offers three
 * choices through ScSelect, each paired with a label string. Each label opens a branch, declared
 * later with ScLabel, that ends in ScEnd. Slots 3 and 4 hold the first pair of speakers, and slots
 * 0 to 2 hold the trio.
 */
using UnityEngine;

public class Script16 : MonoBehaviour {
	/// <summary>
	/// Assigned from the same GameObject in Start, and every later call goes through it, so
	/// ScriptStart must not run before this assignment.
	/// </summary>
	private AdvScript script;

	// ステージ番号
	int scriptStageNo = 16;

	/// <summary>
	/// Runs the scene only for stage 16. A DebugNowStageNo of -1 means GameData.StageNo decides,
	/// and any other value replaces it. For example, debug -1 with StageNo 16 proceeds, while debug
	/// 17 returns here whatever StageNo holds, and then runFlg stays untouched.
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
		// Each key registered here and on the line above is paired with a path string; later
		// ScFaceChange and ScMessageDisplay calls refer to faces only by these keys, so a key used
		// below must be registered in this block first.
		script.ScFaceAdd("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd("luna_yarare", "Luna/luna_yarare");
		script.ScFaceAdd("star_normal", "Star/star_normal");
		script.ScFaceAdd("meirin_normal", "Meirin/meirin_normal");
		script.ScFaceAdd("sakuya_normal", "Sakuya/sakuya_normal");

		// BGM再生
		script.ScBgm("tw029");

		// 表情変更
		script.ScFaceChange(3, "sakuya_normal", false);
		// Slot 3 gets the sakuya face and slot 4 the meirin face; the same slot numbers are
		// positioned and moved throughout the scene.
		script.ScFaceChange(4, "meirin_normal", false);

		// 初期位置
		script.ScPosition(3, -1.5f, 0f);
		// Slots 3 and 4 are placed symmetrically, at -1.5 and 1.5 on the first coordinate.
		script.ScPosition(4, 1.5f, 0f);

		// カーテンオープン
		script.ScCurtainOpen("slow");
		// Each message pairs a displayed speaker name with a registered face key, matching the key
		// set on that speaker's slot.
		script.ScMessageDisplay("咲夜", "sakuya_normal", "美鈴、あの妖精がまた侵入しているんだけど");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "え、あ、す、すいません。でもあいつら音と姿を消せるし意外と勘がいいのかすぐこっちに気づいて");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "バカね。そういう能力を持った妖精なのよ");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "そ、そうなのですか。では、どうすれば");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "そうねぇ･･････");

		// カーテン（閉じる）
		script.ScCurtainClose("fast");

		// 全キャラを画面外へ移動
		script.Reset(3);
		script.Reset(4);

		// 表情変更
		script.ScFaceChange(0, "sanny_normal", false);
		script.ScFaceChange(1, "luna_normal", false);
		script.ScFaceChange(2, "star_normal", false);

		// 初期位置
		script.ScPosition(0, 0f, 0f);
		// The trio is spaced 2 apart around 0: slot 2 at -2, slot 0 at 0 and slot 1 at 2.
		script.ScPosition(1, 2f, 0f);
		script.ScPosition(2, -2f, 0f);

		// カーテンオープン
		script.ScCurtainOpen("fast");
		script.ScMessageDisplay("サニー", "sanny_normal", "ふふふ、私達のことを話しているわね");
		script.ScMessageDisplay("ルナ", "luna_normal", "そのようね");
		script.ScMessageDisplay("スター", "star_normal", "すぐ側にいるとも知らずに暢気なものね");
		script.ScMessageDisplay("サニー", "sanny_normal", "せっかくだから、軽く悪戯していこうかしら");
		script.ScMessageDisplay("ルナ", "luna_normal", "いいわね。挨拶代わりよね");
		script.ScMessageDisplay("スター", "star_normal", "で、どうするの？");

		// 選択肢
		script.ScSelect("あのメイドを狙おう！","16-1","門番を狙うわよ！","16-2","来たわね！　土下座マイスター！","16-3");

		// ラベル
		script.ScLabel("16-1");
		// Branch for the first choice; 16-1 is the label paired with this text in ScSelect, and
		// the branch runs until the ScEnd before the next ScLabel.
		script.ScMessageDisplay("サニー", "sanny_normal", "あのメイドを狙おう！");
		script.ScMessageDisplay("スター", "star_normal", "狙うって何を？");
		script.ScMessageDisplay("サニー", "sanny_normal", "狙うのはあの頭に乗ってるヘッドドレスとかいうものよっ");
		script.ScMessageDisplay("ルナ", "luna_normal", "でも、あのメイドは手強いわよ？");
		script.ScMessageDisplay("サニー", "sanny_normal", "手強い相手に勝利すれば、天狗が記事にしてくれるわ！");
		script.ScMessageDisplay("スター、ルナ", "", "なるほど");
		script.ScMessageDisplay("サニー", "sanny_normal", "よし、行くわよ！　二人とも！");
		script.ScMessageDisplay("スター、ルナ", "", "おおー！");
		script.ScSe("tm2_fadeout000"); 	// fadeout
		// The three moves share the same arguments so the trio moves as a group, and only the last
		// call passes true, as in the other group moves.
		script.ScMove(0, 0, 4f, 7f, false);
		script.ScMove(1, 0, 4f, 7f, false);
		script.ScMove(2, 0, 4f, 7f, true);

		// カーテン（閉じる）
		script.ScCurtainClose("fast");

		// 初期位置
		script.ScPosition(3, 1.8f, 0f);
		// The layout is rearranged while the curtain is closed: slots 3 and 4 on the right, and
		// the trio in a line to the left, 1.2 apart from -2.1 to -4.5.
		script.ScPosition(4, 3f, 0f);
		script.ScPosition(0, -2.1f, 0f);
		script.ScPosition(1, -3.3f, 0f);
		script.ScPosition(2, -4.5f, 0f);

		// カーテンオープン
		script.ScCurtainOpen("fast");
		script.ScSe("tm2_fadeout000"); 	// fadeout
		script.ScMove(0, 0, 3f, 2.4f, false);
		script.ScMove(1, 0, 3f, 2.4f, false);
		script.ScMove(2, 0, 3f, 2.4f, true);

		script.ScSe("ta_fa_maho06");
		// The gray state set here is cleared only after the message and a second ScTimeLine call,
		// so both ScTimeLine calls (1.5 and 1) fall inside it.
		script.ScGraySet();
		script.ScTimeLine(1.5f);
		script.ScMessageDisplay("咲夜", "sakuya_normal", "やれやれ、こんなに接近を許すとは。油断ですね･･････");
		script.ScTimeLine(1f);
		script.ScGrayClear();

		script.ScSe("ta_fa_maho06");
		// Slot 3 is set directly to -3.2 with ScPosition instead of ScMove, right after the sound
		// effect.
		script.ScPosition(3, -3.2f, 0f);
		script.ScMessageDisplay("サニー", "sanny_normal", "あ、あれ？");
		script.ScMessageDisplay("ルナ", "luna_normal", "捕まって、る？");
		script.ScMessageDisplay("スター", "star_normal", "いつの間に");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "ほらね、美鈴。簡単でしょ？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "は、はあ");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "じゃあ、これあげるから適当にお仕置きしといてね");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "あ、はい");
		script.ScMove(4, 180, 2, 0.5f, true);
		script.ScMessageDisplay("サニー", "sanny_normal", "ううー、理不尽だぁ");
		script.ScCurtainClose("slow");
		// The 16-1 branch's commands stop here.
		script.ScEnd();

		// ラベル
		script.ScLabel("16-2");
		script.ScMessageDisplay("サニー", "sanny_normal", "門番を狙うわよ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "門番なら手頃な相手ね");
		script.ScMessageDisplay("スター", "star_normal", "どこを狙うの？");
		script.ScMessageDisplay("サニー", "sanny_normal", "あの特徴的な帽子よ");
		script.ScMessageDisplay("スター、ルナ", "","わかったわ");
		script.ScMessageDisplay("サニー", "sanny_normal", "いくわよ二人とも！");
		script.ScMessageDisplay("スター、ルナ", "", "おおー！");
		script.ScCurtainClose("fast"); // 閉じる

		// 配置
		script.ScPosition(3, 1.8f, 0f);
		script.ScPosition(4, 3f, 0f);
		// In this branch the trio starts at 1.1 on the second coordinate instead of 0, and further
		// left, from -4.5 to -6.9.
		script.ScPosition(0, -4.5f, 1.1f);
		script.ScPosition(1, -5.7f, 1.1f);
		script.ScPosition(2, -6.9f, 1.1f);

		script.ScCurtainOpen("fast"); // 表示
		script.ScSe("tm2_fadeout000"); 	// fadeout
		script.ScMove(0, 0, 5f, 9f, false);
		script.ScMove(1, 0, 5f, 9f, false);
		script.ScMove(2, 0, 5f, 9f, true);
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "それでですね･･････ああ！　帽子が！　さては噂の妖精ですね！");
		script.ScMessageDisplay("サニー", "sanny_normal", "その通り、この変な帽子は頂いていくわ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "いくわ！");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "誰の帽子が変ですって！　許しません！"); // キレる
		script.ScMessageDisplay("スター", "star_normal", "やば、怒った");
		script.ScMessageDisplay("サニー", "sanny_normal", "逃げろー！");

		script.ScSe("tm2_fadeout000"); 	// fadeout
		script.ScMove(0, 0, 5f, 3f, false);
		script.ScMove(1, 0, 5f, 3f, false);
		script.ScMove(2, 0, 5f, 3f, true);
		// Slot 4 joins the trio's move with the same arguments and also passes true.
		script.ScMove(4, 0, 5f, 3f, true);
		script.ScMessageDisplay("咲夜", "sakuya_normal", "全く･･････。美鈴も含めてお仕置きが必要ね");
		script.ScSe("tm2_fadeout000"); 	// fadeout
		script.ScMove(3, 0, 2.5f, 2.5f, true);
		script.ScCurtainClose("slow");
		script.ScEnd();

		// ラベル
		script.ScLabel("16-3");

		// カーテン（閉じる）
		script.ScCurtainClose("fast");

		// 全キャラを配置
		script.ScPosition(0, -0.3f, 0f);
		// The trio is placed 1.2 apart from -0.3 to -2.7, with slot 4 at 2 and slot 3 at 3.2 on
		// the right.
		script.ScPosition(1, -1.5f, 0f);
		script.ScPosition(2, -2.7f, 0f);
		script.ScPosition(4, 2f, 0f);
		script.ScPosition(3, 3.2f, 0f);

		// カーテンオープン
		script.ScCurtainOpen("fast");
		script.ScMessageDisplay("サニー", "sanny_normal", "来たわね！　土下座マイスター！");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "うわぁ！　いきなり出て来て何ですか！");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "自分から出てくるなんて、驚きね");
		script.ScMessageDisplay("ルナ", "luna_normal", "今日の私達はひと味違うのよ");
		script.ScMessageDisplay("スター", "star_normal", "特訓の成果を見せてやるわ！");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "ほう、特訓？");
		script.ScMessageDisplay("サニー", "sanny_normal", "その通り！　土下座マイスターたる貴方に打ち勝つため、私達が磨きに磨いたこの技を受けてみなさい！");
		script.ScMessageDisplay("ルナ", "luna_normal", "必殺！");
		script.ScMessageDisplay("スター", "star_normal", "ジェットストリーム！");
		script.ScMessageDisplay("サニー", "sanny_normal", "土下座！");
		script.ScMove(0, 0, 1.5f, 1f, false);
		script.ScMove(1, 0, 1.5f, 1f, false);
		script.ScMove(2, 0, 1.5f, 1f, true);
		script.ScMessageDisplay("咲夜", "sakuya_normal", "さ、三妖精が縦一列になってこちらへ･･････っ！　そうかっ、連続で目の前に来て土下座する気ね！");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "美鈴！　対抗策はあるの！？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "見事な連携！　しかし！");
		// Slot 4 is moved three times, with 135, 180 and 225 as the second argument and last
		// values 2, 3 and 2. ScAnimationPlay then plays korobu on the same slot.
		script.ScMove(4, 135, 1.5f, 2, true);
		script.ScMessageDisplay("サニー", "sanny_normal", "わ、私を踏み台にしたぁ！？");
		script.ScMessageDisplay("ルナ", "luna_normal", "今くっ、この姿勢ではっ！");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "はあっ！");
		script.ScMove(4, 180, 1.5f, 3, true);
		script.ScMessageDisplay("スター", "star_normal", "きゃっ！　飛び越えてった！");
		script.ScMove(4, 225, 1.5f, 2, true);
		script.ScAnimationPlay(4, "korobu", true);
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "ジェットストリーム土下座破れたりっ！");
		script.ScMessageDisplay("サニー", "sanny_normal", "な、なんという美しい土下座");
		script.ScMessageDisplay("ルナ", "luna_normal", "私達の技を打ち破って尚、土下座するとは、流石ね！");
		script.ScMessageDisplay("スター", "star_normal", "前のステージで普通の土下座に価値はないとか言ってたのが嘘のようだわ！");
		script.ScMessageDisplay("サニー", "sanny_normal", "私達の･･････負けです！");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "今後も精進しなさいよ");
		script.ScMessageDisplay("三妖精", "", "はいっ！");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "･･････私、帰ってもいいかしら？");
		script.ScCurtainClose("slow");
		// Final ScEnd. ScriptStart returns right after it, and Start then sets runFlg.
		script.ScEnd();
	}
}
