/*
 * Checks the menu, pause, shop and home flows by acting on a built scene and then reading the
 * saved prefs, the static run values and the labels that each action leaves behind. Each fact
 * seeds prefs before building, so scripts that read them when they start see the seeded values. It
 * then runs one frame so those scripts start before any tap, back press or direct call. The static
 * values and prefs are put back by the base class between facts.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void PlayStartsOrRestartsTheRun()
	{
		// Worked numbers for the asserts below: coins 10 plus 3 collected give 13, and the high
		// score rises from 4 to the beaten score of 5.
		PlayerPrefs.SetInt("High_Score", 4);
		PlayerPrefs.SetInt("Total_Coin", 10);
		var s = Scene.Build();
		Step();
		(UpdaterScript.score, UpdaterScript.coincount, UpdaterScript.carSpeed, myFirstPersonController.forwardSpeed) = (5, 3, 0, 2);
		var radar = Scene.Obj("radar", 0, 0, 0);
		// A clone on the track, linked to a radar object, which the restart is expected to remove.
		var clone = Add<killeragent>("car(Clone)", 0, 0, 30);
		clone.iRadar = radar;
		s.player.transform.position = new Vector3(0, 0, 30);
		Step();
		s.Tap("playButton");
		Assert.Equal((5, 3, 13, 5), (PlayerPrefs.GetInt("This_Score"), PlayerPrefs.GetInt("This_Coin_Score"), PlayerPrefs.GetInt("Total_Coin"), PlayerPrefs.GetInt("High_Score")));
		Assert.Equal((0, 0, 5f, 16f), (UpdaterScript.score, UpdaterScript.coincount, UpdaterScript.carSpeed, myFirstPersonController.forwardSpeed));
		Assert.Equal(("0", "0"), (GameObject.Find("score").GetComponent<GUIText>().text, GameObject.Find("coins").GetComponent<GUIText>().text));
		Assert.Equal((true, true, false), (PONMenu.playing, PONMenu.first, PONMenu.home));
		Assert.True(Gone(clone.gameObject));
		Assert.True(s.kid.animation.IsPlaying("N-Run"));
		// Expects the player to be placed back at z -1 and moved one frame at forward speed 16.
		Assert.Equal(-1 + Engine.step * 16, s.player.transform.position.z, 3);
	}

	[Fact]
	public void PauseAndResume()
	{
		var s = Scene.Build();
		Step();
		// Each pause tap flips the time scale between 0 and 1 and swaps the label between Resume
		// and Pause.
		s.Tap("pause");
		Assert.Equal((0f, "Resume"), (Time.timeScale, Text("pause")));
		s.Tap("pause");
		Assert.Equal((1f, "Pause"), (Time.timeScale, Text("pause")));
		// Pausing and then pressing play must also restore time and the label, not leave the run
		// frozen.
		s.Tap("pause");
		s.Tap("playButton");
		Assert.Equal((1f, false, "Pause"), (Time.timeScale, pause1.paused, Text("pause")));
	}

	[Fact]
	public void HomeFromARunOrAfterIt()
	{
		var s = Scene.Build();
		Step();
		s.Tap("playButton");
		// Clearing is already over by the time the tap returns, so it lasts only a frame.
		Assert.False(PONMenu.clearing);
		s.Back();
		Assert.Equal((true, false, false, false), (PONMenu.home, PONMenu.playing, PONMenu.first, PONMenu.backhomeswitch));
		Assert.False(Application.quitting);
		s.Tap("playButton");
		// Ends the run so that home is reached from the game-over state rather than mid-run.
		s.Hit("obstacle");
		s.Tap("homeButton");
		Assert.Equal((true, false, false, false), (PONMenu.home, PONMenu.playing, PONMenu.first, PONMenu.backhomeswitch));
		// A back press at home quits instead of going anywhere.
		s.Back();
		Assert.True(Application.quitting);
	}

	[Fact]
	public void RateOpensTheMarket()
	{
		PlayerPrefs.SetInt("High_Score", 1);
		var s = Scene.Build();
		Step();
		s.Tap("rate");
		// Compares against the store address the rate button opens.
		Assert.Equal("market://details?id=com.example.runner", Application.openedURL);
		Assert.Equal(new[] { "tap" }, Played(s.camera));
	}

	[Fact]
	public void ShopOpensAndEscapeClosesIt()
	{
		PlayerPrefs.SetInt("Total_Coin", 42);
		var s = Scene.Build();
		Step();
		s.Tap("Shop");
		Assert.Equal("42", Text("shopcoins"));
		// Opening the shop swaps the main camera and GUI for the shop camera.
		Assert.Equal((false, false, true), (s.camera.activeInHierarchy, s.gui.activeInHierarchy, s.shopCamera.activeInHierarchy));
		s.Back();
		Assert.Equal((true, true, false, false), (s.camera.activeInHierarchy, s.gui.activeInHierarchy, s.shopCamera.activeInHierarchy, pause1.shopping));
	}

	[Fact]
	public void EscapeQuitsAtHomeAndGoesBackToMenuOnAndroid()
	{
		var s = Scene.Build();
		Add<backToMenu>("menu key");
		Step();
		s.Back();
		// Off Android, back at home quits and loads no level.
		Assert.Equal((true, null), (Application.quitting, Application.loadedLevelName));
		Application.platform = RuntimePlatform.Android;
		// On Android the menu-key script loads the Menu level instead.
		Input.Press(KeyCode.Escape);
		Step();
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void BuyAnUpgrade()
	{
		PlayerPrefs.SetInt("Total_Coin", 1200);
		var s = Scene.Build();
		Step();
		s.Tap("Shop");
		s.Tap("coinbuy");
		// Worked numbers: 1200 coins minus a price of 500 leaves 700, the coin level rises from
		// its start of 1 to 2, and its distance becomes 700.
		Assert.Equal((2, 700, 700), (PlayerPrefs.GetInt("coinstate"), PlayerPrefs.GetInt("Total_Coin"), PlayerPrefs.GetInt("coindistance")));
		Assert.Equal(("700", "700", "700 M", "1000"), (Text("shopcoins"), Text("totalcoin"), Text("cdist"), Text("cprice")));
		// Markers c2 and c3 show the new level as lit up to level 2 and unlit after it.
		Assert.Equal((Scene.lit, Scene.unlit), (Named("c2").renderer.material.mainTexture, Named("c3").renderer.material.mainTexture));
	}

	[Fact]
	public void ShopRefusesForWantOfCoinsAndAtLevelFive()
	{
		PlayerPrefs.SetInt("Total_Coin", 400);
		PlayerPrefs.SetInt("shieldstate", 5);
		var s = Scene.Build();
		Step();
		s.Tap("Shop");
		// 400 coins are too few for the jet, so its level keeps the default of 1.
		s.Tap("jetbuy");
		PlayerPrefs.SetInt("Total_Coin", 99999);
		// Even with ample coins, a shield already at level 5 cannot be bought and shows FULL.
		s.Tap("shieldbuy");
		Assert.Equal((1, 5, 99999), (PlayerPrefs.GetInt("jetstate", 1), PlayerPrefs.GetInt("shieldstate"), PlayerPrefs.GetInt("Total_Coin")));
		Assert.Equal(("FULL", "400"), (Text("sprice"), Text("shopcoins")));
		// Neither refused purchase plays a sound.
		Assert.Empty(Played(s.shopCamera));
	}

	[Fact]
	public void ClearingLastsOneFrameSoACarPlacedLaterStays()
	{
		var s = Scene.Build();
		Step();
		s.Tap("playButton");
		var car = Add<killercar>("car", 0, 0, 30);
		car.iRadar = s.player;
		// A car placed after the play tap survives five frames, because clearing ran only in the
		// tap's own frame.
		Step(5);
		Assert.False(Gone(car.gameObject));
	}

	[Fact]
	public void HighScoresRiseOnlyWhenBeaten()
	{
		PlayerPrefs.SetInt("High_Score", 8);
		PlayerPrefs.SetInt("Lion_Score", 8);
		var s = Scene.Build();
		Step();
		UpdaterScript.score = 7;
		s.Tap("playButton");
		// The play tap resets the score, so it is set again before the run ends.
		UpdaterScript.score = 7;
		Add<collision>("lion").gameOver();
		// A score of 7 does not beat either high score of 8, so only This_Score changes.
		Assert.Equal((8, 8, 7), (PlayerPrefs.GetInt("High_Score"), PlayerPrefs.GetInt("Lion_Score"), PlayerPrefs.GetInt("This_Score")));
	}
}
