/*
 * Drives each level through Scene and asserts on what the player would see or keep. Every test
 * starts with Scene.Load, so prefs, time and input are fresh. It then adds the level's component
 * with its fields filled in and usually a dog model, runs frames, and feeds touches or collisions.
 * Finally it checks texts, fill amounts, animations, shown panels and saved prefs. Helpers build
 * the setups that tests share (spiders, runner, grid) and the gestures (tap loop, swipe, flick).
 */
using UnityEngine;
using Xunit;

public class TapTests
{
	static void TapUntilFull(UnityEngine.UI.Image bar)
	{
		// The cap of 30 taps ends the loop even when the bar never reaches 1, as happens after
		// failing.
		for (var tap = 0; tap < 30 && bar.fillAmount < 1; tap++)
			Scene.Touch(TouchPhase.Began);
		Engine.Frame();
	}

	/// <summary>Taps after the count ran out fill nothing and pay nothing.</summary>
	static void TapAfterFailing(dynamic sit)
	{
		Assert.True(Scene.Shown(sit.fallen));
		TapUntilFull(sit.SitBar);
		// 1.6 seconds is longer than the 1.5 plus 0.1 a win needs in the first test, so a hidden
		// victory here means no win happened.
		Engine.Run(1.6f);
		Assert.False(Scene.Shown(sit.victory));
		Assert.Equal(0, Scene.Saved("lvl"));
	}

	[Fact]
	public void SitLevelIsWonByTappingTheBarFull()
	{
		Scene.Load("level1");
		var sit = Scene.Add<bark1>();
		var dog = Scene.Dog(sit.pattyPARENT);
		Engine.Frame();
		Assert.Equal("20", sit.textSce.text);
		Scene.Touch(TouchPhase.Began);
		// One tap raises the fill to 0.05, and a frame without a tap lowers it to 0.04, compared
		// to 3 decimals.
		Assert.Equal(0.05f, sit.SitBar.fillAmount, 3);
		Assert.True(dog.IsPlaying("Stund Up"));
		Engine.Frame();
		Assert.Equal(0.04f, sit.SitBar.fillAmount, 3);
		TapUntilFull(sit.SitBar);
		Assert.False(Scene.Shown(sit.textSce) || Scene.Shown(sit.textSce2));
		Assert.True(dog.IsPlaying("Lie Down"));
		// The menu is still hidden 1.5 seconds after the bar fills and shown after 0.1 more.
		Engine.Run(1.5f);
		Assert.False(Scene.Shown(sit.menu));
		Engine.Run(0.1f);
		// Winning level 1 saves "lvl" as 2.
		Scene.Won(sit.menu, sit.victory, sit.cointext, sit.rwdtext, 2);
	}

	[Fact]
	public void SitLevelIsLostWhenTheCountRunsOutAndAReplayPaysNothing()
	{
		Scene.Load("level1");
		var sit = Scene.Add<bark1>();
		var dog = Scene.Dog(sit.pattyPARENT);
		// The count from "20" has not ended at 19.9 seconds but has reached "0" by 21.
		Engine.Run(19.9f);
		Assert.False(Scene.Shown(sit.menu));
		Engine.Run(1.1f);
		Assert.Equal("0", sit.textSce.text);
		Assert.True(Scene.Shown(sit.menu) && Scene.Shown(sit.fallen) && dog.IsPlaying("Idled"));
		Assert.False(Scene.Shown(sit.victory) || Scene.Shown(sit.textSce));
		TapAfterFailing(sit);

		// The prefs are set after Load, because Load deletes them all. With "lvl" already at 2 the
		// win still shows victory, but "coin" stays 0 and the reward text reads "0".
		Scene.Load("level1");
		PlayerPrefs.SetInt("lvl", 2);
		sit = Scene.Add<bark1>();
		Scene.Dog(sit.pattyPARENT);
		Engine.Frame();
		TapUntilFull(sit.SitBar);
		Engine.Run(1.6f);
		Assert.True(Scene.Shown(sit.victory));
		Assert.Equal(0, Scene.Saved("coin"));
		Assert.Equal("0", sit.rwdtext.text);
	}

