/*
 * Plays one branching scene on the AdvScript component on the same GameObject, but only when the
 * current stage number is 33. The stage number is the debug override, or GameData.StageNo when the
 * override is -1. Start finds that AdvScript, checks the stage, calls ScriptStart and only then
 * sets runFlg to true. ScriptStart registers the background, face images and BGM, places
 * characters in numbered slots, and then issues dialogue, sounds and moves in order. An ScSelect
 * offers three choices whose label strings match the ScLabel calls 33-1, 33-2 and 33-3, and each
 * branch finishes with ScCurtainClose followed by ScEnd.
 */
using UnityEngine;

// サニールナスターとパチュリーの話
public class Script33 : MonoBehaviour {
    /// <summary>
    /// Assigned in Start from the same GameObject, and every command below goes through it, so
    /// ScriptStart must not run before Start sets it.
    /// </summary>
    AdvScript script;
    /// <summary>
    /// The stage number this scene answers to, compared in Start with either the debug override or
    /// GameData.StageNo.
    /// </summary>
    int scriptStageNo = 33;

    /// <summary>
    /// The override wins whenever it is not -1. With DebugNowStageNo 34, this scene stays idle even
    /// if GameData.StageNo is 33. With DebugNowStageNo -1 and GameData.StageNo 33, it runs.
    /// </summary>
    void Start() {
        // AdvScriptの取得
        this.script = this.transform.GetComponent<AdvScript>();
        // スタート地点がこのシナリオのステージNOなら、シナリオ開始
        if (script.DebugNowStageNo == -1) {
            if (GameData.StageNo != this.scriptStageNo) {
                return;
            }
        }
        else {
            if (script.DebugNowStageNo != this.scriptStageNo) {
                return;
            }
        }
        // All commands are issued first, and runFlg is set only afterwards; on a stage that does
        // not match, neither happens.
        ScriptStart();
        //debug
        script.runFlg = true;
    }

