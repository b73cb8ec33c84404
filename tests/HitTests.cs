/*
 * Plays the game's level behaviours in the stub engine and checks the counts at which each level
 * is won or lost. Every test first loads a level through Scene.Load and adds the behaviours under
 * test. It then drives Engine.Frame or Engine.Run and reads back the score and life texts, the
 * panels, the clone counts and the clips a speaker played. Thrown items are Object.Instantiate
 * copies whose names end in "(Clone)", and the star helpers pass their behaviour as dynamic so
 * that Win and Lose can read fields of unrelated types by name.
 */
using UnityEngine;
using Xunit;

public class HitTests
{
	/// <summary>
	/// Parks the template at x 10 with a box of its own; the win test later checks that it is still
	/// at x 10, so only its copies are spent.
	/// </summary>
	static MEATmove Meat(string name)
	{
		var meat = Scene.Add<MEATmove>(name);
		meat.transform.position = new Vector3(10, 0, 0);
		Scene.Box(meat.transform);
		return meat;
	}

	/// <summary>
	/// One frame after each copy lets that frame's trigger pass meet the copy, made at the target's
	/// position, before the next copy lands.
	/// </summary>
	static void Drop(Component template, Transform target, int count)
	{
		for (var i = 0; i < count; i++) {
			Object.Instantiate(template, target.position, Quaternion.Euler(0, 0, 0));
			Engine.Frame();
		}
	}

	static void MeatLevel(out MEATmove good, out MEATmove bad, out Transform dog, out AudioSource speaker)
	{
		Scene.Load("level5");
		MEATmove.ScoreCount = MEATmove.LifeCount = 0;
		speaker = Scene.Speaker(Scene.Add<AudioPlayer>());
		good = Meat("meat_01");
		bad = Meat("meat_02");
		dog = Scene.Thing("DOG");
		Engine.Frame();
	}

	[Fact]
	public void MeatLevelIsWonOnTheNinthGoodMeat()
	{
		MeatLevel(out var good, out _, out var dog, out var speaker);
		var falling = (Transform)Object.Instantiate(good.transform, new Vector3(0, 0, 3), Quaternion.Euler(0, 0, 0));
		// Run(0.2f) runs 12 frames, ceil(0.2 × 60 − 0.001), and the copy made at z 3 must then be
		// near z 2 to one decimal; after 18 more frames it must be scored and removed.
		Engine.Run(0.2f);
		Assert.Equal(2, falling.position.z, 1);
		Engine.Run(0.3f);
		Assert.Equal("1", good.score.text);
		Assert.Null(GameObject.Find("meat_01(Clone)"));
		// Seven copies at the dog bring the count to eight with the menu still hidden; the ninth
		// must show "9" and set timeScale to 0.
		Drop(good, dog, 7);
		Assert.False(Scene.Shown(good.menu));
		Drop(good, dog, 1);
		Assert.Equal("9", good.score.text);
		Assert.Equal(0, Time.timeScale);
		Scene.Won(good.menu, good.victory, good.cointext, good.rwdtext, 6);
		Engine.Frame();
		Assert.Equal(9, speaker.played.Count);
		Assert.Equal(10, good.transform.position.x);
	}

	[Fact]
	public void MeatLevelIsLostOnTheThirdBadMeatAndTheKillLineOnlyRemoves()
	{
		MeatLevel(out _, out var bad, out var dog, out var speaker);
		var kill = Scene.Thing("KILL", 0, 0, -10);
		Drop(bad, kill, 1);
		Assert.Null(GameObject.Find("meat_02(Clone)"));
		// The copy dropped on the kill line cost no life, so two hits at the dog read "2" and the
		// third ends the level.
		Drop(bad, dog, 2);
		Assert.Equal("2", bad.life.text);
		Assert.False(Scene.Shown(bad.menu));
		Drop(bad, dog, 1);
		Assert.Equal("3", bad.life.text);
		Assert.True(Scene.Shown(bad.menu) && Scene.Shown(bad.fail));
		Assert.Equal(0, Time.timeScale);
		Engine.Frame();
		// Four drops but three clips are expected: only the hits at the dog sound.
		Assert.Equal(3, speaker.played.Count);
	}

	[Fact]
	public void MeatLevel25IsWonOnTheTwentiethGoodMeat()
	{
		Scene.Load("level25");
		MEATmove25.ScoreCount = 0;
		var good = Scene.Add<MEATmove25>("meat_01");
		Scene.Box(good.transform).position = new Vector3(10, 0, 0);
		var dog = Scene.Thing("DOG");
		Engine.Frame();
		Drop(good, dog, 19);
		Assert.False(Scene.Shown(good.menu));
		Drop(good, dog, 1);
		Scene.Won(good.menu, good.victory, good.cointext, good.rwdtext, 6);
	}

