using UnityEngine;

// A cube's state on the board: its kind, power, cell, cover and movement.
public partial class GameCube : MonoBehaviour
{
	// Pixels a cube moves in one frame at speed 1.
	const float MOVE_STEP = 10.0f;
	const int JUMP_FRAMES = 8;
	const float JUMP_STEP = 6.0f;
	const int COVER_DROP_FRAMES = 10;

	int _type;
	bool _powerDestroyRow;
	bool _powerDestroyColum;
	bool _powerBomb;
	bool _powerBomb5;
	bool _powerDestroyThisType;
	bool _powerDestroyAll;
	// A power cube fires on its 3x3 square; _cubePowerObjEx is the power sprite that shows it.
	bool _powerCube;
	int _cubeRandomIndex = -1;
	GameObject _cubePowerObjEx;

	int _gameCoordinateX;
	int _gameCoordinateY;

	// A cover (chain or musk) over the fruit: its kind names its sprite, one level goes a hit.
	string _coverKind;
	int _coverLevel;
	GameObject _coverObj;
	GameObject _droppingCoverObj;
	int _coverDropFrames;

	bool _moving;
	float _moveSpeed;
	int _jumpFrames;
	bool _gatherFlying;
	Vector3 _gatherTarget;

	int _destroyDelayFrames;
	bool _destroyWithScore;

	public int OutputNum { get; set; }
	public int FlowerCubeType { get; set; }
	public int FruitScore { get; set; } = 10;
	public GameCube PanBaseCube { get; set; }
	public int PanLevel { get; set; }
	public int BearMaxLevel { get; set; }
	public int WindmillSecNum { get; set; }
	public bool Trapped { get; set; }
	public int TrappedType { get; set; }
	public int TrappedCredit { get; set; }
	public int TargetTrappedCredit { get; set; }

	public int CubeType { get { return _type; } }
	public int GameCoordinateX { get { return _gameCoordinateX; } }
	public int GameCoordinateY { get { return _gameCoordinateY; } }
	public int CoverLevel { get { return _coverLevel; } }
	// On its way into its cell. A hop is not counted: the engine's victory wave advances only while
	// no cube moves, and it makes the rows hop.
	public bool IsMoving { get { return _moving; } }
	public bool IsMuskMoving { get { return _coverDropFrames > 0; } }
	public bool IsDestroyPending { get { return _destroyDelayFrames > 0; } }
	public bool HasPower { get { return _powerCube || _powerDestroyRow || _powerDestroyColum || _powerBomb || _powerBomb5 || _powerDestroyThisType || _powerDestroyAll; } }
	public bool IsPowerCube { get { return _powerCube; } }
	public bool IsPlainFruit { get { return _type >= 1 && _type <= 7; } }
	public GameObject PowerSprite { get { return _cubePowerObjEx; } }

	public void SetGameCoordinate(int x, int y)
	{
		_gameCoordinateX = x;
		_gameCoordinateY = y;
	}

	// Moves from where the cube is to the position of its cell, over frames.
	public void StartMove(float speed)
	{
		_moving = true;
		_moveSpeed = speed;
	}

	public void StartReinitFly()
	{
		StartMove(2.0f);
	}

	// A short hop up and back; a hop under way goes on.
	public void SniffStageJump()
	{
		if (_jumpFrames == 0)
			_jumpFrames = JUMP_FRAMES;
	}

	// A collected diamond flies to the given world position and goes.
	public void StartGatherFly(Vector3 target)
	{
		_gatherFlying = true;
		_gatherTarget = target;
	}

	public void ReinitTypes()
	{
		GameEngine engine = GameEngine.GetInstance();
		if (!engine.IsCubeCanReinit(this))
			return;
		int type = engine.GenerateRandomType(_gameCoordinateX, _gameCoordinateY);
		SetCubeType(type);
		engine.NotifyCubeBirth(gameObject, type, _gameCoordinateX, _gameCoordinateY);
	}

	void Update()
	{
		if (_destroyDelayFrames > 0 && --_destroyDelayFrames == 0)
			DestroyMe(0, _destroyWithScore);
		if (_coverDropFrames > 0)
		{
			_droppingCoverObj.transform.localPosition = _droppingCoverObj.transform.localPosition - new Vector3(0, MOVE_STEP, 0);
			if (--_coverDropFrames == 0)
				Destroy(_droppingCoverObj);
		}
		if (_gatherFlying)
		{
			if (MoveTowards(_gatherTarget, transform.position, 2.0f * MOVE_STEP, true))
				Destroy(gameObject);
			return;
		}
		if (_moving && MoveTowards(GameEngine.GetInstance().GetCubePosition(_gameCoordinateX, _gameCoordinateY), transform.localPosition, _moveSpeed * MOVE_STEP, false))
			_moving = false;
		if (_jumpFrames > 0)
		{
			_jumpFrames--;
			float dy = _jumpFrames >= JUMP_FRAMES / 2 ? JUMP_STEP : -JUMP_STEP;
			transform.localPosition = transform.localPosition + new Vector3(0, dy, 0);
		}
	}

	// One step from `from` to `target`; true once there.
	bool MoveTowards(Vector3 target, Vector3 from, float step, bool world)
	{
		Vector3 delta = target - from;
		bool arrived = delta.magnitude <= step;
		Vector3 next = arrived ? target : from + delta * (step / delta.magnitude);
		if (world)
			transform.position = next;
		else
			transform.localPosition = next;
		return arrived;
	}

	public void EnableChain1() { SetCover("Chain", 1); }
	public void EnableChain2() { SetCover("Chain", 2); }
	public void EnableChain3() { SetCover("Chain", 3); }
	public void EnableChain4() { SetCover("Chain", 4); }
	public void EnableChain5() { SetCover("Chain", 5); }
	public void EnableChainHoney() { SetCover("ChainHoney", 1); }
	public void EnableChainCloud1() { SetCover("ChainCloud", 1); }
	public void EnableChainCloud2() { SetCover("ChainCloud", 2); }
	public void EnableChainCloud3() { SetCover("ChainCloud", 3); }
	public void EnableMusk1() { SetCover("Musk", 1); }
	public void EnableMusk2() { SetCover("Musk", 2); }
	public void EnableMusk3() { SetCover("Musk", 3); }
	public void EnableDMusk() { SetCover("DMusk", 2); }
	public void EnableMuskSpreadIce() { SetCover("MuskSpreadIce", 1); }

	// The cover is a child sprite over the fruit, named after its kind and level ("Chain2").
	void SetCover(string kind, int levels)
	{
		if (_coverObj == null)
		{
			_coverObj = AddChild("Cover");
			_coverObj.AddComponent<UISprite>().depth = CUBE_SELECT_DEPTH + 1;
		}
		_coverKind = kind;
		_coverLevel = levels;
		_coverObj.GetComponent<UISprite>().spriteName = kind + levels;
	}

	// One level of the cover goes; with the last, the cover sprite drops away.
	void LoseCoverLevel()
	{
		_coverLevel--;
		if (_coverLevel > 0)
		{
			_coverObj.GetComponent<UISprite>().spriteName = _coverKind + _coverLevel;
		}
		else
		{
			_droppingCoverObj = _coverObj;
			_coverObj = null;
			_coverDropFrames = COVER_DROP_FRAMES;
		}
		SetCubeType(_type);
	}

	public void SetBombCounter(int counter)
	{
		AddChild("BombCounter").AddComponent<UILabel>().text = counter.ToString();
	}

	GameObject AddChild(string childName)
	{
		GameObject child = new GameObject(childName);
		child.transform.parent = transform;
		return child;
	}
}
