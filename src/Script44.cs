/*
 * Plays the stage 44 dialogue scene through the shared AdvScript component, using the same stage
 * check in Start as the stage 43 script. Only when the active number is 44 does ScriptStart run,
 * and runFlg is set after it. ScriptStart registers images and music, places five portraits and
 * moves the trio forward from negative start positions. It then reaches a three-way ScSelect whose
 * labels 44-1, 44-2 and 44-3 each begin a block that ends with ScEnd.
 */
using UnityEngine;

public class Script44 : MonoBehaviour {

	AdvScript script;
	int scriptStageNo = 44;

	/// <summary>
	/// With DebugNowStageNo at -1 the check reads GameData.StageNo. Any other value overrides it,
	/// so DebugNowStageNo 44 plays this scene whatever GameData.StageNo holds.
	/// </summary>
	void Start () {

		//スクリプトを設定する
		script = transform.GetComponent<AdvScript>();
		
		//デバッグ時に指定したステージのスクリプトを読み込む
		if(script.DebugNowStageNo == -1){
			
			//通常時（今回以外のステージのスクリプトを読み込まないＳｔａｒｔ文を書き出し）
			if(GameData.StageNo != scriptStageNo){return;}
			
		}else{
			
			//デバッグ時（今回以外のステージのスクリプトを読み込まないＳｔａｒｔ文を書き出し）
			if(script.DebugNowStageNo != scriptStageNo){return;}
		}		//----------------------------------------------------------
		
		//スクリプトスタート用サブルーチン
		ScriptStart();
		
		//スクリプト動作開始
		script.runFlg=true;
	}

