/*
 * Plays the stage 27 scene through the AdvScript component on the same GameObject. Start works out
 * the active stage number, which is the debug override or else GameData.StageNo, and returns early
 * unless that number is 27. On a match, ScriptStart issues the whole scene as one straight run of
 * AdvScript calls: setup of background, faces, slots and positions, then a three-way ScSelect,
 * then three branches. Each branch is opened by ScLabel and closed by ScEnd. Only after
 * ScriptStart returns does Start set runFlg. The face keys registered at the top are the ones
 * later passed to ScFaceChange and ScMessageDisplay.
 */
using UnityEngine;

public class Script27 : MonoBehaviour
{
    /// <summary>
    /// AdvScript found on this GameObject. Every call in ScriptStart goes through it, so Start must
    /// assign it before ScriptStart runs.
    /// </summary>
    AdvScript script;
    /// <summary>
    /// Stage number this component answers to. Start compares it against the debug override or
    /// GameData.StageNo.
    /// </summary>
    int scriptStageNo = 27;

    void Start()
    {
        script=transform.GetComponent<AdvScript>();

        // A DebugNowStageNo of -1 means no override, so the saved GameData.StageNo decides; any
        // other value replaces it entirely. Example: with DebugNowStageNo 27 the scene runs even
        // when GameData.StageNo is 5, and with -1 it runs only when GameData.StageNo is 27.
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

        // Commands for all three branches are issued before runFlg is raised. On a stage mismatch
        // neither happens and the flag is left as it was.
        ScriptStart();
        script.runFlg=true;
    }

