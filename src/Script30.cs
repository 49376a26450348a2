/*
 * Builds the stage-30 scenario on the AdvScript component of the same GameObject, with the same
 * stage check as stage 29: ScriptStart issues every command in order, then runFlg is set. Setup
 * registers twelve face keys, among them a "normal2" variant for each fairy and one for Meirin,
 * places the fairies far left and moves them in, then offers three choices. Branch "30-1" changes
 * scene twice and calls Reset on slots, "30-2" brings Meirin into slot 4, and "30-3" switches
 * Sakuya's face before ScAttack2. Each branch closes with ScCurtainClose and ScEnd.
 */
using UnityEngine;


public class Script30 : MonoBehaviour
{
	// 読み込みスクリプト参照.
	private AdvScript script;
	
	// ステージ管理番号.
	private int scriptStageNo = 30;
	
	// Use this for initialization
	void Start ()
	{
		// 読み込みスクリプトを紐付け.
		script = transform.GetComponent<AdvScript>();

		// ここから.
		if(script.DebugNowStageNo == -1) {
			// With DebugNowStageNo at -1, GameData.StageNo must equal 30 for this scene to be
			// built; otherwise Start returns and runFlg stays as it was.
			if(GameData.StageNo != scriptStageNo) {
				return;
			}
		}
		else {
			// A DebugNowStageNo other than -1 decides alone, so a debug value of 30 builds this
			// scene whatever GameData.StageNo holds.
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
		// Setup order matches stage 29, and the BGM key "tw029" is the same one stage 29 uses.
		script.ScCurtainExistOn ();

		// 背景の設定.
		script.ScBackground ("bkKoumakan2");

		// 表情登録.
		// 一人目
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
		script.ScFaceAdd("sanny_yarare", "Sanny/sanny_yarare");
		
		// 二人目
		script.ScFaceAdd("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd("luna_yarare", "Luna/luna_yarare");
		
		// 三人目
		script.ScFaceAdd("star_normal", "Star/star_normal");
		script.ScFaceAdd("star_yarare", "Star/star_yarare");
		
		// 咲夜さん
		script.ScFaceAdd("sakuya_normal", "Sakuya/sakuya_normal");
		script.ScFaceAdd("sakuya_gekido", "Sakuya/sakuya_gekido");

		// 美鈴
		script.ScFaceAdd("meirin_normal", "Meirin/meirin_normal");
		// The normal2 keys sit in the same per-character folders and are used only in branch 30-2,
		// once the fairies hide.
		script.ScFaceAdd("sanny_normal2", "Sanny/sanny_normal2");
		script.ScFaceAdd("luna_normal2", "Luna/luna_normal2");
		script.ScFaceAdd("star_normal2", "Star/star_normal2");

		/// BGMの変更.
		script.ScBgm ("tw029");
		
		// 表情の初期設定.
		script.ScFaceChange (0, "sanny_normal", false);
		// Slot 3 gets Sakuya's face now but is placed only when she appears, after the fairies
		// have moved in.
		script.ScFaceChange (1, "luna_normal", false);
		script.ScFaceChange (2, "star_normal", false);
		script.ScFaceChange (3, "sakuya_normal", false);
		
		// 移動後座標.
		script.ScPosition (0, -4.5f, 0f);
		// Slots 0 to 2 start at -4.5, -5.7 and -6.9, 1.2 apart as in stage 29 but further left.
		script.ScPosition (1, -5.7f, 0f);
		script.ScPosition (2, -6.9f, 0f);
		
		// カーテンオープン.
		script.ScCurtainOpen ("slow");
		
		script.ScSe ("tm2_footstep000");
		// All three fairies get identical values here, and in every group of three fairy moves in
		// this file slots 0 and 1 pass false and slot 2 passes true.
		script.ScMove (0, 0, 2f, 3.7f, false);
		script.ScMove (1, 0, 2f, 3.7f, false);
		script.ScMove (2, 0, 2f, 3.7f, true);
		
		// メッセージの表示.
		script.ScMessageDisplay ("サニー", "sanny_normal", "なんか見たことの無い部屋に来たわね");
		script.ScMessageDisplay ("ルナ", "luna_normal", "サニー！　大変よ！");
		script.ScMessageDisplay ("サニー", "sanny_normal", "どうしたの！");
		script.ScMessageDisplay ("スター", "star_normal", "ワインがいっぱいあるわ！");
		script.ScMessageDisplay ("サニー", "sanny_normal", "ほんと！");
		
		script.ScSe ("tm2_footstep000");
		// The second move repeats the group with 1.8f in place of 3.7f.
		script.ScMove (0, 0, 2f, 1.8f, false);
		script.ScMove (1, 0, 2f, 1.8f, false);
		script.ScMove (2, 0, 2f, 1.8f, true);
		
		script.ScMessageDisplay ("サニー", "sanny_normal", "ほんとだ！　いっぱいある！");
		script.ScMessageDisplay ("ルナ", "luna_normal", "やっぱり珍しいものなのかな？");
		script.ScMessageDisplay ("スター", "star_normal", "さあ？　正直、価値はわからないから");
		
		// 咲夜さん登場.
		script.ScSe ("tm2_fadeout000");
		// The sound comes before Sakuya's ScPosition at x 3.0, the reverse of stage 29's order.
		script.ScPosition (3, 3.0f, 0f);
		
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "勿論、ここにあるのは貴重なものですよ");
		script.ScMessageDisplay ("三妖精", "", "うわああ！");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "まあまあ、落ち着いてください。");
		script.ScMessageDisplay ("三妖精", "", "こ、攻撃しないの？");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "（無視）ここにあるのはフィロキセラ禍によって外の世界では手に入らなくなってしまったワインなどが保管されています");
		
