/*
 * Plays the stage 28 scene through the AdvScript component on the same GameObject, behind the same
 * gate as Script27. The debug override is used when DebugNowStageNo is not -1, otherwise
 * GameData.StageNo, and that number must equal 28. ScriptStart then issues an opening chase with
 * five slots, a three-way ScSelect and three labelled branches, each closed by ScEnd. Only
 * afterwards does Start set runFlg. Branch 28-3 also closes and reopens the curtain partway
 * through, resets slots 3 and 4 and brings in a sixth slot.
 */
using UnityEngine;

public class Script28 : MonoBehaviour
{
    AdvScript script;
    /// <summary>
    /// Stage number for this scene. Script27 holds 27 under the same check, so for any stage value
    /// at most one of the two proceeds.
    /// </summary>
    int scriptStageNo = 28;

    void Start()
    {
        script=transform.GetComponent<AdvScript>();

        // Example: DebugNowStageNo -1 with GameData.StageNo 28 runs the scene. DebugNowStageNo 3
        // skips it whatever GameData.StageNo holds.
        if(script.DebugNowStageNo==-1){
            if(GameData.StageNo!=scriptStageNo){
                return;
            }
        }
        else{
            if(script.DebugNowStageNo!=scriptStageNo){
                return;
            }
        }

        // runFlg is raised only after every command for all three branches has been issued.
        ScriptStart();
        script.runFlg=true;
    }

