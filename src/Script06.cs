/*
 * Builds the stage 6 branching scene on the same AdvScript component, using the same stage check
 * as Script05. The debug stage number wins unless it is -1, in which case GameData.StageNo
 * decides. ScriptStart registers faces, sets up three characters in slots 0 to 2 and offers a
 * three-way ScSelect. It then issues all three labelled branches in one pass, each closed by
 * ScEnd. Slot 3 is filled only inside the branches.
 */
using UnityEngine;

public class Script06 : MonoBehaviour
{
    /// <summary>
    /// Must sit on the same GameObject, because Start reads it before checking the stage.
    /// </summary>
    AdvScript script;
    /// <summary>
    /// Stage this scene belongs to.
    /// </summary>
    int scriptStageNo = 6;

    void Start()
    {
        script = transform.GetComponent<AdvScript>();

        // With DebugNowStageNo 6 this scene runs whatever GameData.StageNo holds; with -1 it runs
        // only when GameData.StageNo is 6.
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

        // Every branch is issued before runFlg is raised.
        ScriptStart();
        script.runFlg = true;
    }

    void ScriptStart()
    {
        //シナリオ再生
        script.ScCurtainExistOn();

        script.ScBackground("bkKoumakan2");

        // Only faces named later are registered. sanny_naki and star_naki are used only in branch
        // 6-1.
        script.ScFaceAdd("sanny_normal","Sanny/sanny_normal");
		script.ScFaceAdd("sanny_naki","Sanny/sanny_naki");

        script.ScFaceAdd("luna_normal","Luna/luna_normal");

        script.ScFaceAdd("star_normal","Star/star_normal");
        script.ScFaceAdd("star_naki","Star/star_naki");

		script.ScFaceAdd("koakuma_normal","Koakuma/koakuma_normal");

        script.ScBgm("tw029");

        // Only slots 0 to 2 are filled before the choice, with slot 1 at 2, slot 0 at 0 and slot 2
        // at -2.
        script.ScFaceChange(0,"sanny_normal",false);
		script.ScFaceChange(1,"luna_normal",false);
		script.ScFaceChange(2,"star_normal",false);
		script.ScPosition(1,2,0.0f);
		script.ScPosition(0,0.0f,0.0f);
		script.ScPosition(2,-2,0.0f);
		script.ScCurtainOpen("slow");

        script.ScMessageDisplay("スター","star_normal","あ、サニー！　これを見て！");
        script.ScMessageDisplay("サニー","sanny_normal","こ、これは！");
        script.ScMessageDisplay("ルナ","luna_normal","宝箱ね！");
        script.ScMessageDisplay("サニー","sanny_normal","さすが悪魔の屋敷、宝箱が当たり前のように設置されているのね");
        script.ScMessageDisplay("ルナ","luna_normal","開ける？");
        script.ScMessageDisplay("スター","star_normal","何か面白い物が入ってるかも！");

		// Each label name must match one of the ScLabel calls below.
		script.ScSelect("よし！　開けるわよ！","6-1","止めておきましょう","6-2","宝箱の裏を調べて見よう！","6-3");

        script.ScLabel("6-1");
        script.ScMessageDisplay("サニー","sanny_normal","よし！　開けるわよ！");
        script.ScMessageDisplay("スター","star_normal","何が入ってるのかしら！");
		script.ScSe("tm2_fadeout000");
		script.ScMove(1,90,2.5f,4.5f,true);
        script.ScSe("sei_ge_atashu_op01");
        // ScTimeLine(1.7f) sits between the opening sound and the explosion sound. Branch 6-2
        // repeats the same three calls with the curtain closed.
        script.ScTimeLine(1.7f);
        script.ScSe("tm2_bom004");
        script.ScAttack();
        script.ScFaceChange(0,"sanny_naki",true);
        script.ScFaceChange(2,"star_naki",true);
        script.ScMessageDisplay("サニー","sanny_naki","ば、爆発･･････だと･･････");
        script.ScMessageDisplay("スター","star_naki","きゅう");

		script.ScMessageDisplay("ルナ","luna_normal","何か嫌な予感がしたから隠れてて良かった。･･････？　何か来る？");
		// Slot 3 is set up inside each branch that uses it: here and in 6-2 at position 6, and in
		// 6-3 at 3.2.
		script.ScFaceChange(3,"koakuma_normal",false);
		script.ScPosition(3,6,0.0f);
		script.ScSe("tm2_fadeout000");
		script.ScMove(3,180,2.5f,2.8f,true);

		script.ScMessageDisplay("小悪魔","koakuma_normal","凄い音がしたと思ってやって来たら妖精が倒れています。これは一体･･････");
		script.ScMessageDisplay("小悪魔","koakuma_normal","あ、この宝箱、パチュリー様が侵入者用に仕掛けたトラップ");
		script.ScMessageDisplay("小悪魔","koakuma_normal","戯れだと言ってましたが、効くものですねー");
		script.ScSe("tm2_fadeout000");
		script.ScMove(3,180,4,1.5f,true);
		script.ScSe("tm2_fadeout000");
		script.ScMove(0,0,3,7,false);
		script.ScMove(2,0,3,7,false);
		script.ScMove(3,0,3,7,true);
		script.ScSe("tm2_fadeout000");
		script.ScMove(1,270,3,3.5f,true);

		script.ScMessageDisplay("ルナ","luna_normal","お、恐ろしい所だわ･･････");
		script.ScCurtainClose("slow");
		script.ScEnd();

		script.ScLabel("6-2");
		script.ScMessageDisplay("サニー","sanny_normal","止めておきましょう");
		script.ScMessageDisplay("スター","star_normal","どうしたのよ、サニー");
		script.ScMessageDisplay("ルナ","luna_normal","いつもなら勢いのまま開けそうなのに");
		script.ScMessageDisplay("サニー","sanny_normal","こんなあからさまな宝箱なんて怪しすぎるわ。きっと罠よ");
		script.ScMessageDisplay("スター","star_normal","宝箱に罠なんて前時代的な");
		script.ScMessageDisplay("ルナ","luna_normal","珍しいものが入っているかもよ？");
		script.ScMessageDisplay("サニー","sanny_normal","私は嫌よ、二人で開けてみたら？");
		script.ScMessageDisplay("スター","star_normal","サニーったら臆病風に吹かれて");
		script.ScMessageDisplay("ルナ","luna_normal","中身は私達が頂いちゃうわよー");
		script.ScSe("tm2_fadeout000");
		script.ScMove(0,90,3,3,true);

		script.ScCurtainClose("fast");

		// These steps run while the curtain is closed: slots 1 and 2 are reset and slot 0 is moved
		// to -6 before ScCurtainOpen.
		script.ScSe("sei_ge_atashu_op01");
        script.ScTimeLine(1.7f);
        script.ScSe("tm2_bom004");
        script.Reset(1);
        script.Reset(2);
        script.ScPosition(0,-6,0.0f);
        script.ScTimeLine(1);

		script.ScCurtainOpen("fast");

		script.ScMessageDisplay("サニー","sanny_normal","･･････やっぱり");
		script.ScMessageDisplay("小悪魔","koakuma_normal","あ、パチュリー様が仕掛けたトラップに妖精が引っかかってますー");
		// Slot 3 is filled only after the preceding koakuma_normal line, unlike 6-1, where it is
		// placed before that character speaks.
		script.ScFaceChange(3,"koakuma_normal",false);
		script.ScPosition(3,6,0.0f);
		script.ScSe("tm2_fadeout000");
		script.ScMove(3,180,4,12,true);
		script.ScMessageDisplay("サニー","sanny_normal","仕方ない、二人を助けに行きますか！");

		script.ScCurtainClose("slow");
		script.ScEnd();

        script.ScLabel("6-3");
        script.ScMessageDisplay("サニー","sanny_normal","宝箱の裏を調べて見よう！");
        script.ScMessageDisplay("ルナ","luna_normal","裏？　なんで？");
        script.ScMessageDisplay("サニー","sanny_normal","こういうのは見えないところに仕掛けがあるものってどっかで見た！");
        script.ScMessageDisplay("スター","star_normal","どっかってどこよ。まあ、いいけど");
        script.ScMessageDisplay("ルナ","luna_normal","どれどれ･･････あ");
        script.ScMessageDisplay("サニー","sanny_normal","スイッチがある！");
        script.ScMessageDisplay("スター","star_normal","押す？");
		script.ScMessageDisplay("サニー","sanny_normal","もちろん！");
        script.ScSe("tm2_switch003");
        // The face is set first, and ScTimeLine(1) and a sound come before ScPosition places slot
        // 3 at 3.2.
        script.ScFaceChange(3,"koakuma_normal",false);
        script.ScTimeLine(1);
        script.ScSe("muci_fan_10");
        script.ScPosition(3,3.2f,0.0f);
        script.ScMessageDisplay("小悪魔","koakuma_normal","じゃーん！　じゃーん！　私登場です！");
        script.ScSe("tm2_fadeout000");
        script.ScMove(1,180,4,2,false);
        script.ScMove(0,180,4,1.5f,false);
        script.ScMove(2,180,4,1.0f,true);
        script.ScMessageDisplay("三妖精",string.Empty,"げぇっ！　小悪魔－！！");
        script.ScMessageDisplay("小悪魔","koakuma_normal","パチュリー様に言われてずっと隠れてた甲斐がありましたー！");
        script.ScMessageDisplay("ルナ","luna_normal","って、あんた前のステージにも出てたじゃない！");
        script.ScMessageDisplay("小悪魔","koakuma_normal","ふっ、いつから私が一人だと錯覚していました？");
        script.ScMessageDisplay("スター","star_normal","なん･･････だと･･････");
        script.ScMessageDisplay("小悪魔","koakuma_normal","さあ！　今こそ制裁の嵐をふきあら");
		script.ScSe("sei_ge_atashu_op01");
        // Slot 3 is reset right after the sound that cuts off the previous line, and it is not
        // filled again before ScEnd.
        script.Reset(3);
        script.ScMessageDisplay("サニー","sanny_normal","ふぅ･･････悪魔は封印したわ");
        script.ScMessageDisplay("ルナ","luna_normal","流石サニー、冴えてるわね");
        script.ScMessageDisplay("スター","star_normal","それにしても、紅魔館･･････恐ろしい所ね･･････");
        script.ScCurtainClose("slow");
        script.ScEnd();
    }
}
