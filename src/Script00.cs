/*
 * Plays one stage's opening cutscene. On Start it fetches the AdvScript on the same GameObject and
 * checks that the stage number held here is the active one; if so, it issues a long, fixed list of
 * scenario commands in the order written and then sets runFlg. The list first registers every face
 * key with its resource path. It then plays three curtain-bounded scenes. Characters are addressed
 * by numbered slots, which get faces, positions, moves and message lines.
 */
using UnityEngine;

public class Script00 : MonoBehaviour {

	//--> シナリオ実行用のスクリプト、エフェクト実行用のスクリプト
	private AdvScript		script;

	//--> シナリオ実行用の番号
	private int				scriptStageNo;


	//------------------------------
	//初期化処理
	//------------------------------
	void Start () {

		// Looks up AdvScript on this same GameObject. If none is attached, GetComponent returns
		// null and the next line throws NullReferenceException, so AdvScript is a required
		// companion component.
		script = transform.GetComponent<AdvScript>();

		//デバッグ再生の時
		if(script.DebugNowStageNo == -1)
		{
			// A DebugNowStageNo of -1 lets GameData.StageNo decide. For example, with -1 and
			// GameData.StageNo 0 the scenario runs; with GameData.StageNo 1 it returns here.
			if(GameData.StageNo != scriptStageNo) return;
		}else{
			// Any other DebugNowStageNo overrides the saved stage entirely: a value of 0 plays
			// this scenario whatever GameData.StageNo holds, and a value of 2 skips it even when
			// GameData.StageNo is 0.
			if(script.DebugNowStageNo != scriptStageNo) return;
		}

		//スクリプト処理
		ScriptStart();

		// Reached only after every command has been issued. On either early return above, runFlg
		// is left untouched.
		script.runFlg = true;
	}

