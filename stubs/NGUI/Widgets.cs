// Small replacement for the NGUI widgets the game uses: a sprite (by name, with a draw depth and an
// alpha) and a text label. There is no atlas: the placeholder art has no size of its own.
using System;
using UnityEngine;

public class UISprite : Component
{
	public string spriteName;
	public int depth;
	public float alpha = 1.0f;

	// Snaps the widget to whole pixels.
	public void MakePixelPerfect()
	{
		Vector3 p = transform.localPosition;
		Vector3 s = transform.localScale;
		transform.localPosition = new Vector3((float)Math.Round(p.x), (float)Math.Round(p.y), p.z);
		transform.localScale = new Vector3((float)Math.Round(s.x), (float)Math.Round(s.y), s.z);
	}
}

public class UILabel : Component
{
	public string text;
}
