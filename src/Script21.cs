/*
 * Runs one stage of a scene through the AdvScript component on the same GameObject. Start first
 * checks whether this component's stage is the selected one; only on a match does it call
 * ScriptStart and then set runFlg. ScriptStart sets the background, registers face images under
 * keys, places characters in numbered slots and plays the shared dialogue. That dialogue ends in a
 * three-way ScSelect. All three labelled branches are issued in the same straight pass with no
 * conditionals, so choosing which branch plays is left to AdvScript through the label strings
 * given to ScSelect and ScLabel.
 */
using UnityEngine;

public class Script21 : MonoBehaviour {
	/// <summary>
	/// Assigned in Start from this GameObject, and every scene call goes through it, so ScriptStart
	/// relies on Start assigning it first.
	/// </summary>
	AdvScript script;

	/// <summary>
	/// The stage number this component answers to, compared in Start with either the debug override
	/// or GameData.StageNo.
	/// </summary>
	int scriptStageNo = 21;

	// Use this for initialization
	void Start () {
		script = transform.GetComponent<AdvScript>();
		// A DebugNowStageNo of -1 means no override, so GameData.StageNo decides; any other value
		// replaces it. For example, -1 with StageNo 21 runs this scene, while DebugNowStageNo 22
		// returns here even when StageNo is 21.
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
		// Reached only when the stage check passed, and only after ScriptStart has made every call
		// of the scene; an early return leaves runFlg untouched.
		script.runFlg = true;
	}

	/// <summary>
	/// Every face key used later in this method, in ScFaceChange or ScMessageDisplay, is registered
	/// by ScFaceAdd at the top first, so new keys belong with those calls.
	/// </summary>
	void ScriptStart () {
		script.ScCurtainExistOn();
		script.ScBackground("bkKoumakan2");

		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
		script.ScFaceAdd("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd("star_normal", "Star/star_normal");
		script.ScFaceAdd("koakuma_normal", "Koakuma/koakuma_normal");
		script.ScFaceAdd("sakuya_normal", "Sakuya/sakuya_normal");
		script.ScFaceAdd("sanny_normal2", "Sanny/sanny_normal2");
		script.ScBgm ("tw029");
		// The shared part uses only slots 0, 3 and 4. Slots 1 and 2 get the luna and star faces
		// only near the end of branch 21-3.
		script.ScFaceChange(0, "sanny_normal", false);//サニー
		script.ScFaceChange(3, "sakuya_normal", false);//咲夜
		script.ScFaceChange(4, "koakuma_normal", false);//小悪魔

		script.ScPosition(0, 0, 0);//左
		script.ScPosition(3, 4.5f, 0f);//右
		script.ScPosition(4, 5.8f, 0f);//右

		script.ScCurtainOpen("slow");

		script.ScMessageDisplay("サニー", "sanny_normal", "またルナとスターがいない･･････");

		script.ScMessageDisplay("サニー", "sanny_normal", "ん？");

		script.ScSe("tm2_fadeout000");//画面右から外へ
		script.ScMove(0, 180, 3f, 4f, true);
		script.ScMove(3, 180, 2f, 3f, false);
		script.ScSe("tm2_footstep000");//足音
		script.ScMove(4, 180, 2f, 3f, true);

		script.ScMessageDisplay("小悪魔", "koakuma_normal", "咲夜様、また妖精さんを捕まえましたよ～。それも二人");

		script.ScMessageDisplay("咲夜", "sakuya_normal", "また入って来てたのね。やれやれ･･････で、もう一人は？");

		script.ScMessageDisplay("小悪魔", "koakuma_normal", "まだ見つけてません。姿を隠せる妖精さんです");

		script.ScMessageDisplay("咲夜", "sakuya_normal", "そう･･････一番厄介なのね");

		script.ScMessageDisplay("小悪魔", "koakuma_normal", "捕まえた妖精さんは向こうに置いて来ましたが、どうしますか？");

		script.ScMessageDisplay("咲夜", "sakuya_normal", "そうねぇ･･････");

		// Arguments come as pairs of choice text and label. Each label, '21-1' to '21-3', matches
		// an ScLabel call below, so renaming one means renaming its ScLabel too.
		script.ScSelect ("隠れてもう少し様子見ね", "21-1", "とにかく、二人を助けにいかないと！", "21-2", "隙を作れば二人を助けられそう。･･････そうだ！", "21-3");

		script.ScLabel("21-1");//隠れてもう少し様子見ね

		script.ScMessageDisplay("サニー", "sanny_normal", "（ここは隠れてもう少し様子見ね）");
		script.ScSe("ta_ta_suraido05");//皮肉っぽい声【上左】
		script.ScFaceChange(0, "sanny_normal2", true);//上目使い
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "またお仕置きですかー？");

		script.ScMessageDisplay("咲夜", "sakuya_normal", "お仕置きも飽きたからとっとと放り出しちゃいましょう");

		script.ScMessageDisplay("小悪魔", "koakuma_normal", "叩き出してもすぐ戻って来そうですけど");

		script.ScMessageDisplay("咲夜", "sakuya_normal", "まるでゴキブリのようね");
		script.ScSe("sei_ge_atashu_op01");//女の子の「だから誰がG！」声【上右】
		script.ScMessageDisplay("サニー", "sanny_normal2", "（誰がゴキブリよ！）");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "？");

