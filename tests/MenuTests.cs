/*
 * Drives the menu, shop, level-select, pause, start-screen, sound and effect components through
 * the Scene and Engine helpers, then checks what ends up shown, saved in PlayerPrefs, played or
 * moved. Each test loads a named scene, adds the component it tests, and advances at least one
 * frame so start-up code runs before any hit, key or button call. Time-based rules are checked by
 * running the engine for spans just short of and just past each threshold. Static state such as
 * menuController3.BACKpause and Time.timeScale is shared between tests, so a test that sets it
 * also clears it where later steps depend on it.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void ShopSellsAnItemForTheCoinsItCosts()
	{
		Scene.Load("shop");
		var shop = Scene.Add<nameHIT>();
		Scene.Box(shop.transform);
		// The item named "item 03" is expected to map to slot 3 of priceArr, pref key item03 and
		// dog number 3, so the array needs at least four entries; eight are made.
		shop.priceArr = new Transform[8];
		for (var i = 0; i < 8; i++)
			shop.priceArr[i] = Scene.Make("price" + i);
		var item = Scene.Thing("item 03", 10);
		// The frame runs the shop's start-up before the item first touches it; the first hit then
		// offers buy, not select, for an unowned item.
		Engine.Frame();
		Scene.Hit(item, shop.transform);
		Assert.True(Scene.Shown(shop.buyButton));
		Assert.False(Scene.Shown(shop.selectButton));

		// 400 coins is too few. The money notice shows and is gone within 1.5 seconds, and the
		// balance stays 400. The next buy shows the price is 450: 500 - 450 = 50.
		PlayerPrefs.SetInt("coin", 400);
		shop.buy();
		Assert.True(Scene.Shown(shop.infMoney));
		Engine.Run(1.5f);
		Assert.False(Scene.Shown(shop.infMoney));
		Assert.Equal(400, Scene.Saved("coin"));

		// 500 covers the 450 price. The 50 left is both saved and written to coinText, item03 is
		// saved as 1, and price slot 3 and the buy button give way to select.
		PlayerPrefs.SetInt("coin", 500);
		shop.buy();
		Assert.Equal(50, Scene.Saved("coin"));
		Assert.Equal(1, Scene.Saved("item03"));
		Assert.Equal("50", shop.coinText.text);
		Assert.False(Scene.Shown(shop.priceArr[3]) || Scene.Shown(shop.buyButton));
		Assert.True(Scene.Shown(shop.selectButton));

		// Leaving and re-entering the shop with an owned item offers select instead of buy.
		var away = Scene.Make("away", null, 10);
		Scene.Hit(item, away);
		Scene.Hit(item, shop.transform);
		Assert.True(Scene.Shown(shop.selectButton));
		Assert.False(Scene.Shown(shop.buyButton));

		// Selecting saves dog number 3 under Dno. After that, re-entering offers neither button
		// for the item already chosen.
		shop.select();
		Assert.Equal(3, Scene.Saved("Dno"));
		Assert.False(Scene.Shown(shop.selectButton));
		Scene.Hit(item, away);
		Scene.Hit(item, shop.transform);
		Assert.False(Scene.Shown(shop.selectButton));
	}

	/// <summary>
	/// Saves the reached level under lvl and expects the first `hidden` locks hidden and the rest
	/// shown. For level 4 with hidden 3, locks 0 to 2 are hidden and 3 to 5 shown. For level 0 all
	/// six stay shown.
	/// </summary>
	static void LevelSelect(int level, int hidden)
	{
		Scene.Load("levels");
		PlayerPrefs.SetInt("lvl", level);
		var select = Scene.Add<unlocklevel>();
		select.lockObjects = new Transform[6];
		for (var i = 0; i < 6; i++)
			select.lockObjects[i] = Scene.Make("lock" + i);
		Engine.Frame();
		for (var i = 0; i < 6; i++)
			Assert.Equal(i >= hidden, Scene.Shown(select.lockObjects[i]));
	}

	[Fact]
	public void LevelSelectHidesTheLocksOfTheLevelsReached()
	{
		LevelSelect(4, 3);
		LevelSelect(0, 0);
	}

	/// <summary>
	/// Dno is saved before the first frame because the component is expected to act on it at
	/// start-up.
	/// </summary>
	static hideCHILD Dogs(int chosen)
	{
		Scene.Load("level1");
		PlayerPrefs.SetInt("Dno", chosen);
		var dogs = Scene.Add<hideCHILD>();
		Engine.Frame();
		return dogs;
	}

	[Fact]
	public void EveryLevelShowsOnlyTheChosenDogAsD()
	{
		var dogs = Dogs(3);
		Assert.Equal("D", dogs.Dog3.name);
		Assert.True(Scene.Shown(dogs.Dog3));
		Assert.False(Scene.Shown(dogs.Dog1) || Scene.Shown(dogs.Dog2) || Scene.Shown(dogs.Dog7));
		// With Dno 9, which matches no listed dog, the test expects Dog1 to be the one renamed "D"
		// and shown.
		dogs = Dogs(9);
		Assert.Equal("D", dogs.Dog1.name);
		Assert.True(Scene.Shown(dogs.Dog1));
		Assert.False(Scene.Shown(dogs.Dog3));
	}

	/// <summary>
	/// load, time and pauseMenu are hidden before the first frame so every back-key test starts
	/// from a known state.
	/// </summary>
	static backbutton Back(string level)
	{
		Scene.Load(level);
		var back = Scene.Add<backbutton>();
		Scene.Hide(back.load, back.time, back.pauseMenu);
		Engine.Frame();
		return back;
	}

	[Fact]
	public void BackKeyPausesALevelThenLeavesForTheMenu()
	{
		var back = Back("level3");
		// The first escape in a level pauses it: the menu and pause menu show and timeScale drops
		// to 0.
		Scene.Key("escape");
		Assert.True(Scene.Shown(back.menu) && Scene.Shown(back.pauseMenu));
		Assert.Equal(0, Time.timeScale);
		// A second escape, with the pause menu up, shows the loading screen and switches to the
		// "menu" scene.
		Scene.Key("escape");
		Assert.True(Scene.Shown(back.load));
		Assert.Equal("menu", Application.loadedLevelName);

		// backFromLevels starts with its loading screen hidden and leaves for the menu on a single
		// escape.
		Scene.Load("levels");
		var levels = Scene.Add<backFromLevels>();
		Engine.Frame();
		Assert.False(Scene.Shown(levels.load));
		Scene.Key("escape");
		Assert.True(Scene.Shown(levels.load));
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void BackKeyIsIgnoredWhileBackPauseIsSetAndLeavesAMenuSceneAtOnce()
	{
		var back = Back("level3");
		// BACKpause is static, so it is cleared straight after the press; left set, it would block
		// escape in later tests.
		menuController3.BACKpause = true;
		Scene.Key("escape");
		menuController3.BACKpause = false;
		Assert.False(Scene.Shown(back.menu) || Scene.Shown(back.load));
		Assert.Equal("level3", Application.loadedLevelName);

		// In the "levels" scene there is no pause step, so one escape goes straight to the menu.
		back = Back("levels");
		Scene.Key("escape");
		Assert.True(Scene.Shown(back.load));
		Assert.Equal("menu", Application.loadedLevelName);
	}

	/// <summary>
	/// The countdown text, pause menu and dialogue start hidden so each pause test can choose which
	/// of them is showing.
	/// </summary>
	static pauseMENU Pause()
	{
		Scene.Load("level3");
		var pause = Scene.Add<pauseMENU>();
		Scene.Hide(pause.time, pause.pauseMenu, pause.dialogue);
		Engine.Frame();
		return pause;
	}

	[Fact]
	public void PauseButtonOpensThePauseMenu()
	{
		var pause = Pause();
		pause.pause();
		Assert.True(Scene.Shown(pause.menu) && Scene.Shown(pause.pauseMenu));
		Assert.False(Scene.Shown(pause.dialogue));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PauseButtonOnlyShowsTheDialogueForASecondWhileTheCountdownShows()
	{
		var pause = Pause();
		// With the countdown text showing, pause shows only the dialogue and leaves timeScale at
		// 1. The dialogue is hidden again within one second.
		pause.time.gameObject.active = true;
		pause.pause();
		Assert.True(Scene.Shown(pause.dialogue));
		Assert.False(Scene.Shown(pause.menu) || Scene.Shown(pause.pauseMenu));
		Assert.Equal(1, Time.timeScale);
		Engine.Run(1);
		Assert.False(Scene.Shown(pause.dialogue));
	}

	[Fact]
	public void StartScreensCountDownToTheLevel()
	{
		Scene.Load("menu");
		var screen = Scene.Add<start>();
		var level = Scene.Add<L4scriptBUTTON>();
		Engine.Frame();
		Assert.False(Scene.Shown(screen.b1) || Scene.Shown(screen.b2) || Scene.Shown(screen.b3) || Scene.Shown(screen.startpivot));
		// ShowStartPivot swaps the start screen's own object for the pivot.
		screen.ShowStartPivot();
		Assert.True(Scene.Shown(screen.startpivot));
		Assert.False(Scene.Shown(screen.me));

		Assert.True(Scene.Shown(level.menu) && Scene.Shown(level.start) && Scene.Shown(level.CountdownCamera));
		Assert.False(Scene.Shown(level.one) || Scene.Shown(level.time));
		// BACKpause is set true first so the test can show that buttn clears it.
		menuController3.BACKpause = true;
		level.buttn();
		Assert.False(menuController3.BACKpause || Scene.Shown(level.menu) || Scene.Shown(level.start));
		// After buttn, each later second shows the next label: 3, 2, 1, then GO.
		foreach (var label in new[] { "3", "2", "1", "GO" }) {
			Engine.Run(1);
			Assert.Equal(label, level.time.text);
			Assert.True(Scene.Shown(level.time));
		}
		// One more second ends the countdown. The text and countdown camera hide and `one` shows.
		Engine.Run(1);
		Assert.False(Scene.Shown(level.time) || Scene.Shown(level.CountdownCamera));
		Assert.True(Scene.Shown(level.one));
	}

	[Fact]
	public void SoundCuesPlayOncePerRequestAndByMeat()
	{
		Scene.Load("level5");
		var player = Scene.Add<AudioPlayer>();
		var speaker = Scene.Speaker(player);
		var meat = Scene.Add<sound5>();
		var meatSpeaker = Scene.Speaker(meat);
		Scene.Box(meat.transform);
		Engine.Frame();
		// goodcall and badcall are static request flags. Each is cleared once handled, so one
		// request plays its clip exactly once: good first, then BadClip.
		AudioPlayer.goodcall = true;
		Engine.Run(0.1f);
		AudioPlayer.badcall = true;
		Engine.Frame();
		Assert.False(AudioPlayer.goodcall || AudioPlayer.badcall);
		Assert.Equal(new[] { player.good, player.BadClip }, speaker.played);

		// Meat hits play clips in hit order: the meat_01 clone gives MeatClipOne and meat_02 gives
		// MeatClipTwo.
		Scene.Hit(Scene.Thing("meat_01(Clone)", 5), meat.transform);
		Scene.Hit(Scene.Thing("meat_02", 5), meat.transform);
		Assert.Equal(new[] { meat.MeatClipOne, meat.MeatClipTwo }, meatSpeaker.played);
	}

	[Fact]
	public void EffectsSpinFadeRiseBlinkAndFollow()
	{
		Scene.Load("level11");
		var spin = Scene.Add<FS_rotateThis>();
		var worldSpin = Scene.Add<FS_rotateThis>();
		worldSpin.local = false;
		worldSpin.transform.eulerAngles = new Vector3(0, 90, 0);
		var light = Scene.Add<Lighting>();
		var lamp = light.gameObject.AddComponent<Light>();
		light.flashFlg = true;
		var effect = Scene.Add<EFFECT11>();
		var blink = Scene.Add<blinkL5>();
		var inner = Scene.Add<InnerBlinker>();
		var cam = Scene.Add<camfollow>();
		cam.transform.position = new Vector3(0, 3, 0);
		cam.pivot.position = new Vector3(10, 5, 7);

		// Elapsed time so far is 0.2 s. The flashing light is off at intensity 1 and the indicator
		// shows; by 0.3 s the indicator hides.
		Engine.Run(0.2f);
		Assert.False(lamp.enabled);
		Assert.Equal(1, lamp.intensity);
		Assert.True(Scene.Shown(blink.Indicator));
		Engine.Run(0.1f);
		Assert.False(Scene.Shown(blink.Indicator));
		Engine.Run(0.2f);
		// At 0.5 s the local spin has reached 45 degrees on x, a rate of 90 per second. The
		// world-space spin keeps its y of 90 and turns z to 45.
		Assert.Equal(45, spin.transform.eulerAngles.x, 1);
		Assert.Equal(new[] { 0f, 90, 45 }, new[] { worldSpin.transform.eulerAngles.x, worldSpin.transform.eulerAngles.y, worldSpin.transform.eulerAngles.z });
		Assert.True(Scene.Shown(blink.Indicator));
		Assert.Equal(0.83f, lamp.intensity, 0.05f);
		Assert.Equal(2, effect.transform.position.y, 0.1f);
		// After the dog moves to x 3, the effect follows on x the next frame. The camera keeps its
		// own height 3, takes the pivot's z of 7 and ends at x 6.
		effect.dog.position = new Vector3(3, 0, 0);
		Engine.Frame();
		Assert.Equal(3, effect.transform.position.x, 3);
		Assert.Equal(new[] { 6f, 3, 7 }, new[] { cam.transform.position.x, cam.transform.position.y, cam.transform.position.z });
		Assert.True(Scene.Shown(inner.inner));
		// By about 1.1 s the effect object is destroyed and inner is hidden. By about 3.1 s inner
		// shows again, and the blink object lasts until about 3.9 s.
		Engine.Run(0.6f);
		Assert.Null(GameObject.Find("EFFECT11"));
		Assert.False(Scene.Shown(inner.inner));
		Engine.Run(2);
		Assert.True(Scene.Shown(inner.inner));
		Assert.NotNull(GameObject.Find("blinkL5"));
		Engine.Run(0.8f);
		Assert.Null(GameObject.Find("blinkL5"));
	}

	[Fact]
	public void SceneSetUpsShowHideAndParentTheirParts()
	{
		Scene.Load("level7");
		var showing = Scene.Add<camHIDE>();
		var clearing = Scene.Add<clearL7>();
		var riding = Scene.Add<starttemp15>();
		var naming = Scene.Add<temp>();
		// A child named "D" is made under the temp object; patty1 is nulled so the test can see it
		// filled in later.
		Scene.Make("D", naming.transform);
		naming.patty1 = null;
		Scene.Hide(showing.item1, showing.item2, showing.item3, riding.button);
		Engine.Frame();
		Assert.False(Scene.Shown(showing.cam));
		Assert.True(Scene.Shown(showing.item1) && Scene.Shown(showing.item2) && Scene.Shown(showing.item3));
		Assert.False(Scene.Shown(clearing.item1) || Scene.Shown(clearing.item2) || Scene.Shown(clearing.item3));
		Assert.Same(riding.dogInner, riding.cam.parent);
		Assert.True(Scene.Shown(riding.button));
		Assert.Null(naming.patty1);
		Engine.Run(1);
		Assert.Equal("D", naming.patty1.name);
	}

	[Fact]
	public void KittenPlaysItsClipsOnTopOnceByKey()
	{
		Scene.Load("kitten");
		var kitten = Scene.Add<kittenEvents>().gameObject.AddComponent<Animation>();
		var itching = Scene.Add<kittenIthcing>().gameObject.AddComponent<Animation>();
		var meowing = Scene.Add<kittenMeow>().gameObject.AddComponent<Animation>();
		Engine.Frame();
		foreach (var state in new[] { kitten["Ithcing"], kitten["Meow"], itching["kittAll_Ithcing"], meowing["kittAll_Meow"] }) {
			Assert.Equal(1, state.layer);
			Assert.Equal(WrapMode.Once, state.wrapMode);
		}
		// Key c starts both itching clips but not meow; key m then starts both meow clips. All
		// four states were set to layer 1 and WrapMode.Once at start.
		Scene.Key("c");
		Assert.True(kitten.IsPlaying("Ithcing") && itching.IsPlaying("kittAll_Ithcing"));
		Assert.False(meowing.IsPlaying("kittAll_Meow"));
		Scene.Key("m");
		Assert.True(kitten.IsPlaying("Meow") && meowing.IsPlaying("kittAll_Meow"));
	}
}
