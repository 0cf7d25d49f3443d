using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Config;
using MelleLia;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using EvreTix;
using EvreTix.Doc;

namespace BrineLorDoc.AccOpenClose
{
	/// <summary>
	/// The register of the account notices (DPI20101, DPI20201, DPI20301) that UCAccOpenClose hosts: the month's documents
	/// of the chosen type in the chosen state, a row each, from the server's IAccOpenClose; its tools act on the chosen
	/// rows' documents through EvreTix's document operations (bank documents' subsystem).
	/// </summary>
	public class UCAccOpenCloseRst2 : UCGalsaRixControl
	{
		public delegate void AfterRefreshHandler();
		public delegate void AfterCardChangedHandler(long cardCode);
		public delegate void ChildReqRefreshViewHandler();

		/// <summary>The register's rows were read anew.</summary>
		public event AfterRefreshHandler OnAfterRefresh;
		/// <summary>Another document became the active row.</summary>
		public event AfterCardChangedHandler OnAfterCardChanged;
		/// <summary>A tool changed the documents: the host reloads its view.</summary>
		public event ChildReqRefreshViewHandler OnChildReqResreshView;

		/// <summary>The notice types in the order of the host's type list.</summary>
		private static readonly string[] DocTypes = { "DPI20101", "DPI20201", "DPI20301" };

		private const SubSystems SubSys = SubSystems.BankD;

		private readonly UltraGrid ugRst;
		private readonly GridController _Controller;
		private DateTime _PerDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
		private long _CurCard = -1;

		public UCAccOpenCloseRst2()
		{
			ugRst = new UltraGrid();
			ugRst.Dock = DockStyle.Fill;
			ugRst.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			ugRst.AfterRowActivate += ugRst_AfterRowActivate;
			ugRst.DoubleClickRow += (s, e) => OpenCurrentDocument();
			Controls.Add(ugRst);
			_Controller = new GridController(ugRst);
			SelectedDocType = DocTypes[0];
			SendStt = DocSendStt.ALL;
		}

		/// <summary>The register's grid.</summary>
		public UltraGrid CurGrid
		{
			get { return ugRst; }
		}

		/// <summary>The month shown (its first day).</summary>
		public override DateTime PerDate
		{
			get { return _PerDate; }
			set { _PerDate = new DateTime(value.Year, value.Month, 1); }
		}

		public override EPeriodType PerType
		{
			get { return EPeriodType.Month; }
		}

		/// <summary>The state of the documents shown (ALL: every state).</summary>
		public DocSendStt SendStt { get; set; }

		/// <summary>The notice type shown (its form's code: DPI20101, DPI20201 or DPI20301).</summary>
		public string SelectedDocType { get; set; }

		/// <summary>The month's documents of the type in the state, read from the server; the active document is kept.</summary>
		public override void RefreshView()
		{
			long keep = _CurCard;
			AccOpenCloseRstDS ds = MELVILIAEnvironment.GetObject<IAccOpenClose>().GetAccOpenCloseRst(
				Client.Globals.CurrentFirm, Client.Globals.UserID, _PerDate, SelectedDocType, (int)SendStt);
			ugRst.DataSource = ds.Rst;
			UltraGridRow active = null;
			foreach (UltraGridRow row in ugRst.Rows)
				if (Convert.ToInt64(row.Cells["CODE"].Value) == keep)
					active = row;
			if (active == null && ugRst.Rows.Count > 0)
				active = ugRst.Rows[0];
			ugRst.ActiveRow = active;
			if (active == null)
				ChangeCard(-1);
			if (OnAfterRefresh != null)
				OnAfterRefresh();
		}

		/// <summary>Whether the type at this place of the host's list has documents in the register (the host enables its document tools by it).</summary>
		public bool GetlvDoctypeItem(int index)
		{
			return index >= 0 && index < DocTypes.Length && DocTypes[index] == SelectedDocType && ugRst.Rows.Count > 0;
		}

		/// <summary>The document tools are enabled when a document is chosen.</summary>
		public void UpdateMenu()
		{
			bool hasDoc = ActiveCode() > 0;
			foreach (string key in new[] { "edit", "del", "copy", "print", "export", "send_reestr", "sign_reestr", "save_crypt_doc", "sendNBU2GNAUKvtU", "sendNBU2GNAURespKvt" })
			{
				ToolBase tool = Client.Globals.MainWindow.GetMenuItemByName(key);
				if (tool != null)
					tool.SharedProps.Enabled = hasDoc;
			}
		}

