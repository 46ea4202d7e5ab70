/*
 * Checks how a cube chooses its image, how a stage file becomes a board, how a tall board slides
 * into its window, and the frame rate the engine reports. Each test builds a stage with
 * Scene.Build, runs frames, and then reads cube kinds, sprite names, depths, transforms and
 * printed text. In GetCubeScriptWithTarget(x, y), x picks the row and y the column.
 */
using UnityEngine;
using Xunit;

// The tile image, the board build, the view window and the frame rate.
public class BoardTests : GameTest
{
	[Fact]
	public void TileImageFollowsKindSelectionAndPower()
	{
		GameEngine engine = Scene.Build(1);
		GameCube cube = ((GameObject)Object.Instantiate(engine.cubePrefab)).GetComponent<GameCube>();
		UISprite sprite = Sprite(cube);

		// An unselected kind 3 shows its Off image at normal depth and 80 wide. Passing true
		// selects it, which drops the Off suffix and raises the depth to the select depth.
		cube.SetCubeType(3);
		Assert.Equal(("Cube3Off", GameCube.CUBE_NORMAL_DEPTH, 80.0f), (sprite.spriteName, sprite.depth, sprite.transform.localScale.x));
		cube.SetCubeType(3, true);
		Assert.Equal(("Cube3", GameCube.CUBE_SELECT_DEPTH), (sprite.spriteName, sprite.depth));

		// A power-up wins over the kind and returns before the scale is reset.
		sprite.transform.localScale = new Vector3(1, 1, 1);
		cube.ChangeToPowerCube(3);
		Assert.Equal(("CubePowerBomb3", 1.0f), (sprite.spriteName, sprite.transform.localScale.x));

		// The first cell of a panel is drawn at double size, moved half a tile up and right.
		GameCube panel = ((GameObject)Object.Instantiate(engine.cubePrefab)).GetComponent<GameCube>();
		Sprite(panel).transform.localPosition = new Vector3(0, 0, 0);
		panel.SetCubeType(GameCube.CUBE_TYPE_PANEL_PAN_1);
		Assert.Equal(("CubePanBase", 160.0f, 40.0f, 40.0f), (Sprite(panel).spriteName, Sprite(panel).transform.localScale.x,
			Sprite(panel).transform.localPosition.x, Sprite(panel).transform.localPosition.y));

		// An unknown kind loses its sprite.
		panel.SetCubeType(999);
		Assert.Null(panel.transform.Find("Background").GetComponent<UISprite>());
	}

	[Fact]
	public void PowerCubeShowsPowerImageEvenSelected()
	{
		GameEngine engine = Scene.Build(1);
		GameCube cube = ((GameObject)Object.Instantiate(engine.cubePrefab)).GetComponent<GameCube>();
		cube.SetCubeType(4);
		// The power is set without its image, so selecting still shows the plain Cube4. Only after
		// ShowPowerSprite does a selected power cube get the Power image and the power depth.
		cube.ChangeToPowerCubeWithoutPowerSprite();
		cube.SetCubeType(4, true);
		Assert.Equal("Cube4", Sprite(cube).spriteName);
		cube.ShowPowerSprite();
		cube.SetCubeType(4, true);
		Assert.Equal(("Cube4Power", GameCube.CUBE_POWER_DEPTH), (Sprite(cube).spriteName, Sprite(cube).depth));
	}

