// Stand-in for Unity's SystemLanguage: the user's language (the game only prints it).
namespace UnityEngine
{
	public enum SystemLanguage
	{
		Chinese,
		English,
		Japanese,
		Korean,
		Unknown
	}
}
