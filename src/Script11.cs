/*
 * Plays the stage 11 scene through the AdvScript component on the same GameObject, with the same
 * stage check as the other two scenes but against 11, and the same order: issue everything, then
 * set runFlg. Unlike those scenes, slot 3 gets no face during setup. Branches 11-1 and 11-2 each
 * assign sakuya_normal to it, place it at 5.0 and bring it in with a footstep, while 11-3 never
 * uses slot 3. The yarare keys appear only in 11-1, after ScAttack.
 */
using UnityEngine;

public class Script11 : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start and used for every Sc call in this class.
    /// </summary>
    AdvScript script;

    //シナリオを開始するステージナンバー
    int scriptStageNo = 11;

    // Use this for initialization
    void Start()
    {
        // Null when the GameObject has no AdvScript, in which case the checks below would throw.
        script = transform.GetComponent<AdvScript>();

        //ゲームデータのステージナンバーと現在のステージが合わなかったらスルー
        if (script.DebugNowStageNo == -1)
        {
            // With no test stage set, only a GameData.StageNo of 11 lets the scene run.
            if (GameData.StageNo != scriptStageNo)
            {
                return;
            }
        }
        else//テストプレイの時はdebugStageNoを使う
        {
            // A test stage number overrides GameData: 10 skips this scene even when
            // GameData.StageNo is 11.
            if (script.DebugNowStageNo != scriptStageNo)
            {
                return;
            }
        }
        //シナリオスタート
        ScriptStart();
        // Set only after the full sequence, all three branches included, has been issued.
        script.runFlg = true;
    }

    /// <summary>
    /// Issues setup, opening, choice and the three labelled branches as one ordered sequence.
    /// </summary>
    void ScriptStart()
    {
        script.ScCurtainExistOn();
        script.ScBackground("bkKoumakan2");

        // Normal and yarare keys are registered for each fairy, plus two sakuya keys that only the
        // first two branches use.
        script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
        script.ScFaceAdd("sanny_yarare", "Sanny/sanny_yarare");
        script.ScFaceAdd("luna_normal", "Luna/luna_normal");
        script.ScFaceAdd("luna_yarare", "Luna/luna_yarare");
        script.ScFaceAdd("star_normal", "Star/star_normal");
        script.ScFaceAdd("star_yarare", "Star/star_yarare");
        script.ScFaceAdd("sakuya_normal", "Sakuya/sakuya_normal");
        script.ScFaceAdd("sakuya_smile", "Sakuya/sakuya_smile");

        script.ScBgm("tw029");

        // Only slots 0 to 2 get faces here; slot 3 stays unset until a branch needs it.
        script.ScFaceChange(0, "sanny_normal", false);
        script.ScFaceChange(1, "luna_normal", false);
        script.ScFaceChange(2, "star_normal", false);

        // The same 0.4, -0.8 and -2.0 layout as stage 10, each 1.2 apart.
        script.ScPosition(0, 0.4f, 0.0f);
        script.ScPosition(1, -0.8f, 0.0f);
        script.ScPosition(2, -2.0f, 0.0f);
        script.ScCurtainOpen("slow");
        script.ScMessageDisplay("サニー", "sanny_normal", "･･････");
        script.ScMessageDisplay("ルナ", "luna_normal", "･･････");
        script.ScMessageDisplay("スター", "star_normal", "･･････");
        script.ScMessageDisplay("サニー", "sanny_normal", "また、宝箱ね");
        script.ScMessageDisplay("ルナ", "luna_normal", "そうね");
        script.ScMessageDisplay("スター", "star_normal", "どうする？　前は酷い目に遭った気がするんだけど");
        script.ScMessageDisplay("サニー", "sanny_normal", "･･････");

        //分岐
        script.ScSelect("よし、開けよう！", "11-1", "やめておこう･･････", "11-2", "どうやら、トラップ探知をする時が来たようね！", "11-3");


        //「よし、開けよう！」11-1
        script.ScLabel("11-1");
        // Block 11-1, from the first choice text. The choices map to 11-1, 11-2 and 11-3 in order.
        script.ScMessageDisplay("サニー", "sanny_normal", "よし、開けよう！");
        script.ScMessageDisplay("ルナ", "luna_normal", "本気？");
        script.ScMessageDisplay("スター", "star_normal", "またトラップかも");
        script.ScMessageDisplay("サニー", "sanny_normal", "そう何度もトラップがあるとも思えないし。何よりこういう宝箱を開けないのは失礼よ！");
        script.ScMessageDisplay("スター", "star_normal", "なるほど！");
        script.ScMessageDisplay("ルナ", "luna_normal", "その通りね！");
        script.ScMessageDisplay("サニー", "sanny_normal", "いくわよぉ、せーの！");
        script.ScSe("sei_ge_atashu_op01");
        script.ScTimeLine(1.0f);
        // ScAttack sits between the chest sound with a 1.0 timeline and the hit sound. The yarare
        // faces follow it.
        script.ScAttack();
        script.ScSe("tm2_hit002");
        script.ScFaceChange(0, "sanny_yarare", true);
        script.ScFaceChange(1, "luna_yarare", true);
        script.ScFaceChange(2, "star_yarare", true);
        script.ScMessageDisplay("三妖精", "", "きゅうぅぅ");

        // Slot 3 gets its face only now, then a position of 5.0 before the footstep and the move
        // in.
        script.ScFaceChange(3, "sakuya_normal", false);
        script.ScPosition(3, 5.0f, 0.0f);

        script.ScSe("tm2_footstep000");
        script.ScMove(3, 180, 1.5f, 3.0f, true);
        script.ScMessageDisplay("咲夜", "sakuya_normal", "あらあら、お嬢様が戯れに仕掛けたトラップが役に立つなんて");
        script.ScMessageDisplay("咲夜", "sakuya_normal", "手間が省けて良かったわ");
        script.ScSe("tm2_footstep000");
        // Two slot 3 moves at 180 with 3.0: first 0.6 with true, then 0.2 with false, which is
        // followed directly by the fairies' moves.
        script.ScMove(3, 180, 3.0f, 0.6f, true);
        script.ScMove(3, 180, 3.0f, 0.2f, false);

        // The fairies go at 180 with 5.0 and 5.0. The ata_a12 sound is issued between the slot 1
        // and slot 2 moves.
        script.ScMove(0, 180, 5.0f, 5.0f,false);
        script.ScMove(1, 180, 5.0f, 5.0f, false);
        script.ScSe("ata_a12");
        script.ScMove(2, 180, 5.0f, 5.0f,true);
        script.ScCurtainClose("slow");
        // Ends branch 11-1.
        script.ScEnd();




        //「やめておこう･･････」11-2
        script.ScLabel("11-2");
        // Block 11-2.
        script.ScMessageDisplay("サニー", "sanny_normal", "やめておこう･･････");
        script.ScMessageDisplay("スター", "star_normal", "たしかに、それが無難よね");
        script.ScMessageDisplay("ルナ", "luna_normal", "でも、開けないのも勿体ないような･･････");
        script.ScMessageDisplay("サニー", "sanny_normal", "じゃあ、持ち帰って古道具屋に持って行くとか？");
        script.ScMessageDisplay("スター", "star_normal", "中身が良い物だったら古道具屋が得するだけじゃない？");
        script.ScMessageDisplay("ルナ", "luna_normal", "じゃあ、やっぱりここで開ける？");
        script.ScMessageDisplay("サニー", "sanny_normal", "だからそれは危険だって言ってるじゃない！");
        // Six group moves alternate between angles 90 and 270 with the same 2.0 and 0.1. That
        // makes three pairs, so each 90 move is matched by a 270 move of the same size.
        script.ScMove(0, 90, 2.0f, 0.1f,false);
        script.ScMove(1, 90, 2.0f, 0.1f, false);
        script.ScMove(2, 90, 2.0f, 0.1f, true);
        script.ScMove(0, 270, 2.0f, 0.1f, false);
        script.ScMove(1, 270, 2.0f, 0.1f, false);
        script.ScMove(2, 270, 2.0f, 0.1f, true);
        script.ScMove(0, 90, 2.0f, 0.1f, false);
        script.ScMove(1, 90, 2.0f, 0.1f, false);
        script.ScMove(2, 90, 2.0f, 0.1f, true);
        script.ScMove(0, 270, 2.0f, 0.1f, false);
        script.ScMove(1, 270, 2.0f, 0.1f, false);
        script.ScMove(2, 270, 2.0f, 0.1f, true);
        script.ScMove(0, 90, 2.0f, 0.1f, false);
        script.ScMove(1, 90, 2.0f, 0.1f, false);
        script.ScMove(2, 90, 2.0f, 0.1f, true);
        script.ScMove(0, 270, 2.0f, 0.1f, false);
        script.ScMove(1, 270, 2.0f, 0.1f, false);
        script.ScMove(2, 270, 2.0f, 0.1f, true);

        // Same slot 3 setup as in 11-1: face, position 5.0, footstep, move in.
        script.ScFaceChange(3, "sakuya_normal", false);
        script.ScPosition(3, 5.0f, 0.0f);

        script.ScSe("tm2_footstep000");
        script.ScMove(3, 180, 1.5f, 3.0f, true);
        script.ScMessageDisplay("咲夜", "sakuya_normal", "騒がしいと思って見に来たら、屋敷の中で暴れ回っているという妖精さん達でしたか");
        script.ScMessageDisplay("三妖精", "", "あっ･･････");
        script.ScMessageDisplay("咲夜", "sakuya_normal", "ちょうどいいので捕まえておきましょうかね");
        script.ScMessageDisplay("三妖精", "", "ちに、にげ･･････っ");

        // The fairies move 0.2 at 180, and then slot 3 is set straight to -3.3 with ScPosition
        // instead of being moved there.
        script.ScMove(0, 180, 4.0f, 0.2f, false);
        script.ScMove(1, 180, 4.0f, 0.2f, false);
        script.ScMove(2, 180, 4.0f, 0.2f, true);
        script.ScPosition(3, -3.3f, 0.0f);
        script.ScSe("ta_fa_maho06");
        script.ScMessageDisplay("咲夜", "sakuya_normal", "さ、捕まえましたよ");
        script.ScMessageDisplay("サニー", "sanny_normal", "い、いつの間に！　今、凄い勢いで走り出したのに！");
        script.ScMessageDisplay("スター", "star_normal", "まるで気がつかなかったわ");
        script.ScMessageDisplay("ルナ", "luna_normal", "一体どうなってるの！");
        // The face changes to sakuya_smile so it matches the speaker key in the next line.
        script.ScFaceChange(3, "sakuya_smile", true);
        script.ScMessageDisplay("咲夜", "sakuya_smile", "屋敷内でいいように暴れてくれたから、ちょっとお仕置きしてからお帰り願いましょうかねぇ");
        script.ScMessageDisplay("三妖精", "", "うわぁぁぁん！　ごめんなさぁぁぁい！");
        script.ScCurtainClose("slow");
        // Ends branch 11-2.
        script.ScEnd();



        //「どうやら、トラップ探知をする時が来たようね！」11-3
        script.ScLabel("11-3");
        // Block 11-3; no call in it touches slot 3.
        script.ScMessageDisplay("サニー", "sanny_normal", "どうやら、トラップ探知をする時が来たようね！");
        script.ScMessageDisplay("ルナ", "luna_normal", "そ、そのダイスは！？");
        script.ScMessageDisplay("スター", "star_normal", "さっきパチュリーブロマイドをネタに小悪魔から手に入れたトラップ探知の道具ね！");
        script.ScMessageDisplay("サニー", "sanny_normal", "使い方は簡単。宝箱目がけてこのダイスをぶつけて、出目が良ければ成功よ！");
        script.ScMessageDisplay("ルナ", "luna_normal", "探知だけじゃなくて解除もできるお得な品ね！");
        script.ScMessageDisplay("スター", "star_normal", "ちなみに6面ダイス2つよ");

        // The dice sound is issued before the throw line.
        script.ScSe("SFXsource.com-Free-Dice-Roll-Sound-Effect");
        script.ScMessageDisplay("サニー", "sanny_normal", "さあ！　いくわよぉ！　たぁ！");
        script.ScMessageDisplay("サニー", "sanny_normal", "あ･･････");
        script.ScMessageDisplay("ルナ", "luna_normal", "１と１ね");
        script.ScSe("tm2_fadeout000");
        // Only slot 2 moves in this branch.
        script.ScMove(2, 180, 4.0f, 4.0f,true);
        script.ScMessageDisplay("ルナ", "luna_normal", "これは、爆発するパターン？");
        script.ScMessageDisplay("サニー", "sanny_normal", "現実を受け入れましょう、ルナ");

        // The curtain close comes before the last two sounds and their timelines, and ScEnd comes
        // after them.
        script.ScCurtainClose("slow");

        script.ScSe("tm2_bom004");
        script.ScTimeLine(0.2f);
        script.ScSe("pichu1");
        script.ScTimeLine(1.0f);
        
       
        // Ends branch 11-3 and the whole sequence.
        script.ScEnd();

    }
}
