/*
 * Keeps one engine per scene, reachable through GetInstance once Awake has run. Start loads the
 * stage the user manager names and sizes three parallel grids from its rows and columns: the cube
 * object, its GameCube and its type, all indexed [x, y] with x the row from the bottom. It then
 * builds the hidden panel sprites and enters state 1. NotifyCubeBirth and NotifyCubeDeath keep the
 * grids and allCubes in step, and GetCubeScriptWithTarget is the lookup that touches, powers and
 * the host use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// The engine's state, its start, and the board's bookkeeping (which cube stands in which cell).
public partial class GameEngine : MonoBehaviour
{
	const int VIEW_WINDOW_MOVE_INIT_SPEED = 100;
	const int PENDING_CHECK_FRAME_GAP = 25;
	// The link score rule: the n-th cube of a line scores LINK_SCORE_BASE + n / 2 * LINK_SCORE_STEP.
	const int LINK_SCORE_BASE = 60;
	/// <summary>
	/// For the fifth cube, n = 5 gives 60 + 5 / 2 * 20 = 100; integer division makes cubes 4 and 5
	/// score the same.
	/// </summary>
	const int LINK_SCORE_STEP = 20;
	// Frames of one pulse of the diamond tips shadow.
	const int DIMAOND_TIPS_FRAME_GAP_TOTAL = 20;

	static GameEngine _instance;

	// Set by the scene.
	public GameObject cubePrefab;
	public GameObject victorySpritePrefab;
	public GameObject splashTimeBulletPrefab;
	public float tileWidth = 80.0f;
	public float tileHeight = 80.0f;

	public int row;
	public int colum;
	public List<GameObject> allCubes;
	GameObject[,] _cubeData;
	GameCube[,] cubesScriptReflection;
	int[,] _data;
	int _state;

	// Frame rate: frames counted over each updateInterval seconds.
	public float updateInterval = 0.5f;
	public int currentFrameRate;
	float timeleft;
	int frames;

	/// <summary>
	/// GameCube.DestroyMe plays the destroy sound only while this is false and then sets it, so
	/// cubes going in the same frame play it once until it is cleared.
	/// </summary>
	public bool DestroyCubeCurrentFrameFlag;
	// When the player last linked, for the idle hint.
	public DateTime lastMatchTime;
	bool timeMode;
	bool _gamePause;
	bool _timeBonus;
	bool _gamePlaying;
	bool gameInitFinished;

	int _gameInitFrameIndex;
	int _gameInitIndexX;
	int _gameInitIndexY;

	GameObject _gamePanel;
	GameObject _powerPanel;
	UISprite _fruitNumDraggedBgSprite;
	UILabel _fruitNumDraggedLabel;
	UISprite _bottomArrowSprite;
	UILabel _bottomArrowLabel;
	int _bottomArrowRows;
	UISprite _diamondTipsShadow;
	UISprite[,] _frameSprites;
	int _powerTipsFrameIndex;

	int _currentDiamondNum;
	int _leftDiamondNum;
	int _nextDiamondPos;
	List<GameObject> _gatherBullets = new List<GameObject>();

	bool _stageBomb1Flag;
	bool _stageBomb2Flag;
	bool _stageBomb3Flag;
	bool _stageBomb5Flag;
	int _stageBomb1CounterBase;
	int _stageBomb2CounterBase;
	int _stageBomb3CounterBase;
	int _stageBomb5CounterBase;
	GameObject _trappedFruit1;
	GameObject _trappedFruit2;
	int _trappedFruit1Type;
	int _trappedFruit2Type;

	bool _pendingCheckIfCanSwitch;
	int _pendingCheckFrameIndex;
	bool _pendingCheckEmpty;
	int _pendingCheckEmptyFrameIndex;
	bool _checkTraningPending;
	int _checkTraningPendingFrameIndex;
	bool _pendingCheckFruitsMoveFlag;
	int _pendingCheckFruitsFrameIndex;
	bool _pendingGameLose;
	bool _pendingGameVictory;
	int _pendingFrameCount;
	bool _splashTime;
	int _splashTimeIndex;
	bool _superPowerFlag;
	int _superPowerFrameIndex;

	bool _viewWindowSlipping;
	int _currentWindowStartRow;
	float viewWindowSpeed;
	Vector3 _orignalPosition;

	/// <summary>
	/// ReleaseLine pushes each line cube's x, then its y, onto lineStack and the cube onto
	/// gameCubeStack, so a pop yields y before x and the line's last cube comes off first.
	/// </summary>
	Stack lineStack;
	Stack gameCubeStack;
	Queue birthQueue;
	int birthQueueIndex;
	bool destroyingCubesFlag;
	int destroyingCubesFrameIndex;
	int destroyingCubeNum;
	int destroyingCubesLastIndex;
	DateTime destroyingTime;

	public static GameEngine GetInstance()
	{
		return _instance;
	}

	void Awake()
	{
		// The last engine to wake becomes the instance that GameCube and the host reach through
		// GetInstance.
		_instance = this;
	}

	/// <summary>
	/// LoadStage must run first because the grid sizes come from the loaded stage's rows and
	/// columns; until this runs the grids are null, and GetCubeScriptWithTarget answers null.
	/// </summary>
	void Start()
	{
		StageManager stage = StageManager.GetInstance();
		stage.LoadStage(UserManager.GetInstance().Stage);
		row = stage.StageRows;
		colum = stage.StageColums;
		_cubeData = new GameObject[row, colum];
		cubesScriptReflection = new GameCube[row, colum];
		_data = new int[row, colum];
		allCubes = new List<GameObject>();
		lineStack = new Stack();
		gameCubeStack = new Stack();
		birthQueue = new Queue();

		_gamePanel = NewChild(gameObject, "GamePanel");
		_powerPanel = NewChild(gameObject, "PowerPanel");
		// The count bubble, the bottom arrow and the diamond shadow start at alpha 0;
		// ShowFruitNumDragged shows the bubble, and ReleaseLine or the end of a line's destruction
		// hides it again.
		_fruitNumDraggedBgSprite = NewSprite(_powerPanel, "FruitNumDragged", "FruitNumBg", 30);
		_fruitNumDraggedBgSprite.alpha = 0.0f;
		_fruitNumDraggedLabel = NewChild(_fruitNumDraggedBgSprite.gameObject, "Num").AddComponent<UILabel>();
		_bottomArrowSprite = NewSprite(_powerPanel, "BottomArrow", "BottomArrow", 30);
		_bottomArrowSprite.alpha = 0.0f;
		_bottomArrowLabel = NewChild(_bottomArrowSprite.gameObject, "Rows").AddComponent<UILabel>();
		// One depth below a normal cube, so the shadow draws under the cubes.
		_diamondTipsShadow = NewSprite(_gamePanel, "DiamondTipsShadow", "DiamondTipsShadow", GameCube.CUBE_NORMAL_DEPTH - 1);
		_diamondTipsShadow.alpha = 0.0f;

		GameView.GetInstance().Score = 0;
		_leftDiamondNum = stage.StageDiamondNum;
		// Random.Range with int bounds excludes the maximum, so this is a column from 0 to colum -
		// 1.
		_nextDiamondPos = UnityEngine.Random.Range(0, colum);
		timeleft = updateInterval;
		ToState(1);
	}

	GameObject NewChild(GameObject parent, string childName)
	{
		GameObject child = new GameObject(childName);
		child.transform.parent = parent.transform;
		return child;
	}

	UISprite NewSprite(GameObject parent, string childName, string spriteName, int depth)
	{
		UISprite sprite = NewChild(parent, childName).AddComponent<UISprite>();
		sprite.spriteName = spriteName;
		sprite.depth = depth;
		return sprite;
	}

	// 1: building the board, 2: playing.
	public void ToState(int state)
	{
		_state = state;
	}

	public bool InState(int state)
	{
		return _state == state;
	}

	public Vector3 GetCubePosition(int x, int y)
	{
		// With 80-pixel tiles, cell (2, 3) sits at (240, 160, 0): y picks the horizontal place and
		// x the height.
		return new Vector3(y * tileWidth, x * tileHeight, 0);
	}

	public void NotifyCubeBirth(GameObject cube, int type, int x, int y)
	{
		// The cell's old entries are overwritten, and allCubes is not changed here.
		_cubeData[x, y] = cube;
		cubesScriptReflection[x, y] = cube.GetComponent(typeof(GameCube)) as GameCube;
		_data[x, y] = type;
	}

	// The cube leaves the board.
	public void NotifyCubeDeath(GameCube cube)
	{
		allCubes.Remove(cube.gameObject);
		int x = cube.GameCoordinateX;
		int y = cube.GameCoordinateY;
		// The cell is cleared only when it still records this cube; if another cube has since been
		// recorded there, that entry stays, though this cube still leaves allCubes.
		if (cubesScriptReflection[x, y] == cube)
		{
			_cubeData[x, y] = null;
			cubesScriptReflection[x, y] = null;
			_data[x, y] = 0;
		}
	}

	// The cube in the cell, or null (also outside the board, and before the board is made).
	public GameCube GetCubeScriptWithTarget(int x, int y)
	{
		if (cubesScriptReflection == null || x < 0 || y < 0 || x >= cubesScriptReflection.GetLength(0) || y >= cubesScriptReflection.GetLength(1))
			return null;
		return cubesScriptReflection[x, y];
	}

	public int GenerateRandomType(int x, int y)
	{
		// Random.Range excludes the int maximum, so with four fruit kinds a cube gets 1 to 4; the
		// cell does not change the draw.
		return UnityEngine.Random.Range(1, StageManager.GetInstance().StageFruitKinds + 1);
	}

	public bool IsCubeCanReinit(GameCube cube)
	{
		// Only an uncovered, untrapped plain fruit (type 1 to 7) without a power gets a new kind
		// from ReinitTypes.
		return cube.IsPlainFruit && cube.CoverLevel == 0 && !cube.Trapped && !cube.HasPower;
	}

	public int CurrentDiamondNum
	{
		get { return _currentDiamondNum; }
		set { _currentDiamondNum = value; }
	}

	bool IsTrainingStageUntrained()
	{
		int stage = UserManager.GetInstance().Stage;
		// Stages 1, 3, 5, 8 and 20 have the training boards below, and each counts as untrained
		// until the message window records it as trained.
		return (stage == 1 || stage == 3 || stage == 5 || stage == 8 || stage == 20) && !MessageWindow.GetInstance().IsStageTrained(stage);
	}

	// The training boards, bottom row (x = 0) first.
	int[,] stage1 = {
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 },
		{ 3, 4, 3, 5, 5, 5, 3, 4, 3 },
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 },
		{ 3, 4, 3, 4, 3, 4, 3, 4, 3 },
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 },
		{ 3, 4, 3, 4, 3, 4, 3, 4, 3 },
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 },
		{ 3, 4, 3, 4, 3, 4, 3, 4, 3 },
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 }
	};
	/// <summary>
	/// A row of three 5s at x = 2, y = 2 to 4.
	/// </summary>
	int[,] stage3 = {
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 },
		{ 3, 4, 3, 4, 3, 4, 3, 4, 3 },
		{ 1, 2, 5, 5, 5, 2, 1, 2, 1 },
		{ 3, 4, 3, 4, 3, 4, 3, 4, 3 },
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 },
		{ 3, 4, 3, 4, 3, 4, 3, 4, 3 },
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 },
		{ 3, 4, 3, 4, 3, 4, 3, 4, 3 },
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 }
	};
	// The path (2,1) (1,2) (1,3) (2,4) of power cubes.
	int[,] stage5 = {
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 },
		{ 3, 4, 5, 5, 3, 4, 3, 4, 3 },
		{ 1, 5, 1, 2, 5, 2, 1, 2, 1 },
		{ 3, 4, 3, 4, 3, 4, 3, 4, 3 },
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 },
		{ 3, 4, 3, 4, 3, 4, 3, 4, 3 },
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 },
		{ 3, 4, 3, 4, 3, 4, 3, 4, 3 },
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 }
	};
	/// <summary>
	/// A column of three 5s at y = 4, x = 0 to 2.
	/// </summary>
	int[,] stage8 = {
		{ 1, 2, 1, 2, 5, 2, 1, 2, 1 },
		{ 3, 4, 3, 4, 5, 4, 3, 4, 3 },
		{ 1, 2, 1, 2, 5, 2, 1, 2, 1 },
		{ 3, 4, 3, 4, 3, 4, 3, 4, 3 },
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 },
		{ 3, 4, 3, 4, 3, 4, 3, 4, 3 },
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 },
		{ 3, 4, 3, 4, 3, 4, 3, 4, 3 },
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 }
	};
	/// <summary>
	/// Three 5s along the bottom row, y = 0 to 2.
	/// </summary>
	int[,] stage20 = {
		{ 5, 5, 5, 2, 1, 2, 1, 2, 1 },
		{ 3, 4, 3, 4, 3, 4, 3, 4, 3 },
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 },
		{ 3, 4, 3, 4, 3, 4, 3, 4, 3 },
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 },
		{ 3, 4, 3, 4, 3, 4, 3, 4, 3 },
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 },
		{ 3, 4, 3, 4, 3, 4, 3, 4, 3 },
		{ 1, 2, 1, 2, 1, 2, 1, 2, 1 }
	};
}
