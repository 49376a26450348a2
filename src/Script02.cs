/*
 * Plays one branching dialogue scene, but only when the active stage number is 2; otherwise the
 * component does nothing. Start finds the AdvScript component on the same object and decides from
 * its stage values whether to continue. ScriptStart then issues the whole scene as one flat series
 * of AdvScript calls: setup, opening dialogue, a three-way ScSelect, and three labelled branches
 * that each end with ScEnd. runFlg is set only after every call has been issued.
 */
using UnityEngine;

public class Script02 : MonoBehaviour
{
	/// <summary>
	/// AdvScript component on this object. Every scene command goes through it, and Start must
	/// assign it before ScriptStart runs.
	/// </summary>
	private AdvScript script;
	/// <summary>
	/// Stage this scene belongs to. It is compared with either the debug stage or GameData.StageNo,
	/// so the other ScriptNN components on the object return early and only the matching one runs.
	/// </summary>
	private int scriptStageNo = 2;
	
	/// <summary>
	/// Picks which stage number to trust. With DebugNowStageNo at -1, GameData.StageNo decides: 2
	/// runs the scene, 3 returns. With DebugNowStageNo at 4, the scene returns whatever GameData
	/// holds.
	/// </summary>
	private void Start ()
	{
		//AdvScriptの呼び出し
		script = this.transform.GetComponent<AdvScript> ();

		//シーンのステージナンバーとスクリプトのステージナンバーを照合して処理が開始されるか決める
		//シーンのステージナンバーが-1ならデバッグステージセレクトからｗシーンに入ったものとして処理を続ける
		if (script.DebugNowStageNo == -1) {
			
			// A mismatch leaves runFlg untouched and ScriptStart uncalled, so nothing from this
			// class reaches AdvScript.
			if (GameData.StageNo != scriptStageNo) {
				return;
			}

		} else {

			// Here the debug value wins outright, and GameData.StageNo is never read.
			if (script.DebugNowStageNo != scriptStageNo) {
				return;
			}
		}
		
		//スクリプトを呼ぶ
		ScriptStart ();
		// Set only after ScriptStart has issued every command, and never on either early return
		// above.
		script.runFlg = true;	//これをtrueにすることでシーン上のスクリプトが動き始める

	}

