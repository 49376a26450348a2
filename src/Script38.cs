/*
 * Plays the stage 38 scene through the AdvScript component, with the same Start gating as
 * Script37: DebugNowStageNo overrides GameData.StageNo unless it is -1. ScriptStart sets the
 * background, registers faces, places the fairies and runs the shared dialogue. It then calls
 * ScSelect with labels 38-1, 38-2 and 38-3, and each section ends with ScCurtainClose and ScEnd.
 * Slot 3 appears through ScPosition with no move, and slot 4 is used only in 38-2.
 */
using UnityEngine;

public class Script38 : MonoBehaviour
  {
     /// <summary>
     /// Assigned in Start before ScriptStart, which relies on it.
     /// </summary>
     AdvScript script;
     int scriptStageNo=38;  // スクリプト用ステージ番号

     /// <summary>
     /// Example: DebugNowStageNo -1 with GameData.StageNo 38 runs the scene, while DebugNowStageNo
     /// 37 returns early regardless of GameData.StageNo.
     /// </summary>
     void Start ()
     {
       script=transform.GetComponent<AdvScript>();
       if(script.DebugNowStageNo==-1)  // スクリプトデバッグ時はシーンから読み込まれる
       {
         if( GameData.StageNo != scriptStageNo ) return;  // フラグが違えば処理を進めない
       }else{
         if( script.DebugNowStageNo != scriptStageNo ) return;    // フラグが違えば処理を進めない
       }
       ScriptStart();     // スクリプトの記述した関数の開始
       // Set only after every command has been issued, and never on a stage mismatch.
       script.runFlg=true;    // スクリプトで必ずつける
     }

     void ScriptStart()
     {
     
		script.ScCurtainExistOn();
		
		//背景
		script.ScBackground("bkKoumakan2");
	
	
		//表示キャラクター登録-------------------------------------------------------
	    //サニー
	    script.ScFaceAdd( "sanny_normal", "Sanny/sanny_normal" );
	    
	    //ルナ
	    script.ScFaceAdd( "luna_normal", "Luna/luna_normal" );
	    
	    //スター
	    script.ScFaceAdd( "star_normal", "Star/star_normal" );

	    //小悪魔
	    script.ScFaceAdd( "koakuma_normal", "Koakuma/koakuma_normal" );
	    // The koakuma faces are used only in 38-2 and sakuya_gekido only in 38-3, but all of them
	    // are registered up front.
	    script.ScFaceAdd( "koakuma_naki", "Koakuma/koakuma_naki" );
		
		//咲夜
		script.ScFaceAdd( "sakuya_normal", "Sakuya/sakuya_normal" );
		script.ScFaceAdd( "sakuya_gekido", "Sakuya/sakuya_gekido" );

		script.ScBgm("tw029");

		//キャラクター配置
		script.ScFaceChange( 0, "sanny_normal", false);
		script.ScFaceChange( 1, "luna_normal", false);
		script.ScFaceChange( 2, "star_normal", false);
		// Slot 3 gets its face now but no position until the shared dialogue places it.
		script.ScFaceChange( 3, "sakuya_normal", false);
		
		// The fairies are spaced 1.2 apart at 1, -0.2 and -1.4, so slot 0 has the largest x.
		script.ScPosition( 0, 1f, 0); //slot，x,y
		script.ScPosition( 1, -0.2f, 0); //slot，x,y
		script.ScPosition( 2, -1.4f, 0); //slot，x,y
						
		script.ScCurtainOpen("slow");
		
		
		//会話開始-------------------------------------------------------

      	script.ScMessageDisplay("サニー","sanny_normal","む、ここは倉庫ね");
		script.ScMessageDisplay("ルナ","luna_normal","食料が置いてあるみたいね");
		script.ScMessageDisplay("スター","star_normal","食料庫ね。あ、何かしらあれ");
		script.ScMessageDisplay("サニー","sanny_normal","なんだろう、大きくて、ごつごつして");
		script.ScMessageDisplay("スター","star_normal","これ食べ物？");
		script.ScMessageDisplay("ルナ","luna_normal","それにしても凶悪な見た目･･････");
		
		//-------------------------------------
		
		script.ScSe("ta_fa_maho06");
		// Slot 3 enters by ScPosition alone after a sound, with no ScMove, unlike the moved
		// entrances elsewhere in this file.
		script.ScPosition( 3, 3f, 0); //slot，x,y
		
		script.ScMessageDisplay("咲夜","sakuya_normal","それはドリアンという果物です");
		
		script.ScMessageDisplay("ルナ","luna_normal","うわぁ！");
		script.ScMessageDisplay("サニー","sanny_normal","びっくりした");
		script.ScMessageDisplay("スター","star_normal","また気配が無かった･･････");

		script.ScMessageDisplay("咲夜","sakuya_normal","これはドリアン。果物の王様と呼ばれています。ある妖怪が外の世界から持って来た貴重なものなのですよ");

		script.ScMessageDisplay("サニー","sanny_normal","そ、そんなに珍しい物なんですか");
		script.ScMessageDisplay("ルナ","luna_normal","果物の王様･･････");
		script.ScMessageDisplay("スター","star_normal","美味しいのかしら？");

		script.ScMessageDisplay("咲夜","sakuya_normal","食べてみたいなら差し上げますよ？");

		script.ScMessageDisplay("ルナ","luna_normal","ほんと！");
		script.ScMessageDisplay("スター","star_normal","嬉しいかも！");
		script.ScMessageDisplay("サニー","sanny_normal","うーん･･････");
		
		// Each choice text is paired with the label after it; each label appears in exactly one
		// ScLabel below.
		script.ScSelect("じゃあ、遠慮無く","38-1","え、遠慮しときます","38-2","ドリアン？　あ、なんか思い出した","38-3");
		script.ScLabel("38-1");
		
			script.ScMessageDisplay("サニー","sanny_normal","じゃあ、遠慮無く･･････");

			script.ScMessageDisplay("咲夜","sakuya_normal","では、ここにナイフとフォークなどを置いて行きますので");
			
			script.ScSe("sei_ge_supun03");
			script.ScTimeLine(2.5f);
			
			script.ScMessageDisplay("ルナ","luna_normal","咲夜さんは食べないんですか？");
			script.ScMessageDisplay("咲夜","sakuya_normal","私は仕事がありますし。それに私がいると皆さんが落ち着いて食べられないでしょう？");
			script.ScMessageDisplay("スター","star_normal","な、なんか友好的･･････");
			script.ScMessageDisplay("咲夜","sakuya_normal","では、ごゆっくり");

		    script.ScSe("tm2_footstep000");
    		script.ScMove( 3, 0, 1.5f, 2f, true ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg


      		script.ScMessageDisplay("サニー","sanny_normal","じゃ、頂きましょうか！");
			script.ScMessageDisplay("スター","star_normal","そうね。じゃあ、ルナ。ナイフ入刀よ！");
			script.ScMessageDisplay("ルナ","luna_normal","了解！　れっつぱーりー！");
			// The fast close and open bracket the Reset calls for slots 0 to 2 and slot 3's move
			// to x 0.
			script.ScCurtainClose("fast");
			script.Reset(0);
			script.Reset(1);
			script.Reset(2);
			script.ScPosition( 3, 0f, 0); //slot，x,y
    		script.ScCurtainOpen("fast");
			script.ScMessageDisplay("咲夜","sakuya_normal","おや、声なき悲鳴が聞こえた気が");
			
		
		// After the fast close and open above, 38-1 still ends with this slow close; ScEnd marks
		// the boundary before 38-2.
		script.ScCurtainClose("slow");
		script.ScEnd();
		
		//-------------------------------------
		script.ScLabel("38-2");
		
		script.ScMessageDisplay("サニー","sanny_normal","え、遠慮しときます");
		script.ScMessageDisplay("ルナ","luna_normal","えー、勿体ない");
		script.ScMessageDisplay("スター","star_normal","この先二度と味わえないわよ、きっと！");
		script.ScMessageDisplay("サニー","sanny_normal","何か嫌な予感がするのよ･･････");
		script.ScMessageDisplay("咲夜","sakuya_normal","そうですか。では、仕方ありません。捕まえて･･････");

		script.ScFaceChange( 4, "koakuma_normal", false);
		// Slot 4 starts at -4.5, on the same sign of x as the fairies, and moves in with 0 in the
		// second argument.
		script.ScPosition( 4, -4.5f, 0); //slot，x,y

		script.ScSe("tm2_fadeout000");
		script.ScMove( 4, 0, 2.0f, 1.5f, true ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg

		script.ScMessageDisplay("小悪魔","koakuma_normal","あー！　妖精さん発見です！");

		script.ScMessageDisplay("スター","star_normal","敵が増えたわ！");
		script.ScMessageDisplay("サニー","sanny_normal","こ、これでも食らえ！");
		
		script.ScSe("ata_a12");
		script.ScMessageDisplay("ルナ","luna_normal","あ、投げた");

		script.ScMessageDisplay("小悪魔","koakuma_normal","え？");
		script.ScSe("tm2_hit002");

		script.ScFaceChange( 4, "koakuma_naki", true);
		
		script.ScMessageDisplay("咲夜","sakuya_normal","あ･･････");
		script.ScMessageDisplay("サニー","sanny_normal","あ･･････");

		script.ScMessageDisplay("ルナ","luna_normal","なんか、不味い音がしたわね");
		script.ScMessageDisplay("スター","star_normal","小悪魔さん、安らかに･･･");

		script.ScMessageDisplay("咲夜","sakuya_normal","えーと、貴方達を捕まえて小悪魔の仇討ちにすればいいのかしら？");

		script.ScMessageDisplay("三妖精","","に、逃げ････ッ！");

		script.ScSe("tm2_fadeout000");
		// Every escape move in 38-2 passes 90 in the second argument, where the other sections use
		// 0 or 180.
		script.ScMove( 0, 90, 3.0f, 3f, false ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg
		script.ScMove( 1, 90, 3.0f, 3f, false ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg
		script.ScMove( 2, 90, 3.0f, 3f, true ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg

      	script.ScSe("ta_fa_maho06");
		// Slot 3's single move, passed true, sits between ScGraySet and ScGrayClear, with the same
		// sound before and after.
		script.ScGraySet();
		script.ScMove( 3, 90, 3.0f, 3f, true ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg
		script.ScGrayClear();
      	script.ScSe("ta_fa_maho06");
		
		script.ScCurtainClose("slow");
		// Only in 38-2 do pichu1 and ScTimeLine come after ScCurtainClose rather than before it.
		script.ScSe( "pichu1" );
		script.ScTimeLine(1.5f);
		script.ScEnd();
		
		//-------------------------------------
		
		script.ScLabel("38-3");
		
		script.ScMessageDisplay("サニー","sanny_normal","ドリアン？　あ、何か思い出した");
		
		script.ScMessageDisplay("ルナ","luna_normal","知ってるの、サニー");
		script.ScMessageDisplay("サニー","sanny_normal","たしかもの凄い臭いがしたような");
		
		script.ScMessageDisplay("スター","star_normal","臭いって、通りですんなりあげるとか言い出すわけね");
		
		script.ScMessageDisplay("咲夜","sakuya_normal","あら？　これは珍しく失敗をしてしまいましたかね？");
		
		script.ScMessageDisplay("サニー","sanny_normal","やっぱり、私達をはめようとしてたのね！");
		
		script.ScMessageDisplay("咲夜","sakuya_normal","失敗しましたけれどね");
		
		script.ScMessageDisplay("スター","star_normal","十六夜咲夜･･････恐ろしい子ッ！");
		
		script.ScMessageDisplay("咲夜","sakuya_normal","フルネームで呼ばないでください。なんかムカつきます");
		script.ScMessageDisplay("ルナ","luna_normal","そんなあくどいことばかり考えてるからPAD長ネタが廃れないんですよ");
		script.ScSe("ta_ta_iwaugoku01");
		// The face is swapped with true before the first line that names sakuya_gekido, and every
		// later slot 3 line uses that key.
		script.ScFaceChange( 3, "sakuya_gekido", true);
		script.ScMessageDisplay("咲夜","sakuya_gekido","あんた達がネタにするからだろうがぁぁ！");
		
		script.ScMessageDisplay("サニー","sanny_normal","うわ、怒った！");
		script.ScMessageDisplay("ルナ","luna_normal","どうやら、逆鱗に触れてしまったようね･･････");
		script.ScMessageDisplay("スター","star_normal","流石ルナね！");
		script.ScMessageDisplay("咲夜","sakuya_gekido","感慨深げに言っても駄目です！　もう許しません！　魂魄百万回生まれ変わっても許しませんよ！");
		
		script.ScMessageDisplay("三妖精","","って、マジ切れだぁぁぁ！");
		
		script.ScSe("tm2_fadeout000");
		script.ScMove( 0, 180, 3.0f, 5.5f, false ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg
		script.ScMove( 1, 180, 3.0f, 5.5f, false ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg
		script.ScMove( 2, 180, 3.0f, 5.5f, true ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg
		script.ScMessageDisplay("咲夜","sakuya_gekido","待ちなさい！　一人ずつすり潰してやります！！");

		script.ScSe("tm2_fadeout000");
		// Slot 3's chase uses 4.5 and 7.5 for the third and fourth arguments, against the fairies'
		// 3.0 and 5.5 just above.
		script.ScMove( 3, 180, 4.5f, 7.5f, true ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg

		script.ScSe( "pichu1" );

		script.ScCurtainClose("slow");
		// Last ScEnd, closing 38-3; no label follows.
		script.ScEnd();
		
     }
}
