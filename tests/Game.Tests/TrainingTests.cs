/*
 * Checks that stage 1 first builds a fixed training board with a tip and banner that hold off the
 * idle hint until the first link, then counts as trained so a rebuild is random, and that linking
 * stage 5's power-cube path removes neighbouring cubes.
 */
using System;
using UnityEngine;
using Xunit;

// The training stages, played the first time.
public class TrainingTests : GameTest
{
	[Fact]
	public void FirstPlayShowsTrainingBoardAndTipUntilTheFirstLink()
	{
		GameEngine engine = Scene.Build(1);
		Scene.Frames(40);
		Assert.Equal(0, DifferencesFromTrainingBoard(engine));
		Assert.Contains("Tip: Drag across", Output.ToString());
		Assert.True(MessageWindow.GetInstance().IsShowTrainingBanner());

		// No idle hint while the tip shows.
		engine.lastMatchTime = DateTime.Now.AddSeconds(-6);
		// Six seconds without a match should start the idle hint, yet every cube must stay "Off"
		// for all 30 frames.
		for (int frame = 0; frame < 30; frame++)
		{
			Scene.Frames(1);
			for (int x = 0; x < 9; x++)
				for (int y = 0; y < 9; y++)
					Assert.EndsWith("Off", Sprite(engine.GetCubeScriptWithTarget(x, y)).spriteName);
		}

		Scene.Drag(engine, 1, 3, 1, 4, 1, 5);
		Scene.Frames(150);
		Assert.Contains("Tip closed", Output.ToString());
		Assert.False(MessageWindow.GetInstance().IsShowTrainingBanner());
		Assert.True(MessageWindow.GetInstance().IsStageTrained(1));

		// The next start remembers it: a random board, no tip.
		engine = Scene.Build(1);
		Scene.Frames(40);
		Assert.True(DifferencesFromTrainingBoard(engine) > 0);
		Assert.False(MessageWindow.GetInstance().IsShowTrainingBanner());
	}

	static int DifferencesFromTrainingBoard(GameEngine engine)
	{
		int[] rows = { 121212121, 343555343 };
		int differences = 0;
		for (int x = 0; x < 9; x++)
		{
			// Column 1 expects 343555343, other even columns 121212121 and odd columns 343434343,
			// one CubeType digit per y; x=1, y=3 expects 5.
			string row = (x == 1 ? rows[1] : x % 2 == 0 ? rows[0] : 343434343).ToString();
			for (int y = 0; y < 9; y++)
				if (engine.GetCubeScriptWithTarget(x, y).CubeType != row[y] - '0')
					differences++;
		}
		return differences;
	}

	[Fact]
	public void Stage5PathHoldsPowerCubesThatFireWhenLinked()
	{
		GameEngine engine = Scene.Build(5);
		Scene.Frames(40);
		// Read as x,y pairs: (2,1), (1,2), (1,3), (2,4).
		int[] path = { 2, 1, 1, 2, 1, 3, 2, 4 };
		for (int i = 0; i < path.Length; i += 2)
			Assert.Equal("Cube5Power", Sprite(engine.GetCubeScriptWithTarget(path[i], path[i + 1])).spriteName);
		GameCube[] neighbours = { engine.GetCubeScriptWithTarget(1, 0), engine.GetCubeScriptWithTarget(3, 5) };

		Scene.Drag(engine, path);
		Scene.Frames(30);
		// Both cubes beside the path are gone after the link.
		Assert.True(neighbours[0] == null && neighbours[1] == null);
	}
}