	static dynamic Stars<T>(string level) where T : Component
	{
		Scene.Load(level);
		var stars = Scene.Add<T>();
		Scene.Speaker(stars);
		Scene.Box(stars.transform);
		// Lose later reads this Animation to check that the vibrate clip is playing.
		Scene.Make("CAM", Scene.Dog(stars.transform).transform).gameObject.AddComponent<Animation>();
		Engine.Frame();
		return stars;
	}

	static void Win(dynamic stars, int count, int level)
	{
		// Worked for level6: seven RED(Clone) hits leave the menu hidden, and two BLUE hits
		// (templates, not clones) make nine; the score text and the STAR(Clone) count must then
		// both read nine.
		Scene.Hits(stars, "RED(Clone)", count - 2);
		Assert.False(Scene.Shown(stars.menu));
		Scene.Hits(stars, "BLUE", 2);
		Assert.Equal(count.ToString(), stars.score.text);
		Assert.Equal(count, Scene.Count("STAR(Clone)"));
		Assert.Equal(0, Time.timeScale);
		Scene.Won(stars.menu, stars.victory, stars.cointext, stars.rwdtext, level);
	}

	[Fact]
	public void StarLevel6PairsArriveEveryTwoSecondsAndTheNinthStarWins()
	{
		var stars = Stars<HitL6>("level6");
		var pairs = Scene.Add<L5controller>();
		pairs.red.position = pairs.blue.position = new Vector3(0, 20, 0);
		pairs.left.position = new Vector3(-5, 0, 0);
		pairs.right.position = new Vector3(5, 0, 0);
		Engine.Frame();
		Assert.Equal(2, Scene.Count("red(Clone)") + Scene.Count("blue(Clone)"));
		// Run(2) is 120 frames, and one more red-and-blue pair must appear in that time, taking
		// the clones from two to four.
		Engine.Run(2);
		Assert.Equal(4, Scene.Count("red(Clone)") + Scene.Count("blue(Clone)"));
		Win(stars, 9, 7);
	}

	[Fact]
	public void StarLevelsAreWonOnTheirCounts()
	{
		Win(Stars<hitL14>("level14"), 20, 15);
		Win(Stars<StarLifeLevel>("level26"), 15, 27);
		Win(Stars<ScoreTargetTrigger>("level35"), 25, 35);
	}

	static void Lose(dynamic stars)
	{
		// Two RB hits leave the menu hidden but set the camera vibrating; one RR hit then makes
		// the life text "3", leaves three smoke copies, and shows fail, not victory.
		Scene.Hits(stars, "RB", 2);
		Assert.False(Scene.Shown(stars.menu));
		Assert.True(stars.transform.Find("D").Find("CAM").GetComponent<Animation>().IsPlaying("vibrate"));
		Scene.Hits(stars, "RR", 1);
		Assert.Equal("3", stars.life.text);
		Assert.Equal(3, Scene.Count("smoke(Clone)"));
		Assert.True(Scene.Shown(stars.menu) && Scene.Shown(stars.fail));
		Assert.False(Scene.Shown(stars.victory));
	}

	[Fact]
	public void StarLevelsAreLostOnTheThirdHazard()
	{
		Lose(Stars<HitL6>("level6"));
		Lose(Stars<hitL14>("level14"));
		Lose(Stars<StarLifeLevel>("level26"));
		Lose(Stars<ScoreTargetTrigger>("level35"));
	}

	static T Catcher<T>(string level) where T : Component
	{
		Scene.Load(level);
		var catcher = Scene.Add<T>();
		Scene.Speaker(catcher);
		Scene.Box(catcher.transform);
		return catcher;
	}

	static void Spawns(Transform point, params Transform[] kinds)
	{
		// Runs 600 frames. Every clone of each kind must sit within 0.25 of the spawn point, and
		// the clones must number 1 to 11 in all (InRange is inclusive). FindObjectsOfType only
		// sees active objects.
		Engine.Run(10);
		var spawned = UnityEngine.Object.FindObjectsOfType<Transform>();
		var count = 0;
		foreach (var kind in kinds)
			foreach (var one in spawned)
				if (one.name == kind.name + "(Clone)") {
					count++;
					Assert.True((one.position - point.position).magnitude < 0.25f);
				}
		Assert.InRange(count, 1, 11);
	}

