/*
 * Handles edits in a document-entry grid and a department filter panel. After a cell edit, the
 * handlers rebuild a calculation item from the binding source's current row and decide whether the
 * change needs a recalculation. The results are written back through FillRow, and the person's
 * unit, calc paper and register are refreshed. Rest-type documents skip this and only store the
 * edited RSUM as a rest value. The ISCHANGE column carries state from the cell handler to the row
 * handler: 1 means an automatic sum, 2 a hand-entered sum, and 0 means nothing is left to
 * recalculate. The department tree filters the same binding source by DEPID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using PayData;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using PayInterface;
using ZvitInterface;
using Infragistics.Win.UltraWinToolbars;
using PayGUI.PayReestr;
using PayGUI.PayEnv;
using PayGUI.PayCalcPaper;
using FastReport;
using static PayData.Calculate;
using MELVILIA.Report;
using Environment = System.Environment;
// The departments' tree column's button style (the grid's namespace holds one of the same name).
using ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle;

namespace PayGUI.PayDoc
{
	public partial class PayDoc : UserControl, EvreTix.ITabUserControl2
	{
        /// <summary>
        /// Runs after each committed cell edit. Depending on the document type and column, it
        /// stores a rest, writes a tax amount, or rebuilds the item and recalculates now or defers
        /// to the row handler through ISCHANGE.
        /// </summary>
        private void ugDocEnter_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // The environment is fetched before the early returns because the tax branch and the
            // periodical check below both need it.
            IPayEnvr env = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            // Rows with a nonzero PAYMENT value are left untouched by every edit handler here.
            if (isPayment(e.Cell))
               return;
            if (_ScView.vo_num == 54)
                return;           
            // A new DT_BEGNEXT date refreshes RPERCENT for that date and the row's person. This
            // runs outside the try block, so an exception from it does not reach the message box
            // below.
            if (e.Cell.Column.Key == "DT_BEGNEXT" && e.Cell.Row.Cells.Exists("RPERCENT") && !IsCellNull(e.Cell) && getValueL(e.Cell.Row, "IDPERS") != 0)
            {
                LicSchet.LICSCHETRow rowls = Env.Instance().Unit.FindLicSchet(getValueL(e.Cell.Row, "IDPERS"));
                DateTime _Dt = (DateTime)e.Cell.Row.Cells["DT_BEGNEXT"].Value;
                double rpercent = GetPercent(rowls,_Dt);
                e.Cell.Row.Cells["RPERCENT"].Value = rpercent;
            }
            try
            {
                // Recalculation of the whole unit is on unless the IsNeedCalc branch has already
                // done a full CalcDoc itself.
                bool flCalc = true;
             
                // Rest-type documents keep one stored rest per CODE and have no calculation item.
                if (Env.Instance().Unit.IsRestNum(_ScView.vo_num))
                {
                    long id = getValueL(e.Cell.Row, "CODE");
                    if (e.Cell.Row.Cells.Exists("RSUM"))
                    {
                        double RSUM = 0;
                        // A null or DBNull sum counts as 0. The parse uses the current culture's
                        // number format.
                        if (e.Cell.Row.Cells["RSUM"].Value != null && e.Cell.Row.Cells["RSUM"].Value != DBNull.Value)
                            RSUM = double.Parse(e.Cell.Row.Cells["RSUM"].Value.ToString());
                        // The rest is written only when CODE is set and the value differs, so
                        // re-committing the same sum does not trigger a recalculation.
                        if (id != 0 && _docEdit.GetRest(id) != RSUM)
                        {
                            _docEdit.UpdRest(id, RSUM, true);
                            long idpers = getValueL(e.Cell.Row, "IDPERS");
                            if (idpers != 0)
                            {
                                PayData.LicSchet.LICSCHETRow lrow = Env.Instance().Unit.FindLicSchet(idpers);
                                if (lrow != null)
                                {
                                    // Recalculation comes first, so the calc paper and register
                                    // refresh with the new results.
                                    Env.Instance().EnvCalc.CalculateUnit(lrow, _ShowPeriod);
                                    Env.Instance().Unit.RefreshCP(_MainWindow, lrow, _ShowPeriod);
                                    Env.Instance().Unit.RefreshReestr(_MainWindow, lrow, _ShowPeriod);
                                }
                            }
                        }
                    }           
                }
                else
                {
                    // The item is built from the binding source's current DataRow, not from the
                    // grid cell. A Current that is not a DataRowView fails here and is reported by
                    // the catch.
                    DataRow row = (Env.Instance().Unit.BindSrcDoc.Current as DataRowView).Row;
                    PayInterface.Units.LicVoItem item = BuildItem(false, row, 0);
                   
                    // ValidForCalc both filters the column and adjusts the item, setting IsHandSum
                    // or completing Days and dates.
                    if (ValidForCalc(e.Cell, ref item))
                    {
                        IPayCalculate pCalculate = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate;
                        long idpers = getValueL(e.Cell.Row, "IDPERS");
                        LicSchet.LICSCHETRow lrow = Env.Instance().Unit.FindLicSchet(idpers);
                        if (lrow == null)
                            return;
                        // The original record code and vo code are kept because item.CodeRec is
                        // reset to 0 further down.
                        long lastrec = item.CodeRec;
                        long cdvo = item.Cdvo;
                        // Edits to the two tax split columns write the tax amount directly and
                        // skip the item recalculation path.
                        if (e.Cell.Column.Key == "RSUMPDFO_SS" || e.Cell.Column.Key == "RSUMVZB_SS")
                        {
                            // The method of the document's vo decides which record the tax is
                            // attached to.
                            int method = env.GetEnvr(Globals.CurrentFirm)._Vo.GetVoByNum(_ScView.vo_num).Method;
                            long id_tax = 0;
                            int code_tax = 0;
                            PayInterface.Envr.VoItem v = null;
                            if (e.Cell.Column.Key == "RSUMPDFO_SS")
                                v = _Vo.GetVoByNum(32);//подоходный
                            else
                                v = _Vo.GetVoByNum(486);//военный сбор
                            // Without the tax vo nothing can be written, so the handler stops
                            // before any change.
                            if (v == null)
                                return;
                            code_tax = v.Code;
                            // With method 9 the tax belongs to the item's own record. With method
                            // 8 it belongs to a record associated with the linked record. With any
                            // other method id_tax stays 0.
                            if (method == 9)
                            {
                                id_tax = item.CodeRec;
                            }
                            else if (method == 8)
                            {
                                long id_hb = pCalculate.GetAssociatedCD(lastrec);
                                // No linked record means there is nothing to attach the tax to.
                                if (id_hb == 0)
                                    return;
                                int cdvo_licFSS = 0;
                                // The link-type parameter chooses which vo code identifies the
                                // target record: 2 selects the code of vo 9, anything else the
                                // view's own cdvo.
                                if (_Vo.GetParamAsInt(_ScView.cdvo, (short)VoParam.P_INT_LICLINK_TYPE) == 2)
                                {
                                    v = _Vo.GetVoByNum(9);
                                    if (v != null)
                                        cdvo_licFSS = v.Code;
                                }
                                else
                                    cdvo_licFSS = _ScView.cdvo;
                                // Of the associated pairs (record id, vo code) for the period, the
                                // first one whose vo code matches supplies the tax record id.
                                List<KeyValuePair<long, long>> l = pCalculate.GetAssociated(Globals.CurrentFirm, id_hb, _ShowPeriod).Where(x => x.Value == cdvo_licFSS).ToList<KeyValuePair<long, long>>();
                                if (l.Count == 0)
                                    return;
                                id_tax = l[0].Key;
                            }
                            IPayVBApplication ipayvb = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
                            double Rsum = Convert.ToDouble(e.Cell.Row.Cells[e.Cell.Column.Key].Value);
                            // The tax row is updated if it exists and inserted otherwise, so
                            // repeated edits never create duplicates.
                            if (ipayvb.IsExistTax(id_tax, code_tax))
                            {
                                ipayvb.UpdateTax(id_tax, code_tax, Rsum, true);
                            }
                            else
                            {
                                ipayvb.InsertTax(id_tax, code_tax, Rsum, true);
                            }
                            // Fill mode 1 reloads CODE and the split columns so the row shows the
                            // stored tax. ISCHANGE 0 makes the row handler skip this row.
                            FillRow(row, item, 1);
                            SetChange(row, 0);
                            flCalc = true;
                        }
                        else
                        {
                            // A hand-entered sum is kept and marked 2. Otherwise the sum is
                            // cleared and marked 1 so the calculation produces it.
                            if (item.IsHandSum)
                            {
                                SetChange(row, 2);
                            }
                            else
                            {
                                item.Rsum = 0;
                                SetChange(row, 1);
                            }
                            // The explanation is calculated and the base fields written before the
                            // decision whether a full recalculation is needed.
                            CalcExplan(lrow, ref item);
                            FillRow(row, item, 0);
                            // For these vo codes the calculation is rebuilt here. The old record
                            // is deleted and CodeRec is set to 0 so CalcDoc creates a fresh
                            // record, and ISCHANGE is reset so the row handler does no second
                            // pass.
                            if (IsNeedCalc(item.Cdvo))
                            {
                                flCalc = false;
                                item.Result = 0;
                                if (!item.IsHandSum)
                                    item.Rsum = 0;
                                
                                // When the old record has an associated payment, that payment is
                                // deleted for the person. Otherwise the old record itself is
                                // deleted.
                                long id_payment = pCalculate.GetAssociatedCD(lastrec);
                                if (id_payment == 0)
                                    Env.Instance().Unit.DeleteVo(lastrec);
                                else
                                    Env.Instance().Unit.DeleteVo(idpers, id_payment);
                                item.CodeRec = 0;
                                int method = env.GetEnvr(Globals.CurrentFirm)._Vo.GetVoByNum(_ScView.vo_num).Method;
                                CalcDoc(lrow, ref item);
                                // The freshly calculated result becomes the start sum shown in
                                // RSUM1.
                                item.Startsum = item.Result;
                                // For these vo numbers, and for method 9, the split columns are
                                // reloaded (mode 1). For the rest only the new CODE is written
                                // (mode 3).
                                if (_ScView.vo_num == 8 || _ScView.vo_num == VONUM_LIC || _ScView.vo_num == VONUM_LICPREGN || _ScView.vo_num == VONUM_LICCHILD || _ScView.vo_num == 488 || method == 9)
                                    FillRow(row, item, 1);
                                else
                                    FillRow(row, item, 3);
                                SetChange(row, 0);
                            }
                        }
                        // This is reached after a tax write or after a deferred (non-IsNeedCalc)
                        // edit.
                        if (flCalc)
                        {
                            // Periodical vo codes reload the person's issue boards before the unit
                            // is recalculated.
                            if (Env.Instance().Unit.GetEnvr()._Vo.IsVoPeriodical((int)cdvo))
                            {
                                env.GetPersonBoards(new PayInterface.Units.LicSchetItem(lrow), _ShowPeriod, PayInterface.Envr.RB_TYPE.Issue);
                            }
                            Env.Instance().EnvCalc.CalculateUnit(lrow, _ShowPeriod);
                            Env.Instance().Unit.RefreshCP(_MainWindow, lrow, _ShowPeriod);
                            Env.Instance().Unit.RefreshReestr(_MainWindow, lrow, _ShowPeriod);
                            
                        }
                        // AcceptChanges marks the values written above as unchanged in the
                        // DataTable.
                        row.Table.AcceptChanges();
                    }
                    
            }
            }
            catch (Exception exc)
            {
                // Any failure in the steps above is shown to the user as a calculation-data error
                // instead of propagating out of the event.
                MsgBox.Show("Помилка формування даних для розрахунку:\n" + exc.Message,MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
           
        }

        /// <summary>
        /// Runs when the grid commits a row. It completes the calculation that the cell handler
        /// deferred by leaving ISCHANGE at 1 or 2.
        /// </summary>
        private void ugDocEnter_AfterRowUpdate(object sender, RowEventArgs e)
        {
            if (isPayment(e.Row))
                return;
            if (_ScView.vo_num == 54)
                return;  
          
            try
            {
                // The rest handling repeats the cell handler's, so a row commit also stores a
                // changed rest.
                if (Env.Instance().Unit.IsRestNum(_ScView.vo_num))
                {
                    long id = getValueL(e.Row, "CODE");
                    if (e.Row.Cells.Exists("RSUM"))
                    {
                        double RSUM = 0;
                        if (e.Row.Cells["RSUM"].Value != null && e.Row.Cells["RSUM"].Value != DBNull.Value)
                            RSUM = double.Parse(e.Row.Cells["RSUM"].Value.ToString());
                        if (id != 0 && _docEdit.GetRest(id) != RSUM)
                        {
                            _docEdit.UpdRest(id, RSUM, true);
                            long idpers = getValueL(e.Row, "IDPERS");
                            if (idpers != 0)
                            {
                                PayData.LicSchet.LICSCHETRow lrow = Env.Instance().Unit.FindLicSchet(idpers);
                                if (lrow != null)
                                {
                                    Env.Instance().EnvCalc.CalculateUnit(lrow, _ShowPeriod);
                                    Env.Instance().Unit.RefreshCP(_MainWindow, lrow, _ShowPeriod);
                                    Env.Instance().Unit.RefreshReestr(_MainWindow, lrow, _ShowPeriod);
                                }
                            }
                        }
                    }
                }
                else
                {
                    DataRow row = (Env.Instance().Unit.BindSrcDoc.Current as DataRowView).Row;
                    int ischange = 0;
                    if (row.Table.Columns.Contains("ISCHANGE"))
                    {
                        // A missing column or a DBNull counts as 0.
                        ischange = row["ISCHANGE"] == DBNull.Value ? 0 : int.Parse(row["ISCHANGE"].ToString());
                    }
                    // 0 means no deferred change: either nothing was edited, or the cell handler
                    // already recalculated and reset the flag.
                    if (ischange == 0)
                        return;
                    PayInterface.Units.LicVoItem item = BuildItem(false, row, 0);
                  
                    if (ValidForCalcRow(e.Row, ref item))
                    {
                        long idpers = getValueL(e.Row, "IDPERS");
                        LicSchet.LICSCHETRow lrow = Env.Instance().Unit.FindLicSchet(idpers);
                        if (lrow == null)
                            return;

                        // Flag 1 clears the sum and the hand flag so CalcDoc computes the amount.
                        // Flag 2 keeps the user's sum as hand-entered.
                        if (ischange == 1)
                        {
                            item.Rsum = 0;
                            item.IsHandSum = false;
                        }
                        else if (ischange == 2)
                        {
                            item.IsHandSum = true;
                        }
                        // ISCHANGE is reset right after the calculation so a later commit of the
                        // same row does not recalculate again.
                        CalcDoc(lrow, ref item);
                        SetChange(row, 0);
                        // CalcDoc may assign a new record code, which the row needs for later
                        // deletes and lookups.
                        if (row.Table.Columns.Contains("CODE"))
                            row["CODE"] = item.CodeRec;
                        // Only vo codes that keep split data reload their split columns here.
                        if (IsNeedCalc(item.Cdvo))
                        {
                            FillRow(row, item, 1);
                        }
                        row.Table.AcceptChanges();
                    }
                }
            }
            catch (Exception exc)
            {
                MsgBox.Show("Помилка формування даних для розрахунку:\n" + exc.Message,MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
           
        }

        /// <summary>
        /// Locks the NAME cell of rows that are bound to a person, so the name is shown as plain
        /// non-editable text.
        /// </summary>
        private void ugDocEnter_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // The special document type and rest documents keep NAME editable.
            if (_ScView.vo_num == 54)
                return;
           if ((Env.Instance()).Unit.IsRestNum(_ScView.vo_num))
              return;
			if (getValueL(e.Row, "IDPERS") != 0 && e.Row.Cells.Exists("NAME"))
			{
				e.Row.Cells["NAME"].Activation = Activation.NoEdit;
				e.Row.Cells["NAME"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
			}
		} 
      
        /// <summary>
        /// On a data row, opens either the stored PDF or the calc paper for the current row.
        /// </summary>
        private void ugDocEnter_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (_ScView.vo_num == 54)
                return;  
            // Rows without a list position (ListIndex -1) have no DataRow to open.
            if (e.Cell.Row.ListIndex >= 0)
            {
                if (_ScView.name == SENDPDF)
                {
                    // The PDF cell holds the raw file bytes, and an empty cell is ignored.
                    if (e.Cell.Row.Cells["PDF"].Value != DBNull.Value)
                        ShowPDF((byte[])e.Cell.Row.Cells["PDF"].Value);
                }
                else
                {
                    // The calc paper gets a copy of the document table in its own binding source,
                    // positioned on the same row, so moving within it does not move the grid.
                    BindingSource bs = new BindingSource();
                    DataTable dt = (DataTable)Env.Instance().Unit.BindSrcDoc.DataSource;
                    bs.DataSource = dt.Copy();
                    bs.Position = Env.Instance().Unit.BindSrcDoc.Position;
                    CalcPaperMng.Run(_MainWindow, bs, _ShowPeriod, CalcPaperMng.ToolsControlKey.CALCPAPER);
                }
            }
        }

        /// <summary>
        /// Before a date dropdown opens on an empty cell, the editor value is set to the shown
        /// period, so the calendar starts there instead of at today.
        /// </summary>
        private void ugDocEnter_BeforeCellListDropDown(object sender, CancelableCellEventArgs e)
        {
            if (e.Cell.Column.Key == "DT_BEG" || e.Cell.Column.Key == "DT_END" || e.Cell.Column.Key == "DT_UP")
            {
                // The masked editor shows an empty date as its placeholder text, so that text
                // counts as empty too.
                if (string.IsNullOrEmpty(e.Cell.Text) || e.Cell.Text == "__.__.____")
                    if (e.Cell.EditorResolved != null && e.Cell.EditorResolved.ElementBeingEdited != null && e.Cell.EditorResolved.ElementBeingEdited.Editor != null)
                        e.Cell.EditorResolved.ElementBeingEdited.Editor.Value = _ShowPeriod;
            }
        }

        #region ObsudaPanel
        /// <summary>
        /// Toggles the department panel. Showing it saves the current filter before loadDepart
        /// replaces it, and hiding it restores the saved filter.
        /// </summary>
        private void ViewDepart()
        {
            isDepart = !isDepart;
            pDepart.Visible = isDepart;
            if (isDepart)
            {
                _Filter = _ReestrEnv.Unit.BindSrcDoc.Filter;
                loadDepart();
            }
            else
                _ReestrEnv.Unit.BindSrcDoc.Filter = _Filter;
        }

        /// <summary>
        /// Rebuilds the department tree from scratch and re-selects the node that was active
        /// before, matched by key.
        /// </summary>
        private void loadDepart()
        {
            string key = string.Empty;
            if(utDepart.ActiveNode != null)
                key = utDepart.ActiveNode.Key;
            // Clearing the nodes drops the active node, so its key was saved above.
            utDepart.Nodes.Clear();
            utDepart.ColumnSettings.RootColumnSet.Columns.Clear();
            utDepart.ColumnSettings.RootColumnSet.Columns.Add("NUM");
            utDepart.ColumnSettings.RootColumnSet.Columns.Add("NAME");
            utDepart.ColumnSettings.RootColumnSet.Columns["NUM"].Text = "Код";
            utDepart.ColumnSettings.RootColumnSet.Columns["NAME"].Text = "Найменування";

            utDepart.ColumnSettings.RootColumnSet.Columns["NUM"].ButtonDisplayStyle = ButtonDisplayStyle.Always;
            utDepart.ColumnSettings.RootColumnSet.Columns["NUM"].CanShowExpansionIndicator = DefaultableBoolean.True;

            utDepart.ColumnSettings.RootColumnSet.Columns["NAME"].ButtonDisplayStyle = ButtonDisplayStyle.Always;
            utDepart.ColumnSettings.RootColumnSet.Columns["NAME"].CanShowExpansionIndicator = DefaultableBoolean.Default;

            // Loads the whole tree recursively from the roots. getChildNode re-activates the node
            // with the saved key if it still exists.
            getChildNode(null, key);

            // With no match, the first root becomes active. When a match was found, its filter is
            // applied explicitly.
            if (utDepart.ActiveNode == null)
            {
                if (utDepart.Nodes.Count > 0)
                    utDepart.ActiveNode = utDepart.Nodes[0];
            }
            else
            {
                setFilter(utDepart.ActiveNode.Key);
            }
        }
        /// <summary>
        /// Adds the children of node, or the root departments when node is null, and recurses into
        /// each one. This makes one LoadDepart query per node in depth-first order.
        /// </summary>
        private void getChildNode(UltraTreeNode node, string key)
        {
            long key_dep = 0, parent;
            string sn, name;
             UltraTreeNode n;
            ZvitData.DepartmentDS.HBDEPARTDataTable dt = null;
            if (node == null)
            {
                dt = _ReestrEdit.LoadDepart(null);
            }
            else
            {
                dt = _ReestrEdit.LoadDepart(Convert.ToInt64(node.Key));
            }
            foreach (ZvitData.DepartmentDS.HBDEPARTRow row in dt.Rows)
            {
                // DBNull values become 0 or an empty string, so a department without a CODE gets
                // key "0".
                key_dep = row[dt.CODEColumn.ColumnName] == DBNull.Value ? 0 : row.CODE;
                parent = row[dt.DEPCODEColumn.ColumnName] == DBNull.Value ? 0 : row.DEPCODE;
                sn = row[dt.NUMColumn.ColumnName] == DBNull.Value ? string.Empty : row.NUM;
                name = row[dt.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.NAME;
                if (node == null)
                {
                    // The node key is the department CODE as text. setFilter and the next
                    // LoadDepart call rely on that, the latter through Convert.ToInt64.
                    n = utDepart.Nodes.Add(key_dep.ToString(), name);
                }
                else
                {
                    n = node.Nodes.Add(key_dep.ToString(), name);
                }
                n.Cells["NUM"].Value = sn;
                n.Cells["NAME"].Value = name;
                // Tag keeps the parent department code (0 for none).
                n.Tag = parent;

                if (key_dep.ToString() == key)
                    utDepart.ActiveNode = n;

                getChildNode(n, key);
            }
        }

        /// <summary>
        /// Shows only document rows of one department. The key is a numeric code, so the expression
        /// becomes, for example, "DEPID = 15".
        /// </summary>
        private void setFilter(string key)
        {
            _ReestrEnv.Unit.BindSrcDoc.Filter = string.Empty;
            _ReestrEnv.Unit.BindSrcDoc.Filter = "DEPID = " + key;
        }

        /// <summary>
        /// Restores the saved panel width and visibility from the settings file. Either setting is
        /// ignored when absent.
        /// </summary>
        private void setPanelDep()
        {
            string res;
            if (_ReestrEnv.EnvIni.GetParam("PanelDepWith", out res))
            {
                // The width is applied only if it leaves more than 50 pixels of pPaper. With
                // pPaper 800 wide, a saved 700 is applied (750 > 700) and a saved 760 is not.
                if (pPaper.Width - 50 > int.Parse(res))
                    pDepart.Width = int.Parse(res);
            }
            if (_ReestrEnv.EnvIni.GetParam("PanelDepVisible", out res))
            {
                // The flag is stored inverted, so one ViewDepart toggle afterwards yields the
                // saved state.
                isDepart = !bool.Parse(res);
            }
        }

        /// <summary>
        /// Changing the department node filters the document only while the panel is shown.
        /// </summary>
        private void utDepart_AfterActivate(object sender, NodeEventArgs e)
        {
            if (isDepart)
                setFilter(e.TreeNode.Key);
        }
        #endregion
        /// <summary>
        /// Copies a scheme's values into a new document row. An unset date (MinValue) leaves the
        /// row's date as it is.
        /// </summary>
        private void FillRow(DataRow row, PayInterface.Envr.ScViewItem scheme, PayData.LicSchet.LICSCHETRow rowls)
        {
            if (row.Table.Columns.Contains("RSUM"))
                row["RSUM"] = scheme.rsum;
            if (row.Table.Columns.Contains("DT_BEG") && scheme.dt_beg != DateTime.MinValue)
                row["DT_BEG"] = scheme.dt_beg;
            if (row.Table.Columns.Contains("DT_END") && scheme.dt_end != DateTime.MinValue)
                row["DT_END"] = scheme.dt_end;
            // A zero percent is replaced with the person's percent for the shown period.
            if (row.Table.Columns.Contains("RPERCENT"))
                row["RPERCENT"] = scheme.rpercent == 0 ? GetPercent(rowls, _ShowPeriod) : scheme.rpercent;
            // An unset DT_UP defaults to the shown period.
            if (row.Table.Columns.Contains("DT_UP"))
                row["DT_UP"] = scheme.dt_rp == DateTime.MinValue ? _ShowPeriod : scheme.dt_rp;
        }
        /// <summary>
        /// Writes a calculated item back into the row. fill_div 0 writes the base fields, 1 writes
        /// CODE plus split columns, 2 does both, and 3 writes only CODE. PRIVILAGE is written in
        /// every mode.
        /// </summary>
        private void FillRow(DataRow row, PayInterface.Units.LicVoItem lvi, int fill_div)
        {
            if (fill_div == 0 || fill_div == 2)
            {
                if (row.Table.Columns.Contains("CODE"))
                    row["CODE"] = lvi.CodeRec;
                if (row.Table.Columns.Contains("RSUM"))
                    row["RSUM"] = lvi.Rsum;
                if (row.Table.Columns.Contains("RSUM1"))
                    row["RSUM1"] = lvi.Startsum;
                if (row.Table.Columns.Contains("RPERCENT"))
                    row["RPERCENT"] = lvi.Percent;
                if (row.Table.Columns.Contains("DT_BEG"))
                    row["DT_BEG"] = lvi.Dt_beg;
                if (row.Table.Columns.Contains("DT_END"))
                    row["DT_END"] = lvi.Dt_end;
                if (row.Table.Columns.Contains("DAYS"))
                    row["DAYS"] = lvi.Days;
                if (row.Table.Columns.Contains("HOURS"))
                    row["HOURS"] = lvi.Hours;
            }
            // In mode 2, RSUM from the base fields is overwritten by the split total whenever
            // split rows exist.
            if (fill_div == 1 || fill_div == 2)
            {
                if (row.Table.Columns.Contains("CODE"))
                    row["CODE"] = lvi.CodeRec;
                if (IsNeedCalc(lvi.Cdvo))
                {
                    // Each split row overwrites the same columns, so with several rows the last
                    // one wins. No rows leaves the split columns unchanged.
                    foreach (LICDIVRow div in getLicDiv(lvi.CodeRec).Rows)
                    {
                        if (row.Table.Columns.Contains("DAYS_PP"))
                            row["DAYS_PP"] = div.DAYS_PP;
                        if (row.Table.Columns.Contains("HOURS_PP"))
                            row["HOURS_PP"] = div.HOURS_PP;
                        if (row.Table.Columns.Contains("RSUM_PP"))
                            row["RSUM_PP"] = div.RSUM_PP;
                        if (row.Table.Columns.Contains("DAYS_SS"))
                            row["DAYS_SS"] = div.DAYS_SS;
                        if (row.Table.Columns.Contains("HOURS_SS"))
                            row["HOURS_SS"] = div.HOURS_SS;
                        if (row.Table.Columns.Contains("RSUM_SS"))
                            row["RSUM_SS"] = div.RSUM_SS;
                        if (row.Table.Columns.Contains("RSUMEV_SS"))
                            row["RSUMEV_SS"] = div.RSUMEV_SS;
                        if (row.Table.Columns.Contains("RSUMPDFO_SS"))
                            row["RSUMPDFO_SS"] = div.RSUMPDFO_SS;
                        if (row.Table.Columns.Contains("RSUMVZB_SS"))
                            row["RSUMVZB_SS"] = div.RSUMVZB_SS;
                        if (row.Table.Columns.Contains("RSUMPAY_SS"))
                            row["RSUMPAY_SS"] = div.RSUMPAY_SS;
                        if (row.Table.Columns.Contains("RSUM1"))
                            row["RSUM1"] = lvi.Startsum;
                        // RSUM becomes the sum of both split parts: RSUM_PP 1200 and RSUM_SS 300
                        // give 1500.
                        if (row.Table.Columns.Contains("RSUM"))
                            row["RSUM"] = div.RSUM_PP + div.RSUM_SS;
                    }
                }
            }
            if (fill_div == 3 && row.Table.Columns.Contains("CODE"))
            {
                row["CODE"] = lvi.CodeRec;
            }
            if (row.Table.Columns.Contains("PRIVILAGE"))
                row["PRIVILAGE"] = lvi.Privilage;
        }

        /// <summary>
        /// Sets the deferred-calculation flag. The call does nothing when the table has no ISCHANGE
        /// column.
        /// </summary>
        private void SetChange(DataRow row, int ischange)
        {
            if (row.Table.Columns.Contains("ISCHANGE"))
                row["ISCHANGE"] = ischange;
        }

        /// <summary>
        /// Reads the flag, with a missing column or DBNull counting as 0. int.Parse throws on
        /// non-integer text.
        /// </summary>
        private int GetChange(DataRow row) {
            int ret = 0;
            if (row.Table.Columns.Contains("ISCHANGE")) {
                if (row["ISCHANGE"] != DBNull.Value)
                ret = int.Parse(row["ISCHANGE"].ToString());
            }
            return ret;
        }


        /// <summary>
        /// True when the row has a nonzero PAYMENT. A missing or null PAYMENT counts as no payment.
        /// </summary>
        private bool isPayment(UltraGridCell cell)
        {
            return cell.Row.Cells.Exists("PAYMENT") && !IsCellNull(cell.Row.Cells["PAYMENT"]) && double.Parse(cell.Row.Cells["PAYMENT"].Value.ToString()) != 0;
        }

        private bool isPayment(UltraGridRow row)
        {
            return row.Cells.Exists("PAYMENT") && !IsCellNull(row.Cells["PAYMENT"]) && double.Parse(row.Cells["PAYMENT"].Value.ToString()) != 0;
        }

        /// <summary>
        /// Returns the column as a long, or 0 for a null row, a missing column, a null value or
        /// unparsable text. For example, "12.0" fails long.Parse and yields 0.
        /// </summary>
        private long getValueL(UltraGridRow row, string col)
        {
            long res = 0;
            if (row == null)
                return res;
            if (row.Cells.Exists(col))
            {
                UltraGridCell cell = row.Cells[col];
                if (cell.Value != null && cell.Value != DBNull.Value)
                {
                    try
                    {
                        res = long.Parse(row.Cells[col].Value.ToString());
                    }
                    catch { }
                }
            }
            return res;
        }
        /// <summary>
        /// Returns false for a missing or null column. Otherwise bool.Parse accepts only "True" or
        /// "False" in any case and throws on anything else.
        /// </summary>
        private bool getValueB(UltraGridRow row, string col)
        {
            bool res = false;
            if (row.Cells.Exists(col) &&
                row.Cells[col].Value != null && row.Cells[col].Value != DBNull.Value)
                res = bool.Parse(row.Cells[col].Value.ToString());
            return res;
        }

        /// <summary>
        /// DateTime.MinValue stands for "no date", the same sentinel FillRow and ValidForCalc test
        /// for.
        /// </summary>
        private DateTime getValueDt(UltraGridRow row, string col)
        {
            DateTime res = DateTime.MinValue;
            if (row.Cells.Exists(col) &&
                row.Cells[col].Value != null && row.Cells[col].Value != DBNull.Value)
                res = DateTime.Parse(row.Cells[col].Value.ToString());
            return res;
        }
        /// <summary>
        /// Decides whether an edit in this column needs a recalculation and completes the item from
        /// it. Columns not listed return false.
        /// </summary>
        private bool ValidForCalc(UltraGridCell cell, ref PayInterface.Units.LicVoItem lvi)
        {
            bool ret = false;
            PayInterface.Envr.VoList vo = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm)._Vo;
            switch (cell.Column.Key)
            {
                case "RSUM":
                    // An edited RSUM is treated as a hand-entered sum, while an edited RSUM1 hands
                    // the sum back to the calculation.
                    lvi.IsHandSum = true;
                    ret = true;
                    break;
                case "RSUM1":
                    lvi.IsHandSum = false;
                    ret = true;
                    break;
                case "RPERCENT":
                    ret = true;
                    break;
                case "DT_BEG":
                case "DT_BEGNEXT":
                    // For periodical vo codes, the date range and Days are kept consistent. For
                    // other vo codes a date edit does not trigger a calculation.
                    if (vo.IsVoPeriodical(_ScView.cdvo))
                        if (lvi.Dt_beg != DateTime.MinValue)
                        {
                            ret = true;
                            // With both dates valid, Days is recomputed inclusively: the 1st to
                            // the 10th gives 10. Otherwise a known Days extends the end, and with
                            // neither the edit is rejected.
                            if (lvi.Dt_end != DateTime.MinValue && lvi.Dt_end >= lvi.Dt_beg)
                                lvi.Days = (short)((lvi.Dt_end - lvi.Dt_beg).Days + 1);
                            else if (lvi.Days != 0)
                                lvi.Dt_end = lvi.Dt_beg.AddDays(lvi.Days - 1);
                            else
                                ret = false;
                        }
                    break;
                case "DT_END":
                case "DT_ENDNEXT":
                    if (vo.IsVoPeriodical(_ScView.cdvo))
                        if (lvi.Dt_end != DateTime.MinValue)
                        {
                            ret = true;
                            // This mirrors the begin case. An end on the 10th with Days 5 and no
                            // valid begin sets the begin to the 6th.
                            if (lvi.Dt_beg != DateTime.MinValue && lvi.Dt_beg <= lvi.Dt_end)
                                lvi.Days = (short)((lvi.Dt_end - lvi.Dt_beg).Days + 1);
                            else if (lvi.Days != 0)
                                lvi.Dt_beg = lvi.Dt_end.AddDays(-1 * (lvi.Days - 1));
                            else
                                ret = false;
                        }
                    break;
                case "DT_UP":
                    ret = true;
                    break;
                // A Days edit on a periodical vo needs Days and at least one date. The end follows
                // from the begin, or the begin from the end. Non-periodical vo codes accept any
                // Days.
                case "DAYS":
                    if (vo.IsVoPeriodical(_ScView.cdvo))
                    {
                        if (lvi.Days == 0)
                            return false;
                        if (lvi.Dt_beg == DateTime.MinValue)
                        {
                            if (lvi.Dt_end == DateTime.MinValue)
                                return false;
                            lvi.Dt_beg = lvi.Dt_end.AddDays(-1 * (lvi.Days - 1));
                        }
                        else
                            lvi.Dt_end = lvi.Dt_beg.AddDays(lvi.Days - 1);
                    }
                    ret = true;
                    break;
                case "HOURS":
                    ret = true;
                    break;
                case "NUMMEDCERTIF":
                    ret = true;                    
                    break;
                case "PRIVILAGE":
                    ret = true;                    
                    break;
                // Tax split edits are accepted here and handled by the tax branch of the cell
                // handler.
                case "RSUMVZB_SS":
                case "RSUMPDFO_SS":
                    ret = true;
                    break;
            }
           return ret;
        }
    }
}
