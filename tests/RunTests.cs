/*
 * Checks how the runner meets obstacles, enemies, pick-ups and ground during a run, mostly without
 * a full scene. Kid builds a runner whose pelvis collider sits at height 1. Run moves the runner
 * to the z of the object being tested and steps a frame, so each contact is driven through the
 * engine's overlap checks. The static flags such as playing, doublelife, backwards and jetpacking
 * are set by hand to choose which rule applies, and the results are read back from those flags,
 * the runner's clips and the sounds each object recorded.
 */
using UnityEngine;
using Xunit;

public class RunTests : Game
{
	/// <summary>
	/// Places one of each obstacle kind 10 units apart, so that unit-sized boxes touch the runner
	/// only at the z where it stands.
	/// </summary>
	static GameObject[] Obstacles(GameObject kid) => new[]
	{
		Make<obstaclecollider>("obstacle", kid, 10), Make<tankcollider>("tank", kid, 20), Make<bombercollider>("bomber", kid, 30),
		Make<bombcollider>("bomb", kid, 40), Make<epadronecollider>("drone", kid, 50), Make<epawarriorcollider>("warrior", kid, 60),
	};

	[Fact]
	public void ObstaclesEndTheRun()
	{
		var kid = Kid();
		var spin = Scene.Obj("Spin", 0, 1, 0);
		spin.AddComponent<BoxCollider>();
		var trap = Make<colliderspiketrap>("trap", kid, 70);
		// Bombs and bombers only end a run while these backwards flags are set.
		UpdaterScript.backwards = UpdaterScript.backwardsattacking = true;
		var obstacles = Obstacles(kid);
		Step();
		foreach (var g in obstacles)
		{
			(PONMenu.playing, PONMenu.first) = (true, true);
			// The clips are stopped so that Down can only be playing if this hit started it.
			kid.animation.Stop();
			Run(kid, g);
			Assert.Equal((false, false, true), (PONMenu.playing, PONMenu.first, kid.animation.IsPlaying("Down")));
		}
		Assert.Equal(0, UpdaterScript.carSpeed);
		// The tank records two sounds for one hit.
		Assert.Equal(new[] { "clip", "clip" }, Played(Named("tank")));
		PONMenu.playing = true;
		// The spike trap is sprung by the Spin object reaching it, not by the runner.
		spin.transform.position = trap.transform.position;
		Step();
		Assert.False(PONMenu.playing);
		Assert.Equal(new[] { "clip", "clip" }, Played(trap));
	}

	[Fact]
	public void AnExtraLifeIsSpentInsteadOfTheRun()
	{
		var kid = Kid();
		UpdaterScript.backwards = UpdaterScript.backwardsattacking = true;
		var obstacles = Obstacles(kid);
		var bare = Make<obstaclecollider>("obstacle without radar", kid, 70);
		// An obstacle with no radar link must not spend the extra life or end the run.
		bare.GetComponent<obstaclecollider>().iRadar = null;
		PONMenu.playing = true;
		Step();
		foreach (var g in obstacles)
		{
			// The extra life is refilled before each hit, and each hit is expected to use it up
			// while running continues.
			UpdaterScript.doublelife = true;
			kid.animation.Stop();
			Run(kid, g);
			Assert.Equal((true, false, true), (PONMenu.playing, UpdaterScript.doublelife, kid.animation.IsPlaying("N-Run")));
		}
		UpdaterScript.doublelife = true;
		Run(kid, bare);
		Assert.True(PONMenu.playing);
		// Every halo and gauge object wired up by Make ends up hidden.
		Assert.All(Scene.made.FindAll(g => g.name is "halos" or "gauge"), g => Assert.False(g.active));
	}

	[Fact]
	public void HitsAreIgnoredWhileJetpackingOrOutsideTheirRule()
	{
		var kid = Kid();
		var bomb = Make<bombcollider>("bomb", kid, 10);
		var tank = Make<tankcollider>("tank", kid, 20);
		var trap = Make<colliderspiketrap>("trap", kid, 30);
		PONMenu.playing = true;
		Step();
		// Without the backwards flags the bomb does nothing, and the trap ignores the runner
		// itself.
		Run(kid, bomb);
		Run(kid, trap);
		// While jetpacking, even a tank hit is ignored.
		UpdaterScript.jetpacking = true;
		Run(kid, tank);
		Assert.True(PONMenu.playing);
	}

	[Fact]
	public void AKickSendsTheEnemyFlying()
	{
		var kid = Kid();
		var drone = Make<epadronecollider>("drone", kid, 10);
		var warrior = Make<epawarriorcollider>("warrior", kid, 20);
		// The death clips are added so that the enemies have something to play once kicked.
		drone.animation.AddClip("PA_DroneExplode_Clip", 1);
		warrior.animation.AddClip("PA_WarriorDeath_Clip", 1);
		PONMenu.playing = true;
		Step();
		foreach (var (enemy, death) in new[] { (drone, "PA_DroneExplode_Clip"), (warrior, "PA_WarriorDeath_Clip") })
		{
			var z = enemy.transform.position.z;
			// The contact counts as a kick because the runner is already playing Attack when it
			// touches the enemy.
			kid.animation.Play("Attack");
			Run(kid, enemy);
			// Thirty frames give the thrown enemy time to reach its final spot.
			Step(30);
			Assert.True(enemy.animation.IsPlaying(death));
			// Expects the enemy to land at x -3 and 15 units further down the track.
			Assert.Equal(new Vector3(-3, 1, z + 15), enemy.transform.position);
			Assert.Equal(new[] { "clip" }, Played(enemy));
		}
		Assert.True(PONMenu.playing);
	}

