using UnityEngine;

// The banner over the board: the moves left (on targetMovesObj's label) and the stage's target.
public class GameTopBannerView : MonoBehaviour
{
	static GameTopBannerView _instance;

	// Set by the scene: a child with the moves label.
	public GameObject targetMovesObj;

	public static GameTopBannerView GetInstance()
	{
		return _instance;
	}

	void Awake()
	{
		_instance = this;
	}

	public void ShowWindow()
	{
		UpdateMoves();
		Debug.Log("Moves " + StageManager.GetInstance().StageMoves + ", target " + StageManager.GetInstance().StageTargetScore);
	}

	public void UpdateMoves()
	{
		targetMovesObj.GetComponent<UILabel>().text = StageManager.GetInstance().StageMoves.ToString();
	}
}
