/*
 * Builds the stage-29 scenario on the AdvScript component of the same GameObject: Start checks the
 * stage number, ScriptStart issues the scene's commands in order, and only then is runFlg set.
 * ScriptStart registers face keys, places character slots, plays an opening exchange and offers
 * three choices whose labels "29-1", "29-2" and "29-3" each open a branch closed by ScCurtainClose
 * and ScEnd. Slot numbers keep one character throughout: 0 Sanny, 1 Luna, 2 Star, 3 Sakuya, 4
 * Remilia.
 */
using UnityEngine;

public class Script29 : MonoBehaviour
{
	// 読み込みスクリプト参照.
	private AdvScript script;

	// ステージ管理番号.
	private int scriptStageNo = 29;

	// Use this for initialization
	void Start ()
	{
		// 読み込みスクリプトを紐付け.
		script = transform.GetComponent<AdvScript>();

		// ここから.
		if(script.DebugNowStageNo == -1) {
			// When DebugNowStageNo is -1, the shared GameData.StageNo decides: 29 lets this
			// component go on, and any other value returns before ScriptStart, leaving runFlg
			// untouched.
			if(GameData.StageNo != scriptStageNo) {
				return;
			}
		}
		else {
			// Any other DebugNowStageNo decides alone: with 30 this component returns even if
			// GameData.StageNo is 29, while Script30, which runs the same check against 30,
			// proceeds.
			if(script.DebugNowStageNo != scriptStageNo){
				return;
			}
		}
		// ステージ開始時スクリプト.
		ScriptStart();
		// シナリオ開始.
		script.runFlg = true;
	}

	// シナリオスタート処理.
	void ScriptStart ()
	{
		// Setup runs curtain, background, face keys, BGM, initial faces and positions, and only
		// then ScCurtainOpen.
		script.ScCurtainExistOn ();

		// 背景の設定.
		script.ScBackground ("bkKoumakan2");


		// 表情登録.
		// 一人目
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
		// Every face key used later in this file is among these nine registrations, and the
		// "_yarare" keys appear only in the endings of branches 29-1 and 29-3.
		script.ScFaceAdd("sanny_yarare", "Sanny/sanny_yarare");
		
		// 二人目
		script.ScFaceAdd("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd("luna_yarare", "Luna/luna_yarare");
		
		// 三人目
		script.ScFaceAdd("star_normal", "Star/star_normal");
		script.ScFaceAdd("star_yarare", "Star/star_yarare");
		
		// 咲夜さん
		script.ScFaceAdd("sakuya_normal", "Sakuya/sakuya_normal");
		script.ScFaceAdd("sakuya_smile", "Sakuya/sakuya_smile");
		
		// レミリアさん
		script.ScFaceAdd("remilia_normal", "Remilia/remilia_normal");
				
		/// BGMの変更.
		script.ScBgm ("tw029");
		
		// 表情の初期設定.
		script.ScFaceChange (0, "sanny_normal", false);
		// Slot 3 gets its face now but its first ScPosition only inside a branch; slot 4 gets both
		// only in branch 29-2.
		script.ScFaceChange (1, "luna_normal", false);
		script.ScFaceChange (2, "star_normal", false);
		script.ScFaceChange (3, "sakuya_normal", false);
		
		// 移動後座標.
		script.ScPosition (0, 0.2f, 0f);
		// The three fairies stand 1.2 apart on x: 0.2, -1.0 and -2.2.
		script.ScPosition (1, -1.0f, 0f);
		script.ScPosition (2, -2.2f, 0f);

		// カーテンオープン.
		script.ScCurtainOpen ("slow");
		
		// メッセージの表示.
		script.ScMessageDisplay ("ルナ", "luna_normal", "げ、この部屋は！");
		// Each line passes the speaker name shown, a face key registered above and the text.
		script.ScMessageDisplay ("サニー", "sanny_normal", "どうしたのルナ？");
		script.ScMessageDisplay ("スター", "star_normal", "何の部屋？");
		script.ScSe ("ta_ta_iwaugoku01");
		script.ScMessageDisplay ("ルナ", "luna_normal", "レミリア・スカーレットって書いてある･･････");
		script.ScMessageDisplay ("スター", "star_normal", "それって、吸血鬼の部屋を見つけたってこと！？");
		script.ScMessageDisplay ("サニー", "sanny_normal", "ふふ、私達もついに来る所に来たわね･･････");
		script.ScMessageDisplay ("ルナ", "luna_normal", "どうするのサニー？");
		
		/*- 選択肢 -*/
		script.ScSelect ("ちょっと中を見てみよう", "29-1", "危ないからやめておこう", "29-2", "よ、よし逃げ･･････", "29-3");
		
		/*- ルート -*/
		// ステージ進行不可.
		script.ScLabel ("29-1");
		// ScSelect pairs each choice text with a label, so the first choice names "29-1"; the
		// strings in ScSelect and ScLabel have to be identical.
		script.ScMessageDisplay ("サニー", "sanny_normal", "ちょっと中を見てみよう！");
		script.ScMessageDisplay ("ルナ", "luna_normal", "でも、危険かもよ？");
		script.ScMessageDisplay ("スター", "star_normal", "でも、気になるわ");
		script.ScMessageDisplay ("サニー", "sanny_normal", "ちょっとドアを開けて中を覗くくらいなら大丈夫");
		script.ScSe ("sei_ge_door_big_op03");
		// This 3f is the largest ScTimeLine value in this file and follows the door sound.
		script.ScTimeLine (3f);
		
		// 咲夜さん登場.
		script.ScPosition (3, 3.0f, 0f);
		script.ScSe ("se_maoudamashii_retro09");
		
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "何をしているのですか");
		script.ScMessageDisplay ("三妖精", "", "ひぃっ！！！");
		script.ScMessageDisplay ("スター", "star_normal", "ま、まるで気づかなかった");
		script.ScMessageDisplay ("サニー", "sanny_normal", "どこから来たの");
		script.ScMessageDisplay ("ルナ", "luna_normal", "に、逃げっ･････");
		
		// 攻撃.
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "お嬢様の部屋に侵入しようとは見上げた度胸です。褒美を差し上げましょう");
		script.ScMessageDisplay ("サニー", "sanny_normal", "いえ、いりま･･････");
		
