/*
 * Plays stage 47's scripted scene through the AdvScript component on the same GameObject. Start
 * first decides whether this stage should run by comparing scriptStageNo with either
 * GameData.StageNo or DebugNowStageNo, and returns early without setting runFlg when they differ.
 * When the check passes, ScriptStart makes one straight run of AdvScript calls: it sets up the
 * background, faces, music and slots, then makes a three-way ScSelect, then gives three labelled
 * branches that each close the curtain slowly and call ScEnd. Only after that run returns is
 * runFlg set to true.
 */
using UnityEngine;

public class Script47 : MonoBehaviour {

	//使用するスクリプト
	// - - - - - - - - - -
	AdvScript script;
	
	//MapManagerで使用するスクリプト番号
	// - - - - - - - - - - - - - - - - -
	int scriptStageNo = 47;
	
	//Start
	// - - -

	void Start () 
	{
		//使用するスクリプト
		script = transform.GetComponent<AdvScript>();

		//デバック中以外は、自身のStageNoと違うならスルー
		// - - - - - - - - - - - - - - - - - - - - - - - -
		if( script.DebugNowStageNo == -1 )
		{
			// A DebugNowStageNo of -1 chooses the normal path, where the game's current stage
			// decides: GameData.StageNo 47 runs this scene, and 48 returns here.
			if( GameData.StageNo != scriptStageNo )
			{
				return;
			}
		}
		//MapManagerで呼び出されたかをチェックする
		// - - - - - - - - - - - - - - - - - - - - - -
		else if( script.DebugNowStageNo != scriptStageNo )
		{
			// With any other DebugNowStageNo, the debug value alone decides. A value of 47 runs
			// the scene even when GameData.StageNo differs, and any other value returns.
			return;
		}

		//ここからスクリプト
		// - - - - - - - - -
		ScriptStart();

		//スクリプト終了処理
		script.runFlg = true;
	}

