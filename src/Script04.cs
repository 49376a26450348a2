/*
 * Plays the stage 4 dialogue scene through the AdvScript component on the same object, with the
 * same stage gate and runFlg handoff as the other scene classes. ScriptStart registers a larger
 * face set, runs the opening, and offers a three-way choice. Branch 4-1 calls Reset on slots 2 and
 * 1. Branch 4-2 regroups the trio behind a fast curtain with the normal2 faces and brings in slot
 * 3. Branch 4-3 uses slot 4 and switches the BGM.
 */
using UnityEngine;

public class Script04 : MonoBehaviour
{
	private AdvScript script;
	/// <summary>
	/// Fixed at 4; the scene proceeds only when the debug stage, or GameData.StageNo when the debug
	/// value is -1, equals 4.
	/// </summary>
	private int scriptStageNo = 4;
	
	/// <summary>
	/// Same gate as the other scenes: a mismatch returns early, leaving runFlg false and no
	/// commands issued.
	/// </summary>
	private void Start ()
	{
		//AdvScriptの呼び出し
		script = this.transform.GetComponent<AdvScript> ();
		
		//シーンのステージナンバーとスクリプトのステージナンバーを照合して処理が開始されるか決める
		//シーンのステージナンバーが-1ならデバッグステージセレクトからｗシーンに入ったものとして処理を続ける
		if (script.DebugNowStageNo == -1) {
			
			if (GameData.StageNo != scriptStageNo) {
				return;
			}
			
		} else {
			
			if (script.DebugNowStageNo != scriptStageNo) {
				return;
			}
		}
		
		//スクリプトを呼ぶ
		ScriptStart ();
		// Reached only after every command below has been issued.
		script.runFlg = true;	//これをtrueにすることでシーン上のスクリプトが動き始める
		
	}
	
