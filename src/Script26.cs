/*
 * Builds the stage 26 scene on the same AdvScript component, using the same stage check in Start
 * as the stage 25 script but a different cast. Slot 3 holds meirin_normal and moves in before the
 * three-way ScSelect. Each route begins with the ScLabel that matches one select target and ends
 * with ScCurtainClose and ScEnd. The third route reuses slots 4 to 11 as copies of the sanny face,
 * so together with slot 0 nine sanny images move about before they all leave in staggered groups.
 */
using UnityEngine;

public class Script26 : MonoBehaviour {
	AdvScript script;
	/// <summary>
	/// Compared with DebugNowStageNo, or with GameData.StageNo when the debug value is -1. A value
	/// of 26 in whichever source applies runs this scene.
	/// </summary>
	int scriptStageNo = 26;
	
	void Start () {
		script=transform.GetComponent<AdvScript>();
		if(script.DebugNowStageNo==-1){
			if(GameData.StageNo!=scriptStageNo)return;
		}else{
			if(script.DebugNowStageNo!=scriptStageNo)return;
		}
		ScriptStart();
		// As in stage 25, the flag is set only after every route's commands have been issued, and
		// only when the stage matched.
		script.runFlg=true;
	}
	void ScriptStart(){
		//画面を暗くして開始
		script.ScCurtainExistOn();
		
		//背景の設定
		script.ScBackground("bkKoumakan2");
		
		//自機の設定
		script.ScFaceAdd("sanny_normal","Sanny/sanny_normal");
		script.ScFaceAdd("sanny_yarare","Sanny/sanny_yarare");
		script.ScFaceAdd("luna_normal","Luna/luna_normal");
		script.ScFaceAdd("luna_yarare","Luna/luna_yarare");
		script.ScFaceAdd("star_normal","Star/star_normal");
		script.ScFaceAdd("star_yarare","Star/star_yarare");
		
		//キャラクターの設定
		script.ScFaceAdd("meirin_normal","Meirin/meirin_normal");
		// meirin_normal takes the place the koakuma face had in stage 25. These keys are the only
		// faces used later, including the sanny_normal copies in route 26-3.
		script.ScFaceAdd("patchouli_normal","Patchouli/patchouli_normal");
		
		//BGMの設定
		script.ScBgm("tw029");
		
		//表示する表情の設定
		script.ScFaceChange(0,"sanny_normal",false);
		script.ScFaceChange(1,"luna_normal",false);
		script.ScFaceChange(2,"star_normal",false);
		script.ScFaceChange(3,"meirin_normal",false);
		script.ScFaceChange(4,"patchouli_normal",false);
	
		//キャラの位置を微調整
		script.ScPosition(0,0.2f,0.0f);
		script.ScPosition(1,-1.0f,0.0f);
		script.ScPosition(2,-2.2f,0.0f);
		//==================================================
		//メッセージ開始
		//スクリプトを停止させる前には、必ずキャラクターを退場させておくこと。
		
		//美鈴を登場
		script.ScPosition(3,4.5f,0.0f);
		script.ScCurtainOpen("slow");
		script.ScSe("tm2_fadeout000");
		script.ScMove(3,180,2.5f,2.5f,true);
		
		script.ScMessageDisplay("紅美鈴","meirin_normal","見つけましたよ！　三妖精！");
		script.ScMessageDisplay("サニー","sanny_normal","げっ！");
		script.ScMessageDisplay("ルナ","luna_normal","見つかったわ");
		script.ScMessageDisplay("スター","star_normal","見つかってしまったわね");
		script.ScMessageDisplay("紅美鈴","meirin_normal","今日という今日こそ許しません！　徹底的に痛めつけてやります！");
		script.ScMessageDisplay("スター","star_normal","大変よ！　かなり怒っているわ！");
		script.ScMessageDisplay("ルナ","luna_normal","そりゃあそうでしょうねぇ");
		script.ScMessageDisplay("サニー","sanny_normal","かなり好き放題しているものねぇ");
		// The label names 26-1, 26-2 and 26-3 each have a matching ScLabel below. Changing a name
		// on one side only disconnects that route.
		script.ScSelect("一つ聞いていいかしら","26-1","これを見てください","26-2","土下座マイスター！？　勝負よ！！","26-3");
		
		
		
		
		//--------------------------------------------------
		//以下、ルートの開始
		
		script.ScLabel("26-1");
		script.ScMessageDisplay("サニー","sanny_normal","一つ、聞いてもいいかしら？");
		script.ScMessageDisplay("紅美鈴","meirin_normal","なんです？");
		script.ScMessageDisplay("サニー","sanny_normal","私達を追いかけている間、美鈴さんの門番業務はどうなっているんですか？");
		script.ScMessageDisplay("ルナ","luna_normal","！");
		script.ScMessageDisplay("スター","star_normal","！");
		script.ScMessageDisplay("紅美鈴","meirin_normal","はっ！");
		script.ScMessageDisplay("サニー","sanny_normal","私達を追うことに集中する余り、本来の業務である門番がおろそかになっているのでは？");
		script.ScMessageDisplay("紅美鈴","meirin_normal","そ、そんなことは･･････。そもそも私の不手際で侵入を許してしまったからには、貴方達を捕まえなければいけないわけですし･･････");
		
		// Route 1 brings slot 4 in from x 4.5 in the middle of the dialogue, using the same 180
		// and true arguments as the other single entrances.
		script.ScPosition(4,4.5f,0.0f);
		script.ScSe("tm2_footstep000");
		script.ScMove(4,180,1.0f,1.2f,true);
		
		
		script.ScMessageDisplay("パチュリー","patchouli_normal","あ、いたいた。ちょっと美鈴");
		script.ScMessageDisplay("紅美鈴","meirin_normal","パ、パチュリー様！？");
		script.ScMessageDisplay("パチュリー","patchouli_normal","魔理沙がまたフリーパス状態で入って来てるんだけれど。どうなってるのかしら？");
		script.ScMessageDisplay("紅美鈴","meirin_normal","え、そ、それは･･････");
		script.ScMessageDisplay("パチュリー","patchouli_normal","困るわね。ちゃんと仕事をしてもらわないと");
		script.ScMessageDisplay("紅美鈴","meirin_normal","も、申し訳ありません～");
		script.ScMessageDisplay("サニー","sanny_normal","よし、今の内に逃げよう");
		script.ScMessageDisplay("ルナ、スター","","そうね！");
		
		script.ScSe("tm2_fadeout000");
		// The fairies leave as one group, with false on the first two calls and true on the last.
		// The attack that follows switches their faces to the yarare keys.
		script.ScMove(0,180,2.5f,1.0f,false);
		script.ScMove(1,180,2.5f,1.0f,false);
		script.ScMove(2,180,2.5f,1.0f,true);
		
		script.ScMessageDisplay("パチュリー","patchouli_normal","アグニシャイン");
		
		script.ScMessageDisplay("三妖精","","あっ");
		
		script.ScSe("mu_A5_03082");
		script.ScAttack();
		script.ScSe("pichu1");
		script.ScFaceChange(0,"sanny_yarare",true);
		script.ScFaceChange(1,"luna_yarare",true);
		script.ScFaceChange(2,"star_yarare",true);
		
		script.ScTimeLine(1.0f);
		script.ScCurtainClose("slow");
		script.ScEnd();
		
		
		
		//--------------------------------------------------
		//以下、ルートの開始

		//26-2　写真見せて口止め
		script.ScLabel("26-2");
		script.ScMessageDisplay("サニー","sanny_normal","これを見てください");
		script.ScMessageDisplay("紅美鈴","meirin_normal","？　何ですか。･･････こ、これはぁ！");
		script.ScMessageDisplay("ルナ","luna_normal","なになに？");
		script.ScMessageDisplay("スター","star_normal","こ、これは！");
		script.ScSe("muci_fan_10");
		script.ScMessageDisplay("サニー","sanny_normal","ここに来る前天狗に貰った、貴方が仕事をさぼって昼寝している写真です！");
		script.ScMessageDisplay("紅美鈴","meirin_normal","そ、そんなものが存在していたとは･･････");
		script.ScMessageDisplay("サニー","sanny_normal","私達を見逃してくれるなら、この写真を差し上げてもよいのですよ？　もし、これがメイドあたりの手に渡ったら･･････");
		script.ScMessageDisplay("スター","star_normal","サニー、頭脳派！");
		script.ScMessageDisplay("紅美鈴","meirin_normal","く･･････い、行け！　私は何も見なかった！");
		script.ScMessageDisplay("ルナ","luna_normal","やった！　切り抜けたわ！");
		script.ScMessageDisplay("サニー","sanny_normal","さ、行くわよ！");
		
		script.ScSe("tm2_fadeout000");
		// Route 2 uses larger fourth arguments than the other fairy exits: 5.0 for the fairies
		// here and 7.0 for slot 3 below.
		script.ScMove(0,180,3.0f,5.0f,false);
		script.ScMove(1,180,3.0f,5.0f,false);
		script.ScMove(2,180,3.0f,5.0f,true);
		
		script.ScMessageDisplay("紅美鈴","meirin_normal","さ、見逃したから写真を･･････。って、こら待て行くなー！");
		
		script.ScSe("tm2_fadeout000");
		script.ScMove(3,180,4.0f,7.0f,true);
		
		script.ScCurtainClose("slow");
		script.ScEnd();
		
		
		
		//--------------------------------------------------
		//以下、ルートの開始

		script.ScLabel("26-3");
		script.ScMessageDisplay("サニー","sanny_normal","土下座マイスター！？　勝負よ！！");
		script.ScMessageDisplay("紅美鈴","meirin_normal","ほう、懲りずに挑戦するというのですか。その意気や良し！");
		script.ScMessageDisplay("ルナ","luna_normal","サニー、あの技を使うのね！");
		script.ScMessageDisplay("スター","star_normal","特訓の成果を見せてあげるわ！");
		script.ScMessageDisplay("サニー","sanny_normal","いくわよ！　トリ･･････");
		script.ScMessageDisplay("紅美鈴","meirin_normal","トリプラー土下座とか言い出したら許しませんよ。私も、それにプレイヤーさんも");
		// This group line passes sanny_normal as its face, while the other 三妖精 lines in these
		// files pass an empty string.
		script.ScMessageDisplay("三妖精","sanny_normal","････････････");
		script.ScMessageDisplay("ルナ","luna_normal","や、やだなー。ダン◯インとかわかりにくいことするわけないじゃないですかー");
		script.ScMessageDisplay("スター","star_normal","そうそう、やだなー");
		script.ScMessageDisplay("紅美鈴","meirin_normal","ですよねー");
		script.ScMessageDisplay("サニー","sanny_normal","･･････今だ！　私がたった今必死に生み出したこの土下座を見よ！");
		
		
		
		script.ScSe("tm2_fadeout000");
		script.ScMove(0,180,3.0f,0.5f,false);
		script.ScMove(1,180,3.0f,2.2f,false);
		script.ScMove(2,180,3.0f,2.5f,true);
		
		// Slot 2 is moved to x -4.5 with a second coordinate of 1.2. Apart from the 0.5 used for
		// the copies below, this is the only non-zero second coordinate in this file.
		script.ScPosition(2,-4.5f,1.2f);
		script.ScMove(2,0,2.5f,1.3f,true);
		
		script.ScSe("tm2_fadeout000");
		//土下座エフェクト
		script.ScFaceChange( 4,"sanny_normal",false);
		script.ScFaceChange( 5,"sanny_normal",false);
		script.ScFaceChange( 6,"sanny_normal",false);
		script.ScFaceChange( 7,"sanny_normal",false);
		script.ScFaceChange( 8,"sanny_normal",false);
		script.ScFaceChange( 9,"sanny_normal",false);
		script.ScFaceChange(10,"sanny_normal",false);
		script.ScFaceChange(11,"sanny_normal",false);

		script.ScSe("tm2_fadeout000");
		script.ScMove(0,90,1.0f,0.5f,true);
		
		// All eight copies start stacked at x -0.3 and 0.5. The moves below spread them apart
		// using second arguments of 0, 180, 270 and 90.
		script.ScPosition( 4,-0.3f,0.5f);
		script.ScPosition( 5,-0.3f,0.5f);
		script.ScPosition( 6,-0.3f,0.5f);
		script.ScPosition( 7,-0.3f,0.5f);
		script.ScPosition( 8,-0.3f,0.5f);
		script.ScPosition( 9,-0.3f,0.5f);
		script.ScPosition(10,-0.3f,0.5f);
		script.ScPosition(11,-0.3f,0.5f);
		
		script.ScSe("tm2_fadeout000");
		// Slot 3 moves with the first group of copies, using 2.0 where the copies use 1.0. As
		// elsewhere, each group ends with a true call.
		script.ScMove( 3,0, 2.0f,1.2f,false);
		script.ScMove( 4,0, 1.0f,1.2f,false);
		script.ScMove( 5,0, 1.0f,1.2f,false);
		script.ScMove( 6,0, 1.0f,1.2f,true);
		script.ScSe("tm2_fadeout000");
		
		script.ScMove( 7,180, 1.0f,1.2f,false);
		script.ScMove( 8,180, 1.0f,1.2f,false);
		script.ScMove( 9,180, 1.0f,1.2f,true);
		script.ScSe("tm2_fadeout000");
		
		// Slots 4, 5, 7 and 9 each move twice, first in the 0 or 180 group and then in the 270 or
		// 90 group. Slots 6, 8, 10 and 11 move only once.
		script.ScMove( 4,270, 1.0f,1.2f,false);
		script.ScMove(10,270, 1.0f,1.2f,false);
		script.ScMove( 7,270, 1.0f,1.2f,true);
		script.ScSe("tm2_fadeout000");
		
		script.ScMove( 5, 90, 1.0f,1.2f,false);
		script.ScMove(11, 90, 1.0f,1.2f,false);
		script.ScMove( 9, 90, 1.0f,1.2f,true);

		script.ScMessageDisplay("ルナ","luna_normal","あ、あれは！");
		script.ScMessageDisplay("スター","star_normal","知ってるの、ルナ！");
		script.ScMessageDisplay("ルナ","luna_normal","あれこそ九頭竜陽炎土下座！　サニーの能力を駆使して分身した状態で土下座をかます大技よ！");
		script.ScMessageDisplay("スター","star_normal","ゴクリ･･････一瞬で見抜くとは。ルナ、恐ろしい子っ！");
		script.ScMessageDisplay("サニー","sanny_normal","ふふ･･････このまま九人に分身した状態で土下座すれば私の勝ちよ！");
		
		// Slot 3 plays the dogeza0 animation with true as the last argument. This is the only
		// animation call in these scripts.
		script.ScAnimationPlay( 3,"dogeza0",true);
		
		script.ScMessageDisplay("紅美鈴","meirin_normal","甘い！");
		script.ScMessageDisplay("サニー","sanny_normal","なっ･･････もう土下座しているだと！　なんて早さっ！");
		script.ScMessageDisplay("紅美鈴","meirin_normal","これぞ必殺！　０フレーム土下座！");
		script.ScMessageDisplay("サニー","sanny_normal","なん･･････ですって･･････");
		script.ScMessageDisplay("サニー","sanny_normal","数ではなく、土下座に至るまでの速度で謝罪の心を現す、か");
		script.ScMessageDisplay("スター","star_normal","どうやらこの勝負、またも私達の負けのようね･･････");
		script.ScMessageDisplay("サニー","sanny_normal","くそぅ！　覚えてなさい！");
		
		// The exits run in four groups whose fourth argument grows through 2.0, 3.0, 4.5 and 6.0.
		// Every slot from 0 to 11 except slot 3 appears in exactly one group.
		script.ScSe("tm2_fadeout000");
		script.ScMove(1,180, 2.0f,2.0f,false);
		script.ScMove(2,180, 2.0f,2.0f,false);
		
		script.ScSe("tm2_fadeout000");
		script.ScMove(7,180, 2.0f,3.0f,false);
		script.ScMove(8,180, 2.0f,3.0f,false);
		script.ScMove(9,180, 2.0f,3.0f,true);
		
		script.ScSe("tm2_fadeout000");
		script.ScMove(0,180, 2.0f,4.5f,false);
		script.ScMove(10,180, 2.0f,4.5f,false);
		script.ScMove(11,180, 2.0f,4.5f,true);
		
		script.ScSe("tm2_fadeout000");
		script.ScMove(4,180, 2.0f,6.0f,false);
		script.ScMove(5,180, 2.0f,6.0f,false);
		script.ScMove(6,180, 2.0f,6.0f,true);
		script.ScMessageDisplay("紅美鈴","meirin_normal","はっはっはー！　いつでも挑戦を受けますよ。ってかまた捕り逃したー！！");

		// Like the other two routes, this one ends with a slow curtain close followed by ScEnd.
		script.ScCurtainClose("slow");
		script.ScEnd();

	}//ScriptStart
}//Script26
