using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitInterface;

namespace EvreTix.Doc
{
	/// <summary>
	/// The choice of a state query's request type before a new query is made (the register's "add" tool): the types
	/// the server lists (IGovQry.GetGovQryReqTypes), as the AddGovQryN menu items caption them; ReqType is the one
	/// picked when the dialog ends with OK.
	/// </summary>
	public class FormChooseReqType : Form
	{
		private readonly ListBox lbTypes = new ListBox();
		private readonly Button btnOk = new Button();
		private readonly Button btnCancel = new Button();

		public int ReqType { get; private set; }

		public FormChooseReqType()
		{
			Text = "Тип запиту";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new System.Drawing.Size(360, 220);

			lbTypes.SetBounds(8, 8, 344, 170);
			lbTypes.DisplayMember = "Value";
			lbTypes.DoubleClick += (sender, e) => { if (lbTypes.SelectedItem != null) btnOk.PerformClick(); };
			foreach (KeyValuePair<int, string> type in ObjHelper.GetGovQry.GetGovQryReqTypes(false))
				lbTypes.Items.Add(type);
			if (lbTypes.Items.Count > 0)
				lbTypes.SelectedIndex = 0;

			btnOk.Text = "OK";
			btnOk.SetBounds(196, 186, 75, 25);
			btnOk.Click += (sender, e) =>
			{
				if (lbTypes.SelectedItem == null)
					return;
				ReqType = ((KeyValuePair<int, string>)lbTypes.SelectedItem).Key;
				DialogResult = DialogResult.OK;
			};
			btnCancel.Text = "Скасувати";
			btnCancel.SetBounds(277, 186, 75, 25);
			btnCancel.DialogResult = DialogResult.Cancel;

			AcceptButton = btnOk;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { lbTypes, btnOk, btnCancel });
		}
	}
}