	[Fact]
	public void PickUps()
	{
		var s = Scene.Build();
		Step();
		s.Tap("playButton");
		// Worked count: coin1 adds 1, coinstar doubles the value to 2, and coin2 then adds 2, for
		// a total of 3.
		foreach (var name in new[] { "coin1", "coinstar", "coin2", "shield", "jetpack" }) s.Hit(name);
		Assert.Equal((3, 2, true, true), (UpdaterScript.coincount, UpdaterScript.coinmultiplier, UpdaterScript.doublelife, UpdaterScript.jetpacking));
		// A collected coin hides its renderer.
		Assert.Equal(("3", false), (Text("coins"), Named("coin1").renderer.enabled));
	}

	[Fact]
	public void ACoinCountsOnceAndAJetpackOnlyInARun()
	{
		var s = Scene.Build();
		Step();
		// Outside a run the jetpack is not picked up.
		s.Hit("jetpack");
		// Touching coin1 a second time adds nothing, so the count is 2.
		foreach (var name in new[] { "coin1", "coin2", "coin1" }) s.Hit(name);
		Assert.Equal((false, 2), (UpdaterScript.jetpacking, UpdaterScript.coincount));
	}

	[Fact]
	public void LandingClearsJumpAndHit()
	{
		var kid = Kid();
		var knight = Scene.Obj("RoyalKnight", 5, 0, 0);
		knight.AddComponent<Animation>().AddClip("run", 1, true);
		var sword = Scene.Add<Renderer>("sword", 5, 1, 0, knight);
		var plane = Make<planeplayercollision>("plane", kid, 10);
		var terrain = Make<terrainCollider>("terrain", kid, 20);
		var ground = Make<collision>("ground", kid, 30);
		// A solid, non-trigger ground is reached through collision contact, not through a trigger.
		ground.GetComponent<Collider>().isTrigger = false;
		PONMenu.playing = true;
		Step();
		foreach (var g in new[] { plane, terrain })
		{
			// The plane and terrain colliders clear both the jump and the hit flags.
			GestureDetection.jumping = GestureDetection.hitting = true;
			Run(kid, g);
			Assert.Equal((false, false), (GestureDetection.jumping, GestureDetection.hitting));
		}
		GestureDetection.jumping = true;
		Run(kid, ground);
		Assert.False(GestureDetection.jumping);
		// Landing on the ground restarts N-Run and the knight's run and hides the sword.
		Assert.Equal((true, true, false), (kid.animation.IsPlaying("N-Run"), knight.animation.IsPlaying("run"), sword.enabled));
	}

	[Fact]
	public void GameOverSavesTheScoreAndLoadsGameOver()
	{
		// The same game-over checks run for each of the three scripts.
		foreach (var gameOver in new System.Action[] { Add<collision>("a").gameOver, Add<planeplayercollision>("b").gameOver, Add<terrainCollider>("c").gameOver })
		{
			PlayerPrefs.SetInt("Lion_Score", 5);
			(UpdaterScript.score, myFirstPersonController.forwardSpeed, Application.loadedLevelName) = (9, 1, null);
			gameOver();
			// Worked numbers: the score of 9 beats the Lion score of 5, so both saved scores
			// become 9. The live score drops to 0 and speed resets to 16.
			Assert.Equal((9, 9, 0, 16f, "GameOver"), (PlayerPrefs.GetInt("This_Score"), PlayerPrefs.GetInt("Lion_Score"), UpdaterScript.score, myFirstPersonController.forwardSpeed, Application.loadedLevelName));
		}
	}

	[Fact]
	public void BombsAndBombersFollowTheKid()
	{
		var kid = Scene.Obj("Kid", 0, 0, 0);
		var bomb = Make<bombdrop>("Bomb(Clone)", kid, 10).GetComponent<bombdrop>();
		bomb.transform.position = new Vector3(5, 5, 10);
		var flier = Add<bombvelocity>("flier");
		var bomber = Make<backwardsbomber>("eBomber(Clone)", kid, 0);
		(UpdaterScript.backwards, UpdaterScript.gap) = (true, 10);
		// The point the dropped bomb is expected to move toward.
		var aim = new Vector3(1.14f, 0.7f, 0);
		var start = Vector3.Distance(bomb.transform.position, aim);
		Step(5);
		Assert.Equal(new[] { "clip" }, Played(bomb.gameObject));
		Assert.True(Vector3.Distance(bomb.transform.position, aim) < start);
		kid.transform.position = new Vector3(0, 0, 100);
		// Once the runner is 90 units ahead, the bomb is removed and the bomber rises to z 90.
		Step();
		Assert.True(Gone(bomb.gameObject));
		Assert.True(UpdaterScript.backwardsattacking);
		Assert.Equal(90, bomber.transform.position.z);
		// The flier moved at speed 16 for all six frames so far.
		Assert.Equal(6 * Engine.step * 16, flier.transform.position.z, 3);
	}

	[Fact]
	public void ASpawnedCloneSoundsOnce()
	{
		// The one object that every spawned script is wired to.
		var inner = Scene.Obj("inner", 0, 0, 0);
		inner.AddComponent<Animation>();
		var clones = new[]
		{
			Make<choppersound>("eTank(Clone)", inner, 0), Make<tanksound>("eTank(Clone)", inner, 2), Make<jetsound>("jetoutter(Clone)", inner, 4),
			Make<killerspaceshooter>("fSpaceShooter(Clone)", inner, 6), Make<epawarriorcollider>("ePA_Warrior(Clone)", inner, 8),
		};
		var placed = Make<jetsound>("jetoutter", inner, 10);
		Step(3);
		Assert.All(clones, g => Assert.Equal(new[] { "clip" }, Played(g)));
		// The same script on a placed object that is not a clone stays silent.
		Assert.Empty(Played(placed));
	}
}
