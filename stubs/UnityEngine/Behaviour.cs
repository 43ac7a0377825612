// Stand-in for Unity's Behaviour: a component that can be enabled or disabled (OnEnable/OnDisable on MonoBehaviours).
namespace UnityEngine
{
	public class Behaviour : Component
	{
		internal bool m_enabled = true;

		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				if (m_enabled == value) return;
				m_enabled = value;
				if (this is MonoBehaviour) PlayerLoop.Refresh((MonoBehaviour)this);
			}
		}
	}
}
