// Stand-in for the TalkingData GA SDK: the callers only import the namespace (using TalkingDataGA;).
// A namespace with no type is not written into the assembly, hence the one internal anchor type.
namespace TalkingDataGA
{
	static class NamespaceAnchor
	{
	}
}
