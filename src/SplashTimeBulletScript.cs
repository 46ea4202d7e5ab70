using System.Collections.Generic;
using UnityEngine;

// A splash-time bullet: it flies to a fruit of the given kind without a power and gives it one.
public class SplashTimeBulletScript : MonoBehaviour
{
	// Pixels a frame.
	const float SPEED = 20.0f;

	GameCube _target;
	int _level;

	public void SetTarget(int type, int level)
	{
		List<GameCube> candidates = GameEngine.GetInstance().CubesWhere(cube => cube.CubeType == type && !cube.HasPower);
		if (candidates.Count == 0)
		{
			Destroy(gameObject);
			return;
		}
		_target = candidates[Random.Range(0, candidates.Count)];
		_level = level;
	}

	void Update()
	{
		if (_target == null)
		{
			Destroy(gameObject);
			return;
		}
		Vector3 delta = _target.transform.position - transform.position;
		if (delta.magnitude <= SPEED)
		{
			// Another bullet got there first: this one flies on to a fruit still without a power.
			if (_target.HasPower)
			{
				SetTarget(_target.CubeType, _level);
				return;
			}
			_target.ChangeToPowerCube(_level);
			Destroy(gameObject);
			return;
		}
		transform.position = transform.position + delta * (SPEED / delta.magnitude);
	}
}
