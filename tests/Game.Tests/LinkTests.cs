/*
 * Plays single links on small stage files and checks what they do to the board: score and moves,
 * the refill, chains and mud under the linked cells, falls past walls and no-cube cells, and
 * diamonds brought to row 0. Rows are written top first, so rows[8] becomes board row 0; x counts
 * rows from the bottom and y picks the column. Moves are made either with raw OnPress and
 * OnDragOver messages or through Scene.Drag, followed by enough frames to settle the board.
 */
using UnityEngine;
using Xunit;

// The link move (refill, covers, mud) and diamonds, with a diamond stage's victory.
public class LinkTests : GameTest
{
	/// <summary>
	/// One kind and an unreachable target, so any three neighbouring cells link and no test reaches
	/// the end of its stage.
	/// </summary>
	const string ONE_KIND = "moves 10, target 100000, kinds 1";
	const string ROW = "0 0 0 0 0 0 0 0 0";

	[Fact]
	public void LinkOfThreeGoesScoresAndRefills()
	{
		GameEngine engine = StartStage(90, ONE_KIND, Rows(9, ROW));
		GameObject first = engine.GetCubeScriptWithTarget(0, 0).gameObject;
		// Pressing (0,0) and passing over (0,1) and (0,2) builds a line along row 0. The last cube
		// turns bright and the bubble shows 3.
		first.SendMessage("OnPress", true);
		engine.GetCubeScriptWithTarget(0, 1).gameObject.SendMessage("OnDragOver", first);
		engine.GetCubeScriptWithTarget(0, 2).gameObject.SendMessage("OnDragOver", first);
		UISprite bubble = engine.transform.Find("PowerPanel").Find("FruitNumDragged").GetComponent<UISprite>();
		Assert.Equal("Cube1", Sprite(engine.GetCubeScriptWithTarget(0, 2)).spriteName);
		Assert.Equal(("3", 160.0f, 40.0f), (bubble.transform.Find("Num").GetComponent<UILabel>().text, bubble.transform.position.x, bubble.transform.position.y));
		// Releasing commits the link and spends one of the 10 moves at once, before any frame
		// runs.
		first.SendMessage("OnPress", false);
		Assert.Equal(9, StageManager.GetInstance().StageMoves);

		// One cube every 3 frames, the score of each rising with the count.
		Scene.Frames(1);
		Assert.Equal(60, GameView.GetInstance().Score);
		Scene.Frames(6);
		Assert.Equal(200, GameView.GetInstance().Score);
		Assert.Null(engine.GetCubeScriptWithTarget(0, 0));

		// After 80 more frames the three cells are full again, the bubble has faded out and no
		// cube is moving.
		Scene.Frames(80);
		for (int y = 0; y < 3; y++)
			Assert.NotNull(engine.GetCubeScriptWithTarget(0, y));
		Assert.Equal(0.0f, bubble.alpha);
		Assert.False(engine.HaveMovingCubes());
	}

	[Fact]
	public void ShortOrMixedLineChangesNothing()
	{
		GameEngine engine = StartStage(90, ONE_KIND, Rows(9, ROW));
		GameCube other = engine.GetCubeScriptWithTarget(0, 1);
		other.SetCubeType(2);
		engine.NotifyCubeBirth(other.gameObject, 2, 0, 1);
		// Setting (0,1) to kind 2 breaks the row 0 line into mixed kinds.
		GameCube[] before = { engine.GetCubeScriptWithTarget(0, 0), other, engine.GetCubeScriptWithTarget(0, 2), engine.GetCubeScriptWithTarget(1, 0) };

		// Three lines are refused: the first has only two cubes, the second mixes kinds, and the
		// third skips from (0,0) to (0,2), which are not neighbours.
		Scene.Drag(engine, 0, 0, 1, 0);
		Scene.Drag(engine, 0, 0, 0, 1, 0, 2);
		Scene.Drag(engine, 0, 0, 0, 2, 1, 0);
		Scene.Frames(60);

		Assert.Equal(before, new[] { engine.GetCubeScriptWithTarget(0, 0), engine.GetCubeScriptWithTarget(0, 1), engine.GetCubeScriptWithTarget(0, 2), engine.GetCubeScriptWithTarget(1, 0) });
		// The cube at (1,0), passed over in the first and third lines, is back to its Off image,
		// and no move or point was spent.
		Assert.Equal("Cube1Off", Sprite(before[3]).spriteName);
		Assert.Equal((10, 0), (StageManager.GetInstance().StageMoves, GameView.GetInstance().Score));
	}

