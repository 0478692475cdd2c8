using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void Job01_PlayStartsOrRestartsTheRun()
	{
		PlayerPrefs.SetInt("High_Score", 4);
		PlayerPrefs.SetInt("Total_Coin", 10);
		var s = Scene.Build();
		Step();
		(UpdaterScript.score, UpdaterScript.coincount, UpdaterScript.carSpeed, myFirstPersonController.forwardSpeed) = (5, 3, 0, 2);
		var radar = Scene.Obj("radar", 0, 0, 0);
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
		Assert.Equal(-1 + Engine.step * 16, s.player.transform.position.z, 3);
	}
}