		public override void GetCurRecInfo(out EPeriodType perType, out DateTime perDate, out FormInfo formInfo, out RstDocPropInfo rstDocPropInfo, out bool emailable)
		{
			EvreTix.galsarix.GalsaRixHelper.GetByPerCurRecInfo(ugRst, out perType, out perDate, out formInfo, out rstDocPropInfo, out emailable);
		}

		/// <summary>The active document opened in its editor.</summary>
		public override void OpenCurrentDocument()
		{
			long code = ActiveCode();
			if (code <= 0)
				return;
			ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(code);
			if (doc != null)
				DocManager.OpenDocView(doc, SubSys);
		}

		/// <summary>Whether another user holds the document, with that user's name and computer.</summary>
		public bool IsResourceBlocked(long cardCode, out string blockedUser, out string device)
		{
			blockedUser = null;
			device = null;
			IBlockResource blocks = ObjHelper.GetBlockedResource;
			if (!blocks.IsResourceBlocking(cardCode))
				return false;
			UserInfo user = blocks.GetUserInfo(blocks.GetDocResourceID(cardCode));
			if (user != null)
			{
				blockedUser = user.userName;
				device = user.computerName;
			}
			return true;
		}

		public override void ScrollIntoView()
		{
			if (ugRst.ActiveRow != null)
				ugRst.ActiveRowScrollRegion.ScrollRowIntoView(ugRst.ActiveRow);
		}

		/// <summary>These documents exported to files (the bank documents' export).</summary>
		public void DoExport(List<long> cardCodes)
		{
			var rows = new List<DataRow>();
			foreach (long code in cardCodes)
			{
				RepDS.CARDDataTable card = ObjHelper.GetReps.GetCardData(code, false);
				if (card != null && card.Count > 0)
					rows.Add(card[0]);
			}
			if (rows.Count > 0)
				DocManager.ExportDocumentList(rows, SubSys, true, null);
		}

		/// <summary>A new notice of the chosen type for the month, opened in its editor.</summary>
		public void add_Execute(ToolBase tool)
		{
			IReps reps = ObjHelper.GetReps;
			var param = new DocCrtParam();
			param.FormCode = reps.GetFormCodeByCHARCODE(SelectedDocType);
			param.CrtUserId = Client.Globals.UserID;
			param.IDOrg = Client.Globals.CurrentFirm;
			param.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
			param.PerDate = _PerDate;
			param.PerType = (int)EPeriodType.Month;
			long code = reps.CreateDocument(param);
			if (code <= 0)
				return;
			_CurCard = code;
			RequestRefresh();
			OpenCurrentDocument();
		}

		public void edit_Execute(ToolBase tool)
		{
			OpenCurrentDocument();
		}

