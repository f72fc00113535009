// Plays the engine's part as the Android player. It builds the menu scene, takes each step
// given on the command line and runs one frame after it.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

const float frame = 0.1f;
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Application.platform = RuntimePlatform.Android;
Application.identifier = "com.example.bus";
var menu = Scenes.Menu();
Engine.Frame(frame);
foreach (var step in args)
{
	var value = step.Split('=', ':')[1..];
	switch (step.Split('=')[0])
	{
		case "level": menu.OnLevelButton(int.Parse(value[0])); break;
		case "volume": menu.volumeSlider.GetComponent<Slider>().value = float.Parse(value[0]); break;
		case "music": menu.musicSlider.GetComponent<Slider>().value = float.Parse(value[0]); break;
		case "timer":
			// Frames run until the game-over panel opens, or until time stands frozen.
			var level = Scenes.Level(int.Parse(value[0]), int.Parse(value[1]));
			string shown = null;
			while (!level.gameOver.activeSelf && Time.timeScale > 0)
			{
				Engine.Frame(frame);
				if (level.timer.text != shown) Console.WriteLine(shown = level.timer.text);
			}
			Console.WriteLine($"{step}: gameOver {level.gameOver.activeSelf}, timeScale {Time.timeScale}, paused {StaticClass.paused}");
			continue;
		case "heading":
			Console.WriteLine($"{step}: rightdirection {Scenes.Checkpoint(float.Parse(value[0]), float.Parse(value[1]))}");
			Engine.Frame(frame);
			continue;
		default: menu.OnButton(step); break;
	}
	Engine.Frame(frame);
	var camera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
	Console.WriteLine($"{step}: panels {string.Join(" ", Scenes.Panels(menu))}; volume {StaticClass.volume}, music {StaticClass.music}, camera {camera.volume}, level {StaticClass.levelIndex}");
	if (Engine.quit) break;
}
