/*
 * Tests drive the menu, level-timer and checkpoint scripts through the stub engine and the Scenes
 * builders. They check active panels, volumes, the lines printed by the Heyzap and Application
 * stubs, and the timer text. The constructor resets the static engine state and captures console
 * output, so Count only sees what the current test printed. Each test builds its own scene, then
 * calls handlers and runs Engine.Frame so Start, Update and coroutines can act.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so every test is in this one class and they run one at a time.
public class ScriptTests
{
	readonly StringWriter output = new();

	public ScriptTests()
	{
		Engine.Reset();
		// Must run before any scene is built, or prints from OnEnable or Start would go to the
		// real console.
		Console.SetOut(output);
	}

	/// <summary>
	/// Tallies captured output lines that contain the text anywhere, so one call that printed twice
	/// counts 2.
	/// </summary>
	int Count(string line) => output.ToString().Split('\n').Count(l => l.Contains(line));

	[Fact]
	public void ButtonsSwitchTheirPanels()
	{
		var menu = Scenes.Menu();
		void Press(string button, params string[] panels)
		{
			menu.OnButton(button);
			Assert.Equal(panels, Scenes.Panels(menu));
		}
		Press("Play", "characterScreen");
		Press("Settings", "settings", "characterScreen");
		Press("Cross", "characterScreen");
		Press("Exit", "exitScreen", "characterScreen");
		Press("No", "characterScreen");
		Press("ControlGuide", "characterScreen", "controlGuide");
		Press("ControlGuideOK", "characterScreen");
		menu.levelScreen.SetActive(true);
		// LevelNext and LevelBack only act from the level screen, so it is opened by hand before
		// each press.
		Press("LevelNext", "loading", "characterScreen");
		menu.levelScreen.SetActive(true);
		Press("LevelBack", "loading", "characterScreen", "characterPreview");
		Press("play", "loading", "characterScreen", "characterPreview");
		Assert.False(Engine.quit);
		Press("Yes", "loading", "characterScreen", "characterPreview");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void SlidersSetTheVolumesAndResetRestoresThem()
	{
		var menu = Scenes.Menu();
		var camera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
		void Frame(float volume, float music, float expected)
		{
			menu.volumeSlider.GetComponent<Slider>().value = volume;
			menu.musicSlider.GetComponent<Slider>().value = music;
			Engine.Frame(0.1f);
			Assert.Equal((volume, music), (StaticClass.volume, StaticClass.music));
			Assert.Equal(volume, menu.GetComponent<AudioSource>().volume);
			Assert.Equal(volume, menu.characterScreen.GetComponent<AudioSource>().volume);
			Assert.Equal(expected, camera.volume);
		}
		Frame(0.4f, 0.8f, 0.4f);
		// Both cases expect the camera at the lower of the two slider values: 0.4 beside 0.8, then
		// 0.2 beside 0.4.
		Frame(0.4f, 0.2f, 0.2f);
		menu.OnButton("Reset");
		Engine.Frame(0.1f);
		Assert.Equal((1f, 1f, 1f), (StaticClass.volume, StaticClass.music, camera.volume));
	}

	[Theory]
	[InlineData(RuntimePlatform.Android, 0, 2, 1)]
	[InlineData(RuntimePlatform.Android, 1, 0, 0)]
	[InlineData(RuntimePlatform.LinuxPlayer, 0, 1, 0)]
	public void LevelButtonLoadsTheLevelAndAsksForAds(RuntimePlatform platform, int adRemoval, int banners, int interstitials)
	{
		Application.platform = platform;
		PlayerPrefs.SetInt("AdRemoval", adRemoval);
		var menu = Scenes.Menu();
		// One frame lets Start run before the level button is pressed.
		Engine.Frame(0.1f);
		menu.OnLevelButton(3);
		Assert.Equal(3, StaticClass.levelIndex);
		Assert.True(menu.loading.activeSelf);
		Assert.Equal(1, Count("fetch incentivized ad"));
		Assert.Equal(banners, Count("show banner top"));
		Assert.Equal(interstitials, Count("show interstitial"));
	}

	[Fact]
	public void RateUsOpensTheStorePageOfThisApp()
	{
		Application.identifier = "com.example.bus";
		Scenes.Menu().OnButton("RateUs");
		Assert.Equal(1, Count("OpenURL https://play.google.com/store/apps/details?id=com.example.bus"));
	}

	[Fact]
	public void CountdownTicksOnceASecondAndEndsTheLevelAtZero()
	{
		var level = Scenes.Level(1, 0);
		Engine.Frame(0.5f);
		// After 1.0 s of scaled time the text is still unset; the third half-second frame brings
		// the first tick to 0:59.
		Engine.Frame(0.5f);
		Assert.Null(level.timer.text);
		Engine.Frame(0.5f);
		Assert.Equal("0:59", level.timer.text);
		for (int i = 0; i < 200 && !level.gameOver.activeSelf; i++) Engine.Frame(0.5f);
		Assert.True(level.gameOver.activeSelf && StaticClass.paused);
		Assert.Equal(0f, Time.timeScale);
		// With timeScale at 0, this frame adds no time, so the text must stay at 0:00.
		Engine.Frame(5);
		Assert.Equal("0:00", level.timer.text);
	}

	[Fact]
	public void CheckpointTellsWhetherTheBusHeadsItsWay()
	{
		Assert.True(Scenes.Checkpoint(80, 90));
		Assert.False(Scenes.Checkpoint(200, 90));
		// A heading of 350 against a rotation of 10 crosses 0 degrees and still counts as the
		// right way.
		Assert.True(Scenes.Checkpoint(350, 10));
	}
}
