// The story scenes: Adventure (the story between stages) and Credit (the ending).
using UnityEngine;

public static partial class Scenes
{
	static void Adventure()
	{
		GameObject system = Obj("GameSystem", typeof(AdvScript));
		system.tag = "GameSystem";
		// Script00 through Script53 are looked up by class name in AdvScript's assembly, so a
		// renamed class stops being found.
		for (int i = 0; i <= 53; i++) system.AddComponent(typeof(AdvScript).Assembly.GetType("Script" + i.ToString("00")));
		system.AddComponent<TrackRecordDspScript>();
		system.AddComponent<TweetScript>();
		system.AddComponent<AudioSource>();
		// Every script queues its first command at index 0.
		system.GetComponent<AdvScript>().scriptNo = 0;
		// There are twelve actor slots. Each parent and its child are tagged "Actor" and point to
		// the same system object.
		for (int i = 0; i < 12; i++)
		{
			GameObject actor = Obj("ActorObject" + i, typeof(ActorBase));
			actor.tag = "Actor";
			actor.GetComponent<ActorBase>().gameSystem = system;
			GameObject child = Child(actor, "ActorObjectChild" + i, typeof(ActorBaseChild), typeof(Renderer), typeof(Animation));
			child.tag = "Actor";
			child.GetComponent<ActorBaseChild>().gameSystem = system;
		}
		foreach (string name in new[] { "Background", "CurtainRight", "CurtainLeft", "BlackPlate", "GrayPlate", "Whiteout" })
			Obj(name, typeof(Renderer));
	}

	static void Credit()
	{
		// GameClearScript and TrackRecordDspScript share the Credit object with the Credit
		// component.
		GameObject credit = Obj("Credit", typeof(Credit), typeof(AudioSource), typeof(GameClearScript), typeof(TrackRecordDspScript));
		Obj("GameSystem", typeof(TweetScript)).tag = "GameSystem";
		// Fadeout starts with its renderer disabled.
		Obj("Fadeout", typeof(Renderer)).renderer.enabled = false;
		Obj("Main Camera", typeof(Camera));

		GameObject text = Obj("Text", typeof(TextMesh), typeof(Renderer), typeof(Text));
		text.tag = "Text";
		GameObject image = Obj("Image", typeof(Image));
		// Image's image field holds its own Picture child.
		image.GetComponent<Image>().image = Child(image, "Picture", typeof(Renderer));

		Credit c = credit.GetComponent<Credit>();
		// The text and image objects become prefabs that Credit is given to create copies from.
		c.TextPrefab = Engine.Prefab(text);
		c.ImagePrefab = Engine.Prefab(image);
		c.Text = new[] { "フェアリーゲーム", "", "ステージ 50", "アドベンチャー", "トラップ", "メイドフェアリー", "けだま",
			"/Image_0_2_2", "/Wait", "おしまい" };
		c.Image = new[] { (Texture2D)Resources.Load("Background/bkKoumakan", typeof(Texture2D)) };
		c.Music = (AudioClip)Resources.Load("BGM/tw029", typeof(AudioClip));
		// When the credits finish, the game goes back to TitleInitialize, the scene the program
		// also starts with.
		c.LoadLevelWhenDone = "TitleInitialize";
		c.StartYPosition = -15;
		c.StopYPosition = 15;
	}
}
