using UnityEngine;

// The game screen: the score, and the result window that closes a stage.
public class GameView : MonoBehaviour
{
	static GameView _instance;

	public int Score;

	public static GameView GetInstance()
	{
		return _instance;
	}

	void Awake()
	{
		_instance = this;
	}

	// The best score of each stage is kept.
	public void StageVictory()
	{
		int stage = StageManager.GetInstance().CurrentStage;
		string key = "BestScore" + stage;
		if (Score > PlayerPrefs.GetInt(key))
			PlayerPrefs.SetInt(key, Score);
		Debug.Log("Stage " + stage + " clear! Score " + Score + " (best " + PlayerPrefs.GetInt(key) + ")");
	}

	public void StageLose()
	{
		MessageWindow.GetInstance().CloseOutMovesWindow();
		Debug.Log("Stage " + StageManager.GetInstance().CurrentStage + " failed. Score " + Score);
	}
}
