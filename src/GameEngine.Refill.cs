using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Refilling the board after cubes went, and collecting the diamonds that reach the bottom.
public partial class GameEngine : MonoBehaviour
{
	bool IsMovableCube(GameCube cube)
	{
		return (cube.IsPlainFruit || cube.CubeType == GameCube.CUBE_TYPE_DIAMOND_1) && cube.CoverLevel == 0 && !cube.Trapped;
	}

	// Movable cubes fall into the empty playable cells below them in their column (cubes pass over
	// no-cube cells; walls and fixed cubes stop a fall); each empty cell still open to the top waits
	// for a birth.
	public void CheckEmptyCubeAll()
	{
		StageManager stage = StageManager.GetInstance();
		for (int y = 0; y < colum; y++)
		{
			List<int> empties = new List<int>();
			for (int x = _currentWindowStartRow; x < row; x++)
			{
				GameCube cube = cubesScriptReflection[x, y];
				if (!stage.IsPlayableCell(x, y))
				{
					if (stage.BackgroundBlockWall(x, y))
						empties.Clear();
				}
				else if (cube == null)
				{
					empties.Add(x);
				}
				else if (!IsMovableCube(cube))
				{
					empties.Clear();
				}
				else if (empties.Count > 0)
				{
					_cubeData[x, y] = null;
					cubesScriptReflection[x, y] = null;
					_data[x, y] = 0;
					cube.SetGameCoordinate(empties[0], y);
					NotifyCubeBirth(cube.gameObject, cube.CubeType, empties[0], y);
					cube.StartMove(1.0f);
					empties.RemoveAt(0);
					empties.Add(x);
				}
			}
			foreach (int x in empties)
				birthQueue.Enqueue(y);
		}
	}

	// A new cube comes from above the column into the lowest of the empty cells open to the top.
	void birthOneCubeDo(int y)
	{
		StageManager stage = StageManager.GetInstance();
		int target = -1;
		for (int x = row - 1; x >= _currentWindowStartRow; x--)
		{
			if (stage.BackgroundBlockWall(x, y) || cubesScriptReflection[x, y] != null)
				break;
			if (stage.IsPlayableCell(x, y))
				target = x;
		}
		if (target < 0)
			return;
		int type = GenerateRandomType(target, y);
		if (stage.IsGatherDiamond() && _leftDiamondNum > 0 && _currentDiamondNum <= 0 && (y == _nextDiamondPos || !ColumnTakesBirths(_nextDiamondPos)))
		{
			type = GameCube.CUBE_TYPE_DIAMOND_1;
			_currentDiamondNum++;
			_leftDiamondNum--;
			_nextDiamondPos = UnityEngine.Random.Range(0, colum);
		}
		GameObject cube = GameObject.Instantiate(cubePrefab) as GameObject;
		cube.transform.parent = _gamePanel.transform;
		cube.transform.localPosition = GetCubePosition(row, y);
		GameCube gameCubeScript = cube.GetComponent(typeof(GameCube)) as GameCube;
		gameCubeScript.SetGameCoordinate(target, y);
		gameCubeScript.SetCubeType(type);
		NotifyCubeBirth(cube, type, target, y);
		allCubes.Add(cube);
		gameCubeScript.StartMove(1.0f);
	}

	// A column whose top is a wall, or that has no playable cell, never gets a birth: the diamond comes elsewhere.
	bool ColumnTakesBirths(int y)
	{
		StageManager stage = StageManager.GetInstance();
		for (int x = row - 1; x >= _currentWindowStartRow && !stage.BackgroundBlockWall(x, y); x--)
			if (stage.IsPlayableCell(x, y))
				return true;
		return false;
	}

	// Diamonds on the window's bottom row are collected: they leave the board and fly to the banner.
	bool CheckDisappearAll()
	{
		bool collected = false;
		for (int y = 0; y < colum; y++)
		{
			GameCube cube = cubesScriptReflection[_currentWindowStartRow, y];
			if (cube == null || cube.CubeType != GameCube.CUBE_TYPE_DIAMOND_1)
				continue;
			GameView.GetInstance().Score += cube.FruitScore;
			NotifyCubeDeath(cube);
			cube.StartGatherFly(GameTopBannerView.GetInstance().transform.position);
			_gatherBullets.Add(cube.gameObject);
			_currentDiamondNum--;
			collected = true;
		}
		if (collected)
		{
			_pendingCheckEmpty = true;
			_pendingCheckEmptyFrameIndex = 0;
			_pendingCheckIfCanSwitch = true;
			_pendingCheckFrameIndex = 0;
			// The last diamond wins a stage whose target was passed before.
			if (_gamePlaying && IsStageWon())
			{
				_pendingGameVictory = true;
				_pendingFrameCount = 0;
			}
		}
		return collected;
	}

	bool HaveGatherBulletFlying()
	{
		_gatherBullets.RemoveAll(bullet => bullet == null);
		return _gatherBullets.Count > 0;
	}

	// In a diamond stage a shadow pulses under the lowest diamond.
	void UpdateGameDiamondTipsShadow()
	{
		GameCube lowest = null;
		if (InState(2) && StageManager.GetInstance().IsGatherDiamond())
			foreach (GameCube cube in CubesWhere(cube => cube.CubeType == GameCube.CUBE_TYPE_DIAMOND_1))
				if (lowest == null || cube.GameCoordinateX < lowest.GameCoordinateX)
					lowest = cube;
		if (lowest == null)
		{
			_diamondTipsShadow.alpha = 0.0f;
			return;
		}
		_diamondTipsShadow.transform.localPosition = lowest.transform.localPosition;
		_diamondTipsShadow.alpha = 0.5f + 0.5f * (_powerTipsFrameIndex % DIMAOND_TIPS_FRAME_GAP_TOTAL) / DIMAOND_TIPS_FRAME_GAP_TOTAL;
	}
}
