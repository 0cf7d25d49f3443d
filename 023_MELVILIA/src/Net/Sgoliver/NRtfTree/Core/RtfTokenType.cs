/*
 * Token kinds from RTF input, including group start, group end and end of file.
 */
namespace Net.Sgoliver.NRtfTree.Core
{
	public enum RtfTokenType
	{
		None,
		Keyword,
		Control,
		Text,
		Eof,
		GroupStart,
		GroupEnd
	};
}
