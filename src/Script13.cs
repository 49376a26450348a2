/*
 * Plays stage 13's scripted scene through the AdvScript component on the same GameObject. Start
 * checks the debug override and GameData.StageNo, and only for a match does ScriptStart issue
 * setup, the shared opening, one three-way ScSelect and three labelled branches, each ending in
 * ScEnd, before runFlg is set. Face keys registered with ScFaceAdd are reused verbatim by
 * ScFaceChange and ScMessageDisplay, and slots 0 to 3 index the on-screen positions.
 */
using UnityEngine;

public class Script13 : MonoBehaviour {
	AdvScript script;
	/// <summary>
	/// The stage this scene answers to, checked in Start against the debug override and
	/// GameData.StageNo.
	/// </summary>
	int scriptStageNo = 13;
	// Use this for initialization
	void Start () {
		script = transform.GetComponent<AdvScript>();
		// With -1 the stage comes from GameData.StageNo; otherwise the debug value decides, so
		// DebugNowStageNo 13 runs this scene even when GameData.StageNo is 12.
		if (script.DebugNowStageNo == -1) {
			if (GameData.StageNo != scriptStageNo)
				return;
		}
		else if (script.DebugNowStageNo != scriptStageNo)
			return;
		// runFlg is set only after ScriptStart has issued every command, all three branches
		// included.
		ScriptStart ();
		script.runFlg = true;
	}
	
