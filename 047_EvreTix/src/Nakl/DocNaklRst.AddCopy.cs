/*
 * Builds the list of Rst types offered for the current period and firm, keeps the selected Rst
 * type in step with that list, and creates or copies documents that are then added through
 * NaklIntf.AddNakl. InitRstTypeComboBox fills the main window's "tsTypeRst" combo, tries to keep
 * the previous choice, and stores the resolved type in FRstType without a full refresh. Assigning
 * RstType instead runs RefreshRstType, which resets the portion to the first one, reloads data
 * through GetDS and raises the page, type, save, footer and portion events. CopyNakl and AddNakl
 * both save the open document first, create new cards through RepsIntf, add them through
 * NaklIntf.AddNakl and open the result in a document view, hiding the wait form in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitInterface;
using ZvitClientInterface;
using EvreTix.RTFDoc.RTFView;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using EvreTix.Doc;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using ZvitShared.Resource;
using static ZvitData.DocJournalDS;
using ZvitData;

namespace EvreTix.Nakl
{
    public partial class DocNaklRst : IDisposable
    {
        /// <summary>
        /// Rebuilds the "tsTypeRst" list so it offers only the Rst types that fit FPerDate,
        /// IsRVODDoc and the IsCurrFirmJur flag, then reselects the prior choice when the new list
        /// still offers it. When the main window has no combo of that name, it returns at once and
        /// changes nothing.
        /// </summary>
        private void InitRstTypeComboBox()
        {
           ComboBoxTool cbRst = Client.Globals.MainWindow.GetComboBoxToolByName("tsTypeRst");
            if (cbRst == null)
                return;

            int PerYear = FPerDate.Year;
            int PerMonth = FPerDate.Month;

            //Заполнение комбо состояния отчета
            NaklGalsaRixType? CurrRstToTypeID = null;
            // The previous choice is read before the list is cleared, because clearing drops the
            // selected item. If nothing was selected it stays null and the first item is chosen
            // later.
            if (cbRst.SelectedItem != null)
                CurrRstToTypeID = ((NaklRstTypeItem)((ValueListItem)cbRst.SelectedItem).DataValue).ID;

            // The combo is disabled during the rebuild and re-enabled only after a selection
            // succeeds, so an exception in the try block leaves it disabled.
            cbRst.SharedProps.Enabled = false;
            cbRst.ValueList.ValueListItems.Clear();

            bool IsJurFirm = Client.Globals.IsCurrFirmJur;

            // In each branch the IsJurFirm case gets an original item plus correction items, and
            // the other case gets a single original item. The list therefore always holds at least
            // one item, so index 0 below is always valid.
            if (IsRVODDoc)
            {
                if (IsJurFirm)
                {
                    cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype9, ID = NaklGalsaRixType.rstOriginalRVOD });
                    cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype10, ID = NaklGalsaRixType.rstCorrectionN1RVOD });
                    cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype11, ID = NaklGalsaRixType.rstCorrectionN2RVOD });
                    cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype12, ID = NaklGalsaRixType.rstCorrectionN3RVOD });
                }
                else
                {
                    cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype13, ID = NaklGalsaRixType.rstOriginalFzRVOD });
                }
            }
            else
            {

                // Branches are tested from the top and the first match wins, so each later year
                // test only sees periods the earlier tests rejected. Any FPerDate on or after
                // NaklFunction.Date01122014 is caught here, before any year test.
                if (FPerDate >= NaklFunction.Date01122014)
                {
                    if (IsJurFirm)
                    {
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype9, ID = NaklGalsaRixType.rstOriginalNoZero1prn });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype10, ID = NaklGalsaRixType.rstCorrectionN1NoZero1prn });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype11, ID = NaklGalsaRixType.rstCorrectionN2NoZero1prn });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype12, ID = NaklGalsaRixType.rstCorrectionN3NoZero1prn });
                    }
                    else
                    {
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype13, ID = NaklGalsaRixType.rstOriginalFzNoZero1prn });
                    }
                }
                else if (PerYear >= 2014)
                {
                    if (IsJurFirm)
                    {
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype9, ID = NaklGalsaRixType.rstOriginal2014 });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype10, ID = NaklGalsaRixType.rstCorrectionN1_2014 });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype11, ID = NaklGalsaRixType.rstCorrectionN2_2014 });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype12, ID = NaklGalsaRixType.rstCorrectionN3_2014 });
                    } 
                    else
                    {
                         cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype13, ID = NaklGalsaRixType.rstOriginalFz2014});
                    }
                }
                else if (PerYear >= 2013 && PerMonth >= 3)
                {
                    if (IsJurFirm)
                    {
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype9, ID = NaklGalsaRixType.rstOriginal20122173 });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype10, ID = NaklGalsaRixType.rstCorrectionN1_20122173 });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype11, ID = NaklGalsaRixType.rstCorrectionN2_20122173 });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype12, ID = NaklGalsaRixType.rstCorrectionN3_20122173 });
                    }
                    else
                    {
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype13, ID = NaklGalsaRixType.rstOriginalFz_20122173 });
                    }
                }
                else if (PerYear >= 2011)
                {
                    if (IsJurFirm)
                    {
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype9, ID = NaklGalsaRixType.rstOriginalf20 });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype10, ID = NaklGalsaRixType.rstCorrectionN1f20 });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype11, ID = NaklGalsaRixType.rstCorrectionN2f20 });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype12, ID = NaklGalsaRixType.rstCorrectionN3f20 });
                    }
                    else
                    {
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype13, ID = NaklGalsaRixType.rstOriginalFzf20 });
                    }
                }
                else if (PerYear >= 2010 && PerMonth >= 6)
                {
                    if (IsJurFirm)
                    {
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype5, ID = NaklGalsaRixType.rstOriginal20 });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype6, ID = NaklGalsaRixType.rstCorrectionN1f20_20112170 });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype7, ID = NaklGalsaRixType.rstCorrectionN2f20_20112170 });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype8, ID = NaklGalsaRixType.rstCorrectionN3f20_20112170 });
                    }
                    else
                    {
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype5, ID = NaklGalsaRixType.rstOriginal20 });
                    }
                }
                else if (PerYear >= 2010)
                {
                    if (IsJurFirm)
                    {
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype5, ID = NaklGalsaRixType.rstOriginal20 });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype6, ID = NaklGalsaRixType.rstCorrectionN1f20_20112170 });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype7, ID = NaklGalsaRixType.rstCorrectionN2f20_20112170 });
                    }
                    else
                    {
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype5, ID = NaklGalsaRixType.rstOriginal20 });
                    }
                }
                else if (PerYear == 2009 && PerMonth >= 3)
                {
                    if (IsJurFirm)
                    {
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype0, ID = NaklGalsaRixType.rstOriginal });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype1, ID = NaklGalsaRixType.rstCorrectionN1 });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype4, ID = NaklGalsaRixType.rstCorrectionN2f20_20102163 });
                    }
                    else
                    {
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype0, ID = NaklGalsaRixType.rstOriginal });
                    }
                }
                else if (PerYear >= 2009)
                {
                    if (IsJurFirm)
                    {
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype0, ID = NaklGalsaRixType.rstOriginal });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype4, ID = NaklGalsaRixType.rstCorrectionN2f20_20102163 });
                    }else
                    {
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype0, ID = NaklGalsaRixType.rstOriginal });
                    }
                }
                else if (PerYear >= 2008)
                {
                    if (IsJurFirm)
                    {
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype0, ID = NaklGalsaRixType.rstOriginal });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype1, ID = NaklGalsaRixType.rstCorrectionN1 });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype2, ID = NaklGalsaRixType.rstCorrectionN2 });
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype3, ID = NaklGalsaRixType.rstCorrectionN3 });
                    }
                    else
                    {
                        cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype0, ID = NaklGalsaRixType.rstOriginal });
                    }
                }
                else
                {
                    cbRst.ValueList.ValueListItems.Add(new NaklRstTypeItem() { Text = NaklResource.rsttype0, ID = NaklGalsaRixType.rstOriginal });
                }
            }

            // Finds the first item whose ID equals the previous choice; when there was none, or
            // the new list lacks it, CurrInd stays 0. Example: outside RVOD, a jur user with
            // rstCorrectionN2_2014 selected who moves to a period on or after Date01122014 gets
            // index 0, because the new list holds the NoZero1prn IDs instead.
            int CurrInd = 0;
            for (int i = 0; i < cbRst.ValueList.ValueListItems.Count; i++)
            {
                if ((CurrRstToTypeID != null) && (CurrRstToTypeID == ((NaklRstTypeItem)cbRst.ValueList.ValueListItems[i].DataValue).ID))
                {
                    CurrInd = i;
                    break;
                }
            }

            try
            {
                // The flag is set only while the selection is changed and the refresh event runs.
                // The finally block clears it even if either of them throws.
                _ReInitRstCombo = true;

                NaklGalsaRixType perTypeId = ((NaklRstTypeItem)cbRst.ValueList.ValueListItems[CurrInd].DataValue).ID;
                // FRstType takes the type that NaklFunction.GetLastRstType returns for the
                // selected item's ID, the period and the firm flag, which need not be the item's
                // ID itself. Writing the field rather than the RstType property skips
                // RefreshRstType here.
                NaklRstTypeInfo rstTypeInfo = NaklFunction.GetLastRstType(perTypeId, FPerDate, Client.Globals.IsCurrFirmJur);
                FRstType = rstTypeInfo.RstType;

                cbRst.SelectedIndex = CurrInd;
                cbRst.SharedProps.Enabled = true;

                // Raised only if a handler is attached, and only after the combo already shows the
                // new selection.
                if (ExplicitRstTypeRefreshEvent != null)
                    ExplicitRstTypeRefreshEvent();
            }
            finally
            {
                _ReInitRstCombo = false;
            }
        }

        /// <summary>
        /// Setting this property, unlike writing FRstType directly, always reloads through
        /// RefreshRstType, even when the value is unchanged.
        /// </summary>
        public NaklGalsaRixType RstType
        {
            set
            {
                FRstType = value;
                RefreshRstType();
            }
            get
            {
                return FRstType;
            }
        }

        /// <summary>
        /// Order matters: the reset-page event fires before the portion is reset to pnKodVal
        /// portion 1 and GetDS reloads the data. The page, type, save, footer and portion events
        /// fire afterwards, so their handlers see the reloaded data.
        /// </summary>
        public void RefreshRstType()
        {
            if (NaklRstReSetPageEvent != null)
                NaklRstReSetPageEvent();

            _CurPortion = new RNNPortionVal() { Type = RNNPortionType.pnKodVal, PortionNum = 1 };

            GetDS();

            if (NaklRstPageEvent != null)
                NaklRstPageEvent();
            NaklRstTypeEvent();
            NaklRstSaveEvent();
            if (NaklRstRebuildSumFooterEvent != null)
                NaklRstRebuildSumFooterEvent();
            if (NaklPortionHandler != null)
                NaklPortionHandler();
        }

        /// <summary>
        /// The four VATAmount properties are plain wrappers over their backing fields; setting one
        /// runs no refresh or check.
        /// </summary>
        public string VATAmountFieldName
        {
            get
            {
                return _VATAmountFieldName;
            }
            set
            {
                _VATAmountFieldName = value;
            }
        }

        public int VATAmountLine
        {
            get
            {
                return _VATAmountLine;
            }
            set
            {
                _VATAmountLine = value;
            }
        }

        public int VATAmountTable
        {
            get
            {
                return _VATAmountTable;
            }
            set
            {
                _VATAmountTable = value;
            }
        }

        public long VATAmountDocCardCode
        {
            get
            {
                return _VATAmountDocCardCode;
            }
            set
            {
                _VATAmountDocCardCode = value;
            }
        }

        /// <summary>
        /// Maps a numeric type code to its resource caption. Codes 0 to 8 map one to one, while
        /// codes 9 to 33 cycle in steps of five: 9, 14, 19, 24 and 29 share rsttype9, and 21, for
        /// example, shares rsttype11 with 11, 16, 26 and 31. Any other value, negative ones
        /// included, returns string.Empty.
        /// </summary>
        public static string GetTestNklItem(long type) 
        {
            string _txt = string.Empty;
            switch (type)
            {
                case 0:
                    _txt = NaklResource.rsttype0;
                    break;
                case 1:
                    _txt = NaklResource.rsttype1;
                    break;
                case 2:
                    _txt = NaklResource.rsttype2;
                    break;
                case 3:
                    _txt = NaklResource.rsttype3;
                    break;
                case 4:
                    _txt = NaklResource.rsttype4;
                    break;
                case 5:
                    _txt = NaklResource.rsttype5;
                    break;
                case 6:
                    _txt = NaklResource.rsttype6;
                    break;
                case 7:
                    _txt = NaklResource.rsttype7;
                    break;
                case 8:
                    _txt = NaklResource.rsttype8;
                    break;
                case 9:
                case 14:
                case 19:
                case 24:
                case 29:
                    _txt = NaklResource.rsttype9;
                    break;
                case 10:
                case 15:
                case 20:
                case 25:
                case 30:
                    _txt = NaklResource.rsttype10;
                    break;
                case 11:
                case 16:
                case 21:
                case 26:
                case 31:
                    _txt = NaklResource.rsttype11;
                    break;
                case 12:
                case 17:
                case 22:
                case 27:
                case 32:
                    _txt = NaklResource.rsttype12;
                    break;
                case 13:
                case 18:
                case 23:
                case 28:
                case 33:
                    _txt = NaklResource.rsttype13;
                    break;
            }
            return _txt;
        }

        /// <summary>
        /// Shows FormNaklSelect modally and then disposes it; the dialog result is not used.
        /// </summary>
        public void NaklSelect()
        {
            FormNaklSelect frm = new FormNaklSelect();
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Copies each given card into a period picked in FormSelectCopyPeriod and returns the card
        /// code of the first copy. It returns 0 when the list is empty or the dialog is not
        /// confirmed. The open document is saved first, so its latest state is what gets copied.
        /// </summary>
        internal long CopyNakl(List<long> cardCodes)
        {
            long retVal = 0;

            if (cardCodes.Count == 0)
                return retVal;

            DocSave();

            FormSelectCopyPeriod frm = new FormSelectCopyPeriod(PerDate, PerType, NaklResource.Copying, true);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                NaklMoveType moveType = (NaklMoveType)frm.Nakl_Type;
                object waitForm = null;

                try
                {
                    waitForm = Client.Globals.MainWindow.ShowWait(NaklResource.Copying);
                    (waitForm as UserControl).Refresh();

                    // Close-operation journal rows from all source cards are gathered here and
                    // saved in one call after the loop. The table's constraints are cleared before
                    // any row is added, so the copied rows are not checked against them.
                    ZvitData.DocJournalDS.CARDJOURNALOPERDataTable closeJourDt = new ZvitData.DocJournalDS.CARDJOURNALOPERDataTable();
                    closeJourDt.Constraints.Clear();

                    foreach (long currCardCode in cardCodes)
                    {
                        ZDocumentImplData doc = RepsIntf.CopyDocument(null, currCardCode, frm.PerDate, frm.PerType, (int)Client.Globals.UserID);

                        // retVal keeps only the first copy's code, and that copy is the one opened
                        // at the end.
                        if (retVal == 0)
                            retVal = doc.FCardCode;

                        doc.GetDocumentInstance().SetValue("NAKL_TYPE", frm.Nakl_Type);
                        int flag = -1;
                        // Only for InInternalMove, the copy is marked stSendWithOut, its flags
                        // gain cffPostOnlyPos and DFDelFromInProc is called on it. For example, a
                        // null FLAGS gives a flag equal to cffPostOnlyPos alone. For other move
                        // types flag stays -1, which later skips the flags, sender and journal
                        // steps.
                        if (moveType == NaklMoveType.InInternalMove)
                        {
                            doc.FDocSendStt = DocSendStt.stSendWithOut;
                            flag = doc.FCardData.IsFLAGSNull() == true ? 0 : doc.FCardData.FLAGS;
                            flag |= (int)FormFlag.cffPostOnlyPos;

                            ObjHelper.GetReps.DFDelFromInProc(doc.FCardCode, false);
                        }

                        // The copy takes this view's RstType, not a type resolved for the target
                        // period.
                        doc.GetDocumentInstance().SetValue("RSTTYPE", RstType);
                        doc.SaveDocument(RepsIntf);
                        Dictionary<string, object> record = new Dictionary<string, object>();
                        record.Add("PERDATE", frm.PerDate);
                        // Reached only for InInternalMove: PERDATE and FLAGS are written together
                        // and the sender is set. If the source card has DPA registration info,
                        // that info is carried to the copy together with the source's DocCloseOper
                        // journal rows, which are retargeted to the copy's CARDCODE with CODE set
                        // to -1.
                        if (flag != -1)
                        {
                            record.Add("FLAGS", flag);
                            ObjHelper.GetReps.SaveCardFieldsData(doc.FCardCode, record);

                            ObjHelper.GetNakl.SetNaklSender(doc.FCardCode, (long)doc.FormCode, MailAddrType.matRN_Addr);

                            DateTime sendDate;
                            string sendCode;
                            if (ObjHelper.GetNakl.GetDPARegInfo(currCardCode, out sendDate, out sendCode) == true)
                            {
                                ObjHelper.GetNakl.SetDPARegInfo(doc.FCardData.CHARCODE, doc.FCardCode, sendDate, sendCode);

                                ZvitData.DocJournalDS.CARDJOURNALOPERDataTable jourTable = RepsIntf.GetCardJournalOnlyKvtData(currCardCode, (int)Client.Globals.UserID);
                                if (jourTable.Count > 0)
                                {
                                    foreach (ZvitData.DocJournalDS.CARDJOURNALOPERRow srcRow in jourTable)
                                    {
                                        if (srcRow.OPERTYPE == DocClientOperTypes.DocCloseOper)
                                        {
                                            ZvitData.DocJournalDS.CARDJOURNALOPERRow closeOperRow = closeJourDt.NewCARDJOURNALOPERRow();
                                            closeOperRow.ItemArray = srcRow.ItemArray;
                                            closeOperRow.CODE = -1;
                                            closeOperRow.CARDCODE = doc.FCardCode;
                                            closeJourDt.AddCARDJOURNALOPERRow(closeOperRow);

                                        }

                                    }
                                }
                            }
                        }

                        // When OnlyInNonImported is false the copy is added through
                        // NaklIntf.AddNakl; otherwise it is only disposed and never added. The
                        // card code is read before Dispose so it can be passed to the AddNakl
                        // call.
                        if (frm.OnlyInNonImported == false)
                        {
                            long NaklCardCode = doc.FCardCode;
                            doc.Dispose();

                            // When the chosen period differs from this view's period, the copy's
                            // PERDATE is written back as this view's PerDate before the copy is
                            // added.
                            if (this.PerDate != frm.PerDate)
                            {
                                record["PERDATE"] = PerDate;
                                ObjHelper.GetReps.SaveCardFieldsData(doc.FCardCode, record);
                            }
                            // The portion count for the chosen period, period type and current
                            // RstType is used as the portion number, so the copy goes into the
                            // portion with that number.
                            int portionCount = NaklIntf.GetPortionCount(Client.Globals.CurrentFirm, frm.PerDate, frm.PerType, RstType, Client.Globals.IsCurrFirmJur);

                            NaklIntf.AddNakl(NaklCardCode, 0, Client.Globals.IsCurrFirmJur, Client.Globals.CurrentFirmDept, new RNNPortionVal() { Type = RNNPortionType.pnKodVal, PortionNum = portionCount });
                        }
                        else
                        {
                            doc.Dispose();
                        }
                    }

                    if (closeJourDt.Count > 0)
                    {
                        RepsIntf.SaveCardJournal(closeJourDt);
                    }

                    // The first copy is opened in an In or an Out edit view, depending on the
                    // chosen move type.
                    ZDocumentImplData doc1 = RepsIntf.OpenDocument(retVal, false);

                    if (moveType == NaklMoveType.InInternalMove)
                    {
                        DocManager.OpenDocView(doc1, new InNaklEditParams(), _SubSystem);
                    }
                    else
                    {
                        DocManager.OpenDocView(doc1, new OutNaklEditParams(), _SubSystem);
                    }

                }
                catch (Exception ex)
                {
                    // On failure the form is disposed here and the innermost exception is
                    // rethrown, so the Dispose after the if block is not reached. The finally
                    // block still hides the wait form.
                    frm.Dispose();
                    throw ex.GetBaseException();
                }
                finally
                {
                    Client.Globals.MainWindow.HideWait(waitForm);
                }

            }
            frm.Dispose();
            return retVal;

        }

        /// <summary>
        /// Creates a new card for the form code that RTFDocMain.GetNewFormCodeForNakl returns, adds
        /// it to the current portion and opens it for editing, returning its card code. It returns
        /// 0 when no form code comes back, blank access is refused or the form is read-only for the
        /// user. These early returns still pass through the finally block that hides the wait form.
        /// </summary>
        public long AddNakl(bool isPNForm)
        {
            long retVal = 0;
            object waitForm = null;

            try
            {
                waitForm = Client.Globals.MainWindow.ShowWait(NaklResource.waittextopendoc);
                (waitForm as UserControl).Refresh();

                DocSave();

                long formCode = 0;

                formCode = RTFDocMain.GetNewFormCodeForNakl(PerDate, !isPNForm);

                if (formCode < 1)
                    return 0;
                if (Client.BlankAccess.CheckBlankAccess(formCode, true) == false ||
                    ObjHelper.GetAccessToForms.CheckFormIsReadonly(Client.Globals.UserID, Client.Globals.CurrentFirm, formCode) == true)
                    return 0;

                DateTime perBeg = ZvitInterface.PeriodInfo.GetPerBeg(PerType, PerDate);
                DateTime perEnd = ZvitInterface.PeriodInfo.GetPerEnd(PerType, PerDate);

                DocCrtParam DataInfo = new DocCrtParam();
                DataInfo.FormCode = formCode;
                DateTime repDate;
                // If today lies inside the view's period, the new document gets the first day of
                // today's month as PerDate and today as repDate; otherwise both take the period
                // start. PerType is always Month, whatever the view's PerType. Example: a
                // quarterly view whose quarter contains today gets the current month, while a past
                // quarter gets its first day.
                if ((DateTime.Today >= perBeg) && (DateTime.Today <= perEnd))
                {
                    DataInfo.PerDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    repDate = DateTime.Today;
                }
                else
                {
                    DataInfo.PerDate = perBeg;
                    repDate = perBeg;
                }
                DataInfo.PerType = EPeriodType.Month;
                DataInfo.IDOrg = Client.Globals.CurrentFirm;
                DataInfo.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                DataInfo.CrtUserId = Client.Globals.UserID;
                retVal = RepsIntf.CreateDocument(DataInfo);

                ZDocumentImplData ToFDocData = RepsIntf.OpenDocument(retVal, false);
                VisualDocument doc = ToFDocData.GetDocumentInstance();
                doc.SetValue("NAKL_TYPE", 1);
                // The type is written before any date is set, and it is the view's current
                // RstType.
                doc.SetValue("RSTTYPE", RstType);
                PropertyInfo Prop_N11_N15 = null;
                // PN forms carry their date in N11 and other forms in N15. If the chosen property
                // is absent, no date is set at all.
                if (isPNForm == true)
                    Prop_N11_N15 = doc.GetPropertyInfoByName("N11");
                else
                    Prop_N11_N15 = doc.GetPropertyInfoByName("N15");

                if (Prop_N11_N15 != null)
                {
                    // For form codes outside the four listed here and not IsHigherThen7NaklForm, a
                    // created date already on or after Date01122014 is replaced by the day before
                    // Date01012015. Every other case writes repDate and, for PN forms, also copies
                    // it into TAB1_A12 of each TAB1 row present at this point.
                    if (formCode != 11530 && formCode != 11518 && formCode != 11531 && formCode != 11519 && NaklFunction.IsHigherThen7NaklForm(formCode) == false
                        && doc.GetDateValue(Prop_N11_N15) >= NaklFunction.Date01122014)
                    {
                        doc.SetValue(Prop_N11_N15, NaklFunction.Date01012015.AddDays(-1));
                    }
                    else
                    {
                        doc.SetValue(Prop_N11_N15, repDate);
                        if (isPNForm == true)
                        {
                            IDocumentTable T_TAB1 = doc.GetTable("TAB1");
                            PropertyInfo pi_TAB1_A12 = T_TAB1.GetPropertyByName("TAB1_A12");
                            if (pi_TAB1_A12 != null)
                            {
                                int cntRow = T_TAB1.GetRowCount();
                                for (int i = 0; i < cntRow; i++)
                                {
                                    T_TAB1.GetRow(i).SetValue(pi_TAB1_A12, repDate);
                                }
                            }
                        }
                    }
                }

                // The document is saved and released before it is added with the current CARDCODE
                // and CurPortion. It is then reopened with onDateField, onDescOper and onTerrOper
                // enabled for the edit view.
                ToFDocData.SaveDocument(RepsIntf);

                ToFDocData.Dispose();

                NaklIntf.AddNakl(retVal, CurrentCARDCODE, Client.Globals.IsCurrFirmJur, Client.Globals.CurrentFirmDept, CurPortion);

                ToFDocData = RepsIntf.OpenDocument(retVal, false);
                ToFDocData.EnableOp = EnableOperations.onDateField | EnableOperations.onDescOper | EnableOperations.onTerrOper;
                DocManager.OpenDocView(ToFDocData, new OutNaklEditParams(true), _SubSystem);
            }
            finally
            {
                Client.Globals.MainWindow.HideWait(waitForm);
            }
            return retVal;

        }
    }
}
