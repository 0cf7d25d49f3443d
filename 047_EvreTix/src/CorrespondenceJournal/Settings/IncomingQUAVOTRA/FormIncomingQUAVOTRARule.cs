/*
 * Edits one AutoIncomingQUAVOTRARule: its name, the incoming and outgoing template codes, the
 * outgoing-document statuses it applies to, and a two-level list of field mappings grouped by pair
 * of tab indexes. The constructor builds the status checklist, binds the editors to the rule,
 * opens both templates when their codes are set, makes sure the main item holds the required
 * fields, and then binds the grid. The add, edit and delete tools open a mapping dialog over the
 * two opened templates, fed with a table of all current mappings, and then refresh the grid.
 * Choosing a different template replaces the opened document and resets the mappings to the
 * required fields only. Closing with OK validates the rule and writes the checked statuses back; a
 * checked "all" row, or no checked row, is stored as null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MELVILIA.Document;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ColumnStyle = System.Windows.Forms.ColumnStyle;

namespace EvreTix.CorrespondenceJournal.Settings.IncomingQUAVOTRA
{
	public class FormIncomingQUAVOTRARule : FormZBase
	{
		private const string MainTabName = "Поля документу";
		private const string TabTabName = "Таблиця документу [TAB{0}]";
		/// <summary>
		/// CODE of the "all statuses" row in the status checklist. That row excludes every
		/// individual status row and is saved as a null status list.
		/// </summary>
		private const int AllStatusesCode = 32767;

		private AutoIncomingQUAVOTRARule _Rule;
		/// <summary>
		/// Backing table of cbStatuses with columns CODE, CHECKED, VCODE and NAME. Row 0 is always
		/// the "all" row, because LoadSendSttTable adds it first.
		/// </summary>
		private DataTable _SprDataTable;
		/// <summary>
		/// Opened templates for the two documents. Each stays null until a code is chosen, or if
		/// opening fails, and CheckTemplatesOpen blocks add and edit while either is null.
		/// </summary>
		private VisualDocument _InDoc;
		private VisualDocument _OutDoc;

		private System.ComponentModel.IContainer components;
		private Panel panel2;
		private Panel pnlToolbar;
		private UltraLabel ultraLabel1;
		private UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Left;
		private UltraToolbarsManager tbMgr;
		private UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Bottom;
		private UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Top;
		private Panel panel3;
		private UltraGrid ugItems;
		private TableLayoutPanel tableLayoutPanel1;
		private UltraLabel ultraLabel2;
		private UltraLabel ultraLabel3;
		private UltraLabel ultraLabel4;
		private UltraLabel ultraLabel5;
		private SimpleButton btCancel;
		private SimpleButton btOk;
		private UltraTextEditor edName;
		private UltraTextEditor edInCharCode;
		private UltraTextEditor edOutCharCode;
		private UltraCombo cbStatuses;
		private BindingSource bsGrid;

		/// <summary>
		/// Rebuilt by FillTransferTab before each mapping dialog opens, so the dialog sees every
		/// existing mapping.
		/// </summary>
		private RdFldTransferDS.RDFLDTRANSFERFDataTable _TransferTab = new RdFldTransferDS.RDFLDTRANSFERFDataTable();

		/// <summary>
		/// Maps toolbar tool keys to the image names passed to MenuUtils.ChangeImagesForToolBar.
		/// </summary>
		private static Dictionary<string, string> _customRes = new Dictionary<string, string>
		{
			{ "del", "delete_item" },
			{ "add", "add_item" },
			{ "edit", "edit_item" }
		};

		/// <summary>
		/// Mappings that AddRequiredFields puts into the main item (tab 0 to tab 0) whenever they
		/// are missing. Presence is matched by InFieldName only.
		/// </summary>
		private static readonly AutoIncomingQUAVOTRARuleField[] RequiredFields = new AutoIncomingQUAVOTRARuleField[]
		{
			new AutoIncomingQUAVOTRARuleField
			{
				InFieldName = "FIRM_EDRPOU",
				InName = "ЄДРПОУ/ДРФО",
				OutFieldName = "SIDE_EDRPOU_K",
				OutName = "ЄДРПОУ/ДРФО контрагента"
			}
		};

		public FormIncomingQUAVOTRARule(AutoIncomingQUAVOTRARule rule)
		{
			_Rule = rule;
			InitializeComponent();
			if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.Embedded)
			{
				Common.UI.CustomControls.SetButtonsStyle(new SimpleButton[] { btCancel });
			}

			_SprDataTable = new DataTable();
			_SprDataTable.Columns.Add("CODE", typeof(int));
			_SprDataTable.Columns.Add("CHECKED", typeof(bool));
			_SprDataTable.Columns.Add("VCODE", typeof(string));
			_SprDataTable.Columns.Add("NAME", typeof(string));
			_SprDataTable.RowChanged += _SprDataTable_RowChanged;
			LoadSendSttTable();

			edName.DataBindings.Add(new Binding("Text", _Rule, "Name"));
			edInCharCode.DataBindings.Add(new Binding("Text", _Rule, "InCharCode"));
			edOutCharCode.DataBindings.Add(new Binding("Text", _Rule, "OutCharCode"));
			cbStatuses.DataSource = _SprDataTable;
			cbStatuses.MaxDropDownItems = 150;

			// Items must exist before AddRequiredFields and the grid binding below use them.
			if (_Rule.Items == null)
			{
				_Rule.Items = new AutoIncomingQUAVOTRARuleItems();
			}
			// A template is opened only when its code is set. If opening fails, a message is shown
			// and the field stays null.
			if (!string.IsNullOrEmpty(_Rule.InCharCode))
			{
				_InDoc = OpenTemplate(_Rule.InCharCode, _Rule.InOwnerEdrpou);
			}
			if (!string.IsNullOrEmpty(_Rule.OutCharCode))
			{
				_OutDoc = OpenTemplate(_Rule.OutCharCode, _Rule.OutOwnerEdrpou);
			}
			AddRequiredFields();

			bsGrid.DataSource = _Rule.Items;
			ugItems.DataSource = bsGrid;
			// The grid is reloaded and its item rows expanded. No field row is selected yet, so
			// SetToolsState disables edit and delete.
			RefreshData(false);
			SetToolsState();
			MenuUtils.ChangeImagesForToolBar(tbMgr, _customRes, false);
		}

		/// <summary>
		/// Adds the "all" row, then one row per status name whose key is Delivered, Signed,
		/// Accepted or Rejected, converted to DocSendStt. A row is checked when the rule's Statuses
		/// contains that status. Example: Statuses = [Signed] leaves "all" unchecked and checks
		/// only Signed; a null or empty Statuses checks only "all".
		/// </summary>
		private void LoadSendSttTable()
		{
			List<ZvitInterface.RTFDoc.RDStatus> rdStatuses = new List<ZvitInterface.RTFDoc.RDStatus>
			{
				ZvitInterface.RTFDoc.RDStatus.Delivered,
				ZvitInterface.RTFDoc.RDStatus.Signed,
				ZvitInterface.RTFDoc.RDStatus.Accepted,
				ZvitInterface.RTFDoc.RDStatus.Rejected
			};
			IEnumerable<KeyValuePair<int, ZvitInterface.RTFDoc.RDStatusDescr>> statusNames = ObjHelper.GetRTFs.StatusNames
				.Where(kv => rdStatuses.Contains((ZvitInterface.RTFDoc.RDStatus)kv.Key));

			_SprDataTable.Rows.Add(new object[] { AllStatusesCode, false, "Всі", "Всі" });
			foreach (KeyValuePair<int, ZvitInterface.RTFDoc.RDStatusDescr> statusName in statusNames)
			{
				DocSendStt stt;
				switch (statusName.Key)
				{
					case (int)ZvitInterface.RTFDoc.RDStatus.Delivered:
						stt = DocSendStt.Delivered;
						break;
					case (int)ZvitInterface.RTFDoc.RDStatus.Signed:
						stt = DocSendStt.Signed;
						break;
					case (int)ZvitInterface.RTFDoc.RDStatus.Accepted:
						stt = DocSendStt.Accepted;
						break;
					case (int)ZvitInterface.RTFDoc.RDStatus.Rejected:
						stt = DocSendStt.Rejected;
						break;
					default:
						continue;
				}
				bool isChecked = _Rule.Statuses?.Any(s => s == stt) ?? false;
				// CODE holds the DocSendStt value, which FormClosing casts back to DocSendStt.
				_SprDataTable.Rows.Add(new object[] { (int)stt, isChecked, statusName.Value.SName, statusName.Value.Name });
			}

			if (!(_Rule.Statuses?.Any() ?? false))
			{
				_SprDataTable.Rows[0]["CHECKED"] = true;
			}
		}

		/// <summary>
		/// Keeps the "all" row exclusive. Checking "all" unchecks every other row, and checking any
		/// other row unchecks "all". Unchecking the last checked row checks "all" again, so at
		/// least one row stays checked. Changes go through the cbStatuses grid cells, and the
		/// handler detaches itself while making them so its own edits do not call it again.
		/// </summary>
		private void _SprDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (Convert.ToBoolean(e.Row["CHECKED"]))
			{
				try
				{
					_SprDataTable.RowChanged -= _SprDataTable_RowChanged;
					if (Convert.ToInt32(e.Row["CODE"]) == AllStatusesCode)
					{
						cbStatuses.BeginUpdate();
						foreach (UltraGridRow row in cbStatuses.Rows)
						{
							if (Convert.ToInt32(row.Cells["CODE"].Value) != AllStatusesCode)
							{
								row.Cells["CHECKED"].Value = false;
							}
						}
						cbStatuses.EndUpdate();
						// The early return still runs the finally block, so the handler is always
						// reattached.
						return;
					}

					cbStatuses.BeginUpdate();
					foreach (UltraGridRow row in cbStatuses.Rows)
					{
						if (Convert.ToInt32(row.Cells["CODE"].Value) == AllStatusesCode)
						{
							row.Cells["CHECKED"].Value = false;
						}
					}
					cbStatuses.EndUpdate();
				}
				finally
				{
					_SprDataTable.RowChanged += _SprDataTable_RowChanged;
				}
			}
			else
			{
				// The check state is read from the combo's grid cells, which show the same rows as
				// _SprDataTable.
				bool noneChecked = true;
				foreach (UltraGridRow row in cbStatuses.Rows)
				{
					if (Convert.ToBoolean(row.Cells["CHECKED"].Value))
					{
						noneChecked = false;
						break;
					}
				}
				if (noneChecked)
				{
					try
					{
						_SprDataTable.RowChanged -= _SprDataTable_RowChanged;
						cbStatuses.BeginUpdate();
						foreach (UltraGridRow row in cbStatuses.Rows)
						{
							if (Convert.ToInt32(row.Cells["CODE"].Value) == AllStatusesCode)
							{
								row.Cells["CHECKED"].Value = true;
								break;
							}
						}
						cbStatuses.EndUpdate();
					}
					finally
					{
						_SprDataTable.RowChanged += _SprDataTable_RowChanged;
					}
				}
			}
		}

		/// <summary>
		/// Returns false with both outputs null when the template picker returns no form. Otherwise
		/// it takes the chosen code and owner EDRPOU from the form.
		/// </summary>
		private bool SelectCharCode(out string charCode, out string ownerEdrpou)
		{
			EvreTix.RTFDoc.FormRtfDocTemplate form = EvreTix.RTFDoc.FormRtfDocTemplate.GetRtfDocTmplForm(false);
			if (form == null)
			{
				charCode = null;
				ownerEdrpou = null;
				return false;
			}
			charCode = form.CharCodeRtfDocTmpl;
			ownerEdrpou = form.OwnerEDRPOURtfDocTmpl;
			return true;
		}

		/// <summary>
		/// Drops every mapping, including fields the user added to the main item, then rebuilds the
		/// main item with only the required fields and reloads the grid.
		/// </summary>
		private void ClearRuleItems()
		{
			_Rule.Items.Clear();
			AddRequiredFields();
			ugItems.Rows.Refresh(RefreshRow.ReloadData);
		}

		/// <summary>
		/// Finds the item for tab 0 to tab 0 or creates it, then adds each required field whose
		/// InFieldName is absent. Calling it again adds no duplicates. An existing main item is
		/// expected to have a non-null Fields list.
		/// </summary>
		private void AddRequiredFields()
		{
			AutoIncomingQUAVOTRARuleItem mainItem = _Rule.Items.FirstOrDefault(r => r.InTab == 0 && r.OutTab == 0);
			if (mainItem == null)
			{
				mainItem = new AutoIncomingQUAVOTRARuleItem
				{
					InTab = 0,
					InName = MainTabName,
					OutTab = 0,
					OutName = MainTabName,
					Fields = new List<AutoIncomingQUAVOTRARuleField>()
				};
				_Rule.Items.Add(mainItem);
			}

			foreach (AutoIncomingQUAVOTRARuleField req in RequiredFields)
			{
				if (!mainItem.Fields.Any(i => i.InFieldName == req.InFieldName))
				{
					// A copy is added, so editing this field in place leaves RequiredFields as it is.
					mainItem.Fields.Add(new AutoIncomingQUAVOTRARuleField { InFieldName = req.InFieldName, InName = req.InName, OutFieldName = req.OutFieldName, OutName = req.OutName });
				}
			}
		}

		/// <summary>
		/// Resolves the template GUID from the code and owner EDRPOU, then opens the template for
		/// the current firm and user and returns its RtfDocTmpl. Any exception shows a message and
		/// yields null, which callers treat as "not opened".
		/// </summary>
		private VisualDocument OpenTemplate(string charCode, string ownerEdrpou)
		{
			try
			{
				ZvitInterface.RTFDoc.IRTFTmpl rtfTmpl = ObjHelper.GetRTFTmpl;
				return rtfTmpl.OpenRTFTemplate(
					charCode,
					ZvitClientInterface.Client.Globals.CurrentFirm,
					rtfTmpl.GetGUIDByCharcodeAndOwnerEDRPOU(charCode, ownerEdrpou),
					ZvitClientInterface.Client.Globals.UserID,
					ownerEdrpou).RtfDocTmpl;
			}
			catch
			{
				MsgBox.Show("Неможливо завантажити шаблон, перевірте з'єднання з платформою ПТАХ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return null;
		}

		private bool CheckTemplatesOpen()
		{
			if (_InDoc == null)
			{
				MsgBox.Show("Вкажіть вхідний документ.", MessageBoxIcon.Exclamation);
				return false;
			}
			if (_OutDoc == null)
			{
				MsgBox.Show("Вкажіть вихідний документ.", MessageBoxIcon.Exclamation);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Flattens every mapping, in item order and then field order, into _TransferTab with a
		/// running order that starts at 1. Example: two items holding 2 and 1 fields give orders 1,
		/// 2 and 3. AcceptChanges leaves the rows in the unchanged state.
		/// </summary>
		private void FillTransferTab()
		{
			_TransferTab.Clear();
			int order = 1;
			foreach (AutoIncomingQUAVOTRARuleItem item in _Rule.Items)
			{
				foreach (AutoIncomingQUAVOTRARuleField field in item.Fields)
				{
					_TransferTab.AddRDFLDTRANSFERFRow(0, field.InFieldName, field.InName, field.OutFieldName, field.OutName, order++);
				}
			}
			_TransferTab.AcceptChanges();
		}

		/// <summary>
		/// After OK, the new field goes into the item whose InTab and OutTab match the tabs picked
		/// in the dialog; that item is created if needed. Example: in-tab 2 and out-tab 0 create an
		/// item named "Таблиця документу [TAB2]" on the incoming side and MainTabName on the
		/// outgoing side.
		/// </summary>
		private void AddField()
		{
			if (!CheckTemplatesOpen())
			{
				return;
			}
			FillTransferTab();
			using (EvreTix.RTFDoc.FormRtfFromDocSetting form = new EvreTix.RTFDoc.FormRtfFromDocSetting(_InDoc, null, null, _OutDoc, null, null, _TransferTab))
			{
				form.IgnoreDocTables = false;
				form.AlwaysFilterSelectedFields = true;
				form.MainDocLabel = "Вхідний документ:";
				form.ChildDocLabel = "Вихідний документ:";
				if (form.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				int inFldTab = form.MainFldTab;
				int outFldTab = form.ChildFldTab;
				AutoIncomingQUAVOTRARuleItem item = _Rule.Items.FirstOrDefault(i => i.InTab == inFldTab && i.OutTab == outFldTab);
				if (item == null)
				{
					item = new AutoIncomingQUAVOTRARuleItem
					{
						InTab = inFldTab,
						InName = GetTabName(inFldTab),
						OutTab = outFldTab,
						OutName = GetTabName(outFldTab)
					};
					_Rule.Items.Add(item);
				}
				// An existing item may arrive with a null Fields list.
				if (item.Fields == null)
				{
					item.Fields = new List<AutoIncomingQUAVOTRARuleField>();
				}
				item.Fields.Add(new AutoIncomingQUAVOTRARuleField
				{
					InFieldName = form.MainFld,
					InName = form.MainFldDesc,
					OutFieldName = form.ChildFld,
					OutName = form.ChildFldDesc
				});
				RefreshData(true);
			}
		}

		/// <summary>
		/// Needs the binding source's current item and a selected grid row bound to a field. If the
		/// dialog keeps both tabs, the field is changed in place and only the current item is
		/// redrawn. If either tab changes, the field is removed from its item (and an emptied item
		/// is removed) and a new field object is added to the matching or newly created item,
		/// followed by a full refresh.
		/// </summary>
		private void EditField()
		{
			if (!CheckTemplatesOpen())
			{
				return;
			}
			AutoIncomingQUAVOTRARuleItem item = bsGrid.Current as AutoIncomingQUAVOTRARuleItem;
			object selectedRow = GridController.GetSelectedRows(ugItems, false)?.FirstOrDefault();
			// Only a row of the child band has a field as its ListObject; selecting an item row
			// gives null here.
			AutoIncomingQUAVOTRARuleField field = (selectedRow as UltraGridRow)?.ListObject as AutoIncomingQUAVOTRARuleField;
			if (item == null || field == null)
			{
				return;
			}

			FillTransferTab();
			using (EvreTix.RTFDoc.FormRtfFromDocSetting form = new EvreTix.RTFDoc.FormRtfFromDocSetting(_InDoc, field.InFieldName, field.InName, _OutDoc, field.OutFieldName, field.OutName, _TransferTab))
			{
				form.IgnoreDocTables = false;
				form.AlwaysFilterSelectedFields = true;
				form.MainDocLabel = "Вхідний документ:";
				form.ChildDocLabel = "Вихідний документ:";
				if (form.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				int inFldTab = form.MainFldTab;
				int outFldTab = form.ChildFldTab;
				bool movedToOtherItem = false;
				if (inFldTab != item.InTab || outFldTab != item.OutTab)
				{
					movedToOtherItem = true;
					item.Fields.Remove(field);
					if (!item.Fields.Any())
					{
						_Rule.Items.Remove(item);
					}

					item = _Rule.Items.FirstOrDefault(i => i.InTab == inFldTab && i.OutTab == outFldTab);
					if (item == null)
					{
						item = new AutoIncomingQUAVOTRARuleItem
						{
							InTab = inFldTab,
							InName = GetTabName(inFldTab),
							OutTab = outFldTab,
							OutName = GetTabName(outFldTab)
						};
						_Rule.Items.Add(item);
					}
					if (item.Fields == null)
					{
						item.Fields = new List<AutoIncomingQUAVOTRARuleField>();
					}
					field = new AutoIncomingQUAVOTRARuleField();
					item.Fields.Add(field);
				}

				field.InFieldName = form.MainFld;
				field.InName = form.MainFldDesc;
				field.OutFieldName = form.ChildFld;
				field.OutName = form.ChildFldDesc;

				if (movedToOtherItem)
				{
					RefreshData(true);
					return;
				}
				bsGrid.ResetCurrentItem();
			}
		}

		/// <summary>
		/// Asks for confirmation, then removes the field and, if its item becomes empty, the item.
		/// A deleted required field comes back only when AddRequiredFields runs again, which
		/// happens in the constructor and in ClearRuleItems.
		/// </summary>
		private void DelField()
		{
			if (bsGrid.Current == null)
			{
				return;
			}
			AutoIncomingQUAVOTRARuleItem item = bsGrid.Current as AutoIncomingQUAVOTRARuleItem;
			object selectedRow = GridController.GetSelectedRows(ugItems, false)?.FirstOrDefault();
			AutoIncomingQUAVOTRARuleField field = (selectedRow as UltraGridRow)?.ListObject as AutoIncomingQUAVOTRARuleField;
			if (item == null || field == null)
			{
				return;
			}
			if (MsgBox.Show("Видалити зв'язок поля " + field.InFieldName + " з полем " + field.OutFieldName + "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}

			item.Fields.Remove(field);
			if (!item.Fields.Any())
			{
				_Rule.Items.Remove(item);
			}
			RefreshData(true);
		}

		/// <summary>
		/// Pass true after items are added or removed, so the binding source re-reads the list.
		/// Every top-level row is then expanded so its field rows are visible.
		/// </summary>
		private void RefreshData(bool resetBinding)
		{
			if (resetBinding)
			{
				bsGrid.ResetBindings(false);
			}
			ugItems.Rows.Refresh(RefreshRow.ReloadData);
			foreach (UltraGridRow row in ugItems.Rows)
			{
				if (row.Band.Index == 0)
				{
					row.ExpandAll();
				}
			}
		}

		/// <summary>
		/// Edit and delete are enabled only when the selected row is a field row, not an item row.
		/// </summary>
		private void SetToolsState()
		{
			object selectedRow = GridController.GetSelectedRows(ugItems, false)?.FirstOrDefault();
			AutoIncomingQUAVOTRARuleField field = (selectedRow as UltraGridRow)?.ListObject as AutoIncomingQUAVOTRARuleField;
			tbMgr.Tools["edit"].SharedProps.Enabled = field != null;
			tbMgr.Tools["del"].SharedProps.Enabled = field != null;
		}

		/// <summary>
		/// Tab 0 is the main document fields. Any other tab is formatted, for example 3 becomes
		/// "Таблиця документу [TAB3]".
		/// </summary>
		private string GetTabName(int tab)
		{
			if (tab == 0)
			{
				return MainTabName;
			}
			return string.Format(TabTabName, tab);
		}

		/// <summary>
		/// Only an OK close is checked. Cancel is set first, so every early return keeps the form
		/// open, and ValidateChildren pushes the bound editor text into _Rule before the checks.
		/// For statuses, checking Signed and Rejected stores [Signed, Rejected]. A checked "all"
		/// row clears the list and stops the loop, so null is stored, as it is when nothing is
		/// checked.
		/// </summary>
		private void FormIncomingQUAVOTRARule_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK)
			{
				return;
			}
			e.Cancel = true;
			ValidateChildren();

			if (string.IsNullOrEmpty(_Rule.Name))
			{
				MsgBox.Show("Вкажіть найменування!", MessageBoxIcon.Hand);
				return;
			}
			if (string.IsNullOrEmpty(_Rule.InCharCode))
			{
				MsgBox.Show("Вкажіть код вхідного документа!", MessageBoxIcon.Hand);
				return;
			}
			if (string.IsNullOrEmpty(_Rule.OutCharCode))
			{
				MsgBox.Show("Вкажіть код вихідного документа!", MessageBoxIcon.Hand);
				return;
			}

			List<DocSendStt> statuses = new List<DocSendStt>();
			foreach (DataRow row in _SprDataTable.Rows)
			{
				if (Convert.ToBoolean(row["CHECKED"]))
				{
					int code = Convert.ToInt32(row["CODE"]);
					if (code == AllStatusesCode)
					{
						statuses.Clear();
						break;
					}
					statuses.Add((DocSendStt)code);
				}
			}
			if (statuses.Any())
			{
				_Rule.Statuses = statuses;
			}
			else
			{
				_Rule.Statuses = null;
			}
			e.Cancel = false;
		}

		/// <summary>
		/// The new template is opened before the old one is disposed, so a failed open keeps the
		/// previous document and its mappings. A successful choice resets the mappings, because the
		/// old ones name fields of the previous template.
		/// </summary>
		private void edInCharCode_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			string charCode, ownerEdrpou;
			if (SelectCharCode(out charCode, out ownerEdrpou))
			{
				VisualDocument doc = OpenTemplate(charCode, ownerEdrpou);
				if (doc == null)
				{
					return;
				}
				if (_InDoc != null)
				{
					_InDoc.Dispose();
				}
				_InDoc = doc;
				edInCharCode.Text = charCode;
				_Rule.InOwnerEdrpou = ownerEdrpou;
				ClearRuleItems();
			}
		}

		/// <summary>
		/// Same flow as the incoming-code handler, applied to the outgoing template, code and
		/// owner.
		/// </summary>
		private void edOutCharCode_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			string charCode, ownerEdrpou;
			if (SelectCharCode(out charCode, out ownerEdrpou))
			{
				VisualDocument doc = OpenTemplate(charCode, ownerEdrpou);
				if (doc == null)
				{
					return;
				}
				if (_OutDoc != null)
				{
					_OutDoc.Dispose();
				}
				_OutDoc = doc;
				edOutCharCode.Text = charCode;
				_Rule.OutOwnerEdrpou = ownerEdrpou;
				ClearRuleItems();
			}
		}

		/// <summary>
		/// Dispatches by tool key; keys other than add, edit and del do nothing.
		/// </summary>
		private void tbMgr_ToolClick(object sender, ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "add":
					AddField();
					break;
				case "edit":
					EditField();
					break;
				case "del":
					DelField();
					break;
			}
		}

		/// <summary>
		/// Re-evaluates edit and delete on every selection change.
		/// </summary>
		private void ugItems_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			SetToolsState();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The grid has an item band and a Fields band whose columns are grouped
		/// into incoming and outgoing sides. cbStatuses is a checked list driven by CHECKED, with
		/// CODE as its value and VCODE as its text. The OK and Cancel buttons set the DialogResult
		/// that FormClosing reads.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			UltraGridBand ultraGridBand1 = new UltraGridBand("AutoIncomingQUAVOTRARuleItem", -1);
			UltraGridColumn ultraGridColumn1 = new UltraGridColumn("InTab");
			UltraGridColumn ultraGridColumn2 = new UltraGridColumn("InName");
			UltraGridColumn ultraGridColumn3 = new UltraGridColumn("OutTab");
			UltraGridColumn ultraGridColumn4 = new UltraGridColumn("OutName");
			UltraGridColumn ultraGridColumn5 = new UltraGridColumn("Fields");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			UltraGridBand ultraGridBand2 = new UltraGridBand("Fields", 0);
			UltraGridColumn ultraGridColumn6 = new UltraGridColumn("InFieldName", -1, null, 269205797, 0, 0);
			UltraGridColumn ultraGridColumn7 = new UltraGridColumn("InName", -1, null, 269205797, 1, 0);
			UltraGridColumn ultraGridColumn8 = new UltraGridColumn("OutFieldName", -1, null, 269205798, 0, 0);
			UltraGridColumn ultraGridColumn9 = new UltraGridColumn("OutName", -1, null, 269205798, 1, 0);
			UltraGridGroup ultraGridGroup1 = new UltraGridGroup("Поля вхідного документа", 269205797);
			UltraGridGroup ultraGridGroup2 = new UltraGridGroup("Поля вихідного документа", 269205798);
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			UltraGridBand ultraGridBand3 = new UltraGridBand("", -1);
			UltraGridColumn ultraGridColumn10 = new UltraGridColumn("CODE", 0);
			UltraGridColumn ultraGridColumn11 = new UltraGridColumn("VCODE", 1);
			UltraGridColumn ultraGridColumn12 = new UltraGridColumn("NAME", 2);
			UltraGridColumn ultraGridColumn13 = new UltraGridColumn("CHECKED", 3);
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			EditorButton editorButton1 = new EditorButton();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			EditorButton editorButton2 = new EditorButton();
			UltraToolbar ultraToolbar1 = new UltraToolbar("UltraToolbar1");
			ButtonTool buttonTool1 = new ButtonTool("add");
			ButtonTool buttonTool2 = new ButtonTool("edit");
			ButtonTool buttonTool3 = new ButtonTool("del");
			ButtonTool buttonTool4 = new ButtonTool("add");
			ButtonTool buttonTool5 = new ButtonTool("edit");
			ButtonTool buttonTool6 = new ButtonTool("del");
			this.panel2 = new Panel();
			this.ugItems = new UltraGrid();
			this.bsGrid = new BindingSource(this.components);
			this.panel3 = new Panel();
			this.btCancel = new SimpleButton();
			this.btOk = new SimpleButton();
			this.pnlToolbar = new Panel();
			this._pnlToolbar_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
			this._pnlToolbar_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
			this._pnlToolbar_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
			this._pnlToolbar_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
			this.ultraLabel1 = new UltraLabel();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.cbStatuses = new UltraCombo();
			this.ultraLabel2 = new UltraLabel();
			this.ultraLabel3 = new UltraLabel();
			this.ultraLabel4 = new UltraLabel();
			this.ultraLabel5 = new UltraLabel();
			this.edName = new UltraTextEditor();
			this.edInCharCode = new UltraTextEditor();
			this.edOutCharCode = new UltraTextEditor();
			this.tbMgr = new UltraToolbarsManager(this.components);
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsGrid)).BeginInit();
			this.panel3.SuspendLayout();
			this.pnlToolbar.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbStatuses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edInCharCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edOutCharCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMgr)).BeginInit();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.ugItems);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Controls.Add(this.pnlToolbar);
			this.panel2.Controls.Add(this.ultraLabel1);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new Point(8, 123);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(834, 431);
			this.panel2.TabIndex = 1;
			// 
			// ugItems
			// 
			this.ugItems.DataSource = this.bsGrid;
			appearance1.BackColor = SystemColors.Window;
			appearance1.BorderColor = SystemColors.InactiveCaption;
			this.ugItems.DisplayLayout.Appearance = appearance1;
			this.ugItems.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
			ultraGridBand1.ColHeadersVisible = false;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn1.Width = 148;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 406;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn3.Width = 155;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Width = 407;
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridBand1.Columns.AddRange(new object[] {
				ultraGridColumn1,
				ultraGridColumn2,
				ultraGridColumn3,
				ultraGridColumn4,
				ultraGridColumn5});
			appearance2.FontData.BoldAsString = "True";
			ultraGridBand1.Override.CellAppearance = appearance2;
			ultraGridColumn6.Header.Caption = "Назва поля";
			ultraGridColumn6.MaxWidth = 140;
			ultraGridColumn6.Width = 139;
			ultraGridColumn7.Header.Caption = "Опис";
			ultraGridColumn7.Width = 267;
			ultraGridColumn8.Header.Caption = "Назва поля";
			ultraGridColumn8.MaxWidth = 140;
			ultraGridColumn8.Width = 123;
			ultraGridColumn9.Header.Caption = "Опис";
			ultraGridColumn9.Width = 284;
			ultraGridBand2.Columns.AddRange(new object[] {
				ultraGridColumn6,
				ultraGridColumn7,
				ultraGridColumn8,
				ultraGridColumn9});
			ultraGridGroup1.Key = "Поля вхідного документа";
			ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
			ultraGridGroup2.Key = "Поля вихідного документа";
			ultraGridGroup2.RowLayoutGroupInfo.LabelSpan = 1;
			ultraGridBand2.Groups.AddRange(new UltraGridGroup[] {
				ultraGridGroup1,
				ultraGridGroup2});
			ultraGridBand2.Indentation = 0;
			this.ugItems.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ugItems.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.ugItems.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
			this.ugItems.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
			appearance3.BackColor = SystemColors.ActiveBorder;
			appearance3.BackColor2 = SystemColors.ControlDark;
			appearance3.BackGradientStyle = GradientStyle.Vertical;
			appearance3.BorderColor = SystemColors.Window;
			this.ugItems.DisplayLayout.GroupByBox.Appearance = appearance3;
			appearance4.ForeColor = SystemColors.GrayText;
			this.ugItems.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
			this.ugItems.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
			this.ugItems.DisplayLayout.GroupByBox.Hidden = true;
			appearance5.BackColor = SystemColors.ControlLightLight;
			appearance5.BackColor2 = SystemColors.Control;
			appearance5.BackGradientStyle = GradientStyle.Horizontal;
			appearance5.ForeColor = SystemColors.GrayText;
			this.ugItems.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
			this.ugItems.DisplayLayout.MaxColScrollRegions = 1;
			this.ugItems.DisplayLayout.MaxRowScrollRegions = 1;
			appearance6.BackColor = SystemColors.Window;
			appearance6.ForeColor = SystemColors.ControlText;
			this.ugItems.DisplayLayout.Override.ActiveCellAppearance = appearance6;
			appearance7.BackColor = SystemColors.Highlight;
			appearance7.ForeColor = SystemColors.HighlightText;
			this.ugItems.DisplayLayout.Override.ActiveRowAppearance = appearance7;
			this.ugItems.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
			this.ugItems.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
			this.ugItems.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
			this.ugItems.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
			this.ugItems.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
			this.ugItems.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
			this.ugItems.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
			appearance8.BackColor = SystemColors.Window;
			this.ugItems.DisplayLayout.Override.CardAreaAppearance = appearance8;
			appearance9.BorderColor = Color.Silver;
			appearance9.TextTrimming = TextTrimming.EllipsisCharacter;
			this.ugItems.DisplayLayout.Override.CellAppearance = appearance9;
			this.ugItems.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
			this.ugItems.DisplayLayout.Override.CellPadding = 0;
			appearance10.BackColor = SystemColors.Control;
			appearance10.BackColor2 = SystemColors.ControlDark;
			appearance10.BackGradientAlignment = GradientAlignment.Element;
			appearance10.BackGradientStyle = GradientStyle.Horizontal;
			appearance10.BorderColor = SystemColors.Window;
			this.ugItems.DisplayLayout.Override.GroupByRowAppearance = appearance10;
			appearance11.TextHAlignAsString = "Left";
			this.ugItems.DisplayLayout.Override.HeaderAppearance = appearance11;
			this.ugItems.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
			this.ugItems.DisplayLayout.Override.HeaderPlacement = HeaderPlacement.FixedOnTop;
			this.ugItems.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
			appearance12.BackColor = SystemColors.Window;
			appearance12.BorderColor = Color.Silver;
			this.ugItems.DisplayLayout.Override.RowAppearance = appearance12;
			this.ugItems.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
			this.ugItems.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
			this.ugItems.DisplayLayout.Override.SelectTypeCol = SelectType.None;
			this.ugItems.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
			appearance13.BackColor = SystemColors.ControlLight;
			this.ugItems.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
			this.ugItems.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
			this.ugItems.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
			this.ugItems.Dock = DockStyle.Fill;
			this.ugItems.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.ugItems.Location = new Point(0, 57);
			this.ugItems.Name = "ugItems";
			this.ugItems.Size = new Size(834, 337);
			this.ugItems.TabIndex = 1;
			this.ugItems.Text = "ultraGrid1";
			this.ugItems.AfterSelectChange += new AfterSelectChangeEventHandler(this.ugItems_AfterSelectChange);
			// 
			// bsGrid
			// 
			this.bsGrid.DataSource = typeof(AutoIncomingQUAVOTRARuleItems);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.btCancel);
			this.panel3.Controls.Add(this.btOk);
			this.panel3.Dock = DockStyle.Bottom;
			this.panel3.Location = new Point(0, 394);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(834, 37);
			this.panel3.TabIndex = 3;
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btCancel.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.btCancel.Appearance.Options.UseFont = true;
			this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btCancel.DialogResult = DialogResult.Cancel;
			this.btCancel.Location = new Point(736, 8);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new Size(96, 23);
			this.btCancel.TabIndex = 1;
			this.btCancel.Text = "Скасувати";
			// 
			// btOk
			// 
			this.btOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btOk.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.btOk.Appearance.Options.UseFont = true;
			this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btOk.DialogResult = DialogResult.OK;
			this.btOk.Location = new Point(616, 8);
			this.btOk.Name = "btOk";
			this.btOk.Size = new Size(96, 23);
			this.btOk.TabIndex = 0;
			this.btOk.Text = "ОК";
			// 
			// pnlToolbar
			// 
			this.pnlToolbar.AutoSize = true;
			this.pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Left);
			this.pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Right);
			this.pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Bottom);
			this.pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Top);
			this.pnlToolbar.Dock = DockStyle.Top;
			this.pnlToolbar.Location = new Point(0, 30);
			this.pnlToolbar.Name = "pnlToolbar";
			this.pnlToolbar.Size = new Size(834, 27);
			this.pnlToolbar.TabIndex = 0;
			// 
			// _pnlToolbar_Toolbars_Dock_Area_Left
			// 
			this._pnlToolbar_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
			this._pnlToolbar_Toolbars_Dock_Area_Left.BackColor = SystemColors.Control;
			this._pnlToolbar_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
			this._pnlToolbar_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
			this._pnlToolbar_Toolbars_Dock_Area_Left.Location = new Point(0, 27);
			this._pnlToolbar_Toolbars_Dock_Area_Left.Name = "_pnlToolbar_Toolbars_Dock_Area_Left";
			this._pnlToolbar_Toolbars_Dock_Area_Left.Size = new Size(0, 0);
			this._pnlToolbar_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbMgr;
			// 
			// _pnlToolbar_Toolbars_Dock_Area_Right
			// 
			this._pnlToolbar_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
			this._pnlToolbar_Toolbars_Dock_Area_Right.BackColor = SystemColors.Control;
			this._pnlToolbar_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
			this._pnlToolbar_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
			this._pnlToolbar_Toolbars_Dock_Area_Right.Location = new Point(834, 27);
			this._pnlToolbar_Toolbars_Dock_Area_Right.Name = "_pnlToolbar_Toolbars_Dock_Area_Right";
			this._pnlToolbar_Toolbars_Dock_Area_Right.Size = new Size(0, 0);
			this._pnlToolbar_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbMgr;
			// 
			// _pnlToolbar_Toolbars_Dock_Area_Bottom
			// 
			this._pnlToolbar_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
			this._pnlToolbar_Toolbars_Dock_Area_Bottom.BackColor = SystemColors.Control;
			this._pnlToolbar_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
			this._pnlToolbar_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
			this._pnlToolbar_Toolbars_Dock_Area_Bottom.Location = new Point(0, 27);
			this._pnlToolbar_Toolbars_Dock_Area_Bottom.Name = "_pnlToolbar_Toolbars_Dock_Area_Bottom";
			this._pnlToolbar_Toolbars_Dock_Area_Bottom.Size = new Size(834, 0);
			this._pnlToolbar_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbMgr;
			// 
			// _pnlToolbar_Toolbars_Dock_Area_Top
			// 
			this._pnlToolbar_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
			this._pnlToolbar_Toolbars_Dock_Area_Top.BackColor = SystemColors.Control;
			this._pnlToolbar_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
			this._pnlToolbar_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
			this._pnlToolbar_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
			this._pnlToolbar_Toolbars_Dock_Area_Top.Name = "_pnlToolbar_Toolbars_Dock_Area_Top";
			this._pnlToolbar_Toolbars_Dock_Area_Top.Size = new Size(834, 27);
			this._pnlToolbar_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbMgr;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Dock = DockStyle.Top;
			this.ultraLabel1.Location = new Point(0, 0);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Padding = new Size(0, 8);
			this.ultraLabel1.Size = new Size(834, 30);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Відповідність полів документів:";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.cbStatuses, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.ultraLabel2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.ultraLabel3, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.ultraLabel4, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.ultraLabel5, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.edName, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.edInCharCode, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.edOutCharCode, 1, 2);
			this.tableLayoutPanel1.Dock = DockStyle.Top;
			this.tableLayoutPanel1.Location = new Point(8, 8);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.Size = new Size(834, 115);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// cbStatuses
			// 
			this.cbStatuses.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.cbStatuses.CheckedListSettings.CheckStateMember = "CHECKED";
			this.cbStatuses.CheckedListSettings.EditorValueSource = EditorWithComboValueSource.CheckedItems;
			this.cbStatuses.CheckedListSettings.ItemCheckArea = ItemCheckArea.Item;
			this.cbStatuses.CheckedListSettings.ListSeparator = ",";
			appearance14.BackColor = SystemColors.Window;
			appearance14.BorderColor = SystemColors.InactiveCaption;
			this.cbStatuses.DisplayLayout.Appearance = appearance14;
			ultraGridColumn10.DataType = typeof(int);
			ultraGridColumn10.Header.VisiblePosition = 0;
			ultraGridColumn10.Hidden = true;
			ultraGridColumn11.Header.Caption = "Код";
			ultraGridColumn11.Header.VisiblePosition = 2;
			ultraGridColumn11.Width = 95;
			ultraGridColumn12.Header.Caption = "Назва";
			ultraGridColumn12.Header.VisiblePosition = 3;
			ultraGridColumn12.Width = 200;
			ultraGridColumn13.Header.Caption = "*";
			ultraGridColumn13.Header.VisiblePosition = 1;
			ultraGridColumn13.Width = 25;
			ultraGridBand3.Columns.AddRange(new object[] {
				ultraGridColumn10,
				ultraGridColumn11,
				ultraGridColumn12,
				ultraGridColumn13});
			this.cbStatuses.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			this.cbStatuses.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
			this.cbStatuses.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
			appearance15.BackColor = SystemColors.ActiveBorder;
			appearance15.BackColor2 = SystemColors.ControlDark;
			appearance15.BackGradientStyle = GradientStyle.Vertical;
			appearance15.BorderColor = SystemColors.Window;
			this.cbStatuses.DisplayLayout.GroupByBox.Appearance = appearance15;
			appearance16.ForeColor = SystemColors.GrayText;
			this.cbStatuses.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
			this.cbStatuses.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
			appearance17.BackColor = SystemColors.ControlLightLight;
			appearance17.BackColor2 = SystemColors.Control;
			appearance17.BackGradientStyle = GradientStyle.Horizontal;
			appearance17.ForeColor = SystemColors.GrayText;
			this.cbStatuses.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
			this.cbStatuses.DisplayLayout.MaxColScrollRegions = 1;
			this.cbStatuses.DisplayLayout.MaxRowScrollRegions = 1;
			appearance18.BackColor = SystemColors.Window;
			appearance18.ForeColor = SystemColors.ControlText;
			this.cbStatuses.DisplayLayout.Override.ActiveCellAppearance = appearance18;
			appearance19.BackColor = SystemColors.Highlight;
			appearance19.ForeColor = SystemColors.HighlightText;
			this.cbStatuses.DisplayLayout.Override.ActiveRowAppearance = appearance19;
			this.cbStatuses.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
			this.cbStatuses.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
			appearance20.BackColor = SystemColors.Window;
			this.cbStatuses.DisplayLayout.Override.CardAreaAppearance = appearance20;
			appearance21.BorderColor = Color.Silver;
			appearance21.TextTrimming = TextTrimming.EllipsisCharacter;
			this.cbStatuses.DisplayLayout.Override.CellAppearance = appearance21;
			this.cbStatuses.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
			this.cbStatuses.DisplayLayout.Override.CellPadding = 0;
			appearance22.BackColor = SystemColors.Control;
			appearance22.BackColor2 = SystemColors.ControlDark;
			appearance22.BackGradientAlignment = GradientAlignment.Element;
			appearance22.BackGradientStyle = GradientStyle.Horizontal;
			appearance22.BorderColor = SystemColors.Window;
			this.cbStatuses.DisplayLayout.Override.GroupByRowAppearance = appearance22;
			appearance23.TextHAlignAsString = "Left";
			this.cbStatuses.DisplayLayout.Override.HeaderAppearance = appearance23;
			this.cbStatuses.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
			this.cbStatuses.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
			appearance24.BackColor = SystemColors.Window;
			appearance24.BorderColor = Color.Silver;
			this.cbStatuses.DisplayLayout.Override.RowAppearance = appearance24;
			this.cbStatuses.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
			appearance25.BackColor = SystemColors.ControlLight;
			this.cbStatuses.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
			this.cbStatuses.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
			this.cbStatuses.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
			this.cbStatuses.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
			this.cbStatuses.DisplayMember = "VCODE";
			this.cbStatuses.DropDownStyle = UltraComboStyle.DropDownList;
			this.cbStatuses.Location = new Point(186, 90);
			this.cbStatuses.Name = "cbStatuses";
			this.cbStatuses.Size = new Size(645, 22);
			this.cbStatuses.TabIndex = 4;
			this.cbStatuses.ValueMember = "CODE";
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new Point(3, 3);
			this.ultraLabel2.Margin = new Padding(3, 3, 24, 3);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new Size(40, 14);
			this.ultraLabel2.TabIndex = 0;
			this.ultraLabel2.Text = "Назва:";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new Point(3, 32);
			this.ultraLabel3.Margin = new Padding(3, 3, 24, 3);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new Size(102, 14);
			this.ultraLabel3.TabIndex = 1;
			this.ultraLabel3.Text = "Вхідний документ:";
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Location = new Point(3, 61);
			this.ultraLabel4.Margin = new Padding(3, 3, 24, 3);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new Size(108, 14);
			this.ultraLabel4.TabIndex = 2;
			this.ultraLabel4.Text = "Вихідний документ:";
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.Location = new Point(3, 90);
			this.ultraLabel5.Margin = new Padding(3, 3, 24, 3);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new Size(156, 14);
			this.ultraLabel5.TabIndex = 3;
			this.ultraLabel5.Text = "Статус вихідного документа:";
			// 
			// edName
			// 
			this.edName.Dock = DockStyle.Fill;
			this.edName.Location = new Point(183, 0);
			this.edName.Margin = new Padding(0, 0, 0, 8);
			this.edName.Name = "edName";
			this.edName.Size = new Size(651, 21);
			this.edName.TabIndex = 0;
			// 
			// edInCharCode
			// 
			appearance26.BackColor = Color.White;
			this.edInCharCode.Appearance = appearance26;
			this.edInCharCode.BackColor = Color.White;
			editorButton1.Text = "…";
			this.edInCharCode.ButtonsRight.Add(editorButton1);
			this.edInCharCode.Dock = DockStyle.Fill;
			this.edInCharCode.Location = new Point(183, 29);
			this.edInCharCode.Margin = new Padding(0, 0, 0, 8);
			this.edInCharCode.Name = "edInCharCode";
			this.edInCharCode.ReadOnly = true;
			this.edInCharCode.Size = new Size(651, 21);
			this.edInCharCode.TabIndex = 1;
			this.edInCharCode.EditorButtonClick += new EditorButtonEventHandler(this.edInCharCode_EditorButtonClick);
			// 
			// edOutCharCode
			// 
			appearance27.BackColor = Color.White;
			this.edOutCharCode.Appearance = appearance27;
			this.edOutCharCode.BackColor = Color.White;
			editorButton2.Text = "…";
			this.edOutCharCode.ButtonsRight.Add(editorButton2);
			this.edOutCharCode.Dock = DockStyle.Fill;
			this.edOutCharCode.Location = new Point(183, 58);
			this.edOutCharCode.Margin = new Padding(0, 0, 0, 8);
			this.edOutCharCode.Name = "edOutCharCode";
			this.edOutCharCode.ReadOnly = true;
			this.edOutCharCode.Size = new Size(651, 21);
			this.edOutCharCode.TabIndex = 2;
			this.edOutCharCode.EditorButtonClick += new EditorButtonEventHandler(this.edOutCharCode_EditorButtonClick);
			// 
			// tbMgr
			// 
			this.tbMgr.DesignerFlags = 1;
			this.tbMgr.DockWithinContainer = this.pnlToolbar;
			this.tbMgr.LockToolbars = true;
			this.tbMgr.RuntimeCustomizationOptions = RuntimeCustomizationOptions.None;
			this.tbMgr.ShowFullMenusDelay = 500;
			this.tbMgr.ShowQuickCustomizeButton = false;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] {
				buttonTool1,
				buttonTool2,
				buttonTool3});
			ultraToolbar1.Text = "UltraToolbar1";
			this.tbMgr.Toolbars.AddRange(new UltraToolbar[] {
				ultraToolbar1});
			this.tbMgr.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;
			this.tbMgr.ToolbarSettings.AllowFloating = DefaultableBoolean.False;
			this.tbMgr.ToolbarSettings.AllowHiding = DefaultableBoolean.False;
			buttonTool4.SharedPropsInternal.Caption = "Додати";
			buttonTool5.SharedPropsInternal.Caption = "Змінити";
			buttonTool6.SharedPropsInternal.Caption = "Видалити";
			this.tbMgr.Tools.AddRange(new ToolBase[] {
				buttonTool4,
				buttonTool5,
				buttonTool6});
			this.tbMgr.ToolClick += new ToolClickEventHandler(this.tbMgr_ToolClick);
			// 
			// FormIncomingQUAVOTRARule
			// 
			this.AcceptButton = this.btOk;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new Size(850, 554);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormIncomingQUAVOTRARule";
			this.Padding = new Padding(8, 8, 8, 0);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Обробка вхідних документів на основі вихідних (EVVERIO)";
			this.FormClosing += new FormClosingEventHandler(this.FormIncomingQUAVOTRARule_FormClosing);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsGrid)).EndInit();
			this.panel3.ResumeLayout(false);
			this.pnlToolbar.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbStatuses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edInCharCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edOutCharCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMgr)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
