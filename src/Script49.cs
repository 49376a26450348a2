/*
 * Plays the stage 49 dialogue scene. On Start it takes the AdvScript on the same GameObject and
 * checks the stage number, which is the debug one or else GameData.StageNo. When that number is
 * 49, it issues the whole scene as one run of Sc* calls and then sets runFlg. The scene sets up
 * the stage and plays a shared opening. A three-way ScSelect follows, and each outcome is laid out
 * after its own ScLabel and closed by a curtain close and ScEnd.
 */
using UnityEngine;

public class Script49 : MonoBehaviour
{
	/// <summary>
	/// Found in Start on this same GameObject; every Sc* call goes through it, so ScriptStart must
	/// not run before it is assigned.
	/// </summary>
	private AdvScript script;

	/// <summary>
	/// Stage number this component answers to; Start compares it with the debug stage or
	/// GameData.StageNo, so the scene is issued only on stage 49.
	/// </summary>
	private int scriptStageNo = 49;

	private void Start()
	{
		script = transform.GetComponent<AdvScript>();
		// A DebugNowStageNo of -1 means no override, so GameData.StageNo decides; any other value
		// replaces it. For example, with DebugNowStageNo at 49 this scene plays whatever
		// GameData.StageNo holds, and with it at 50 it never plays here.
		if (script.DebugNowStageNo == -1)
		{
			if (GameData.StageNo == scriptStageNo)
			{
				// Every line, label and branch is issued before runFlg becomes true; on any other
				// stage nothing is issued and runFlg is left unchanged.
				ScriptStart();
				script.runFlg = true;
			}
		}
		else if (script.DebugNowStageNo == scriptStageNo)
		{
			ScriptStart();
			script.runFlg = true;
		}
	}

