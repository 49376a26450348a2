/*
 * Plays the stage 10 scene through the AdvScript component on the same GameObject, using the same
 * stage check as Script09 but against 10. ScriptStart issues the setup, the opening dialogue, a
 * three-way ScSelect and three ScLabel blocks in order, and each block closes with ScCurtainClose
 * and ScEnd. runFlg is set only after all of it has been issued. Slots 0 to 2 hold the sanny, luna
 * and star faces, and slot 3 holds the meirin faces.
 */
using UnityEngine;

public class Script10 : MonoBehaviour
{
    /// <summary>
    /// Taken from the same GameObject in Start and used for every Sc call below.
    /// </summary>
    AdvScript script;

    //シナリオを開始するステージナンバー
    int scriptStageNo = 10;

    // Use this for initialization
    void Start()
    {
        // A GameObject without AdvScript leaves this null, and the first read below would throw.
        script = transform.GetComponent<AdvScript>();

        //ゲームデータのステージナンバーと現在のステージが合わなかったらスルー
        if (script.DebugNowStageNo == -1)
        {
            // With DebugNowStageNo at -1, GameData.StageNo must equal 10 or nothing is issued.
            if (GameData.StageNo != scriptStageNo)
            {
                return;
            }
        }
        else//テストプレイの時はdebugStageNoを使う
        {
            // A test stage number wins over GameData: DebugNowStageNo 9 skips this scene whatever
            // GameData.StageNo holds.
            if (script.DebugNowStageNo != scriptStageNo)
            {
                return;
            }
        }
        //シナリオスタート
        ScriptStart();
        // Set only after every branch has been issued.
        script.runFlg = true;
    }

