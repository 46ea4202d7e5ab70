using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Whether a line can still be made, the idle hint, and the reshuffle when none can.
public partial class GameEngine : MonoBehaviour
{
	GameCube[] _hintCubes;
	bool _gameNewReinitFlaging;
	int _gameNewReinitFrameIndex;
	int reinitTryTimes;
	bool _gameReinitFlaging;
	int _gameReinitFrameIndex;
	int _gameReinitX;
	int _gameReinitY;

	// Three linkable cubes of one kind in a line in the window: a middle cube with two such neighbours.
	GameCube[] FindLine3()
	{
		for (int x = _currentWindowStartRow; x < row; x++)
		{
			for (int y = 0; y < colum; y++)
			{
				GameCube middle = cubesScriptReflection[x, y];
				if (middle == null || !IsLinkable(middle))
					continue;
				List<GameCube> line = new List<GameCube>();
				for (int dx = -1; dx <= 1; dx++)
				{
					if (x + dx < _currentWindowStartRow || x + dx >= row)
						continue;
					for (int dy = -1; dy <= 1; dy++)
					{
						GameCube cube = GetCubeScriptWithTarget(x + dx, y + dy);
						if (cube != null && cube != middle && IsLinkable(cube) && cube.CubeType == middle.CubeType)
							line.Add(cube);
					}
				}
				if (line.Count >= 2)
					return new GameCube[] { line[0], middle, line[1] };
			}
		}
		return null;
	}

	bool CheckIfCanSwitch()
	{
		return FindLine3() != null;
	}

	// Only on a settled board: cubes still falling would no longer make the line.
	void ShowHint3()
	{
		if (IsIdle())
			_hintCubes = FindLine3();
	}

	void ClearHint()
	{
		if (_hintCubes == null)
			return;
		foreach (GameCube cube in _hintCubes)
			if (cube != null)
				cube.SetCubeType(cube.CubeType);
		_hintCubes = null;
	}

	// The hint's cubes and the power sprites blink.
	void UpdateHighlightTiles()
	{
		bool bright = _powerTipsFrameIndex % 30 < 15;
		if (_hintCubes != null)
			foreach (GameCube cube in _hintCubes)
				if (cube != null)
					cube.SetCubeType(cube.CubeType, bright);
		foreach (GameCube cube in CubesWhere(cube => cube.PowerSprite != null))
			cube.PowerSprite.GetComponent<UISprite>().alpha = bright ? 1.0f : 0.5f;
	}

	// The first 3 times in a stage the cubes swap cells; later their kinds are drawn again.
	void GameReinit()
	{
		if (_gameNewReinitFlaging || _gameReinitFlaging)
			return;
		if (reinitTryTimes < 3)
		{
			_gameNewReinitFlaging = true;
			_gameNewReinitFrameIndex = 0;
		}
		else
		{
			_gameReinitFlaging = true;
			_gameReinitFrameIndex = 0;
			_gameReinitX = row - 1;
			_gameReinitY = 0;
		}
	}

	// Once the swapped cubes have flown, the board's arrays follow the cubes' cells.
	IEnumerator WaitForCheckNewReinit()
	{
		while (HaveMovingCubes())
			yield return null;
		Array.Clear(_cubeData, 0, _cubeData.Length);
		Array.Clear(cubesScriptReflection, 0, cubesScriptReflection.Length);
		Array.Clear(_data, 0, _data.Length);
		foreach (GameObject obj in allCubes)
		{
			GameCube cube = obj.GetComponent(typeof(GameCube)) as GameCube;
			NotifyCubeBirth(obj, cube.CubeType, cube.GameCoordinateX, cube.GameCoordinateY);
		}
		_gameNewReinitFlaging = false;
		_pendingCheckIfCanSwitch = true;
		_pendingCheckFrameIndex = 0;
	}

	IEnumerator WaitForCheckReinit()
	{
		_gameReinitFlaging = false;
		_pendingCheckIfCanSwitch = true;
		_pendingCheckFrameIndex = 0;
		yield break;
	}
}