	[Fact]
	public void DraggingBackTakesTheLastCubeOut()
	{
		GameEngine engine = StartStage(90, ONE_KIND, Rows(9, ROW));
		GameObject first = engine.GetCubeScriptWithTarget(0, 0).gameObject;
		first.SendMessage("OnPress", true);
		// Going back over (0,1) drops (0,2) from the line, leaving two cubes, too few to link, so
		// the release spends nothing.
		foreach (int y in new[] { 1, 2, 1 })
			engine.GetCubeScriptWithTarget(0, y).gameObject.SendMessage("OnDragOver", first);
		first.SendMessage("OnPress", false);
		Scene.Frames(60);
		Assert.Equal("Cube1Off", Sprite(engine.GetCubeScriptWithTarget(0, 2)).spriteName);
		Assert.Equal(10, StageManager.GetInstance().StageMoves);
	}

	[Fact]
	public void ChainedCubeLosesALevelAndMudDropsOnce()
	{
		string[] rows = Rows(9, ROW);
		// Board row 0 gets mud of level 2 under (0,0) and a chain of level 2 on (0,1).
		rows[8] = StageManager.BACKGROUND_MUD_2 + " " + StageManager.BACKGROUND_BLOCK_CHAIN_2 + " 0 0 0 0 0 0 0";
		GameEngine engine = StartStage(91, ONE_KIND, rows);
		GameCube chained = engine.GetCubeScriptWithTarget(0, 1);
		Scene.Drag(engine, 0, 0, 0, 1, 0, 2);
		Scene.Frames(90);

		// The chained cube stays in place and loses one level. Only the two free cubes score, 60
		// and 80, and the mud under (0,0) drops from 2 to 1, as its frame sprite shows.
		Assert.Same(chained, engine.GetCubeScriptWithTarget(0, 1));
		Assert.Equal(1, chained.CoverLevel);
		Assert.Equal(60 + 80, GameView.GetInstance().Score);
		Assert.Equal(1, StageManager.GetInstance().GetMudLevel(0, 0));
		Assert.Equal("FrameMud1", FrameSprite(engine, 0, 0));

		// The last level drops away; the cube then goes like any other.
		Scene.Drag(engine, 1, 0, 0, 1, 0, 2);
		// Within five frames the chain reaches level 0 while the cube keeps its image. After 90
		// more frames its Cover child is gone, and the same cube still stands in (0,1).
		Scene.Frames(5);
		Assert.True(Sprite(chained) != null && chained.CoverLevel == 0);
		Scene.Frames(90);
		Assert.Null(chained.transform.Find("Cover"));
		Assert.Same(chained, engine.GetCubeScriptWithTarget(0, 1));
	}

	[Fact]
	public void FallsStopAtWallsAndPassNoCubeCells()
	{
		string[] rows = Rows(9, ROW);
		// rows[4] puts a wall at (4,0) and rows[7] a no-cube cell at (1,1).
		rows[4] = StageManager.BACKGROUND_BLOCK_WALL + " 0 0 0 0 0 0 0 0";
		rows[7] = "0 " + StageManager.BACKGROUND_BLOCK_BLANK_NO_CUBE + " 0 0 0 0 0 0 0";
		GameEngine engine = StartStage(92, ONE_KIND, rows);
		GameCube belowWall = engine.GetCubeScriptWithTarget(3, 0);
		GameCube aboveHole = engine.GetCubeScriptWithTarget(2, 1);
		Scene.Drag(engine, 0, 0, 0, 1, 0, 2);
		Scene.Frames(120);

		// Under the wall the cubes close up, and the cell they leave stays empty.
		Assert.Same(belowWall, engine.GetCubeScriptWithTarget(2, 0));
		Assert.Null(engine.GetCubeScriptWithTarget(3, 0));
		// In column 1 the cube from (2,1) falls through the no-cube cell to (0,1). The hole stays
		// empty, and rows 2 to 8 are full again.
		Assert.Same(aboveHole, engine.GetCubeScriptWithTarget(0, 1));
		Assert.Null(engine.GetCubeScriptWithTarget(1, 1));
		for (int x = 2; x < 9; x++)
			Assert.NotNull(engine.GetCubeScriptWithTarget(x, 1));
		// The moved cube also ends exactly on its new cell's position.
		Assert.Equal(engine.GetCubePosition(2, 0), belowWall.transform.localPosition);
	}

