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
		/// True for a form of the register of tax invoices (РНН), told by its character code as NaklFunction.IsRNNForm
		/// tells it by the form's code.
		/// </summary>
		public static bool IsRNNForm(string charCode)
		{
			return NaklFunction.IsRNNCharCode(charCode);
		}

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
