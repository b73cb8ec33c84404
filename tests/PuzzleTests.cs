/*
 * Plays the puzzle levels (card memory, two shell games, a rules game and a hands game) by calling
 * their button methods and forcing their random fields, then checks score, life and timer texts
 * and the win or loss panels. Setup helpers load the scene, add the controller and attach a
 * speaker and any Animation components it plays. Shell setups skip the first frame so the test
 * chooses when the game starts. Wins finish through Scene.Won with the menu, victory panel, coin
 * and reward texts and a number that differs per game. The Pick overloads turn the ball's current
 * pot into the matching button press, or a deliberately wrong one.
 */
using UnityEngine;
using Xunit;

public class PuzzleTests
{
	static L8controller Memory()
	{
		Scene.Load("level8");
		var memory = Scene.Add<L8controller>();
		Scene.Speaker(memory);
		Engine.Frame();
		return memory;
	}

	[Fact]
	public void MemoryPairsCardsNAndNPlusSixAndTurnsAMissBack()
	{
		var memory = Memory();
		// Cards 1 and 2 do not pair, so life reads 9 and indi shows.
		memory.bONE();
		memory.bTWO();
		Assert.Equal("9", memory.life.text);
		Assert.True(Scene.Shown(memory.indi));
		// A third card pressed during the miss still shows. After one second, cards 1 and 2 show
		// again and indi hides.
		memory.bTHREE();
		Assert.True(Scene.Shown(memory.Card3));
		Engine.Run(1);
		Assert.True(Scene.Shown(memory.Card1) && Scene.Shown(memory.Card2));
		Assert.False(Scene.Shown(memory.indi));

		// Card n pairs with card n + 6. Cards 10 and 6 are picked through OnCard10Picked and
		// OnCard6Picked. Six pairs score 6 and hide the cards and their group.
		memory.bONE(); memory.bSEVEN();
		memory.bTWO(); memory.bEIGHT();
		memory.bTHREE(); memory.bNINE();
		memory.bFOUR(); memory.OnCard10Picked();
		memory.bFIVE(); memory.bELEVEN();
		memory.OnCard6Picked(); memory.bTWELVE();
		Engine.Frame();
		Assert.Equal("6", memory.score.text);
		Assert.False(Scene.Shown(memory.Card1) || Scene.Shown(memory.Card7) || Scene.Shown(memory.cards));
		Scene.Won(memory.menu, memory.victory, memory.cointext, memory.rwdtext, 9);
	}

	[Fact]
	public void MemoryIsLostOnTheTenthMiss()
	{
		// Each miss gets a second to settle. The tenth ends the game on the fallen panel, never
		// victory.
		var memory = Memory();
		for (var miss = 0; miss < 10; miss++) {
			memory.bONE();
			memory.bTWO();
			Engine.Run(1);
		}
		Assert.True(Scene.Shown(memory.menu) && Scene.Shown(memory.fallen));
		Assert.False(Scene.Shown(memory.victory));
	}

	/// <summary>Presses the button that checks the pot holding the ball (button1 pot3, button2 pot1,
	/// button3 pot2), or with a shift another one.</summary>
	static void Pick(Transform ball, Transform[] pots, System.Action[] buttons, int shift = 0)
	{
		// Finds the ball's pot index, adds one and the shift, and wraps mod 3. For a ball in pot3
		// (index 2) with no shift, (2 + 1 + 0) % 3 = 0 presses button1. A shift of 1 or 2 presses
		// a button that checks another pot.
		buttons[(System.Array.IndexOf(pots, ball.parent) + 1 + shift) % 3]();
	}

	static void Pick(L5script game, int shift = 0)
	{
		Pick(game.ball, new[] { game.pot1, game.pot2, game.pot3 }, new System.Action[] { game.button1, game.button2, game.button3 }, shift);
	}

	/// <summary>
	/// L24script names its pots PotOne to PotThree but keeps the same button order, so the shared
	/// Pick applies unchanged.
	/// </summary>
	static void Pick(L24script game, int shift = 0)
	{
		Pick(game.ball, new[] { game.PotOne, game.PotTwo, game.PotThree }, new System.Action[] { game.button1, game.button2, game.button3 }, shift);
	}

	/// <summary>
	/// Gives DOG an animated dog, mix an Animation and each pot a "lid" child. No frame is run, so
	/// callers decide when the game starts.
	/// </summary>
	static L5script Shells(string level)
	{
		Scene.Load(level);
		var game = Scene.Add<L5script>();
		Scene.Dog(game.DOG);
		game.mix.gameObject.AddComponent<Animation>();
		foreach (var pot in new[] { game.pot1, game.pot2, game.pot3 })
			Scene.Make("lid", pot);
		return game;
	}

