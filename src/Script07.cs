/*
 * Plays the stage 7 branching dialogue scene through the AdvScript component on the same
 * GameObject. Start first checks that stage 7 is the one being shown. Only then does ScriptStart
 * make the scene's whole run of Sc calls: curtain, background, face registrations, BGM, starting
 * slots and positions, lines, sound effects and moves. The setup ends in a three-way ScSelect
 * whose labels lead to three branches. runFlg on that shared AdvScript is set only after
 * ScriptStart returns. Slot numbers keep fixed owners throughout: 0 takes sanny faces, 1 luna, 2
 * star, 3 meirin, 4 koakuma, and 5 aya, which only branch 7-3 fills.
 */
using UnityEngine;

/// <summary>
/// スクリプト7
/// 台詞と物語の表示
/// </summary>
public class Script07 : MonoBehaviour {
	/// <summary>
	/// Fetched in Start from this GameObject, and every Sc call goes through it. An AdvScript must
	/// therefore sit beside this component, or GetComponent yields null and the first member access
	/// in Start throws.
	/// </summary>
	private AdvScript script = null;
	/// <summary>
	/// Stage this scene belongs to; Start compares it with the debug override or with
	/// GameData.StageNo.
	/// </summary>
	private int scriptStageNo = 7;
	
	/// <summary>
	/// A DebugNowStageNo of -1 means no override, so GameData.StageNo is compared; any other value
	/// replaces it. For example, DebugNowStageNo 7 runs this scene whatever GameData.StageNo holds,
	/// while -1 with GameData.StageNo 8 returns early and leaves runFlg untouched.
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
		// Set after ScriptStart, so every Sc call of the scene has already been made on script
		// when the flag turns true. On either early return it is not set by this component.
		script.runFlg = true;
	}
	
	/// <summary>
	/// シナリオを開始
	/// </summary>
	private void ScriptStart() {
		// Called before the background and face setup, and well before the first ScCurtainOpen
		// that follows the starting layout.
		script.ScCurtainExistOn();
		// シナリオの要素
		script.ScBackground("bkKoumakan2");
		// Each ScFaceAdd pairs a key with a path under a character folder. The key is the string
		// later passed to ScFaceChange and as the face argument of ScMessageDisplay, so a renamed
		// key has to change in all three places.
		script.ScFaceAdd("sanny_normal", "Sanny/sanny_normal");
		script.ScFaceAdd("sanny_doya", "Sanny/sanny_doya");
		script.ScFaceAdd("luna_normal", "Luna/luna_normal");
		script.ScFaceAdd("star_normal", "Star/star_normal");
		script.ScFaceAdd("star_naki", "Star/star_naki");
		script.ScFaceAdd("koakuma_normal", "Koakuma/koakuma_normal");
		script.ScFaceAdd("koakuma_sekimen", "Koakuma/koakuma_sekimen");
		script.ScFaceAdd("meirin_normal", "Meirin/meirin_normal");
		script.ScFaceAdd("aya_normal", "Aya/aya_normal");

		// BGM
		script.ScBgm("tw029");

		
		// 初期表情、位置
		script.ScFaceChange(0, "sanny_normal", false);
		script.ScFaceChange(1, "luna_normal", false);
		script.ScFaceChange(2, "star_normal", false);
		script.ScFaceChange(3, "meirin_normal", false);
		script.ScFaceChange(4, "koakuma_normal", false);
		// Slots 0-2 start at x 6, 7.2 and 8.4, in steps of 1.2. Slot 3 starts at -6 and slot 4 at
		// 6, all with second coordinate 0. These are set before the curtain opens.
		script.ScPosition(0, 6, 0);
		script.ScPosition(1, 7.2f, 0);
		script.ScPosition(2, 8.4f, 0);
		script.ScPosition(3, -6, 0);
		script.ScPosition(4, 6, 0);
		script.ScCurtainOpen("slow");
		
		// 台詞
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "待て－！");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "待ちなさーい！");
		script.ScMessageDisplay("サニー", "sanny_normal", "うわあああ！　二人して追いかけてきた！");
		
		script.ScSe("tm2_fadeout000");
		// Each move group is preceded by a ScSe with the same clip, and only its last ScMove
		// passes true. Here slots 0-2 share angle 180 with 4.5 and 7.0, then slots 3 and 4 use 3.0
		// with angles 0 and 180.
		script.ScMove(0, 180, 4.5f, 7.0f, false);
		script.ScMove(1, 180, 4.5f, 7.0f, false);
		script.ScMove(2, 180, 4.5f, 7.0f, true);
		script.ScSe("tm2_fadeout000");
		script.ScMove(3, 0, 4.5f, 3.0f, false);
		script.ScMove(4, 180, 4.5f, 3.0f, true);
		
		script.ScMessageDisplay("スター", "star_normal", "あ、挟み撃ちになる！");
		script.ScMessageDisplay("サニー", "sanny_normal", "仕方ない、そこの部屋に逃げ込むのよ！");
		script.ScCurtainClose("fast");
		
		// After the curtain closes the layout is rebuilt with slots 0 and 1 swapped: slot 1 now
		// takes x 6 and slot 0 x 7.2. Slots 2-4 get their opening values again.
		script.ScPosition(1, 6, 0);
		script.ScPosition(0, 7.2f, 0);
		script.ScPosition(2, 8.4f, 0);
		script.ScPosition(3, -6, 0);
		script.ScPosition(4, 6, 0);
		script.ScCurtainOpen("fast");
		
		script.ScSe("tm2_fadeout000");
		script.ScMove(0, 180, 4.5f, 7.0f, false);
		script.ScMove(1, 180, 4.5f, 7.0f, false);
		script.ScMove(2, 180, 4.5f, 7.0f, false);
		// In this second chase slot 3's move is the one passing true. Slot 4 moves only after the
		// meirin_normal line, with its own ScSe.
		script.ScMove(3, 0, 4.5f, 3.0f, true);
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "さあ、追い詰めましたよ！");
		script.ScSe("tm2_fadeout000");
		script.ScMove(4, 180, 4.5f, 3.0f, true);
		
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "ふふふ、もう逃げられませんよー");
		script.ScMessageDisplay("サニー", "sanny_normal", "く、姿を隠しても駄目だったっ");
		script.ScMessageDisplay("ルナ", "luna_normal", "近距離だとどうしてもばれちゃうのよねぇ");
		script.ScMessageDisplay("スター", "star_normal", "どうするの、サニー！");
		script.ScMessageDisplay("サニー", "sanny_normal", "何か脱出に使えそうなもの･･････、あれは！");
		
		// Three pairs of choice text and label. The labels 7-1, 7-2 and 7-3 are the same strings
		// passed to the ScLabel calls below, each of which opens one branch's calls.
		script.ScSelect("その鉢植えよ、スター！", "7-1", "そのノートよ、ルナ！", "7-2", "本当にいいと思ってるの？", "7-3");
		
		// 「その鉢植えよ、スター！」
		script.ScLabel("7-1");
		script.ScMessageDisplay("サニー", "sanny_normal", "その鉢植えよ、スター！");
		script.ScMessageDisplay("スター", "star_normal", "え、これ？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "そ、それは！？");
		script.ScMessageDisplay("ルナ", "luna_normal", "あ、このサボテンの鉢植え、紅美鈴てハート型のネームプレートがついてる");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "わ、私の心の友のサボテンちゃんを人質に取るとは何て卑怯な！");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "ひ、人質？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "そのサボテンちゃんは、私の過酷な労働の日々の中に咲いた心のオアシス。いつか花を咲かせるのを楽しみにしているというのに･･････");
		script.ScMessageDisplay("スター", "star_normal", "そ、そうだったんだ");

		script.ScMessageDisplay("サニー", "sanny_normal", "ふふ、大事なものだと一瞬で見抜かせて貰ったわ！　さあ、このサボテンが無事なままでいて欲しいなら、私達を通しなさい！");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "く、ごめん！　小悪魔！");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "あ、美鈴さん！　何するんですか！　あれはただのサボテンですよ！");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "いいえ！　私の心の友です！　さあ、今の内にどこへなりとも行きなさい！　サボテンちゃんは置いていってね！");
		script.ScMessageDisplay("サニー", "sanny_normal", "よし！　二人とも行くわよ！");
		script.ScMessageDisplay("スター", "star_normal", "はいな！");
		script.ScMessageDisplay("ルナ", "luna_normal", "はいさ！");
		script.ScSe("tm2_fadeout000");
		script.ScMove(0, 90, 4.5f, 3.0f, false);
		script.ScMove(1, 90, 4.5f, 3.0f, false);
		script.ScMove(2, 90, 4.5f, 3.0f, true);
		script.ScSe("tm2_fadeout000");
		script.ScMove(3, 0, 4.5f, 2.0f, false);
		script.ScMove(4, 180, 4.5f, 2.0f, true);
		script.ScSe("tm2_fadeout000");
		// Slot 2 is placed at (-1, 3.0) and moved with angle 270. After its line, a second move
		// reuses the same 4.5 and 1.2 with angle 90.
		script.ScPosition(2, -1, 3.0f);
		script.ScMove(2, 270, 4.5f, 1.2f, true);
		script.ScMessageDisplay("スター", "star_normal", "あ、サボテン、置いておきますね");
		script.ScSe("tm2_fadeout000");
		script.ScMove(2, 90, 4.5f, 1.2f, true);
		
		script.ScMove(3, 90, 2.0f, 1.5f, true);
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "良かった･･････私のサボテンちゃん");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "後で咲夜様に怒られても知りませんよー？");
		// Each branch ends with ScCurtainClose("slow") followed by ScEnd, ahead of the next
		// ScLabel.
		script.ScCurtainClose("slow");
		script.ScEnd();

		// 「そのノートよ、ルナ！」
		script.ScLabel("7-2");
		script.ScMessageDisplay("サニー", "sanny_normal", "そのノートよ、ルナ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "へ？　ノートってこれ？");
		// Faces inside the branches are switched with true, unlike the setup calls that pass
		// false. Slot 4 takes koakuma_sekimen before the lines that name that key, and later
		// returns to koakuma_normal.
		script.ScFaceChange(4, "koakuma_sekimen", true);
		script.ScMessageDisplay("小悪魔", "koakuma_sekimen", "そ、それわぁ！？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "ど、どうしたんですか！");
		script.ScMessageDisplay("ルナ", "luna_normal", "えーと、『小悪魔のひみつの日記帳』と書かれているわね");
		script.ScMessageDisplay("小悪魔", "koakuma_sekimen", "ッ！");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "なっ！");
		script.ScMessageDisplay("スター", "star_normal", "流石、目敏いわね、サニー！");
		
		// Slot 0 switches to sanny_doya just before the two lines that pass that key.
		script.ScFaceChange(0, "sanny_doya", true);
		script.ScMessageDisplay("サニー", "sanny_doya", "ふふ、たまたまよ");
		script.ScMessageDisplay("サニー", "sanny_doya", "さあ、小悪魔さん。この場で貴方の日記を朗読されたくなければ、道を開けなさい");
		script.ScFaceChange(4, "koakuma_normal", true);
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "ぐ、ぐうううっ。脅迫に屈するしかないのは無念ですぅ！");
		script.ScSe("tm2_fadeout000");
		script.ScMove(0, 90, 5.5f, 1.2f, false);
		script.ScMove(1, 90, 5.5f, 1.2f, false);
		script.ScMove(2, 90, 5.5f, 1.2f, false);
		// Slots 0-2 share 5.5 and 1.2 with angle 90, while slot 4 uses 3.0 and 5.2 with angle 180
		// and is the call passing true.
		script.ScMove(4, 180, 3.0f, 5.2f, true);
		
		script.ScSe("sei_ge_atashu_op01");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "って、何するんですか小悪魔！　気を確かに！");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "この場であれを朗読されたら私の立場とか色々と怪しくなってしまうのです！　ごめんなさい、美鈴さん！");
		script.ScMessageDisplay("サニー", "sanny_normal", "よし、今の内に逃げるわよ！");
		script.ScMessageDisplay("スター", "star_normal", "わーい！");
		script.ScMessageDisplay("ルナ", "luna_normal", "逃げろー！");
		script.ScSe("tm2_fadeout000");
		// Slots 0 and 2 move with 7.0 at angle 0. Slot 1 gets only 3.0 here and another 3.0 move
		// after its line.
		script.ScMove(0, 0, 4.5f, 7.0f, false);
		script.ScMove(1, 0, 4.5f, 3.0f, false);
		script.ScMove(2, 0, 4.5f, 7.0f, true);
		script.ScMessageDisplay("ルナ", "luna_normal", "あ、日記、ここに置いときますね");
		script.ScSe("tm2_fadeout000");
		script.ScMove(1, 0, 4.5f, 3.0f, true);
		
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "す、素直に置いて行ってくれて良かった･･････");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "一体日記に何を書いているんですか･･････");

		script.ScCurtainClose("slow");
		script.ScEnd();
		
		// 「本当にいいと思ってるの？」
		script.ScLabel("7-3");
		script.ScMessageDisplay("サニー", "sanny_normal", "本当にいいと思っているの？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "え？");
		// Slot 0 takes sanny_doya here and returns to sanny_normal later in this branch, matching
		// the face keys of the lines in between.
		script.ScFaceChange(0, "sanny_doya", true);
		script.ScMessageDisplay("サニー", "sanny_doya", "雑誌連載を持っている私達をここで退治して、怪我でもさせたらどうするの？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "な、なにぃ！？");
		script.ScMessageDisplay("ルナ", "luna_normal", "確かに、連載に穴でも開けたらことよね");
		script.ScMessageDisplay("スター", "star_normal", "お二人はその責任を取れるんです？");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "くっ････････････！");
		script.ScMessageDisplay("サニー", "sanny_doya", "ま、連載持ちでメディアへの露出もある私達を止めるなんて格下の貴方達には無理だってことよ！");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "････････････です");
		script.ScFaceChange(0, "sanny_normal", true);
		script.ScMessageDisplay("サニー", "sanny_normal", "は？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "下克上です！　貴方達をここで再起不能にして今後は「東方華人小娘」あたりの名前で雑誌連載を勝ち取ってやります！！！");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "ずるいです！　連載するなら「東方小悪魔伝」ですよ！");
		script.ScMessageDisplay("ルナ", "luna_normal", "ひ、開き直った！");
		script.ScMessageDisplay("スター", "star_normal", "意外と良い性格してるのね･･････");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "私の未来のため、お覚悟！！");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "私の未来ですってば！");
		script.ScMessageDisplay("サニー", "sanny_normal", "うわっ。に、逃げるわよ－！");
		// Slot 5 is filled only in this branch. aya_normal is set, placed at (-2, 3.0) and moved
		// with angle 270 before its first line.
		script.ScFaceChange(5, "aya_normal", false);
		script.ScSe("tm2_fadeout000");
		script.ScPosition(5, -2, 3.0f);
		script.ScMove(5, 270, 4.5f, 1.2f, true);
		script.ScMessageDisplay("文", "aya_normal", "無益な争いはおやめなさい！");
		script.ScMessageDisplay("サニー", "sanny_normal", "て、天狗！　一体何で？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "邪魔しないでください！");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "私のメディア露出がかかってるんです！");
		script.ScMessageDisplay("文", "aya_normal", "そのメディア露出なのですが。･･････もう連載終わっていますよ？");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "え？");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "は？");
		script.ScMessageDisplay("三妖精", "", "えぇー！");
		script.ScMessageDisplay("ルナ", "luna_normal", "じゃ、じゃあ、私達の今後の出番は！");
		script.ScMessageDisplay("文", "aya_normal", "神のみぞ知る･･････というところですね");
		script.ScMessageDisplay("スター", "star_normal", "がーん");
		script.ScMessageDisplay("ルナ", "luna_normal", "そ、そんな･･････");
		script.ScMessageDisplay("文", "aya_normal", "世の中、上手くいかないものですね");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "あれ？　じゃあ私達の下克上は？");
		script.ScMessageDisplay("文", "aya_normal", "それは･･････お察しください");
		script.ScMessageDisplay("紅美鈴", "meirin_normal", "････････････");
		script.ScMessageDisplay("小悪魔", "koakuma_normal", "ままならない、ものですね……");
		// Same closing pair as the other two branches, written on one line.
		script.ScCurtainClose("slow"); script.ScEnd();
	}
}
