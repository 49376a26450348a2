/*
 * Runs stage 22 through the AdvScript component on the same GameObject, using the same stage check
 * and start order as Script21. Start compares scriptStageNo with the debug override or
 * GameData.StageNo, and only on a match calls ScriptStart and then sets runFlg. ScriptStart
 * registers eight face keys, puts the three fairy faces in slots 0 to 2 on the left and the
 * remilia face in slot 3 on the right, and plays shared dialogue up to a three-way ScSelect. All
 * three labelled branches are issued in one pass, each closed by ScCurtainClose and ScEnd, and
 * AdvScript picks the branch by label.
 */
using UnityEngine;

public class Script22 : MonoBehaviour {
	/// <summary>
	/// Null until Start assigns it from this GameObject, so ScriptStart depends on that assignment
	/// happening first.
	/// </summary>
	AdvScript script;

	/// <summary>
	/// Compared in Start with DebugNowStageNo when that is not -1, otherwise with GameData.StageNo.
	/// For example, DebugNowStageNo 21 stops this scene even if GameData.StageNo is 22.
	/// </summary>
	int scriptStageNo = 22;

	// Use this for initialization
	void Start () {
		script = transform.GetComponent<AdvScript>();
		if(script.DebugNowStageNo == -1){
			if(GameData.StageNo != scriptStageNo){
				return;
			}
		}else{
			if(script.DebugNowStageNo != scriptStageNo){
				return;
			}
		}
		this.ScriptStart ();
		// Set after ScriptStart returns, so every call of the scene has already been made when
		// runFlg becomes true.
		script.runFlg = true;
	}

	void ScriptStart () {
		script.ScCurtainExistOn();
		script.ScBackground("bkKoumakan2");

		// These keys cover every face used below, including remilia_smile, used only in branch
		// 22-1, and the three normal2 variants, used only in branch 22-2.
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
		script.ScFaceAdd("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd("star_normal", "Star/star_normal");
		script.ScFaceAdd("remilia_normal", "Remilia/remilia_normal");
		script.ScFaceAdd("remilia_smile", "Remilia/remilia_smile");
		script.ScFaceAdd("sanny_normal2", "Sanny/sanny_normal2");
		script.ScFaceAdd("luna_normal2", "Luna/luna_normal2");
		script.ScFaceAdd("star_normal2", "Star/star_normal2");
		script.ScBgm ("tw029");
		script.ScFaceChange(0, "sanny_normal", false);//サニー
		script.ScFaceChange(1, "luna_normal", false);//ルナ
		script.ScFaceChange(2, "star_normal", false);//スター
		script.ScFaceChange(3, "remilia_normal", false);//レミリア

		// The fairy slots start at x -4.5, -5.7 and -6.9, each 1.2 apart, and the moves that
		// follow give all three the same arguments.
		script.ScPosition(0, -4.5f, 0f);//左
		script.ScPosition(1, -5.7f, 0f);//左
		script.ScPosition(2, -6.9f, 0f);//左
		script.ScPosition(3, 4.5f, 0f);//右

		script.ScCurtainOpen("slow");

		script.ScSe("tm2_footstep000");//足音
		script.ScMove(3, 180, 1f, 1.5f, true);

		script.ScMessageDisplay("レミリア", "remilia_normal", "最近、屋敷の中が騒がしいわね。一体どうなってるのかしら");

		script.ScMove(3, 180, 1f, 2f, false);
		script.ScMove(0, 0, 2f, 3.7f, false);
		script.ScMove(1, 0, 2f, 3.7f, false);
		script.ScMove(2, 0, 2f, 3.7f, true);

		script.ScMessageDisplay("レミリア", "remilia_normal", "パチェの作業に支障が出なければ良いのだけれど･･････");

		script.ScMove(0, 180, 3f, 0.1f, false);
		script.ScMove(1, 180, 3f, 0.1f, false);
		script.ScMove(2, 180, 3f, 0.1f, true);

		script.ScSe("ta_ta_pyuun01");//短い電子音「ぴゅーん」
		// The speaker here is a group and the face key is empty; every line spoken by more than
		// one character in this file passes an empty key the same way.
		script.ScMessageDisplay("三妖精", "", "あ？");
		script.ScMessageDisplay("スター", "star_normal", "ままま、不味いわよサニー！　屋敷の主の吸血鬼よコイツ！");

		script.ScMessageDisplay("ルナ", "luna_normal", "お仕置きじゃすまないかも！？");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "お、落ち着いて！　冷静になるのよ！");

		script.ScMessageDisplay("レミリア", "remilia_normal", "貴方たち");

		script.ScSe("ta_ta_pyuun01");//短い電子音「ぴゅーん」
		// Each fairy slot gets one move with 90 as the second argument and then one with 270, the
		// other arguments unchanged; in each set of three only slot 2 passes true.
		script.ScMove(0, 90, 2f, 0.5f, false);
		script.ScMove(1, 90, 2f, 0.5f, false);
		script.ScMove(2, 90, 2f, 0.5f, true);
		script.ScMove(0, 270, 2f, 0.5f, false);
		script.ScMove(1, 270, 2f, 0.5f, false);
		script.ScMove(2, 270, 2f, 0.5f, true);
		script.ScMessageDisplay("三妖精", "", "はいぃっ！");

		script.ScMessageDisplay("レミリア", "remilia_normal", "妖精メイドじゃないわね？　屋敷に何の用かしら");

		script.ScMessageDisplay("サニー", "sanny_normal", "え、えっとー");

		// Each choice text is followed by its label, and '22-1' to '22-3' each have a matching
		// ScLabel call below.
		script.ScSelect ("た、探検です", "22-1", "す、すぐ帰ります", "22-2", "な、なんでもありませんよぅ！　紅い悪魔さん！", "22-3");

		script.ScLabel("22-1");//た、探検です

		script.ScMessageDisplay("サニー", "sanny_normal", "た、探検です！　こんな広いお屋敷、人間の里にもないですし！");

		script.ScMessageDisplay("レミリア", "remilia_normal", "なるほど、探検ね");

		script.ScMessageDisplay("スター", "star_normal", "そうですそうです");

		script.ScMessageDisplay("ルナ", "luna_normal", "ちょっと歩いて満足したら帰ります");

		script.ScMessageDisplay("レミリア", "remilia_normal", "いいのよ、ゆっくりしていっても。ただ･･････");

		script.ScMessageDisplay("サニー", "sanny_normal", "ただ？");

		script.ScMessageDisplay("レミリア", "remilia_normal", "たった今から探検じゃなくて鬼ごっこになるんだけれどね！");

		script.ScMessageDisplay("ルナ", "luna_normal", "えっ？");

		script.ScMessageDisplay("スター", "star_normal", "も、もしかして。鬼に追いかけられる本場の鬼ごっこですか･･････");

		script.ScMessageDisplay("レミリア", "remilia_normal", "そうよ、贅沢でしょう");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "ははは、そうですね、って！　暢気に笑ってる場合じゃないわよ！　逃げるわよ！");
		script.ScMessageDisplay("ルナ、スター", "", "に、逃げろ－！");
		script.ScSe("tm2_fadeout000");//左から外へ
		script.ScMove(0, 180, 3f, 4.5f, false);
		script.ScMove(1, 180, 3f, 4.5f, false);
		script.ScMove(2, 180, 3f, 4.5f, true);
		