	[Fact]
	public void Stage20BuildsEachBlockWhereTheFileHasIt()
	{
		MarkTrained(20);
		GameEngine engine = Scene.Build(20);
		Scene.Frames(20);

		// Rows 1 to 3 are checked cell by cell against the kinds the stage file puts there. Row 1
		// lists only eight kinds, so its column 8 is not checked.
		Assert.True(engine.InState(2));
		int[] row1 = { GameCube.CUBE_TYPE_OBJ_CLOUD_WALL_1, GameCube.CUBE_TYPE_OBJ_CLOUD_WALL_2, GameCube.CUBE_TYPE_OBJ_CLOUD_WALL_3, 8, 9, 10, 11, 12 };
		int[] row3 = { GameCube.CUBE_TYPE_BOMB_1, GameCube.CUBE_TYPE_BOMB_2, GameCube.CUBE_TYPE_BUG, GameCube.CUBE_TYPE_ENEMY_1, GameCube.CUBE_TYPE_ENEMY_2, GameCube.CUBE_TYPE_ENEMY_3, GameCube.CUBE_TYPE_DIAMOND_1, GameCube.CUBE_TYPE_PANEL_PAN_2, GameCube.CUBE_TYPE_PANEL_PAN_4 };
		int[] row2 = { GameCube.CUBE_TYPE_OBJ_FLOWER_1, GameCube.CUBE_TYPE_OBJ_FLOWER_1, GameCube.CUBE_TYPE_OBJ_FLOWER_1, GameCube.CUBE_TYPE_OBJ_HONEY_POT_1,
			GameCube.CUBE_TYPE_OBJ_HONEY_POT_2, GameCube.CUBE_TYPE_OBJ_HONEY_POT_3, GameCube.CUBE_TYPE_OBJ_PUMPKIN_2, GameCube.CUBE_TYPE_PANEL_PAN_1, GameCube.CUBE_TYPE_PANEL_PAN_3 };
		for (int y = 0; y < row1.Length; y++)
			Assert.Equal(row1[y], engine.GetCubeScriptWithTarget(1, y).CubeType);
		for (int y = 0; y < 9; y++)
		{
			Assert.Equal(row2[y], engine.GetCubeScriptWithTarget(2, y).CubeType);
			Assert.Equal(row3[y], engine.GetCubeScriptWithTarget(3, y).CubeType);
		}
		// Besides the kinds, the same file also gives these: the flower's own kind, the link from
		// panel cell (3,8) back to its first cell (2,7), bomb counters of 5 and 9, a diamond count
		// of 1, and a trapped cube with its type and credit.
		Assert.Equal(4, engine.GetCubeScriptWithTarget(2, 1).FlowerCubeType);
		Assert.Same(engine.GetCubeScriptWithTarget(2, 7), engine.GetCubeScriptWithTarget(3, 8).PanBaseCube);
		Assert.Equal("5", engine.GetCubeScriptWithTarget(3, 0).transform.Find("BombCounter").GetComponent<UILabel>().text);
		Assert.Equal("9", engine.GetCubeScriptWithTarget(3, 1).transform.Find("BombCounter").GetComponent<UILabel>().text);
		Assert.Equal(1, engine.CurrentDiamondNum);
		GameCube trapped = engine.GetCubeScriptWithTarget(0, 7);
		Assert.Equal((true, 1, 5), (trapped.Trapped, trapped.TrappedType, trapped.TargetTrappedCredit));

		// Chains 1 to 3, musks 1 to 3, the double musk (2 levels), honey and spread ice (1 level).
		int[] covers = { 1, 2, 3, 1, 2, 3, 2, 1, 1 };
		for (int y = 0; y < 9; y++)
			Assert.Equal(covers[y], engine.GetCubeScriptWithTarget(4, y).CoverLevel);
		Assert.Equal("Chain3", engine.GetCubeScriptWithTarget(4, 2).transform.Find("Cover").GetComponent<UISprite>().spriteName);

		// No cube on the wall and no-cube cells; random fruits of the stage's kinds elsewhere.
		Assert.Null(engine.GetCubeScriptWithTarget(0, 5));
		Assert.Null(engine.GetCubeScriptWithTarget(0, 6));
		// Rows 5 to 8 are drawn at random, so only the kind range 1 to 5 is checked there.
		for (int x = 5; x < 9; x++)
			for (int y = 0; y < 9; y++)
				Assert.InRange(engine.GetCubeScriptWithTarget(x, y).CubeType, 1, 5);
		// Mud belongs to the background, so its level is read from StageManager rather than from a
		// cube.
		Assert.Equal(2, StageManager.GetInstance().GetMudLevel(0, 3));
		Assert.Contains("Moves 30, target 3000", Output.ToString());
	}

	[Fact]
	public void TallStageSlidesToItsBottomNineRows()
	{
		GameEngine engine = Scene.Build(2);
		// After 12 frames the panel stands at its starting offset. Two frames later the arrow
		// label shows the rows still hidden. After 200 more frames both are at rest, the engine
		// keeps nine rows, and of the twelve rows checked only rows 0 to 8 hold cubes.
		Scene.Frames(12);
		Transform panel = engine.transform.Find("GamePanel");
		UILabel arrowLabel = engine.transform.Find("PowerPanel").Find("BottomArrow").Find("Rows").GetComponent<UILabel>();
		Assert.Equal(-240.0f, panel.localPosition.y);
		Scene.Frames(2);
		Assert.Equal("2", arrowLabel.text);

		Scene.Frames(200);
		Assert.Equal(0.0f, panel.localPosition.y);
		Assert.Equal("", arrowLabel.text);
		Assert.Equal(9, engine.row);
		for (int x = 0; x < 12; x++)
			for (int y = 0; y < 9; y++)
				Assert.Equal(x < 9, engine.GetCubeScriptWithTarget(x, y) != null);
		Assert.Contains("Stage 2: reach 2000 points in 20 moves", Output.ToString());
	}

	[Fact]
	public void FrameRateCountsTheFramesOfHalfASecond()
	{
		GameEngine engine = Scene.Build(1);
		Scene.Frames(45);
		// After 45 frames the engine is expected to report 30 as the count taken over half a
		// second.
		Assert.Equal(30, engine.currentFrameRate);
	}
}
