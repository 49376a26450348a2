/*
 * Plays the stage 3 dialogue scene through the AdvScript component on the same object, using the
 * same stage gate as the other ScriptNN classes. Start checks the stage, ScriptStart issues setup,
 * the opening lines, a three-way choice and three labelled branches, and only then is runFlg set.
 * Slot 3 is assigned a face at setup but only enters the scene in branch 3-3.
 */
using UnityEngine;

public class Script03 : MonoBehaviour
{
	private AdvScript script;
	/// <summary>
	/// Fixed at 3, so this class runs only when the chosen stage number is 3.
	/// </summary>
	private int scriptStageNo = 3;
	
	/// <summary>
	/// Stage gate: DebugNowStageNo of -1 defers to GameData.StageNo, and any other value is
	/// compared directly. On a mismatch the method returns before ScriptStart and runFlg.
	/// </summary>
	private void Start ()
	{
		//AdvScriptの呼び出し
		script = this.transform.GetComponent<AdvScript> ();
		
		//シーンのステージナンバーとスクリプトのステージナンバーを照合して処理が開始されるか決める
		//シーンのステージナンバーが-1ならデバッグステージセレクトからｗシーンに入ったものとして処理を続ける
		if (script.DebugNowStageNo == -1) {
			
			if (GameData.StageNo != scriptStageNo) {
				return;
			}
			
		} else {
			
			if (script.DebugNowStageNo != scriptStageNo) {
				return;
			}
		}
		
		//スクリプトを呼ぶ
		ScriptStart ();
		// Reached only after ScriptStart has issued every command.
		script.runFlg = true;	//これをtrueにすることでシーン上のスクリプトが動き始める
		
	}
	
