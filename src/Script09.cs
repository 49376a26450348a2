/*
 * Plays the stage 9 scene through the AdvScript component on the same GameObject. Start compares a
 * stage number with 9 and returns early on a mismatch; otherwise ScriptStart issues the whole
 * scene in one pass and runFlg is set afterwards. That pass sets up the background, face keys and
 * music, then the shared opening, then a three-way ScSelect, then three blocks opened by ScLabel
 * calls whose names match the ScSelect labels. Each block closes with ScCurtainClose and ScEnd
 * before the next ScLabel. Slots 0, 1 and 2 carry the sanny, luna and star faces throughout, and
 * slot 3 carries the koakuma faces.
 */
using UnityEngine;

public class Script09 : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start from the same GameObject, and every Sc call in this class goes through it.
    /// </summary>
    AdvScript script;

    //シナリオを開始するステージナンバー
    int scriptStageNo = 9;

    // Use this for initialization
    void Start()
    {
        // GetComponent returns null when the GameObject has no AdvScript, so the first read of
        // DebugNowStageNo below would throw.
        script = transform.GetComponent<AdvScript>();

        //ゲームデータのステージナンバーと現在のステージが合わなかったらスルー
        if (script.DebugNowStageNo == -1)
        {
            // A DebugNowStageNo of -1 means no test stage is set, so the saved GameData.StageNo
            // decides: with StageNo 9 the scene runs, and with any other value Start returns
            // before anything is issued.
            if (GameData.StageNo != scriptStageNo)
            {
                return;
            }
        }
        else//テストプレイの時はdebugStageNoを使う
        {
            // Any other DebugNowStageNo replaces GameData entirely: a value of 10 skips this scene
            // even when GameData.StageNo is 9.
            if (script.DebugNowStageNo != scriptStageNo)
            {
                return;
            }
        }
        //シナリオスタート
        ScriptStart();
        // Reached only after ScriptStart has issued every branch; on either early return the flag
        // is left as it was.
        script.runFlg = true;
    }

    /// <summary>
    /// Issues the scene as one flat sequence of calls, so the order of the calls here is the order
    /// the scene is built in. Branches are separated only by the ScLabel names and by the ScEnd
    /// that closes each block.
    /// </summary>
    void ScriptStart()
    {
        script.ScCurtainExistOn();
        script.ScBackground("bkKoumakan2");

        // Each ScFaceAdd pairs a key with a resource path. Every key later passed to ScFaceChange
        // or ScMessageDisplay is registered here, apart from the empty key used for lines spoken
        // by several characters together.
        script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
        script.ScFaceAdd("luna_normal", "Luna/luna_normal");
        script.ScFaceAdd("star_normal", "Star/star_normal");
        script.ScFaceAdd("koakuma_normal", "Koakuma/koakuma_normal");
        script.ScFaceAdd("koakuma_smile", "Koakuma/koakuma_smile");
        script.ScFaceAdd("sanny_normal2", "Sanny/sanny_normal2");
        script.ScFaceAdd("luna_normal2", "Luna/luna_normal2");
        script.ScFaceAdd("star_normal2", "Star/star_normal2");

        script.ScBgm("tw029");

        // Slots 0 to 2 open with the normal2 faces, and slot 3 opens with the smile. Each branch
        // later switches slots 0 to 2 to the plain normal faces.
        script.ScFaceChange(0, "sanny_normal2", false);
        script.ScFaceChange(1, "luna_normal2", false);
        script.ScFaceChange(2, "star_normal2", false);
        script.ScFaceChange(3, "koakuma_smile", false);

        // Slot 3 is positioned before the curtain opens, and its move is issued after the footstep
        // sound, with true as the last argument.
        script.ScPosition(3, 5.0f, 0.0f);
        script.ScCurtainOpen("slow");
        script.ScSe("tm2_footstep000");
        script.ScMove(3, 180, 1.0f, 5.0f, true);
        script.ScMessageDisplay("小悪魔", "koakuma_smile", "ふんふふーん");
        script.ScMessageDisplay("サニー", "sanny_normal", "小悪魔ね");
        script.ScMessageDisplay("ルナ", "luna_normal", "小悪魔だわ");
        script.ScMessageDisplay("スター", "star_normal", "何か持ってるね");
        script.ScMessageDisplay("小悪魔", "koakuma_smile", "さ、この本を図書館に持って行けば一休みです");
        script.ScMessageDisplay("ルナ", "luna_normal", "ここの図書館の本ならきっと貴重なものかも");
        script.ScMessageDisplay("スター", "star_normal", "ここで奪えば魔理沙さんみたいに新聞に載るかもよ、サニー！");
        script.ScMessageDisplay("サニー", "sanny_normal", "おお、たしかに！");
        // Slot 3 switches to koakuma_normal before the choice, so all three branches start from
        // that face. Every later koakuma line in them uses koakuma_normal.
        script.ScFaceChange(3, "koakuma_normal", true);
        
        
        //分岐
        script.ScSelect("あの本を狙おう！", "9-1", "本と見せかけてポケットの中を！", "9-2", "よし、メイド妖精から貰ったあれを使おう！", "9-3");



        //「あの本を狙おう！」9-1
        script.ScLabel("9-1");
        // First block: the ScSelect pairs its first text with 9-1, its second with 9-2 and its
        // third with 9-3, matching the three ScLabel names.
        script.ScMessageDisplay("サニー", "sanny_normal", "あの本を狙おう！");
        script.ScMessageDisplay("スター", "star_normal", "了解！　･･････周囲よし！");
        script.ScMessageDisplay("ルナ", "luna_normal", "よし、音消し！");
        script.ScMessageDisplay("サニー", "sanny_normal", "姿を隠して！");
        // Slots 0 to 2 are placed at 4.5, 5.7 and 6.9, each 1.2 apart, and then get identical
        // ScMove arguments. Only the last of the three moves passes true, the pattern used for
        // every group move in these scenes.
        script.ScPosition(0, 4.5f, 0.0f);
        script.ScPosition(1, 5.7f, 0.0f);
        script.ScPosition(2, 6.9f, 0.0f);
        script.ScMove(0, 180, 1.5f, 3.5f, false);
        script.ScMove(1, 180, 1.5f, 3.5f, false);
        script.ScMove(2, 180, 1.5f, 3.5f, true);

        script.ScMessageDisplay("小悪魔", "koakuma_normal", "ん？　なんか気配が？");
        script.ScSe("ta_ta_suraido05");
        // The faces switch to normal only after the koakuma line and the sound, while the keys
        // named in the following lines already match them.
        script.ScFaceChange(0, "sanny_normal", true);
        script.ScFaceChange(1, "luna_normal", true);
        script.ScFaceChange(2, "star_normal", true);
        script.ScMessageDisplay("サニー", "sanny_normal", "いっただきー！");
        script.ScSe("tm2_fadeout000");
        // Angle 0 is the opposite of the 180 used to bring the slots in, with the same false,
        // false, true order.
        script.ScMove(0, 0, 4.0f, 5.0f, false);
        script.ScMove(1, 0, 4.0f, 5.0f, false);
        script.ScMove(2, 0, 4.0f, 5.0f, true);
        script.ScMessageDisplay("小悪魔", "koakuma_normal", "あ、ちょっと待って！　その本は！　･･････行っちゃった");
        script.ScCurtainClose("fast");
        // Reset is called on slot 3 after the curtain closes. Slots 0 to 2 are then given fresh
        // positions at 0.0, 2.0 and -2.0 for the scene after the cut.
        script.Reset(3);

        script.ScPosition(0, 0.0f, 0.0f);
        script.ScPosition(1, 2.0f, 0.0f);
        script.ScPosition(2, -2.0f, 0.0f);
        script.ScCurtainOpen("fast");
        script.ScMessageDisplay("サニー", "sanny_normal", "上手くいったわね！");
        script.ScMessageDisplay("ルナ", "luna_normal", "大勝利ね！");
        script.ScMessageDisplay("スター", "star_normal", "その本、何の本なのかしら？");
        script.ScMessageDisplay("サニー", "sanny_normal", "きっと貴重な「ぐりもわーる」とかに違いないわ");
        script.ScMessageDisplay("ルナ", "luna_normal", "ちょっと開いてみましょう");
        script.ScMessageDisplay("サニー", "sanny_normal", "よーし、オープン！");
        script.ScSe("ta_fa_maho08");
        // ScTimeLine(3.0f) is issued between the book sound and the first sleepy line. Branch 9-3
        // uses 1.0f in the same kind of place.
        script.ScTimeLine(3.0f);
        script.ScMessageDisplay("スター", "star_normal", "あれ？　何だか眠く･･････");
        script.ScMessageDisplay("ルナ", "luna_normal", "ん･･････まぶたが･･････");
        script.ScMessageDisplay("スター", "star_normal", "ぐー");

        //直前に出たキャラを思い出す
        script.ScPosition(3, 5.0f, 0.0f);
        // Because slot 3 was reset before the cut, it is positioned at 5.0 again just above this
        // line and brought back with the same footstep sound as in the opening.
        script.ScSe("tm2_footstep000");
        script.ScMove(3, 180, 2.0f, 1.8f, true);
       
        script.ScMessageDisplay("小悪魔", "koakuma_normal", "やっぱり。開くと強力な眠りの魔法が発動する魔法書だから、パチュリー様に管理して貰おうと思ったのに･･････");
        script.ScMessageDisplay("小悪魔", "koakuma_normal", "ま、いいか。とりあえず妖精さん達は叩き出しておきましょう");
        script.ScCurtainClose("slow");
        // Ends branch 9-1; the next ScLabel starts 9-2.
        script.ScEnd();



        //「本と見せかけてポケットの中を！」9-2
        script.ScLabel("9-2");
        // Second block, label 9-2.
        script.ScMessageDisplay("サニー", "sanny_normal", "本と見せかけてポケットの中を狙うわよ！");
        script.ScMessageDisplay("スター", "star_normal", "根拠は？");
        script.ScMessageDisplay("サニー", "sanny_normal", "何となく！");
        script.ScMessageDisplay("ルナ", "luna_normal", "素晴らしく妖精らしい答えね！");
        // Same entry as 9-1: the same three positions and the same three moves.
        script.ScPosition(0, 4.5f, 0.0f);
        script.ScPosition(1, 5.7f, 0.0f);
        script.ScPosition(2, 6.9f, 0.0f);
        script.ScMove(0, 180, 1.5f, 3.5f, false);
        script.ScMove(1, 180, 1.5f, 3.5f, false);
        script.ScMove(2, 180, 1.5f, 3.5f, true);

        script.ScMessageDisplay("小悪魔", "koakuma_normal", "ん？　きゃっ　なんかポケットの中に！");
        script.ScSe("ta_ta_suraido05");
        // These three lines name the normal2 keys that are still set on slots 0 to 2. The faces
        // switch to normal right after them.
        script.ScMessageDisplay("サニー", "sanny_normal2", "何か紙を手に入れたわ！");
        script.ScMessageDisplay("ルナ", "luna_normal2", "何かしら何かしら");
        script.ScMessageDisplay("スター", "star_normal2", "見せて見せて");
        script.ScFaceChange(0, "sanny_normal", true);
        script.ScFaceChange(1, "luna_normal", true);
        script.ScFaceChange(2, "star_normal", true);
        
        // Slot 3 moves on its own with the last argument true, using 4.0 and 0.2.
        script.ScMove(3, 180, 4.0f, 0.2f,true);
        script.ScMessageDisplay("小悪魔", "koakuma_normal", "よ、妖精さん達！　って、そのメモは！？");

        script.ScMessageDisplay("サニー", "sanny_normal", "なになに･･････えーと、はるのあしおとが･･････");
        script.ScMessageDisplay("小悪魔", "koakuma_normal", "うわあああ！　読まないでぇぇ！");
        
        // Slot 3 moves at angle 0 and then back at 180 with the same 2.0 and 0.2, and the hit
        // sound is issued between the two moves.
        script.ScMove(3, 0,2.0f,0.2f,true);
        script.ScSe("tm2_hit002");
        script.ScMove(3, 180,2.0f,0.2f,true);

        // The three fairy slots then move at angle 0 with the same 2.0 and 0.2 as slot 3.
        script.ScMove(0, 0, 2.0f, 0.2f, false);
        script.ScMove(1, 0, 2.0f, 0.2f, false);
        script.ScMove(2, 0, 2.0f, 0.2f, true);
        // An empty face key goes with a line spoken by the three together. Branch 9-3 uses the
        // same form for its shared line.
        script.ScMessageDisplay("三妖精", "", "うきゃぁ！");
        
        script.ScMessageDisplay("小悪魔", "koakuma_normal", "もうお嫁にいけませんー！");

        script.ScSe("tm2_fadeout000");
        // Slot 3 leaves at 180 with 4.0 and 6.0, after the fade-out sound.
        script.ScMove(3, 180, 4.0f, 6.0f, true);

        script.ScMessageDisplay("サニー", "sanny_normal", "な、何だったのかしら、あの紙");
        script.ScMessageDisplay("ルナ", "luna_normal", "た、多分･･････");
        script.ScMessageDisplay("スター", "star_normal", "多分？");
        script.ScMessageDisplay("ルナ", "luna_normal", "小悪魔の個人的な感情を記したポエ･･････ム･･････");
        script.ScMessageDisplay("サニー", "sanny_normal", "そう･･････");
        script.ScCurtainClose("slow");
        // Ends branch 9-2.
        script.ScEnd();


        //「よし、メイド妖精から貰ったあれを使おう！」9-3
        script.ScLabel("9-3");
        // Third block, label 9-3.
        script.ScMessageDisplay("サニー", "sanny_normal", "よし、メイド妖精から貰ったあれを使おう！");
        script.ScMessageDisplay("ルナ", "luna_normal", "ああ、さっきメイド妖精から貰ったあれ！");
        script.ScMessageDisplay("スター", "star_normal", "あれね！");

        // Same entry positions and moves as the other two branches.
        script.ScPosition(0, 4.5f, 0.0f);
        script.ScPosition(1, 5.7f, 0.0f);
        script.ScPosition(2, 6.9f, 0.0f);
        script.ScMove(0, 180, 1.5f, 3.5f, false);  
        script.ScMove(1, 180, 1.5f, 3.5f, false);
        script.ScMove(2, 180, 1.5f, 3.5f, true);

        script.ScMessageDisplay("小悪魔", "koakuma_normal", "？　なんか騒がしいですね。って、不法侵入の妖精！");
        script.ScSe("ta_ta_suraido05");
        script.ScFaceChange(0, "sanny_normal", true);
        script.ScFaceChange(1, "luna_normal", true);
        script.ScFaceChange(2, "star_normal", true);
        // ScTimeLine(1.0f) follows the face changes and comes before the fan sound.
        script.ScTimeLine(1.0f);

        script.ScSe("muci_fan_10");
        script.ScMessageDisplay("サニー", "sanny_normal", "法ってのはよくわからなけれど、これを見なさい！");
        script.ScMessageDisplay("小悪魔", "koakuma_normal", "そ、それは！");
        script.ScMessageDisplay("ルナ", "luna_normal", "貴方が作ったパチュリーファンクラブの会報よ！");
        script.ScMessageDisplay("スター", "star_normal", "もらった時、ドン引きしたわ！");
        script.ScMessageDisplay("小悪魔", "koakuma_normal", "そ、それで何をするのですか！？");
        script.ScMessageDisplay("サニー", "sanny_normal", "この会報に載ってる貴方が書いた詩やら短編小説を･･････");
        script.ScMessageDisplay("小悪魔", "koakuma_normal", "詩やら短編小説を･･････？");
        script.ScMessageDisplay("サニー", "sanny_normal", "ルナとスターが朗読します！　己の業の炎に焼かれるがいいわ！");
        // Several speaker names share one line here, so the face key is empty.
        script.ScMessageDisplay("ルナ、スター、小悪魔", "", "ええええ！？！？");

        script.ScMessageDisplay("ルナ", "luna_normal", "い、いやよ気持ち悪い！");
        script.ScMessageDisplay("スター", "star_normal", "そうよそうよ！　同類だと思われたらどうするの！？");
        script.ScMessageDisplay("小悪魔", "koakuma_normal", "･･････い、言いたい放題いってくれますね");
        script.ScMessageDisplay("サニー", "sanny_normal", "二人とも何を恥ずかしがってるのよ、たしかに○○とか×××とか頻出するけど");
        script.ScMessageDisplay("小悪魔", "koakuma_normal", "そ、それ以上言うなぁぁ！");
        script.ScMessageDisplay("スター", "star_normal", "あ、怒った");
        script.ScMessageDisplay("小悪魔", "koakuma_normal", "こうなったら死なばもろとも、ここで貴方達を殺して私も死ぬ！");
        script.ScMessageDisplay("ルナ", "luna_normal", "め、目がマジよ･･････");
        script.ScMessageDisplay("サニー", "sanny_normal", "に、逃げるわよ！！");

        // The fairies leave at angle 0 with 4.0 and 4.0. Slot 3 then follows at 0 with 4.0 and
        // 5.0, and each group gets its own fade-out sound.
        script.ScSe("tm2_fadeout000");
        script.ScMove(0, 0, 4.0f, 4.0f, false);
        script.ScMove(1, 0, 4.0f, 4.0f, false);
        script.ScMove(2, 0, 4.0f, 4.0f, true);
        script.ScMessageDisplay("小悪魔", "koakuma_normal", "まてー！！！");

        script.ScSe("tm2_fadeout000");
        script.ScMove(3, 0, 4.0f, 5.0f ,true);
        script.ScCurtainClose("slow");
        // Ends branch 9-3 and the last block issued by ScriptStart.
        script.ScEnd();
    }
}
