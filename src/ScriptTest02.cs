/*
 * Plays a test scene for stage 2 that ends in a three-way choice. Start registers four faces,
 * places three of them, and plays an entrance and a dialogue. ScSelect then offers choices, each
 * paired with a label name, and ScLabel marks where a branch begins. Each labelled branch below
 * ends with its own ScEnd.
 */
using UnityEngine;

public class ScriptTest02 : MonoBehaviour {
	AdvScript script;
	bool debugNowStageNo;
	int scriptStageNo = 2;

	// Use this for initialization
	void Start () {
		script = transform.GetComponent<AdvScript>();

		// Unlike Script51, the stage check applies only when DebugNowStageNo is -1; any other
		// debug value plays this scene, whatever that value is.
		if(script.DebugNowStageNo == -1 && GameData.StageNo != scriptStageNo){
			return;
		}
		ScriptStart();
		script.runFlg = true;
	}

	void ScriptStart () {
		// These keys point at resource names without a folder, unlike the Folder/name paths used
		// in Script51.
		script.ScFaceAdd("sannyNML","faceSanny");
		script.ScFaceAdd("lunaNML","faceLuna");
		script.ScFaceAdd("starNML","faceStar");
		script.ScFaceAdd("koakumaNML","faceKoakuma");
		script.ScBgm("tw029");
		
		script.ScFaceChange(0, "sannyNML", false);
		script.ScFaceChange(1, "lunaNML", false);
		script.ScFaceChange(2, "starNML", false);
		script.ScFaceChange(3, "koakumaNML", false);
		// Slots 0-2 start at 5, 6.5 and 8, and their first moves below all use the same 180, 2.0
		// and 6.0 values.
		script.ScPosition(0, 5, 0);
		script.ScPosition(1, 6.5f, 0);
		script.ScPosition(2, 8, 0);

		script.ScMove(0, 180, 2.0f, 6.0f, true);
		script.ScMove(1, 180, 2.0f, 6.0f, true);
		script.ScMove(2, 180, 2.0f, 6.0f, true);
		script.ScTimeLine(3.0f);

		script.ScFaceChange(0, "sannyNML", true);
		script.ScFaceChange(1, "lunaNML", true);
		script.ScFaceChange(2, "starNML", true);
		script.ScMessageDisplay("サニー", "sannyNML", "さて、\n早速だけどどんな悪戯しようかしら");
		script.ScSe("tm2_footstep003");
		script.ScMessageDisplay("ルナ", "lunaNML", "まずは探検じゃない？");
		script.ScBgm("tw031");
		script.ScMessageDisplay("スター", "starNML", "そうね、面白い物いっぱいありそう");
		// Slot 3 is placed only now, just before its own entrance.
		script.ScPosition(3, -6, 0);
		script.ScMove(3, 0, 2.0f, 4.0f, true);
		script.ScMessageDisplay("小悪魔", "koakumaNML", "あれー、妖精さんがこんなところにいますー");

		script.ScMove(0, 0, 2.5f, 0.3f, true);//サニーアップ
		script.ScMessageDisplay("サニー", "sannyNML", "！！");
		script.ScMessageDisplay("ルナ", "lunaNML", "スター、またサボったわね");
		script.ScMove(2, 180, 2.5f, 0.3f, true);//スターダウン

		script.ScMessageDisplay("スター", "starNML", "ど、どうしよう、サニー");
		script.ScMove(3, 0, 2.0f, 0.3f, true);

		script.ScMessageDisplay("小悪魔", "koakumaNML", "さ、部屋に連れて行ってあげますからついて来てください");
		// Each choice text is followed by the label name that ScLabel uses to start its branch.
		script.ScSelect("ご親切にどうもです", "2-1",
		                "【ふん、何もわかってないのね！】", "2-2",
		                "select3", "2-3");

		// First branch: a short exchange that ends the scene with ScEnd.
		script.ScLabel("2-1");
		script.ScMessageDisplay("サニー", "sannyNML", "（侵入していきなり捕まるなんてゴメンよ！　ここは話を合わせるわ！）");
		script.ScMessageDisplay("サニー", "sannyNML", "ご親切にどうもです。実は今日来たばかりで勝手がわからなくて");
		script.ScMessageDisplay("小悪魔", "koakumaNML", "いいのよいいのよ。でも、見つけたのが私で良かったわ。メイド長あたりなら今頃貴方達の額にナイフが突き立っている所よー");
		script.ScMessageDisplay("サニー", "sannyNML", "･･････");
		script.ScMessageDisplay("ルナ", "lunaNML", "（この屋敷に来たのは失敗だったかも）");
		script.ScMessageDisplay("スター", "starNML", "（こっそり帰ろうかな）");
		script.ScEnd();
		
		// Second branch: slots 2, 1 and 0 move off one after another, each move followed by an
		// ScTimeLine pause, before ScEnd.
		script.ScLabel("2-2");
		script.ScMessageDisplay("サニー", "sannyNML", "ふん、何もわかってないのね！");
		script.ScMessageDisplay("小悪魔", "koakumaNML", "え！？");
		script.ScMessageDisplay("サニー", "sannyNML", "私達は光の三妖精！　この屋敷に悪戯の限りを尽くすためにやってきたのよ！");
		script.ScMessageDisplay("小悪魔", "koakumaNML", "ええ！　美鈴さんは何やってたんですか！");
		script.ScMessageDisplay("ルナ", "lunaNML", "門番さんが寝てる隙に入り込みました");
		script.ScMessageDisplay("スター", "starNML", "ザルな警備よね");
		script.ScMessageDisplay("小悪魔", "koakumaNML", "なるほどー。どおりで妙に焦った様子の美鈴さんを見かけたわけです");
		script.ScMessageDisplay("サニー", "sannyNML", "そういうこと、良くわかった？");
		script.ScMessageDisplay("小悪魔", "koakumaNML", "わかりました！　侵入者にはきっついお仕置きしろとパチュリー様に言われているので、がっつりいかせてもらいます！");
		
		script.ScMove(2, 0, 7.0f, 8.0f, true);
		script.ScTimeLine(1.5f);
		script.ScMessageDisplay("サニー", "sannyNML", "は？");
		script.ScMessageDisplay("小悪魔", "koakumaNML", "さあ、断罪の時間ですー！");
		
		script.ScMove(1, 0, 7.0f, 8.0f, true);
		script.ScTimeLine(1.5f);
		script.ScMessageDisplay("サニー", "sannyNML", "ひぃっ！　に、逃げるわよ二人とも！　って、もういない！　おのれー！");

		script.ScMove(0, 0, 8.0f, 10.0f, true);//退場
		script.ScSe("tm2_footstep003");
		script.ScTimeLine(1.5f);
		script.ScEnd();
	}

}