	[Fact]
	public void DiamondBroughtToTheBottomIsCollected()
	{
		GameEngine engine = StartStage(93, "moves 10, target 100000, kinds 1, mode 2, diamonds 1", Rows(9, ROW));
		// The diamond starts on row 8, the top row, and the tip shadow is shown on it.
		int column = DiamondColumn(engine);
		GameCube diamond = engine.GetCubeScriptWithTarget(8, column);
		Assert.Equal(1, engine.CurrentDiamondNum);
		UISprite shadow = engine.transform.Find("GamePanel").Find("DiamondTipsShadow").GetComponent<UISprite>();
		Assert.True(shadow.alpha > 0);
		Assert.Equal(diamond.transform.localPosition, shadow.transform.localPosition);

		int side = column == 0 ? 1 : column - 1;
		// Each link of the three bottom cells in the diamond's column drops it three rows: from 8
		// to 5, then from 5 to 2.
		Scene.Drag(engine, 0, column, 1, column, 2, column);
		Scene.Frames(120);
		Scene.Drag(engine, 0, column, 1, column, 2, column);
		Scene.Frames(120);
		Assert.Same(diamond, engine.GetCubeScriptWithTarget(2, column));
		// This line takes the two cells under the diamond plus a neighbour on row 0, so the
		// diamond falls to row 0 and is collected. The neighbour is column 1 when the diamond is
		// in column 0, and otherwise the column to its left.
		Scene.Drag(engine, 1, column, 0, column, 0, side);
		Scene.Frames(150);

		Assert.Equal(0, engine.CurrentDiamondNum);
		Assert.True(diamond == null);
		Assert.NotSame(diamond, engine.GetCubeScriptWithTarget(0, column));
		// Three links score 200 each; the 10 beyond them comes with the collection.
		Assert.Equal(3 * 200 + 10, GameView.GetInstance().Score);
	}

	// A diamond made above a tall stage's window comes again from the top; a top row of cloud walls holds
	// none; with walls on top of all columns but one, it comes down that column.
	[Theory]
	[InlineData(12, ROW, 1)]
	[InlineData(9, "1085 1085 1085 1085 1085 1085 1085 1085 1085", 0)]
	[InlineData(9, "1000 1000 1000 1000 0 1000 1000 1000 1000", 1)]
	public void DiamondCountIsTheDiamondsOnTheBoard(int height, string top, int diamonds)
	{
		string[] rows = Rows(height, ROW);
		rows[0] = top;
		GameEngine engine = StartStage(92, "moves 10, target 100000, kinds 1, mode 2, diamonds 1", rows);
		Scene.Frames(200);
		// The nine-cell drag links all of board row 0, so every column refills from the top.
		Scene.Drag(engine, 0, 0, 0, 1, 0, 2, 0, 3, 0, 4, 0, 5, 0, 6, 0, 7, 0, 8);
		Scene.Frames(200);
		Assert.Equal(diamonds, engine.CurrentDiamondNum);
		Assert.Equal(diamonds, engine.CubesWhere(cube => cube.CubeType == GameCube.CUBE_TYPE_DIAMOND_1).Count);
	}

