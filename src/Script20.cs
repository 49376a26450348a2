/*
 * Plays the stage 20 scene behind the same stage gate, passing every command to the AdvScript on
 * this GameObject before raising runFlg. Only the three fairy slots are seated at the start. Slot
 * 3 is filled inside the branches, with sakuya_smile in 20-2 and sakuya_normal in 20-3, and 20-1
 * never uses it. The opening walks the fairies in with two grouped moves, then ScSelect hands off
 * to three labelled branches, each ending in ScCurtainClose and ScEnd.
 */
using UnityEngine;

public class Script20 : MonoBehaviour {
	/// <summary>
	/// Fetched in Start; ScriptStart requires it to be set.
	/// </summary>
	private AdvScript script;
	/// <summary>
	/// Start compares this value with the override or with GameData.StageNo.
	/// </summary>
	private int scriptStageNo=20;
	
	/// <summary>
	/// An override of -1 means GameData.StageNo decides. For example, GameData.StageNo 20 runs this
	/// scene, while an override of 18 makes Start return before ScriptStart is called.
	/// </summary>
	private void Start () {
		script = transform.GetComponent<AdvScript>();
		if(script.DebugNowStageNo==-1){
			if(GameData.StageNo!=scriptStageNo)return;
		}else{
			if(script.DebugNowStageNo!=scriptStageNo)return;
		}
		ScriptStart();
		// Raised only when the stage matched and the entire sequence has already been issued.
		script.runFlg = true;
	}
	
