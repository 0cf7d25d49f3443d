/*
 * Runs the consolidation commands of the incoming-documents view and keeps its menu items and grid
 * selection in step with what is shown. Each consolidation command first checks processing and
 * edit rights, then builds a ConsolidationProperty in the shared cp field. The server call runs on
 * a worker thread while the UI thread pumps messages and waits. After the call, the view is
 * refreshed and SetPos selects the organisation, filters and resulting grid row. The cp, addReps
 * and consolidateError fields are shared between a command handler and its thread procedure, so
 * they must be assigned before the thread starts. GetPosCard and SetPosCard capture and restore
 * the active grid row across reloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MELVILIA;
using MELVILIA.Config;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;
using ZvitCorpGUI.Consolidate;
using ZvitCorpGUI.Org;
using ZvitData;
using EvreTix;
using EvreTix.Mail;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using Image=System.Drawing.Image;

namespace ZvitCorpGUI.GalsaRix
{
	public partial class UCIncRst : UserControl, ITabUserControl, ITabUserControlSubSystem, ITabUserControl2, ITabUserControl5, ITabUserRefresh
	{
		/// <summary>
		/// Consolidation, trash, copy and reply items are touched only in the ZForm subsystem,
		/// while expand, collapse and move are updated for every subsystem. The method then resyncs
		/// the grid filter state and the buttons.
		/// </summary>
		public void UpdateMenu()
		{
			_PerCombo.ColorPerCombo(_MainWindow.GetComboBoxToolByName(tSComboPeriod.Name));
			ToolBase item;
			if (_SubSys == ZFormPartSubSys.ZForm)
			{
				bool isGarbage;
				var filter = NavFilter;
				// A null filter counts as not trash, so consolidation items can be enabled when no
				// navigation filter is chosen.
				isGarbage = filter != null && filter.Kind == CorpGalsaRixFilterKind.Garbage;

				item = Client.Globals.MainWindow.GetMenuItemByName("addcons");
				if (item != null)
				{
					item.SharedProps.Visible = AccEditDocument;
				}

				List<string> listMInd = new List<string>();
				listMInd.AddRange(new[] { "addconscurrforms", "addconsselected", "addconsforother" });

				foreach (string s in listMInd)
				{
					item = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName(s);
					if (item != null)
					{
						item.SharedProps.Visible = AccEditDocument;
						// Visibility depends only on edit access, so a user with access still sees
						// these items while viewing the trash, only disabled, and likewise when
						// the grid is empty.
						item.SharedProps.Enabled = !isGarbage && ugRst.Rows.Count > 0;
					}
				}

				item = Client.Globals.MainWindow.GetMenuItemByName("restore_from_trash");
				if (item != null)
				{
					// Restore is shown by a separate CorpRCV setting rather than edit access, and
					// is enabled only inside the trash with at least one row.
					item.SharedProps.Visible = SubSystemAccess.IsAccess(SubSystems.CorpRCV, SettingsType.StampNumDelete, false);
					item.SharedProps.Enabled = isGarbage && ugRst.Rows.Count > 0;
				}

				item = Client.Globals.MainWindow.GetMenuItemByName("copyfororg");
				if (item != null)
				{
					item.SharedProps.Visible = AccEditDocument;
					item.SharedProps.Enabled = !isGarbage && ugRst.Rows.Count > 0;
				}

				item = Client.Globals.MainWindow.GetMenuItemByName("receivebydept");
				if (item != null)
				{
					item.SharedProps.Visible = true;
					item.SharedProps.Enabled = true;
				}

				item = Client.Globals.MainWindow.GetMenuItemByName("send_Imported_RPL");
				if (item != null)
				{
					item.SharedProps.Visible = true;
					// Both reply items stay visible but are enabled only under the
					// ImportedDocsWithError filter.
					if (filter != null && filter.Kind == CorpGalsaRixFilterKind.ImportedDocsWithError)
					{
						item.SharedProps.Enabled = true;
					}
					else
					{
						item.SharedProps.Enabled = false;
					}
				}

				item = Client.Globals.MainWindow.GetMenuItemByName("send_Reject_RPL");
				if (item != null)
				{
					item.SharedProps.Visible = true;
					if (filter != null && filter.Kind == CorpGalsaRixFilterKind.ImportedDocsWithError)
					{
						item.SharedProps.Enabled = true;
					}
					else
					{
						item.SharedProps.Enabled = false;
					}
				}
			}

			item = Client.Globals.MainWindow.GetMenuItemByName("expandAll");
			if (item != null)
			{
				item.SharedProps.Enabled = ugRst.Rows.Count > 0;
			}

			item = Client.Globals.MainWindow.GetMenuItemByName("collapseAll");
			if (item != null)
			{
				item.SharedProps.Enabled = ugRst.Rows.Count > 0;
			}

			item = Client.Globals.MainWindow.GetMenuItemByName("move");
			if (item != null)
			{
				item.SharedProps.Visible = true;
				// Only top-level data rows and child rows without a CODE disable move. When there
				// is no active row, or it is not a data row, Enabled keeps whatever state it had
				// before.
				UltraGridRow row = ugRst.ActiveRow;
				if (row != null && row.IsDataRow)
				{
					if (row.ParentRow == null)
					{
						item.SharedProps.Enabled = false;
					}
					else
					{
						object oActor = row.Cells["CODE"].Value;
						if (!row.IsDataRow || oActor == DBNull.Value)
						{
							item.SharedProps.Enabled = false;
						}
						else
						{							
							item.SharedProps.Enabled = true;
						}
					}
				}
			}

			gridController.ActualizeFilterState();

			ActualizeButtons();
		}

		/// <summary>
		/// Written by the worker thread and read by the UI thread after the join. It is reset to
		/// null before each start, so an error from an earlier run is not reported again.
		/// </summary>
		private Exception consolidateError;

		private void ConsolidateThProc(object data)
		{
			// Every exception from the worker thread is kept in consolidateError, so the UI thread
			// can report it after the thread ends.
			try
			{
				// The thread argument is ignored, and the cp and addReps fields are read instead,
				// so neither may be replaced until the thread has ended.
				ObjHelper.GetReps.CorpConsolidate(this.cp, this.addReps);
			}
			catch (Exception ex) { consolidateError = ex; }
		}

		private void ConsolidateSelectedThProc(object data)
		{
			try
			{
				// The argument is the table built by addconsselected_Execute. Because the cast
				// uses as, any other argument type reaches the call as null.
				var consolidateData = data as DataTable;
				ObjHelper.GetReps.CorpConsolidateSelected(this.cp, consolidateData);
			}
			catch (Exception ex) { consolidateError = ex; }
		}

		private void addcons_Execute(ToolBase tool)
		{
			if (!CanProcess())
				return;

			if (_SubSys == ZFormPartSubSys.ZForm && !isAccEditDocumentShowMsg)
			{
				return;
			}

			// A positive result is a template code and zero means nothing is done. A negative
			// result is read as a ConsTmplVirtual choice.
			long code = FormSelectTmpl.Run();
			if (code > 0)
			{
				// RefreshView reloads the grid before SetPos searches it for the document built
				// from the template.
				Consolidate.Consolidate.Exec(code);
				RefreshView();
				SetPos(code);
			}
			else if (code == 0)
			{
			}
			else
			{
				// Any negative value other than the first two choices falls to the last branch,
				// which consolidates for the current firm with addCons false.
				ConsTmplVirtual virtualCode = (ConsTmplVirtual)code;
				if (virtualCode == ConsTmplVirtual.ПобудуватиНовий)
				{
					ConsolidationProperty conProp = new ConsolidationProperty();
					conProp.PerType = _PerCombo.PerType;
					conProp.PerDate = _PerCombo.PerDate;
					// This path only opens the properties dialog, with the period taken from the
					// period combo. It neither refreshes nor repositions the view.
					UCConsProp.Run(Client.Globals.MainWindow, conProp);
				}
				else if (virtualCode == ConsTmplVirtual.ПоПоточнимФормам)
				{
					addconscurrforms_Execute(null);
				}
				else
				{
					ConsolidateForOrg(Client.Globals.CurrentFirm, false);
				}
			}
		}

		private void ConsolidateForOrg(long idorg, bool addCons)
		{
			// The previous run's additional-reports table is released first, so it cannot be
			// passed to this run.
			if (addReps != null)
			{
				addReps.Dispose();
				addReps = null;
			}
			int code = 0;
			EPeriodType perType = this._PerCombo.PerType;
			DateTime perDate = this._PerCombo.PerDate;
			// perDate and perType start from the period combo and come back as the user's choice.
			// If the dialog returns false, nothing else happens and addReps stays null.
			if (EvreTix.FormSelectReport.CallFormSelectTemplate(-1, ref perDate, ref perType, out code, MenuSubSystem, true))
			{
				cp = new ConsolidationProperty();
				cp.GenInfoInc = true;
				cp.IdOrg = idorg;
				cp.IdUser = ZvitClientInterface.Client.Globals.UserID;
				cp.consOrgLinkType = ConsOrgLinkType.Normal;
				cp.PerType = perType;
				cp.PerDate = perDate;
				cp.Consoled = ConsolidateStatus.WithoutSecurity;
				var consolidationForm = new ConsolidationForms();
				consolidationForm.Code = (long)code;

				cp.Forms = new List<ConsolidationForms>() { consolidationForm };
				cp.AddCons = addCons;
				// cp.Forms holds a single form, so the loop makes one GetAddReps call, and Merge
				// collects its rows into ADDREPS.
				addReps = new DataTable("ADDREPS");

				foreach (var forms in cp.Forms)  // Тільки одну форму для фільтру
				{
					DataTable dt = ObjHelper.GetCorpGalsaRix.GetAddReps(cp.IdOrg.Value, cp.PerType.Value,
						cp.PerDate.Value, forms.Code);
					addReps.Merge(dt);
				}
				// USED is made writable so FormAddReps can let the user mark which reports to
				// include.
				addReps.Columns["USED"].ReadOnly = false;

				// When no additional reports exist or the dialog is cancelled, consolidation still
				// runs, but with addReps null.
				if (addReps.Rows.Count == 0 || !FormAddReps.Run(addReps))
				{
					addReps.Dispose();
					addReps = null;
				}

				// The wait indicator is hidden in finally, so it disappears even if starting or
				// joining the thread throws.
				var toast = Client.Globals.MainWindow.ShowWait("Зачекайте...");
				consolidateError = null;

				try
				{
					System.Threading.Thread th = new System.Threading.Thread(new
								System.Threading.ParameterizedThreadStart(ConsolidateThProc));
					th.Start(cp);

					// Join(200) wakes every 200 ms, and DoEvents keeps the window painting.
					// DoEvents also dispatches user input while the worker is still using cp and
					// addReps.
					while (!th.Join(200))
					{
						Application.DoEvents();
					}
				}
				catch (Exception exc)
				{
				}
				finally{
                    Client.Globals.MainWindow.HideWait(toast);
                }
				// On error the method returns before RefreshView, so the grid keeps its previous
				// contents.
				if (consolidateError != null)
				{
					MsgBox.Show(consolidateError.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

                RefreshView();
				// SetPos looks up the resulting documents by cp.Id and selects the organisation
				// from cp.IdOrg.
				SetPos(cp);
			}
		}

		//консолідувати вручну обрані форми
		private void addconsselected_Execute(ToolBase tool)
		{
			if (!CanProcess())
				return;

			if (_SubSys == ZFormPartSubSys.ZForm && !isAccEditDocumentShowMsg)
			{
				return;
			}

			List<UltraGridRow> selRows = GetSelectedRows(ugRst);
			if (selRows == null || selRows.Count == 0)
			{
				MsgBox.Show(ZvitCorpGUI.Properties.GalsaRix.SelectMoreRows);
				return;
			}
			// filterRow stays true only when all selected rows hang under one parent card.
			// Example: IDPARENT values 15, 15, 15 keep it true; 15, 0 clears it at the second row;
			// a first value of 0 clears it at once.
			bool filterRow = true;
			// Only the first selected row's IDPARENT is read here; the loop below keeps the
			// narrow selection only when every row shares that one non-zero parent.
			long idparent = selRows[0].Cells["IDPARENT"].Value == null || selRows[0].Cells["IDPARENT"].Value == DBNull.Value ? 0 : Convert.ToInt64(selRows[0].Cells["IDPARENT"].Value);
			foreach (UltraGridRow ugRow in selRows)
			{
				long idpar = ugRow.Cells["IDPARENT"].Value == null || ugRow.Cells["IDPARENT"].Value == DBNull.Value ? 0 : Convert.ToInt64(ugRow.Cells["IDPARENT"].Value);
				if (idpar == 0 || idpar != idparent)
				{
					filterRow = false;
					break;
				}
			}
			if (!filterRow )
			{
			   // Otherwise the selection is re-read with its packs, and only top-level rows count
			   // as cards below.
			   selRows =  GetSelectedRowsWithPacks(ugRst, true, false);
			}
            if (selRows == null) return;

            // Maps card CODE to FORMCODE. A card listed twice is added once, since the key check
            // prevents a duplicate.
            Dictionary<long, long> forms = new Dictionary<long, long>();
			bool two = false;
			foreach (UltraGridRow ugRow in selRows)
			{
				if (ugRow.Cells["CODE"].Value != null && ugRow.Cells["CODE"].Value != DBNull.Value &&
					(filterRow || ugRow.Cells["IDPARENT"].Value == null || ugRow.Cells["IDPARENT"].Value == DBNull.Value || Convert.ToInt64(ugRow.Cells["IDPARENT"].Value) == 0))
				{
					var code = Convert.ToInt64(ugRow.Cells["FORMCODE"].Value);
					long cd = Convert.ToInt64(ugRow.Cells["CODE"].Value);
					if (forms.ContainsValue(code))
						two = true;
					if (!forms.ContainsKey(cd))
						forms.Add(cd, code);
				}
			}
			// Consolidation needs at least two cards of one form. Example: cards 10→5 and 11→5 set
			// two and give a count of 2, so it proceeds. Cards 10→5 and 11→6 leave two false, so
			// the map is emptied and the message is shown.
			if (!two)
				forms = new Dictionary<long, long>();
			if (forms.Count < 2)
			{
				MsgBox.Show(ZvitCorpGUI.Properties.GalsaRix.SelectMoreRows);
				return;
			}

			// Gets one row per selected grid row, including rows without a CODE, which are stored
			// as 0. This table becomes the worker thread's argument.
			DataTable dtSelCons = new DataTable();
			dtSelCons.Columns.Add("CODE", typeof(long));
			dtSelCons.Columns.Add("FORM", typeof(long));
			dtSelCons.Columns.Add("IDORG", typeof(long));
			dtSelCons.Columns.Add("IDPARENT", typeof(long));
			dtSelCons.Columns.Add("MOVETYPE", typeof(int));
			dtSelCons.Columns.Add("FLAGS", typeof(int));
			cp = new ConsolidationProperty();
			cp.GenInfoInc = true;
			cp.IdOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
			cp.consOrgLinkType = ConsOrgLinkType.Normal;
			cp.PerType = _PerCombo.PerType;
			cp.PerDate = _PerCombo.PerDate;
			// IdOrg defaults to the current firm and is replaced below only when every selected
			// row shares one parent.
			cp.Consoled = ConsolidateStatus.SelectedForms;
			cp.Forms = new List<ConsolidationForms>();
			cp.IdUser = ZvitClientInterface.Client.Globals.UserID;
			foreach (UltraGridRow ugRow in selRows)
			{
				DataRow dr = ((DataRowView)ugRow.ListObject).Row;
				object objV = dr["CODE"];
				long code = objV != null && objV != DBNull.Value ? Convert.ToInt64(objV) : 0;
				long formCode = Convert.ToInt64(dr["FORMCODE"]);
				objV = dr["IDPARENT"];
				long idPCode = objV != null && objV != DBNull.Value ? Convert.ToInt64(objV) : 0;
				int flags = getFlags(code) & 576;
				DataRow nr = dtSelCons.NewRow();
				nr["CODE"] = code;
				nr["FORM"] = formCode;
				nr["IDORG"] = Convert.ToInt64(dr["ORG"]);
				nr["IDPARENT"] = idPCode;
				// MOVETYPE is 0 for rows of the current firm and 1 for rows of any other
				// organisation.
				nr["MOVETYPE"] = Convert.ToInt64(dr["ORG"]) == Client.Globals.CurrentFirm ? 0 : 1;
				nr["FLAGS"] = flags;
				if (filterRow)
				{
					// Every row writes these fields, so the last row's organisation wins.
					// ParentCardCode is the same for each row, because filterRow guarantees one
					// shared parent.
					cp.ParentCardCode = idPCode;
					cp.IdOrg = Convert.ToInt64(dr["ORG"]);
				}
				dtSelCons.Rows.Add(nr);

				// objV was reassigned to IDPARENT above. Outside parent mode, only top-level rows
				// add a form.
				if (filterRow || objV == null || objV == DBNull.Value || Convert.ToInt64(objV) == 0)
				{
					var consolidationForm = new ConsolidationForms();
					consolidationForm.Code = formCode;
					consolidationForm.CharCode = dr["CHARCODE"].ToString();
					consolidationForm.Flags = flags;
					bool exists = false;
					foreach (var frm in cp.Forms)
					{
						if (frm.Code == consolidationForm.Code)
						{
							exists = true;
							break;
						}
					}
					// Forms are kept unique by form code, so the first row of each form supplies
					// its CharCode and Flags.
					if (!exists)
						cp.Forms.Add(consolidationForm);
				}
			}

			// Marks every built row Unchanged before the table is handed to the worker thread.
			dtSelCons.AcceptChanges();

			object toast = Client.Globals.MainWindow.ShowWait("Зачекайте...");
			consolidateError = null;

			try
			{
				System.Threading.Thread th = new System.Threading.Thread(new
							System.Threading.ParameterizedThreadStart(ConsolidateSelectedThProc));
				th.Start(dtSelCons);

				while (!th.Join(200))
				{
					Application.DoEvents();
				}
			}
			catch (Exception exc)
			{
			}
			finally{
				Client.Globals.MainWindow.HideWait(toast);
			}
			if (consolidateError != null)
			{
				MsgBox.Show(consolidateError.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			RefreshView();
			SetPos(cp);
		}
		
		private void addconsforother_Execute(ToolBase tool)
		{
			if (!CanProcess())
				return;

			if (_SubSys == ZFormPartSubSys.ZForm && !isAccEditDocumentShowMsg)
			{
				return;
			}

			long idorg = 0;
			bool addCons = false;
			DataRow framedr = FormOrgSpr.GetRecordRow(Client.Globals.CurrentFirm, true, true);
			if (framedr != null)
			{
				idorg = Convert.ToInt64(framedr["CODE"]);
				IProtect iface = MELVILIAEnvironment.GetObject<IProtect>();
				if (iface.CanProcess(idorg, false) != KeyChkResult.Ok || !iface.CanRunModule(idorg, SubSystems.CorpDesigner))
				{
					MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return;
				}
				if (framedr["ADDCONS"] != null && framedr["ADDCONS"] != DBNull.Value)
				{
					addCons = Convert.ToBoolean(framedr["ADDCONS"]);
				}

			}
			if (idorg > 0)
				ConsolidateForOrg(idorg, addCons);
		}

		private void SetPos(long tmpl)
		{
			// Repositioning is skipped while refresh is locked, so the grid is not searched while
			// its rows are held back.
			if (_LockRefresh != 0)
				return;
			// Fetches the documents consolidated from this template and positions the view on the
			// current firm.
			DataTable dt = MELVILIAEnvironment.GetObject<IReps>().GetConsDocs(tmpl, PacketFormType.IsPacket);
			SetPos(dt, Client.Globals.CurrentFirm);

		}

		private void SetPos(ConsolidationProperty consProp)
		{
			if (_LockRefresh != 0)
				return;
			DataTable dt = MELVILIAEnvironment.GetObject<IReps>().GetConsDocs(consProp.Id.ToString(), PacketFormType.IsPacket);
			SetPos(dt, consProp.IdOrg.HasValue ? Convert.ToInt64(consProp.IdOrg) : Client.Globals.CurrentFirm);

		}

		private void SetPos(DataTable table, long idorg)
		{
			UltraTreeNode nd = null;
			// The current firm is found through its main tree node. Any other organisation is
			// looked up by code.
			if (idorg == Client.Globals.CurrentFirm) nd = SeekMainNode(twOrg.Nodes);
			else
				nd = SeekNode(idorg, twOrg.Nodes);

			if (nd != null)
			{
				Utils.SetTreeSelection(twOrg, nd);
			}

			int filterIndex = -1;
			foreach (UltraListViewItem item in lvNav.Items)
			{
				CorpGalsaRixFilter filter = item.Value as CorpGalsaRixFilter;
				if (filter != null && filter.Kind == CorpGalsaRixFilterKind.AllToMe)
				{
					filterIndex = item.Index;
					break;
				}
			}
			// Falls back to the first navigation item when there is no AllToMe filter. An empty
			// list leaves navigation unselected.
			if (filterIndex < 0 || filterIndex >= lvNav.Items.Count)
			{
				filterIndex = lvNav.Items.Count == 0 ? -1 : 0;
			}
			if (filterIndex >= 0)
				Utils.SetListSelection(lvNav, lvNav.Items[filterIndex]);
			Utils.SetListSelection(lvStatus, lvStatus.Items[0]);

			int code = 0;
			if (table != null && table.Rows.Count > 0)
			{
				// Only the first returned document is used, and it is matched against the CODE of
				// top-level grid rows.
				code = Convert.ToInt32(table.Rows[0]["CODE"]);
			}
			if (code > 0)
			{
				ugRst.BeginUpdate();
				ugRst.Selected.Rows.Clear();
				ugRst.Selected.Cells.Clear();
				foreach (UltraGridRow row in ugRst.Rows)
				{
					if (Convert.ToInt32(((DataRowView)row.ListObject).Row["CODE"]) == code)
					{
						ugRst.Selected.Rows.Add(row);
						ugRst.ActiveRow = row;
						break;
					}
				}

				// When the document is not among the grid rows, the first row is selected instead.
				if (ugRst.Selected.Rows.Count == 0 && ugRst.Rows.Count != 0)
				{
					ugRst.Selected.Rows.Add(ugRst.Rows[0]);
					ugRst.ActiveRow = ugRst.Rows[0];
				}

				ugRst.EndUpdate();
			}
			else
			{
				UltraGridRow setr = null;
				ugRst.BeginUpdate();
				ugRst.Selected.Rows.Clear();
				ugRst.Selected.Cells.Clear();
				foreach (UltraGridRow row in ugRst.Rows)
				{
					if (row.ListObject != null)
					{
						DataRow dr = ((DataRowView)row.ListObject).Row;
						// With no document code, the row with the largest CODE is chosen. Example:
						// CODE values 3, 9, 5 select the row with 9. The null check makes the
						// first row the starting candidate whatever its CODE.
						if (setr == null || Convert.ToInt32(dr["CODE"]) > code)
						{
							code = Convert.ToInt32(dr["CODE"]);
							setr = row;
						}
					}
				}
				if (setr != null)
				{
					ugRst.Selected.Rows.Add(setr);
					ugRst.ActiveRow = setr;
				}
				ugRst.EndUpdate();
			}
		}

		/// <summary>
		/// Returns the active row's CODE, or 0 when there is no active data row. With ParentIfNull
		/// and an empty CODE, the parent's CODE is used, and dr then points at the parent, so
		/// Charcode also comes from the parent. ParentCD is always read from the parent row.
		/// </summary>
		private long GetPosCard(bool ParentIfNull, out string Charcode, out long ParentCD)
		{
			long code = 0;
			Charcode = string.Empty;
			ParentCD = 0;
			UltraGridRow row = ugRst.ActiveRow;
			if (row != null && row.IsDataRow)
			{
				if (row.ListObject == null) return 0;
				DataRow dr = ((DataRowView)row.ListObject).Row;
				if (dr["CODE"] == null || dr["CODE"] == DBNull.Value)
				{
					if (ParentIfNull && row.HasParent() && row.ParentRow != null)
					{
						dr = ((DataRowView)row.ParentRow.ListObject).Row;
						if (dr["CODE"] != null && dr["CODE"] != DBNull.Value)
							code = Convert.ToInt32(dr["CODE"]);
					}
				}
				else
					code = Convert.ToInt32(dr["CODE"]);

				Charcode = dr["CHARCODE"] != null && dr["CHARCODE"] != DBNull.Value ? Convert.ToString(dr["CHARCODE"])
					: string.Empty;

				if (row.HasParent() && row.ParentRow != null)
				{
					if (row.ParentRow.ListObject == null) return code;
					dr = ((DataRowView)row.ParentRow.ListObject).Row;
					if (dr["CODE"] != null && dr["CODE"] != DBNull.Value)
						ParentCD = Convert.ToInt32(dr["CODE"]);


				}
			}
			return code;
		}

		private void SetPosCard(long cardCode, string Charcode, long ParentCD)
		{

			// All-empty values leave the current selection untouched. Example: GetPosCard with no
			// active row returns 0, an empty Charcode and 0.
			if (cardCode == 0 && ParentCD == 0 && Charcode == string.Empty)
				return;

			ugRst.BeginUpdate();
			ugRst.Selected.Rows.Clear();
			ugRst.Selected.Cells.Clear();
			if (cardCode > 0)
			{
				// Each top-level row is checked, then the rows of its first child band. A match in
				// the child loop breaks only that loop, and the outer scan carries on.
				foreach (UltraGridRow row in ugRst.Rows)
				{
					if (row.ListObject != null)
					{
						if (Convert.ToInt32(((DataRowView)row.ListObject).Row["CODE"]) == cardCode)
						{
							ugRst.Selected.Rows.Add(row);
							ugRst.ActiveRow = row;
							break;
						}

						if (row.ChildBands != null && row.ChildBands.Count > 0)
						{
							foreach (UltraGridRow r in row.ChildBands[0].Rows)
							{
								if (r.ListObject != null)
								{
									DataRow dr = ((DataRowView)r.ListObject).Row;
									if (dr["CODE"] != null && dr["CODE"] != DBNull.Value && Convert.ToInt32(dr["CODE"]) == cardCode)
									{
										ugRst.Selected.Rows.Add(r);
										ugRst.ActiveRow = r;
										break;
									}
								}
							}
						}
						// The active row is expanded as soon as one is set, so a matched child's
						// own children are shown.
						if (ugRst.ActiveRow != null && !ugRst.ActiveRow.Expanded)
						{
							ugRst.ActiveRow.Expanded = true;
						}
					}
				}
				// In a grouped grid, the top-level rows are group-by rows, so the search repeats
				// inside each group and scrolls the match into view.
				if (ugRst.Rows.IsGroupByRows)
				{
					foreach (UltraGridGroupByRow row in ugRst.Rows)
					{
						foreach (UltraGridRow r in row.Rows)
						{
							if (r.ListObject != null)
							{
								if (Convert.ToInt32(((DataRowView)r.ListObject).Row["CODE"]) == cardCode)
								{
									ugRst.Selected.Rows.Add(r);
									ugRst.ActiveRow = r;
									ugRst.ActiveRowScrollRegion.ScrollRowIntoView(r);
									break;
								}
							}
						}
					}
				}
			}
			else if (cardCode == 0 && ParentCD > 0 && Charcode != string.Empty)
			{
				// Handles a child card without a CODE. Its parent is found by ParentCD, then the
				// child is found by CHARCODE in the parent's first band.
				foreach (UltraGridRow row in ugRst.Rows)
				{
					if (row.ListObject != null && Convert.ToInt32(((DataRowView)row.ListObject).Row["CODE"]) == ParentCD)
					{
						if (row.ChildBands == null || row.ChildBands.Count <= 0)
							break;

						foreach (UltraGridRow r in row.ChildBands[0].Rows)
						{
							if (r.ListObject != null && ((DataRowView)r.ListObject).Row["CHARCODE"].ToString() == Charcode)
							{
								ugRst.Selected.Rows.Add(r);
								ugRst.ActiveRow = r;
								break;
							}
						}
						break;
					}
				}
			}

			// When no row matched, the first row is selected so the grid is never left without an
			// active row after a restore.
			if (ugRst.Selected.Rows.Count == 0 && ugRst.Rows.Count != 0)
			{
				ugRst.Selected.Rows.Add(ugRst.Rows[0]);
				ugRst.ActiveRow = ugRst.Rows[0];
			}
			ugRst.EndUpdate();
		}

		private void send_Imported_RPL_Execute(ToolBase tool)
		{
			// In the ZForm subsystem the command requires the CorpRCV RPL access setting. In other
			// subsystems no access check is made here.
			if (_SubSys == ZFormPartSubSys.ZForm &&
				!SubSystemAccess.IsAccess(SubSystems.CorpRCV, SettingsType.RPL, true))
			{
				return;

			}

			List<UltraGridRow> selRows = GetSelectedRowsWithPacks(ugRst, true, false);
			if (selRows == null) return;

			// A null or empty selection returns without refreshing.
			if (selRows.Count < 1) return;

			var iface = MELVILIAEnvironment.GetObject<IReps>();
			foreach (UltraGridRow Row in selRows)
			{
				object npp = ((DataRowView)(Row.ListObject)).Row["CODE"];
				if (npp != DBNull.Value)
				{
					long id = Convert.ToInt64(npp);
					// Only rows whose CODE is at least 1 are processed. Both saves run only when
					// SendSucceessKvt returns true for that document, and others are left as they
					// were.
					if (id >= 1)
					{
						// якщо документ успішно відправлено на сервер КВТ 

						// ---результат - документ успішно імортовано
						if (CorpMailFilterUtils.SendSucceessKvt(id))
						{
							iface.SaveDocSTT(id, 14);
							iface.SaveDocStatus(id, 4);
						}
					}
				}
			}
			RefreshView();

		}
	}
}
