using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds a level's scene as the engine loads one, and plays the host's part.</summary>
static class Scene
{
	static readonly string[] Panels = { "menu", "victory", "fallen", "fail" };

	/// <summary>Starts clean: the level loaded, nothing saved, time running, no input.</summary>
	public static void Load(string level = "level")
	{
		Application.LoadLevel(level);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Input.SetTouches();
		Input.SetKeys();
	}

	/// <summary>A GameObject with the component, each unset public Transform, Text, Image or AudioClip
	/// field of it given a new object named after the field; the level's end panels start hidden.</summary>
	public static T Add<T>(string name = null, Transform parent = null) where T : Component
	{
		var component = Make(name ?? typeof(T).Name, parent).gameObject.AddComponent<T>();
		foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (field.GetValue(component) == null) {
				if (field.FieldType == typeof(Transform))
					field.SetValue(component, Make(field.Name));
				if (Array.IndexOf(Panels, field.Name) >= 0)
					Hide((Transform)field.GetValue(component));
				else if (field.FieldType == typeof(Text))
					field.SetValue(component, Make(field.Name).gameObject.AddComponent<Text>());
				else if (field.FieldType == typeof(Image))
					field.SetValue(component, Make(field.Name).gameObject.AddComponent<Image>());
				else if (field.FieldType == typeof(AudioClip))
					field.SetValue(component, new AudioClip { name = field.Name });
			}
		return component;
	}

	public static Transform Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		var made = new GameObject(name).transform;
		made.parent = parent;
		made.position = new Vector3(x, y, z);
		return made;
	}

	/// <summary>A trigger box on the object.</summary>
	public static Transform Box(Transform target, float size = 1)
	{
		target.gameObject.AddComponent<BoxCollider>().size = new Vector3(size, size, size);
		return target;
	}

	/// <summary>A new object with a box, placed at (x, y, z).</summary>
	public static Transform Thing(string name, float x = 0, float y = 0, float z = 0)
	{
		return Box(Make(name, null, x, y, z));
	}

	/// <summary>The dog model "D" under the parent, with its Animation.</summary>
	public static Animation Dog(Transform parent)
	{
		return Make("D", parent).gameObject.AddComponent<Animation>();
	}

	public static AudioSource Speaker(Component target)
	{
		return target.gameObject.AddComponent<AudioSource>();
	}

	public static void Hide(params Transform[] targets)
	{
		foreach (var target in targets)
			target.gameObject.active = false;
	}

	public static bool Shown(Component target)
	{
		return target.gameObject.active;
	}

	/// <summary>One frame with a touch in the given phase, then the touch lifted.</summary>
	public static void Touch(TouchPhase phase, float x = 0, float y = 0)
	{
		Input.SetTouches(new Touch { phase = phase, position = new Vector2(x, y) });
		Engine.Frame();
		Input.SetTouches();
	}

	/// <summary>One frame with the key held, then one with it released.</summary>
	public static void Key(string name)
	{
		Input.SetKeys(name);
		Engine.Frame();
		Input.SetKeys();
		Engine.Frame();
	}

	/// <summary>Moves the object onto the other and runs the frame where the contact starts.</summary>
	public static void Hit(Transform mover, Transform target)
	{
		mover.position = target.position;
		Engine.Frame();
	}

	/// <summary>New boxes of that name onto the target, one a frame.</summary>
	public static void Hits(Component target, string name, int count)
	{
		for (var i = 0; i < count; i++)
			Hit(Thing(name), target.transform);
	}

	/// <summary>How many active objects bear the name.</summary>
	public static int Count(string name)
	{
		return UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.name == name);
	}

	public static int Saved(string key)
	{
		return PlayerPrefs.GetInt(key, 0);
	}

	/// <summary>Menu and victory shown, "lvl" raised and 25 coins paid with their texts.</summary>
	public static void Won(Transform menu, Transform victory, Text coins, Text reward, int level)
	{
		Assert.True(Shown(menu) && Shown(victory));
		Assert.Equal(level, Saved("lvl"));
		Assert.Equal(25, Saved("coin"));
		Assert.Equal("25+", reward.text);
		Assert.Equal("25", coins.text);
	}
}
