/*
 * Builds each of the game's scenes in code and registers a builder for it by name with
 * Engine.AddScene. A builder creates objects through Add, Make and Panel, sets inspector values,
 * and gives colliders through Place and Trigger. Build then fills every public reference still
 * null on the components Add recorded. Level lays one track along x at height 50, where Contacts'
 * boxes meet the player. UpgradeMenu lays out the plane slider whose positions Program's shop walk
 * maps back to plane indices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, built as its scene files would hold them: the objects with their tags, the
/// game's components and their inspector values. Missing art is a blank placeholder.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Holds the components Add created during the current Build. It is cleared at the start of
	/// each Build and walked by Fill at its end, so placeholders go only to that scene's
	/// components.
	/// </summary>
	static readonly List<Component> added = new List<Component>();

	/// <summary>
	/// Sizes the player's and the slider's per-plane arrays; Program's shop loop stops at Planes -
	/// 1.
	/// </summary>
	public const int Planes = 25;

	public static void Register()
	{
		Engine.AddScene("Splash", () => Build(Splash));
		Engine.AddScene("Main Menu", () => Build(MainMenu));
		// Training is built as level number 0 on the same track.
		Engine.AddScene("Training", () => Build(() => Level(0)));
		for (int n = 1; n <= 60; n++)
		{
			// All lambdas share one for-loop variable, so without this copy every level would
			// build with n's final value, 61.
			int levelNumber = n;
			Engine.AddScene("Level " + n, () => Build(() => Level(levelNumber)));
		}
		Engine.AddScene("Upgrade Menu", () => Build(UpgradeMenu));
		Engine.AddScene("Level Select", () => Build(() => Add<CsLevelSelect>("Level Select")));
		Engine.AddScene("Game Finished", () => Build(() => Add<CsCompetedGameMenu>("Completed Game Menu")));
	}

	public static void Splash()
	{
		Add<CsSaveManager>("Save Manager");
		Add<CsManager>("Manager");
		Add<CsPreLaunch>("Pre Launch");
	}

	public static void MainMenu()
	{
		Add<CsAudioManager>("Audio Manager", "audioManager");
		Add<AchievementManager>("Achievement Manager", "AchievementManager");
		CsMainMenu menu = Add<CsMainMenu>("Main Manager", "Main Manager");
		// The Everyplay panel holds the recorder's start, stop and replay buttons.
		menu.everyplayMenu = Panel("Everyplay Menu");
		menu.everyplayMenu.AddComponent<CsEveryplay>();
		Add<CsUnityAds>("Unity Ads").blimp = Add<CsAdBlimp>("Ad Blimp");
		Store();
		CsFBHolder facebook = Add<CsFBHolder>("Facebook");
		facebook.dialogUsername = Make("Facebook Username").AddComponent<Text>().gameObject;
		facebook.dialogProfilePic = Make("Facebook Picture").AddComponent<Image>().gameObject;
		facebook.heliFB = Add<CsHelicopterFB>("Facebook Helicopter");
		Add<CsGooglePlay>("Google Play");
		Add<CsSaveTest>("Save Test");

		// Scenery
		Add<CsMainMenuPlane>("Menu Plane").transform.position = new Vector3(0f, 20f, -100f);
		Add<CsPlaneRotation>("Showcase Plane");
		Add<CsRotor>("Propeller").rotorZ = 720f;
		Add<CsSaveiconSpin>("Save Icon");
		Place(Add<CsHotBalloon>("Hot Air Balloon"), new Vector3(-200f, 0f, 300f)).hotAirBalloonPingPong = true;
		CsHelicopterPingPong helicopter = Add<CsHelicopterPingPong>("Helicopter");
		// The helicopter's helicopter field points at its own object.
		helicopter.helicopter = helicopter.gameObject;
		Place(helicopter, new Vector3(200f, 0f, 300f));
		CsRespawnPlane plane = Add<CsRespawnPlane>("Background Plane");
		plane.directionX = 40f;
		plane.respawnPos = Points(new Vector3(-400f, 60f, 200f), new Vector3(-400f, 120f, 200f));
		// The background plane starts at its first respawn point.
		Place(plane, plane.respawnPos[0].position);
		Finish(new Vector3(400f, 90f, 200f));
	}

	// A level's track runs along x at the player's height, with its rings, pickups and hazards.
	public static void Level(int levelNumber)
	{
		Add<AchievementManager>("Achievement Manager", "AchievementManager");

		CsPlayer player = Add<CsPlayer>("Player", "Player");
		player.transform.position = new Vector3(0f, 50f, 0f);
		player.player = player.transform;
		player.playerRigibody = player.gameObject.AddComponent<Rigidbody>();
		// Trigger always sets isTrigger, so the player is turned solid again afterwards. Its
		// 10-unit box then gives collision messages with the solid Obstacle and trigger messages
		// with everything else.
		Trigger(player, 10f).isTrigger = false;
		player.stallBar = Make("Stall Bar").AddComponent<EnergyBar>();
		player.explosionParticle = Make("Explosion Particle").AddComponent<ParticleSystem>();
		player.plane = Enumerable.Range(0, Planes).Select(i => Panel("Plane " + i)).ToArray();
		// Plane i flies at 90 + 10i, so plane 0 flies at 90 and plane 24 at 330. Rotation is 90 +
		// 5i, which is 210 for plane 24.
		player.planeSpeed = Enumerable.Range(0, Planes).Select(i => 90f + 10f * i).ToArray();
		player.planeRotationSpeed = Enumerable.Range(0, Planes).Select(i => 90f + 5f * i).ToArray();

		CsCamera camera = Add<CsCamera>("Main Camera", "MainCamera");
		camera.target = player.transform;
		camera.distance = 300f;
		camera.yMin = -50f;
		player.mainCamera = camera;

		Make("Blimp Level Number", "BlimpLevelNumber").AddComponent<Text>();
		CsGameManager game = Add<CsGameManager>("Game Manager", "Game Manager");
		game.levelNumber = levelNumber;
		// Matches the three rings built below, at x 300, 600 and 900.
		game.totalRing = 3;
		game.ScorePerTick = 50;
		// Both tick intervals are 1/64 s.
		game.TickInterval = game.TickIntervalScore = 1f / 64f;
		game.timeExcellent = 10f;
		game.timeGood = 15f;
		game.timeSlow = 20f;
		game.timer = Add<CsTimer>("Timer");
		game.timer.gameObject.AddComponent<Text>();
		game.fadeImage = Make("Fade").AddComponent<Image>();
		Add<CsOptionMenu>("Option Menu");
		Add<CsTutorial>("Tutorial");
		Add<CsUnityAdExtraLife>("Ad Extra Life");
		Add<CsFireworkWin>("Firework");

		// Rings: one spinning from side to side, a bobbing boost ring and a spinning stall ring.
		CsStuntRing ring = Ring<CsStuntRing>(300f);
		ring.ringSpining = ring.RingSidePingPong = true;
		ring.xCenter = 290f;
		ring.sideDistance = 20;
		CsStuntRingBoost boost = Ring<CsStuntRingBoost>(600f);
		boost.ringPingPong = true;
		boost.yCenter = 30f;
		boost.height = 40;
		Ring<CsStuntRingStall>(900f).ringSpining = true;

		// Pickups: the track's coins and the coin spawner sit under the coin holder.
		GameObject coins = Make("Coins");
		Add<CsCoinHolder>("Coin Holder").coinHolder = coins;
		Coin(new Vector3(150f, 50f, 0f)).transform.parent = coins.transform;
		Coin(new Vector3(450f, 50f, 0f)).transform.parent = coins.transform;
		// The template coin sits at the origin, 50 below the player's start. The y reach with the
		// player's box is (20 + 10) / 2 = 15, so they do not touch there.
		GameObject coinPrefab = Coin(Vector3.zero).gameObject;
		Engine.Prefab(coinPrefab);
		CsCoinSpawner spawner = Add<CsCoinSpawner>("Coin Spawner");
		spawner.transform.parent = coins.transform;
		spawner.coinHolder = coins;
		spawner.coin = coinPrefab;
		// Three coins are spawned against four spawn points.
		spawner.coinAmount = 3;
		spawner.spawnCoins = Points(new Vector3(700f, 50f, 0f), new Vector3(750f, 50f, 0f), new Vector3(800f, 50f, 0f), new Vector3(850f, 50f, 0f));
		CsExtraLife heart = Place(Add<CsExtraLife>("Heart"), new Vector3(250f, 50f, 0f));
		// The heart's prefab is the heart object itself, and the cloverleaf below does the same.
		heart.heartPrefab = heart.gameObject;
		CsCloverleaf clover = Place(Add<CsCloverleaf>("Cloverleaf"), new Vector3(500f, 50f, 0f));
		clover.heartPrefab = clover.gameObject;
		Place(Add<CsCrowd>("Crowd"), new Vector3(350f, 50f, 0f));
		Place(Add<CsSmallGapBonus>("Small Gap"), new Vector3(650f, 50f, 0f));
		Place(Add<CsCloudInteract>("Cloud"), new Vector3(400f, 50f, 0f));
		Place(Add<CsCloudIce>("Ice Cloud"), new Vector3(800f, 50f, 0f));
		Place(Add<CsDarkCloud>("Dark Cloud"), new Vector3(550f, 50f, 0f));

		// Scenery, above the track
		CsCloud cloud = Place(Add<CsCloud>("Drifting Cloud"), new Vector3(600f, 200f, 100f));
		cloud.directionX = -30f;
		// The cloud's respawn points lie ahead of the track at x 1200, and it drifts at -30 along
		// x.
		cloud.respawnPos = Points(new Vector3(1200f, 200f, 100f), new Vector3(1200f, 250f, 100f));
		Finish(new Vector3(-300f, 225f, 100f));

		// Hazards, off the track: the physics reports them when the plane strays there.
		Hazard("Obstacle", new Vector3(500f, -100f, 0f)).isTrigger = false;
		Hazard("AirObstacle", new Vector3(500f, 150f, 0f));
		Hazard("StallBoundary", new Vector3(500f, 300f, 0f));
		Hazard("BlackCloud", new Vector3(500f, 400f, 0f));
		Hazard("OutOfBound", new Vector3(500f, -200f, 0f));
		Hazard("DeathBoundaries", new Vector3(500f, -300f, 0f));
	}

	public static void UpgradeMenu()
	{
		CsSlideBar slideBar = Add<CsSlideBar>("Slide Bar");
		// Each plane sits 5 to the left of the one before; the buttons stop at the first and last.
		slideBar.moveLeft = 5f;
		slideBar.moveRight = -5f;
		slideBar.sliderBoundaryLeft = -5f;
		slideBar.sliderBoundaryRight = -5f * (Planes - 3);
		slideBar.sliderPosition = Enumerable.Range(0, Planes).Select(i => -5f * (i - 1)).ToArray();
		slideBar.planePosition = new float[Planes];
		slideBar.plane = Enumerable.Range(0, Planes).Select(i => Panel("Plane " + i)).ToArray();
		slideBar.planeBlack = Enumerable.Range(0, Planes).Select(i => Panel("Plane Black " + i)).ToArray();
		// Plane i costs 500 * i, so plane 0 is free. The game prices are the same numbers as
		// strings.
		slideBar.planeCostPrice = Enumerable.Range(0, Planes).Select(i => 500 * i).ToArray();
		slideBar.planeGamePrice = slideBar.planeCostPrice.Select(price => "" + price).ToArray();
		slideBar.planeInAppPurchasePrice = Enumerable.Range(0, Planes).Select(i => "0.99").ToArray();
		// The slider's own unlock arrays start all false and zero.
		slideBar.planeUnlocked = new bool[Planes];
		slideBar.planeUnlock = new int[Planes];
		slideBar.speedStars = Enumerable.Range(0, 6).Select(i => Panel("Speed Star " + i)).ToArray();
		slideBar.rotationStars = Enumerable.Range(0, 6).Select(i => Panel("Rotation Star " + i)).ToArray();
		Store();
		Add<CsUpgrade>("Old Upgrade Menu");
	}

	// The coin packs' store.
	static void Store()
	{
		Add<CsIAP>("IAP").gameObject.AddComponent<Purchaser>();
	}

	static T Ring<T>(float x) where T : MonoBehaviour, new()
	{
		// The new ring has no collider, so Place gives it a 20-unit trigger cube. Trigger then
		// reuses that collider and reshapes it to 20 x 80 x 80. With the player's 10 box, a pass
		// needs |dx| < 15 and |dy|, |dz| < 45.
		T ring = Place(Add<T>("Ring " + x), new Vector3(x, 50f, 0f));
		Trigger(ring, 20f).size = new Vector3(20f, 80f, 80f);
		ring.gameObject.AddComponent<Renderer>();
		// Reflection is used because T is known only as a MonoBehaviour. Every ring type passed
		// needs a public ringColourChange field, or GetField returns null and SetValue throws.
		typeof(T).GetField("ringColourChange").SetValue(ring, ring.gameObject.AddComponent<CsColourRingChange>());
		return ring;
	}

	static CsCoin Coin(Vector3 position)
	{
		CsCoin coin = Place(Add<CsCoin>("Coin"), position);
		coin.coin = coin.gameObject;
		return coin;
	}

	static Collider Hazard(string tag, Vector3 position)
	{
		// Place skips the automatic trigger for a Transform, so the hazard gets only Trigger's
		// 100-unit cube.
		return Trigger(Place(Make(tag, tag).transform, position), 100f);
	}

	static void Finish(Vector3 position)
	{
		Trigger(Place(Make("Finish", "Finish").transform, position), 100f);
	}

	static Transform[] Points(params Vector3[] positions)
	{
		// Spawn points are Transforms, so Place gives them no collider and Contacts never reports
		// them.
		return positions.Select(p => Place(Make("Spawn Point").transform, p)).ToArray();
	}

	static T Place<T>(T component, Vector3 position) where T : Component
	{
		component.transform.position = position;
		// Pickups and triggers are met where they stand.
		if (component.GetComponent<Collider>() == null && !(component is Transform))
		{
			Trigger(component, 20f);
		}
		return component;
	}

	static Collider Trigger(Component component, float size)
	{
		// Reuses an existing collider and always makes it a trigger; callers that want a solid
		// collider set isTrigger back to false afterwards.
		Collider collider = component.GetComponent<Collider>() ?? component.gameObject.AddComponent<Collider>();
		collider.isTrigger = true;
		collider.size = new Vector3(size, size, size);
		return collider;
	}

	// Runs a builder, then gives every reference it left empty a blank placeholder; audio channels
	// go on the component's own object.
	static void Build(Action build)
	{
		// The list is cleared first so components from the previously built scene are not filled
		// again.
		added.Clear();
		build();
		foreach (Component component in added.ToList())
		{
			Fill(component);
		}
	}

	static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
	{
		T component = Make(name, tag).AddComponent<T>();
		// Only Add records the component; objects made with Make or Panel get no placeholders.
		added.Add(component);
		return component;
	}

	static GameObject Make(string name, string tag = "Untagged")
	{
		return new GameObject(name) { tag = tag };
	}

	// Menus and effects start hidden.
	static GameObject Panel(string name)
	{
		GameObject panel = Make(name);
		panel.SetActive(false);
		return panel;
	}

	static void Fill(Component component)
	{
		// Only public instance fields that are still null are filled, so every reference the
		// builder set is kept.
		foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (field.GetValue(component) != null)
			{
				continue;
			}
			Type type = field.FieldType;
			// A GameObject gets an inactive panel named after the field, and an AudioSource goes
			// on the component's own object. Arrays and any other field type stay null.
			object placeholder =
				type == typeof(GameObject) ? Panel(field.Name) :
				type == typeof(AudioClip) ? new AudioClip(field.Name) :
				type == typeof(Text) ? Make(field.Name).AddComponent<Text>() :
				type == typeof(Image) || type == typeof(Graphic) ? Make(field.Name).AddComponent<Image>() :
				type == typeof(AudioSource) ? component.gameObject.AddComponent<AudioSource>() :
				type == typeof(Transform) ? Make(field.Name).transform : null;
			if (placeholder != null)
			{
				field.SetValue(component, placeholder);
			}
		}
	}
}