		script.ScSe ("mu_A5_03082");
		script.ScAttack();
		script.ScSe ("pichu1");
		
		// The defeat faces pass true, while the initial face calls in setup pass false.
		script.ScFaceChange (0, "sanny_yarare", true);
		script.ScFaceChange (1, "luna_yarare", true);
		script.ScFaceChange (2, "star_yarare", true);

		script.ScTimeLine (1.0f);

		script.ScCurtainClose("slow");
		script.ScEnd ();
		
		script.ScLabel ("29-2");
		script.ScMessageDisplay ("サニー", "sanny_normal", "危ないからやめておこう");
		script.ScMessageDisplay ("ルナ", "luna_normal", "そうよね。命は惜しむ物よね");
		script.ScMessageDisplay ("スター", "star_normal", "その通り");
		
		// レミリア登場.
		script.ScFaceChange (4, "remilia_normal", false);
		// Slot 4 is placed at x 4.5 before its ScMove; 180 is the second argument of every ScMove
		// in this file.
		script.ScPosition (4, 4.5f, 0f);
		script.ScSe ("tm2_fadeout000");
		script.ScMove (4, 180, 5.5f, 2.5f, true);
		
		script.ScMessageDisplay ("レミリア", "remilia_normal", "良い心がけね");
		script.ScMessageDisplay ("三妖精", "", "ひっ！");
		script.ScMessageDisplay ("レミリア", "remilia_normal", "貴方達、良い判断をしたわ。もし勝手に入っていたら咲夜に言って瓶詰めにしていたところよ");
		script.ScMessageDisplay ("サニー", "sanny_normal", "そ、そうでしたか･･････");
		script.ScMessageDisplay ("スター", "star_normal", "瓶詰め･･････");
		script.ScMessageDisplay ("ルナ", "luna_normal", "それで、私達は？");
		
		// 咲夜さん登場.
		script.ScMessageDisplay ("レミリア", "remilia_normal", "ふふ、見逃してあげてもいいけど、条件があるわ");
		script.ScMessageDisplay ("三妖精", "", "条件？");
		script.ScMessageDisplay ("レミリア", "remilia_normal", "これから私と一緒にお茶会に来なさい");
		script.ScMessageDisplay ("サニー", "sanny_normal", "？　それくらいなら喜んで");
		script.ScMessageDisplay ("ルナ", "luna_normal", "きっとお菓子もあるわね！");
		script.ScMessageDisplay ("スター", "star_normal", "楽しみだわ！");
		
		// Sakuya starts from the same x 4.5 as Remilia, but with 2f and 1.3f instead of 5.5f and
		// 2.5f.
		script.ScPosition (3, 4.5f, 0f);
		script.ScSe ("tm2_footstep000");
		script.ScMove (3, 180, 2f, 1.3f, true);
		
