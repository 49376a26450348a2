/*
 * Plays stage 24's scripted scene through the AdvScript component on the same GameObject. Start
 * gates on the stage number the same way the stage-23 script does, then sends the scene and sets
 * runFlg. The fairies start in slots 0 to 2 with the *_normal2 face keys and switch to their plain
 * keys once Remilia points them out. That leads to a three-way ScSelect, and each labelled branch
 * ends with ScCurtainClose and ScEnd. Branch 24-2 uses a fast curtain cut and Reset(3) to replay
 * the chase from new starting positions.
 */
using UnityEngine;

public class Script24 : MonoBehaviour {

	/// <summary>
	/// Set in Start before ScriptStart, which uses it for every command.
	/// </summary>
	AdvScript script;
	//ステージ番号
	private int scriptStageNo = 24;


	// Use this for initialization
	void Start () {
		script = transform.GetComponent<AdvScript> ();
		// -1 means follow GameData.StageNo. Debug 24 runs this scene whatever GameData.StageNo
		// holds, and debug 23 skips it.
		if (script.DebugNowStageNo == -1) {
			if (GameData.StageNo != scriptStageNo) {
				return;	
			}
		} else {
			if (script.DebugNowStageNo != scriptStageNo) {
				return;
			}
		}	
		ScriptStart ();
		// Reached only on a stage match, after all commands have been sent.
		script.runFlg = true;
	}
	