		script.ScFaceChange(3, "remilia_smile", true);
		script.ScMessageDisplay("レミリア", "remilia_smile", "待てぇぇ！");
		script.ScSe("tm2_fadeout000");//左から外へ
		script.ScMove(3, 180, 7f, 5.5f, true);

		script.ScCurtainClose("slow");
		script.ScEnd();

		script.ScLabel("22-2");//す、すぐ帰ります
		
		script.ScMessageDisplay("サニー", "sanny_normal", "す、すぐ帰ります");
		
		script.ScMessageDisplay("スター", "star_normal", "ちょっと好奇心で入って来たんですけど");
		
		script.ScMessageDisplay("ルナ", "luna_normal", "すぐ帰りますね");
		
		script.ScMessageDisplay("レミリア", "remilia_normal", "ふーん。ま、帰るならいいけど");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "そ、それじゃ。失礼しましたー");
		script.ScSe("tm2_fadeout000");//左から外へ
		script.ScMove(0, 180, 3f, 4.5f, false);
		script.ScMove(1, 180, 3f, 4.5f, false);
		script.ScMove(2, 180, 3f, 4.5f, true);
		
		// While the curtain is closed, slot 3 is reset and the fairies are regrouped at x 1.4, 0
		// and -1.4 around the centre.
		script.ScCurtainClose("fast");
		script.Reset(3);
		script.ScPosition(1, 1.4f, 0f);
		script.ScPosition(0, 0, 0);
		script.ScPosition(2, -1.4f, 0f);
		script.ScCurtainOpen("fast");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "ふう、怖かった");
		
		script.ScMessageDisplay("ルナ", "luna_normal", "どうする？　ほんとに帰るの？");
		
		script.ScMessageDisplay("スター", "star_normal", "まだ何もしてないよ？");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "しばらくその辺で姿を消して様子を見てましょう");

		script.ScSe("ta_ta_suraido05");//皮肉っぽい声【上左】
		script.ScFaceChange(0, "sanny_normal2", true);
		script.ScFaceChange(1, "luna_normal2", true);
		script.ScFaceChange(2, "star_normal2", true);

		script.ScMessageDisplay("スター", "star_normal", "じゃあ、落ち着いたら悪戯するってことね");
		
		script.ScMessageDisplay("ルナ", "luna_normal", "執念ねぇ･･････");
		// Slot 3 was reset above and is placed again at x 4.5, its opening position, before it
		// moves in.
		script.ScPosition(3, 4.5f, 0f);//右
		script.ScMove(3, 180, 3f, 1.5f, true);

		script.ScMessageDisplay("レミリア", "remilia_normal", "まだ帰ってなかったの？");
		// The three fairy slots change back from the normal2 faces set after the ta_ta_suraido05
		// sound to their normal faces.
		script.ScFaceChange(0, "sanny_normal", true);
		script.ScFaceChange(1, "luna_normal", true);
		script.ScFaceChange(2, "star_normal", true);
		script.ScSe("se_maoudamashii_retro09");
		script.ScMessageDisplay("三妖精", "", "ひぃっ");
		
		script.ScMessageDisplay("レミリア", "remilia_normal", "言っておくけれど、私にはちゃーんと貴方達の姿が見えてるわよ");
		script.ScMessageDisplay("三妖精", "", "し、失礼しましたー！");
		script.ScSe("tm2_fadeout000");//左から外へ
		script.ScMove(0, 180, 3.5f, 6f, false);
		script.ScMove(1, 180, 3.5f, 6f, false);
		script.ScMove(2, 180, 3.5f, 6f, true);
		
		script.ScMessageDisplay("レミリア", "remilia_normal", "脅かしすぎたかしら？　あんなに怯えられると次も遊べるか心配だわ");

		script.ScCurtainClose("slow");
		script.ScEnd();

		script.ScLabel("22-3");//な、なんでもありませんよぅ！
		
		script.ScMessageDisplay("サニー", "sanny_normal", "な、なんでもありませんよぅ！　紅い悪魔さん！");
		
		script.ScMessageDisplay("レミリア", "remilia_normal", "何の用件も無いのに私の屋敷に入ってきたということ？");
		
		script.ScMessageDisplay("ルナ", "luna_normal", "そ、そりゃあ噂に名高いレミリア・スカーレット様を一目見るために来たに決まってるじゃないですか！");

		script.ScMessageDisplay("スター", "star_normal", "そうそう！　紅い悪魔の異名を持ち運命を自在に操る高貴なる悪魔ですもんね！");
		
		script.ScMessageDisplay("レミリア", "remilia_normal", "･･････貴方達");
		
		script.ScMessageDisplay("三妖精", "", "はいっ");
		
		script.ScMessageDisplay("レミリア", "remilia_normal", "･･････よくわかってるじゃない！");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "はい？　あ、いえいえ。もちろんですとも！");
		
		script.ScMessageDisplay("レミリア", "remilia_normal", "最近私の扱いがぞんざいだと思っていたけれど、気のせいだったようね！");
		
		script.ScMessageDisplay("ルナ", "luna_normal", "仰るとおりでございます！");
		
		script.ScMessageDisplay("レミリア", "remilia_normal", "なんか気分いいからあんた達見逃してあげるわー！");
		
		script.ScMessageDisplay("スター", "star_normal", "なんという労りと慈しみ･･････ッ！");
		
		script.ScMessageDisplay("レミリア", "remilia_normal", "じゃーねー！");

		script.ScSe("tm2_footstep000");//足音
		// Every earlier move of slot 3 in this file passes 180 as the second argument; this one
		// passes 0.
		script.ScMove(3, 0, 2.5f, 4.5f, true);
		
		script.ScMessageDisplay("サニー", "sanny_normal", "･･････ふぅ");
		
		script.ScMessageDisplay("ルナ", "luna_normal", "助かったわ･･････");
		
		script.ScMessageDisplay("スター", "star_normal", "紅魔館･･････恐ろしい所ね･･････");

		// Like the other two branches, 22-3 ends with ScCurtainClose and ScEnd, and as the last
		// label nothing follows it.
		script.ScCurtainClose("slow");
		script.ScEnd();
	}
}
