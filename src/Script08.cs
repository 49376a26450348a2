/*
 * Plays the stage 8 branching dialogue scene through the AdvScript on the same GameObject. Start
 * runs the same stage check as the stage 7 scene, here against 8, and only on a match calls
 * ScriptStart and sets runFlg. ScriptStart opens on slot 0 alone, closes the curtain, calls
 * Reset(0) and brings in slots 1-3. It then ends with a three-way ScSelect whose labels 8-1, 8-2
 * and 8-3 each lead to a branch ending in ScCurtainClose and ScEnd. Slot 0 holds sanny faces, 1
 * luna, 2 star and 3 meirin.
 */
using UnityEngine;

/// <summary>
/// スクリプト8
/// 台詞と物語の表示
/// </summary>
public class Script08 : MonoBehaviour {
	/// <summary>
	/// Fetched in Start from this GameObject; every Sc call below goes through it.
	/// </summary>
	private AdvScript script = null;
	private int scriptStageNo = 8;
	
	/// <summary>
	/// For example, DebugNowStageNo -1 with GameData.StageNo 8 runs this scene. DebugNowStageNo 7
	/// returns early even when GameData.StageNo is 8.
	/// </summary>
	void Start () {
		script = transform.GetComponent<AdvScript>();
		// スクリプトを呼び出すステージかチェック
		if(script.DebugNowStageNo == -1) {
			if(GameData.StageNo != scriptStageNo) {
				return;
			}
		}
		else {
			if(script.DebugNowStageNo != scriptStageNo) {
				return;
			}
		}
		ScriptStart();
		// Set only once ScriptStart has made all of the scene's calls.
		script.runFlg = true;
	}
	