    void ScriptStart(){
        script.ScCurtainExistOn();
        script.ScBackground("bkKoumakan2");
        script.ScFaceAdd("sanny_normal","Sanny/sanny_normal");
        script.ScFaceAdd("luna_normal","Luna/luna_normal");
        script.ScFaceAdd("star_normal","Star/star_normal");
        // Registers every face key this method uses, including aya_normal, which is placed on a
        // slot only inside branch 28-3.
        script.ScFaceAdd("koakuma_normal","Koakuma/koakuma_normal");
        script.ScFaceAdd("meirin_normal","Meirin/meirin_normal");
        script.ScFaceAdd("aya_normal","Aya/aya_normal");
        script.ScBgm("tw029");

        script.ScFaceChange(0,"sanny_normal",false);
        script.ScFaceChange(1,"luna_normal",false);
        script.ScFaceChange(2,"star_normal",false);
        script.ScFaceChange(3,"meirin_normal",false);
        script.ScFaceChange(4,"koakuma_normal",false);

        // The fairies sit 1.2 apart at 4.5, 5.7 and 6.9. Slots 3 and 4 are 1.5 past the last fairy
        // at 8.4, then 1.2 apart at 9.6.
        script.ScPosition(0,4.5f,0.0f);
        script.ScPosition(1,5.7f,0.0f);
        script.ScPosition(2,6.9f,0.0f);
        script.ScPosition(3,8.4f,0.0f);
        script.ScPosition(4,9.6f,0.0f);
        script.ScCurtainOpen("slow");

        script.ScSe("tm2_fadeout000");
		// All five slots get identical arguments in each of the first two groups, so the arguments
		// alone keep the set spacing. Only slot 4's call passes true.
		script.ScMove(0,180,3.0f,5.1f,false);
        script.ScMove(1,180,3.0f,5.1f,false);
        script.ScMove(2,180,3.0f,5.1f,false);
        script.ScMove(3,180,3.0f,5.1f,false);
        script.ScMove(4,180,3.0f,5.1f,true);
        script.ScMessageDisplay("紅美鈴","meirin_normal","待ちなさぁぁぁい！");

        script.ScSe("tm2_fadeout000");
        script.ScMove(0,180,3.0f,1.2f,false);
        script.ScMove(1,180,3.0f,1.2f,false);
        script.ScMove(2,180,3.0f,1.2f,false);
        script.ScMove(3,180,3.0f,1.2f,false);
        script.ScMove(4,180,3.0f,1.2f,true);
        script.ScMessageDisplay("小悪魔","koakuma_normal","待て－！");
        script.ScMessageDisplay("三妖精","","うわわわわわ！");

        script.ScSe("tm2_fadeout000");
        // Unlike the earlier groups, the fairies and slot 3 get different arguments here, 0.1
        // against 5.3. Slot 3's call is the one passing true.
        script.ScMove(0,180,0.1f,0.1f,false);
        script.ScMove(1,180,0.1f,0.1f,false);
        script.ScMove(2,180,0.1f,0.1f,false);
        script.ScSe("tm2_fadeout000");
        script.ScMove(3,180,5.0f,5.3f,true);
        script.ScMessageDisplay("紅美鈴","meirin_normal","捕まえましたよ！");
        script.ScMessageDisplay("小悪魔","koakuma_normal","妖精、ゲットです～");
        script.ScMessageDisplay("サニー","sanny_normal","く、くそ～");
        script.ScMessageDisplay("紅美鈴","meirin_normal","全く、何が楽しくてこんなことを･･････");

        // Choice labels 28-1, 28-2 and 28-3 match the ScLabel calls below, in the same order.
        script.ScSelect("楽しいからに決まってるじゃない！","28-1","妖精の地位向上のためよ！","28-2","楽しいのはこれからよ！","28-3");
        script.ScLabel("28-1");

        script.ScMessageDisplay("サニー","sanny_normal","楽しいからに決まってるじゃない！");
        script.ScMessageDisplay("紅美鈴","meirin_normal","は？　なんですと？　人に迷惑かけているのに");
        script.ScMessageDisplay("スター","star_normal","そう言われましても");
        script.ScMessageDisplay("ルナ","luna_normal","私達、妖精ですし");
        script.ScMessageDisplay("小悪魔","koakuma_normal","はははー。たしかに");
        script.ScMessageDisplay("サニー","sanny_normal","じゃあ、お二人は何で今の仕事をしているんです？　楽しいからじゃないんですか？");
        script.ScMessageDisplay("紅美鈴","meirin_normal","え、そ、そりゃあ、紅魔館に来てから休んだ記憶は無いしお給料貰った記憶は無いし、なんか巫女とか魔法使いにやられて酷い目に遭ったりするし、庭の管理までやることになるしで･･･…あれ？　この愚痴二回目です？");
        script.ScMessageDisplay("小悪魔","koakuma_normal","パ、パチュリー様はとても良い方ですよ！　･･････たしかに労働環境が厳しいですけれど");
        script.ScMessageDisplay("ルナ","luna_normal","意外と不満をためこんでいるみたいね");
        script.ScMessageDisplay("サニー","sanny_normal","気ままな妖精の方が絶対楽よね");

        script.ScSe("ani_ge_tori_habataki01");
        script.ScTimeLine(3.1f);

        script.ScMessageDisplay("サニー","sanny_normal","なに！？");
        script.ScMessageDisplay("スター","star_normal","鳥ね。たぶん、烏");
        script.ScMessageDisplay("紅美鈴","meirin_normal","烏ぅ！　なんでそんなものが");
        script.ScMessageDisplay("小悪魔","koakuma_normal","も、もしかして。天狗の？");
        script.ScMessageDisplay("ルナ","luna_normal","次の記事は『極悪！　紅魔館の過酷な労働環境！』とかかしらね？");
        script.ScMessageDisplay("紅美鈴＋小悪魔","","そ、そんなぁ！　怒られる－！");

        script.ScCurtainClose("slow");
        // Ends branch 28-1, keeping its calls apart from those under 28-2.
        script.ScEnd();



        script.ScLabel("28-2");

        script.ScMessageDisplay("サニー","sanny_normal","妖精の地位向上のためよ！");
        script.ScMessageDisplay("紅美鈴","meirin_normal","はあ？");
        script.ScMessageDisplay("小悪魔","koakuma_normal","悪戯の何が妖精の地位向上に繋がるんですかぁ？");
        script.ScMessageDisplay("ルナ","luna_normal","紅魔館で悪戯したことが有名になれば少しは箔が付くと思いまして･･････");
        script.ScMessageDisplay("紅美鈴","meirin_normal","･･････何という良い迷惑");
        script.ScMessageDisplay("小悪魔","koakuma_normal","んー。そもそも妖精って自然現象が具現化したようなものだから、あんまり地位の向上のしようがないんでは？");
        script.ScMessageDisplay("スター","star_normal","そ、そういうものなの？");
        script.ScMessageDisplay("小悪魔","koakuma_normal","なんといいましょうか。どんなに凄くても妖精は妖精というか");
        script.ScMessageDisplay("サニー","sanny_normal","がーん");
        script.ScMessageDisplay("紅美鈴","meirin_normal","というか、冷静に考えると地位向上が必要なのは貴方達じゃなくて私じゃあないでしょうか。門番としての役目を果たしてないとかいつも寝てるとか･･････");
        script.ScMessageDisplay("小悪魔","koakuma_normal","あ、また愚痴が始まってしまいました。妖精さん達、後よろしく～");
        script.ScMessageDisplay("三妖精","","ええ！");
        script.ScMessageDisplay("小悪魔","koakuma_normal","では～");

        script.ScSe("tm2_fadeout000");
        // Only slot 4 moves here, with second argument 0 rather than the 180 used in the opening
        // chase.
        script.ScMove(4,0,3.0f,1.2f,true);
        script.ScMessageDisplay("三妖精","","ちょっと置いてかないでー！");

        script.ScCurtainClose("slow");
        script.ScEnd();

        script.ScLabel("28-3");

        script.ScMessageDisplay("サニー","sanny_normal","楽しいのはこれからよ！");
        script.ScMessageDisplay("紅美鈴","meirin_normal","なにが！");
        script.ScMessageDisplay("サニー","sanny_normal","これを見なさい！");
        script.ScMessageDisplay("小悪魔","koakuma_normal","こ、これはっ！");
        script.ScSe("muci_fan_10");

        script.ScMessageDisplay("ルナ","luna_normal","これまでのステージで貴方達が見せた情けない姿の写真よ！");
        script.ScMessageDisplay("スター","star_normal","来る前に天狗に貰っておいて良かったわ");
        script.ScMessageDisplay("紅美鈴","meirin_normal","こ、この写真で何をする気ですか･･････");
        script.ScMessageDisplay("サニー","sanny_normal","コミケの会場で･･････ばらまく！！");
        script.ScMessageDisplay("紅美鈴、小悪魔","","まさに外道！？");
        script.ScMessageDisplay("サニー","sanny_normal","さあ、観念して私達を解放しなさい！");
        script.ScMessageDisplay("紅美鈴、小悪魔","","くっ･･････");
        script.ScMessageDisplay("小悪魔","koakuma_normal","どこへなりともいっちゃってください！");

        script.ScSe("tm2_fadeout000");
        // The fairies move with second argument 90, a value used nowhere else in these two scenes.
        script.ScMove(0,90,3.0f,3.0f,false);
        script.ScMove(1,90,3.0f,3.0f,false);
        script.ScMove(2,90,3.0f,3.0f,true);

        // Between a fast close and a fast open, slots 3 and 4 are reset. The fairies are put back
        // at 0.2, -1.0 and -2.2, the same layout Script27 opens with.
        script.ScCurtainClose("fast");
        script.Reset(3);
        script.Reset(4);
        script.ScPosition(0,0.2f,0.0f);
        script.ScPosition(1,-1.0f,0.0f);
        script.ScPosition(2,-2.2f,0.0f);
        script.ScCurtainOpen("fast");

        script.ScMessageDisplay("サニー","sanny_normal","よし、脱出成功よ！");
        script.ScMessageDisplay("サニー","sanny_normal","いやー、良い物を手に入れたわね");
        script.ScMessageDisplay("ルナ","luna_normal","これで私達の生存率も大幅アップよね");
        script.ScMessageDisplay("スター","star_normal","ん？　何か来る？");

        // Slot 5 gets its face and its 4.5 position only here, after the reset, so branches 28-1
        // and 28-2 never use it.
        script.ScFaceChange(5,"aya_normal",false);
        script.ScPosition(5,4.5f,0.0f);
        script.ScSe("tm2_fadeout000");
        script.ScMove(5,180,6.0f,2.0f,true);
        script.ScMessageDisplay("文","aya_normal","こんにちはー");
        script.ScMessageDisplay("サニー","sanny_normal","あ、天狗さん。どうかしたんですか？");
        script.ScMessageDisplay("文","aya_normal","この前お貸しした写真の回収に来ました");
        script.ScMessageDisplay("ルナ","luna_normal","これ？");
        script.ScMessageDisplay("文","aya_normal","そうです。記念写真の貸し出しは終わりですよ。記事に使うんですから");
        script.ScMessageDisplay("スター","star_normal","か、返さなきゃ駄目･･････ですか？");
        script.ScMessageDisplay("文","aya_normal","もちろん！");
        script.ScMessageDisplay("サニー","sanny_normal","えー、便利だから持っていたいのにー");
        script.ScMessageDisplay("文","aya_normal","記事が出来た後に差し上げますよ");
        script.ScMessageDisplay("サニー","sanny_normal","え、やった！");
        script.ScMessageDisplay("文","aya_normal","じゃあ、記事が早く出来るように頑張ってください");
        script.ScMessageDisplay("サニー","sanny_normal","わかった！　行くわよ！　ルナ！　スター！");
        script.ScMessageDisplay("ルナ","luna_normal","うん！");
        script.ScMessageDisplay("スター","star_normal","行こう！");

        script.ScSe("tm2_fadeout000");
        // All three fairies take the same 180, 3.0, 6.0 move; slot 2's call passes true ahead of
        // the final message.
        script.ScMove(0,180,3.0f,6.0f,false);
        script.ScMove(1,180,3.0f,6.0f,false);
        script.ScMove(2,180,3.0f,6.0f,true);
        script.ScMessageDisplay("文","aya_normal","ま、記事が出来る頃にはこの写真を持つ意味なんて無くなってると思いますけどね");

        script.ScCurtainClose("slow");
        // Final ScEnd; each of the three branches closes with its own ScEnd.
        script.ScEnd();
    }
}
