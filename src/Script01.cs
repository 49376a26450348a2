/*
 * Plays the stage 1 scenario, which branches. Start does the same component lookup and stage check
 * as the other scenario class and sets runFlg after issuing commands. After a shared opening,
 * ScSelect offers three choices tied to the labels 1-1, 1-2 and 1-3. Each ScLabel block ends with
 * ScCurtainClose and ScEnd before the next ScLabel begins.
 */
using UnityEngine;

public class Script01 : MonoBehaviour {

	//--> シナリオ実行用のスクリプト、エフェクト実行用のスクリプト
	private AdvScript		script;

	//--> シナリオ実行用の番号
	private int			scriptStageNo = 1;


	//------------------------------
	//初期化処理
	//------------------------------
	void Start () {

		// Requires an AdvScript on the same GameObject; otherwise the lookup yields null and the
		// stage check on the next line throws.
		script = transform.GetComponent<AdvScript>();

		//デバッグ再生の時
		if(script.DebugNowStageNo == -1)
		{
			// With DebugNowStageNo -1 and GameData.StageNo 1 the scenario runs. With
			// DebugNowStageNo 0 it returns at the else branch whatever GameData.StageNo holds.
			if(GameData.StageNo != scriptStageNo) return;
		}else{
			if(script.DebugNowStageNo != scriptStageNo) return;
		}

		//スクリプト処理
		ScriptStart();

		// Not reached on either early return, so a non-matching stage leaves runFlg untouched.
		script.runFlg = true;
	}

