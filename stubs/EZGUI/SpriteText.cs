// Stand-in for EZ GUI: SpriteText, a text label. It keeps its text, colour, size and layout settings;
// drawing is the engine's.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
	public enum Alignment_Type
	{
		Left
	}

	public enum Anchor_Pos
	{
		Upper_Left,
		Middle_Left
	}

	public string text = "";
	public Color color = new Color(1f, 1f, 1f, 1f);
	public Alignment_Type alignment = Alignment_Type.Left;
	public bool password;
	public float maxWidth;
	public float characterSize = 1f;

	protected Anchor_Pos m_anchor = Anchor_Pos.Upper_Left;
	protected bool m_hidden;

	public virtual string Text
	{
		get { return text; }
		set { text = value; }
	}

	public virtual Color Color
	{
		get { return color; }
		set { color = value; }
	}

	public Anchor_Pos Anchor
	{
		get { return m_anchor; }
		set { m_anchor = value; }
	}

	public virtual void Hide(bool tf)
	{
		m_hidden = tf;
	}

	public void SetCharacterSize(float size)
	{
		characterSize = size;
	}

	// Width of the widest line, each character counted as one character size (no font here), within maxWidth.
	public float TotalWidth
	{
		get
		{
			int longest = 0;
			if (text != null)
				foreach (string line in text.Split('\n'))
					if (line.Length > longest)
						longest = line.Length;
			float w = longest * characterSize;
			return maxWidth > 0f && w > maxWidth ? maxWidth : w;
		}
	}
}