	/// <summary>
	/// Issues every command in playback order. Branches 3-1 and 3-2 use only slots 0 to 2, and 3-3
	/// is the only branch that brings in slot 3.
	/// </summary>
	private void ScriptStart ()
	{
		script.ScCurtainExistOn ();
		script.ScBackground ("bkKoumakan2");
		
		// Face keys used later must be registered here. koakuma_smile is needed only by branch
		// 3-3.
		script.ScFaceAdd ("sanny_normal", "Sanny/sanny_normal");
		script.ScFaceAdd ("sanny_doya", "Sanny/sanny_doya");
		script.ScFaceAdd ("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd ("star_normal", "Star/star_normal");
		script.ScFaceAdd ("koakuma_normal", "Koakuma/koakuma_normal");
		script.ScFaceAdd ("koakuma_smile", "Koakuma/koakuma_smile");
		
		script.ScBgm ("tw029");
		
		//初期表情
		script.ScFaceChange (0, "sanny_normal", false);
		script.ScFaceChange (1, "luna_normal", false);
		script.ScFaceChange (2, "star_normal", false);
		// Slot 3 gets a face but no position here, so it does not take part in the opening lines.
		script.ScFaceChange (3, "koakuma_normal", false);

		//初期立位置
		script.ScPosition (1, 2, 0);
		script.ScPosition (0, 0, 0);
		script.ScPosition (2, -2, 0);
		
		//スクリプト記入開始
		script.ScCurtainOpen ("slow");
		script.ScMessageDisplay ("サニー", "sanny_normal", "誰にも遭わないわね");
		script.ScMessageDisplay ("スター", "star_normal", "そうね。この辺りには誰もいないみたい");
		script.ScMessageDisplay ("ルナ", "luna_normal", "ねぇ、二人とも。この屋敷の中にいると調子悪くない？");
		script.ScMessageDisplay ("サニー", "sanny_normal", "たしかに、ここだと太陽も月も星も見えないものね");
		script.ScMessageDisplay ("ルナ", "luna_normal", "私達とあんまり相性の良くない場所ね");
		script.ScMessageDisplay ("サニー", "sanny_normal", "何でこんなところに来ちゃったんだろう？");
		script.ScMessageDisplay ("スター", "star_normal", "良く覚えてないねー");
		// Choice texts map to labels 3-1, 3-2 and 3-3, which must match the ScLabel strings below.
		script.ScSelect ("帰ろうか？", "3-1",
		                "何でここに来たんだっけ？", "3-2",
		                "？　何これ？", "3-3");

		//帰ろうか？
		script.ScLabel ("3-1");
		script.ScMessageDisplay ("サニー", "sanny_normal", "･･････帰ろうか？");
		script.ScMessageDisplay ("ルナ", "luna_normal", "･･････危険な場所だしね");
		script.ScMessageDisplay ("スター", "star_normal", "何か目的があったんじゃないの？");
		script.ScMessageDisplay ("サニー", "sanny_normal", "命あっての何とやらよ");
		script.ScMessageDisplay ("ルナ", "luna_normal", "そうそう。忘れちゃう程度の目的なら帰っても大丈夫！");
		script.ScMessageDisplay ("スター", "star_normal", "･･････待って！　入り口の辺りに門番が駆け回ってる気配がするわ！");
		script.ScMessageDisplay ("ルナ", "luna_normal", "それって、私達が出てくるのを待ち伏せしてるってこと？");
		script.ScMessageDisplay ("スター", "star_normal", "多分ね");
		script.ScMessageDisplay ("サニー", "sanny_normal", "に、逃げることすら許されないのね･･････");
		script.ScMessageDisplay ("ルナ", "luna_normal", "妖精に逃げ場無し、ね");
		script.ScMessageDisplay ("スター", "star_normal", "あ、あっちから小悪魔も来る");
		script.ScMessageDisplay ("サニー", "sanny_normal", "に、逃げるわよ！");

		// Ends branch 3-1 so it stops before the 3-2 label.
		script.ScCurtainClose ("slow");
		script.ScEnd ();

		//何で此処に来たんだっけ？
		script.ScLabel ("3-2");
		script.ScMessageDisplay ("サニー", "sanny_normal", "何でここに来たんだっけ？");
		script.ScMessageDisplay ("ルナ", "luna_normal", "えーと、たしか、天狗に会って");
		script.ScMessageDisplay ("スター", "star_normal", "記事にして貰って妖精の地位を向上するために･･････");
		// Sanny's face is switched before the sound and the line that uses sanny_doya.
		script.ScFaceChange (0, "sanny_doya", true);
		script.ScSe ("muci_fan_10");
		script.ScMessageDisplay ("サニー", "sanny_doya", "そう！　それよ！　ここで悪戯の限りを尽くして新聞の記事にして貰って妖精の地位向上を図るのよ！");
		script.ScMessageDisplay ("ルナ", "luna_normal", "そうだったわね！");
		script.ScMessageDisplay ("スター", "star_normal", "思い出したわ！");
		script.ScMessageDisplay ("サニー", "sanny_doya", "さあ！　行くわよ二人とも！");

		script.ScCurtainClose ("slow");
		script.ScEnd ();

		//なにこれ
		script.ScLabel ("3-3");
		script.ScMessageDisplay ("サニー", "sanny_normal", "？　何これ？");
		script.ScMessageDisplay ("スター", "star_normal", "写真？");
		script.ScMessageDisplay ("ルナ", "luna_normal", "あ、知ってる。この屋敷の魔法使いよ、それ");
		script.ScMessageDisplay ("サニー", "sanny_normal", "何でこんなものが？");
		script.ScMessageDisplay ("スター", "star_normal", "っていうか、なんか変な構図ねぇ･･････もしかして、隠し撮り？");
		script.ScMessageDisplay ("ルナ", "luna_normal", "誰がそんなことを･･････");

		// Slot 3 is placed at 6 only now, because this is the first branch where it appears.
		script.ScPosition (3, 6, 0);
		script.ScSe ("tm2_fadeout000");
		// Same entrance pattern as the stage 2 scene: slot 3 moves with 3, then the trio with 2,
		// 1.5 and 1, and only the first and last calls pass true.
		script.ScMove (3, 180, 2, 3, true);
		script.ScMove (1, 180, 2, 2, false);
		script.ScMove (0, 180, 2, 1.5f, false);
		script.ScMove (2, 180, 2, 1, true);

		script.ScMessageDisplay ("小悪魔", "koakuma_normal", "見つけてしまいましたね･･････");
		script.ScMessageDisplay ("サニー", "sanny_normal", "ひっ！");
		script.ScMessageDisplay ("小悪魔", "koakuma_normal", "先に見つけてしまいましたね、私のたからものを･･････");
		script.ScMessageDisplay ("ルナ", "luna_normal", "も、もしかして、あなたの？");
		// The face change comes before the lines spoken as koakuma_smile.
		script.ScFaceChange (3, "koakuma_smile", true);
		script.ScMessageDisplay ("小悪魔", "koakuma_smile", "･･････え、えーとぉ。何も言わずに返してくれるなら、見逃してあげますよ？");
		script.ScMessageDisplay ("スター", "star_normal", "わ、笑ってるけど･･････これって殺気？");
		script.ScMessageDisplay ("小悪魔", "koakuma_smile", "いえ、やっぱり見逃すのはやめちゃいましょう。私の秘めたる想いを知ってしまった以上、死んで貰うしかありませんよね･･････");
		script.ScMessageDisplay ("スター", "star_normal", "や、ヤンデレだー！");
		script.ScMessageDisplay ("小悪魔", "koakuma_smile", "ヤンデレじゃないですよぅ。純粋な思慕の念の発露ですよぅ");
		script.ScMessageDisplay ("サニー", "sanny_normal", "つーか、この場合デレ要素なんて皆無だからただのストーカーよ！　逃げるわよ！");
		script.ScMessageDisplay ("スター", "star_normal", "写真は！？");
		script.ScMessageDisplay ("サニー", "sanny_normal", "何か使えるかも知れないから持ってく！");
		script.ScMessageDisplay ("ルナ", "luna_normal", "止めてよ！　殺されちゃうッ！！");
		script.ScSe ("tm2_fadeout000");
		// All three fairies get identical move arguments, so they leave together. Only the last
		// call passes true.
		script.ScMove (1, 180, 4, 6, false);
		script.ScMove (0, 180, 4, 6, false);
		script.ScMove (2, 180, 4, 6, true);
		script.ScMessageDisplay ("小悪魔", "koakuma_smile", "あ、逃げた･･････まあ、じっくり行きましょうか。先は長いことですし･･････");
		script.ScSe ("tm2_fadeout000");
		// Slot 3 follows with a distinct speed and distance of 3 and 8.
		script.ScMove (3, 180, 3, 8f, true);

		// End of branch 3-3 and of the scene.
		script.ScCurtainClose ("slow");
		script.ScEnd ();

	}
	
}
