// Stand-in for EZ GUI: UIProgressBar and UISlider keep their value (0..1) and call the value-changed delegate
// when it changes. Drawing and dragging are the engine's.
using UnityEngine;

public class UIProgressBar : AutoSpriteControlBase
{
	protected float m_value;

	public virtual float Value
	{
		get { return m_value; }
		set
		{
			float v = value < 0f ? 0f : (value > 1f ? 1f : value);
			if (v == m_value)
				return;
			m_value = v;
			ValueChanged();
		}
	}
}

public class UISlider : AutoSpriteControlBase
{
	public float stopKnobFromEdge;

	protected float m_value;

	public virtual float Value
	{
		get { return m_value; }
		set
		{
			float v = value < 0f ? 0f : (value > 1f ? 1f : value);
			if (v == m_value)
				return;
			m_value = v;
			ValueChanged();
		}
	}
}