		script.ScMessageDisplay ("レミリア", "remilia_normal", "咲夜、今日はこの妖精さん達にもお茶を振る舞って差し上げなさい");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "まあまあ、それはそれは。今日は特別なお茶が手に入ったのです。存分に堪能なさってください");
		script.ScMessageDisplay ("サニー", "sanny_normal", "特別なお茶？");
		script.ScMessageDisplay ("スター", "star_normal", "きっと幻想郷でも珍しいものよ");
		script.ScMessageDisplay ("ルナ", "luna_normal", "では、有り難く");

				
		script.ScMessageDisplay ("三妖精", "", "いただきまーす！");
		
		script.ScSe ("ta_ge_ice01");
		script.ScMessageDisplay ("三妖精", "", "････････････");
		script.ScMessageDisplay ("レミリア", "remilia_normal", "･･････咲夜");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "はい？");
		script.ScMessageDisplay ("レミリア", "remilia_normal", "妖精達が口をつけた瞬間に動かなかくなったんだけど。何のお茶なのかしら？");
		// The slot switches to sakuya_smile before the line that names that key, so the shown face
		// and the message's face key agree.
		script.ScFaceChange (3, "sakuya_smile", true);
		script.ScMessageDisplay ("咲夜", "sakuya_smile", "企業秘密です");
		script.ScCurtainClose("slow");
		script.ScEnd ();
		
		
		// Sound, ScAttack2 and defeat face repeat once per fairy in slot order 0, 2, 1, each
		// before that fairy's reaction line.
		script.ScLabel ("29-3");
		script.ScMessageDisplay ("サニー", "sanny_normal", "よ、よし逃げ･･････");
		
		script.ScSe ("tm2_bom004");
		script.ScAttack2();
		script.ScFaceChange (0, "sanny_yarare", true);
		script.ScMessageDisplay ("スター", "star_normal", "サニ－！　どうしたの！");
		script.ScSe ("tm2_bom004");
		script.ScAttack2();
		script.ScFaceChange (2, "star_yarare", true);
		script.ScMessageDisplay ("スター", "star_yarare", "あぐっ");
		script.ScMessageDisplay ("ルナ", "luna_normal", "え！？　え！？　二人ともどうし");
		script.ScSe ("tm2_bom004");
		script.ScAttack2();
		script.ScFaceChange (1, "luna_yarare", true);
		script.ScMessageDisplay ("ルナ", "luna_yarare", "かはっ");
		
		// 咲夜さん登場.
		script.ScPosition (3, 4.5f, 0f);
		script.ScSe ("tm2_fadeout000");
		script.ScMove (3, 180, 2.5f, 1.3f, true);
		
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "お嬢様の部屋の前でちょうどいい素材が手に入りました");
		
		// シーン変更.
		script.ScCurtainClose("fast");
		
		// 表情の初期設定.
		script.ScFaceChange (0, "sanny_normal", false);
		// The faces return to normal while the curtain is closed "fast", so the scene after
		// ScCurtainOpen starts from the opening faces.
		script.ScFaceChange (1, "luna_normal", false);
		script.ScFaceChange (2, "star_normal", false);
		
		script.ScCurtainOpen("fast");
		
		script.ScMessageDisplay ("サニー", "sanny_normal", "う、うーん。あれ、ここは？");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "お目覚めですか？");
		script.ScMessageDisplay ("サニー", "sanny_normal", "あ、あんたは紅魔館の地獄メイド！");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "誰が地獄ですか、誰が");
		
		script.ScMessageDisplay ("ルナ", "luna_normal", "うーん･･････");
		script.ScMessageDisplay ("スター", "star_normal", "･･････");
		script.ScMessageDisplay ("サニー", "sanny_normal", "ルナとスターまで捕まえて、何をする気！");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "趣味と実益を兼ねて、お茶を飲んで頂こうかと");
		script.ScMessageDisplay ("サニー", "sanny_normal", "お茶を飲むだけで何で縛り上げるのよ！　あと趣味と実益って何よ！");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "あら、存外真っ当な突っ込みをするのですね");
		script.ScMessageDisplay ("サニー", "sanny_normal", "こ、答えなさいよ！！");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "うふふ。さあ、美味しいお茶ですよ～");
		script.ScSe ("tm2_footstep000");
		// Sakuya's approach is split into four ScMove calls with 1.5f, the last with 0.4f instead
		// of 0.5f, with 0.5 pauses between the later ones.
		script.ScMove (3, 180, 1.5f, 0.5f, true);
		script.ScMessageDisplay ("サニー", "sanny_normal", "く、来るなぁぁぁ！");
		script.ScMove (3, 180, 1.5f, 0.5f, true);
		script.ScTimeLine (0.5f);
		script.ScMove (3, 180, 1.5f, 0.5f, true);
		script.ScTimeLine (0.5f);
		script.ScMove (3, 180, 1.5f, 0.4f, true);

		script.ScSe ("hito_ge_goku01");
		script.ScTimeLine (1.5f);
		script.ScSe ("pichu1");
		// The ending matches 29-1: pichu1, all three defeat faces, a 1.0 pause, then slow
		// ScCurtainClose and ScEnd.
		script.ScFaceChange (0, "sanny_yarare", true);
		script.ScFaceChange (1, "luna_yarare", true);
		script.ScFaceChange (2, "star_yarare", true);

		script.ScTimeLine (1.0f);

		script.ScCurtainClose("slow");
		script.ScEnd ();

	}
}