	[Fact]
	public void ShellGameMovesTheBallAndIsWonOnTheThirdRightPick()
	{
		var game = Shells("level4");
		Engine.Frame();
		var pots = new[] { game.pot1, game.pot2, game.pot3 };
		var first = System.Array.IndexOf(pots, game.ball.parent);
		// By 4.05 s the ball has moved from its first pot to the next one in order, wrapping after
		// pot3, and the buttons are still hidden.
		Engine.Run(4.05f);
		Assert.Same(pots[(first + 1) % 3], game.ball.parent);
		Assert.False(Scene.Shown(game.but1));
		// The buttons appear after 3.3 s in round one and after 7.4 s in later rounds. txtRIGHT
		// shows between 3.9 and 4.1 s after a right pick, and the score text equals the round.
		for (var round = 1; round <= 3; round++) {
			Engine.Run(round == 1 ? 3.3f : 7.4f);
			Assert.True(Scene.Shown(game.but1) && Scene.Shown(game.but2) && Scene.Shown(game.but3));
			Pick(game);
			Engine.Run(3.9f);
			Assert.False(Scene.Shown(game.txtRIGHT));
			Engine.Run(0.2f);
			Assert.True(Scene.Shown(game.txtRIGHT));
			Assert.Equal(round.ToString(), game.textScore.text);
			Engine.Run(2);
		}
		// The third right pick stops time and wins with value 5.
		Assert.Equal(0, Time.timeScale);
		Scene.Won(game.menu, game.victory, game.cointext, game.rwdtext, 5);
	}

	static L24script Shells24()
	{
		Scene.Load("level24");
		var game = Scene.Add<L24script>();
		Scene.Dog(game.DogRoot);
		game.mix.gameObject.AddComponent<Animation>();
		foreach (var pot in new[] { game.PotOne, game.PotTwo, game.PotThree })
			Scene.Make("lid", pot);
		return game;
	}

	/// <summary>
	/// Level 24 needs five right picks, each 7.4 s after the round starts and scored within 6.1 s.
	/// It then wins with value 25.
	/// </summary>
	[Fact]
	public void ShellGame24IsWonOnTheFifthRightPick()
	{
		var game = Shells24();
		for (var round = 1; round <= 5; round++) {
			Engine.Run(7.4f);
			Pick(game);
			Engine.Run(6.1f);
			Assert.Equal(round.ToString(), game.textScore.text);
		}
		Scene.Won(game.menu, game.victory, game.cointext, game.rwdtext, 25);
	}

	[Fact]
	public void ShellGamesReloadOnAWrongPick()
	{
		var game = Shells("shells");
		Engine.Run(7.4f);
		// A shift of 1 picks a wrong pot. txtWRONG shows and D plays Eating, and two seconds later
		// level4 loads instead of the starting "shells" scene.
		Pick(game, 1);
		Engine.Run(4.1f);
		Assert.True(Scene.Shown(game.txtWRONG) && game.DOG.Find("D").GetComponent<Animation>().IsPlaying("Eating"));
		Assert.Equal("shells", Application.loadedLevelName);
		Engine.Run(2);
		Assert.Equal("level4", Application.loadedLevelName);

		// A wrong pick in level 24 reloads level24, and the old controller object no longer
		// exists.
		var other = Shells24();
		Engine.Run(7.4f);
		Pick(other, 2);
		Engine.Run(6.1f);
		Assert.Equal("level24", Application.loadedLevelName);
		Assert.Null(GameObject.Find("L24script"));
	}

	/// <summary>
	/// minus gets an Animation because a miss plays minusP on it.
	/// </summary>
	static L10controller Rules()
	{
		Scene.Load("level10");
		var game = Scene.Add<L10controller>();
		Scene.Speaker(game);
		game.minus.gameObject.AddComponent<Animation>();
		Engine.Frame();
		return game;
	}

