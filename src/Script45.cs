/*
 * Drives one stage's branching dialogue scene through the AdvScript component on the same
 * GameObject. Start uses the stage numbers to decide whether this stage is current. If it is,
 * ScriptStart issues every call of the scene in one straight pass, and runFlg is set only after
 * that. The pass sets the background, registers face keys and fills slots, then plays a shared
 * opening and offers three choices through ScSelect. Three labelled sections follow, each
 * finishing with ScEnd. The face keys and numbered slots are the state that every later call
 * relies on.
 */
using UnityEngine;

public class Script45 : MonoBehaviour {
	
	//スクリプトで使用
	private AdvScript script;
	
	/// <summary>
	/// Stage number this component responds to; Start compares it with the debug override or, when
	/// there is none, with GameData.StageNo.
	/// </summary>
	private int scriptStageNo = 45;
	
	/// <summary>
	/// An AdvScript must sit on this GameObject: if GetComponent finds none, reading
	/// DebugNowStageNo below throws before anything is issued.
	/// </summary>
	void Start () {
		//スクリプトで使うメソッドがあるので取得しておく
		script = transform.GetComponent<AdvScript> ();
		
		//Debug
		if(script.DebugNowStageNo == -1){
			// A DebugNowStageNo of -1 lets the game's own stage decide: with GameData.StageNo 44
			// this returns and nothing is issued, with 45 the scene starts.
			if(GameData.StageNo != scriptStageNo){
				return;
			}
		} else if(script.DebugNowStageNo != scriptStageNo){
			// Any other override wins over GameData.StageNo: an override of 45 starts this scene
			// whatever stage the game is on, while 46 blocks it even when GameData.StageNo is 45.
			return;
		}
		
		//開始
		ScriptStart ();
		// Set only after ScriptStart has issued the complete sequence, all three branches
		// included; the early returns leave it as this class found it.
		script.runFlg = true;
	}

