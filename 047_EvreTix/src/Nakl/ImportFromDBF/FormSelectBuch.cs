/*
 * Shows a modal dialog whose grid is bound to a caller-supplied DataTable and returns the first
 * column of the row the user picks. The static Run method builds the dialog, shows it and disposes
 * it in one call.
 */
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

using Common.UI;

namespace EvreTix.Nakl.ImportFromDBF
{
	public partial class FormSelectBuch : FormZBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FormSelectBuch"/> class.
		/// </summary>
		public FormSelectBuch()
		{
			InitializeComponent();
            // Only the Cancel button gets the custom style, and only when the interop mode is not
            // emDNet.
            if (Client.Globals.InteropMode != PrgInteropMode.emDNet)
            {
                CustomControls.SetButtonsStyle(ubtnCancel);
            }
		}

		public static string Run(System.Data.DataTable dt)
		{
			string buch = string.Empty;
			using (FormSelectBuch form = new FormSelectBuch())
			{
				form.ulg.DataSource = dt;
				// Returns the empty string when the user cancels or closes the dialog without an
				// active row.
				if (form.ShowDialog() == DialogResult.OK)
					if (form.ulg.ActiveRow != null)
						buch = ((DataRowView)form.ulg.ActiveRow.ListObject)[0].ToString();
			}
			return buch;
		}
	}
}
