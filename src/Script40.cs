/*
 * Plays the stage 40 tea scene through the AdvScript component on the same GameObject, gated by
 * the same stage check as the other scene scripts. The fairies use slots 0 to 2, remilia_normal
 * uses slot 3 and sakuya_normal uses slot 4. ScSelect then leads to the labels 40-1, 40-2 or 40-3,
 * all of which are issued in sequence within ScriptStart. Branches 40-2 and 40-3 close the curtain
 * and reset slots 3 and 4, then reposition the fairies and reopen the curtain for a short closing
 * exchange.
 */
using UnityEngine;

/// <summary>セリフ表示テスト</summary>
public class Script40 : MonoBehaviour {
	/// <summary>
	/// Must be fetched from this GameObject before ScriptStart issues any command through it.
	/// </summary>
	private AdvScript script;
	/// <summary>
	/// Compared with GameData.StageNo, or with DebugNowStageNo when that is not -1.
	/// </summary>
	private int scriptStageNo = 40;

	private void Start() {
		//必要なコンポーネントの取得
		script = transform.GetComponent<AdvScript>();
		
		// Example: with DebugNowStageNo at 39, this script returns even when GameData.StageNo is
		// 40. Only a debug value of 40, or -1 with StageNo 40, reaches ScriptStart.
		if (script.DebugNowStageNo == -1) {
			//通常時ステージ番号を参照して再生
			if (GameData.StageNo != scriptStageNo) {
				return;
			}
		} else {
			//デバッグ時ステージ番号を参照して再生
			if (script.DebugNowStageNo != scriptStageNo) {
				return;
			}
		}

		// All branches are issued before runFlg becomes true.
		ScriptStart();
		
		//再生開始
		script.runFlg = true;		
	}

