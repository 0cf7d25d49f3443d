/*
 * The partial UCOrg control runs the toolbar and editor-button actions of an organisation card
 * bound to orgOneDS, fdmuOneDS and their BindingSources. SaveAll commits pending edits and may
 * send EDK history first. It then writes the organisation, and the FDMU data when its list item is
 * visible, through an IOrg service, reloads child tables from a reset cache and refreshes the
 * global current-firm values. The add, edit and delete handlers switch on the selected tab index
 * of utcOrg, create rows through BindingSource.AddNew and open modal edit forms. The editor-button
 * handlers pick reference-book records with FormZvitSpr.GetRecord and copy their code and name
 * into the current org row and text boxes, or clear them.
 */
namespace EvreTix.Org
{
    using DevExpress.XtraEditors;
    using MELVILIA.Config;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinListView;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using ZvitClientInterface;
    using ZvitClientInterface.Client;
    using ZvitData;
    using ZvitInterface;
    using ZvitInterface.Adm;
    using static ZvitInterface.ObjHelper;

    public partial class UCOrg : UserControl, ITabUserControl2, ITabUserControl6
    {
        #region Menu

        /// <summary>
        /// Returns false at the first gate that fails, which can be access, required text, a
        /// declined or failed history send, or a missing IOrg service, and in each case this
        /// happens before UpdateOrg writes anything. It returns true only after the whole sequence
        /// has run.
        /// </summary>
        private bool SaveAll()
        {
            // Operator access to the subsystem is checked first, so without rights no EndEdit, no
            // history send and no write takes place.
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.KAZAgent, SettingsType.Operator, true))
            {
                return false;
            }
            if (!CheckReqTxt())
            {
                return false;
            }
            // EndEdit pushes pending control values into the bound rows, so the change detection
            // and UpdateOrg below see them.
            this.orgBindingSource.EndEdit();
            // The NPF binding source is committed only while list item "13" is visible.
            if (ulvLeft.Items["13"].Visible)
            {
                this.npfBindingSource.EndEdit();
            }
            this.orgHistoryBindingSource.EndEdit();
            // _currEdrpou and _currFiliya hold the values from the last successful save, set near
            // the end of this method. For example, a stored EDRPOU "12345678" with the text box
            // now showing "87654321" makes this true, and so does a branch code change alone.
            var edrpouChanged = _currEdrpou != this.utxtEdprou.Text || _currFiliya != this.utxtFIliyaCode.Text;
            if (edrpouChanged)
            {
                // After a code or branch change, local history edits are discarded instead of
                // sent, and SyncWithEDK runs once the save has finished.
                this.orgOneDS.ORGHISTORY.RejectChanges();
            }
            else if (this.orgOneDS.ORGHISTORY.GetChanges() != null)
            {
                // Cancelling this confirmation ends the save with the org edits committed to the
                // rows but not written, so they stay pending in the card.
                if (ZvitClientInterface.MsgBox.Show("Ви внесли зміни в «Історію в ЄДК». Вони будуть відправлені в Єдиний довідник контрагентів.", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
                {
                    return false;
                }

                // Якщо дані не відправлені - вийти.
                if (this.SendOrgHistory() != ZvitShared.Helpers.SendOrgCardRes.OK)
                {
                    return false;
                }
            }

            // With the department checkbox off, the higher-org name, the department and
            // USE_MAIN_NAME are cleared, so values left over from earlier editing are not saved.
            if (!this.ucheDept.Checked && this.orgOneDS != null && this.orgOneDS.ORG.Count > 0)
            {
                this.orgOneDS.ORG[0].HIGHERORGNAME = string.Empty;
                this.orgOneDS.ORG[0].DEPT = string.Empty;
                this.orgOneDS.ORG[0].USE_MAIN_NAME = 0;
            }

            if (this.orgOneDS != null && this.orgOneDS.ORG.Count > 0)
            {
                // The full names are the last, first and patronymic parts joined by single spaces
                // and then trimmed. "Ivanenko", "" and "" give "Ivanenko", while an empty middle
                // part leaves a double space inside, as in "Ivanenko  Petrovych".
                this.orgOneDS.ORG[0].LEADFIO = (this.utxtLastnameBoss.Text + " " + this.utxtNameBoss.Text + " " + this.utxtPatronymBoss.Text).Trim();
                this.orgOneDS.ORG[0].CHIEFACCFIO = (this.utxtLastnameBuh.Text + " " + this.utxtNameBuh.Text + " " + this.utxtPatronymBuh.Text).Trim();
            }
            var orgObj = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
            if (orgObj == null)
            {
                return false;
            }

            // UpdateOrg receives the whole orgOneDS with its pending changes. Those changes are
            // accepted only further down, after the child tables have been rebuilt.
            orgObj.UpdateOrg(this.orgOneDS);

            ZvitClientInterface.Client.Globals.CurrentEvent(LogEnum.SaveData, "Збереження даних у картці підприємства");
            // The five child tables are emptied and then refilled from a lookup done after the
            // cache reset, so they show what the store returns after the update. The lookup uses
            // Globals.CurrentFirm, not the CODE of the edited row.
            this.orgOneDS.HBLICCON.Clear();
            this.orgOneDS.HBLICENSE.Clear();
            this.orgOneDS.ORGADRTEL.Clear();
            this.orgOneDS.ORGADR.Clear();
            this.orgOneDS.ORGBNK.Clear();
            GetOrg.ResetOrgCache(ZvitClientInterface.Client.Globals.CurrentFirm);
            var emptyOrg = GetOrg.GetOrgByCode(ZvitClientInterface.Client.Globals.CurrentFirm);

            // Merging into the tables just cleared copies the reloaded rows into the data set that
            // the grids are bound to.
            this.orgOneDS.HBLICCON.Merge(emptyOrg.HBLICCON);
            this.orgOneDS.HBLICENSE.Merge(emptyOrg.HBLICENSE);
            this.orgOneDS.ORGADRTEL.Merge(emptyOrg.ORGADRTEL);
            this.orgOneDS.ORGADR.Merge(emptyOrg.ORGADR);
            this.orgOneDS.ORGBNK.Merge(emptyOrg.ORGBNK);

            // збереження даних у довіднику ФДМУ
            if (this.ulvLeft.Items["9"].Visible)
            {
                ((DataRowView)this.fdmuBindingSource.Current)["ZKPO"] = this.utxtEdprou.Text;
                // The ZKPO of the current FDMU row has just been overwritten from the EDRPOU text
                // box. Every FDMU sub-source is committed so that its rows reach UpdateFDMU, and
                // the AcceptChanges that follows marks them as unchanged.
                this.fdmuBindingSource.EndEdit();
                this.fdmuUSTATUTbS.EndEdit();
                this.fdmuUGUPRbS.EndEdit();
                this.fdmuUVIPISbs.EndEdit();
                this.fdmuUZASTbS.EndEdit();
                this.fdmuUHOLDbS.EndEdit();
                this.fdmuUPUPRbS.EndEdit();
                this.fdmuUEMISbS.EndEdit();
                this.fdmuUCHREDbS.EndEdit();
                this.fdmuHDOCHbS.EndEdit();
                orgObj.UpdateFDMU(this.fdmuOneDS);
                this.fdmuOneDS.AcceptChanges();
            }

            if (this.orgOneDS == null)
            {
                return false;
            }
            // From here on, CancelAll's RejectChanges can only roll back to this saved state. The
            // two fields set next become the baseline for the edrpouChanged test on the next save.
            this.orgOneDS.AcceptChanges();
            _currEdrpou = this.utxtEdprou.Text;
            _currFiliya = this.utxtFIliyaCode.Text;

            if (this.orgOneDS.ORG.Rows.Count > 0)
            {
                if (!(this.orgOneDS.ORG.Rows[0] is OrgDS.ORGRow org))
                {
                    return false;
                }

                // The global EDRPOU, name and department are refreshed only when the saved row is
                // the current firm. The name falls back to NAME when SHORTNAME is null or empty.
                if (ZvitClientInterface.Client.Globals.CurrentFirm == org.CODE)
                {
                    ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU = org.EDRPOU;
                    ZvitClientInterface.Client.Globals.CurrentFirmName = org.IsSHORTNAMENull() || string.IsNullOrEmpty(org.SHORTNAME) ? org.NAME : org.SHORTNAME;
                    ZvitClientInterface.Client.Globals.CurrentFirmDept = org.IsDEPTNull() ? string.Empty : org.DEPT;
                }

                // A null ORGMAIN is stored in Globals.MainOrg as -1.
                if (this.orgOneDS.ORG[0].IsORGMAINNull())
                {
                    ZvitClientInterface.Client.Globals.MainOrg = -1;
                }
                else
                {
                    ZvitClientInterface.Client.Globals.MainOrg = this.orgOneDS.ORG[0].ORGMAIN;
                }

                // The image parameters are saved in a separate call. Any exception there is only
                // logged, so the rest of the save still runs and the method can still return true.
                try
                {
                    Dictionary<string, object> pars = new Dictionary<string, object>();

                    // A binarized image is sent when it has a value, or when its source image is
                    // null, in which case its value is sent as well. For example, a null
                    // IMGBUHSIGNBZ with IMGBUHSIGN present adds no key, so that parameter is not
                    // sent at all.
                    if (!this.orgOneDS.ORG[0].IsNull("IMGBUHSIGNBZ") || this.orgOneDS.ORG[0].IsNull("IMGBUHSIGN"))
                    {
                        pars.Add("IMGBUHSIGNBZ", this.orgOneDS.ORG[0]["IMGBUHSIGNBZ"]);
                    }

                    if (!this.orgOneDS.ORG[0].IsNull("IMGDIRSIGNBZ") || this.orgOneDS.ORG[0].IsNull("IMGDIRSIGN"))
                    {
                        pars.Add("IMGDIRSIGNBZ", this.orgOneDS.ORG[0]["IMGDIRSIGNBZ"]);
                    }

                    if (!this.orgOneDS.ORG[0].IsNull("IMGPREDSTAMPBZ") || this.orgOneDS.ORG[0].IsNull("IMGPREDSTAMP"))
                    {
                        pars.Add("IMGPREDSTAMPBZ", this.orgOneDS.ORG[0]["IMGPREDSTAMPBZ"]);
                    }

                    // The logo is sent only when it is not null and has no source-image condition.
                    if (!this.orgOneDS.ORG[0].IsNull("IMGCOMPLOGO"))
                    {
                        pars.Add("IMGCOMPLOGO", this.orgOneDS.ORG[0]["IMGCOMPLOGO"]);
                    }

                    // UpdateOrgParams is not called when none of the four keys was added.
                    if (pars.Count > 0)
                    {
                        orgObj.UpdateOrgParams(pars, org.CODE);
                    }

                }
                catch
                {
                    Logger.LogError("UCOrg.SaveAll", "Binarized images saving failed");
                }
            }

            // After an EDRPOU or branch change, the card syncs with EDK and then reloads the
            // current firm, which refreshes what it shows.
            if (edrpouChanged)
            {
                this.SyncWithEDK();
                this.RefreshOrg(ZvitClientInterface.Client.Globals.CurrentFirm);
            }

            // The system-values binding source is committed before _RtfSysVal is saved, so the
            // last edit in its controls is included.
            this.rdSYSVALbs.EndEdit();
            // In TELDANEXArm mode the system values are not written, but they are still accepted so the
            // card no longer shows them as changed.
            if (!ZvitClientInterface.Client.Globals.TELDANEXArm)
            {
                GetRTFs.SaveSysVals(this._RtfSysVal);
            }

            this._RtfSysVal.AcceptChanges();
            // The row-created flag is cleared together with the acceptance of the system values.
            this._RtfSysValRowCreated = false;
            
            // Once everything is stored, the main window refreshes its licence and view state, the
            // EDK update button is disabled and the send-info form is shown.
            this._mainWindow.UpdateLicAndView(false);

            this.ubUpdateEDKData.Enabled = false;
            ZvitClientInterface.Client.Globals.MainWindow.ShowFormInfoSendOrg();
            return true;
        }

        private void TsBtnSaveAllClick(object sender, EventArgs e)
        {
            // The success flag from SaveAll is not used here.
            this.SaveAll();
        }

        /// <summary>
        /// Pending binding edits are cancelled, and orgOneDS and fdmuOneDS are rolled back to their
        /// last AcceptChanges. The NPF source only gets CancelEdit, with no RejectChanges on its
        /// data.
        /// </summary>
        private void CancelAll()
        {
            this.orgBindingSource.CancelEdit();
            this.orgOneDS.RejectChanges();
            this.fdmuBindingSource.CancelEdit();
            this.fdmuOneDS.RejectChanges();
            npfBindingSource.CancelEdit();
        }

        private void TsbtnEditClick(object sender, EventArgs e)
        {
            // Only tabs 2, 3, 5 and 16 have an edit action. Tabs 4, 6 and 7, like any index not
            // listed, do nothing, and unlike add and delete this switch does not call UpdateMenu
            // afterwards.
            switch (this.utcOrg.SelectedTab.Index)
            {
                case 2:
                    this.TsbtnEditAdrClick(sender, e);
                    break;
                case 3:
                    this.TsbtnEditRrClick(sender, e);
                    break;
                case 5:
                    this.EditRow();
                    break;
                case 16:
                    this.TsBtnEditHistory();
                    break;
                case 4:
                    break;
                case 6:
                    break;
                case 7:
                    break;
            }
        }

        private void TsBtnEditHistory()
        {
            if (this.orgHistoryBindingSource.Current != null)
            {
                var drv = this.orgHistoryBindingSource.Current as DataRowView;
                // Editing is allowed only when the current record's STATUS is null or
                // ChangesNotSent and exactly one row in ORGHISTORY has such a status. With two
                // unsent rows, both open read-only. The filter string embeds the integer value of
                // the enum.
                var allowChange = (drv["STATUS"] == DBNull.Value || Convert.ToInt16(drv["STATUS"]) == (int)ZvitShared.Helpers.OrgHistRecStatus.ChangesNotSent)
                    && this.orgOneDS.ORGHISTORY.Select($"STATUS = {(int)ZvitShared.Helpers.OrgHistRecStatus.ChangesNotSent} OR STATUS IS NULL").Length == 1;

                FormOrgHistoryRecEdit.Edit(this.orgOneDS, drv, allowChange);
                // _EDKDataChanged is recomputed from GetChanges after the dialog closes, whatever
                // the dialog returned, and the send button state is then updated from it.
                _EDKDataChanged = this.orgOneDS.ORGHISTORY.GetChanges() != null;
                this.CheckSendEDKHistoryEnabled();
            }
        }

        private void EditRow()
        {
            if (this.fndbindingSource.Current != null)
            {
                var curRow = this.fndbindingSource.Current as DataRowView;
                if (curRow == null)
                {
                    return;
                }

                // The form gets the founder row, its CODE, the ORGADRFND table and orgOneDS. The
                // cast requires the founders source's DataSource to be a DataSet.
                FormOrgFoundersEdit.Edit(curRow, Convert.ToInt64(curRow.Row["CODE"]), ((DataSet)this.fndbindingSource.DataSource).Tables["ORGADRFND"], this.orgOneDS);
                this.ugFounders.Refresh();
            }
        }

        private void TsbtnAddClick(object sender, EventArgs e)
        {
            // The switch on the tab index chooses which table gets the new row. UpdateMenu runs
            // after every branch, including the empty ones.
            switch (this.utcOrg.SelectedTab.Index)
            {
                case 2:
                    this.TsbtnAdrClick(sender, e);
                    break;
                case 3:
                    this.TsbtnAddRrClick(sender, e);
                    break;
                case 5:
                    var newFndRow = this.fndbindingSource.AddNew() as DataRowView;
                    if (newFndRow != null)
                    {
                        // The new founder is linked to the current org CODE. When the dialog
                        // returns false, CancelEdit drops the row that AddNew created.
                        newFndRow["ORG"] = ((DataRowView)this.orgBindingSource.Current)["CODE"];
                        if (!FormOrgFoundersEdit.Edit(newFndRow, Convert.ToInt64(newFndRow["CODE"]), ((DataSet)this.fndbindingSource.DataSource).Tables["ORGADRFND"], this.orgOneDS))
                        {
                            this.fndbindingSource.CancelEdit();
                        }
                    }

                    break;
                case 10:
                    // BindingSourceFdmukpd chooses the target source. DERZH defaults to 0 for two
                    // of the sources and HOBYZ to 0 for the holding source, and every new row gets
                    // IDORG. These rows are filled in the grid, with no dialog.
                    var currbs = this.BindingSourceFdmukpd();
                    if (currbs != null)
                    {
                        var newkpdRow = currbs.AddNew() as DataRowView;
                        if (currbs == this.fdmuUPUPRbS || currbs == this.fdmuUGUPRbS)
                        {
                            newkpdRow["DERZH"] = 0;
                        }

                        if (currbs == this.fdmuUHOLDbS)
                        {
                            newkpdRow["HOBYZ"] = 0;
                        }

                        newkpdRow["IDORG"] = this.IdOrg;
                    }

                    break;
                case 11:
                    var newUchredRow = this.fdmuUCHREDbS.AddNew() as DataRowView;
                    if (newUchredRow != null)
                    {
                        // New founder (UCHRED) rows start as non-state (ISDERZH 0) and are tied to
                        // the current IdOrg.
                        newUchredRow["ISDERZH"] = 0;
                        newUchredRow["IDORG"] = this.IdOrg;
                    }

                    break;
                case 12:
                    var newHdochRow = this.fdmuHDOCHbS.AddNew() as DataRowView;
                    if (newHdochRow != null)
                    {
                        // New HDOCH rows start with MAINO 0 and are tied to the current IdOrg.
                        newHdochRow["MAINO"] = 0;
                        newHdochRow["IDORG"] = this.IdOrg;
                    }

                    break;
                case 16:
                    var newHistoryRow = this.orgHistoryBindingSource.AddNew() as DataRowView;
                    if (newHistoryRow != null)
                    {
                        newHistoryRow["IDORG"] = IdOrg;
                        // EDRPOU and DEPT come from the global current-firm values, not from the
                        // text boxes, so an unsaved code change is not reflected in the new row.
                        newHistoryRow["EDRPOU"] = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
                        newHistoryRow["DEPT"] = ZvitClientInterface.Client.Globals.CurrentFirmDept;
                        newHistoryRow["LONGNAME"] = this.orgOneDS.ORG[0]["NAME"].ToString();
                        newHistoryRow["SHORTNAME"] = this.orgOneDS.ORG[0]["SHORTNAME"].ToString();
                        newHistoryRow["INDTAXNUM"] = this.orgOneDS.ORG[0]["INDTAXNUM"].ToString();
                        // The address and phone come from the first address with JUR = 1, and TEL
                        // is CITYCODE followed by TELNUM with no separator. For example, "044" and
                        // "1234567" give "0441234567". With no legal address, both fields stay
                        // unset.
                        var adrRow = this.orgOneDS.ORGADR.Select("JUR=1");
                        if (adrRow.Length > 0)
                        {
                            newHistoryRow["FULLADDR"] = adrRow[0]["FULLORGADR"];
                            var telRow = this.orgOneDS.ORGADRTEL.Select($"ORGADR={adrRow[0]["CODE"]}");
                            if (telRow.Length > 0)
                            {
                                newHistoryRow["TEL"] = telRow[0]["CITYCODE"].ToString() + telRow[0]["TELNUM"].ToString();
                            }
                        }

                        // DATEFROM takes today's date without time, while UPDATEDATE takes the
                        // current timestamp.
                        newHistoryRow["DATEFROM"] = DateTime.Today;
                        newHistoryRow["UPDATEDATE"] = DateTime.Now;
                    }

                    break;
                case 4:
                    break;
                case 6:
                    break;
                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    break;
            }

            this.UpdateMenu();
        }

        private void TsbtnDeleteClick(object sender, EventArgs e)
        {
            // Every branch deletes only after the user confirms with OK. DataRowView.Delete marks
            // an existing row as Deleted until AcceptChanges and removes a row that was only
            // added, and UpdateMenu runs afterwards in all cases.
            switch (this.utcOrg.SelectedTab.Index)
            {
                case 2:
                    this.TsbtnDeleteAdrClick(sender, e);
                    break;
                case 3:
                    this.TsbtnDeleteRrClick(sender, e);
                    break;
                case 5:
                    if (this.fndbindingSource.Current != null)
                    {
                        if (ZvitClientInterface.MsgBox.Show("Ви дійсно бажаєте видалити запис?", ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                        {
                            var currRow = this.fndbindingSource.Current as DataRowView;
                            currRow.Delete();
                            this.ugFounders.Refresh();
                        }
                    }

                    break;
                case 10:
                    // The KPD source is picked by the same helper as in add, so the row that is
                    // deleted belongs to whichever sub-table that helper returns.
                    var currbs = this.BindingSourceFdmukpd();
                    if (currbs.Current != null)
                    {
                        if (ZvitClientInterface.MsgBox.Show("Ви дійсно бажаєте видалити запис?", ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                        {
                            var currRow = currbs.Current as DataRowView;
                            currRow.Delete();
                        }
                    }

                    break;
                case 11:
                    if (this.fdmuUCHREDbS.Current != null)
                    {
                        if (ZvitClientInterface.MsgBox.Show("Ви дійсно бажаєте видалити запис?", ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                        {
                            var currRow = this.fdmuUCHREDbS.Current as DataRowView;
                            currRow.Delete();
                            this.ugUCHRED.Refresh();
                        }
                    }

                    break;
                case 12:
                    if (this.fdmuHDOCHbS.Current != null)
                    {
                        if (ZvitClientInterface.MsgBox.Show("Ви дійсно бажаєте видалити запис?", ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                        {
                            var currRow = this.fdmuHDOCHbS.Current as DataRowView;
                            currRow.Delete();
                            this.ugHDOCH.Refresh();
                        }
                    }

                    break;
                case 16:
                    if (this.orgHistoryBindingSource.Current != null)
                    {
                        if (ZvitClientInterface.MsgBox.Show("Ви дійсно бажаєте видалити запис?", ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                        {
                            var currRow = this.orgHistoryBindingSource.Current as DataRowView;
                            // A deleted history row is only marked here. It reaches the data
                            // store, or is discarded, through the save logic.
                            currRow.Delete();
                        }
                    }

                    break;
                case 4:
                    break;
                case 6:
                    break;
                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    break;
            }

            this.UpdateMenu();
        }

        private void TsbtnEditRrClick(object sender, EventArgs e)
        {
            this.EditRrRow();
        }

        private void TsbtnDeleteRrClick(object sender, EventArgs e)
        {
            // The bank-account row is removed only after confirmation, and the grid is refreshed
            // so the mark shows at once.
            if (this.bnkbindingSource.Current != null)
            {
                if (ZvitClientInterface.MsgBox.Show("Ви дійсно бажаєте видалити запис?", ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    var currRow = this.bnkbindingSource.Current as DataRowView;
                    currRow.Delete();
                    this.ugRRs.Refresh();
                }
            }
        }

        private void TsbtnAddRrClick(object sender, EventArgs e)
        {
            var newRow = this.bnkbindingSource.AddNew() as DataRowView;
            if (newRow == null)
            {
                return;
            }

            // The new account is linked to the current org and starts as non-main. Because MAIN is
            // 0, isSelectMainBank is true whenever some row already has MAIN = 1. The dialog
            // result is not checked here, so the row is not cancelled on this side.
            newRow["ORG"] = ((DataRowView)this.orgBindingSource.Current)["CODE"];
            newRow["MAIN"] = 0;
            var mainBankRows = this.orgOneDS.ORGBNK.Select("MAIN = 1");
            var isSelectMainBank = false;
            if (mainBankRows.Length > 0
                && newRow["MAIN"].ToString() != "1")
            {
                isSelectMainBank = true;
            }

            FormOrgBnkEdit.Edit(newRow, isSelectMainBank);
            this.ugRRs.Refresh();
        }

        private void EditRrRow()
        {
            if (this.bnkbindingSource.Current != null)
            {
                var curRow = this.bnkbindingSource.Current as DataRowView;
                if (curRow == null)
                {
                    return;
                }

                // The flag tells the form that another account is already main. A current row with
                // MAIN 0 while another has MAIN 1 gives true, and a current row that is itself
                // main gives false.
                var mainBankRows = this.orgOneDS.ORGBNK.Select("MAIN = 1");
                var isSelectMainBank = false;
                if (mainBankRows.Length > 0
                    && curRow["MAIN"].ToString() != "1")
                {
                    isSelectMainBank = true;
                }

                FormOrgBnkEdit.Edit(curRow, isSelectMainBank);
                this.ugRRs.Refresh();
            }
        }

        private void TsbtnEditAdrClick(object sender, EventArgs e)
        {
            this.EditAdrRow();
        }

        private void EditAdrRow()
        {
            if (this.adrbindingSource.Current != null)
            {
                var curRow = this.adrbindingSource.Current as DataRowView;
                if (curRow == null)
                {
                    return;
                }

                string newFullAdr;
                string newIndex;
                string koatyy = string.Empty;
                // KOATYY and KOATUUNAME are read from the current org row and passed as empty
                // strings when they are null or DBNull.
                if ((this.orgBindingSource.Current as DataRowView)["KOATYY"] != null && (this.orgBindingSource.Current as DataRowView)["KOATYY"] != DBNull.Value)
                {
                    koatyy = (this.orgBindingSource.Current as DataRowView)["KOATYY"].ToString();
                }

                string koatuu = string.Empty;
                if ((this.orgBindingSource.Current as DataRowView)["KOATUUNAME"] != null && (this.orgBindingSource.Current as DataRowView)["KOATUUNAME"] != DBNull.Value)
                {
                    koatuu = (this.orgBindingSource.Current as DataRowView)["KOATUUNAME"].ToString();
                }

                var isAnotherLegalAdrs = false;
                // isAnotherLegalAdrs is true when a legal address exists and the edited row is not
                // it. The out values newFullAdr and newIndex are not used after the call.
                var jurRows = this.orgOneDS.ORGADR.Select("JUR = 1");
                if (jurRows.Length > 0
                    && curRow["JUR"].ToString() != "1")
                {
                    isAnotherLegalAdrs = true;
                }

                FormOrgAdrEdit.Edit(isAnotherLegalAdrs, curRow, Convert.ToInt64(curRow["CODE"]), ((DataSet)this.adrbindingSource.DataSource).Tables["ORGADRTEL"], koatyy, koatuu, out newFullAdr, out newIndex);
            }

            // The grid is refreshed even when no address was current.
            this.ugAddresses.Refresh();
        }

        private void TsbtnAdrClick(object sender, EventArgs e)
        {
            string newFullAdr;
            string newIndex;
            string koatyy = string.Empty;
            if ((this.orgBindingSource.Current as DataRowView)["KOATYY"] != null && (this.orgBindingSource.Current as DataRowView)["KOATYY"] != DBNull.Value)
            {
                koatyy = (this.orgBindingSource.Current as DataRowView)["KOATYY"].ToString();
            }

            string koatuu = string.Empty;
            if ((this.orgBindingSource.Current as DataRowView)["KOATUUNAME"] != null && (this.orgBindingSource.Current as DataRowView)["KOATUUNAME"] != DBNull.Value)
            {
                koatuu = (this.orgBindingSource.Current as DataRowView)["KOATUUNAME"].ToString();
            }

            // The KOATYY and KOATUU values are read before AddNew, from the org row that is
            // current at that moment.
            var newRow = this.adrbindingSource.AddNew() as DataRowView;
            if (newRow == null)
            {
                return;
            }

            newRow["ORG"] = ((DataRowView)this.orgBindingSource.Current)["CODE"];
            // New addresses default to the country code returned by GetRefBook.GetUkraineCode,
            // with its name set to match.
            newRow["COUNTRY"] = GetRefBook.GetUkraineCode();
            newRow["COUNTRYNAME"] = "УКРАЇНА";
            var isAnotherLegalAdrs = false;
            var jurRows = this.orgOneDS.ORGADR.Select("JUR = 1");
            // The JUR value tested here is whatever the new row holds right after AddNew, so the
            // flag depends on that column's default.
            if (jurRows.Length > 0
                && newRow["JUR"].ToString() != "1")
            {
                isAnotherLegalAdrs = true;
            }

            FormOrgAdrEdit.Edit(isAnotherLegalAdrs, newRow, Convert.ToInt64(newRow["CODE"]), ((DataSet)this.adrbindingSource.DataSource).Tables["ORGADRTEL"], koatyy, koatuu, out newFullAdr, out newIndex);
            this.ugAddresses.Refresh();
        }

        private void TsbtnDeleteAdrClick(object sender, EventArgs e)
        {
            if (this.adrbindingSource.Current != null)
            {
                // The address row is removed only after confirmation, and the grid is refreshed to
                // show it.
                if (ZvitClientInterface.MsgBox.Show("Ви дійсно бажаєте видалити запис?", ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    var curRow = this.adrbindingSource.Current as DataRowView;
                    curRow.Delete();
                    this.ugAddresses.Refresh();
                }
            }
        }

        private void UtxtOrgManageEditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (this.orgBindingSource.Current != null)
            {
                DataRowView drw = (DataRowView)this.orgBindingSource.Current;
                // The "show" key opens the hbadmin picker seeded with the current code. Any other
                // key clears ADMIN and its name.
                if (e.Button.Key == "show")
                {
                    string adminCode = string.Empty;
                    if (drw["ADMIN"] != DBNull.Value)
                    {
                        adminCode = drw["ADMIN"].ToString();
                    }

                    Dictionary<string, object> recMan = FormZvitSpr.GetRecord("hbadmin", adminCode);
                    // A returned dictionary with more than one entry counts as a chosen record,
                    // and its NUM and NAME are copied into the row and the text box.
                    if (recMan.Count > 1)
                    {
                        drw["ADMIN"] = recMan["NUM"];
                        drw["ADMINNAME"] = recMan["NAME"];
                        this.utxtOrgManage.Text = recMan["NAME"].ToString();
                    }
                }
                else
                {
                    drw["ADMIN"] = DBNull.Value;
                    drw["ADMINNAME"] = DBNull.Value;
                    this.utxtOrgManage.Text = string.Empty;
                }
            }
        }

        private void UtxtTInspEditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (this.orgBindingSource.Current != null)
            {
                DataRowView drw = (DataRowView)this.orgBindingSource.Current;
                // The tax-inspection picker is seeded with the current TAXINSPNUM, or an empty
                // string when it is DBNull, and filtered by region and STATUS "0".
                string taxInsp = string.Empty;
                if (drw["TAXINSPNUM"] != DBNull.Value)
                {
                    taxInsp = drw["TAXINSPNUM"].ToString();
                }

                long? city = null;

                // The region filter comes from the legal address found by the Select. Errors while
                // reading it are ignored, and the search then runs without a region.
                var jurRows = this.orgOneDS.ORGADR.Select("JUR = 1");
                if (jurRows.Length > 0)
                {
                    try
                    {
                        // When no IOrg service is available, the handler returns before the picker
                        // opens.
                        if (!(MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) is IOrg taxObj))
                        {
                            return;
                        }

                        var jurAdr = (OrgDS.ORGADRRow)jurRows[0];
                        if (!jurAdr.IsREGIONNull())
                        {
                            city = Convert.ToInt64(jurAdr.REGION);
                        }

                        // The locality fallback runs only when REGION gave nothing or a value
                        // below 1. For example, REGION 0 with locality "КИЇВ" gives 26, while
                        // REGION 0 with any other locality stays 0 and then becomes null below.
                        if (((city is null) || (city < 1)) && !jurAdr.IsLOCALITYNAMENull())
                        {
                            // хоть б так помогло
                            if (jurAdr.LOCALITYNAME == "КИЇВ")
                            {
                                city = 26;
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // A region of 0 is passed to the filter as null, while negative regions are passed
                // unchanged.
                if (city != null && city == 0)
                {
                    city = null;
                }

                List<Dictionary<string, object>> flts = new List<Dictionary<string, object>>
                {
                new Dictionary<string, object>()
                    {
                        { "colName", "C_REG" },
                        { "operType", OperType.Equal },
                        { "val", city }
                    },

                new Dictionary<string, object>()
                    {
                        { "colName", "STATUS" },
                        { "operType", OperType.Equal },
                        { "val", "0" }
                    },
                };

                Dictionary<string, object> recTax = FormZvitSpr.GetRecord("hbtaxinsp", taxInsp, flts: flts);

                // Both the number and the name of the picked inspection are written to the row and
                // to the two text boxes.
                if (recTax.Count > 1)
                {
                    drw["TAXINSPNUM"] = recTax["NUM"];
                    drw["TAXINSPNAME"] = recTax["NAME"];
                    utxtTInsp.Text = recTax["NAME"].ToString();
                    utxtTInspNum.Text = recTax["NUM"].ToString();
                }
            }
        }

        private void UtxtKvedNameEditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (this.orgBindingSource.Current != null)
            {
                DataRowView drw = (DataRowView)this.orgBindingSource.Current;
                // Here only "del" clears the fields, and any other key except "show" does nothing.
                // In the admin, issues and KVK handlers, every key other than "show" clears.
                if (e.Button.Key.Equals("show"))
                {
                    // The picker is keyed by the numeric CODE, which is 0 when KVED is DBNull, and
                    // filtered to OFYEAR "2010". The chosen record's CODE, NUM and NAME are all
                    // copied.
                    long kved = 0;
                    if (drw["KVED"] != DBNull.Value)
                    {
                        kved = Convert.ToInt64(drw["KVED"]);
                    }

                    List<Dictionary<string, object>> flts = new List<Dictionary<string, object>>
                    {
                        new Dictionary<string, object>()
                        {
                            { "colName", "OFYEAR" },
                            { "operType", OperType.Equal },
                            { "val", "2010" }
                        }
                    };

                    Dictionary<string, object> recNom = FormZvitSpr.GetRecord("hbkved", kved, flts: flts);
                    if (recNom.Count > 1)
                    {
                        drw["KVED"] = recNom["CODE"];
                        drw["KVEDNUM"] = recNom["NUM"];
                        drw["KVEDNAME"] = recNom["NAME"];
                        this.utxtKvedName.Text = recNom["NAME"].ToString();
                        this.utxtKvedCode.Text = recNom["NUM"].ToString();
                    }
                }
                else if (e.Button.Key.Equals("del"))
                {
                    drw["KVED"] = DBNull.Value;
                    drw["KVEDNUM"] = DBNull.Value;
                    drw["KVEDNAME"] = DBNull.Value;
                    this.utxtKvedName.Text = string.Empty;
                    this.utxtKvedCode.Text = string.Empty;
                }
            }
        }

        private void UtxtDkcpfrNameEditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (this.orgBindingSource.Current != null)
            {
                DataRowView drw = (DataRowView)this.orgBindingSource.Current;
                if (e.Button.Key == "show")
                {
                    // ISSUES is converted to long and then to a string, so DBNull seeds the picker
                    // with "0". The chosen record's NUM is stored back into ISSUES.
                    long issues = 0;
                    if (drw["ISSUES"] != DBNull.Value)
                    {
                        issues = Convert.ToInt64(drw["ISSUES"]);
                    }

                    Dictionary<string, object> recNom = FormZvitSpr.GetRecord("hbissues", issues.ToString());
                    if (recNom.Count > 1)
                    {
                        drw["ISSUES"] = recNom["NUM"];
                        drw["ISSUENAME"] = recNom["NAME"];
                        this.utxtDkcpfrName.Text = recNom["NAME"].ToString();
                    }
                }
                else
                {
                    drw["ISSUES"] = DBNull.Value;
                    drw["ISSUENAME"] = DBNull.Value;
                    this.utxtDkcpfrName.Text = string.Empty;
                }
            }
        }

        private void UtxtKvkNameEditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (this.orgBindingSource.Current != null)
            {
                DataRowView drw = (DataRowView)this.orgBindingSource.Current;
                if (e.Button.Key == "show")
                {
                    // The KVK picker uses the hbbudget1 book seeded with the current KVK string,
                    // which is empty for DBNull. The chosen NUM and NAME fill the row and both
                    // text boxes.
                    string kvk = string.Empty;
                    if (drw["KVK"] != DBNull.Value)
                    {
                        kvk = drw["KVK"].ToString();
                    }

                    Dictionary<string, object> recNom = FormZvitSpr.GetRecord("hbbudget1", kvk);
                    if (recNom.Count > 1)
                    {
                        drw["KVK"] = recNom["NUM"];
                        drw["KVKNAME"] = recNom["NAME"];
                        this.utxtKvkName.Text = recNom["NAME"].ToString();
                        this.utxtKvkCode.Text = recNom["NUM"].ToString();
                    }
                }
                else
                {
                    drw["KVK"] = DBNull.Value;
                    drw["KVKNAME"] = DBNull.Value;
                    utxtKvkName.Text = string.Empty;
                    this.utxtKvkCode.Text = string.Empty;
                }
            }
        }

        #endregion Menu
    }
}
