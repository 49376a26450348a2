/*
 * Builds the stage 15 conversation on the AdvScript component, using the same stage gate as the
 * stage 14 component. Start runs ScriptStart only when the resolved stage number is 15, and then
 * sets runFlg. ScriptStart registers the face keys, lays out the three fairies and offers an
 * ScSelect. The three labelled sections follow, each ending in a slow curtain close and ScEnd.
 * Koakuma and Patchouli get no face or position until the branch that brings each of them in.
 */
using UnityEngine;

public class Script15 : MonoBehaviour 
{
	/// <summary>
	/// Assigned in Start before ScriptStart runs; every command in this scene goes through it.
	/// </summary>
	private AdvScript script;

	/// <summary>
	/// Compared with the resolved stage number; on any other value Start returns and no command is
	/// issued.
	/// </summary>
	int scriptStageNo = 15;

	//=======================================
	// Private Function
	//=======================================
	// Use this for initialization
	void Start () 
	{
		script = transform.GetComponent<AdvScript>();

		//デバッグ用でステージNoがセットしてあるならそれを優先する
		if( script.DebugNowStageNo == -1 )
		{
			if( GameData.StageNo != scriptStageNo )
			{
				return;
			}
		}
		else
		{
			if( script.DebugNowStageNo != scriptStageNo )
			{
				return;
			}
		}

		//スクリプトをスタートする
		ScriptStart();
		// Set only once ScriptStart has been reached; either early return above skips it.
		script.runFlg = true;
	}

	private void ScriptStart()
	{
		script.ScCurtainExistOn();

		script.ScBackground("bkKoumakan2");

		// Only normal and yarare keys are registered, so any branch that needs another face key
		// has to add it with ScFaceAdd first.
		script.ScFaceAdd( "sanny_normal", 	"Sanny/sanny_normal" );
		script.ScFaceAdd( "sanny_yarare", 	"Sanny/sanny_yarare" );
		
		script.ScFaceAdd( "luna_normal", 	"Luna/luna_normal" );
		script.ScFaceAdd( "luna_yarare", 	"Luna/luna_yarare" );
		
		script.ScFaceAdd( "star_normal", 	"Star/star_normal" );
		script.ScFaceAdd( "star_yarare", 	"Star/star_yarare" );

		script.ScFaceAdd( "koakuma_normal", "Koakuma/koakuma_normal" );
		script.ScFaceAdd( "patchouli_normal", 	"Patchouli/patchouli_normal" );

		script.ScBgm("tw029");

		script.ScFaceChange(0, "sanny_normal", false);
		script.ScFaceChange(1, "luna_normal", false);
		script.ScFaceChange(2, "star_normal", false);

		// Uses the same layout as the stage 14 fairy scene: Sanny at 0, Luna at +2, Star at -2.
		script.ScPosition(0, 0.0f, 0f);
		script.ScPosition(1, 2f, 0f);
		script.ScPosition(2, -2f, 0f);

		script.ScCurtainOpen("slow");

		script.ScMessageDisplay("サニー", "sanny_normal", "何ここ、植物園？");
		script.ScMessageDisplay("ルナ", "luna_normal", "というより、畑ね");
		script.ScMessageDisplay("スター", "star_normal", "変なの、同じ作物ばかり植えてある");
		script.ScMessageDisplay("サニー", "sanny_normal", "通りがかった何とやら、少し荒らして行きましょう");
		script.ScMessageDisplay("ルナ", "luna_normal", "待ってサニー。注意書きがあるわよ");
		script.ScMessageDisplay("スター", "star_normal", "読んだ方がいいんじゃない？");


		// The label strings 15-1, 15-2 and 15-3 must match the ScLabel calls below exactly.
		script.ScSelect( "一気にいくわよ！", "15-1" , "マニュアルを読むのは大事よね", "15-2", "他に何かないかなー", "15-3");

		//===============================================================
		
		script.ScLabel("15-1");

		script.ScMessageDisplay("サニー", "sanny_normal", "注意書きなんて読まなくても大丈夫だって！　一気にいくわよ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "そ、そう？");
		script.ScMessageDisplay("スター", "star_normal", "じゃ、私はこっちの根菜を引き抜くわね");
		script.ScMessageDisplay("三妖精", "", "せーの！");

		script.ScSe("ani_ge_cat_syaa01");

		// The ScTimeLine call sits between the sound effect and the switch to the yarare faces.
		script.ScTimeLine(1.5f);

		script.ScFaceChange(0, "sanny_yarare", true);
		script.ScFaceChange(1, "luna_yarare", true);
		script.ScFaceChange(2, "star_yarare", true);

		script.ScMessageDisplay("三妖精", "", "････････････あ･･････が･･････");

		// Slot 3 gets its face and a start position of 5.5 only now, after the fairies are
		// stricken, and is then moved in with a single ScMove that passes true.
		script.ScFaceChange(3, "koakuma_normal", false);
		script.ScPosition(3, 5.5f, 0f);
		script.ScMove(3, 180, 2f, 2.3f, true);

		script.ScMessageDisplay("小悪魔", "koakuma_normal", "あー！　凄い音がしたと思ったら、この部屋のマンドラゴラを引き抜いちゃったんですね！");
		script.ScMessageDisplay("サニー", "sanny_yarare", "マンドラ･･･");
		script.ScMessageDisplay("ルナ", "luna_yarare", "ゴラ･･･？");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "パチュリー様が魔術のために育ててた作物ですよ。良く生きてましたね、普通は死ぬはずなんですけど");
		script.ScMessageDisplay("スター", "star_yarare", "死･･････");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "少し荒らされましたが。悪戯妖精を捕まえる役に立ったので結果オーライですかね");