		script.ScMessageDisplay("小悪魔", "koakuma_normal", "どうしました？");
		script.ScMove(3, 180, 2f, 0.5f, true);//左へ行きぼそ
		script.ScMessageDisplay("咲夜", "sakuya_normal", "今、あっちの方で音がしたような");

		script.ScMessageDisplay("サニー", "sanny_normal2", "やばっ");
		script.ScFaceChange(0, "sanny_normal", true);
		script.ScSe("se_maoudamashii_retro09");//走って捕まえにくる音

		script.ScMessageDisplay("咲夜", "sakuya_normal", "あ、いた");

		script.ScMessageDisplay("サニー", "sanny_normal", "にげ･･････");

		script.ScSe("ta_fa_maho06");//タメの魔法
		// ScGraySet and ScGrayClear bracket the four moves on slots 0 and 3 that follow, and the
		// same ta_fa_maho06 sound is played on both sides of them.
		script.ScGraySet();
		script.ScMove(0, 180, 3f, 1f, true);
		script.ScMove(3, 180, 3f, 2.5f, true);
		script.ScMove(0, 0, 3f, 2.5f, false);
		script.ScMove(3, 0, 3f, 2.5f, true);
		script.ScGrayClear();
		script.ScSe("ta_fa_maho06");//タメの魔法
		script.ScMessageDisplay("咲夜", "sakuya_normal", "はい、三人目確保");

		script.ScMessageDisplay("小悪魔", "koakuma_normal", "相変わらず鮮やかなお手並みですね～");

		script.ScMessageDisplay("咲夜", "sakuya_normal", "褒めても何も出ないわよ");

		script.ScMessageDisplay("サニー", "sanny_normal", "ぐぬぬぅ。無念");

		// Each of the three branches ends with ScCurtainClose and ScEnd before the next ScLabel or
		// the end of the method.
		script.ScCurtainClose("slow");
		script.ScEnd();

		script.ScLabel("21-2");//とにかく、二人を助けにいかないと！
		
