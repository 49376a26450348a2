/*
 * Plays stage 32's scene through the same AdvScript pattern as stage 31. Start runs ScriptStart
 * and sets runFlg only when 32 equals the debug stage number or, when that is -1,
 * GameData.StageNo. Patchouli starts on screen in slot 3 next to the fairies in slots 0 to 2. A
 * fast curtain close and open wraps a repositioning of all four before the choice. ScSelect then
 * offers labels 32-1, 32-2 and 32-3, whose blocks follow in that order and each end with
 * ScCurtainClose and ScEnd.
 */
using UnityEngine;

public class Script32 : MonoBehaviour
{
	/// <summary>
	/// Looked up in Start on the same GameObject; ScriptStart makes every call through it.
	/// </summary>
	AdvScript script;
	/// <summary>
	/// Start compares this with the chosen stage number and skips the scene on any mismatch.
	/// </summary>
	int scriptStageNo = 32;

	/// <summary>
	/// The same gate as stage 31 with 32 in place of 31. A DebugNowStageNo of 32 runs the scene
	/// whatever GameData.StageNo holds, and runFlg is set only after ScriptStart has returned.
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
	/// Registers a normal and a smile face for each fairy. The smile keys are used only in branch
	/// 32-1, and koakuma_normal only for slot 4 in that branch.
	/// </summary>
	private void ScriptStart()
	{
		script.ScCurtainExistOn();
		script.ScBackground("bkKoumakan2");

		//基本立ち絵の登録

		//サニー
		//通常
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
		//笑顔
		script.ScFaceAdd("sanny_smile", "Sanny/sanny_smile");

		//ルナ
		//通常
		script.ScFaceAdd("luna_normal", "Luna/luna_normal");
		//笑顔
		script.ScFaceAdd("luna_smile", "Luna/luna_smile");

		//スター
		//通常
		script.ScFaceAdd("star_normal", "Star/star_normal");
		//笑顔
		script.ScFaceAdd("star_smile", "Star/star_smile");

		//小悪魔
		//通常
		script.ScFaceAdd("koakuma_normal", "Koakuma/koakuma_normal");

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
		//パチュリー
		script.ScFaceChange(3, "patchouli_normal", false);

		//サニー
		script.ScPosition(0, 0f, 0.0f);
		//ルナ
		script.ScPosition(1, -1.2f, 0.0f);
		//スター
		script.ScPosition(2, -2.4f, 0.0f);
		//パチュリー
		script.ScPosition(3, 3.0f, 0.0f);

		// Starting x values 0, -1.2 and -2.4 keep the fairies 1.2 apart, with slot 3 at 3.0 on the
		// other side.
		script.ScCurtainOpen("slow");

		script.ScSe("se_maoudamashii_retro09");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "見つけたわ");
		script.ScMessageDisplay("三妖精", "", "うわぁ！");
		script.ScMessageDisplay("サニー", "sanny_normal", "い、いきなり出て来た");
		script.ScMessageDisplay("ルナ", "luna_normal", "ちょっとスター！");
		script.ScMessageDisplay("スター", "star_normal", "ご、ごめん。全然気づかなかった");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "ちょっとこっちに来なさい");
		script.ScMessageDisplay("三妖精", "", "はい？");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "来るの？　来ないの？");
		script.ScMessageDisplay("三妖精", "", "い、行きます行きます！");

		script.ScSe("tm2_footstep000");
		// Slot 3 moves with its own values (1.0, 3.0) while the fairies share (1.5, 7.0). Only the
		// fairies' last call passes true.
		script.ScMove(3, 0, 1.0f, 3.0f, false);
		script.ScMove(0, 0, 1.5f, 7.0f, false);
		script.ScMove(1, 0, 1.5f, 7.0f, false);
		script.ScMove(2, 0, 1.5f, 7.0f, true);

		// While the curtain is closed all four slots are repositioned. The fairies get their first
		// coordinates again, and slot 3 gets 2.0 rather than its first 3.0.
		script.ScCurtainClose("fast");

		script.ScPosition(0, 0f, 0.0f);
		script.ScPosition(1, -1.2f, 0.0f);
		script.ScPosition(2, -2.4f, 0.0f);
		script.ScPosition(3, 2.0f, 0.0f);

		script.ScCurtainOpen("fast");

		script.ScMessageDisplay("サニー", "sanny_normal", "こ、これは！");

		script.ScSe("muci_fan_10");
		script.ScMessageDisplay("スター", "star_normal", "き、きのこ？");

		script.ScMessageDisplay("ルナ", "luna_normal", "また山盛りね･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "魔理沙が置いていったの");

		script.ScMessageDisplay("ルナ", "luna_normal", "なんか前にも似たようなことがあった気が･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "安心して。ちゃんと食べられるものを分類してある。でも、食べきれないから処理をお願いしたいだけ");

		script.ScMessageDisplay("スター", "star_normal", "なるほど。そういうことなら･･････");
		script.ScMessageDisplay("ルナ", "luna_normal", "乗り気ね･･････サニーはどう？");
		script.ScMessageDisplay("サニー", "sanny_normal", "うーん、そうね･･････");
		// Each option maps to a label below. The texts and label names must stay paired in this
		// argument order, and the ScLabel blocks follow the same order.
		script.ScSelect("いただきます！", "32-1", "ちょっと考えタイム！", "32-2", "あらスター、そのキノコはなに？", "32-3");

		//始めからプレイで進むストーリー
		script.ScLabel("32-1");
		script.ScMessageDisplay("サニー", "sanny_normal", "いただきます！");
		script.ScMessageDisplay("ルナ", "luna_normal", "こっちも乗り気だったか･･････");
		script.ScMessageDisplay("スター", "star_normal", "んー、これ美味しいよ～");
		script.ScMessageDisplay("ルナ", "luna_normal", "すでに食べてる!");
		script.ScMessageDisplay("サニー", "sanny_normal", "あ、ほんとだー");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･････");
		script.ScMessageDisplay("ルナ", "luna_normal", "ほんとだ、美味しい");
		// Each face change here passes true and comes right before a line that uses the same face
		// key. The fairies move from normal to smile, and after the caption they change back to
		// normal.
		script.ScFaceChange(2, "star_smile", true);
		script.ScMessageDisplay("スター", "star_smile", "あははははー！　これもこれもこれもいただきまーす！");
		script.ScFaceChange(0, "sanny_smile", true);
		script.ScMessageDisplay("サニー", "sanny_smile", "あはははは！　あはははは！");
		script.ScFaceChange(1, "luna_smile", true);
		script.ScMessageDisplay("ルナ", "luna_smile", "ちょっと二人とも、テンションおかしいわよ･･････！　そんなことだから･･･");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･････");
		// The curtain closes and reopens at once before SCCommentDisplay, with no position changes
		// in between.
		script.ScCurtainClose("fast");
		script.ScCurtainOpen("fast");
		script.SCCommentDisplay(400, 100, 40, "～数分後～");

		script.ScFaceChange(0, "sanny_normal", true);
		script.ScMessageDisplay("サニー", "sanny_normal", "な、なんか猛烈に眠くなってきた･･･");
		script.ScFaceChange(2, "star_normal", true);
		script.ScMessageDisplay("スター", "star_normal", "か、身体が痺れて･･････");
		script.ScFaceChange(1, "luna_normal", true);
		script.ScMessageDisplay("ルナ", "luna_normal", "･･････うふふ、世界が見えるわ～");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "そろそろ限界みたいね。小悪魔、出番よ");

		// Slot 4 is filled only in this branch, at x 4.5. The moves for slot 3 and slot 4 each
		// pass true.
		script.ScFaceChange(4, "koakuma_normal", false);
		script.ScPosition(4, 4.5f, 0.0f);
		script.ScSe("tm2_footstep000");
		script.ScMove(3, 90, 1.0f, 1.2f, true);
		script.ScMove(4, 180, 2.5f, 2.5f, true);
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "はい");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "やっぱり毒キノコが混ざってたわ。残りはそこの妖精と一緒に捨ててきて頂戴");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "わかりました～");


		script.ScCurtainClose("slow");
		script.ScEnd();

		//選択肢で初見プレイではない分岐からスタートするとき
		script.ScLabel("32-2");
		script.ScMessageDisplay("サニー", "sanny_normal", "ちょっと考えタイム！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "？");
		// Only slots 1 and 2 move here, with fourth values of 0.1 and 0.2. After this, all three
		// fairies take identical moves.
		script.ScMove(1, 0, 0.5f, 0.1f, false);
		script.ScMove(2, 0, 0.5f, 0.2f, true);
		script.ScMessageDisplay("サニー", "sanny_normal", "みんな、どう思う？");
		script.ScMessageDisplay("ルナ", "luna_normal", "怪しい･･････");
		script.ScMessageDisplay("スター", "star_normal", "きのこは食べたい");
		script.ScMessageDisplay("サニー", "sanny_normal", "うーん･･････ん？");
		script.ScMove(0, 0, 0.5f, 0.2f, false);
		script.ScMove(1, 0, 0.5f, 0.2f, false);
		script.ScMove(2, 0, 0.5f, 0.2f, true);
		script.ScMessageDisplay("ルナ", "luna_normal", "いい臭い");
		script.ScMessageDisplay("スター", "star_normal", "はっ、まさか");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "ぱたぱた");
		script.ScMessageDisplay("サニー", "sanny_normal", "き、きのこを焼いてる！");
		script.ScMessageDisplay("ルナ", "luna_normal", "しかも醤油を初めとした調味料まで用意して");
		script.ScMessageDisplay("スター", "star_normal", "先に商品を提示するとはやるじゃない･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "ぱたぱた･･････");
		script.ScMessageDisplay("サニー", "sanny_normal", "あれ……なんか、身体が･･････");
		script.ScMessageDisplay("ルナ", "luna_normal", "なんか眠く･･････");
		script.ScMessageDisplay("スター", "star_normal", "なんか魔法使いが10人くらいに分身してる～");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "ふむ･･････やっぱり効果に個人差があるのね、このキノコ");
		script.ScMessageDisplay("サニー", "sanny_normal", "な、なんでアンタは無事なのよ");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "魔法使いだから");
		script.ScMessageDisplay("ルナ", "luna_normal", "理屈になって･･････ない");
		script.ScMessageDisplay("サニー", "sanny_normal", "む、無念･･････");

		script.ScCurtainClose("slow");
		script.ScEnd();

		//3周目から
		script.ScLabel("32-3");
		// This branch does not set up slot 3 again; it keeps Patchouli from the setup before the
		// choice.
		script.ScMessageDisplay("サニー", "sanny_normal", "あら、スター。そのキノコはなに？");
		script.ScMessageDisplay("スター", "star_normal", "いつも頂いてばかりで悪いと思って、とっておきのキノコを持って来ていたの");
		script.ScMessageDisplay("ルナ", "luna_normal", "流石！　気が利くのね！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "そんな怪しいキノコ、いらない");
		script.ScMessageDisplay("スター", "star_normal", "実はこれ、貴方の願望を叶えるキノコなのです");

		script.ScMove(3, 180, 1.0f, 0.5f, true);

		script.ScMessageDisplay("パチュリー", "patchouli_normal", "詳しく聞かせなさい");

		script.ScSe("tm2_fadeout000");
		// Slots 0 and 1 take 180 with a fourth value of 2.0, while slot 2 takes 0 with 2.5. Only
		// slot 2's call passes true.
		script.ScMove(0, 180, 2.5f, 2.0f, false);
		script.ScMove(1, 180, 2.5f, 2.0f, false);
		script.ScMove(2, 0, 2.5f, 2.5f, true);

		script.ScMessageDisplay("スター", "star_normal", "では、お耳を拝借");
		script.ScMove(3, 180, 1.0f, 0.1f, true);
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "どうぞ");

		script.ScMessageDisplay("スター", "star_normal", "ひそひそ･･････アレがああなって、アレなことに");

		script.ScSe("ta_ta_pyuun01");
		// Slot 3 gets two moves with second arguments 90 then 270 and equal other values, each
		// passing true.
		script.ScMove(3, 90, 0.5f, 0.1f, true);
		script.ScMove(3, 270, 0.5f, 0.1f, true);

		script.ScMessageDisplay("パチュリー", "patchouli_normal", "ええっ･･････そ、そんなものが");
		script.ScMessageDisplay("スター", "star_normal", "ほんとよ･･････これがあればアレとかアレとかも");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "ごくり。も、もらっていいの？");
		script.ScMessageDisplay("スター", "star_normal", "もちろん");

		script.ScMessageDisplay("サニー", "sanny_normal", "何話してるんだろう？");
		script.ScMessageDisplay("ルナ", "luna_normal", "きっと、ろくでもないことよ");

		script.ScMessageDisplay("パチュリー", "patchouli_normal", "よしわかったわ。このキノコは全部貴方達にあげる");
		script.ScMessageDisplay("スター", "star_normal", "そして私はこのキノコをあげる");

		script.ScMessageDisplay("パチュリー", "patchouli_normal", "それじゃ、私は急ぐから");
		script.ScMessageDisplay("スター", "star_normal", "グッドラック");

		script.ScSe("tm2_footstep000");
		script.ScMove(3, 0, 1.0f, 3.0f, true);

		script.ScSe("tm2_fadeout000");
		// Only slots 0 and 1 move here; slot 2 gets no ScMove.
		script.ScMove(0, 0, 2.0f, 1.0f, false);
		script.ScMove(1, 0, 2.0f, 1.0f, true);

		script.ScMessageDisplay("サニー", "sanny_normal", "い、一体何を話したの？");
		script.ScMessageDisplay("スター", "star_normal", "企業秘密よ。ただ･･････");
		script.ScMessageDisplay("ルナ", "luna_normal", "ただ？");
		script.ScMessageDisplay("スター", "star_normal", "あの魔法使いは、新たな扉を開くに違いないわ");

		script.ScCurtainClose("fast");

		// Reset is applied to slots 0, 1 and 2 between the fast close and the fast open. Slot 3 is
		// not reset.
		script.Reset(0);
		script.Reset(1);
		script.Reset(2);

		script.ScCurtainOpen("fast");

		script.ScSe("pichu1");
		// The caption uses first numbers of 200, 230 and 80, different from the 400, 100 and 40
		// used for the caption in branch 32-1.
		script.SCCommentDisplay(200, 230, 80, "後日、なぜか怒り狂った霧雨魔理沙さんにどえらいスペルカードをぶちかまされました");

		//3周目はここまで
		script.ScCurtainClose("slow");
		//分岐3終了
		script.ScEnd();

	}






}
