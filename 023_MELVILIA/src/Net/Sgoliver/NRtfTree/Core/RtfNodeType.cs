/*
 * Node kinds of an RTF tree, including Root and a None value.
 */
namespace Net.Sgoliver.NRtfTree.Core
{
	public enum RtfNodeType
	{
		Root,
		Keyword,
		Control,
		Text,
		Group,
		None
	};
}
