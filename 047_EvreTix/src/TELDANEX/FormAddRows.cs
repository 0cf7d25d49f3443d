using System;
using System.Windows.Forms;

using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.TELDANEX
{
	/// <summary>
	/// The choice of the DBF file whose rows are added to a report's table, and of how its texts are read: as they
	/// stand, or converted from the OEM 866 code page (the import's two conversions, the second with the Ukrainian
	/// letters).
	/// </summary>
	public class FormAddRows : FormZBase
	{
		private TextBox txtFile;
		private ComboBox cbCodePage;

		private static readonly CodePage[] CodePages = { CodePage.Default, CodePage.FromOEM866, CodePage.FromOEM866_Ukr };

		public FormAddRows()
		{
			Label lblFile = new Label { Text = "Файл DBF:", Left = 12, Top = 15, AutoSize = true };
			txtFile = new TextBox { Left = 100, Top = 12, Width = 250 };
			Button btnBrowse = new Button { Text = "...", Left = 356, Top = 11, Width = 28 };
			btnBrowse.Click += (s, e) =>
			{
				using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Файли DBF (*.dbf)|*.dbf|Усі файли (*.*)|*.*", FileName = txtFile.Text })
				{
					if (dlg.ShowDialog(this) == DialogResult.OK)
						txtFile.Text = dlg.FileName;
				}
			};
			Label lblCodePage = new Label { Text = "Кодування:", Left = 12, Top = 47, AutoSize = true };
			cbCodePage = new ComboBox { Left = 100, Top = 44, Width = 250, DropDownStyle = ComboBoxStyle.DropDownList };
			cbCodePage.Items.AddRange(new object[] { "Без перетворення", "OEM 866", "OEM 866 (українські літери)" });
			Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 224, Top = 80 };
			Button btnCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Left = 308, Top = 80 };
			Controls.AddRange(new Control[] { lblFile, txtFile, btnBrowse, lblCodePage, cbCodePage, btnOK, btnCancel });
			Text = "Додати рядки з файлу";
			ClientSize = new System.Drawing.Size(396, 116);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		/// <summary>True when confirmed; fileName and codePage then hold the choice (codePage comes in as the start value).</summary>
		public static bool CallFormAddRows(ref string fileName, ref CodePage codePage)
		{
			using (FormAddRows frm = new FormAddRows())
			{
				frm.txtFile.Text = fileName;
				frm.cbCodePage.SelectedIndex = Math.Max(0, Array.IndexOf(CodePages, codePage));
				if (frm.ShowDialog() != DialogResult.OK)
					return false;
				fileName = frm.txtFile.Text;
				codePage = CodePages[frm.cbCodePage.SelectedIndex];
				return true;
			}
		}
	}
}
