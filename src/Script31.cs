/*
 * Plays stage 31's scripted scene through the AdvScript component on the same GameObject. Start
 * compares 31 with the active stage number and returns early on a mismatch. On a match it calls
 * ScriptStart and then sets runFlg. ScriptStart registers face images under string keys, places
 * three characters in slots 0 to 2, and issues a fixed run of dialogue, sound and movement
 * commands that ends in a three-way ScSelect. Each option names a label, and the matching ScLabel
 * blocks follow in order, each finishing with ScCurtainClose and ScEnd.
 */
using UnityEngine;

public class Script31 : MonoBehaviour
{
	/// <summary>
	/// Set in Start with GetComponent, which gives null when the GameObject has no AdvScript, so an
	/// AdvScript must sit on the same GameObject before any call below can work.
	/// </summary>
	AdvScript script;
	/// <summary>
	/// The stage this component belongs to. Start does nothing unless this equals the stage number
	/// it picks, so another stage's copy of the class only differs here and in ScriptStart.
	/// </summary>
	int scriptStageNo = 31;

	/// <summary>
	/// Unity calls Start once per component. A DebugNowStageNo of -1 makes GameData.StageNo the
	/// value compared; any other value replaces it. With a debug value of 31 the scene runs even if
	/// GameData.StageNo is 5, and with a debug value of 30 it never runs. runFlg is set only after
	/// ScriptStart returns and is left untouched on a mismatch.
	/// </summary>
	private void Start()
	{
		//スクリプト取得
		script = GetComponent<AdvScript>();

		//スクリプトの実行を許可するかどうか
		if (script.DebugNowStageNo == -1)
		{
			//実際にプレイしているとき(デバッグモードでない場合）
			//現在のゲームデータのステージ番号とスクリプトで指定したステージ番号が異なっていたら、以後の処理を全く行わず終了
			if (GameData.StageNo != this.scriptStageNo)
				return;
		}
		else
		{
			//デバッガが直接ステージ番号を指定しているとき
			if (script.DebugNowStageNo != this.scriptStageNo)
				return;
		}

		//ここからはステージに入ったときに一度だけ実行されます
		//ここにステージが初期化されたときに行いたい処理を記述します（ゲームオーバー後のリトライ時は、再度ゲーム開始時のここが実行されます）

		ScriptStart();

		//最後に、こちらから制御できるようになることを伝える
		script.runFlg = true;

	}