	//スクリプト内容
	void ScriptStart () {

		//------------初期設定---------------
		//画面全体に降りているカーテンを上げるのを基本とする
		script.ScCurtainExistOn();
		//使う画像の読み込み（リスト登録等）
		//背景読み込み
		script.ScBackground("bkKoumakan2");
		//表情読み込み
		script.ScFaceAdd("sanny_normal","Sanny/sanny_normal");
		// This key is used by the face change near the end of branch three.
		script.ScFaceAdd("sanny_yarare","Sanny/sanny_yarare");
		script.ScFaceAdd("luna_normal","Luna/luna_normal");
		script.ScFaceAdd("star_normal","Star/star_normal");
		script.ScFaceAdd("star_smile","Star/star_smile");
		script.ScFaceAdd("sakuya_normal","Sakuya/sakuya_normal");
		script.ScFaceAdd("meirin_normal","Meirin/meirin_normal");
		script.ScFaceAdd("remilia_normal","Remilia/remilia_normal");
		//使うbgmの読み込み（リスト登録等）
		script.ScBgm("tw029");
		//立ち絵初期化（初期設定）
		script.ScFaceChange(0,"sanny_normal",false);
		script.ScFaceChange(1,"luna_normal",false);
		script.ScFaceChange(2,"star_normal",false);
		// Slots 3 and 4 hold the two hosts from the start, so the newcomer in branch one is given
		// slot 5.
		script.ScFaceChange(3,"remilia_normal",false);
		script.ScFaceChange(4,"sakuya_normal",false);
		//立ち絵のposistion(位置)を設定
		script.ScPosition(0,-4.5f,0.0f);
		// The trio starts 4.5 lower on the first axis than the layout Script43 sets directly:
		// -4.5, -5.7 and -6.9 against 0.0, -1.2 and -2.4, still 1.2 apart. The hosts at 2.1 and
		// 3.3 keep the same spacing.
		script.ScPosition(1,-5.7f,0.0f);
		script.ScPosition(2,-6.9f,0.0f);
		script.ScPosition(3,2.1f,0.0f);
		script.ScPosition(4,3.3f,0.0f);
		//カーテンを開ける
		script.ScCurtainOpen("slow");
		//------------初期設定終了---------------
		script.ScSe("tm2_footstep000");
		// Heading 0 with a fourth argument of 4.5 matches the 4.5 offset above. If that argument
		// is a distance, the trio ends at 0.0, -1.2 and -2.4. Only the last of the three calls
		// passes true.
		script.ScMove(0,0,2.0f,4.5f,false);
		script.ScMove(1,0,2.0f,4.5f,false);
		script.ScMove(2,0,2.0f,4.5f,true);
		script.ScMessageDisplay("レミリア", "remilia_normal", "あら、貴方達。また来たの？");
		script.ScMessageDisplay("サニー", "sanny_normal", "げっ");
		script.ScMessageDisplay("ルナ", "luna_normal", "もう見つかってしまったわ");
		script.ScMessageDisplay("スター", "star_normal", "ど、どうする？");
		script.ScMessageDisplay("サニー", "sanny_normal", "覚悟を決めて逃げ･･････");
		script.ScMessageDisplay("レミリア", "remilia_normal", "そう怯えることは無いわ。一緒にお茶でもいかが？");
		script.ScMessageDisplay("三妖精","","････････････");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "ご安心を。今日は普通のお茶ですよ");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "あと、お嬢様の虫の居所も良いようです");
		script.ScMessageDisplay("レミリア", "remilia_normal", "咲夜･･････");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "あら、失礼いたしました");
		//条件分岐１
		script.ScSelect("じゃ、お言葉に甘えて","44-1","も、勿体ないお話ですが･･････","44-2","の、飲みたくありま……なんですかそれ？","44-3");
		// Each choice text in ScSelect is paired with the label string after it, and those strings
		// must stay identical to the ones passed to ScLabel.
		script.ScLabel("44-1");
		script.ScMessageDisplay("サニー", "sanny_normal", "じゃ、お言葉に甘えて･･････");
		script.ScMessageDisplay("ルナ", "luna_normal", "サ、サニー");
		script.ScMessageDisplay("スター", "star_normal", "大丈夫なの？");
		script.ScMessageDisplay("サニー", "sanny_normal", "拒否権があるとも思えないし･･････");
		script.ScMessageDisplay("レミリア", "remilia_normal", "ふふ、私のお茶会へようこそ");
		script.ScCurtainClose("fast");
		// After the time skip, Reset is called for slots 0 to 4 under the closed curtain. Only
		// slots 0 to 2 are then given positions again, using the layout worked out above.
		script.Reset(0);
		script.Reset(1);
		script.Reset(2);
		script.Reset(3);
		script.Reset(4);
		script.ScPosition(0,0.0f,0.0f);
		script.ScPosition(1,-1.2f,0.0f);
		script.ScPosition(2,-2.4f,0.0f);
		script.ScCurtainOpen("fast");
		script.SCCommentDisplay(400,100,40,"～数十分後～");
		script.ScMessageDisplay("サニー", "sanny_normal", "ふ、普通にお茶飲んで帰された･･････");
		script.ScMessageDisplay("ルナ", "luna_normal", "助かった･･････のかしら？");
		script.ScFaceChange(2,"star_smile",true);
		script.ScMessageDisplay("スター", "star_smile", "無事だったんだからいいじゃない");
		script.ScFaceChange(2,"star_normal",true);
		// Slot 5 is the one slot not passed to Reset. Its portrait starts at 4.5, like the
		// visitors in Script43.
		script.ScFaceChange(5,"meirin_normal",false);
		script.ScPosition(5,4.5f,0.0f);
		script.ScMove(5,180,2.5f,2.0f,true);
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "貴方達･･････お嬢様とお茶会ですか");
		script.ScMessageDisplay("サニー", "sanny_normal", "そうだけど、何か？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "わ･･････");
		script.ScMessageDisplay("スター、ルナ","","わ？");
		script.ScSe("ta_ta_iwaugoku01");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "私は一度も誘われたことが無いのに、どうして不法侵入者の貴方達がお茶会に参加できるのですかー！");
		script.ScMessageDisplay("スター、ルナ","","はいぃ！");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "もはや許せません！　お覚悟！");
		script.ScMessageDisplay("三妖精","","さ、逆恨みじゃないのー！");
		script.ScSe("tm2_fadeout000");
		// All four exits share heading, speed and distance, and only the last call passes true.
		script.ScMove(0,180,3.0f,7.0f,false);
		script.ScMove(1,180,3.0f,7.0f,false);
		script.ScMove(2,180,3.0f,7.0f,false);
		script.ScMove(5,180,3.0f,7.0f,true);
		script.ScCurtainClose("slow");
		script.ScEnd();
		//条件分岐１終了
		script.ScLabel("44-2");
		script.ScMessageDisplay("サニー", "sanny_normal", "も、勿体ないお話ですが･･････");
		script.ScMessageDisplay("ルナ", "luna_normal", "これまで色々ありましたし･･････");
		script.ScMessageDisplay("スター", "star_smile", "まあ、ね");
		script.ScMessageDisplay("レミリア", "remilia_normal", "あら、そう");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "残念ですわね");
		script.ScMessageDisplay("レミリア", "remilia_normal", "ところで咲夜");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "はい");
		script.ScMessageDisplay("レミリア", "remilia_normal", "お茶の前に鬼ごっこなんてどうかしら？");
		script.ScMessageDisplay("三妖精","","！？");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "良いですわね。で、誰が鬼で？");
		script.ScMessageDisplay("三妖精","","･･････");
		script.ScMessageDisplay("レミリア", "remilia_normal", "勿論、私と咲夜よ");
		script.ScMessageDisplay("三妖精","","に、逃げろぉぉぉ！");
		// Only the trio moves here; slots 3 and 4 keep their positions until the curtain closes.
		script.ScSe("tm2_fadeout000");
		script.ScMove(0,180,3.0f,5.0f,false);
		script.ScMove(1,180,3.0f,5.0f,false);
		script.ScMove(2,180,3.0f,5.0f,true);
		script.ScCurtainClose("slow");
		script.ScEnd();
		//条件分岐２終了
		//条件分岐３
		script.ScLabel("44-3");
		script.ScMessageDisplay("サニー", "sanny_normal", "の、飲みたくありま･･････なんですかそれ？");
		script.ScMessageDisplay("レミリア", "remilia_normal", "決まってるじゃない。ロシアンルーレットよ");
		script.ScMessageDisplay("ルナ", "luna_normal", "決まってない！　つか、さっきメイドが機嫌が良いって言ってたのは何だったんですか！");
		script.ScMessageDisplay("レミリア", "remilia_normal", "気分が良いから･･････血が見たい気分なのよ");
		script.ScMessageDisplay("スター", "star_normal", "こういう時ばっかり吸血鬼っぽいこと言って！");
		script.ScMessageDisplay("レミリア", "remilia_normal", "さ、はじめましょうか");
		// No call sits between this close and the reopen, so the curtain drops and rises back to
		// back.
		script.ScCurtainClose("fast");
		script.ScCurtainOpen("fast");
		script.ScMessageDisplay("レミリア", "remilia_normal", "さ、貴方達の番よ？");
		script.ScMessageDisplay("ルナ", "luna_normal", "いいいい今、何の迷いもなく連続で引き金を引いたっ！");
		script.ScMessageDisplay("スター", "star_normal", "ご、5回連続で･･････");
		script.ScMessageDisplay("サニー", "sanny_normal", "ちなみにその銃の総弾数はいかほどで？");
		script.ScMessageDisplay("レミリア", "remilia_normal", "6発");
		script.ScMessageDisplay("三妖精","","････････････");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "言っておきますが、逃げ場はありませんので");
		script.ScMessageDisplay("ルナ", "luna_normal", "前門の虎、後門の狼･･････");
		script.ScMessageDisplay("スター", "star_normal", "ほんとに逃げ場がないわね");
		script.ScMessageDisplay("レミリア", "remilia_normal", "さあ、誰でもいいから早くやってちょうだい");
		script.ScMessageDisplay("サニー", "sanny_normal", "く、や、やってやらぁぁ！");
		script.ScMessageDisplay("ルナ、スター","","サニ－！？　無茶よおっ！");
		script.ScMessageDisplay("サニー", "sanny_normal", "おおおおお！");
		// This is the branch's only face change. It uses the sanny_yarare key registered in setup
		// and passes true, as the scene is visible.
		script.ScFaceChange(0,"sanny_yarare",true);
		script.ScSe("pichu1");
		script.ScMessageDisplay("ルナ、スター","","サ、サニィィィ－！");
		script.ScMessageDisplay("レミリア", "remilia_normal", "ま、残機があるから出来る遊びよね");
		// As in the other branches, a slow curtain close comes before ScEnd at the end of the
		// method.
		script.ScCurtainClose("slow");
		script.ScEnd();
	}
}