	//スクリプト
	// - - - - - -
	void ScriptStart()
	{
		//開始
		script.ScCurtainExistOn();
		// Every face key later given to ScFaceChange or ScMessageDisplay is registered below,
		// paired with a path under the character's folder, so these key strings must match the
		// later ones exactly.
		script.ScBackground("bkKoumakan2");
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal" );
		script.ScFaceAdd("sanny_yarare", "Sanny/sanny_yarare" );
		script.ScFaceAdd("luna_normal", "Luna/luna_normal" );
		script.ScFaceAdd("luna_yarare", "Luna/luna_yarare" );
		script.ScFaceAdd("star_normal", "Star/star_normal" );
		script.ScFaceAdd("star_yarare", "Star/star_yarare" );
		script.ScFaceAdd("koakuma_normal", "Koakuma/koakuma_normal" );
		script.ScFaceAdd("meirin_normal", "Meirin/meirin_normal" );
		script.ScFaceAdd("remilia_normal", "Remilia/remilia_normal" );
		script.ScBgm("tw029");
		// The first argument is a slot index from 0 to 5, and ScPosition, ScMove and later
		// ScFaceChange calls reach the same character through it. Slot 5 gets remilia here but is
		// positioned only just before her first line.
		script.ScFaceChange(0,"sanny_normal",false);
		script.ScFaceChange(1,"luna_normal",false);
		script.ScFaceChange(2,"star_normal",false);
		script.ScFaceChange(3,"meirin_normal",false);
		script.ScFaceChange(4,"koakuma_normal",false);
		script.ScFaceChange(5,"remilia_normal",false);
		// Slots 0 to 4 start with second arguments -4.5, -5.7, -6.9, -9.0 and -10.2. These are
		// steps of 1.2 within each group, with a gap of 2.1 between slots 0–2 and slots 3–4.
		script.ScPosition( 0, -4.5f, 0f );
		script.ScPosition( 1, -5.7f, 0f );
		script.ScPosition( 2, -6.9f, 0f );
		script.ScPosition( 3, -9.0f, 0f );
		script.ScPosition( 4, -10.2f, 0f );
		script.ScCurtainOpen("slow");
		script.ScSe("tm2_fadeout000");
		// All five slots get the same ScMove arguments, so the row keeps its spacing. Only the
		// last call of each ScMove group in this file passes true.
		script.ScMove(0, 0, 3f, 7.5f, false );
		script.ScMove(1, 0, 3f, 7.5f, false );
		script.ScMove(2, 0, 3f, 7.5f, false );
		script.ScMove(3, 0, 3f, 7.5f, false );
		script.ScMove(4, 0, 3f, 7.5f, true );
		script.ScMessageDisplay("紅美鈴","meirin_normal", "ついに追い詰めましたよ！");
		script.ScMessageDisplay("小悪魔","koakuma_normal", "今回は逃がさない。いえ、逃がせませんよ～");
		script.ScMessageDisplay("サニー","sanny_normal", "な、なんで今回に限ってこんなに頑張るのよ！");
		script.ScMessageDisplay("スター","star_normal", "逃げても逃げても追いかけてきて！");
		script.ScMessageDisplay("小悪魔","koakuma_normal", "それは簡単なことです");
		script.ScSe("tm2_fadeout000");
		// Slot 5 is placed only now, with a third argument of 1.5 where the row uses 0, right
		// before its single move and first message.
		script.ScPosition( 5, -4.5f, 1.5f );
		script.ScMove(5, 0, 4f, 3f, true );
		script.ScMessageDisplay("レミリア","remilia_normal", "私が見ているからよ");
		script.ScSe("ta_ta_pyuun01");
		script.ScMessageDisplay("三妖精","", "げぇっ！！　吸血鬼！！！");
		script.ScMessageDisplay("レミリア","remilia_normal", "どんな反応よ･･････");
		script.ScMessageDisplay("紅美鈴","meirin_normal", "お嬢様が見ている以上！　ヘマは出来ないのです！！");
		script.ScMessageDisplay("小悪魔","koakuma_normal", "その通りです！");
		script.ScMessageDisplay("レミリア","remilia_normal", "普段からこのくらい頑張ってくれると咲夜が楽を出来そうなものね");
		script.ScMessageDisplay("サニー","sanny_normal", "ぐぬぬぅ･･････");
		// ScSelect takes option text and label in pairs, and "47-1", "47-2" and "47-3" must match
		// the ScLabel calls below exactly. Each branch repeats its option text as its first
		// message, under slot 0's face key.
		script.ScSelect("そうだっ！　美鈴さん、こっちに来ませんか？","47-1","く、やはりここは逃げ･･････","47-2", "決着をつけましょう！　土下座マイスター！","47-3");

		script.ScLabel("47-1");
		script.ScMessageDisplay("サニー","sanny_normal", "そうだっ！　美鈴さん、こっちに来ませんか？");
		script.ScMessageDisplay("紅美鈴","meirin_normal", "はあ？　いきなり何を言っているんですか？");
		script.ScMessageDisplay("ルナ","luna_normal", "これはッ！？");
		script.ScMessageDisplay("スター","star_normal", "勧誘ねッ！？");
		script.ScMessageDisplay("サニー","sanny_normal", "聞けば、紅魔館の職場環境は最悪。パワハラ残業休日出勤当たり前と言っていたじゃないですか！");
		script.ScMessageDisplay("レミリア","remilia_normal", "･･････ほう");
		script.ScMessageDisplay("ルナ","luna_normal", "でも、妖精側に来れば昼寝し放題ののんびりライフですよ！");
		script.ScMessageDisplay("スター","star_normal", "少なくともパワハラはないわ！");
		script.ScMessageDisplay("紅美鈴","meirin_normal", "･･････ひ、昼寝ですか･･････それは･･････");
		script.ScMessageDisplay("小悪魔","koakuma_normal", "ちょ、美鈴さ～ん");
		script.ScMessageDisplay("サニー","sanny_normal", "どうですか、この提案！");
		script.ScMessageDisplay("紅美鈴","meirin_normal", "うーん、しかし･･････");
		script.ScMessageDisplay("レミリア","remilia_normal", "つーか美鈴。貴方、妖精やって、どう食べていくつもり？　私は別にいいけど");
		script.ScMessageDisplay("紅美鈴","meirin_normal", "はっ！　･･････危うく甘言に乗せられるところでした！");
		script.ScMessageDisplay("サニー","sanny_normal", "チッ");
		script.ScMessageDisplay("紅美鈴","meirin_normal", "見くびってもらっては困ります！　私は紅美鈴！　色鮮やかにして虹色なる紅魔館の門番です！");
		// Slots 0 to 2 move together three times with the same arguments while slot 3 speaks,
		// keeping their spacing. The last group uses 1f instead of 1.5f.
		script.ScMove(0, 0, 2f, 1.5f, false );
		script.ScMove(1, 0, 2f, 1.5f, false );
		script.ScMove(2, 0, 2f, 1.5f, true );
		script.ScMessageDisplay("紅美鈴","meirin_normal", "私の主人はこの屋敷の主の他に無く、私が仕えるべき場所もここにしかないのです！");
		script.ScMove(0, 0, 2f, 1.5f, false );
		script.ScMove(1, 0, 2f, 1.5f, false );
		script.ScMove(2, 0, 2f, 1.5f, true );
		script.ScMessageDisplay("小悪魔","koakuma_normal", "おおっ、美鈴さん割とかっこいいです！");
		script.ScMove(0, 0, 2f, 1f, false );
		script.ScMove(1, 0, 2f, 1f, false );
		script.ScMove(2, 0, 2f, 1f, true );
		script.ScMessageDisplay("紅美鈴","meirin_normal", "さあ！　そうとわかったらかかって･･････あれいない？");
		script.ScMessageDisplay("レミリア","remilia_normal", "あんたの口上の途中で逃げていったわよ");
		script.ScMessageDisplay("紅美鈴","meirin_normal", "そ、そんな･･････");
		script.ScMessageDisplay("レミリア","remilia_normal", "これはお仕置きね。咲夜ーどこー");
		script.ScCurtainClose("slow");
		script.ScEnd();


		// In the second branch, slots 3 and 4 move, then ScAttack plays between two sound effects.
		// After that, slots 0–2 switch to their yarare faces, this time passing true.
		script.ScLabel("47-2");
		script.ScMessageDisplay("サニー","sanny_normal", "く、やはりここは逃げ･･････");
		script.ScMessageDisplay("レミリア","remilia_normal", "遅いっ！　美鈴、小悪魔！　やりなさい！");
		script.ScMessageDisplay("紅美鈴","meirin_normal", "はい！");
		script.ScMessageDisplay("小悪魔","koakuma_normal", "はいさ！");
		script.ScSe("tm2_fadeout000");
		script.ScMove(3, 0, 3f, 1f, false);
		script.ScMove(4, 0, 3f, 1f, true);
		script.ScMessageDisplay("ルナ","luna_normal", "うそお！");
		script.ScMessageDisplay("スター","star_normal", "今までに見たことがないくらいの動き！");
		script.ScMessageDisplay("紅美鈴、小悪魔","", "覚悟！");
		script.ScMessageDisplay("三妖精","", "きゃあああ！");
		script.ScSe("mu_A5_03082");
		script.ScAttack();
		script.ScSe("pichu1");
		script.ScFaceChange(0,"sanny_yarare",true);
		script.ScFaceChange(1,"luna_yarare",true);
		script.ScFaceChange(2,"star_yarare",true);
		script.ScMessageDisplay("紅美鈴","meirin_normal", "や、やりましたー！");
		script.ScMessageDisplay("小悪魔","koakuma_normal", "やりましたね！");
		script.ScMessageDisplay("レミリア","remilia_normal", "ま、二人とも、普段からこのくらい頼むわよ");
		script.ScMessageDisplay("紅美鈴、小悪魔","", "は、はい～");
		script.ScCurtainClose("slow");
		script.ScEnd();
		

		// In the third branch, ScTimeLine(3f) follows the digging sound. Only slot 0 moves, with
		// 270 as its second argument, while every other ScMove in this file uses 0.
		script.ScLabel("47-3");
		script.ScMessageDisplay("サニー","sanny_normal", "決着をつけましょう！　土下座マイスター！");
		script.ScMessageDisplay("紅美鈴","meirin_normal", "なるほど。お嬢様の見ている前で決着をつけようと言うのですか！");
		script.ScMessageDisplay("レミリア","remilia_normal", "ついに最後の戦いが始まるのね･･････");
		script.ScMessageDisplay("紅美鈴","meirin_normal", "受けて立ちます！");
		script.ScMessageDisplay("ルナ","luna_normal", "よし、必死に特訓したこれを使うよ！");
		script.ScMessageDisplay("小悪魔","koakuma_normal", "スコップ？");
		script.ScMessageDisplay("スター","star_normal", "よし、やってやるわ！");
		script.ScMessageDisplay("","", "ざくざくざく！");
		script.ScSe("sei_ge_zaku01");
		script.ScTimeLine(3f);
		script.ScMessageDisplay("紅美鈴","meirin_normal", "いったい何を？");
		script.ScMessageDisplay("ルナ","luna_normal", "オーケー、穴が出来た！");
		script.ScMessageDisplay("スター","star_normal", "今よ！　サニー！");
		script.ScMove( 0, 270, 1f, 0.7f, true);
		script.ScSe("mu_A5_03082");
		script.ScMessageDisplay("サニー","sanny_normal", "よおおし！　土下座！　申し訳ありませんでしたぁっ！");
		script.ScMessageDisplay("レミリア","remilia_normal", "穴の中で土下座って、何がしたいんだか");
		script.ScMessageDisplay("小悪魔","koakuma_normal", "ですねー。って、あれ、紅美鈴さん？");
		script.ScMessageDisplay("紅美鈴","meirin_normal", "ま、まさか。この土下座は･･････ッ！");
		script.ScMessageDisplay("サニー","sanny_normal", "気づいたようね、土下座マイスター！");
		script.ScMessageDisplay("ルナ","luna_normal", "そう！　土の下に座すると書いて土下座！");
		script.ScMessageDisplay("スター","star_normal", "地面の中でするこの土下座こそが原点にして王道だと私達は悟ったのよ！");
		script.ScMessageDisplay("紅美鈴","meirin_normal", "な、なんという真理ッ！　このような実直な土下座を前にしては私の技など児戯に等しい･･････っ");
		script.ScMessageDisplay("レミリア","remilia_normal", "あ、負けた");
		script.ScMessageDisplay("小悪魔","koakuma_normal", "おしおき確定ですね～");
		script.ScMessageDisplay("サニー","sanny_normal", "どうやら、今回は私達の勝利のようね");
		script.ScMessageDisplay("紅美鈴","meirin_normal", "おみそれしました");
		script.ScMessageDisplay("ルナ","luna_normal", "気を落とすことはないわ");
		script.ScMessageDisplay("スター","star_normal", "そうよ。貴方の土下座だってそれはそれは素晴らしい物");
		script.ScMessageDisplay("サニー","sanny_normal", "私達はまだ登り始めたばかりなのよ！　この土下座坂をね！");
		// This branch alone shows a closing text through SCCommentDisplay, with the numeric
		// arguments 470, 520 and 40, before the curtain closes.
		script.SCCommentDisplay(470, 520, 40,  "～完～" );
		script.ScCurtainClose("slow");
		script.ScEnd();

	}
}
