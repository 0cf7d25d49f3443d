/*
 * Implements the document-form operations for a grid-based document editor. It covers looking up a
 * tax-office code from two pairs of report fields, showing grid data-entry errors, and
 * bulk-editing selected table rows through a dialog. The two DPA code editors share SelectDPACD,
 * and each passes the code and name columns it fills. ChangeDataDoc reads the document's card data
 * and flags, then writes the dialog's choices straight into the DataRows behind the selected grid
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace EvreTix.Doc
{
    public partial class UCEForm1DFDocEdit : UserControl, IDocEFormOperation
    {
        #region IDocEFormOperation

        private void cbDPACd_KeyDown(object sender, KeyEventArgs e)
        {
            // F3 opens the same lookup as the editor button, so the keyboard and the mouse lead to
            // one result.
            if (e.KeyCode == Keys.F3)
            {
                SelectDPACD("REP_DPACD", "REP_DPANM");
                return;
            }
        }

        private void cbDPACd_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            SelectDPACD("REP_DPACD", "REP_DPANM");
        }

        private void cbOrigDPACd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                SelectDPACD("REP_ORIGDPACD", "REP_ORIGDPANM");
                return;
            }
        }

        private void cbOrigDPACd_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            SelectDPACD("REP_ORIGDPACD", "REP_ORIGDPANM");
        }

        public void CopyTableRows()
        {
        }

        /// <summary>
        /// Returns the control itself, so the interface caller can host this editor directly.
        /// </summary>
        public UserControl GetUserControl()
        {
            return this;
        }

        private void UCEForm1DFDocEdit_Load(object sender, EventArgs e)
        {
            // Brings the grid's filter state in line once the control is loaded.
            _CtrlGrid.ActualizeFilterState();
        }
        private void uGridDocTable_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            string msText = "Неправильний формат даних.";
            // The active cell's column type picks the message, so date columns get a date-specific
            // text. This assumes a cell is active when the error fires.
            if (uGridDocTable.ActiveCell.Column.DataType == typeof(System.DateTime))
            {
                msText = "Неправильний формат дати.";
            }
            MsgBox.Show(msText, Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Stops the grid's own error handling and puts the cell back to its previous value
            // after the message.
            e.RaiseErrorEvent = false;
            e.RestoreOriginalValue = true;
        }

        public void ChangeDataDoc()
        {
            // Registration-number handling is on unless either flag is set. When it is on, the
            // TAB1_OZNAKA branch below is skipped.
            bool isDecRegNum = !(CurDocFlags.HasFlag(DocFlags.DOCF_95_NUMORIGNV) || CurDocFlags.HasFlag(DocFlags.DOCF_REG013));
            Change1DFInfo Ch;
            if (Form1DFChangeA31A5.CallForm1DFChangeA31A5(FDocData.FCardData.PERDATE, FDocData.FCardData.CHARCODE, out Ch, isDecRegNum))
            {
                if (Ch != null)
                {
                    // Selected grid rows are resolved to their underlying DataRow. Any entry that
                    // is not a bound DataRowView row is skipped.
                    object[] sRows = GridController.GetSelectedRows(uGridDocTable, false);
                    if (sRows != null)
                    {
                        foreach (object sRow in sRows)
                        {
                            UltraGridRow gridRow = sRow as UltraGridRow;
                            DataRowView rowView = gridRow != null ? gridRow.ListObject as DataRowView : null;
                            DataRow row = rowView != null ? rowView.Row : null;
                            if (row != null)
                            {
                              if(Ch.ODVal.HasValue)
                              {
                                row["TAB1_A5"] = Ch.ODVal.Value;
                                row["TAB1_A51"] = Ch.ODVal.Value.ToString();
                                // Every code except 1 and 101 resets TAB1_A8 to 0 and TAB1_A81 to
                                // "-". For example, ODVal 127 writes 127 and "127" into A5/A51 and
                                // also clears A8, while 101 leaves A8 as it is.
                                if (Ch.ODVal.Value != 101)
                                    if (Ch.ODVal.Value != 1)
                                    { 
                                    row["TAB1_A8"] = 0;
                                    row["TAB1_A81"] = "-";
                                    }
                              }
                              if (Ch.Sum.HasValue)
                              {
                                  row["TAB1_A31"] = Ch.Sum.Value;
                              }
                              else if (Ch.bSum)
                              {
                                  // A sum ticked but left empty is written as DBNull, so it
                                  // clears the amount on every selected row.
                                  row["TAB1_A31"] = DBNull.Value;
                              }
                              if (!isDecRegNum)
                              {
                                    if (Ch.OVal.HasValue)
                                  {
                                      // -1 from the dialog means clear, so it writes DBNull rather
                                      // than the number.
                                      if(Ch.OVal.Value == -1)
                                            row["TAB1_OZNAKA"] = DBNull.Value;
                                        else
                                          row["TAB1_OZNAKA"] = Ch.OVal.Value;
                                  }
                              }
                            }
                        }
                    }
                }
            }
        }

        private void utxtDPAEDR_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
                        
            // Only the "btnShow" button does a lookup in hbtaxinsp by the typed text. Any other
            // button clears the field.
            if (e.Button.Key == "btnShow")
            {
                Dictionary<string, object> gDPA = FormZvitSpr.GetRecord("hbtaxinsp", "C_STI", utxtDPAEDR.Text);
                if (gDPA != null)
                    if (gDPA.Count > 0)
                    {
                        // The found C_STI is left-padded with zeros to 8 characters, so "123"
                        // becomes "00000123". When no record is found, the text stays unchanged.
                        utxtDPAEDR.Text = gDPA["C_STI"].ToString().PadLeft(8, '0');
                        return;
                    }
            }
            else
                utxtDPAEDR.Text = string.Empty;
            
        }
#endregion

        #region Пользовательские методы
        public void SaveSortTable()
        {
        }

        public void SortTableRows()
        {
        }

        public void SetControls(Action<Control.ControlCollection> setControls)
        {
           
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only when disposing from managed code, then
            // defers to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
