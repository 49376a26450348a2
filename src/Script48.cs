/*
 * Plays stage 48's scripted scene through the AdvScript component on the same GameObject, using
 * the same gate in Start as Script47. When DebugNowStageNo is -1, scriptStageNo is compared with
 * GameData.StageNo; otherwise it is compared with DebugNowStageNo. runFlg is set only after
 * ScriptStart returns. ScriptStart builds an opening with slots 3 and 4, then a fast curtain cut
 * to slots 0–2, then a three-way ScSelect, then three labelled branches that each end with a slow
 * curtain close and ScEnd. Slot 5 gets its face only inside the branches that use it: sakuya in
 * one and faceFrandre in another.
 */
using UnityEngine;

public class Script48 : MonoBehaviour {

	//使用するスクリプト
	// - - - - - - - - - -
	AdvScript script;
	
	//MapManagerで使用するスクリプト番号
	// - - - - - - - - - - - - - - - - -
	int scriptStageNo = 48;
	
	//Start
	// - - -

	void Start () 
	{
		//使用するスクリプト
		script = transform.GetComponent<AdvScript>();

		//デバック中以外は、自身のStageNoと違うならスルー
		// - - - - - - - - - - - - - - - - - - - - - - - -
		if( script.DebugNowStageNo == -1 )
		{
			// With DebugNowStageNo -1 and GameData.StageNo 48 the scene runs. With
			// GameData.StageNo 47 it returns here, and runFlg is not touched.
			if( GameData.StageNo != scriptStageNo )
			{
				return;
			}
		}
		//MapManagerで呼び出されたかをチェックする
		// - - - - - - - - - - - - - - - - - - - - - -
		else if( script.DebugNowStageNo != scriptStageNo )
		{
			// A debug value of 48 runs the scene whatever GameData.StageNo holds, and any other
			// value besides -1 returns.
			return;
		}

		//ここからスクリプト
		// - - - - - - - - -
		ScriptStart();

		//スクリプト終了処理
		script.runFlg = true;
	}

