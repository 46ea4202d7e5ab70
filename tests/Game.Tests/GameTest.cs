using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine, its singletons and the player loop are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts with no saved PlayerPrefs and reads what the game prints.
public abstract class GameTest : IDisposable
{
	readonly TextWriter _console = Console.Out;
	protected readonly StringWriter Output = new StringWriter();

	protected GameTest()
	{
		File.Delete(PlayerPrefs.FILE);
		Console.SetOut(Output);
	}

	public void Dispose()
	{
		Console.SetOut(_console);
	}

	// A stage file of the test's own: header lines, then the rows, top row first.
	protected static void WriteStage(int stage, string header, params string[] rows)
	{
		string folder = Path.Combine(Path.GetDirectoryName(typeof(StageManager).Assembly.Location), "Resources", "Stages");
		File.WriteAllText(Path.Combine(folder, stage + ".txt"), header.Replace(", ", "\n") + "\ngrid\n" + string.Join("\n", rows) + "\n");
	}

	// The test's stage, built and settled.
	protected static GameEngine StartStage(int stage, string header, params string[] rows)
	{
		WriteStage(stage, header, rows);
		GameEngine engine = Scene.Build(stage);
		Scene.Frames(40);
		return engine;
	}

	protected static void MarkTrained(int stage)
	{
		PlayerPrefs.SetInt("StageTrained" + stage, 1);
	}

	// Frames until the game has printed the text (3000 at most).
	protected void FramesUntil(string text)
	{
		for (int frame = 0; frame < 3000 && !Output.ToString().Contains(text); frame += 50)
			Scene.Frames(50);
	}

	protected static string[] Rows(int count, string row)
	{
		string[] rows = new string[count];
		for (int i = 0; i < count; i++)
			rows[i] = row;
		return rows;
	}

	protected static UISprite Sprite(GameCube cube)
	{
		return cube.transform.Find("Background").GetComponent<UISprite>();
	}

	protected static int Count(string text, string part)
	{
		int count = 0;
		for (int i = text.IndexOf(part); i >= 0; i = text.IndexOf(part, i + 1))
			count++;
		return count;
	}
}
