/*
 * Stores a SimpleSprite's pixel rectangle along with the base mirrored state, and reports a change
 * when either one differs.
 */
using UnityEngine;

public class SimpleSpriteMirror : SpriteRootMirror
{
	public Vector2 lowerLeftPixel;
	public Vector2 pixelDimensions;

	public override void Mirror(SpriteRoot s) {
		base.Mirror(s);

		lowerLeftPixel = ((SimpleSprite)s).lowerLeftPixel;
		pixelDimensions = ((SimpleSprite)s).pixelDimensions;
	}

	public override bool DidChange(SpriteRoot s) {
		if (base.DidChange(s)) return true;

		if (((SimpleSprite)s).lowerLeftPixel != lowerLeftPixel) {
			// Clearing uvsInitialized marks the UVs as stale before the change is reported.
			s.uvsInitialized = false;
			return true;
		}
		if (((SimpleSprite)s).pixelDimensions != pixelDimensions) {
			s.uvsInitialized = false;
			return true;
		}

		return false;
	}
}