	private void ScriptStart() {

		script.ScCurtainExistOn();

		script.ScBackground("bkKoumakan2");

		// The naki faces are used in 40-1 and star_smile in all three branches. Keys must be
		// registered here because the branches are issued later in the same method.
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
		script.ScFaceAdd("sanny_naki", "Sanny/sanny_naki");
		script.ScFaceAdd("sanny_yarare", "Sanny/sanny_yarare");
		script.ScFaceAdd("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd("luna_naki", "Luna/luna_naki");
		script.ScFaceAdd("luna_yarare", "Luna/luna_yarare");
		script.ScFaceAdd("star_normal", "Star/star_normal");
		script.ScFaceAdd("star_smile", "Star/star_smile");
		script.ScFaceAdd("sakuya_normal", "Sakuya/sakuya_normal");
		script.ScFaceAdd("remilia_normal", "Remilia/remilia_normal");
		
		//音楽
		script.ScBgm("tw029");
		
		// Slots 3 and 4 hold the two hosts. These slot numbers are what Reset targets in 40-2 and
		// 40-3.
		script.ScFaceChange(0, "sanny_normal", false);
		script.ScFaceChange(1, "luna_normal", false);
		script.ScFaceChange(2, "star_normal", false);
		script.ScFaceChange(3, "remilia_normal", false);
		script.ScFaceChange(4, "sakuya_normal", false);
		
		// Every neighbour is 1.2 apart: the fairies at 0, -1.2 and -2.4, and the hosts at 2 and
		// 3.2.
		script.ScPosition(0, 0f, 0f);
		script.ScPosition(1, -1.2f, 0f);
		script.ScPosition(2, -2.4f, 0f);
		script.ScPosition(3, 2f, 0f);
		script.ScPosition(4, 3.2f, 0f);
		
		//カーテンを開く
		script.ScCurtainOpen("slow");
		
		//メッセージウィンドウの表示
		script.ScMessageDisplay("レミリア", "remilia_normal", "ようこそ、私のお茶会へ");
		script.ScMessageDisplay("サニー", "sanny_normal", "あれ？　なんでここに？");
		script.ScMessageDisplay("ルナ", "luna_normal", "向かってた方向と違うわ");
		script.ScMessageDisplay("スター", "star_normal", "道を間違えたのかしら？");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "恐らくお茶の香りに導かれてやってきてしまったのですわ");
		script.ScMessageDisplay("三妖精", "", "（･･････嫌な予感）");
		script.ScMessageDisplay("レミリア", "remilia_normal", "せっかくだから、お茶を飲んでいきなさい");
		
		// The option texts pair with the labels below. A mismatched label string would not match
		// its ScLabel.
		script.ScSelect(
			"い、いただきます", "40-1",
			"え、遠慮しときます", "40-2",
			"えーと･･････", "40-3"
		);
		
		// This is a plain C# block after ScLabel, so its calls always run when ScriptStart runs.
		script.ScLabel("40-1");	{
			//メッセージウィンドウの表示
			script.ScMessageDisplay("サニー", "sanny_normal", "い、いただきます");
			script.ScMessageDisplay("ルナ", "luna_normal", "大丈夫かしら？");
			script.ScMessageDisplay("サニー", "sanny_normal", "香りは普通だから、信じるしかないわ");
			script.ScMessageDisplay("スター", "star_normal", "･･････");
			
			//SE
			script.ScSe("sei_ge_nomimono_sosogu09");
			
			script.ScTimeLine(3.5f);
			
			//メッセージウィンドウの表示
			script.ScMessageDisplay("咲夜", "sakuya_normal", "さあ、どうぞ");
			
			//SE
			script.ScSe("hito_ge_goku01");
			
			script.ScMessageDisplay("三妖精", "", "ごくごく");
			script.ScMessageDisplay("サニー", "sanny_normal", "かはっ･･･！");
			
			//SE
			script.ScSe("ta_ge_ice01");
			
			// Each fairy's face changes to naki right after the ice sound, first slot 0 here and
			// then slot 1.
			script.ScFaceChange(0, "sanny_naki", true);
			script.ScMessageDisplay("ルナ", "luna_normal", "ごふっ･･･！");
			
			//SE
			script.ScSe("ta_ge_ice01");
			
			script.ScFaceChange(1, "luna_naki", true);
			
			script.ScMessageDisplay("咲夜", "sakuya_normal", "やはりパチュリー様に頂いたキノコは効果抜群ですね");
			script.ScMessageDisplay("レミリア", "remilia_normal", "間違っても私に飲ませないでね");
			script.ScMessageDisplay("スター", "star_normal", "･･････");
			script.ScMessageDisplay("レミリア", "remilia_normal", "あら、貴方は何で大丈夫なのかしら？");
			
			// Slot 2 switches to star_smile. The later スター lines in every branch pass star_smile
			// as their face key.
			script.ScFaceChange(2, "star_smile", true);
			
			script.ScMessageDisplay("スター", "star_smile", "飲まなかったので");
			script.ScMessageDisplay("咲夜", "sakuya_normal", "まあ！　飲んだふりでしたか!");
			script.ScMessageDisplay("レミリア", "remilia_normal", "やるわね。その度胸に免じて見逃してあげるから。二人を連れて帰りなさい");
			script.ScMessageDisplay("スター", "star_smile", "あはは。失礼しました～");
			
			// A single short move on slot 2 with direction 0, before the three fairies leave
			// together.
			script.ScMove(2, 0, 2f, 0.1f, true);

			//SE
			script.ScSe("tm2_footstep000");
			// Three group moves are each followed by a 0.5 wait, and a larger group move with
			// fourth argument 4f comes after them.
			script.ScMove(0, 180, 2f, 0.5f, false);
			script.ScMove(1, 180, 2f, 0.5f, false);
			script.ScMove(2, 180, 2f, 0.5f, true);
			
			script.ScTimeLine(0.5f);
			
			script.ScMove(0, 180, 2f, 0.5f, false);
			script.ScMove(1, 180, 2f, 0.5f, false);
			script.ScMove(2, 180, 2f, 0.5f, true);
			
			script.ScTimeLine(0.5f);
			
			script.ScMove(0, 180, 2f, 0.5f, false);
			script.ScMove(1, 180, 2f, 0.5f, false);
			script.ScMove(2, 180, 2f, 0.5f, true);
			
			script.ScTimeLine(0.5f);
			
			script.ScMove(0, 180, 3f, 4f, false);
			script.ScMove(1, 180, 3f, 4f, false);
			script.ScMove(2, 180, 3f, 4f, true);
			
			//カーテンを閉じる
			script.ScCurtainClose("slow");
			
			script.ScEnd();
		}
		
		script.ScLabel("40-2");	{
			//メッセージウィンドウの表示
			script.ScMessageDisplay("サニー", "sanny_normal", "え、遠慮しときます");
			script.ScMessageDisplay("レミリア", "remilia_normal", "その心は？");
			script.ScMessageDisplay("サニー", "sanny_normal", "二度も同じ手には乗らないわ！");
			script.ScMessageDisplay("レミリア", "remilia_normal", "良くできました");
			script.ScMessageDisplay("咲夜", "sakuya_normal", "お帰り下さい");
			script.ScMessageDisplay("サニー", "sanny_normal", "え？");

			//SE
			script.ScSe("ta_fa_maho06");
			// For each fairy in turn: ScAttack2, then a move on that slot with 180 followed by one
			// with 0, using equal other arguments.
			script.ScAttack2();
			script.ScMove(0, 180, 3f, 1f, true);
			script.ScMove(0, 0, 3f, 1f, true);

			script.ScMessageDisplay("ルナ", "luna_normal", "うわわわわ！");
			
			//SE
			script.ScSe("ta_fa_maho06");
			script.ScAttack2();
			script.ScMove(1, 180, 3f, 1f, true);
			script.ScMove(1, 0, 3f, 1f, true);

			script.ScMessageDisplay("スター", "star_smile", "ちょっとちょっと危ないじゃない！");

			//SE
			script.ScSe("ta_fa_maho06");
			script.ScAttack2();
			script.ScMove(2, 180, 3f, 1f, true);
			script.ScMove(2, 0, 3f, 1f, true);

			//SE
			script.ScSe("tm2_fadeout000");
			script.ScMove(0, 180, 3f, 5f, false);
			script.ScMove(1, 180, 3f, 5f, false);
			script.ScMove(2, 180, 3f, 5f, true);
			
			
			//カーテンを閉じる
			script.ScCurtainClose("fast");
			
			// Slots 3 and 4 are reset while the curtain is closed, and slots 0 to 2 get new
			// positions before the fast reopen.
			script.Reset(3);
			script.Reset(4);
			
			// The new layout places slot 1 at 2, slot 0 at 0 and slot 2 at -2, so slot 1 moves to
			// the positive side.
			script.ScPosition(1, 2f, 0f);
			script.ScPosition(0, 0f, 0f);
			script.ScPosition(2, -2f, 0f);
			
			//背景画像読み込み
			script.ScBackground("bkKoumakan");
			
			//SE
			script.ScSe("sei_ge_door_big_cl03");
			
			// A 3-second wait with the door sound runs before the curtain reopens.
			script.ScTimeLine(3f);
			
			//カーテンを開く
			script.ScCurtainOpen("fast");
			
			script.ScMessageDisplay("サニー", "sanny_normal", "た、叩き出されてしまった･･･");
			script.ScMessageDisplay("ルナ", "luna_normal", "酷い目に遭わなかっただけ良かったんじゃない？");
			script.ScMessageDisplay("スター", "star_smile", "悪魔の気まぐれね");
			
			//カーテンを閉じる
			script.ScCurtainClose("slow");
			
			// Ends branch 40-2 before branch 40-3's label is issued.
			script.ScEnd();
		}
		
		script.ScLabel("40-3");	{
			//メッセージウィンドウの表示
			script.ScMessageDisplay("サニー", "sanny_normal", "えーと･･････");
			script.ScMessageDisplay("レミリア", "remilia_normal", "いいこと思いついた");
			script.ScMessageDisplay("ルナ", "luna_normal", "？　なんですか？");
			
			
			script.ScMessageDisplay("レミリア", "remilia_normal", "むしろ貴方達がお茶を淹れてみなさい");
			script.ScMessageDisplay("咲夜", "sakuya_normal", "4ステージくらい前に偉そうにしていましたし、ちょうど良いですね");
			script.ScMessageDisplay("レミリア", "remilia_normal", "自慢のお点前を披露して貰おうかしら");
			script.ScMessageDisplay("サニー", "sanny_normal", "え、えーと、あのー");
			script.ScMessageDisplay("ルナ", "luna_normal", "その、なんといいましょうかー");
			script.ScMessageDisplay("スター", "star_smile", "（あのメイドより上手に出来るわけがないし、万が一美味しく淹れることができても難癖つけられる気がするわ）");
			
			script.ScMessageDisplay("咲夜", "sakuya_normal", "どうしたのですか？");
			script.ScMessageDisplay("レミリア", "remilia_normal", "美味しいお茶を待っているのだけれど？");
			script.ScMessageDisplay("サニー", "sanny_normal", "な、なんといいますか。我々、膝に矢を受けてしまいまして");
			script.ScMessageDisplay("ルナ", "luna_normal", "お茶を淹れることができないのです");
			script.ScMessageDisplay("スター", "star_smile", "ちょ、二人とも。言うに事欠いてそんな言い訳");
			script.ScMessageDisplay("レミリア", "remilia_normal", "膝に矢を受けてしまったなら仕方ないわね");
			script.ScMessageDisplay("スター", "star_smile", "！？");
			script.ScMessageDisplay("咲夜", "sakuya_normal", "そうですわね。残念です");
			script.ScMessageDisplay("スター", "star_smile", "！！？？");
			
			//SE
			script.ScSe("tm2_fadeout000");
			script.ScMove(0, 180, 3f, 4.5f, false);
			script.ScMove(1, 180, 3f, 4.5f, false);
			script.ScMove(2, 180, 3f, 4.5f, true);
			
			//カーテンを閉じる
			script.ScCurtainClose("fast");
			
			// This repeats the reset and reposition from 40-2, without the background swap or the
			// door sound.
			script.Reset(3);
			script.Reset(4);
			
			script.ScPosition(1, 2f, 0f);
			script.ScPosition(0, 0f, 0f);
			script.ScPosition(2, -2f, 0f);
			
			//カーテンを開く
			script.ScCurtainOpen("fast");
			
			script.ScMessageDisplay("サニー", "sanny_normal", "･･････ふぅ、危ないところだったわ");
			script.ScMessageDisplay("ルナ", "luna_normal", "助かったわね");
			script.ScMessageDisplay("スター", "star_smile", "え？　え？？　どういうこと？？");
			
			//カーテンを閉じる
			script.ScCurtainClose("slow");
			
			// Final ScEnd, so branch 40-3 is the last part of the sequence.
			script.ScEnd();
		}
	}
}
