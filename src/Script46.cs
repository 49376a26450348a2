/*
 * Drives a three-way branching scene through the AdvScript component on the same GameObject. Start
 * lets it run only for stage 46; ScriptStart then issues the whole script in one straight pass,
 * and runFlg is set afterwards. The shared opening switches between two groups of slots by closing
 * the curtain, resetting one group and placing the other. ScSelect then points at the 46-1, 46-2
 * and 46-3 labels, and each of their sections ends with ScEnd. Face keys registered up front,
 * slots 0 to 5 and the background name are the state these calls share.
 */
using UnityEngine;

public class Script46 : MonoBehaviour {
	
	//スクリプトで使用
	private AdvScript script;
	
	/// <summary>
	/// Stage this component belongs to; compared in Start with the debug override or with
	/// GameData.StageNo.
	/// </summary>
	private int scriptStageNo = 46;
	
	/// <summary>
	/// If no AdvScript is on this GameObject, GetComponent yields null and the DebugNowStageNo read
	/// below throws.
	/// </summary>
	void Start () {
		//スクリプトで使うメソッドがあるので取得しておく
		script = transform.GetComponent<AdvScript> ();
		
		//Debug
		if(script.DebugNowStageNo == -1){
			// Override -1 defers to the game: GameData.StageNo 46 goes on to ScriptStart, and any
			// other value returns with nothing issued.
			if(GameData.StageNo != scriptStageNo){
				return;
			}
		} else if(script.DebugNowStageNo != scriptStageNo){
			// A set override decides alone: 46 runs this scene even if GameData.StageNo is 12, and
			// 45 stops it even when GameData.StageNo is 46.
			return;
		}
		
		//開始
		ScriptStart ();
		script.runFlg = true;
	}

	/// <summary>
	/// Runs top to bottom without branching; the sections after ScSelect and after each ScEnd are
	/// all issued in this one call.
	/// </summary>
	private void ScriptStart(){
		//ここにスクリプトを書く
		script.ScCurtainExistOn ();
		script.ScBackground ("bkKoumakan2");
		
		//顔グラ登録
		script.ScFaceAdd ("sanny_normal",		"Sanny/sanny_normal");
		script.ScFaceAdd ("luna_normal",		"Luna/luna_normal");
		script.ScFaceAdd ("star_normal",		"Star/star_normal");
		script.ScFaceAdd ("sakuya_normal",		"Sakuya/sakuya_normal");
		// The smiling key is used only in the 46-3 section, where slot 3 switches to it and later
		// lines from that speaker pass it.
		script.ScFaceAdd ("sakuya_smile",		"Sakuya/sakuya_smile");
		script.ScFaceAdd ("aya_normal",			"Aya/aya_normal");
		script.ScFaceAdd ("patchouli_normal",	"Patchouli/patchouli_normal");

		//BGM
		script.ScBgm("tw029");
		
		//スロット位置に顔グラを設定する。
		script.ScFaceChange(0, "sanny_normal", false);
		script.ScFaceChange(1, "luna_normal", false);
		script.ScFaceChange(2, "star_normal", false);
		script.ScFaceChange(3, "sakuya_normal", false);
		script.ScFaceChange(4, "patchouli_normal", false);
		
		//三妖精の位置初期化
		script.ScPosition(0, 0.0f, 0.0f);
		script.ScPosition(1, -1.2f, 0.0f);
		script.ScPosition(2, -2.4f, 0.0f);
		
		//カーテンオープン
		script.ScCurtainOpen("slow");
		
		// 三妖精の会話
		script.ScMessageDisplay("スター", "star_normal", "二人とも、この先の部屋に誰かいるわ");
		script.ScMessageDisplay("ルナ", "luna_normal", "ほんと！？");
		script.ScMessageDisplay("サニー", "sanny_normal", "ちょっと覗いてみましょうか");
		
		// The fast curtain covers the swap from the trio to slots 3 and 4: slots 0 to 2 are reset
		// and the other two are placed at x 2 and 0 before it reopens, and the reverse swap
		// follows the next dialogue.
		script.ScCurtainClose("fast");
		
		script.Reset(0);
		script.Reset(1);
		script.Reset(2);
		
		// 咲夜とパチュリー登場
		script.ScPosition(3,2f,0.0f);
		script.ScPosition(4,0f,0.0f);
		
		script.ScCurtainOpen("fast");
		
		script.ScMessageDisplay("咲夜","sakuya_normal","どうですかパチュリー様。香霖堂で買ったのですが、使い方がわからなくて");
		script.ScMessageDisplay("パチュリー","patchouli_normal","あの店主は使えるんだか使えないんだかわからないわね……");
		script.ScMessageDisplay("咲夜","sakuya_normal","映像を映す道具らしいのですが");
		script.ScMessageDisplay("パチュリー","patchouli_normal","らしいわね");
		
		script.ScCurtainClose("fast");
		
		script.Reset(3);
		script.Reset(4);
		
		script.ScPosition(0, 0.0f, 0.0f);
		script.ScPosition(1, -1.2f, 0.0f);
		script.ScPosition(2, -2.4f, 0.0f);
		
		script.ScCurtainOpen("fast");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "映像を映す道具？");
		script.ScMessageDisplay("スター", "star_normal", "ちょっと面白そうね！");
		script.ScMessageDisplay("ルナ", "luna_normal", "でも使えない見たいよ？");
		script.ScMessageDisplay("サニー", "sanny_normal", "面白い形してるし、欲しいかも");
		
