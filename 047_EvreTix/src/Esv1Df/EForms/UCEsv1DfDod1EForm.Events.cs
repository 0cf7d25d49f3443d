/*
 * Event handlers and overrides for a document-editing control whose grid holds one person record
 * per row. Saving turns the grid filter off, posts pending edits, stores the grid view, computes a
 * checksum over the visual document and passes the document data to the repository. Menu items are
 * enabled or hidden from the read-only flags and the card's period date. Cell checks run when a
 * cell loses focus: the text captured when the cell was activated is compared with its current
 * text, and only changed cells are checked. A failed check clears the cell, stores its column key
 * in currentCollName and forces the grid out of edit mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using ZvitClientInterface;
using ZvitData;
using ZvitInterface;

using HelpContext = ZvitInterface.HelpContext;
using MELVILIA.Document;
using MELVILIA.Report;

using Infragistics.Win.Printing;
using MELVILIA.DocEngine;
using DevExpress.XtraPdfViewer;
using System.Drawing.Printing;

namespace EvreTix.Esv1Df.EForms
{
	public partial class UCEsv1DfDod1EForm : DocEFormOperationEx
	{
		#region Implemented

		/// <summary>
		/// Always returns true. The filter is turned off and edits are posted before the checksum
		/// is taken, so the checksum is computed after every pending change has reached the
		/// document.
		/// </summary>
		public override bool SaveDoc()
		{
			FilterOff();
			PostDocumentData();
			// Lets pending window messages run so the posted changes are processed before the grid
			// leaves edit mode.
			Application.DoEvents();

			// Leaving and re-entering edit mode commits the value in the cell being edited while
			// keeping the cursor editable.
			uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
			uGridDocTable.PerformAction(UltraGridAction.EnterEditMode);
			_CtrlGrid.SaveView(false, false, true);

            // The checksum is stored on FDocData before the repository save, so it is saved
            // together with the data it was computed from.
            FDocData.FCtrlSum = ZvitInterface.Utl.CRC32VD.ComputeDocumentCheckSum(visualDoc);
            // Saves through ObjHelper.GetReps, not through the lazily cached Reps property below.
            ObjHelper.GetReps.Save(FDocData, false);
			return true;
		}

		/// <summary>
		/// Resolves IContribution from the environment on first read and caches it in contrib. If
		/// resolution yields null, the lookup is repeated on the next read.
		/// </summary>
		private IContribution iContribution
		{
			get
			{
				if (contrib == null)
				{
					contrib = MELVILIA.Config.MELVILIAEnvironment.GetObject<IContribution>();
				}
				return contrib;
			}
		}

		/// <summary>
		/// Same lazy pattern as iContribution, caching the resolved IReps in reps; a null result is
		/// looked up again on the next read.
		/// </summary>
		private IReps Reps
		{
			get
			{
				if (reps == null)
				{
					reps = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
				}
				return reps;
			}
		}

		/// <summary>
		/// Each item is looked up by name on the main window and skipped when it is absent, so
		/// menus that lack some items are handled. Record-level adding, find and find-next are
		/// enabled here; document-level add, delete, copy, export, signing and data loading are
		/// disabled; and the text clipboard items are hidden.
		/// </summary>
		public override void UpdateMenu()
		{
			ToolBase tb;

			tb = Client.Globals.MainWindow.GetMenuItemByName("add");
			if (tb != null)
			{
				tb.SharedProps.Enabled = false;
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("del");
			if (tb != null)
			{
				tb.SharedProps.Enabled = false;
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("copy");
			if (tb != null)
			{
				tb.SharedProps.Enabled = false;
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("export");
			if (tb != null)
			{
				tb.SharedProps.Enabled = false;
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("set_sign_reestr");
			if (tb != null)
			{
				tb.SharedProps.Enabled = false;
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
			if (tb != null)
			{
				tb.SharedProps.Enabled = true;
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("copy_text");
			if (tb != null)
			{
				tb.SharedProps.Visible = false;
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("cut_text");
			if (tb != null)
			{
				tb.SharedProps.Visible = false;
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("paste_text");
			if (tb != null)
			{
				tb.SharedProps.Visible = false;
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("undo_text");
			if (tb != null)
			{
				tb.SharedProps.Visible = false;
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("RefreshEmpRst");
			if (tb != null)
			{
				tb.SharedProps.Visible = true;

				// RefreshEmpRst and recalc_doc are shown, and their enabled state follows
				// FDocData.ReadOnly.
				if (FDocData.ReadOnly)
				{
					tb.SharedProps.Enabled = false;
				}
				else
				{
					tb.SharedProps.Enabled = true;
				}
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
			if (tb != null)
			{
				tb.SharedProps.Visible = true;

				if (FDocData.ReadOnly)
				{
					tb.SharedProps.Enabled = false;
				}
				else
				{
					tb.SharedProps.Enabled = true;
				}
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("find");
			if (tb != null)
			{
				tb.SharedProps.Enabled = true;
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("find_next");
			if (tb != null)
			{
				tb.SharedProps.Enabled = true;
			}

			// Runs after the earlier recalc_doc block, so the state set here is the one the item
			// ends with.
			tb = Client.Globals.MainWindow.GetMenuItemByName("recalc_doc");
			if (tb != null)
			{
				tb.SharedProps.Enabled = true;
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("load_doc_data");
			if (tb != null)
			{
				tb.SharedProps.Enabled = false;
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
			if (tb != null)
			{
				// autocalc_doc is enabled only when the card's period date is on or after the
				// Date01_2016 threshold; for earlier periods it is disabled.
				if (FDocData.FCardData.PERDATE >= ZvitInterface.ZMonthPersValidate.Date01_2016)
				{
					tb.SharedProps.Enabled = true;
				}
				else
				{
					tb.SharedProps.Enabled = false;
				}
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("copy_rec");
			if (tb != null)
			{
				tb.SharedProps.Visible = true;
				// copy_rec, save and autoFillFromPersons follow the control's own ReadOnly
				// property rather than FDocData.ReadOnly.
				tb.SharedProps.Enabled = !ReadOnly;
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("save");
			if (tb != null)
			{
				tb.SharedProps.Enabled = !ReadOnly;
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("check_doc");
			if (tb != null)
			{
				tb.SharedProps.Visible = true;
			}

			tb = Client.Globals.MainWindow.GetMenuItemByName("autoFillFromPersons");
			if (tb != null)
			{
				tb.SharedProps.Visible = !ReadOnly;
				tb.SharedProps.Enabled = !ReadOnly;
			}

			// Called after the menu items are set, so the filter state held by _CtrlGrid is synced
			// last.
			_CtrlGrid.ActualizeFilterState();
        }

		/// <summary>
		/// Filtering and searching are delegated to _CtrlGrid. Find_Next is a public method, not an
		/// override.
		/// </summary>
		public override void FilterOn()
		{
			_CtrlGrid.FilterOn();
		}

		public override void FilterOff()
		{
			_CtrlGrid.FilterOff();
		}

		public override void Find()
		{
			_CtrlGrid.Search();
		}

		public void Find_Next()
		{
			_CtrlGrid.SearchNext();
		}
		#endregion

		/// <summary>
		/// Handles a cell's button. Nothing happens without an active cell or when CheckNMonth
		/// returns false. An EsvDocDict built from the column key and the row's data picks the
		/// picker: three dictionary ids open their own pickers, and any other id opens the generic
		/// dictionary, reloading the row only when ShowDict returns true.
		/// </summary>
		private void uGridDocTable_ClickCellButton(object sender, CellEventArgs e)
		{
			if (uGridDocTable.ActiveCell == null)
			{
				return;
			}

			if (!CheckNMonth())
			{
				return;
			}

			UltraGridCell activeCell = uGridDocTable.ActiveCell;
			// Relies on the active row's ListObject being a Tab1Row; row.Row is read from it on
			// the next line.
			Tab1Row row = activeCell.Row.ListObject as Tab1Row;
			EsvDocDict docObject = new EsvDocDict(
				visualDoc, activeCell.Column.Key, row.Row);

			// Edit mode is left before any picker opens and re-entered after it, on every branch.
			uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
			if (docObject.GetDictId() == 250)
			{
				CallPhysPersons(row);
			}
			else if (docObject.GetDictId() == 67)
			{
				CallHbTeldanex02(row);
			}
			else if (docObject.GetDictId() == 153)
			{
				CallHbTeldanex06(row);
			}
			else if (docObject.ShowDict())
			{
				row.ReloadRow();
			}
			uGridDocTable.PerformAction(UltraGridAction.EnterEditMode);
		}

		/// <summary>
		/// Defers loading the saved grid view with a 150 ms timer. While the control is hidden, a
		/// tick returns with the timer still running, so the load happens on the first tick after
		/// the control becomes visible.
		/// </summary>
		private void UCIndaniGrid_Load(object sender, EventArgs e)
		{
			_DelayTimer = new Timer();
			_DelayTimer.Enabled = false;
			_DelayTimer.Interval = 150;
			_DelayTimer.Tick +=
				(object sender1, EventArgs e1) =>
			{
				if (!Visible)
				{
					return;
				}
				// The timer is disabled before the dispose check, so it fires once more at most,
				// even when the control has been disposed meanwhile.
				_DelayTimer.Enabled = false;
				if (IsDisposed)
				{
					return;
				}

				_CtrlGrid.LoadView(true, false);

				_CtrlGrid.ActualizeFilterState();
			};
			_DelayTimer.Enabled = true;
		}

		private void uGridDocTable_BeforeCellActivate(object sender, CancelableCellEventArgs e)
		{
			// Captures the cell's text on activation, using empty for null, so
			// BeforeCellDeactivate can tell whether the value changed.
			this.strCellVal = (e.Cell.Value == null) ? string.Empty : e.Cell.Value.ToString();
		}

		/// <summary>
		/// Checks the active cell as focus leaves it. Non-data rows and unchanged values are
		/// skipped. The later checks are not mutually exclusive: for example, a changed ZO runs its
		/// own check and then the combined payment check further down.
		/// </summary>
		private void uGridDocTable_BeforeCellDeactivate(object sender, CancelEventArgs e)
		{
			if (!this.uGridDocTable.ActiveCell.Row.IsDataRow)
			{
				return;
			}

			string cellValue = (this.uGridDocTable.ActiveCell.Value == null) ?
				string.Empty : this.uGridDocTable.ActiveCell.Value.ToString();
			// Comparison is by string form, so null and an empty value count as unchanged because
			// both map to empty.
			if (this.strCellVal.Equals(cellValue))
			{
				return;
			}

			// Required columns: a blank or whitespace-only value shows the required-field message
			// with the column caption and returns before any other check. The cell is not cleared
			// and the deactivation is not cancelled.
			if (this.uGridDocTable.ActiveCell.Column.Key.Equals("NUMIDENT") ||
				this.uGridDocTable.ActiveCell.Column.Key.Equals("LN") ||
				this.uGridDocTable.ActiveCell.Column.Key.Equals("NM") ||
				this.uGridDocTable.ActiveCell.Column.Key.Equals("ZO"))
			{
				if (string.IsNullOrEmpty(
					this.uGridDocTable.ActiveCell.Text.Trim()))
				{
					MsgBox.Show(
						string.Format(
							EvreTix.Properties.MonthPers.RequiredField,
							this.uGridDocTable.ActiveCell.Column.Header.Caption),
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			// Sum columns are checked against the whole row by CheckSumSC. On failure the cell is
			// cleared, its key is stored in currentCollName and the grid leaves edit mode.
			if (this.uGridDocTable.ActiveCell.Column.Key.Equals("SUM_MAX") ||
				this.uGridDocTable.ActiveCell.Column.Key.Equals("SUM_TOTAL"))
			{
				Tab1Row row = (this.uGridDocTable.ActiveCell.Row.ListObject as Tab1Row);
				string s;
                if (!ZMonthPersValidate.CheckSumSC(row.Row, out s))
                {
                    ZvitClientInterface.MsgBox.Show(s, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.uGridDocTable.ActiveCell.Value = null;
                    this.currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                    this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                }
            }

            if (this.uGridDocTable.ActiveCell.Column.Key.Equals("NUMIDENT"))
            {
                string s;
                // Only the out message decides the outcome here: a non-empty message is shown and
                // the value is kept as entered.
                bool b = ZMonthPersValidate.CheckIPN(this.uGridDocTable.ActiveCell.Value?.ToString(), out s);
                if (!String.IsNullOrEmpty(s))
                    MsgBox.Show(s, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (this.uGridDocTable.ActiveCell.Column.Key.Equals("LN") ||
                    this.uGridDocTable.ActiveCell.Column.Key.Equals("NM") ||
                    this.uGridDocTable.ActiveCell.Column.Key.Equals("FTN"))
            {
                // Name columns LN, NM and FTN show any text CheckFIO returns and keep the value.
                string text = ZMonthPersValidate.CheckFIO(this.uGridDocTable.ActiveCell.Value?.ToString());
                if (!string.IsNullOrEmpty(text))
                {
                    MsgBox.Show(text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if (this.uGridDocTable.ActiveCell.Column.Key.Equals("ZO"))
            {
                string s;
                // ZO is checked against the period date, and the cell is cleared on failure. When
                // the value is valid and equals 25, a non-empty EXP other than 1 is set to 1
                // through the Tab1Row. For example, ZO 25 with EXP 0 becomes EXP 1, while ZO 25
                // with an empty EXP stays empty.
                if (!ZMonthPersValidate.CheckZOSC(this.uGridDocTable.ActiveCell.Value?.ToString(), FDocData.FCardData.PERDATE, out s))
                {
                    ZvitClientInterface.MsgBox.Show(s, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.uGridDocTable.ActiveCell.Value = null;
                    this.currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                    this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                }
                else if (this.uGridDocTable.ActiveCell.Value != null)
                {
                    if (!string.IsNullOrEmpty(this.uGridDocTable.ActiveCell.Value?.ToString()) &&
                        Convert.ToInt32(this.uGridDocTable.ActiveCell.Value) == 25)
                    {
                        if (!string.IsNullOrEmpty(this.uGridDocTable.ActiveCell.Row.Cells["EXP"].Value?.ToString()) &&
                            Convert.ToInt32(this.uGridDocTable.ActiveCell.Row.Cells["EXP"].Value) != 1)
                        {
                            Tab1Row row = (this.uGridDocTable.ActiveCell.Row.ListObject as Tab1Row);
                            row.EXP = 1;
                            // currentCollName is reset to null here, unlike the failure paths,
                            // which store the column key.
                            this.currentCollName = null;
                            this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        }
                    }
                }
            }

            // From the Date07_2013 threshold on, a change to PAY_MNTH, PAY_YEAR, ZO or PAY_TP
            // rechecks the row's combination of these values. The cell cleared on failure is the
            // one being left, whichever of the four it is.
            if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date07_2013)
            {
                if (this.uGridDocTable.ActiveCell.Column.Key.Equals("PAY_MNTH") ||
                    this.uGridDocTable.ActiveCell.Column.Key.Equals("PAY_YEAR") ||
                    this.uGridDocTable.ActiveCell.Column.Key.Equals("ZO") ||
                    this.uGridDocTable.ActiveCell.Column.Key.Equals("PAY_TP"))
                {
                    {
                        int contrAge = 0;
                        string message = string.Empty;
                        // An empty or non-numeric ZO leaves contrAge at 0.
                        int.TryParse(
                            this.uGridDocTable.ActiveCell.Row.Cells["ZO"].Value?.ToString(),
                            out contrAge);
                        string contrType =
                            this.uGridDocTable.ActiveCell.Row.Cells["PAY_TP"].Value?.ToString();

                        DateTime dtPaymentDate;

                        // The payment date is day 01 of the row's month and year, parsed under the
                        // current culture. For example, month 3 and year 2014 give the string
                        // 01.3.2014. An unparsable date skips CheckZODate.
                        if (DateTime.TryParse(
                            string.Format(
                                "01.{0}.{1}",
                                this.uGridDocTable.ActiveCell.Row.Cells["PAY_MNTH"].Value?.ToString(),
                                this.uGridDocTable.ActiveCell.Row.Cells["PAY_YEAR"].Value?.ToString()),
                            out dtPaymentDate))
                        {
                            ZMonthPersValidate.CheckZODate(contrAge, dtPaymentDate, ref message);
                        }

                        // CheckZOWithPay runs only when the date check left no message, so at most
                        // one message box is shown.
                        if (string.IsNullOrEmpty(message))
                        {
                            ZMonthPersValidate.CheckZOWithPay(contrAge, contrType, ref message);
                        }

                        if (!string.IsNullOrEmpty(message))
                        {
                            ZvitClientInterface.MsgBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.uGridDocTable.ActiveCell.Value = null;
                            this.currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                            this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                        }
                    }
                }
            }

            // From the Date05_2015 threshold on, PAY_TP values 4 and 5 are rejected and the cell
            // is cleared. An empty value is not checked.
            if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date05_2015)
            {
                if (this.uGridDocTable.ActiveCell.Column.Key.Equals("PAY_TP"))
                {
                    {
                        string contrType =
                            this.uGridDocTable.ActiveCell.Row.Cells["PAY_TP"].Value?.ToString().Trim();

                        if (!string.IsNullOrEmpty(contrType))
                        {
                            if (Convert.ToInt32(contrType) == 4 ||
                                Convert.ToInt32(contrType) == 5)
                            {
                                MsgBox.Show("Значення поля \"Тип нарахувань\" відрізняється від 1, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15. Зазначте вірно тип нарахувань.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.uGridDocTable.ActiveCell.Value = null;
                                this.currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
                                this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
                            }
                        }
                    }
                }
            }
        }

		private void uGridDocTable_BeforeRowDeactivate(object sender, CancelEventArgs e)
		{
		}

		/// <summary>
		/// Handles values the grid cannot convert or store. Unless the grid forces an exit, its own
		/// error event is suppressed and the editor stays in the cell. Listed columns then show a
		/// range message, clear the cell and leave edit mode; any other column stays in edit mode
		/// with no message.
		/// </summary>
		private void uGridDocTable_CellDataError(object sender, CellDataErrorEventArgs e)
		{
			if (!e.ForceExit)
			{
				e.StayInEditMode = true;
				e.RaiseErrorEvent = false;

				switch (uGridDocTable.ActiveCell.Column.Key)
				{
					case "PAY_TP":
						// The PAY_TP message comes from the newest threshold the period date
						// reaches, checked newest first. For example, a date between the
						// Date09_2013 and Date05_2015 thresholds gets the 1-to-12 text.
						if (FDocData.FCardData.PERDATE >= ZvitInterface.ZMonthPersValidate.Date01_2021)
						{
							MsgBox.Show("Значення поля \"Тип нарахувань\" відрізняється від 1, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15. Зазначте вірно тип нарахувань.", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else if (FDocData.FCardData.PERDATE >= ZvitInterface.ZMonthPersValidate.Date08_2018)
						{
							MsgBox.Show("Значення поля \"Тип нарахувань\" відрізняється від 1, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13, 14. Зазначте вірно тип нарахувань.", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else if (FDocData.FCardData.PERDATE >= ZvitInterface.ZMonthPersValidate.Date05_2015)
						{
							MsgBox.Show("Значення поля \"Тип нарахувань\" відрізняється від 1, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13. Зазначте вірно тип нарахувань.", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date09_2013)
						{
							MsgBox.Show("Значення поля \"Тип нарахувань\" повинно бути від 1 до 12", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2013)
						{
							MsgBox.Show("Значення поля \"Тип нарахувань\" повинно бути від 1 до 10", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else if (FDocData.FCardData.PERDATE >= ContibutionFunc.DTContributionFrom09_11)
						{
							MsgBox.Show("Значення поля \"Тип нарахувань\" повинно бути від 1 до 9", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							MsgBox.Show("Значення поля \"Тип нарахувань\" повинно бути від 1 до 5", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

						this.uGridDocTable.ActiveCell.Value = null;
						this.currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
						this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
						break;
					case "PAY_MNTH":
						MsgBox.Show("Значення поля \"Місяць\" повинно бути числом від 1 до 12", MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.uGridDocTable.ActiveCell.Value = null;
						this.currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
						this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
						break;
					case "PAY_YEAR":
						MsgBox.Show("Значення поля \"Рік\" повинно бути числом від 2000 до 2050", MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.uGridDocTable.ActiveCell.Value = null;
						this.currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
						this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
						break;
					case "KD_NP":
						// From the Date01_2013 threshold on, KD_NP and KD_NZP accept negative
						// counts, so the stated range widens from 1..31 to -31..31.
						if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2013)
						{
							MsgBox.Show("Значення поля \"Кількість днів тимчасової непрацездатності\" повинно бути числом від -31 до 31", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							MsgBox.Show("Значення поля \"Кількість днів тимчасової непрацездатності\" повинно бути числом від 1 до 31", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

						this.uGridDocTable.ActiveCell.Value = null;
						this.currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
						this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
						break;
					case "KD_NZP":
						if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2013)
						{
							MsgBox.Show("Значення поля \"Кількість днів без збереження ЗП\" повинно бути числом від -31 до 31", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							MsgBox.Show("Значення поля \"Кількість днів без збереження ЗП\" повинно бути числом від 1 до 31", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

						this.uGridDocTable.ActiveCell.Value = null;
						this.currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
						this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
						break;
					case "KD_PTV":
						MsgBox.Show("Значення поля \"Кількість днів перебування у труд. відносинах\" повинно бути числом від -31 до 31", MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.uGridDocTable.ActiveCell.Value = null;
						this.currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
						this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
						break;
					case "KD_VP":
						MsgBox.Show("Значення поля \"Кількість днів у зв'язку з вагітністю та пологами\" повинно бути числом від 1 до 31", MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.uGridDocTable.ActiveCell.Value = null;
						this.currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
						this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
						break;
					case "OZN":
						MsgBox.Show("Значення поля \"Ознака\" повинно бути 0, 1 або пусто", MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.uGridDocTable.ActiveCell.Value = null;
						this.currentCollName = this.uGridDocTable.ActiveCell.Column.Key;
						this.uGridDocTable.PerformAction(UltraGridAction.ExitEditMode);
						break;
				}
				return;
			}
			// On a forced exit the error event is still suppressed, but no message is shown and
			// the cell is not cleared.
			e.RaiseErrorEvent = false;
		}
	}
}
