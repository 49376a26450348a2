/*
 * Plays the stage 42 scene through the AdvScript component on the same GameObject. Start gates it
 * with the same stage check as Script41, and runFlg is set only after ScriptStart returns.
 * ScriptStart registers thirteen face keys, including yarare and normal2 variants of the three
 * fairies, then switches the fairies to the normal2 faces behind a fast curtain close. A three-way
 * ScSelect points to labels 42-1, 42-2 and 42-3, and each branch ends in ScEnd. Branches 42-2 and
 * 42-3 reset slots 3 and 4 and restore the fairies' normal faces before bringing in other
 * characters.
 */
using UnityEngine;

public class Script42 : MonoBehaviour
{
	/// <summary>
	/// Found in Start with GetComponent on this transform, so an AdvScript must be on the same
	/// GameObject for any call below.
	/// </summary>
	private AdvScript script;
	/// <summary>
	/// Only stage 42 lets this scene run.
	/// </summary>
	private int scriptStageNo = 42;

	private void Start()
	{
		script = transform.GetComponent<AdvScript>();
		
		// A DebugNowStageNo of -1 defers to GameData.StageNo. For example, -1 with StageNo 42 runs
		// the scene, and DebugNowStageNo 41 skips it whatever StageNo holds.
		if ( script.DebugNowStageNo == -1 )
		{
			if ( GameData.StageNo != scriptStageNo )
			{
				return;
			}
		}
		else
		{
			if ( script.DebugNowStageNo != scriptStageNo )
			{
				return;
			}
		}
		
		// The full sequence, every branch included, is issued before runFlg becomes true.
		ScriptStart();
		script.runFlg = true;
	}
	
