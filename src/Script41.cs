/*
 * Plays the stage 41 scene by sending a fixed sequence of calls to the AdvScript component on the
 * same GameObject. Start first checks that this is the stage to play. ScriptStart then registers
 * the background, six face keys and the music, puts faces in slots 0 to 5, and issues the
 * dialogue. ScSelect offers three choices whose label strings match the ScLabel calls below, and
 * each branch ends with ScEnd before the next label. runFlg is set on the AdvScript only after the
 * whole sequence has been issued.
 */
using UnityEngine;

public class Script41 : MonoBehaviour
{
	/// <summary>
	/// Found in Start with GetComponent on this transform, and every later call goes through it, so
	/// an AdvScript must be on the same GameObject.
	/// </summary>
	private AdvScript script;
	/// <summary>
	/// Compared with the active stage number in Start, so only stage 41 lets this scene run.
	/// </summary>
	private int scriptStageNo = 41;

	private void Start()
	{
		script = transform.GetComponent<AdvScript>();

		// A DebugNowStageNo of -1 lets the real GameData.StageNo decide, and any other value
		// overrides it. With -1 and StageNo 41 the scene runs. With DebugNowStageNo 42 it returns
		// even when StageNo is 41.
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

		// ScriptStart runs to completion before runFlg is set to true, so the whole sequence, all
		// three branches included, is issued first.
		ScriptStart();
		script.runFlg = true;
	}
	
