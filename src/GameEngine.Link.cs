using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// The player's move: a line of three or more touching fruits of one kind (8-way), dragged and let go.
public partial class GameEngine : MonoBehaviour
{
	List<GameCube> _linkCubes = new List<GameCube>();
	bool _linking;

	bool IsLinkable(GameCube cube)
	{
		return cube.IsPlainFruit && !cube.Trapped;
	}

	// The last move was checked (moves left, stage not won), and nothing runs that changes the board.
	bool IsIdle()
	{
		return InState(2) && _gamePlaying && !_pendingCheckFruitsMoveFlag && !_pendingGameVictory && !_viewWindowSlipping && !destroyingCubesFlag && !_pendingCheckEmpty
			&& birthQueue.Count == 0 && !_gameReinitFlaging && !_gameNewReinitFlaging && !HaveMovingCubes();
	}

	public void OnCubePress(GameCube cube, bool isPressed)
	{
		if (isPressed)
		{
			ClearHint();
			if (!IsIdle() || !IsLinkable(cube))
				return;
			_linking = true;
			_linkCubes.Clear();
			AddToLine(cube);
		}
		else if (_linking)
		{
			_linking = false;
			ReleaseLine();
		}
	}

	// A touching fruit of the line's kind joins it; the one before the last takes the last back.
	public void OnCubeDragOver(GameCube cube)
	{
		if (!_linking)
			return;
		int count = _linkCubes.Count;
		if (count >= 2 && cube == _linkCubes[count - 2])
		{
			GameCube last = _linkCubes[count - 1];
			_linkCubes.RemoveAt(count - 1);
			last.SetCubeType(last.CubeType);
			ShowFruitNumDragged(0.0f, 0.0f);
			return;
		}
		GameCube end = _linkCubes[count - 1];
		if (_linkCubes.Contains(cube) || !IsLinkable(cube) || cube.CubeType != end.CubeType
			|| Math.Abs(cube.GameCoordinateX - end.GameCoordinateX) > 1 || Math.Abs(cube.GameCoordinateY - end.GameCoordinateY) > 1)
			return;
		AddToLine(cube);
	}

	void AddToLine(GameCube cube)
	{
		_linkCubes.Add(cube);
		cube.SetCubeType(cube.CubeType, true);
		ShowFruitNumDragged(0.0f, 0.0f);
	}

	// Three or more go to the stacks that Update destroys one every 3 frames; fewer go back.
	void ReleaseLine()
	{
		if (_linkCubes.Count < 3)
		{
			foreach (GameCube cube in _linkCubes)
				cube.SetCubeType(cube.CubeType);
			_linkCubes.Clear();
			_fruitNumDraggedBgSprite.alpha = 0.0f;
			return;
		}
		foreach (GameCube cube in _linkCubes)
		{
			lineStack.Push(cube.GameCoordinateX);
			lineStack.Push(cube.GameCoordinateY);
			gameCubeStack.Push(cube);
		}
		StageManager.GetInstance().StageMoves--;
		GameTopBannerView.GetInstance().UpdateMoves();
		ResetBackgroundBlockFlags();
		destroyingCubeNum = 0;
		destroyingCubesFrameIndex = 0;
		destroyingCubesLastIndex = 0;
		destroyingCubesFlag = true;
	}

	// The bubble with the line's count, over the line's end, moved by (dx, dy).
	public void ShowFruitNumDragged(float dx, float dy)
	{
		GameCube end = _linkCubes[_linkCubes.Count - 1];
		// While the line goes its end is destroyed first; the bubble stays where it was.
		if (end == null)
			return;
		_fruitNumDraggedBgSprite.transform.position = end.transform.position + new Vector3(dx, dy + tileHeight / 2, 0);
		_fruitNumDraggedLabel.text = _linkCubes.Count.ToString();
		_fruitNumDraggedBgSprite.alpha = 1.0f;
	}

	// Started by Update after the last cube of a line went; its end runs once.
	IEnumerator DestroyingCubesStopCo()
	{
		if (!destroyingCubesFlag)
			yield break;
		destroyingCubesFlag = false;
		_fruitNumDraggedBgSprite.alpha = 0.0f;
		_linkCubes.Clear();
		UpdateGameFrameColors();
		_pendingCheckEmpty = true;
		_pendingCheckEmptyFrameIndex = 0;
		_pendingCheckIfCanSwitch = true;
		_pendingCheckFrameIndex = 0;
		if (IsStageWon())
		{
			_pendingGameVictory = true;
			_pendingFrameCount = 0;
		}
		else
		{
			_pendingCheckFruitsMoveFlag = true;
			_pendingCheckFruitsFrameIndex = 0;
		}
	}

	// The score reached the target and, in a diamond stage, no diamond is left to come or on the board.
	bool IsStageWon()
	{
		StageManager stage = StageManager.GetInstance();
		return GameView.GetInstance().Score >= stage.StageTargetScore
			&& (!stage.IsGatherDiamond() || (_leftDiamondNum <= 0 && _currentDiamondNum <= 0));
	}

	void ResetBackgroundBlockFlags()
	{
		StageManager.GetInstance().ResetBackgroundBlockFlags();
	}
}