	/// <summary>
	/// Issues the full command series. Slots 3 and 4 are not set up in the opening and only appear
	/// in branches 4-2 and 4-3 respectively.
	/// </summary>
	private void ScriptStart ()
	{
		script.ScCurtainExistOn ();
		script.ScBackground ("bkKoumakan2");
		
		// Sixteen face keys are registered. The normal2 variants are used only while the trio is
		// regrouped in branch 4-2, and franfre maps to faceFrandre for slot 4.
		script.ScFaceAdd ("sanny_normal", "Sanny/sanny_normal");
		script.ScFaceAdd ("sanny_smile", "Sanny/sanny_smile");
		script.ScFaceAdd ("sanny_naki", "Sanny/sanny_naki");
		script.ScFaceAdd ("sanny_doya", "Sanny/sanny_doya");
		script.ScFaceAdd ("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd ("luna_smile", "Luna/luna_smile");
		script.ScFaceAdd ("luna_naki", "Luna/luna_naki");
		script.ScFaceAdd ("star_normal", "Star/star_normal");
		script.ScFaceAdd ("star_smile", "Star/star_smile");
		script.ScFaceAdd ("star_naki", "Star/star_naki");
		script.ScFaceAdd ("meirin_normal", "Meirin/meirin_normal");
		script.ScFaceAdd ("meirin_naki", "Meirin/meirin_naki");
		script.ScFaceAdd ("franfre", "faceFrandre");
		script.ScFaceAdd ("sanny_normal2", "Sanny/sanny_normal2");
		script.ScFaceAdd ("luna_normal2", "Luna/luna_normal2");
		script.ScFaceAdd ("star_normal2", "Star/star_normal2");
		
		script.ScBgm ("tw029");
		
		//初期表情
		script.ScFaceChange (0, "sanny_normal", false);
		// Only slots 0 to 2 get faces at setup.
		script.ScFaceChange (1, "luna_normal", false);
		script.ScFaceChange (2, "star_normal", false);

		//初期立位置
		script.ScPosition (0, 0, 0);
		// Slots 1 and 2 start at -6 and -8, away from slot 0 at 0, and are brought in by the moves
		// after Luna's first line.
		script.ScPosition (1, -6, 0);
		script.ScPosition (2, -8, 0);
		
		//スクリプト記入開始
		script.ScCurtainOpen ("slow");
		script.ScMessageDisplay ("サニー", "sanny_normal", "しかし、広い屋敷ねぇ･･････。掃除とか大変じゃないのかしら");
		script.ScMessageDisplay ("サニー", "sanny_normal", "あれ？　ルナとスターは？　はぐれたのかな？");

		script.ScMessageDisplay ("ルナ", "luna_normal", "サニー！　サニー！");
		script.ScSe ("tm2_fadeout000");
		// This group passes 0 as its second argument, unlike the 180 and 90 used elsewhere. Only
		// the final call passes true.
		script.ScMove (0, 0, 1, 2, false);
		script.ScMove (1, 0, 3, 6, false);
		script.ScMove (2, 0, 3, 6, true);
		script.ScMessageDisplay ("サニー", "sanny_normal", "あ、いた。二人とも、どこ行ってたのよ！");

		script.ScMessageDisplay ("スター", "star_normal", "すぐそこが厨房になってて、妖精メイド達が料理を作っていたの。");
		// Faces change right before the lines that name them, so portraits and speakers stay in
		// step.
		script.ScFaceChange (1, "luna_smile", true);
		script.ScFaceChange (2, "star_smile", true);
		script.ScMessageDisplay ("ルナ", "luna_smile", "それを二人で少し頂いて来たってわけ");
		script.ScFaceChange (0, "sanny_smile", true);
		script.ScMessageDisplay ("サニー", "sanny_smile", "へぇ、凄いじゃない。で、その鍋には何が入ってるの？");
		script.ScMessageDisplay ("ルナ", "luna_smile", "カレー");
		script.ScFaceChange (0, "sanny_normal", true);
		script.ScMessageDisplay ("サニー", "sanny_normal", "カレー？　良い臭いだけど、何かどろっとしてるわね。");
		script.ScFaceChange (2, "star_normal", true);
		script.ScMessageDisplay ("スター", "star_normal", "見た目は悪いけど、臭いはいいでしょ？　外の世界の食べ物らしいわ");
		script.ScFaceChange (1, "luna_normal", true);
		script.ScMessageDisplay ("サニー", "sanny_smile", "外の世界の食べ物があるなんて、流石吸血鬼の屋敷ね！");
		script.ScFaceChange (0, "sanny_normal", true);
		// Choice texts map to labels 4-1, 4-2 and 4-3.
		script.ScSelect ("じゃあ、食べちゃいましょう", "4-1",
		                "ちょっとここに置いて様子を見ましょう", "4-2",
		                "？　なんか物音が？", "4-3");
		
		//じゃあ、たべちゃいましょう
		script.ScLabel ("4-1");
		script.ScFaceChange (0, "sanny_smile", true);
		script.ScMessageDisplay ("サニー", "sanny_smile", "じゃあ食べちゃいましょ！　食器も一緒に頂いて来てるみたいだし！");
		script.ScFaceChange (2, "star_smile", true);
		script.ScMessageDisplay ("スター", "star_smile", "ふふふ、良い仕事したでしょ");
		script.ScFaceChange (1, "luna_smile", true);
		script.ScMessageDisplay ("ルナ", "luna_smile", "では、いただきまーす！");

		script.ScSe ("ani_fa_kaibutu_b01");
		script.ScFaceChange (0, "sanny_naki", true);
		script.ScMessageDisplay ("サニー", "sanny_naki", "･･････ふぐっ！！");
		script.ScFaceChange (1, "luna_naki", true);
		script.ScMessageDisplay ("ルナ", "luna_naki", "･･････がっ！！");
		script.ScFaceChange (2, "star_naki", true);
		script.ScMessageDisplay ("スター", "star_naki", "･････････････");

		script.ScMessageDisplay ("サニー", "sanny_naki", "か、辛い！　何よこれ本当に食べ物なの！");
		script.ScMessageDisplay ("ルナ", "luna_naki", "水！　水！");
		script.ScMessageDisplay ("スター", "star_naki", "か、辛いというより痛い……。何か変な汗出て来た……ぐふっ");
		// Reset takes the same slot index as ScFaceChange: 2 here, then 1, and 3 in branch 4-2,
		// each right after that character's last line before a pichu1 sound.
		script.Reset (2);
		script.ScSe ("pichu1");
		script.ScMessageDisplay ("サニー", "sanny_naki", "ああ！　スターが倒れた！　早く水を！");
		script.ScMessageDisplay ("ルナ", "luna_naki", "ちゅ、厨房に行かないと･･････水･･････がくり");
		script.Reset (1);
		script.ScSe ("pichu1");
		// Two sound cues in a row: pichu1 for Luna's Reset, then the sound that goes with Sanny's
		// move.
		script.ScSe ("tm2_fadeout000");
		script.ScMove (0, 180, 2, 1, true);
		script.ScMessageDisplay ("サニー", "sanny_naki", "ル、ルナ－！");

		// Ends branch 4-1 before the 4-2 label.
		script.ScCurtainClose ("slow");
		script.ScEnd ();

		//ちょっとここに置いて様子を見ましょう	
		script.ScLabel ("4-2");	
		script.ScMessageDisplay ("サニー", "sanny_normal", "ちょっとここに置いて様子をみましょう");
		script.ScMessageDisplay ("ルナ", "luna_normal", "何でそんなわけのわからないことを？");
		script.ScMessageDisplay ("スター", "star_normal", "せっかくだから食べようよ");
		script.ScMessageDisplay ("サニー", "sanny_normal", "いいから、ここに置いて隠れるの");

		// The trio is repositioned with a third argument of 1.5 and given normal2 faces while the
		// curtain is shut, then revealed by the fast open.
		script.ScCurtainClose ("fast");
		script.ScPosition (0, 0, 1.5f);
		script.ScPosition (1, -1.2f, 1.5f);
		script.ScPosition (2, -2.4f, 1.5f);
		// These use false, like the setup calls, because they happen behind the curtain.
		script.ScFaceChange (0,"sanny_normal2",false);
		script.ScFaceChange (1,"luna_normal2",false);
		script.ScFaceChange (2,"star_normal2",false);
		script.ScCurtainOpen ("fast");
		script.ScMessageDisplay ("", "", "････････････");

		// Slot 3 is given its face before being placed at 6 and moved in.
		script.ScFaceChange (3, "meirin_normal", false);
		script.ScPosition (3, 6, 0);
		script.ScSe ("tm2_fadeout000");
		script.ScMove (3, 180, 2, 4, true);
		script.ScMessageDisplay ("紅美鈴", "meirin_normal", "くそっ、あの妖精達は一体どこにいった！　ん？");
		script.ScMessageDisplay ("サニー", "sanny_normal2", "（きた！）");
		script.ScMessageDisplay ("紅美鈴", "meirin_normal", "こ、この香り！　カレー！");
		script.ScMessageDisplay ("ルナ", "luna_normal2", "（ふむ。私達を追ってる門番が来るのを狙ってたのね）");
		script.ScMessageDisplay ("スター", "star_normal2", "（でも、何のために？）");
		script.ScSe ("tm2_fadeout000");
		// A second move with 2.5 and 2 follows the entrance move of 2 and 4.
		script.ScMove (3, 180, 2.5f, 2, true);
		script.ScMessageDisplay ("紅美鈴", "meirin_normal", "しかしもまだ熱々のカレー！　いつも配給されるのは冷め切ったカレーばかりの私には至上の喜びです！");
		script.ScMessageDisplay ("紅美鈴", "meirin_normal", "･･････いただきます！");
		script.ScMessageDisplay ("サニー", "sanny_normal2", "（食べた！）");
		script.ScMessageDisplay ("紅美鈴", "meirin_normal", "････････････");
		script.ScMessageDisplay ("ルナ", "luna_normal2", "？");
		script.ScMessageDisplay ("スター", "star_normal2", "？");
		script.ScSe ("ani_fa_kaibutu_b01");
		script.ScFaceChange (3, "meirin_naki", true);
		script.ScMessageDisplay ("紅美鈴", "meirin_naki", "か、からっ･･････");
		script.Reset (3);
		script.ScSe ("pichu1");
		script.ScMessageDisplay ("スター", "star_normal2", "あ、倒れた");
		script.ScMessageDisplay ("ルナ", "luna_normal2", "どんだけ辛かったのよ");

		// Restores the regular faces for slots 0 to 2 without the true flag, then changes slot 0
		// to sanny_doya with true for the next line.
		script.ScFaceChange (0, "sanny_normal", false);
		script.ScFaceChange (1, "luna_normal", false);
		script.ScFaceChange (2, "star_normal", false);
		script.ScFaceChange (0, "sanny_doya", true);
		script.ScMessageDisplay ("サニー", "sanny_doya", "やはりね。このカレーは私達をはめる罠だったのよ。そうでなければ簡単に盗めるわけがないわ");

		script.ScMessageDisplay ("スター", "star_normal", "流石ねサニー！");
		script.ScFaceChange (0, "sanny_normal", true);
		script.ScMessageDisplay ("サニー", "sanny_normal", "（ま、全部あてずっぽだったんだけどね）");
		

		script.ScCurtainClose ("slow");
		script.ScEnd ();

		//なんか物音が？
		script.ScLabel ("4-3");
		script.ScMessageDisplay ("サニー", "sanny_normal", "？　なんか物音が？");
		script.ScMessageDisplay ("ルナ", "luna_normal", "ッ！　何か来る！");
		script.ScMessageDisplay ("スター", "star_normal", "隠れよう！");
		// Slot 4 is placed and given its face before the BGM switch and the moves.
		script.ScPosition (4, 6, 0);
		script.ScFaceChange (4, "franfre", false);
		// Only branch 4-3 changes the BGM away from tw029.
		script.ScBgm ("owen");
		script.ScSe ("tm2_fadeout000");
		script.ScMove (0, 180, 2.0f, 2.6f, false);
		script.ScMove (1, 180, 2, 1.8f, false);
		script.ScMove (2, 180, 2, 1, true);
		script.ScMove (4, 180, 5, 5.2f, true);

		script.ScMessageDisplay ("フラン", "franfre", "カレェェェェェ！");
		script.ScMessageDisplay ("三妖精", "", "ひっ！");
		script.ScMessageDisplay ("フラン", "franfre", "ウメェェェェェェ！");

		script.ScSe ("tm2_fadeout000");
		script.ScMove (4, 0, 5, 5.2f, true);
		script.ScMessageDisplay ("三妖精", "", "････････････");
		script.ScMessageDisplay ("サニー", "sanny_normal", "行っちゃった･･････");
		script.ScMessageDisplay ("ルナ", "luna_normal", "しかもカレーを食べながら");
		script.ScMessageDisplay ("スター", "star_normal", "紅魔館･･････恐ろしい所ね･･････");

		// End of branch 4-3 and of the scene.
		script.ScCurtainClose ("slow");
		script.ScEnd ();
	}
	
}