		script.ScMessageDisplay ("サニー", "sanny_normal", "そ、それは凄く貴重そうですね");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "ええ、この上なく貴重です。開けられなくて幸いでした");
		script.ScMessageDisplay ("ルナ", "luna_normal", "な、なんか変な感じね");
		script.ScMessageDisplay ("スター", "star_normal", "そ、そうね");
		script.ScMessageDisplay ("サニー", "sanny_normal", "･･････");
		
		/*- 選択肢 -*/
		script.ScSelect ("一本貰っていこう", "30-1", "うーん。どうしよう･･････", "30-2", "貴方、本当に咲夜さん？", "30-3");
		
				
		/*-　ルート　-*/
		// 一本貰っていこう.
		script.ScLabel ("30-1");
		
		// The first choice names "30-1"; the brackets mark whispering in the text only, with no
		// different call.
		script.ScMessageDisplay ("サニー", "sanny_normal", "（一本貰っていこう）");
		script.ScMessageDisplay ("ルナ", "luna_normal", "（！？　危険よ。このメイドから逃げ切った試しなんて無いじゃない）");
		script.ScMessageDisplay ("スター", "star_normal", "（でもこのワイン、どんな味がするのかしら）");

		script.ScMessageDisplay ("サニー", "sanny_normal", "（一か八かよ。このままじゃどうせ捕まるし）");
		script.ScMessageDisplay ("ルナ", "luna_normal", "（そうね･･････）");
		script.ScMessageDisplay ("スター", "star_normal", "（やりましょう）");
		script.ScMessageDisplay ("サニー", "sanny_normal", "い、一本頂いていきまーす！");
		
		script.ScSe ("sei_ge_okasi_box_op01");
		script.ScTimeLine (1.5f);
		
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "あ、それはっ！");
		script.ScMessageDisplay ("スター", "star_normal", "逃げるのよ！");
		script.ScMessageDisplay ("ルナ", "luna_normal", "逃げる！");
		
		script.ScSe ("tm2_fadeout000");
		// The escape switches the second argument from 0 to 180, the value every ScMove of
		// Sakuya's slot 3 uses.
		script.ScMove (0, 180, 3f, 6f, false);
		script.ScMove (1, 180, 3f, 6f, false);
		script.ScMove (2, 180, 3f, 6f, true);
		
		//　キャラ退場.
		script.ScCurtainClose ("fast");
		// Reset(3) and the new positions come between the fast close and the fast open; the
		// fairies are re-placed at Luna 2, Sanny 0, Star -2, so Sanny now stands in the middle.
		script.Reset(3);
		
		script.ScPosition (1, 2f, 0f);
		script.ScPosition (0, 0f, 0f);
		script.ScPosition (2, -2f, 0f);
		
		script.ScCurtainOpen("fast");
		
		script.ScMessageDisplay ("サニー", "sanny_normal", "はあ、はあ。お、追ってこなかった？");
		script.ScMessageDisplay ("スター", "star_normal", "そうみたいね");
		script.ScMessageDisplay ("ルナ", "luna_normal", "下手に攻撃してワインが割れるのを警戒したのかしら");
		script.ScMessageDisplay ("スター", "star_normal", "それよりサニー、無事盗めたんだから開けてみましょうよ！");
		script.ScMessageDisplay ("サニー", "sanny_normal", "そうね！　……えーと、今回手に入れたのは……『ビネガー』っていうワインよ！");
		
		script.ScMessageDisplay ("ルナ", "luna_normal", "どんな味がするのかしら！");
		// The same two sounds with pauses of 5.5 and 4.0 appear again in branch 30-2 when Meirin
		// opens a bottle.
		script.ScSe ("sei_ge_waikoruku_op01");
		script.ScTimeLine (5.5f);
		script.ScSe ("sei_ge_wis02");
		script.ScTimeLine (4.0f);
		script.ScMessageDisplay ("サニー", "sanny_normal", "飲めばわかるわ！　いっただっきまーす！");
		script.ScSe ("hito_ge_goku01");
		
		script.ScCurtainClose("fast");
		script.ScSe ("pichu1");
		
		// 表情を戻す.
		script.Reset(0);
		// Reset runs for slots 1 and 2 after slot 0, all while the curtain is closed, and slot 3
		// is then placed at x 0 for Sakuya's closing line.
		script.Reset(1);
		script.Reset(2);
		
		script.ScPosition (3, 0f, 0f);
		
		script.ScTimeLine (1f);
		script.ScCurtainOpen("fast");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "あら？　妖精の悲鳴かしら？　ちゃんとここにあるのはワイン『など』と言いましたのに");
		
		script.ScCurtainClose ("slow");
		script.ScEnd ();
		
		
		// 「うーん。どうしよう･･････」.
		script.ScLabel ("30-2");
		
		// Branch 30-2 is the only part of this file that uses slot 4.
		script.ScMessageDisplay ("サニー", "sanny_normal", "うーん。どうしよう･･････");
		
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "さ、ここで暴れられては困りますから、外に行きなさい");
		script.ScMessageDisplay ("ルナ", "luna_normal", "どうする？");
		script.ScMessageDisplay ("サニー", "sanny_normal", "大人しく外に出ましょう");
		script.ScMessageDisplay ("スター", "star_normal", "そうね･･････");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "従順なのは良いことですよ");
		script.ScMessageDisplay ("スター", "star_normal", "あ、誰かここに来ますよ？");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "誰か？");
		script.ScMessageDisplay ("サニー", "sanny_normal", "隠れて様子を見ましょう！");
		script.ScSe ("ta_ta_suraido05");
		
		// 三妖精の表情変える.
		script.ScFaceChange (0, "sanny_normal2", true);
		// The fairies swap to normal2 with true, while Meirin's first face in slot 4 is set with
		// false, like the initial faces in setup.
		script.ScFaceChange (1, "luna_normal2", true);
		script.ScFaceChange (2, "star_normal2", true);
		script.ScFaceChange (4, "meirin_normal", false);
		
		// Meirin enters from x -4.5 with second argument 0, the value the fairies used to come in.
		script.ScPosition (4, -4.5f, 0f);
		script.ScSe ("tm2_footstep000");
		script.ScMove (4, 0, 1.5f, 1.5f, true);
		
		script.ScMessageDisplay ("紅美鈴", "meirin_normal", "ふんふんふーん");
		script.ScMessageDisplay ("紅美鈴", "meirin_normal", "･･････よし、誰もいませんね");
		script.ScMessageDisplay ("サニー", "sanny_normal", "（門番？）");
		script.ScMessageDisplay ("紅美鈴", "meirin_normal", "ふふふ、ここのお酒をちびちびやるのが過酷な労働に耐える秘訣ってやつですね");
		script.ScMessageDisplay ("紅美鈴", "meirin_normal", "さて、今日はどれにしようかな～");
		script.ScSe ("sei_ge_waikoruku_op01");
		script.ScTimeLine (5.5f);
		script.ScSe ("sei_ge_wis02");
		script.ScTimeLine (4.0f);
		script.ScSe ("hito_ge_goku01");
		
		script.ScMessageDisplay ("ルナ", "luna_normal2", "（あ、お酒飲み始めた）");
		script.ScMessageDisplay ("スター", "star_normal2", "（手慣れた感じね）");
		
		script.ScSe ("ta_ta_iwaugoku01");
		// The face changes before the line that names sakuya_gekido and stays on slot 3 for the
		// rest of this branch.
		script.ScFaceChange (3, "sakuya_gekido", true);
		script.ScMessageDisplay ("咲夜", "sakuya_gekido", "･･････");
		script.ScMove (3, 180, 1.5f, 0.5f, true);
		
		script.ScMessageDisplay ("サニー", "sanny_normal2", "やばい、メイドが本気で怒ってる");
		// Luna and Star speak with the normal2 faces that slots 1 and 2 still show.
		script.ScMessageDisplay ("ルナ", "luna_normal2", "そっと逃げましょう");
		script.ScMessageDisplay ("スター", "star_normal2", "ルナ。音消してね");
		
		// Second argument 90 is used by no other ScMove in this file; Sakuya's slot 3 then moves
		// again with 180.
		script.ScMove (0, 90, 1.5f, 3f, false);
		script.ScMove (1, 90, 1.5f, 3f, false);
		script.ScMove (2, 90, 1.5f, 3f, true);
		script.ScMove (3, 180, 1.5f, 1.5f, true);
		
		script.ScMessageDisplay ("咲夜", "sakuya_gekido", "紅美鈴、何をやっているのかしら？");
		script.ScMessageDisplay ("紅美鈴", "meirin_normal", "え？　･･････う、うわあああああ！");
		
		// Unlike the other endings, pichu1 and the 1f pause come after ScCurtainClose, just before
		// ScEnd.
		script.ScCurtainClose("slow");
		script.ScSe ("pichu1");
		script.ScTimeLine (1f);
		script.ScEnd ();
		
		// 貴方、本当に咲夜さん？.
		script.ScLabel ("30-3");
		
		// The third choice leads here; Sakuya keeps sakuya_normal until the switch to
		// sakuya_gekido below.
		script.ScMessageDisplay ("サニー", "sanny_normal", "貴方、本当に咲夜さん？");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "何か問題でも？");
		script.ScMessageDisplay ("ルナ", "luna_normal", "いや、これまでにないくらいまともに受け答えしてくれるから");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "私だってお屋敷の自慢の一品を紹介したくなることくらい御座いますから");
		script.ScMessageDisplay ("スター", "star_normal", "でも、いつも怒ってるし");
		script.ScMessageDisplay ("咲夜", "sakuya_normal", "あなた方が悪戯するからです");
		script.ScMessageDisplay ("ルナ", "luna_normal", "PADネタでいじられてるし");
		
		script.ScFaceChange (3, "sakuya_gekido", true);
		script.ScMessageDisplay ("咲夜", "sakuya_gekido", "それはHARDモードだけです");
		script.ScMessageDisplay ("サニー", "sanny_normal", "えーと、えーと。機嫌の良い咲夜さん");
		script.ScMessageDisplay ("咲夜", "sakuya_gekido", "現在進行形で悪くなっていますが、何か？");
		script.ScMessageDisplay ("サニー", "sanny_normal", "レズなの？");
		script.ScMessageDisplay ("咲夜", "sakuya_gekido", "くたばれ");
		
		// The ending follows stage 29-3: tm2_bom004 with ScAttack2, then pichu1 and the three
		// yarare faces, whose keys are registered in setup but used only here.
		script.ScSe ("tm2_bom004");
		script.ScAttack2();
		script.ScSe ("pichu1");
		
		script.ScFaceChange (0, "sanny_yarare", true);
		script.ScFaceChange (1, "luna_yarare", true);
		script.ScFaceChange (2, "star_yarare", true);
		
		script.ScTimeLine (1.0f);
		
		script.ScCurtainClose("slow");
		script.ScEnd ();
	}
}