	[Fact]
	public void DiamondStageIsWonOnlyOnceItsDiamondIsCollected()
	{
		// A target of 10 is passed by the first link, yet no win sound plays while the diamond is
		// still on the board.
		GameEngine engine = StartStage(94, "moves 30, target 10, kinds 1, mode 2, diamonds 1", Rows(9, ROW));
		int column = DiamondColumn(engine);
		int side = column == 0 ? 1 : column - 1;
		Scene.Drag(engine, 0, column, 1, column, 2, column);
		Scene.Frames(120);
		Scene.Drag(engine, 0, column, 1, column, 2, column);
		Scene.Frames(120);
		Assert.DoesNotContain("play se9", Output.ToString());

		Scene.Drag(engine, 1, column, 0, column, 0, side);
		// The win comes once, after the third line collects the diamond.
		FramesUntil("clear!");
		Scene.Frames(100);
		Assert.Equal(0, engine.CurrentDiamondNum);
		Assert.Equal(1, Count(Output.ToString(), "play se9"));
		Assert.Equal(1, Count(Output.ToString(), "Stage 94 clear!"));
	}

	// The last move brings a diamond down: it is collected before the loss, and wins if it was the last
	// one; a key on another stage wins if its score reaches the target.
	[Theory]
	[InlineData("target 10, mode 2, diamonds 1", "clear!", "failed.")]
	[InlineData("target 10, mode 2, diamonds 2", "failed.", "clear!")]
	[InlineData("target 210", "clear!", "failed.")]
	public void LastMoveBringingADiamondDownEndsTheStageOnce(string header, string result, string other)
	{
		string[] rows = Rows(9, ROW);
		// rows[7] is board row 1. The link of (0,3), (0,4) and (0,5) drops the piece in its column
		// 4 to row 0.
		rows[7] = "0 0 0 0 1153 0 0 0 0";
		GameEngine engine = StartStage(96, "moves 1, kinds 1, " + header, rows);
		Scene.Drag(engine, 0, 3, 0, 4, 0, 5);
		Scene.Frames(1500);
		// With one diamond the drop wins; with two, one remains and the last move loses. Without
		// diamond mode, a link of three alone scores 200, below the target of 210, so the win
		// needs the collection's points too.
		Assert.Equal(1, Count(Output.ToString(), result));
		Assert.DoesNotContain(other, Output.ToString());
	}

	[Fact]
	public void PowerPassesOverADiamond()
	{
		GameEngine engine = StartStage(95, "moves 10, target 100000, kinds 1, mode 2, diamonds 2", Rows(9, ROW));
		GameCube diamond = engine.GetCubeScriptWithTarget(8, DiamondColumn(engine));
		// Level 6 takes the board yet leaves the diamond: 15 frames in, it still exists, and once
		// settled the count matches the diamonds left on the board.
		engine.GetCubeScriptWithTarget(0, 0).ChangeToPowerCube(6);
		Scene.Drag(engine, 0, 0, 0, 1, 1, 0);
		Scene.Frames(15);
		Assert.True(diamond != null);
		Scene.Frames(300);
		Assert.Equal(engine.CurrentDiamondNum, engine.CubesWhere(cube => cube.CubeType == GameCube.CUBE_TYPE_DIAMOND_1).Count);
	}

	/// <summary>
	/// Scans the top row, board row 8, from column 0 until it meets a diamond.
	/// </summary>
	static int DiamondColumn(GameEngine engine)
	{
		int column = 0;
		while (engine.GetCubeScriptWithTarget(8, column).CubeType != GameCube.CUBE_TYPE_DIAMOND_1)
			column++;
		return column;
	}

	/// <summary>
	/// Returns the sprite name of the GamePanel child named Frame that stands on the cell's
	/// position, or null when there is none. The mud level shows there.
	/// </summary>
	static string FrameSprite(GameEngine engine, int x, int y)
	{
		Transform panel = engine.transform.Find("GamePanel");
		for (int i = 0; i < panel.childCount; i++)
			if (panel.GetChild(i).gameObject.name == "Frame" && panel.GetChild(i).localPosition.Equals(engine.GetCubePosition(x, y)))
				return panel.GetChild(i).GetComponent<UISprite>().spriteName;
		return null;
	}
}
