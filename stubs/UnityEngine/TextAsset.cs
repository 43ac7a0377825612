// Stand-in for Unity's TextAsset: a text data file loaded through Resources (its text and raw bytes).
namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text { get; internal set; }
		public byte[] bytes { get; internal set; }
	}
}
