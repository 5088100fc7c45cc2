/*
 * Drives the CarSelection menu scene through Play's typed commands. It checks the showroom,
 * purchases, the level and track pickers, mode choice, loading, back navigation and sound settings
 * against saved PlayerPrefs and the objects shown. Each test starts with Fresh, which wipes every
 * saved value and sets only the listed ones before loading the scene, so no test leans on
 * another's state. Do runs commands in order and fails if a script threw, and Shown, Label and Obj
 * read the resulting scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
	[Fact]
	public void ShowroomShowsEachJeepWithBuyOrNextByOwnership()
	{
		// car3purchased is saved but car2 is not, so the second jeep must offer buy with its price
		// and the third must offer next instead.
		Fresh("CarSelection", "SoundOn=True", "car3purchased=True");
		Do("click MoveCar2");
		Assert.True(Shown("redJeep"));
		Assert.False(Shown("blueJeep"));
		Assert.Equal("$10000", Label("carPrice"));
		Assert.True(Shown("buyBtn"));
		Assert.False(Shown("nextbtn"));
		// With SoundOn=True the showroom's audio source is expected to be playing after moving to
		// a car.
		Assert.True(Obj("Showroom").GetComponent<AudioSource>().isPlaying);
		Do("click MoveCar3");
		Assert.True(Shown("nextbtn"));
		Assert.False(Shown("buyBtn"));
	}

	[Fact]
	public void BuyingTakesThePriceOrOpensTheInsufficientCashPanel()
	{
		// Starting with 12000 and buying the $10000 jeep leaves 2000, which the cash label must
		// also show as $2000.
		Fresh("CarSelection", "cashEarned=12000");
		Do("click MoveCar2", "click buy");
		Assert.Equal(2000, PlayerPrefs.GetInt("cashEarned"));
		Assert.Equal("True", PlayerPrefs.GetString("car2purchased"));
		Assert.True(Shown("nextbtn"));
		Assert.Equal("$2000", Label("cash"));

		// With 2000 left the third jeep can't be bought: cash stays at 2000, car3purchased stays
		// the empty string PlayerPrefs returns for a missing key, and the insufficient cash panel
		// opens.
		Do("click MoveCar3", "click buy");
		Assert.Equal(2000, PlayerPrefs.GetInt("cashEarned"));
		Assert.Equal("", PlayerPrefs.GetString("car3purchased"));
		Assert.True(Shown("insufficientCashPanel"));
		Do("click CancelInsufficientPanel");
		Assert.False(Shown("insufficientCashPanel"));
	}

	[Fact]
	public void CashStoreOpensOverTheInsufficientCashPanelAndCloses()
	{
		Fresh("CarSelection");
		// No cash is saved, so buying the fourth jeep opens the insufficient cash panel, and
		// opening the store must replace that panel rather than stack on it.
		Do("click MoveCar4", "click buy", "click cashStoreFtn");
		Assert.True(Shown("cashStorePanel"));
		Assert.False(Shown("insufficientCashPanel"));
		Do("click closeCashStoreFtn");
		Assert.False(Shown("cashStorePanel"));
	}

	[Fact]
	public void LevelSelectionSavesTheOwnedJeepsStatsOnly()
	{
		// Only car2 is owned, so choosing it saves its stats, expected here as speed 40 and
		// acceleration 10.
		Fresh("CarSelection", "car2purchased=True");
		Do("click MoveCar2", "click gotoTrackSelection");
		Assert.True(Shown("levelPanel"));
		Assert.False(Shown("carSelectionPanel"));
		Assert.True(AdsManager.Instance.banner.showing);
		Assert.Equal("True", PlayerPrefs.GetString("jeep2Control"));
		Assert.Equal("False", PlayerPrefs.GetString("jeep1Control"));
		Assert.Equal(40, PlayerPrefs.GetInt("maxSpeed"));
		Assert.Equal(10, PlayerPrefs.GetInt("carAcceleration"));

		// Going on from the unowned third jeep must leave the jeep2 values written before
		// untouched.
		Do("key Escape", "click MoveCar3", "click gotoTrackSelection");
		Assert.Equal("True", PlayerPrefs.GetString("jeep2Control"));
		Assert.Equal(40, PlayerPrefs.GetInt("maxSpeed"));

		Do("key Escape", "click gotoLevelSelection");
		Assert.True(Shown("levelPanel"));
	}

	[Fact]
	public void LevelsUnlockByTheLevelBeforeAndSetTheMission()
	{
		// With levels 1 and 2 cleared, level 3 is open and level 4 is the first locked one.
		// Choosing level 3 saves Mission 3, the pointer shows only on level 4 and the glow follows
		// the chosen level.
		Fresh("CarSelection", "Level1Clear=True", "Level2Clear=True");
		Do("click gotoTrackSelection", "click Level3");
		Assert.Equal(3, PlayerPrefs.GetInt("Mission"));
		Assert.True(Shown("text_level3"));
		Assert.True(Shown("startBtn"));
		Assert.False(Shown("level2Poitner"));
		Assert.False(Shown("level3Poitner"));
		Assert.True(Shown("level4Poitner"));
		Assert.True(Shown("Glow3"));
		Assert.False(Shown("Glow2"));

		// A locked level keeps the earlier Mission and swaps the start button for its disabled
		// twin, while choosing level 1 overwrites Mission with 1.
		Do("click Level4");
		Assert.Equal(3, PlayerPrefs.GetInt("Mission"));
		Assert.True(Shown("lockedLevel4"));
		Assert.False(Shown("startBtn"));
		Assert.True(Shown("disableStartbtn"));
		Do("click Level1");
		Assert.Equal(1, PlayerPrefs.GetInt("Mission"));
	}

	[Fact]
	public void TrackButtonsHighlightThePressedOneAndStepThroughTheTracks()
	{
		Fresh("CarSelection");
		// The pressed button's name is the argument, and its first child image takes the
		// yellowHighlight sprite while the others go back to white.
		Do("click gotoTrackSelection", "click Trackftn track2btn");
		Assert.Equal("yellowHighlight", Obj("track2btn").transform.GetChild(0).GetComponent<Image>().sprite.name);
		Assert.Equal("white", Obj("track1btn").transform.GetChild(0).GetComponent<Image>().sprite.name);

		// The arrows are set by hand to a known state. Two NextTracks and one backTracks leave
		// both arrows shown, and one more backTracks hides previous.
		Obj("next_trackbtn").SetActive(false);
		Obj("previous_trackbtn").SetActive(true);
		Do("click NextTracks", "click NextTracks", "click backTracks");
		Assert.True(Shown("next_trackbtn"));
		Assert.True(Shown("previous_trackbtn"));
		Do("click backTracks");
		Assert.False(Shown("previous_trackbtn"));
	}

	[Fact]
	public void ModeIsPickedByThePressedButtonsName()
	{
		Fresh("CarSelection");
		Do("click OpenModeSelectftn");
		Assert.True(Shown("selectmodePanel"));
		Assert.False(Shown("carSelectionPanel"));
		// ModeSelectionfunx goes by the pressed button's name, and the two mode flags are saved as
		// opposites in both cases.
		Do("click ModeSelectionfunx careerBtn");
		Assert.Equal("True", PlayerPrefs.GetString("careerMode"));
		Assert.Equal("False", PlayerPrefs.GetString("championMode"));
		Do("click ModeSelectionfunx championBtn");
		Assert.Equal("False", PlayerPrefs.GetString("careerMode"));
		Assert.Equal("True", PlayerPrefs.GetString("championMode"));
		Do("click closeModePanelftn");
		Assert.False(Shown("selectmodePanel"));
	}

	[Fact]
	public void StartGameLoadsTrack1ThroughTheProgressBar()
	{
		Fresh("CarSelection");
		// A wait of 0.04 lands mid-load, where the bar and the percent label read a quarter, and
		// 0.2 seconds more must finish loading Track1.
		Do("click gotoTrackSelection", "click Level1", "click StartGame", "wait 0.04");
		Assert.True(Shown("progress_bar"));
		Assert.Equal("25%", Label("progress"));
		Assert.Equal(0.25f, Obj("progressbar").GetComponent<Image>().fillAmount);
		Do("wait 0.2");
		Assert.Equal("Track1", Application.loadedLevelName);
	}

	[Fact]
	public void BackClosesTheTopLayerFirstThenLeavesTheMenu()
	{
		Fresh("CarSelection");
		// The second buy happens while the store is open. Escape then closes only the top panel,
		// the store, and leaves the insufficient cash panel for the next Escape.
		Do("click MoveCar4", "click buy", "click cashStoreFtn", "click buy", "key Escape");
		Assert.False(Shown("cashStorePanel"));
		Assert.True(Shown("insufficientCashPanel"));
		Do("key Escape");
		Assert.False(Shown("insufficientCashPanel"));

		// Escape from the level panel returns to car selection with the first jeep shown, and the
		// banner ad shown with the level panel is hidden.
		Do("click gotoTrackSelection", "key Escape");
		Assert.False(Shown("levelPanel"));
		Assert.True(Shown("carSelectionPanel"));
		Assert.True(Shown("blueJeep"));
		Assert.False(AdsManager.Instance.banner.showing);

		Do("click OpenModeSelectftn", "click back");
		Assert.False(Shown("selectmodePanel"));
		Assert.True(Shown("carShop"));

		// With nothing else open, Escape leaves the menu for the splash scene.
		Do("key Escape");
		Assert.Equal("splash", Application.loadedLevelName);
	}

	/// <summary>
	/// Fresh stores an empty MusicOn as a string, which must be rewritten as True with music
	/// playing, while False stays False and silent.
	/// </summary>
	[Theory]
	[InlineData("", "True", true)]
	[InlineData("False", "False", false)]
	public void MusicSettingIsNormalisedAndFollowed(string saved, string normalised, bool playing)
	{
		Fresh("CarSelection", "MusicOn=" + saved);
		Assert.Equal(normalised, PlayerPrefs.GetString("MusicOn"));
		Assert.Equal(playing, Camera.main.audio.isPlaying);
	}

	[Fact]
	public void ButtonClickSoundsOnlyWithSoundOn()
	{
		// lastOneShot on the CarSelection audio must stay null with sound off and be the
		// buttonClick clip after a fresh reload with sound on.
		Fresh("CarSelection", "SoundOn=False");
		Do("click ButtonClickfunx");
		Assert.Null(Obj("CarSelection").audio.lastOneShot);
		Fresh("CarSelection", "SoundOn=True");
		Do("click ButtonClickfunx");
		Assert.Equal("buttonClick", Obj("CarSelection").audio.lastOneShot.name);
	}
}