	private void ScriptStart () {		//Script

		script.ScCurtainExistOn();
		
		//背景
		script.ScBackground("bkKoumakan2");
		
		//立ち絵
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		// Every key registered here is used by a later ScFaceChange. The three sakuya keys give
		// slot 3 its expression changes in 20-2 and 20-3.
		script.ScFaceAdd("sanny_yarare", "Sanny/sanny_yarare"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("luna_normal", "Luna/luna_normal"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("luna_yarare", "Luna/luna_yarare"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("star_normal", "Star/star_normal"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("star_yarare", "Star/star_yarare"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("sakuya_normal", "Sakuya/sakuya_normal"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("sakuya_smile", "Sakuya/sakuya_smile"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		script.ScFaceAdd("sakuya_gekido", "Sakuya/sakuya_gekido"); //立ち絵のfilenameと呼び捨て名のひも付けをする
		
		//音楽
		script.ScBgm("tw029");
		
		// Only slots 0 to 2 get faces at setup; slot 3 stays unassigned until a branch assigns it.
		script.ScFaceChange(0, "sanny_normal", false);
		script.ScFaceChange(1, "luna_normal", false);
		script.ScFaceChange(2, "star_normal", false);
		
		// The start positions -4.5, -5.7 and -6.9 keep the 1.2 spacing used by the other stages,
		// shifted by -4.5 from their 0, -1.2 and -2.4.
		script.ScPosition(2, -6.9f, 0);
		script.ScPosition(1, -5.7f, 0);
		script.ScPosition(0, -4.5f, 0);
		script.ScCurtainOpen("slow");
		script.ScSe("tm2_fadeout000");
		// Both walk-in groups give all three slots identical arguments, first with 3.8 and then
		// with 2 as the fourth argument, so the spacing does not change.
		script.ScMove(0, 0, 2.5f, 3.8f, false);
		script.ScMove(1, 0, 2.5f, 3.8f, false);
		script.ScMove(2, 0, 2.5f, 3.8f, true);
		script.ScMessageDisplay("サニー", "sanny_normal", "あれ？　こんなところに部屋なんてあったかしら？");
		script.ScMessageDisplay("ルナ", "luna_normal", "記憶にないわね");
		script.ScMessageDisplay("スター", "star_normal", "吸血鬼の屋敷だから変わった仕掛けでもあるんじゃない？");
		script.ScSe("tm2_footstep000");
		script.ScMove(0, 0, 2.5f, 2, false);
		script.ScMove(1, 0, 2.5f, 2, false);
		script.ScMove(2, 0, 2.5f, 2, true);
		script.ScMessageDisplay("サニー", "sanny_normal", "何この部屋。物置？");
		script.ScMessageDisplay("ルナ", "luna_normal", "見慣れない物が沢山置いてあるわね");
		script.ScMessageDisplay("スター", "star_normal", "この10フィート棒っていうの何に使うのかしら？");
		script.ScMessageDisplay("ルナ", "luna_normal", "見る人が見れば価値がわかるのかな？");
		// The label strings must match the ScLabel calls below: 20-1, 20-2 and 20-3.
		script.ScSelect("少し頂いていこうよ","20-1","がらくただらけにしか見えないけど","20-2","さて、そろそろ次の部屋へ･･････","20-3");
		
		script.ScLabel("20-1");
		script.ScMessageDisplay("サニー", "sanny_normal", "少し頂いていこうよ");
		script.ScMessageDisplay("スター", "star_normal", "もらってどうするの？");
		script.ScMessageDisplay("サニー", "sanny_normal", "違いのわかる人がいるところに持って行くの");
		script.ScMessageDisplay("ルナ", "luna_normal", "香霖堂ね");
		script.ScMessageDisplay("サニー", "sanny_normal", "そういうこと。高く買い取って貰えるなら、なお良しよ");
		script.ScMessageDisplay("スター", "star_normal", "じゃ、この辺のものを一通り･･････");
		// Only slot 2 moves, just before the switch sound. The ScAttack and face changes that
		// follow affect all three slots.
		script.ScMove(2, 180, 2.0f, 0.5f, true);
		script.ScSe("tm2_switch003");
		script.ScMessageDisplay("サニー", "sanny_normal", "カチッ？");
		script.ScMessageDisplay("ルナ", "luna_normal", "嫌な予感");
		script.ScSe("tm2_bom004");
		script.ScAttack();
		script.ScSe("pichu1");
		script.ScFaceChange(0, "sanny_yarare", true);
		script.ScFaceChange(1, "luna_yarare", true);
		script.ScFaceChange(2, "star_yarare", true);
		script.ScMessageDisplay("サニー", "sanny_yarare", "ト、トラップか･･････がくっ");
		script.ScMessageDisplay("ルナ", "luna_yarare", "きゅう");
		script.ScMessageDisplay("スター", "star_yarare", "何なのよこの部屋･･････");
		script.ScCurtainClose("slow");
		script.ScEnd();
		
		script.ScLabel("20-2");
		script.ScMessageDisplay("サニー", "sanny_normal", "がらくただらけにしか見えないけど");
		script.ScMessageDisplay("スター", "star_normal", "そうね");
		script.ScMessageDisplay("ルナ", "luna_normal", "でっかいゴミ箱みたいな部屋なのかな？");
		// Slot 3 gets a face and is placed at 4.5 only in the branches that use it. Its entry move
		// passes true on its own.
		script.ScFaceChange(3, "sakuya_smile", false);
		script.ScPosition(3, 4.5f, 0);
		script.ScSe("tm2_footstep000");
		script.ScMove(3, 180, 2, 2, true);
		script.ScMessageDisplay("咲夜", "sakuya_smile", "先程から好き放題言ってくれますね");
		script.ScMessageDisplay("三妖精", "", "ひぃっ！");
		script.ScMessageDisplay("咲夜", "sakuya_smile", "ここは私が幻想郷には無い、珍しいものを集めた趣味の部屋です。決してゴミ箱ではありません");
		script.ScMessageDisplay("スター", "star_normal", "そ、そうでしたか");
		script.ScMessageDisplay("ルナ", "luna_normal", "良いご趣味をお持ちで");
		script.ScMessageDisplay("サニー", "sanny_normal", "でもゴミばっか･･････");
		script.ScMessageDisplay("スター、ルナ", "", "！？");
		script.ScMessageDisplay("咲夜", "sakuya_smile", "御自身の立場がわかっていない妖精ですね。ちょっと私といい所に行きましょうか");
		script.ScSe("tm2_footstep000");
		// Three groups of four moves, all at angle 0 with 2 as the third argument and fourth
		// arguments of 2, 1 and 3. All four slots keep their relative positions, while lines are
		// shown between the groups.
		script.ScMove(0, 0, 2, 2, false);
		script.ScMove(1, 0, 2, 2, false);
		script.ScMove(2, 0, 2, 2, false);
		script.ScMove(3, 0, 2, 2, true);
		script.ScMessageDisplay("サニー", "sanny_normal", "しくじったわぁぁぁ！");
		script.ScMove(0, 0, 2, 1, false);
		script.ScMove(1, 0, 2, 1, false);
		script.ScMove(2, 0, 2, 1, false);
		script.ScMove(3, 0, 2, 1, true);
		script.ScMessageDisplay("スター、ルナ", "", "サニーのばかぁぁぁ！");
		script.ScMove(0, 0, 2, 3, false);
		script.ScMove(1, 0, 2, 3, false);
		script.ScMove(2, 0, 2, 3, false);
		script.ScMove(3, 0, 2, 3, true);
		script.ScCurtainClose("slow");
		script.ScEnd();

		script.ScLabel("20-3");
		script.ScMessageDisplay("サニー", "sanny_normal", "さて、そろそろ次の部屋へ･･････");
		// Same entry as 20-2 with a different face key. In this branch slot 3 changes face again
		// later.
		script.ScFaceChange(3, "sakuya_normal", false);
		script.ScPosition(3, 4.5f, 0);
		script.ScSe("tm2_footstep000");
		script.ScMove(3, 180, 2, 2, true);
		script.ScMessageDisplay("咲夜", "sakuya_normal", "どこへ行こうというのです");
		script.ScMessageDisplay("スター", "star_normal", "わぁっ！　また気づかない内に！");
		script.ScMessageDisplay("ルナ", "luna_normal", "スターの能力に疑問が提示されるわね");
		script.ScMessageDisplay("スター", "star_normal", "どういうことよ");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "喧嘩はおやめください。どうせこれから仲良くお仕置きされるのですから");
		script.ScMessageDisplay("ルナ、スター", "", "ひ、ひどすぎる");
		script.ScMessageDisplay("サニー", "sanny_normal", "こうなったら天狗から教わった魔法の言葉を使うしかないわ！");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "ほう？　面白い、言ってご覧なさい");
		script.ScMessageDisplay("サニー", "sanny_normal", "PAD長！");
		script.ScSe("ta_ta_pyuun01");
		// Slot 3 and then slot 0 each move alone with 0.5 as the fourth argument. Each move passes
		// true because it is the only call in its group.
		script.ScMove(3,0, 3, 0.5f, true);
		script.ScMessageDisplay("咲夜", "sakuya_normal", "！？");
		script.ScMessageDisplay("ルナ", "luna_normal", "動揺した！");
		script.ScMessageDisplay("スター", "star_normal", "凄い！　効いてるわ！　畳みかけるのよサニー！");
		script.ScMove(0, 0, 3, 0.5f, true);
		script.ScMessageDisplay("サニー", "sanny_normal", "PAD長！　PAD長！　PAD長！　PAD長！　PAD長！　PAD長！　PAD長！　PAD長！");
		script.ScMessageDisplay("ルナ", "luna_normal", "凄い！　PAD長がゲシュタルト崩壊を起こしてしまいそう！");
		script.ScMessageDisplay("スター", "star_normal", "これは相当効くに違いないわ！　ところでPAD長って何？");
		script.ScSe("ta_ta_iwaugoku01");
		script.ScMessageDisplay("咲夜", "sakuya_normal", "こ、こんなにコケにされたのは初めてですよ。しかも妖精に……");
		script.ScMessageDisplay("サニー", "sanny_normal", "PAD･･････あれ？　効いてない？");
		// This is the last face change for slot 3, so it keeps sakuya_gekido until ScEnd.
		script.ScFaceChange(3, "sakuya_gekido", true);
		script.ScMessageDisplay("咲夜", "sakuya_normal", "もうどれだけ許しを請うても絶対に許しませんよ！");
		script.ScSe("mu_A5_03082");
		script.ScAttack();
		script.ScSe("pichu1");
		// All three fairy slots switch to yarare faces before the line shared by the three of
		// them.
		script.ScFaceChange(0, "sanny_yarare", true);
		script.ScFaceChange(1, "luna_yarare", true);
		script.ScFaceChange(2, "star_yarare", true);
		script.ScMessageDisplay("三妖精", "", "きゃ、きゃあああああ！！！");
		script.ScCurtainClose("slow");
		script.ScEnd();
		
		
	}
}
