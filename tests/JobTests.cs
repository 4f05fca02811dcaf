using System;
using System.IO;
using RacingGameKit;
using UnityEngine;
using Xunit;

// Each test builds the levels as the example does, then runs frames and clicks through the engine stand-in.
public class JobTests
{
	StringWriter console = new StringWriter();

	public JobTests()
	{
		// Reset comes first because it also clears levelBuilder.
		Engine.Reset();
		Engine.levelBuilder = Program.Build;
		Console.SetOut(console);
	}

	/// <summary>
	/// One frame runs after the load so the new scripts run Start.
	/// </summary>
	static void Level(int level) { Application.LoadLevel(level); Engine.Frame(); }
	static Vector3 At(string name) { return GameObject.Find(name).transform.position; }
	/// <summary>
	/// The camera sits at x 0, y 0, so an object's world position is also the screen point that
	/// hits it.
	/// </summary>
	static void Click(string name) { Engine.Click(At(name)); }
	static Material Shown(string name) { return GameObject.Find(name).renderer.material; }

	[Fact]
	public void SplashFadesIntoTheMenu()
	{
		Application.LoadLevel(0);
		Engine.Run(1.2f);
		// Alpha is near half at 1.2 seconds on the way out. The level still reads 0 at 2.2 seconds
		// and 1 by 2.7, with alpha near half again on the way in.
		Assert.InRange(GUI.color.a, 0.4f, 0.6f);
		Engine.Run(1);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Run(0.5f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.InRange(GUI.color.a, 0.4f, 0.6f);
	}

	[Theory]
	[InlineData("1", 1)]
	[InlineData("2", 2)]
	[InlineData("3", 4)]
	[InlineData("4", 5)]
	[InlineData("5", 3)]
	public void RaceChoiceStoresItsTypeAndFadesToTheRace(string button, int raceType)
	{
		Level(1);
		// The button name need not equal the race type: button 3 stores 4, button 4 stores 5 and
		// button 5 stores 3.
		Click(button);
		Assert.Equal(raceType, PlayerPrefs.GetInt("raceTypeNumber"));
		Engine.Run(2.1f);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void AFadeCalledDuringAFadeIsIgnored()
	{
		int loads = 0;
		// Counting builder calls, with no objects built, shows how many loads took place.
		Engine.levelBuilder = level => loads++;
		AutoFade.LoadLevel(2, 2, 1, Color.black);
		Engine.Run(1);
		// At t 1 the first fade is still running, so this call is dropped. Level 2 loads once near
		// t 2, and the fade-in ends near t 3.
		AutoFade.LoadLevel(1, 2, 1, Color.black);
		Engine.Run(3);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1, loads);
		// m_Fading is clear again, so this fade runs and loads level 1 after its two-second
		// fade-out.
		AutoFade.LoadLevel(1, 2, 1, Color.black);
		Engine.Run(2.1f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Theory]
	[InlineData("6", "Heyzap would show the leaderboards")]
	[InlineData("8", "facebookLine\nOpenURL https://social.example/pages/game-page")]
	[InlineData("9", "OpenURL market://details?id=com.example.game")]
	[InlineData("quit", "Quit")]
	public void MenuButtonsReachTheirServices(string button, string said)
	{
		Level(1);
		Click(button);
		Assert.Contains(said, console.ToString());
	}

	[Fact]
	public void BackReturnsToTheMenuWhereRaceButtonsAreIdle()
	{
		Level(2);
		// A plain box named 1 carries no script, so clicking it must leave the race type at 0 and
		// the level at 2.
		Program.Box("1", 300, 100);
		Click("1");
		Engine.Run(2.1f);
		Assert.Equal(0, PlayerPrefs.GetInt("raceTypeNumber"));
		Assert.Equal(2, Application.loadedLevel);
		Click("back");
		Engine.Run(2.1f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ButtonShowsItsPressAndComesBackOnlyWhenReleasedOnIt()
	{
		Level(1);
		Material up = Shown("6");
		MenuTextures look = GameObject.Find("6").GetComponent<MenuTextures>();
		Engine.Press(At("6"));
		// A second press keeps the pressed look. Releasing over button 9 later leaves 6 pressed,
		// and two click sounds are expected across the three presses.
		Engine.Press(At("6"));
		Assert.Same(look.startPress, Shown("6"));
		Engine.Release(At("6"));
		Assert.Same(up, Shown("6"));
		Engine.Press(At("6"));
		Engine.Release(At("9"));
		Assert.Same(look.startPress, Shown("6"));
		Assert.True(look.isPress);
		Assert.Equal(2, console.ToString().Split("6 plays click").Length - 1);
	}

	[Fact]
	public void SpriteSheetShowsTheFrameOfTheSecond()
	{
		Application.LoadLevel(1);
		// After six seconds at one frame per second, the 4 by 2 sheet is expected to show scale
		// (0.25, 0.5) and offset (0.5, 0).
		Engine.Run(6);
		Engine.Frame();
		Assert.Equal(new Vector2(0.25f, 0.5f), Shown("1").mainTextureScale);
		Assert.Equal(new Vector2(0.5f, 0), Shown("1").mainTextureOffset);
	}

	[Fact]
	public void SpriteButtonPressesLikeAButtonAndHoldsStillWhenItCannotAnimate()
	{
		Level(1);
		aniSpritedStart sheet = GameObject.Find("1").GetComponent<aniSpritedStart>();
		Engine.Press(At("1"));
		Assert.Same(sheet.startPress, Shown("1"));
		Engine.Release(At("1"));
		Assert.Same(sheet.notpressed, Shown("1"));
		// With animation off and the offset zeroed by hand, a further second must leave the offset
		// at zero.
		sheet.canAnimate = false;
		Shown("1").mainTextureOffset = new Vector2();
		Engine.Run(1);
		Assert.Equal(new Vector2(), Shown("1").mainTextureOffset);
	}

	/// <summary>
	/// For example, sstive -1 shows normal, and a click shows sensitive and stores 1. Steering 2
	/// shows flipSteer, and a click stores 0.
	/// </summary>
	[Theory]
	[InlineData("sensitivity", "sstive", -1, "normal", "sensitive", 1)]
	[InlineData("sensitivity", "sstive", 1, "sensitive", "VerySensitive", 2)]
	[InlineData("sensitivity", "sstive", 2, "VerySensitive", "normal", 0)]
	[InlineData("steer", "steering", 0, "steer", "flipSteer", 1)]
	[InlineData("steer", "steering", 2, "flipSteer", "steer", 0)]
	public void SteeringSettingShowsItsValueAndAClickMovesItOn(string button, string key, int stored, string shown, string next, int after)
	{
		PlayerPrefs.SetInt(key, stored);
		Level(1);
		Assert.Equal(shown, Shown(button).name);
		Click(button);
		Assert.Equal(next, Shown(button).name);
		Assert.Equal(after, PlayerPrefs.GetInt(key));
		Assert.Contains(button + " plays click", console.ToString());
	}

	[Fact]
	public void SensitivityAboveTwoIgnoresClicks()
	{
		PlayerPrefs.SetInt("sstive", 3);
		Level(1);
		Click("sensitivity");
		Assert.Equal(3, PlayerPrefs.GetInt("sstive"));
		Assert.DoesNotContain("sensitivity plays", console.ToString());
	}

	[Fact]
	public void SoundIsTurnedOnWhateverWasStored()
	{
		PlayerPrefs.SetInt("soundint", 0);
		Level(1);
		Assert.Equal(1, PlayerPrefs.GetInt("soundint"));
	}

	[Fact]
	public void NameEntryShowsAndSavesWhatIsTyped()
	{
		PlayerPrefs.SetString("playerName", "Bo");
		// The second line is empty, not missing, so ReadLine returns an empty name rather than the
		// ?? fallback, and that empty name is saved.
		Console.SetIn(new StringReader("Ann\n\n"));
		Level(1);
		nameCall entry = GameObject.Find("name").GetComponent<nameCall>();
		Assert.Equal("Bo", entry.inputText);
		Click("name");
		Assert.Equal("Ann", entry.inputText);
		Assert.Equal("Ann", PlayerPrefs.GetString("playerName"));
		Click("name");
		Assert.Equal("", PlayerPrefs.GetString("playerName"));
		Level(1);
		// A reload with an empty saved name shows the placeholder text.
		Assert.Equal("Type Your Name Here", GameObject.Find("name").GetComponent<nameCall>().inputText);
	}

	[Fact]
	public void LabelShowsTheSavedName()
	{
		PlayerPrefs.SetString("playerName", "Ann");
		Level(1);
		Assert.Equal("Ann", GameObject.Find("label").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void CarIsNamedAfterThePlayer()
	{
		PlayerPrefs.SetString("playerName", "Ann");
		Level(2);
		Assert.Equal("Ann", GameObject.Find("car").GetComponent<Racer_Register>().RacerName);
	}

	[Theory]
	[InlineData(1, true)]
	[InlineData(2, true)]
	[InlineData(4, true)]
	[InlineData(3, false)]
	[InlineData(5, false)]
	public void TrophyShowsItsColumnOrHides(int raceType, bool shown)
	{
		PlayerPrefs.SetInt("raceTypeNumber", raceType);
		// When shown, trophy 2 is expected at offset 0.5, which is 2 times the 1/4 column width
		// Build sets. Race types 3 and 5 hide it at offset 0.
		PlayerPrefs.SetInt("trophy", 2);
		Level(2);
		Assert.Equal(shown, GameObject.Find("trophy").renderer.enabled);
		Assert.Equal(new Vector2(shown ? 0.5f : 0, 0), Shown("trophy").mainTextureOffset);
	}

	[Fact]
	public void SplashDeletesEveryKey()
	{
		PlayerPrefs.SetString("playerName", "Ann");
		PlayerPrefs.SetInt("sstive", 2);
		// Absent keys read back as "" and 0, so these checks show the splash cleared both keys.
		Level(0);
		Assert.Equal("", PlayerPrefs.GetString("playerName"));
		Assert.Equal(0, PlayerPrefs.GetInt("sstive"));
	}

	[Fact]
	public void LabelMovesByTheScreenRatio()
	{
		// Screen fields are static and Reset leaves them alone, so the size is set here.
		Screen.width = 1600;
		Screen.height = 900;
		Level(1);
		Assert.Equal(1.111f, At("label").x, 3);
		Assert.Equal(400, At("label").y);
	}
}
