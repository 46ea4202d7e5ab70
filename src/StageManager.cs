/*
 * Loads a stage's text file into a table of header values and a grid of integer cell codes, then
 * answers questions about single cells for the rest of the game. LoadStage must run first, because
 * the header properties and every cell predicate read the tables it builds. Most predicates
 * compare one cell's code with a constant, or with an inclusive range of constants.
 * IsPlayableCell, GetMudLevel and the bomb tests combine such checks. The mud setters and LowerMud
 * write back into the grid, and a per-cell flag limits LowerMud to one drop per cell until
 * ResetBackgroundBlockFlags clears the flags.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// The stage being played: its header values and its grid of cell codes, read from
// Resources/Stages/<n>.txt. Row x counts from the bottom (x = 0 is the bottom row), column y from the
// left. A cell code is 0 (blank: a random fruit), the cube kind of an object cell, a bomb kind plus
// its counter, or one of the BACKGROUND_ codes below.
public class StageManager
{
	/// <summary>
	/// Created lazily by GetInstance. The class is not a MonoBehaviour, so no scene object creates
	/// or holds it.
	/// </summary>
	static StageManager _instance;

	/// <summary>
	/// Indexed [x, y], with x = 0 the bottom row, which is the file's last grid line. LoadStage
	/// flips the file's order to get this.
	/// </summary>
	int[,] _cells;
	/// <summary>
	/// One flag per cell, set by LowerMud. ResetBackgroundBlockFlags replaces the whole array,
	/// which clears every flag at once.
	/// </summary>
	bool[,] _mudLoweredThisRound;
	/// <summary>
	/// Header values by key. A key repeated in the file keeps its last value, and Header reads an
	/// absent key as 0.
	/// </summary>
	Dictionary<string, int> _header;
	/// <summary>
	/// Counted once by LoadStage from the loaded codes. Cells changed later by the setters do not
	/// update it.
	/// </summary>
	int _keyNum;

	/// <summary>
	/// The first call creates an empty instance. Reading a header property before LoadStage throws
	/// NullReferenceException, since _header is still null.
	/// </summary>
	public static StageManager GetInstance()
	{
		if (_instance == null)
			_instance = new StageManager();
		return _instance;
	}

	public int CurrentStage { get; private set; }
	/// <summary>
	/// Set from the number of grid lines. StageColums is set from the length of the first grid
	/// line.
	/// </summary>
	public int StageRows { get; private set; }
	public int StageColums { get; private set; }
	/// <summary>
	/// Unlike the other stage values, this one has a public setter. LoadStage starts it from the
	/// "moves" header.
	/// </summary>
	public int StageMoves { get; set; }
	/// <summary>
	/// This property and the three below read the header on every access, and give 0 for a key the
	/// file lacks. For example, a stage with no "mode" line is in neither diamond mode (2) nor bird
	/// mode (3).
	/// </summary>
	public int StageMode { get { return Header("mode"); } }
	public int StageTargetScore { get { return Header("target"); } }
	public int StageFruitKinds { get { return Header("kinds"); } }
	public int StageDiamondNum { get { return Header("diamonds"); } }

	// The header lines are "key value"; the line "grid" starts the rows, top row first.
	public void LoadStage(int stage)
	{
		// Resources.Load takes the path without its extension, so stage 12 reads
		// Resources/Stages/12.txt.
		TextAsset asset = Resources.Load("Stages/" + stage) as TextAsset;
		if (asset == null)
			throw new ArgumentException("no stage file Stages/" + stage + ".txt");
		// The header table is replaced before parsing, so no header value of the previous stage
		// carries over into the new one.
		_header = new Dictionary<string, int>();
		List<int[]> rows = new List<int[]>();
		// Lines before "grid" are "key value" header pairs. A header line with no second word
		// throws IndexOutOfRangeException, and words after the second are ignored.
		bool grid = false;
		foreach (string rawLine in asset.text.Split('\n'))
		{
			// Splitting on '\r' as well as spaces and tabs lets files with Windows line endings
			// parse. RemoveEmptyEntries folds runs of separators together, so a blank line yields
			// no words and is skipped.
			string[] words = rawLine.Split(new char[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			// Once the "grid" line is seen, each later nonempty line becomes a row of codes.
			// int.Parse throws FormatException on any word that is not a number.
			if (grid)
				rows.Add(Array.ConvertAll(words, int.Parse));
			else if (words[0] == "grid")
				grid = true;
			else
				_header[words[0]] = int.Parse(words[1]);
		}
		CurrentStage = stage;
		StageRows = rows.Count;
		// A file with no grid lines throws here, since rows is empty. A later row shorter than the
		// first throws while being copied below, and a longer row has its extra values ignored.
		StageColums = rows[0].Length;
		StageMoves = Header("moves");
		// Both grids are made new, so the mud flags start cleared for each loaded stage.
		_cells = new int[StageRows, StageColums];
		_mudLoweredThisRound = new bool[StageRows, StageColums];
		// Reset so that the key count of an earlier stage is not added to the new one.
		_keyNum = 0;
		for (int x = 0; x < StageRows; x++)
		{
			for (int y = 0; y < StageColums; y++)
			{
				// The file lists the top row first, so x reads the lines from the end. With 9
				// rows, x = 0 reads rows[8] and x = 8 reads rows[0].
				_cells[x, y] = rows[StageRows - 1 - x][y];
				// Key cells are the plain key code 1153 plus the fifteen key cloud chain codes
				// from 1154 to 1168, both ends included.
				if (_cells[x, y] == BACKGROUND_KEY || (_cells[x, y] >= BACKGROUND_KEY_CLOUD_CHAIN_1 && _cells[x, y] <= BACKGROUND_KEY_CLOUD_CHAIN_3_MUD_4))
					_keyNum++;
			}
		}
	}

	/// <summary>
	/// Returns 0 for a missing key instead of throwing. Because of this, every header-backed
	/// property and getter gives 0 when the file lacks its key.
	/// </summary>
	int Header(string key)
	{
		int value;
		return _header.TryGetValue(key, out value) ? value : 0;
	}

	/// <summary>
	/// There is no bounds check here or in any cell predicate. An x or y outside the grid throws
	/// IndexOutOfRangeException.
	/// </summary>
	int Code(int x, int y) { return _cells[x, y]; }

	/// <summary>
	/// Both ends are included. With first 1006 and last 1009, the codes 1006, 1007, 1008 and 1009
	/// all pass.
	/// </summary>
	bool InRange(int x, int y, int first, int last) { return _cells[x, y] >= first && _cells[x, y] <= last; }

	// A bomb cell holds the bomb's kind plus its counter, 1 to 24.
	bool Bomb(int x, int y, int kind, out int age)
	{
		// With bomb kind K, code K + 5 gives age 5 and returns true, while code K gives age 0 and
		// returns false. age is written even when the result is false.
		age = _cells[x, y] - kind;
		return age >= 1 && age <= 24;
	}

	/// <summary>
	/// Returns the raw code, the same value Code gives, for callers outside the class.
	/// </summary>
	public int GetBackgroundBlockType(int x, int y) { return _cells[x, y]; }
	/// <summary>
	/// The count LoadStage made when the stage was loaded, not a count of the cells as they are
	/// now.
	/// </summary>
	public int GetStageKeyNum() { return _keyNum; }
	/// <summary>
	/// Both tests read the "mode" header: 2 means diamonds and 3 means birds. Any other value, 0
	/// included, makes both false.
	/// </summary>
	public bool IsGatherDiamond() { return StageMode == 2; }
	public bool IsGatherBird() { return StageMode == 3; }
	/// <summary>
	/// The "bird" header value, or 0 when the file has none.
	/// </summary>
	public int GetGatherBirtStartType() { return Header("bird"); }
	/// <summary>
	/// Reads the header "rescue" followed by the number. For example, which = 2 reads "rescue2",
	/// and a missing key gives 0.
	/// </summary>
	public int GetRescueCredit(int which) { return Header("rescue" + which); }

	// Walls and no-cube cells never hold a cube; every other cell is played on.
	public bool IsPlayableCell(int x, int y)
	{
		// The six codes this rejects are consecutive, 1000 to 1005. A mud cell (1006 to 1009)
		// stays playable, and so does any object or block code outside that run.
		return !BackgroundBlockWall(x, y) && !BackgroundBlockBlankNoCube(x, y) && !BackgroundBlankNoCubeMud1(x, y)
			&& !BackgroundBlankNoCubeMud2(x, y) && !BackgroundBlankNoCubeMud3(x, y) && !BackgroundBlankNoCubeMud4(x, y);
	}

	/// <summary>
	/// Scans from the top row downward and returns the first row that holds a playable cell. With
	/// 12 rows whose top two rows are all walls, it returns 9. With no playable cell at all it
	/// returns 0, the same result as a board whose only playable row is the bottom.
	/// </summary>
	public int GetToppestRow()
	{
		for (int x = StageRows - 1; x >= 0; x--)
			for (int y = 0; y < StageColums; y++)
				if (IsPlayableCell(x, y))
					return x;
		return 0;
	}

	public void Update()
	{
	}

	/// <summary>
	/// Code 0 is a blank cell: GetMudLevel then gives 0 and IsPlayableCell gives true.
	/// </summary>
	public void SetBackgroundBlank(int x, int y) { _cells[x, y] = 0; }
	/// <summary>
	/// Each setter overwrites the whole code, so any object or block code the cell held before is
	/// replaced.
	/// </summary>
	public void SetBackgroundMud1(int x, int y) { _cells[x, y] = BACKGROUND_MUD_1; }
	public void SetBackgroundMud2(int x, int y) { _cells[x, y] = BACKGROUND_MUD_2; }
	public void SetBackgroundMud3(int x, int y) { _cells[x, y] = BACKGROUND_MUD_3; }
	public void SetBackgroundMud4(int x, int y) { _cells[x, y] = BACKGROUND_MUD_4; }

	// 1 to 4 on a mud cell, else 0.
	public int GetMudLevel(int x, int y)
	{
		// For example, code 1008 gives 1008 - 1006 + 1 = 3. Combined codes such as
		// BACKGROUND_CHAIN_1_MUD_2 lie outside 1006 to 1009, so they give 0 here and LowerMud
		// leaves them unchanged.
		return InRange(x, y, BACKGROUND_MUD_1, BACKGROUND_MUD_4) ? _cells[x, y] - BACKGROUND_MUD_1 + 1 : 0;
	}

	// Mud under a destroyed cube drops one level (4 to 3 to 2 to 1 to blank), at most once a round.
	public void LowerMud(int x, int y)
	{
		int level = GetMudLevel(x, y);
		// Returns before setting the flag when the cell has no mud, so a blank cell is never
		// marked. A second call on the same cell in one round also returns here.
		if (level == 0 || _mudLoweredThisRound[x, y])
			return;
		_mudLoweredThisRound[x, y] = true;
		// Level 1 becomes code 0 rather than 1005, because 1005 is BACKGROUND_BLANK_NO_CUBE_MUD_4
		// and would make the cell unplayable. Higher levels step down one code, for example 1009
		// to 1008.
		_cells[x, y] = level == 1 ? 0 : _cells[x, y] - 1;
	}

	public void ResetBackgroundBlockFlags()
	{
		// A new all-false array clears every cell's flag at once. It must come after LoadStage,
		// because its size comes from StageRows and StageColums.
		_mudLoweredThisRound = new bool[StageRows, StageColums];
	}

	// Cell codes of the blocks. Object cells hold their cube kind instead (GameCube.CUBE_TYPE_).
	public const int BACKGROUND_BLOCK_WALL = 1000;
	/// <summary>
	/// Together with the wall code, the five codes from here to 1005 are the ones IsPlayableCell
	/// rejects.
	/// </summary>
	public const int BACKGROUND_BLOCK_BLANK_NO_CUBE = 1001;
	public const int BACKGROUND_BLANK_NO_CUBE_MUD_1 = 1002;
	public const int BACKGROUND_BLANK_NO_CUBE_MUD_2 = 1003;
	public const int BACKGROUND_BLANK_NO_CUBE_MUD_3 = 1004;
	public const int BACKGROUND_BLANK_NO_CUBE_MUD_4 = 1005;
	/// <summary>
	/// The four mud levels are consecutive, which lets GetMudLevel compute level = code - 1005 and
	/// lets LowerMud step the code down by one.
	/// </summary>
	public const int BACKGROUND_MUD_1 = 1006;
	public const int BACKGROUND_MUD_2 = 1007;
	public const int BACKGROUND_MUD_3 = 1008;
	public const int BACKGROUND_MUD_4 = 1009;
	/// <summary>
	/// From here on the codes are tested for equality or for ranges by the predicates below. None
	/// of them count as mud for GetMudLevel, whatever their names say.
	/// </summary>
	public const int BACKGROUND_BLANK_FRUIT_BUG = 1010;
	/// <summary>
	/// Mushroom-on-mud codes come in blocks of four, one code per mud level, for mushrooms 1 to 5,
	/// covering 1011 to 1030.
	/// </summary>
	public const int BACKGROUND_BLANK_MUSHROOM_1_MUD_1 = 1011;
	public const int BACKGROUND_BLANK_MUSHROOM_1_MUD_2 = 1012;
	public const int BACKGROUND_BLANK_MUSHROOM_1_MUD_3 = 1013;
	public const int BACKGROUND_BLANK_MUSHROOM_1_MUD_4 = 1014;
	public const int BACKGROUND_BLANK_MUSHROOM_2_MUD_1 = 1015;
	public const int BACKGROUND_BLANK_MUSHROOM_2_MUD_2 = 1016;
	public const int BACKGROUND_BLANK_MUSHROOM_2_MUD_3 = 1017;
	public const int BACKGROUND_BLANK_MUSHROOM_2_MUD_4 = 1018;
	public const int BACKGROUND_BLANK_MUSHROOM_3_MUD_1 = 1019;
	public const int BACKGROUND_BLANK_MUSHROOM_3_MUD_2 = 1020;
	public const int BACKGROUND_BLANK_MUSHROOM_3_MUD_3 = 1021;
	public const int BACKGROUND_BLANK_MUSHROOM_3_MUD_4 = 1022;
	public const int BACKGROUND_BLANK_MUSHROOM_4_MUD_1 = 1023;
	public const int BACKGROUND_BLANK_MUSHROOM_4_MUD_2 = 1024;
	public const int BACKGROUND_BLANK_MUSHROOM_4_MUD_3 = 1025;
	public const int BACKGROUND_BLANK_MUSHROOM_4_MUD_4 = 1026;
	public const int BACKGROUND_BLANK_MUSHROOM_5_MUD_1 = 1027;
	public const int BACKGROUND_BLANK_MUSHROOM_5_MUD_2 = 1028;
	public const int BACKGROUND_BLANK_MUSHROOM_5_MUD_3 = 1029;
	public const int BACKGROUND_BLANK_MUSHROOM_5_MUD_4 = 1030;
	public const int BACKGROUND_BLOCK_BLANK_TRAPPED_FRUIT = 1031;
	/// <summary>
	/// Chain levels 1 to 5 take one code each, from 1032 to 1036.
	/// </summary>
	public const int BACKGROUND_BLOCK_CHAIN_1 = 1032;
	public const int BACKGROUND_BLOCK_CHAIN_2 = 1033;
	public const int BACKGROUND_BLOCK_CHAIN_3 = 1034;
	public const int BACKGROUND_BLOCK_CHAIN_4 = 1035;
	public const int BACKGROUND_BLOCK_CHAIN_5 = 1036;
	public const int BACKGROUND_BLOCK_ENEMY_1 = 1037;
	public const int BACKGROUND_BLOCK_ENEMY_2 = 1038;
	public const int BACKGROUND_BLOCK_ENEMY_3 = 1039;
	public const int BACKGROUND_BLOCK_TRAPPED_IN_MUD_FRUIT = 1040;
	public const int BACKGROUND_BUG_CHAIN_1 = 1041;
	public const int BACKGROUND_BUG_CHAIN_2 = 1042;
	public const int BACKGROUND_BUG_CHAIN_3 = 1043;
	public const int BACKGROUND_BUG_CHAIN_4 = 1044;
	public const int BACKGROUND_BUG_CHAIN_5 = 1045;
	public const int BACKGROUND_BUG_MUD_1 = 1046;
	public const int BACKGROUND_BUG_MUD_2 = 1047;
	public const int BACKGROUND_BUG_MUD_3 = 1048;
	public const int BACKGROUND_BUG_MUD_4 = 1049;
	/// <summary>
	/// Chain-on-mud codes cover five chain levels times four mud levels, from 1050 to 1069, with
	/// the mud level changing fastest.
	/// </summary>
	public const int BACKGROUND_CHAIN_1_MUD_1 = 1050;
	public const int BACKGROUND_CHAIN_1_MUD_2 = 1051;
	public const int BACKGROUND_CHAIN_1_MUD_3 = 1052;
	public const int BACKGROUND_CHAIN_1_MUD_4 = 1053;
	public const int BACKGROUND_CHAIN_2_MUD_1 = 1054;
	public const int BACKGROUND_CHAIN_2_MUD_2 = 1055;
	public const int BACKGROUND_CHAIN_2_MUD_3 = 1056;
	public const int BACKGROUND_CHAIN_2_MUD_4 = 1057;
	public const int BACKGROUND_CHAIN_3_MUD_1 = 1058;
	public const int BACKGROUND_CHAIN_3_MUD_2 = 1059;
	public const int BACKGROUND_CHAIN_3_MUD_3 = 1060;
	public const int BACKGROUND_CHAIN_3_MUD_4 = 1061;
	public const int BACKGROUND_CHAIN_4_MUD_1 = 1062;
	public const int BACKGROUND_CHAIN_4_MUD_2 = 1063;
	public const int BACKGROUND_CHAIN_4_MUD_3 = 1064;
	public const int BACKGROUND_CHAIN_4_MUD_4 = 1065;
	public const int BACKGROUND_CHAIN_5_MUD_1 = 1066;
	public const int BACKGROUND_CHAIN_5_MUD_2 = 1067;
	public const int BACKGROUND_CHAIN_5_MUD_3 = 1068;
	public const int BACKGROUND_CHAIN_5_MUD_4 = 1069;
	/// <summary>
	/// The cloud chain and cloud wall groups take five codes each: the plain code, then its four
	/// mud levels.
	/// </summary>
	public const int BACKGROUND_CLOUD_CHAIN_1 = 1070;
	public const int BACKGROUND_CLOUD_CHAIN_1_MUD_1 = 1071;
	public const int BACKGROUND_CLOUD_CHAIN_1_MUD_2 = 1072;
	public const int BACKGROUND_CLOUD_CHAIN_1_MUD_3 = 1073;
	public const int BACKGROUND_CLOUD_CHAIN_1_MUD_4 = 1074;
	public const int BACKGROUND_CLOUD_CHAIN_2 = 1075;
	public const int BACKGROUND_CLOUD_CHAIN_2_MUD_1 = 1076;
	public const int BACKGROUND_CLOUD_CHAIN_2_MUD_2 = 1077;
	public const int BACKGROUND_CLOUD_CHAIN_2_MUD_3 = 1078;
	public const int BACKGROUND_CLOUD_CHAIN_2_MUD_4 = 1079;
	public const int BACKGROUND_CLOUD_CHAIN_3 = 1080;
	public const int BACKGROUND_CLOUD_CHAIN_3_MUD_1 = 1081;
	public const int BACKGROUND_CLOUD_CHAIN_3_MUD_2 = 1082;
	public const int BACKGROUND_CLOUD_CHAIN_3_MUD_3 = 1083;
	public const int BACKGROUND_CLOUD_CHAIN_3_MUD_4 = 1084;
	public const int BACKGROUND_CLOUD_WALL_1 = 1085;
	public const int BACKGROUND_CLOUD_WALL_1_MUD_1 = 1086;
	public const int BACKGROUND_CLOUD_WALL_1_MUD_2 = 1087;
	public const int BACKGROUND_CLOUD_WALL_1_MUD_3 = 1088;
	public const int BACKGROUND_CLOUD_WALL_1_MUD_4 = 1089;
	public const int BACKGROUND_CLOUD_WALL_2 = 1090;
	public const int BACKGROUND_CLOUD_WALL_2_MUD_1 = 1091;
	public const int BACKGROUND_CLOUD_WALL_2_MUD_2 = 1092;
	public const int BACKGROUND_CLOUD_WALL_2_MUD_3 = 1093;
	public const int BACKGROUND_CLOUD_WALL_2_MUD_4 = 1094;
	public const int BACKGROUND_CLOUD_WALL_3 = 1095;
	public const int BACKGROUND_CLOUD_WALL_3_MUD_1 = 1096;
	public const int BACKGROUND_CLOUD_WALL_3_MUD_2 = 1097;
	public const int BACKGROUND_CLOUD_WALL_3_MUD_3 = 1098;
	public const int BACKGROUND_CLOUD_WALL_3_MUD_4 = 1099;
	/// <summary>
	/// Five chain levels come first, then three cloud chain levels, from 1100 to 1107.
	/// </summary>
	public const int BACKGROUND_CUBE_6_CHAIN_1 = 1100;
	public const int BACKGROUND_CUBE_6_CHAIN_2 = 1101;
	public const int BACKGROUND_CUBE_6_CHAIN_3 = 1102;
	public const int BACKGROUND_CUBE_6_CHAIN_4 = 1103;
	public const int BACKGROUND_CUBE_6_CHAIN_5 = 1104;
	public const int BACKGROUND_CUBE_6_CLOUD_CHAIN_1 = 1105;
	public const int BACKGROUND_CUBE_6_CLOUD_CHAIN_2 = 1106;
	public const int BACKGROUND_CUBE_6_CLOUD_CHAIN_3 = 1107;
	public const int BACKGROUND_DMUSK = 1108;
	public const int BACKGROUND_DMUSK_MUD_1 = 1109;
	public const int BACKGROUND_DMUSK_MUD_2 = 1110;
	public const int BACKGROUND_DMUSK_MUD_3 = 1111;
	public const int BACKGROUND_DMUSK_MUD_4 = 1112;
	public const int BACKGROUND_ENEMY_1_MUD_1 = 1113;
	public const int BACKGROUND_ENEMY_1_MUD_2 = 1114;
	public const int BACKGROUND_ENEMY_1_MUD_3 = 1115;
	public const int BACKGROUND_ENEMY_1_MUD_4 = 1116;
	public const int BACKGROUND_ENEMY_2_MUD_1 = 1117;
	public const int BACKGROUND_ENEMY_2_MUD_2 = 1118;
	public const int BACKGROUND_ENEMY_2_MUD_3 = 1119;
	public const int BACKGROUND_ENEMY_2_MUD_4 = 1120;
	public const int BACKGROUND_ENEMY_3_MUD_1 = 1121;
	public const int BACKGROUND_ENEMY_3_MUD_2 = 1122;
	public const int BACKGROUND_ENEMY_3_MUD_3 = 1123;
	public const int BACKGROUND_ENEMY_3_MUD_4 = 1124;
	/// <summary>
	/// Flower 1 has a plain code plus six cube codes. Flowers 2 and 3 have only the six cube codes
	/// each.
	/// </summary>
	public const int BACKGROUND_FLOWER_1 = 1125;
	public const int BACKGROUND_FLOWER_1_CUBE_1 = 1126;
	public const int BACKGROUND_FLOWER_1_CUBE_2 = 1127;
	public const int BACKGROUND_FLOWER_1_CUBE_3 = 1128;
	public const int BACKGROUND_FLOWER_1_CUBE_4 = 1129;
	public const int BACKGROUND_FLOWER_1_CUBE_5 = 1130;
	public const int BACKGROUND_FLOWER_1_CUBE_6 = 1131;
	public const int BACKGROUND_FLOWER_2_CUBE_1 = 1132;
	public const int BACKGROUND_FLOWER_2_CUBE_2 = 1133;
	public const int BACKGROUND_FLOWER_2_CUBE_3 = 1134;
	public const int BACKGROUND_FLOWER_2_CUBE_4 = 1135;
	public const int BACKGROUND_FLOWER_2_CUBE_5 = 1136;
	public const int BACKGROUND_FLOWER_2_CUBE_6 = 1137;
	public const int BACKGROUND_FLOWER_3_CUBE_1 = 1138;
	public const int BACKGROUND_FLOWER_3_CUBE_2 = 1139;
	public const int BACKGROUND_FLOWER_3_CUBE_3 = 1140;
	public const int BACKGROUND_FLOWER_3_CUBE_4 = 1141;
	public const int BACKGROUND_FLOWER_3_CUBE_5 = 1142;
	public const int BACKGROUND_FLOWER_3_CUBE_6 = 1143;
	public const int BACKGROUND_FRAME_CHAIN_1 = 1144;
	public const int BACKGROUND_FRAME_CHAIN_2 = 1145;
	public const int BACKGROUND_FRAME_CHAIN_3 = 1146;
	public const int BACKGROUND_FRAME_CHAIN_4 = 1147;
	public const int BACKGROUND_FRAME_CHAIN_5 = 1148;
	public const int BACKGROUND_HONEY = 1149;
	public const int BACKGROUND_HONEY_POT_1 = 1150;
	public const int BACKGROUND_HONEY_POT_2 = 1151;
	public const int BACKGROUND_HONEY_POT_3 = 1152;
	/// <summary>
	/// The codes from here to 1168 are exactly what LoadStage counts into _keyNum.
	/// </summary>
	public const int BACKGROUND_KEY = 1153;
	public const int BACKGROUND_KEY_CLOUD_CHAIN_1 = 1154;
	public const int BACKGROUND_KEY_CLOUD_CHAIN_1_MUD_1 = 1155;
	public const int BACKGROUND_KEY_CLOUD_CHAIN_1_MUD_2 = 1156;
	public const int BACKGROUND_KEY_CLOUD_CHAIN_1_MUD_3 = 1157;
	public const int BACKGROUND_KEY_CLOUD_CHAIN_1_MUD_4 = 1158;
	public const int BACKGROUND_KEY_CLOUD_CHAIN_2 = 1159;
	public const int BACKGROUND_KEY_CLOUD_CHAIN_2_MUD_1 = 1160;
	public const int BACKGROUND_KEY_CLOUD_CHAIN_2_MUD_2 = 1161;
	public const int BACKGROUND_KEY_CLOUD_CHAIN_2_MUD_3 = 1162;
	public const int BACKGROUND_KEY_CLOUD_CHAIN_2_MUD_4 = 1163;
	public const int BACKGROUND_KEY_CLOUD_CHAIN_3 = 1164;
	public const int BACKGROUND_KEY_CLOUD_CHAIN_3_MUD_1 = 1165;
	public const int BACKGROUND_KEY_CLOUD_CHAIN_3_MUD_2 = 1166;
	public const int BACKGROUND_KEY_CLOUD_CHAIN_3_MUD_3 = 1167;
	public const int BACKGROUND_KEY_CLOUD_CHAIN_3_MUD_4 = 1168;
	public const int BACKGROUND_MUSHROOM_1 = 1169;
	public const int BACKGROUND_MUSHROOM_2 = 1170;
	public const int BACKGROUND_MUSHROOM_3 = 1171;
	public const int BACKGROUND_MUSHROOM_4 = 1172;
	public const int BACKGROUND_MUSHROOM_5 = 1173;
	public const int BACKGROUND_MUSK_1 = 1174;
	public const int BACKGROUND_MUSK_1_MUD_1 = 1175;
	public const int BACKGROUND_MUSK_1_MUD_2 = 1176;
	public const int BACKGROUND_MUSK_1_MUD_3 = 1177;
	public const int BACKGROUND_MUSK_1_MUD_4 = 1178;
	public const int BACKGROUND_MUSK_2 = 1179;
	public const int BACKGROUND_MUSK_2_MUD_1 = 1180;
	public const int BACKGROUND_MUSK_2_MUD_2 = 1181;
	public const int BACKGROUND_MUSK_2_MUD_3 = 1182;
	public const int BACKGROUND_MUSK_2_MUD_4 = 1183;
	public const int BACKGROUND_MUSK_3 = 1184;
	public const int BACKGROUND_MUSK_3_MUD_1 = 1185;
	public const int BACKGROUND_MUSK_3_MUD_2 = 1186;
	public const int BACKGROUND_MUSK_3_MUD_3 = 1187;
	public const int BACKGROUND_MUSK_3_MUD_4 = 1188;
	public const int BACKGROUND_PUMPKIN_2 = 1189;
	/// <summary>
	/// The last code of the consecutive run that starts at 1000.
	/// </summary>
	public const int BACKGROUND_SPREAD_ICE = 1190;
	/// <summary>
	/// Lies outside the 1000 to 1190 run. BackgroundWindmill5 compares cells against it.
	/// </summary>
	public const int BACKGROUND_WINDMILL_5 = 760;

	// Each predicate tests the cell's code, or the range of kinds of its group.
	public bool BackgroundBall(int x, int y) { return Code(x, y) == GameCube.CUBE_TYPE_OBJ_BALL; }
	public bool BackgroundBallSpot(int x, int y) { return Code(x, y) == GameCube.CUBE_TYPE_OBJ_BALL_SPOT; }
	public bool BackgroundBear(int x, int y) { return Code(x, y) == GameCube.CUBE_TYPE_PANEL_BEAR_1; }
	/// <summary>
	/// These three test literal codes. BackgroundBearAll also accepts them, as the range 777 to
	/// 779.
	/// </summary>
	public bool BackgroundBear20(int x, int y) { return Code(x, y) == 777; }
	public bool BackgroundBear30(int x, int y) { return Code(x, y) == 778; }
	public bool BackgroundBear40(int x, int y) { return Code(x, y) == 779; }
	/// <summary>
	/// True for any code from CUBE_TYPE_PANEL_BEAR_1 to CUBE_TYPE_PANEL_BEAR_4, both ends included,
	/// or from 777 to 779.
	/// </summary>
	public bool BackgroundBearAll(int x, int y) { return InRange(x, y, GameCube.CUBE_TYPE_PANEL_BEAR_1, GameCube.CUBE_TYPE_PANEL_BEAR_4) || InRange(x, y, 777, 779); }
	public bool BackgroundBearRight(int x, int y) { return Code(x, y) == GameCube.CUBE_TYPE_PANEL_BEAR_3; }
	public bool BackgroundBearTop(int x, int y) { return Code(x, y) == GameCube.CUBE_TYPE_PANEL_BEAR_2; }
	public bool BackgroundBearTopRight(int x, int y) { return Code(x, y) == GameCube.CUBE_TYPE_PANEL_BEAR_4; }
	public bool BackgroundBlankFruitBug(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_FRUIT_BUG; }
	/// <summary>
	/// Each of these twenty tests one exact mushroom-and-mud code, so a cell matches at most one of
	/// them.
	/// </summary>
	public bool BackgroundBlankMushroom1Mud1(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_1_MUD_1; }
	public bool BackgroundBlankMushroom1Mud2(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_1_MUD_2; }
	public bool BackgroundBlankMushroom1Mud3(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_1_MUD_3; }
	public bool BackgroundBlankMushroom1Mud4(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_1_MUD_4; }
	public bool BackgroundBlankMushroom2Mud1(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_2_MUD_1; }
	public bool BackgroundBlankMushroom2Mud2(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_2_MUD_2; }
	public bool BackgroundBlankMushroom2Mud3(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_2_MUD_3; }
	public bool BackgroundBlankMushroom2Mud4(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_2_MUD_4; }
	public bool BackgroundBlankMushroom3Mud1(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_3_MUD_1; }
	public bool BackgroundBlankMushroom3Mud2(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_3_MUD_2; }
	public bool BackgroundBlankMushroom3Mud3(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_3_MUD_3; }
	public bool BackgroundBlankMushroom3Mud4(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_3_MUD_4; }
	public bool BackgroundBlankMushroom4Mud1(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_4_MUD_1; }
	public bool BackgroundBlankMushroom4Mud2(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_4_MUD_2; }
	public bool BackgroundBlankMushroom4Mud3(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_4_MUD_3; }
	public bool BackgroundBlankMushroom4Mud4(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_4_MUD_4; }
	public bool BackgroundBlankMushroom5Mud1(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_5_MUD_1; }
	public bool BackgroundBlankMushroom5Mud2(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_5_MUD_2; }
	public bool BackgroundBlankMushroom5Mud3(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_5_MUD_3; }
	public bool BackgroundBlankMushroom5Mud4(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_MUSHROOM_5_MUD_4; }
	/// <summary>
	/// These four and BackgroundBlockBlankNoCube are, together with BackgroundBlockWall, the tests
	/// IsPlayableCell combines.
	/// </summary>
	public bool BackgroundBlankNoCubeMud1(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_NO_CUBE_MUD_1; }
	public bool BackgroundBlankNoCubeMud2(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_NO_CUBE_MUD_2; }
	public bool BackgroundBlankNoCubeMud3(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_NO_CUBE_MUD_3; }
	public bool BackgroundBlankNoCubeMud4(int x, int y) { return Code(x, y) == BACKGROUND_BLANK_NO_CUBE_MUD_4; }
	public bool BackgroundBlockBlankNoCube(int x, int y) { return Code(x, y) == BACKGROUND_BLOCK_BLANK_NO_CUBE; }
	public bool BackgroundBlockBlankTrappedFruit(int x, int y) { return Code(x, y) == BACKGROUND_BLOCK_BLANK_TRAPPED_FRUIT; }
	public bool BackgroundBlockChain1(int x, int y) { return Code(x, y) == BACKGROUND_BLOCK_CHAIN_1; }
	public bool BackgroundBlockChain2(int x, int y) { return Code(x, y) == BACKGROUND_BLOCK_CHAIN_2; }
	public bool BackgroundBlockChain3(int x, int y) { return Code(x, y) == BACKGROUND_BLOCK_CHAIN_3; }
	public bool BackgroundBlockChain4(int x, int y) { return Code(x, y) == BACKGROUND_BLOCK_CHAIN_4; }
	public bool BackgroundBlockChain5(int x, int y) { return Code(x, y) == BACKGROUND_BLOCK_CHAIN_5; }
	public bool BackgroundBlockEnemy1(int x, int y) { return Code(x, y) == BACKGROUND_BLOCK_ENEMY_1; }
	public bool BackgroundBlockEnemy2(int x, int y) { return Code(x, y) == BACKGROUND_BLOCK_ENEMY_2; }
	public bool BackgroundBlockEnemy3(int x, int y) { return Code(x, y) == BACKGROUND_BLOCK_ENEMY_3; }
	public bool BackgroundBlockTrappedInMudFruit(int x, int y) { return Code(x, y) == BACKGROUND_BLOCK_TRAPPED_IN_MUD_FRUIT; }
	/// <summary>
	/// Besides IsPlayableCell, the fall and birth scans in GameEngine stop at a cell with this
	/// code.
	/// </summary>
	public bool BackgroundBlockWall(int x, int y) { return Code(x, y) == BACKGROUND_BLOCK_WALL; }
	/// <summary>
	/// age receives the code minus the bomb's kind whether or not the cell holds that bomb. The
	/// result is true only for an age from 1 to 24.
	/// </summary>
	public bool BackgroundBomb1(int x, int y, out int age) { return Bomb(x, y, GameCube.CUBE_TYPE_BOMB_1, out age); }
	public bool BackgroundBomb2(int x, int y, out int age) { return Bomb(x, y, GameCube.CUBE_TYPE_BOMB_2, out age); }
	public bool BackgroundBomb3(int x, int y, out int age) { return Bomb(x, y, GameCube.CUBE_TYPE_BOMB_3, out age); }
	public bool BackgroundBomb5(int x, int y, out int age) { return Bomb(x, y, GameCube.CUBE_TYPE_BOMB_5, out age); }
	/// <summary>
	/// True for any code from CUBE_TYPE_PANEL_BOWLING_1 to CUBE_TYPE_PANEL_BOWLING_4, both ends
	/// included. The three tests below each match one code of that range.
	/// </summary>
	public bool BackgroundBowlingAll(int x, int y) { return InRange(x, y, GameCube.CUBE_TYPE_PANEL_BOWLING_1, GameCube.CUBE_TYPE_PANEL_BOWLING_4); }
	public bool BackgroundBowlingRight(int x, int y) { return Code(x, y) == GameCube.CUBE_TYPE_PANEL_BOWLING_3; }
	public bool BackgroundBowlingTop(int x, int y) { return Code(x, y) == GameCube.CUBE_TYPE_PANEL_BOWLING_2; }
	public bool BackgroundBowlingTopRight(int x, int y) { return Code(x, y) == GameCube.CUBE_TYPE_PANEL_BOWLING_4; }
	public bool BackgroundBugChain1(int x, int y) { return Code(x, y) == BACKGROUND_BUG_CHAIN_1; }
	public bool BackgroundBugChain2(int x, int y) { return Code(x, y) == BACKGROUND_BUG_CHAIN_2; }
	public bool BackgroundBugChain3(int x, int y) { return Code(x, y) == BACKGROUND_BUG_CHAIN_3; }
	public bool BackgroundBugChain4(int x, int y) { return Code(x, y) == BACKGROUND_BUG_CHAIN_4; }
	public bool BackgroundBugChain5(int x, int y) { return Code(x, y) == BACKGROUND_BUG_CHAIN_5; }
	public bool BackgroundBugMud1(int x, int y) { return Code(x, y) == BACKGROUND_BUG_MUD_1; }
	public bool BackgroundBugMud2(int x, int y) { return Code(x, y) == BACKGROUND_BUG_MUD_2; }
	public bool BackgroundBugMud3(int x, int y) { return Code(x, y) == BACKGROUND_BUG_MUD_3; }
	public bool BackgroundBugMud4(int x, int y) { return Code(x, y) == BACKGROUND_BUG_MUD_4; }
	public bool BackgroundCandyBox(int x, int y) { return InRange(x, y, GameCube.CUBE_TYPE_OBJ_CANDY_BOX_1, GameCube.CUBE_TYPE_OBJ_CANDY_BOX_4); }
	/// <summary>
	/// One inclusive range, from CUBE_TYPE_OBJ_CANDY_POT_1_1 to CUBE_TYPE_OBJ_CANDY_POT_6_4. It
	/// matches nothing if the first constant is greater than the last.
	/// </summary>
	public bool BackgroundCandyPot(int x, int y) { return InRange(x, y, GameCube.CUBE_TYPE_OBJ_CANDY_POT_1_1, GameCube.CUBE_TYPE_OBJ_CANDY_POT_6_4); }
	/// <summary>
	/// These twenty tests mirror the chain-on-mud constants one for one, from 1050 to 1069.
	/// </summary>
	public bool BackgroundChain1Mud1(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_1_MUD_1; }
	public bool BackgroundChain1Mud2(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_1_MUD_2; }
	public bool BackgroundChain1Mud3(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_1_MUD_3; }
	public bool BackgroundChain1Mud4(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_1_MUD_4; }
	public bool BackgroundChain2Mud1(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_2_MUD_1; }
	public bool BackgroundChain2Mud2(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_2_MUD_2; }
	public bool BackgroundChain2Mud3(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_2_MUD_3; }
	public bool BackgroundChain2Mud4(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_2_MUD_4; }
	public bool BackgroundChain3Mud1(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_3_MUD_1; }
	public bool BackgroundChain3Mud2(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_3_MUD_2; }
	public bool BackgroundChain3Mud3(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_3_MUD_3; }
	public bool BackgroundChain3Mud4(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_3_MUD_4; }
	public bool BackgroundChain4Mud1(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_4_MUD_1; }
	public bool BackgroundChain4Mud2(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_4_MUD_2; }
	public bool BackgroundChain4Mud3(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_4_MUD_3; }
	public bool BackgroundChain4Mud4(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_4_MUD_4; }
	public bool BackgroundChain5Mud1(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_5_MUD_1; }
	public bool BackgroundChain5Mud2(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_5_MUD_2; }
	public bool BackgroundChain5Mud3(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_5_MUD_3; }
	public bool BackgroundChain5Mud4(int x, int y) { return Code(x, y) == BACKGROUND_CHAIN_5_MUD_4; }
	/// <summary>
	/// The cloud chain and cloud wall tests each match a single code. A cell with mud under a cloud
	/// chain matches only the test that names that mud level.
	/// </summary>
	public bool BackgroundCloudChain1(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_CHAIN_1; }
	public bool BackgroundCloudChain1Mud1(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_CHAIN_1_MUD_1; }
	public bool BackgroundCloudChain1Mud2(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_CHAIN_1_MUD_2; }
	public bool BackgroundCloudChain1Mud3(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_CHAIN_1_MUD_3; }
	public bool BackgroundCloudChain1Mud4(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_CHAIN_1_MUD_4; }
	public bool BackgroundCloudChain2(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_CHAIN_2; }
	public bool BackgroundCloudChain2Mud1(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_CHAIN_2_MUD_1; }
	public bool BackgroundCloudChain2Mud2(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_CHAIN_2_MUD_2; }
	public bool BackgroundCloudChain2Mud3(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_CHAIN_2_MUD_3; }
	public bool BackgroundCloudChain2Mud4(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_CHAIN_2_MUD_4; }
	public bool BackgroundCloudChain3(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_CHAIN_3; }
	public bool BackgroundCloudChain3Mud1(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_CHAIN_3_MUD_1; }
	public bool BackgroundCloudChain3Mud2(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_CHAIN_3_MUD_2; }
	public bool BackgroundCloudChain3Mud3(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_CHAIN_3_MUD_3; }
	public bool BackgroundCloudChain3Mud4(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_CHAIN_3_MUD_4; }
	public bool BackgroundCloudWall1(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_WALL_1; }
	public bool BackgroundCloudWall1Mud1(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_WALL_1_MUD_1; }
	public bool BackgroundCloudWall1Mud2(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_WALL_1_MUD_2; }
	public bool BackgroundCloudWall1Mud3(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_WALL_1_MUD_3; }
	public bool BackgroundCloudWall1Mud4(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_WALL_1_MUD_4; }
	public bool BackgroundCloudWall2(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_WALL_2; }
	public bool BackgroundCloudWall2Mud1(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_WALL_2_MUD_1; }
	public bool BackgroundCloudWall2Mud2(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_WALL_2_MUD_2; }
	public bool BackgroundCloudWall2Mud3(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_WALL_2_MUD_3; }
	public bool BackgroundCloudWall2Mud4(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_WALL_2_MUD_4; }
	public bool BackgroundCloudWall3(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_WALL_3; }
	public bool BackgroundCloudWall3Mud1(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_WALL_3_MUD_1; }
	public bool BackgroundCloudWall3Mud2(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_WALL_3_MUD_2; }
	public bool BackgroundCloudWall3Mud3(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_WALL_3_MUD_3; }
	public bool BackgroundCloudWall3Mud4(int x, int y) { return Code(x, y) == BACKGROUND_CLOUD_WALL_3_MUD_4; }
	/// <summary>
	/// One exact code per test, 1100 to 1107. None of them falls inside the cube kind ranges the
	/// range tests use.
	/// </summary>
	public bool BackgroundCube6Chain1(int x, int y) { return Code(x, y) == BACKGROUND_CUBE_6_CHAIN_1; }
	public bool BackgroundCube6Chain2(int x, int y) { return Code(x, y) == BACKGROUND_CUBE_6_CHAIN_2; }
	public bool BackgroundCube6Chain3(int x, int y) { return Code(x, y) == BACKGROUND_CUBE_6_CHAIN_3; }
	public bool BackgroundCube6Chain4(int x, int y) { return Code(x, y) == BACKGROUND_CUBE_6_CHAIN_4; }
	public bool BackgroundCube6Chain5(int x, int y) { return Code(x, y) == BACKGROUND_CUBE_6_CHAIN_5; }
	public bool BackgroundCube6CloudChain1(int x, int y) { return Code(x, y) == BACKGROUND_CUBE_6_CLOUD_CHAIN_1; }
	public bool BackgroundCube6CloudChain2(int x, int y) { return Code(x, y) == BACKGROUND_CUBE_6_CLOUD_CHAIN_2; }
	public bool BackgroundCube6CloudChain3(int x, int y) { return Code(x, y) == BACKGROUND_CUBE_6_CLOUD_CHAIN_3; }
	public bool BackgroundDMusk(int x, int y) { return Code(x, y) == BACKGROUND_DMUSK; }
	public bool BackgroundDMuskMud1(int x, int y) { return Code(x, y) == BACKGROUND_DMUSK_MUD_1; }
	public bool BackgroundDMuskMud2(int x, int y) { return Code(x, y) == BACKGROUND_DMUSK_MUD_2; }
	public bool BackgroundDMuskMud3(int x, int y) { return Code(x, y) == BACKGROUND_DMUSK_MUD_3; }
	public bool BackgroundDMuskMud4(int x, int y) { return Code(x, y) == BACKGROUND_DMUSK_MUD_4; }
	/// <summary>
	/// The range starts at CUBE_TYPE_PANEL_EGGY_2. CUBE_TYPE_PANEL_EGGY_1 is tested separately by
	/// BackgroundEggyPot.
	/// </summary>
	public bool BackgroundEggy(int x, int y) { return InRange(x, y, GameCube.CUBE_TYPE_PANEL_EGGY_2, GameCube.CUBE_TYPE_PANEL_EGGY_4); }
	public bool BackgroundEggyPot(int x, int y) { return Code(x, y) == GameCube.CUBE_TYPE_PANEL_EGGY_1; }
	public bool BackgroundEnemy1Mud1(int x, int y) { return Code(x, y) == BACKGROUND_ENEMY_1_MUD_1; }
	public bool BackgroundEnemy1Mud2(int x, int y) { return Code(x, y) == BACKGROUND_ENEMY_1_MUD_2; }
	public bool BackgroundEnemy1Mud3(int x, int y) { return Code(x, y) == BACKGROUND_ENEMY_1_MUD_3; }
	public bool BackgroundEnemy1Mud4(int x, int y) { return Code(x, y) == BACKGROUND_ENEMY_1_MUD_4; }
	public bool BackgroundEnemy2Mud1(int x, int y) { return Code(x, y) == BACKGROUND_ENEMY_2_MUD_1; }
	public bool BackgroundEnemy2Mud2(int x, int y) { return Code(x, y) == BACKGROUND_ENEMY_2_MUD_2; }
	public bool BackgroundEnemy2Mud3(int x, int y) { return Code(x, y) == BACKGROUND_ENEMY_2_MUD_3; }
	public bool BackgroundEnemy2Mud4(int x, int y) { return Code(x, y) == BACKGROUND_ENEMY_2_MUD_4; }
	public bool BackgroundEnemy3Mud1(int x, int y) { return Code(x, y) == BACKGROUND_ENEMY_3_MUD_1; }
	public bool BackgroundEnemy3Mud2(int x, int y) { return Code(x, y) == BACKGROUND_ENEMY_3_MUD_2; }
	public bool BackgroundEnemy3Mud3(int x, int y) { return Code(x, y) == BACKGROUND_ENEMY_3_MUD_3; }
	public bool BackgroundEnemy3Mud4(int x, int y) { return Code(x, y) == BACKGROUND_ENEMY_3_MUD_4; }
	public bool BackgroundFlower1(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_1; }
	public bool BackgroundFlower1_Cube1(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_1_CUBE_1; }
	public bool BackgroundFlower1_Cube2(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_1_CUBE_2; }
	public bool BackgroundFlower1_Cube3(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_1_CUBE_3; }
	public bool BackgroundFlower1_Cube4(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_1_CUBE_4; }
	public bool BackgroundFlower1_Cube5(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_1_CUBE_5; }
	public bool BackgroundFlower1_Cube6(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_1_CUBE_6; }
	public bool BackgroundFlower2_Cube1(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_2_CUBE_1; }
	public bool BackgroundFlower2_Cube2(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_2_CUBE_2; }
	public bool BackgroundFlower2_Cube3(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_2_CUBE_3; }
	public bool BackgroundFlower2_Cube4(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_2_CUBE_4; }
	public bool BackgroundFlower2_Cube5(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_2_CUBE_5; }
	public bool BackgroundFlower2_Cube6(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_2_CUBE_6; }
	public bool BackgroundFlower3_Cube1(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_3_CUBE_1; }
	public bool BackgroundFlower3_Cube2(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_3_CUBE_2; }
	public bool BackgroundFlower3_Cube3(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_3_CUBE_3; }
	public bool BackgroundFlower3_Cube4(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_3_CUBE_4; }
	public bool BackgroundFlower3_Cube5(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_3_CUBE_5; }
	public bool BackgroundFlower3_Cube6(int x, int y) { return Code(x, y) == BACKGROUND_FLOWER_3_CUBE_6; }
	/// <summary>
	/// A single inclusive range, from CUBE_TYPE_OBJ_FOAM_1_NORMAL to CUBE_TYPE_OBJ_FOAM_FIX_2_6.
	/// </summary>
	public bool BackgroundFoamBlocksAll(int x, int y) { return InRange(x, y, GameCube.CUBE_TYPE_OBJ_FOAM_1_NORMAL, GameCube.CUBE_TYPE_OBJ_FOAM_FIX_2_6); }
	public bool BackgroundFrameChain1(int x, int y) { return Code(x, y) == BACKGROUND_FRAME_CHAIN_1; }
	public bool BackgroundFrameChain2(int x, int y) { return Code(x, y) == BACKGROUND_FRAME_CHAIN_2; }
	public bool BackgroundFrameChain3(int x, int y) { return Code(x, y) == BACKGROUND_FRAME_CHAIN_3; }
	public bool BackgroundFrameChain4(int x, int y) { return Code(x, y) == BACKGROUND_FRAME_CHAIN_4; }
	public bool BackgroundFrameChain5(int x, int y) { return Code(x, y) == BACKGROUND_FRAME_CHAIN_5; }
	/// <summary>
	/// An inclusive range from CUBE_TYPE_OBJ_HAT_1 to CUBE_TYPE_OBJ_HAT_6.
	/// </summary>
	public bool BackgroundHat(int x, int y) { return InRange(x, y, GameCube.CUBE_TYPE_OBJ_HAT_1, GameCube.CUBE_TYPE_OBJ_HAT_6); }
	public bool BackgroundHoney(int x, int y) { return Code(x, y) == BACKGROUND_HONEY; }
	public bool BackgroundHoneyPot1(int x, int y) { return Code(x, y) == BACKGROUND_HONEY_POT_1; }
	public bool BackgroundHoneyPot2(int x, int y) { return Code(x, y) == BACKGROUND_HONEY_POT_2; }
	public bool BackgroundHoneyPot3(int x, int y) { return Code(x, y) == BACKGROUND_HONEY_POT_3; }
	/// <summary>
	/// Unlike GetStageKeyNum, this test and the key cloud chain tests read the cell's current code,
	/// so they follow any change made by the setters.
	/// </summary>
	public bool BackgroundKey(int x, int y) { return Code(x, y) == BACKGROUND_KEY; }
	public bool BackgroundKeyCloudChain1(int x, int y) { return Code(x, y) == BACKGROUND_KEY_CLOUD_CHAIN_1; }
	public bool BackgroundKeyCloudChain1Mud1(int x, int y) { return Code(x, y) == BACKGROUND_KEY_CLOUD_CHAIN_1_MUD_1; }
	public bool BackgroundKeyCloudChain1Mud2(int x, int y) { return Code(x, y) == BACKGROUND_KEY_CLOUD_CHAIN_1_MUD_2; }
	public bool BackgroundKeyCloudChain1Mud3(int x, int y) { return Code(x, y) == BACKGROUND_KEY_CLOUD_CHAIN_1_MUD_3; }
	public bool BackgroundKeyCloudChain1Mud4(int x, int y) { return Code(x, y) == BACKGROUND_KEY_CLOUD_CHAIN_1_MUD_4; }
	public bool BackgroundKeyCloudChain2(int x, int y) { return Code(x, y) == BACKGROUND_KEY_CLOUD_CHAIN_2; }
	public bool BackgroundKeyCloudChain2Mud1(int x, int y) { return Code(x, y) == BACKGROUND_KEY_CLOUD_CHAIN_2_MUD_1; }
	public bool BackgroundKeyCloudChain2Mud2(int x, int y) { return Code(x, y) == BACKGROUND_KEY_CLOUD_CHAIN_2_MUD_2; }
	public bool BackgroundKeyCloudChain2Mud3(int x, int y) { return Code(x, y) == BACKGROUND_KEY_CLOUD_CHAIN_2_MUD_3; }
	public bool BackgroundKeyCloudChain2Mud4(int x, int y) { return Code(x, y) == BACKGROUND_KEY_CLOUD_CHAIN_2_MUD_4; }
	public bool BackgroundKeyCloudChain3(int x, int y) { return Code(x, y) == BACKGROUND_KEY_CLOUD_CHAIN_3; }
	public bool BackgroundKeyCloudChain3Mud1(int x, int y) { return Code(x, y) == BACKGROUND_KEY_CLOUD_CHAIN_3_MUD_1; }
	public bool BackgroundKeyCloudChain3Mud2(int x, int y) { return Code(x, y) == BACKGROUND_KEY_CLOUD_CHAIN_3_MUD_2; }
	public bool BackgroundKeyCloudChain3Mud3(int x, int y) { return Code(x, y) == BACKGROUND_KEY_CLOUD_CHAIN_3_MUD_3; }
	public bool BackgroundKeyCloudChain3Mud4(int x, int y) { return Code(x, y) == BACKGROUND_KEY_CLOUD_CHAIN_3_MUD_4; }
	public bool BackgroundMushroom1(int x, int y) { return Code(x, y) == BACKGROUND_MUSHROOM_1; }
	public bool BackgroundMushroom2(int x, int y) { return Code(x, y) == BACKGROUND_MUSHROOM_2; }
	public bool BackgroundMushroom3(int x, int y) { return Code(x, y) == BACKGROUND_MUSHROOM_3; }
	public bool BackgroundMushroom4(int x, int y) { return Code(x, y) == BACKGROUND_MUSHROOM_4; }
	public bool BackgroundMushroom5(int x, int y) { return Code(x, y) == BACKGROUND_MUSHROOM_5; }
	public bool BackgroundMusk1(int x, int y) { return Code(x, y) == BACKGROUND_MUSK_1; }
	public bool BackgroundMusk1Mud1(int x, int y) { return Code(x, y) == BACKGROUND_MUSK_1_MUD_1; }
	public bool BackgroundMusk1Mud2(int x, int y) { return Code(x, y) == BACKGROUND_MUSK_1_MUD_2; }
	public bool BackgroundMusk1Mud3(int x, int y) { return Code(x, y) == BACKGROUND_MUSK_1_MUD_3; }
	public bool BackgroundMusk1Mud4(int x, int y) { return Code(x, y) == BACKGROUND_MUSK_1_MUD_4; }
	public bool BackgroundMusk2(int x, int y) { return Code(x, y) == BACKGROUND_MUSK_2; }
	public bool BackgroundMusk2Mud1(int x, int y) { return Code(x, y) == BACKGROUND_MUSK_2_MUD_1; }
	public bool BackgroundMusk2Mud2(int x, int y) { return Code(x, y) == BACKGROUND_MUSK_2_MUD_2; }
	public bool BackgroundMusk2Mud3(int x, int y) { return Code(x, y) == BACKGROUND_MUSK_2_MUD_3; }
	public bool BackgroundMusk2Mud4(int x, int y) { return Code(x, y) == BACKGROUND_MUSK_2_MUD_4; }
	public bool BackgroundMusk3(int x, int y) { return Code(x, y) == BACKGROUND_MUSK_3; }
	public bool BackgroundMusk3Mud1(int x, int y) { return Code(x, y) == BACKGROUND_MUSK_3_MUD_1; }
	public bool BackgroundMusk3Mud2(int x, int y) { return Code(x, y) == BACKGROUND_MUSK_3_MUD_2; }
	public bool BackgroundMusk3Mud3(int x, int y) { return Code(x, y) == BACKGROUND_MUSK_3_MUD_3; }
	public bool BackgroundMusk3Mud4(int x, int y) { return Code(x, y) == BACKGROUND_MUSK_3_MUD_4; }
	public bool BackgroundPan(int x, int y) { return Code(x, y) == GameCube.CUBE_TYPE_PANEL_PAN_1; }
	public bool BackgroundPan5(int x, int y) { return Code(x, y) == 791; }
	/// <summary>
	/// The range from CUBE_TYPE_PANEL_PAN_1 to CUBE_TYPE_PANEL_PAN_4, plus the literal code 791,
	/// which BackgroundPan5 also tests.
	/// </summary>
	public bool BackgroundPanAll(int x, int y) { return InRange(x, y, GameCube.CUBE_TYPE_PANEL_PAN_1, GameCube.CUBE_TYPE_PANEL_PAN_4) || Code(x, y) == 791; }
	public bool BackgroundPanRight(int x, int y) { return Code(x, y) == GameCube.CUBE_TYPE_PANEL_PAN_3; }
	public bool BackgroundPanTop(int x, int y) { return Code(x, y) == GameCube.CUBE_TYPE_PANEL_PAN_2; }
	public bool BackgroundPanTopRight(int x, int y) { return Code(x, y) == GameCube.CUBE_TYPE_PANEL_PAN_4; }
	/// <summary>
	/// An inclusive range from CUBE_TYPE_OBJ_PIGGY_1 to CUBE_TYPE_OBJ_PIGGY_3.
	/// </summary>
	public bool BackgroundPiggy(int x, int y) { return InRange(x, y, GameCube.CUBE_TYPE_OBJ_PIGGY_1, GameCube.CUBE_TYPE_OBJ_PIGGY_3); }
	public bool BackgroundPumpkin2(int x, int y) { return Code(x, y) == BACKGROUND_PUMPKIN_2; }
	public bool BackgroundSoap(int x, int y) { return Code(x, y) == GameCube.CUBE_TYPE_OBJ_SOAP; }
	public bool BackgroundSpreadIce(int x, int y) { return Code(x, y) == BACKGROUND_SPREAD_ICE; }
	/// <summary>
	/// An inclusive range from CUBE_TYPE_OBJ_UFO_1 to CUBE_TYPE_OBJ_UFO_2.
	/// </summary>
	public bool BackgroundUFO(int x, int y) { return InRange(x, y, GameCube.CUBE_TYPE_OBJ_UFO_1, GameCube.CUBE_TYPE_OBJ_UFO_2); }
	public bool BackgroundWasher(int x, int y) { return Code(x, y) == GameCube.CUBE_TYPE_OBJ_WASHER; }
	/// <summary>
	/// Matches CUBE_TYPE_OBJ_WINDMILL_1 or the literal code 790.
	/// </summary>
	public bool BackgroundWindmill(int x, int y) { return Code(x, y) == GameCube.CUBE_TYPE_OBJ_WINDMILL_1 || Code(x, y) == 790; }
	/// <summary>
	/// Compares with BACKGROUND_WINDMILL_5, whose code is 760.
	/// </summary>
	public bool BackgroundWindmill5(int x, int y) { return Code(x, y) == BACKGROUND_WINDMILL_5; }
}
