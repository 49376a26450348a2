/*
 * Plays the stage 51 adventure scene by issuing a fixed sequence of AdvScript commands from Start.
 * The scene runs only when the stage matches; ScriptStart then issues every command in order, and
 * runFlg is set afterwards. The sequence is split into five curtained scenes. Each scene opens
 * with ScCurtainOpen and ends with ScCurtainClose, and Reset clears the slots the last scene used
 * before new positions are set. Face keys are registered once with ScFaceAdd and then referred to
 * by ScFaceChange and ScMessageDisplay.
 */
using UnityEngine;

public class Script51 : MonoBehaviour {

	/// <summary>
	/// AdvScript on the same GameObject; every command below goes through it.
	/// </summary>
	AdvScript script;
	/// <summary>
	/// Stage this script answers to; Script52 and Script53 follow the same pattern with their own
	/// numbers.
	/// </summary>
	int scriptStageNo = 51;

	void Start () {
		script = transform.GetComponent<AdvScript>();

		// With DebugNowStageNo at -1, the real GameData.StageNo must be 51. Any other debug value
		// replaces StageNo, so DebugNowStageNo 51 plays this scene whatever stage is saved.
		if(script.DebugNowStageNo == -1){
			if(GameData.StageNo != scriptStageNo){ return; }
		}else{
			if(script.DebugNowStageNo != scriptStageNo){ return; }
		}

		ScriptStart();
		// runFlg is set only after ScriptStart has issued the whole sequence.
		script.runFlg = true;
	}

