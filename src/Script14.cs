/*
 * Builds the stage 14 conversation as a series of commands sent to the AdvScript component on the
 * same GameObject. Start works out the active stage number, using the debug value when one is set
 * and GameData.StageNo otherwise, and returns early unless that number is 14. ScriptStart then
 * issues every command in source order: face registration, a library opening, a second setting
 * with the three fairies, and a three-way ScSelect. The three labelled sections follow, each
 * ending in ScEnd, and runFlg is set only after all of this has been issued.
 */
using UnityEngine;

public class Script14 : MonoBehaviour 
{
	/// <summary>
	/// Fetched in Start from this GameObject, and every command in ScriptStart goes through it, so
	/// it must be assigned before ScriptStart is called.
	/// </summary>
	private AdvScript script;

	/// <summary>
	/// Stage number this component answers to; Start compares it with the debug or saved stage
	/// number and issues nothing on a mismatch.
	/// </summary>
	int scriptStageNo = 14;

	// Use this for initialization
	void Start () 
	{
		// GetComponent gives null when the GameObject has no AdvScript, and the DebugNowStageNo
		// read just below would then throw.
		script = transform.GetComponent<AdvScript>();

		//デバッグ用でステージNoがセットしてあるならそれを優先する
		if( script.DebugNowStageNo == -1 )
		{
			if( GameData.StageNo != scriptStageNo )
			{
				return;
			}
		}
		else
		{
			if( script.DebugNowStageNo != scriptStageNo )
			{
				return;
			}
		}
		
		//スクリプトをスタートする
		ScriptStart();
		// Reached only after ScriptStart has issued the whole command list, all three branches
		// included; an early return above leaves runFlg untouched.
		script.runFlg = true;
	}