		script.ScMessageDisplay("サニー", "sanny_normal", "とにかく、二人を助けにいかないと！");
		script.ScMessageDisplay("サニー", "sanny_normal", "ここは姿を隠しながら移動ねっ");
		script.ScFaceChange(0, "sanny_normal2", true);
		script.ScTimeLine(1);
		script.ScMove(0, 0, 2f, 3.5f, true);//左へ隠れる
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "あ～、あの辺り風景が歪んでる気がします～");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "最後の一匹よ！　小悪魔！");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "追いかけますよー！");
		script.ScFaceChange(0, "sanny_normal", true);
		script.ScSe("se_maoudamashii_retro09");//走って捕まえにくる音
		script.ScTimeLine(1);
		script.ScMessageDisplay("サニー", "sanny_normal", "もう見つかった！　でも逃げ切ってみせ･･････！");
		script.ScSe("tm2_fadeout000");//左から外へ
		// As elsewhere in the scene, the earlier move of a group passes false as the last argument
		// and the final one passes true.
		script.ScMove(0, 180, 2.5f, 3f, false);
		script.ScMove(4, 180, 4f, 4.8f, true);
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "追いつきましたー");
		script.ScMessageDisplay("サニー", "sanny_normal", "はやっ");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "こう見えて悪魔ですから。妖精よりは早いですよ。はい確保");
		script.ScMessageDisplay("サニー", "sanny_normal", "く、屈辱だわ");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "言い訳は聞かずに叩き出しますよー");
		script.ScCurtainClose("slow");
		script.ScEnd();

		script.ScLabel("21-3");//隙を作れば二人を助けられそう。･･････そうだ！
		
		script.ScMessageDisplay("サニー", "sanny_normal", "隙を作れば二人を助けられそう。･･････そうだ！");
		script.ScCurtainClose("fast");
		// With the curtain closed, slot 0 is put back at (0, 0), the spot it started the stage in,
		// since the shared part moved it before the choice.
		script.ScPosition(0, 0, 0);
		script.ScCurtainOpen("fast");
		script.ScSe("ta_ta_suraido05");//皮肉っぽい声【上左】
		script.ScMessageDisplay("サニー", "sanny_normal", "よし、ダッシュ！");
		script.ScSe("tm2_fadeout000");//逃げる
		script.ScMove(0, 180, 2f, 0.5f, true);
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "あ、いました！　最後の一匹！");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "追うのよ！　小悪魔！");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "はい！");

		script.ScSe("tm2_fadeout000");//逃げる
		script.ScMove(0, 180, 2f, 2f, false);
		script.ScMove(4, 180, 4f, 4f, true);
		script.ScMessageDisplay("サニー", "sanny_normal", "むぅ～逃げ切れない！");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "私から逃げ切れると思いましたか？");
		script.ScMessageDisplay("サニー", "sanny_normal", "仕方ない。こうなったら･･････");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "む、何かする気ですか？");
		script.ScMessageDisplay("サニー", "sanny_normal", "天津◯！　技を借りるぜぇ！");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "なっ！");
		script.ScMessageDisplay("サニー", "sanny_normal", "太陽拳！！");
		script.ScSe ("mu_A5_03082");///太陽拳擬音【上左】
		script.ScAttack ();
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "うわぁぁあ！　目が～！　目が～！");
		script.ScMessageDisplay("サニー", "sanny_normal", "やった！　よし、今の内にダッシュよ！");

		script.ScSe("tm2_fadeout000");//逃げる
		script.ScMove(0, 180, 3f, 3f, true);
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "くっそー、やられましたー");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "ほら、サングラスあげるからもう一回行って来なさい");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "は～い");

		script.ScSe("tm2_fadeout000");
		script.ScMove(4, 180, 3f, 4f, true);
		script.ScCurtainClose("fast");
		// For the closing scene, slots 0 and 3 are reset while the curtain is still closed. The
		// luna and star faces then go into slots 1 and 2, left of centre at x 1 and -1; slot 4 is
		// not reset here.
		script.Reset(0);
		script.Reset(3);
		script.ScFaceChange(1, "luna_normal", false);//ルナ
		script.ScFaceChange(2, "star_normal", false);//スター
		script.ScPosition(1, 1f, 0f);//左
		script.ScPosition(2, -1f, 0f);//左
		script.ScCurtainOpen("fast");
		script.ScMessageDisplay("ルナ", "luna_normal", "サニー、まだ来ないのかしら");
		script.ScMessageDisplay("スター", "star_normal", "何か、この辺りを走り回ってる反応がある。私達のことを忘れたのかも･･････");
		script.ScMessageDisplay("ルナ", "luna_normal", "そんな～･･････");

		script.ScCurtainClose("slow");
		script.ScEnd();
	}
}