	/// <summary>
	/// Has no branching of its own: the three sections after ScSelect, and the calls after each
	/// ScEnd, are all executed here one after another.
	/// </summary>
	private void ScriptStart(){
		//ここにスクリプトを書く
		script.ScCurtainExistOn ();
		script.ScBackground ("bkKoumakan2");
		
		//顔グラ登録
		script.ScFaceAdd ("sanny_normal",		"Sanny/sanny_normal");
		script.ScFaceAdd ("luna_normal",		"Luna/luna_normal");
		script.ScFaceAdd ("luna_naki",			"Luna/luna_naki");
		script.ScFaceAdd ("star_normal",		"Star/star_normal");
		script.ScFaceAdd ("koakuma_normal",		"Koakuma/koakuma_normal");
		script.ScFaceAdd ("sakuya_normal",		"Sakuya/sakuya_normal");
		script.ScFaceAdd ("meirin_normal",		"Meirin/meirin_normal");
		// Registered with the others although slot 6 takes this key only inside the 45-3 section,
		// so the key already exists when that section's ScFaceChange runs.
		script.ScFaceAdd ("faceFrandre",		"faceFrandre");
		
		//BGM
		script.ScBgm("tw029");
		
		//スロット位置に顔グラを設定する。
		script.ScFaceChange(0, "sanny_normal", false);
		script.ScFaceChange(1, "luna_normal", false);
		script.ScFaceChange(2, "star_normal", false);
		script.ScFaceChange(3, "sakuya_normal", false);
		script.ScFaceChange(4, "meirin_normal", false);
		script.ScFaceChange(5, "koakuma_normal", false);
		
		//三妖精の位置初期化
		script.ScPosition(0, -1.0f, 0.7f);
		script.ScPosition(1, -1.0f, 1.8f);
		script.ScPosition(2, -1.0f, -0.4f);
		
		//カーテンオープン
		script.ScCurtainOpen("slow");
		
		//三妖精移動
		script.ScMove(0, 180, 2f, 2f, false);
		script.ScMove(1, 180, 2f, 2f, false);
		// In every group of ScMove calls in this file the earlier calls pass false and only the
		// last passes true, as slot 2 does here.
		script.ScMove(2, 180, 2f, 2f, true);
		
		script.ScMessageDisplay("三妖精", "", "こ、来ないでぇぇぇぇ！");
		
		script.ScPosition(3, 4.5f, 0.0f);
		// Slot 3 is placed at 4.5, 0.0 just before its move; slots 4 and 5 below follow the same
		// place-then-move order.
		script.ScMove(3, 180, 3.5f, 1.5f, true);
		
		script.ScMessageDisplay("咲夜", "sakuya_normal", "美鈴！　小悪魔！　このまま妖精達を追い込むのよ！　地の果てまでね！");

		script.ScPosition(4, 4.5f, 0.0f);
		script.ScPosition(5, 4.5f, 1.5f);

		script.ScSe("tm2_fadeout000");
		script.ScMove(4, 180, 3.5f, 3f, false);
		script.ScMove(5, 180, 3.5f, 3f, true);
		
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "は、はい！");
		
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "わかりましたー！");
		
		script.ScMessageDisplay("三妖精", "", "もう許してくださぁぁぁい！");
		
		script.ScMessageDisplay("咲夜", "sakuya_normal", "絶対に許しません！　絶対に！");
		
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "･･････何であんなに怒ってるんですか？");
		
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "何でも咲夜様の部屋に侵入した上に、お嬢様の頼まれ物に悪戯したとか");
		
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "あー、それはあの妖精達、ただじゃすみませんね");
		
		script.ScMessageDisplay("咲夜", "sakuya_normal", "うふふ。怒りで手が震えてナイフがいけない所に飛んでいきそうですわ");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "どどど、どうしよう！　凄い怒ってるー！"); 
		
		script.ScMessageDisplay("ルナ", "luna_normal", "だから私はやめとけっていったのよ！"); 
		
		script.ScMessageDisplay("スター", "star_normal", "あのメイド、冗談が通じない所があるわねー"); 
		
		script.ScMessageDisplay("サニー", "sanny_normal", "とにかく、このままじゃ捕まって酷い目に遭うわ･･････");
		
		// Each option text is followed by its label string, and each of those three strings is
		// repeated in exactly one ScLabel call below, so a label renamed here must be renamed
		// there too.
		script.ScSelect("別々に逃げるわよ！", "45-1", 
						"そこの部屋に逃げ込もう！", "45-2",
						"！？　こっちに道が！", "45-3");

		
		//別々に逃げるわよ！
		script.ScLabel("45-1");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "べ、別々に逃げるわよ！");
		
		script.ScMessageDisplay("ルナ", "luna_normal", "そんな！　危険じゃない？");
		
		script.ScMessageDisplay("スター", "star_normal", "でも、全員まとめてあのメイドに捕まるよりマシかもっ！？");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "おっと！　ちょうど分かれ道、ばらばらに逃げるわよ！");
		
		script.ScMessageDisplay("スター", "star_normal", "わかったわ！　じゃ、私はこっちね！");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "無事でね、スター！");
		
		script.ScMessageDisplay("ルナ", "luna_normal", "じゃあ、私はあっちで");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "頑張ってね、ルナ！");

		script.ScSe("tm2_fadeout000");
		script.ScMove(0, 180, 3.5f, 2f, false);
		script.ScMove(2, 270, 3.5f, 4f, true);

		script.ScMessageDisplay("ルナ", "luna_normal", "大丈夫！　簡単にはつかまら･･･");

		script.ScSe("ata_a12");
		// Only slots 0 and 2 moved above, so slot 1 is the one whose face changes to the crying
		// key registered earlier; the next line from this speaker passes the same key.
		script.ScFaceChange(1, "luna_naki", false);
		script.ScAnimationPlay(1, "korobu", false);

		script.ScMessageDisplay("ルナ", "luna_naki", "･きゃあ！");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "あ、一匹転びましたー");
		
		script.ScMessageDisplay("咲夜", "sakuya_normal", "確保よ！　美鈴！！");
		
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "はいっ！");
		
		script.ScSe("tm2_fadeout000");
		script.ScMove(4, 180, 3.5f, 2f, false);
		script.ScMove(5, 180, 3.5f, 2f, true);
		
		script.ScMessageDisplay("サニー", "sanny_normal", "ルナ、貴方の犠牲は無駄にしないわ･･････ッ！");

		script.ScCurtainClose("slow");
		// The first branch ends here, but this method carries on and issues the 45-2 and 45-3
		// sections in the same pass.
		script.ScEnd();
	
		//そこの部屋に逃げ込もう！
		script.ScLabel("45-2");
		script.ScMessageDisplay("サニー", "sanny_normal", "そこの部屋に逃げ込もう！");
		script.ScMessageDisplay("ルナ", "luna_normal", "わかった！");
		script.ScMessageDisplay("スター", "star_normal", "入ったら姿を隠すのお願いね！");
		script.ScSe("tm2_fadeout000");
		script.ScMove(0, 180, 3.5f, 2f, false);
		script.ScMove(1, 180, 3.5f, 2f, false);
		script.ScMove(2, 180, 3.5f, 2f, true);
		
		script.ScMessageDisplay("咲夜", "sakuya_normal", "ッ！？　部屋に逃げ込んで姿を隠すつもりね！");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "そうはいきません！");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "あっ。あの部屋は！　お二人とも！　止まって下さい！");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "どうしたの？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "あの部屋になにかあるのですか？");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "多分、すぐにわかります");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "？");
		script.ScMessageDisplay("サニー", "sanny_normal", "ぎゃああ！　目が！　目がぁぁ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "な、なんか動けないんですけどー！");
		script.ScMessageDisplay("スター", "star_normal", "部屋中生き物の反応だらけで怖くて動けないー！");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "あそこ、パチュリー様が妖精対策に作ったトラップ部屋なんです･･････");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "そ、そんなものが･･･");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "よし。しばらくあの部屋を楽しんで頂いてから回収しましょう");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "回収した後はどうするんです？");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "その質問に答える必要はあるのかしら？");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "こ、こわい･･････");

		script.ScCurtainClose("slow");
		script.ScEnd();

		//こっちに道が！
		script.ScLabel("45-3");
		script.ScMessageDisplay("サニー", "sanny_normal", "･･････！？　　こっちに道が！");
		script.ScMessageDisplay("ルナ", "luna_normal", "ほんとだ！");
		script.ScMessageDisplay("スター", "star_normal", "凄いわサニー！");
		script.ScMessageDisplay("サニー", "sanny_normal", "逃げ込むわよ！");
		
		script.ScSe("tm2_fadeout000");
		script.ScMove(0, 180, 3.5f, 2f, false);
		script.ScMove(1, 180, 3.5f, 2f, false);
		script.ScMove(2, 180, 3.5f, 2f, true);
		script.ScCurtainClose("fast");

		// While the curtain is closed the trio is laid out in a row at x 0, -1.2 and -2.4, and
		// slots 3 to 5 are reset before it reopens; the same close, rearrange, reopen order recurs
		// at the end of this branch.
		script.ScPosition(0, 0.0f, 0.0f);
		script.ScPosition(1, -1.2f, 0.0f);
		script.ScPosition(2, -2.4f, 0.0f);
		script.Reset(3);
		script.Reset(4);
		script.Reset(5);
		script.ScCurtainOpen("fast");
		
		
		script.ScMessageDisplay("サニー", "sanny_normal", "ふぅ、逃げ切ったわ");
		script.ScMessageDisplay("ルナ", "luna_normal", "危ない所だったわね");
		script.ScMessageDisplay("スター", "star_normal", "でも、ここどこかしら？　初めて入るところね");
		script.ScMessageDisplay("サニー", "sanny_normal", "この屋敷は結構探検したと思うんだけど、まだ見たことのない所があるのね");
		
		// Slot 6 gets its face and starting point only in this branch, and the music switches away
		// from the opening track just before its entrance move.
		script.ScFaceChange(6, "faceFrandre", false);
		script.ScPosition(6, 4.5f, 0.0f);
		script.ScBgm("owen");
		script.ScSe("tm2_fadeout000");
		script.ScMove(6, 180, 4f, 2f, true);
		
		script.ScMessageDisplay("フラン", "faceFrandre", "私の領域へよおこそ");

		script.ScMessageDisplay("三妖精", "", "ひぃぃっ！");

		script.ScMessageDisplay("サニー", "sanny_normal", "フ、フランドール・スカーレット！");
		script.ScMessageDisplay("ルナ", "luna_normal", "な、なぜここに！");

		script.ScMessageDisplay("フラン", "faceFrandre", "この辺は私が歩いて良い場所だから");
		
		script.ScMessageDisplay("スター", "star_normal", "だ、だからって無茶よ！　だって･･････");
			
		script.ScMessageDisplay("サニー", "sanny_normal", "だって、貴方！　顔グラ一枚しか無いじゃない！");
		
		script.ScMessageDisplay("フラン", "faceFrandre", "わかってる！　そんなことはわかってるの！");
		
		script.ScMessageDisplay("フラン", "faceFrandre", "でも、誰も相手してくれなくて寂しかったの･･････");
		
		script.ScMessageDisplay("ルナ", "luna_normal", "フランさん･･････");
		
		script.ScMessageDisplay("フラン", "faceFrandre", "しばらく遊んでくれたら、匿ってあげるよ？");
			
		script.ScMessageDisplay("スター", "star_normal", "願ってもない提案ですが、どんな遊びを？");
		 
		script.ScMessageDisplay("フラン", "faceFrandre", "色んなゲーム。ボードゲームとか･･････");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "遊び相手もいないのに、複数で遊ぶゲームがこんなに･･････");
		
		script.ScMessageDisplay("ルナ", "luna_normal", "なんだか優しい気持ちになってきたわ");
		
		script.ScMessageDisplay("スター", "star_normal", "一緒に遊びましょう！　フランドールさん！");


		script.ScCurtainClose("fast");
		// Slots 0, 1, 2 and 6 are reset here; together with the resets of 3 to 5 earlier, this
		// covers every slot this branch used before the closing text.
		script.Reset(0);
		script.Reset(1);
		script.Reset(2);
		script.Reset(6);

		script.ScCurtainOpen("fast");
		script.SCCommentDisplay(200,100,40,"～その後、普通に遊んで帰ることができました～");
		script.ScCurtainClose("slow");
		script.ScEnd();
		
	}
}