	void ScriptStart(){
		//カーテンを表示して隠す
		script.ScCurtainExistOn ();
		
		script.ScBackground ("bkKoumakan2");
		
		script.ScFaceAdd ("sanny_normal", "Sanny/sanny_normal");
		script.ScFaceAdd ("sanny_yarare", "Sanny/sanny_yarare");
		script.ScFaceAdd ("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd ("luna_yarare", "Luna/luna_yarare");
		script.ScFaceAdd ("star_normal", "Star/star_normal");
		script.ScFaceAdd ("star_yarare", "Star/star_yarare");
		script.ScFaceAdd ("meirin_normal", "Meirin/meirin_normal");
		script.ScFaceAdd ("meirin_doya", "Meirin/meirin_doya");
		script.ScFaceAdd ("remilia_normal", "Remilia/remilia_normal");
		//立ち絵変更メッセージ用空立ち絵を登録
		script.ScFaceAdd ("sanny_normal2", "Sanny/sanny_normal2");
		// Slots 0 to 2 start on these keys, and the plain keys replace them only after Remilia's
		// line revealing the fairies.
		script.ScFaceAdd ("luna_normal2", "Luna/luna_normal2");
		script.ScFaceAdd ("star_normal2", "Star/star_normal2");
		
		script.ScBgm ("tw029");
		script.ScFaceChange (0, "sanny_normal2", false);
		script.ScFaceChange (1, "luna_normal2", false);
		script.ScFaceChange (2, "star_normal2", false);
		script.ScFaceChange (3, "remilia_normal", false);
		script.ScFaceChange (4, "meirin_normal", false);
		// The fairies at 0.2, -1 and -2.2 keep a 1.2 spacing. Meirin sits at 1.5, and Remilia
		// starts at 4.5 before her ScMove with 180.
		script.ScPosition (0, 0.2f, 0);
		script.ScPosition (1, -1, 0);
		script.ScPosition (2, -2.2f, 0);
		script.ScPosition (4, 1.5f, 0);
		script.ScPosition (3, 4.5f, 0);
		script.ScCurtainOpen ("slow");
		script.ScSe("tm2_footstep000");
		script.ScMove(3,180,2f,1.5f,true);
		
		script.ScMessageDisplay ("レミリア","remilia_normal","あら、何でこんなところに美鈴がいるの");
		script.ScMessageDisplay ("紅美鈴","meirin_normal","あ、いえ、ちょっと･･････");
		script.ScMessageDisplay ("レミリア","remilia_normal","物事ははっきり言いなさい");
		script.ScMessageDisplay ("紅美鈴","meirin_normal","す、すみません！　屋敷に妖精が侵入してしまいまして！");
		script.ScMessageDisplay ("レミリア","remilia_normal","やれやれ･･････またなの");
		script.ScMessageDisplay ("紅美鈴","meirin_normal","姿を隠されるとどうも");
		script.ScMessageDisplay ("レミリア","remilia_normal","確かにちょっと厄介だけど、そんなに見つけにくいものじゃないのよ");
		script.ScMessageDisplay ("紅美鈴","meirin_normal","そ、そうなのですか？");
		script.ScMessageDisplay ("レミリア","remilia_normal","そうよ。だってそこにいるし");
		
		// All three face swaps pass true and come right before the retro09 sound and the joint
		// line, which uses an empty face key.
		script.ScFaceChange (0, "sanny_normal", true);
		script.ScFaceChange (1, "luna_normal", true);
		script.ScFaceChange (2, "star_normal", true);
		script.ScSe("se_maoudamashii_retro09");
		script.ScMessageDisplay ("三妖精","","！！");
		
		script.ScMessageDisplay ("サニー","sanny_normal","ば、ばれた！");
		script.ScMessageDisplay ("ルナ","luna_normal","ど、どうするの！？");
		script.ScMessageDisplay ("スター","star_normal","逃げる？　逃げる？");
		
		// Each label must equal one of the ScLabel strings below for its choice to reach a branch.
		script.ScSelect ("ここは実力で切り抜ける！", "24-1", "勝てる相手じゃない。逃げるわよ！", "24-2","くっ、何とか門番を陥れることができれば･･･", "24-3");
		
		script.ScLabel ("24-1");
		
		script.ScMessageDisplay ("サニー","sanny_normal","ここは実力で切り抜ける！");
		script.ScMessageDisplay ("ルナ","luna_normal","そんな、無謀よ！");
		script.ScMessageDisplay ("サニー","sanny_normal","あの間抜けな門番の方ならきっと何とかできる！");
		script.ScMessageDisplay ("スター","star_normal","そうね！");
		script.ScMessageDisplay ("紅美鈴","meirin_normal","･･････ほう、聞こえてますよ");
		script.ScMessageDisplay ("三妖精","","とつげーき！");
		// The charge and the knock-back both use 0.3 as the fourth argument, forward with 0 and
		// back with 180. The hit sound falls between the two groups.
		script.ScMove (0, 0, 2f, 0.3f, false);
		script.ScMove (1, 0, 2f, 0.3f, false);
		script.ScMove (2, 0, 2f, 0.3f, true);
		script.ScSe("tm2_hit002");
		script.ScMove (0, 180, 1.5f, 0.3f, false);
		script.ScMove (1, 180, 1.5f, 0.3f, false);
		script.ScMove (2, 180, 1.5f, 0.3f, true);
		script.ScSe("pichu1");
		// The yarare faces and meirin_doya are applied after the knock-back, while the following
		// lines still pass meirin_normal and remilia_normal as message face keys.
		script.ScFaceChange (0, "sanny_yarare", true);
		script.ScFaceChange (1, "luna_yarare", true);
		script.ScFaceChange (2, "star_yarare", true);
		script.ScFaceChange (4, "meirin_doya", true);
		script.ScMessageDisplay ("紅美鈴","meirin_normal","見くびられては困ります。実力で貴方達が私に勝てるわけないでしょう");
		script.ScMessageDisplay ("レミリア","remilia_normal","調子に乗るのはいいけど、聞こえてないと思うわよ");
		script.ScMessageDisplay ("三妖精","","･････････");
		
		script.ScCurtainClose ("slow");
		
		script.ScEnd ();
		
		script.ScLabel ("24-2");
		
		script.ScMessageDisplay ("サニー","sanny_normal","勝てる相手じゃない。逃げるわよ！");
		script.ScMessageDisplay ("ルナ","luna_normal","それもそうね！");
		script.ScMessageDisplay ("スター","star_normal","逃げろー！");
		script.ScSe("tm2_fadeout000");
		script.ScMove (0, 180, 2.5f, 6, false);
		script.ScMove (1, 180, 2.5f, 6, false);
		script.ScMove (2, 180, 2.5f, 6, true);
		script.ScMessageDisplay ("紅美鈴","meirin_normal","！！　ま、待て－！");
		script.ScSe("tm2_fadeout000");
		// Meirin's chase is a single call with 3 as the third argument, where the fairies used
		// 2.5, and it passes true by itself.
		script.ScMove (4, 180, 3, 6, true);

		script.ScMessageDisplay ("レミリア","remilia_normal","頑張りなさいよー");
		script.ScCurtainClose ("fast");
		// Called with 3, Remilia's slot, while the curtain is closed. Afterwards only slots 0, 1,
		// 2 and 4 are repositioned in this branch.
		script.Reset(3);
		// The new starts are 4.5, 5.7, 6.9 and 9. All four then move with 180, 3.5 and 13.5, so
		// their relative spacing is the same when they stop.
		script.ScPosition (0, 4.5f, 0);
		script.ScPosition (1, 5.7f, 0);
		script.ScPosition (2, 6.9f, 0);
		script.ScPosition (4, 9f, 0);
		script.ScCurtainOpen ("fast");
		script.ScSe("tm2_fadeout000");
		script.ScMove (0, 180, 3.5f, 13.5f, false);
		script.ScMove (1, 180, 3.5f, 13.5f, false);
		script.ScMove (2, 180, 3.5f, 13.5f, false);
		script.ScMove (4, 180, 3.5f, 13.5f, true);
		script.ScMessageDisplay ("サニー","sanny_normal","こっち、こっちよ！");
		script.ScMessageDisplay ("紅美鈴","meirin_normal","！！　ま、待て－！");
		// The second lap mirrors the first: negative x, y 1.5 instead of 0, and 0 instead of 180
		// as the second argument.
		script.ScPosition (0, -4.5f, 1.5f);
		script.ScPosition (1, -5.7f, 1.5f);
		script.ScPosition (2, -6.9f, 1.5f);
		script.ScPosition (4, -9f, 1.5f);
		script.ScSe("tm2_fadeout000");
		script.ScMove (0, 0, 3.5f, 13.5f, false);
		script.ScMove (1, 0, 3.5f, 13.5f, false);
		script.ScMove (2, 0, 3.5f, 13.5f, false);
		script.ScMove (4, 0, 3.5f, 13.5f, true);
		// The third lap reuses the first lap's starting points but with 6.5 instead of 13.5.
		script.ScPosition (0, 4.5f, 0);
		script.ScPosition (1, 5.7f, 0);
		script.ScPosition (2, 6.9f, 0);
		script.ScPosition (4, 9f, 0);
		script.ScSe("tm2_fadeout000");
		script.ScMove (0, 180, 3.5f, 6.5f, false);
		script.ScMove (1, 180, 3.5f, 6.5f, false);
		script.ScMove (2, 180, 3.5f, 6.5f, false);
		script.ScMove (4, 180, 3.5f, 6.5f, true);

		script.ScMessageDisplay ("スター","star_normal","ひっ。あの門番、どこまでも追ってくる！");
		script.ScMessageDisplay ("ルナ","luna_normal","恐ろしいわね。･･････あれ？　こっちって……");
		script.ScMessageDisplay ("サニー","sanny_normal","あれ？　外に出ちゃった");
		script.ScMessageDisplay ("紅美鈴","meirin_normal","ふふふ、自分から外に出るとは流石妖精、愚かですね");
		script.ScMessageDisplay ("スター","star_normal","おかしいわね。ちゃんと考えて逃げたつもりなのに");
		script.ScMessageDisplay ("ルナ","luna_normal","まるでそう仕向けられたみたい");
		script.ScMessageDisplay ("紅美鈴","meirin_normal","ほら、とっとと出て行きなさい。痛い目みたいんですか");
		script.ScMessageDisplay ("サニー","sanny_normal","く、くそー！　覚えてろ－！");
		
		script.ScCurtainClose ("slow");
		
		script.ScEnd ();
		
		script.ScLabel ("24-3");
		
		script.ScMessageDisplay ("サニー","sanny_normal","くっ、何とか門番を陥れることで切り抜けられないかしら･･････");
		script.ScMessageDisplay ("ルナ","luna_normal","出来るだけやってみましょう");
		script.ScMessageDisplay ("スター","star_normal","それが唯一の突破口ね");
		script.ScMessageDisplay ("ルナ","luna_normal","ん？　なんか不穏な気配");
		script.ScMessageDisplay ("ルナ","luna_normal","レミリアさん･･････いえ、レミリア様！　そこの門番、いつも昼寝ばっかりですよ！");
		script.ScMessageDisplay ("レミリア","remilia_normal","いつものことよ");
		script.ScMessageDisplay ("紅美鈴","meirin_normal","がーん！");
		script.ScMessageDisplay ("スター","star_normal","今日もまた侵入者の存在を許してますよ！");
		script.ScMessageDisplay ("レミリア","remilia_normal","もう諦めたわ");
		script.ScMessageDisplay ("紅美鈴","meirin_normal","ががーん！");
		script.ScMessageDisplay ("サニー","sanny_normal","さっき漫画読んでるの見ました！");
		script.ScMessageDisplay ("レミリア","remilia_normal","それはさっき私が貸した");
		script.ScMessageDisplay ("紅美鈴","meirin_normal","面白かったです");
		script.ScMessageDisplay ("ルナ","luna_normal","えーとえーと、レミリア様のやってるゲームのセーブデータ消してました！");
		script.ScMessageDisplay ("レミリア","remilia_normal","なん･･････だと･･････。美鈴あんた！　やっていいことと悪いことが！");
		script.ScMessageDisplay ("紅美鈴","meirin_normal","ひぃぃ！　違います！　レベル上げしようと思って！　わざとじゃないんです！　わざとじゃ！");
		script.ScMessageDisplay ("レミリア","remilia_normal","問答無用！！");
		script.ScMessageDisplay ("紅美鈴","meirin_normal","ごめんなさーい！");
		script.ScSe("tm2_fadeout000");
		// Each of these two moves passes true on its own, unlike the grouped fairy moves where
		// only the last call does. Meirin's move is sent before Remilia's.
		script.ScMove (4, 90, 3.5f, 3, true);
		script.ScSe("tm2_fadeout000");
		script.ScMove (3, 90, 3.5f, 3, true);

		script.ScMessageDisplay ("サニー","sanny_normal","流石ねルナ！");
		script.ScMessageDisplay ("ルナ","luna_normal","でまかせだけどね。ま、何でも言ってみるものよ！　さあ、今の内に逃げよう！");
		script.ScMessageDisplay ("スター","star_normal","てっしゅう～！");
		script.ScSe("tm2_fadeout000");
		// The same group of arguments as the fairies' first exit in the stage-23 scene, with only
		// slot 2 passing true.
		script.ScMove (0, 180, 3.5f, 6, false);
		script.ScMove (1, 180, 3.5f, 6, false);
		script.ScMove (2, 180, 3.5f, 6, true);
		
		script.ScCurtainClose ("slow");
		
		// Like the other two branches, this one closes the curtain before ScEnd.
		script.ScEnd ();
		
	}
}
