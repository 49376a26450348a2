// The stage's traps, items and enemies: one of each, placed so the player can walk into each.
// The lane x = 0 leads to the goal; traps stand to the left (x < 0), enemies far to the right.
using UnityEngine;

public static partial class Scenes
{
	static GameObject Marker(string name, float x, float z) => At(Obj(name), x, 0, z);

	/// <summary>A trigger of that radius at the height of the player's middle.</summary>
	static Collider Zone(GameObject go, float radius)
	{
		Collider c = Col<Collider>(go, radius, true);
		c.center = new Vector3(0, 1, 0);
		return c;
	}

	static void Hazards(GameObject vanish)
	{
		// Needle: rises and falls on its own.
		Zone(At(Obj("Needle", typeof(TrapNeedleScript)), -4, 0, 4), 0.5f);

		// Dagger trap: the dagger 3 m west of its area flies east when the area is entered.
		GameObject dagger = Marker("DaggerTrap", -4, 10);
		Zone(Child(dagger, "Area", typeof(TrapDaggerScript)), 1.5f);
		GameObject blade = At(Child(dagger, "Dagger", typeof(DaggerScript), typeof(Renderer)), -7, 1, 10);
		blade.transform.rotation = Quaternion.Euler(0, 90, 0);
		Col<Collider>(blade, 0.3f, false);

		// Ball trap: the ball 5 m west rolls east once the area is entered.
		GameObject trapBall = Marker("TrapBall", -4, 18);
		Zone(Child(trapBall, "Area", typeof(TrapBallScript)), 1.5f);
		GameObject ball = At(Child(trapBall, "Ball", typeof(TrapBallScript2), typeof(Rigidbody)), -9, 1, 18);
		ball.GetComponent<Rigidbody>().mass = 100;
		ball.GetComponent<TrapBallScript2>().direction = TrapBallScript2.Direction.East;
		Col<Collider>(ball, 0.8f, false);

		// Bookcase: falls onto whoever enters the area under it.
		GameObject bookcaseTrap = Marker("BookcaseTrap", -4, 26);
		GameObject bookcase = At(Child(bookcaseTrap, "Bookcase", typeof(TrapBookcaseIsMoveScript2)), -4, 1, 26);
		bookcase.GetComponent<TrapBookcaseIsMoveScript2>().waitTime = 0;
		Col<Collider>(bookcase, 1.5f, false);
		Clips(bookcase, "BookcaseAnimation");
		Col<Collider>(At(Child(bookcase, "BookcaseCollider"), -4, 1, 29), 0.3f, false);
		Zone(Child(bookcaseTrap, "BookcaseArea", typeof(TrapBookcaseIsMoveScript)), 1);

		// Slow zone, teleporter (to its Destination behind the start) and a conveyor carrying west.
		Zone(At(Obj("SlowZone", typeof(TrapSlowScript)), -12, 0, 4), 2);
		GameObject teleporter = At(Obj("Teleporter", typeof(TrapTeleportationScript)), -12, 0, 12);
		Zone(teleporter, 1);
		At(Child(teleporter, "Destination"), -12, 0, -10);
		GameObject conveyor = At(Obj("Conveyor", typeof(TrapAutoMoveScript)), -12, 0, 20);
		conveyor.transform.rotation = Quaternion.Euler(0, -90, 0);
		conveyor.GetComponent<TrapAutoMoveScript>().dir = 2;
		Zone(conveyor, 1.5f);

		// Shadows: each comes out of the west when its area is entered.
		GameObject shadowEnemy = Marker("ShadowEnemy", -20, 4);
		GameObject shadow = At(Child(shadowEnemy, "Shadow", typeof(ShadowScript2)), -24, 1, 4);
		shadow.GetComponent<ShadowScript2>().direction = ShadowScript2.Direction.East;
		shadow.GetComponent<ShadowScript2>().vanishEffect2 = vanish;
		Col<Collider>(shadow, 1, false);
		Zone(Child(shadowEnemy, "ShadowArea", typeof(ShadowScript)), 1.5f);
		GameObject shadowSmallEnemy = Marker("ShadowSmallEnemy", -20, 12);
		GameObject shadowSmall = At(Child(shadowSmallEnemy, "ShadowSmall", typeof(ShadowSmallScript2)), -24, 1, 12);
		shadowSmall.GetComponent<ShadowSmallScript2>().direction = ShadowSmallScript2.Direction.East;
		shadowSmall.GetComponent<ShadowSmallScript2>().vanishEffect2 = vanish;
		Col<Collider>(shadowSmall, 0.7f, false);
		Zone(Child(shadowSmallEnemy, "ShadowSmallArea", typeof(ShadowSmallScript)), 1.5f);

		// Door: its floor button opens the iron gate.
		GameObject door = Marker("Door", -20, 20);
		GameObject button = Child(door, "DoorButton", typeof(ButtonOnToOpenDoorScript1));
		Zone(button, 1);
		Clips(button, "ButtonAnimation");
		Clips(At(Child(Child(door, "DoorParent"), "IronGate", typeof(ButtonOnToOpenDoorScript2)), -20, 0, 23), "Open");

		// Barrels: a shot bursts the red one into a flame that sets the yellow one off.
		GameObject flame = Obj("Flame", typeof(FlameScript));
		Col<Collider>(flame, 1.5f, false);
		Transform flamePrefab = Engine.Prefab(flame).transform;
		foreach ((string name, float z) in new[] { ("BarrelRed", 28f), ("BarrelYellow", 29.5f) })
		{
			GameObject barrel = At(Obj(name, typeof(BarrelScript)), -20, 1, z);
			barrel.GetComponent<BarrelScript>().prefab = flamePrefab;
			Col<Collider>(barrel, 0.6f, false);
		}

		// Items: the box, the invisibility, healing, a message zone and a map marker.
		Zone(At(Obj("Hako", typeof(HakoScript)), -28, 0, 4), 1);
		Zone(At(Obj("San", typeof(SanScript)), -28, 0, 10), 1);
		GameObject heal = At(Obj("HealAlcohol", typeof(HealAlcoholScript2)), -28, 0, 16);
		Zone(Child(heal, "Alcohol", typeof(HealAlcoholScript)), 1);
		GameObject talk = At(Obj("MessageZone", typeof(CharacterMessageScript)), -28, 0, 22);
		talk.GetComponent<CharacterMessageScript>().messageText = new[] { new MessageText {
			text = "この先に、メイドさんがいるみたい", faceTexure = (Texture2D)Resources.Load("graphics/faceSanny", typeof(Texture2D)) } };
		Zone(talk, 1);
		Zone(At(Obj("MapRoute", typeof(Renderer), typeof(MapRoutetScript)), -28, 0, 28), 1);
	}