	[Fact]
	public void SitLevel21IsWonInFifteenSecondsAndLostAfterThem()
	{
		Scene.Load("level21");
		var sit = Scene.Add<bark21>();
		Scene.Dog(sit.pattyPARENT);
		Engine.Frame();
		// This level shows its count on textSce2, starting at "15".
		Assert.Equal("15", sit.textSce2.text);
		TapUntilFull(sit.SitBar);
		Engine.Run(1.6f);
		Scene.Won(sit.menu, sit.victory, sit.cointext, sit.rwdtext, 22);

		Scene.Load("level21");
		sit = Scene.Add<bark21>();
		Scene.Dog(sit.pattyPARENT);
		// 15.1 seconds passes the 15-second count, so later taps must not win.
		Engine.Run(15.1f);
		TapAfterFailing(sit);
	}

	/// <summary>A camera looking down: a touch at (x, y) meets the ground at (x, 0, y).</summary>
	static void Camera()
	{
		var camera = Scene.Make("camera", null, 0, 10, 0);
		camera.eulerAngles = new Vector3(90, 0, 0);
		camera.gameObject.AddComponent<Camera>();
	}

	static Transform Spider(string name = "spider_myOldOne")
	{
		// The Animation lets tests check "hit2", and the box gives the spider a collider.
		var spider = Scene.Add<spider>(name);
		spider.gameObject.AddComponent<Animation>();
		return Scene.Box(spider.transform);
	}

	static void TapSpiders(Transform template, int count)
	{
		for (var i = 0; i < count; i++) {
			// Clone i sits at x = i*3, and the touch at (i*3, 0) is aimed at it. Clones are named
			// "spider_myOldOne(Clone)".
			var clone = (Transform)Object.Instantiate(template, new Vector3(i * 3, 0, 0), Quaternion.Euler(0, 0, 0));
			Scene.Touch(TouchPhase.Began, i * 3, 0);
			// A second tap on the spider just hit counts nothing.
			Scene.Touch(TouchPhase.Began, i * 3, 0);
			// A counted spider plays "hit2" and has its spider component disabled.
			Assert.True(clone.GetComponent<Animation>().IsPlaying("hit2"));
			Assert.False(clone.GetComponent<spider>().enabled);
		}
	}

	[Fact]
	public void SpiderLevelIsWonByTappingTwentySpiders()
	{
		Scene.Load("level2");
		Camera();
		var taps = Scene.Add<touchlistnerlevel2>();
		var speaker = Scene.Speaker(taps);
		var template = Spider();
		template.position = new Vector3(0, 0, 5);
		Engine.Frame();
		// A tap on the template leaves it enabled and the count at "20", so only the clones are
		// counted.
		Scene.Touch(TouchPhase.Began, 0, 5);
		Assert.True(template.GetComponent<spider>().enabled);
		Assert.Equal("20", taps.textSce.text);
		TapSpiders(template, 19);
		Assert.Equal("1", taps.textSce.text);
		// 19 clips for 19 spiders, so each repeated tap played nothing.
		Assert.Equal(19, speaker.played.Count);
		Engine.Run(1.1f);
		// After 1.1 seconds no hit clone is left in the scene.
		Assert.Null(GameObject.Find("spider_myOldOne(Clone)"));
		Assert.False(Scene.Shown(taps.menu));
		// The 20th spider ends the level: textSce2 reads "0", the tap component is hidden, a spark
		// appears and "lvl" becomes 3. The template is gone one frame later.
		TapSpiders(template, 1);
		Assert.Equal("0", taps.textSce2.text);
		Assert.False(Scene.Shown(taps));
		Assert.NotNull(GameObject.Find("spark(Clone)"));
		Scene.Won(taps.menu, taps.victory, taps.cointext, taps.rwdtext, 3);
		Engine.Frame();
		Assert.Null(GameObject.Find("spider_myOldOne"));
	}