	/// <summary>
	/// Called only from Start, after the stage check. Every face key later given to ScFaceChange or
	/// ScMessageDisplay is one registered by ScFaceAdd at the top, so a new expression must be
	/// added there before a branch uses it.
	/// </summary>
	private void ScriptStart()
	{
		script.ScCurtainExistOn();
		script.ScBackground("bkKoumakan2");

		//基本立ち絵の登録

		//サニー
		//通常
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
		//被弾
		script.ScFaceAdd("sanny_yarare", "Sanny/sanny_yarare");

		//ルナ
		//通常
		script.ScFaceAdd("luna_normal", "Luna/luna_normal");
		//被弾
		script.ScFaceAdd("luna_yarare", "Luna/luna_yarare");

		//スター
		//通常
		script.ScFaceAdd("star_normal", "Star/star_normal");
		//被弾
		script.ScFaceAdd("star_yarare", "Star/star_yarare");

		//咲夜
		//通常
		script.ScFaceAdd("sakuya_normal", "Sakuya/sakuya_normal");
		//笑顔
		script.ScFaceAdd("sakuya_smile", "Sakuya/sakuya_smile");
		//激怒
		script.ScFaceAdd("sakuya_gekido", "Sakuya/sakuya_gekido");

		//文
		//通常
		script.ScFaceAdd("aya_normal", "Aya/aya_normal");

		//パチュリー
		//通常
		script.ScFaceAdd("patchouli_normal", "Patchouli/patchouli_normal");

		//アプリケーション開始直後に「SCjump」コマンドを使用したい場合の処理

		//BGM停止。琴CMのものが慣性で流れてしまわないようにする
		script.ScBgm("tw029");

		//キャラクターの初期配置
		//サニー
		script.ScFaceChange(0, "sanny_normal", false);
		//ルナ
		script.ScFaceChange(1, "luna_normal", false);
		//スター
		script.ScFaceChange(2, "star_normal", false);

		//サニー
		script.ScPosition(0, -4.5f, 0.0f);
		//ルナ
		script.ScPosition(1, -5.7f, 0.0f);
		//スター
		script.ScPosition(2, -6.9f, 0.0f);

		// The three slots are placed before the curtain opens, at x -4.5, -5.7 and -6.9, each 1.2
		// apart. All three then receive identical ScMove arguments.
		script.ScCurtainOpen("slow");

		script.ScSe("tm2_footstep000");
		// In this group, and in each later group where several slots move together, only the last
		// call passes true and the others pass false.
		script.ScMove(0, 0, 2.0f, 3.7f, false);
		script.ScMove(1, 0, 2.0f, 3.7f, false);
		script.ScMove(2, 0, 2.0f, 3.7f, true);

		script.ScMessageDisplay("サニー", "sanny_normal", "魔法陣の描かれた部屋だわ");
		script.ScMessageDisplay("ルナ", "luna_normal", "結構多いわね、こういう部屋");
		script.ScMessageDisplay("スター", "star_normal", "あの魔法使い、何かしてるのかしら？");

		script.ScMessageDisplay("スター", "star_normal", "あ、字を書く道具発見");
		script.ScMessageDisplay("ルナ", "luna_normal", "これは使えそうね！");
		// The options pair each text with a label name. Labels 31-1, 31-2 and 31-3 appear below in
		// the same order, so renaming a label means changing it both here and at its ScLabel.
		script.ScSelect("試し書きしよう！", "31-1", "さっきいいもの見つけたの", "31-2", "あ、ドア。･･････やめておこ", "31-3");

		//始めからプレイで進むストーリー
		script.ScLabel("31-1");
		script.ScMessageDisplay("サニー", "sanny_normal", "試し書きしよう！");
		script.ScMessageDisplay("ルナ", "luna_normal", "そうね！");
		script.ScMessageDisplay("スター", "star_normal", "私達の芸術センスの見せ所ね！");

		script.ScSe("sei_ge_bpen_kaku01");
		// The same 3.1 value follows the same pen sound in branch 31-2.
		script.ScTimeLine(3.1f);

		// Ten groups follow. In each group slots 0 and 2 take one of 0 or 180 as the second
		// argument, slot 1 takes the other, and the values swap every group. The fourth argument
		// is 0.2 in the first and last groups and 0.4 in the eight between, so each slot's fourth
		// arguments add up to 0.2 + 8 × 0.4 + 0.2 = 3.6.
		script.ScMove(0, 180, 2.0f, 0.2f, false);
		script.ScMove(1, 0, 2.0f, 0.2f, false);
		script.ScMove(2, 180, 2.0f, 0.2f, true);

		script.ScMove(0, 0, 2.0f, 0.4f, false);
		script.ScMove(1, 180, 2.0f, 0.4f, false);
		script.ScMove(2, 0, 2.0f, 0.4f, true);

		script.ScMove(0, 180, 2.0f, 0.4f, false);
		script.ScMove(1, 0, 2.0f, 0.4f, false);
		script.ScMove(2, 180, 2.0f, 0.4f, true);

		script.ScMove(0, 0, 2.0f, 0.4f, false);
		script.ScMove(1, 180, 2.0f, 0.4f, false);
		script.ScMove(2, 0, 2.0f, 0.4f, true);

		script.ScMove(0, 180, 2.0f, 0.4f, false);
		script.ScMove(1, 0, 2.0f, 0.4f, false);
		script.ScMove(2, 180, 2.0f, 0.4f, true);

		script.ScMove(0, 0, 2.0f, 0.4f, false);
		script.ScMove(1, 180, 2.0f, 0.4f, false);
		script.ScMove(2, 0, 2.0f, 0.4f, true);

		script.ScMove(0, 180, 2.0f, 0.4f, false);
		script.ScMove(1, 0, 2.0f, 0.4f, false);
		script.ScMove(2, 180, 2.0f, 0.4f, true);

		script.ScMove(0, 0, 2.0f, 0.4f, false);
		script.ScMove(1, 180, 2.0f, 0.4f, false);
		script.ScMove(2, 0, 2.0f, 0.4f, true);

		script.ScMove(0, 180, 2.0f, 0.4f, false);
		script.ScMove(1, 0, 2.0f, 0.4f, false);
		script.ScMove(2, 180, 2.0f, 0.4f, true);

		script.ScMove(0, 0, 2.0f, 0.2f, false);
		script.ScMove(1, 180, 2.0f, 0.2f, false);
		script.ScMove(2, 0, 2.0f, 0.2f, true);

		script.ScMessageDisplay("サニー", "sanny_normal", "よし、出来たわ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "我ながら良い出来ね");
		script.ScMessageDisplay("スター", "star_normal", "！　誰か来るよ！");

		script.ScMessageDisplay("サニー", "sanny_normal", "よし、逃げるよ！");

		script.ScSe("tm2_fadeout000");
		// All three fairies get the same second argument of 180, with larger third and fourth
		// values (3.5, 5.0) than the earlier moves.
		script.ScMove(0, 180, 3.5f, 5.0f, false);
		script.ScMove(1, 180, 3.5f, 5.0f, false);
		script.ScMove(2, 180, 3.5f, 5.0f, true);

		// Patchouli takes slot 3 here and is placed at x 4.5, on the positive side, while the
		// fairies started at negative x.
		script.ScFaceChange(3, "patchouli_normal", false);
		script.ScPosition(3, 4.5f, 0.0f);
		script.ScSe("tm2_footstep000");
		script.ScMove(3, 180, 1.0f, 2.5f, true);

		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･･････せ");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "せっかく、書き直したのに･･････");

		script.ScSe("ata_a01");
		script.ScMove(3, 270, 1.0f, 0.5f, true);
		script.ScCurtainClose("slow");
		// Everything after this ScEnd in the method belongs to the blocks for the other two
		// labels.
		script.ScEnd();

		//選択肢で初見プレイではない分岐からスタートするとき
		script.ScLabel("31-2");
		script.ScMessageDisplay("サニー", "sanny_normal", "そういえば、さっきいいもの見つけたの");
		script.ScMessageDisplay("ルナ", "luna_normal", "なに？");
		script.ScMessageDisplay("スター", "star_normal", "面白いもの？");

		script.ScMessageDisplay("サニー", "sanny_normal", "じゃーん！　この屋敷の主の肖像画～");
		script.ScMessageDisplay("ルナ", "luna_normal", "うわ･･････凄いわね");
		script.ScMessageDisplay("スター", "star_normal", "なんでこんなのが");

		script.ScMessageDisplay("サニー", "sanny_normal", "私達のキャンバスには丁度いいと思わない？");
		script.ScMessageDisplay("スター", "star_normal", "腕が鳴るわね！");

		script.ScSe("sei_ge_bpen_kaku01");
		script.ScTimeLine(3.1f);

		script.ScMove(0, 90, 0.5f, 0.1f, false);
		script.ScMove(1, 90, 0.5f, 0.1f, false);
		script.ScMove(2, 90, 0.5f, 0.1f, true);

		script.ScMove(0, 270, 0.5f, 0.1f, false);
		script.ScMove(1, 270, 0.5f, 0.1f, false);
		script.ScMove(2, 270, 0.5f, 0.1f, true);

		// Each branch sets slot 3's face and position itself, always at x 4.5 but with a different
		// face key: Patchouli, Sakuya or Aya.
		script.ScFaceChange(3, "sakuya_normal", false);
		script.ScPosition(3, 4.5f, 0.0f);
		script.ScSe("tm2_footstep000");
		script.ScMove(3, 180, 2.5f, 1.5f, true);

		script.ScMessageDisplay("咲夜", "sakuya_normal", "･･････なにをしているのかしら？");
		script.ScMessageDisplay("サニー", "sanny_normal", "えーい！　髭だけじゃ足りないわ！　脇にもー･･････は？");

		// Repeats the earlier approach move for slot 3 with identical arguments.
		script.ScMove(3, 180, 2.5f, 1.5f, true);
		script.ScMessageDisplay("咲夜", "sakuya_normal", "何をしているのかしら？　妖精さん");
		script.ScMessageDisplay("ルナ", "luna_normal", "メ、メイドさん、御機嫌麗しゅう");
		script.ScMessageDisplay("スター", "star_normal", "ご、ごきげんよう");

		// Unlike the initial placements, these face changes pass true. The face key given to
		// ScMessageDisplay matches the one just set on slot 3.
		script.ScFaceChange(3, "sakuya_smile", true);
		script.ScMessageDisplay("咲夜", "sakuya_smile", "ごきげんよう");

		script.ScFaceChange(3, "sakuya_gekido", true);
		script.ScMessageDisplay("咲夜", "sakuya_gekido", "そしてさようなら");

		script.ScMessageDisplay("三妖精", "", "･･････あ");

		script.ScSe("mu_A5_03082");
		script.ScAttack();

		// After ScAttack all three fairies switch to their yarare faces, whose keys are registered
		// at the top of ScriptStart.
		script.ScSe("pichu1");
		script.ScFaceChange(0, "sanny_yarare", true);
		script.ScFaceChange(1, "luna_yarare", true);
		script.ScFaceChange(2, "star_yarare", true);
		script.ScTimeLine(1.0f);

		//2周目はここまで
		script.ScCurtainClose("slow");
		script.ScEnd();

		//3周目から
		script.ScLabel("31-3");
		// This block uses no ScMove for the fairies; only slot 3 moves once Aya arrives.
		script.ScMessageDisplay("サニー", "sanny_normal", "あ、ドア。･･････やめておこ");
		script.ScMessageDisplay("スター", "star_normal", "妥当な判断ね");
		script.ScMessageDisplay("ルナ", "luna_normal", "妖精だって学習するわよ。おや、これは･･････");
		script.ScMessageDisplay("サニー", "sanny_normal", "何か見つけたの？");
		script.ScMessageDisplay("ルナ", "luna_normal", "天狗の新聞。大分古い物ね");
		script.ScMessageDisplay("スター", "star_normal", "へー、じゃあ、昔の幻想郷の事件とか載ってるのかしら？");

		script.ScSe("sei_ge_shinbun_op01");
		script.ScTimeLine(4.5f);

		script.ScMessageDisplay("ルナ", "luna_normal", "どれどれ･･････連載小説『疾風の混沌聖烏天狗』･･････");
		script.ScMessageDisplay("スター", "star_normal", "読みにくいタイトルね");
		script.ScMessageDisplay("サニー", "sanny_normal", "でも面白そう！！　どんな内容なの！");
		script.ScMessageDisplay("ルナ", "luna_normal", "えっとね･･････「く･･････静まれ私の翼･･････」私はざわつく24の翼を･･････");

		// Aya takes slot 3 at x 4.5, the same spot used for the arrivals in the other two
		// branches.
		script.ScFaceChange(3, "aya_normal", false);
		script.ScPosition(3, 4.5f, 0.0f);
		script.ScSe("tm2_fadeout000");
		script.ScMove(3, 180, 6.0f, 3.0f, true);
		script.ScMessageDisplay("文", "aya_normal", "ちょっと待ったあ－！！");
		script.ScMessageDisplay("スター", "star_normal", "て、天狗の人！");
		script.ScMessageDisplay("文", "aya_normal", "その新聞は回収です！　回収！");

		script.ScSe("tm2_fadeout000");
		// Two moves of slot 3 run back to back with second arguments 180 then 0 and the same speed
		// and distance values, each passing true.
		script.ScMove(3, 180, 6.0f, 3.0f, true);
		script.ScMove(3, 0, 6.0f, 3.0f, true);

		script.ScMessageDisplay("ルナ", "luna_normal", "あ、ちょっと！　まだ読んでたのに！！");
		script.ScMessageDisplay("文", "aya_normal", "もう全部燃やしたと思ってたのに！　何で残ってるんですかぁぁあ！！");
		script.ScMessageDisplay("サニー", "sanny_normal", "な、なんで焦ってるんですか？　凄くおもしろそ･･････");
		script.ScMessageDisplay("文", "aya_normal", "シャラーップ！　誰にだって聞かれたくない過去の100や200はあるもの、違いますか！！？");
		script.ScMessageDisplay("サニー", "sanny_normal", "え、あ、はい･････");
		script.ScMessageDisplay("文", "aya_normal", "と、いうわけでこのような私の恥部は責任を持って回収していきますので、妖精の皆さんは悪戯の続きを楽しんでください！");

		script.ScSe("tm2_fadeout000");
		script.ScMove(3, 0, 6.0f, 3.0f, true);

		script.ScMessageDisplay("スター", "star_normal", "行っちゃった･･････");
		script.ScMessageDisplay("サニー", "sanny_normal", "何だったんだろ？");
		script.ScMessageDisplay("ルナ", "luna_normal", "多分･･････業、かしらね･･････");

		// Closes branch 31-3 the same way as the other two, with a slow curtain close followed by
		// ScEnd.
		script.ScCurtainClose("slow");
		//分岐3終了
		script.ScEnd();

	}

}