	void ScriptStart () {

script.ScCurtainExistOn();
script.ScBackground("bkHeichi");
// Every face key used below is registered here first, paired with its resource path.
script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");script.ScFaceAdd("sanny_smile", "Sanny/sanny_smile");script.ScFaceAdd("luna_normal", "Luna/luna_normal");script.ScFaceAdd("luna_smile", "Luna/luna_smile");script.ScFaceAdd("star_normal", "Star/star_normal");script.ScFaceAdd("star_smile", "Star/star_smile");script.ScFaceAdd("koakuma_normal", "Koakuma/koakuma_normal");script.ScFaceAdd("sakuya_normal", "Sakuya/sakuya_normal");script.ScFaceAdd("meirin_normal", "Meirin/meirin_normal");script.ScFaceAdd("aya_normal", "Aya/aya_normal");script.ScFaceAdd("patchouli_normal", "Patchouli/patchouli_normal");script.ScFaceAdd("remilia_normal", "Remilia/remilia_normal");
script.ScBgm("tw029");

// Slots 0 to 8 each get one face: 0-2 for the opening trio, 3 for the aya_normal face, and 4-6 and
// 7-8 for the later scenes.
script.ScFaceChange(0, "sanny_normal", false);script.ScFaceChange(1, "luna_normal", false);script.ScFaceChange(2, "star_normal", false);script.ScFaceChange(3, "aya_normal", false);script.ScFaceChange(4, "patchouli_normal", false);script.ScFaceChange(5, "remilia_normal", false);script.ScFaceChange(6, "sakuya_normal", false);script.ScFaceChange(7, "meirin_normal", false);script.ScFaceChange(8, "koakuma_normal", false);
// Only slots 0-2 are placed now; each other slot gets its ScPosition right before it appears.
script.ScPosition(0, -4.5f, 0);script.ScPosition(1, -5.7f, 0);script.ScPosition(2, -6.9f, 0);
script.ScCurtainOpen("slow");
script.ScSe("tm2_footstep000");script.ScMove(0, 0, 2.0f, 4.5f, false);script.ScMove(1, 0, 2.0f, 4.5f, false);script.ScMove(2, 0, 2.0f, 4.5f, true);
script.ScMessageDisplay("サニー", "sanny_normal", "いやー、十分いたずらしたね！");
script.ScMessageDisplay("ルナ", "luna_normal", "結構酷い目にもあったけれど！");
script.ScMessageDisplay("スター", "star_normal", "楽しかったわ！");
script.ScMessageDisplay("サニー", "sanny_normal", "これだけやれば天狗も新聞記事にしてくれるかな");
script.ScMessageDisplay("スター", "star_normal", "どうかしら？　あら、噂をすれば");
script.ScPosition(3, 3.5f, 0);
script.ScSe("tm2_fadeout000");
script.ScMove(3, 180, 5.0f, 2.0f, true);
script.ScMessageDisplay("文", "aya_normal", "おやおや、妖精の皆さん、お揃いで");
script.ScMessageDisplay("ルナ", "luna_normal", "天狗の新聞屋さん、私達、あの屋敷で結構頑張って来ましたよ");
script.ScMessageDisplay("文", "aya_normal", "ええ、そのようですね。私もちょっと覗き見などをさせて頂いておりました");
script.ScMessageDisplay("サニー", "sanny_normal", "新聞記事としては、ばっちり？");
script.ScMessageDisplay("文", "aya_normal", "おおむねは");
script.ScMessageDisplay("スター", "star_normal", "おおむね？");
script.ScMessageDisplay("文", "aya_normal", "これから被害者インタビューすることで全ての記事が完成するのですよ");
script.ScMessageDisplay("サニー", "sanny_normal", "じゃあ、紅魔館の連中の恨み辛みも掲載されるってことね！");
script.ScMessageDisplay("文", "aya_normal", "きっと、そのようになりますよ");
// These smile keys replace the normal faces on slots 0-2 until the home scene sets the normal keys
// back.
script.ScFaceChange(0, "sanny_smile", true);script.ScFaceChange(1, "luna_smile", true);script.ScFaceChange(2, "star_smile", true);
// Group lines pass an empty face key instead of a registered one.
script.ScMessageDisplay("三妖精", "", "わぁい！");
script.ScMessageDisplay("文", "aya_normal", "では、私は紅魔館へ！");
script.ScMove(3, 90, 1.0f, 1.5f, true);
script.ScMessageDisplay("三妖精", "", "いってらっしゃーい！");
script.ScSe("tm2_fadeout000");
script.ScMove(3, 180, 5.0f, 6.0f, true);
// The background changes only between ScCurtainClose and the next ScCurtainOpen.
script.ScCurtainClose("fast");
script.ScBackground("bkKoumakan2");

// Slots 0-2 are cleared before the mansion scene places slots 4-6.
script.Reset(0);script.Reset(1);script.Reset(2);
script.ScPosition(4, -1.0f, 0);script.ScPosition(5, 1.0f, 0);script.ScPosition(6, 2.5f, 0);
script.ScCurtainOpen("fast");
script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･････儀式は失敗よ、レミィ");
script.ScMessageDisplay("レミリア", "remilia_normal", "どういうことよ");
script.ScMessageDisplay("パチュリー", "patchouli_normal", "ご存じの通り、私の用意した儀式や魔法の数々が例の妖精達に破壊されてしまったから");
script.ScMessageDisplay("レミリア", "remilia_normal", "じゃあ、龍の子供には乗れないの！？　あの仙人みたいに！");
script.ScMessageDisplay("パチュリー", "patchouli_normal", "準備に時間のかかる魔法もあったから、当分は無理ね");
script.ScMessageDisplay("レミリア", "remilia_normal", "くー！　私も龍に乗って飛んでみたかったー！！！");
script.ScMessageDisplay("咲夜", "sakuya_normal", "まあまあ、お嬢様。ご自分の翼で飛べるから良いではありませんか");
script.ScMessageDisplay("レミリア", "remilia_normal", "それとこれとは話が別なのよー！　くー！　悔しいわー！");
script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･････そもそも新聞記事を見ての思いつきだったはずなのに、随分悔しがるのね");
script.ScMessageDisplay("咲夜", "sakuya_normal", "妖精如きに邪魔をされたのが悔しいのでは？");
script.ScMessageDisplay("パチュリー", "patchouli_normal", "なるほど");
// Slot 3 is placed again, at a new position, for its second entrance in this scene.
script.ScPosition(3, 4.5f, 1.5f);
script.ScSe("tm2_fadeout000");script.ScMove(3, 180, 5.0f, 7.0f, true);
script.ScMessageDisplay("文", "aya_normal", "こんにちはー。文々。新聞ですがー。");
script.ScMessageDisplay("レミリア", "remilia_normal", "あら、新聞記者じゃない");
script.ScMove(3, 270, 1.0f, 1.5f, true);
script.ScMessageDisplay("文", "aya_normal", "インタビューさせていただいても、宜しいですか？");
script.ScCurtainClose("fast");

// Everything from the mansion scene, including slot 3, is cleared before slots 7 and 8 appear.
script.Reset(3);script.Reset(4);script.Reset(5);script.Reset(6);
script.ScPosition(7, -1.0f, 0);script.ScPosition(8, 1.0f, 0);
script.ScCurtainOpen("fast");
script.ScMessageDisplay("紅美鈴", "meirin_normal", "あう～。いつまでたっても屋敷の片付けが終わりませんよ～");
script.ScMessageDisplay("小悪魔", "koakuma_normal", "あの妖精さん達、結構散らかしてくれていきましたからね～");
script.ScMessageDisplay("紅美鈴", "meirin_normal", "門番としての責任感がないとか怒られるし、片付けで昼寝は出来なくなるしで散々です");
script.ScMessageDisplay("小悪魔", "koakuma_normal", "昼寝はやめといたほうがいいと思いますけど～");
script.ScCurtainClose("fast");

script.Reset(7);script.Reset(8);
script.ScBackground("bkSanyousei");
// The trio returns for the home scene, so their faces are set back from the smile keys and their
// positions set again after the earlier Reset.
script.ScFaceChange(0, "sanny_normal", false);script.ScFaceChange(1, "luna_normal", false);script.ScFaceChange(2, "star_normal", false);
script.ScPosition(0, 0, 0);script.ScPosition(1, -1.2f, 0);script.ScPosition(2, -2.4f, 0);
script.ScCurtainOpen("fast");
script.ScMessageDisplay("サニー", "sanny_normal", "ようやく家に帰ってきたわね！");
script.ScMessageDisplay("ルナ", "luna_normal", "何だか久しぶり");
script.ScMessageDisplay("スター", "star_normal", "随分と忙しかったから、ちょっとのんびりしたいね");
script.ScMessageDisplay("ルナ", "luna_normal", "そうね。さて、とりあえずコーヒーと新聞、と");
script.ScMove(1, 90, 1.5f, 1.5f, true);script.ScMove(1, 270, 1.5f, 1.5f, true);
script.ScMessageDisplay("サニー", "sanny_normal", "ねぇねぇ！　私達のこと載ってる？");
script.ScMessageDisplay("ルナ", "luna_normal", "まだ発行されてないんだから載ってるわけないでしょ");
script.ScMessageDisplay("スター", "star_normal", "でも、じきに掲載されると思うわ。それも一面にね！");
script.ScMessageDisplay("サニー", "sanny_normal", "そうよね！　私達の活躍が記事になるの、とっても楽しみね！");
script.ScMessageDisplay("スター、ルナ", "", "ええ！");
script.ScCurtainClose("fast");

// The monologue scene clears every slot and shows only SCCommentDisplay text, with no speaker or
// face.
script.Reset(0);script.Reset(1);script.Reset(2);
script.ScCurtainOpen("fast");
script.SCCommentDisplay(400, 350, 40, "＜モノローグ＞");
script.SCCommentDisplay(200, 350, 80, "天狗は記事を得たが、悪魔が龍の子供を使役しようとしていた事実まで迫ることが出来なかった");
script.SCCommentDisplay(200, 350, 80, "強引に龍の子供を使役すれば、親龍が怒り、幻想郷は大変なことになっていたはずである");
script.SCCommentDisplay(200, 350, 80, "しかし、妖精も、天狗も、悪魔の館の住人達も、誰一人そのことに気づく者はいなかった");
script.SCCommentDisplay(250, 350, 40, "神は天にいまし、全て世は事も無し");
script.SCCommentDisplay(350, 350, 40, "あるいは、知らぬが仏");

// The final close is slow like the opening curtain, while the scene changes in between use fast.
script.ScCurtainClose("slow");

// ScEnd closes the command sequence.
script.ScEnd();

	}

}
