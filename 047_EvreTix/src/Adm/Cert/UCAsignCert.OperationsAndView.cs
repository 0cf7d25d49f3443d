/*
 * Implements the certificate list's user actions and grid display: saving selected certificates to
 * disk, showing properties, deleting registry entries, and starting revocation or blocking
 * documents, plus toolbar and menu state and per-row decoration. Grid rows are mapped back to
 * CertDS.CERTIF rows either through the row's DataRowView or by looking up the CODE cell with
 * FindByCODE. Certificate bytes are fetched from the ICert service when a row's CERTDATA is
 * DBNull. RefreshView reloads certReestrFrm's data and copies it into certDS.CERTIF before
 * rebuilding columns and menus, while deletion goes the other way, merging certDS changes back
 * into certReestrFrm before it saves. Toolbar clicks are dispatched by tool key in
 * ultraToolbarsManager_ToolClick.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using ExceptionMsgs = EvreTix.Properties.Resources;

using ZvitInterface;
using ZvitInterface.Adm;
using EvreTix.Doc;
using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitInterface.UniCrypt;
using ZvitData;

namespace EvreTix.Adm.Cert
{
    public partial class UCAsignCert : System.Windows.Forms.UserControl, ITabUserControl2, ITabUserControl, ITabUserControl4, ICustomToolCaption , IFilterConfigOperator, ICertRefreshCtrl, ZvitInterface.ISubSysFilter
    {
        /// <summary>
        /// Writes the bytes of each selected certificate into a folder the user picks, named by
        /// GetCertFileName. All target names are collected before anything is written, so the
        /// single overwrite question is answered before the first write and Cancel leaves the disk
        /// untouched.
        /// </summary>
        private void SaveCert()
        {
            object[] rows = GridController.GetSelectedRows(ultraGridCert, false);
            if (rows == null || rows.Length == 0)
            {
                return;
            }

            string path;
            // When no folder is stored in the config under SETK_SAVED_FOLDER, the picker starts in
            // the user's Personal (Documents) folder.
            if (!GetConfigValue(SETK_SAVED_FOLDER, out path))
            {
                path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            // Failure to create the folder is ignored, so the dialog still opens with that path as
            // its starting point.
            try
            {
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
            }
            catch
            { }
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.SelectedPath = path;
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    path = folderBrowserDialog.SelectedPath;

                    // The chosen folder is stored as soon as the dialog returns OK, so it is
                    // remembered even if the user later cancels the overwrite question.
                    SetConfigValue(SETK_SAVED_FOLDER, path);

                    // After the user confirms one overwrite, replaceAll skips the existence check,
                    // so every later existing file is overwritten without asking again.
                    bool replaceAll = false;
                    Dictionary<string, byte[]> fileNames = new Dictionary<string, byte[]>();
                    foreach (UltraGridRow row in rows)
                    {
                        ZvitData.CertDS.CERTIFRow certRow = ((row.ListObject as DataRowView).Row as ZvitData.CertDS.CERTIFRow);
                        // Rows for which no certificate bytes can be obtained are skipped without
                        // a message.
                        byte[] data = GetCertDataByRow(certRow);
                        if (data != null)
                        {
                            string fileName = GetCertFileName(certRow);

                            fileName = System.IO.Path.Combine(path, fileName);

                            if (!replaceAll && System.IO.File.Exists(fileName))
                            {
                                if (MsgBox.Show("Сертифікати з таким іменем вже існують. Замінити існуючі сертифікати?", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                                    return;
                                replaceAll = true;
                            }
                            // When two rows produce the same file name, only the first row's bytes
                            // are kept; this happens when type, EDRPOU, DRFO, usage letters, end
                            // date and the last three serial characters all match.
                            if (!fileNames.ContainsKey(fileName))
                            {
                                fileNames.Add(fileName, data);
                            }
                        }
                    }
                    // An UnauthorizedAccessException stops the loop at the first file that can't
                    // be written; files written before it stay on disk, and other exception types
                    // are not caught here.
                    foreach (var file in fileNames)
                    {
                        try
                        {
                            System.IO.File.WriteAllBytes(file.Key, file.Value);
                        }
                        catch (System.UnauthorizedAccessException)
                        {
                            MsgBox.Show(string.Format(ZvitInterface.Doc.DocEdit.SaveFileErrorMsg, file.Key, GalsaRix.FileAccessDenied),
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    // The success message appears only if at least one certificate had data to
                    // write.
                    if (fileNames.Count > 0)
                    {
                        MsgBox.Show(string.Format("Файли збережено успішно в\r\n{0}", path));
                    }
                }
            }
        }

        /// <summary>
        /// Builds a file name of the form CERTTYPE_EDRPOU_DRFO, then an optional _ plus level
        /// letter, usage letter and end date, then _ and the last three serial characters, then the
        /// extension. For example, CERTTYPE 1, EDRPOU 12345678, DRFO 111, SIGNLEVEL equal to
        /// Signed, FORSIGN 0 and a serial ending in 4F2 give 1_12345678_111_SC followed by DTEND as
        /// yyyyMMdd, then _4F2.cer.
        /// </summary>
        public static string GetCertFileName(ZvitData.CertDS.CERTIFRow cert_row)
        {
            // EDRPOU is read through the untyped DataRow indexer, so a DBNull value becomes an
            // empty string instead of going through the typed accessor.
            string result = cert_row.CERTTYPE.ToString() + "_" + ((DataRow)cert_row)["EDRPOU"].ToString() + "_" + cert_row.DRFO;

            // Only sign levels in this list add the middle part. Level 0 gives D, Protected gives
            // B, Signed gives S and Fin gives F; any other listed level, such as Crypt, adds no
            // letter. Then S is added when FORSIGN is 1 and C otherwise, followed by the end date
            // in yyyyMMdd form.
            if (new List<DocSignState>() { DocSignState.None, DocSignState.Protected, DocSignState.Signed, DocSignState.Fin, DocSignState.Crypt }
            .Contains((DocSignState)cert_row.SIGNLEVEL))
            {
                result += "_" +
                    (cert_row.SIGNLEVEL == 0 ? "D" :
                    (cert_row.SIGNLEVEL == (int)DocSignState.Protected ? "B" :
                    (cert_row.SIGNLEVEL == (int)DocSignState.Signed ? "S" :
                    (cert_row.SIGNLEVEL == (int)DocSignState.Fin ? "F" : "")))) +
                    (cert_row.FORSIGN == 1 ? "S" : "C") + cert_row.DTEND.ToString("yyyyMMdd");
            }
            // Takes the last three characters of the serial number SN.
            result += "_" + cert_row.SN.Substring(cert_row.SN.Length - 3);

            // CERTTYPE 1 gets the .cer extension; every other type gets .crt.
            result += cert_row.CERTTYPE == 1 ? ".cer" : ".crt";

            return result;
        }
        /// <summary>
        /// Uses the binding source's current row rather than the grid selection. The bytes are
        /// loaded on demand and may be null when none can be obtained.
        /// </summary>
        private void CertProperties()
        {
            if (CurRow == null)
                return;
            byte[] data = GetCertDataByRow(CurRow);
            FormCertProps.ShowForm(data);
        }
        /// <summary>
        /// When nothing is selected, the active grid row is selected first, but only if it is a
        /// data row. After the user confirms, certificates of state bodies are skipped, and the
        /// remaining rows are deleted from certDS.CERTIF. The deletions are merged into
        /// certReestrFrm's data and saved, each deletion is logged, and both tables then accept
        /// their changes. refreshBoss decides whether the current firm's certificate set is checked
        /// again afterwards.
        /// </summary>
        private void DelSelectedCert()
        {
            bool refreshBoss = false;
            if (ultraGridCert.Selected.Rows.Count == 0 && ultraGridCert.ActiveRow != null && ultraGridCert.ActiveRow.IsDataRow)
                ultraGridCert.Selected.Rows.Add(ultraGridCert.ActiveRow);
            if (ultraGridCert.Selected.Rows.Count == 0)
                return;

            if (MsgBox.Show(ExceptionMsgs.DelCertReestr, Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                List<long> modifiedRowCodes = new List<long>();
                bool firstPass = false;
                List<string> certDesrc = new List<string>();
                foreach (UltraGridRow row in ultraGridCert.Selected.Rows)
                {
                    string edrpou = row.Cells["EDRPOU"].Value == System.DBNull.Value ? string.Empty : row.Cells["EDRPOU"].Value.ToString();
                    DataRowView drv = row.ListObject as DataRowView;
                    // Rows with a non-zero ISGOV are never deleted; firstPass makes the warning
                    // appear only once per call, however many such rows are selected.
                    if (drv["ISGOV"] != System.DBNull.Value && Convert.ToInt16(drv["ISGOV"])!=0)
                    {
                        if (!firstPass)
                        {
                            firstPass = true;
                            MsgBox.Show("Неможливо видалити сертифікати державних органів!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        continue;
                    }
                    // The error fore color is set by SetHiddenRow for expired rows, so only rows
                    // of the current firm that are not expired raise the flag here. The flag
                    // carries over between rows, so a later row whose FORSIGN is 0 clears a value
                    // set by an earlier row.
                    if (row.Appearance.ForeColor != ZvitClientInterface.ZvitColors.RecError && edrpou.Trim().ToUpper() == Globals.CurrentFirmEDRPOU.Trim().ToUpper())
                    {
                        refreshBoss = true;
                    }
                    if (refreshBoss)
                    {
                        if (!(row.Cells["FORSIGN"].Value == System.DBNull.Value || Convert.ToInt16(row.Cells["FORSIGN"].Value) == 1))
                        {
                            refreshBoss = false;
                        }
                    }

                    // Codes are gathered first and rows are deleted in a second loop, so the grid
                    // selection is not changed while it is being enumerated.
                    modifiedRowCodes.Add(Convert.ToInt64(row.Cells["CODE"].Value));
                }
                foreach (long code in modifiedRowCodes)
                {
                    ZvitData.CertDS.CERTIFRow currentRow = certDS.CERTIF.FindByCODE(code);
                    // The second pass can only set refreshBoss: it becomes true for a deleted row
                    // of the current firm that ends after today and is for signing (FORSIGN null
                    // or 1).
                    if (currentRow.DTEND > DateTime.Today)
                    {
                        if (!currentRow.IsEDRPOUNull() && currentRow.EDRPOU.Trim().ToUpper() == Globals.CurrentFirmEDRPOU.Trim().ToUpper())
                        {
                            if (currentRow.IsFORSIGNNull() || currentRow.FORSIGN == 1)
                            {
                                refreshBoss = true;
                            }
                        }
                    }
                    // The description is taken before Delete because the current values of a
                    // deleted DataRow can no longer be read.
                    certDesrc.Add(ZvitInterface.DocSignHelper.GetCertDescr(currentRow));
                    currentRow.Delete();
                }
                // Merging carries the deleted row states into certReestrFrm's table so its
                // SaveCert can write them. AcceptChanges on both tables must come after the save,
                // because accepting earlier would drop the deleted rows before they are written.
                certReestrFrm.GetCertData.Merge(certDS.CERTIF);
                certReestrFrm.SaveCert();
                foreach (string cd in certDesrc)
                {
                    if (!string.IsNullOrEmpty(cd))
                    {
                        // Only certificates with a non-empty description produce a log event.
                        Globals.CurrentEvent(ZvitInterface.LogEnum.LEV_EVENT_CERT_UPDATE, "Сертифікати: видалено сертифікат " + cd);
                    }
                }

                certDS.CERTIF.AcceptChanges();
                certReestrFrm.GetCertData.AcceptChanges();
            }
            // refreshBoss can only be true after the user confirmed the deletion, because it is
            // set only inside the confirmed branch.
            if (refreshBoss)
                CheckValidCertSet(false, true, false);
        }

        /// <summary>
        /// Creates a document with form code 8483 for the current firm and user, with the period
        /// set to the first day of the current month. Its TAB1 table is filled with the serial
        /// number and name of each selected certificate, and the document is opened in the
        /// certificate-administration subsystem. GetSelectedRows(true) reloads CERTDATA from the
        /// service for every selected row first.
        /// </summary>
        private void RevokeCert()
        {
            List<ZvitData.CertDS.CERTIFRow> list = this.GetSelectedRows(true);
            if (list.Count > 0)
            {
                DocCrtParam param = new DocCrtParam();
                param.FormCode = 8483m;
                param.PerDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                param.PerType = ZvitInterface.EPeriodType.None;
                param.IDOrg = Globals.CurrentFirm;
                param.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
                param.CrtUserId = Globals.UserID;
                long docId = ZvitInterface.ObjHelper.GetReps.CreateDocument(param);
                if (docId > 0L)
                {
                    ZDocumentImplData data = ZvitInterface.ObjHelper.GetReps.OpenDocument(docId, false);

                    var instance = data.GetDocumentInstance();
                    MELVILIA.Document.Data.IDocumentTable table = instance.GetTable("TAB1");
                    // Row 0 of TAB1 receives the first certificate. A new row is added only while
                    // more certificates remain, so no empty row follows the last certificate that
                    // parses.
                    var rowID = table.GetRow(0);
                    if (table != null)
                    {
                        int i = 0;
                        do
                        {
                            UACertInfo crtInfo = new UACertInfo();
                            // When parsing fails, the certificate is skipped and rowID is kept, so
                            // the next certificate goes into the same row. With three certificates
                            // where the second fails: the first fills row 0, row 1 is created, the
                            // second is skipped (i becomes 2), the third fills row 1, and i
                            // reaches 3 and the loop breaks, leaving two rows.
                            int index = UniCryptWrapper.UCL_Cert_GetStructB(list[i].CERTDATA, ref crtInfo);
                            i++;
                            if (index == (int)UCL_ERROR_CODES.UCL_OK)
                            {
                                rowID.SetValue("TAB1_A2", String.IsNullOrEmpty(crtInfo.SN) ? String.Empty : crtInfo.SN);
                                rowID.SetValue("TAB1_A3", crtInfo.Name);
                                if(list.Count != i)
                                    rowID = table.GetRow(table.NewRow());
                                if (list.Count == i)
                                    break;
                          
                            }
                        }
                        while (rowID != null && i < list.Count);
                    }
                    // The document view opens whether or not any certificate could be parsed into
                    // the table.
                    DocManager.OpenDocView(data, SubSystems.SysRstAdm);
                }
            }
        }
        /// <summary>
        /// Same flow as RevokeCert, but the created document uses form code 8484. The TAB1 rows are
        /// filled from the parsed serial and name in the same way.
        /// </summary>
        private void BlockCert()
        {
            List<ZvitData.CertDS.CERTIFRow> list = this.GetSelectedRows(true);
            if (list.Count > 0)
            {
                DocCrtParam param = new DocCrtParam();
                param.FormCode = 8484m;
                param.PerDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                param.PerType = ZvitInterface.EPeriodType.None;
                param.IDOrg = Globals.CurrentFirm;
                param.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
                param.CrtUserId = Globals.UserID;
                long docId = ZvitInterface.ObjHelper.GetReps.CreateDocument(param);
                if (docId > 0L)
                {
                    ZDocumentImplData data = ZvitInterface.ObjHelper.GetReps.OpenDocument(docId, false);
                    var instance = data.GetDocumentInstance();
                    MELVILIA.Document.Data.IDocumentTable table = instance.GetTable("TAB1");
                    var rowID = table.GetRow(0);
                    if (table != null)
                    {
                        int i = 0;
                        do
                        {
                            UACertInfo crtInfo = new UACertInfo();
                            int index = UniCryptWrapper.UCL_Cert_GetStructB(list[i].CERTDATA, ref crtInfo);
                            i++;
                            if (index == (int)UCL_ERROR_CODES.UCL_OK)
                            {
                                rowID.SetValue("TAB1_A2", String.IsNullOrEmpty(crtInfo.SN) ? String.Empty : crtInfo.SN);
                                rowID.SetValue("TAB1_A3", crtInfo.Name);
                                if (list.Count != i)
                                    rowID = table.GetRow(table.NewRow());
                                if (list.Count == i)
                                    break;
                            }
                        }
                        while (rowID != null && i < list.Count);
                    }
                    DocManager.OpenDocView(data, SubSystems.SysRstAdm);
                }
            }
        }
        /// <summary>
        /// When nothing is selected, the active row is added to the selection unless it is the
        /// filter row. Because it is added to the grid selection itself, it stays selected after
        /// the call. Each grid row is mapped to its certDS.CERTIF row by the CODE cell.
        /// </summary>
        private List<ZvitData.CertDS.CERTIFRow> GetSelectedRows(bool fillCertData)
        {
            List<ZvitData.CertDS.CERTIFRow> list = new List<ZvitData.CertDS.CERTIFRow>();
            if (ultraGridCert.Selected.Rows.Count == 0 && ultraGridCert.ActiveRow != null && !ultraGridCert.ActiveRow.IsFilterRow)
                ultraGridCert.Selected.Rows.Add(ultraGridCert.ActiveRow);
            if (ultraGridCert.Selected.Rows.Count == 0)
                return list;
            foreach (UltraGridRow row in ultraGridCert.Selected.Rows)
            {
                object code = row.Cells["CODE"].Value;
                CertDS.CERTIFRow currentRow = certDS.CERTIF.FindByCODE(Convert.ToInt64(code));
                if (fillCertData)
                {
                    // With fillCertData, CERTDATA is fetched again from the service for every
                    // selected row, overwriting any bytes already in the row.
                    currentRow.CERTDATA = ZvitInterface.ObjHelper.GetCert.GetCertData(Convert.ToInt64(code));
                }
                list.Add(currentRow);
            }
            return list;
        }

        public bool TabChanging()
        {
            // The registry control is notified before the tab switch, which this control never
            // refuses.
            CertReesrtCtrl.MainTabChanging();
            return true;
        }

        public void MergeWithMainWindow()
        {
            if (_MainWindow != null)
            {
                _MainWindow.MergeMenu(this);
            }
        }


        public CertGridDblClickHandler OnGridDblClick
        {
            get { return _OnGridDblClick; }
            set { _OnGridDblClick = value; }
        }

        /// <summary>
        /// Returns the row behind the binding source's current item, or null when the source has no
        /// current item.
        /// </summary>
        public ZvitData.CertDS.CERTIFRow CurRow
        {
            get 
            {
                if (certBS.Current == null)
                    return null;
                return (((System.Data.DataRowView)certBS.Current).Row as ZvitData.CertDS.CERTIFRow);
            }
        }

        public int GetGridCount
        {
            get { return ultraGridCert.Rows.Count; }
        }

        public bool CheckGridActiveRow
        {
            get { return ultraGridCert.ActiveRow != null; }
        }

        /// <summary>
        /// Returns the rows behind the selected grid rows, falling back to the active row. Unlike
        /// GetSelectedRows, it does not change the grid selection.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ZvitData.CertDS.CERTIFRow> CurRows
        {
            get
            {
                if (ultraGridCert.Selected.Rows.All == null)
                    return new List<ZvitData.CertDS.CERTIFRow>();
                List<ZvitData.CertDS.CERTIFRow> list = new List<ZvitData.CertDS.CERTIFRow>();
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ultraGridCert.Selected.Rows)
                {
                    list.Add(((row.ListObject as DataRowView).Row as ZvitData.CertDS.CERTIFRow));
                }
                if (list.Count == 0 && ultraGridCert.ActiveRow != null)
                {
                    list.Add(((ultraGridCert.ActiveRow.ListObject as DataRowView).Row as ZvitData.CertDS.CERTIFRow));
                }
                return list;
            }
        }

        /// <summary>
        /// Returns true only when the first toolbar is visible, its certFilter tool is visible and
        /// that tool is checked.
        /// </summary>
        public bool ActiveCertFilter
        {
            get
            {
                if (!ultraToolbarsManager.Toolbars[0].Visible)
                    return false;
                StateButtonTool tmpTool = ultraToolbarsManager.Toolbars[0].Tools["certFilter"] as StateButtonTool;
                if (!tmpTool.SharedProps.Visible)
                    return false;
                return tmpTool.Checked;
            }
        }

        private void miExit_Click(object sender, System.EventArgs e)
        {
            // Application.Exit closes the whole application, and this handler calls it only when
            // the control runs in a select mode.
            if (_SelectMode != SelectMode.NoSelect)
                System.Windows.Forms.Application.Exit();
        }

        private void ultraGridCert_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Double-click opens properties only for users with view rights on the
            // certificate-administration subsystem, and the filter row is ignored.
            if (!SubSystemAccess.IsAccess(SubSystems.SysRstAdm, SettingsType.View, true))
            {
                return;
            }

            if (e.Row.IsFilterRow)
                return;
            CertProperties();
        }

        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The clicked key is stored before dispatch. The two load actions refresh the view
            // only when loading reports success, and the filter actions also switch the filter
            // panel buttons.
            this.ultraToolbarsManagerClickedKey = e.Tool.Key;
            if (e.Tool.Key == "certFilter")
            {
                ResetFilter();
            }
            else if (e.Tool.Key == "LoadCert")
            {
                if (LoadCertFromDisc())
                {
                    RefreshView();
                }
            }
            else if (e.Tool.Key == "LoadFromInternet")
            {
                if (LoadCertFromInternet())
                {
                    RefreshView();
                }
            }
            else if (e.Tool.Key == "DelCert")
            {
                DelSelectedCert();
            }
            else if (e.Tool.Key == "DelFilter")
            {
                DeleteGridFilter();
                _FilterMgr.SwitchPanelFilterButtons(true, false);
            }
            else if (e.Tool.Key == "SetFilter")
            {
                SetGridFilter();
                _FilterMgr.SwitchPanelFilterButtons(false, true);
            }
        }

        /// <summary>
        /// Turns grid filtering on. When _NotUserGridFiltering is set, it removes the custom filter
        /// UI provider and limits each column's operator list: string columns get only NotEquals,
        /// DoesNotStartWith, DoesNotEndWith and DoesNotContain, while other columns get NotEquals,
        /// LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo and Like. Filters are evaluated on
        /// Enter or when leaving the cell, not on each keystroke.
        /// </summary>
        public void SetGridFilter()
        {
            _GridController.FilterOn();

            if (_NotUserGridFiltering)
            {
                ultraGridCert.DisplayLayout.Override.FilterUIProvider = null;
                foreach (ColumnFilter cf in ultraGridCert.DisplayLayout.Bands[0].ColumnFilters)
                {
                    if (cf.Column.DataType == typeof(string))
                        cf.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.NotEquals | FilterOperatorDropDownItems.DoesNotStartWith | FilterOperatorDropDownItems.DoesNotEndWith | FilterOperatorDropDownItems.DoesNotContain;
                    else
                        cf.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.NotEquals | FilterOperatorDropDownItems.LessThanOrEqualTo | FilterOperatorDropDownItems.GreaterThan | FilterOperatorDropDownItems.GreaterThanOrEqualTo | FilterOperatorDropDownItems.Like;

                    cf.Column.FilterEvaluationTrigger = FilterEvaluationTrigger.OnEnterKeyOrLeaveCell;
                }
            }
        }

        public void DeleteGridFilter()
        {
            _GridController.FilterOff();
        }

        /// <summary>
        /// Shows the main-window buttons and menu items used by the certificate list and hides
        /// refreshBoss and add_rec. Only the add_cert menu item is also enabled here; the others
        /// keep their current enabled state, which certBS_ListChanged and UpdateAccessButtonTool
        /// set.
        /// </summary>
        public void ActivateOperationMenu()
        {
            if (_MainWindow == null)
                return;
            
            //кнопка добавить сертификат
            _MainWindow.GetButtonToolByName("add_cert");
            ToolBase tmp_menu_item_b = _MainWindow.GetMenuItemByName("add_cert");
            tmp_menu_item_b.SharedProps.Visible = tmp_menu_item_b.SharedProps.Enabled = true;

            //кнопка загрузить с интернета
            ButtonTool b = _MainWindow.GetButtonToolByName("load_from_internet");
            ToolBase tmp_menu_item = _MainWindow.GetMenuItemByName("load_from_internet");
            b.SharedProps.Visible = true;
            tmp_menu_item.SharedProps.Visible = true;
            //кнопка сохранить сертификат
            ButtonTool but1 = _MainWindow.GetButtonToolByName("save");
            ToolBase tmp_menu_item2 = _MainWindow.GetMenuItemByName("save");
            but1.SharedProps.Visible = true;
            tmp_menu_item2.SharedProps.Visible = true;

            //удаление
            ButtonTool but2 = _MainWindow.GetButtonToolByName("del_rec");
            ToolBase tmp_menu_item3 = _MainWindow.GetMenuItemByName("del_rec");
            but2.SharedProps.Visible = true;
            tmp_menu_item3.SharedProps.Visible = true;
            //свойства
            ButtonTool but3 = _MainWindow.GetButtonToolByName("property");
            ToolBase tmp_menu_item4 = _MainWindow.GetMenuItemByName("property");
            but3.SharedProps.Visible = true;
            tmp_menu_item4.SharedProps.Visible = true;

            ToolBase tmp_menu_item5 = _MainWindow.GetMenuItemByName("refreshBoss");
            tmp_menu_item5.SharedProps.Visible = false;

            ButtonTool _btnAddRec = _MainWindow.GetButtonToolByName("add_rec");
            ToolBase _menuAddRec = _MainWindow.GetMenuItemByName("add_rec");
            _btnAddRec.SharedProps.Visible = false;
            _menuAddRec.SharedProps.Visible = false;
        }
        public void UpdateMenu()
        {
            // The steps run in this order so that visibility is set first and the enabled state
            // from the row count, access rights and filter state is applied afterwards.
            // certBS_ListChanged is called with null arguments because it reads neither of them.
            ActivateOperationMenu();
            this.certBS_ListChanged(null, null);
            UpdateAccessButtonTool();
            _GridController.ActualizeFilterState();
            this.UpdateButtons();
            ToolBase tmp_menu_item = null;
            if (this._MainWindow != null)
            {
                // Each extra menu item is changed only if the main window has it. cert_auto_ext
                // follows Globals.CertExtAvailable, and cert_root_add only has its visibility set
                // from Globals.InZvit, keeping its enabled state.
                tmp_menu_item = Globals.MainWindow.GetMenuItemByName("token_menu");
                if (tmp_menu_item != null)
                {
                    tmp_menu_item.SharedProps.Visible = tmp_menu_item.SharedProps.Enabled = true;
                    
                }
                tmp_menu_item = Globals.MainWindow.GetMenuItemByName("buy_token");
                if (tmp_menu_item != null)
                {
                    tmp_menu_item.SharedProps.Visible = tmp_menu_item.SharedProps.Enabled = true;
                }
                tmp_menu_item = Globals.MainWindow.GetMenuItemByName("convert_JKS");
                if (tmp_menu_item != null)
                {
                    tmp_menu_item.SharedProps.Visible = tmp_menu_item.SharedProps.Enabled = true;
                }
                tmp_menu_item = Globals.MainWindow.GetMenuItemByName("cert_auto_ext");
                if (tmp_menu_item != null)
                {
                    tmp_menu_item.SharedProps.Visible = tmp_menu_item.SharedProps.Enabled = Globals.CertExtAvailable;
                }
                tmp_menu_item = Globals.MainWindow.GetMenuItemByName("cert_root_add");
                if (tmp_menu_item != null)
                {
                    tmp_menu_item.SharedProps.Visible = Globals.InZvit;
                }
                tmp_menu_item = Globals.MainWindow.GetMenuItemByName("importAll");
                if (tmp_menu_item != null)
                {
                    tmp_menu_item.SharedProps.Visible = true;
                }
                tmp_menu_item = Globals.MainWindow.GetMenuItemByName("smartid_menu");
                if (tmp_menu_item != null)
                {
                    tmp_menu_item.SharedProps.Visible = tmp_menu_item.SharedProps.Enabled = true;
                }
                // the list's own key and certificate actions (their handlers ask for the rights they need)
                foreach (string key in new[] { "change_skpwd", "find_sk", "revoke_cert", "block_cert" })
                {
                    tmp_menu_item = Globals.MainWindow.GetMenuItemByName(key);
                    if (tmp_menu_item != null)
                        tmp_menu_item.SharedProps.Visible = tmp_menu_item.SharedProps.Enabled = true;
                }
                tmp_menu_item = Globals.MainWindow.GetMenuItemByName("exportRst");
                if (tmp_menu_item != null)
                {
                    tmp_menu_item.SharedProps.Visible = tmp_menu_item.SharedProps.Enabled = true;
                }
                tmp_menu_item = Globals.MainWindow.GetMenuItemByName("exportExcel");
                if (tmp_menu_item != null)
                {
                    tmp_menu_item.SharedProps.Visible = tmp_menu_item.SharedProps.Enabled = true;
                }
            }


        }

        public bool CloseQuery()
        {
            if (_MainWindow != null)
            {
                // Certificate license info in the main window is refreshed and the config is saved
                // before the registry form decides whether the control may close.
                _MainWindow.RefreshCertLicInfo();
            }
            SaveConfig();
            return certReestrFrm.CloseQuery();
        }

        #region ICustomToolCaption Members

        /// <summary>
        /// The caption is stored on certReestrFrm, not on this control.
        /// </summary>
        public string Caption
        {
            get
            {
                return certReestrFrm.Caption;
            }
            set
            {
                certReestrFrm.Caption = value;
            }
        }
        #endregion
        #region IUCListCtrl Members

        // IUCListCtrl
        public void RefreshView()
        {
            // The grid layout is loaded only on the first refresh; _GridParamsLoaded keeps later
            // refreshes from reloading it.
            if (_GridController != null && !_GridParamsLoaded)
            {
                _GridController.LoadView(false, false);
                _GridParamsLoaded = true;
            }
            // certReestrFrm reloads the certificates for the current select mode, INN and sign
            // state. Its table is then copied in after Clear, so certDS.CERTIF holds only the new
            // data. MissingSchemaAction.Ignore drops columns that CERTIF does not define.
            certReestrFrm.RefreshCertData(this.SelectMode, SelectInn, _SignState, null);
            certDS.CERTIF.Clear();
            certDS.CERTIF.Merge(certReestrFrm.GetCertData,true,MissingSchemaAction.Ignore);//переносим данные в таблицу сертификатов

            // The smart-ID column check must run after the merge, because it scans the freshly
            // loaded rows.
            ShowSmartIdColumn(certDS.CERTIF);

            this.GetCertInfo();

            UpdateAccessButtonTool();
            UpdateMenu();
            SetSummaries();

            // The e-mail check runs only when the certificate request button is shown.
            if (_ShowCertReqButton)
            {
                CheckEmail();
            }
            // USEDCRT stays hidden after every refresh, including after the grid controller
            // rebuilds its columns.
            ultraGridCert.DisplayLayout.Bands[0].Columns["USEDCRT"].Hidden = true;
        }

        /// <summary>
        /// Shows the ISSMARTID column only if at least one row has a non-zero ISSMARTID; an empty
        /// table therefore hides it. The grid controller's hidden-column list is set to match and
        /// its controller is then rebuilt, so the two settings agree.
        /// </summary>
        private void ShowSmartIdColumn(CertDS.CERTIFDataTable certif)
        {
            bool v = false;
            foreach (CertDS.CERTIFRow row in certif)
            {
                if(row.ISSMARTID != 0)
                {
                    v = true;
                    break;
                }
            }
            ultraGridCert.DisplayLayout.Bands[0].Columns["ISSMARTID"].Hidden = !v;
            if (v)
            {
                _GridController.HiddenColumns = null;
            }
            else
            {
                _GridController.HiddenColumns = new List<string>() { "ISSMARTID" };
            }
            _GridController.CreateDTController(false);
        }


        #endregion
        #region Обработчики

        /// <summary>
        /// Enables the delete controls in the main window and on the local toolbar only when the
        /// binding list has rows. The sender and event arguments are not read, which lets
        /// UpdateMenu call it with nulls.
        /// </summary>
        private void certBS_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {


            bool haveRows = (certBS.List.Count > 0);

            if (_MainWindow != null)
            {
                ButtonTool but1 = _MainWindow.GetButtonToolByName("del_rec");
                ToolBase tmp_menu_item = _MainWindow.GetMenuItemByName("del_rec");
                if (but1 != null)
                {
                    but1.SharedProps.Enabled = haveRows;
                }
                if (tmp_menu_item != null)
                {
                    tmp_menu_item.SharedProps.Enabled = haveRows;
                }

            }
            ultraToolbarsManager.Toolbars[0].Tools["DelCert"].SharedProps.Enabled = haveRows;
        }


        #endregion
        #region GUI Events

        /// <summary>
        /// A DBNull FORSIGN or FORCRYPT counts as 1. Both flags set gives the universal label, one
        /// flag gives encryption or signing, and neither leaves CERTAPP unchanged. Visibility,
        /// color and days to expiry are then set for the row.
        /// </summary>
        private void ultraGridCert_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow row = e.Row;

            
            bool forSign = (row.Cells["FORSIGN"].Value == System.DBNull.Value || Convert.ToInt16(row.Cells["FORSIGN"].Value) == 1);
            bool forCrypt = (row.Cells["FORCRYPT"].Value == System.DBNull.Value || Convert.ToInt16(row.Cells["FORCRYPT"].Value) == 1);
            if (forCrypt && forSign)
            {
                row.Cells["CERTAPP"].Value = "Універсальний";
            }
            else if (forCrypt)
            {
                row.Cells["CERTAPP"].Value = "Шифрування";
            }
            else if (forSign)
            {
                row.Cells["CERTAPP"].Value = "Підписання";
            }
            SetHiddenRow(row);
            SetDaysToEnd(row);
        }

        

        /// <summary>
        /// Rows whose DTEND is before today get the error fore color and are hidden unless showAll
        /// is set. Rows whose DTFROM is later than now get the not-used color, and because that
        /// check comes second, it wins when both apply. Rows that are not expired keep their
        /// current Hidden value. DelSelectedCert relies on the error color.
        /// </summary>
        private void SetHiddenRow(UltraGridRow row)
        {
            object den = row.Cells["DTEND"].Value;
            object d1 = row.Cells["DTFROM"].Value;
            

            if (den != null && den != System.DBNull.Value && Convert.ToDateTime(den) < DateTime.Today)
            {
                row.Hidden = !showAll;
                row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecError;
            }
            if (d1 != null && d1 != System.DBNull.Value && Convert.ToDateTime(d1) > DateTime.Now)
            {
                row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecNotUsed;
            }
        }
        /// <summary>
        /// Computes days to expiry as the whole days of (DTEND − now) plus 1, and 0 when DTEND is
        /// null. TimeSpan.Days truncates toward zero: with DTEND at midnight tomorrow and now at
        /// 15:00, 9 hours give 0 and a result of 1; with DTEND at midnight yesterday and now at
        /// 15:00, −39 hours give −1 and a result of 0.
        /// </summary>
        private void SetDaysToEnd(UltraGridRow row)
        {
            int i = 0;
            object den = row.Cells["DTEND"].Value;
            if (den != null && den != System.DBNull.Value)
            {
                i = (Convert.ToDateTime(den) - DateTime.Now).Days + 1;
            }
            row.Cells["DaysToEnd"].Value = i;
        }

        #endregion

        /// <summary>
        /// If CERTDATA is DBNull, the bytes are requested from the ICert service by CODE and
        /// written into the row when it returns some, so later calls reuse them. The null check
        /// uses the untyped indexer so that reading an empty CERTDATA does not go through the typed
        /// property. Returns null when the row still has no data.
        /// </summary>
        public static byte[] GetCertDataByRow(ZvitData.CertDS.CERTIFRow certRow)
        {
            if (((System.Data.DataRow)certRow)["CERTDATA"] == System.DBNull.Value)
            {
                byte[] data = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.ICert)) as ZvitInterface.ICert).GetCertData(certRow.CODE);
                if(data != null)
                {
                    certRow.CERTDATA = data;
                }
            }
            if (!certRow.IsCERTDATANull())
            {
                return certRow.CERTDATA;
            }
            else
            {
                return null;
            }
        }

    }
}