    /// <summary>
    /// Runs straight through in a single call, including the calls under every label. The branch
    /// structure exists only as the ordered sequence of ScSelect, ScLabel and ScEnd calls handed to
    /// AdvScript.
    /// </summary>
    void ScriptStart(){
        script.ScCurtainExistOn();
        script.ScBackground("bkKoumakan2");
        // Every face key passed later in this method to ScFaceChange or ScMessageDisplay is
        // registered in this block, each paired with its resource path.
        script.ScFaceAdd("sanny_normal","Sanny/sanny_normal");
        script.ScFaceAdd("sanny_yarare","Sanny/sanny_yarare");
        script.ScFaceAdd("luna_normal","Luna/luna_normal");
        script.ScFaceAdd("luna_yarare","Luna/luna_yarare");
        script.ScFaceAdd("star_normal","Star/star_normal");
        script.ScFaceAdd("star_yarare","Star/star_yarare");
        script.ScFaceAdd("sakuya_normal","Sakuya/sakuya_normal");
        script.ScFaceAdd("patchouli_normal","Patchouli/patchouli_normal");
        script.ScBgm("tw029");

        // Slots 0 to 2 hold the three fairies and get positions right away. Slots 3 and 4 receive
        // faces now but are positioned only inside the branch that uses them, at 4.5 before their
        // first move.
        script.ScFaceChange(0,"sanny_normal",false);
        script.ScFaceChange(1,"luna_normal",false);
        script.ScFaceChange(2,"star_normal",false);
        script.ScFaceChange(3,"patchouli_normal",false);
        script.ScFaceChange(4,"sakuya_normal",false);

        script.ScPosition(0,0.2f,0.0f);
        script.ScPosition(1,-1.0f,0.0f);
        script.ScPosition(2,-2.2f,0.0f);
        script.ScCurtainOpen("slow");

        script.ScMessageDisplay("スター","star_normal","変な部屋に来たわね");
        script.ScMessageDisplay("ルナ","luna_normal","これ、魔法陣よね。床とか天井とか、所構わず書くものなの？");
        script.ScMessageDisplay("サニー","sanny_normal","魔法使いなんて変わり者だから変なことをするものじゃない？");
        script.ScMessageDisplay("ルナ","luna_normal","それもそうね");		
        script.ScMessageDisplay("スター","star_normal","･･････魔法陣って落書きみたいね");
        script.ScMessageDisplay("ルナ","luna_normal","見る人が見れば意味があるんでしょうけどね");

        // Three text and label pairs. Each label string matches one of the ScLabel calls below
        // (27-1, 27-2, 27-3), which appear in the same order as the choices.
        script.ScSelect("私達も落書きしていこう！","27-1","ちょっとカラフルな感じにしようか","27-2","また扉･･････か","27-3");
        // First branch. It stops at the ScEnd further down, so the 27-2 calls do not follow on
        // from it in the sequence.
        script.ScLabel("27-1");

        script.ScMessageDisplay("サニー","sanny_normal","私達も落書きしていこう！");
        script.ScMessageDisplay("スター","star_normal","負けていられないものね！");
        script.ScMessageDisplay("ルナ","luna_normal","ちょうどそこに道具っぽいものがあるよ！");

        script.ScSe("sei_ge_bpen_kaku01");
        script.ScTimeLine(2.5f);

		// Ten groups of three moves for slots 0 to 2, with slot 1 always opposite slots 0 and 2;
		// only the last call of each group passes true. Each slot alternates its second argument
		// between 180 and 0. The fourth argument is 0.2 in the first and last groups and 0.4 in
		// the eight between. So per slot, the 180 calls total 0.2 + 4×0.4 = 1.8 and the 0 calls
		// total 4×0.4 + 0.2 = 1.8.
		script.ScMove(0,180,2.0f,0.2f,false);
        script.ScMove(1,0,2.0f,0.2f,false);
        script.ScMove(2,180,2.0f,0.2f,true);
        script.ScMove(0,0,2.0f,0.4f,false);
        script.ScMove(1,180,2.0f,0.4f,false);
        script.ScMove(2,0,2.0f,0.4f,true);
        script.ScMove(0,180,2.0f,0.4f,false);
        script.ScMove(1,0,2.0f,0.4f,false);
        script.ScMove(2,180,2.0f,0.4f,true);
        script.ScMove(0,0,2.0f,0.4f,false);
        script.ScMove(1,180,2.0f,0.4f,false);
        script.ScMove(2,0,2.0f,0.4f,true);
        script.ScMove(0,180,2.0f,0.4f,false);
        script.ScMove(1,0,2.0f,0.4f,false);
        script.ScMove(2,180,2.0f,0.4f,true);
        script.ScMove(0,0,2.0f,0.4f,false);
        script.ScMove(1,180,2.0f,0.4f,false);
        script.ScMove(2,0,2.0f,0.4f,true);
        script.ScMove(0,180,2.0f,0.4f,false);
        script.ScMove(1,0,2.0f,0.4f,false);
        script.ScMove(2,180,2.0f,0.4f,true);
        script.ScMove(0,0,2.0f,0.4f,false);
        script.ScMove(1,180,2.0f,0.4f,false);
        script.ScMove(2,0,2.0f,0.4f,true);
        script.ScMove(0,180,2.0f,0.4f,false);
        script.ScMove(1,0,2.0f,0.4f,false);
        script.ScMove(2,180,2.0f,0.4f,true);
        script.ScMove(0,0,2.0f,0.2f,false);
        script.ScMove(1,180,2.0f,0.2f,false);
        script.ScMove(2,0,2.0f,0.2f,true);

        script.ScMessageDisplay("スター","star_normal","そういえば");
        script.ScMessageDisplay("サニー","sanny_normal","？");
        script.ScMessageDisplay("スター","star_normal","前にも似たようなことをしたような･･････");

        // Slot 3 was given its face during setup but has no position until here.
        script.ScPosition(3,4.5f,0.0f);
        script.ScSe("tm2_footstep000");
        script.ScMove(3,180,1.0f,1.5f,true);
        script.ScMessageDisplay("パチュリー","patchouli_normal","また貴方達ね");
        script.ScMessageDisplay("スター","star_normal","あ、魔法使い");
        script.ScMessageDisplay("サニー","sanny_normal","嫌な予感");

        // Eight moves for slot 3 alternating 180 and 0 with the same 0.05, each passing true. Both
        // directions total 4×0.05 = 0.2.
        script.ScMove(3,180,0.5f,0.05f,true);
        script.ScMove(3,0,0.5f,0.05f,true);
        script.ScMove(3,180,0.5f,0.05f,true);
        script.ScMove(3,0,0.5f,0.05f,true);
        script.ScMove(3,180,0.5f,0.05f,true);
        script.ScMove(3,0,0.5f,0.05f,true);
        script.ScMove(3,180,0.5f,0.05f,true);
        script.ScMove(3,0,0.5f,0.05f,true);

        script.ScMessageDisplay("パチュリー","patchouli_normal","これは･･････貴方達が？");
        script.ScMessageDisplay("サニー","sanny_normal","･･････はあ、まあ");
        script.ScMessageDisplay("パチュリー","patchouli_normal","全く別の術式に置き換わってる･･････");
        script.ScMessageDisplay("ルナ","luna_normal","あ、私も嫌な予感");
        script.ScMessageDisplay("スター","star_normal","逃げ･･････");
        script.ScMessageDisplay("パチュリー","patchouli_normal","ロイヤルフレア");

        script.ScSe("mu_A5_03082");
        // The swaps to the yarare face keys come after ScAttack and its sound in call order. They
        // pass true, where the setup calls passed false.
        script.ScAttack();
        script.ScSe("pichu1");
        script.ScFaceChange(0,"sanny_yarare",true);
        script.ScFaceChange(1,"luna_yarare",true);
        script.ScFaceChange(2,"star_yarare",true);

        script.ScTimeLine(1.0f);
        script.ScCurtainClose("slow");
        // Closes branch 27-1; the 27-2 label follows directly.
        script.ScEnd();


        script.ScLabel("27-2");

        script.ScMessageDisplay("サニー","sanny_normal","ちょっとカラフルな感じにしようか");
        script.ScMessageDisplay("ルナ","luna_normal","確かに、白黒二色は寂しいね");
        script.ScMessageDisplay("スター","star_normal","道具を見つけたわ！");

        script.ScSe("sei_ge_bpen_kaku01");
        script.ScTimeLine(2.5f);

		// Same ten-group sequence as in 27-1, argument for argument, so the equal 1.8 totals per
		// direction per slot hold here too.
		script.ScMove(0,180,2.0f,0.2f,false);
        script.ScMove(1,0,2.0f,0.2f,false);
        script.ScMove(2,180,2.0f,0.2f,true);
        script.ScMove(0,0,2.0f,0.4f,false);
        script.ScMove(1,180,2.0f,0.4f,false);
        script.ScMove(2,0,2.0f,0.4f,true);
        script.ScMove(0,180,2.0f,0.4f,false);
        script.ScMove(1,0,2.0f,0.4f,false);
        script.ScMove(2,180,2.0f,0.4f,true);
        script.ScMove(0,0,2.0f,0.4f,false);
        script.ScMove(1,180,2.0f,0.4f,false);
        script.ScMove(2,0,2.0f,0.4f,true);
        script.ScMove(0,180,2.0f,0.4f,false);
        script.ScMove(1,0,2.0f,0.4f,false);
        script.ScMove(2,180,2.0f,0.4f,true);
        script.ScMove(0,0,2.0f,0.4f,false);
        script.ScMove(1,180,2.0f,0.4f,false);
        script.ScMove(2,0,2.0f,0.4f,true);
        script.ScMove(0,180,2.0f,0.4f,false);
        script.ScMove(1,0,2.0f,0.4f,false);
        script.ScMove(2,180,2.0f,0.4f,true);
        script.ScMove(0,0,2.0f,0.4f,false);
        script.ScMove(1,180,2.0f,0.4f,false);
        script.ScMove(2,0,2.0f,0.4f,true);
        script.ScMove(0,180,2.0f,0.4f,false);
        script.ScMove(1,0,2.0f,0.4f,false);
        script.ScMove(2,180,2.0f,0.4f,true);
        script.ScMove(0,0,2.0f,0.2f,false);
        script.ScMove(1,180,2.0f,0.2f,false);
        script.ScMove(2,0,2.0f,0.2f,true);

        // Slot 4 is positioned only in this branch; 27-1 and 27-3 never place or move it.
        script.ScPosition(4,4.5f,0.0f);
        script.ScSe("tm2_fadeout000");
        script.ScMove(4,180,3.0f,1.5f,true);

        script.ScMessageDisplay("咲夜","sakuya_normal","ちょっと何してるの！");
        script.ScSe("se_maoudamashii_retro09");
        script.ScMessageDisplay("サニー","sanny_normal","見つかった！");
        script.ScMessageDisplay("ルナ","luna_normal","逃げないと！");
        script.ScMessageDisplay("咲夜","sakuya_normal","何してるかわかってるの？　ここの魔術はもう稼働してるんだから、それを変な風にいじったら");
        script.ScAttack2();
        script.ScMessageDisplay("スター","star_normal","あっ！　な、なんか光ってる～！");
        script.ScSe("tm2_bom004");
        script.ScAttack();
        script.ScSe("pichu1");
        script.ScFaceChange(0,"sanny_yarare",true);
        script.ScFaceChange(1,"luna_yarare",true);
        script.ScFaceChange(2,"star_yarare",true);
        script.ScMessageDisplay("サニー","sanny_yarare","きゅう");
        script.ScMessageDisplay("ルナ","luna_yarare","きゅう");
        script.ScMessageDisplay("スター","star_yarare","きゅう");

        script.ScMessageDisplay("咲夜","sakuya_normal","派手に爆発しましたね･･････。まあ、捕まえる手間は省けましたが");
        script.ScMessageDisplay("咲夜","sakuya_normal","パチュリー様に引き渡して、あとはお任せしましょう･･････");

        script.ScSe("tm2_fadeout000");
        // Slot 4 first moves with 180 and 1.6. Then slot 4 and all three fairies take the same
        // move with 0 and 7.0, and the last of those calls passes true.
        script.ScMove(4,180,3.0f,1.6f,true);
        script.ScMove(4,0,3.0f,7.0f,false);
        script.ScMove(0,0,3.0f,7.0f,false);
        script.ScMove(1,0,3.0f,7.0f,false);
        script.ScMove(2,0,3.0f,7.0f,true);

        script.ScCurtainClose("slow");
        script.ScEnd();

        // The third branch has no ScMove or ScFaceChange calls; it consists only of sounds,
        // ScTimeLine calls and messages.
        script.ScLabel("27-3");

        script.ScMessageDisplay("サニー","sanny_normal","また扉･･････か");
        script.ScMessageDisplay("ルナ","luna_normal","見つけてはいけない気がするわ");
        script.ScMessageDisplay("スター","star_normal","でも、見つけてしまったのだわ");
        script.ScMessageDisplay("サニー","sanny_normal","じゃあ、開けるしかないわね");
        script.ScMessageDisplay("ルナ","luna_normal","そうね･･････");
        script.ScMessageDisplay("スター","star_normal","開けるのね･･････");

        script.ScSe("sei_ge_door_big_op03");
        script.ScTimeLine(3.0f);

        script.ScMessageDisplay("","","モッピー知ってるよ");
        script.ScMessageDisplay("ルナ","luna_normal","ににににに、二次創作キャラじゃないの！");
        script.ScMessageDisplay("スター","star_normal","反則でしょ！　明らかに！");
        script.ScMessageDisplay("サニー","sanny_normal","私相手に怒鳴られても困るわよ！");

        script.ScSe("sei_ge_doa_nokku");
        script.ScTimeLine(1.5f);

        script.ScMessageDisplay("ルナ","luna_normal","･･････ノック？");
        script.ScMessageDisplay("スター","star_normal","新展開ね");
        script.ScMessageDisplay("サニー","sanny_normal","開けてみましょう");

        script.ScSe("sei_ge_door_big_op03");
        script.ScTimeLine(3.0f);

        script.ScMessageDisplay("","","ハｈ");

        script.ScSe("sei_ge_door_big_cl03");
        script.ScTimeLine(3.0f);

        script.ScMessageDisplay("サニー","sanny_normal","いいいいい、今のはやばい！　危険すぎる･･････ッ！");
        script.ScMessageDisplay("ルナ","luna_normal","見なかった！　私は何も見なかった！！");
        script.ScMessageDisplay("サニー","sanny_normal","紅魔館･･････恐ろしい所ね･･････");

        script.ScCurtainClose("slow");
        // Final ScEnd of the method; each branch reachable from ScSelect has its own ScEnd.
        script.ScEnd();
    }
}
