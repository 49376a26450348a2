/*
 * Builds the stage 25 scene by issuing commands to the AdvScript component on the same object.
 * Start checks the stage number first. ScriptStart then sets the curtain, background, face images,
 * music and positions, plays the shared opening lines and offers a three-way ScSelect. Each of the
 * three routes begins with an ScLabel whose name matches one select target and ends with
 * ScCurtainClose and ScEnd. runFlg on AdvScript is set only after the whole command list, all
 * routes included, has been issued.
 */
using UnityEngine;

public class Script25 : MonoBehaviour {
	AdvScript script;
	/// <summary>
	/// Stage number this component answers to. The stage 26 script has the same structure and
	/// differs here, so for a given stage number only one of the two builds its scene.
	/// </summary>
	int scriptStageNo = 25;
	
	void Start () {
		// AdvScript is looked up on this same GameObject, and every later Sc call goes through
		// this reference, so the component has to be present when Start runs.
		script=transform.GetComponent<AdvScript>();
		// A DebugNowStageNo of -1 means no override, and the stage comes from GameData.StageNo.
		// Any other value replaces it: with DebugNowStageNo 25 this scene runs even when
		// GameData.StageNo is 3, and with 26 it returns early whatever GameData holds.
		if(script.DebugNowStageNo==-1){
			if(GameData.StageNo!=scriptStageNo)return;
		}else{
			if(script.DebugNowStageNo!=scriptStageNo)return;
		}
		ScriptStart();
		// runFlg is raised only after ScriptStart has issued every command. A stage mismatch
		// returns before both steps and leaves the flag untouched.
		script.runFlg=true;
	}
	void ScriptStart(){
		//画面を暗くして開始
		script.ScCurtainExistOn();
		
		//背景の設定
		script.ScBackground("bkKoumakan2");
		
		//自機の設定
		script.ScFaceAdd("sanny_normal","Sanny/sanny_normal");
		// Each ScFaceAdd pairs a key with a resource path. ScFaceChange and ScMessageDisplay refer
		// to these keys later, so the yarare keys are registered here even though only the routes
		// use them.
		script.ScFaceAdd("sanny_yarare","Sanny/sanny_yarare");
		script.ScFaceAdd("luna_normal","Luna/luna_normal");
		script.ScFaceAdd("luna_yarare","Luna/luna_yarare");
		script.ScFaceAdd("star_normal","Star/star_normal");
		script.ScFaceAdd("star_yarare","Star/star_yarare");
		
		//キャラクターの設定
		script.ScFaceAdd("koakuma_normal","Koakuma/koakuma_normal");
		script.ScFaceAdd("patchouli_normal","Patchouli/patchouli_normal");
		
		//BGMの設定
		script.ScBgm("tw029");
		
		//表示する表情の設定
		script.ScFaceChange(0,"sanny_normal",false);
		// Slots 0 to 2 hold the three fairies, slot 3 the koakuma face and slot 4 the patchouli
		// face. These slot numbers are reused by every ScPosition and ScMove below.
		script.ScFaceChange(1,"luna_normal",false);
		script.ScFaceChange(2,"star_normal",false);
		script.ScFaceChange(3,"koakuma_normal",false);
		script.ScFaceChange(4,"patchouli_normal",false);
	
		//キャラの位置を微調整
		script.ScPosition(0,0.2f,0.0f);
		script.ScPosition(1,-1.0f,0.0f);
		script.ScPosition(2,-2.2f,0.0f);
		
		
		//==================================================
		//メッセージ開始
		//スクリプトを停止させる前には、必ずキャラクターを退場させておくこと。
		script.ScCurtainOpen("slow");
		script.ScMessageDisplay("サニー","sanny_normal","こ、この部屋は！");
		script.ScMessageDisplay("ルナ","luna_normal","お酒がいっぱい！");
		script.ScMessageDisplay("スター","star_normal","まるで桃源郷だわ！");
		// Three choice texts, each paired with a label name. Every name has a matching ScLabel
		// below (25-1, 25-2, 25-3), so renaming one side without the other disconnects that route.
		script.ScSelect("よし、宴会よ！","25-1","家で宴会よ！","25-2","宴会･･････だと？","25-3");
		
		//--------------------------------------------------
		//以下、ルートの開始
		script.ScLabel("25-1");
		script.ScMessageDisplay("サニー","sanny_normal","よし、宴会よ！");
		script.ScMessageDisplay("ルナ","luna_normal","こ、ここで？");
		script.ScMessageDisplay("スター","star_normal","何言ってるのよ、お酒があるなら宴会しないでどうするのよ！");
		
		script.ScCurtainClose("fast");
		script.ScCurtainOpen("fast");
		
		script.SCCommentDisplay(400,100,40,"～数十分後");
		script.ScMessageDisplay("サニー","sanny_normal","だ、大分いい感じに酔っぱらって来たわね～");
		script.ScMessageDisplay("ルナ","luna_normal","結構強いお酒が多い･･････");
		script.ScMessageDisplay("スター","star_normal","くー･･････");
		
		script.ScMessageDisplay("サニー","sanny_normal","あ、スター。寝るのはずる･･････");
		script.ScMessageDisplay("ルナ","luna_normal","･･････くぅ･･････");
		
		//小悪魔を登場
		script.ScPosition(3,4.5f,0.0f);
		script.ScSe("tm2_footstep000");
		script.ScMove(3,180,2.0f,2.0f,true);
		
		script.ScMessageDisplay("小悪魔","koakuma_normal","あー！　パチュリー様が用意したお酒を飲んでる！");
		script.ScMessageDisplay("小悪魔","koakuma_normal","これはパチュリー様に引き渡した上で激しくお仕置きですね");
		script.ScMessageDisplay("小悪魔","koakuma_normal","今日はどんなお仕置きが見られるか楽しみです");
		script.ScCurtainClose("slow");
		// ScEnd finishes this route. The 25-2 label follows directly in the command list.
		script.ScEnd();
		
		
		
		//--------------------------------------------------
		//以下、ルートの開始
		script.ScLabel("25-2");
		script.ScMessageDisplay("サニー","sanny_normal","家で宴会よ！");
		script.ScMessageDisplay("ルナ","luna_normal","持ち帰りましょう！");
		script.ScMessageDisplay("スター","star_normal","でも、全部はとても無理よ？");
		script.ScMessageDisplay("サニー","sanny_normal","そんなの、美味しそうなものから貰っていくに決まってるじゃない！");
		script.ScMessageDisplay("ルナ","luna_normal","そうね！");
		
		//小悪魔を登場
		script.ScPosition(3,4.5f,0.0f);
		script.ScSe("tm2_footstep000");
		script.ScMove(3,180,2.0f,2.0f,true);
		
		
		script.ScMessageDisplay("小悪魔","koakuma_normal","あー！　いつもの妖精！　泥棒は許しませんよー！");
		script.ScMessageDisplay("サニー","sanny_normal","やば！　逃げるわよ！");
		script.ScMessageDisplay("ルナ","luna_normal","ちゃんと見張っててよね、スター！");
		script.ScMessageDisplay("スター","star_normal","ごめーん！");
		
		script.ScSe("tm2_fadeout000");
		// In each group of moves, every call passes false except the last, which passes true. The
		// same pattern repeats for every grouped move in this file.
		script.ScMove(0,180,3.0f,1.0f,false);
		script.ScMove(1,180,3.0f,1.0f,false);
		script.ScMove(2,180,3.0f,1.0f,true);
		
		// Slot 4 is placed at x -4.5, the opposite side from where slot 3 entered. The fairies and
		// slot 4 then alternate three rounds of moves with second argument 0 and values 1.0 and
		// 0.5.
		script.ScPosition(4,-4.5f,0.0f);
		script.ScMove(0,0,1.0f,0.5f,false);
		script.ScMove(1,0,1.0f,0.5f,false);
		script.ScMove(2,0,1.0f,0.5f,true);
		script.ScSe("tm2_footstep000");
		script.ScMove(4,0,1.0f,0.5f,true);
		script.ScMove(0,0,1.0f,0.5f,false);
		script.ScMove(1,0,1.0f,0.5f,false);
		script.ScMove(2,0,1.0f,0.5f,true);
		script.ScMove(4,0,1.0f,0.5f,true);
		script.ScMove(0,0,1.0f,0.5f,false);
		script.ScMove(1,0,1.0f,0.5f,false);
		script.ScMove(2,0,1.0f,0.5f,true);
		script.ScMove(4,0,1.0f,0.5f,true);
		
		script.ScMessageDisplay("パチュリー","patchouli_normal","逃がさないわ");
		script.ScMessageDisplay("サニー","sanny_normal","げ");
		script.ScMessageDisplay("パチュリー","patchouli_normal","貴方達には迷惑している。これでも食らいなさい");
		script.ScMessageDisplay("サニー","sanny_normal","え、ちょっとちょっとー！");
		script.ScSe("mu_A5_03082");
		script.ScAttack();
		script.ScSe("pichu1");
		// The defeated faces are swapped in with a final argument of true, where setup used false.
		script.ScFaceChange(0,"sanny_yarare",true);
		script.ScFaceChange(1,"luna_yarare",true);
		script.ScFaceChange(2,"star_yarare",true);
		
		// The two ScTimeLine calls bracket the extra sound effect, with 1.5 before it and 2.5
		// after it.
		script.ScTimeLine(1.5f);
		
		script.ScSe("sei_ge_wareru05");
		
		script.ScTimeLine(2.5f);
		
		script.ScMessageDisplay("パチュリー","patchouli_normal","あ･･････しまった");
		script.ScMessageDisplay("小悪魔","koakuma_normal","パチュリー様。妖精の持っていた酒瓶まで･･････");
		
		script.ScSe("ata_a01");
		script.ScMove(4,270,0.5f,0.5f,true);
		
		script.ScMessageDisplay("パチュリー","patchouli_normal","しくじったわ･･････");
		script.ScMessageDisplay("小悪魔","koakuma_normal","ああっ、落ち込まないでくださいよー");
		script.ScMessageDisplay("三妖精","","････････････");
		
		script.ScCurtainClose("slow");
		script.ScEnd();
		
		
		
		
		
		
		//--------------------------------------------------
		//以下、ルートの開始
		script.ScLabel("25-3");

		// The speaker is ？？ with an empty face key, so no registered face is named for this line.
		// In this route slot 4 enters from x 4.5 instead of slot 3.
		script.ScMessageDisplay("？？","","宴会･･････だと？");
		script.ScMessageDisplay("サニー","sanny_normal","あれ？　選択肢なのに私の台詞じゃない。誰の仕業？");
		
		script.ScPosition(4,4.5f,0.0f);
		script.ScSe("tm2_footstep000");
		script.ScMove(4,180,1.0f,2.0f,true);
		
		script.ScMessageDisplay("パチュリー","patchouli_normal","私よ");
		script.ScMessageDisplay("サニー","sanny_normal","げ。紫もやし");
		script.ScMessageDisplay("パチュリー","patchouli_normal","今回は巫女と魔理沙のアイコンが無いから、こういったシチュエーションでも宴会される心配は無いと思って油断していたわ");
		
		script.ScMessageDisplay("ルナ","luna_normal","メ、メタなことを･･････");
		script.ScMessageDisplay("スター","star_normal","まだ宴会してないからってことで、どうにかなりませんか～？");
		script.ScMessageDisplay("パチュリー","patchouli_normal","HARDモードでの選択肢において、私は容赦しないことになっている。覚悟");
		script.ScMessageDisplay("サニー","sanny_normal","あ･･････光が、広がって･･････");
		
		script.ScSe("mu_A5_03082");
		script.ScAttack();
		script.ScSe("pichu1");
		script.ScFaceChange(0,"sanny_yarare",true);
		script.ScFaceChange(1,"luna_yarare",true);
		script.ScFaceChange(2,"star_yarare",true);
		
		// This route has one ScTimeLine of 1.0 after the attack, shorter than the 1.5 and 2.5 pair
		// in route 25-2.
		script.ScTimeLine(1.0f);
		script.ScCurtainClose("slow");
		script.ScEnd();
	}//ScriptStart
}//Script25
