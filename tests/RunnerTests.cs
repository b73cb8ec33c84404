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
}
