/*
 * Plays whole stages to their end from stage files written by each test, and checks the lines that
 * mark losing, winning, splash-time bullets and the hit pattern of each power level. StartStage
 * writes the file with the top row first, so rows[8] becomes board row 0; it then builds the stage
 * and lets it settle. Moves are made with Scene.Drag. Results are read from Output, StageManager,
 * GameView and PlayerPrefs.
 */
using UnityEngine;
using Xunit;

// Losing, victory and splash time, and the powers.
public class EndTests : GameTest
{
	/// <summary>
	/// Nine zeros; with kinds 1, such rows give a board of kind-1 fruits.
	/// </summary>
	const string ROW = "0 0 0 0 0 0 0 0 0";

	[Fact]
	public void LastMoveBelowTargetLosesAfterTheRowsHop()
	{
		// One move and an unreachable target: the single link of three leaves the score of 200
		// that the failure line prints.
		GameEngine engine = StartStage(96, "moves 1, target 100000, kinds 1", Rows(9, ROW));
		Scene.Drag(engine, 0, 0, 0, 1, 0, 2);
		bool hopped = false;
		for (int frame = 0; frame < 300; frame++)
		{
			Scene.Frames(1);
			// With no move left a line links nothing.
			Scene.Drag(engine, 3, 0, 3, 1, 3, 2);
			// Row 8 is the top row. A cube there standing above its slot in any frame marks the
			// hop before the loss.
			hopped |= engine.GetCubeScriptWithTarget(8, 4).transform.localPosition.y > engine.GetCubePosition(8, 4).y;
		}
		Assert.True(hopped);
		// A drag is tried on each of the 300 frames, yet the loss is printed only once, and by the
		// end its out-of-moves window is closed.
		Assert.Equal(1, Count(Output.ToString(), "Out of moves"));
		Assert.Equal(0, StageManager.GetInstance().StageMoves);
		Assert.Equal(1, Count(Output.ToString(), "Stage 96 failed. Score 200"));
		Assert.False(MessageWindow.GetInstance().IsShowOutMovesWindow());
	}

	[Fact]
	public void TargetReachedWithMovesLeftEndsInSplashTimeThenVictory()
	{
		// With 14 moves and a target the first link passes, the 13 moves left each become a
		// bullet, counted by the se8 sound.
		GameEngine engine = StartStage(97, "moves 14, target 100, kinds 1", Rows(9, ROW));
		Scene.Drag(engine, 0, 0, 0, 1, 0, 2);
		// The second round of bullets finds the board refilled after the first round's powers.
		for (int frame = 0; frame < 3000 && Count(Output.ToString(), "play se8") <= 10; frame++)
			Scene.Frames(1);
		for (int x = 0; x < 9; x++)
			for (int y = 0; y < 9; y++)
				Assert.NotNull(engine.GetCubeScriptWithTarget(x, y));
		FramesUntil("clear!");
		Scene.Frames(100);

		string output = Output.ToString();
		Assert.Contains("play se9", output);
		Assert.Contains("banner SplashTime", output);
		Assert.Equal(13, Count(output, "play se8"));
		Assert.Equal(0, StageManager.GetInstance().StageMoves);
		Assert.True(GameView.GetInstance().Score > 200);
		Assert.Equal(1, Count(output, "Stage 97 clear! Score " + GameView.GetInstance().Score));
		Assert.Equal(GameView.GetInstance().Score, PlayerPrefs.GetInt("BestScore97"));
	}

	// A second move made as soon as the board settles: a winning last move wins; once the stage is
	// won (here with nothing to refill under the cloud walls) it is refused and its move is a bullet.
	[Theory]
	[InlineData(400, ROW, 0)]
	[InlineData(200, "1085 1085 1085 0 0 0 0 0 0", 1)]
	public void SecondMoveAsSoonAsTheBoardSettles(int target, string top, int bullets)
	{
		// Target 400 needs both links of 200, so the second move wins with no move left and no
		// bullet. With target 200 the first link wins, the second drag is refused, and its unspent
		// move becomes the one bullet.
		string[] rows = Rows(9, ROW);
		rows[0] = top;
		GameEngine engine = StartStage(97, "moves 2, target " + target + ", kinds 1", rows);
		Scene.Drag(engine, 0, 0, 0, 1, 0, 2);
		// The drag is retried on every frame while moves remain. It lands on the first frame the
		// board takes it, or is tried for 300 frames when it is refused.
		for (int frame = 0; frame < 300 && StageManager.GetInstance().StageMoves > 0; frame++)
		{
			Scene.Frames(1);
			Scene.Drag(engine, 0, 3, 0, 4, 0, 5);
		}
		FramesUntil("clear!");
		Assert.Equal(1, Count(Output.ToString(), "Stage 97 clear!"));
		Assert.DoesNotContain("failed.", Output.ToString());
		Assert.Equal(bullets, Count(Output.ToString(), "play se8"));
	}

