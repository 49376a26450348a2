/*
 * Builds the stage 5 branching scene through the AdvScript component on the same GameObject. Start
 * picks the active stage and does nothing unless it equals 5. The active stage is the component's
 * debug stage number, or GameData.StageNo when that number is -1. On a match, ScriptStart issues
 * every Sc command in one straight pass, and only then is runFlg set. That pass registers faces,
 * sets up the opening, offers a three-way ScSelect and lays out three labelled branches, each
 * closed by its own ScEnd, so the order of the calls is the order of the scene.
 */
using UnityEngine;

public class Script05 : MonoBehaviour
{
    /// <summary>
    /// Component on the same GameObject that receives every Sc call; it must be present, because
    /// Start reads its debug stage number before any stage check.
    /// </summary>
    AdvScript script;
    /// <summary>
    /// Stage this scene belongs to, compared against either the debug stage or GameData.StageNo.
    /// </summary>
    int scriptStageNo = 5;

    void Start()
    {
        script = transform.GetComponent<AdvScript>();

        // A debug value of -1 means the real game stage decides; any other value overrides it. For
        // example, DebugNowStageNo 5 runs this scene even when GameData.StageNo is 3, and
        // DebugNowStageNo 6 skips it even when GameData.StageNo is 5.
        if (script.DebugNowStageNo == -1)
        {
            if (GameData.StageNo != scriptStageNo)
                return;
        }
        else
        {
            if (script.DebugNowStageNo != scriptStageNo)
                return;
        }

        // The whole script, every branch included, is handed to AdvScript before runFlg is raised.
        ScriptStart();
        script.runFlg = true;
    }