	void ScriptStart () {
		script.ScCurtainExistOn ();
		script.ScBackground ("bkKoumakan2");
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
		script.ScFaceAdd("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd("star_normal", "Star/star_normal");
		// Both faces for slot 3 are registered up front, and the second one is used only in branch
		// 13-3.
		script.ScFaceAdd("sakuya_normal", "Sakuya/sakuya_normal");
		script.ScFaceAdd("sakuya_gekido", "Sakuya/sakuya_gekido");
		script.ScBgm ("tw029");
		script.ScFaceChange(0, "sanny_normal", false);
		script.ScFaceChange(1, "luna_normal", false);
		script.ScFaceChange(2, "star_normal", false);
		script.ScFaceChange(3, "sakuya_normal", false);
		script.ScPosition(0, 0.4f, 0);
		script.ScPosition(1, -0.8f, 0);
		script.ScPosition(2, -2, 0);
		// Slot 3 starts at 2.5 and has no entrance move before its first line.
		script.ScPosition(3, 2.5f, 0);
		script.ScCurtainOpen ("slow");
		script.ScSe ("se_maoudamashii_retro09");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "みぃつけたぁ～");
		script.ScMessageDisplay ("三妖精", "", "ひぃっ！");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "貴方達、意外と素早いから見つけるのに手間取ってしまったわ");
		script.ScMessageDisplay ("スター", "star_normal", "な、何のご用でしょうか？");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "ちょっと御用がありまして。･･････この中で光るのは誰です？");
		script.ScMessageDisplay ("サニー", "sanny_normal", "わ、私ですけど");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "貴方ちょっと瓶詰めになってみない？");
		script.ScMessageDisplay ("サニー", "sanny_normal", "は？");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "妖精の瓶詰め。しかも光の妖精なら暗い所で光ったりして便利に違いないと思いまして");
		script.ScMessageDisplay ("ルナ", "luna_normal", "サ、サニー。もしかして、この屋敷に来て以来のピンチじゃない？");
		script.ScMessageDisplay ("サニー", "sanny_normal", "そ、そうね。目がマジだわ");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "さあ、そんなわけで大人しく私のものになりなさーい！");
		// Each choice text is paired with a branch id, and these ids must match the ScLabel
		// strings below exactly.
		script.ScSelect ("じょ、冗談じゃないわよ！", "13-1", "だ、誰かー！　誘拐よー！", "13-2", "何か手はないの！？", "13-3");
		
		// In branch 13-1, ScGraySet and ScGrayClear bracket the middle: slots 0 and 3 move off as
		// a pair before the clear, and slots 1 and 2 move only after it.
		script.ScLabel("13-1");
		script.ScMessageDisplay ("サニー", "sanny_normal", "じょ、冗談じゃないわよ！");
		script.ScMessageDisplay ("ルナ", "luna_normal", "あ、サニー！");
		script.ScMove (0, 90, 4, 1, true);
		script.ScSe ("ta_fa_maho06");
		script.ScGraySet ();
		script.ScTimeLine (1.5f);
		script.ScMove (3, 180, 5, 2, true);
		script.ScMessageDisplay ("サニー", "sanny_normal", "･･････");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "何も血相変えて本気で逃げることありませんのに");
		script.ScMessageDisplay ("サニー", "sanny_normal", "･･････");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "とりあえず、持っていきましょうか");
		script.ScSe ("tm2_fadeout000");
		// Both calls share the same arguments apart from the slot, and only the last passes true.
		script.ScMove (0, 0, 6, 8, false);
		script.ScMove (3, 0, 6, 8, true);
		script.ScGrayClear ();
		script.ScSe ("ta_fa_maho06");
		script.ScMessageDisplay ("ルナ", "luna_normal", "はっ、あれ？　サニーとメイドは？");
		script.ScMessageDisplay ("スター", "star_normal", "いない･･････って、このままじゃサニーが瓶詰めにされちゃう！");
		script.ScMessageDisplay ("ルナ", "luna_normal", "早く助けに行かなきゃ！");
		script.ScSe ("tm2_fadeout000");
		script.ScMove (1, 0, 6, 8, false);
		script.ScMove (2, 0, 6, 8, true);
		script.ScCurtainClose ("slow");
		script.ScEnd ();
		
		// In branch 13-2, ScGraySet and ScGrayClear bracket a stretch of dialogue. Slot 3 then
		// makes one move alone, followed by a group of four identical moves in which only the
		// final call passes true.
		script.ScLabel("13-2");
		script.ScMessageDisplay ("サニー", "sanny_normal", "だ、誰かー！　誘拐よー！");
		script.ScMessageDisplay ("ルナ", "luna_normal", "誘拐よー！");
		script.ScMessageDisplay ("スター", "star_normal", "助けて－！");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "ッ！　いきなり屋敷内で叫び出すとは！　気でも触れましたか！");
		script.ScMessageDisplay ("サニー", "sanny_normal", "助けて－！");
		script.ScMessageDisplay ("ルナ", "luna_normal", "怖いよー！");
		script.ScMessageDisplay ("スター", "star_normal", "わーわーわー！");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "あーもう五月蠅いです！");
		script.ScSe ("ta_fa_maho06");
		script.ScGraySet ();
		script.ScMessageDisplay ("サニー", "sanny_normal", "･･････");
		script.ScMessageDisplay ("ルナ", "luna_normal", "･･････");
		script.ScMessageDisplay ("スター", "star_normal", "･･････");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "はぁ。こんなやかましい妖精、このまま外に捨ててしまいましょう");
		script.ScGrayClear ();
		script.ScSe ("ta_fa_maho06");
		// Two sound effects are issued back to back here with no command between them.
		script.ScSe ("tm2_footstep000");
		script.ScMove (3, 180, 3, 1, true);
		script.ScSe ("tm2_footstep000");
		script.ScMove (3, 0, 3, 8, false);
		script.ScMove (0, 0, 3, 8, false);
		script.ScMove (1, 0, 3, 8, false);
		script.ScMove (2, 0, 3, 8, true);
		script.ScCurtainClose ("slow");
		script.ScEnd ();
		
		// Branch 13-3 contains no ScMove, and its only slot change is switching slot 3 to the
		// second registered face with true.
		script.ScLabel("13-3");
		script.ScMessageDisplay ("サニー", "sanny_normal", "何か手はないの！？");
		script.ScMessageDisplay ("ルナ", "luna_normal", "そ、そうだ！！　さっき来る前に妖怪から貰った対メイド用アイテムが･･････ッ！");
		script.ScMessageDisplay ("スター", "star_normal", "それよ！　使うなら今！！");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "アイテム如きで私をどうにかできるとでも思っているのですか？");
		script.ScSe ("ata_a12");
		script.ScMessageDisplay ("ルナ", "luna_normal", "く、くらえぃ！");
		script.ScMessageDisplay ("スター", "star_normal", "･･････何これ？");
		script.ScMessageDisplay ("サニー", "sanny_normal", "洗濯板･･････？　武器ですらないじゃない");
		script.ScMessageDisplay ("ルナ", "luna_normal", "これをメイドに見せれば一発だって言ってたのよー！");
		script.ScSe ("ta_ta_iwaugoku01");
		script.ScFaceChange(3, "sakuya_gekido", true);
		script.ScMessageDisplay ("咲夜", "sakuya_gekido", "･･････ええ、一発で火が点きましたわ。怒りのね");
		script.ScMessageDisplay ("サニー", "sanny_normal", "うわっ！　な、なんで滅茶苦茶怒ってるのよー！");
		script.ScMessageDisplay ("咲夜", "sakuya_gekido", "それはご自分の胸にお聞きになれば宜しいかとッ！！！");
		script.ScMessageDisplay ("スター", "star_normal", "･･････胸。洗濯板。･･････ああ、そういう");
		script.ScMessageDisplay ("ルナ", "luna_normal", "何かわかったのスター？");
		script.ScMessageDisplay ("スター", "star_normal", "ええ、私達がもう駄目だということがわかったわ");
		script.ScMessageDisplay ("サニー", "sanny_normal", "くそー！　どこの妖怪だか知らないけどバカー！！！");
		// Here ScCurtainClose comes before the sound effect and an ScTimeLine of 1.5, whereas the
		// other branches close the curtain directly before ScEnd.
		script.ScCurtainClose ("slow");
		script.ScSe ("pichu1");
		script.ScTimeLine (1.5f);
		script.ScEnd ();
		
	}
}