	/// <summary>
	/// シナリオを開始
	/// </summary>
	private void ScriptStart() {
		script.ScCurtainExistOn();
		
		// シナリオの要素
		script.ScBackground("bkKoumakan2");
		// The keys registered here are the strings later used by ScFaceChange and by the face
		// argument of ScMessageDisplay.
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
		script.ScFaceAdd("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd("luna_naki", "Luna/luna_naki");
		script.ScFaceAdd("star_normal", "Star/star_normal");
		script.ScFaceAdd("star_naki", "Star/star_naki");
		script.ScFaceAdd("meirin_normal", "Meirin/meirin_normal");
		script.ScFaceAdd("meirin_doya", "Meirin/meirin_doya");
		script.ScFaceAdd("meirin_naki", "Meirin/meirin_naki");
		script.ScFaceAdd("sanny_normal2", "Sanny/sanny_normal2");
		
		script.ScBgm("tw029");
		
		// 立ち位置と初期表情
		script.ScFaceChange(0, "sanny_normal", false);
		// Only slot 0 is set up before the first ScCurtainOpen, at position (0, 0).
		script.ScPosition(0, 0, 0);
		
		script.ScCurtainOpen("slow");
		script.ScMessageDisplay("サニー", "sanny_normal", "また二人とはぐれてしまったわ。全く、どこに行ったのやら。あ･･････");
		script.ScCurtainClose("fast");
		// Reset(0) comes between ScCurtainClose and ScCurtainOpen, before slots 1-3 get faces.
		// Slot 0 receives a new ScFaceChange only in branches 8-1 and 8-2.
		script.Reset(0);
		script.ScFaceChange(1, "luna_naki", false);
		script.ScFaceChange(2, "star_naki", false);
		script.ScFaceChange(3, "meirin_normal", false);
		script.ScPosition(1, 6, 0);
		script.ScPosition(2, 7.5f, 0);
		script.ScCurtainOpen("fast");
		
		script.ScSe("tm2_hit002");
		script.ScMove(1, 180, 2, 4, false);
		script.ScMove(2, 180, 2, 4, true);
		
		script.ScSe("tm2_hit002");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "ほら、二人ともきりきり歩きなさい！　屋敷の外に叩き出してやります！");
		// Slot 3 had its face set earlier but gets its position (5, 0) only here, after the first
		// pair of moves. It then moves together with slots 1 and 2, using 180, 2 and 3.
		script.ScPosition(3, 5, 0);
		script.ScMove(1, 180, 2, 3, false);
		script.ScMove(2, 180, 2, 3, false);
		script.ScMove(3, 180, 2, 3, true);
		
		script.ScMessageDisplay("スター", "star_naki", "うぅ、サニーがいれば姿を隠して逃げ切れたのに");
		script.ScMessageDisplay("ルナ", "luna_naki", "ちょっとはぐれたのが運の尽きだったわ");
		script.ScFaceChange(3, "meirin_doya", true);
		script.ScMessageDisplay("紅美鈴", "meirin_doya", "ふふん、妖精ごときが私から逃げ切れると思っているのが大間違いなのです！");
		script.ScMessageDisplay("サニー", "sanny_normal", "うーん･･････");
		
		// The labels 8-1, 8-2 and 8-3 are the strings passed to the ScLabel calls that open each
		// branch below.
		script.ScSelect("ここは隠れて近づこう", "8-1", "少し見物していようかな", "8-2", "かくなる上は……奇襲！", "8-3");
		
		// 「ここは隠れて近づこう」
		script.ScLabel("8-1");
		script.ScMessageDisplay("サニー", "sanny_normal", "ここは隠れて近づこう");
		script.ScFaceChange(0, "sanny_normal2", false);
		// In this branch slot 0 switches to sanny_normal2, is placed at (2, 3.0) and moved with
		// angle 270. Branch 8-2 repeats the pattern with (0.5, 3.0) and smaller values 1.5 and
		// 1.2.
		script.ScPosition(0, 2, 3.0f);
		script.ScMove(0, 270, 2.5f, 1.8f, true);
		script.ScMessageDisplay("サニー", "sanny_normal2", "さささ･･････");
		script.ScFaceChange(3, "meirin_normal", true);
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "この調子で残りの一匹も･･････ん？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "じー");
		script.ScMessageDisplay("サニー", "sanny_normal2", "･･････");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "ねぇ、貴方。遠目ならともかく、近くだと光の屈折で空間が歪んで見えちゃうの、気づいてる？");
		script.ScSe("se_maoudamashii_retro09");
		script.ScFaceChange(0, "sanny_normal", true);
		script.ScMessageDisplay("サニー", "sanny_normal", "ええっ！　ほんとっ！！");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "かかったな！　三匹目が出てくるとは好都合！　覚悟なさい！");
		script.ScMessageDisplay("サニー", "sanny_normal", "誰が覚悟なんてするもんかー！");
		script.ScSe("tm2_fadeout000");
		// Two of these four moves pass true: first slots 0 and 3 with one, then slots 1 and 2 with
		// the other.
		script.ScMove(0, 90, 3, 3, false);
		script.ScMove(3, 90, 3, 3, true);
		script.ScMove(1, 90, 3, 3, false);
		script.ScMove(2, 90, 3, 3, true);
		script.ScCurtainClose("slow");
		script.ScEnd();
		
		// 「少し見物していようかな」
		script.ScLabel("8-2");
		script.ScMessageDisplay("サニー", "sanny_normal", "少し見物していようかな");
		script.ScFaceChange(0, "sanny_normal2", false);
		script.ScPosition(0, 0.5f, 3.0f);
		script.ScMove(0, 270, 1.5f, 1.2f, true);
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "しかし、光の三妖精といっても薄情なものですね。今だに助けに来ないとは");
		script.ScFaceChange(1, "luna_normal", true);
		script.ScMessageDisplay("ルナ", "luna_normal", "サニーは絶対に私達を助けに来るもん！");
		script.ScFaceChange(2, "star_normal", true);
		script.ScMessageDisplay("スター", "star_normal", "そうよ！　あんたなんかじゃ気づくことすらできないわ！");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "ほぉー。そいつは楽しみです");
		script.ScMessageDisplay("ルナ", "luna_normal", "くぅぅぅ！");
		script.ScMessageDisplay("スター", "star_normal", "なんて余裕ッ！　･･････ん？");
		script.ScMessageDisplay("スター", "star_normal", "サニー！　サニー！！　そこにいるのね！　早く私達を助けて！");
		script.ScFaceChange(0, "sanny_normal", true);
		script.ScMessageDisplay("サニー", "sanny_normal", "って、せっかく隠れてるのに何で声かけるのよぉ！");
		script.ScSe("se_maoudamashii_retro09");
		script.ScMessageDisplay("ルナ", "luna_normal", "あ、出て来た");
		script.ScMessageDisplay("サニー", "sanny_normal", "あ･･････");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "･･････");
		script.ScMessageDisplay("サニー", "sanny_normal", "に、逃げる！");
		script.ScSe("tm2_fadeout000");
		// Slot 0 and slot 3 move separately here, each with its own ScSe and a true flag, with a
		// line between them.
		script.ScMove(0, 90, 3, 3, true);
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "あ、ま、待て－！");
		script.ScSe("tm2_fadeout000");
		script.ScMove(3, 90, 3, 7, true);
		script.ScMessageDisplay("ルナ", "luna_normal", "あ、助かった");
		script.ScMessageDisplay("スター", "star_normal", "サニーのおかげね");
		script.ScCurtainClose("slow");
		script.ScEnd();
		
		// 「かくなる上は……奇襲！」
		script.ScLabel("8-3");
		script.ScMessageDisplay("サニー", "sanny_normal", "かくなる上は･･････奇襲よ！");
		script.ScSe("mu_A5_03082");
		script.ScMessageDisplay("サニー", "sanny_normal", "サンシャインニードル！");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "さあ、こっちですよ！　･･････ん？");
		script.ScMessageDisplay("スター", "star_normal", "あれ、サニーのスペルカードだ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "って、このコース、私達にも直撃だよ！！");
		
		// After ScAttack, Reset is called on slots 1-3 before slot 0 moves to (-2.5, 0). Slots 1
		// and 2 are then placed at (0, 0) and (2, 0) before their faces are set again. Slot 3
		// returns only near the end, with meirin_naki at (2.5, 0).
		script.ScAttack();
		script.Reset(1);
		script.Reset(2);
		script.Reset(3);
		script.ScSe("pichu1");
		script.ScPosition(0, -2.5f, 0);
		script.ScMessageDisplay("サニー", "sanny_normal", "あら？　二人も巻き込んじゃった");
		script.ScMessageDisplay("サニー", "sanny_normal", "まあいっか！");
		script.ScPosition(1, 0, 0);
		script.ScPosition(2, 2, 0);
		script.ScMessageDisplay("ルナ", "luna_normal", "よくないわよ！");
		script.ScFaceChange(1, "luna_normal", true);
		script.ScFaceChange(2, "star_normal", true);
		script.ScMessageDisplay("スター", "star_normal", "･･････制裁が必要ね。それもかなり");
		script.ScMove(0, 180, 0.5f, 0.5f, true);
		script.ScMessageDisplay("サニー", "sanny_normal", "あ、えーと･･････");
		script.ScMessageDisplay("サニー", "sanny_normal", "二人とも、無事だったのね！");
		script.ScMessageDisplay("ルナ、スター", "s", "これが無事に見えるか－！！");
		script.ScMessageDisplay("サニー", "sanny_normal", "うわああ！");
		script.ScSe("tm2_fadeout000");
		// All three slots leave with the same 3.5 and 7.0 at angle 180, and only slot 2's call
		// passes true.
		script.ScMove(0, 180, 3.5f, 7.0f, false);
		script.ScMove(1, 180, 3.5f, 7.0f, false);
		script.ScMove(2, 180, 3.5f, 7.0f, true);
		script.ScFaceChange(3, "meirin_naki", false);
		script.ScPosition(3, 2.5f, 0);
		script.ScMessageDisplay("紅美鈴", "meirin_naki", "あの･･････私のこの扱いは･･････？　酷いです･･････");
		script.ScCurtainClose("slow");
		script.ScEnd();
	}
}
