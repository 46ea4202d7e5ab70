using UnityEngine;

// Destroying a cube, and the powers that fire when a cube with one goes.
public partial class GameCube : MonoBehaviour
{
	const int SE_DESTROY = 2;

	// After delayFrames frames (0: now). A covered cube only loses a cover level and stays; any other
	// cube scores, lowers the mud under it, leaves the board and fires its power.
	public void DestroyMe(int delayFrames, bool withScore)
	{
		if (delayFrames > 0)
		{
			if (_destroyDelayFrames == 0)
			{
				_destroyDelayFrames = delayFrames;
				_destroyWithScore = withScore;
			}
			return;
		}
		_destroyDelayFrames = 0;
		if (_coverLevel > 0)
		{
			LoseCoverLevel();
			return;
		}
		GameEngine engine = GameEngine.GetInstance();
		if (withScore)
			GameView.GetInstance().Score += FruitScore;
		if (!engine.DestroyCubeCurrentFrameFlag)
		{
			MusicManager.GetInstance().PlaySE(SE_DESTROY, 100, 1);
			engine.DestroyCubeCurrentFrameFlag = true;
		}
		StageManager.GetInstance().LowerMud(_gameCoordinateX, _gameCoordinateY);
		engine.NotifyCubeDeath(this);
		DestroyPanel(engine, withScore);
		FirePower(engine);
		Destroy(gameObject);
	}

	// A 2x2 panel leaves the board whole: its base takes its three parts, a part takes its base.
	void DestroyPanel(GameEngine engine, bool withScore)
	{
		if (PanBaseCube != null)
		{
			if (engine.GetCubeScriptWithTarget(PanBaseCube._gameCoordinateX, PanBaseCube._gameCoordinateY) == PanBaseCube)
				PanBaseCube.DestroyMe(0, withScore);
			return;
		}
		foreach (GameCube part in engine.CubesWhere(cube => cube.PanBaseCube == this))
			part.DestroyMe(0, withScore);
	}

	// The cubes a power hits go two frames later, each firing its own power in turn. A diamond is
	// passed over: it is brought down.
	void FirePower(GameEngine engine)
	{
		if (!HasPower)
			return;
		if (_powerDestroyThisType || _powerDestroyAll)
			engine.ShowSuperPower();
		for (int x = 0; x < engine.row; x++)
		{
			for (int y = 0; y < engine.colum; y++)
			{
				GameCube cube = engine.GetCubeScriptWithTarget(x, y);
				if (cube != null && cube._type != CUBE_TYPE_DIAMOND_1 && IsHitByPower(cube, x - _gameCoordinateX, y - _gameCoordinateY))
					cube.DestroyMe(2, true);
			}
		}
	}

	// Checked in SetCubeType's order; a bomb or a power cube hits its 3x3 square, bomb5 its 5x5.
	bool IsHitByPower(GameCube cube, int dx, int dy)
	{
		if (_powerDestroyAll)
			return true;
		if (_powerDestroyThisType)
			return cube._type == _type;
		if (_powerDestroyRow)
			return dx == 0;
		if (_powerDestroyColum)
			return dy == 0;
		int radius = _powerBomb5 ? 2 : 1;
		return Mathf.Abs(dx) <= radius && Mathf.Abs(dy) <= radius;
	}

	// Level 1 to 6: row, column, bomb, bomb5, every cube of this kind, every cube.
	public void ChangeToPowerCube(int level)
	{
		_powerDestroyRow = level == 1;
		_powerDestroyColum = level == 2;
		_powerBomb = level == 3;
		_powerBomb5 = level == 4;
		_powerDestroyThisType = level == 5;
		_powerDestroyAll = level == 6;
		SetCubeType(_type);
	}

	public void ChangeToPowerCubeWithoutPowerSprite()
	{
		_powerCube = true;
	}

	// A power cube gets its power sprite, and with it the Power image.
	public void ShowPowerSprite()
	{
		if (_cubePowerObjEx == null)
		{
			_cubePowerObjEx = AddChild("PowerTips");
			UISprite sprite = _cubePowerObjEx.AddComponent<UISprite>();
			sprite.spriteName = "CubePowerTips";
			sprite.depth = CUBE_POWER_DEPTH + 1;
		}
		SetCubeType(_type);
	}

	// NGUI's touch messages, handed to the engine's link.
	void OnPress(bool isPressed)
	{
		GameEngine.GetInstance().OnCubePress(this, isPressed);
	}

	void OnDragOver(GameObject draggedObject)
	{
		GameEngine.GetInstance().OnCubeDragOver(this);
	}
}