	[Fact]
	public void SpiderLevel22IsWonByTappingTwentyFiveSpiders()
	{
		Scene.Load("level22");
		Camera();
		var taps = Scene.Add<touchlistnerlevel22>();
		Scene.Speaker(taps);
		var template = Spider();
		template.position = new Vector3(0, 0, 5);
		Engine.Frame();
		Assert.Equal("25", taps.textSce.text);
		TapSpiders(template, 25);
		Scene.Won(taps.menu, taps.victory, taps.cointext, taps.rwdtext, 23);
		Engine.Frame();
		Assert.Null(GameObject.Find("spider_myOldOne"));
	}

	[Fact]
	public void SpidersSpawnAroundTheDogWalkToItAndEndTheLevel()
	{
		Scene.Load("level2");
		var dog = Scene.Thing("DOG");
		// The spawner targets the box named "DOG" at the origin.
		var spawner = Scene.Add<sleep2>();
		spawner.patty = dog;
		spawner.spider1 = Spider();
		spawner.spider2 = Spider("spider_two");
		Scene.Hide(spawner.spider1, spawner.spider2);
		var over = Scene.Add<gameoverlevel2>();
		var d = Scene.Dog(over.pattyPARENT);
		var rig = over.cameraRig.gameObject.AddComponent<Animation>();
		// Clearing spawnedSpider lets the test see when the first spawn happens.
		spawner.spawnedSpider = null;
		Engine.Run(2.4f);
		Assert.Null(spawner.spawnedSpider);
		// The first spider appears between 2.4 and 2.6 seconds at a corner (±5, 0, ±5), 7.07 units
		// from the dog.
		Engine.Run(0.2f);
		var first = spawner.spawnedSpider;
		Assert.Equal(5, Mathf.Abs(first.position.x), 0);
		Assert.Equal(5, Mathf.Abs(first.position.z), 0);
		Engine.Run(1.5f);
		Assert.NotSame(first, spawner.spawnedSpider);
		// 1.5 seconds later it has walked about 3 units toward the origin, so 7.07 − 3 ≈ 4.07,
		// within 0.2.
		Assert.Equal(7.07f - 3, first.position.magnitude, 0.2f);
		Assert.False(Scene.Shown(over.menu));
		Engine.Run(2);
		Assert.True(Scene.Shown(over.menu) && Scene.Shown(over.fallen));
		Assert.False(Scene.Shown(over.hiddenOverlay));
		Assert.True(d.IsPlaying("Stund Up") && rig.IsPlaying("down"));
	}

	/// <summary>
	/// Loads the level and builds the runner. The runner component T gets its fields filled, a
	/// swipe component, a speaker, a collider and a child dog "D", then one frame runs.
	/// </summary>
	static Transform Runner<T>(string level) where T : MonoBehaviour
	{
		Scene.Load(level);
		var runner = Scene.Add<T>().transform;
		runner.gameObject.AddComponent<swipe>();
		Scene.Speaker(runner);
		Scene.Dog(Scene.Box(runner));
		Engine.Frame();
		return runner;
	}

	static void Swipe(float dx)
	{
		// The finger goes down, then moves dx along x; 0.1 seconds lets the lane change finish.
		Scene.Touch(TouchPhase.Began);
		Scene.Touch(TouchPhase.Moved, dx);
		Engine.Run(0.1f);
	}

	static void EatMeat(Transform runner, int count)
	{
		for (var i = 0; i < count; i++)
			Scene.Hit(Scene.Thing("MEAT"), runner);
	}

	[Fact]
	public void RunnerSwipesBetweenLanesAndWinsOnTheTwentyFirstMeat()
	{
		var runner = Runner<move3>("level3");
		var level = runner.GetComponent<move3>();
		Engine.Run(1);
		// After 1 second the runner has moved 5 units along z.
		Assert.Equal(5, runner.position.z, 0);
		Swipe(100);
		// A swipe of 100 shifts the runner one lane, 2 units, and the reverse swipe brings it back
		// to 0.
		Assert.Equal(2, runner.position.x, 3);
		Swipe(-100);
		Assert.Equal(0, runner.position.x, 3);
		EatMeat(runner, 20);
		Assert.Null(GameObject.Find("MEAT"));
		Assert.Equal(20, runner.GetComponent<AudioSource>().played.Count);
		Assert.False(Scene.Shown(level.menu));
		// The 21st meat wins with "lvl" 4, after which the runner stops moving forward.
		EatMeat(runner, 1);
		Scene.Won(level.menu, level.victory, level.cointext, level.rwdtext, 4);
		var z = runner.position.z;
		Engine.Run(1);
		Assert.Equal(z, runner.position.z);
	}