	/// <summary>
	/// Issues the scene in playback order. The ScSelect label strings must match the ScLabel names
	/// exactly, and each branch closes the curtain and calls ScEnd before the next ScLabel.
	/// </summary>
	private void ScriptStart ()
	{
		script.ScCurtainExistOn ();
		script.ScBackground ("bkKoumakan2");

		// Registers a face key against a resource path. Later ScFaceChange and ScMessageDisplay
		// calls refer only to these keys, so any key they use must appear in this list.
		script.ScFaceAdd ("sanny_normal", "Sanny/sanny_normal");
		script.ScFaceAdd ("sanny_doya", "Sanny/sanny_doya");
		script.ScFaceAdd ("sanny_naki", "Sanny/sanny_naki");
		script.ScFaceAdd ("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd ("star_normal", "Star/star_normal");
		script.ScFaceAdd ("star_naki", "Star/star_naki");
		script.ScFaceAdd ("koakuma_normal", "Koakuma/koakuma_normal");
		script.ScFaceAdd ("koakuma_sekimen", "Koakuma/koakuma_sekimen");

		script.ScBgm ("tw029");

		//初期表情
		script.ScFaceChange (0, "sanny_normal", false);
		script.ScFaceChange (1, "luna_normal", false);
		script.ScFaceChange (2, "star_normal", false);
		// Slot 3 gets its face now but is not positioned until the scene brings it in after the
		// opening lines. Slots 0 to 2 are the three fairies throughout.
		script.ScFaceChange (3, "koakuma_sekimen", false);

		//初期立位置
		script.ScPosition (1, 2, 0);
		// The trio starts at 2, 0 and -2 for slots 1, 0 and 2.
		script.ScPosition (0, 0, 0);
		script.ScPosition (2, -2, 0);
		
		//スクリプト記入開始
		script.ScCurtainOpen ("slow");
		script.ScMessageDisplay ("サニー", "sanny_normal", "さて、早速だけどどんな悪戯しようかしら");
		script.ScMessageDisplay ("ルナ", "luna_normal", "まずは探検じゃない？");
		script.ScMessageDisplay ("スター", "star_normal", "そうね、面白い物がいっぱいありそう");

		// Slot 3 is placed at 6, outside the trio's 2 to -2 spread, just before its entrance move.
		script.ScPosition (3, 6, 0);
		script.ScSe ("tm2_fadeout000");
		// Within each group of moves, only the last call passes true and the earlier ones pass
		// false.
		script.ScMove (3, 180, 2, 3, true);
		script.ScMove (1, 180, 2, 2, false);
		script.ScMove (0, 180, 2, 1.5f, false);
		script.ScMove (2, 180, 2, 1, true);

		script.ScMessageDisplay ("小悪魔", "koakuma_sekimen", "あれー、妖精さんがこんなところにいますー");
		script.ScMessageDisplay ("サニー", "sanny_normal", "！！");
		script.ScMessageDisplay ("小悪魔", "koakuma_sekimen", "駄目ですよ、サボってちゃ。って、よく見たらメイド服も着てないじゃないですか～");
		script.ScMessageDisplay ("ルナ", "luna_normal", "スター、また警戒をサボったわね･･････");
		script.ScFaceChange (2, "star_naki", true);
		script.ScMessageDisplay ("スター", "star_naki", "ど、どうしよう、サニー");
		script.ScMessageDisplay ("小悪魔", "koakuma_sekimen", "さ、部屋に連れて行ってあげますからついて来てください");
		script.ScMessageDisplay ("サニー", "sanny_normal", "（どうも私達をメイド妖精と勘違いしているみたい･･････）");
		script.ScFaceChange (2, "star_normal", true);
		// Each choice text is paired with the label of the branch it leads to: 2-1, 2-2 or 2-3.
		script.ScSelect ("ご親切にどうもです", "2-1",
		               "ふん、何もわかってないのね！", "2-2",
		               "あの、なんで顔が上気してるんですか？", "2-3");

		//親切にどうも
		script.ScLabel ("2-1");
		script.ScFaceChange (3, "koakuma_normal", true);
		script.ScMessageDisplay ("サニー", "sanny_normal", "ご親切にどうもです。実は今日来たばかりで勝手がわからなくて");
		script.ScMessageDisplay ("サニー", "sanny_normal", "（侵入していきなり捕まるなんてゴメンよ！　ここは話を合わせる！）");
		script.ScMessageDisplay ("ルナ", "luna_normal", "（冴えてるわ！）");
		script.ScMessageDisplay ("スター", "star_normal", "（流石サニー！）");

		script.ScMessageDisplay ("小悪魔", "koakuma_normal", "いいのよいいのよ。でも、見つけたのが私で良かったわ。メイド長あたりだったら今頃貴方達の額にナイフが突き立っている所ですよ～");
		script.ScMessageDisplay ("サニー", "sanny_normal", "･･････お、恐ろしい所ですね");
		script.ScMessageDisplay ("ルナ", "luna_normal", "（この屋敷に来たのは失敗だったかも）");
		script.ScMessageDisplay ("スター", "star_normal", "（こっそり帰ろうかな）");

		// Branch 2-1 ends here, ahead of the 2-2 label.
		script.ScCurtainClose ("slow");
		script.ScEnd ();

		//何もわかってないのね
		script.ScLabel ("2-2");
		// Each branch sets the faces it needs itself and does not rely on what another branch left
		// behind.
		script.ScFaceChange (3, "koakuma_normal", true);
		script.ScFaceChange (0, "sanny_doya", true);
		script.ScMessageDisplay ("サニー", "sanny_doya", "ふん、何もわかってないのね！");
		script.ScMessageDisplay ("小悪魔", "koakuma_normal", "え！？");
		script.ScSe ("muci_fan_10");
		script.ScMessageDisplay ("サニー", "sanny_doya", "私達は光の三妖精！　この屋敷に悪戯の限りを尽くすためにやってきたのよ！");
		script.ScMessageDisplay ("小悪魔", "koakuma_normal", "ええ！　美鈴さんは何やってたんですか！");
		script.ScMessageDisplay ("ルナ", "luna_normal", "門番さんが寝てる隙に入り込みました！");
		script.ScMessageDisplay ("スター", "star_normal", "ザルな警備よね");
		script.ScMessageDisplay ("小悪魔", "koakuma_normal", "なるほどー。どーりで妙に焦った様子の美鈴さんを見かけたわけです");
		script.ScMessageDisplay ("サニー", "sanny_doya", "そういうこと、良くわかった？");
		script.ScMessageDisplay ("小悪魔", "koakuma_normal", "わかりました！　侵入者にはきっついお仕置きをしろとパチュリー様に言われているので、がっつりいかせてもらいます！");

		// Sanny drops back from sanny_doya to normal before the two moves that take slots 1 and 2
		// away.
		script.ScFaceChange (0, "sanny_normal", true);
		script.ScMessageDisplay ("サニー", "sanny_normal", "は？");
		script.ScSe ("tm2_fadeout000");
		script.ScMove (1, 90, 3, 3, false);
		script.ScMove (2, 90, 3, 3, true);
		script.ScMessageDisplay ("小悪魔", "koakuma_normal", "さあ、断罪の時間ですー！");
		script.ScFaceChange (0, "sanny_naki", true);
		script.ScMessageDisplay ("サニー", "sanny_naki", "ひぃっ！　に、逃げるわよ二人とも！　って、もういない！　おのれー！");
		script.ScSe ("tm2_fadeout000");
		script.ScMove (0, 90, 4, 6, true);

		script.ScCurtainClose ("slow");
		script.ScEnd ();

		//何で顔が上気してるの
		script.ScLabel ("2-3");
		script.ScFaceChange (0, "sanny_normal", true);
		script.ScMessageDisplay ("サニー", "sanny_normal", "あの、なんで顔が上気しているんですか？");
		script.ScMessageDisplay ("小悪魔", "koakuma_sekimen", "！？　そ、それは。それはね･･････");
		script.ScMessageDisplay ("サニー", "sanny_normal", "････････････");
		script.ScMessageDisplay ("小悪魔", "koakuma_sekimen", "えっと･･････貴方達も来る？　いいところに");
		script.ScMessageDisplay ("ルナ", "luna_normal", "行く行く－！");
		script.ScMessageDisplay ("スター", "star_normal", "楽しいなら大歓迎！");
		script.ScMessageDisplay ("サニー", "sanny_normal", "じゃ、行ってみましょう！");
		
		script.ScSe ("tm2_fadeout000");
		script.ScMove (3, 90, 4, 4, true);	        
		script.ScSe ("tm2_fadeout000");
		script.ScMove (0, 90, 3, 4, false);	        
		script.ScMove (1, 90, 3, 4, false);	        
		script.ScMove (2, 90, 3, 4, true);	        
		        
		// The fast close hides the jump to new positions. All four slots are placed while the
		// curtain is shut and revealed by the fast open.
		script.ScCurtainClose ("fast");
		script.ScPosition (3, 6, 0);
		script.ScPosition (0, 8, 0);
		// The trio is spaced 1.2 apart (8, 9.2, 10.4). All three get identical move arguments,
		// which keeps that spacing.
		script.ScPosition (1, 9.2f, 0);
		script.ScPosition (2, 10.4f, 0);
		script.ScCurtainOpen ("fast");
		script.ScSe ("tm2_fadeout000");
		script.ScMove (3, 180, 2.5f, 9, false);
		script.ScMove (0, 180, 2.5f, 7.5f, false);
		script.ScMove (1, 180, 2.5f, 7.5f, false);
		script.ScMove (2, 180, 2.5f, 7.5f, true);
		script.ScMessageDisplay ("サニー", "sanny_normal", "な、なにこれ･･････");
		script.ScMessageDisplay ("ルナ", "luna_normal", "妖精メイド達が篝火みたいのの周りをぐるぐる回ってる･･････");
		script.ScMessageDisplay ("スター", "star_normal", "しかも、中央に奉られている像は･･････この屋敷の魔法使い？");
		script.ScMessageDisplay ("小悪魔", "koakuma_sekimen", "見てわからないのですか");
		script.ScMessageDisplay ("ルナ", "luna_normal", "ええ、全く。メイド妖精はアイコンが無いからプレイヤーさんにも伝わらないし");
		script.ScMessageDisplay ("小悪魔", "koakuma_sekimen", "はンっ。これだから妖精は･･････");
		script.ScMessageDisplay ("ルナ", "luna_normal", "は、鼻で笑われたっ！");
		script.ScMessageDisplay ("スター", "star_normal", "バ、バカにされるようなことだったの？");
		script.ScMessageDisplay ("サニー", "sanny_normal", "で、何してるんですか？");
		script.ScMessageDisplay ("小悪魔", "koakuma_sekimen", "私達のパチュリー様への煮えたぎる想いを、儀式で表現しているのです");
		script.ScMessageDisplay ("三妖精", "", "････････････");
		script.ScMessageDisplay ("サニー", "sanny_normal", "そんなの見てわからないわよ！！");
		script.ScMessageDisplay ("小悪魔", "koakuma_sekimen", "私達の想いよ届け！　紅魔館のパチュリー様に届け！");
		script.ScMessageDisplay ("三妖精", "", "ここがその紅魔館だよ！");
		script.ScMessageDisplay ("小悪魔", "koakuma_sekimen", "ああっ、パチュリー様パチュリー様！　　ほ、ほ、ほああああああっ！");
		script.ScMessageDisplay ("サニー", "sanny_normal", "あ、壊れた");
		script.ScMessageDisplay ("ルナ", "luna_normal", "今の内に帰りましょうか･･････");
		script.ScMessageDisplay ("スター", "star_normal", "紅魔館･･････恐ろしい所ね･･････");
		
		script.ScCurtainClose ("slow");
		// Last branch; like the others, it ends the scene with a slow close and ScEnd.
		script.ScEnd ();
		
	}

}
