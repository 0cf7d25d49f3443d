using System;
using System.Windows.Forms;

using ZvitClientInterface;

namespace EvreTix.TELDANEX.MothlyPersonification.UGrids
{
	/// <summary>
	/// The choice of how the persons of a report's table go into the reference book of persons: only the persons the
	/// book does not hold yet are added, or the ones it holds are brought up to date as well.
	/// </summary>
	public class FormTypeRefreshRS : FormZBase
	{
		private RadioButton rbOnlyNew;
		private RadioButton rbNewAndUpdate;

		public FormTypeRefreshRS()
		{
			rbOnlyNew = new RadioButton { Text = "Лише додати до довідника осіб, яких у ньому немає", Checked = true, AutoSize = true, Left = 12, Top = 12 };
			rbNewAndUpdate = new RadioButton { Text = "Додати нових осіб і оновити дані наявних", AutoSize = true, Left = 12, Top = 40 };
			Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 220, Top = 76 };
			Button btnCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Left = 304, Top = 76 };
			Controls.AddRange(new Control[] { rbOnlyNew, rbNewAndUpdate, btnOK, btnCancel });
			Text = "Оновлення довідника осіб";
			ClientSize = new System.Drawing.Size(392, 112);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		/// <summary>True when confirmed; onlyNew then says that persons already in the book are left as they are.</summary>
		public static bool CallFormTypeRefreshRS(out bool onlyNew)
		{
			onlyNew = true;
			using (FormTypeRefreshRS frm = new FormTypeRefreshRS())
			{
				if (frm.ShowDialog() != DialogResult.OK)
					return false;
				onlyNew = frm.rbOnlyNew.Checked;
				return true;
			}
		}
	}
}
