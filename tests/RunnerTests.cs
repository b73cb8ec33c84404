/*
 * Covers the runner-style levels: turning and tile lighting, block dodging, platform pickups,
 * countdowns, kennel steering, cube riding and jumps, river stars and rocks, and the killers that
 * clear passed track. Generic setups (Blocks, Platforms, Kennel, Ride) load a scene, add a
 * component of type T, give it a collider box and often an animated dog, run a frame and return it
 * as dynamic. Shared assertion helpers can then read the same field names from controllers of
 * unrelated types. Static counters and flags such as deadon, death, isGameOver, cubeno, rockno and
 * kills persist across tests, so tests set them before relying on them.
 */
using UnityEngine;
using Xunit;

public class RunnerTests
{
	[Fact]
	public void Level18TurnsTheDogBySidesLightsTilesAndClearsPassedOnes()
	{
		Scene.Load("level18");
		var controls = Scene.Add<controller18>();
		var speaker = Scene.Speaker(controls);
		Engine.Frame();
		// Two left presses leave dogouter at 270 degrees with only the left flag set.
		controls.buttonL();
		controls.buttonL();
		Assert.Equal(270, controls.dogouter.eulerAngles.y, 2);
		Assert.True(controls.IsLeftDown && !controls.IsCenterDown && !controls.IsRightDown);
		// One right press returns to the centre flag, and a second turns to 90 degrees with the
		// right flag.
		controls.buttonR();
		Assert.True(controls.IsCenterDown && !controls.IsLeftDown);
		controls.buttonR();
		Assert.Equal(90, controls.dogouter.eulerAngles.y, 2);
		Assert.True(controls.IsRightDown && !controls.IsCenterDown);
		// The four presses record three clips: click1, click2, click1.
		Assert.Equal(new[] { controls.click1, controls.click2, controls.click1 }, speaker.played);

		var tile = Scene.Make("tile");
		var renderer = tile.gameObject.AddComponent<Renderer>();
		// The light sits on a child named "switch" of the tile. It sets the tile renderer's
		// texture to SwitchTexture while LEFT is inside and back to NormalTexture once it leaves.
		var light = Scene.Add<cubecontrol18>("switch", tile);
		Scene.Box(light.transform);
		light.SwitchTexture = new Texture();
		light.NormalTexture = new Texture();
		var left = Scene.Thing("LEFT", 10);
		Scene.Hit(left, tile);
		Assert.Same(light.SwitchTexture, renderer.material.mainTexture);
		Scene.Hit(left, Scene.Make("away", null, 10));
		Assert.Same(light.NormalTexture, renderer.material.mainTexture);

		// Builds a road template with a boxed CUBE child and a clone at z 20. The killer starts at
		// z 20 and moves to z -1 to pass it.
		var template = Scene.Make("road");
		Scene.Box(Scene.Make("CUBE", template));
		var passed = (Transform)Object.Instantiate(template, new Vector3(0, 0, 20), Quaternion.Euler(0, 0, 0));
		var killer = Scene.Box(Scene.Add<kill18>().transform);
		killer.position = new Vector3(0, 0, 20);
		// cubeno starts at 3 and drops to 2 when the clone is passed. The clone is destroyed
		// between 4.9 and 5.1 s later, while the template road remains.
		maker18.cubeno = 3;
		Engine.Frame();
		killer.position = Vector3.back;
		Engine.Frame();
		Assert.Equal(2, maker18.cubeno);
		Engine.Run(4.9f);
		Assert.NotNull(GameObject.Find("road(Clone)"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("road(Clone)"));
		Assert.NotNull(GameObject.Find("road"));
	}

	/// <summary>
	/// Returns dynamic because hitblock9 and hitBlock29 share field names but no common type. The
	/// box and dog sit on the component's own transform.
	/// </summary>
	static dynamic Blocks<T>(string level) where T : Component
	{
		Scene.Load(level);
		var blocks = Scene.Add<T>();
		Scene.Speaker(blocks);
		Scene.Dog(Scene.Box(blocks.transform));
		Engine.Frame();
		return blocks;
	}

	/// <summary>
	/// The camera rig starts hidden. One BLOCK 3 hit plays audhit first and Death on D, shows the
	/// fallen menu and hides controls and time.
	/// </summary>
	static void HitBlock(dynamic blocks)
	{
		Assert.False(Scene.Shown(blocks.CameraRig));
		Scene.Hits(blocks, "BLOCK 3", 1);
		Assert.Equal(blocks.audhit, blocks.GetComponent<AudioSource>().played[0]);
		Assert.True(blocks.transform.Find("D").GetComponent<Animation>().IsPlaying("Death"));
		Assert.True(Scene.Shown(blocks.menu) && Scene.Shown(blocks.fallen));
		Assert.False(Scene.Shown(blocks.controls) || Scene.Shown(blocks.time));
	}

	[Fact]
	public void BlockLevelsSideStepJumpAndEndOnABlock()
	{
		// Both deadon statics are cleared first because the test expects the block hits to set
		// them.
		run9.deadon = run29.deadon = false;
		HitBlock(Blocks<hitblock9>("level9"));
		HitBlock(Blocks<hitBlock29>("level29"));
		Assert.True(run9.deadon && run29.deadon);

		var controls = Scene.Add<control9>();
		var inner = controls.dogInner.gameObject.AddComponent<Animation>();
		var d = Scene.Dog(controls.dogInner);
		// left moves the dog to x -4 within 0.1 s and right brings it back to 0. JumpWithPatty
		// plays Jump on the dog and upNdown on dogInner.
		controls.left();
		Engine.Run(0.1f);
		Assert.Equal(-4, controls.dog.position.x, 3);
		controls.right();
		Engine.Run(0.1f);
		Assert.Equal(0, controls.dog.position.x, 3);
		controls.JumpWithPatty();
		Assert.True(d.IsPlaying("Jump") && inner.IsPlaying("upNdown"));
	}

	[Fact]
	public void SideStepsAndScrollsStopAtTheirLimits()
	{
		Scene.Load("level9");
		var steps = Scene.Add<control9>();
		// x of 4 and -4 are the limits: a step past either leaves the dog where it is.
		steps.dog.position = new Vector3(4, 0, 0);
		steps.right();
		Engine.Run(0.1f);
		Assert.Equal(4, steps.dog.position.x);
		steps.dog.position = new Vector3(-4, 0, 0);
		steps.left();
		Engine.Run(0.1f);
		Assert.Equal(-4, steps.dog.position.x);

		// control20 scrolls dogOuter about 3 units a second (1.5 after 0.5 s) and stops at 3.2 on
		// either side. It does not move while the menu shows.
		var scroll = Scene.Add<control20>();
		Engine.Frame();
		scroll.right();
		Engine.Run(0.5f);
		Assert.Equal(1.5f, scroll.dogOuter.position.x, 1);
		Engine.Run(1);
		Assert.Equal(3.2f, scroll.dogOuter.position.x, 1);
		scroll.left();
		Engine.Run(3);
		Assert.Equal(-3.2f, scroll.dogOuter.position.x, 1);
		scroll.right();
		scroll.menu.gameObject.active = true;
		Engine.Run(0.5f);
		Assert.Equal(-3.2f, scroll.dogOuter.position.x, 1);
	}

	static dynamic Platforms<T>(string level) where T : Component
	{
		Scene.Load(level);
		var runner = Scene.Add<T>();
		Scene.Speaker(runner);
		Scene.Box(runner.transform);
		// The dog starts playing run so Collect can check the win stops it.
		Scene.Dog(((dynamic)runner).dogRoot).Play("run");
		Engine.Frame();
		return runner;
	}

	/// <summary>
	/// One GAME and seven clones score 7 and make 7 effect clones without ending the level. The
	/// eighth scores 8, leaves no GAME clone, stops run and wins with the given value.
	/// </summary>
	static void Collect(dynamic runner, int level)
	{
		Scene.Hits(runner, "GAME", 1);
		Scene.Hits(runner, "GAME(Clone)", 7);
		Assert.Equal("7", runner.score.text);
		Assert.Equal(7, Scene.Count("effect(Clone)"));
		Assert.False(Scene.Shown(runner.menu));
		Scene.Hits(runner, "GAME(Clone)", 1);
		Assert.Equal("8", runner.score.text);
		Assert.Null(GameObject.Find("GAME(Clone)"));
		Assert.False(runner.dogRoot.Find("D").GetComponent<Animation>().IsPlaying("run"));
		Scene.Won(runner.menu, runner.victory, runner.cointext, runner.rwdtext, level);
	}

	[Fact]
	public void PlatformLevelSlidesGrowsItsTrackAndWinsOnTheEighthPickup()
	{
		var runner = Platforms<DogRunnerLevel>("level11");
		// A PLAT 1 hit spawns the next platform clone at z 72.
		Scene.Hits(runner, "PLAT 1", 1);
		Assert.Equal(72, GameObject.Find("platform(Clone)").transform.position.z);

		// Left plays slideleft, also from x -0.6, and Right plays slidebackL.
		var slides = Scene.Add<control11>();
		var slide = slides.dog.gameObject.AddComponent<Animation>();
		slides.Left();
		Assert.True(slide.IsPlaying("slideleft"));
		slides.dog.position = new Vector3(-0.6f, 0, 0);
		slides.Left();
		Assert.True(slide.IsPlaying("slideleft"));
		slides.Right();
		Assert.True(slide.IsPlaying("slidebackL"));
		// The level 11 win sets DogRunnerLevel.death. A Right press afterwards still leaves
		// slidebackL playing.
		Collect(runner, 12);
		Assert.True(DogRunnerLevel.death);
		slides.dog.position = new Vector3(0, 0, 0);
		slides.Right();
		Assert.True(slide.IsPlaying("slidebackL"));
	}

	[Fact]
	public void PlatformLevel31WinsHidesItsControlsAndEndsTheirPresses()
	{
		// death starts true here, yet Left after setup still slides.
		DogRunnerLevel.death = true;
		var runner = Platforms<DogRunnerControlsLevel>("level31");
		var slides = Scene.Add<control11>();
		var slide = slides.dog.gameObject.AddComponent<Animation>();
		slides.Left();
		Assert.True(slide.IsPlaying("slideleft"));
		// Level 31's win hides its controls, and Right no longer replaces slideleft.
		Collect(runner, 32);
		Assert.False(Scene.Shown(runner.controls));
		slides.Right();
		Assert.True(slide.IsPlaying("slideleft"));
	}

	/// <summary>
	/// An OBST 2 hit plays Death on D and the hit clip first, and shows the fallen menu without
	/// victory.
	/// </summary>
	static void Crash(dynamic runner)
	{
		Scene.Hits(runner, "OBST 2", 1);
		Assert.True(runner.dogRoot.Find("D").GetComponent<Animation>().IsPlaying("Death"));
		Assert.Equal(runner.hit, runner.GetComponent<AudioSource>().played[0]);
		Assert.True(Scene.Shown(runner.menu) && Scene.Shown(runner.fallen));
		Assert.False(Scene.Shown(runner.victory));
	}

	[Fact]
	public void PlatformLevelsAreLostOnAnObstacle()
	{
		Crash(Platforms<DogRunnerLevel>("level11"));
		var runner = Platforms<DogRunnerControlsLevel>("level31");
		Crash(runner);
		// The level 31 crash also sets DogRunnerLevel.death and hides the controls.
		Assert.True(DogRunnerLevel.death);
		Assert.False(Scene.Shown(runner.controls));
	}

	/// <summary>
	/// After 1.05 s the index reads 59, one second down from 60.
	/// </summary>
	static L13counter Countdown()
	{
		Scene.Load("level13");
		var countdown = Scene.Add<L13counter>();
		Engine.Run(1.05f);
		Assert.Equal("59", countdown.index.text);
		return countdown;
	}

	[Fact]
	public void CountdownLevelIsLostAfterSixtySeconds()
	{
		// The menu is still hidden at about 60.85 s. By 61.15 s the index reads 0, the fallen menu
		// shows and dogouter is hidden.
		var countdown = Countdown();
		Engine.Run(59.8f);
		Assert.False(Scene.Shown(countdown.menu));
		Engine.Run(0.3f);
		Assert.Equal("0", countdown.index.text);
		Assert.True(Scene.Shown(countdown.menu) && Scene.Shown(countdown.fallen));
		Assert.False(Scene.Shown(countdown.dogouter));
	}

	/// <summary>
	/// The dog goes on the kennel's own transform playing run, so Ended can check it stopped.
	/// </summary>
	static dynamic Kennel<T>(string level) where T : Component
	{
		Scene.Load(level);
		var kennel = Scene.Add<T>();
		Scene.Box(kennel.transform);
		Scene.Dog(kennel.transform).Play("run");
		Engine.Frame();
		return kennel;
	}

	/// <summary>
	/// Shared end state for a win or a loss: the menu and the given panel show, map, timer, buttons
	/// and foot hide, and run stops.
	/// </summary>
	static void Ended(dynamic kennel, Transform panel)
	{
		Assert.True(Scene.Shown(kennel.menu) && Scene.Shown(panel));
		Assert.False(Scene.Shown(kennel.map) || Scene.Shown(kennel.timerText) || Scene.Shown(kennel.buttons) || Scene.Shown(kennel.foot));
		Assert.False(kennel.transform.Find("D").GetComponent<Animation>().IsPlaying("run"));
	}

	[Fact]
	public void KennelLevelMovesTheDogByButtonsAndIsWonAtTheKennel()
	{
		var kennel = Kennel<LevelSixteenController>("level16");
		var buttons = Scene.Add<button16>();
		var d = Scene.Dog(buttons.doginner);
		// The timer starts at 90 and reads 89 after one second.
		Assert.Equal("90", kennel.timerText.text);
		Engine.Run(1);
		Assert.Equal("89", kennel.timerText.text);
		// forwardIN plays run and shows foot, and one second moves the dog 5 on z. forwardOUT
		// returns to Idled and hides both feet.
		buttons.forwardIN();
		Assert.True(d.IsPlaying("run") && Scene.Shown(buttons.foot));
		Engine.Run(1);
		Assert.Equal(5, buttons.dogouter.position.z, 1);
		buttons.forwardOUT();
		Assert.True(d.IsPlaying("Idled"));
		Assert.False(Scene.Shown(buttons.foot) || Scene.Shown(buttons.foot2));
		// right turns 3 degrees on the first frame and reaches 183 after a further second.
		buttons.right();
		Engine.Frame();
		Assert.Equal(3, buttons.dogouter.eulerAngles.y, 1);
		Engine.Run(1);
		Assert.Equal(new Vector3(0, 183, 0), buttons.dogouter.eulerAngles);
		// After turning left again, one second of backwardIN brings z back from 5 to 0.
		buttons.forwardOUT();
		buttons.left();
		Engine.Run(1);
		buttons.forwardOUT();
		buttons.backwardIN();
		Engine.Run(1);
		Assert.Equal(0, buttons.dogouter.position.z, 1);
		buttons.forwardOUT();

		// Reaching the kennel wins with 17. Afterwards forwardIN no longer moves the dog.
		Scene.Hits(kennel, "kennel", 1);
		Ended(kennel, kennel.victory);
		Scene.Won(kennel.menu, kennel.victory, kennel.cointext, kennel.rwdtext, 17);
		buttons.forwardIN();
		Engine.Run(1);
		Assert.Equal(0, buttons.dogouter.position.z, 1);
	}

	[Fact]
	public void KennelLevel37IsWonAtTheKennelAndStopsTheButtons()
	{
		// isGameOver is left true beforehand, yet before the win the buttons still move the dog 5
		// in a second. After the win with 37, it ends about 0.1 further.
		LevelSixteenController.isGameOver = true;
		var kennel = Kennel<LevelThirtySixController>("level37");
		var buttons = Scene.Add<button16>();
		Scene.Dog(buttons.doginner);
		Engine.Frame();
		buttons.forwardIN();
		Engine.Run(1);
		Assert.Equal(5, buttons.dogouter.position.z, 1);
		Scene.Hits(kennel, "kennel", 1);
		Ended(kennel, kennel.victory);
		Scene.Won(kennel.menu, kennel.victory, kennel.cointext, kennel.rwdtext, 37);
		Engine.Run(1);
		Assert.Equal(5.1f, buttons.dogouter.position.z, 1);
	}

	[Fact]
	public void TimersFailWhenTimeRunsOutUnlessTheMenuIsUp()
	{
		// The timer reads 1 at 89.8 s, and by 90.1 s the level ends on the fallen panel with
		// isGameOver set.
		var kennel = Kennel<LevelSixteenController>("level16");
		Engine.Run(89.8f);
		Assert.Equal("1", kennel.timerText.text);
		Assert.False(Scene.Shown(kennel.menu));
		Engine.Run(0.3f);
		Ended(kennel, kennel.fallen);
		Assert.True(LevelSixteenController.isGameOver);

		// With the menu already up, the countdown still reaches 0 but neither shows fallen nor
		// hides dogouter.
		var countdown = Countdown();
		countdown.menu.gameObject.active = true;
		Engine.Run(61);
		Assert.Equal("0", countdown.index.text);
		Assert.False(Scene.Shown(countdown.fallen));
		Assert.True(Scene.Shown(countdown.dogouter));
	}

	/// <summary>
	/// Raises the box to y 4 before the first frame.
	/// </summary>
	static dynamic Ride<T>(string level) where T : Component
	{
		Scene.Load(level);
		var rider = Scene.Add<T>();
		Scene.Box(rider.transform).position = new Vector3(0, 4, 0);
		Engine.Frame();
		return rider;
	}

	/// <summary>
	/// A Cube hit parents outer under the cube, so moving the cube 3 on x carries outer to x 3.
	/// </summary>
	static Transform Cube(dynamic rider)
	{
		var cube = Scene.Thing("Cube", 5);
		Scene.Hit(cube, rider.transform);
		Assert.Same(cube, rider.outer.parent);
		cube.position = cube.position + new Vector3(3, 0, 0);
		Assert.Equal(3, rider.outer.position.x, 3);
		return cube;
	}

	/// <summary>
	/// A FINISH hit hides the button and wins with the given value.
	/// </summary>
	static void Finish(dynamic rider, int level)
	{
		Scene.Hits(rider, "FINISH", 1);
		Assert.False(Scene.Shown(rider.button));
		Scene.Won(rider.menu, rider.victory, rider.cointext, rider.rwdtext, level);
	}

	[Fact]
	public void CubeLevelRidesCubesJumpsAndWinsAtTheFinish()
	{
		var rider = Ride<hit15temp>("level15");
		Cube(rider);
		Finish(rider, 16);

		var jumps = Scene.Add<CONTROLLER15>();
		jumps.gameObject.AddComponent<Animation>();
		var d = Scene.Dog(jumps.transform);
		var up = Scene.Add<buttontemp15>();
		var pops = up.dog.gameObject.AddComponent<Animation>();
		Scene.Dog(up.dog);
		Engine.Frame();
		// smallJump plays Jump. After 1.05 s the dog is 4.5 further on x and back on Idled.
		jumps.smallJump();
		Assert.True(d.IsPlaying("Jump"));
		Engine.Run(1.05f);
		Assert.Equal(4.5f, jumps.dog.position.x, 3);
		Assert.True(d.IsPlaying("Idled"));
		// bigJump covers 9, taking x from 4.5 to 13.5.
		jumps.bigJump();
		Engine.Run(1.05f);
		Assert.Equal(13.5f, jumps.dog.position.x, 3);

		// moveUP plays longjump and moves outer to z 10 within 1.05 s.
		up.moveUP();
		Assert.True(pops.IsPlaying("longjump"));
		Engine.Run(1.05f);
		Assert.Equal(10, up.outer.position.z, 3);
	}

	[Fact]
	public void SecondJumpIsRefusedWhileOneRuns()
	{
		Scene.Load("level15");
		var jumps = Scene.Add<CONTROLLER15>();
		jumps.gameObject.AddComponent<Animation>();
		Scene.Dog(jumps.transform);
		var up = Scene.Add<buttontemp15>();
		up.dog.gameObject.AddComponent<Animation>();
		Scene.Dog(up.dog);
		Engine.Frame();
		// While the small jump runs, the big jump and the second moveUP are refused. Only 4.5 on x
		// and 10 on z result.
		jumps.smallJump();
		jumps.bigJump();
		up.moveUP();
		Engine.Run(0.5f);
		up.moveUP();
		Engine.Run(1.05f);
		Assert.Equal(4.5f, jumps.dog.position.x, 3);
		Assert.Equal(10, up.outer.position.z, 3);

		// Small at 0 s is accepted and big at 0.5 s refused. Big at 1.05 s is accepted once small
		// has ended, and small at 1.6 s is refused mid-jump. x goes 4.5 + 4.5 + 9 = 18.
		jumps.smallJump();
		Engine.Run(0.5f);
		jumps.bigJump();
		Engine.Run(0.55f);
		jumps.bigJump();
		Engine.Run(0.55f);
		jumps.smallJump();
		Engine.Run(1.05f);
		Assert.Equal(4.5f + 4.5f + 9, jumps.dog.position.x, 3);
	}

	[Fact]
	public void CubeLevel36WinsAtTheFinish()
	{
		var rider = Ride<BlockFinishTrigger>("level36");
		Cube(rider);
		Finish(rider, 36);
	}

	static void Fall(dynamic rider)
	{
		var cube = Cube(rider);
		Scene.Hits(rider, "BLOCK 1", 1);
		Assert.False(Scene.Shown(rider.menu));
		// BLOCK 1 while riding does not end the level. Leaving the cube unparents outer.
		Scene.Hit(cube, Scene.Make("away", null, 20));
		Assert.Null(rider.outer.parent);
		// BLOCK 2 off the cube spawns a splash at y 3, hides outer and the button, and shows the
		// fallen menu.
		Scene.Hits(rider, "BLOCK 2", 1);
		Assert.Equal(3, GameObject.Find("splash(Clone)").transform.position.y);
		Assert.False(Scene.Shown(rider.outer) || Scene.Shown(rider.button));
		Assert.True(Scene.Shown(rider.menu) && Scene.Shown(rider.fallen));
	}

	[Fact]
	public void BlockIsHarmlessWhileRidingACubeAndFatalOffIt()
	{
		Fall(Ride<hit15temp>("level15"));
		Fall(Ride<BlockFinishTrigger>("level36"));
	}

	/// <summary>
	/// Builds a road template with a boxed child ("center" for kill15, "CUBE" otherwise) and a
	/// clone at z 20, then moves the killer from z 20 to z -1. `lowered` checks the cube counter.
	/// The clone must go within 1 s for kill15 and 5 s otherwise, while the template stays.
	/// </summary>
	static void Passes(Component killer, System.Action lowered)
	{
		var template = Scene.Make("road");
		Scene.Box(Scene.Make(killer is kill15 ? "center" : "CUBE", template));
		Object.Instantiate(template, new Vector3(0, 0, 20), Quaternion.Euler(0, 0, 0));
		Scene.Box(killer.transform).position = new Vector3(0, 0, 20);
		Engine.Frame();
		killer.transform.position = Vector3.back;
		Engine.Frame();
		lowered();
		Assert.NotNull(GameObject.Find("road(Clone)"));
		Engine.Run(killer is kill15 ? 1 : 5);
		Assert.Null(GameObject.Find("road(Clone)"));
		Assert.NotNull(GameObject.Find("road"));
	}

	[Fact]
	public void CubeLevelBuildsCentresAndClearsCubes()
	{
		// A DOG hit makes one MAKE clone at x 2 or more and up to five box clones. Each box lies
		// between x 2 and one less than the MAKE clone's x.
		Scene.Load("level15");
		var maker = Scene.Add<basemaker15>();
		Scene.Box(maker.transform);
		var dog = Scene.Thing("DOG", 10);
		Engine.Frame();
		Scene.Hit(dog, maker.transform);
		var made = GameObject.Find("MAKE(Clone)").transform;
		Assert.True(made.position.x >= 2);
		Assert.Equal(1, Scene.Count("MAKE(Clone)"));
		Assert.InRange(Scene.Count("box(Clone)"), 0, 5);
		foreach (var box in UnityEngine.Object.FindObjectsOfType<Transform>())
			if (box.name == "box(Clone)")
				Assert.InRange(box.position.x, 2, made.position.x - 1);

		// The cube sits at (7, 3, 2). A DOG 2 hit on its centre child moves Dog from (1, 1, 1) to
		// (7, 0, 0).
		var cube = Scene.Make("cube", null, 7, 3, 2);
		var center = Scene.Add<center15>("center", cube);
		Scene.Box(center.transform);
		center.Dog.position = new Vector3(1, 1, 1);
		Scene.Hit(Scene.Thing("DOG 2", 20), center.transform);
		Assert.Equal(new[] { 7f, 0, 0 }, new[] { center.Dog.position.x, center.Dog.position.y, center.Dog.position.z });

		// cubeno 4 drops to 3 when the clone is passed.
		maker15.cubeno = 4;
		Passes(Scene.Add<kill15>(), () => Assert.Equal(3, maker15.cubeno));
	}

	[Fact]
	public void TurnLevel17TurnsTheDogAndFlagsItOutsideAfterHalfASecond()
	{
		Scene.Load("level17");
		var turns = Scene.Add<controller17>();
		var speaker = Scene.Speaker(turns);
		Engine.Frame();
		// Each press toggles dogouter between 90 and 0 degrees, playing click1 and then click2.
		turns.button();
		Assert.Equal(90, turns.dogouter.eulerAngles.y, 1);
		turns.button();
		Assert.Equal(0, turns.dogouter.eulerAngles.y, 1);
		Assert.Equal(new[] { turns.click1, turns.click2 }, speaker.played);

		// kills is set only once the dog outer stays off the track for 0.5 s. Leaving, then coming
		// back after 0.3 s, does not set it.
		var track = Scene.Add<collid17>();
		Scene.Box(track.transform);
		var outer = Scene.Thing("DOG OUTER", 5);
		var away = Scene.Make("away", null, 5);
		Engine.Frame();
		Scene.Hit(outer, track.transform);
		Scene.Hit(outer, away);
		Engine.Run(0.3f);
		Scene.Hit(outer, track.transform);
		Engine.Run(0.5f);
		Assert.False(collid17.kills);
		Scene.Hit(outer, away);
		Engine.Run(0.5f);
		Assert.True(collid17.kills);

		// cubeno 2 drops to 1 when the clone is passed.
		maker17.cubeno = 2;
		Passes(Scene.Add<kill17>(), () => Assert.Equal(1, maker17.cubeno));
	}

	/// <summary>
	/// Loads no scene, so callers load one first. cam is parented under dogouter so Stars can check
	/// the win detaches it.
	/// </summary>
	static dynamic River<T>() where T : Component
	{
		dynamic river = Scene.Add<T>();
		Scene.Box(river.transform);
		river.cam.parent = river.dogouter;
		Engine.Frame();
		return river;
	}

	/// <summary>
	/// 24 stars score 24, leave no star and do not end the level. The 25th scores 25, unparents cam
	/// and hides dogouter.
	/// </summary>
	static void Stars(dynamic river)
	{
		Scene.Hits(river, "KILLABLE STAR", 24);
		Engine.Run(1);
		Assert.Equal("24", river.score.text);
		Assert.Null(GameObject.Find("KILLABLE STAR"));
		Assert.False(Scene.Shown(river.menu));
		Scene.Hits(river, "KILLABLE STAR", 1);
		Assert.Equal("25", river.score.text);
		Assert.Null(river.cam.parent);
		Assert.False(Scene.Shown(river.dogouter));
	}

	[Fact]
	public void RiverLevelSpawnsRocksAndStarsAndIsWonOnTheTwentyFifthStar()
	{
		Scene.Load("level20");
		// In the first second the rig and its water advance 3 on z, and CameraPivot becomes the
		// rig's child.
		var rig = Scene.Add<move20>("rig");
		Engine.Run(1);
		Assert.Equal(3, rig.transform.position.z, 1);
		Assert.Equal(3, rig.water.position.z, 1);
		Assert.Same(rig.transform, rig.CameraPivot.parent);
		// The rig makes 20 rock clones at x -3, 0 or 3. Each star shares some rock's x and lies
		// 6.5 ahead of it on z.
		Assert.Equal(20, Scene.Count("rock(Clone)"));
		var things = UnityEngine.Object.FindObjectsOfType<Transform>();
		foreach (var star in things)
			if (star.name == "star(Clone)")
				Assert.Contains(things, rock => rock.name == "rock(Clone)" && rock.position.x == star.position.x && Mathf.Abs(star.position.z - rock.position.z - 6.5f) < 0.01f);
		foreach (var rock in things)
			if (rock.name == "rock(Clone)")
				Assert.Contains(rock.position.x, new[] { -3f, 0, 3 });

		// Winning level 20 gives value 21.
		var river = River<game20>();
		Stars(river);
		Scene.Won(river.menu, river.victory, river.cointext, river.rwdtext, 21);
	}

	[Fact]
	public void RiverLevelIsLostOnARock()
	{
		Scene.Load("level20");
		var river = River<game20>();
		// With the river at y 1, a rock hit puts the splash at y 1.6, hides the dog and shows the
		// fallen menu.
		river.transform.position = new Vector3(0, 1, 0);
		Scene.Hits(river, "KILLABLE ROCK(Clone)", 1);
		Assert.Equal(1.6f, GameObject.Find("splash(Clone)").transform.position.y, 3);
		Assert.False(Scene.Shown(river.dogouter));
		Assert.True(Scene.Shown(river.menu) && Scene.Shown(river.fallen));
	}

	[Fact]
	public void RiverWallsRepeatAndPassedClonesAreCleared()
	{
		Scene.Load("level20");
		// A DOG hit renames the object WALL and makes a clone at z 40 that carries its own
		// wallMaker20.
		var wall = Scene.Add<wallMaker20>("wall");
		Scene.Box(wall.transform);
		Engine.Frame();
		Scene.Hits(wall, "DOG", 1);
		Assert.Equal("WALL", wall.name);
		var copy = GameObject.Find("WALL(Clone)").transform;
		Assert.Equal(40, copy.position.z);
		Assert.NotNull(copy.GetComponent<wallMaker20>());

		// The killer destroys the wall and star clones but keeps the rock named without "(Clone)".
		// rockno still drops from 5 to 4.
		var killer = Scene.Add<killAll20>();
		Scene.Box(killer.transform).position = new Vector3(0, 0, -50);
		move20.rockno = 5;
		var rock = Scene.Thing("KILLABLE ROCK", 0, 0, -20);
		Scene.Hit(rock, killer.transform);
		Scene.Hit(copy, killer.transform);
		Scene.Hits(killer, "KILLABLE STAR(Clone)", 1);
		Assert.Null(GameObject.Find("WALL(Clone)"));
		Assert.Null(GameObject.Find("KILLABLE STAR(Clone)"));
		Assert.NotNull(GameObject.Find("KILLABLE ROCK"));
		Assert.Equal(4, move20.rockno);
	}

	[Fact]
	public void RiverLevel40PaysEveryWinAndUnlocksNothing()
	{
		// game40 is won twice, the second time after a reload. Saved coin and cointext then read
		// 50, and saved lvl stays 0.
		Scene.Load("level40");
		Stars(River<game40>());
		Application.LoadLevel("level40");
		var river = River<game40>();
		Stars(river);
		Assert.True(Scene.Shown(river.menu) && Scene.Shown(river.victory));
		Assert.Equal(50, Scene.Saved("coin"));
		Assert.Equal("50", river.cointext.text);
		Assert.Equal(0, Scene.Saved("lvl"));
	}
}
