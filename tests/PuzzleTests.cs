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
		memory.bONE();
		memory.bTWO();
		Assert.Equal("9", memory.life.text);
		Assert.True(Scene.Shown(memory.indi));
		memory.bTHREE();
		Assert.True(Scene.Shown(memory.Card3));
		Engine.Run(1);
		Assert.True(Scene.Shown(memory.Card1) && Scene.Shown(memory.Card2));
		Assert.False(Scene.Shown(memory.indi));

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
		var memory = Memory();
		for (var miss = 0; miss < 10; miss++) {
			memory.bONE();
			memory.bTWO();
			Engine.Run(1);
		}
		Assert.True(Scene.Shown(memory.menu) && Scene.Shown(memory.fallen));
		Assert.False(Scene.Shown(memory.victory));
	}
}