	[Fact]
	public void Runner23WinsOnTheTwentyFirstMeat()
	{
		var runner = Runner<move23>("level23");
		var level = runner.GetComponent<move23>();
		EatMeat(runner, 21);
		Scene.Won(level.menu, level.victory, level.cointext, level.rwdtext, 24);
	}

	[Fact]
	public void RunnerCrashingIntoAConeStopsAndFails()
	{
		var runner = Runner<move3>("level3");
		var level = runner.GetComponent<move3>();
		// Hitting "cone 2" disables swiping, plays "Stund Up" and plays only the hit clip. The
		// menu appears between 1.2 and 1.3 seconds and the runner does not move on.
		Scene.Hit(Scene.Thing("cone 2"), runner);
		var z = runner.position.z;
		Assert.False(runner.GetComponent<swipe>().enabled);
		Assert.True(runner.Find("D").GetComponent<Animation>().IsPlaying("Stund Up"));
		Assert.Equal(new[] { level.hit }, runner.GetComponent<AudioSource>().played);
		Engine.Run(1.2f);
		Assert.False(Scene.Shown(level.menu));
		Engine.Run(0.1f);
		Assert.True(Scene.Shown(level.menu) && Scene.Shown(level.fallen));
		Assert.Equal(z, runner.position.z);
	}

	static swipeScriptTEMP Grid()
	{
		Scene.Load("level19");
		var grid = Scene.Add<swipeScriptTEMP>();
		Scene.Speaker(grid);
		Scene.Dog(grid.dogouter);
		Engine.Frame();
		return grid;
	}

	static void Flick(float dx, float dy)
	{
		Scene.Touch(TouchPhase.Began);
		// The release point (dx, dy) is measured from the press at (0, 0).
		Scene.Touch(TouchPhase.Ended, dx, dy);
		Engine.Run(0.1f);
	}

	[Fact]
	public void GridSwipeTurnsAndHopsTheDogSixUnits()
	{
		var grid = Grid();
		var dog = grid.dogouter;
		// (100, 10) is mostly along x, so the dog faces 90 and hops 6 units to x = 6. The other
		// three flicks turn it to 0, 270 and 180 and bring it back to the origin.
		Flick(100, 10);
		Assert.Equal(90, dog.eulerAngles.y, 1);
		Assert.Equal(6, dog.position.x, 3);
		Assert.True(dog.Find("D").GetComponent<Animation>().IsPlaying("run"));
		Engine.Run(0.4f);
		Assert.True(dog.Find("D").GetComponent<Animation>().IsPlaying("Idled"));
		Flick(10, 100);
		Assert.Equal(0, dog.eulerAngles.y, 1);
		Assert.Equal(6, dog.position.z, 3);
		Flick(-100, 0);
		Assert.Equal(270, dog.eulerAngles.y, 1);
		Flick(0, -100);
		Assert.Equal(180, dog.eulerAngles.y, 1);
		Assert.Equal(0, dog.position.x, 3);
		Assert.Equal(0, dog.position.z, 3);
		// A release 0.5 seconds after the press does not move the dog.
		Scene.Touch(TouchPhase.Began);
		Engine.Run(0.5f);
		Scene.Touch(TouchPhase.Ended, 100);
		Engine.Run(0.1f);
		Assert.Equal(0, dog.position.x, 3);
	}

	[Fact]
	public void SwipesAtTheEdgeDoNotMove()
	{
		var runner = Runner<move3>("level3");
		// At x = 1.5 a right swipe leaves the runner in place, and at x = 6 a right flick leaves
		// the grid dog in place.
		runner.position = new Vector3(1.5f, 0, 0);
		Swipe(100);
		Assert.Equal(1.5f, runner.position.x, 3);

		var grid = Grid();
		grid.dogouter.position = new Vector3(6, 0, 0);
		Flick(100, 0);
		Assert.Equal(6, grid.dogouter.position.x, 3);
	}
}