		// Each option text is paired with a label string that reappears in one ScLabel call below,
		// so both places must change together.
		script.ScSelect("よし、貰っていこう！", "46-1", 
						"･･････もうちょっと様子見しよう", "46-2",
						"こ、このフィルムは･･････漆黒の堕天狗の映像！？", "46-3");
		
		// 貰ってく！
		script.ScLabel("46-1");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "よし、貰っていこう！");
		script.ScMessageDisplay("ルナ", "luna_normal", "え、でも壊れてるんでしょ？");
		script.ScMessageDisplay("スター", "star_normal", "インテリアにいいじゃない");
		script.ScMessageDisplay("ルナ", "luna_normal", "邪魔だと思うけど･･････");
		
		// Slots 3 and 4 start 1.2 apart at x 5.7 and 4.5 and get identical move arguments; only
		// the second call passes true.
		script.ScPosition(4, 4.5f, 0.0f);
		script.ScPosition(3, 5.7f, 0.0f);
		script.ScSe("tm2_footstep000");
		script.ScMove(4, 180, 1.0f,  2.5f ,false);
		script.ScMove(3, 180, 1.0f,  2.5f ,true);
		
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "お、いいタイミングで最適な人材もとい･･････妖精材を発見");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "見つかったっ！　にげ･･･");

		script.ScMessageDisplay("パチュリー", "patchouli_normal", "咲夜");

		script.ScMessageDisplay("咲夜", "sakuya_normal", "はい");

		script.ScMessageDisplay("ルナ", "luna_normal", "あ、これは捕まるパターン･･････");

		script.ScCurtainClose("fast");
		
		// All five slots are reset and then placed again, with slots 3 and 4 at x 2 and 3.2 beside
		// the trio for the rest of this branch.
		script.Reset(0);
		script.Reset(1);
		script.Reset(2);
		script.Reset(3);
		script.Reset(4);
		
		script.ScPosition(0, 0.0f, 0.0f);
		script.ScPosition(1, -1.2f, 0.0f);
		script.ScPosition(2, -2.4f, 0.0f);
		script.ScPosition(3, 2f, 0.0f);
		script.ScPosition(4, 3.2f, 0.0f);
		
		script.ScCurtainOpen("fast");
		
		script.ScSe("meka_ge_eisya01");
		script.ScMessageDisplay("サニー", "sanny_normal", "これでいいですかー");
		
		script.ScMessageDisplay("咲夜", "sakuya_normal", "凄い。本当に光を通すと映像が映るのですね");
		
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "手回し式なのと音が出ないのが難点だけど、物珍しさが勝つから良いわね");

		script.ScMessageDisplay("咲夜", "sakuya_normal", "幸い、手回しの労働力も今確保できましたし、お嬢様を呼んで参ります");

		script.ScMessageDisplay("スター、ルナ", "", "あのー、これ終わったら無事に返してくれるんですか～？");

		script.ScMessageDisplay("パチュリー", "patchouli_normal", "貴方達の働き次第ね");

		script.ScMessageDisplay("三妖精", "", "そんな～");
		
		script.ScCurtainClose("slow");
		script.ScEnd();
		
		// ２．でもまだ使いこなせないわね･･･
		script.ScLabel("46-2");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "･･････もうちょっと様子見しよう。使い方くらいわからないと");
		script.ScMessageDisplay("ルナ", "luna_normal", "説明書は読んでおかないとね");
		script.ScMessageDisplay("スター、ルナ", "", "そうね");
		
		script.ScCurtainClose("fast");
		
		script.Reset(0);
		script.Reset(1);
		script.Reset(2);
		
		// Slots 3 and 4 take the opposite x values to the 46-1 layout: slot 3 at 3.2 and slot 4 at
		// 2.0.
		script.ScPosition(3, 3.2f, 0.0f);
		script.ScPosition(4, 2.0f, 0.0f);
		
		script.ScCurtainOpen("fast");

		script.ScMessageDisplay("咲夜", "sakuya_normal", "･･････どうですか？");

		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･････駄目ね、私の魔法だと加減が効かなくて壊してしまうかも");
		 
		script.ScMessageDisplay("咲夜", "sakuya_normal", "そうですか。お嬢様の退屈を紛らわせるかと思ったのですが");
		 
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "レミィには悪いけど、お披露目は無しね");
		 
		script.ScMessageDisplay("咲夜", "sakuya_normal", "では、せめて私のコレクションに加えておきましょう");
		 
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･･････相変わらず、変わったものが好きなのね");
		 
		script.ScMessageDisplay("咲夜", "sakuya_normal", "趣味ですから");
		 
		script.ScSe("tm2_footstep000");
		// These moves pass 0 where the entrance moves in the other two branches pass 180.
		script.ScMove(4, 0, 1.0f,  2.5f ,false);
		script.ScMove(3, 0, 1.0f,  2.5f ,true);
		script.ScCurtainClose("fast");

		script.ScPosition(0, 0.0f, 0.0f);
		script.ScPosition(1, -1.2f, 0.0f);
		script.ScPosition(2, -2.4f, 0.0f);
		script.ScCurtainOpen("fast");
		
		script.ScMessageDisplay("ルナ", "luna_normal", "あ、道具を持って行っちゃった･･･");
		
		script.ScMessageDisplay("スター", "star_normal", "あのメイドから奪い取るのは多分無理ね");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "むぅ～。残念だわ");
		
		script.ScMessageDisplay("ルナ", "luna_normal", "まあまあ、次に行きましょう");

		script.ScMessageDisplay("スター", "star_normal", "そうよ、メイドに捕まらずに済んで良かったじゃない");

		script.ScCurtainClose("slow");
		script.ScEnd();


		// ３．こ、このフィルムは･･･漆黒の○天狗！？
		script.ScLabel("46-3");
		script.ScSe("muci_fan_10");
		script.ScMessageDisplay("サニー", "sanny_normal", "こ、このフィルムは！　天狗の小説の映像！？");
		script.ScMessageDisplay("ルナ", "luna_normal", "な、なんですって！");
		script.ScMessageDisplay("スター", "star_normal", "すでにそんなものが作られていたなんて･･････");

		script.ScPosition(3, 5.7f, 0.0f);
		script.ScPosition(4, 4.5f, 0.0f);
		script.ScSe("tm2_footstep000");
		script.ScMove(4, 180, 1.0f,  2.5f ,false);
		script.ScMove(3, 180, 1.0f,  2.5f ,true);
		
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "どうやら、見つけてしまったようね");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "しまった！　見つかった！");
		 
		script.ScMessageDisplay("咲夜", "sakuya_normal", "それだけ騒いでいれば見つかって当然よ");
		 
		script.ScMessageDisplay("ルナ", "luna_normal", "うかつだったわ");
		 
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "でも、今回は見逃してあげる");
		 
		script.ScMessageDisplay("スター", "star_normal", "ほんとに！");
		 
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "ただし、そこの光を操る妖精がこれの上映に協力してくれるならだけど");

		script.ScMessageDisplay("サニー", "sanny_normal", "そんなのおやすいご用よ");

		script.ScCurtainClose("fast");
		script.Reset(0);
		script.Reset(1);
		script.Reset(2);
		script.Reset(3);
		script.Reset(4);
		
		// Slot 5 is filled only here, and the background switches to bkKoumakan for this
		// interlude; after the next close, slot 5 is reset, the earlier layout is rebuilt and
		// bkKoumakan2 is restored before the curtain reopens.
		script.ScFaceChange(5, "aya_normal", false);
		script.ScPosition(5, 0.0f, 0.0f);
		script.ScBackground ("bkKoumakan");

		script.ScCurtainOpen("fast");
		
		script.ScMessageDisplay("文", "aya_normal", "はっ！　また私の恥ずかしい過去が赤裸々に語られている予感がする！？");
		
		script.ScMessageDisplay("文", "aya_normal", "そうはさせませんよー！");
			
		script.ScCurtainClose("fast");
		script.Reset(5);
		script.ScPosition(0, 0.0f, 0.0f);
		script.ScPosition(1, -1.2f, 0.0f);
		script.ScPosition(2, -2.4f, 0.0f);
		script.ScPosition(3, 3.2f, 0.0f);
		script.ScPosition(4, 2.0f, 0.0f);
		script.ScBackground ("bkKoumakan2");
		script.ScCurtainOpen("fast");
		
		script.ScSe("meka_ge_eisya01");
		script.ScMessageDisplay("ルナ", "luna_normal", "その時、私の右腕が漆黒に光り輝き、雲霞の如く押し寄せる敵をなぎ払った！　ずしゃー");
		
		script.ScMessageDisplay("スター", "star_normal", "なん･･････だと･･････。まさか、その段階まで使いこなしていたのか･･････");
		
		script.ScMessageDisplay("サニー", "sanny_normal", "いいぞいいぞー！");
		
		script.ScSe("tm2_fadeout000");
		// Slot 5 is placed again after its reset, this time at 4.5, 1.5, and its single move call
		// passes true.
		script.ScPosition(5, 4.5f, 1.5f);
		script.ScMove(5, 180, 6f, 2.5f, true);
		
		script.ScMessageDisplay("文", "aya_normal", "ろ、朗読！　どういう催しですか！？");
		
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "サイレント映画だから声は自前なのよ");
		
		script.ScMessageDisplay("文", "aya_normal", "はっ、あんなところに映像が！？　上映中止！　中止ですよこんなの！");
		
		// Unlike every other ScFaceChange in this file, this one passes true, on a slot already
		// showing a face; the following lines from this speaker use the smiling key.
		script.ScFaceChange(3, "sakuya_smile", true);
		script.ScMessageDisplay("咲夜", "sakuya_smile", "それはいけません。せっかく皆で楽しんでいるのですから");
		
		// ScGraySet and ScGrayClear bracket the jump of slot 3 to 1.5, 1.5 and a ScTimeLine of 1;
		// the two later ScTimeLine calls add 1.0 and 5.5, for 7.5 in all, each after its own
		// sound.
		script.ScSe("ta_fa_maho06");
		script.ScGraySet();
		
		script.ScPosition(3, 1.5f, 1.5f);
		script.ScTimeLine(1f);
		script.ScGrayClear();
		   
		script.ScSe("ta_fa_maho06");
		script.ScTimeLine(1.0f);
		
		script.ScSe("sei_ge_himo_musubu01");
		script.ScTimeLine(5.5f);
		
		script.ScMessageDisplay("文", "aya_normal", "ちょ、縛らないでください！　私は当然の権利を主張しているのであってむぐぐぐぐぐ");
		
		
		// Slot 3 returns from the 1.5, 1.5 spot to x 3.3, close to but not equal to the 3.2 it
		// held before.
		script.ScPosition(3, 3.3f, 0.0f);
		
		script.ScMessageDisplay("咲夜", "sakuya_smile", "さ、静かになりましたー。続きをどうぞ");
		
		
		
		script.ScMessageDisplay("三妖精", "", "はーい");
		
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "助かるわ、咲夜。");
		
		script.ScMessageDisplay("咲夜", "sakuya_smile", "お嬢様のちょうど良い娯楽になりそうですから");
		
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "主君思いね");
		
		script.ScMessageDisplay("咲夜", "sakuya_smile", "もちろんです");
		
		// Seven alternating moves on slot 5, each passing true: the four with 180 pass 0.05, 0.1,
		// 0.1 and 0.05, and the three with 0 pass 0.1 each, so the values given with 180 and with
		// 0 both add up to 0.3.
		script.ScMove(5, 180, 0.5f,  0.05f, true);
		script.ScMove(5,   0, 0.5f,  0.1f , true);
		script.ScMove(5, 180, 0.5f,  0.1f , true);
		script.ScMove(5,   0, 0.5f,  0.1f , true);
		script.ScMove(5, 180, 0.5f,  0.1f , true);
		script.ScMove(5,   0, 0.5f,  0.1f , true);
		script.ScMove(5, 180, 0.5f,  0.05f, true);
		
		script.ScMessageDisplay("文", "aya_normal", "むぐぐぐぐぐぐー！！");
				
		script.ScCurtainClose("slow");
		script.ScEnd();
	}
}