	//------------------------------
	//シナリオ
	//------------------------------
	void ScriptStart()
	{
		script.ScCurtainExistOn();			//←幕の始まりを有効にする

		// The first scene's background, all faces and the music are set before the first
		// ScCurtainOpen call below.
		script.ScBackground("bkYoukainoyama");
		// The first argument is the key that ScFaceChange and the second argument of
		// ScMessageDisplay use later, so every key below must be spelled exactly as registered
		// here. All fifteen faces for all three scenes are registered up front, including those
		// first used after the background changes to bkKoumakan.
		script.ScFaceAdd("aya_normal",		"Aya/aya_normal");
		script.ScFaceAdd("aya_smile",		"Aya/aya_smile");
		script.ScFaceAdd("sanny_normal",	"Sanny/sanny_normal");
		script.ScFaceAdd("sanny_doya",		"Sanny/sanny_doya");
		script.ScFaceAdd("luna_normal",		"Luna/luna_normal");
		script.ScFaceAdd("luna_naki",		"Luna/luna_naki");
		script.ScFaceAdd("star_normal",		"Star/star_normal");
		script.ScFaceAdd("remilia_normal",	"Remilia/remilia_normal");
		script.ScFaceAdd("patchouli_normal","Patchouli/patchouli_normal");
		script.ScFaceAdd("remilia_smile",	"Remilia/remilia_smile");
		script.ScFaceAdd("meirin_normal",	"Meirin/meirin_normal");
		script.ScFaceAdd("sakuya_normal",	"Sakuya/sakuya_normal");
		script.ScFaceAdd("sanny_normal2",	"Sanny/sanny_normal2");
		script.ScFaceAdd("luna_normal2",	"Luna/luna_normal2");
		script.ScFaceAdd("star_normal2",	"Star/star_normal2");

		// This is the only ScBgm call in the method, so this track is the one requested for all
		// three scenes.
		script.ScBgm("tw029");

		// Slots 0 to 3 hold the reporter and the three fairies for the first two scenes.
		// ScPosition, ScMove, ScAnimationPlay and Reset below address characters by these same
		// numbers.
		script.ScFaceChange(0,"aya_normal",false);
		script.ScFaceChange(1,"sanny_normal",false);
		script.ScFaceChange(2,"luna_normal",false);
		script.ScFaceChange(3,"star_normal",false);

		// Only slot 0 is positioned before the first curtain opens. Slots 1 to 3 already have
		// faces but get positions only in the second scene.
		script.ScPosition(0, 0f, 0f);
		script.ScCurtainOpen("slow");
		script.ScMessageDisplay("射命丸", "aya_normal", "神は天にいまし、全て世はこともなし。というやつでしょうか。幻想郷では神様が新技術の営業などをしないで大人しいと平和になりますね。");
		script.ScMessageDisplay("射命丸", "aya_normal", "しかし･･････ぶっちゃけネタが無くて困ります。記事のストックがピンチです。");
		script.ScMessageDisplay("射命丸", "aya_normal", "ま、こういう時は、異変に敏感な人間のところにでも行ってみましょうか。");
		script.ScSe("tm2_fadeout000");
		// Preceded by ScSe("tm2_fadeout000"), the sound-then-move pairing used before most moves
		// in this file.
		script.ScMove(0, 180, 2.0f, 5f, true);
		script.ScCurtainClose("fast");

		// The background swap sits between ScCurtainClose and ScCurtainOpen; each scene change in
		// this file makes its changes between those two calls.
		script.ScBackground("bkHakurei");
		script.ScCurtainOpen("fast");
		script.SCCommentDisplay(400, 100, 40, "～博麗神社～");
		// Slot 0 is placed at 4.5 again before its move, so this entrance does not start from
		// wherever the move at the end of the first scene left it.
		script.ScPosition(0, 4.5f, 0f);
		script.ScSe("tm2_fadeout000");
		script.ScMove(0, 180, 2.5f, 4f, true);			//←From、alfa、speed、position、flip
		script.ScMessageDisplay("射命丸", "aya_normal", "むむむ。巫女がいませんね。既に異変を嗅ぎつけて出かけてしまいましたか？　おや、あれは。");

		script.ScCurtainClose("fast");
		// Only slot 0 is reset at this cut. Slots 1 to 3 are first positioned in this scene: slot
		// 1 at 0 before the curtain opens, and slots 2 and 3 at 2 and -2 after Sunny's first line.
		script.Reset(0);	//→全てのアニメーションを停止
		script.ScFaceChange(1,"sanny_doya",false);
		script.ScPosition(0, 6.5f, 0f);
		script.ScPosition(1, 0f, 0f);
		script.ScCurtainOpen("fast");
		script.ScMessageDisplay("サニー", "sanny_doya",   "さあ！　霊夢さんが魔理沙さんと森に出かけている内に仕掛けるわよ！");
		script.ScFaceChange(1,"sanny_normal",true);
		script.ScPosition(2, 2f, 0f);
		script.ScPosition(3, -2f, 0f);
		script.ScMessageDisplay("ルナ", "luna_normal",  "待ってよ、サニー。きゃっ。");
		script.ScSe("ata_a12");
		// The sound, the luna_naki face and the korobu animation on slot 2 are issued in that
		// order, just before the line at 96 that shows the same face.
		script.ScFaceChange(2,"luna_naki",false);
		script.ScAnimationPlay(2, "korobu", true);		//From、name、flip
		script.ScMessageDisplay("ルナ", "luna_naki",    "あっ。");
		script.ScMessageDisplay("スター", "star_normal", "あ、転んだ。大丈夫、ルナ？");
		script.ScMessageDisplay("サニー", "sanny_normal", "二人とも遅いわよ！　今日は神社の酒瓶の中身をルナ特製のキノコ酒に入れ替えるんだから。");
		// ScMessageDisplay takes its own face key, separate from the face set on the slot by
		// ScFaceChange; here both go back to luna_normal together.
		script.ScFaceChange(2,"luna_normal",true);
		script.ScMessageDisplay("ルナ", "luna_normal", "それ、3日前にやって怒り狂った霊夢さんに追いかけられたの忘れたの？");
		script.ScMessageDisplay("サニー", "sanny_normal", "え、ほんと？　じゃあ、私の力で賽銭箱を見えなくして。");
		script.ScMessageDisplay("スター", "star_normal", "それは昨日やってすぐばれた上に、しこたまお仕置きされたじゃないの。");
		script.ScMessageDisplay("サニー", "sanny_normal", "う～･･････。");
		script.ScMessageDisplay("ルナ", "luna_normal", "最近、ちょっとマンネリよね。この神社は訪れる人が殆ど決まっているし。･･････人はあんまり来ないけど。");
		script.ScMessageDisplay("スター", "star_normal", "いたずらしても意外と変化に乏しいのよね。");
		script.ScMessageDisplay("サニー", "sanny_normal", "二人とも何言ってるの！　私達の地道な活動が妖精の地位向上に･･････");
		script.ScMessageDisplay("ルナ", "luna_normal", "それよ！");
		script.ScMessageDisplay("サニー", "sanny_normal", "？");
		script.ScMessageDisplay("スター", "star_normal", "･･････一理あるわね。");
		script.ScMessageDisplay("サニー", "sanny_normal", "じゃあルナは、もっと良い考えでも思いついたの？");
		script.ScMessageDisplay("ルナ", "luna_normal", "思いついていたらとっくに言っているわよ。");
		script.ScMessageDisplay("サニー", "sanny_normal", "むー。");
		script.ScMessageDisplay("射命丸", "aya_normal", "話は聞かせて貰いました！");
		script.ScMessageDisplay("サニー", "sanny_normal", "！？");
		script.ScMessageDisplay("ルナ", "luna_normal", "！？");
		script.ScMessageDisplay("スター", "star_normal", "！？");

		// The three fairies share 180 and 2f but get different fourth values (1.5, 2.0, 1.0). Slot
		// 0 is then placed at 5 and moved 2.5, and only that last call of the group passes true.
		script.ScMove(1, 180, 2f, 1.5f, false);
		script.ScMove(2, 180, 2f, 2.0f, false);
		script.ScMove(3, 180, 2f, 1.0f, false);
		script.ScPosition(0, 5f, 0f);
		script.ScSe("tm2_fadeout000");
		script.ScMove(0, 180, 2f, 2.5f, true);

		script.ScMessageDisplay("サニー", "sanny_normal",   "あんたは、天狗！");
		script.ScMessageDisplay("射命丸", "aya_normal",  "射命丸文と申します");
		script.ScMessageDisplay("ルナ", "luna_normal",     "あ、いつも新聞読んでます。");
		script.ScMessageDisplay("射命丸", "aya_normal",  "おおっ、毎度有り難うございます。今後とも御贔屓に･･････じゃなくて。妖精さん方、色々と言いたい放題でしたねぇ。");
		script.ScMessageDisplay("サニー", "sanny_normal", "そりゃーそうよ。こんな人間の来ない神社でいたずらしても妖精の地位向上にならないんだもん。");
		// aya_smile is swapped in for the single line at 131 and swapped back at 133. The same
		// swap at 163 is not undone before the scene closes.
		script.ScFaceChange(0,"aya_smile",true);
		script.ScMessageDisplay("射命丸", "aya_smile",  "それならば、私から良いご提案があるのですが。");
		script.ScMessageDisplay("サニー", "sanny_normal", "提案？");
		script.ScFaceChange(0,"aya_normal",true);
		script.ScMessageDisplay("射命丸", "aya_normal",  "そうです。");
		script.ScMessageDisplay("サニー", "sanny_normal", "話してみなさいよ。");
		script.ScMessageDisplay("射命丸", "aya_normal",  "なぁに、簡単なことですよ。皆さんがいたずらしたことを、私が新聞記事にするのですよ。");
		script.ScMessageDisplay("サニー", "sanny_normal", "私達のことを記事にしてくれるの！？");
		script.ScMessageDisplay("射命丸", "aya_normal",  "このペンに賭けて約束しましょう。ただし、この神社でやっているような、いつものいたずらでは駄目です。");
		script.ScMessageDisplay("ルナ", "luna_normal",    "わかった。話題性が必要なのね？");
		script.ScMessageDisplay("射命丸", "aya_normal",  "その通りです。記事にするならば、人々の目を引くようなセンセーショナルな出来事でなければいけません。");
		script.ScMessageDisplay("スター", "star_normal",   "せんせーしょなる？");
		script.ScMessageDisplay("射命丸", "aya_normal",  "世間をあっと言わせるようなことです。");
		script.ScMessageDisplay("サニー", "sanny_normal", "なるほど。じゃあ普段しないようなことをしなきゃいけないのね。");
		script.ScMessageDisplay("射命丸", "aya_normal",  "ですです。あの妖精がこんなことを、と読者の皆さんをあっと言わせる記事が欲しいのです。");
		script.ScMessageDisplay("ルナ", "luna_normal",    "意外性は大事よね。");
		script.ScMessageDisplay("サニー", "sanny_normal", "意外性か。私達がどんなことをすれば意外かしら？");
		script.ScMessageDisplay("スター", "star_normal",   "うーん･･････。");
		script.ScMessageDisplay("射命丸", "aya_normal",  "そうですね。例えば、霧の湖のほとりにある紅魔館でいたずらの限りを尽くすとかどうでしょう？");
		script.ScMessageDisplay("サニー", "sanny_normal", "あの屋敷？　いつも思いつきで変なことをやっているところよね。");
		script.ScMessageDisplay("射命丸", "aya_normal",  "神社と違い、あの屋敷で妖精がいたずらをすることは殆どありません。時々変わった催しをする所ではありますが、いたずらで困った、というのは珍しいかと思います。");
		script.ScMessageDisplay("ルナ", "luna_normal",    "妖怪の山とか山の上の神社に行くよりは楽かもね。");
		script.ScMessageDisplay("スター", "star_normal",   "それに、あそこなら何度か入ったことがあるわ。");
		script.ScMessageDisplay("サニー", "sanny_normal", "何度か酷い目に遭ったけど、ちゃんといたずらしたことは無かったような･･････。");
		script.ScMessageDisplay("射命丸", "aya_normal",  "いかがですか？　私の提案は？");
		script.ScMessageDisplay("サニー", "sanny_normal", "･･････むー。");
		script.ScMessageDisplay("ルナ", "luna_normal", "どうするの？");
		script.ScMessageDisplay("スター", "star_normal", "面白そうじゃない？");
		script.ScMessageDisplay("サニー", "sanny_normal",   "･･････乗ったわ！　妖精の地位向上のためにも今からあの屋敷にいたずらをしに行くわよ！");
		script.ScMessageDisplay("射命丸", "aya_normal",  "おお！　有り難うございます！");
		script.ScMessageDisplay("サニー", "sanny_normal", "記者さん、取材ばっちり宜しくね！");
		script.ScMessageDisplay("射命丸", "aya_normal",  "ははーっ。お任せ下さい。");
		script.ScMessageDisplay("サニー", "sanny_normal", "よおし！　行くわよ二人とも！");
		script.ScFaceChange(0,"aya_smile",true);
		script.ScMessageDisplay("射命丸", "aya_smile",   "･･････やれやれ、チョロイもんですね。");

		script.ScCurtainClose("fast");
		// All four slots used in the first two scenes are reset at this cut, before slots 4, 5 and
		// 7 receive the mansion faces.
		script.Reset(0);
		script.Reset(1);
		script.Reset(2);
		script.Reset(3);
		script.ScBackground("bkKoumakan");

		// Slots 4, 5 and 7 are placed at -1, 1 and -3. Slot 6 stays unused until the gate scene at
		// 190 puts meirin_normal in it.
		script.ScFaceChange(4,"remilia_normal",false);
		script.ScFaceChange(5,"patchouli_normal",false);
		script.ScFaceChange(7,"sakuya_normal",false);
		script.ScPosition(4, -1f, 0f);
		script.ScPosition(5, 1f, 0f);
		script.ScPosition(7, -3f, 0f);
		script.ScCurtainOpen("fast");
		script.SCCommentDisplay(450, 100, 40, "～紅魔館～");
		script.ScMessageDisplay("レミリア", "remilia_normal", "パチェ、どうかしら");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "万事滞りなく進んでいるわ。数日後には完成する");
		script.ScFaceChange(4,"remilia_smile",true);
		script.ScMessageDisplay("レミリア", "remilia_smile", "そう。それは楽しみね･･････");
		script.ScCurtainClose("fast");