	//------------------------------
	//シナリオ
	//------------------------------
	void ScriptStart()
	{
		script.ScCurtainExistOn();			//←幕の始まりを有効にする

		// This is the only ScBackground call here, so every branch plays against bkKoumakan2.
		script.ScBackground("bkKoumakan2");

		script.ScFaceAdd("sanny_normal",	"Sanny/sanny_normal");
		script.ScFaceAdd("sanny_doya",		"Sanny/sanny_doya");
		script.ScFaceAdd("luna_normal",		"Luna/luna_normal");
		script.ScFaceAdd("star_normal",		"Star/star_normal");
		script.ScFaceAdd("meirin_normal",	"Meirin/meirin_normal");
		script.ScFaceAdd("meirin_doya",		"Meirin/meirin_doya");
		script.ScFaceAdd("meirin_naki",		"Meirin/meirin_naki");
		script.ScFaceAdd("sanny_normal2",	"Sanny/sanny_normal2");
		script.ScFaceAdd("sanny_doya2",		"Sanny/sanny_doya2");
		script.ScFaceAdd("luna_normal2",	"Luna/luna_normal2");
		script.ScFaceAdd("star_normal2",	"Star/star_normal2");

		script.ScBgm("tw029");

		// Here slots 0 to 2 are the fairies. Slot 3 is positioned at 7 before it has a face and
		// receives meirin_normal only at 306.
		script.ScFaceChange(0,"sanny_normal",false);
		script.ScFaceChange(1,"luna_normal",false);
		script.ScFaceChange(2,"star_normal",false);

		script.ScPosition(0, 5f, 0f);
		script.ScPosition(1, 6.5f, 0f);
		script.ScPosition(2, 8f, 0f);
		script.ScPosition(3, 7f, 0f);

		script.ScCurtainOpen("slow");
		script.ScSe("tm2_fadeout000");
		// All three move with speed 3 and fourth value 8; only the slot 2 call passes true.
		script.ScMove(0, 180, 3f, 8f, false);
		script.ScMove(1, 180, 3f, 8f, false);
		script.ScMove(2, 180, 3f, 8f, true);
		script.ScMessageDisplay("サニー", "sanny_normal",  "無事に門番から逃げ切れたかな？");
		script.ScMessageDisplay("ルナ", "luna_normal",    "どうかしら、スターはどう思う？");
		script.ScMessageDisplay("スター", "star_normal",   "うーん、そうね。あ･･････");
		script.ScFaceChange(3,"meirin_normal",false);
		// Slot 3 is set to 5, replacing the 7 from before the curtain opened, right before its
		// entrance move of 2.
		script.ScPosition(3, 5f, 0f);
		script.ScSe("tm2_fadeout000");
		script.ScMove(3, 180, 3f, 2f, true);
		script.ScMessageDisplay("サニー", "sanny_normal", "あ？");
		script.ScFaceChange(3,"meirin_doya",true);
		script.ScMessageDisplay("紅美鈴", "meirin_doya",   "ふっふっふ、追いつきましたよ。");
		script.ScMessageDisplay("ルナ", "luna_normal",    "スター、あんたまたサボったでしょ！");
		script.ScMessageDisplay("スター", "star_normal",   "あはは、ごめーん。");
		script.ScMessageDisplay("紅美鈴", "meirin_doya",   "何をごちゃごちゃと、さあ、大人しく私に叩き出されなさい。全く･･････勝手に侵入して");
		// The label strings must match the ScLabel calls below character for character: choice one
		// maps to 1-1, two to 1-2 and three to 1-3.
		script.ScSelect("スター！　任せた！", "1-1", "よし！　逃げるわよ！", "1-2", "中国さん！", "1-3");		//選択肢１、ラベル番号１、選択肢２、ラベル番号２、選択肢３、ラベル番号３の形で入力する


		// This branch keeps the faces already in slots 0 to 3 apart from the meirin_normal swap,
		// and ends at its own ScEnd.
		script.ScLabel("1-1");
		script.ScMessageDisplay("サニー", "sanny_normal", "スター！　任せた！");
		script.ScMessageDisplay("スター", "star_normal", "え？　私っ？");
		script.ScMessageDisplay("ルナ", "luna_normal", "頼んだわ、スター！");
		script.ScMessageDisplay("スター", "star_normal", "なんで私が･･････。えーと、門番さん？");
		script.ScFaceChange(3,"meirin_normal",true);
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "紅美鈴です。");
		script.ScMessageDisplay("スター", "star_normal", "美鈴さん。そもそも私達の侵入を許したのは貴方の昼寝という職務怠慢が原因じゃないかしら？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "ぐ･･････だから、こうして貴方達を捕まえているのです！");
		script.ScMessageDisplay("スター", "star_normal", "なるほど。しかし、知っていますよ。貴方が毎日シエスタと称して昼寝していることを。そんな侵入し放題の警備で門番としての本分を果たすつもりですか？");
		script.ScMessageDisplay("サニー", "sanny_normal", "（何か屁理屈言おうとしてる気がする）");
		script.ScMessageDisplay("ルナ", "luna_normal", "（理屈以下じゃないかしら）");
		script.ScMessageDisplay("スター", "star_normal", "こちらは天狗に頼んで貴方の仕事ぶりを面白おかしく書き立てて貰うことも出来るんですよ～？　そうすると美鈴さんはどうなっちゃいますかね～？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "くっ･･････恫喝とは卑怯な･･････。いや･･････しかし･･････。");
		// This single move passes false, and no move with true follows it before the branch ends,
		// unlike the grouped moves elsewhere in this file.
		script.ScMove(2, 180, 1f, 0.5f, false);
		script.ScMessageDisplay("スター", "star_normal", "さ、今の内に行きましょう。");
		script.ScMessageDisplay("サニー", "sanny_normal", "いいの？");
		script.ScMessageDisplay("スター", "star_normal", "じきに正気に戻って、私達を追いかけて来るわよ");
		script.ScMessageDisplay("サニー", "sanny_normal", "スター、意外とやるわね･･････");
		script.ScCurtainClose("slow");
		script.ScEnd();		//←この記述を忘れると実行が止まりません


		// This branch has two cuts: a chase at the opening background, then a hiding scene after
		// ScCurtainClose.
		script.ScLabel("1-2");
		script.ScMessageDisplay("サニー", "sanny_normal", "よし！　逃げるわよ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "おー！");
		script.ScMessageDisplay("スター", "star_normal", "おー！");
		script.ScSe("tm2_fadeout000");
		script.ScMove(0, 180, 3f, 5f, false);
		script.ScMove(1, 180, 3f, 5f, false);
		script.ScMove(2, 180, 3f, 5f, true);
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "こらぁぁ！　待てぇぇぇ！");
		script.ScSe("tm2_fadeout000");
		script.ScMove(3, 180, 4f, 8f, true);

		// Between close and open, the fairies get their "2" faces. They are placed at 0, -1.2 and
		// -2.4, each 1.2 apart, with 1.5 as the third argument.
		script.ScCurtainClose("fast");
		script.ScFaceChange(0,"sanny_normal2",false);
		script.ScFaceChange(1,"luna_normal2",false);
		script.ScFaceChange(2,"star_normal2",false);
		script.ScPosition(0, 0f, 1.5f);
		script.ScPosition(1, -1.2f, 1.5f);
		script.ScPosition(2, -2.4f, 1.5f);
		script.ScCurtainOpen("fast");
		script.SCCommentDisplay(450, 400, 40, "～数分後");
		// Slot 3 is placed at 4.5 and moved 4.5 at speed 2; its face changes to meirin_naki only
		// after that move.
		script.ScPosition(3, 4.5f, 0f);
		script.ScSe("tm2_fadeout000");
		script.ScMove(3, 180, 2f, 4.5f, true);
		script.ScFaceChange(3,"meirin_naki",true);
		script.ScMessageDisplay("紅美鈴", "meirin_naki", "あの妖精達、角を曲がったら消えちゃった･･････。どうしよう、怒られる･･････。");
		script.ScMessageDisplay("紅美鈴", "meirin_naki", "くっそー。意地でも見つけてやるぅぅぅ！");
		script.ScMove(3, 180, 3f, 7f, true);
		script.ScMessageDisplay("", "", "････････････");
		script.ScMessageDisplay("サニー", "sanny_normal2", "行ったかな？");
		script.ScMessageDisplay("スター", "star_normal2", "行ったわ。もう大丈夫。");
		// Slot 3 is put back at 7 between lines, before it speaks again at 379 and makes its final
		// move of 15 at 388.
		script.ScPosition(3, 7f, 0f);
		script.ScMessageDisplay("ルナ", "luna_normal2", "曲がり角で姿を消して逃げたフリをするなんて、冴えてるわ、サニー！");
		script.ScFaceChange(0,"sanny_doya2",true);
		script.ScMessageDisplay("サニー", "sanny_doya2", "とーぜん！　私はいつも冴えてるのよ！");
		script.ScMessageDisplay("スター", "star_normal2", "･･････あ、戻って来る。");
		script.ScFaceChange(0,"sanny_normal2",true);
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "そっちかぁぁぁ！　気配でわかるぞぉぉぉぉ！");
		script.ScFaceChange(0,"sanny_normal",true);
		script.ScFaceChange(1,"luna_normal",true);
		script.ScFaceChange(2,"star_normal",true);
		script.ScMessageDisplay("サニー", "sanny_normal", "に、逃げろー！");
		script.ScSe("tm2_fadeout000");
		// The three fairy moves pass false. The following slot 3 move, with speed 5 and value 15,
		// is the only one of the four to pass true.
		script.ScMove(0, 180, 4f, 7f, false);
		script.ScMove(1, 180, 4f, 7f, false);
		script.ScMove(2, 180, 4f, 7f, false);
		script.ScMove(3, 180, 5f, 15f, true);

		script.ScCurtainClose("slow");
		script.ScEnd();		//←この記述を忘れると実行が止まりません

		// This branch has two cuts: it ends with a reset of slot 3 and a short closing scene.
		script.ScLabel("1-3");
		script.ScMessageDisplay("サニー", "sanny_normal", "中国さん！");
		script.ScMessageDisplay("中国", "meirin_normal", "中国言うな！");
		script.ScMessageDisplay("サニー", "sanny_normal", "じゃあ、門番さん！");
		script.ScMessageDisplay("中国", "meirin_normal", "紅美鈴よ！");
		script.ScMessageDisplay("サニー", "sanny_normal", "美鈴さん、果たしてここで私達を捕まえても良いのかしら？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "どういうことですか？");
		script.ScMessageDisplay("サニー", "sanny_normal", "ここで私達を捕まえて、外に放り出す。確かに貴方の職業上、それは当然かもしれない。しかし･･････");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "しかし？");
		script.ScMessageDisplay("サニー", "sanny_normal", "私達を追い出した段階でこのゲームは終了。貴方の出番はおろか、吸血鬼やメイドの出番まで削ってしまうのよ！");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "なん･･････ですって･･････");
		script.ScMessageDisplay("サニー", "sanny_normal", "結果的に貴方に出番を削られた鬼上司達が何をするか、貴方なら容易に想像出来ますよね？");
		// Seven moves alternate 180 and 0, each passing true. The fourth values under 180 sum to
		// 0.05+0.1+0.1+0.05 = 0.3, and those under 0 sum to 0.1×3 = 0.3.
		script.ScMove(3, 180, 1f, 0.05f,true);
		script.ScMove(3, 0, 1f, 0.1f,true);
		script.ScMove(3, 180, 1f, 0.1f,true);
		script.ScMove(3, 0, 1f, 0.1f,true);
		script.ScMove(3, 180, 1f, 0.1f,true);
		script.ScMove(3, 0, 1f, 0.1f,true);
		script.ScMove(3, 180, 1f, 0.05f,true);
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "････････････（ガタガタ）");
		// sanny_doya stays in slot 0 for the rest of the branch, and each later Sunny line passes
		// the same key.
		script.ScFaceChange(0,"sanny_doya",true);
		script.ScMessageDisplay("サニー", "sanny_doya", "そういうわけで、私達を先に行かせなさい");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "は、わかりました！");
		script.ScMessageDisplay("サニー", "sanny_doya", "よし、二人とも行くわよ！");
		script.ScSe("tm2_fadeout000");
		script.ScMove(0, 180, 2f, 5f, false);
		script.ScMove(1, 180, 2f, 5f, false);
		script.ScMove(2, 180, 2f, 5f, true);

		script.ScCurtainClose("fast");
		// Only slot 3 is reset. Slots 0 to 2 are repositioned to 0, 2 and -2 for the closing
		// scene.
		script.Reset(3);
		script.ScPosition(1, 2f, 0f);
		script.ScPosition(0, 0f, 0f);
		script.ScPosition(2, -2f, 0f);
		script.ScCurtainOpen("fast");
		// Uses the same coordinates and text as the comment at 362 in the 1-2 branch.
		script.SCCommentDisplay(450, 400, 40, "～数分後");
		script.ScSe("pichu1");
		script.ScMessageDisplay("ルナ", "luna_normal", "おや、遠くから門番さんっぽい悲鳴が");
		script.ScMessageDisplay("サニー", "sanny_doya", "仕事をさぼった罰でも受けているんじゃないの？");

		script.ScCurtainClose("slow");
		script.ScEnd();		//←この記述を忘れると実行が止まりません
	}
}