	private void ScriptStart()
	{
		script.ScCurtainExistOn();
		
		script.ScBackground( "bkKoumakan2" );
		
		// Each ScFaceAdd pairs a key with a path under a character folder. ScFaceChange and the
		// second argument of ScMessageDisplay refer to these keys.
		script.ScFaceAdd( "sanny_normal", "Sanny/sanny_normal" );
		script.ScFaceAdd( "luna_normal", "Luna/luna_normal" );
		script.ScFaceAdd( "star_normal", "Star/star_normal" );
		script.ScFaceAdd( "sakuya_normal", "Sakuya/sakuya_normal" );
		script.ScFaceAdd( "aya_normal", "Aya/aya_normal" );
		script.ScFaceAdd( "remilia_normal", "Remilia/remilia_normal" );
		
		script.ScBgm( "tw029" );
		
		// Later calls refer to faces by slot number: 0 to 2 are the three fairies, 3 is
		// remilia_normal, 4 is sakuya_normal and 5 is aya_normal. Only slots 0 to 2 get a position
		// here. Slots 3, 4 and 5 are placed in branch 41-3 just before they move.
		script.ScFaceChange( 0, "sanny_normal" );
		script.ScFaceChange( 1, "luna_normal" );
		script.ScFaceChange( 2, "star_normal" );
		script.ScFaceChange( 3, "remilia_normal" );
		script.ScFaceChange( 4, "sakuya_normal" );
		script.ScFaceChange( 5, "aya_normal" );
		
		// The fairies stand 1.2 apart along x, at 0.0, -1.2 and -2.4.
		script.ScPosition( 0, 0.0f, 0.0f );
		script.ScPosition( 1, -1.2f, 0.0f );
		script.ScPosition( 2, -2.4f, 0.0f );
		
		script.ScCurtainOpen( "slow" );
		
		// ルナ
		script.ScMessageDisplay( "ルナ", "luna_normal", "そういえばさ" );
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "なに？" );
		// ルナ
		script.ScMessageDisplay( "ルナ", "luna_normal", "前に新聞で、この屋敷に人食い怪獣がいるとかいう記事を読んだ記憶があるの。たしか、モケーレなんとか？" );
		// スター
		script.ScMessageDisplay( "スター", "star_normal", "なによそれ" );
		// ルナ
		script.ScMessageDisplay( "ルナ", "luna_normal", "仙人が龍をペットにしていますとかいう記事と一緒の号だった気がするんだけれど･･････" );
		// スター
		script.ScMessageDisplay( "スター", "star_normal", "･･････" );
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "･･････" );
		
		// Arguments come in text and label pairs. Each label must match a ScLabel string later in
		// this method, here 41-1, 41-2 and 41-3.
		script.ScSelect(
			"そんなのいるわけがないじゃない" , "41-1" ,
			"スター、辺りに何かいない？" , "41-2" ,
			"あ、昔の天狗の新聞" , "41-3"
		);
		
		script.ScLabel( "41-1" );
		
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "そんなのいるわけないじゃない" );
		// スター
		script.ScMessageDisplay( "スター", "star_normal", "天狗の記事なんか信用できるわけが" );
		
		// Only the fairy slots 0 to 2 are reset before ScBlackSet, because slots 3 to 5 are never
		// positioned in this branch.
		script.Reset( 0 );
		script.Reset( 1 );
		script.Reset( 2 );
		
		script.ScBlackSet();
		
		// スター
		script.ScMessageDisplay( "スター", "star_normal", "･･････きゃっ" );
		// ルナ
		script.ScMessageDisplay( "ルナ", "luna_normal", "きゅ、急に真っ暗に" );
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "明かりくらい私がすぐに" );
		
		script.ScSe( "ani_fa_kaibutu_b01" );
		// ？？
		script.ScMessageDisplay( "？？", "", "たーべちゃーうぞー" );
		
		// 三妖精
		script.ScMessageDisplay( "三妖精", "sanny_normal", "ひぃ･･････！" );
		
		script.ScSe( "ani_fa_kaibutu_b01" );
		// レミリア
		script.ScMessageDisplay( "レミリア", "remilia_normal", "たーべーちゃーうーぞー！" );
		
		// 三妖精
		script.ScMessageDisplay( "三妖精", "sanny_normal", "うわあああ！　化け物だー！" );
		// レミリア
		script.ScMessageDisplay( "レミリア", "remilia_normal", "あら？　脅かし過ぎちゃったかしら？" );
		
		script.ScCurtainClose( "slow" );
		
		// ScEnd marks the end of branch 41-1. The same ScEnd-then-ScLabel pattern separates each
		// branch below.
		script.ScEnd();
		script.ScLabel( "41-2" );
		
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "スター！　辺りに何かいない！？" );
		// スター
		script.ScMessageDisplay( "スター", "star_normal", "ちょっと待ってね！" );
		// ルナ
		script.ScMessageDisplay( "ルナ", "luna_normal", "話を聞いて怖くなったのね･･････" );
		// スター
		script.ScMessageDisplay( "スター", "star_normal", "･･････真面目に調べると、妖精メイドの反応とかいっぱいあってわかんない･･････" );
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "そんな･･････" );
		
		// スター
		script.ScMessageDisplay( "スター", "star_normal", "あ、一個凄い勢いでこっちに近づいてくるのがある。えーと、多分、門番？" );
		// ルナ
		script.ScMessageDisplay( "ルナ", "luna_normal", "そういえばさっき悪戯したわね" );
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "に、逃げるわよ！" );
		
		script.ScSe( "tm2_fadeout000" );
		// All three fairies move with the same numbers. Only the last call passes true, and the
		// first two pass false.
		script.ScMove( 0, 180, 3f, 4.5f, false );
		script.ScMove( 1, 180, 3f, 4.5f, false );
		script.ScMove( 2, 180, 3f, 4.5f, true );
		
		script.ScCurtainClose( "slow" );
		
		script.ScEnd();
		script.ScLabel( "41-3" );
		
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "あ、昔の天狗の新聞" );
		// ルナ
		script.ScMessageDisplay( "ルナ", "luna_normal", "噂をすれば、何とやら、ね" );
		// スター
		script.ScMessageDisplay( "スター", "star_normal", "あの小説が載ってるわね" );
		// ルナ
		script.ScMessageDisplay( "ルナ", "luna_normal", "じゃあ、天狗がやってきて奪って捨てちゃうのね。残念" );
		
		// Slot 3 gets a position first and only then moves. Slots 5 and 4 follow the same
		// place-then-move order below.
		script.ScPosition( 3, 4.5f, 0.0f );
		
		script.ScSe( "tm2_fadeout000" );
		script.ScMove( 3, 180, 4f, 3f, true );
		// レミリア
		script.ScMessageDisplay( "レミリア", "remilia_normal", "それを捨てるなんてとんでもない！" );
		
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "きゃっ！　って、吸血鬼！？" );
		// レミリア
		script.ScMessageDisplay( "レミリア", "remilia_normal", "レミリア・スカーレットよ" );
		// ルナ
		script.ScMessageDisplay( "ルナ", "luna_normal", "レミリアさん、何のご用でこちらへ？" );
		// レミリア
		script.ScMessageDisplay( "レミリア", "remilia_normal", "散歩していたら貴方達を見つけた。それだけよ" );
		// スター
		script.ScMessageDisplay( "スター", "star_normal", "う、運命的なものを感じますね！" );
		// レミリア
		script.ScMessageDisplay( "レミリア", "remilia_normal", "運命･･････そうね。そうかもしれない" );
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "？　私達を追い出すんじゃないの？" );
		// レミリア
		script.ScMessageDisplay( "レミリア", "remilia_normal", "そんな些末なことよりも、貴方達が見つけた新聞を見て思い出したのよ！" );
		// ルナ
		script.ScMessageDisplay( "ルナ", "luna_normal", "思い出した？" );
		
		// レミリア
		script.ScMessageDisplay( "レミリア", "remilia_normal", "その新聞に連載されている素晴らしい小説を、いつか出版して幻想郷全体に配布しよう！　っていう野望を思い出したの！" );
		
		script.ScPosition( 5, 4.5f, 1.5f );
		
		script.ScSe( "tm2_fadeout000" );
		script.ScMove( 5, 180, 5f, 4.5f, true );
		// 文
		script.ScMessageDisplay( "文", "aya_normal", "絶対にそんなことさせません！" );
		
		// スター
		script.ScMessageDisplay( "スター", "star_normal", "射命丸さん来たぁ！" );
		
		script.ScPosition( 4, 4.5f, 0.0f );
		
		script.ScSe( "tm2_footstep000" );
		script.ScMove( 4, 180, 2f, 1.5f, true );
		// 咲夜
		script.ScMessageDisplay( "咲夜", "sakuya_normal", "させませんと申されましても･･････" );
		
		// ScGraySet and ScGrayClear bracket a 0.5 ScTimeLine and a repositioning of slot 4 to
		// (0.7, 1.5), the same y that slot 5 was placed at.
		script.ScSe( "ta_fa_maho06" );
		script.ScGraySet();
		script.ScTimeLine( 0.5f );
		script.ScPosition( 4, 0.7f, 1.5f );
		script.ScGrayClear();
		
		script.ScSe( "ta_fa_maho06" );
		// 文
		script.ScMessageDisplay( "文", "aya_normal", "って、なんで邪魔するんですかメイドさん！" );
		// 咲夜
		script.ScMessageDisplay( "咲夜", "sakuya_normal", "お嬢様のご命令ですので" );
		// レミリア
		script.ScMessageDisplay( "レミリア", "remilia_normal", "さっそくパチュリーに頼んで、連載分をまとめて印刷する手はずを整えましょう！" );
		// ルナ
		script.ScMessageDisplay( "ルナ", "luna_normal", "あれ？　でも、燃やされちゃった分があったんじゃ？" );
		// レミリア
		script.ScMessageDisplay( "レミリア", "remilia_normal", "大丈夫。前もって写しておいたから" );
		// スター
		script.ScMessageDisplay( "スター", "star_normal", "用意周到ですね！" );
		// サニー
		script.ScMessageDisplay( "サニー", "sanny_normal", "そうと決まれば図書館にいきましょう！　私達も手伝いますから！" );
		// 文
		script.ScMessageDisplay( "文", "aya_normal", "や、やめてぇぇぇぇ！！" );
		
		script.ScSe( "ani_ge_dog_wan01" );
		// 咲夜
		script.ScMessageDisplay( "咲夜", "sakuya_normal", "犬に咬まれたと思って諦めて下さい" );
		
		script.ScCurtainClose( "fast" );
		
		// All six slots used in this scene are reset between a fast curtain close and a fast open,
		// before the closing SCCommentDisplay.
		script.Reset( 0 );
		script.Reset( 1 );
		script.Reset( 2 );
		script.Reset( 3 );
		script.Reset( 4 );
		script.Reset( 5 );
		
		script.ScCurtainOpen( "fast" );
		
		// The three integers come before the text. The capital C in SCCommentDisplay differs from
		// the other Sc calls.
		script.SCCommentDisplay( 200, 230, 160, "その後、豪華ドラマ蝋管付きで発売された射命丸文著の小説だったが、ドラマ蝋管（再生機無し）をつけたコスト高のおかげで価格が高く。幸か不幸かロクに売れなかったという。" );
		
		script.ScCurtainClose( "slow" );
		
		script.ScEnd();
	}
}
