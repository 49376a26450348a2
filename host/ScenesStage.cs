// The stage scenes: one layout serves every "StageNN", and GameMenu is loaded over it.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>A sphere collider of that radius, a trigger or solid.</summary>
	public static T Col<T>(GameObject go, float radius, bool trigger) where T : Collider
	{
		// The collider keeps its default center, so callers that need it at body height set center
		// on the returned value. The generic type lets this helper also make the player's
		// CharacterController.
		T c = go.AddComponent<T>();
		c.radius = radius;
		c.isTrigger = trigger;
		return c;
	}

	/// <summary>An Animation holding blank clips of these names.</summary>
	public static Animation Clips(GameObject go, params string[] names)
	{
		// An existing Animation is reused, so a second Clips call on the same object adds clips to
		// it instead of adding another component. Each clip is blank and registered under its own
		// name.
		Animation a = go.GetComponent<Animation>() ?? go.AddComponent<Animation>();
		foreach (string n in names) a.AddClip(new AnimationClip { name = n }, n);
		return a;
	}

	static GameObject At(GameObject go, float x, float y, float z)
	{
		// This sets the world position rather than the local one, so a child placed with At stands
		// at these coordinates whatever its parent is.
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static void Stage()
	{
		GameObject system = Obj("GameSystem", typeof(GameScript), typeof(TrackRecordDspScript), typeof(TweetScript), typeof(AudioSource));
		system.tag = "GameSystem";
		GameScript game = system.GetComponent<GameScript>();
		// The four appearance points stand at x = -6, -2, 2 and 6 along z = 20. GameScript's
		// appearance array must already have at least four slots.
		for (int i = 0; i < 4; i++)
			game.appearance[i] = At(Obj("AppearanceFrandre" + i, typeof(AppearanceFrandreS)), -6 + 4 * i, 0, 20);

		GameObject player = Obj("Player", typeof(PlayerScript), typeof(ThirdPersonController), typeof(ThirdPersonCamera), typeof(testScript1));
		player.tag = "Player";
		// The controller's radius is 0.8, raised 1 unit so that it surrounds the body.
		Col<CharacterController>(player, 0.8f, false).center = new Vector3(0, 1, 0);
		Clips(player, "motion_Shot", "motion_Congratulate", "motion_Walk", "motion_Idle");
		GameObject mesh = Child(player, "Mesh");
		Child(mesh, "Body", typeof(Renderer)).renderer.sharedMaterials = new[] { new Material("Body"), new Material("Face") };
		foreach (string part in new[] { "Hair", "Skirt", "Hane" })
			Child(mesh, part, typeof(Renderer)).renderer.sharedMaterial = new Material(part);
		Child(player, "SannyAttack", typeof(Renderer));
		Clips(Child(player, "Hako", typeof(HakoAnimationScript), typeof(Renderer)), "motion_Walk", "motion_Idle");
		Child(player, "Sub Camera", typeof(Camera));
		GameObject bullet = Obj("Bullet", typeof(BulletEnemyScript), typeof(Rigidbody));
		Col<Collider>(bullet, 0.2f, false);
		PlayerScript ps = player.GetComponent<PlayerScript>();
		ps.bulletPrefab = Engine.Prefab(bullet).transform;
		// One vanish prefab is shared by the player, Frandre, the hazards and the enemies.
		GameObject vanish = Engine.Prefab(Obj("VanishEffect"));
		ps.vanishEffect2 = vanish;
		game.frandre = Frandre(vanish);
		Hazards(vanish);
		Enemies(vanish);

		// Objects tagged "Wall" are what ThirdPersonController counts when the player walks into
		// them.
		GameObject wall = At(Obj("Wall"), 5, 1.5f, 0);
		wall.tag = "Wall";
		Col<Collider>(wall, 1.5f, false);

		// The goal trigger sits on the x = 0 lane at z = 30, and its pause object is handed over
		// as a prefab.
		GameObject goal = At(Obj("Goal", typeof(GoalScript)), 0, 0, 30);
		Col<Collider>(goal, 1, true);
		goal.GetComponent<GoalScript>().pause = Engine.Prefab(Obj("GamePause", typeof(GamePause)));
	}

	static void GameMenu()
	{
		GameObject menu = Obj("GameMenu", typeof(GameMenuScript));
		// The menu's AfterSeButton is kept as a prefab. The three buttons are children, so they
		// stand where the menu stands.
		menu.GetComponent<GameMenuScript>().afterSEButton = Engine.Prefab(Obj("AfterSeButton", typeof(AfterSeButtonScript)));
		Child(menu, "GameMenuButtonR", typeof(GameMenuButtonR));
		Child(menu, "GameMenuButtonRE", typeof(GameMenuButtonRE));
		Child(menu, "GameMenuButtonT", typeof(GameMenuButtonT));
	}
}