    void ScriptStart()
    {
        //シナリオ再生
        script.ScCurtainExistOn();

        script.ScBackground("bkKoumakan2");

        // Every face key must be registered here before ScFaceChange or ScMessageDisplay names it;
        // the second argument is a path under the character's folder. The *_normal2 faces are used
        // only in branch 5-2.
        script.ScFaceAdd("sanny_normal","Sanny/sanny_normal");
		script.ScFaceAdd("sanny_naki","Sanny/sanny_naki");
		script.ScFaceAdd("sanny_doya","Sanny/sanny_doya");

        script.ScFaceAdd("luna_normal","Luna/luna_normal");
		script.ScFaceAdd("luna_naki","Luna/luna_naki");
		script.ScFaceAdd("luna_yarare","Luna/luna_yarare");

        script.ScFaceAdd("star_normal","Star/star_normal");

		script.ScFaceAdd("koakuma_normal","Koakuma/koakuma_normal");

		script.ScFaceAdd("meirin_normal","Meirin/meirin_normal");

        script.ScFaceAdd("sanny_normal2","Sanny/sanny_normal2");
        script.ScFaceAdd("luna_normal2","Luna/luna_normal2");
        script.ScFaceAdd("star_normal2","Star/star_normal2");

        script.ScBgm("tw029");

        // The first argument is a slot index. Slots 0 to 3 are filled before the choice, and each
        // is placed by two coordinates in the ScPosition calls that follow.
        script.ScFaceChange(0,"sanny_normal",false);
		script.ScFaceChange(1,"luna_normal",false);
		script.ScFaceChange(2,"star_normal",false);
        script.ScFaceChange(3,"koakuma_normal",false);
        script.ScPosition(0,0.0f,0.0f);
		script.ScPosition(1,-1.5f,0.0f);
		script.ScPosition(2,-3,0.0f);
		script.ScPosition(3,2.5f,0.0f);
		script.ScCurtainOpen("slow");

        script.ScMessageDisplay("サニー","sanny_normal","あ");
		script.ScMessageDisplay("小悪魔","koakuma_normal","あ");
		script.ScMessageDisplay("サニー","sanny_normal","あー･･････");
		script.ScMessageDisplay("小悪魔","koakuma_normal","あー･･････");

		script.ScMessageDisplay("小悪魔","koakuma_normal","し、侵入者です！　さあ、大人しくお縄につきなさい！");
		script.ScMessageDisplay("サニー","sanny_normal","く、今度はちゃんとこちらを侵入者と把握してるみたいねっ");

        // Choice text and label name alternate in pairs, and each label string must match an
        // ScLabel call below exactly.
        script.ScSelect("ルナ、どうにかならない？","5-1","とりあえず逃げるわよ！","5-2","これを見なさい！","5-3");

        script.ScLabel("5-1");
        script.ScMessageDisplay("サニー","sanny_normal","ルナ、どうにかならない？");
		script.ScSe("tm2_fadeout000");
        script.ScMove(0,90,3.5f,1.5f,false);
        script.ScMove(1,0,2,1.5f,true);
        script.ScMessageDisplay("ルナ","luna_normal","任せなさい！　小悪魔さん、この新聞を見て！");
		script.ScMessageDisplay("小悪魔","koakuma_normal","天狗の新聞がどうしたんですか？");
		script.ScMessageDisplay("ルナ","luna_normal","私達は門番さんに言われてこの新聞を届けに来たのです！");
		script.ScMessageDisplay("小悪魔","koakuma_normal","そうなんですか？　美鈴さーん！　ほんとですかー！");
		script.ScMessageDisplay("ルナ","luna_normal","げ");
		// Slot 4 is given a face and a position only here, so it exists only in branch 5-1.
		script.ScFaceChange(4,"meirin_normal",false);
		script.ScPosition(4,6,1.5f);
		script.ScSe("tm2_fadeout000");
		script.ScMove(4,180,2.5f,3.5f,true);
		script.ScMessageDisplay("紅美鈴","meirin_normal","はーい。って、ここにいたか不法侵入妖精！　逃がしませんよ！");
		script.ScMessageDisplay("小悪魔","koakuma_normal","やはりその場しのぎの嘘でしたか！　覚悟してください！");
		script.ScMessageDisplay("サニー","sanny_normal","に、逃げるわよ！");
		script.ScSe("tm2_fadeout000");
		script.ScMove(0,180,4.5f,6,false);
		script.ScMove(1,180,4.5f,6,false);
		script.ScMove(2,180,4.5f,6,true);
		script.ScCurtainClose("slow");
		script.ScEnd();

        script.ScLabel("5-2");
        script.ScMessageDisplay("サニー","sanny_normal","とりあえず逃げるわよ！");
        script.ScMessageDisplay("ルナ","luna_normal","はいさ！");
		script.ScMessageDisplay("スター","star_normal","わかったわ！");

		script.ScSe("tm2_fadeout000");
		script.ScMove(0,180,1.5f,0.8f,false);
		script.ScMove(1,180,1.5f,0.5f,false);
		script.ScMove(2,180,1.5f,0.2f,false);
        script.ScMove(3,180,2.0f,1,true);
        script.ScSe("ta_ta_suraido05");
        // These three slots switch to the *_normal2 faces registered at the top, and the
        // ScFaceChange calls after the next sound switch them back to *_normal.
        script.ScFaceChange(0,"sanny_normal2",true);
        script.ScFaceChange(1,"luna_normal2",true);
        script.ScFaceChange(2,"star_normal2",true);

		script.ScMessageDisplay("小悪魔","koakuma_normal","まちなさーい！　って、ああっ、消えました！");
		script.ScMessageDisplay("サニー","sanny_doya","距離さえとれれば、私の力で姿を隠して楽勝よ！");
		script.ScMove(3,180,2.0f,1,true);
		script.ScMessageDisplay("小悪魔","koakuma_normal","……じー");
		script.ScMessageDisplay("ルナ","luna_normal","なんか、正確にこっち見てるんですけど");
		script.ScMessageDisplay("小悪魔","koakuma_normal","･･････ちょっとだけここの風景が歪んでいる気がします");
        script.ScSe("se_maoudamashii_retro09");
        script.ScFaceChange(0,"sanny_normal",true);
        script.ScFaceChange(1,"luna_normal",true);
        script.ScFaceChange(2,"star_normal",true);
		script.ScMessageDisplay("スター","star_normal","ばれたわ！　お先！");
		script.ScSe("tm2_fadeout000");
		script.ScMove(2,90,2.0f,3,true);
		script.ScMessageDisplay("サニー","sanny_normal","あ、スター！　先に逃げるなんてずるいわよ！");
		script.ScSe("tm2_fadeout000");
		script.ScMove(0,90,4,3,true);
		script.ScSe("tm2_fadeout000");
		script.ScMove(1,180,2.0f,0.5f,false);
		script.ScMove(3,180,2.0f,1.8f,true);
		script.ScMessageDisplay("ルナ","luna_normal","ちょっと待ってよ二人とも！　きゃっ！");
		script.ScSe("ata_a12");
		script.ScFaceChange(1,"luna_naki",false);
        script.ScAnimationPlay(1,"korobu",true);
        script.ScMessageDisplay("小悪魔","koakuma_normal","ふふふー、とりあえず一匹げっとですよー！");
        script.ScFaceChange(1,"luna_yarare",true);
        script.ScMessageDisplay("ルナ","luna_yarare","ぎゃー！");
		script.ScCurtainClose("fast");


		// Slots 1 and 3 are reset while the curtain is closed, and only slots 0 and 2 get new
		// positions before it reopens.
		script.Reset(1);
		script.Reset(3);
		script.ScPosition(0,1.0f,0.0f);
		script.ScPosition(2,-1.0f,0.0f);
		script.ScCurtainOpen("fast");

		script.ScMessageDisplay("サニー","sanny_normal","ごめんなさい、ルナ。骨は拾うから･･････");
		script.ScMessageDisplay("スター","star_normal","きっとこれから先、同じようなことが何度もある気がするわ");

		script.ScCurtainClose("slow");
		script.ScEnd();

        script.ScLabel("5-3");
        script.ScMessageDisplay("サニー","sanny_normal","これを見なさい！");
        script.ScMessageDisplay("小悪魔","koakuma_normal","！？　そ、それは！");
		script.ScSe("muci_fan_10");
        script.ScMessageDisplay("サニー","sanny_normal","私がステージ3で拾ったこの屋敷の魔法使いのブロマイドよ！");
        script.ScMessageDisplay("小悪魔","koakuma_normal","か、返してください！");
        script.ScMessageDisplay("サニー","sanny_normal","私達を見逃してくれたらね！");
        script.ScMessageDisplay("小悪魔","koakuma_normal","く、それは･･････");
        script.ScMessageDisplay("サニー","sanny_normal","そうでないと、この写真に髭を書き加えたりするわ！");
        script.ScMessageDisplay("小悪魔","koakuma_normal","な、なんという外道･･････わかりました、見逃しましょう！");
        script.ScMessageDisplay("ルナ","luna_normal","凄いわサニー！");
        script.ScMessageDisplay("スター","star_normal","この時のために持っていたのね！");
        script.ScFaceChange(0,"sanny_doya",true);
        script.ScMessageDisplay("サニー","sanny_doya","あはは！　もちろんじゃない！　私の知恵にかかればこのくらい造作も･･････あっ");
        script.ScFaceChange(0,"sanny_normal",true);
        script.ScSe("ata_a01");
        script.ScMessageDisplay("サニー","sanny_normal","あ、手を動かしたら写真に･･････");
        script.ScMessageDisplay("サニー","sanny_normal","おひげが･･････");
        script.ScSe("ta_ta_iwaugoku01");
        script.ScMessageDisplay("小悪魔","koakuma_normal","････････････");
        script.ScMessageDisplay("サニー","sanny_normal","あのー、小悪魔さん？");
        script.ScSe("ta_ta_iwaugoku01");
        // Slot 3 alternates between the 180 and 0 arguments. The 180 steps add to 0.05 + 0.1 + 0.1
        // + 0.1 + 0.05 = 0.4, and the 0 steps add to 4 × 0.1 = 0.4. If those two arguments are
        // opposite directions, the slot ends where it started. Each step passes true, as single
        // moves elsewhere do.
        script.ScMove(3,180,2,0.05f,true);
        script.ScMove(3,0,2,0.1f,true);
        script.ScMove(3,180,2,0.1f,true);
        script.ScMove(3,0,2,0.1f,true);
        script.ScMove(3,180,2,0.1f,true);
        script.ScMove(3,0,2,0.1f,true);
        script.ScMove(3,180,2,0.1f,true);
        script.ScMove(3,0,2,0.1f,true);
        script.ScMove(3,180,2,0.05f,true);
        script.ScMessageDisplay("小悪魔","koakuma_normal","オ、オレは怒ったぞぉおおお！");
        script.ScMessageDisplay("ルナ","luna_normal","キャ、キャラ変わってる！？");
        script.ScMessageDisplay("スター","star_normal","しかも凄いパワーを発しているわ！");
        script.ScMessageDisplay("サニー","sanny_normal","二人とも逃げるわよ！");
        script.ScSe("tm2_fadeout000");
        script.ScMove(0,180,2,6,false);
        script.ScMove(1,180,2,6,false);
        script.ScMove(2,180,2,6,true);
        script.ScMessageDisplay("小悪魔","koakuma_normal","逃がしません！　はあっ！");
        script.ScSe("mu_A5_03082");
        script.ScAttack();
        script.ScSe("pichu1");
        // An empty face key is passed for a line spoken by the three together, since no single
        // registered face fits it.
        script.ScMessageDisplay("三妖精",string.Empty,"いやぁぁぁ！");
        script.ScCurtainClose("slow");
        script.ScEnd();
    }

}
