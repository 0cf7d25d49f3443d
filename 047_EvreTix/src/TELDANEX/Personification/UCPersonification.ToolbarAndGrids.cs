/*
 * Carries out the personification control's toolbar commands and grid events. The commands delete,
 * add and copy report documents, form packages and react to year changes and double-clicks. The
 * selected tab decides what each command acts on. Data changes go through the TELDANEX data object
 * and the IReps repository taken from the environment provider. The delete and add commands end by
 * reloading the affected list and refreshing the main menu. The code also fills the yearly result
 * grid with group subtotals, shows a per-person breakdown for the chosen month, and opens receipt
 * views from package cells.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using MELVILIA.Config;
using DevExpress.XtraPrinting;

using static ZvitData.PFUDS;
using EvreTix.Doc;
using ZvitInterface;
using EvreTix.Spr.Persons;
using ZvitData;

namespace EvreTix.TELDANEX.Personification
{
	public partial class UCPersonification : UserControl, ITabUserControl2
	{
		#region Обработка и методы тулбар
		private void del_Execute(ToolBase tool)
		{
			// The tab index chooses the list to act on; delete handles only tab 0 (FINDANI
			// records) and tab 4 (packages), and any other tab just refreshes the menu.
			int category = utcPersonification.SelectedTab.Index;
			switch (category)
			{
				case 0:
					if (indaniBS.Current == null) break;

					// A record that already has a package number PN is refused with errPN, and the
					// method returns before reloading or refreshing the menu.
					if (((DataRowView)indaniBS.Current)["PN"] != DBNull.Value)
					{
						MsgBox.Show(errPN, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					if (AskForDelete())
					{
						IReps Reps = (IReps)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps));
						// This code from the current row is used only when one row is selected;
						// with several rows it is overwritten for each row in the loop.
						Int64 CardCode = Convert.ToInt64(((DataRowView)indaniBS.Current)["CARDCODE"]);

						//-------------------------------------------------------
						var selRows = GetSelectedRows(this.ugIndani);
						// For each selected row, the FINDANI data is deleted first and then the
						// repository document with the same card code; rows whose code is below 1
						// are skipped.
						if (selRows.Count > 1)
						{
							foreach (var row in selRows)
							{
								CardCode = Convert.ToInt64(row.Cells["CARDCODE"].Value);
								if (CardCode < 1) continue;
								this.TELDANEX.DeleteFindaniByCardCode(CardCode);
								Reps.DeleteDocument(CardCode);
							}
						}
						else
						{
							// Returning here skips UpdateFindani and RefreshMainMenu.
							if (CardCode < 1) return;
							this.TELDANEX.DeleteFindaniByCardCode(CardCode);
							Reps.DeleteDocument(CardCode);
						}
					}
					// The list is reloaded even when the user declined the deletion prompt.
					UpdateFindani();
					break;

				case 4:
					Int64 cc;
					if (ugPACK.Selected.Cells.Count == 0) return;
					if (MsgBox.Show("Усі пачки документів з даного формування буде видалено.\n" +
						"Продовжити?", Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

					foreach (UltraGridCell c in ugPACK.Selected.Cells)
					{
						// Each selected cell is resolved to its band-1 package row; a package
						// whose CODEKVT1 is positive already has a first receipt and is left
						// untouched.
						UltraGridRow PackRow = GetRowFromBand1(c.Row);
						if (PackRow.Cells["CODEKVT1"].Value != null
							&& PackRow.Cells["CODEKVT1"].Value != DBNull.Value
							&& Convert.ToInt64(PackRow.Cells["CODEKVT1"].Value) > 0) continue;

						// Every row of the package is cleaned up according to its IDFORM; a value
						// that does not parse leaves IDForm at 0, no case matches, and only the
						// CODE deletion below runs.
						System.Collections.Generic.List<UltraGridRow> AList = GetRowsFromPackage(c.Row);
						foreach (UltraGridRow row in AList)
						{
							//--------------------------------------------------------
							Int32 IDForm = 0;
							Int32.TryParse(row.Cells["IDFORM"].Value.ToString(), out IDForm);
							switch (IDForm)
							{
								// For FSPP, PN is first cleared on the source rows; then, for each
								// main row of the package for the 1 December period, its tab1
								// rows, its main row and its repository document are deleted, in
								// that order.
								case 899: //FSPP
									this.TELDANEX.UpdateFSPP_SRCPNNull((Int32)row.Cells["PACKNUMBER"].Value,
																   CurrentYear, Client.Globals.CurrentFirm);
									DataTable dt = this.TELDANEX.GetFSPP_MAIN(Client.Globals.CurrentFirm, currentPerType,
									   new DateTime(CurrentYear, 12, 1), Convert.ToInt32(row.Cells["PACKNUMBER"].Value));
									foreach (DataRow dr in dt.Rows)
									{
										this.TELDANEX.DeleteFspp_tab1ByCardCode(Convert.ToInt64(dr["CARDCODE"]));
										this.TELDANEX.DeleteFspp_mainByCardCode(Convert.ToInt64(dr["CARDCODE"]));
										this.Reps.DeleteDocument(Convert.ToInt64(dr["CARDCODE"]));
									}
									break;
								// These three form codes share one FINDANI update for the package,
								// and no document is deleted here.
								case 946: //FINDANI
								case 3312:
								case 3660:
									this.TELDANEX.UpdateFINDANIWhenRemovePN(Client.Globals.CurrentFirm, currentPerType,
											new DateTime(CurrentYear, 12, 1), Convert.ToInt32(row.Cells["PACKNUMBER"].Value));
									break;
								case 947: //FPEN5
									{
										// For FPEN5, each tab1 row first sets the person's SPFU
										// value to 0, keyed by KPU_INN after DropPassportBK; then
										// its tab1 rows, main row and repository document are
										// deleted.
										IPersonSpr PersSpr = (IPersonSpr)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPersonSpr));
										DataTable fpen5dt = this.TELDANEX.GetFPEN5_TAB1(Client.Globals.CurrentFirm, currentPerType,
											new DateTime(CurrentYear, 12, 1), Convert.ToInt32(row.Cells["PACKNUMBER"].Value));
										foreach (DataRow fpen5dr in fpen5dt.Rows)
										{
											PersSpr.UpdatePhysPersonsSPFU(Client.Globals.CurrentFirm, ZMonthPersValidate.DropPassportBK(fpen5dr["KPU_INN"].ToString()), 0);  //Update in PHYSPERSONS//SPD/SPFU
											this.TELDANEX.DeleteFFPEN5_tab1ByCardCode(Convert.ToInt64(fpen5dr["CARDCODE"]));
											this.TELDANEX.DeleteFFPEN5_mainByCardCode(Convert.ToInt64(fpen5dr["CARDCODE"]));
											this.Reps.DeleteDocument(Convert.ToInt64(fpen5dr["CARDCODE"]));
										}
										break;
									}
								// For FPEN6 only the main table is updated for the package; no
								// rows or documents are deleted.
								case 948: //FPEN6
									this.TELDANEX.UpdateFPEN6_MAIN(Client.Globals.CurrentFirm, currentPerType,
											new DateTime(CurrentYear, 12, 1), Convert.ToInt32(row.Cells["PACKNUMBER"].Value));
									break;
							}
							//------------------------------------------------------
							cc = 0;
							// The CODE of the first sibling row names the package's formation
							// document, which is deleted from Fyr_Roz_Main and from the
							// repository; if CODE does not parse, cc stays 0 and nothing is
							// deleted.
							Int64.TryParse(row.GetSibling(SiblingRow.First).Cells["CODE"].Value.ToString(), out cc);
							if (cc > 0)
							{
								this.TELDANEX.DeleteFyr_Roz_Main(cc);
								this.Reps.DeleteDocument(cc);
							}
						}
					}

					UpdateGrids();
					break;
			}
			RefreshMainMenu();
		}

		private void add_rec_Execute(ToolBase tool)
		{
			int category = utcPersonification.SelectedTab.Index;
			switch (category)
			{
				// BSV tab: the first row without a PN gives the card code, so new entries join the
				// document that is not yet in a package.
				case 3:
					Int64 code = 0;
					foreach (UltraGridRow row in ugBSV.Rows)
					{
						if (row.Cells["PN"].Value == DBNull.Value)
						{
							code = Convert.ToInt64(row.Cells["CARDCODE"].Value);
							break;
						}
					}
					// A new document is created only when the list is empty or every row already
					// has a PN.
					if (bsvBS.Count < 1 || code == 0)
					{
						var Reps = (IReps)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps));
						//
						var dCrtPar = new DocCrtParam();

						Int32 yyyy = this.CurrentYear;

						// Form code 948 is the same code the delete command treats as FPEN6, so
						// the header row goes into FFPEN6_MAIN.
						dCrtPar.FormCode = 948;
						dCrtPar.PerDate = new DateTime(yyyy, 12, 1);
						dCrtPar.PerType = (EPeriodType)currentPerType;
						dCrtPar.IDOrg = Client.Globals.CurrentFirm;
						dCrtPar.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
						dCrtPar.CtrlSum = 1;
						dCrtPar.CrtUserId = Client.Globals.UserID;
						code = Reps.CreateDocument(dCrtPar);

						DataTable dt = ((IOrg)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)))
							.GetOrgInfo(Client.Globals.CurrentFirm, string.Empty);

						FFPEN6_MAINDataTable MainDT = new FFPEN6_MAINDataTable();
						DataRow MainDR = MainDT.NewRow();
						MainDR["CARDCODE"] = code;
						// The column is picked by the BSV type combo; index 0 gives "K1", index 2
						// gives "K3", and that column is marked with "X".
						string strKIND = $"K{tscbBSVType.SelectedIndex + 1}";
						MainDR[strKIND] = "X";
						MainDR["REP_NYEAR"] = this.CurrentYear;
						// If the organisation lookup returns no rows, the firm code, name and head
						// fields stay unset.
						if (dt.Rows.Count > 0)
						{
							MainDR["FIRM_EDRPOU"] = ZvitInterface.ZMonthPersValidate.FormatINN(dt.Rows[0]["EDRPOU"]);
							MainDR["FIRM_NAME"] = dt.Rows[0]["SHORTNAME"];
							MainDR["FIRM_RUK"] = dt.Rows[0]["LEADFIO"];
						}
						dt.Dispose();
						MainDR["REP_PERDAT"] = new DateTime(yyyy, 12, 1);
						MainDR["REP_PERTYP"] = 30; // from 04.01.2021;
						MainDR["REP_DATE"] = DateTime.Now;
						MainDT.Rows.Add(MainDR);

						this.TELDANEX.UpdateFFPEN6_MAIN(MainDT);
					}
					// The new row is linked to the chosen or created document, and tab1 is saved
					// only when FormBSV reports true; the form gets a copy of the current table.
					if (code > 0)
					{
						DataRowView rowView = bsvBS.AddNew() as DataRowView;
						rowView["CARDCODE"] = code;
						if (FormBSV.CallFormBSV(rowView, this.CurrentYear, ((DataTable)(bsvBS.DataSource)).Copy(), true))
						{
							this.TELDANEX.UpdateFFPEN6_TAB1(rowView.DataView.Table as FFPEN6_TAB1DataTable);
							UpdateBsv();
						}
					}
					break;

				case 2:
					// SPP tab: the new row is seeded with the organisation and year, and on
					// confirmation the whole FSPP_SRC table is saved.
					DataRowView dv2 = sppBS.AddNew() as DataRowView;
					dv2["IDORG"] = Client.Globals.CurrentFirm;
					dv2["REPYEAR"] = this.CurrentYear;
					if (FormSPP.CallFormSPP(dv2, this.CurrentYear, ((DataTable)(sppBS.DataSource)).Copy(), true))
					{
						this.TELDANEX.UpdateFSPP_SRC(sppBS.DataSource as FSPP_SRCDataTable);
						UpdateSpp();
						this.ugSPP.Refresh();
					}
					break;

				case 1:
					// Persons tab: the new person is built in a separate one-row table with every
					// flag set to 0; the persons list is reloaded whatever the edit form returns.
					PersonDS.PHYSPERSONSDataTable table = new PersonDS.PHYSPERSONSDataTable();
					PersonDS.PHYSPERSONSRow pRow = table.NewPHYSPERSONSRow();
					pRow["IDORG"] = Client.Globals.CurrentFirm;
					pRow["NOTUSED"] = 0;
					pRow["SPD"] = 0;
					pRow["SPFU"] = 0;
					pRow["WORKBOOK"] = 0;
					pRow["WOFEE"] = 0;
					table.AddPHYSPERSONSRow(pRow);

					PersonEdit.CallPersonEdit(table.DefaultView[0], false);
					UpdateSp();
					//
					break;
			}
			RefreshMainMenu();
		}

		private void form_pack_Execute(ToolBase tool)
		{
			// After packages are formed, list item 4 is made active and selected so the package
			// view is shown, then the grids are reloaded.
			if (this.packForm.Package_Formating() == true)
			{
				this.ulvPersonification.ActiveItem = this.ulvPersonification.Items[4];
				this.ulvPersonification.SelectedItems.Clear();
				this.ulvPersonification.SelectedItems.Add(this.ulvPersonification.ActiveItem);
				this.UpdateGrids();
			}
		}

		private void copy_Execute(ToolBase tool)
		{
			if (indaniBS.Current == null) return;

			// Only the current FINDANI row is copied; a missing row or a card code below 1 ends
			// the command.
			Int64 CardCode = Convert.ToInt64(((DataRowView)indaniBS.Current)["CARDCODE"]);
			if (CardCode < 1) return;
			// A null result means no copy was made, and nothing else happens.
			var copyDoc = FormSelectCopyPeriod.CopyDocument(new DateTime(CurrentYear, 12, 1), (EPeriodType)currentPerType, CardCode);
			if (copyDoc is not null)
			{
				this.Cursor = Cursors.WaitCursor;
				try
				{
					// The year comes from the period of the copy, not from CurrentYear, so all
					// year fields follow the target period.
					Int32 yyyy = copyDoc.FCardData.PERDATE.Year;
					DataRow docRow = copyDoc.GetDocumentDS().Tables["MAIN"].Rows[0];
					docRow.BeginEdit();
					docRow["REP_NYEAR"] = yyyy;
					docRow["N10"] = yyyy;
					// Remove(2) keeps the first two characters of the year; 2024 gives "20".
					docRow["N17"] = yyyy.ToString().Remove(2);
					docRow["N20"] = yyyy.ToString().Remove(2);
					docRow["REP_DATE"] = DateTime.Now;
					docRow["REP_PERDAT"] = new DateTime(yyyy, 12, 1);
					// Clearing PN keeps the copy out of any package.
					docRow["PN"] = DBNull.Value;
					docRow.EndEdit();
					copyDoc.SetDocumentDS(null);
					copyDoc.SaveDocument(this.Reps);
					long code = copyDoc.FCardCode;
					// The copy object is disposed after saving, and the saved document is reopened
					// by its code in an editor that allows editing and checks users.
					copyDoc.Dispose(); copyDoc = null;
					//
					var zDocData = reps.OpenDocument(code, false);
					zDocData.EnableOp = EnableOperations.Edit | EnableOperations.CheckUsers;
					DocManager.OpenDocView(zDocData, SubSystems.TELDANEX);
				}
				finally
				{
					// The wait cursor is reset even when saving or opening fails; in that case
					// UpdateFindani is not reached.
					this.Cursor = Cursors.Default;
				}
				UpdateFindani();
			}
		}
		#endregion
		//
		#region Доп методы ugPACK, ugSPP, ugBSV

		private void ugPACK_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			// Band 0 and band 1 rows only expand or collapse; a double-click on a band-2 row opens
			// the editor.
			if (e.Row.Band.Index == 0 || e.Row.Band.Index == 1)
			{
				e.Row.Expanded = !e.Row.Expanded;
				return;
			}
			if (e.Row.Band.Index == 2)
			{
				this.edit_Execute(null);
			}
		}

		private void ugSP_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			this.edit_rec_Execute(null);
		}

		private void ugIndani_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			// The row colour depends on STATUS: 4 marks imported rows, 3 error rows and 5 copied
			// rows; any other value, or DBNull, keeps the default.
			if (e.Row.Cells["STATUS"].Value == DBNull.Value) return;
			switch (Convert.ToInt32(e.Row.Cells["STATUS"].Value))
			{
				case 4:
					{
						e.Row.Appearance.ForeColor = ZvitColors.RecImport;
						break;
					}
				case 3:
					{
						// For errors, every cell's normal, selected and active colours are set as
						// well, so the error colour stays when the row is highlighted.
						e.Row.Appearance.ForeColor = ZvitColors.RecError;
						foreach (UltraGridCell c in e.Row.Cells)
						{
							c.Appearance.ForeColor = ZvitColors.RecError;
							c.SelectedAppearance.ForeColor = ZvitColors.RecError;
							c.ActiveAppearance.ForeColor = ZvitColors.RecError;
						}
						break;
					}
				case 5:
					{
						e.Row.Appearance.ForeColor = ZvitColors.RecCopy;
						break;
					}
			}
		}

		private void ugSPP_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			this.edit_rec_Execute(null);
		}

		private void ugBSV_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			this.edit_rec_Execute(null);
		}

		private void tscbBSVType_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateBsv();
		}
		#endregion

		private void tscbYear_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Any real year is passed straight to the package form; the "all" entry needs
			// confirmation because loading takes long.
			if (this.tscbYear.SelectedItem.ToString() != this.strAll) this.packForm.CurrentYear = (Int32)this.tscbYear.SelectedItem;
			else
			{
				if (MsgBox.Show("Завантаження даних займе тривалий час, виконати?", Client.Globals.PrgName,
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					this.packForm.CurrentYear = 1899; //Для завантаження всіх пачок
				else
				{
					// If the user declines, the combo goes back to the previous index and the
					// method returns before reloading, so prevSelItemIdx keeps its old value.
					this._MainWindow.GetComboBoxToolByName("tscbYear").SelectedIndex = this.prevSelItemIdx;
					this.packForm.CurrentYear = (Int32)this.tscbYear.SelectedItem;
					return;
				}
			}
			this.UpdateGrids();
			this.RefreshMainMenu();
			// The index is stored only after a change that was accepted, so a later refusal can go
			// back to it.
			this.prevSelItemIdx = this.tscbYear.SelectedIndex;
		}

		private void ugIndani_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
		}

		private string FormatingStatusBar(UltraGrid ug)
		{
			string strS = string.Empty;
			// With no selected cells the count shows 1; otherwise it is the number of rows that
			// have at least one selected cell.
			if (ug.Selected.Cells.Count == 0)
				strS = "1";
			else
			{
				int s = 0;
				// Example: 10 rows with cells selected in rows 2 and 5 give "Записів : 10 Виділено
				// : 2"; with no rows only the count is shown.
				for (int i = 0; i < ug.Rows.Count; i++)
				{
					for (int j = 0; j < ug.Rows[i].Cells.Count; j++)
					{
						if (ug.Rows[i].Cells[j].Selected)
						{
							s++;
							break;
						}
					}
				}
				strS = s.ToString();
			}
			return String.Format("Записів : {0} {1}", ug.Rows.Count,
				ug.Rows.Count > 0 ? "Виділено : " + strS : string.Empty);
		}

		private void ugIndani_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			this.edit_Execute(null);
		}

		#region ugResutl
		private void UpdateResultAllGrid()
		{
			// The grid layout is fixed by row position, so the result table needs at least 17 rows
			// or the indexing below throws.
			DataTable dt = this.TELDANEX.GetResultByYear(this.currentPerType, Client.Globals.CurrentFirm, CurrentYear);
			dt.Columns["NAME"].Caption = "Місяць";
			dt.Columns["A"].Caption = "Всього";
			dt.Columns["B"].Caption = "Для пенсії";
			dt.Columns["C"].Caption = "Лікарняні";
			dt.Columns["D"].Caption = "Внески";
			this.resultAllBS.DataSource = dt;
			//
			this.ugResultAll.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
			this.ugResultAll.DisplayLayout.Bands[0].Columns["E"].Hidden = true;
			//
			this.ugResultAll.DisplayLayout.Bands[0].Columns["A"].Format = "0.00";
			this.ugResultAll.DisplayLayout.Bands[0].Columns["B"].Format = "0.00";
			this.ugResultAll.DisplayLayout.Bands[0].Columns["C"].Format = "0.00";
			this.ugResultAll.DisplayLayout.Bands[0].Columns["D"].Format = "0.00";
			//
			this.ugResultAll.DisplayLayout.Bands[0].Columns["A"].CellAppearance.TextHAlign = HAlign.Right;
			this.ugResultAll.DisplayLayout.Bands[0].Columns["B"].CellAppearance.TextHAlign = HAlign.Right;
			this.ugResultAll.DisplayLayout.Bands[0].Columns["C"].CellAppearance.TextHAlign = HAlign.Right;
			this.ugResultAll.DisplayLayout.Bands[0].Columns["D"].CellAppearance.TextHAlign = HAlign.Right;

			//За рік
			this.ugResultAll.Rows[16].Appearance.BackColor = Color.PaleGoldenrod;
			this.ugResultAll.Rows[16].Appearance.FontData.Bold = DefaultableBoolean.True;
			//По групам
			for (int i = 0; i < 4; i++)
			{
				// Rows 3, 7, 11 and 15 are group subtotals, each the sum of the three rows above
				// it; for i = 1, row 7 = rows 4 + 5 + 6.
				this.ugResultAll.Rows[i * 4 + 3].Appearance.BackColor = Color.Cornsilk;
				this.ugResultAll.Rows[i * 4 + 3].Appearance.FontData.Bold = DefaultableBoolean.True;
				//
				this.ugResultAll.Rows[i * 4 + 3].Cells["A"].Value = GetSumValue("A", i * 4);
				this.ugResultAll.Rows[i * 4 + 3].Cells["B"].Value = GetSumValue("B", i * 4);
				this.ugResultAll.Rows[i * 4 + 3].Cells["C"].Value = GetSumValue("C", i * 4);
				this.ugResultAll.Rows[i * 4 + 3].Cells["D"].Value = GetSumValue("D", i * 4);
			}
			dt.Dispose();
		}

		private double GetSumValue(string colName, int rowIndex)
		{
			// Adds column colName over the three rows starting at rowIndex; a cell that does not
			// parse counts as 0, because TryParse sets its output to 0.
			double val = 0;
			double val1 = 0;
			for (int i = 0; i < 3; i++)
			{
				double.TryParse(this.ugResultAll.Rows[i + rowIndex].Cells[colName].Value.ToString(), out val1);
				val += val1;
			}
			return val;
		}

		private void UpdateResultByPerson()
		{
			if (this.resultAllBS.Current != null)
			{
				// The CODE of the active result row is the month; rows with CODE outside 1..12
				// leave the per-person grid unchanged.
				int month = Convert.ToInt32(((DataRowView)this.resultAllBS.Current)["CODE"]);
				if (month >= 1 && month <= 12)
				{
					DataTable dt = this.TELDANEX.GetResultByPerson(this.currentPerType, new DateTime(CurrentYear, 12, 1),
														  Client.Globals.CurrentFirm, month);
					dt.Columns["KPU_INN"].Caption = "ІПН";
					dt.Columns["PIB"].Caption = "ПІБ";
					dt.Columns["A"].Caption = "Всього";
					dt.Columns["B"].Caption = "Для пенсії";
					dt.Columns["C"].Caption = "Лікарняні";
					dt.Columns["D"].Caption = "Внески";
					this.resultByPersBS.DataSource = dt;
					//
					this.ugResultByPerson.DisplayLayout.Bands[0].Columns["A"].CellAppearance.TextHAlign = HAlign.Right;
					this.ugResultByPerson.DisplayLayout.Bands[0].Columns["B"].CellAppearance.TextHAlign = HAlign.Right;
					this.ugResultByPerson.DisplayLayout.Bands[0].Columns["C"].CellAppearance.TextHAlign = HAlign.Right;
					this.ugResultByPerson.DisplayLayout.Bands[0].Columns["D"].CellAppearance.TextHAlign = HAlign.Right;
					this.ugResultByPerson.DisplayLayout.Bands[0].Columns["A"].Format = "0.00";
					this.ugResultByPerson.DisplayLayout.Bands[0].Columns["B"].Format = "0.00";
					this.ugResultByPerson.DisplayLayout.Bands[0].Columns["C"].Format = "0.00";
					this.ugResultByPerson.DisplayLayout.Bands[0].Columns["D"].Format = "0.00";
					//
					dt.Dispose();
				}
			}
		}

		private void ugResultAll_AfterRowActivate(object sender, EventArgs e)
		{
			UpdateResultByPerson();
		}
		#endregion
		//
		#region Список квитанций
		private Int64 GetKvtCode(UltraGridCell kvtCell)
		{
			// Each receipt column maps to its code column, KVT1 to CODEKVT1 and so on; any other
			// column gives 0.
			if (kvtCell.Column.Key == "KVT1") return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT1"].Value);
			if (kvtCell.Column.Key == "KVT2") return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT2"].Value);
			if (kvtCell.Column.Key == "KVT3") return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT3"].Value);
			return 0;
		}

		private void ugPACK_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
		{
			// Only non-empty receipt cells open anything, and the journal entry must exist and
			// have operation type 6, 7 or 8.
			if (e.Cell.Column.Key == "KVT1" || e.Cell.Column.Key == "KVT2" || e.Cell.Column.Key == "KVT3")
			{
				if (e.Cell.Value != null && !String.IsNullOrEmpty(e.Cell.Value.ToString()))
				{
					long code = GetKvtCode(e.Cell);
					if (code < 1) return;
					ZvitData.DocJournalDS.CARDJOURNALOPERDataTable dt = Reps.GetCardJournalByCode(code);
					if (dt.Count == 0) return;
					ZvitData.DocJournalDS.CARDJOURNALOPERRow kvtRow = dt[0];
					if (kvtRow.OPERTYPE == 6 || kvtRow.OPERTYPE == 7 || kvtRow.OPERTYPE == 8)
					{
						using FormKVT fr = new FormKVT();
						USKVT kvtCtrl = USKVT.CreateKvtInstance(kvtRow, true);
						if (kvtCtrl == null) return;
						kvtCtrl.Dock = DockStyle.Fill;
						fr.Controls.Add(kvtCtrl);
						fr.ShowDialog();
					}
				}
			}
		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer components are released only on an explicit Dispose, not from a
			// finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