	[Fact]
	public void BucketLevelSpawnsPooCatches25AndMovesWithinItsLimits()
	{
		var bucket = Catcher<HitBuckL7>("level7");
		var maker = Scene.Add<MAKEpooL7>();
		var buttons = Scene.Add<L7Button>();
		buttons.bucket = bucket.transform;
		bucket.transform.position = new Vector3(0, 0, 20);
		Spawns(maker.point, maker.redPOO, maker.yellowPOO);
		// Two right presses must leave x at 0.2 and three left presses at -0.2, to three decimals,
		// so the third left press must not go past that.
		buttons.right();
		Engine.Frame();
		buttons.right();
		Engine.Frame();
		Assert.Equal(0.2f, bucket.transform.position.x, 3);
		buttons.left();
		Engine.Frame();
		buttons.left();
		Engine.Frame();
		buttons.left();
		Engine.Frame();
		Assert.Equal(-0.2f, bucket.transform.position.x, 3);
		Scene.Hits(bucket, "yellowPOO(Clone)", 24);
		Assert.False(Scene.Shown(bucket.menu));
		Scene.Hits(bucket, "redPOO(Clone)", 1);
		Assert.True(Scene.Shown(bucket.clear));
		Scene.Won(bucket.menu, bucket.victory, bucket.cointext, bucket.rwdtext, 8);
	}

	[Fact]
	public void Bucket27Catches30()
	{
		var bucket = Catcher<HitBuckL27>("level27");
		Engine.Frame();
		Scene.Hits(bucket, "POO(Clone)", 29);
		Assert.False(Scene.Shown(bucket.menu));
		Scene.Hits(bucket, "POO(Clone)", 1);
		Scene.Won(bucket.menu, bucket.victory, bucket.cointext, bucket.rwdtext, 28);
	}

	[Fact]
	public void BucketLevelIsLostOnTheNinthPooOnTheGroundAndTemplatesDoNotCount()
	{
		var ground = Catcher<HitGroundL7>("level7");
		Engine.Frame();
		// The uncloned redPOO hit is not counted, so eight clones read "8" and the ninth loses the
		// level.
		Scene.Hits(ground, "redPOO", 1);
		Scene.Hits(ground, "redPOO(Clone)", 8);
		Assert.Equal("8", ground.life.text);
		Assert.False(Scene.Shown(ground.menu));
		Scene.Hits(ground, "redPOO(Clone)", 1);
		Assert.Equal("9", ground.life.text);
		Assert.True(Scene.Shown(ground.menu) && Scene.Shown(ground.fail));
		Assert.False(Scene.Shown(ground.clear));
	}

	[Fact]
	public void BombBucketLevelsAreWonOnThe30thPoo()
	{
		var bucket = Catcher<hitBuckL12>("level12");
		var maker = Scene.Add<MAKEpooL12>();
		bucket.transform.position = new Vector3(0, 0, 20);
		Spawns(maker.point, maker.redPOO, maker.yellowPOO, maker.bomb);
		Scene.Hits(bucket, "redPOO(Clone)", 29);
		Assert.False(Scene.Shown(bucket.menu));
		Scene.Hits(bucket, "redPOO(Clone)", 1);
		Scene.Won(bucket.menu, bucket.victory, bucket.cointext, bucket.rwdtext, 13);

		var other = Catcher<hitBuckL32>("level32");
		Engine.Frame();
		Scene.Hits(other, "POO(Clone)", 30);
		Scene.Won(other.menu, other.victory, other.cointext, other.rwdtext, 33);
	}

	static void ShareLives(dynamic bucket)
	{
		var ground = Scene.Add<hitGround12>();
		Scene.Speaker(ground);
		Scene.Box(ground.transform).position = new Vector3(0, 0, 20);
		Engine.Frame();
		// Worked count: three grounded bombs add nothing, ten grounded POO make 10, and four bombs
		// in the bucket make 14 with four explosions; the fifth bomb reaches 15 and fails the
		// level.
		Scene.Hits(ground, "bomb(Clone)", 3);
		Scene.Hits(ground, "POO(Clone)", 10);
		Scene.Hits(bucket, "bomb(Clone)", 4);
		Assert.Equal("14", bucket.life.text);
		Assert.False(Scene.Shown(bucket.menu));
		Assert.Equal(4, Scene.Count("explo(Clone)"));
		Scene.Hits(bucket, "bomb(Clone)", 1);
		Assert.Equal("15", bucket.life.text);
		Assert.True(Scene.Shown(bucket.menu) && Scene.Shown(bucket.fail));
	}

	[Fact]
	public void BombBucketAndGroundShareFifteenLivesAndAGroundedBombCostsNothing()
	{
		ShareLives(Catcher<hitBuckL12>("level12"));
		ShareLives(Catcher<hitBuckL32>("level32"));
	}
}
