/*
 * Keeps two shown-or-hidden flags for the windows drawn over the game and logs their text. The
 * training tip is picked by stage number from a fixed table. CheckNextTrainingStep flips the tip
 * flag on each call. On the closing call it also writes the stage's trained flag to PlayerPrefs,
 * which IsStageTrained reads back in later sessions.
 */
using System.Collections.Generic;
using UnityEngine;

// The windows over the game: the training tips, the stage target banner and out of moves.
public class MessageWindow : MonoBehaviour
{
	/// <summary>
	/// Keyed by stage number. Only stages 1, 3, 5, 8 and 20 have a tip.
	/// </summary>
	static readonly Dictionary<int, string> TRAINING_TIPS = new Dictionary<int, string>
	{
		{ 1, "Drag across three or more touching fruits of one kind to link them." },
		{ 3, "Link the fruits that stand on mud to wash it away." },
		{ 5, "Link the shining power fruits: each blasts the fruits around it." },
		{ 8, "Link the fruits under the diamond to bring it down to the bottom row." },
		{ 20, "Linking a chained or iced fruit breaks one level of its cover." },
	};

	static MessageWindow _instance;

	bool _trainingBannerShown;
	bool _outMovesWindowShown;

	public static MessageWindow GetInstance()
	{
		return _instance;
	}

	void Awake()
	{
		_instance = this;
	}

	public bool IsStageTrained(int stage)
	{
		// A missing key reads as 0, so a stage counts as untrained until the closing step writes
		// 1.
		return PlayerPrefs.GetInt("StageTrained" + stage) == 1;
	}

	// The first step shows the stage's tip; the next hides it, and the stage counts as trained.
	public void CheckNextTrainingStep()
	{
		int stage = UserManager.GetInstance().Stage;
		if (!_trainingBannerShown)
		{
			_trainingBannerShown = true;
			// A stage with no entry in TRAINING_TIPS throws KeyNotFoundException here, on the
			// showing step.
			Debug.Log("Tip: " + TRAINING_TIPS[stage]);
		}
		else
		{
			_trainingBannerShown = false;
			PlayerPrefs.SetInt("StageTrained" + stage, 1);
			Debug.Log("Tip closed");
		}
	}

	public bool IsShowTrainingBanner()
	{
		return _trainingBannerShown;
	}

	public void ShowStageTargetBanner()
	{
		StageManager stage = StageManager.GetInstance();
		Debug.Log("Stage " + stage.CurrentStage + ": reach " + stage.StageTargetScore + " points in " + stage.StageMoves + " moves");
	}

	public void ShowOutMovesWindow()
	{
		_outMovesWindowShown = true;
		Debug.Log("Out of moves");
	}

	public void CloseOutMovesWindow()
	{
		_outMovesWindowShown = false;
	}

	public bool IsShowOutMovesWindow()
	{
		return _outMovesWindowShown;
	}
}
