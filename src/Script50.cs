/*
 * Plays the stage 50 chase scene through the AdvScript on the same GameObject, using the same
 * Start gate as stage 49: the debug stage, or GameData.StageNo when the debug value is -1, must
 * equal 50. The scene registers eleven faces and fills slots 0 to 7. It stages a chase with paired
 * ScPosition and ScMove calls, then resets and repositions characters behind a fast curtain close.
 * A three-way ScSelect then leads to labels 50-1, 50-2 and 50-3, each ending in a slow curtain
 * close and ScEnd.
 */
using UnityEngine;

public class Script50 : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start from this GameObject; ScriptStart relies on it being set first.
	/// </summary>
	private AdvScript script;

	/// <summary>
	/// Stage number compared in Start against the debug stage or GameData.StageNo.
	/// </summary>
	private int scriptStageNo = 50;

	private void Start()
	{
		script = transform.GetComponent<AdvScript>();
		// With DebugNowStageNo at -1 the real stage decides; any other value overrides it, so a
		// debug value of 50 plays this scene on any stage.
		if (script.DebugNowStageNo == -1)
		{
			if (GameData.StageNo == scriptStageNo)
			{
				// The whole command sequence is issued before runFlg is set, and nothing is issued
				// on other stages.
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
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
		script.ScFaceAdd("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd("luna_naki", "Luna/luna_naki");
		script.ScFaceAdd("star_normal", "Star/star_normal");
		script.ScFaceAdd("koakuma_normal", "Koakuma/koakuma_normal");
		script.ScFaceAdd("sakuya_normal", "Sakuya/sakuya_normal");
		script.ScFaceAdd("meirin_normal", "Meirin/meirin_normal");
		script.ScFaceAdd("aya_normal", "Aya/aya_normal");
		script.ScFaceAdd("patchouli_normal", "Patchouli/patchouli_normal");
		script.ScFaceAdd("remilia_normal", "Remilia/remilia_normal");
		// Unlike the other keys, this one uses the same string for key and path with no folder
		// prefix; it and aya_normal are registered here but assigned only to slots 8 and 9 in
		// branch 50-3.
		script.ScFaceAdd("faceFrandre", "faceFrandre");
		script.ScBgm("tw029");
		// Slot map: 0 Sanny, 1 Luna, 2 Star, 3 Patchouli, 4 Sakuya, 5 Meirin, 6 Koakuma, 7
		// Remilia.
		script.ScFaceChange(0, "sanny_normal", false);
		script.ScFaceChange(1, "luna_normal", false);
		script.ScFaceChange(2, "star_normal", false);
		script.ScFaceChange(3, "patchouli_normal", false);
		script.ScFaceChange(4, "sakuya_normal", false);
		script.ScFaceChange(5, "meirin_normal", false);
		script.ScFaceChange(6, "koakuma_normal", false);
		script.ScFaceChange(7, "remilia_normal", false);
		// Only the fairies are positioned before the curtain opens; each pursuer gets a position
		// just before her own entrance move.
		script.ScPosition(0, 0f, 0f);
		script.ScPosition(1, -1.2f, 0f);
		script.ScPosition(2, -2.4f, 0f);
		script.ScCurtainOpen("slow");
		script.ScMessageDisplay("サニー", "sanny_normal", "スター！　次はどっち！");
		script.ScMessageDisplay("スター", "star_normal", "こっちよ！　ルナ！　ちゃんとついて来てる！？");
		script.ScMessageDisplay("ルナ", "luna_normal", "な、なんとか！");
		script.ScPosition(3, -3f, 3f);
		script.ScSe("tm2_footstep000");
		script.ScMove(3, 270, 1f, 1.5f, true);
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "咲夜、そっちのルート、先回りで");
		// In each fairy group the three moves share the same arguments, and only the last passes
		// true.
		script.ScMove(0, 0, 2f, 1.5f, false);
		script.ScMove(1, 0, 2f, 1.5f, false);
		script.ScMove(2, 0, 2f, 1.5f, true);
		script.ScPosition(4, 4.5f, 0f);
		script.ScSe("tm2_fadeout000");
		script.ScMove(4, 180, 2f, 1.5f, true);
		script.ScMessageDisplay("サニー", "sanny_normal", "あわわわ！　こっちにはメイドが！");
		script.ScMessageDisplay("スター", "star_normal", "じゃあ、こっち！");
		script.ScMove(0, 180, 2f, 1f, false);
		script.ScMove(1, 180, 2f, 1f, false);
		script.ScMove(2, 180, 2f, 1f, true);
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "美鈴、行ったわ");
		script.ScPosition(5, -4.5f, 0f);
		script.ScSe("tm2_fadeout000");
		script.ScMove(5, 0, 2f, 1.5f, true);
		script.ScMove(0, 0, 1.5f, 0.4f, false);
		script.ScMove(1, 0, 1.5f, 0.4f, false);
		script.ScMove(2, 0, 1.5f, 0.4f, true);
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "ここは通しません！");
		script.ScMessageDisplay("ルナ", "luna_normal", "くっ、門番が門番っぽいことをしているわ！！");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "誰が門番っぽいですか！");
		script.ScMessageDisplay("スター", "star_normal", "残ったルートは、こっち！");
		script.ScMove(0, 90, 1.5f, 0.4f, false);
		script.ScMove(1, 90, 1.5f, 0.4f, false);
		script.ScMove(2, 90, 1.5f, 0.4f, true);
		script.ScPosition(6, 0f, 3.5f);
		script.ScSe("tm2_fadeout000");
		script.ScMove(6, 270, 2f, 2f, true);
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "パチュリー様の予想が当たりでしたね～");
		script.ScMessageDisplay("サニー", "sanny_normal", "もおおお！　なんでこんなに沢山追いかけて来るのよおおお！");
		script.ScSe("tm2_fadeout000");
		script.ScMove(0, 270, 2.5f, 4.5f, false);
		script.ScMove(1, 270, 2.5f, 4.5f, false);
		script.ScMove(2, 270, 2.5f, 4.5f, true);
		script.ScSe("tm2_fadeout000");
		script.ScMove(4, 270, 2.5f, 4.5f, false);
		script.ScMove(5, 270, 2.5f, 4.5f, false);
		script.ScMove(6, 270, 2.5f, 5.5f, true);
		script.ScPosition(7, 0f, 3.5f);
		script.ScSe("tm2_footstep000");
		script.ScMove(7, 270, 2f, 2f, true);
		script.ScMessageDisplay("レミリア", "remilia_normal", "パチェ、遊んでるでしょ？");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "まあ、色々と荒らされて腹も立ったし");
		script.ScMessageDisplay("レミリア", "remilia_normal", "やっぱり怒った？");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "勿論。私の魔法の数々を台無しにされたから･･････許さない");
		// While the curtain is closed, slots 3 and 7 are passed to Reset and the fairies are moved
		// to y = 3.5, so the change happens between shots; Patchouli and Remilia are not used
		// after this point.
		script.ScCurtainClose("fast");
		script.Reset(3);
		script.Reset(7);
		// Here the fairies are spaced 2.0 apart at x = 2.5, 0.5 and -1.5, instead of the 1.2 used
		// earlier.
		script.ScPosition(0, 2.5f, 3.5f);
		script.ScPosition(1, 0.5f, 3.5f);
		script.ScPosition(2, -1.5f, 3.5f);
		script.ScCurtainOpen("fast");
		script.ScSe("tm2_fadeout000");
		script.ScMove(0, 270, 3f, 3.5f, false);
		script.ScMove(1, 270, 3f, 3.5f, false);
		script.ScMove(2, 270, 3f, 3.5f, true);
		script.ScMessageDisplay("サニー", "sanny_normal", "くっそー！　何とか逃げ切らないと！");
		script.ScMessageDisplay("ルナ", "luna_normal", "どうするの、サニー！");
		script.ScMessageDisplay("スター", "star_normal", "サニー！");
		// Each label string here must match an ScLabel below, and each choice text is repeated as
		// Sanny's first line in its branch.
		script.ScSelect("多分こっちよ！", "50-1", "スター！　何とかルートを見つけて！", "50-2", "くっそー！　フルメンバーで追いかけて来るなんて！", "50-3");
		script.ScLabel("50-1");
		script.ScMove(0, 0, 2.5f, 0.5f, false);
		script.ScMove(1, 0, 2.5f, 0.5f, false);
		script.ScMove(2, 0, 2.5f, 0.5f, true);
		script.ScMessageDisplay("サニー", "sanny_normal", "多分こっちよ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "よし来た！");
		script.ScMessageDisplay("スター", "star_normal", "何とか逃げ切りましょう！");
		// Meirin and Koakuma re-enter at x = -4.5, one row apart at y = 1.5 and 0, and then all
		// five slots move in one group.
		script.ScPosition(5, -4.5f, 1.5f);
		script.ScPosition(6, -4.5f, 0f);
		script.ScMove(5, 0, 2.5f, 1.5f, false);
		script.ScMove(6, 0, 2.5f, 1.5f, true);
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "待てぇぇぇ！");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "まちなさーい！");
		script.ScSe("tm2_fadeout000");
		script.ScMove(0, 0, 3.5f, 7.5f, false);
		script.ScMove(1, 0, 3.5f, 7.5f, false);
		script.ScMove(2, 0, 3.5f, 7.5f, false);
		script.ScMove(5, 0, 3.5f, 7.5f, false);
		script.ScMove(6, 0, 3.5f, 7.5f, true);
		script.ScCurtainClose("fast");
		// The background swaps while the curtain is closed. The fairies are set at x = -4.5, -5.7
		// and -6.9, so slot 1 (Luna) is now at the front, with Sanny 1.2 and Star 2.4 behind her.
		script.ScBackground("bkKoumakan");
		script.ScPosition(1, -4.5f, 0f);
		script.ScPosition(0, -5.7f, 0f);
		script.ScPosition(2, -6.9f, 0f);
		script.ScCurtainOpen("fast");
		script.ScSe("tm2_fadeout000");
		script.ScMove(0, 0, 2.5f, 6f, false);
		script.ScMove(1, 0, 2.5f, 6f, false);
		script.ScMove(2, 0, 2.5f, 6f, true);
		script.ScMessageDisplay("三妖精", string.Empty, "逃げろぉぉおお！　あれ？");
		script.ScMessageDisplay("サニー", "sanny_normal", "外に･･････出ちゃった？");
		script.ScSe("sei_ge_door_big_cl03");
		script.ScTimeLine(3f);
		script.ScMessageDisplay("ルナ", "luna_normal", "あ、扉が");
		// Meirin's slot 5 is placed again, now at y = 0 instead of 1.5, before her last entrance.
		script.ScPosition(5, -4.5f, 0f);
		script.ScSe("tm2_fadeout000");
		script.ScMove(5, 0, 3.5f, 1.5f, true);
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "もう貴方達は絶対絶対ぜーったい！　通しませんよ！");
		script.ScMessageDisplay("スター", "star_normal", "門番が･･････");
		script.ScMessageDisplay("サニー", "sanny_normal", "･････････");
		script.ScMessageDisplay("サニー", "sanny_normal", "仕方ない、帰りましょう");
		script.ScMessageDisplay("ルナ", "luna_normal", "考えて見れば、もう十分暴れたものね･･････");
		script.ScCurtainClose("slow");
		script.ScEnd();
		// Reached only through the second choice; the 50-1 lines above end in ScEnd before this
		// label.
		script.ScLabel("50-2");
		script.ScMessageDisplay("サニー", "sanny_normal", "スター！　何とかルートを見つけて！");
		script.ScMessageDisplay("スター", "star_normal", "ルートと言われても･･････そうだ！");
		script.ScMessageDisplay("サニー", "sanny_normal", "どうかしたの！");
		script.ScMessageDisplay("スター", "star_normal", "ルナ！　足下気をつけて！");
		script.ScMessageDisplay("ルナ", "luna_normal", "え？　足下･･････って、何もないじゃな、きゃあああ！");
		script.ScSe("ata_a12");
		// Luna's face switches to luna_naki before the korobu animation and stays that way, so her
		// final line in this branch also passes luna_naki.
		script.ScFaceChange(1, "luna_naki", false);
		script.ScAnimationPlay(1, "korobu", true);
		script.ScMessageDisplay("サニー", "sanny_normal", "あ、転んだ！");
		script.ScMessageDisplay("スター", "star_normal", "ルナが囮になっている内に、逃げましょう！");
		script.ScSe("tm2_fadeout000");
		// Only slots 0 and 2 move in this branch, so Luna in slot 1 stays where she fell.
		script.ScMove(0, 270, 2.5f, 2.5f, false);
		script.ScMove(2, 270, 2.5f, 2.5f, true);
		script.ScMessageDisplay("サニー", "sanny_normal", "最後なのにこれでいいのかなー");
		script.ScMove(0, 270, 2.5f, 1.5f, false);
		script.ScMove(2, 270, 2.5f, 1.5f, true);
		script.ScMessageDisplay("ルナ", "luna_naki", "いいわけないでしょおぉ！　一回くらい助けなさいよぉぉぉ！！");
		script.ScCurtainClose("slow");
		script.ScEnd();
		script.ScLabel("50-3");
		script.ScMessageDisplay("サニー", "sanny_normal", "くっそー！　フルメンバーで追いかけて来るなんて！");
		script.ScMessageDisplay("ルナ", "luna_normal", "卑怯よね！");
		script.ScMessageDisplay("スター", "star_normal", "で、でも。まだ登場してない人がいるよ！");
		script.ScMessageDisplay("サニー", "sanny_normal", "な、まさか増援！");
		// Slots 8 and 9 are used for the first time here, each given a face, then a position, then
		// an entrance move, in that order.
		script.ScFaceChange(8, "faceFrandre", false);
		script.ScPosition(8, -4.5f, 1.5f);
		script.ScSe("tm2_fadeout000");
		script.ScMove(8, 0, 4f, 3f, true);
		script.ScMessageDisplay("フラン", "faceFrandre", "呼ばれて来たよ！　顔グラ一種類だけって酷くない！　酷くない！？");
		script.ScMessageDisplay("ルナ", "luna_normal", "気が触れている設定とかのおかげで使いにくいのでは？");
		script.ScMessageDisplay("フラン", "faceFrandre", "しゅん･･････");
		script.ScFaceChange(9, "aya_normal", false);
		script.ScPosition(9, 4.5f, 1.5f);
		script.ScSe("tm2_fadeout000");
		script.ScMove(9, 180, 5f, 2f, true);
		script.ScMessageDisplay("文", "aya_normal", "どうも射命丸です。HARDモードで登場するのはいいんですが、扱いが……");
		script.ScMessageDisplay("スター", "star_normal", "そのまま中二作家キャラとして定着しちゃえばいいじゃない！　新しい個性よ！");
		script.ScMessageDisplay("文", "aya_normal", "無用の個性です！！");
		script.ScMessageDisplay("サニー", "sanny_normal", "よ、よし。これで全キャラ出たわね！？");
		script.ScMessageDisplay("ルナ", "luna_normal", "そうね");
		script.ScMessageDisplay("スター", "star_normal", "それじゃあ");
		script.ScMessageDisplay("サニー", "sanny_normal", "逃げるわよ～！！");
		script.ScSe("tm2_fadeout000");
		// Final exit of the fairies; the pursuers in slots 4 to 9 are left in place as the curtain
		// closes and ScEnd ends the scene.
		script.ScMove(0, 0, 2.5f, 6f, false);
		script.ScMove(1, 0, 2.5f, 6f, false);
		script.ScMove(2, 0, 2.5f, 6f, true);
		script.ScCurtainClose("slow");
		script.ScEnd();
	}
}
