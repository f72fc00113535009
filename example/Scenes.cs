using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Builds the scenes in code, as the engine would load them.
public static class Scenes
{
	// The menu: a GameObject for each MenuSceneHandler field, named after it, only mainMenu active;
	// the MainCamera plays the music.
	public static MenuSceneHandler Menu()
	{
		new GameObject("MainCamera") { tag = "MainCamera" }.AddComponent<AudioSource>();
		var menu = new GameObject("menu");
		menu.AddComponent<AudioSource>();
		var handler = menu.AddComponent<MenuSceneHandler>();
		handler.buttonSound = new AudioClip();
		foreach (var field in typeof(MenuSceneHandler).GetFields().Where(f => f.FieldType == typeof(GameObject)))
		{
			var panel = new GameObject(field.Name);
			panel.SetActive(field.Name == "mainMenu");
			field.SetValue(handler, panel);
		}
		handler.characterScreen.AddComponent<AudioSource>();
		handler.volumeSlider.AddComponent<Slider>().value = 1;
		handler.musicSlider.AddComponent<Slider>().value = 1;
		return handler;
	}

	public static string[] Panels(MenuSceneHandler menu) => typeof(MenuSceneHandler).GetFields()
		.Select(f => f.GetValue(menu)).OfType<GameObject>().Where(g => g.activeSelf).Select(g => g.name).ToArray();

	// A level counting down from mins:secs, its game-over panel closed.
	public static TimerHandler Level(int mins, int secs)
	{
		StaticClass.timeleftmins = mins;
		StaticClass.timeleftsec = secs;
		var level = new GameObject("level").AddComponent<TimerHandler>();
		level.timer = new GameObject("timer").AddComponent<Text>();
		level.gameOver = new GameObject("gameOver");
		level.gameOver.SetActive(false);
		return level;
	}

	// A bus heading the given degrees enters a checkpoint with the given rotation, as the physics
	// would send it; gives Wrongdirection.rightdirection.
	public static bool Checkpoint(float heading, float rotation)
	{
		var bus = new GameObject("bus");
		bus.transform.eulerAngles = new Vector3 { y = heading };
		var checkpoint = new GameObject("checkpoint").AddComponent<Wrongdirection>();
		checkpoint.rotation = rotation;
		checkpoint.bus = bus;
		checkpoint.gameObject.SendMessage("OnTriggerEnter", bus.AddComponent<Collider>());
		return Wrongdirection.rightdirection;
	}
}