		/// <summary>The chosen documents moved to the trash, after the user agrees; those another user holds are left.</summary>
		public void del_Execute(ToolBase tool)
		{
			List<long> codes = SelectedCodes();
			if (codes.Count == 0 || MsgBox.Show("Перемістити вибрані документи до кошика?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			foreach (long code in codes)
			{
				string user;
				string device;
				if (IsResourceBlocked(code, out user, out device))
				{
					MsgBox.Show(string.Format(ZvitInterface.Doc.DocEdit.RstDocBlockMessageNet, user, device), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					continue;
				}
				ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, code, true);
			}
			RequestRefresh();
		}

		/// <summary>A copy of the active document for the register's month, opened in its editor.</summary>
		public void copy_Execute(ToolBase tool)
		{
			long code = ActiveCode();
			if (code <= 0)
				return;
			var from = new ZDocumentImplData();
			from.FCardCode = code;
			ZDocumentImplData copy = ObjHelper.GetReps.CopyDocument(from, null, _PerDate, EPeriodType.Month, (int)Client.Globals.UserID);
			RequestRefresh();
			if (copy != null)
				DocManager.OpenDocView(copy, SubSys);
		}

		public void print_Execute(ToolBase tool)
		{
			List<long> codes = SelectedCodes();
			if (codes.Count > 0)
				DocManager.PrintDocumentList(codes, SubSys);
		}

		public void export_Execute(ToolBase tool)
		{
			DoExport(SelectedCodes());
		}

		public void exportExcel_Execute(ToolBase tool)
		{
			new ExportUltraGridToExcel(ugRst).Export();
		}

		public void refresh_Execute(ToolBase tool)
		{
			RefreshView();
		}

		public void filter_on_Execute(ToolBase tool)
		{
			_Controller.FilterOn();
		}

		public void filter_off_Execute(ToolBase tool)
		{
			_Controller.FilterOff();
		}

		public void find_Execute(ToolBase tool)
		{
			_Controller.Search();
		}

		public void find_next_Execute(ToolBase tool)
		{
			_Controller.SearchNext();
		}

		/// <summary>The chosen documents sent (the documents' send of the bank subsystem).</summary>
		public void send_reestr_Execute(ToolBase tool)
		{
			List<long> codes = SelectedCodes();
			if (codes.Count == 0)
				return;
			DocManager.SendDocumentList(codes, SubSys);
			RequestRefresh();
		}

		/// <summary>The chosen documents signed (those signed already are left).</summary>
		public void sign_reestr_Execute(ToolBase tool)
		{
			List<long> codes = SelectedCodes();
			if (codes.Count == 0)
				return;
			DocManager.SignDocumentList(codes, true, SubSys);
			RequestRefresh();
		}

		/// <summary>The chosen documents saved signed and encrypted to files.</summary>
		public void save_crypt_doc_Execute(ToolBase tool)
		{
			List<long> codes = SelectedCodes();
			if (codes.Count > 0)
				DocManager.SaveCryptedDoc(codes, SubSys);
		}

		/// <summary>The receipts (KvtU: accounts taken on record) to the chosen incoming notices.</summary>
		public void sendNBU2GNAUKvtU_Execute(ToolBase tool)
		{
			SendKvt(SelectedCodes());
		}

		/// <summary>The receipts to the responses (DPI20401) of the chosen notices.</summary>
		public void sendNBU2GNAURespKvt_Execute(ToolBase tool)
		{
			var responses = new List<long>();
			foreach (long code in SelectedCodes())
				responses.AddRange(AccOCUtils.GetDocResponces(code));
			SendKvt(responses);
		}

		/// <summary>
		/// What the active document's file name tells as a bank-to-tax-service (NBU to GNAU) file: '@', then the code
		/// letter of its notice type (F: DPI20101, P: DPI20201, K: DPI20301, R: DPI20401, the letters the import reads).
		/// </summary>
		public void parse_NBU2GNAU_filename_Execute(ToolBase tool)
		{
			if (ugRst.ActiveRow == null)
				return;
			string fileName = Convert.ToString(ugRst.ActiveRow.Cells["C_DOC_FNAME"].Value);
			if (!ZDocImpItem.IsNBU2GNAUFileName(fileName) && !ZDocImpItem.IsNBU2GNAUXmlFileName(fileName))
			{
				MsgBox.Show(string.Format("Файл {0} не є файлом НБУ-ДПС", fileName), MessageBoxIcon.Warning);
				return;
			}
			string name = Path.GetFileName(fileName);
			string type;
			switch (char.ToUpperInvariant(name[1]))
			{
				case 'F': type = "DPI20101"; break;
				case 'P': type = "DPI20201"; break;
				case 'K': type = "DPI20301"; break;
				case 'R': type = "DPI20401"; break;
				default: type = name.Substring(1, 1); break;
			}
			MsgBox.Show(string.Format("Файл {0}: повідомлення {1}", name, type));
		}

		private void SendKvt(List<long> codes)
		{
			if (codes.Count == 0)
				return;
			try
			{
				AccOCUtils.SendKvtU(codes);
				MsgBox.Show("Квитанцію відправлено");
			}
			catch (Exception ex)
			{
				MsgBox.Show("Помилка:\r\n" + ex.Message, MessageBoxIcon.Error);
			}
			RequestRefresh();
		}

		private void ugRst_AfterRowActivate(object sender, EventArgs e)
		{
			ChangeCard(ActiveCode());
		}

		private void ChangeCard(long code)
		{
			if (code == _CurCard && code > 0)
				return;
			_CurCard = code;
			if (OnAfterCardChanged != null)
				OnAfterCardChanged(code);
		}

		private void RequestRefresh()
		{
			if (OnChildReqResreshView != null)
				OnChildReqResreshView();
			else
				RefreshView();
		}

		private long ActiveCode()
		{
			UltraGridRow row = ugRst.ActiveRow;
			if (row == null || !row.IsDataRow || row.Cells["CODE"].Value == null || row.Cells["CODE"].Value == DBNull.Value)
				return -1;
			return Convert.ToInt64(row.Cells["CODE"].Value);
		}

		/// <summary>The card codes of the chosen rows, or of the active row when none is chosen.</summary>
		private List<long> SelectedCodes()
		{
			var codes = new List<long>();
			foreach (UltraGridRow row in GridController.GetSelectedRows(ugRst, false) ?? new UltraGridRow[0])
				if (row.IsDataRow && row.Cells["CODE"].Value != DBNull.Value && !codes.Contains(Convert.ToInt64(row.Cells["CODE"].Value)))
					codes.Add(Convert.ToInt64(row.Cells["CODE"].Value));
			if (codes.Count == 0 && ActiveCode() > 0)
				codes.Add(ActiveCode());
			return codes;
		}
	}
}
