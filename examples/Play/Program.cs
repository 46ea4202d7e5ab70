/*
 * Builds the scene for the stage named by the first argument (1 when none is given), then reads
 * commands until standard input ends or "quit" comes. Nothing moves between commands: the engine
 * advances only while "frames" runs the player loop, and "drag" only sends touch messages that the
 * engine acts on in later frames. "board" and "sprites" both walk the grid through PrintCells and
 * differ only in what each cell shows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

// Plays a stage: dotnet run --project examples/Play -- <stage>, then commands on standard input:
// frames N | drag x,y x,y ... | board | sprites | quit
public static class Program
{
	public static void Main(string[] args)
	{
		int stage = args.Length > 0 ? int.Parse(args[0]) : 1;
		GameEngine engine = Scene.Build(stage);
		Console.WriteLine("stage " + stage + " (commands: frames N, drag x,y x,y ..., board, sprites, quit)");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			switch (words[0])
			{
				case "frames":
					Scene.Frames(int.Parse(words[1]));
					break;
				case "drag":
					// Spaces and commas both split numbers, so "drag 2,1 1,2" and "drag 2 1 1 2"
					// give the same cells {2, 1, 1, 2}; Drag drops an odd last number.
					List<int> cells = new List<int>();
					for (int i = 1; i < words.Length; i++)
						foreach (string number in words[i].Split(','))
							cells.Add(int.Parse(number));
					if (!Scene.Drag(engine, cells.ToArray()))
						Console.WriteLine("no cube there");
					break;
				case "board":
					// A cube of type 3 with two cover levels and a power reads "3c2p", padded to
					// five characters.
					PrintCells(engine, 5, cube => cube.CubeType + (cube.CoverLevel > 0 ? "c" + cube.CoverLevel : "") + (cube.HasPower ? "p" : ""));
					Console.WriteLine("score " + GameView.GetInstance().Score + ", moves " + StageManager.GetInstance().StageMoves
						+ ", state " + (engine.InState(2) ? 2 : 1) + ", diamonds " + engine.CurrentDiamondNum);
					break;
				case "sprites":
					PrintCells(engine, 23, cube =>
					{
						UISprite sprite = cube.transform.Find("Background").GetComponent<UISprite>();
						return sprite == null ? "(none)" : sprite.spriteName;
					});
					break;
				case "quit":
					return;
				default:
					Console.WriteLine("unknown command " + words[0]);
					break;
			}
		}
	}

	// One line a row, top row first: what the cube shows, "." for an empty cell, "#" where no cube stands.
	static void PrintCells(GameEngine engine, int width, Func<GameCube, string> show)
	{
		StageManager stage = StageManager.GetInstance();
		// Row x = 0 is the bottom, since GetCubePosition puts x on the vertical axis, so rows are
		// printed from the highest down.
		for (int x = stage.StageRows - 1; x >= 0; x--)
		{
			StringBuilder text = new StringBuilder();
			for (int y = 0; y < stage.StageColums; y++)
			{
				GameCube cube = engine.GetCubeScriptWithTarget(x, y);
				string cell = cube != null ? show(cube) : stage.IsPlayableCell(x, y) ? "." : "#";
				text.Append(cell.PadLeft(width));
			}
			Console.WriteLine(text.ToString());
		}
	}
}
