/*
 * Loads, saves and applies the settings of automatic processing, and opens documents and paints
 * rows for the journal grid. Settings travel as name/value dictionaries. ReadParams turns
 * "settings-item" XML children into dictionaries, which go through SetStringProps into
 * CommonSettings and into each item's Settings on the shared _AutoProcRunner. WriteParams reverses
 * this for the packed .acf file and for CreateSettingsNode. After settings change,
 * LoadRunnedProcList, UpdateCommonSettings, DataBind on each settings page and UpdateRunnerParams
 * run in that order to refresh the grids and push values into the runner. CreateRunner has to
 * build _AutoProcRunner before any method here that reads it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using EvreTix.CorrespondenceJournal.Settings;
using ZvitInterface;
using ZvitInterface.UniCrypt;
using ZvitShared.AutomaticProcessing;
using ZvitShared.AutomaticProcessing.Processors;
using ZvitShared.AutomaticProcessing.Settings;
using Infragistics.Win.UltraWinTabControl;

namespace EvreTix.CorrespondenceJournal {
    public partial class UCGlobalAutoProcJournal : UserControl, ITabUserControl2, ITabUserControl, IUCAutoRefreshView, ZvitInterface.IAutoProcEventsSubscriber, ITabUserControl4 {


        /// <summary>
        /// Asks for an .acf file, unpacks it and picks a settings node. It refreshes the UI only
        /// when the node was read; a corrupt file ends with a message and changes nothing further
        /// on screen.
        /// </summary>
        private void LoadAllSettings() {
            String fileName;
            using (OpenFileDialog ofd = new OpenFileDialog()) {
                ofd.Filter = "(ACF files)|*.acf";
                if (ofd.ShowDialog() != DialogResult.OK) {
                    return;
                } else {
                    Byte[] decrData;
                    // The whole file is read into memory. If unpacking reports false, the method
                    // returns silently without any message.
                    using (MemoryStream msSrc = new MemoryStream(File.ReadAllBytes(ofd.FileName)), withoutZip = new MemoryStream()) {
                        if (!ZipPacker.UnpackXMLStream(msSrc, withoutZip)) {
                            return;
                        }
                        withoutZip.Flush();
                        decrData = withoutZip.ToArray();
                    }

                    bool isSuccess = true;
                    if (decrData != null) {
                        System.Xml.XmlDocument xmlConf = MELVILIA.Config.XmlUtils.Load(decrData);
                        // A root "settings" element is the layout that SaveAllSettings writes.
                        // Otherwise the file is treated as holding several organisations.
                        System.Xml.XmlNode node = xmlConf.SelectSingleNode("/settings");
                        if (node == null) {
                            // The loop never breaks, so the last matching org decides. A later
                            // match with no "settings" child sets node back to null.
                            foreach (System.Xml.XmlNode nodeOrg in xmlConf.SelectNodes("/configuration/org")) {
                                System.Xml.XmlAttribute attr = nodeOrg.Attributes["EDRPOU"];
                                if (attr != null && attr.Value != null) {
                                    System.Xml.XmlAttribute attrDept = nodeOrg.Attributes["DEPT"];
                                    string copyOrgOKPO = attr.Value.Trim();
                                    string copyOrgDepartment = attrDept == null ? null : attrDept.Value;
                                    // A missing DEPT counts as empty. Only the file side is
                                    // trimmed, so DEPT=" 01 " matches a current department of
                                    // "01", and no DEPT matches a null current department.
                                    copyOrgDepartment = (copyOrgDepartment ?? string.Empty).Trim();
                                    if (Client.Globals.CurrentFirmEDRPOU == copyOrgOKPO && (Client.Globals.CurrentFirmDept ?? string.Empty) == copyOrgDepartment) {
                                        node = nodeOrg.SelectSingleNode("settings");
                                    }
                                }
                            }
                        }


                        // In this branch isSuccess stays true, so after the message the method
                        // still goes on to the refresh below and shows the file name.
                        if (node == null) {
                            MsgBox.Show("Не знайдено цільової установи", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        } else {
                            System.Xml.XmlNode nOut = node.SelectSingleNode("CommonOuter");
                            System.Xml.XmlNode nIn = node.SelectSingleNode("CommonInner");
                            try {
                                // Both common nodes are required. Per-item nodes are optional: an
                                // item without its own node keeps its current settings.
                                if (nOut != null && nIn != null) {
                                    // The inner common settings are applied before the outer ones
                                    // go through LoadSettings.
                                    CommonSettings.SetStringProps(ReadParams(nIn));
                                    LoadSettings(ReadParams(nOut));
                                    foreach (LogEnum item in _AutoProcRunner.AutoItemProcList.AllProcEnumList) {
                                        System.Xml.XmlNode settNode = node.SelectSingleNode(item.ToString());
                                        if (settNode != null) {
                                            _AutoProcRunner.AutoItemProcList[item].Settings.SetStringProps(ReadParams(settNode));
                                        }
                                    }
                                } else {
                                    isSuccess = false;
                                }
                            } catch {
                                // Any exception marks the file as corrupt. Settings applied before
                                // the exception remain applied.
                                isSuccess = false;
                            }
                        }

                    } else {
                        isSuccess = false;
                    }
                    if (!isSuccess) {
                        MsgBox.Show("Конфігурація пошкоджена", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    fileName = Path.GetFileName(ofd.FileName);
                }
            }
            LoadRunnedProcList();
            UpdateCommonSettings();
            foreach (KeyValuePair<LogEnum, UCAutoProcSettBase> item in _SettNavList) {
                item.Value.DataBind();
            }
            UpdateRunnerParams();
            _SettNavList[LogEnum.l_am_CommonSett].BringToFront();
            // Only the file name, without its folder, is shown as the settings source.
            CommonSettingsControl.SettPath = fileName;
        }

        /// <summary>
        /// Uses the invariant culture so numbers and dates come out in the same text form that
        /// WriteParams stores. A null value becomes an empty string.
        /// </summary>
        private Dictionary<string, string> ConvertToStringDictionary(Dictionary<string, object> dict) {
            Dictionary<string, string> res = new Dictionary<string, string>();
            foreach (KeyValuePair<string, object> item in dict) {
                res.Add(item.Key, Convert.ToString(item.Value, System.Globalization.CultureInfo.InvariantCulture));
            }
            return res;
        }

        /// <summary>
        /// Copies start parameters into CommonSettings and the runner, then replaces each listed
        /// item's settings. The run list becomes exactly the keys of ItemParams; GetParams builds a
        /// dictionary of the same shape.
        /// </summary>
        public void ApplyParams(ZvitInterface.AutoProcStartParams prms) {
            CommonSettings.AutoProcInterval = prms.CommonParams.Interval;
            CommonSettings.ActivationDays = prms.CommonParams.RcvMailDays;
            CommonSettings.ActivationStart = prms.CommonParams.RcvMailTimeStart;
            CommonSettings.ActivationEnd = prms.CommonParams.RcvMailTimeEnd;
            CommonSettings.ReceiveEmail = prms.CommonParams.ReceiveMail;
            CommonSettings.ReceiveEmailCertAll = prms.CommonParams.ReceiveEmailCertAll;
            CommonSettings.ReplacePartnerData = prms.CommonParams.ReplaceDocDataWithEDKData;
            CommonSettings.SendOnlyWithCorrectPartners = prms.CommonParams.CheckEDK;
            // UpdateRunnerParams, called below, sets QueryEncipherCert again outside MailExchange
            // and may clear it, so this value can be overridden.
            _AutoProcRunner.QueryEncipherCert = prms.CommonParams.QueryCryptCert;
            _AutoProcRunner.QuerySignCert = prms.CommonParams.QuerySignCert;

            List<LogEnum> lst = new List<LogEnum>();
            foreach (KeyValuePair<LogEnum, Dictionary<string, object>> item in prms.ItemParams) {
                lst.Add(item.Key);
                _AutoProcRunner.AutoItemProcList[item.Key].Settings.SetStringProps(ConvertToStringDictionary(item.Value));
            }
            _AutoProcRunner.AutoItemProcList.RunProcEnumList = lst;

            // UpdateRunnerParams rebuilds RunProcEnumList from the checked rows of ugItems. The
            // list set above therefore lasts only as far as LoadRunnedProcList carries it into
            // that grid.
            LoadRunnedProcList();
            UpdateCommonSettings();
            foreach (KeyValuePair<LogEnum, UCAutoProcSettBase> item in _SettNavList) {
                item.Value.DataBind();
            }
            UpdateRunnerParams();
            _SettNavList[LogEnum.l_am_CommonSett].BringToFront();
            // Unlike a file load, no file name is shown here; the settings-type label is reset
            // instead.
            CommonSettingsControl.ResetSettTypeLbl();
        }

        public void CreateSettingsNode(System.Xml.XmlNode rootNode) {
            // An XmlDocument has no OwnerDocument, so when the document itself is passed in it is
            // used as the factory for new nodes.
            System.Xml.XmlDocument ownerDocument = rootNode.OwnerDocument ?? (System.Xml.XmlDocument)rootNode;

            System.Xml.XmlNode settingsNode = ownerDocument.CreateElement("settings");
            rootNode.AppendChild(settingsNode);

            System.Xml.XmlNode commonOut = ownerDocument.CreateElement("CommonOuter");
            // SaveSettings fills this dictionary in place with the run list, mail count and
            // inactive list, and it also writes the dictionary back to the user config.
            // CommonOuter therefore holds both the stored keys and the current run state.
            Dictionary<string, string> cfg = GetConfig(true);
            SaveSettings(cfg);

            WriteParams(commonOut, cfg);
            settingsNode.AppendChild(commonOut);

            System.Xml.XmlNode commonIn = ownerDocument.CreateElement("CommonInner");
            WriteParams(commonIn, CommonSettings.Properties);
            settingsNode.AppendChild(commonIn);

            // Every known item is written, running or not, under its enum name. LoadAllSettings
            // reads the nodes back by the same names.
            foreach (LogEnum item in _AutoProcRunner.AutoItemProcList.AllProcEnumList) {
                System.Xml.XmlNode prmNode = ownerDocument.CreateElement(item.ToString());
                WriteParams(prmNode, _AutoProcRunner.AutoItemProcList[item].Settings.Properties);
                settingsNode.AppendChild(prmNode);
            }

        }


        /// <summary>
        /// Mirror of LoadAllSettings: builds the settings XML, packs it and writes the bytes.
        /// </summary>
        private void SaveAllSettings() {
            using (SaveFileDialog sfd = new SaveFileDialog()) {
                sfd.Filter = "(ACF files)|*.acf";
                if (sfd.ShowDialog() != DialogResult.OK) {
                    return;
                }
                System.Xml.XmlDocument outXmlDoc = new System.Xml.XmlDocument();
                CreateSettingsNode(outXmlDoc);
                using (MemoryStream inMem = new MemoryStream(), outMem = new MemoryStream()) {
                    outXmlDoc.Save(inMem);
                    // Rewinds the stream so the packer reads the XML from its start rather than
                    // from the end left by Save.
                    inMem.Position = 0;
                    ZipPacker.PackXmlStream(inMem, outMem);
                    outMem.Flush();
                    File.WriteAllBytes(sfd.FileName, outMem.ToArray());
                }
                CommonSettingsControl.SettPath = Path.GetFileName(sfd.FileName);
            }
        }

        /// <summary>
        /// Reads only the direct "settings-item" children. Entries missing a name or a value are
        /// skipped, and for a repeated name the last value wins.
        /// </summary>
        private Dictionary<string, string> ReadParams(System.Xml.XmlNode parentNode) {
            Dictionary<string, string> res = new Dictionary<string, string>();
            foreach (System.Xml.XmlNode node in parentNode.SelectNodes("settings-item")) {
                if (node.Attributes["name"] != null && node.Attributes["value"] != null) {
                    res[node.Attributes["name"].Value] = node.Attributes["value"].Value;
                }
            }
            return res;
        }

        /// <summary>
        /// Copies the entries into an object dictionary so that one writer serves both kinds.
        /// Strings pass through Convert.ToString unchanged.
        /// </summary>
        private void WriteParams(System.Xml.XmlNode parentNode, Dictionary<string, string> prm) {
            Dictionary<string, object> tmpDict = new Dictionary<string, object>();
            foreach (KeyValuePair<string, string> item in prm) {
                tmpDict.Add(item.Key, item.Value);
            }
            WriteParams(parentNode, tmpDict);
        }

        /// <summary>
        /// parentNode must already belong to a document, since its OwnerDocument creates the
        /// elements. Each key becomes one "settings-item" element with name and value attributes.
        /// </summary>
        private void WriteParams(System.Xml.XmlNode parentNode, Dictionary<string, object> prm) {
            foreach (KeyValuePair<string, object> item in prm) {
                System.Xml.XmlNode node = parentNode.OwnerDocument.CreateElement("settings-item");
                node.Attributes.Append(parentNode.OwnerDocument.CreateAttribute("name")).Value = item.Key;
                node.Attributes.Append(parentNode.OwnerDocument.CreateAttribute("value")).Value = Convert.ToString(item.Value, System.Globalization.CultureInfo.InvariantCulture);
                parentNode.AppendChild(node);
            }
        }

        /// <summary>
        /// Uses the config name for saving, which in ExcMain always includes the firm code.
        /// </summary>
        public void SaveSettings() {
            Dictionary<string, string> cfg = GetConfig(false);
            SaveSettings(cfg);
        }

        /// <summary>
        /// Saves each running item's settings and the common settings, then stores the run state in
        /// cfg and writes cfg to the user config. Failures are swallowed, singly per item and as a
        /// whole, so one failing item does not stop the rest and a failed save gives no message.
        /// </summary>
        public void SaveSettings(Dictionary<string, string> cfg) {
            try {
                string runLst = string.Empty;
                List<LogEnum> logNumLst = _AutoProcRunner.AutoItemProcList.RunProcEnumList;
                // Joins the enum names with colons, so running items A, B and C give "A:B:C", and
                // an empty list gives an empty string.
                for (int i = 0; i < logNumLst.Count; i++) {
                    if (i == 0) {
                        runLst += logNumLst[i].ToString();
                    } else {
                        runLst = runLst + ":" + logNumLst[i].ToString();
                    }
                    try {
                        _AutoProcRunner.AutoItemProcList[logNumLst[i]].Settings.SaveSettings();
                    } catch { }
                }
                try {
                    ((AutoProcItemSettBase)_AutoProcRunner.AutoItemProcList.CommonSettings).SaveSettings();
                } catch { }

                if (!cfg.ContainsKey(SETK_RUNLIST)) {
                    cfg.Add(SETK_RUNLIST, runLst);
                } else {
                    cfg[SETK_RUNLIST] = runLst;
                }
                // The mail-check counter is always stored as "0".
                int pos = 0;
                if (!cfg.ContainsKey(SETK_CHECK_MAIL_COUNT)) {
                    cfg.Add(SETK_CHECK_MAIL_COUNT, pos.ToString());
                } else {
                    cfg[SETK_CHECK_MAIL_COUNT] = pos.ToString();
                }

                // Inactive items use a comma separator, unlike the colon-separated run list.
                cfg[SETK_INACTIVE_LIST] = string.Join(",", Array.ConvertAll<LogEnum, string>(_InactiveItemsOrder.ToArray(), x => Convert.ToString(x)));

                UserConfig.SaveConfig(GetConfigName(true), cfg);
            } catch { }
            // The operation monitor exists only when _Load created it, so it is saved even if the
            // config save above failed.
            if (_OperMonitor != null) {
                _OperMonitor.SaveSettings();
            }
        }

        private Dictionary<string, string> GetConfig(bool forSave) {
            return UserConfig.GetConfig(GetConfigName(forSave));
        }

        private string GetConfigName(bool forSave) { // для СПО берем (если сохраняем, то конфиг с учетом кода, если загружаем, то попытаемся загрузить для кода, не нашли, то загрузим для всех)
            // In ExcMain an instance of this class with firm code 42 saves under
            // "UCGlobalAutoProcJournal@42". On load it uses that name if such a config exists,
            // otherwise the plain type name. Other subsystems use "TypeName_SubSystem" for both
            // saving and loading.
            if (this._SubSystem == SubSystems.ExcMain) {
                string res = this.GetType().Name + "@" + _Context.FirmCode.ToString();
                if (forSave) {
                    return res;
                } else {
                    if (UserConfig.IsConfigExists(res)) {
                        return res;
                    } else {
                        return this.GetType().Name;
                    }
                }
            } else {
                return this.GetType().Name + "_" + _SubSystem.ToString();
            }
        }

        private void uGJournal_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e) {
            // In unified automatic processing, double-clicking a row opens nothing.
            if (Client.Globals.Ctx.IsUnifiedAutoProc) {
                return;
            }
            CheckOpenDocument();
        }

        /// <summary>
        /// Opens the card behind the current journal row. It returns quietly when there is no
        /// current row, the CARDCODE column is absent, the code is DBNull or not positive, or no
        /// card is found.
        /// </summary>
        private void CheckOpenDocument() {
            if (bSJournal.Current == null) {
                return;
            }
            if (!((DataRowView)bSJournal.Current).Row.Table.Columns.Contains("CARDCODE")) {
                return;
            }
            if (((DataRowView)bSJournal.Current).Row["CARDCODE"] == DBNull.Value) {
                return;
            }
            int cardCode = Convert.ToInt32(((DataRowView)bSJournal.Current).Row["CARDCODE"]);
            if (cardCode <= 0) {
                return;
            }
            var reps = RepsManager;
            var cardTable = reps.GetCardByCardId(cardCode, false);
            var card = cardTable.Count > 0 ? cardTable[0] : null;
            if (card == null) {
                return;
            }

            // The wait indicator appears only after the guards, so the early returns above need no
            // cleanup. The finally below hides it on every later path, including the access-denied
            // return.
            object hwnd = Client.Globals.MainWindow.ShowWait(GalsaRix.WaitDocLoad);

            try {
                try {

                    // A non-zero FORM is a form document and requires form access for the current
                    // user and firm. A zero FORM is opened as an RTF document part.
                    if (card.FORM != 0) { // Документ
                        if (!ObjHelper.GetAccessToForms.GetAccessToForm((long)card.FORM, Client.Globals.UserID, this._Context.FirmCode)) {
                            MsgBox.Show(GalsaRix.AccessDeniedMess, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                        var doc = reps.OpenDocument(cardCode, false);
                        if (NaklFunction.IsNaklForm((long)card.FORM)) {
                            // For waybill forms, NAKL_TYPE 0 opens with the incoming edit
                            // parameters; any other value opens with the outgoing ones.
                            if (doc.GetDocumentInstance().GetLongValue("NAKL_TYPE") == 0) {
                                Doc.DocManager.OpenDocView(doc, new EvreTix.Nakl.InNaklEditParams(), SubSystems.ExcMain, false, null, true);
                            } else {
                                Doc.DocManager.OpenDocView(doc, new EvreTix.Nakl.OutNaklEditParams(), SubSystems.ExcMain, false, null, true);
                            }
                        } else {
                            Doc.DocManager.OpenDocView(doc, SubSystems.ExcRTF);
                        }
                    } else {
                        // RepInput_PU is used when the card has no PARTCODE. A PARTCODE that is
                        // not a member of RTFDocPart makes Enum.Parse throw, and the handlers
                        // below show the error.
                        ZvitInterface.RTFDoc.RTFDocPart docPart = ZvitInterface.RTFDoc.RTFDocPart.RepInput_PU;
                        var cardData = ZvitInterface.ObjHelper.GetRTFs.GetRDCardFieldsData(cardCode, new string[] { "PARTCODE" });
                        if (cardData.Count > 0 && cardData.ContainsKey("PARTCODE")) {
                            docPart = (ZvitInterface.RTFDoc.RTFDocPart)Enum.Parse(typeof(ZvitInterface.RTFDoc.RTFDocPart), cardData["PARTCODE"].ToString());
                        }
                        EvreTix.RTFDoc.RTFView.UCDoc.Run(new EvreTix.RTFDoc.RTFView.UCDocRunParams() {CardCode = cardCode, RtfPartMode = docPart });
                    }
                } catch (Exception e) {
                    // Rethrows the innermost exception so that a DocOperationException wrapped in
                    // other exceptions reaches its own handler below.
                    throw e.GetBaseException();
                }
            } catch (DocOperationException e) {
                MsgBox.Show(e.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            } catch (Exception e) {
                // For other errors the inner exception's message is preferred when there is one.
                string msg = e.Message;
                if (e.InnerException != null) {
                    msg = e.InnerException.Message;
                }
                MsgBox.Show(msg, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            } finally {
                Client.Globals.MainWindow.HideWait(hwnd);
            }
        }

        /// <summary>
        /// A TEXT value starting with '$' marks a highlighted row. Every '$' is removed, not only
        /// the first, so "$Sent $5" shows as "Sent 5".
        /// </summary>
        private void uGJournal_InitializeRow(object sender, InitializeRowEventArgs e) {
            if (e.Row == null) {
                return;
            }
            object obj = e.Row.Cells["TEXT"].Value;
            if (obj != null && obj.ToString().Length > 0 && obj.ToString()[0] == '$') {
                // The row is made bold only when an earlier row has been initialized, because
                // _PrevInitRow is set at the end of each call.
                if (_PrevInitRow != null) {
                    e.Row.Appearance.FontData.Bold = DefaultableBoolean.True;
                }
                e.Row.Cells["TEXT"].Value = obj.ToString().Replace('$'.ToString(), "");
            }

            // EVENTNUM may be an enum name or number. An empty value, DBNull included, skips
            // colouring. Scan-mail rows borrow the colour of the DPA e-mail sending item.
            object eventnum = ((System.Data.DataRowView)e.Row.ListObject).Row["EVENTNUM"];
            if (!string.IsNullOrEmpty(eventnum.ToString())) {
                LogEnum le = (LogEnum)Enum.Parse(typeof(LogEnum), eventnum.ToString());
                if (le == LogEnum.l_ScanMail) {
                    le = LogEnum.l_DPAEmailSend;
                }
                // With the null-conditional, an item missing from the list or a null colour leaves
                // the background unchanged.
                Color? clr = _AutoProcRunner.AutoItemProcList[le]?.Settings.DisplayColor;
                if (clr != null) {
                    e.Row.Appearance.BackColor = (Color)clr;
                }
            }

            Infragistics.Win.UltraWinGrid.UltraGridCell chk1 = e.Row.Cells[CHECKEDKIMG];
            Infragistics.Win.UltraWinGrid.UltraGridCell chk2 = e.Row.Cells[CHECKLICIMG];
            // Check icons are shown only for rows with an appendix. A positive value shows the
            // accept image and "1", DBNull shows an empty cell, and zero or a negative value shows
            // the reject image and "0".
            if (e.Row.Cells["IDAPPENDIX"].Value != DBNull.Value) {
                if (e.Row.Cells[CHECKEDK].Value != DBNull.Value && Convert.ToInt32(e.Row.Cells[CHECKEDK].Value) > 0) {
                    chk1.Appearance.Image = BmpAcc;
                    chk1.Value = "1";
                } else if (e.Row.Cells[CHECKEDK].Value == DBNull.Value) {
                    chk1.Value = String.Empty;
                } else {
                    chk1.Appearance.Image = BmpRet;
                    chk1.Value = "0";
                    // A failed EDK check paints the row IndianRed, overriding any item colour set
                    // above. A failed licence check changes only its own cell.
                    e.Row.Appearance.BackColor = System.Drawing.Color.IndianRed;
                }

                if (e.Row.Cells[CHECKLIC].Value != DBNull.Value && Convert.ToInt32(e.Row.Cells[CHECKLIC].Value) > 0) {
                    chk2.Appearance.Image = BmpAcc;
                    chk2.Value = "1";
                } else if (e.Row.Cells[CHECKLIC].Value == DBNull.Value) {
                    chk2.Value = String.Empty;
                } else {
                    chk2.Appearance.Image = BmpRet;
                    chk2.Value = "0";
                }
            } else {
                chk1.Value = String.Empty;
                chk2.Value = String.Empty;
            }

            _PrevInitRow = e.Row;
        }

        /// <summary>
        /// Steps cyclically through the colour table: with three colours and index 2, the next
        /// index is 0.
        /// </summary>
        private void GenerateNewGrpColor() {
            _CurGrpColorInx++;
            if (_CurGrpColorInx >= _ColorHashTable.Count) {
                _CurGrpColorInx = 0;
            }
            _CurGrpColor = _ColorHashTable[_CurGrpColorInx];
        }

        /// <summary>
        /// Runs the first-time setup of the control: grid view, available and running item lists,
        /// progress panels and the operation monitor.
        /// </summary>
        private void _Load() {
            _Loaded = true;

            if (ugJournalLogs.Rows.Count > 0) {
                // The filter operation is activated only when the log grid already has rows.
                GridController.SetActiveFilterOperation(true, false);
            }
            _GridController.LoadView();
            LoadAvailableProcList();
            // With text status on, the progress panel is hidden; otherwise it fills the control
            // and is brought to the front.
            if (_TextStatusEnabled) {
                upProgress.Visible = false;
            } else {
                upProgress.Dock = DockStyle.Fill;
                upProgress.BringToFront();
            }
            upbSendProgress.Maximum = 0;
            LoadRunnedProcList();

            // The operation monitor tab is created for every subsystem except MailExchange.
            // Otherwise _OperMonitor stays null, which is why SaveSettings checks it.
            if (_SubSystem != SubSystems.MailExchange) {
                _OperMonitor = new CorrespondenceJournal.Monitors.UCOperMonitor(null);
                _OperMonitor.LoadSettings();
                UltraTab tab = tcMonitors.Tabs.Add("oper-monitor");
                tab.Text = _OperMonitor.TabCaption;
                tab.TabPage.Controls.Add(_OperMonitor);
                _OperMonitor.Dock = DockStyle.Fill;
                _OperMonitor.BringToFront();
            }
            ugJournalLogs.DisplayLayout.GroupByBox.Hidden = true;

            CommonSettingsControl.ERPNPropChanged += new EventHandler(CommonSettingsControl_ERPNPropChanged);
            CommonSettingsControl.ReceiveMailChanged += new EventHandler(CommonSettingsControl_ReceiveMailChanged);
        }

        private void CommonSettingsControl_ERPNPropChanged(object sender, EventArgs e) {
            SetAutoProcERPNSett(CommonSettings.SetERPNProp);
        }

        /// <summary>
        /// Switching off e-mail receiving also removes the message-center display item from the
        /// running items, when it is present.
        /// </summary>
        void CommonSettingsControl_ReceiveMailChanged(object sender, EventArgs e) {
            if (!CommonSettings.ReceiveEmail) {
                if (_AutoProcRunner.AutoItemProcList.RunProcEnumList.Contains(LogEnum.l_RunShowInMessCenter)) {
                    DeleteRunnedProcs(new List<LogEnum>() { LogEnum.l_RunShowInMessCenter });
                }
             }
        }

        /// <summary>
        /// Must run before the other methods here, which all go through _AutoProcRunner. Settings
        /// are loaded only after the runner exists, because item settings live inside it.
        /// </summary>
        public void CreateRunner() {
            _AutoProcRunner = new AutoProcRunner(_Context, this, this, LogNumTable, _SubSystem);
            LoadSettings();
            LoadAvailableProcList();
        }


        #region UCAutoProcJournal

        /// <summary>
        /// Checks the active item first, then each other selected item. When a selected item fails,
        /// it is activated so the user sees which settings block the start; a failing active item
        /// needs no activation.
        /// </summary>
        public bool CheckIsStartPossible() {
            LogEnum? curEnum = ActiveEnum;
            if (curEnum != null) {
                bool res = _SettNavList[(LogEnum)curEnum].CheckIsStartPossible(true);
                if (!res) {
                    return false;
                }
            }

            foreach (LogEnum item in GetSelectedItems()) {
                if ((curEnum == null) || (((LogEnum)curEnum) != item)) {
                    bool res = _SettNavList[item].CheckIsStartPossible(true);
                    if (!res) {
                        ActivateItem(item);
                        return false;
                    }
                }
            }
            return true;
        }

        public int Interval {
            get { return CommonSettings.AutoProcInterval; }
        }

        /// <summary>
        /// Keys each running item by its LogEnumName, giving the same shape ApplyParams accepts.
        /// </summary>
        public Dictionary<LogEnum, Dictionary<string, object>> GetParams() {
            Dictionary<LogEnum, Dictionary<string, object>> res = new Dictionary<LogEnum, Dictionary<string, object>>();
            foreach (IAutoProcItem item in _AutoProcRunner.AutoItemProcList.RunAutoProcList) {
                res[item.LogEnumName] = item.Settings.Properties;
            }
            return res;
        }

        /// <summary>
        /// Rebuilds the run list from the checked rows of ugItems, skipping the common-settings
        /// row, then copies the common settings into the runner.
        /// </summary>
        public void UpdateRunnerParams() {
            List<LogEnum> logEnumLst = new List<LogEnum>();
            foreach (UltraGridRow row in ugItems.Rows) {
                if (row.Cells["CHECK"].Value != DBNull.Value && Convert.ToBoolean(row.Cells["CHECK"].Value)) {
                    LogEnum en = (LogEnum)Convert.ToInt16(row.Cells["CODE"].Value);
                    if (en != LogEnum.l_am_CommonSett) {
                        logEnumLst.Add(en);
                    }
                }
            }
            _AutoProcRunner.AutoItemProcList.RunProcEnumList = logEnumLst;

            bool sendMailWithCrypt = CommonSettings.ReceiveEmail;

            // Outside MailExchange, receiving mail follows the ReceiveEmail setting and the cipher
            // certificate is queried by default. The conditions below may change both.
            if (this._SubSystem != SubSystems.MailExchange) {
                _AutoProcRunner.AllowReceiveMail = sendMailWithCrypt;
                _AutoProcRunner.QueryEncipherCert = true;
            }
            _AutoProcRunner.ReceiveEmailCertAll = CommonSettings.ReceiveEmailCertAll;
            _AutoProcRunner.SendEDKCheckedOnly = this.SendEDKCheckedOnly;
            _AutoProcRunner.ReplaceWithEDKData = this.ReplaceWithEDKData;
            _AutoProcRunner.DuplicateLogMessagesInStatus = this.DuplicateLogMessagesInStatus;
            _AutoProcRunner.RcvMailDays = CommonSettings.ActivationDays;
            _AutoProcRunner.TimeRcvMailStart = CommonSettings.ActivationStart;
            _AutoProcRunner.TimeRcvMailEnd = CommonSettings.ActivationEnd;

            bool queryEncipherCert = false;
            foreach (IAutoProcItem item in _AutoProcRunner.AutoItemProcList.RunAutoProcList) {
                if (item is NaklSendToDPAProcItem) {
                    // Sending to the DPA through folders turns off mail receiving but still
                    // requires the cipher certificate.
                    if (((AutoSendToDPASett)item.Settings).UseFolders) {
                        _AutoProcRunner.AllowReceiveMail = false;
                        _AutoProcRunner.QueryEncipherCert = true;
                    }
                } else if (item is ProcessIncomingDocuments) {
                    ProcIncomingSettings pi = item.Settings as ProcIncomingSettings;
                    // Auto-accept adds four document types and the excise second copy adds four
                    // others. A type already in the list is not added again, and a null list is
                    // created.
                    if (pi.AutoAccept) {
                        if (pi.DocTypes == null) {
                            pi.DocTypes = new List<ZvitInterface.SDoc>() { SDoc.NKIL, SDoc.NKPL, SDoc.NPSK, SDoc.NPSP };
                        } else {
                            foreach (ZvitInterface.SDoc dt in new ZvitInterface.SDoc[] { SDoc.NKIL, SDoc.NKPL, SDoc.NPSK, SDoc.NPSP }) { if (!pi.DocTypes.Contains(dt)) pi.DocTypes.Add(dt); }
                        }
                    }
                    if (pi.SendExciseSecondCopy) {
                        if (pi.DocTypes == null) {
                            pi.DocTypes = new List<ZvitInterface.SDoc>() { SDoc.VPTU1512, SDoc.VPTU1513, SDoc.VPTU1709, SDoc.VPTU1710 };
                        } else {
                            foreach (ZvitInterface.SDoc dt in new ZvitInterface.SDoc[] { SDoc.VPTU1512, SDoc.VPTU1513, SDoc.VPTU1709, SDoc.VPTU1710 }) { if (!pi.DocTypes.Contains(dt)) pi.DocTypes.Add(dt); }
                        }
                    }
                    // Recomputed for each incoming-documents item, so if several run, the last one
                    // decides.
                    if (pi is object) queryEncipherCert = pi.SendGovQuery || pi.AutoAccept || pi.SendExciseSecondCopy;
                }
            }


            // With no running items, or only the items OnOnlySpecial accepts while no
            // incoming-document option needs a certificate, the cipher query is cleared, but only
            // when mail receiving is off. For example, an empty run list with AllowReceiveMail
            // false sets QueryEncipherCert to false.
            if ((_AutoProcRunner.AutoItemProcList.RunProcEnumList.Count == 0) || (OnOnlySpecial(_AutoProcRunner.AutoItemProcList.RunProcEnumList) && !queryEncipherCert)) {
                if (!_AutoProcRunner.AllowReceiveMail) {
                    _AutoProcRunner.QueryEncipherCert = false;
                }
            }

            int curThrdCnt;
            // The thread count is pushed only outside min-threads mode and only when it differs
            // from the last value pushed. With 4 cached and a setting of 8, SetAutoprocThrdCnt(8)
            // runs and 8 is cached, so a later call with 8 does nothing.
            if (!_MinThreadsMode && _ThrdCntMul != (curThrdCnt = CommonSettings.ThrdCnt)) {
                ZvitInterface.ObjHelper.GetRTFs.SetAutoprocThrdCnt(curThrdCnt);
                _ThrdCntMul = curThrdCnt;
            }
        }
        #endregion
    }
}
