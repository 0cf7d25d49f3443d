/*
 * Keeps three access check boxes in a titled group consistent: clearing view also clears edit, and
 * checking edit also checks view. The MethodSetChBsCall event, subscribed in the constructor, sets
 * every check box in the group to one value.
 */
namespace EvreTix.Blnk
{
	using EvreTix.Adm.UserAcc.Library.Classes;
	using EvreTix.Adm.UserAcc.Library.Interfaces;
	using Infragistics.Win.UltraWinEditors;
	using System;
	using System.Windows.Forms;


	public partial class UCAccessSelectReport : CommonClass
	{
		#region Constructor
		/// <summary>
		/// Конструктор видового класа
		/// </summary>
		public UCAccessSelectReport()
		{
			// This call is required by the designer.
			InitializeComponent();
			MethodSetChBsCall += UCAccessSelectReport_MethodSetCBsCall;
		}
		#endregion

		#region Public set/get methods  
		/// <summary>
		/// Заголовок контрола
		/// </summary>
		public override string TitleText { get => ctrlTitle.Text; set => ctrlTitle.Text = value; }
		#endregion

		#region Private event methods
		/// <summary>
		/// These two handlers trigger each other, but each change lands on a state the other
		/// handler ignores, so the chain stops after one step.
		/// </summary>
		private void CbView_CheckedChanged(object sender, EventArgs e)
		{
			if (!CbView.Checked) { CbEdit.Checked = false; }
		}
		private void CbEdit_CheckedChanged(object sender, EventArgs e)
		{
			if (CbEdit.Checked) { CbView.Checked = true; }
		}
		private void UCAccessSelectReport_MethodSetCBsCall(bool check)
		{
			foreach (Control control in ctrlTitle.Controls)
			{
				UltraCheckEditor cb = control as UltraCheckEditor;
				if (cb != null) { cb.Checked = check; }
			}
		}
		#endregion
	}
}
