using UnityEngine;
using Xunit;

// Jobs J8 (lose), J9 (victory and splash time) and J10 (powers).
public class EndTests : GameTest
{
	const string ROW = "0 0 0 0 0 0 0 0 0";

	[Fact]
	public void LastMoveBelowTargetLosesAfterTheRowsHop()
	{
		WriteStage(96, "moves 1, target 100000, kinds 1", Rows(9, ROW));
		GameEngine engine = Scene.Build(96);
		Scene.Frames(40);
		Scene.Drag(engine, 0, 0, 0, 1, 0, 2);
		bool hopped = false;
		for (int frame = 0; frame < 300; frame++)
		{
			Scene.Frames(1);
			hopped |= Output.ToString().Contains("Out of moves") && engine.GetCubeScriptWithTarget(8, 4).IsMoving;
		}
		Assert.True(hopped);
		Assert.Equal(1, Count(Output.ToString(), "Out of moves"));
		Assert.Equal(1, Count(Output.ToString(), "Stage 96 failed. Score 200"));
		Assert.False(MessageWindow.GetInstance().IsShowOutMovesWindow());
	}
}
