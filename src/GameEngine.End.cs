using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// What the engine waits on between moves, and the end of a stage: lose, victory and splash time.
public partial class GameEngine : MonoBehaviour
{
	bool AnyCube(Predicate<GameCube> test)
	{
		foreach (GameObject obj in allCubes)
			if (test(obj.GetComponent(typeof(GameCube)) as GameCube))
				return true;
		return false;
	}

	// The cubes on the board that pass the test.
	public List<GameCube> CubesWhere(Predicate<GameCube> test)
	{
		List<GameCube> cubes = new List<GameCube>();
		foreach (GameObject obj in allCubes)
		{
			GameCube cube = obj.GetComponent(typeof(GameCube)) as GameCube;
			if (test(cube))
				cubes.Add(cube);
		}
		return cubes;
	}

	public bool HaveMovingCubes()
	{
		return AnyCube(cube => cube.IsMoving);
	}

	bool HaveMuskMoving()
	{
		return AnyCube(cube => cube.IsMuskMoving);
	}

	// Cubes hit by a power, waiting the frames before they go.
	bool DestroyingCubes
	{
		get { return AnyCube(cube => cube.IsDestroyPending); }
	}

	public bool PowerAnimingFlag
	{
		get { return _superPowerFlag; }
	}

	bool HavePowerFruits()
	{
		return AnyCube(cube => cube.HasPower);
	}

	// Splash-time bullets still flying.
	bool HavePropsFlying()
	{
		for (int i = 0; i < _powerPanel.transform.childCount; i++)
			if (_powerPanel.transform.GetChild(i).GetComponent(typeof(SplashTimeBulletScript)) != null)
				return true;
		return false;
	}

	bool HavePowerSplashing()
	{
		return HavePropsFlying() || DestroyingCubes || _superPowerFlag;
	}

	bool HavePigs()
	{
		return AnyCube(cube => cube.CubeType == GameCube.CUBE_TYPE_BONUS_LEVEL_2_PIG);
	}

	void DestoryAllPigs()
	{
		foreach (GameCube pig in CubesWhere(cube => cube.CubeType == GameCube.CUBE_TYPE_BONUS_LEVEL_2_PIG))
			pig.DestroyMe(0, true);
	}

	// The board settled after a move with moves left.
	void CheckFruitsMoving()
	{
		lastMatchTime = DateTime.Now;
		if (IsTrainingStageUntrained())
		{
			_checkTraningPending = true;
			_checkTraningPendingFrameIndex = 0;
		}
	}

	void GameLosePending()
	{
		// A diamond or key the last move brought down is collected, and has landed, before the loss; Update asks again.
		if (CheckDisappearAll() || HaveGatherBulletFlying() || _pendingGameVictory)
			return;
		_gamePlaying = false;
		MessageWindow.GetInstance().ShowOutMovesWindow();
		_pendingGameLose = true;
		_pendingFrameCount = 0;
	}

	IEnumerator ShowSplashTimeCo()
	{
		ShowEffect(_powerPanel, "SplashTime");
		yield return new WaitForSeconds(1.0f);
		_splashTime = true;
		_splashTimeIndex = 0;
	}

	// The kind of a random linkable fruit on the board (0 if none) and a power level, 1 to 6.
	void GetARandomFruit(out int type, out int level)
	{
		List<GameCube> fruits = CubesWhere(IsLinkable);
		type = fruits.Count == 0 ? 0 : fruits[UnityEngine.Random.Range(0, fruits.Count)].CubeType;
		level = UnityEngine.Random.Range(1, 7);
	}

	// Every cube with a power goes, firing it.
	bool InvokeAllPowerCubes()
	{
		List<GameCube> powered = CubesWhere(cube => cube.HasPower);
		foreach (GameCube cube in powered)
			cube.DestroyMe(0, true);
		if (powered.Count > 0)
		{
			_pendingCheckEmpty = true;
			_pendingCheckEmptyFrameIndex = 0;
		}
		return powered.Count > 0;
	}

	// The effect of a super power; Update waits until it is gone.
	public void ShowSuperPower()
	{
		ShowEffect(_gamePanel, "SuperPower").name = "SuperPower";
		_superPowerFlag = true;
		_superPowerFrameIndex = 0;
	}

	GameObject ShowEffect(GameObject panel, string spriteName)
	{
		GameObject effect = GameObject.Instantiate(victorySpritePrefab) as GameObject;
		effect.transform.parent = panel.transform;
		effect.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
		effect.transform.localPosition = new Vector3(320.0f - panel.transform.localPosition.x, 420.0f - panel.transform.localPosition.y, -10);
		SpriteUpInDownOut1 spriteScript = effect.GetComponent(typeof(SpriteUpInDownOut1)) as SpriteUpInDownOut1;
		spriteScript.SpriteName = spriteName;
		spriteScript.Depth = 34;
		spriteScript.InYOffsetPos = 80;
		spriteScript.LastTime = 0.8f;
		return effect;
	}
}
