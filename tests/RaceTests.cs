/*
 * Loads the Track1 race with a chosen jeep and mission through Race, then checks the start lights,
 * driving, rank, nitro, pause, restart, each mission's win and loss rules, wreck recovery, cameras
 * and sound. Race saves jeep1 as the player's jeep with speed 30 and acceleration 8, plus sound
 * and music on, and appends any extra values so a test can override keys. Lap is the shared finish
 * that makes a mission judge its result. Most tests wait 3 seconds first so the start lights have
 * released the cars.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class RaceTests
{
	/// <summary>
	/// Six checkpoint entries by the jeep, then one second of play. Mission 5 splits it with
	/// Take(5) and Skip(5) to check between the fifth and sixth entries.
	/// </summary>
	static readonly string[] Lap = Enumerable.Repeat("enter jeep CheckPoint", 6).Concat(new[] { "wait 1" }).ToArray();

	static void Race(int mission, params string[] prefs)
	{
		// The fixed values are set first, so a later value for the same key is set after them and
		// wins.
		Fresh("Track1", new[] { "jeep1Control=True", "maxSpeed=30", "carAcceleration=8", "Mission=" + mission, "SoundOn=True", "MusicOn=True" }.Concat(prefs).ToArray());
	}

	static Vector3 At(string name) { return Obj(name).transform.position; }

	[Fact]
	public void StartLightsReleaseThePlayerAndTheOpponents()
	{
		Race(1);
		Assert.Equal("blueColor", Obj("carBody").renderer.materials[3].name);
		// Halfway through the three-second countdown only the first red light is on, the player
		// can't drive and the opponents are frozen. At three seconds all of them are released.
		Do("wait 1.5");
		Assert.True(Shown("RedLight1"));
		Assert.False(Shown("RedLight3"));
		Assert.False(Obj("jeep").GetComponent<CarControl>().enabled);
		Assert.Equal(RigidbodyConstraints.FreezeAll, Obj("Opponent1").rigidbody.constraints);
		Do("wait 1.5");
		Assert.True(Shown("RedLight3"));
		Assert.True(Shown("gamePlayPanel"));
		Assert.True(Obj("jeep").GetComponent<CarControl>().enabled);
		Assert.True(Obj("Opponent1").GetComponent<AI_Script1>().enabled);
		Assert.True(Obj("Opponent2").GetComponent<AI_Script>().enabled);
		Assert.Equal(RigidbodyConstraints.None, Obj("Opponent1").rigidbody.constraints);
		Assert.Equal(RigidbodyConstraints.None, Obj("Opponent2").rigidbody.constraints);
	}

	/// <summary>
	/// One mission-specific object per case: mission 2 shows a timer, mission 4 shows a flag, and
	/// mission 5 hides the second opponent.
	/// </summary>
	[Theory]
	[InlineData(2, "timer1", true)]
	[InlineData(4, "Flag7", true)]
	[InlineData(5, "Opponent2", false)]
	public void MissionSetsUpItsRace(int mission, string name, bool shown)
	{
		Race(mission);
		Do("wait 3");
		Assert.Equal(shown, Shown(name));
	}

	[Fact]
	public void DrivingFollowsTheJeepsStatsAndMovesTheDials()
	{
		Race(1);
		// Five seconds of full throttle must settle at the saved maxSpeed of 30. The speed label,
		// the needle angle and the distance, read after trimming the m suffix, are checked at that
		// speed.
		Do("wait 3", "axis Vertical 1", "wait 5");
		Assert.Equal(30, Obj("jeep").rigidbody.velocity.magnitude, 3);
		Assert.Equal("172", Label("JeepSpeed"));
		Assert.Equal(337.5f, Obj("needleSprite").transform.localRotation.eulerAngles.z, 1);
		Assert.InRange(int.Parse(Label("distance").TrimEnd('m')), 80, 110);
	}

	[Fact]
	public void RankCountsCheckpointsThenWhoIsAhead()
	{
		// At the start the player ranks 3rd. Moved far ahead with equal checkpoints it becomes
		// 1st, and one more checkpoint for Opponent1 puts that opponent ahead despite the
		// distance.
		Race(1);
		Do("wait 4");
		Assert.Equal("3", Label("playerpos"));
		Obj("jeep").transform.position = new Vector3(0, 0, 1000);
		Do("wait 0.1");
		Assert.Equal("1", Label("playerpos"));
		Do("enter Opponent1 CheckPoint");
		Assert.Equal("2", Label("playerpos"));
	}

	[Fact]
	public void NitroTouchSpendsOneAndPullsTheCameraBack()
	{
		Race(1);
		// A touch at (1600, 50) fires nitro. The count drops from 3 to 2, and the camera pulls to
		// distance 8 and height 3.5 with motion blur and its x off the jeep's. After 2.1 seconds
		// it is back at distance 5 in line with the jeep.
		Do("wait 3", "touch 1600 50");
		SmoothFollowCSharp follow = Obj("Main Camera").GetComponent<SmoothFollowCSharp>();
		Assert.Equal(2, frictionEffect.nitroCount);
		Assert.True(CarControl.carBoost);
		Assert.Equal(8, follow.distance);
		Assert.Equal(3.5f, follow.height);
		Assert.True(Obj("Main Camera").GetComponent<MotionBlur>().enabled);
		Assert.True(Shown("boostImage"));
		Assert.NotEqual(At("jeep").x, At("Main Camera").x);
		Do("wait 2.1");
		Assert.False(CarControl.carBoost);
		Assert.Equal(5, follow.distance);
		Assert.False(Obj("Main Camera").GetComponent<MotionBlur>().enabled);
		Assert.Equal(At("jeep").x, At("Main Camera").x);
	}

	[Fact]
	public void NitroOnWindowsEditorTakesTheRightMouseButton()
	{
		Race(1);
		// Reloading as WindowsEditor moves nitro to the mouse: button 0 leaves all three nitros
		// and button 1 spends one.
		Example.Start("Track1", "WindowsEditor");
		Do("wait 3", "mouse 0");
		Assert.Equal(3, frictionEffect.nitroCount);
		Assert.False(CarControl.carBoost);
		Do("mouse 1");
		Assert.Equal(2, frictionEffect.nitroCount);
		Assert.True(CarControl.carBoost);
		Assert.True(Shown("boostImage"));
	}

	[Theory]
	[InlineData(0, "wait 0")]
	[InlineData(3, "key Escape")]
	public void NoNitroWhenNoneLeftOrPaused(int nitros, string before)
	{
		// With zero nitros left, or after Escape pauses the game, the same touch must change
		// neither the count nor carBoost.
		Race(1);
		Do("wait 3");
		frictionEffect.nitroCount = nitros;
		Do(before, "touch 1600 50");
		Assert.Equal(nitros, frictionEffect.nitroCount);
		Assert.False(CarControl.carBoost);
	}

	[Theory]
	[InlineData("key Escape", "key Escape")]
	[InlineData("click pause", "click resume")]
	public void PauseHoldsTheRaceAndResumeLetsItGo(string pause, string resume)
	{
		// Both pause routes set timeScale to 0.0001 rather than 0, mute the listener and raise the
		// shown pause flags, and either resume route must put each back.
		Race(1);
		Do("wait 3", pause);
		Assert.Equal(0.0001f, Time.timeScale);
		Assert.True(Shown("pausePanel"));
		Assert.False(Shown("gamePlayPanel"));
		Assert.Equal(0, AudioListener.volume);
		Assert.True(CarMain.stopContols);
		Assert.True(Obj("MapCamera").GetComponent<SmoothFollowCSharp>().ispause);
		Assert.True(shakerJS.ispause);
		Do(resume);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("pausePanel"));
		Assert.True(Shown("gamePlayPanel"));
		Assert.Equal(1, AudioListener.volume);
		Assert.False(CarMain.stopContols);
		Assert.False(Obj("MapCamera").GetComponent<SmoothFollowCSharp>().ispause);
		Assert.False(shakerJS.ispause);
	}

	[Fact]
	public void RestartReplaysTheSameMission()
	{
		// Finishing mission 1 advances the saved Mission to 2, so Restart must step it back to 1
		// and reload Track1 with the jeep's checkpoint count at 0.
		Race(1);
		Do("wait 3");
		Do(Lap);
		Assert.Equal(2, PlayerPrefs.GetInt("Mission"));
		Do("click Restart");
		Assert.Equal(1, PlayerPrefs.GetInt("Mission"));
		Assert.Equal("Track1", Application.loadedLevelName);
		Assert.False(Shown("levelClearPanel"));
		Assert.Equal(0, Obj("jeep").GetComponent<frictionEffect>().checkPoint);
	}

	[Theory]
	[InlineData("MainMenu")]
	[InlineData("LoadNextLevel")]
	public void MenuButtonsReturnToCarSelection(string button)
	{
		Race(1);
		Do("wait 3", "click " + button);
		Assert.Equal("CarSelection", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1, 0)]
	[InlineData(2, 0)]
	[InlineData(3, 0)]
	[InlineData(6, 0)]
	[InlineData(1, 5)]
	[InlineData(3, 5)]
	[InlineData(6, 5)]
	public void FinishedLapJudgesTheMission(int mission, int rivalCheckpoints)
	{
		// Five rival checkpoints put Opponent1 ahead and fail the lap. From no saved cash a win
		// pays 10000 and a loss 8000, and only a win advances Mission and saves LevelNClear.
		bool pass = rivalCheckpoints == 0;
		Race(mission);
		Do("wait 3");
		Do(Enumerable.Repeat("enter Opponent1 CheckPoint", rivalCheckpoints).Concat(Lap).ToArray());
		Assert.Equal(pass, Shown("levelClearPanel"));
		Assert.Equal(!pass, Shown("levelFailPanel"));
		Assert.Equal(pass ? 10000 : 8000, PlayerPrefs.GetInt("cashEarned"));
		Assert.Equal(pass ? mission + 1 : mission, PlayerPrefs.GetInt("Mission"));
		Assert.Equal(pass ? "True" : "", PlayerPrefs.GetString("Level" + mission + "Clear"));
	}

	[Fact]
	public void Mission2ClockRunsOutAndFailsOnce()
	{
		Race(2);
		Do("wait 3");
		// After the three-second countdown the mission 2 clock reads about 57.
		Assert.InRange(float.Parse(Label("timerText")), 56.9f, 57.1f);
		SimpleGUI.playerPosition = 1; // every LevelFail call would pay 10000 more
		// Running out the clock must fail just once: the 10000 is not paid again a second later.
		Do("wait 58");
		Assert.True(Shown("levelFailPanel"));
		Assert.Equal(10000, PlayerPrefs.GetInt("cashEarned"));
		Do("wait 1");
		Assert.Equal(10000, PlayerPrefs.GetInt("cashEarned"));
	}

	[Theory]
	[InlineData("Lap1", "enter Opponent1 Lap1", "enter Opponent2 Lap1")]
	[InlineData("Lap2", "enter Opponent1 Lap2", "wait 0")]
	public void Mission3PlayerLastAcrossIsOut(string lap, string first, string second)
	{
		Race(3);
		// The player is out when last across the lap line: on Lap1 after both opponents, and on
		// Lap2 after Opponent1 alone. 2.1 seconds later the game stops with timeScale 0.
		Do("wait 3", first, second, "enter jeep " + lap);
		Assert.True(Shown("levelFailPanel"));
		Do("wait 2.1");
		Assert.Equal(0, Time.timeScale);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void Mission3SameCarCountsAgainOnlyAfterLeaving(bool leaves)
	{
		Race(3);
		// Only with an exit in between do Opponent1's two entries count as two crossings, which
		// leaves the jeep last and out.
		Do("wait 3", "enter Opponent1 Lap1", leaves ? "exit Opponent1 Lap1" : "wait 0", "enter Opponent1 Lap1", "enter jeep Lap1");
		Assert.Equal(leaves, Shown("levelFailPanel"));
	}

	[Fact]
	public void Mission3BothOpponentsOutCompletes()
	{
		Race(3);
		// The last car over each lap line is removed: Opponent2 on Lap1 leaves 2 players and
		// Opponent1 on Lap2 leaves 1. Half a second later mission 3 is cleared.
		Do("wait 3", "enter jeep Lap1", "enter Opponent1 Lap1", "enter Opponent2 Lap1");
		Assert.False(Shown("Opponent2"));
		Assert.True(Shown("EliminateText"));
		Assert.Equal("2", Label("totalplayersValue"));
		Do("enter jeep Lap2", "enter Opponent1 Lap2");
		Assert.False(Shown("Opponent1"));
		Assert.Equal("1", Label("totalplayersValue"));
		Do("wait 0.5");
		Assert.True(Shown("levelClearPanel"));
		Assert.Equal("True", PlayerPrefs.GetString("Level3Clear"));
		Assert.Equal(4, PlayerPrefs.GetInt("Mission"));
		Do("wait 2");
		Assert.Equal(0, Time.timeScale);
	}

	[Theory]
	[InlineData("jeep", true)]
	[InlineData("Opponent1", false)]
	public void Mission4FiveFlagsPassAndAnOpponentTakesOneAway(string firstFlagTaker, bool pass)
	{
		// Flag1 disappears whoever takes it, but one taken by Opponent1 doesn't count for the
		// player, so four flags fail the lap and five pass.
		Race(4);
		Do("wait 3", "enter " + firstFlagTaker + " Flag1", "enter jeep Flag2", "enter jeep Flag3", "enter jeep Flag4", "enter jeep Flag5");
		Assert.False(Shown("Flag1"));
		Assert.Equal(pass ? "5" : "4", Label("flags"));
		Do(Lap);
		Assert.Equal(pass, Shown("levelClearPanel"));
		Assert.Equal(pass ? "True" : "", PlayerPrefs.GetString("Level4Clear"));
	}

	[Theory]
	[InlineData(400, true)]
	[InlineData(0, false)]
	public void Mission5NeedsALeadOf150(float jeepZ, bool pass)
	{
		// The jeep placed at z 400 after the start should lead by 150 or more at the fifth
		// checkpoint, and at z 0 it falls short. The sixth entry then judges the mission.
		Race(5);
		Do("wait 3");
		Obj("jeep").transform.position = new Vector3(0, 0, jeepZ);
		Do(Lap.Take(5).ToArray());
		Do("wait 0.5");
		Assert.True(Shown("LeadDist"));
		Assert.Equal(pass, int.Parse(Label("distancetext")) >= 150);
		Do(Lap.Skip(5).ToArray());
		Assert.Equal(pass, Shown("levelClearPanel"));
		Assert.Equal(pass ? "True" : "", PlayerPrefs.GetString("Level5Clear"));
	}

	[Fact]
	public void Mission6DamageThenLapIsGameOver()
	{
		Race(6);
		// One hit takes currentHealth to 90. A damaged lap then ends mission 6 as failed, with
		// timeScale at 0.0001 and Mission left at 6.
		Do("wait 3", "hit jeep");
		Assert.Equal(90, Obj("jeep").GetComponent<CarControl>().currentHealth);
		Do(Lap);
		Assert.Equal(0.0001f, Time.timeScale);
		Assert.True(Shown("levelFailPanel"));
		Assert.False(Shown("levelClearPanel"));
		Assert.Equal(6, PlayerPrefs.GetInt("Mission"));
	}

	[Fact]
	public void WreckGreysTheScreenUntilReset()
	{
		Race(1);
		// Rolling the jeep over sets wreck and draws a half-transparent grey overlay. ResetButton
		// rights the jeep and clears the overlay.
		Do("wait 3", "rotate jeep 0 0 180");
		Assert.True(Obj("jeep").GetComponent<frictionEffect>().wreck);
		Assert.Contains(new Color(0.5f, 0.5f, 0.5f, 0.5f), GUI.drawn);
		Do("click ResetButton");
		Assert.False(Obj("jeep").GetComponent<frictionEffect>().wreck);
		Assert.True(Obj("jeep").transform.up.y > 0.99f);
		Assert.Empty(GUI.drawn);
	}

	[Fact]
	public void SwitchCamerasStepsThroughViewsAndFollowCamerasTrail()
	{
		Race(1);
		// switchCameras steps from Chase to Hood, then Top, then back to Chase, where the main
		// camera trails the moving jeep by 5 in z and the map camera by 10.
		Do("wait 3", "axis Vertical 1", "wait 2", "click switchCameras");
		Assert.True(Shown("HoodView"));
		Assert.False(Shown("ChaseView"));
		Do("click switchCameras");
		Assert.True(Shown("TopView"));
		Do("click switchCameras");
		Assert.True(Shown("ChaseView"));
		Assert.False(Shown("TopView"));
		Assert.Equal(At("jeep").z - 5, At("Main Camera").z, 2);
		Assert.Equal(At("jeep").z - 10, At("MapCamera").z, 2);
	}

	[Fact]
	public void RotatewheelsTurnsTheWheels()
	{
		Race(1);
		// The wheels must turn within a tenth of a second, with no throttle given.
		Quaternion before = Obj("WheeLF").transform.rotation;
		Do("wait 0.1");
		Assert.NotEqual(before, Obj("WheeLF").transform.rotation);
	}

	[Theory]
	[InlineData("True", true)]
	[InlineData("False", false)]
	public void BackgroundMusicFollowsMusicOn(string music, bool playing)
	{
		// The appended MusicOn replaces Race's True, so False must leave bgMusic silent.
		Race(1, "MusicOn=" + music);
		Assert.Equal(playing, Obj("bgMusic").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void FlaresBrightenOverTenSeconds()
	{
		// On the menu the flare brightness rises with time: 0.5 after one second, 0.55 after three
		// and 0.89 after six, with the two flares read in turn.
		Fresh("CarSelection");
		Do("wait 1");
		Assert.Equal(0.5f, Obj("flarer").GetComponent<LensFlare>().brightness);
		Do("wait 2");
		Assert.Equal(0.55f, Obj("flarel").GetComponent<LensFlare>().brightness);
		Do("wait 3");
		Assert.Equal(0.89f, Obj("flarer").GetComponent<LensFlare>().brightness);
	}
}
