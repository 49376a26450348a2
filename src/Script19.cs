/*
 * Plays the stage 19 scene behind the same stage gate as the other stage scripts: the debug
 * override, or GameData.StageNo, must equal 19. ScriptStart then passes every command to the
 * AdvScript on this GameObject, and runFlg is raised afterwards. The scene registers ten face
 * keys, seats the three fairies plus slot 3, and branches three ways through ScSelect. The
 * branches also use slots beyond 3: slot 4 in 19-2 and 19-3, and slots 5 and 6 only in 19-3. Each
 * of these gets a face from ScFaceChange before ScPosition places it.
 */
using UnityEngine;

public class Script19 : MonoBehaviour {
	/// <summary>
	/// Set in Start from this GameObject; every Sc call below depends on it.
	/// </summary>
	private AdvScript script;
	/// <summary>
	/// Compared with the active stage number in Start.
	/// </summary>
	private int scriptStageNo=19;
	
	/// <summary>
	/// An override of -1 defers to GameData.StageNo; any other override value wins. For example, an
	/// override of 19 runs this scene whatever GameData holds, while an override of 18 makes Start
	/// return here.
	/// </summary>
	private void Start () {
		script = transform.GetComponent<AdvScript>();
		if(script.DebugNowStageNo==-1){
			if(GameData.StageNo!=scriptStageNo)return;
		}else{
			if(script.DebugNowStageNo!=scriptStageNo)return;
		}
		ScriptStart();
		// Set only after the full sequence has been issued, and never when the stage numbers
		// differ.
		script.runFlg = true;
	}
	
