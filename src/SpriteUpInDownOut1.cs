using UnityEngine;

// A banner sprite: it scales in while it rises by InYOffsetPos, holds, scales out, and goes after
// LastTime seconds.
public class SpriteUpInDownOut1 : MonoBehaviour
{
	// The share of LastTime spent scaling in, and again scaling out.
	const float IN_OUT_PART = 0.25f;

	public string SpriteName;
	public int Depth;
	public float InYOffsetPos;
	public float LastTime;

	float _time;
	Vector3 _startPosition;

	void Start()
	{
		UISprite sprite = GetComponent<UISprite>();
		sprite.spriteName = SpriteName;
		sprite.depth = Depth;
		_startPosition = transform.localPosition;
		Debug.Log("banner " + SpriteName);
	}

	void Update()
	{
		_time += Time.deltaTime;
		float part = _time / LastTime;
		float scale = part < IN_OUT_PART ? part / IN_OUT_PART : part > 1 - IN_OUT_PART ? (1 - part) / IN_OUT_PART : 1;
		transform.localScale = new Vector3(scale, scale, 1);
		transform.localPosition = _startPosition + new Vector3(0, InYOffsetPos * Mathf.Min(part / IN_OUT_PART, 1), 0);
		if (_time >= LastTime)
			Destroy(gameObject);
	}
}