		script.ScCurtainClose("slow");

		script.ScEnd();
		
		//===============================================================

		script.ScLabel("15-2");

		script.ScMessageDisplay("サニー", "sanny_normal", "マニュアルを読むのは大事よね。何て書いてあるの？");
		script.ScMessageDisplay("ルナ", "luna_normal", "えーと。マンドラゴラ、引き抜くと聞いた人が死んでしまう叫び声をあげます");
		script.ScMessageDisplay("スター", "star_normal", "物騒な屋敷ね");
		script.ScMessageDisplay("サニー", "sanny_normal", "でも、音の問題ならルナが解決してくれるわ");
		script.ScMessageDisplay("ルナ", "luna_normal", "任せて、音は全部消しておくからいくらでも収穫し放題よ");
		script.ScMessageDisplay("サニー", "sanny_normal", "よーし、頑張るぞー！");
		
		script.ScCurtainClose("fast");
		
		// All three fairy slots are reset while the curtain is closed, so no fairy slot is used
		// for the rest of this branch.
		script.Reset(0);
		script.Reset(1);
		script.Reset(2);
		
		script.ScCurtainOpen("fast");
		
		script.SCCommentDisplay(450,400,40,"数時間後");

		script.ScMessageDisplay("パチュリー", "patchouli_normal", "さて、今日もマンドラゴラの世話を");

		// Slot 4 gets its face and its position of 4.5 only inside this branch. It then takes
		// three single ScMove calls, the last with second argument 270.
		script.ScFaceChange(4, "patchouli_normal", false);
		script.ScPosition(4, 4.5f, 0f);
		script.ScMove(4, 180, 1f, 2f, true);

		script.ScMessageDisplay("パチュリー", "patchouli_normal", "！？");
		script.ScMove(4, 180, 1f, 0.2f, true);
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "･････････");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "････････････全部やられてる");
		script.ScMessageDisplay("パチュリー", "patchouli_normal", "わ、私が丹精込めて育てたマンドラゴラが･･････");
		
		script.ScSe("ata_a01");

		script.ScMove(4, 270, 1f, 0.2f, true);

		script.ScCurtainClose("slow");
		
		script.ScEnd();

		//===============================================================

		script.ScLabel("15-3");
		
		// Branch 15-3 changes no faces or positions; between its message blocks it only plays a
		// sound effect and makes a ScTimeLine call.
		script.ScMessageDisplay("サニー", "sanny_normal", "他に何かないかなー");
		script.ScMessageDisplay("スター", "star_normal", "あ、あれは！！");
		script.ScMessageDisplay("ルナ", "luna_normal", "どうしたの、って、あれは･･･････ッ！");
		script.ScMessageDisplay("サニー", "sanny_normal", "た、宝箱･･････よね");
		script.ScMessageDisplay("ルナ", "luna_normal", "また見つけてしまったようね");
		script.ScMessageDisplay("スター", "star_normal", "どうする？　無視する？");
		script.ScMessageDisplay("サニー", "sanny_normal", "･･････開けてみましょう");
		script.ScMessageDisplay("ルナ", "luna_normal", "また嫌な予感がするからやめた方が･･････");
		script.ScMessageDisplay("スター", "star_normal", "でも、三度目の正直とも言うわよね");
		script.ScMessageDisplay("サニー", "sanny_normal", "その通り！　さあ、いくわよ！");
		
		script.ScSe("sei_ge_atashu_op01");

		script.ScTimeLine(1.8f);

		script.ScMessageDisplay("ルナ", "luna_normal", "罠、ないね");
		script.ScMessageDisplay("スター", "star_normal", "中に何か入ってる？　なんだろ、黒いアクセサリ？");
		script.ScMessageDisplay("サニー", "sanny_normal", "あ、手紙があるわ。えーと「このグリーフシー･･････」");
		script.ScMessageDisplay("サニー", "sanny_normal", "私達は何も見なかった！　見なかったのよ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "そうね！　あははははは！");
		script.ScMessageDisplay("サニー", "sanny_normal", "とりあえず埋めておこう");
		
		script.ScCurtainClose("slow");
		
		script.ScEnd();
	}
}