    //　いろいろ記述
    void ScriptStart() {
        // Face keys passed to ScFaceAdd are the names that ScFaceChange and ScMessageDisplay use
        // later, so each face must be added here before any slot or line refers to it.
        script.ScCurtainExistOn();
        //背景
        script.ScBackground("bkKoumakan2");
        //顔登録
        script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
        script.ScFaceAdd("sanny_yarare", "Sanny/sanny_yarare");
        script.ScFaceAdd("luna_normal", "Luna/luna_normal");
        script.ScFaceAdd("luna_yarare", "Luna/luna_yarare");
        script.ScFaceAdd("star_normal", "Star/star_normal");
        script.ScFaceAdd("star_yarare", "Star/star_yarare");
        script.ScFaceAdd("koakuma_normal", "Koakuma/koakuma_normal");
        script.ScFaceAdd("patchouli_normal", "Patchouli/patchouli_normal");
        //BGM
        script.ScBgm("tw029");

        //顔配置
        script.ScFaceChange(0, "sanny_normal", false);
        // Together with slot 0 above, slots 0 to 2 hold the three fairies and slot 3 the fourth
        // face; every later ScPosition, ScMove and Reset call addresses characters by these
        // indices.
        script.ScFaceChange(1, "luna_normal", false);
        script.ScFaceChange(2, "star_normal", false);
        script.ScFaceChange(3, "patchouli_normal", false);

        //顔位置
        script.ScPosition(0, 0.0f, 0.0f);
        // The fairies stand 1.2 apart to one side of slot 0 (x 0.0, -1.2, -2.4), while slot 3
        // stands at 2.0 on the other side.
        script.ScPosition(1, -1.2f, 0.0f);
        script.ScPosition(2, -2.4f, 0.0f);
        script.ScPosition(3, 2.0f, 0.0f);

        // The curtain opens only after every slot has its face and position.
        script.ScCurtainOpen("slow");
        script.ScSe("se_maoudamashii_retro09");

        script.ScMessageDisplay("パチュリー", "patchouli_normal", "見つけた");
        script.ScMessageDisplay("三妖精", "", "げげぇ！");
        script.ScMessageDisplay("パチュリー", "patchouli_normal", "よくも私の用意した魔法陣に悪戯したり好き放題してくれたわね");
        script.ScMessageDisplay("サニー", "sanny_normal", "そんなことしたっけ？");
        script.ScMessageDisplay("ルナ", "luna_normal", "忘れてしまったわ");
        script.ScMessageDisplay("スター", "star_normal", "似たようなこと沢山したからねぇ");
        script.ScMessageDisplay("パチュリー", "patchouli_normal", "絶対に許さない！");
        script.ScMessageDisplay("サニー", "sanny_normal", "に、逃げるわよー！");
        script.ScSe("tm2_fadeout000");
        // All four moves use direction 180, and only the last one passes true. Slot 3 uses 1.0
        // where the fairies use 1.5.
        script.ScMove(0, 180, 1.5f, 6.5f, false);
        script.ScMove(1, 180, 1.5f, 6.5f, false);
        script.ScMove(2, 180, 1.5f, 6.5f, false);
        script.ScMove(3, 180, 1.0f, 6.5f, true);

        script.ScMessageDisplay("サニー", "sanny_normal", "うおお！　今回は捕まらないわよー！");
        script.ScMessageDisplay("ルナ", "luna_normal", "おー！");

        // The slots are placed again at y 1.0, with x running from -4.5 to -8.9. The fairies keep
        // their 1.2 spacing and slot 3 sits 2.0 beyond slot 2, ready for the run in direction 0.
        script.ScPosition(0, -4.5f, 1.0f);
        script.ScPosition(1, -5.7f, 1.0f);
        script.ScPosition(2, -6.9f, 1.0f);
        script.ScPosition(3, -8.9f, 1.0f);

        script.ScSe("tm2_fadeout000");
        script.ScMove(0, 0, 1.5f, 7.5f, false);
        script.ScMove(1, 0, 1.5f, 7.5f, false);
        script.ScMove(2, 0, 1.5f, 7.5f, false);
        // Slot 3 again uses 1.0 and travels 5.7 against the fairies' 7.5, and only this last move
        // passes true.
        script.ScMove(3, 0, 1.0f, 5.7f, true);

        script.ScMessageDisplay("スター", "star_normal", "あれ？　魔法使いの動きが止まったよ？");
        script.ScMessageDisplay("サニー", "sanny_normal", "？");
        script.ScMessageDisplay("パチュリー", "patchouli_normal", "ぜーはーぜーはー･･･ひゅー･･･ひゅー･･･喘息の･･･ひゅー･･･ほ、発作が･･･");
        // Each choice text is followed by the label its branch starts at, and every label here
        // must match an ScLabel call below. Branch 33-1 follows immediately after this call.
        script.ScSelect("あのー、大丈夫？", "33-1", "今の内に逃げるわよ！", "33-2", "だいじょ･･････そのドリンクはなに？", "33-3");
        script.ScLabel("33-1");
        script.ScMessageDisplay("サニー", "sanny_normal", "あのー、大丈夫？");
        script.ScMessageDisplay("パチュリー", "patchouli_normal", "く、少し･･････休めば･･････ひゅ･･････平気･･････");
        script.ScMessageDisplay("ルナ", "luna_normal", "水とか持って来ましょうか？");
        script.ScMessageDisplay("パチュリー", "patchouli_normal", "お、おねが･･････ひゅー");
        script.ScMessageDisplay("スター", "star_normal", "誰か見つけてついでに薬とか貰って来てあげましょう");
        script.ScMessageDisplay("サニー", "sanny_normal", "そうね");
        script.ScMessageDisplay("パチュリー", "patchouli_normal", "やさしいの･･････ね･･････");
        script.ScMessageDisplay("サニー", "sanny_normal", "いきましょう！");
        script.ScSe("tm2_fadeout000");
        script.ScMove(0, 0, 2.0f, 4.0f, false);
        script.ScMove(1, 0, 2.0f, 4.0f, false);
        script.ScMove(2, 0, 2.0f, 4.0f, true);
        // The curtain closes before Reset(3) and the repositioning, so the layout changes while
        // the curtain is shut. The fairies return at x 2.0, 0.0 and -2.0 before it reopens.
        script.ScCurtainClose("fast");
        script.Reset(3);
        script.ScPosition(1, 2.0f, 0.0f);
        script.ScPosition(0, 0.0f, 0.0f);
        script.ScPosition(2, -2.0f, 0.0f);
        script.ScCurtainOpen("fast");

        script.SCCommentDisplay(400, 100, 40, "～数分後～");
        script.ScMessageDisplay("サニー", "sanny_normal", "･･････");
        script.ScMessageDisplay("ルナ", "luna_normal", "･･････");
        script.ScMessageDisplay("スター", "star_normal", "･･････");
        script.ScMessageDisplay("サニー", "sanny_normal", "どうしよう、迷っちゃった･･･");
        script.ScMessageDisplay("スター", "star_normal", "こんな時に限って誰にも会わないなんて");
        script.ScMessageDisplay("ルナ", "luna_normal", "皮肉なものね");
        script.ScMessageDisplay("サニー", "sanny_normal", "あの魔法使い、大丈夫かしら？");
        // Slots 0 to 2 are reset and slot 3 is centred while the curtain is shut, so only slot 3
        // is used for the closing line.
        script.ScCurtainClose("fast");
        script.Reset(0);
        script.Reset(1);
        script.Reset(2);
        script.ScPosition(3, 0.0f, 0.0f);
        script.ScCurtainOpen("fast");

        script.ScMessageDisplay("パチュリー", "patchouli_normal", "ようやく収まったわ。しかし、あの妖精達にはまんまと逃げられてしまったわね･･････");
        script.ScCurtainClose("slow");

        // ScEnd finishes branch 33-1; the calls after it make up the other branches.
        script.ScEnd();

        // 分岐
        script.ScSelect("あのー、大丈夫？", "33-1", "今の内に逃げるわよ！", "33-2", "だいじょ･･････そのドリンクはなに？", "33-3");
        // Branch 33-2 starts here.
        script.ScLabel("33-2");
        script.ScMessageDisplay("サニー", "sanny_normal", "今の内に逃げるわよ！");
        script.ScMessageDisplay("ルナ", "luna_normal", "了解！");
        script.ScMessageDisplay("スター", "star_normal", "おっけー！");
        script.ScMessageDisplay("三妖精", "sanny_normal", "逃げろ－！");
        script.ScSe("tm2_fadeout000");
        script.ScMove(0, 0, 2.0f, 4.0f, false);
        script.ScMove(1, 0, 2.0f, 4.0f, false);
        script.ScMove(2, 0, 2.0f, 4.0f, true);
        // After the fairies leave, slot 3 moves only 0.5 in direction 0.
        script.ScMove(3, 0, 0.5f, 0.5f, true);

        script.ScMessageDisplay("パチュリー", "patchouli_normal", "ま、まちなさ･･････ぜー･･････ひゅー");
        // Slot 4 is used only in this branch; its face key was registered with the other faces at
        // the top.
        script.ScFaceChange(4, "koakuma_normal", false);
        script.ScPosition(4, 4.5f, 1.0f);
        script.ScSe("tm2_footstep000");
        script.ScMove(4, 180, 1.5f, 3.0f, true);

        script.ScSe("tm2_fadeout000");
        // Slot 4 moves a second time, in the same direction and at the same distance as its first
        // move but with speed 3.5 instead of 1.5, each move passing true.
        script.ScMove(4, 180, 3.5f, 3.0f, true);
        script.ScMessageDisplay("小悪魔", "koakuma_normal", "パ、パチュリー様！　大丈夫ですか？");
        script.ScMessageDisplay("パチュリー", "patchouli_normal", "少し休めば……平気……それよりも妖精が……");
        script.ScMessageDisplay("小悪魔", "koakuma_normal", "この惨状はあの妖精が･･････。ここに水とお薬おいておきますね！");
        script.ScMessageDisplay("パチュリー", "patchouli_normal", "いってらっしゃい･･････");
        // Slots 3 and 4 are reset and the fairies are put back at 0.0, -1.2 and -2.4 while the
        // curtain is closed.
        script.ScCurtainClose("fast");
        script.Reset(3);
        script.Reset(4);
        script.ScPosition(0, 0.0f, 0.0f);
        script.ScPosition(1, -1.2f, 0.0f);
        script.ScPosition(2, -2.4f, 0.0f);
        script.ScCurtainOpen("fast");

        script.ScMessageDisplay("サニー", "sanny_normal", "いやー、上手く逃げられたね！");
        script.ScMessageDisplay("ルナ", "luna_normal", "運動してない魔法使いが相手だしね");
        script.ScMessageDisplay("スター", "star_normal", "ん、誰か来るわ！");
        // Slot 4 is placed again at x 4.5 without a new ScFaceChange and then moves in direction
        // 180.
        script.ScPosition(4, 4.5f, 0.0f);
        script.ScSe("tm2_fadeout000");
        script.ScMove(4, 180, 3.0f, 2.0f, true);

        //攻撃演出
        script.ScMessageDisplay("小悪魔", "koakuma_normal", "貴方達、覚悟はいいでしょうね･･･");
        script.ScMessageDisplay("サニー", "sanny_normal", "な、なんか滅茶苦茶怒ってる･･････");
        script.ScMessageDisplay("ルナ", "luna_normal", "な、何があったの！？");
        script.ScMessageDisplay("スター", "star_normal", "これは不味いわ･･････");
        script.ScMessageDisplay("小悪魔", "koakuma_normal", "私の弾幕を受けて償いなさい！！！");
        script.ScMessageDisplay("三妖精", "", "きゃああああ！");
        script.ScSe("mu_A5_03082");
        // ScAttack is followed by a sound, by swapping all three fairy slots to their yarare faces
        // with true, and by a 1.0 ScTimeLine before the slow curtain close.
        script.ScAttack();
        script.ScSe("pichu1");
        script.ScFaceChange(0, "sanny_yarare", true);//やられ顔
        script.ScFaceChange(1, "luna_yarare", true);
        script.ScFaceChange(2, "star_yarare", true);
        script.ScTimeLine(1.0f);
        script.ScCurtainClose("slow");
        // Finishes branch 33-2.
        script.ScEnd();

        // Branch 33-3 starts with the three fairies moving 1.0 in direction 180 from wherever the
        // shared opening left them.
        script.ScLabel("33-3");
        script.ScSe("tm2_fadeout000");
        script.ScMove(0, 180, 2.0f, 1.0f, false);
        script.ScMove(1, 180, 2.0f, 1.0f, false);
        script.ScMove(2, 180, 2.0f, 1.0f, true);
        script.ScMessageDisplay("サニー", "sanny_normal", "だいじょ･･････そのドリンクはなに？");
        script.ScMessageDisplay("パチュリー", "patchouli_normal", "これを飲めば私のような虚弱で貧弱な者でも、即座に屈強なスパルタ人のようになれる薬よ");
        script.ScMessageDisplay("ルナ", "luna_normal", "そ、それを飲むおつもりですか？");
        script.ScMessageDisplay("パチュリー", "patchouli_normal", "もちろん");
        script.ScMessageDisplay("スター", "star_normal", "飲んじゃった･･････");
        script.ScSe("muci_fan_10");
        script.ScMessageDisplay("パチュリー", "patchouli_normal", "スパァァァァルタァァァァ！！！");
        script.ScMessageDisplay("サニー", "sanny_normal", "ああっ！　パチュリーさんがプレイヤーさんにはとてもお見せできない外見になってしまった！");
        script.ScMessageDisplay("ルナ", "luna_normal", "ご覧の有様だよ！");
        script.ScMessageDisplay("スター", "star_normal", "でもこれって不味い状況じゃない？");
        script.ScMessageDisplay("パチュリー", "patchouli_normal", "○×☆△†〒◎～～～！！");
        script.ScMessageDisplay("サニー", "sanny_normal", "す、スパルタ人どころかバーサーカーじゃないのぉぉぉぉ！！！");
        // Slot 3 moves 1.5 in direction 0 before the hit sound and its last line.
        script.ScMove(3, 0, 2.0f, 1.5f, true);
        script.ScSe("tm2_hit002");
        script.ScMessageDisplay("パチュリー", "patchouli_normal", "ロイヤルフレア(物理)");
        //攻撃演出
        script.ScSe("pichu1");
        // Same closing as 33-2, but without an ScAttack call; the hit is carried by the sound and
        // the face swaps.
        script.ScFaceChange(0, "sanny_yarare", true);//やられ顔
        script.ScFaceChange(1, "luna_yarare", true);
        script.ScFaceChange(2, "star_yarare", true);
        script.ScTimeLine(1.0f);
        script.ScCurtainClose("slow");
        // Finishes branch 33-3, the last one in the scene.
        script.ScEnd();
    }
}
