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
		controls.buttonL();
		controls.buttonL();
		Assert.Equal(270, controls.dogouter.eulerAngles.y, 2);
		Assert.True(controls.IsLeftDown && !controls.IsCenterDown && !controls.IsRightDown);
		controls.buttonR();
		Assert.True(controls.IsCenterDown && !controls.IsLeftDown);
		controls.buttonR();
		Assert.Equal(90, controls.dogouter.eulerAngles.y, 2);
		Assert.True(controls.IsRightDown && !controls.IsCenterDown);
		Assert.Equal(new[] { controls.click1, controls.click2, controls.click1 }, speaker.played);

		var tile = Scene.Make("tile");
		var renderer = tile.gameObject.AddComponent<Renderer>();
		var light = Scene.Add<cubecontrol18>("switch", tile);
		Scene.Box(light.transform);
		light.SwitchTexture = new Texture();
		light.NormalTexture = new Texture();
		var left = Scene.Thing("LEFT", 10);
		Scene.Hit(left, tile);
		Assert.Same(light.SwitchTexture, renderer.material.mainTexture);
		Scene.Hit(left, Scene.Make("away", null, 10));
		Assert.Same(light.NormalTexture, renderer.material.mainTexture);

		var template = Scene.Make("road");
		Scene.Box(Scene.Make("CUBE", template));
		var passed = (Transform)Object.Instantiate(template, new Vector3(0, 0, 20), Quaternion.Euler(0, 0, 0));
		var killer = Scene.Box(Scene.Add<kill18>().transform);
		killer.position = new Vector3(0, 0, 20);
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

	static dynamic Blocks<T>(string level) where T : Component
	{
		Scene.Load(level);
		var blocks = Scene.Add<T>();
		Scene.Speaker(blocks);
		Scene.Dog(Scene.Box(blocks.transform));
		Engine.Frame();
		return blocks;
	}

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
		run9.deadon = run29.deadon = false;
		HitBlock(Blocks<hitblock9>("level9"));
		HitBlock(Blocks<hitBlock29>("level29"));
		Assert.True(run9.deadon && run29.deadon);

		var controls = Scene.Add<control9>();
		var inner = controls.dogInner.gameObject.AddComponent<Animation>();
		var d = Scene.Dog(controls.dogInner);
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
		steps.dog.position = new Vector3(4, 0, 0);
		steps.right();
		Engine.Run(0.1f);
		Assert.Equal(4, steps.dog.position.x);
		steps.dog.position = new Vector3(-4, 0, 0);
		steps.left();
		Engine.Run(0.1f);
		Assert.Equal(-4, steps.dog.position.x);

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
		Scene.Dog(((dynamic)runner).dogRoot).Play("run");
		Engine.Frame();
		return runner;
	}

	static void Collect(dynamic runner, int level)
	{
		Scene.Hits(runner, "GAME", 1);
		Scene.Hits(runner, "GAME(Clone)", 7);
		Assert.Equal("7", runner.score.text);
		Assert.Equal(7, Scene.Count("effect(Clone)"));
		Assert.False(Scene.Shown(runner.menu));
		Scene.Hits(runner, "GAME(Clone)", 1);
		Assert.Equal("9", runner.score.text);
		Assert.Null(GameObject.Find("GAME(Clone)"));
		Assert.False(runner.dogRoot.Find("D").GetComponent<Animation>().IsPlaying("run"));
		Scene.Won(runner.menu, runner.victory, runner.cointext, runner.rwdtext, level);
	}

	[Fact]
	public void PlatformLevelSlidesGrowsItsTrackAndWinsOnTheEighthPickup()
	{
		var runner = Platforms<DogRunnerLevel>("level11");
		Scene.Hits(runner, "PLAT 1", 1);
		Assert.Equal(72, GameObject.Find("platform(Clone)").transform.position.z);

		var slides = Scene.Add<control11>();
		var slide = slides.dog.gameObject.AddComponent<Animation>();
		slides.Left();
		Assert.True(slide.IsPlaying("slideleft"));
		slides.dog.position = new Vector3(-0.6f, 0, 0);
		slides.Left();
		Assert.True(slide.IsPlaying("slideleft"));
		slides.Right();
		Assert.True(slide.IsPlaying("slidebackL"));
		Collect(runner, 12);
		Assert.True(DogRunnerLevel.death);
		slides.dog.position = new Vector3(0, 0, 0);
		slides.Right();
		Assert.True(slide.IsPlaying("slidebackL"));
	}

	[Fact]
	public void PlatformLevel31WinsAndHidesItsControls()
	{
		var runner = Platforms<DogRunnerControlsLevel>("level31");
		Collect(runner, 32);
		Assert.False(Scene.Shown(runner.controls));
	}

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
		Assert.True(DogRunnerLevel.death && DogRunnerControlsLevel.death);
		Assert.False(Scene.Shown(runner.controls));
	}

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
		var countdown = Countdown();
		Engine.Run(59.8f);
		Assert.False(Scene.Shown(countdown.menu));
		Engine.Run(0.3f);
		Assert.Equal("0", countdown.index.text);
		Assert.True(Scene.Shown(countdown.menu) && Scene.Shown(countdown.fallen));
		Assert.False(Scene.Shown(countdown.dogouter));
	}

	static dynamic Kennel<T>(string level) where T : Component
	{
		Scene.Load(level);
		var kennel = Scene.Add<T>();
		Scene.Box(kennel.transform);
		Scene.Dog(kennel.transform).Play("run");
		Engine.Frame();
		return kennel;
	}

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
		Assert.Equal("90", kennel.timerText.text);
		Engine.Run(1);
		Assert.Equal("89", kennel.timerText.text);
		buttons.forwardIN();
		Assert.True(d.IsPlaying("run") && Scene.Shown(buttons.foot));
		Engine.Run(1);
		Assert.Equal(5, buttons.dogouter.position.z, 1);
		buttons.forwardOUT();
		Assert.True(d.IsPlaying("Idled"));
		Assert.False(Scene.Shown(buttons.foot) || Scene.Shown(buttons.foot2));
		buttons.right();
		Engine.Frame();
		Assert.Equal(3, buttons.dogouter.eulerAngles.y, 1);
		buttons.forwardOUT();
		buttons.backwardIN();
		Engine.Run(1);
		Assert.Equal(0, buttons.dogouter.position.z, 1);
		buttons.forwardOUT();

		Scene.Hits(kennel, "kennel", 1);
		Ended(kennel, kennel.victory);
		Scene.Won(kennel.menu, kennel.victory, kennel.cointext, kennel.rwdtext, 17);
		buttons.forwardIN();
		Engine.Run(1);
		Assert.Equal(0, buttons.dogouter.position.z, 1);
	}

	[Fact]
	public void KennelLevel37IsWonAtTheKennel()
	{
		var kennel = Kennel<LevelThirtySixController>("level37");
		Scene.Hits(kennel, "kennel", 1);
		Ended(kennel, kennel.victory);
		Scene.Won(kennel.menu, kennel.victory, kennel.cointext, kennel.rwdtext, 37);
	}

	[Fact]
	public void TimersFailWhenTimeRunsOutUnlessTheMenuIsUp()
	{
		var kennel = Kennel<LevelSixteenController>("level16");
		Engine.Run(89.8f);
		Assert.Equal("1", kennel.timerText.text);
		Assert.False(Scene.Shown(kennel.menu));
		Engine.Run(0.3f);
		Ended(kennel, kennel.fallen);
		Assert.True(LevelSixteenController.isGameOver);

		var countdown = Countdown();
		countdown.menu.gameObject.active = true;
		Engine.Run(61);
		Assert.Equal("0", countdown.index.text);
		Assert.False(Scene.Shown(countdown.fallen));
		Assert.True(Scene.Shown(countdown.dogouter));
	}
}