	private void ScriptStart()
	{
		script.ScCurtainExistOn();
		
		script.ScBackground( "bkKoumakan2" );
		
		script.ScFaceAdd( "sanny_normal", "Sanny/sanny_normal" );
		script.ScFaceAdd( "sanny_yarare", "Sanny/sanny_yarare" );
		script.ScFaceAdd( "luna_normal", "Luna/luna_normal" );
		script.ScFaceAdd( "luna_yarare", "Luna/luna_yarare" );
		script.ScFaceAdd( "star_normal", "Star/star_normal" );
		script.ScFaceAdd( "star_yarare", "Star/star_yarare" );
		// koakuma_normal and sakuya_normal are registered here but only go into slots 5 and 6 in
		// the later branches.
		script.ScFaceAdd( "koakuma_normal", "Koakuma/koakuma_normal" );
		script.ScFaceAdd( "sakuya_normal", "Sakuya/sakuya_normal" );
		script.ScFaceAdd( "patchouli_normal", "Patchouli/patchouli_normal" );
		script.ScFaceAdd( "remilia_normal", "Remilia/remilia_normal" );
		script.ScFaceAdd( "sanny_normal2", "Sanny/sanny_normal2" );
		script.ScFaceAdd( "luna_normal2", "Luna/luna_normal2" );
		script.ScFaceAdd( "star_normal2", "Star/star_normal2" );
		
		script.ScBgm( "tw029" );
		
		// Slots 0 to 2 are the fairies, 3 is remilia_normal and 4 is patchouli_normal. Slots 5 and
		// 6 stay unused until branches 42-2 and 42-3.
		script.ScFaceChange( 0, "sanny_normal" );
		script.ScFaceChange( 1, "luna_normal" );
		script.ScFaceChange( 2, "star_normal" );
		script.ScFaceChange( 3, "remilia_normal" );
		script.ScFaceChange( 4, "patchouli_normal" );
		
		script.ScPosition( 0, 0.0f, 0.0f );
		script.ScPosition( 1, -1.2f, 0.0f );
		script.ScPosition( 2, -2.4f, 0.0f );
		
		script.ScCurtainOpen( "slow" );	
		
		// スター
		script.ScMessageDisplay( "スター", "star_normal", "！？" );
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "どうしたの？" );
		// スター
		script.ScMessageDisplay( "スター", "star_normal", "サニー！　ルナ！　隠れて！" );
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "？" );
		// ルナ
		script.ScMessageDisplay( "ルナ", "luna_normal", "？" );
		
		script.ScCurtainClose( "fast" );
		
		// The fairies' faces switch to the normal2 variants while the curtain is closed. Slots 3
		// and 4 are placed to the right at 4.5 and 5.7, 1.2 apart like the fairies.
		script.ScFaceChange( 0, "sanny_normal2" );
		script.ScFaceChange( 1, "luna_normal2" );
		script.ScFaceChange( 2, "star_normal2" );
		
		script.ScPosition( 3, 4.5f, 0.0f );
		script.ScPosition( 4, 5.7f, 0.0f );
		
		script.ScCurtainOpen( "fast" );
		
		script.ScSe( "tm2_footstep000" );
		// Slot 3 passes false and slot 4 passes true, the same pattern as the fairy moves in
		// Script41.
		script.ScMove( 3, 180, 1.5f, 2.5f, false );
		script.ScMove( 4, 180, 1f, 2.5f, true );
		// レミリア
		script.ScMessageDisplay( "レミリア", "remilia_normal", "それで、どんな感じなのパチェ" );
		// パチュリー
		script.ScMessageDisplay( "パチュリー", "patchouli_normal", "色々と準備はしているから大丈夫よ" );
		// レミリア
		script.ScMessageDisplay( "レミリア", "remilia_normal", "ふーん。宜しく頼んだわよ" );
		// パチュリー
		script.ScMessageDisplay( "パチュリー", "patchouli_normal", "頼まれました。なるべく善処するわ" );
		// レミリア
		script.ScMessageDisplay( "レミリア", "remilia_normal", "玉虫色の返事ね･･････" );
		
		// ルナ
		script.ScMessageDisplay( "ルナ", "luna_normal2", "なんか話してるみたいね" );
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal2", "･･････" );
		
		// The three labels pair with the ScLabel calls for 42-1, 42-2 and 42-3 below.
		script.ScSelect(
			"隠れて観察しよう" , "42-1" ,
			"今の内に他で悪戯しよう" , "42-2" ,
			"あれ？　あの二人は？" , "42-3"
		);
		
		script.ScLabel( "42-1" );
		
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal2", "隠れて観察しよう" );
		// ルナ
		script.ScMessageDisplay( "ルナ", "luna_normal2", "何で？　危険よ？" );
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal2", "この屋敷の偉い奴が何を話してるか覚えておけば何か役に立つかも" );
		// スター
		script.ScMessageDisplay( "スター", "star_normal2", "天狗に情報をリークするのね" );
		
		// レミリア
		script.ScMessageDisplay( "レミリア", "remilia_normal", "じゃ、そういうことで。私は咲夜と出かけてくるから" );
		// パチュリー
		script.ScMessageDisplay( "パチュリー", "patchouli_normal", "わかりました。邪魔が入らなければ吉報を届けられるわ" );
		// レミリア
		script.ScMessageDisplay( "レミリア", "remilia_normal", "そこの妖精みたいな邪魔が入らなければ？" );
		// パチュリー
		script.ScMessageDisplay( "パチュリー", "patchouli_normal", "そういうこと" );
		
		script.ScSe( "se_maoudamashii_retro09" );
		// These ScFaceChange calls pass an extra true, unlike the setup calls. Branch 42-3 uses
		// the same form for the yarare faces.
		script.ScFaceChange( 0, "sanny_normal", true );
		script.ScFaceChange( 1, "luna_normal", true );
		script.ScFaceChange( 2, "star_normal", true );
		// 三妖精
		script.ScMessageDisplay( "三妖精", "", "！？！？！？" );
		// パチュリー
		script.ScMessageDisplay( "パチュリー", "patchouli_normal", "邪魔が入る前に大人しくして貰うわ･･････" );
		// 三妖精
		script.ScMessageDisplay( "三妖精", "", "ば、ばれてたぁぁ！" );
		
		script.ScCurtainClose( "slow" );
		
		script.ScSe( "pichu1" );
		// A 1.0 ScTimeLine follows the pichu1 sound while the curtain closes, before ScEnd.
		script.ScTimeLine( 1.0f );
		
		script.ScEnd();
		script.ScLabel( "42-2" );
		
		// The shared opening left the fairies on normal2 with Remilia and Patchouli on stage. So
		// this branch resets slots 3 and 4 and sets the normal faces back behind a fast close.
		script.ScCurtainClose( "fast" );
		
		script.Reset( 3 );
		script.Reset( 4 );
		
		script.ScFaceChange( 0, "sanny_normal" );
		script.ScFaceChange( 1, "luna_normal" );
		script.ScFaceChange( 2, "star_normal" );
		
		script.ScCurtainOpen( "fast" );
		
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "今の内に他で悪戯しよう" );
		// ルナ
		script.ScMessageDisplay( "ルナ", "luna_normal", "そうね。要注意妖怪が２人もここにいるなら他が手薄になっているはず" );
		// スター
		script.ScMessageDisplay( "スター", "star_normal", "一暴れするチャンスってやつね" );
		
		// Slot 5 gets sakuya_normal here, then a position at 4.5, then a move.
		script.ScFaceChange( 5, "sakuya_normal" );
		
		script.ScPosition( 5, 4.5f, 0.0f );
		
		script.ScSe( "tm2_footstep000" );
		script.ScMove( 5, 180, 2f, 2f, true );
		// 咲夜
		script.ScMessageDisplay( "咲夜", "sakuya_normal", "なんのチャンスか教えて頂いて宜しいでしょうか？" );
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "ひぃぃっ、極悪メイド！" );
		// 咲夜
		script.ScMessageDisplay( "咲夜", "sakuya_normal", "誰が極悪ですか。誰が。" );
		// ルナ
		script.ScMessageDisplay( "ルナ", "luna_normal", "これまでの仕打ちの数々" );
		// スター
		script.ScMessageDisplay( "スター", "star_normal", "忘れたとは言わせないわ！" );
		// 咲夜
		script.ScMessageDisplay( "咲夜", "sakuya_normal", "不法侵入した妖精を捕まえて教育することの何が極悪ですか" );
		// 咲夜
		script.ScMessageDisplay( "咲夜", "sakuya_normal", "これは、更なる教育が必要なようですね" );
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "あわわわ" );
		// スター
		script.ScMessageDisplay( "スター", "star_normal", "余計怒らせちゃったようね" );
		// ルナ
		script.ScMessageDisplay( "ルナ", "luna_normal", "皆で挑発するからよ･･････" );
		
		// Two identical moves of slot 5, each with 2.5, 0.5 and true, are split by dialogue.
		script.ScMove( 5, 180, 2.5f, 0.5f, true );
		// 咲夜
		script.ScMessageDisplay( "咲夜", "sakuya_normal", "さ、行きましょうか。いい所に" );
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "あのー、見逃したりは？" );
		
		script.ScMove( 5, 180, 2.5f, 0.5f, true );
		// 咲夜
		script.ScMessageDisplay( "咲夜", "sakuya_normal", "すると思いますか？" );
		// 三妖精
		script.ScMessageDisplay( "三妖精", "", "…………" );
		
		script.ScCurtainClose( "slow" );
		
		script.ScEnd();
		script.ScLabel( "42-3" );
		
		// This branch repeats the reset of slots 3 and 4 and also sets positions 0 to 2 again. It
		// places slot 5 at 3.3 and slot 6 with koakuma_normal at 2.1, again 1.2 apart.
		script.ScCurtainClose( "fast" );
		
		script.Reset( 3 );
		script.Reset( 4 );
		
		script.ScFaceChange( 5, "sakuya_normal" );
		script.ScFaceChange( 6, "koakuma_normal" );
		script.ScFaceChange( 0, "sanny_normal" );
		script.ScFaceChange( 1, "luna_normal" );
		script.ScFaceChange( 2, "star_normal" );
		
		script.ScPosition( 0, 0.0f, 0.0f );
		script.ScPosition( 1, -1.2f, 0.0f );
		script.ScPosition( 2, -2.4f, 0.0f );
		script.ScPosition( 5, 3.3f, 0.0f );
		script.ScPosition( 6, 2.1f, 0.0f );
		
		script.ScCurtainOpen( "fast" );
		
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "あれ？　あの二人は？" );
		
		// 咲夜
		script.ScMessageDisplay( "咲夜", "sakuya_normal", "お嬢様･･････パチュリー様とあんなに仲むつまじく･･････" );
		// 小悪魔
		script.ScMessageDisplay( "小悪魔", "koakuma_normal", "うぐぐ、悔しいですぅ･･････" );
		
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "私が言うのもなんだけど、二人とも仕事はいいの？" );
		// 咲夜
		script.ScMessageDisplay( "咲夜", "sakuya_normal", "はっ･･････！" );
		// 小悪魔
		script.ScMessageDisplay( "小悪魔", "koakuma_normal", "見ましたね、このクソ妖精！" );
		// ルナ
		script.ScMessageDisplay( "ルナ", "luna_normal", "クソ妖精って･･････" );
		// 小悪魔
		script.ScMessageDisplay( "小悪魔", "koakuma_normal", "私達の純真な想いを踏みにじるその行為、さぞや痛快だったでしょうね！" );
		// スター
		script.ScMessageDisplay( "スター", "star_normal", "見かけただけよ！　私達が、いつ、どのように踏みにじったってのよ！" );
		// 咲夜
		script.ScMessageDisplay( "咲夜", "sakuya_normal", "問答無用！　届け！　私達の怒り！" );
		// 三妖精
		script.ScMessageDisplay( "三妖精", "", "理不尽だぁぁぁ！" );
		
		script.ScSe( "mu_A5_03082" );
		// ScAttack follows its sound effect. The fairies then switch to yarare faces with the same
		// extra true used in 42-1.
		script.ScAttack();
		
		script.ScSe( "pichu1" );
		script.ScFaceChange( 0, "sanny_yarare", true );
		script.ScFaceChange( 1, "luna_yarare", true );
		script.ScFaceChange( 2, "star_yarare", true );
		
		// A 1.0 ScTimeLine comes before the slow curtain close, as in 42-1.
		script.ScTimeLine( 1.0f );
		
		script.ScCurtainClose( "slow" );
		
		script.ScEnd();
	}
}
