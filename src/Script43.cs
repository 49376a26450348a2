/*
 * Plays a dialogue scene through the AdvScript component on the same object. Start works out the
 * active stage number from script.DebugNowStageNo, or from GameData.StageNo when that field is -1,
 * and goes on only if the number is 43. In that case ScriptStart issues all the scene's calls in
 * order, and runFlg is set only afterwards. ScriptStart registers a background, face images and
 * music, and places three portraits. It then plays the shared opening lines up to a three-way
 * ScSelect, whose label strings each open a block further down that ends with ScEnd.
 */
using UnityEngine;

public class Script43 : MonoBehaviour {

	AdvScript script;
	/// <summary>
	/// Start compares this against the active stage number; two classes holding the same number
	/// would both get past their checks for that stage.
	/// </summary>
	int scriptStageNo = 43;

	/// <summary>
	/// Script44 runs the same check against 44. With DebugNowStageNo at -1 and GameData.StageNo at
	/// 44, this class returns at the first check while that one continues. With DebugNowStageNo at
	/// 43, GameData.StageNo is ignored and this scene plays. The script field must be assigned
	/// before ScriptStart, because every call there goes through it.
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
		// Each first string is a key, later passed to ScFaceChange and as the face argument of
		// ScMessageDisplay; the second string is a path under that character's folder.
		script.ScFaceAdd("sanny_smile","Sanny/sanny_smile");
		script.ScFaceAdd("sanny_yarare","Sanny/sanny_yarare");
		script.ScFaceAdd("luna_normal","Luna/luna_normal");
		script.ScFaceAdd("luna_smile","Luna/luna_smile");
		script.ScFaceAdd("luna_yarare","Luna/luna_yarare");
		script.ScFaceAdd("star_normal","Star/star_normal");
		script.ScFaceAdd("star_smile","Star/star_smile");
		script.ScFaceAdd("star_yarare","Star/star_yarare");
		script.ScFaceAdd("sakuya_normal","Sakuya/sakuya_normal");
		script.ScFaceAdd("patchouli_normal","Patchouli/patchouli_normal");
		script.ScFaceAdd("remilia_normal","Remilia/remilia_normal");
		// These second variants are swapped into slots 0 to 2 while the curtain is closed in
		// branch two, then swapped back with the final flag true after the sound that follows the
		// slot 4 portrait's exit.
		script.ScFaceAdd("sanny_normal2","Sanny/sanny_normal2");
		script.ScFaceAdd("luna_normal2","Luna/luna_normal2");
		script.ScFaceAdd("star_normal2","Star/star_normal2");
		//使うbgmの読み込み（リスト登録等）
		script.ScBgm("tw029");
		//立ち絵初期化（初期設定）
		script.ScFaceChange(0,"sanny_normal",false);
		script.ScFaceChange(1,"luna_normal",false);
		script.ScFaceChange(2,"star_normal",false);
		//立ち絵のposistion(位置)を設定
		script.ScPosition(0,0.0f,0.0f);
		// The portraits are spaced 1.2 apart, so slot 1 sits at -1.2 and slot 2 at -2.4 on the
		// first axis, with the second coordinate at zero. Slots 3 and 4 are filled only inside the
		// branches.
		script.ScPosition(1,-1.2f,0.0f);
		script.ScPosition(2,-2.4f,0.0f);
		//カーテンを開ける
		script.ScCurtainOpen("slow");
		//------------初期設定終了---------------

		
		script.ScMessageDisplay("サニー", "sanny_normal", "あら？　また変な物がいっぱいある部屋");
		
		script.ScMessageDisplay("ルナ", "luna_normal", "きっとあのメイドの趣味の部屋ね");
		
		script.ScMessageDisplay("スター", "star_normal", "一体何部屋あるのよ･･････");
		