	//スクリプト
	// - - - - - -
	void ScriptStart()
	{
		//開始
		script.ScCurtainExistOn();
		script.ScBackground("bkKoumakan2");
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal" );
		// sanny_naki is registered because branch 48-1 switches slot 0 to it. faceFrandre uses a
		// bare path instead of a folder-and-name one. Every face key used below appears in this
		// list.
		script.ScFaceAdd("sanny_naki", "Sanny/sanny_naki" );
		script.ScFaceAdd("sanny_yarare", "Sanny/sanny_yarare" );
		script.ScFaceAdd("luna_normal", "Luna/luna_normal" );
		script.ScFaceAdd("luna_yarare", "Luna/luna_yarare" );
		script.ScFaceAdd("star_normal", "Star/star_normal" );
		script.ScFaceAdd("star_yarare", "Star/star_yarare" );
		script.ScFaceAdd("sakuya_normal", "Sakuya/sakuya_normal" );
		script.ScFaceAdd("patchouli_normal", "Patchouli/patchouli_normal" );
		script.ScFaceAdd("remilia_normal", "Remilia/remilia_normal" );
		script.ScFaceAdd("faceFrandre", "faceFrandre" );
		script.ScBgm("tw029");
		// Only slots 0 to 4 get faces here, and slot 5 is assigned later inside the branches.
		script.ScFaceChange(0,"sanny_normal",false);
		script.ScFaceChange(1,"luna_normal",false);
		script.ScFaceChange(2,"star_normal",false);
		script.ScFaceChange(3,"patchouli_normal",false);
		script.ScFaceChange(4,"remilia_normal",false);
		// Only slots 3 and 4 are placed, at 3.30 and 1.00, so the opening exchange uses just those
		// two. Slots 0–2 are positioned after the first curtain close.
		script.ScPosition( 3, 3.30f, 0f );
		script.ScPosition( 4, 1.00f, 0f );
		script.ScCurtainOpen("slow");
		script.ScMessageDisplay("パチュリー","patchouli_normal", "ここはこれで終わり");
		script.ScMessageDisplay("レミリア","remilia_normal", "ぬかりはないわね？");
		script.ScMessageDisplay("パチュリー","patchouli_normal", "勿論");
		script.ScMessageDisplay("レミリア","remilia_normal", "じゃ、次行ってみようか");
		script.ScMessageDisplay("パチュリー","patchouli_normal", "レミィ、施錠は？");
		script.ScMessageDisplay("レミリア","remilia_normal", "咲夜に任せておけばいいわよ。私達はお仕事お仕事！");
		script.ScMessageDisplay("パチュリー","patchouli_normal", "働いているのは私だけどね");
		script.ScSe("tm2_footstep000");
		script.ScMove( 3, 0, 1.0f, 3.5f, false );
		script.ScMove( 4, 0, 2.0f, 3.5f, true );
		// Slots 0–2 are placed at -4.5, -5.7 and -6.9 between the fast close and the fast open.
		// Branch 48-2 uses the same row again after its own cut.
		script.ScCurtainClose("fast");
		script.ScPosition( 0, -4.5f, 0f );
		script.ScPosition( 1, -5.7f, 0f );
		script.ScPosition( 2, -6.9f, 0f );
		script.ScCurtainOpen("fast");
		script.ScSe("tm2_footstep000");
		script.ScMove( 0, 0, 2.5f, 4f, false );
		script.ScMove( 1, 0, 2.5f, 4f, false );
		script.ScMove( 2, 0, 2.5f, 4f, true );
		script.ScMessageDisplay("サニー","sanny_normal", "見た？");
		script.ScMessageDisplay("ルナ","luna_normal", "見たけど");
		script.ScMessageDisplay("スター","star_normal", "見たわ見たわ");
		script.ScMessageDisplay("サニー","sanny_normal", "あの二人、この部屋で何か企んでいたみたいね");
		script.ScMessageDisplay("ルナ","luna_normal", "そうみたいね");
		script.ScMessageDisplay("スター","star_normal", "何をしていたのかしら？");
		script.ScMessageDisplay("ルナ","luna_normal", "気になるけれど、嫌な予感もするわね");
		// The three label strings must match the ScLabel calls below exactly. Each branch repeats
		// its option text as its first message, under slot 0's face key.
		script.ScSelect("部屋の中を見てみよう","48-1", "後を追いかけてみよう","48-2", "まあ、触らぬ悪魔に祟りなし･･････と","48-3");

		script.ScLabel("48-1");
		script.ScMessageDisplay("サニー","sanny_normal", "部屋の中を見てみよう！");
		script.ScMessageDisplay("ルナ","luna_normal", "ええ！");
		script.ScMessageDisplay("スター","star_normal", "じゃ、行ってみましょうか！");
		script.ScMessageDisplay("ルナ","luna_normal", "き、危険かもよ？");
		script.ScMessageDisplay("サニー","sanny_normal", "まずそうだったら逃げればいいのよ");
		script.ScMessageDisplay("ルナ","luna_normal", "そ、そうかしら");
		script.ScMessageDisplay("スター","star_normal", "さて、中の様子は～、と？");
		script.ScSe("tm2_footstep000");
		script.ScMove( 2, 0, 2.5f, 4.5f, true);
		script.ScMessageDisplay("ルナ","luna_normal", "ど、どう？");
		script.ScMessageDisplay("サニー","sanny_normal", "魔法陣？　ってやつね？");
		script.ScMessageDisplay("ルナ","luna_normal", "に、逃げよう！　前にも魔法陣で酷い目にあった気がするし！");
		script.ScMove( 0, 0, 2.5f, 0.5f, true);
		script.ScMessageDisplay("サニー","sanny_normal", "どれどれー");
		// Slot 0 switches to sanny_naki with false before the korobu animation, and back to
		// sanny_normal with true afterwards.
		script.ScFaceChange(0,"sanny_naki",false);
		script.ScSe("ata_a12");
		script.ScAnimationPlay(0,"korobu",false);
		script.ScMessageDisplay("サニー","sanny_naki", "あっ");
		script.ScMessageDisplay("スター","star_normal", "あっ");
		script.ScMessageDisplay("ルナ","luna_normal", "あ･･････");
		script.ScFaceChange(0,"sanny_normal",true);
		script.ScMessageDisplay("サニー","sanny_normal", "何も起きない･･････");
		script.ScMessageDisplay("スター","star_normal", "ひょっとして、無害な魔法陣？");
		script.ScMessageDisplay("ルナ","luna_normal", "そ、そうみたいね");
		script.ScMessageDisplay("ルナ","luna_normal", "･･････まったく、驚かせてくれるわね！");
		script.ScSe("tm2_footstep000");
		script.ScMove( 1, 0, 2.5f, 0.5f, true);
		script.ScMessageDisplay("スター","star_normal", "あ、ルナ。うかつに触ると危険よ？");
		script.ScMessageDisplay("ルナ","luna_normal", "大丈夫大丈夫！　無害な魔法陣なんだから！　ちょっと悪戯しちゃおう！");
		script.ScMessageDisplay("サニー","sanny_normal", "そうね、あの魔法使いには何度も酷い目に遭わされているしね！");
		script.ScMessageDisplay("スター","star_normal", "あっ！");
		script.ScSe("tm2_footstep000");
		script.ScMove( 2, 0, 3.0f, 3f, true);
		// The sakuya face is assigned to slot 5 before that slot is positioned at -4.5 and moved.
		script.ScFaceChange(5,"sakuya_normal",false);
		script.ScPosition( 5, -4.5f, 0f );
		script.ScSe("tm2_footstep000");
		script.ScMove( 5, 0, 2.5f, 1.5f, true);
		script.ScMessageDisplay("咲夜","sakuya_normal", "何をしているのですか");
		script.ScMessageDisplay("サニー、ルナ","", "あっ･･････");
		script.ScMessageDisplay("咲夜","sakuya_normal", "魔法陣が台無しに･･････。貴方達、何をしたかわかっていますね？");
		script.ScMessageDisplay("サニー","sanny_normal", "え、えーと");
		script.ScMessageDisplay("ルナ","luna_normal", "ご");
		script.ScMessageDisplay("サニー、ルナ","", "ごめんなさーい！");
		script.ScMessageDisplay("咲夜","sakuya_normal", "勿論、許しません");
		// While the curtain is closed, slots 0, 1 and 5 are passed to Reset and slot 2 is placed
		// at 0. After reopening, slot 5 is positioned again at -4.5 before its next move.
		script.ScCurtainClose("fast");
		script.ScSe("pichu1");
		script.Reset(0);
		script.Reset(1);
		script.Reset(5);
		script.ScPosition( 2, 0f, 0f );
		script.ScCurtainOpen("fast");
		script.ScMessageDisplay("スター","star_normal", "ふぅ、危ない所だったわ");
		script.ScPosition( 5, -4.5f, 0f );
		script.ScMove( 5, 0, 2.5f, 1.5f, true);
		script.ScMessageDisplay("咲夜","sakuya_normal", "一人だけ無事でいようなどとは甘いですわ");
		script.ScMessageDisplay("スター","star_normal", "えっ？");
		script.ScSe("tm2_bom004");
		// This branch uses ScAttack2 where branch 48-2 uses ScAttack, and only slot 2 changes to
		// its yarare face.
		script.ScAttack2();
		script.ScSe("pichu1");
		script.ScFaceChange(2,"star_yarare",true);
		script.ScTimeLine(1f);
		script.ScCurtainClose("slow");
		script.ScEnd();


		// In the second branch, slots 0–2 move with 7, 7 and 7.5. After a fast curtain cut they
		// are placed back in the opening row and move again, before slot 3 is placed at 4.5.
		script.ScLabel("48-2");
		script.ScMessageDisplay("サニー","sanny_normal", "後を追いかけてみよう！");
		script.ScMessageDisplay("ルナ","luna_normal", "なんで！？");
		script.ScMessageDisplay("サニー","sanny_normal", "何をしてるか確かめるのよ！");
		script.ScMessageDisplay("スター","star_normal", "あの二人の企みを暴いて天狗にリークするのね！");
		script.ScMessageDisplay("ルナ","luna_normal", "そんなに上手くいくかなぁ･･･");
		script.ScSe("tm2_fadeout000");
		script.ScMove( 0, 0, 3f, 7f, false );
		script.ScMove( 1, 0, 3f, 7f, false );
		script.ScMove( 2, 0, 3f, 7.5f, true);
		script.ScCurtainClose("fast");
		script.ScPosition( 0, -4.5f, 0f );
		script.ScPosition( 1, -5.7f, 0f );
		script.ScPosition( 2, -6.9f, 0f );
		script.ScCurtainOpen("fast");
		script.ScSe("tm2_fadeout000");
		script.ScMove( 0, 0, 2.0f, 4.5f, false );
		script.ScMove( 1, 0, 2.0f, 4.5f, false );
		script.ScMove( 2, 0, 2.0f, 4.5f, true );
		script.ScMessageDisplay("サニー","sanny_normal", "あれ？　いない");
		script.ScMessageDisplay("ルナ","luna_normal", "そんな、さっきそっちに行ったじゃない。スター、どう？");
		script.ScMessageDisplay("スター","star_normal", "うーん。反応がないわね");
		script.ScPosition( 3, 4.5f, 0f );
		script.ScSe("tm2_footstep000");
		// Slot 3 moves with 180 as its second argument, as every move in branch 48-3 does, unlike
		// the 0 used when slots 0–2 entered.
		script.ScMove( 3, 180, 1.0f, 1.5f, true);
		script.ScMessageDisplay("パチュリー","patchouli_normal", "当然よ。隠れていたのだから");
		script.ScMessageDisplay("三妖精","", "うわぁ！");
		script.ScMessageDisplay("パチュリー","patchouli_normal", "気配を感じたから隠れてみて正解だったわ");
		script.ScMessageDisplay("サニー","sanny_normal", "す、既に気づかれていたとは･･････");
		script.ScMessageDisplay("スター","star_normal", "無念だわ･･････");
		script.ScMessageDisplay("ルナ","luna_normal", "あのー、手加減とかはー？");
		script.ScMessageDisplay("パチュリー","patchouli_normal", "このパチュリー・ノーレッジ。容赦は･･････しない");
		script.ScSe("mu_A5_03082");
		// The attack follows the same order as branch 47-2: sound, ScAttack, sound, then slots 0–2
		// switched to yarare with true. A one-second ScTimeLine comes before the close.
		script.ScAttack();
		script.ScSe("pichu1");
		script.ScFaceChange(0,"sanny_yarare",true);
		script.ScFaceChange(1,"luna_yarare",true);
		script.ScFaceChange(2,"star_yarare",true);
		script.ScTimeLine(1f);
		script.ScCurtainClose("slow");
		script.ScEnd();
		

		// In the third branch, slot 4 is placed at 4.5 and moves. Later slot 5 takes faceFrandre,
		// and ScBgm switches from tw029 to owen, the only music change in this file.
		script.ScLabel("48-3");
		script.ScMessageDisplay("サニー","sanny_normal", "まあ、触らぬ悪魔に祟りなし･･････と");
		script.ScPosition( 4, 4.5f, 0f );
		script.ScSe("tm2_fadeout000");
		script.ScMove( 4, 180, 4.0f, 1.5f, true);
		script.ScMessageDisplay("レミリア","remilia_normal", "よくわかってるじゃない");
		script.ScMessageDisplay("サニー","sanny_normal", "うわぁぁぁ！");
		script.ScMessageDisplay("ルナ","luna_normal", "レ、レミリア！");
		script.ScMessageDisplay("スター","star_normal", "スカーレット！！");
		script.ScMessageDisplay("レミリア","remilia_normal", "わざわざ三人個別に驚かなくていいよ");
		script.ScMessageDisplay("サニー","sanny_normal", "そ、それでどんなご用で？");
		script.ScMessageDisplay("レミリア","remilia_normal", "屋敷の主人としては、それはこっちの台詞だと言いたいけれど");
		script.ScMessageDisplay("ルナ","luna_normal", "けれど？");
		script.ScMessageDisplay("レミリア","remilia_normal", "とりあえず、これ。はい");
		script.ScMessageDisplay("サニー","sanny_normal", "わわっ。な、なにこれ");
		script.ScMessageDisplay("スター","star_normal", "これはまた大量のゲームね･･････");
		script.ScMessageDisplay("レミリア","remilia_normal", "これで遊んだら見逃してあげるわ");
		script.ScMessageDisplay("ルナ","luna_normal", "遊ぶって、貴方とですか？");
		script.ScMessageDisplay("レミリア","remilia_normal", "いえ･･････");
		script.ScFaceChange(5,"faceFrandre",false);
		script.ScPosition( 5, 4.5f, 1.5f );
		script.ScBgm("owen");
		script.ScSe("tm2_fadeout000");
		script.ScMove( 5, 180, 4.0f, 1.5f, true);
		script.ScMessageDisplay("フラン","faceFrandre", "私と！　沢山遊んでね！　ずっと！　ずっとね！");
		script.ScMessageDisplay("サニー","sanny_normal", "のおおおおお！");
		script.ScMessageDisplay("ルナ","luna_normal", "も、もしかして。時間無制限で遊び続けろってことおぉぉ！");
		script.ScMessageDisplay("スター","star_normal", "あのー、レミリアさん。今、ちょっと離れた所に2人分の「動かない」生命反応を見つけたんですけど･･････");
		script.ScMessageDisplay("レミリア","remilia_normal", "察しがいいわね。フランとの遊びに付き合わされて力尽きて干涸らびた美鈴と小悪魔よ");
		script.ScSe("tm2_fadeout000");
		// Slot 5 repeats its first move's arguments. Then slots 0–2 move together with 180, and
		// slot 5 follows with 4.5 and 6.0 before the final sound and ScTimeLine.
		script.ScMove( 5, 180, 4.0f, 1.5f, true);
		script.ScMessageDisplay("フラン","faceFrandre", "じゃ、あそぼー！");
		script.ScMessageDisplay("三妖精","", "いやぁぁぁああぁぁ！！！");
		script.ScSe("tm2_fadeout000");
		script.ScMove( 0, 180, 3.0f, 4f, false );
		script.ScMove( 1, 180, 3.0f, 4f, false );
		script.ScMove( 2, 180, 3.0f, 4f, true );
		script.ScSe("tm2_fadeout000");
		script.ScMove( 5, 180, 4.5f, 6.0f, true);
		script.ScSe("pichu1");
		script.ScTimeLine(1f);
		script.ScCurtainClose("slow");
		script.ScEnd();
	}
}
