// Plays the engine's part for the sit level (bark1): loads its scene, runs frames and taps the
// screen until the sit bar is full, then prints what the level shows.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Setting parent goes through the setter that keeps the world position, and a new object sits
	/// at the origin, so the child's local position also comes out as zero.
	/// </summary>
	static Transform Make(string name, Transform parent = null)
	{
		var made = new GameObject(name).transform;
		made.parent = parent;
		return made;
	}

	static Text Label(string name)
	{
		return Make(name).gameObject.AddComponent<Text>();
	}

	static int Main()
	{
		// Loading only clears the stub scene, so every object the level needs is built by hand
		// after it.
		Application.LoadLevel("level1");
		var dog = Make("DOG");
		Make("D", dog).gameObject.AddComponent<Animation>();
		var level = Make("level", dog).gameObject.AddComponent<bark1>();
		level.pattyPARENT = dog;
		level.textSce = Label("count");
		level.textSce2 = Label("count2");
		level.cointext = Label("coins");
		level.rwdtext = Label("reward");
		level.SitBar = Make("SitBar").gameObject.AddComponent<Image>();
		level.menu = Make("menu");
		level.victory = Make("victory");
		level.fallen = Make("fallen");
		// The panels start hidden, so their state at the end shows which ones the level turned on.
		foreach (var panel in new[] { level.menu, level.victory, level.fallen })
			panel.gameObject.active = false;

		Engine.Frame();
		// Each tap is one frame with a began touch and one frame with none, for up to 50 taps or
		// until the bar reads full (fillAmount is clamped at 1).
		for (var tap = 0; tap < 50 && level.SitBar.fillAmount < 1; tap++) {
			Input.SetTouches(new Touch { phase = TouchPhase.Began });
			Engine.Frame();
			Input.SetTouches();
			Engine.Frame();
		}
		Engine.Run(2);

		Console.WriteLine("coin: " + PlayerPrefs.GetInt("coin", 0) + ", lvl: " + PlayerPrefs.GetInt("lvl", 0));
		Console.WriteLine("coin text: " + level.cointext.text + ", reward text: " + level.rwdtext.text + ", count: " + level.textSce.text);
		Console.WriteLine("sit bar: " + level.SitBar.fillAmount);
		Console.WriteLine("menu: " + level.menu.gameObject.active + ", victory: " + level.victory.gameObject.active + ", fallen: " + level.fallen.gameObject.active);
		return level.victory.gameObject.active ? 0 : 1;
	}
}