		// Only the three mansion-interior slots are reset here. Slots 1 to 3 were already reset at
		// 167 and are reused below with new faces.
		script.Reset(4);
		script.Reset(5);
		script.Reset(7);
		script.ScFaceChange(6,"meirin_normal",false);
		script.ScPosition(6, -3f, 0f);
		script.ScCurtainOpen("fast");
		script.SCCommentDisplay(400, 100, 40, "～紅魔館　門前～");
		script.ScMessageDisplay("サニー", "sanny_normal", "いつも通り、門番は昼寝しているわね。");
		script.ScMessageDisplay("ルナ", "luna_normal", "いつも通りね。");
		script.ScMessageDisplay("スター", "star_normal", "いつも通りだわ。");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "クー･･････");
		script.ScMessageDisplay("サニー", "sanny_normal", "じゃ、私が姿を隠すから、ルナは音、スターは警戒をお願い。");
		script.ScMessageDisplay("ルナ", "luna_normal", "はいはい");
		script.ScMessageDisplay("スター", "star_normal", "よし、いきましょうか");
		// The fairies get the "2" face variants. They are placed at 4.5, 5.7 and 6.9, each 1.2
		// apart, with 1.5 as the third argument where the other positions in this scene use 0. All
		// three then move with the same fourth value, 4.5.
		script.ScFaceChange(1,"sanny_normal2",false);
		script.ScFaceChange(2,"luna_normal2",false);
		script.ScFaceChange(3,"star_normal2",false);
		script.ScPosition(1, 4.5f, 1.5f);
		script.ScPosition(2, 5.7f, 1.5f);
		script.ScPosition(3, 6.9f, 1.5f);

		script.ScMove(1, 180, 2f, 4.5f, false);
		script.ScMove(2, 180, 2f, 4.5f, false);
		script.ScMove(3, 180, 2f, 4.5f, true);
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "････････････ん？　何か気配が。あれ、あの辺景色が歪んで見えて･･････って、侵入者かぁ！");
		script.ScSe("se_maoudamashii_retro09");
		// The plain fairy faces return with true as the last argument, unlike the false used when
		// the "2" variants were put in at 201.
		script.ScFaceChange(1,"sanny_normal",true);
		script.ScFaceChange(2,"luna_normal",true);
		script.ScFaceChange(3,"star_normal",true);
		script.ScMessageDisplay("サニー", "sanny_normal", "やばい！　見つかった！　ダッシュよ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "このまま屋敷の中に突入ね！");
		script.ScMessageDisplay("スター", "star_normal", "急げ急げ－！");
		script.ScSe("tm2_fadeout000");
		// The fairies leave with speed 2.5 and fourth value 7, larger than the 4.5 of their
		// entrance. Only slot 3's call passes true.
		script.ScMove(1, 180, 2.5f, 7f, false);
		script.ScMove(2, 180, 2.5f, 7f, false);
		script.ScMove(3, 180, 2.5f, 7f, true);

		script.ScMessageDisplay("紅美鈴", "meirin_normal", "さては妖精ですね！　逃がしませんよぉぉぉ！");
		script.ScSe("tm2_fadeout000");
		// Slot 6 moves only after all three fairy moves and the line at 224 have been issued.
		script.ScMove(6, 180, 2.5f, 2f, true);
		script.ScCurtainClose("slow");


		script.ScEnd();		//←この記述を忘れると実行が止まりません
	}
}