	// Ten bullets for ten fruits: one that finds its fruit powered flies on to another.
	[Fact]
	public void EachSplashBulletPowersAFruitOfItsOwn()
	{
		// Only 13 cells are zero: four on board row 1 and all nine on row 0. The link takes three
		// of them, and 11 moves minus the one spent leave 10 bullets.
		string[] rows = Rows(9, "1001 1001 1001 1001 1001 1001 1001 1001 1001");
		rows[7] = "0 0 0 0 1001 1001 1001 1001 1001";
		rows[8] = ROW;
		GameEngine engine = StartStage(97, "moves 11, target 100, kinds 1", rows);
		Scene.Drag(engine, 0, 0, 0, 1, 0, 2);
		int most = 0;
		for (int frame = 0; frame < 1000 && !Output.ToString().Contains("clear!"); frame++)
		{
			Scene.Frames(1);
			// The peak is kept because the number of powered cubes changes from frame to frame.
			most = System.Math.Max(most, engine.CubesWhere(cube => cube.HasPower).Count);
		}
		Assert.Equal(10, most);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	[InlineData(6)]
	public void EachPowerHitsItsOwnPattern(int level)
	{
		GameEngine engine = StartStage(98, "moves 5, target 100000, kinds 1", Rows(9, ROW));
		// Each cell number is row times ten plus column, so 44, 0, 88 and 46 give (4,4), (0,0),
		// (8,8) and (4,6). Each is set to kind 2 and reported to the engine.
		foreach (int cell in new[] { 44, 0, 88, 46 })
		{
			GameCube other = engine.GetCubeScriptWithTarget(cell / 10, cell % 10);
			other.SetCubeType(2);
			engine.NotifyCubeBirth(other.gameObject, 2, cell / 10, cell % 10);
		}
		GameCube[,] before = new GameCube[9, 9];
		for (int x = 0; x < 9; x++)
			for (int y = 0; y < 9; y++)
				before[x, y] = engine.GetCubeScriptWithTarget(x, y);

		GameCube power = before[4, 4];
		power.ChangeToPowerCube(level);
		power.DestroyMe(0, true);
		// The powered centre is destroyed directly, with no link. Only levels 5 and 6 raise the
		// animation flag at once.
		Assert.Equal(level >= 5, engine.PowerAnimingFlag);
		Scene.Frames(3);

		for (int x = 0; x < 9; x++)
		{
			for (int y = 0; y < 9; y++)
			{
				int dx = System.Math.Abs(x - 4), dy = System.Math.Abs(y - 4);
				// Level 1 takes row 4, level 2 column 4, level 3 the 3 by 3 block, level 4 the 5
				// by 5 block, level 5 the four kind-2 cubes and level 6 the whole board. A cell
				// counts as hit when its old cube now compares equal to null.
				bool[] hit = { x == 4, y == 4, dx <= 1 && dy <= 1, dx <= 2 && dy <= 2, before[x, y].CubeType == 2, true };
				Assert.Equal(hit[level - 1], before[x, y] == null);
			}
		}
		if (level >= 5)
		{
			Assert.NotNull(engine.transform.Find("GamePanel").Find("SuperPower"));
			Assert.True(engine.PowerAnimingFlag);
			Scene.Frames(60);
			Assert.Null(engine.transform.Find("GamePanel").Find("SuperPower"));
			Assert.False(engine.PowerAnimingFlag);
		}
	}

	[Fact]
	public void PowerThroughOneCellOfAPanTakesTheWholePan()
	{
		MarkTrained(20);
		GameEngine engine = Scene.Build(20);
		Scene.Frames(40);
		// The pan's four cells, in two rows by two columns.
		GameCube[] pan = { engine.GetCubeScriptWithTarget(2, 7), engine.GetCubeScriptWithTarget(3, 7), engine.GetCubeScriptWithTarget(2, 8), engine.GetCubeScriptWithTarget(3, 8) };
		for (int y = 6; y <= 8; y++)
		{
			GameCube fruit = engine.GetCubeScriptWithTarget(5, y);
			fruit.SetCubeType(1);
			engine.NotifyCubeBirth(fruit.gameObject, 1, 5, y);
		}
		// A level 2 power on column 7 reaches the pan only at (2,7) and (3,7), yet all four parts
		// are expected to go, and a plain fruit later fills (2,7).
		engine.GetCubeScriptWithTarget(5, 7).ChangeToPowerCube(2);
		Scene.Drag(engine, 5, 6, 5, 7, 5, 8);
		Scene.Frames(400);

		foreach (GameCube part in pan)
			Assert.True(part == null);
		Assert.True(engine.GetCubeScriptWithTarget(2, 7).IsPlainFruit);
	}
}
