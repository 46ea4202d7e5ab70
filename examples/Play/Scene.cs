using UnityEngine;

// The host's part: what the Unity scene and its prefabs hold, and NGUI's touches.
public static class Scene
{
	// A new scene for the stage: the views, the prefabs and the engine, ready for its first frame.
	public static GameEngine Build(int stage)
	{
		PlayerLoop.NewScene();
		UserManager.GetInstance().Stage = stage;
		new GameObject("MusicManager").AddComponent<MusicManager>();
		new GameObject("GameView").AddComponent<GameView>();
		new GameObject("MessageWindow").AddComponent<MessageWindow>();
		GameObject banner = new GameObject("TopBanner");
		banner.transform.localPosition = new Vector3(320, 900, 0);
		GameObject moves = new GameObject("TargetMoves");
		moves.transform.parent = banner.transform;
		moves.transform.localPosition = new Vector3(200, 0, 0);
		moves.AddComponent<UILabel>();
		banner.AddComponent<GameTopBannerView>().targetMovesObj = moves;

		GameObject cubePrefab = PlayerLoop.Prefab("Cube");
		cubePrefab.AddComponent<GameCube>();
		GameObject background = new GameObject("Background");
		background.AddComponent<UISprite>();
		background.transform.parent = cubePrefab.transform;
		GameObject victoryPrefab = PlayerLoop.Prefab("VictorySprite");
		victoryPrefab.AddComponent<UISprite>();
		victoryPrefab.AddComponent<SpriteUpInDownOut1>();
		GameObject bulletPrefab = PlayerLoop.Prefab("SplashTimeBullet");
		bulletPrefab.AddComponent<UISprite>();
		bulletPrefab.AddComponent<SplashTimeBulletScript>();

		GameEngine engine = new GameObject("GameEngine").AddComponent<GameEngine>();
		engine.cubePrefab = cubePrefab;
		engine.victorySpritePrefab = victoryPrefab;
		engine.splashTimeBulletPrefab = bulletPrefab;
		return engine;
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			PlayerLoop.RunFrame();
	}

	// A finger pressed on the first cell, moved over the others and lifted, as NGUI reports it.
	// cells are (x, y) pairs; false if a cell holds no cube.
	public static bool Drag(GameEngine engine, params int[] cells)
	{
		GameObject[] cubes = new GameObject[cells.Length / 2];
		for (int i = 0; i < cubes.Length; i++)
		{
			GameCube cube = engine.GetCubeScriptWithTarget(cells[2 * i], cells[2 * i + 1]);
			if (cube == null)
				return false;
			cubes[i] = cube.gameObject;
		}
		cubes[0].SendMessage("OnPress", true);
		for (int i = 1; i < cubes.Length; i++)
			cubes[i].SendMessage("OnDragOver", cubes[0]);
		cubes[0].SendMessage("OnPress", false);
		return true;
	}
}
