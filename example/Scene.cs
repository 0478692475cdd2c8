// The host's part: builds what the game's scene would hold out of the game's own scripts on the engine
// stand-in, and feeds input as the device would. Blank placeholders stand for art and sound.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Scene
{
	/// <summary>
	/// Every object that Obj makes, in the order made. The list is static and never emptied, so it
	/// spans every Build call. State walks it for labels, texts, looks and sounds, so objects made
	/// any other way never show there.
	/// </summary>
	public static readonly List<GameObject> made = new List<GameObject>();
	public GameObject camera, shopCamera, gui, menu, player, kid, pelvis;
	/// <summary>
	/// Blank clips told apart only by name, which is what State prints under the sounds keys; the
	/// shop, the back button and pause1 all share tap.
	/// </summary>
	static readonly AudioClip tap = new AudioClip { name = "tap" }, tic = new AudioClip { name = "tic" }, hit = new AudioClip { name = "hit" };
	/// <summary>
	/// The two textures every shop row is given; State reports a renderer's look by its texture's
	/// name.
	/// </summary>
	public static readonly Texture lit = new Texture { name = "lit" }, unlit = new Texture { name = "unlit" };

	public static GameObject Obj(string name, float x, float y, float z, GameObject parent = null)
	{
		var g = new GameObject(name);
		// Parent is set before position, so x, y and z are world coordinates that the position
		// setter turns into local ones: Kid, made at (0, 0, -1) under Player at (0, 0, -1), gets
		// the local position (0, 0, 0).
		g.transform.parent = parent?.transform;
		g.transform.position = new Vector3(x, y, z);
		made.Add(g);
		return g;
	}

	public static T Add<T>(string name, float x, float y, float z, GameObject parent = null) where T : Component, new() =>
		Obj(name, x, y, z, parent).AddComponent<T>();

	/// <summary>An object with a collider and its own sound, as the buttons, pick-ups and obstacles have.</summary>
	public static GameObject Solid(string name, float x, float y, float z, GameObject parent = null)
	{
		var g = Obj(name, x, y, z, parent);
		g.AddComponent<BoxCollider>().isTrigger = true;
		g.AddComponent<AudioSource>();
		g.AddComponent<Renderer>();
		return g;
	}

	/// <summary>The menu at x 30 and the shop at x 60, each before its camera; the runner and its track at x 0.</summary>
	public static Scene Build()
	{
		// Only builds and wires. No script has run yet; Awake and Start come with the first
		// Engine.Frame, once every field here is set.
		var s = new Scene();
		s.camera = Obj("Main Camera", 30, 0, -10);
		// The tag Unity's Camera.main looks for; Tap and State fall back to the shop camera when
		// Camera.main is null.
		s.camera.tag = "MainCamera";
		var cam1 = s.camera.AddComponent<Camera>();
		s.camera.AddComponent<Skybox>();
		s.camera.AddComponent<AudioSource>();
		var sky = s.camera.AddComponent<skyboxload>();
		(sky.cam, sky.myMaterial1, sky.myMaterial2, sky.myMaterial3) = (cam1, new Material { name = "day" }, new Material { name = "dusk" }, new Material { name = "night" });

		s.gui = Obj("GUI", 30, 0, 0);
		foreach (var (name, x, y) in new[] { ("pause", 31.5f, 4f), ("homeButton", 28.5f, 4f), ("rate", 28.5f, -4f), ("Shop", 31.5f, -4f), ("playButton", 30f, -2f) })
			Solid(name, x, y, 0, s.gui);
		// GameObject.Find returns the first active object of that name, so each name used this way
		// must be unique in the scene.
		var pauseLabel = GameObject.Find("pause").AddComponent<TextMesh>();
		GameObject.Find("rate").AddComponent<ratehide>();
		var score = Add<GUIText>("score", 29, 3, 0, s.gui);
		score.gameObject.AddComponent<goScore>().goscore = score;
		var coins = Add<GUIText>("coins", 31, 3, 0, s.gui);
		coins.gameObject.AddComponent<goCoin>().gocoin = coins;
		var high = Add<GUIText>("highscore", 30, 2, 0, s.gui);
		var load = high.gameObject.AddComponent<loadScore>();
		(load.guiscore, load.hstitle, load.mcoin) = (high, Add<GUIText>("hstitle", 30, 2.5f, 0, s.gui), Add<GUIText>("hscoin", 30, 1, 0, s.gui));
		load.hstitle.text = "High score";
		var total = Add<GUIText>("totalcoin", 30, 0.5f, 0, s.gui);
		total.gameObject.AddComponent<loadCoin>().totalcoin = total;
		var gauge = Add<GUITexture>("lifegauge", 30, -1, 0, s.gui).gameObject;
		gauge.AddComponent<doublelifegauge>();

		s.shopCamera = Obj("Shop Camera", 60, 0, -10);
		// The shop starts off, so its children are not active in the hierarchy. GameObject.Find
		// misses them, the example answers a tap on coinbuy with no such object, and stuffsgui
		// gets no Awake or Update until the shop is switched on.
		s.shopCamera.active = false;
		var camshop = s.shopCamera.AddComponent<Camera>();
		s.shopCamera.AddComponent<AudioSource>();
		var shop = s.shopCamera.AddComponent<stuffsgui>();
		(shop.cam, shop.tap, shop.totalcoingui) = (camshop, tap, total);
		(shop.cmytex1, shop.cmytex2, shop.jmytex1, shop.jmytex2, shop.smytex1, shop.smytex2) = (lit, unlit, lit, unlit, lit, unlit);
		// Renderer-only markers c1 to s5, five to a row at x 58 + 0.6 i: i = 1 gives 58.6 and i =
		// 5 gives 61. The c, j and s rows sit at y 3, 1 and -1.
		Transform Marker(string name, int i, float y) => Add<Renderer>(name + i, 58 + i * 0.6f, y, 0, s.shopCamera).transform;
		(shop.c1, shop.c2, shop.c3, shop.c4, shop.c5) = (Marker("c", 1, 3), Marker("c", 2, 3), Marker("c", 3, 3), Marker("c", 4, 3), Marker("c", 5, 3));
		(shop.j1, shop.j2, shop.j3, shop.j4, shop.j5) = (Marker("j", 1, 1), Marker("j", 2, 1), Marker("j", 3, 1), Marker("j", 4, 1), Marker("j", 5, 1));
		(shop.s1, shop.s2, shop.s3, shop.s4, shop.s5) = (Marker("s", 1, -1), Marker("s", 2, -1), Marker("s", 3, -1), Marker("s", 4, -1), Marker("s", 5, -1));
		TextMesh Text(string name, float x, float y) => Add<TextMesh>(name, x, y, 0, s.shopCamera);
		// Each row's buy button below is a Solid with a TextMesh at x 62, so it alone in its row
		// can be tapped.
		shop.coingui = Text("shopcoins", 60, 4.5f);
		(shop.cdist, shop.cprice, shop.cbuy) = (Text("cdist", 58, 2.5f), Text("cprice", 60, 2.5f), Solid("coinbuy", 62, 3, 0, s.shopCamera).AddComponent<TextMesh>());
		(shop.jdist, shop.jprice, shop.jbuy) = (Text("jdist", 58, 0.5f), Text("jprice", 60, 0.5f), Solid("jetbuy", 62, 1, 0, s.shopCamera).AddComponent<TextMesh>());
		(shop.sdist, shop.sprice, shop.sbuy) = (Text("sdist", 58, -1.5f), Text("sprice", 60, -1.5f), Solid("shieldbuy", 62, -1, 0, s.shopCamera).AddComponent<TextMesh>());

		s.player = Obj("Player", 0, 0, -1);
		s.kid = Obj("Kid", 0, 0, -1, s.player);
		var clips = s.kid.AddComponent<Animation>();
		clips.AddClip("N-Run", 0.6f, true);
		clips.AddClip("Down", 1);
		clips.AddClip("Attack", 0.5f);
		var halos = Add<Renderer>("halos", 0, 1, -1, s.kid).transform;
		s.pelvis = Obj("Bip01 Pelvis", 0, 1, -1, s.kid);
		// The runner's only collider, and not a trigger. The pick-ups are triggers, so contact
		// still sends OnTriggerEnter, and only their scripts react, since the pelvis carries none.
		s.pelvis.AddComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 0.5f);

		s.menu = Obj("Menu", 0, 0, 0);
		s.menu.AddComponent<PONMenu>();
		s.menu.AddComponent<UpdaterScript>();
		s.menu.AddComponent<GestureDetection>();
		s.menu.AddComponent<AudioSource>();
		// On the menu object, not the main camera: the shop switches that camera off, and Escape must still close the shop.
		var back = s.menu.AddComponent<backButton>();
		(back.camshop, back.cam1, back.gui, back.tap) = (camshop, cam1, s.gui.transform, tap);

		var pause = s.camera.AddComponent<pause1>();
		(pause.guiPause, pause.thisscore, pause.thiscoin, pause.Eric, pause.Player) = (pauseLabel, score, coins, s.kid, s.player);
		(pause.camshop, pause.cam1, pause.gui, pause.tap, pause.coingui) = (camshop, cam1, s.gui.transform, tap, shop.coingui);

		for (int i = 1; i <= 3; i++)
		{
			// Coins at z 10, 12 and 14 on the runner's track at x 0, y 1, ahead of the later
			// pick-ups and obstacles at z 20 to 50.
			var coin = Solid("coin" + i, 0, 1, 8 + 2 * i);
			var pick = coin.AddComponent<coinpick>();
			(pick.coinscore, pick.ticSound) = (coins, tic);
			coin.AddComponent<coinrotation>();
			coin.AddComponent<killercoin>();
		}
		Solid("coinstar", 0, 1, 20).AddComponent<coinstarpick>().ticSound = tic;
		Solid("shield", 0, 1, 25).AddComponent<shieldPick>().ticSound = tic;
		Solid("jetpack", 0, 1, 30).AddComponent<jetcollider>().pick = tic;
		var block = Solid("obstacle", 0, 1, 40).AddComponent<obstaclecollider>();
		(block.hitSound, block.iRadar, block.gauge, block.halos) = (hit, s.kid, gauge.transform, halos);
		var tank = Solid("tank", 0, 1, 50).AddComponent<tankcollider>();
		(tank.manSound, tank.kickSound, tank.Kid, tank.gauge, tank.halos) = (hit, hit, s.kid, gauge.transform, halos);
		foreach (var name in new[] { "coinstar", "shield", "jetpack", "obstacle", "tank" })
			GameObject.Find(name).AddComponent<killobstacles>().player = s.player;
		return s;
	}

	/// <summary>A one-finger touch, Began then Ended, at the screen point of the named object, through the camera that shows it.</summary>
	public void Tap(string name)
	{
		// When Camera.main is null, as while the shop has the main camera off, the point is taken
		// through the shop camera instead.
		var cam = Camera.main ?? shopCamera.GetComponent<Camera>();
		var point = cam.WorldToScreenPoint(GameObject.Find(name).transform.position);
		foreach (var phase in new[] { TouchPhase.Began, TouchPhase.Ended })
		{
			// Input.EndFrame empties touches after each frame, so Began is seen in exactly one
			// frame and Ended in the next.
			Input.touches = new[] { new Touch { position = point, phase = phase } };
			Engine.Frame();
		}
	}

	/// <summary>The Escape (Android back) key pressed for a frame, then released for one.</summary>
	public void Back()
	{
		// GetKeyDown holds for the first frame only, since EndFrame clears it; GetKey holds until
		// Release, so the second frame sees neither.
		Input.Press(KeyCode.Escape);
		Engine.Frame();
		Input.Release(KeyCode.Escape);
		Engine.Frame();
	}

	/// <summary>Carries the runner so that its pelvis stands on the named object, then runs a frame.</summary>
	public void Hit(string name)
	{
		// Moves by the gap between object and pelvis. With the pelvis at (0, 1, -1) and coin1 at
		// (0, 1, 10), Player goes from z -1 to 10. The move is a jump, so only overlaps at the end
		// are tested, never objects passed on the way.
		player.transform.position += GameObject.Find(name).transform.position - pelvis.transform.position;
		Engine.Frame();
	}

	/// <summary>
	/// A key never saved shows as 0, the default of GetInt.
	/// </summary>
	static readonly string[] prefs = { "High_Score", "Total_Coin", "This_Score", "This_Coin_Score", "Lion_Score", "coinstate", "jetstate", "shieldstate" };

	/// <summary>What a player would see, and the flags and saved values behind it.</summary>
	public SortedDictionary<string, string> State()
	{
		// Sorted by key, so the example prints in a stable order and matches each key against the
		// previous State to show what changed.
		var state = new SortedDictionary<string, string>
		{
			["flags"] = $"home {PONMenu.home}, playing {PONMenu.playing}, first {PONMenu.first}, clearing {PONMenu.clearing}, backhomeswitch {PONMenu.backhomeswitch}",
			["run"] = $"score {UpdaterScript.score}, coins {UpdaterScript.coincount} x{UpdaterScript.coinmultiplier}, carSpeed {UpdaterScript.carSpeed}, extra life {UpdaterScript.doublelife}, jetpacking {UpdaterScript.jetpacking}",
			["paused, shopping, timeScale"] = $"{pause1.paused}, {pause1.shopping}, {Time.timeScale}",
			["camera"] = Camera.main?.name ?? shopCamera.name,
			["Kid plays"] = new[] { "N-Run", "Down", "Attack" }.FirstOrDefault(kid.animation.IsPlaying) ?? "nothing",
			["level loaded"] = Application.loadedLevelName,
			["URL opened"] = Application.openedURL,
			["quitting"] = Application.quitting.ToString(),
		};
		foreach (var key in prefs) state["saved " + key] = PlayerPrefs.GetInt(key).ToString();
		foreach (var g in made)
		{
			var shown = g.activeInHierarchy ? "" : " (hidden)";
			if (g.GetComponent<GUIText>() is GUIText label) state["label " + g.name] = label.text + shown;
			if (g.GetComponent<TextMesh>() is TextMesh text) state["text " + g.name] = text.text + shown;
			// Shown only for a renderer that has a texture or is disabled: a disabled one reads
			// hidden, any other its texture's name.
			if (g.GetComponent<Renderer>() is Renderer r && (r.material.mainTexture != null || !r.enabled)) state["look " + g.name] = r.enabled ? r.material.mainTexture.name : "hidden";
			// Listed only once the source has played something; a play with no clip adds an empty
			// name.
			if (g.GetComponent<AudioSource>() is AudioSource a && a.played.Any()) state["sounds " + g.name] = string.Join(" ", a.played.Select(p => p.clip?.name));
		}
		return state;
	}
}
