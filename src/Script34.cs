/*
 * Plays a branching scene on the AdvScript component on the same GameObject when the current stage
 * number is 34. It uses the same Start check as Script33: the debug override unless it is -1,
 * otherwise GameData.StageNo. ScriptStart registers a background, eight face keys and BGM, sets
 * the three fairies in slots 0 to 2, and then issues dialogue up to an ScSelect with labels 34-1,
 * 34-2 and 34-3. Slot 3 gets its face only inside each branch. Each branch ends with a slow
 * curtain close followed by ScEnd.
 */
using UnityEngine;

// サニールナスターと咲夜の話
public class Script34 : MonoBehaviour {
    /// <summary>
    /// Assigned in Start and used for every command in ScriptStart, so it must be set before
    /// ScriptStart runs.
    /// </summary>
    AdvScript script;
    /// <summary>
    /// The stage number compared in Start with either the debug override or GameData.StageNo.
    /// </summary>
    int scriptStageNo = 34;

    /// <summary>
    /// With DebugNowStageNo 33, this scene stays idle whatever GameData.StageNo is. With
    /// DebugNowStageNo -1 and GameData.StageNo 34, it runs.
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
        // Commands are issued before runFlg is set, and neither happens when the stage does not
        // match.
        ScriptStart();
        //debug
        script.runFlg = true;
    }

    //　いろいろ記述
    void ScriptStart() {
        // Unlike Script33, no face is assigned to slot 3 at the start; each branch sets it itself,
        // using a key registered just below.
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
        script.ScFaceAdd("meirin_normal", "Meirin/meirin_normal");
        script.ScFaceAdd("sakuya_normal", "Sakuya/sakuya_normal");
        //BGM
        script.ScBgm("tw029");

        //顔設定
        script.ScFaceChange(0, "sanny_normal", false);
        script.ScFaceChange(1, "luna_normal", false);
        script.ScFaceChange(2, "star_normal", false);
        //顔位置
        script.ScPosition(1, 2.0f, 0.0f);
        script.ScPosition(0, 0.0f, 0.0f);
        script.ScPosition(2, -2.0f, 0.0f);

        script.ScCurtainOpen("slow");

        script.ScMessageDisplay("サニー", "sanny_normal", "ついに見つけたわ……");
        script.ScMessageDisplay("ルナ", "luna_normal", "見つけてしまったのだわ");
        script.ScMessageDisplay("スター", "star_normal", "見つけてしまったのね");
        script.ScMessageDisplay("サニー", "sanny_normal", "あのメイドの部屋を！");
        script.ScMessageDisplay("ルナ", "luna_normal", "どうするの？");
        script.ScMessageDisplay("スター", "star_normal", "あのメイドの弱みを探す？");
        script.ScMessageDisplay("サニー", "sanny_normal", "そのために虎穴に入るかってことよね……");
        // Each choice text is paired with the label of the branch it leads to. These three labels
        // must match the ScLabel calls, and 34-1 follows immediately after this call.
        script.ScSelect("よし、絶対に何か見つけてやるわ！", "34-1", "やっぱり別行きましょう", "34-2", "もちろん家捜しよ！　･･････こ、これはっ", "34-3");
        script.ScLabel("34-1");
        script.ScMessageDisplay("サニー", "sanny_normal", "よし、絶対に何か見つけてやるわ！");
        script.ScMessageDisplay("ルナ", "luna_normal", "虎穴に入るのね！");
        script.ScMessageDisplay("スター", "star_normal", "果たして虎児はいるのか･･････");
        script.ScSe("tm2_fadeout000");
        script.ScMove(0, 0, 3.0f, 6.5f, false);
        script.ScMove(1, 0, 3.0f, 6.5f, false);
        script.ScMove(2, 0, 3.0f, 6.5f, true);
        // The curtain closes before the fairies are placed back at their opening positions, and it
        // reopens only after all three are set.
        script.ScCurtainClose("fast");
        script.ScPosition(1, 2.0f, 0.0f);
        script.ScPosition(0, 0.0f, 0.0f);
        script.ScPosition(2, -2.0f, 0.0f);
        script.ScCurtainOpen("fast");
        script.ScMessageDisplay("サニー", "sanny_normal", "な、なんにもない部屋ね");
        script.ScMessageDisplay("ルナ", "luna_normal", "あのメイド、自分の部屋はあんまり生活感が無いのね……");
        script.ScMessageDisplay("スター", "star_normal", "物が少ないならその分大事なものを見つけやすいかも");
        // In the search moves, slots 0 and 2 go 1.5 in direction 90 and slot 1 goes 0.5 in
        // direction 270. Each move passes true and is followed by its own line.
        script.ScMove(0, 90, 3.0f, 1.5f, true);
        script.ScSe("sei_ge_baramaku01");
        script.ScMessageDisplay("サニー", "sanny_normal", "がさごそ");
        script.ScMove(1, 270, 3.0f, 0.5f, true);
        script.ScMessageDisplay("ルナ", "luna_normal", "がさごそ");
        script.ScMove(2, 90, 3.0f, 1.5f, true);
        script.ScMessageDisplay("スター", "star_normal", "がさごそ");
        script.ScSe("se_maoudamashii_retro09");
        script.ScMessageDisplay("サニー", "sanny_normal", "お！　これは！");
        script.ScMove(1, 90, 3.0f, 2.0f, false);
        script.ScMove(3, 270, 3.0f, 1.5f, true);
        script.ScMessageDisplay("ルナ", "luna_normal", "どうしたの？");
        script.ScSe("muci_fan_10");
        script.ScMessageDisplay("サニー", "sanny_normal", "妖怪の山で発行された、通販のカタログ？");
        script.ScMessageDisplay("ルナ", "luna_normal", "かたろぐ？");
        script.ScMessageDisplay("スター", "star_normal", "何か書いてあるのかしら？");
        script.ScMessageDisplay("サニー", "sanny_normal", "えっとねー……服とかー、日用品とか？");
        // Slot 3 first gets a face in this branch here. It is placed at x 4.5 and moves 3.0 in
        // direction 180 after a footstep sound.
        script.ScFaceChange(3, "sakuya_normal", false);
        script.ScPosition(3, 4.5f, 0.0f);
        script.ScSe("tm2_footstep000");
        script.ScMove(3, 180, 2.0f, 3.0f, true);
        script.ScMessageDisplay("咲夜", "sakuya_normal", "ふぅ･･････ようやく一休みです");

        script.ScMessageDisplay("サニー", "sanny_normal", "あ･･･");
        script.ScMessageDisplay("咲夜", "sakuya_normal", "･･･････");
        script.ScMessageDisplay("ルナ", "luna_normal", "･･････");
        script.ScMessageDisplay("咲夜", "sakuya_normal", "死んで貰います！");
        script.ScMessageDisplay("スター", "star_normal", "問答無用！？");
        script.ScMessageDisplay("咲夜", "sakuya_normal", "その通り！");
        script.ScSe("mu_A5_03082");
        // The attack plays with a sound on each side, and then all three fairies switch to yarare
        // faces before a 1.0 ScTimeLine.
        script.ScAttack();
        script.ScSe("pichu1");
        script.ScFaceChange(0, "sanny_yarare", true);//やられ顔
        script.ScFaceChange(1, "luna_yarare", true);
        script.ScFaceChange(2, "star_yarare", true);
        script.ScTimeLine(1.0f);
        script.ScCurtainClose("slow");

        // Finishes branch 34-1.
        script.ScEnd();

        //分岐2
        script.ScLabel("34-2");
        script.ScMessageDisplay("サニー", "sanny_normal", "やっぱり別行きましょう");
        script.ScMessageDisplay("ルナ", "luna_normal", "その理由は？");
        script.ScMessageDisplay("サニー", "sanny_normal", "危険すぎる");
        script.ScMessageDisplay("スター", "star_normal", "命あっての何とやらよねー");
        script.ScFaceChange(3, "meirin_normal", false);
        script.ScPosition(3, 4.5f, 0.0f);
        script.ScSe("tm2_footstep000");
        script.ScMove(0, 0, 1.5f, 1.0f, false);
        script.ScMove(1, 0, 1.5f, 1.0f, false);
        script.ScMove(2, 0, 1.5f, 1.0f, true);
        // Three rounds of the same four 0.5 moves in direction 180 follow, separated by 1.0
        // ScTimeLine waits, and each round ends on slot 2 passing true.
        script.ScMove(3, 180, 1.5f, 0.5f, false);
        script.ScMove(0, 180, 1.5f, 0.5f, false);
        script.ScMove(1, 180, 1.5f, 0.5f, false);
        script.ScMove(2, 180, 1.5f, 0.5f, true);
        script.ScTimeLine(1.0f);
        script.ScMove(3, 180, 1.5f, 0.5f, false);
        script.ScMove(0, 180, 1.5f, 0.5f, false);
        script.ScMove(1, 180, 1.5f, 0.5f, false);
        script.ScMove(2, 180, 1.5f, 0.5f, true);
        script.ScTimeLine(1.0f);
        script.ScMove(3, 180, 1.5f, 0.5f, false);
        script.ScMove(0, 180, 1.5f, 0.5f, false);
        script.ScMove(1, 180, 1.5f, 0.5f, false);
        script.ScMove(2, 180, 1.5f, 0.5f, true);
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "ほう、咲夜さんの部屋に侵入しようとは見上げた根性です");
        script.ScMessageDisplay("三妖精", "", "め、美鈴さん！");
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "咲夜さんの部屋に入る前に始末をつけます！");
        script.ScMessageDisplay("サニー", "sanny_normal", "く、何とか逃げるわよ！");
        script.ScMessageDisplay("ルナ", "luna_normal", "スター！　退路は！");
        // Only slot 2 shifts, by 0.2, before its line.
        script.ScMove(2, 180, 1.5f, 0.2f, true);
        script.ScMessageDisplay("スター", "star_normal", "こっち！　誰もいない！");
        script.ScMessageDisplay("サニー", "sanny_normal", "逃げろ－！");
        script.ScSe("tm2_fadeout000");
        script.ScMove(0, 180, 2.0f, 2.5f, false);
        script.ScMove(1, 180, 2.0f, 2.5f, false);
        script.ScMove(2, 180, 2.0f, 2.5f, true);
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "待て－！");
        script.ScSe("tm2_fadeout000");
        script.ScMove(0, 180, 2.0f, 3.5f, false);
        script.ScMove(1, 180, 2.0f, 3.5f, false);
        script.ScMove(2, 180, 2.0f, 3.5f, false);
        // The fairies move 3.5 at speed 2.0 while slot 3 moves 7.5 at 2.5, all in direction 180,
        // and only slot 3 passes true.
        script.ScMove(3, 180, 2.5f, 7.5f, true);
        script.ScCurtainClose("slow");

        script.ScEnd();

        //分岐3
        script.ScLabel("34-3");
        // Branch 34-3 opens with a sound and no movement.
        script.ScSe("se_maoudamashii_retro09");
        script.ScMessageDisplay("サニー", "sanny_normal", "もちろん家捜しよ！･･････こ、これはっ！");
        script.ScMessageDisplay("ルナ", "luna_normal", "もう何か見つけたの！");
        script.ScMessageDisplay("スター", "star_normal", "流石ねサニー！　それで、何を見つけたの？");
        script.ScSe("muci_fan_10");
        script.ScMessageDisplay("サニー", "sanny_normal", "これは･･････PAD帳！");
        script.ScMessageDisplay("ルナ、スター", "", "な、なんだってー！！");
        script.ScMessageDisplay("スター", "star_normal", "って、ただの通販カタログじゃない");
        script.ScMessageDisplay("ルナ", "luna_normal", "でもでも、これって諸々の疑惑に対する回答とも言える証拠物件じゃない？");
        //ここから　咲夜登場
        script.ScFaceChange(3, "sakuya_normal", false);
        // Slot 3 appears at x 0.0 and y 1.5 with its own sound, instead of walking in from x 4.5
        // as in 34-1.
        script.ScPosition(3, 0.0f, 1.5f);
        script.ScSe("ta_fa_maho06");
        script.ScMessageDisplay("咲夜", "sakuya_normal", "ほう･･････興味深い話ですね。もっと詳しくお聞かせ願いたいものです");
        script.ScMessageDisplay("サニー、スタ－", "", "あ･･････");
        script.ScMessageDisplay("ルナ", "luna_normal", "そんなに聞きたいの？　巨パーイ（巨乳とオパイを組み合わせた新しい単語）を目指して涙ぐましい努力をするメイ･･････ド･･････の･･････");
        script.ScMessageDisplay("咲夜", "sakuya_normal", "いかがされましたか？　早く続きを");
        script.ScMessageDisplay("ルナ", "luna_normal", "あ･･････");
        script.ScSe("tm2_fadeout000");
        // Only slots 0 and 2 move away, leaving slot 1 in place for the rest of the branch.
        script.ScMove(0, 180, 2.5f, 4.5f, false);
        script.ScMove(2, 180, 2.5f, 4.5f, true);
        script.ScMessageDisplay("ルナ", "luna_normal", "ちょっと二人とも！　私を置いて逃げるなんてずるいわよ！");
        script.ScMessageDisplay("咲夜", "sakuya_normal", "貴方の気持ちはよくわかりました。疾く死ね");
        script.ScMessageDisplay("ルナ", "luna_normal", "私だけが酷い目に遭うパターン･･････久しぶりよね");
        script.ScSe("mu_A5_03082");
        script.ScAttack();
        script.ScSe("pichu1");
        // After ScAttack, only slot 1 switches to its yarare face, because slot 1 is the only
        // fairy that did not move away.
        script.ScFaceChange(1, "luna_yarare", true);
        script.ScTimeLine(1.0f);
        script.ScCurtainClose("slow");
        // Finishes branch 34-3, the last one in the scene.
        script.ScEnd();
    }
}