	static void Enemies(GameObject vanish)
	{
		GameObject bulletEnemy = Obj("BulletEnemy", typeof(BulletEnemyScript), typeof(Rigidbody));
		Col<Collider>(bulletEnemy, 0.2f, false);
		Transform enemyBullet = Engine.Prefab(bulletEnemy).transform;
		GameObject lost = Engine.Prefab(Obj("Lost", typeof(LostScript)));

		// Maid fairy: walks between two points, waiting at each.
		GameObject fairy = At(Obj("Enemy", typeof(Enemy1Script), typeof(NavMeshAgent)), 30, 0, 40);
		fairy.tag = "Enemy";
		Col<Collider>(fairy, 0.8f, false).center = new Vector3(0, 1, 0);
		Clips(fairy, "motion_Idle", "motion_Walk", "motion_Shot");
		Body(fairy, "FaceMaid", "Body", "Hair", "Hane");
		foreach (string effect in new[] { "Sparkle Rising 2", "ManaRegeneration", "STATUS_Ex" }) Child(fairy, effect);
		Enemy1Script maid = fairy.GetComponent<Enemy1Script>();
		maid.bulletPrefab = enemyBullet;
		maid.vanishEffect2 = vanish;
		maid.ai = new[] {
			new AI { routeData = Marker("FairyRoute1", 30, 46).transform }, new AI { wait = 1 },
			new AI { routeData = Marker("FairyRoute2", 30, 40).transform }, new AI { wait = 1 } };

		// Kedama: patrols between two points.
		GameObject kedama = At(Obj("EnemyKedamaSmall", typeof(EnemyKedamaSScript), typeof(NavMeshAgent)), 90, 0, 0);
		kedama.tag = "Enemy";
		Col<Collider>(kedama, 0.8f, false).center = new Vector3(0, 1, 0);
		Child(kedama, "Face", typeof(Renderer));
		EnemyKedamaSScript k = kedama.GetComponent<EnemyKedamaSScript>();
		k.route = new[] { Marker("KedamaRoute1", 90, 6).transform, Marker("KedamaRoute2", 90, 0).transform };
		k.bulletPrefab = enemyBullet;
		k.vanishEffect2 = vanish;
		k.lost = lost;

		// Surveillance camera: sweeps east and west; its CallArea reaches the maid fairy.
		GameObject camera = At(Obj("SurveillanceCamera", typeof(SurveillanceCameraScript), typeof(NavMeshAgent), typeof(AudioSource)), 30, 0, 20);
		Zone(camera, 2);
		camera.GetComponent<SurveillanceCameraScript>().route = new[] { Marker("CameraRoute1", 34, 20).transform, Marker("CameraRoute2", 30, 20).transform };
		Zone(Child(camera, "CallArea", typeof(SurveillanceCameraScript2)), 25);
	}

	/// <summary>The "Mesh/..." parts of a character, the first with its face material.</summary>
	static void Body(GameObject character, string face, params string[] parts)
	{
		GameObject mesh = Child(character, "Mesh");
		foreach (string part in parts)
			Child(mesh, part, typeof(Renderer)).renderer.sharedMaterials = part == parts[0]
				? new[] { new Material(part), new Material(face) } : new[] { new Material(part) };
	}

	/// <summary>Frandre, who appears at the appearance points when the warnings run out.</summary>
	static GameObject Frandre(GameObject vanish)
	{
		GameObject frandre = Obj("Frandre", typeof(FrandreScript), typeof(NavMeshAgent), typeof(AudioSource));
		frandre.tag = "Enemy";
		Col<Collider>(frandre, 0.8f, false).center = new Vector3(0, 1, 0);
		Clips(frandre, "motion_Idle", "motion_Walk", "motion_Lavateinn");
		Body(frandre, "FranFace", "Body", "Hair", "Skirt", "Hane");
		Child(frandre, "ManaEffect2");
		Child(frandre, "ManaEffect3");
		GameObject sword = Obj("Lavateinn", typeof(LavateinnScript));
		Zone(At(Child(sword, "Lavateinn2"), 0, 0, 1.5f), 1.5f);
		FrandreScript f = frandre.GetComponent<FrandreScript>();
		f.lavateinn2 = Engine.Prefab(sword).transform;
		f.vanishEffect2 = vanish;
		f.lost = Engine.Prefab(Obj("FrandreLost", typeof(LostScript)));
		return Engine.Prefab(frandre);
	}
}
