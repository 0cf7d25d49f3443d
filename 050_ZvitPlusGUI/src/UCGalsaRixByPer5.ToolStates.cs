/*
 * Sets the enabled and visible state of main-window menu items and toolbar buttons for a document
 * grid. It reads the active row's CODE, READONLYBLNK, ISARCHIVE, CHARCODE, STAN and SENDSTT cells,
 * the selected rows, the current status filter and SubSystemAccess rights. BeforeDropDownPopup and
 * AfterCloseUpPopup recompute menu items, and UpdateAccessButtonTool applies access rights.
 * Collapse handlers record collapsed group-by rows as "root::value" codes in _GroupRowsCollapsed
 * and collapsed data rows by CODE, and RestoreGrpCollapsedRows reapplies those codes. FillFilter
 * and ApplyFilter carry period, part and send status to and from a filter through the owner
 * UCGalsaRixMain5.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;

using EvreTix;
using ZvitData;
using ZvitInterface;
using EvreTix.ArchiveMngr;
using ZvitClientInterface;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using ZvitClientInterface.Client;
using ZvitShared.Helpers;

namespace ZvitPlusGUI
{
    public partial class UCGalsaRixByPer5 : EvreTix.galsarix.GalsaRixPlus5, ITabUserControl2, ISubSysFilter
    {
        /// <summary>
        /// Works out flags from the active row and the selected rows, then sets each named menu
        /// item it finds. An item the main window does not return is left as it was. Every flag
        /// starts false, so with no active data row every row-bound command ends up disabled.
        /// </summary>
        public void BeforeDropDownPopup()
        {
            bool rExist = this.RowsExist;
            // True in the archive registry view. It blocks signing, group export and both registry
            // commands below.
            bool IfFromArhive = this.CurSttFltr == RstFilter.ArhiveRst;
            bool isDataRowActive = false;
            bool isFromYear = false;
            bool looksLikeSmkor = false;
            bool isAnySended = false;
            bool hideRowCommands = false;
            bool isJ14905F14905 = false;
            if (ultraGrid1.ActiveRow != null && ultraGrid1.ActiveRow.IsDataRow)
            {
                // A row counts as a document only when CODE is a positive number, so a CODE of 0
                // or DBNull gives false.
                isDataRowActive =
                (ultraGrid1.ActiveRow.Cells["CODE"].Value != null
                && ultraGrid1.ActiveRow.Cells["CODE"].Value != DBNull.Value
                && Convert.ToInt64(ultraGrid1.ActiveRow.Cells["CODE"].Value) > 0);
                // A missing READONLYBLNK column, null or DBNull all count as false. In this method
                // the flag only gates delete.
                isFromYear =
                (ultraGrid1.ActiveRow.Band.Columns.Exists("READONLYBLNK")
                && ultraGrid1.ActiveRow.Cells["READONLYBLNK"].Value != null
                && ultraGrid1.ActiveRow.Cells["READONLYBLNK"].Value != DBNull.Value
                && Convert.ToInt64(ultraGrid1.ActiveRow.Cells["READONLYBLNK"].Value) > 0);
                // In this method the flag is taken from ISARCHIVE. AfterCloseUpPopup and
                // UpdateAccessButtonTool fill their flag of the same meaning from READONLYBLNK
                // instead.
                hideRowCommands =
                (ultraGrid1.ActiveRow.Band.Columns.Exists("ISARCHIVE")
                && ultraGrid1.ActiveRow.Cells["ISARCHIVE"].Value != null
                && ultraGrid1.ActiveRow.Cells["ISARCHIVE"].Value != DBNull.Value
                && Convert.ToInt64(ultraGrid1.ActiveRow.Cells["ISARCHIVE"].Value) > 0);


                // A DBNull CHARCODE turns into an empty string here, so the prefix test below is
                // skipped for it.
                string charcode = ultraGrid1.ActiveRow.Cells["CHARCODE"].Value.ToString();
                looksLikeSmkor = this.IsSMKORDoc(charcode);

                if (!String.IsNullOrEmpty(charcode))
                {
                    // A prefix match, so a code such as "J1490501" also sets the flag. The flag
                    // disables signing and both registry commands.
                    if (charcode.StartsWith("J14905") || charcode.StartsWith("F14905"))
                    {
                        isJ14905F14905 = true;
                    }
                }
            }

            // looksLikeSmkor ends true if the active row or any selected row passes IsSMKORDoc.
            // isAnySended ends true if any selected row has SENDSTT equal to 0. Once a flag is
            // true, its test is not run again for later rows.
            List<UltraGridRow> rows = this.GetSelectedRows(ultraGrid1);
            foreach (UltraGridRow rw in rows)
            {
                string charcode = rw.Cells["CHARCODE"].Value.ToString();

                if (!looksLikeSmkor)
                {
                    looksLikeSmkor = this.IsSMKORDoc(charcode);
                }

                object sendsttval = rw.Cells["SENDSTT"].Value;
                if (!isAnySended && sendsttval != null && sendsttval != DBNull.Value)
                {
                    // For example, SENDSTT values 3 then 0 leave the flag false after the first
                    // row and set it true on the second. No later row is read for it.
                    isAnySended = Convert.ToInt32(sendsttval) == 0;
                }
            }

            // Print, exportPDF and export share the same rule: a positive-code active row that the
            // ISARCHIVE test does not hide.
            var miPrint = Client.Globals.MainWindow.GetMenuItemByName("print");
            if (miPrint != null)
            {
                miPrint.SharedProps.Enabled = isDataRowActive && !hideRowCommands;
            }

            var miExportPDF = Client.Globals.MainWindow.GetMenuItemByName("exportPDF");
            if (miExportPDF != null)
            {
                miExportPDF.SharedProps.Enabled = isDataRowActive && !hideRowCommands;
            }

            var miExport = Client.Globals.MainWindow.GetMenuItemByName("export");
            if (miExport != null)
            {
                miExport.SharedProps.Enabled = isDataRowActive && !hideRowCommands;
            }

            var miSignCrypt = Client.Globals.MainWindow.GetMenuItemByName("save_crypt_doc");
            // Signing needs rows, a non-archive view and an active document row not hidden by
            // ISARCHIVE. The form must not be flagged by NaklFunction.isGnauKvtDoc, must not be
            // J14905/F14905, and its form part must differ from ZMain_Kvt. The card must also not
            // be reported by IsCardHistory. Because of && short-circuiting, IsCardHistory is only
            // called once every earlier test passes.
            if (miSignCrypt != null)
            {
                // смотрим, отключать ли кнопку "форм. док. с подписью и печатью"
                bool HistoryFlag = false;
                // IsCardHistory gives HistoryFlag out. Its value is not read afterwards.
                miSignCrypt.SharedProps.Enabled = rExist && !IfFromArhive && isDataRowActive && !hideRowCommands
                     && !NaklFunction.isGnauKvtDoc(this.CurFormCode) && !isJ14905F14905
                     && ObjHelper.GetReps.GetFormPart(this.CurFormCode) != (int)ZFormPart.ZMain_Kvt
                     && !ObjHelper.GetRDHistory.IsCardHistory(this.CurCardCode, out HistoryFlag);
            }

            var miDel = Client.Globals.MainWindow.GetMenuItemByName("del");
            if (miDel != null)
            {
                // Delete is also blocked when READONLYBLNK marks the row.
                miDel.SharedProps.Enabled = isDataRowActive && !hideRowCommands && !isFromYear;
            }

            #region поиск по текущему выбору - что-то готово к отправке (доступ на архив). смотрим текущую строку!
            // Starts true and turns false on the first exact, case-sensitive match of the active
            // row's STAN text against the list below.
            bool rstNeedEnabled = true;

            string break1Xml = GalsaRix.RstNav9;
            string break2Xml = GalsaRix.RstNav10;
            string break3Xml = GalsaRix.RstNav11;
            string break4Xml = GalsaRix.RstNav12;
            string break5Xml = GalsaRix.RstNav13;
            string break6Xml = GalsaRix.RstNav14;
            string break7Xml = GalsaRix.RstNav16;
            string break8Xml = GalsaRix.RstNav17;
            string break9Xml = GalsaRix.RstNav18;
            string break10Xml = GalsaRix.RstNav20;
            string break11Xml = GalsaRix.RstNav26;
            string break12Xml = GalsaRix.RstNav27;

            string break1Xml2 = GalsaRix.SentStt;

            string break1Xml3 = GalsaRix.RstNavOne9;
            string break2Xml3 = GalsaRix.RstNavOne10;
            string break3Xml3 = GalsaRix.RstNavOne11;
            string break4Xml3 = GalsaRix.RstNavOne12;
            string break5Xml3 = GalsaRix.RstNavOne13;
            string break6Xml3 = GalsaRix.RstNavOne14;

            string break1Xml4 = GalsaRix.RstNavOne15;

            string break1Xml5 = GalsaRix.RstNavOne17;

            string break1Xml6 = GalsaRix.RstNavOne20;

            // Gathers 22 GalsaRix values. Their order only decides which one matches first, not
            // the result.
            string[] breaks = {
                break1Xml,
                break2Xml,
                break3Xml,
                break4Xml,
                break5Xml,
                break6Xml,
                break7Xml,
                break8Xml,
                break9Xml,
                break10Xml,
                break11Xml,
                break12Xml,
                break1Xml2,
                break1Xml3,
                break2Xml3,
                break3Xml3,
                break4Xml3,
                break5Xml3,
                break6Xml3,
                break1Xml4,
                break1Xml5,
                break1Xml6
            };


            // The send and sign registry commands are disabled when the active row's STAN text
            // exactly equals any of the listed GalsaRix values.
            foreach (string breakItem in breaks)
            {
                // With no active row, the loop leaves rstNeedEnabled true. Both registry commands
                // still stay disabled because isDataRowActive is false.
                if ((ultraGrid1.ActiveRow != null))
                {
                    if ((ultraGrid1.ActiveRow.Cells["STAN"].Value != null) && (ultraGrid1.ActiveRow.Cells["STAN"].Value != DBNull.Value)
                        && (ultraGrid1.ActiveRow.Cells["STAN"].Value.ToString() == breakItem))
                    {
                        rstNeedEnabled = false;
                        break;
                    }
                }
            }

            var miSignRstList = Client.Globals.MainWindow.GetMenuItemByName("sign_reestr");
            if (miSignRstList != null)
            {
                // Registry signing adds the STAN test to the usual row conditions, but not the
                // license check that send_reestr uses.
                miSignRstList.SharedProps.Enabled = isDataRowActive && rExist && !IfFromArhive &&
                    rstNeedEnabled && !hideRowCommands
                     && !NaklFunction.isGnauKvtDoc(this.CurFormCode) && !isJ14905F14905
                    ;
            }

            var miExportKVTzGROUP = Client.Globals.MainWindow.GetMenuItemByName("exportKVT_GROUP");
            if (miExportKVTzGROUP != null)
            {
                // The group export item is made visible every time it is found, even when it is
                // disabled.
                miExportKVTzGROUP.SharedProps.Enabled = rExist && !IfFromArhive
                    && isDataRowActive && !hideRowCommands;
                miExportKVTzGROUP.SharedProps.Visible = true;
            }

            var miSendRstList = Client.Globals.MainWindow.GetMenuItemByName("send_reestr");
            if (miSendRstList != null)
            {
                // Sending the registry also requires DocSubSysLicensed on top of the signing
                // conditions.
                miSendRstList.SharedProps.Enabled = isDataRowActive && rExist && !IfFromArhive && rstNeedEnabled
                     && this.DocSubSysLicensed && !hideRowCommands
                     && !NaklFunction.isGnauKvtDoc(this.CurFormCode) && !isJ14905F14905
                    ;
            }

            #endregion

            var miRefreshDateRISK = Client.Globals.MainWindow.GetMenuItemByName("refresh_date");
            if (miRefreshDateRISK != null)
            {
                // The item is shown only for SMKOR-looking documents. It is enabled only if at
                // least one selected row also had SENDSTT equal to 0.
                miRefreshDateRISK.SharedProps.Visible = looksLikeSmkor;
                miRefreshDateRISK.SharedProps.Enabled = looksLikeSmkor && isAnySended;
            }


            string risk_packetCHARCODE = string.Empty;
            var miArchived = Client.Globals.MainWindow.GetMenuItemByName("archiveDocs");
            // archiveDocs is only updated when a card is current and a data row is active.
            // Otherwise it keeps its earlier state.
            if (this.CurCardCode > 0 && miArchived != null)
            {
                if (ultraGrid1.ActiveRow != null && ultraGrid1.ActiveRow.IsDataRow)
                {
                    // For forms flagged by IsGnauRiskDocAdd, the packet's parent document CHARCODE
                    // is fetched, so that an SMKOR parent also qualifies.
                    if (NaklFunction.IsGnauRiskDocAdd(this.CurFormCode))
                    {
                        long RISK_packetCODE = ObjHelper.GetReps.GetPacketParentDoc(this.CurCardCode);
                        risk_packetCHARCODE = ObjHelper.GetReps.GetCHARCODEByCardCode(RISK_packetCODE);
                    }

                    // CheckConnection is only called when one of the two SMKOR tests passes,
                    // because of || and && short-circuiting.
                    bool visibleFlag =
                        (this.IsSMKORDoc(risk_packetCHARCODE) ||
                        looksLikeSmkor) && EvreTix.ArchiveMngr.UCArchiveMngr.CheckConnection();
                    // Becomes true if any selected row has SENDSTT of Sent_To_IC or
                    // Processed_Background_Agent. For example, one Sent_To_IC row next to a DBNull
                    // row is enough.
                    bool needToExport = false;
                    foreach (UltraGridRow row in rows)
                    {
                        // Rows with a null or DBNull SENDSTT are skipped, as in the read above.
                        object rowSendSttVal = row.Cells["SENDSTT"].Value;
                        if (rowSendSttVal == null || rowSendSttVal == DBNull.Value)
                        {
                            continue;
                        }
                        // Any integer is cast. A value that is neither of the two members leaves
                        // needToExport unchanged.
                        DocSendStt sendStt = (DocSendStt)Convert.ToInt32(rowSendSttVal);

                        needToExport = needToExport || (sendStt == DocSendStt.Sent_To_IC || sendStt == DocSendStt.Processed_Background_Agent);
                    }

                    // Enabling also needs TrasmissionProtocol access for
                    // RisksDocArchivationNoConnectionIgnore, at least one exportable selected row,
                    // and the ISARCHIVE test.
                    miArchived.SharedProps.Visible = visibleFlag;
                    // hideRowCommands already holds the ISARCHIVE test, where a missing column,
                    // null or DBNull counts as not archived.
                    miArchived.SharedProps.Enabled = visibleFlag && !hideRowCommands
                         && needToExport
                         && SubSystemAccess.IsAccess(SubSystems.TrasmissionProtocol, Adm.SettingsType.RisksDocArchivationNoConnectionIgnore);
                }
            }
        }

        /// <summary>
        /// Recomputes only print, export, save_crypt_doc, sign_reestr and send_reestr. It does this
        /// without the STAN list and with READONLYBLNK as the hide flag. A registry item that the
        /// popup disabled only through STAN or ISARCHIVE can therefore be enabled again here.
        /// exportPDF, del, exportKVT_GROUP, refresh_date and archiveDocs keep their popup state.
        /// </summary>
        public void AfterCloseUpPopup()
        {
            bool rExist = this.RowsExist;
            bool IfFromArhive = this.CurSttFltr == RstFilter.ArhiveRst;
            bool isDataRowActive = false;
            bool hideRowCommads = false;
            string charcode = string.Empty;
            bool isJ14905F14905 = false;
            if (ultraGrid1.ActiveRow != null && ultraGrid1.ActiveRow.IsDataRow)
            {
                charcode = ultraGrid1.ActiveRow.Cells["CHARCODE"].Value.ToString();
                if (!String.IsNullOrEmpty(charcode))
                {
                    if (charcode.StartsWith("J14905") || charcode.StartsWith("F14905"))
                    {
                        isJ14905F14905 = true;
                    }
                }
                isDataRowActive =
                    (ultraGrid1.ActiveRow.Cells["CODE"].Value != null
                    && ultraGrid1.ActiveRow.Cells["CODE"].Value != DBNull.Value
                    && Convert.ToInt64(ultraGrid1.ActiveRow.Cells["CODE"].Value) > 0);
                // Unlike BeforeDropDownPopup, this flag is filled from READONLYBLNK, and ISARCHIVE
                // is not read at all.
                hideRowCommads =
                    (ultraGrid1.ActiveRow.Band.Columns.Exists("READONLYBLNK")
                    && ultraGrid1.ActiveRow.Cells["READONLYBLNK"].Value != null
                    && ultraGrid1.ActiveRow.Cells["READONLYBLNK"].Value != DBNull.Value
                    && Convert.ToInt64(ultraGrid1.ActiveRow.Cells["READONLYBLNK"].Value) > 0);
            }

            var miPrint = Client.Globals.MainWindow.GetMenuItemByName("print");
            if (miPrint != null)
            {
                miPrint.SharedProps.Enabled = isDataRowActive && !hideRowCommads;
            }

            var miExport = Client.Globals.MainWindow.GetMenuItemByName("export");
            if (miExport != null)
            {
                miExport.SharedProps.Enabled = isDataRowActive && !hideRowCommads;
            }

            var miSignCrypt = Client.Globals.MainWindow.GetMenuItemByName("save_crypt_doc");
            if (miSignCrypt != null)
            {
                // смотрим, отключать ли кнопку "форм. док. с подписью и печатью"
                bool HistoryFlag = false;
                miSignCrypt.SharedProps.Enabled = rExist && !IfFromArhive && isDataRowActive && !hideRowCommads
                     && !NaklFunction.isGnauKvtDoc(this.CurFormCode) && !isJ14905F14905
                     && ObjHelper.GetReps.GetFormPart(this.CurFormCode) != (int)ZFormPart.ZMain_Kvt
                     && !ObjHelper.GetRDHistory.IsCardHistory(this.CurCardCode, out HistoryFlag);
            }

            var miSignRstList = Client.Globals.MainWindow.GetMenuItemByName("sign_reestr");
            if (miSignRstList != null)
            {
                miSignRstList.SharedProps.Enabled = rExist && !IfFromArhive && isDataRowActive && !hideRowCommads
                     && !NaklFunction.isGnauKvtDoc(this.CurFormCode) && !isJ14905F14905
                    ;
            }

            var miSendRstList = Client.Globals.MainWindow.GetMenuItemByName("send_reestr");
            if (miSendRstList != null)
            {
                miSendRstList.SharedProps.Enabled = rExist && !IfFromArhive && isDataRowActive && !hideRowCommads
                     && this.DocSubSysLicensed
                     && !NaklFunction.isGnauKvtDoc(this.CurFormCode) && !isJ14905F14905
                    ;
            }
        }

        /// <summary>
        /// Applies access rights to button tools in a fixed order, so later steps override earlier
        /// ones. For example, "edit" is first set from GridEditin, then hidden if PacketAdding is
        /// denied. "send_reestr" can be hidden by the electronic service right and then still be
        /// disabled by the read-only check.
        /// </summary>
        private void UpdateAccessButtonTool()
        {
            ToolBase tool = null;
            tool = Client.Globals.MainWindow.GetButtonToolByName("edit");
            // "edit" is only reconsidered while it is enabled. A disabled edit button keeps its
            // current visibility.
            if (tool != null && tool.SharedProps.Enabled)
            {
                // The chained assignment sets Enabled first, then gives Visible the same value, so
                // a denied GridEditin right hides the button as well.
                tool.SharedProps.Visible = tool.SharedProps.Enabled = SubSystemAccess.IsAccess(SubSystems.DocInput, Adm.SettingsType.GridEditin, false);
            }


            var buts = new List<String>
            {
                "add",
                "addNewDoc",
                "addPachkaDoc",
                "copy",
                "add_rec",
                "edit_rec",
                "del_rec",
                "check_doc",
                "ChangeCLSDoc",
                "importXMLPCKZVBZDI",
                "importNBU2GNAU",
                "importFDMU",
                "import1DF",
                "addrowsFromDBFMonthPers",
                "importUni",
                "import_kvt",
                "consolidate_mnthPers",
                "edit"
            };

            // When the PacketAdding right is denied, every listed tool found is hidden and
            // disabled. When the right is granted, nothing here shows these tools again.
            if (!SubSystemAccess.IsAccess(SubSystems.DocInput, Adm.SettingsType.PacketAdding, false))
            {
                foreach (var targetTool in buts)
                {
                    tool = Client.Globals.MainWindow.GetButtonToolByName(targetTool);
                    if (tool != null)
                    {
                        tool.SharedProps.Visible = tool.SharedProps.Enabled = false;
                    }
                }
            }

            buts = new List<String>
            {
                "sign_reestr",
                "send_reestr",
                "export",
                "save_crypt_doc",
                "exportEmit",
                "exportKoshtDKU",
                "exportZKoshtDKU",
                "exportExcel",
                "exportRst",
                "exportDKU",
                "exportDKUQuart",
                "exportKVT_GROUP"
            };

            // The same hiding rule, for the export, signing and sending tools, under the
            // AllToElectronService right.
            if (!SubSystemAccess.IsAccess(SubSystems.DocInput, Adm.SettingsType.AllToElectronService, false))
            {
                foreach (var targetTool in buts)
                {
                    tool = Client.Globals.MainWindow.GetButtonToolByName(targetTool);
                    if (tool != null)
                    {
                        tool.SharedProps.Visible = tool.SharedProps.Enabled = false;
                    }
                }
            }


            // Visible per the DeleteFromTrash right, and enabled only while the recycle bin view
            // is active.
            tool = Client.Globals.MainWindow.GetButtonToolByName("restore_from_trash");
            if (tool != null)
            {
                tool.SharedProps.Visible =
                    SubSystemAccess.IsAccess(SubSystems.DocInput, Adm.SettingsType.DeleteFromTrash, false);
                tool.SharedProps.Enabled = CurSttFltr == RstFilter.RecyclebinRst;
            }

            // The Print right drives visibility of print and exportPDF. Their enabled state is
            // left to the popup handlers.
            bool visible = SubSystemAccess.IsAccess(SubSystems.DocInput, Adm.SettingsType.Print, false);
            tool = Client.Globals.MainWindow.GetButtonToolByName("print");
            if (tool != null)
            {
                tool.SharedProps.Visible = visible;
            }

            tool = Client.Globals.MainWindow.GetButtonToolByName("exportPDF");
            if (tool != null)
            {
                tool.SharedProps.Visible = visible;
            }

            tool = Client.Globals.MainWindow.GetButtonToolByName("del");
            if (tool != null)
            {
                // In the recycle bin, "del" needs the FullDelete right. In other views it needs
                // Delete.
                if (CurSttFltr == RstFilter.RecyclebinRst)
                {
                    tool.SharedProps.Visible = SubSystemAccess.IsAccess(SubSystems.DocInput, Adm.SettingsType.FullDelete, false);
                }
                else
                {
                    tool.SharedProps.Visible = SubSystemAccess.IsAccess(SubSystems.DocInput, Adm.SettingsType.Delete, false);
                }
            }

            // A read-only active row (READONLYBLNK > 0) disables the six tools below, but leaves
            // their visibility unchanged.
            bool hideRowCommands = false;
            if (ultraGrid1.ActiveRow != null && ultraGrid1.ActiveRow.IsDataRow)
            {
                hideRowCommands =
                    (ultraGrid1.ActiveRow.Band.Columns.Exists("READONLYBLNK")
                    && ultraGrid1.ActiveRow.Cells["READONLYBLNK"].Value != null
                    && ultraGrid1.ActiveRow.Cells["READONLYBLNK"].Value != DBNull.Value
                    && Convert.ToInt64(ultraGrid1.ActiveRow.Cells["READONLYBLNK"].Value) > 0);
            }

            if (hideRowCommands)
            {
                List<string> buttons = new List<string>();
                buttons.Add("del");
                buttons.Add("print");
                buttons.Add("copy");
                buttons.Add("move");
                buttons.Add("exportAll");
                buttons.Add("send_reestr");
                foreach (string button in buttons)
                {
                    tool = Client.Globals.MainWindow.GetButtonToolByName(button);
                    if (tool != null)
                    {
                        tool.SharedProps.Enabled = false;
                    }
                }
            }

            string risk_packetCHARCODE = string.Empty;
            // The menu item is kept in the same ToolBase variable, because only SharedProps are
            // set on it.
            tool = Client.Globals.MainWindow.GetMenuItemByName("archiveDocs");
            if (this.CurCardCode > 0 && tool != null)
            {
                if (ultraGrid1.ActiveRow != null && ultraGrid1.ActiveRow.IsDataRow)
                {
                    if (NaklFunction.IsGnauRiskDocAdd(this.CurFormCode))
                    {
                        long RISK_packetCODE = ObjHelper.GetReps.GetPacketParentDoc(this.CurCardCode);
                        risk_packetCHARCODE = ObjHelper.GetReps.GetCHARCODEByCardCode(RISK_packetCODE);
                    }

                    // Here CHARCODE comes from the current form code, not from the grid rows. It
                    // is empty when CurFormCode is not positive.
                    string charcode = this.CurFormCode > 0 ? ObjHelper.GetReps.GetCHARCODEByFormCode(this.CurFormCode) : string.Empty;
                    bool visibleFlag = (this.IsSMKORDoc(risk_packetCHARCODE) || this.IsSMKORDoc(charcode)) && EvreTix.ArchiveMngr.UCArchiveMngr.CheckConnection();
                    tool.SharedProps.Visible = visibleFlag;
                    // Enabling requires ISARCHIVE to be missing, null, DBNull or 0, and CurSendStt
                    // to be Sent_To_IC or Processed_Background_Agent. It also needs DocInput
                    // access for RisksDocArchivationNoConnectionIgnore.
                    tool.SharedProps.Enabled = visibleFlag && !hideRowCommands
                         && (!ultraGrid1.ActiveRow.Band.Columns.Exists("ISARCHIVE")
                             || ultraGrid1.ActiveRow.Cells["ISARCHIVE"].Value == null
                             || ultraGrid1.ActiveRow.Cells["ISARCHIVE"].Value == DBNull.Value
                             || Convert.ToInt64(ultraGrid1.ActiveRow.Cells["ISARCHIVE"].Value) == 0)
                         && (this.CurSendStt == (int)DocSendStt.Sent_To_IC || this.CurSendStt == (int)DocSendStt.Processed_Background_Agent)
                         && SubSystemAccess.IsAccess(SubSystems.DocInput, Adm.SettingsType.RisksDocArchivationNoConnectionIgnore, false);
                }
            }
        }

        private void ultraGrid1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Copies the items from GridController.GetSelectedRows (called with false) into a typed
        /// array, casting each item and keeping their order.
        /// </summary>
        public override UltraGridRow[] GetSelectedRowsCommon()
        {
            object[] selItems = GridController.GetSelectedRows(ultraGrid1, false);
            UltraGridRow[] selRows = new UltraGridRow[selItems.Length];
            for (int i = 0; i < selItems.Length; i++)
            {
                selRows[i] = (UltraGridRow)selItems[i];
            }
            return selRows;
        }

        /// <summary>
        /// Refreshes every open tab of this type or UCGovQry, then asks the main window for an RST
        /// refresh. An exception anywhere is swallowed, so a failing RefreshView skips the
        /// remaining tabs and RefreshViewSpecial.
        /// </summary>
        public static void RefreshRstDoc()
        {
            try
            {
                if (Client.Globals.MainWindow == null) return;

                foreach (UserControl userControl in Client.Globals.MainWindow.TabUserControls)
                {
                    if (userControl is UCGalsaRixByPer5 || userControl is EvreTix.Doc.UCGovQry)
                    {
                        ((ITabUserControl)userControl).RefreshView();
                    }
                }

                Client.Globals.MainWindow.RefreshViewSpecial(RefreshEventKind.RST);
            }
            catch { }
        }

        /// <summary>
        /// Writes the current period and the owner's selected send-status and part keys into the
        /// first row of the given table. The table must already hold at least one row.
        /// AcceptChanges then marks that row unchanged.
        /// </summary>
        public void FillFilter(DataTable emptyTbl)
        {
            #region Общие 

            DataRow newRow = emptyTbl.Rows[0];
            // The date is stored as text in day.month.year form, which ApplyFilter later reads
            // back with DateTime.TryParse.
            newRow["PERDATE"] = _PrevPerDate.ToString("dd.MM.yyyy");
            // The period type is stored as its integer value. Enum.Parse in ApplyFilter accepts
            // numeric strings as well as names.
            newRow["PERTYPE"] = (int)_PrevPerType;

            string sendStt; string part;
            (_Owner as UCGalsaRixMain5).GetSelectedKeys(out sendStt, out part);

            newRow["SENDSTT"] = sendStt;
            newRow["PART"] = part;
            emptyTbl.AcceptChanges();

            #endregion
        }

        /// <summary>
        /// Each key group runs in its own try block, so a bad value in one group does not stop the
        /// others.
        /// </summary>
        public void ApplyFilter(Dictionary<string, string> filtdict)
        {
            if (filtdict.ContainsKey("PERDATE") && filtdict.ContainsKey("PERTYPE"))
            {
                DateTime perDate;
                // The TryParse result is ignored. On failure, perDate stays DateTime.MinValue,
                // which the check below rejects, while the data is still refreshed.
                DateTime.TryParse(filtdict["PERDATE"], out perDate);
                try
                {
                    // If PERTYPE does not parse, the exception is caught and neither the period
                    // nor the refresh happens.
                    EPeriodType perType = (EPeriodType)Enum.Parse(typeof(EPeriodType), filtdict["PERTYPE"]);
                    if (perDate > DateTime.MinValue)
                    {
                        _PrevPerDate = perDate;
                        _PrevPerType = perType;
                        // The period combo text is cleared, then InitCombos rebuilds the period
                        // and year combos for the new date and type.
                        tsComboPeriod.Text = string.Empty;
                        _PerCombos.InitCombos(perDate, perType, tsComboPeriod, tsComboYear, bAll, 0, null);
                    }
                    InternalRefreshData();
                }
                catch { }
            }

            if (filtdict.ContainsKey("PART"))
            {
                try
                {
                    // The part name or number is parsed as ZFormPart and passed to GoToPart as its
                    // integer value.
                    ZFormPart part = (ZFormPart)Enum.Parse(typeof(ZFormPart), filtdict["PART"]);
                    (_Owner as UCGalsaRixMain5).GoToPart((int)part);
                }
                catch { }
            }

            if (filtdict.ContainsKey("SENDSTT"))
            {
                try
                {
                    // The parse result is discarded. It only checks that SENDSTT names a
                    // RstFilter, because a failure throws and skips GoToNav, which gets the raw
                    // string.
                    Enum.Parse(typeof(RstFilter), filtdict["SENDSTT"]);
                    (_Owner as UCGalsaRixMain5).GoToNav(filtdict["SENDSTT"]);
                }
                catch { }
            }
        }

        /// <summary>
        /// Ignored while RefreshGrd is set, so expansion changes made during a refresh are not
        /// recorded. Group-by rows go into _GroupRowsCollapsed, and data rows go into collapseCards
        /// by CODE.
        /// </summary>
        private void ultraGrid1_AfterRowCollapsed(object sender, RowEventArgs e)
        {
            if (RefreshGrd) return;

            if (e.Row.IsGroupByRow)
            {
                string collapseCode = GetCollapseCode(e.Row);
                if (!e.Row.HasParent())
                {
                    // For a root row, GetCollapseCode gives "X::X" for value "X", so rootCode is
                    // "X". The first stored code starting with that text is dropped before the new
                    // code is added.
                    string rootCode = collapseCode.Substring(0, collapseCode.IndexOf("::"));
                    foreach (string code in _GroupRowsCollapsed)
                    {
                        if (code.StartsWith(rootCode))
                        {
                            // Removing from the list inside foreach is followed at once by break,
                            // so the enumeration never continues over the changed list.
                            _GroupRowsCollapsed.Remove(code);
                            break;
                        }
                    }
                }

                // The Contains check keeps the list free of duplicate codes.
                if (!_GroupRowsCollapsed.Contains(collapseCode))
                {
                    _GroupRowsCollapsed.Add(collapseCode);
                }
                return;
            }

            // Data rows are keyed by the text of their CODE cell, with no duplicates added.
            string cardCode = e.Row.Cells["CODE"].Value.ToString();
            if (collapseCards.IndexOf(cardCode) < 0)
            {
                collapseCards.Add(cardCode);
            }
        }

        /// <summary>
        /// Undoes what AfterRowCollapsed recorded. It is skipped during RefreshGrd for the same
        /// reason.
        /// </summary>
        private void ultraGrid1_AfterRowExpanded(object sender, RowEventArgs e)
        {
            if (RefreshGrd) return;

            if (e.Row.IsGroupByRow)
            {
                string collapseCode = GetCollapseCode(e.Row);
                if (_GroupRowsCollapsed.Contains(collapseCode))
                {
                    _GroupRowsCollapsed.Remove(collapseCode);
                }
                return;
            }

            string cardCode = e.Row.Cells["CODE"].Value.ToString();
            if (collapseCards.IndexOf(cardCode) >= 0)
            {
                collapseCards.Remove(cardCode);
            }
        }

        private void addNewDoc_Execute(ToolBase tool)
        {
            add_Execute(null);
        }

        /// <summary>
        /// Only acts when REPRST2_PARENT exists and has at most 500 rows. With a larger table, or
        /// no table, the grid keeps its current expansion.
        /// </summary>
        private void RestoreGrpCollapsedRows()
        {
            DataTable parentTbl = null;
            RepDS5 repDS = bsRepDS.DataSource as RepDS5;
            if (repDS != null && repDS.Tables.Contains("REPRST2_PARENT"))
            {
                parentTbl = repDS.Tables["REPRST2_PARENT"];
            }

            if (parentTbl != null && parentTbl.Rows.Count <= 500)
            {
                // On the first run with group-by rows, everything is expanded first. The loop
                // below then collapses the stored groups.
                if (_FirstRun && ultraGrid1.Rows.IsGroupByRows)
                {
                    ultraGrid1.Rows.ExpandAll(true);
                }

                // Walks the top-level rows only. Nested group rows are handled by
                // R_RestoreChildGrpRows.
                for (UltraGridRow row = ultraGrid1.GetRow(ChildRow.First); row != null; row = row.GetSibling(SiblingRow.Next))
                {
                    if (row.IsGroupByRow)
                    {
                        string collapseCode = GetCollapseCode(row);
                        if (_GroupRowsCollapsed.Contains(collapseCode))
                        {
                            row.Expanded = false;
                        }
                        else
                        {
                            row.Expanded = true;
                            foreach (string code in _GroupRowsCollapsed)
                            {
                                // The text before "::" in a stored code is its root value. Stored
                                // "X::Y" and top row code "X::X" match, so the children of X are
                                // restored. Every stored code contains "::" because
                                // GetCollapseCode builds it.
                                if (collapseCode.StartsWith(code.Substring(0, code.IndexOf("::"))))
                                {
                                    R_RestoreChildGrpRows(row.ChildBands[0].Rows);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first: a row's nested group rows are set before the row itself. Group rows expand
        /// unless their code is stored. Data rows are always expanded, so collapseCards is not
        /// applied here.
        /// </summary>
        private void R_RestoreChildGrpRows(RowsCollection childColl)
        {
            foreach (UltraGridRow row in childColl)
            {
                // Recursion happens only when the first child row is a group-by row.
                if (row.HasChild() && row.ChildBands.FirstRow.IsGroupByRow)
                {
                    R_RestoreChildGrpRows(row.ChildBands[0].Rows);
                }

                if (row.IsGroupByRow)
                {
                    row.Expanded = !_GroupRowsCollapsed.Contains(GetCollapseCode(row));
                }
                else
                {
                    row.Expanded = true;
                }
            }
        }

        /// <summary>
        /// Climbs ParentRow while the parent is a group-by row and returns the topmost group-by row
        /// in that chain. It returns null when neither the row nor its parent is a group-by row.
        /// </summary>
        private UltraGridRow R_GetRootGrpRow(UltraGridRow row)
        {
            if (row.ParentRow != null && row.ParentRow.IsGroupByRow)
            {
                return R_GetRootGrpRow(row.ParentRow);
            }
            if (row.IsGroupByRow)
            {
                return row;
            }
            return null;
        }

        /// <summary>
        /// Builds "root::own". For example, a row with value "Y" under root value "X" gives "X::Y",
        /// and a root row "X" gives "X::X". Both casts require a group-by row.
        /// </summary>
        private string GetCollapseCode(UltraGridRow row)
        {
            string groupValue = ((UltraGridGroupByRow)row).Value.ToString();
            return ((UltraGridGroupByRow)R_GetRootGrpRow(row)).Value.ToString() + "::" + groupValue;
        }

        /// <summary>
        /// Only stores the flag.
        /// </summary>
        public override void RefreshFilter(bool filter)
        {
            refreshFilter = filter;
        }

        /// <summary>
        /// Cancels the new selection when its cells lie under different parent data rows, or in
        /// rows with different CHARCODE. The first such cell sets both reference values. For
        /// example, cells under parents with CODE 10 and 12 are rejected at the second one. Cells
        /// whose row has no data parent row are not checked.
        /// </summary>
        private void ultraGrid1_BeforeSelectChange(object sender, BeforeSelectChangeEventArgs e)
        {
            string parentCode = string.Empty;
            string charCode = string.Empty;
            foreach (UltraGridCell cell in e.NewSelections.Cells)
            {
                if (cell.Row.ParentRow != null && cell.Row.ParentRow.IsDataRow)
                {
                    string code = cell.Row.ParentRow.Cells["CODE"].Value.ToString();
                    if (string.IsNullOrEmpty(parentCode))
                    {
                        parentCode = code;
                    }
                    if (parentCode != code)
                    {
                        e.Cancel = true;
                        return;
                    }

                    string rowCharCode = cell.Row.Cells["CHARCODE"].Value.ToString();
                    if (string.IsNullOrEmpty(charCode))
                    {
                        charCode = rowCharCode;
                    }
                    if (charCode != rowCharCode)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }
    }
}
