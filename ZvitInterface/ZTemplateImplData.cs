using System;

namespace ZvitInterface
{
	/// <summary>
	/// A form template as the editor holds it: its row of the forms table and its text.
	/// </summary>
	[Serializable]
	public class ZTemplateImplData : IDisposable
	{
		public string DocTemp;
		public ZvitData.TmplDS.FORMRow FTmplData;

		/// <summary>
		/// Lets the template go: its row and text are dropped.
		/// </summary>
		public void Dispose()
		{
			FTmplData = null;
			DocTemp = null;
		}
	}
}
