// Stand-in for EZ GUI / SpriteManager 2: the sprite bases (SpriteRoot, SpriteBase, AutoSpriteBase) and SpriteRootMirror.
// Drawing is the engine's: a sprite keeps what it was told (size, colour, texture, UVs, hidden, state).
using UnityEngine;

public abstract class SpriteRoot : MonoBehaviour
{
	public float width;
	public float height;
	public bool uvsInitialized;

	protected bool m_hidden;
	protected Color m_color = new Color(1f, 1f, 1f, 1f);
	protected Texture2D m_texture;
	protected Rect m_uvs;
	protected Camera m_renderCamera;

	public virtual void Hide(bool tf)
	{
		m_hidden = tf;
	}

	public bool IsHidden()
	{
		return m_hidden;
	}

	// Clears the sprite: nothing left to draw.
	public virtual void Clear()
	{
		m_texture = null;
		uvsInitialized = false;
	}

	public virtual void SetColor(Color c)
	{
		m_color = c;
	}

	public Color Color
	{
		get { return m_color; }
		set { SetColor(value); }
	}

	public virtual void SetSize(float w, float h)
	{
		width = w;
		height = h;
	}

	public virtual void SetTexture(Texture2D tex)
	{
		m_texture = tex;
	}

	public virtual void SetUVs(Rect uv)
	{
		m_uvs = uv;
		uvsInitialized = true;
	}

	public Camera RenderCamera
	{
		get { return m_renderCamera; }
		set { m_renderCamera = value; }
	}
}

public abstract class SpriteBase : SpriteRoot
{
}

public abstract class AutoSpriteBase : SpriteBase
{
	protected int m_stateIndex;

	// Shows the animation/frame state of this index.
	public virtual void SetState(int index)
	{
		m_stateIndex = index;
	}
}

// Keeps a copy of a sprite's settings to tell whether they changed (SimpleSpriteMirror derives from it).
public class SpriteRootMirror
{
	public float width;
	public float height;
	public Color color;

	public virtual void Mirror(SpriteRoot s)
	{
		width = s.width;
		height = s.height;
		color = s.Color;
	}

	public virtual bool DidChange(SpriteRoot s)
	{
		return s.width != width || s.height != height || !s.Color.Equals(color);
	}
}
