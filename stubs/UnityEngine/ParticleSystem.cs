// Stand-in for UnityEngine.ParticleSystem: an effect emitter; nothing is emitted or drawn here.
namespace UnityEngine
{
	public sealed class ParticleSystem : Component
	{
		public void Play() { }
		public void Stop() { }
		public void Clear() { }
	}
}
