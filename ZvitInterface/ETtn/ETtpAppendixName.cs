namespace ZvitInterface.ETtn
{
	/// <summary>The names of the accompanying documents' kinds, as the appendix's form lists them.</summary>
	public static class ETtpAppendixName
	{
		public static string GetName(ETtpAppendixKind kind)
		{
			switch (kind) {
				case ETtpAppendixKind.Other:
					return "Супровідний документ";
				default:
					return kind.ToString();
			}
		}
	}
}
