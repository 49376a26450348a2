/*
 * Plays the stage 37 scene by issuing commands to an AdvScript component on the same GameObject.
 * Start first decides whether stage 37 is the active stage. If it is, ScriptStart runs the whole
 * scene in one pass: background, face registration, starting slots and positions, the shared
 * opening dialogue, then a three-way ScSelect followed by three labeled sections. Each section
 * ends with ScCurtainClose and ScEnd. C# executes every call, including the ones after each ScEnd,
 * so picking the section that plays is left to AdvScript, which matches the label strings given to
 * ScSelect.
 */
using UnityEngine;

/// <summary>
/// Needs an AdvScript on the same GameObject, because Start fetches it with GetComponent and every
/// later call goes through that reference.
/// </summary>
public class Script37 : MonoBehaviour
  {
     /// <summary>
     /// Assigned in Start before ScriptStart runs, and ScriptStart depends on that order.
     /// </summary>
     AdvScript script;
     int scriptStageNo=37;  // スクリプト用ステージ番号

     /// <summary>
     /// When DebugNowStageNo is -1, the stage to match is GameData.StageNo; any other value
     /// overrides it. Example: DebugNowStageNo 37 runs this scene whatever GameData.StageNo holds,
     /// while DebugNowStageNo 38 makes Start return early. On an early return neither ScriptStart
     /// nor runFlg is touched.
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
       // Set after ScriptStart returns, so the flag goes up only once every command below has been
       // issued.
       script.runFlg=true;    // スクリプトで必ずつける
     }

     void ScriptStart()
     {
     
		// Called before any other setup; the curtain is opened only after the background, faces
		// and positions are in place.
		script.ScCurtainExistOn();
		
		//背景
		script.ScBackground("bkKoumakan2");
	
	
		//表示キャラクター登録-------------------------------------------------------
	    //サニー
	    script.ScFaceAdd( "sanny_normal", "Sanny/sanny_normal" );
	    // Every non-empty face key used later in this method is registered here, whether it is
	    // used in ScFaceChange or as the second ScMessageDisplay argument. Any new key must be
	    // added here as well.
	    script.ScFaceAdd( "sanny_yarare", "Sanny/sanny_yarare" );
	    
	    //ルナ
	    script.ScFaceAdd( "luna_normal", "Luna/luna_normal" );
	    script.ScFaceAdd( "luna_yarare", "Luna/luna_yarare" );
	    
	    //スター
	    script.ScFaceAdd( "star_normal", "Star/star_normal" );
	    script.ScFaceAdd( "star_yarare", "Star/star_yarare" );
	    
	    //紅美鈴
		script.ScFaceAdd( "meirin_normal", "Meirin/meirin_normal" );
		script.ScFaceAdd( "meirin_naki", "Meirin/meirin_naki" );
		
		//パチュリー
		script.ScFaceAdd( "patchouli_normal", "Patchouli/patchouli_normal" );
		
		//レミリア
		script.ScFaceAdd( "remilia_normal", "Remilia/remilia_normal" );
		
		script.ScBgm("tw029");

		//キャラクター配置
		script.ScFaceChange( 0, "sanny_normal", false);
		script.ScFaceChange( 1, "luna_normal", false);
		script.ScFaceChange( 2, "star_normal", false);
		script.ScFaceChange( 3, "meirin_normal", false);
		// Slots 3 and 4 get faces here but no position yet. Slot 3 is placed just before its
		// entrance after the shared dialogue, and slot 4 only inside 37-1.
		script.ScFaceChange( 4, "remilia_normal", false);
		
		// The three fairies start 1.2 apart: -4.5, -5.7 and -6.9.
		script.ScPosition( 0, -4.5f, 0); //slot，x,y
		script.ScPosition( 1, -5.7f, 0); //slot，x,y
		script.ScPosition( 2, -6.9f, 0); //slot，x,y
						
		script.ScCurtainOpen("slow");
		
		
		//会話開始-------------------------------------------------------

		
		//-------------------------------------
		
		script.ScSe("tm2_fadeout000");
		// In this three-slot move the first two calls pass false and the last passes true; every
		// three-slot move in this file follows that pattern.
		script.ScMove( 0, 0, 3.5f, 4.0f, false ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg
		script.ScMove( 1, 0, 3.5f, 4.0f, false ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg
		script.ScMove( 2, 0, 3.5f, 4.0f, true ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg	

		script.ScMessageDisplay("紅美鈴","meirin_normal","うおおお！　待ちなさーい！！");
		script.ScMessageDisplay("サニー","sanny_normal","くっ、今回はやけにしつこいわね！");
		script.ScMessageDisplay("ルナ","luna_normal","自分の立場でもかかってるのかしら？");
		script.ScMessageDisplay("スター","star_normal","必死になった妖怪は恐ろしいわね･･････って、回り込まれた！？");
		
		//-------------------------------------
		
		script.ScPosition( 3, 4.5f, 0); //slot，x,y
		// Slot 3 was put at x 4.5 just above, the opposite sign to the fairies' starting x, and
		// moves in with 180 in the second argument.
		script.ScSe("tm2_fadeout000");
		script.ScMove( 3, 180, 3.5f, 3.0f, true ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg

		script.ScMessageDisplay("紅美鈴","meirin_normal","ふふふ。追い詰めましたよ･･････");
		script.ScMessageDisplay("サニー","sanny_normal","不味いわね･･････こうなったら！" );
		
		// Each choice text is paired with the label after it. Each of 37-1, 37-2 and 37-3 appears
		// in exactly one ScLabel below, so renaming a label means changing both places.
		script.ScSelect("相手になってやろうじゃないの！","37-1","三妖精アタックよ！","37-2","今こそ！　これを使う時！","37-3");
			script.ScLabel("37-1");
			script.ScMessageDisplay("サニー","sanny_normal","相手になってやろうじゃないの！");
			script.ScMessageDisplay("ルナ","luna_normal","やる気ね！");
			script.ScMessageDisplay("スター","star_normal","降りかかる火の粉を払うのね！");
			script.ScMessageDisplay("紅美鈴","meirin_normal","いいでしょう！　受けなさい！　私のスペルカード、彩符「極彩颱･･････");
			
			//-------------------------------------

			script.ScPosition( 4, 4.5f, 0); //slot，x,y
			// Slot 4 got its face during setup, but only this section positions and moves it; 37-2
			// and 37-3 never place slot 4.
			script.ScSe("tm2_fadeout000");
			script.ScMove( 4, 180, 4.0f, 1.8f, true ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg
		

			script.ScMessageDisplay("レミリア","remilia_normal","ちょっと美鈴");
			script.ScMessageDisplay("紅美鈴","meirin_normal","はっ、お嬢様！　一体どこから！？");
			script.ScMessageDisplay("レミリア","remilia_normal","屋敷内でそんなもの撃っちゃだめよ");
			script.ScMessageDisplay("紅美鈴","meirin_normal","え、ええー！");
			script.ScMessageDisplay("レミリア","remilia_normal","だって危ないじゃない。不満なの？");
			script.ScMessageDisplay("紅美鈴","meirin_normal","だ、だって、他の人は･･････");
			script.ScMessageDisplay("レミリア","remilia_normal","駄目な物は駄目");
			script.ScMessageDisplay("紅美鈴","meirin_normal","理不尽です～");
			
			script.ScMessageDisplay("サニー","sanny_normal","た、助かった･･････");
			script.ScMessageDisplay("ルナ","luna_normal","今の内に逃げましょう");
			script.ScMessageDisplay("スター","star_normal","逃げろー");
		
			script.ScSe("tm2_fadeout000");
			script.ScMove( 0, 180, 3.0f, 4.0f, false ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg
			script.ScMove( 1, 180, 3.0f, 4.0f, false ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg
			script.ScMove( 2, 180, 3.0f, 4.0f, true ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg	

		// ScEnd is what separates this section from the next, since C# execution continues
		// straight into the 37-2 label.
		script.ScCurtainClose("slow");
		script.ScEnd();
		
		//-------------------------------------
		
		script.ScLabel("37-2");
		
		script.ScMessageDisplay("サニー","sanny_normal","三妖精アタックよ！");
		script.ScMessageDisplay("ルナ","luna_normal","え、何それ！？");
		script.ScMessageDisplay("スター","star_normal","初耳よ！？");
		script.ScMessageDisplay("サニー","sanny_normal","とにかく攻撃！　行くわよ－！");
		script.ScMessageDisplay("スタ－、ルナ","","お、おおー！");
		script.ScMessageDisplay("紅美鈴","meirin_normal","かかってきなさい！");
		
		script.ScSe("tm2_fadeout000");
		script.ScMove( 0, 0, 2.0f, 0.8f, false ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg
		script.ScMove( 1, 0, 2.0f, 0.8f, false ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg
		script.ScMove( 2, 0, 2.0f, 0.8f, true ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg	
		
		// Sound, then ScAttack, then the pichu1 sound, then the hurt faces swapped in with true,
		// unlike the false used at setup.
		script.ScSe("tm2_bom004");
		script.ScAttack();
		
		script.ScSe( "pichu1" );

		script.ScFaceChange( 0, "sanny_yarare", true);
		script.ScFaceChange( 1, "luna_yarare", true);
		script.ScFaceChange( 2, "star_yarare", true);
		// Slot 3 also gets a hurt face here; in 37-3's attack only slots 0 to 2 change.
		script.ScFaceChange( 3, "meirin_naki", true);
		
		script.ScMessageDisplay("サニー","sanny_normal","な、なに･･････？");
		script.ScMessageDisplay("ルナ","luna_normal","いきなり爆発したんだけど？");
		script.ScMessageDisplay("スター","star_normal","私達にそんな能力･･････無いわよね？");
		
		
		
		// Slot 5 is first filled here. 37-3 repeats the same face and position, so each section
		// sets up slot 5 for itself.
		script.ScFaceChange( 5, "patchouli_normal", false);
		script.ScPosition( 5, 4.5f, 0); //slot，x,y

		script.ScSe("tm2_footstep000");
		script.ScMove( 5, 180, 1.0f, 1.5f, true ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg

		script.ScMessageDisplay("パチュリー","patchouli_normal","貴方達、五月蠅いわ");
		
		script.ScSe("tm2_footstep000");
		// Patchouli leaves with 0 where she entered with 180, and the other arguments are
		// identical; the same in and out pair recurs in 37-3.
		script.ScMove( 5, 0, 1.0f, 1.5f, true ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg

		script.ScMessageDisplay("紅美鈴","meirin_normal","な、何で私まで……");
		
		script.ScCurtainClose("slow");
		script.ScEnd();
		
		
		//-------------------------------------
		
		
		script.ScLabel("37-3");
		
		// Only this section issues a second ScBgm; 37-1 and 37-2 issue no music call beyond the
		// tw029 from setup.
		script.ScBgm("muci_sasu_r01");
		
		script.ScMessageDisplay("サニー","sanny_normal","今こそ！　これを使う時！");
		script.ScMessageDisplay("スター","star_normal","何それ？");
		script.ScMessageDisplay("ルナ","luna_normal","さっき魔法使いの図書館で盗んできた合体の魔法ね");
		script.ScMessageDisplay("紅美鈴","meirin_normal","が、合体ですって！　なにを言っているかわかっているんですか！");
		script.ScMessageDisplay("サニー","sanny_normal","勿論！　私達がパワーアップして貴方を倒すのよ！");
		script.ScMessageDisplay("紅美鈴","meirin_normal","悪いことを言いません、止めておきなさい！");
		script.ScMessageDisplay("ルナ","luna_normal","一説によると、合体はとても気持ち良いと書いてあるわね");
		script.ScMessageDisplay("スター","star_normal","よし！　やってみましょう！　まずは魔法陣を･･････");
		script.ScMessageDisplay("サニー","sanny_normal","えーと、ページは･･････この『悪魔合体・三身合体』ってところね");
		script.ScMessageDisplay("ルナ","luna_normal","悪魔ってなんだっけ？");
		script.ScMessageDisplay("スター","star_normal","この屋敷の主人みたいな妖怪");
		script.ScMessageDisplay("サニー","sanny_normal","あれだけ強くなれるなら申し分ないね！");
		script.ScMessageDisplay("紅美鈴","meirin_normal","こ、こうなったら気絶させて無理矢理止めますよ！　はあああ！");
		
		script.ScMessageDisplay("ルナ","luna_normal","もう準備できたよ");
		script.ScMessageDisplay("紅美鈴","meirin_normal","はやっ！");
		script.ScMessageDisplay("サニー","sanny_normal","よし、やるわよ！　妖精三身体合体！");
		script.ScMessageDisplay("ルナ、スター","","応！");
		script.ScSe("kan_ge_kaminari08");
		
		
		script.ScMessageDisplay("紅美鈴","meirin_normal","あわわわ･･････。大変なことに･･･････");
		
		
		
		script.ScFaceChange( 5, "patchouli_normal", false);
		script.ScPosition( 5, 4.5f, 0); //slot，x,y

		script.ScSe("tm2_footstep000");
		script.ScMove( 5, 180, 1.0f, 1.5f, true ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg

		script.ScMessageDisplay("パチュリー","patchouli_normal","何をしているのかと思えば･･････");
		script.ScMessageDisplay("サニー","sanny_normal","あ、魔法使い！　一足遅かったわね！");
		script.ScMessageDisplay("ルナ","luna_normal","もう魔法は発動したわ！");
		script.ScMessageDisplay("パチュリー","patchouli_normal","そのようね･･････残念だわ");
		script.ScMessageDisplay("スター","star_normal","残念だったわね！　私達のパワーアップを止めることが出来なくて！");
		script.ScMessageDisplay("パチュリー","patchouli_normal","ええ･･････まさか目の前で合体に失敗してスライムになる瞬間を見るなんて残念だわ");
		script.ScMessageDisplay("三妖精","","え？");
		script.ScMessageDisplay("パチュリー","patchouli_normal","その魔法、どこか間違いがあるらしくて、必ず失敗してスライムになっちゃうから、封印しようと思ってたの");
		script.ScMessageDisplay("三妖精","","えぇぇええ！！！");
		script.ScMessageDisplay("サニー","sanny_normal","スライムやだぁぁぁ！");
		script.ScMessageDisplay("ルナ","luna_normal","とめて！　とめてください！");
		script.ScMessageDisplay("スター","star_normal","たすけてくださぁぁぁぁい！！");
		script.ScMessageDisplay("紅美鈴","meirin_normal","あの、パチュリー様、もう魔法は発動しちゃってますが？");
		script.ScMessageDisplay("三妖精","","ごめんなさぁぁぁい！！！");
		script.ScMessageDisplay("パチュリー","patchouli_normal","やれやれ･･････");
		
		
		script.ScMessageDisplay("パチュリー","patchouli_normal","ロイヤルフレア");
		script.ScMessageDisplay("三妖精","","･･････え？");
		script.ScSe("mu_A5_03082");
		// Same sound, attack, pichu1 order as in 37-2, with a different first sound; here only the
		// three fairy slots get hurt faces.
		script.ScAttack();
		script.ScSe( "pichu1" );

		script.ScFaceChange( 0, "sanny_yarare", true);
		script.ScFaceChange( 1, "luna_yarare", true);
		script.ScFaceChange( 2, "star_yarare", true);

		script.ScMessageDisplay("パチュリー","patchouli_normal","ま、これで大丈夫でしょ");
		
		script.ScSe("tm2_footstep000");
		// Uses the same exit arguments as Patchouli's exit in 37-2.
		script.ScMove( 5, 0, 1.0f, 1.5f, true ); //slot，targetPosX,localRotateY,speed，scriptNoneFlg

		script.ScMessageDisplay("紅美鈴","meirin_normal","････････････");
		script.ScMessageDisplay("紅美鈴","meirin_normal","紅魔館。恐ろしい所です･･････");
		
		script.ScCurtainClose("slow");
		// Last ScEnd, closing 37-3; no label follows.
		script.ScEnd();

		//-------------------------------------

		
     }
}
