using System;
using UnityEngine;
using Xunit;

// No move left (the reshuffle) and the idle hint.
public class ReinitTests : GameTest
{
	[Fact]
	public void BoardWithoutALineIsReshuffledUntilOneExists()
	{
		string wall = StageManager.BACKGROUND_BLOCK_WALL.ToString();
		string walls = string.Join(" ", Rows(9, wall));
		string[] rows = Rows(9, walls);
		rows[8] = string.Join(" ", wall, wall, wall, "0 0 0", wall, wall, wall);
		WriteStage(94, "moves 10, target 100000, kinds 2", rows);
		GameEngine engine = Scene.Build(94);
		Scene.Frames(9);
		GameCube[] cubes = new GameCube[3];
		for (int i = 0; i < 3; i++)
		{
			cubes[i] = engine.GetCubeScriptWithTarget(0, 3 + i);
			cubes[i].SetCubeType(i == 1 ? 2 : 1);
			engine.NotifyCubeBirth(cubes[i].gameObject, i == 1 ? 2 : 1, 0, 3 + i);
		}

		// The first reshuffles swap cells; the cubes then stand in the cells the arrays give them.
		Scene.Frames(100);
		Assert.Contains("banner NoMatch1", Output.ToString());
		Assert.Contains("play se43", Output.ToString());
		Assert.NotEqual(cubes, new[] { engine.GetCubeScriptWithTarget(0, 3), engine.GetCubeScriptWithTarget(0, 4), engine.GetCubeScriptWithTarget(0, 5) });

		// Later ones draw the kinds again, until a line can be made.
		for (int frame = 0; frame < 20000 && !SameKind(engine); frame += 100)
			Scene.Frames(100);
		Assert.True(SameKind(engine));
		Assert.True(Count(Output.ToString(), "banner NoMatch1") >= 4);
		for (int y = 3; y < 6; y++)
		{
			GameCube cube = engine.GetCubeScriptWithTarget(0, y);
			Assert.Equal((0, y), (cube.GameCoordinateX, cube.GameCoordinateY));
			Assert.Equal(engine.GetCubePosition(0, y), cube.transform.localPosition);
		}
	}

	// On a board ten columns wide the cubes of the last column swap cells among themselves too.
	[Fact]
	public void WideBoardSwapsCubesOfItsLastColumn()
	{
		string wall = StageManager.BACKGROUND_BLOCK_WALL.ToString();
		string[] rows = Rows(9, string.Join(" ", Rows(10, wall)));
		for (int x = 0; x < 3; x++)
			rows[8 - x] = string.Join(" ", Rows(9, wall)) + " 0";
		WriteStage(94, "moves 10, target 100000, kinds 2", rows);
		GameEngine engine = Scene.Build(94);
		Scene.Frames(9);
		GameCube[] cubes = new GameCube[3];
		for (int x = 0; x < 3; x++)
		{
			cubes[x] = engine.GetCubeScriptWithTarget(x, 9);
			cubes[x].SetCubeType(x == 1 ? 2 : 1);
			engine.NotifyCubeBirth(cubes[x].gameObject, x == 1 ? 2 : 1, x, 9);
		}

		Scene.Frames(100);
		Assert.Contains("banner NoMatch1", Output.ToString());
		Assert.NotEqual(cubes, new[] { engine.GetCubeScriptWithTarget(0, 9), engine.GetCubeScriptWithTarget(1, 9), engine.GetCubeScriptWithTarget(2, 9) });
		for (int x = 0; x < 3; x++)
			Assert.Equal((x, 9), (engine.GetCubeScriptWithTarget(x, 9).GameCoordinateX, engine.GetCubeScriptWithTarget(x, 9).GameCoordinateY));
	}

	static bool SameKind(GameEngine engine)
	{
		int kind = engine.GetCubeScriptWithTarget(0, 3).CubeType;
		return engine.GetCubeScriptWithTarget(0, 4).CubeType == kind && engine.GetCubeScriptWithTarget(0, 5).CubeType == kind;
	}

	// A tall stage's slide to its bottom rows is no idle time.
	[Fact]
	public void IdleHintBlinksThreeCubesUntilAPress()
	{
		GameEngine engine = StartStage(95, "moves 10, target 100000, kinds 1", Rows(12, "0 0 0 0 0 0 0 0 0"));
		Assert.Equal(0, MostBright(engine));
		Scene.Frames(100);

		engine.lastMatchTime = DateTime.Now.AddSeconds(-6);
		Assert.Equal(3, MostBright(engine));

		GameObject cube = engine.GetCubeScriptWithTarget(4, 4).gameObject;
		cube.SendMessage("OnPress", true);
		cube.SendMessage("OnPress", false);
		Assert.Equal(0, MostBright(engine));

		// A hint due while the cubes of a line go and fall waits for the next idle time.
		Scene.Drag(engine, 0, 0, 0, 1, 0, 2);
		engine.lastMatchTime = DateTime.Now.AddSeconds(-6);
		Scene.Frames(100);
		Assert.Equal(0, MostBright(engine));
	}

	// The most cubes shown bright in one frame, over 30 frames.
	static int MostBright(GameEngine engine)
	{
		int most = 0;
		for (int frame = 0; frame < 30; frame++)
		{
			Scene.Frames(1);
			int bright = 0;
			foreach (GameCube cube in engine.CubesWhere(cube => Sprite(cube).spriteName == "Cube1"))
				bright++;
			most = Math.Max(most, bright);
		}
		return most;
	}
}
