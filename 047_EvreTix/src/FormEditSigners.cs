/*
 * Edits the list of signers (DRFO, name, branch code, sign level) for one signature set and
 * number. The constructor loads matching rows from an AllSettings table into lwCert, and the
 * toolbar either adds signers through a certificate picker dialog or removes the active one.
 * SaveToTable writes the list back as rows. UpdateMenu runs after every change, and FormClosing
 * refuses to close with OK while the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZvitData;
using ZvitClientInterface;
using DevExpress.XtraEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using ZvitInterface;
using SignInterface = ZvitInterface;

namespace EvreTix
{
	using Utils = ZvitClientInterface.Utils;
	public partial class FormEditSigners : FormZBase
	{
		private int _Cmpl;
		private int _SignType;
		private int _Num;
		/// <summary>
		/// Tool keys passed with tbMgr to MenuUtils.ChangeImagesForToolBar; the "add" tool is
		/// mapped to "create".
		/// </summary>
		private static Dictionary<string, string> _customRes = new Dictionary<string,string>
		{
			{ "del", "del"},
			{ "add", "create"}
		};
		/// <summary>
		/// Used only by AddCert when no certificate table was given. The second constructor sets it
		/// after LoadData, which does not read it.
		/// </summary>
		private EvreTix.Adm.Cert.SelectMode _SelectMode = EvreTix.Adm.Cert.SelectMode.ForEdrpou;
		/// <summary>
		/// When non-null, AddCert picks signers from this table via FormSelSignerCert; when null it
		/// opens FormSelectCert instead.
		/// </summary>
		private CertDS.CERTIFDataTable _Certif;

		public FormEditSigners(int cmpl, int signType, int num, string cmplName, SignSetDS.AllSettingsDataTable table, ZvitData.CertDS.CERTIFDataTable certif)
		{
			_Cmpl = cmpl;
			_SignType = signType;
			_Num = num;
			_Certif = certif;
			InitializeComponent();
			if (Client.Globals.InteropMode != PrgInteropMode.Client)
			{
				Common.UI.CustomControls.SetButtonsStyle(new SimpleButton[] { btCancel });
			}
			MenuUtils.ChangeImagesForToolBarOld(tbMgr, false);
			MenuUtils.ChangeImagesForToolBar(tbMgr, _customRes, false);
			// Appended after InitializeComponent so the designer text stays as the prefix.
			lblCmplName.Text += " " + cmplName;
			LoadData(table);
		}
		public FormEditSigners(int cmpl, int signType, int num, string cmplName, SignSetDS.AllSettingsDataTable table, ZvitData.CertDS.CERTIFDataTable certif,
			EvreTix.Adm.Cert.SelectMode selMode)
			: this(cmpl, signType, num, cmplName, table, certif)
		{
			_SelectMode = selMode;
		}

		/// <summary>
		/// Сохранить результат в таблицу
		/// </summary>
		public void SaveToTable(SignSetDS.AllSettingsDataTable table)
		{
			// Every row in the table is removed, not only those for this set. Each list item then
			// becomes one row stamped with this form's _Cmpl, _SignType and _Num, and the owner
			// name fills both SIGNERNAME and CMPLCERTNAME.
			table.Clear();
			foreach (UltraListViewItem item in lwCert.Items)
			{
				SignSetDS.AllSettingsRow row = table.NewAllSettingsRow();
				row.HBSIGNSCODE = _Cmpl;
				row.CMPLSIGNERCODE = _SignType;
				row.NUM = _Num;
				row.SIGNERDRFO = item.Text;
				row.SIGNERDEPT = item.SubItems[1].Text;
				row.SIGNERNAME = item.SubItems[0].Text;
				row.CMPLCERTNAME = item.SubItems[0].Text;
                // Items with fewer than three sub-items leave SIGNLEVEL unset.
                if (item.SubItems.Count > 2)
					row.SIGNLEVEL = item.SubItems[2].Text;

				table.AddAllSettingsRow(row);
			}
			table.AcceptChanges();
		}

		private void LoadData(SignSetDS.AllSettingsDataTable table)
		{
			// Rows are filtered by set code and number only, so the sign type (CMPLSIGNERCODE)
			// does not narrow the selection; results are ordered by SIGNERNAME.
			DataRow[] rows = table.Select("HBSIGNSCODE = " + _Cmpl.ToString() + "and NUM = " + _Num.ToString(), "SIGNERNAME");
			lwCert.BeginUpdate();
			try
			{
				// Also drops the placeholder item added by the designer.
				lwCert.Items.Clear();
				if (rows != null)
				{
					SignInterface.ICert sign = ObjHelper.GetCert;
					foreach (SignSetDS.AllSettingsRow row in rows)
					{
						// Rows without a DRFO are not shown and so are lost on the next
						// SaveToTable.
						if (!row.IsSIGNERDRFONull() && !string.IsNullOrEmpty(row.SIGNERDRFO))
						{
							UltraListViewItem item = new UltraListViewItem(row.SIGNERDRFO,
								new UltraListViewSubItem[] {
                                new UltraListViewSubItem(row.SIGNERNAME, null), new UltraListViewSubItem(row.SIGNERDEPT, null), new UltraListViewSubItem(row.IsSIGNLEVELNull() ? string.Empty : row.SIGNLEVEL, null)
								}, null);
							lwCert.Items.Add(item);
						}
					}
				}
			}
			finally
			{
				lwCert.EndUpdate();
			}
			UpdateMenu();
		}
		private void UpdateMenu()
		{
			UltraListViewItem item = Utils.GetListActiveItem(lwCert);
			tbMgr.Tools["del"].SharedProps.Enabled = item != null;
			// OK is only available while at least one signer is listed.
			btOK.Enabled = lwCert.Items.Count > 0;
		}

		private void AddCert()
		{
			IEnumerable<CertDS.CERTIFRow> selRows;
			if (_Certif != null)
			{
				// The sign type integer is turned into DocSignState by parsing its decimal text,
				// which Enum.Parse accepts as a numeric value.
				using (FormSelSignerCert frm = new FormSelSignerCert(_Certif, (DocSignState)Enum.Parse(typeof(DocSignState),_SignType.ToString()) ))
				{
					if (frm.ShowDialog(this) != DialogResult.OK)
						return;
					selRows = frm.Rows;
				}
			}
			else
				using (EvreTix.Adm.Cert.FormSelectCert frm = new EvreTix.Adm.Cert.FormSelectCert(_SelectMode, Client.Globals.CurrentFirmEDRPOU, true
					, null, false, (DocSignState)Enum.Parse(typeof(DocSignState), _SignType.ToString()), false))
				{
					if (frm.ShowDialog(this) != DialogResult.OK)
						return;
					selRows = frm.CurRows;
				}

			if (selRows == null)
				return;

			UltraListViewItem addedItem = null;
			List<CertDS.CERTIFRow> rowsToAdd = new List<CertDS.CERTIFRow>(selRows);

			// Убираем повторы среди выбранных элементов
			foreach (CertDS.CERTIFRow row in selRows)
			{
				string deptEmp = row.IsDEPTNull() ? string.Empty : row.DEPT;
				int count = 0;
				foreach (CertDS.CERTIFRow rowCheck in rowsToAdd)
				{
					string deptCheck = rowCheck.IsDEPTNull() ? string.Empty : rowCheck.DEPT;
					if ((rowCheck.DRFO == row.DRFO) && (deptEmp == deptCheck))
						count++;
				}
				if (count > 1)
					rowsToAdd.Remove(row);
			}

			// Проверяем на наличие выбранных элементов в списке
			foreach (CertDS.CERTIFRow row in selRows)
			{
				string deptEmp = row.IsDEPTNull() ? string.Empty : row.DEPT;
				foreach (UltraListViewItem itemCheck in lwCert.Items)
				{
					if ((itemCheck.Text == row.DRFO) && (itemCheck.SubItems[1].Text == deptEmp))
					{
						// Значит находим и сообщаем
						MsgBox.Show(String.Format("Підписант з ДРФО(ІПН власника) \"{0}\" вже присутній в налаштуванні комплекту підписів." +
							"Ви зможете підписувати документи всіма сертифікатами, що мають ДРФО(ІПН власника) \"{0}\".", row.DRFO),
							MessageBoxButtons.OK);
						rowsToAdd.Remove(row);
						break;
					}
				}
			}

			foreach (CertDS.CERTIFRow row in rowsToAdd)
			{
				// A missing sign level is stored as -1 here, whereas LoadData uses an empty
				// string.
				addedItem = new UltraListViewItem(row.DRFO, new UltraListViewSubItem[] { new UltraListViewSubItem(row.ISNAME, null), 
                    new UltraListViewSubItem(row.IsDEPTNull() ? string.Empty : row.DEPT, null), new UltraListViewSubItem(row.IsSIGNLEVELNull() ? -1 : row.SIGNLEVEL, null) });
				lwCert.Items.Add(addedItem);
			}
			Utils.SetListSelection(lwCert, addedItem);
			UpdateMenu();
		}
		private void DeleteCert()
		{
			UltraListViewItem item = Utils.GetListActiveItem(lwCert);
			if (item == null)
				return;

			// индекс для удаленного элемента
			int removedIndex = item.Index;
            
			// удаляем
			lwCert.Items.Remove(item);

			// Устанавливаем выбранный элемент
			if (lwCert.Items.Count <= removedIndex)
				removedIndex = lwCert.Items.Count - 1;

			if (removedIndex >= 0)
				Utils.SetListSelection(lwCert, lwCert.Items[removedIndex]);

			UpdateMenu();
		}
		private void tbMgr_ToolClick(object sender, ToolClickEventArgs e)
		{
			if (e.Tool.Key == "add")
				AddCert();
			else if (e.Tool.Key == "del")
				DeleteCert();
		}

		private void lwCert_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
		{
			UpdateMenu();
		}

		private void FormEditSigners_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only an OK close is blocked, and only when the list is empty; Cancel always closes.
			if (this.DialogResult == DialogResult.OK)
				e.Cancel = lwCert.Items.Count == 0;
		}
	}
}