	private void ScriptStart()
	{
		script.ScCurtainExistOn();
		script.ScBackground("bkKoumakan2");
		// These keys are the names later passed to ScFaceChange and to the face argument of
		// ScMessageDisplay, so they must match exactly; the yarare faces are registered up front
		// though only the 49-2 and 49-3 branches show them.
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
		script.ScFaceAdd("sanny_yarare", "Sanny/sanny_yarare");
		script.ScFaceAdd("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd("luna_yarare", "Luna/luna_yarare");
		script.ScFaceAdd("star_normal", "Star/star_normal");
		script.ScFaceAdd("star_yarare", "Star/star_yarare");
		script.ScFaceAdd("sakuya_normal", "Sakuya/sakuya_normal");
		script.ScFaceAdd("patchouli_normal", "Patchouli/patchouli_normal");
		script.ScFaceAdd("remilia_normal", "Remilia/remilia_normal");
		script.ScBgm("tw029");
		// Slots 0 to 2 hold the three fairies, 3 Remilia, 4 Sakuya and 5 Patchouli; only slots 0
		// to 3 get a position now, and 4 and 5 are placed inside the branches that use them.
		script.ScFaceChange(0, "sanny_normal", false);
		script.ScFaceChange(1, "luna_normal", false);
		script.ScFaceChange(2, "star_normal", false);
		script.ScFaceChange(3, "remilia_normal", false);
		script.ScFaceChange(4, "sakuya_normal", false);
		script.ScFaceChange(5, "patchouli_normal", false);
		script.ScPosition(3, 3f, 0f);
		// The fairies stand 1.2 apart at x = 0, -1.2 and -2.4, facing Remilia at x = 3.
		script.ScPosition(0, 0f, 0f);
		script.ScPosition(1, -1.2f, 0f);
		script.ScPosition(2, -2.4f, 0f);
		script.ScCurtainOpen("slow");
		script.ScMessageDisplay("レミリア", "remilia_normal", "おや、例の三妖精");
		// An empty face string is passed whenever the speaker is the group rather than one
		// character.
		script.ScMessageDisplay("三妖精", string.Empty, "ひぃっ");
		script.ScMessageDisplay("レミリア", "remilia_normal", "何よその反応");
		script.ScMessageDisplay("サニー", "sanny_normal", "い、いえ");
		script.ScMessageDisplay("スター", "star_normal", "何でもありません");
		script.ScMessageDisplay("ルナ", "luna_normal", "今日はお一人ですか？");
		script.ScMessageDisplay("レミリア", "remilia_normal", "屋敷の主が一人で屋敷の中を歩くのはおかしいかしら？");
		script.ScMessageDisplay("三妖精", string.Empty, "いえいえ滅相もない！");
		script.ScMessageDisplay("レミリア", "remilia_normal", "まあいいわ。ちょうどいい、一つ聞きたいことがあったの");
		script.ScMessageDisplay("三妖精", string.Empty, "？");
		script.ScMessageDisplay("レミリア", "remilia_normal", "あんた達、なんでうちの屋敷に入り込んで悪戯を繰り返すのかしら？　理由を知りたいところね");
		script.ScMessageDisplay("三妖精", string.Empty, "････････････");
		// Three choice texts, each paired with the label it leads to; each label string must match
		// an ScLabel below, and each text is repeated word for word as Sanny's first line in its
		// branch.
		script.ScSelect("て、天狗の新聞のために", "49-1", "答えられません！", "49-2", "も、もちろんレミリア様のカリスマに導かれてですよ。へっへっへ", "49-3");
		script.ScLabel("49-1");
		script.ScMessageDisplay("サニー", "sanny_normal", "て、天狗の新聞のために");
		script.ScMessageDisplay("レミリア", "remilia_normal", "天狗？");
		script.ScMessageDisplay("ルナ", "luna_normal", "あ、えーと。私達がここで色々やれば天狗が新聞記事にしてくれるって");
		script.ScMessageDisplay("スター", "star_normal", "そうそう。そういうことです！");
		script.ScMessageDisplay("レミリア", "remilia_normal", "そうか、あの天狗か･･････");
		script.ScMessageDisplay("三妖精", string.Empty, "･･････");
		script.ScMessageDisplay("レミリア", "remilia_normal", "うーん･･････");
		script.ScMessageDisplay("三妖精", string.Empty, "？");
		script.ScMessageDisplay("レミリア", "remilia_normal", "あんた達、タイミングが悪かったわね");
		script.ScMessageDisplay("サニー", "sanny_normal", "はい？");
		script.ScMessageDisplay("レミリア", "remilia_normal", "わからなくていいの。とっとと出て行きなさい。でないと非道いよ");
		script.ScMessageDisplay("ルナ", "luna_normal", "うわわわ！　帰ります帰ります！");
		script.ScMessageDisplay("スター", "star_normal", "サニー！");
		script.ScMessageDisplay("サニー", "sanny_normal", "だ、脱出～");
		script.ScSe("tm2_fadeout000");
		// The three fairy moves share the same arguments, and only the last one in the group
		// passes true.
		script.ScMove(0, 180, 2.5f, 4.5f, false);
		script.ScMove(1, 180, 2.5f, 4.5f, false);
		script.ScMove(2, 180, 2.5f, 4.5f, true);
		script.ScMessageDisplay("レミリア", "remilia_normal", "きっかけがあの新聞だったとはいえねぇ･･････");
		script.ScCurtainClose("slow");
		// Each branch is closed by ScCurtainClose and ScEnd before the next label begins, since
		// all three branches sit one after another in the same sequence.
		script.ScEnd();
		script.ScLabel("49-2");
		script.ScMessageDisplay("サニー", "sanny_normal", "答えられません！");
		script.ScMessageDisplay("レミリア", "remilia_normal", "あら？　どうして？");
		script.ScMessageDisplay("ルナ", "luna_normal", "ど、どうしてもです！");
		script.ScMessageDisplay("レミリア", "remilia_normal", "貴方も？");
		script.ScMessageDisplay("スター", "star_normal", "も、勿論！");
		script.ScMessageDisplay("レミリア", "remilia_normal", "そう･･････残念だわ");
		script.ScMessageDisplay("レミリア", "remilia_normal", "咲夜");
		script.ScSe("ta_fa_maho06");
		// Sakuya's slot 4 is positioned only in this branch and Patchouli's slot 5 only in 49-3,
		// so each appears only in the outcome that uses her.
		script.ScPosition(4, 3f, 1.5f);
		script.ScMessageDisplay("咲夜", "sakuya_normal", "ここに");
		script.ScMessageDisplay("レミリア", "remilia_normal", "後は任せた");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "御意に");
		script.ScMove(4, 270, 2f, 1.5f, false);
		script.ScMove(3, 0, 4f, 1.5f, true);
		script.ScMessageDisplay("三妖精", string.Empty, "うわあぁあぁああん！！");
		script.ScSe("mu_A5_03082");
		script.ScAttack();
		script.ScSe("pichu1");
		// These face changes pass true, unlike the false used when the faces were first set.
		script.ScFaceChange(0, "sanny_yarare", true);
		script.ScFaceChange(1, "luna_yarare", true);
		script.ScFaceChange(2, "star_yarare", true);
		script.ScTimeLine(1f);
		script.ScCurtainClose("slow");
		script.ScEnd();
		script.ScLabel("49-3");
		script.ScMessageDisplay("サニー", "sanny_normal", "も、もちろんレミリア様のカリスマに導かれてですよ。へっへっへ");
		script.ScMessageDisplay("レミリア", "remilia_normal", "あらそお？　流石わたしね");
		script.ScMessageDisplay("ルナ", "luna_normal", "霧を出したり宇宙旅行したり、今度は何をやらかすんですかい？");
		script.ScMessageDisplay("レミリア", "remilia_normal", "今度はねー、ちょっと龍の子供を･･････おっと、これ以上はひみつひみつ");
		script.ScMessageDisplay("スター", "star_normal", "おしえてくださいよ～");
		script.ScPosition(5, 4.5f, 1.5f);
		script.ScSe("tm2_footstep000");
		script.ScMove(5, 180, 1f, 1.5f, true);
		script.ScMessageDisplay("レミリア", "remilia_normal", "あら、パチェ、どうしたの？");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "現実を見なさいよレミィ。妖精をはべらせても意味はないわ");
		script.ScMessageDisplay("全員", string.Empty, "････････････");
		script.ScMessageDisplay("レミリア", "remilia_normal", "たまには良い気分に浸ったっていいと思ってたんだけどねぇ･･････");
		script.ScMessageDisplay("ルナ", "luna_normal", "あの～もしかして、オラオラですか？");
		script.ScMessageDisplay("レミリア", "remilia_normal", "だいたいあってる");
		script.ScMessageDisplay("スター", "star_normal", "紅魔館･･････恐ろしい所ね･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "なんだか、久しぶりのパターンね、それ");
		script.ScMessageDisplay("サニー", "sanny_normal", "いい夢見せたぜ！");
		script.ScMessageDisplay("レミリア", "remilia_normal", "ありがとう、さようなら");
		script.ScSe("mu_A5_03082");
		script.ScAttack();
		script.ScSe("pichu1");
		// Same ending as 49-2: attack sound, ScAttack, second sound, the fairies' yarare faces, a
		// 1f timeline step, then a slow curtain close and ScEnd.
		script.ScFaceChange(0, "sanny_yarare", true);
		script.ScFaceChange(1, "luna_yarare", true);
		script.ScFaceChange(2, "star_yarare", true);
		script.ScTimeLine(1f);
		script.ScCurtainClose("slow");
		script.ScEnd();
	}
}