	private void ScriptStart () {		//Script

		script.ScCurtainExistOn();
		
		//背景
		script.ScBackground("bkKoumakan2");
		
		//立ち絵
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		// The sakuya, meirin and koakuma keys are registered up front, even though their slots get
		// faces only inside the branches. Any key a branch uses must appear in this list.
		script.ScFaceAdd("sanny_yarare", "Sanny/sanny_yarare"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("luna_normal", "Luna/luna_normal"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("luna_yarare", "Luna/luna_yarare"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("star_normal", "Star/star_normal"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("star_yarare", "Star/star_yarare"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("koakuma_normal", "Koakuma/koakuma_normal"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("meirin_normal", "Meirin/meirin_normal"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("sakuya_normal", "Sakuya/sakuya_normal"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("patchouli_normal", "Patchouli/patchouli_normal"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		
		//音楽
		script.ScBgm("tw029");
		
		// Slot 3 gets its face here, but it is positioned only inside 19-1.
		script.ScFaceChange(0, "sanny_normal", false);
		script.ScFaceChange(1, "luna_normal", false);
		script.ScFaceChange(2, "star_normal", false);
		script.ScFaceChange(3, "patchouli_normal", false);
		
		// The fairies use the same 1.2 spacing as the neighbouring stages: 0, -1.2 and -2.4.
		script.ScPosition(2, -2.4f, 0);
		script.ScPosition(1, -1.2f, 0);
		script.ScPosition(0, -0, 0);
		script.ScCurtainOpen("slow");
		script.ScMessageDisplay("スター", "star_normal", "ねぇねぇ、これ、何かしら？");
		script.ScMessageDisplay("サニー", "sanny_normal", "･･････落書き？");
		script.ScMessageDisplay("ルナ", "luna_normal", "これは、地図ね。多分、幻想郷の地図よ");
		script.ScMessageDisplay("スター", "star_normal", "ほんとだ、魔法の森とか神社が書いてある");
		script.ScMessageDisplay("サニー", "sanny_normal", "結構細かいわね");
		script.ScMessageDisplay("ルナ", "luna_normal", "ここの住人が作ったのかしら？");
		script.ScMessageDisplay("サニー", "sanny_normal", "････････････");
		// Each option text is paired with the label string that follows it. 19-1, 19-2 and 19-3
		// each match a ScLabel below.
		script.ScSelect("落書きしちゃおう！","19-1","持って行こう！","19-2","あ、こっちには紅魔館の見取り図が！","19-3");
		
		script.ScLabel("19-1");
		script.ScMessageDisplay("サニー", "sanny_normal", "よし！　落書きしちゃおう！");
		script.ScMessageDisplay("スター", "star_normal", "これこそ悪戯ね！");
		script.ScMessageDisplay("ルナ", "luna_normal", "初心に返るのも悪くないわね！");
		script.ScSe("sei_ge_bpen_kaku01");
		// These are two grouped moves with equal arguments for all three slots, each group ending
		// with true. The second group repeats the first with angle 270 in place of 90, and
		// ScTimeLine(1.5f) follows before the next line.
		script.ScMove(0, 90, 1.5f, 0.5f, false);
		script.ScMove(1, 90, 1.5f, 0.5f, false);
		script.ScMove(2, 90, 1.5f, 0.5f, true);
		script.ScMove(0, 270, 1.5f, 0.5f, false);
		script.ScMove(1, 270, 1.5f, 0.5f, false);
		script.ScMove(2, 270, 1.5f, 0.5f, true);
		script.ScTimeLine(1.5f);
		script.ScMessageDisplay("サニー", "sanny_normal", "我ながら良い出来だわ･･･ッ");
		script.ScMessageDisplay("ルナ", "luna_normal", "良い仕事をしたわね");
		script.ScMessageDisplay("スター", "star_normal", "全くね･･････。あっ！　誰か来るよ！");
		script.ScMessageDisplay("サニー", "sanny_normal", "よし、逃げましょう！");
		script.ScSe("tm2_fadeout000");
		// All three fairies leave with identical arguments. Slot 3 is placed at 4.5 only
		// afterwards, ahead of its entry move.
		script.ScMove(0, 180, 3, 6, false);
		script.ScMove(1, 180, 3, 6, false);
		script.ScMove(2, 180, 3, 6, true);
		script.ScPosition(3, 4.5f, 0);
		script.ScSe("tm2_footstep000");
		script.ScMove(3, 180, 1, 2, true);
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "何か物音がしたような気がするけど･･････。");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･････あっ･･････");
		script.ScSe("tm2_footstep000");
		// Slot 3 makes a second, shorter move with the same angle, using 1 as the fourth argument
		// where the entry move used 2.
		script.ScMove(3, 180, 1, 1, true);
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "わ、私の地図が･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "頑張って河童をそそのかして測量させたのに･･････");
		script.ScSe("ata_a01");
		script.ScMove(3, 270, 1, 0.5f, true);

		script.ScCurtainClose("slow");
		script.ScEnd();
		
		script.ScLabel("19-2");
		script.ScMessageDisplay("サニー", "sanny_normal", "持って行こう！");
		script.ScMessageDisplay("スター", "star_normal", "なんで持って行くの？");
		script.ScMessageDisplay("サニー", "sanny_normal", "だって、幻想郷の地図なんて見たことないじゃない！　きっと自慢できるわよ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "そうね、こんな所に置いておくのはもったいない");
		script.ScMessageDisplay("サニー", "sanny_normal", "よし、取り外しましょう");
		// Angle 0 with equal arguments for all three slots keeps their spacing while the sound
		// plays.
		script.ScMove(0, 0, 2.0f, 1.5f, false);
		script.ScMove(1, 0, 2.0f, 1.5f, false);
		script.ScMove(2, 0, 2.0f, 1.5f, true);
		script.ScSe("sei_ge_atashu_op01");
		script.ScMessageDisplay("ルナ", "luna_normal", "結構大きいわね");
		script.ScMessageDisplay("スター", "star_normal", "あっ");
		script.ScMessageDisplay("ルナ", "luna_normal", "あっ");
		script.ScMessageDisplay("サニー", "sanny_normal", "あっ");
		script.ScMessageDisplay("三妖精", "", "･････････");
		script.ScMessageDisplay("サニー", "sanny_normal", "さて、次に行きましょう！");
		script.ScMessageDisplay("ルナ", "luna_normal", "そうね！");
		script.ScMessageDisplay("スター", "star_normal", "わーい！");
		script.ScMove(0, 180, 1.5f, 1, false);
		script.ScMove(1, 180, 1.5f, 1, false);
		script.ScMove(2, 180, 1.5f, 1, true);
		// Slot 4 gets its face before the gray effect. It is positioned at -3 only after
		// ScGrayClear, and ScTimeLine(1) runs between ScGraySet and ScGrayClear.
		script.ScFaceChange(4, "sakuya_normal", false);
		script.ScSe("ta_fa_maho06");
		script.ScGraySet();
		script.ScTimeLine(1);
		script.ScGrayClear();
		script.ScPosition(4, -3, 0);
		script.ScMessageDisplay("咲夜", "sakuya_normal", "全て見ていましたよ･･････");
		script.ScMessageDisplay("三妖精", "", "え、えーと･･････う、うわぁぁぁん！");
		// In this branch the curtain closes before the final sound and a ScTimeLine(1). 19-1
		// instead goes straight from ScCurtainClose to ScEnd.
		script.ScCurtainClose("slow");
		script.ScSe("pichu1");
		script.ScTimeLine(1);
		script.ScEnd();
		
		script.ScLabel("19-3");
		script.ScMessageDisplay("サニー", "sanny_normal", "あ、こっちには紅魔館の見取り図が！");
		script.ScMessageDisplay("ルナ", "luna_normal", "ほんとだ！");
		script.ScMessageDisplay("スター", "star_normal", "貰っていくならこっちの方が役に立ちそうね！");
		script.ScMessageDisplay("サニー", "sanny_normal", "せっかくだから、これまでの情報を書き込んでおきましょう！");
		script.ScSe("sei_ge_bpen_kaku01");
		script.ScMessageDisplay("ルナ", "luna_normal", "そうね！　まず門番（昼寝）と");
		script.ScMessageDisplay("スター", "star_normal", "えーと、メイド（洗濯板）、小悪魔（中ボス）と");
		script.ScMessageDisplay("サニー", "sanny_normal", "魔法使いのことも書いておきましょう･･････");
		script.ScMessageDisplay("ルナ", "luna_normal", "他にもわかったことをメモ代わりに書きましょうか");
		script.ScMessageDisplay("スター", "star_normal", "小悪魔（レズ）、パチュリー（レズ）、門番（土下座）と･･････");
		// Slot 5 receives its face and is placed at 4.4, then makes a single move that passes
		// true.
		script.ScFaceChange(5, "meirin_normal", false);
		script.ScPosition(5, 4.4f, 0);
		script.ScSe("tm2_fadeout000");
		script.ScMove(5, 180, 3.0f, 3.3f, true);
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "随分と楽しそうですね");
		script.ScMessageDisplay("サニー", "sanny_normal", "えへへ、そんなことないですよぉー");
		script.ScMessageDisplay("サニー", "sanny_normal", "って、げぇ！");
		// Slots 6 and 4 are placed at 5.5 and 6.6, continuing the 1.1 step from slot 5 at 4.4.
		// They then move as one group with the same arguments as slot 5's move, so the 1.1 spacing
		// is kept.
		script.ScFaceChange(6, "koakuma_normal", false);
		script.ScPosition(6, 5.5f, 0);
		script.ScFaceChange(4, "sakuya_normal", false);
		script.ScPosition(4, 6.6f, 0);
		script.ScSe("tm2_fadeout000");
		script.ScMove(6, 180, 3.0f, 3.3f, false);
		script.ScMove(4, 180, 3.0f, 3.3f, true);
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "ずっと見てましたよ･･････");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "ここが墓場でいいですわよね？");
		script.ScMessageDisplay("ルナ","luna_normal", "サ、サニー！　どうしよう！");
		script.ScMessageDisplay("スター","star_normal", "ゆ、油性ペンで書き込んだから動かぬ証拠になっちゃってる！");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "ご心配なく、証拠ごと隠滅しますので");
		script.ScMessageDisplay("サニー","sanny_normal", "あのー、それはどういう意味で？");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "こういう意味です！！");
		script.ScSe("mu_A5_03082");
		script.ScAttack();
		// All three fairy slots switch to yarare faces, which is why star_yarare is registered at
		// the top of this file.
		script.ScFaceChange(0, "sanny_yarare", true);
		script.ScFaceChange(1, "luna_yarare", true);
		script.ScFaceChange(2, "star_yarare", true);
		script.ScSe("pichu1");
		// A one-unit ScTimeLine separates the final sound from the curtain close that ends the
		// branch.
		script.ScTimeLine(1);
		script.ScCurtainClose("slow");
		script.ScEnd();
	}
}