		script.ScSe("sei_ge_atashu_op01");
		script.ScMessageDisplay("サニー", "sanny_normal", "ねぇ、ルナ。このちっちゃい箱、何かしら？");
		script.ScMessageDisplay("ルナ", "luna_normal", "何かしらね？　幻想郷のものじゃないのは間違いなさそうだけど");
		script.ScMessageDisplay("スター", "star_normal", "四角い箱から細長い角が出てるわね");
		script.ScMessageDisplay("ルナ", "luna_normal", "変に触ると爆発したりするかもよ？");
		//条件分岐１
		script.ScSelect("もうちょっといじってみよう","43-1","他に何か無いか探そうか","43-2","む、こ、これは！","43-3");
		// ScSelect pairs each choice text with the label string after it, so 43-1, 43-2 and 43-3
		// must stay identical to the strings passed to ScLabel at the head of each block.
		script.ScLabel("43-1");
		script.ScMessageDisplay("サニー", "sanny_normal", "もうちょっといじってみよう");
		script.ScMessageDisplay("スター", "star_normal", "外の道具だからって早々爆発するものじゃないでしょうしね");
		script.ScMessageDisplay("サニー", "sanny_normal", "えーと、こうして、こう？");
		script.ScSe("meka_ge_rajio01");
		script.ScMessageDisplay("サニー", "sanny_normal", "わわわわわ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "な、なんなのこの音！");
		script.ScMessageDisplay("スター", "star_normal", "な、なんとかしなさいよ！");
		script.ScMessageDisplay("サニー", "sanny_normal", "何とかっていったって･･････");
		// Slot 3 is free in this branch, so the visitor's portrait goes there at 4.5, outside the
		// trio's range of -2.4 to 0.0. It is then moved with heading 180 while the footstep sound
		// plays.
		script.ScFaceChange(3,"sakuya_normal",false);
		script.ScPosition(3,4.5f,0.0f);
		script.ScSe("tm2_footstep000");
		// The final flag is true on a lone move and on the last move of a group; the earlier moves
		// in a group, as near the end of branch three, pass false.
		script.ScMove(3,180,2.5f,2.0f,true);
		script.ScMessageDisplay("サニー", "sanny_normal", "･･････あれ？");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "何の音かと思えば。ラジオとは");
		script.ScMessageDisplay("ルナ", "luna_normal", "ラジオ？");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "外の世界ではこれを動かすと色々な音楽が聞こえるそうです");
		script.ScMessageDisplay("スター", "star_normal", "雑音しか出なかったじゃない");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "前に新しい神社の巫女が河童と協力して実用化しようとして失敗しまして");
		script.ScMessageDisplay("サニー", "sanny_normal", "その時の残り物がこれってこと？");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "そういうことです");
		script.ScMessageDisplay("ルナ", "luna_normal", "なるほど");
		script.ScMessageDisplay("サニー", "sanny_normal", "じゃあ、謎も解けたところでおいとましましょうか！");
		script.ScMessageDisplay("スター", "star_normal", "そうね！");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "ふふふ。勿論見逃しませんよ");
		// Each branch closes the curtain and then calls ScEnd before the next ScLabel starts
		// another branch's calls.
		script.ScCurtainClose("slow");
		script.ScEnd();
		//条件分岐１終了
		//条件分岐２
		script.ScLabel("43-2");
		script.ScMessageDisplay("サニー", "sanny_normal", "他に何か無いか探そうか");
		script.ScMessageDisplay("スター", "star_normal", "そうね。危ないし");
		script.ScFaceChange(2,"star_smile",true);
		script.ScMessageDisplay("スター", "star_normal", "じゃ、漁るとしますか！");
		script.ScFaceChange(0,"sanny_smile",true);
		script.ScFaceChange(1,"luna_smile",true);
		script.ScMessageDisplay("サニー、ルナ", "","おう！");
		// Closing the curtain lets the three faces return to their normal keys with the flag
		// false, as in setup, before the time-skip caption is shown. The visible changes just
		// above pass true instead.
		script.ScCurtainClose("fast");
		script.ScFaceChange(0,"sanny_normal",false);
		script.ScFaceChange(1,"luna_normal",false);
		script.ScFaceChange(2,"star_normal",false);
		script.ScCurtainOpen("fast");
		script.SCCommentDisplay(400,100,40,"～数分後～");
		script.ScMessageDisplay("サニー", "sanny_normal", "何もなーい！");
		script.ScMessageDisplay("スター", "star_normal", "ほんとね･･････");
		script.ScMessageDisplay("ルナ", "luna_normal", "ただの倉庫だったのかしら？");
		script.ScMessageDisplay("スター", "star_normal", "ッ！　誰か来るよ！");
		script.ScMessageDisplay("サニー", "sanny_normal", "隠れるよ！");
		script.ScCurtainClose("fast");
		script.ScFaceChange(0,"sanny_normal2",false);
		script.ScFaceChange(1,"luna_normal2",false);
		script.ScFaceChange(2,"star_normal2",false);
		// Slot 4 holds a different character in branches two and three, and each branch sets the
		// face and position itself, so neither depends on the other having run.
		script.ScFaceChange(4,"patchouli_normal",false);
		script.ScPosition(4,4.5f,0.0f);
		script.ScCurtainOpen("fast");
		script.ScSe("tm2_footstep000");
		script.ScMove(4,180,1.0f,1.5f,true);
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "何か物音がしたようだったけれど･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "相変わらずがらくたばかりね");
		script.ScSe("tm2_footstep000");
		// This mirrors the entry move, using heading 0 in place of 180 with the same speed and
		// distance. The move after the next sound repeats the entry and brings the portrait back.
		script.ScMove(4,0,1.0f,1.5f,true);
		script.ScSe("ta_ta_suraido05");
		script.ScFaceChange(0,"sanny_normal",true);
		script.ScFaceChange(1,"luna_normal",true);
		script.ScFaceChange(2,"star_normal",true);
		script.ScMessageDisplay("サニー", "sanny_normal", "ふぅ。びっくりした");
		script.ScMessageDisplay("ルナ", "luna_normal", "助かったわ。スター");
		script.ScMessageDisplay("スター", "star_normal", "やっぱりがらくたしかないのね、この部屋");
		script.ScMessageDisplay("サニー", "sanny_normal", "入って損したわ。次いきましょ");
		script.ScMessageDisplay("スター、ルナ", "","おー！");
		script.ScSe("tm2_footstep000");
		script.ScMove(4,180,1.0f,1.5f,true);
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "がらくただけかと思えば、意外なものが");
		script.ScMessageDisplay("三妖精", "","あっ･･････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "残念。フェイントでした、というオチよ");
		script.ScCurtainClose("slow");
		script.ScSe("pichu1");
		script.ScTimeLine(1.0f);
		script.ScEnd();
		//条件分岐２終了
		//条件分岐３
		script.ScLabel("43-3");
		script.ScMessageDisplay("サニー", "sanny_normal", "む、こ、これは！");
		script.ScMessageDisplay("ルナ", "luna_normal", "どうしたのサニー！");
		script.ScMessageDisplay("サニー", "sanny_normal", "こっちにお嬢様用紅茶と書かれた缶が！");
		script.ScMessageDisplay("スター", "star_normal", "そんな！　こんながらくたは捨ててそっちを確認しましょう！");
		script.ScMessageDisplay("サニー", "sanny_normal", "･･････さて、中を見てみる？");
		script.ScMessageDisplay("ルナ", "luna_normal", "好奇心旺盛な妖精といえど、ちょっと躊躇するわね");
		script.ScMessageDisplay("スター", "star_normal", "最悪、今後の人生で紅茶が飲めなくなるかも");
		script.ScMessageDisplay("サニー", "sanny_normal", "･･････ええぃ！　開けちゃえ！");
		script.ScSe("sei_ge_okasi_box_op01");
		script.ScTimeLine(2.0f);
		script.ScBgm("tw031");
		script.ScMessageDisplay("サニー", "sanny_normal", "････････････");
		script.ScMessageDisplay("ルナ", "luna_normal", "････････････");
		script.ScMessageDisplay("スター", "star_normal", "････････････");
		script.ScMessageDisplay("サニー", "sanny_normal", "ねぇ、これってただの草？");
		// Slot 1 makes three short moves, with headings 180, 0 and 180 and distances 0.1, 0.2 and
		// 0.1. The two 0.1 steps total 0.2, balancing the 0.2 step, so the portrait ends where it
		// started if 0 and 180 are opposite headings, as the slot 4 in-and-out pair in branch two
		// suggests.
		script.ScMove(1,180,1.0f,0.1f,true);
		script.ScMove(1,0,1.0f,0.2f,true);
		script.ScMove(1,180,1.0f,0.1f,true);
		script.ScMessageDisplay("サニー", "sanny_normal", "この冒涜的なものは？");
		script.ScMessageDisplay("ルナ", "luna_normal", "しまいなさい");
		script.ScMessageDisplay("サニー", "sanny_normal", "この名状し難い生き物の干物っぽいのは");
		script.ScMessageDisplay("スター", "star_normal", "それ以上言わない方が良いわ･･････");
		script.ScMessageDisplay("サニー", "sanny_normal", "あのメイドの忠誠心に疑問が出て来たんだけど");
		script.ScFaceChange(4,"remilia_normal",false);
		script.ScPosition(4,4.5f,0.0f);
		script.ScSe("tm2_footstep000");
		script.ScMove(4,180,3.0f,1.5f,true);
		script.ScMessageDisplay("レミリア", "remilia_normal", "そのとおりよ");
		script.ScMessageDisplay("サニー", "sanny_normal", "うわぁっ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "い、いたの！");
		script.ScMessageDisplay("レミリア", "remilia_normal", "不穏な気配を感じ取ったので、ね");
		script.ScMessageDisplay("スター", "star_normal", "あの、レミリアさん、これ");
		script.ScMessageDisplay("レミリア", "remilia_normal", "捨てて来なさい");
		script.ScMessageDisplay("サニー", "sanny_normal", "へ？");
		script.ScMessageDisplay("レミリア", "remilia_normal", "いいから何も言わず捨ててきなさい。私に三度同じ事を言わせるの？");
		script.ScMessageDisplay("サニー", "sanny_normal", "わ、わかりましたー！");
		script.ScSe("tm2_fadeout000");
		script.ScMove(0,180,3.0f,5.0f,false);
		script.ScMove(1,180,3.0f,5.0f,false);
		script.ScMove(2,180,3.0f,5.0f,true);
		script.ScMessageDisplay("レミリア", "remilia_normal", "ふぅ、危機は去ったわね･･････");
		script.ScCurtainClose("slow");
		script.ScEnd();
		//条件分岐３終了
	}	
}