	[Fact]
	public void RulesGameScoresTheRuleThatFitsAndIsWonOnTheTenth()
	{
		var game = Rules();
		var screen = Scene.Add<climax10>();
		var hands = new[] { game.RightFirst, game.RightSecond, game.RightThird, game.LeftFirst, game.LeftSecond, game.LeftThird };
		// Exactly two of the six hand objects show at start, and the timer reads 19 after one
		// second.
		Assert.Equal(2, System.Array.FindAll(hands, Scene.Shown).Length);
		Engine.Run(1);
		Assert.Equal("19", game.timer.text);
		for (var answer = 0; answer < 10; answer++) {
			Assert.False(Scene.Shown(game.menu));
			// randy and randx are forced so each submission fits its rule. At answer % 3 == 0 both
			// are equal (answer 3 gives 0 and 0) and the same rule fits. At 1 they are 1 and 2
			// (answer 4: (4 + 1) % 3 = 2) and the right rule fits. At 2 they are 2 and 1 (answer
			// 5: (5 + 2) % 3 = 1) and the left rule fits.
			game.randy = answer % 3;
			game.randx = (answer + answer % 3) % 3;
			if (answer % 3 == 0)
				game.SubmitSameRule();
			else if (answer % 3 == 1)
				game.SubmitRightRule();
			else
				game.SubmitLeftRule();
		}
		// Ten fitting answers score 10 and win with value 11, and the climax10 screen is hidden by
		// then.
		Assert.Equal("10", game.score.text);
		Engine.Frame();
		Assert.False(Scene.Shown(screen.screen));
		Scene.Won(game.menu, game.victory, game.cointext, game.rwdtext, 11);

		// buttonL10 shows exactly one of the three hands on each side after a frame.
		var sides = Scene.Add<buttonL10>();
		Scene.Hide(sides.RightScissors, sides.RightRock, sides.RightPaper, sides.LeftScissors, sides.LeftRock, sides.LeftPaper);
		Engine.Frame();
		Assert.Single(System.Array.FindAll(new[] { sides.RightScissors, sides.RightRock, sides.RightPaper }, Scene.Shown));
		Assert.Single(System.Array.FindAll(new[] { sides.LeftScissors, sides.LeftRock, sides.LeftPaper }, Scene.Shown));
	}

	[Fact]
	public void RulesGameCostsALifeForAMissAndIsLostWhenTimeRunsOut()
	{
		var game = Rules();
		// With randx and randy both 1, the left rule does not fit. Life reads 9 and minusP plays.
		game.randx = game.randy = 1;
		game.SubmitLeftRule();
		Assert.Equal("9", game.life.text);
		Assert.True(game.minus.GetComponent<Animation>().IsPlaying("minusP"));
		// The time-out loss comes between about 19.9 and 21.1 seconds, with the fallen panel.
		Engine.Run(19.9f);
		Assert.False(Scene.Shown(game.menu));
		Engine.Run(1.2f);
		Assert.True(Scene.Shown(game.menu) && Scene.Shown(game.fallen));
	}

	static L30Controller Hands()
	{
		Scene.Load("level30");
		var game = Scene.Add<L30Controller>();
		Scene.Speaker(game);
		game.minus.gameObject.AddComponent<Animation>();
		Engine.Frame();
		return game;
	}

	/// <summary>
	/// Sets randy to `left` and randx to `right` before each call, so every repeat is judged on the
	/// same hands.
	/// </summary>
	static void Judge(L30Controller game, int left, int right, System.Action judge, int times)
	{
		for (var i = 0; i < times; i++) {
			game.randy = left;
			game.randx = right;
			judge();
		}
	}

	[Fact]
	public void HandsGameIsWonOnTheTenthRightOrDrawAnswer()
	{
		var game = Hands();
		// Pairs (0, 1) and (1, 2) count as right-rule answers and (2, 2) as a draw. 5 + 4 + 1 = 10
		// answers score 10 and win with 31, and the menu stays hidden after nine.
		Judge(game, 0, 1, game.JudgeRightRule, 5);
		Judge(game, 2, 2, game.JudgeDraw, 4);
		Assert.False(Scene.Shown(game.menu));
		Judge(game, 1, 2, game.JudgeRightRule, 1);
		Assert.Equal("10", game.score.text);
		Scene.Won(game.menu, game.victory, game.cointext, game.rwdtext, 31);
	}

	[Fact]
	public void HandsGameLeftRuleWinsAtTenAndFiveMissesOrTimeLose()
	{
		var game = Hands();
		// Pairs (0, 2) and (2, 1) fit the left rule; the tenth reaches score 10 and victory.
		Judge(game, 0, 2, game.JudgeLeftRule, 9);
		Assert.False(Scene.Shown(game.menu));
		Judge(game, 2, 1, game.JudgeLeftRule, 1);
		Assert.Equal("10", game.score.text);
		Assert.True(Scene.Shown(game.victory));

		// Pair (1, 1) judged by the left rule is a miss. Four misses leave life at 1, and the
		// fifth shows the fallen panel.
		game = Hands();
		Judge(game, 1, 1, game.JudgeLeftRule, 4);
		Assert.Equal("1", game.life.text);
		Assert.False(Scene.Shown(game.menu));
		Judge(game, 1, 1, game.JudgeLeftRule, 1);
		Assert.True(Scene.Shown(game.menu) && Scene.Shown(game.fallen));

		// With no answers the timer reads 19 after a second, and the game is lost by 21.1 seconds
		// without victory.
		game = Hands();
		Engine.Run(1);
		Assert.Equal("19", game.timer.text);
		Engine.Run(20.1f);
		Assert.True(Scene.Shown(game.menu) && Scene.Shown(game.fallen));
		Assert.False(Scene.Shown(game.victory));
	}
}