    /// <summary>
    /// Calls run in order as one flat sequence. The ScLabel names and the ScEnd at the end of each
    /// block are what divide the branches.
    /// </summary>
    void ScriptStart()
    {
        script.ScCurtainExistOn();
        script.ScBackground("bkKoumakan2");

        script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
        script.ScFaceAdd("luna_normal", "Luna/luna_normal");
        script.ScFaceAdd("star_normal", "Star/star_normal");
        script.ScFaceAdd("koakuma_normal", "Koakuma/koakuma_normal");
        // Two meirin keys: meirin_doya is used in the opening, and meirin_normal after the face
        // change that comes just before the choice.
        script.ScFaceAdd("meirin_normal", "Meirin/meirin_normal");
        script.ScFaceAdd("meirin_doya", "Meirin/meirin_doya");

        script.ScBgm("tw029");

        script.ScFaceChange(0, "sanny_normal", false);
        script.ScFaceChange(1, "luna_normal", false);
        script.ScFaceChange(2, "star_normal", false);
        // Slot 3 starts on meirin_doya to match the speaker key in its first two lines.
        script.ScFaceChange(3, "meirin_doya", false);
      
        // Slots 0 to 2 sit at 0.4, -0.8 and -2.0, each 1.2 apart. Slot 3 is alone at 2.5, which is
        // 2.1 from slot 0.
        script.ScPosition(0, 0.4f, 0.0f);
        script.ScPosition(1, -0.8f, 0.0f);
        script.ScPosition(2, -2.0f, 0.0f);
        script.ScPosition(3, 2.5f, 0.0f);
        script.ScCurtainOpen("slow");
        script.ScMessageDisplay("紅美鈴", "meirin_doya", "ふふふ、とうとう捕まえましたよ！　悪戯妖精！");
        script.ScMessageDisplay("サニー", "sanny_normal", "く、うかつだったわ");
        script.ScMessageDisplay("ルナ", "luna_normal", "見事に追い込まれてしまったわね");
        script.ScMessageDisplay("スター", "star_normal", "完敗だわ");
        script.ScMessageDisplay("紅美鈴", "meirin_doya", "貴方達を屋敷の外に叩き出して、私も元の仕事に戻ってこれでハッピーエンドです！");
        // Switched before the ScSelect, so every meirin line in all three branches uses
        // meirin_normal.
        script.ScFaceChange(3, "meirin_normal", true);


        // 分岐
        script.ScSelect("ハッピーエンド？", "10-1", "仕事っていうのはいつもの寝る仕事ですか？", "10-2", "DOGEZA", "10-3");


        //「ハッピーエンド？」10-1
        script.ScLabel("10-1");
        // Block 10-1, reached from the first choice text. The ScSelect pairs its texts with 10-1,
        // 10-2 and 10-3 in that order.
        script.ScMessageDisplay("サニー", "sanny_normal", "ハッピーエンド？　いつもの仕事がですか？");
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "何よ？　私が門番の仕事をするのがハッピーじゃないと･･････でも？");
        script.ScMessageDisplay("ルナ", "luna_normal", "尻すぼみに言葉が弱くなりましたね");
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "だ、だって、考えて見れば門番だからいつもお茶会には呼んで貰えないし、休みとか貰った覚えないし、咲夜さんはなんか変なことさせるし･･････");
        script.ScMessageDisplay("スター", "star_normal", "愚痴が始まったわね･･････");
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "いつの間にか庭の管理もしてて、いえそれはいいんですけどパチュリー様が悪戯するし、巫女や魔法使いが何度も侵入して怒られるし、他にも･･････");
        script.ScMessageDisplay("サニー", "sanny_normal", "この人も色々大変ね･･････つーか、話長い……");
        script.ScCurtainClose("slow");
        // Ends branch 10-1.
        script.ScEnd();



        //「仕事っていうのはいつもの寝る仕事ですか？」10-2
        script.ScLabel("10-2");
        // Block 10-2.
        script.ScMessageDisplay("サニー", "sanny_normal", "仕事っていうのはいつもの寝る仕事ですか？");
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "門番の仕事よ！");
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "この紅魔館に余計な者が侵入しないようにするのが私の仕事！　そして貴方達は侵入者！");
        script.ScMessageDisplay("ルナ", "luna_normal", "でも、里にあった書物には時々昼寝したり緩い踊りを踊ったりと･･････");
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "シャラップ！");
        script.ScSe("ta_ta_pyuun01");
        // An empty face key marks a line shared by the three fairies.
        script.ScMessageDisplay("三妖精", "", "ひっ！");
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "どうやら屋敷から叩き出すだけでは反省しそうにないですねぇ。これは特別なお仕置きが必要そうです");
        script.ScMessageDisplay("三妖精", "", "ひぃ！");
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "さ、私と一緒に楽しい所にいきましょうね～");
        script.ScSe("tm2_footstep000");
        // Slot 3 first moves alone at 180. Then all four slots move at 0 with the same 1.5 and
        // 1.8, with slot 3 issued last and true, so the group goes out together.
        script.ScMove(3, 180, 1.5f, 1.0f, true);
        script.ScSe("tm2_footstep000");
        script.ScMove(0, 0, 1.5f, 1.8f, false);
        script.ScMove(1, 0, 1.5f, 1.8f, false);
        script.ScMove(2, 0, 1.5f, 1.8f, false);
        script.ScMove(3, 0, 1.5f, 1.8f, true);

        script.ScMessageDisplay("スター", "star_normal", "ちょ、ちょっと！　二人が余計なこと言うから大変なことになっちゃったじゃない！");
        script.ScMessageDisplay("サニー", "sanny_normal", "ごめん、つい");
        script.ScMessageDisplay("ルナ", "luna_normal", "思わず･･････");
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "捕虜は喋らない！");
        script.ScMessageDisplay("三妖精", "", "はいぃ！");
        script.ScCurtainClose("slow");
        // Ends branch 10-2.
        script.ScEnd();



        //「DOGEZA」10-3
        script.ScLabel("10-3");
        // Block 10-3, reached from the third choice text, DOGEZA.
        script.ScMessageDisplay("サニー", "sanny_normal", "こ、こうなったらDOGEZAをするわよ！");
        script.ScMessageDisplay("ルナ", "luna_normal", "ついにやるのね！");
        script.ScMessageDisplay("スター", "star_normal", "OK!");
        script.ScSe("ta_ta_pyuun01");
        script.ScMessageDisplay("サニー", "sanny_normal", "とう！");
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "こ、これは･･････土下座！");
        script.ScMessageDisplay("サニー", "sanny_normal", "申し訳ありませんでした！");
        script.ScMessageDisplay("ルナ", "luna_normal", "私達が悪かったです！！");
        script.ScMessageDisplay("スター", "star_normal", "もうしませんから見逃して下さい！！！");
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "････････････");
        script.ScMessageDisplay("サニー", "sanny_normal", "こ、効果あったのかしら？");
        script.ScMessageDisplay("ルナ", "luna_normal", "これ以上ない謝罪と反省の形である土下座ッ！　これならきっとッ！");
        script.ScMessageDisplay("スター", "star_normal", "私達の想い、門番さんに届けッ！！");
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "甘い！　てんでなっちゃいません！");
        script.ScMessageDisplay("三妖精", "", "！？");

        script.ScMessageDisplay("紅美鈴", "meirin_normal", "たしかに土下座は日本における最大級の謝罪と反省を現した形！　っしかし！　紅魔館では普通の土下座に価値などないのです！");
        script.ScMessageDisplay("サニー", "sanny_normal", "か、価値が無いですって！？");
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "とくと見よ！　私がお嬢様達に謝罪の意を示すために開発したこの土下座を！");
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "これぞ！　スピニングバード土下座！");
        script.ScSe("mu_A5_03082");
        // The bird animation on slot 3 starts right after the sound effect. No later call in this
        // branch stops it before the curtain closes.
        script.ScAnimationPlay(3, "bird", true);
        script.ScMessageDisplay("三妖精", "", "！？");
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "逆立ちをよりよい土下座を追求した形だと言う輩もいるそうですが、地面に手をつく必要のないこれこそが究極の土下座なのです！？");
        script.ScMessageDisplay("三妖精", "", "がーん！！");
        script.ScMessageDisplay("サニー", "sanny_normal", "･･････私達の負けね");
        script.ScMessageDisplay("ルナ", "luna_normal", "そうね･･････あれには敵わないわ");
        script.ScMessageDisplay("スター", "star_normal", "貴方の勝ちよ、土下座マイスター");
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "わかってくれましたか");
        script.ScMessageDisplay("サニー", "sanny_normal", "それほどの土下座を見せられては黙るしかないです");
        script.ScMessageDisplay("ルナ", "luna_normal", "さあ、煮るなり焼くなり");
        script.ScMessageDisplay("スター", "star_normal", "私達を好きにするがいいわ");
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "いえ、煮るも焼くもしないから屋敷から出て行ってください");
        script.ScMessageDisplay("三妖精", "", "はーい");
        script.ScSe("tm2_fadeout000");
        // Only slots 0 to 2 leave, at 180 with 2.0 and 6.0, while slot 3 stays for the final line.
        script.ScMove(0, 180, 2.0f, 6.0f,false);
        script.ScMove(1, 180, 2.0f, 6.0f, false);
        script.ScMove(2, 180, 2.0f, 6.0f,true);
        script.ScMessageDisplay("紅美鈴", "meirin_normal", "ふぅ･･････何時の世も、勝利とは虚しいものですね･･････");
        script.ScCurtainClose("slow");
        // Ends branch 10-3 and the sequence issued by ScriptStart.
        script.ScEnd();
    }

}
