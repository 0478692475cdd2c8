/*
 * Checks the scenery, label, clean-up, random-look, loading, camera, motion and tutorial scripts
 * one at a time, mostly on objects built by hand rather than a whole scene. Fixed Random seeds
 * keep the random choices the same on every run. The asserts then recompute each expected texture,
 * material or clip from the rand value the script stored. Many builds 300 copies so that the
 * spread of random picks can be checked against ranges. Yaw turns a rotation into a heading in
 * degrees, so turning can be compared as plain numbers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneryTests : Game
{
	static float Yaw(Transform t)
	{
		// Rotates the forward axis and takes its heading in the x-z plane: 0 faces +z and 90 faces
		// +x.
		var f = System.Numerics.Vector3.Transform(System.Numerics.Vector3.UnitZ, t.rotation);
		return MathF.Atan2(f.X, f.Z) * 180 / MathF.PI;
	}

	/// <summary>
	/// Each copy gets its own object and Renderer before the script is added, and wire fills the
	/// script's fields.
	/// </summary>
	static List<T> Many<T>(Action<T> wire, int count = 300) where T : MonoBehaviour, new() =>
		Enumerable.Range(0, count).Select(i =>
		{
			var g = Scene.Obj(typeof(T).Name, 0, 0, 0);
			g.AddComponent<Renderer>();
			var script = g.AddComponent<T>();
			wire(script);
			return script;
		}).ToList();

	[Fact]
	public void MarkersShowTheSavedLevels()
	{
		PlayerPrefs.SetInt("coinstate", 3);
		PlayerPrefs.SetInt("jetstate", 5);
		// For each script, five markers are wired into fields s1 to s5, with the lit texture in
		// mytex1 and the unlit one in mytex2.
		var rows = new MonoBehaviour[] { Add<coinscale>("coins"), Add<jetscalse>("jets"), Add<shieldscale>("shields") }.Select(script =>
		{
			var t = script.GetType();
			t.GetField("mytex1").SetValue(script, Scene.lit);
			t.GetField("mytex2").SetValue(script, Scene.unlit);
			return Enumerable.Range(1, 5).Select(i =>
			{
				var marker = Add<Renderer>("s" + i);
				t.GetField("s" + i).SetValue(script, marker.transform);
				return marker;
			}).ToList();
		}).ToList();
		Step();
		// Lit counts follow the saved levels: coins 3, jets 5, and shields at the default of 1.
		Assert.Equal(new[] { 3, 5, 1 }, rows.Select(r => r.TakeWhile(m => m.material.mainTexture == Scene.lit).Count()));
		// Every marker gets a texture, so the ones after the level are set to unlit, not left
		// empty.
		Assert.All(rows, r => Assert.Equal(5, r.Count(m => m.material.mainTexture != null)));
	}

	[Fact]
	public void LabelsMirrorTheirValues()
	{
		Scene.Build();
		var speed = Add<GUIText>("speed");
		speed.gameObject.AddComponent<speedmeter>().fps = speed;
		var gap = Add<GUIText>("gap");
		gap.gameObject.AddComponent<gapbomb>().fps = gap;
		var rate = Add<GUIText>("fps");
		rate.gameObject.AddComponent<fps>().ew = rate;
		var big = Add<GUIText>("big");
		big.gameObject.AddComponent<textsize>();
		(UpdaterScript.score, UpdaterScript.coincount, bombdrop.dist) = (12, 3, 29);
		// Forty frames give the fps script enough frames to average a rate.
		Step(40);
		Assert.Equal(("12", "3", "16", "29", "0"), (Text("score"), Text("coins"), speed.text, gap.text, Text("totalcoin")));
		// The measured rate is expected to be close to 60 frames a second.
		Assert.InRange(float.Parse(rate.text), 59.5f, 60.5f);
		Assert.Equal(60, big.fontSize);
		// With no saved high score, the high-score labels and the rate button stay hidden.
		Assert.All(new[] { "highscore", "hstitle", "hscoin", "rate" }, name => Assert.True(Gone(Named(name))));
	}

	[Fact]
	public void AHighScoreIsShownWithTheRateButton()
	{
		PlayerPrefs.SetInt("High_Score", 77);
		Scene.Build();
		Step();
		Assert.Equal("77", Text("highscore"));
		Assert.All(new[] { "highscore", "hstitle", "hscoin", "rate" }, name => Assert.False(Gone(Named(name))));
	}

	/// <summary>
	/// Places an object at (x, 0, z) with a clean-up script whose object fields point to the radar
	/// object.
	/// </summary>
	static GameObject Kill<T>(string name, float x, float z, GameObject radar) where T : MonoBehaviour, new()
	{
		var g = Scene.Obj(name, x, 0, z);
		Wire(g.AddComponent<T>(), radar);
		return g;
	}

	[Fact]
	public void CleanUpScriptsRemoveTheirObjects()
	{
		(PONMenu.playing, PONMenu.home) = (true, false);
		// The far object and the behind object are reference points: one 300 ahead, one at -1.
		var far = Scene.Obj("far", 0, 0, 300);
		far.AddComponent<Animation>();
		var behind = Scene.Obj("behind", 0, 0, -1);
		var coin = Add<killercoin>("coin", 0, 0, 1100);
		// The coin outlives the first frame and is gone once its half-second lifetime ends.
		coin.lifeTime = 0.5f;
		var doomed = new[]
		{
			Kill<killerBomb>("bomb", 0, 0, behind), Kill<killerE>("e", 0, 0, behind), Kill<killeragent>("agent", 0, 0, far),
			Kill<killerbridge>("bridge", 0, 5, far), Kill<killercar>("car", 0, 0, far), Kill<killerjet>("jet", 0, 0, behind),
			Kill<killerplane>("Plane(Clone)", 0, 0, far), Kill<killerspaceshooter>("shooter", 0, 20, far),
			Kill<killobstacles>("rock(Clone)", 0, 0, far), Add<killerexplosion>("boom", -5).gameObject, coin.gameObject,
		};
		Step();
		Assert.False(Gone(coin.gameObject));
		Step(40);
		// After 41 frames every object in the list has removed itself.
		Assert.All(doomed, g => Assert.True(Gone(g)));
	}

	[Fact]
	public void CleanUpSparesWhatItsRulesKeep()
	{
		// Each object here sits where its rule keeps it: off to the side at x 25, beside the
		// player, or 100 ahead.
		PONMenu.clearing = true;
		var player = Scene.Obj("player", 0, 0, -5);
		var boom = Add<killerexplosion>("boom").gameObject;
		var kept = new[]
		{
			Kill<killerBomb>("bomb", 25, 0, player), Kill<killerjet>("jet", 25, 0, player), Kill<killobstacles>("rock", 0, 0, player),
			Kill<killerplane>("Plane", 0, 0, player), Add<killercoin>("coin", 0, 0, 100).gameObject, boom,
		};
		Step(60);
		Assert.All(kept, g => Assert.False(Gone(g)));
		// The explosion outlasts 60 frames but is gone within 130.
		Step(70);
		Assert.True(Gone(boom));
	}

	[Fact]
	public void RandomLooksFollowTheirBuckets()
	{
		// A fixed seed gives the same picks every time, and the asserts read back each script's
		// stored rand.
		UnityEngine.Random.seed = 1;
		var tex = Enumerable.Range(0, 4).Select(i => new Texture()).ToArray();
		var cars = Many<cartexture>(c => (c.mytex1, c.mytex2, c.mytex3, c.mytex4) = (tex[0], tex[1], tex[2], tex[3]));
		var houses = Many<housetexture>(h => (h.mytex1, h.mytex2, h.mytex3) = (tex[0], tex[1], tex[2]));
		var hydrants = Many<hydrenttex>(h => (h.mytex1, h.mytex2, h.mytex3) = (tex[0], tex[1], tex[2]));
		var planes = Many<planetext>(p => (p.mytex1, p.mytex2, p.mytex3) = (tex[0], tex[1], tex[2]));
		Step();
		// Car buckets: below 25, up to 50, up to 75, and above 75, for textures 0 to 3.
		Assert.All(cars, c => Assert.Same(tex[c.rand < 25 ? 0 : c.rand <= 50 ? 1 : c.rand <= 75 ? 2 : 3], c.renderer.material.mainTexture));
		Assert.All(houses, h => Assert.Same(tex[h.rand < 33 ? 0 : h.rand <= 66 ? 1 : 2], h.renderer.material.mainTexture));
		Assert.All(hydrants, h => Assert.Same(tex[h.rand < 33 ? 0 : h.rand <= 66 ? 1 : 2], h.renderer.material.mainTexture));
		// Planes lean heavily to the first texture: below 80, below 90, then the rest.
		Assert.All(planes, p => Assert.Same(tex[p.rand < 80 ? 0 : p.rand < 90 ? 1 : 2], p.renderer.material.mainTexture));
		var camera = Scene.Obj("camera", 0, 0, 0);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		var sky = camera.AddComponent<Skybox>();
		var mats = new[] { new Material(), new Material(), new Material() };
		// A new loader each round tests a fresh pick against the camera's Skybox: below 33, below
		// 66, or the third material.
		for (int i = 0; i < 100; i++)
		{
			var load = Add<skyboxload>("sky");
			(load.myMaterial1, load.myMaterial2, load.myMaterial3) = (mats[0], mats[1], mats[2]);
			Step();
			Assert.Same(mats[load.rand < 33 ? 0 : load.rand < 66 ? 1 : 2], sky.material);
		}
	}

	[Fact]
	public void ChildSetsAndClipsFollowTheirOdds()
	{
		// A fixed seed keeps the spread of random picks stable.
		UnityEngine.Random.seed = 2;
		var fences = Many<fence>(f =>
		{
			// Each fence has two child sets, b1 and b2, that start hidden.
			foreach (var name in new[] { "b1", "b2" }) Scene.Obj(name, 0, 0, 0, f.gameObject).active = false;
		});
		var drones = Many<awakeanim>(d =>
		{
			var clips = d.gameObject.AddComponent<Animation>();
			clips.AddClip("drone", 1, true);
			clips.AddClip("droneright", 1, true);
		});
		var warriors = new[] { 5f, 15f }.Select(speed =>
		{
			// The warrior's clip is chosen from the car speed when it starts: 5 gives Idle and 15
			// gives Run.
			UpdaterScript.carSpeed = speed;
			var clips = Add<Animation>("warrior");
			clips.AddClip("Idle", 1, true);
			clips.AddClip("Run", 1, true);
			clips.gameObject.AddComponent<warriorAnim>();
			Step();
			return clips;
		}).ToArray();
		// Both sets of a fence are shown or hidden together.
		Assert.All(fences, f => Assert.Equal(f.transform.Find("b1").active, f.transform.Find("b2").active));
		// Of 300 fences, 60 to 120 stay hidden, which is 20 to 40 percent.
		Assert.InRange(fences.Count(f => !f.transform.Find("b1").active), 60, 120);
		// Between 40 and 60 percent of the drones play drone, and all the rest play something
		// else.
		Assert.InRange(drones.Count(d => d.animation.IsPlaying("drone")), 120, 180);
		Assert.True(drones.All(d => d.animation.isPlaying));
		Assert.Equal((true, true), (warriors[0].IsPlaying("Idle"), warriors[1].IsPlaying("Run")));
	}

	[Fact]
	public void LoadingAndSplashLeadToFirst()
	{
		// Progress of 0.42 shows as 42, and no level is loaded until progress reaches 1.
		Application.streamProgress["first"] = 0.42f;
		var text = Add<TextMesh>("loading");
		text.gameObject.AddComponent<loadingScript>().loadingUI = text;
		Step();
		Assert.Equal(("42", null), (text.text, Application.loadedLevelName));
		Application.streamProgress["first"] = 1;
		Step();
		Assert.Equal("first", Application.loadedLevelName);
		UnityEngine.Object.Destroy(text.gameObject);
		// The loader is destroyed and a frame run before the splash part begins, so it does not
		// load the level again.
		Step();
		Application.loadedLevelName = null;
		var picture = Add<GUITexture>("splash");
		picture.gameObject.AddComponent<splash>();
		Step(20);
		// After 20 frames the splash has its 1250 by 1280 inset but has not yet moved on. By 40
		// frames it loads first.
		Assert.Equal((1250f, 1280f, null), (picture.pixelInset.width, picture.pixelInset.height, Application.loadedLevelName));
		Step(20);
		Assert.Equal("first", Application.loadedLevelName);
	}

	[Fact]
	public void DraggingOrbitsTheCamera()
	{
		var orbit = Add<cameraViewObject>("camera", 0, 2, -10);
		orbit.guiObject = Scene.Obj("gui", 0, 0, 0);
		// The pad is a GUITexture under the gui object, and its 100 by 100 inset starting at 0,0
		// marks the area that does not orbit.
		Add<GUITexture>("pad").transform.parent = orbit.guiObject.transform;
		orbit.guiObject.GetComponentsInChildren<GUITexture>()[0].pixelInset = new Rect(0, 0, 100, 100);
		Input.Press(KeyCode.Mouse0);
		void Drag(float x, int frames)
		{
			// Each frame feeds the same mouse axes. Only the pointer's x decides whether it falls
			// inside the pad.
			Input.mousePosition = new Vector3(x, 50, 0);
			for (int i = 0; i < frames; i++)
			{
				(Input.axes["Mouse X"], Input.axes["Mouse Y"]) = (4, -50);
				Step();
			}
		}
		// At x 50 the pointer is on the pad, so the camera neither moves nor turns.
		Drag(50, 10);
		Assert.Equal((0f, 0f), (orbit.transform.position.x, Yaw(orbit.transform)));
		Drag(400, 10);
		var p = orbit.transform.position;
		Assert.True(Math.Abs(p.x) > 1);
		// At x 400 it orbits, keeping a radius of 10 around the y axis, which matches its start at
		// (0, 2, -10).
		Assert.Equal(10, Math.Sqrt(p.x * p.x + p.z * p.z), 3);
		Assert.Equal(5, p.y);
		var look = System.Numerics.Vector3.Transform(System.Numerics.Vector3.UnitZ, orbit.transform.rotation);
		// The camera is expected to face the point (0, 1, 0) from its new position.
		Assert.True(System.Numerics.Vector3.Distance(look, System.Numerics.Vector3.Normalize(new Vector3(0, 1, 0) - p)) < 1e-4);
	}

	[Fact]
	public void MotionAndLayout()
	{
		var bob = Add<bounce>("bob");
		var coin = Add<coinrotation>("coin", 0, 0, 1);
		var rate = Add<rateme>("rate");
		var mover = Add<transformation>("mover");
		(mover.startMarker, mover.endMarker) = (Scene.Obj("a", 0, 0, 0).transform, Scene.Obj("b", 10, 0, 0).transform);
		var water = Add<Renderer>("water");
		water.gameObject.AddComponent<tiling>();
		var cube = Add<Renderer>("cube");
		cube.gameObject.AddComponent<tilingcube>();
		water.transform.localScale = cube.transform.localScale = new Vector3(1, 1, 3);
		var gauges = new MonoBehaviour[] { Add<doublecoingauge>("coin gauge"), Add<doublejetgauge>("jet gauge"), Add<doublelifegauge>("life gauge") };
		// Twelve frames in, the bob has risen to 0.024 and then falls. The coin turns 2 degrees a
		// frame and the rate button 1.
		Step(12);
		var top = bob.transform.position.y;
		Assert.Equal(0.024f, top, 3);
		// The mover has advanced 11 steps toward the marker at x 10.
		Assert.Equal(new[] { 24, 12, 11 * Engine.step }, new[] { Yaw(coin.transform), Yaw(rate.transform), mover.transform.position.x }, (a, b) => Math.Abs(a - b) < 0.01);
		Step(12);
		Assert.True(bob.transform.position.y < top);
		// A z scale of 3 gives a texture scale of 3 times 0.667 on both tiling scripts.
		Assert.Equal(new Vector2(1, 3 * 0.667f), water.material.mainTextureScale);
		Assert.Equal(new Vector2(1, 3 * 0.667f), cube.material.mainTextureScale);
		// Each gauge is placed at its own height as a fraction of 1280, all at x 0.05.
		Assert.Equal(new[] { 0, 175f / 1280, 87.5f / 1280 }, gauges.Select(g => g.transform.position.y));
		Assert.All(gauges, g => Assert.Equal(0.05f, g.transform.position.x));
	}

	[Fact]
	public void AViewerButtonPlaysItsClip()
	{
		var clips = Add<Animation>("robo");
		clips.AddClip("loop_idle", 1, true);
		clips.AddClip("loop_run_funny", 1, true);
		clips.AddClip("kick_jump_right", 0.5f);
		clips.gameObject.AddComponent<robo_animationCheck_free>();
		Step();
		// The viewer starts the funny run at speed 4.
		Assert.Equal(4, clips["loop_run_funny"].speed);
		// GUI rects count y from the top, so a mouse at Screen.height - 45 is 45 pixels down,
		// where the button is expected.
		Input.mousePosition = new Vector3(400, Screen.height - 45, 0);
		Input.Press(KeyCode.Mouse0);
		Step();
		Input.Release(KeyCode.Mouse0);
		Assert.True(clips.IsPlaying("kick_jump_right"));
		// The kick clip is 0.5 seconds and does not loop, so it ends and the viewer returns to
		// loop_idle.
		Step(40);
		Assert.True(clips.IsPlaying("loop_idle"));
	}

	[Fact]
	public void TutorialStepsFollowEachOther()
	{
		var t1 = Add<GUITexture>("t1");
		var t2 = Add<GUITexture>("t2");
		foreach (var page in new[] { t1, t2 })
		{
			page.gameObject.AddComponent<Animation>().AddClip("tutorial", 0.5f);
			var script = page.gameObject.AddComponent<tutorialscript>();
			(script.me, script.t2) = (page, t2);
		}
		// The second page starts hidden while the first plays its half-second clip.
		t2.active = false;
		t1.animation.Play("tutorial");
		Step(20);
		Assert.Equal((true, false), (t1.active, t2.active));
		Step(20);
		// Once the first clip ends, page one hides and page two shows and plays its own clip. When
		// that clip ends, page two hides too.
		Assert.Equal((false, true, true), (t1.active, t2.active, t2.animation.IsPlaying("tutorial")));
		Step(40);
		Assert.False(t2.active);
	}

	[Fact]
	public void RunClipsAndMoves()
	{
		var runner = Add<Animation>("runner");
		runner.AddClip("run", 1, true);
		runner.gameObject.AddComponent<run>();
		var lion = Add<Animation>("lion");
		lion.AddClip("Run", 1, true);
		var knight = Add<Animation>("knight");
		knight.AddClip("run", 1, true);
		var mover = Add<Animation>("eric").gameObject.AddComponent<eric>();
		var box = Scene.Obj("box", 0, 0, 0);
		myFirstPersonController.forwardSpeed = 3;
		Add<myFirstPersonController>("controller");
		Step();
		// goRun is called straight on the lion and knight to start their run clips.
		lion.gameObject.AddComponent<collision>().goRun();
		knight.gameObject.AddComponent<terrainCollider>().goRun();
		// Both coroutines last 0.2 seconds and are expected to finish on their end points within
		// 15 frames.
		mover.StartCoroutine(mover.jumpObject(mover.transform, Vector3.zero, new Vector3(0, 2, 0), 0.2f));
		mover.StartCoroutine(mover.MoveObject(box.transform, Vector3.zero, new Vector3(0, 0, 4), 0.2f));
		Step(15);
		// The controller is expected to raise forward speed from the 3 set here to 16.
		Assert.Equal((true, true, true, 16f), (runner.IsPlaying("run"), lion.IsPlaying("Run"), knight.IsPlaying("run"), myFirstPersonController.forwardSpeed));
		Assert.Equal((new Vector3(0, 2, 0), new Vector3(0, 0, 4)), (mover.transform.position, box.transform.position));
	}

	[Fact]
	public void ContactsAreLogged()
	{
		var log = new StringWriter();
		var console = Console.Out;
		// Console output is captured so that the scripts' contact messages can be read. It is put
		// back before the assert.
		Console.SetOut(log);
		var gate = Add<BoxCollider>("gate");
		gate.isTrigger = true;
		gate.gameObject.AddComponent<trigger>();
		var pad = Add<BoxCollider>("pad", 5);
		pad.isTrigger = true;
		pad.gameObject.AddComponent<pausecollider>();
		var cube = Add<BoxCollider>("Cube", 0, 0, 9);
		Step();
		// The cube starts 9 away, then enters the gate at the origin, then moves to the pad at x
		// 5.
		cube.transform.position = Vector3.zero;
		Step();
		cube.transform.position = new Vector3(5, 0, 0);
		Step();
		Console.SetOut(console);
		var lines = log.ToString().Split(Environment.NewLine);
		// Blank lines are dropped, and the three messages must come in this order.
		Assert.Equal(new[] { "Hit Trigger", "Box went through!", "Pause pad with Cube" }, lines.Where(l => l != "").ToArray());
	}
}