	private void ScriptStart()
	{
		script.ScCurtainExistOn();

		script.ScBackground("bkTosyo");

		// A face key has to be registered here before any ScFaceChange or ScMessageDisplay uses
		// it. The second argument is a resource path under a per-character folder. The normal2
		// variants are used only in branch 14-1, sanny_doya only in 14-3 and the yarare keys only
		// in 14-2.
		script.ScFaceAdd( "sanny_normal", 	"Sanny/sanny_normal" );
		script.ScFaceAdd( "sanny_doya", 	"Sanny/sanny_doya" );
		script.ScFaceAdd( "sanny_yarare", 	"Sanny/sanny_yarare" );
		
		script.ScFaceAdd( "luna_normal", 	"Luna/luna_normal" );
		script.ScFaceAdd( "luna_yarare", 	"Luna/luna_yarare" );
		
		script.ScFaceAdd( "star_normal", 	"Star/star_normal" );
		script.ScFaceAdd( "star_yarare", 	"Star/star_yarare" );

		script.ScFaceAdd( "koakuma_normal", 	"Koakuma/koakuma_normal" );
		script.ScFaceAdd( "patchouli_normal", 	"Patchouli/patchouli_normal" );

		script.ScFaceAdd( "sanny_normal2", 	"Sanny/sanny_normal2" );
		script.ScFaceAdd( "luna_normal2", 	"Luna/luna_normal2" );
		script.ScFaceAdd( "star_normal2", 	"Star/star_normal2" );

		script.ScBgm("tw029");

		// Slot indexes stay fixed for the whole scene: 0 sanny, 1 luna, 2 star, 3 koakuma, 4
		// patchouli. Every later ScPosition, ScMove and Reset call refers to characters only by
		// these numbers.
		script.ScFaceChange(0, "sanny_normal", false);
		script.ScFaceChange(1, "luna_normal", false);
		script.ScFaceChange(2, "star_normal", false);

		script.ScFaceChange(3, "koakuma_normal", false);
		script.ScFaceChange(4, "patchouli_normal", false);
		
		// Only slots 3 and 4 are placed for the library opening, at -1.5 and +1.5. The fairy slots
		// get positions only after the first curtain close.
		script.ScPosition(3, -1.5f, 0f);
		script.ScPosition(4, 1.5f, 0f);

		script.ScCurtainOpen("slow");

		//小悪魔とパチュリー
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "パチュリー様。最近、妖精が図書館や屋敷を荒らして困っているんですが");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "そう、片付けが大変ね。貴方達の仕事だけれど");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "そうなんですよー。どうにかなりませんかー");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "そうはいってもね。門番の怠慢だと責めるくらいしか･･････");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "いっそ屋敷中トラップだらけとかにできませんか～");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "他の人がトラップにかかったらどうするのよ･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "いいから儀式の準備よ、はい、これ持って");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "なんか屋敷中で儀式の準備をしている気がするのですが");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "それだけ大がかりなのよ");

		// Closing first means slots 3 and 4 are reset and the background swapped while the curtain
		// is shut. The same close, rearrange, open order repeats at every scene change below.
		script.ScCurtainClose("fast");

		//小悪魔とパチュリー消す
		script.Reset(3);
		script.Reset(4);

		script.ScBackground("bkKoumakan2");

		// Sanny is placed at 0, with Luna at +2 and Star at -2. Branch 14-2 keeps this layout,
		// since it never re-places the fairy slots.
		script.ScPosition(0, 0.0f, 0f);
		script.ScPosition(1, 2f, 0f);
		script.ScPosition(2, -2f, 0f);

		script.ScCurtainOpen("fast");

		script.ScMessageDisplay("サニー", "sanny_normal", "ふふふ");
		script.ScMessageDisplay("ルナ", "luna_normal", "うふふふふ");
		script.ScMessageDisplay("スター", "star_normal", "うふふふふふ");

		script.ScMessageDisplay("サニー", "sanny_normal", "順調に私達の活動が実を結んでいるようね");
		script.ScMessageDisplay("ルナ", "luna_normal", "かなりの成果よね");
		script.ScMessageDisplay("スター", "star_normal", "良い調子だわ。たまに酷い目に遭うけど");
		script.ScMessageDisplay("サニー", "sanny_normal", "せっかくだから、あの二人に悪戯していきましょうか");
		script.ScMessageDisplay("ルナ", "luna_normal", "良い考えね！");
		script.ScMessageDisplay("スター", "star_normal", "で、何をするの？");

		// Each choice text is followed by its label string. In this file those strings are the
		// only link to the ScLabel calls below, so renaming one side without the other breaks the
		// pairing.
		script.ScSelect( "このロープを使いましょう", "14-1" , "うーん、どうしたものかしら", "14-2", "よし、小悪魔を狙おう！", "14-3");
		
		//===============================================================
		
		script.ScLabel("14-1");
		
		// Branch 14-1 starts from the state the shared section left: every face key is registered,
		// and slots 3 and 4 have been reset.
		script.ScMessageDisplay("サニー", "sanny_normal", "この、都合良く持ってたロープで足を引っかけてやろう！");
		script.ScMessageDisplay("ルナ", "luna_normal", "それじゃ、いきますか！");
		script.ScMessageDisplay("スター", "star_normal", "二人とも、光と音、お願いね");

		script.ScCurtainClose("fast");
		
		// The faces switch to the normal2 keys while the curtain is closed. The fairies then line
		// up 1.2 units apart at -1, -2.2 and -3.4, with Patchouli at 4.5 and Koakuma at 6.
		script.ScFaceChange(0, "sanny_normal2", false);
		script.ScFaceChange(1, "luna_normal2", false);
		script.ScFaceChange(2, "star_normal2", false);
		
		script.ScPosition(0, -1f, 0f);
		script.ScPosition(1, -2.2f, 0f);
		script.ScPosition(2, -3.4f, 0f);
		
		script.ScPosition(4, 4.5f, 0f);
		script.ScPosition(3, 6f, 0f);

		script.ScBackground("bkTosyo");

		script.ScCurtainOpen("fast");

		script.ScSe("tm2_footstep000");

		// In each group of ScMove calls only the final call passes true, and every group below
		// follows the same pattern.
		script.ScMove(3, 180, 1f, 3f, false);
		script.ScMove(4, 180, 1f, 3f, true);

		script.ScMessageDisplay("小悪魔", "koakuma_normal", "それでパチュリー様。足りない物があるのですが･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "それならあの古道具屋に行けば･･････");

		script.ScMove(3, 180, 1f, 1f, false);
		script.ScMove(4, 180, 1f, 1f, true);

		script.ScSe("sei_ge_himo_syuru03");

		script.ScMessageDisplay("サニー", "sanny_normal", "今だ！");

		script.ScSe("sei_ge_baramaku01");

		script.ScMessageDisplay("小悪魔", "koakuma_normal", "あっ･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "あっ･･････");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "あ、ああああ！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "貴重な機材が･･････");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "申し訳ありませんパチュリー様！　小悪魔一生の不覚！　かくなる上はこの腹を･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "切らなくていいわよ。ロープを持った妖精がそこにいるから");

		script.ScSe("ta_ta_suraido05");
		// These switches back to the plain normal keys pass true, unlike the false used for the
		// faces set before the curtain opened.
		script.ScFaceChange(0, "sanny_normal", true);
		script.ScFaceChange(1, "luna_normal", true);
		script.ScFaceChange(2, "star_normal", true);

		script.ScMessageDisplay("三妖精", "", "あ･･････ば、ばれてました？");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･････小悪魔");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "･･････はい");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･････殺れ");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "はい！");
		script.ScMessageDisplay("三妖精", "", "う、うわあああ！");
		// All three fairies and Koakuma move with the same second and fourth arguments, and
		// Koakuma's call is the one that passes true.
		script.ScMove(0, 180, 4f, 7f, false);
		script.ScMove(1, 180, 4f, 7f, false);
		script.ScMove(2, 180, 4f, 7f, false);
		script.ScMove(3, 180, 6f, 7f, true);
		
		script.ScSe("pichu1");

		// Every branch ends with a slow curtain close followed by ScEnd, just before the next
		// label.
		script.ScCurtainClose("slow");

		script.ScEnd();
		
		//===============================================================
		
		script.ScLabel("14-2");
		
		// Branch 14-2 re-places only slots 3 and 4, which were reset at the first scene change,
		// and leaves the fairies where the shared section put them.
		script.ScMessageDisplay("サニー", "sanny_normal", "うーん、どうしたものかしら");
		script.ScMessageDisplay("ルナ", "luna_normal", "ネタ切れ？");
		script.ScMessageDisplay("スター", "star_normal", "あの魔法使いは下手に手を出すと怖いしね");
		script.ScMessageDisplay("サニー", "sanny_normal", "そうなのよね。それに最近マンネリ気味だから趣向を凝らしたいんだけど");
		script.ScMessageDisplay("ルナ", "luna_normal", "食べ物に何か仕込むとか？");
		script.ScMessageDisplay("スター", "star_normal", "あの二人、食事中でもないわよ");
		script.ScMessageDisplay("三妖精", "star_normal", "うーん");
		
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･････。何かいる");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "？");

		script.ScPosition(4, 4.5f, 0f);
		script.ScPosition(3, 6f, 0f);

		script.ScSe("tm2_footstep000");

		script.ScMove(3, 180, 1f, 1.3f, false);
		script.ScMove(4, 180, 1f, 1.3f, true);
		
		script.ScSe("se_maoudamashii_retro09");

		script.ScMessageDisplay("パチュリー", "patchouli_normal", "いた！　屋敷を荒らす妖精！");

		// All five slots move in one group here, and each fairy has its own fourth argument: 1.5,
		// 2 and 1.
		script.ScMove(0, 180, 1f, 1.5f, false);
		script.ScMove(1, 180, 1f, 2f, false);
		script.ScMove(2, 180, 1f, 1f, false);
		script.ScMove(3, 180, 1f, 1.5f, false);
		script.ScMove(4, 180, 1f, 1.5f, true);

		script.ScMessageDisplay("パチュリー", "patchouli_normal", "アグニシャイン！");
		
		script.ScMessageDisplay("三妖精", "", "え？");
		
		script.ScSe("mu_A5_03082");

		script.ScAttack();

		script.ScFaceChange(0, "sanny_yarare", true);
		script.ScFaceChange(1, "luna_yarare", true);
		script.ScFaceChange(2, "star_yarare", true);

		script.ScSe("pichu1");

		script.ScMessageDisplay("パチュリー", "patchouli_normal", "これでとりあえずは平和になったわ。行きましょう");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "あ、はい");

		script.ScCurtainClose("slow");

		script.ScEnd();
		
		//===============================================================
		
		script.ScLabel("14-3");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "よし、小悪魔を狙おう！");
		script.ScMessageDisplay("ルナ", "luna_normal", "狙うって、何をするの？");
		script.ScMessageDisplay("サニー", "sanny_normal", "まあ、見てなさい");

		// Branch 14-3 resets the three fairy slots behind the closed curtain. It then re-places
		// them 1.2 units apart at -4.5, -5.7 and -6.9, with Koakuma at 2 and Patchouli at 3.2.
		script.ScCurtainClose("fast");

		script.Reset(0);
		script.Reset(1);
		script.Reset(2);

		script.ScPosition(0, -4.5f, 0f);
		script.ScPosition(1, -5.7f, 0f);
		script.ScPosition(2, -6.9f, 0f);
		
		script.ScPosition(3, 2f, 0f);
		script.ScPosition(4, 3.2f, 0f);

		script.ScBackground("bkTosyo");

		script.ScCurtainOpen("fast");

		script.ScMessageDisplay("サニー", "sanny_normal", "小悪魔さぁーん？");

		script.ScSe("tm2_fadeout000");

		// Only the fairy slots move in this group, all with second argument 0, and Star's call is
		// the last one and passes true.
		script.ScMove(0, 0, 2.5f, 4.5f, false);
		script.ScMove(1, 0, 2.5f, 4.5f, false);
		script.ScMove(2, 0, 2.5f, 4.5f, true);

		script.ScMessageDisplay("小悪魔", "koakuma_normal", "うわぁっ！　驚いた！　な、なんですか急に現れて！");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "あ、例の妖精･･････");
		script.ScMessageDisplay("サニー", "sanny_normal", "パチュリーさんにHARDモードでの小悪魔さんのアレコレを教えてあげようと現れました！");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "なっ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "本人を目の前にしての恫喝！");
		script.ScMessageDisplay("スター", "star_normal", "まさに外道、だわ");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "何の話？");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "な、なんでもないですー！");

		// Sanny's slot switches to the doya key for a single message and back to normal two
		// messages later. The face argument of each message changes in step with it.
		script.ScFaceChange(0, "sanny_doya", true);

		script.ScMessageDisplay("サニー", "sanny_doya", "へっへっへ、何でも無いんですよ、好いた惚れたとかまるで関係ないんですよ");

		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･････性格が変わっているわよ");

		script.ScFaceChange(0, "sanny_normal", true);

		script.ScMessageDisplay("サニー", "sanny_normal", "おっとぉ。間違えてしまったわ");

		script.ScMessageDisplay("パチュリー", "patchouli_normal", "まあ、小悪魔が私に好意とかまかり間違ってもありえないから何をしても無駄だけど");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "！？");
		script.ScMessageDisplay("サニー", "sanny_normal", "あ");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "そ、そうですよね～");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "そういうこと、じゃ、後は宜しくね");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "わかりました～");

		script.ScSe("tm2_footstep000");

		script.ScMove(4, 0, 1f, 3f, true);

		script.ScMessageDisplay("小悪魔", "koakuma_normal", "････････････");

		script.ScSe("ata_a01");

		// Koakuma's move uses 270 as its second argument, where the other moves use 180 or 0.
		script.ScMove(3, 270, 0.5f, 0.5f, true);

		script.ScMessageDisplay("ルナ", "luna_normal", "ああ！　小悪魔さんが膝から崩れ落ちてる！");
		script.ScMessageDisplay("サニー", "sanny_normal", "相当なダメージだったようね");
		script.ScMessageDisplay("スター", "star_normal", "紅魔館･･････恐ろしいところね･･････");

		script.ScCurtainClose("slow");

		script.ScEnd();
	}
}
