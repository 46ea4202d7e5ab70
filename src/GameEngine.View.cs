using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// The view window over the board, and what is drawn under and over the cubes.
public partial class GameEngine : MonoBehaviour
{
	// Play starts: the window shows the stage's top 9 rows and slides down to the bottom 9.
	void GamePostInit()
	{
		_gamePlaying = true;
		lastMatchTime = DateTime.Now;
		_currentWindowStartRow = 0;
		SetViewWindowByY(-(row - 9) * tileHeight);
		viewWindowSpeed = VIEW_WINDOW_MOVE_INIT_SPEED;
		_viewWindowSlipping = true;
		if (IsTrainingStageUntrained())
		{
			_checkTraningPending = true;
			_checkTraningPendingFrameIndex = 0;
		}
	}

	void SetViewWindowByY(float y)
	{
		Vector3 position = _gamePanel.transform.localPosition;
		_gamePanel.transform.localPosition = new Vector3(position.x, y, position.z);
	}

	// The arrow shows while rows lie below the view; its label counts them.
	void ShowBottomArrow(int rowsBelow)
	{
		_bottomArrowRows = rowsBelow;
		_bottomArrowSprite.alpha = rowsBelow > 0 ? 1.0f : 0.0f;
	}

	void UpdateBottomArrowLabel()
	{
		_bottomArrowLabel.text = _bottomArrowRows > 0 ? _bottomArrowRows.ToString() : "";
	}

	// The cubes on the rows above the window go, without score.
	void DestoryCubesAboveRow()
	{
		for (int x = row; x < cubesScriptReflection.GetLength(0); x++)
		{
			for (int y = 0; y < colum; y++)
			{
				GameCube cube = cubesScriptReflection[x, y];
				if (cube != null)
				{
					// A diamond above the window comes again from the top.
					if (cube.CubeType == GameCube.CUBE_TYPE_DIAMOND_1)
					{
						_currentDiamondNum--;
						_leftDiamondNum++;
					}
					NotifyCubeDeath(cube);
					Destroy(cube.gameObject);
				}
			}
		}
	}

	void CheckPowerFruitFlyAgain(int powerRow)
	{
		for (int y = 0; y < colum; y++)
		{
			GameCube cube = GetCubeScriptWithTarget(powerRow, y);
			if (cube != null && cube.HasPower)
				cube.StartMove(1.0f);
		}
	}

	// A frame under each playable cell: "Frame", or "FrameMud1" to "FrameMud4" on mud.
	void UpdateGameFrameColors()
	{
		StageManager stage = StageManager.GetInstance();
		if (_frameSprites == null)
			_frameSprites = new UISprite[row, colum];
		for (int x = 0; x < row; x++)
		{
			for (int y = 0; y < colum; y++)
			{
				if (!stage.IsPlayableCell(x, y))
					continue;
				if (_frameSprites[x, y] == null)
				{
					_frameSprites[x, y] = NewSprite(_gamePanel, "Frame", "Frame", 1);
					_frameSprites[x, y].transform.localPosition = GetCubePosition(x, y);
				}
				int mud = stage.GetMudLevel(x, y);
				_frameSprites[x, y].spriteName = mud > 0 ? "FrameMud" + mud : "Frame";
			}
		}
	}

	void UpdateAllCubesPowerTips()
	{
		foreach (GameCube cube in CubesWhere(cube => cube.IsPowerCube))
			cube.ShowPowerSprite();
	}
}
