/*
 * Implements the actions of the government-request list screen. It saves filter settings to
 * per-user configuration and keeps a child band's columns aligned with the parent band of the
 * grData grid. Toolbar handlers add, print, copy, edit, search, expand and consolidate requests.
 * Handlers read selected or active rows, take their CARDCODE, FORMCODE, QRYTYPE and CHARCODE
 * cells, and pass card codes to the document services reached through ObjHelper, DocManager and
 * IReps. The add, copy and consolidate paths show a wait screen that a finally block hides. Copy
 * and consolidation create new cards and register them as request rows, then refresh the list or
 * open a new document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Report;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using NPOI.HSSF.UserModel;
using ZvitInterface;
using ZvitInterface.Utl;
using Infragistics.Win.UltraWinEditors;
using DevExpress.XtraEditors;
using EvreTix.Doc.GovQry;
using NPOI.POIFS.Properties;
using EvreTix.Properties;
using System.Reflection.Emit;
using NPOI.HPSF;
using NPOI.Util;
namespace EvreTix.Doc
{
    public partial class UCGovQry : UserControl, ITabUserControl2, ITabUserControl, ICustomToolCaption, ISubSysFilter
    {
        private void SaveConfig()
        {
            GovQryRstParams rstPar = new GovQryRstParams();
            rstPar = fillFilter();

            // Settings are kept per control type, firm and user. The key is the type name followed
            // by CurrentFirm, "@" and UserID, so two users of one firm keep separate filters. The
            // final save below uses the same key.
            Dictionary<string, string> cfg = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name + ZvitClientInterface.Client.Globals.CurrentFirm + "@" + ZvitClientInterface.Client.Globals.UserID);

            SetConfigValue(Period, rstPar.Period.ToString(), cfg);
            SetConfigValue(Type, rstPar.GovReqType.ToString(), cfg);
            SetConfigValue(Interval, rstPar.Interval.ToString(), cfg);
            SetConfigValue(OnDate, rstPar.OnDate.ToString(), cfg);
            SetConfigValue(ReceivingDate, rstPar.ReceivingDate.ToString(), cfg);
            SetConfigValue(IsNumber, rstPar.IsNumber.ToString(), cfg);
            SetConfigValue(IsAuthors, rstPar.IsAuthors.ToString(), cfg);
            // The state selection is stored as the option set's checked index rather than as a
            // filter field.
            SetConfigValue(isInTrashIndex, state_ultraOptionSet.CheckedIndex.ToString(), cfg);

            // The optional bounds are written only when present. A value loaded into cfg earlier
            // under the same key therefore stays in the dictionary when the current filter has
            // none.
            if (rstPar.PerDate != null)
            {
                SetConfigValue(PerDate, rstPar.PerDate.ToString(), cfg);
            }
            if (rstPar.IntervalStart != null)
            {
                SetConfigValue(IntervalStart, rstPar.IntervalStart.ToString(), cfg);
            }
            if (rstPar.IntervalEnd != null)
            {
                // The end date is saved through its Date, which drops the time of day: an end of
                // 15:30 on a given day is stored as that day's midnight. The start keeps its full
                // value. OnDateEnd and ReceivingDateEnd below are treated the same way.
                SetConfigValue(IntervalEnd, rstPar.IntervalEnd.Date.ToString(), cfg);
            }
            if (rstPar.OnDateStart != null)
            {
                SetConfigValue(OnDateStart, rstPar.OnDateStart.ToString(), cfg);
            }
            if (rstPar.OnDateEnd != null)
            {
                SetConfigValue(OnDateEnd, rstPar.OnDateEnd.Date.ToString(), cfg);
            }
            if (rstPar.ReceivingDateStart != null)
            {
                SetConfigValue(ReceivingDateStart, rstPar.ReceivingDateStart.ToString(), cfg);
            }
            if (rstPar.ReceivingDateEnd != null)
            {
                SetConfigValue(ReceivingDateEnd, rstPar.ReceivingDateEnd.Date.ToString(), cfg);
            }
            if (rstPar.Number != null)
            {
                SetConfigValue(Number, rstPar.Number.ToString(), cfg);
            }
            if (rstPar.Authors != null)
            {
                // Authors are joined with commas into one entry, so three authors become "a,b,c"
                // under a single key.
                SetConfigValue(Authors, string.Join(",", rstPar.Authors), cfg);
            }

            // Persists the whole dictionary, including keys loaded from the stored config that
            // were not touched here.
            ZvitClientInterface.UserConfig.SaveConfig(this.GetType().Name + ZvitClientInterface.Client.Globals.CurrentFirm + "@" + ZvitClientInterface.Client.Globals.UserID, cfg);
        }
        /// <summary>
        /// Adds the key or overwrites its value, then at once saves the whole dictionary under the
        /// bare type name, not the firm-and-user key that SaveConfig uses. Any exception from
        /// either step is swallowed, so the caller continues with its next call.
        /// </summary>
        private void SetConfigValue(string paramName, string value, Dictionary<string, string> cfg)
        {
            try
            {
                if (!cfg.ContainsKey(paramName))
                {
                    cfg.Add(paramName, value);
                }
                else
                {
                    cfg[paramName] = value;
                }
                ZvitClientInterface.UserConfig.SaveConfig(this.GetType().Name, cfg);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hides the technical columns of the parent band. When the grid has a child band, it
        /// copies the parent's column settings onto it so that child cells sit under the parent
        /// headers.
        /// </summary>
        private void RefreshGridColumnsView()
        {
            // The sender number and name columns show only when the client receives reports from
            // child units.
            this.grData.DisplayLayout.Bands[0].Columns["SENDERNUM"].Hidden = !ZvitClientInterface.Client.Globals.RcvRepsFromChild;
            this.grData.DisplayLayout.Bands[0].Columns["SENDERNAME"].Hidden = !ZvitClientInterface.Client.Globals.RcvRepsFromChild;

            // Each technical column is hidden only if the bound data contains it.
            if (this.grData.DisplayLayout.Bands[0].Columns.Exists("READONLYBLNK"))
            {
                this.grData.DisplayLayout.Bands[0].Columns["READONLYBLNK"].Hidden = true;
            }
            if (this.grData.DisplayLayout.Bands[0].Columns.Exists("QRYTYPE"))
            {
                this.grData.DisplayLayout.Bands[0].Columns["QRYTYPE"].Hidden = true;
            }
            if (this.grData.DisplayLayout.Bands[0].Columns.Exists("GRPCODE"))
            {
                this.grData.DisplayLayout.Bands[0].Columns["GRPCODE"].Hidden = true;
            }
            if (this.grData.DisplayLayout.Bands[0].Columns.Exists("SENDSTT"))
            {
                this.grData.DisplayLayout.Bands[0].Columns["SENDSTT"].Hidden = true;
            }
            if (this.grData.DisplayLayout.Bands[0].Columns.Exists("MODDATE"))
            {
                this.grData.DisplayLayout.Bands[0].Columns["MODDATE"].Hidden = true;
            }
            if (this.grData.DisplayLayout.Bands[0].Columns.Exists("STATUS"))
            {
                this.grData.DisplayLayout.Bands[0].Columns["STATUS"].Hidden = true;
            }

            // With a single band there are no child rows to align, so the rest is skipped.
            if (this.grData.DisplayLayout.Bands.Count == 1)
            {
                return;
            }

            // Child rows show no header row of their own and rely on the parent band's headers.
            this.grData.DisplayLayout.Bands[1].ColHeadersVisible = false;

            // The position handler is detached so the programmatic moves below do not fire it, and
            // BeginUpdate defers repainting. The finally block restores both even if the alignment
            // throws.
            this.grData.AfterColPosChanged -= new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.grData_AfterColPosChanged);
            this.grData.BeginUpdate();
            try
            {
                UltraGridBand b0 = this.grData.DisplayLayout.Bands[0];
                UltraGridBand b1 = this.grData.DisplayLayout.Bands[1];

                // First pass: for each key present in both bands, copy visibility, caption and
                // display format from parent to child. Hidden is written only when it differs.
                foreach (UltraGridColumn c in b0.Columns)
                {
                    string key = c.Key;
                    if (b1.Columns.Exists(key))
                    {
                        bool hidden = b0.Columns[key].Hidden;
                        if (b1.Columns[key].Hidden != hidden)
                        {
                            b1.Columns[key].Hidden = hidden;
                        }
                        b1.Columns[key].Header.Caption = c.Header.Caption;

                        // Прокидуємо мінімальну кількість знаків після коми
                        b1.Columns[key].Format = c.Format;
                    }
                }

                // Second pass walks parent columns in visible order. hPos counts every visible
                // parent column, including those with no child match, so a child column gets the
                // same visible index as its parent counterpart.
                int hPos = 0;
                UltraGridColumn fvc = b0.GetFirstVisibleCol(this.grData.ActiveColScrollRegion, false);
                bool isFirst = true;
                for (UltraGridColumn c = fvc; c != null; c = c.GetRelatedVisibleColumn(VisibleRelation.Next))
                {
                    string key = c.Key;
                    if (b1.Columns.Exists(key))
                    {
                        UltraGridColumn col1 = b1.Columns[key];
                        col1.Header.VisiblePosition = hPos;

                        // Only the first matched column is narrowed, by the distance between the
                        // child band's PreRowArea and RowCellArea extents. Example: width 150 with
                        // extents 420 and 400 gives 150 - 20 = 130. If the first visible parent
                        // column has no child match, the first matched column also takes its
                        // width: 80 + 100 - 20 = 160.
                        int w = c.Width;
                        if (isFirst)
                        {
                            if (c.Key.ToUpper() == fvc.Key.ToUpper())
                            {
                                w = c.Width - (this.grData.DisplayLayout.Bands[1].GetExtent(BandOrigin.PreRowArea) - this.grData.DisplayLayout.Bands[1].GetExtent(BandOrigin.RowCellArea));
                            }
                            else
                            {
                                w = fvc.Width + c.Width - (this.grData.DisplayLayout.Bands[1].GetExtent(BandOrigin.PreRowArea) - this.grData.DisplayLayout.Bands[1].GetExtent(BandOrigin.RowCellArea));
                            }
                        }

                        // A non-positive result, as when the offset exceeds a narrow column, falls
                        // back to the column's MinWidth.
                        if (w <= 0)
                        {
                            w = c.MinWidth;
                        }
                        if (col1.Width != w)
                        {
                            col1.Width = w;
                        }

                        isFirst = false;
                    }

                    hPos++;
                }
            }
            finally
            {
                this.grData.EndUpdate();
                this.grData.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.grData_AfterColPosChanged);
            }
        }

        /// <summary>
        /// Поточний фільтр по відправленим/не відправленим/усі
        /// </summary>
        private DocSttFilterVal CurFltr
        {
            get
            {
                DocSttFilterVal currFltr = DocSttFilterVal.DocAll;
                try
                {
                    // Parses the checked option's DataValue as a DocSttFilterVal. With no checked
                    // item or an unparsable value, the catch leaves DocAll.
                    currFltr = (DocSttFilterVal)Enum.Parse(typeof(DocSttFilterVal), state_ultraOptionSet.CheckedItem.DataValue.ToString());
                }
                catch { }
                return currFltr;
            }
        }

        /// <summary>
        /// Поточна частина форми.
        /// </summary>
        private ZFormPart CurPart
        {
            get
            {
                ZFormPart currPart = ZFormPart.Titl;
                try
                {
                    // Parses a fixed "0", so the result is the ZFormPart member with numeric value
                    // 0 and reads no control state.
                    currPart = (ZFormPart)Enum.Parse(typeof(ZFormPart), "0");
                }
                catch { }
                return currPart;
            }
        }

        /// <summary>
        /// Поточний Тип Запиту
        /// </summary>
        private int GovReqType
        {
            get
            {
                int currType = 0;
                try
                {
                    // Converts a fixed "0", so the property yields 0 whatever the UI shows.
                    currType = Convert.ToInt32("0");
                }
                catch { }
                return currType;
            }
        }

        /// <summary>
        /// Форма додавання запиту
        /// </summary>
        private void AddGovQry(int reqType)
        {

            // Without the GovQryAdd right on DocFlow the method returns silently and does not
            // refresh the buttons.
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.DocFlow, ZvitInterface.Adm.SettingsType.GovQryAdd))
                return;

            using (FormAddGovQry2 frm = new FormAddGovQry2(reqType))
            {
                // The wait screen is shown before the dialog. The finally block hides it whether
                // the dialog is confirmed, cancelled or throws.
                object wMsg = null;
                try
                {
                    Application.DoEvents();
                    wMsg = ZvitClientInterface.Client.Globals.MainWindow.ShowWaitScreen();

                    // On cancel the buttons are refreshed and nothing is sent.
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        ActualizeButtons();
                        return;
                    }
                }
                finally
                {
                    if (wMsg != null) ZvitClientInterface.Client.Globals.MainWindow.HideWait(wMsg);
                }
                // Runs inside the using block, so the dialog's properties are read before it is
                // disposed. Both date arguments are the current moment.
                SendQry(frm.QrySubType, DateTime.Now, DateTime.Now, frm.QrySubName, frm.QryType, frm.FormCode);
            }
            ActualizeButtons();
        }

        private void refresh_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            UpdateGrid();
        }

        private void print_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.DocFlow, ZvitInterface.Adm.SettingsType.GovQryPrint))
                return;

            object[] rows = ZvitClientInterface.GridController.GetSelectedRows(grData);
            if (rows.Length == 0)
            {
                return;
            }
            List<long> cards = new List<long>();
            foreach (UltraGridRow r in rows)
            {
                // Rows without QRYTYPE are skipped. Only the six listed request types with a
                // positive CARDCODE are printed: a Form row with CARDCODE 0 is dropped, while a
                // WTQry row with 57 is kept.
                if (r.Cells["QRYTYPE"].Value != DBNull.Value)
                {
                    GovQryType qType = (GovQryType)Convert.ToInt32(r.Cells["QRYTYPE"].Value);
                    if (qType != GovQryType.Form && qType != GovQryType.WTQry && qType != GovQryType.Ansver && qType != GovQryType.Failure && qType != GovQryType.ConsVkl && qType != GovQryType.ConsData)
                        continue;

                    object o = r.Cells["CARDCODE"].Value;
                    if (o != null && o != DBNull.Value)
                    {
                        long cardCode = Convert.ToInt64(o);
                        if (cardCode > 0)
                        {
                            cards.Add(cardCode);
                        }
                    }
                }
            }
            // All qualifying cards go to printing as one list. If none qualify, nothing happens.
            if (cards.Count > 0)
            {
                DocManager.PrintDocumentList(cards, SubSystems.DocFlow);
            }
        }

        private void copy_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Copying needs the same GovQryAdd right as adding.
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.DocFlow, ZvitInterface.Adm.SettingsType.GovQryAdd))
                return;

            object[] rows = ZvitClientInterface.GridController.GetSelectedRows(grData);
            if (rows.Length == 0)
            {
                return;
            }
            // Holds the card code of the first copy that received a new N1 and checksum. Only that
            // copy is opened after the loop.
            long codeLastCreated = 0;
            object wMsg = _MainWindow.ShowWait(MonthPers.Waiting);
            try
            {
                Application.DoEvents();
                foreach (UltraGridRow r in rows)
                {
                    // A row is copied when its form code is a Form or WTQry request, or its
                    // CHARCODE contains one of the listed codes. Rows without FORMCODE, or with a
                    // missing or non-positive CARDCODE, are skipped.
                    if (r.Cells["FORMCODE"].Value != DBNull.Value)
                    {
                        int FormCode = Convert.ToInt32(r.Cells["FORMCODE"].Value);
                        string charcode = r.Cells["CHARCODE"].Value.ToString();
                        if (NaklFunction.isRequestGovQry(GovQryType.Form, FormCode) 
                            || NaklFunction.isRequestGovQry(GovQryType.WTQry, FormCode)
                            || charcode.Contains("J13030")
                            || charcode.Contains("F13030")
                            || charcode.Contains("J13052")
                            || charcode.Contains("F13052")
                            )
                        {
                            object o = r.Cells["CARDCODE"].Value;
                            if (o != null && o != DBNull.Value)
                            {
                                long cardCode = Convert.ToInt64(o);
                                if (cardCode > 0)
                                {
                                    // Dates the copy to the first day of the current month: any
                                    // day in March gives 1 March of that year. The period type
                                    // comes from PerCombosI.PerType, and the current user ID is
                                    // passed along.
                                    DateTime curDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                                    ZDocumentImplData ReqToHub = ObjHelper.GetReps.CopyAllDocuments(null, cardCode, curDate, PerCombosI.PerType, (int)ZvitClientInterface.Client.Globals.UserID);
                                    if (ReqToHub != null)
                                    {
                                      try
                                      {
                                        // For these codes, N1 is set to the copy's own new card
                                        // code before the checksum is computed, so FCtrlSum covers
                                        // the new N1. The checksum is set before SaveDocument so
                                        // that it is stored with the document.
                                        if (ReqToHub.FCardData.CHARCODE.Contains("J13001") || ReqToHub.FCardData.CHARCODE.Contains("F13001")
                                            || ReqToHub.FCardData.CHARCODE.Contains("J13030") || ReqToHub.FCardData.CHARCODE.Contains("F13030")
                                            || ReqToHub.FCardData.CHARCODE.Contains("J13052") || ReqToHub.FCardData.CHARCODE.Contains("F13052")
                                            || ReqToHub.FCardData.CHARCODE.Contains("J13201") || ReqToHub.FCardData.CHARCODE.Contains("F13201"))
                                        {
                                            MELVILIA.Document.VisualDocument dd = ReqToHub.GetDocumentInstance();
                                            dd.SetValue("N1", ReqToHub.FCardCode);
                                            long ccCheckSum = CRC32VD.ComputeDocumentCheckSum(dd);
                                            ReqToHub.FCtrlSum = ccCheckSum;
                                            ReqToHub.SaveDocument(ObjHelper.GetReps);
                                            if (codeLastCreated == 0)
                                            {
                                                codeLastCreated = ReqToHub.FCardCode;
                                            }
                                        }
                                        (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps))
                                            as IReps).UpdateCardCRTMODUSER(ReqToHub.FCardCode, (int)ZvitClientInterface.Client.Globals.UserID);
                                        // Every copy gets its creator and modifier set (statement
                                        // above), a copy event for the source card, and a
                                        // title-part request row for the new card with the current
                                        // time as both dates.
                                        ZvitClientInterface.Client.Globals.CopyEventDoc(cardCode);
                                        ObjHelper.GetGovQry.InsertQry((int)ZvitClientInterface.Client.Globals.CurrentFirm, ZFormPart.Titl, DateTime.Now, DateTime.Now, null, null, ReqToHub.FCardCode, null, ReqToHub.FTmpl.FTmplData.CODE);
                                        // These tests are exact matches on the source row's
                                        // CHARCODE. J1303001/F1303001 and J1305201/F1305201 get
                                        // their own date updates, and any other copy gets
                                        // UpdateNaklAccDateReqInGovQry.
                                        if (charcode == "J1303001" || charcode == "F1303001")
                                        {
                                            ObjHelper.GetGovQry.UpdateExciseAccDateReqInGovQry(ReqToHub.FCardCode);
                                        }
                                        else if (charcode == "J1305201" || charcode == "F1305201")
                                        {
                                            ObjHelper.GetGovQry.UpdateNewExciseAccDateReqInGovQry(ReqToHub.FCardCode);
                                            // Прокидуємо ознаку типу звіту
                                            MELVILIA.Document.VisualDocument dd = ReqToHub.GetDocumentInstance();
                                            // N17 equal to "1" gives form type 1, otherwise N18
                                            // equal to "1" gives 2, otherwise 0. Missing values
                                            // leave 0 through the null-conditional calls. Example:
                                            // N17 "0" and N18 "1" give 2.
                                            var isCons = dd.GetValue("N17")?.ToString();
                                            var isDoc = dd.GetValue("N18")?.ToString();
                                            int formType = 0;
                                            if (isCons?.ToString() == "1")
                                            {
                                                formType = 1;
                                            }
                                            else if (isDoc?.ToString() == "1")
                                            {
                                                formType = 2;
                                            }
                                            
                                            ObjHelper.GetGovQry.UpdateFormTypeReqInGovQry(ReqToHub.FCardCode, formType);
                                        }
                                        else
                                        {
                                            ObjHelper.GetGovQry.UpdateNaklAccDateReqInGovQry(ReqToHub.FCardCode);
                                        }
                                      }
                                      finally
                                      {
                                        // The copy is disposed here even when a service call
                                        // throws. The exception then leaves the loop, the outer
                                        // finally hides the wait screen, and RefreshView is not
                                        // reached.
                                        ReqToHub.Dispose();
                                        ReqToHub = null;
                                      }
                                    }
                                }
                            }
                        }
                    }
                }
                // Only the first marked copy is opened, with the copy item disabled in its menu.
                if (codeLastCreated > 0)
                {
                    ZDocumentImplData document = ObjHelper.GetReps.OpenDocument(codeLastCreated, false);
                    if (document.DisabledMenuItemsList == null) document.DisabledMenuItemsList = new List<string>();
                    document.DisabledMenuItemsList.AddRange(new string[] { "copy" });
                    GovQryDocEditParams docParam = new GovQryDocEditParams();
                    DocManager.OpenDocView(document, docParam, SubSystems.DocFlow, false);
                }
            }
            finally
            {
                _MainWindow.HideWait(wMsg);
            }
            // Runs after the wait screen is hidden, and only when no exception escaped.
            RefreshView();
        }

        /// <summary>
        /// Редагування документа.
        /// </summary>
        /// <param name="tool"></param>
        private void edit_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            UltraGridRow activeRow = GetActiveRow(grData);
            // Nothing happens without an active row or when the active row is the filter row.
            if (activeRow == null || activeRow.IsFilterRow)
            {
                return;
            }

            long cardCode;
            long code = Convert.ToInt64(activeRow.Cells["CODE"].Value);

            GovQryType qryType;
            // If QRYTYPE does not parse, qryType keeps the enum's zero value. A DBNull FORMCODE
            // becomes 0.
            Enum.TryParse<GovQryType>(activeRow.Cells["QRYTYPE"].Value.ToString(), out qryType);

            long FormCode = activeRow.Cells["FORMCODE"].Value != DBNull.Value ? Convert.ToInt64(activeRow.Cells["FORMCODE"].Value) : 0;

            if (!NaklFunction.isRequestGovQry(GovQryType.Form, FormCode) && qryType != GovQryType.WTQry && qryType != GovQryType.ConsData && qryType != GovQryType.Ansver && qryType != GovQryType.Failure && qryType != GovQryType.ConsVkl)
            {
                // For other request types the row's system data is checked first. If GetData
                // returns no table, no rows, or a null DATA field, the document is neither marked
                // viewed nor opened.
                System.Data.DataTable t_AWP_QRYSYSDATA = govQry.GetData(code);

                if (t_AWP_QRYSYSDATA == null || t_AWP_QRYSYSDATA.Rows.Count == 0 || t_AWP_QRYSYSDATA.Rows[0]["DATA"] == DBNull.Value)
                {
                    return;
                }

                cardCode = activeRow.Cells["CARDCODE"].Value != DBNull.Value ? Convert.ToInt64(activeRow.Cells["CARDCODE"].Value) : 0;
            }
            else
            {
                if (activeRow.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    cardCode = Convert.ToInt64(activeRow.Cells["CARDCODE"].Value);
                }
                else
                {
                    cardCode = 0;
                }
            }

            // The row is marked viewed by its CODE, not its CARDCODE, before the document opens.
            ZvitClientInterface.Utils.MarkDocOpReaded(UreadDocType.AWP, Convert.ToInt32(activeRow.Cells["CODE"].Value), ZvitClientInterface.Client.Globals.UserID, DocSendStt.Viewed);

            OpenGovQryDocument(cardCode, qryType, FormCode);
        }

        /// <summary>
        /// Відкриття документа
        /// </summary>
        /// <param name="cardCode">Картка документа</param>
        public static void OpenGovQryDocument(long cardCode, GovQryType qryType)
        {
            // Looks up the form code from the card, so outside callers need only the card code and
            // request type.
            long FormCode = ObjHelper.GetGovQry.GetFormCode(cardCode);
            OpenGovQryDocument(cardCode, qryType, FormCode);
        }
        /// <summary>
        /// Opens a request card in the document view and decides editability in three stages: the
        /// OpenDocument flag chosen by form code, forced read-only for other request kinds, then
        /// read-only when the user lacks the GovQryAdd right.
        /// </summary>
        private static void OpenGovQryDocument(long cardCode, GovQryType qryType, long FormCode)
        {
            IReps reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
            try
            {
                ZDocumentImplData document = null;

                try
                {
                    // Form, WTQry, Ansver and ConsVkl request forms are opened with false as the
                    // second argument, all others with true.
                    if (NaklFunction.isRequestGovQry(GovQryType.Form, FormCode) || NaklFunction.isRequestGovQry(GovQryType.WTQry, FormCode) || NaklFunction.isRequestGovQry(GovQryType.Ansver, FormCode) 
                        || NaklFunction.isRequestGovQry(GovQryType.ConsVkl, FormCode))
                    {
                        document = reps.OpenDocument(cardCode, false);
                    }
                    else
                    {
                        document = reps.OpenDocument(cardCode, true);
                    }

                    // "copy" goes into both the disabled and the invisible lists, and each list is
                    // created if absent.
                    if (document.DisabledMenuItemsList == null) document.DisabledMenuItemsList = new List<string>();
                    document.DisabledMenuItemsList.AddRange(new string[] { "copy" });

                    if (document.InVisibleMenuItemsList == null) document.InVisibleMenuItemsList = new List<string>();
                    document.InVisibleMenuItemsList.AddRange(new string[] { "copy" });

                    // Read-only is forced unless the form code is a Form or WTQry request or
                    // qryType is ConsData, Ansver or ConsVkl.
                    if (!NaklFunction.isRequestGovQry(GovQryType.Form, FormCode) && !NaklFunction.isRequestGovQry(GovQryType.WTQry, FormCode) && qryType != GovQryType.ConsData && qryType != GovQryType.Ansver && qryType != GovQryType.ConsVkl)
                    {
                        document.ReadOnly = true;
                    }

                    // Access can only narrow editing: a document that is already read-only stays
                    // read-only.
                    if (!document.ReadOnly)
                    { document.ReadOnly = !ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.DocFlow, ZvitInterface.Adm.SettingsType.GovQryAdd, false); }

                    GovQryDocEditParams docParam = new GovQryDocEditParams();
                    IUCDocEdit ed = DocManager.OpenDocView(document, docParam, SubSystems.DocFlow, false);

                    string CHARCODE = ObjHelper.GetReps.GetCHARCODEByFormCode(FormCode);

                    if (ed != null)
                    {
                        // For answer info cards, editing is limited to the TAB1_A1 part.
                        if (CHARCODE.Contains(NaklFunction.GRPCODEJAnswerInfoCard) || CHARCODE.Contains(NaklFunction.GRPCODEFAnswerInfoCard))
                        {
                            ed.DocOperationInterface.StartPartialEditMode("TAB1_A1");
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Rethrows the innermost exception so that a DocOperationException wrapped in
                    // another exception reaches the handler below and is shown in a message box.
                    // Any other innermost type propagates to the caller.
                    throw exc.GetBaseException();
                }
            }
            catch (DocOperationException exc)
            {
                ZvitClientInterface.MsgBox.Show(exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void find_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Search does not start on an empty grid.
            if (this.grData.Rows.Count == 0)
                return;
            _GridController.Search();
        }

        private void expandAll_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            this.grData.Rows.ExpandAll(true);
        }

        private void collapseAll_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            this.grData.Rows.CollapseAll(true);
        }
        /// <summary>
        /// Returns the distinct selected data rows. With withparents, a selected top-level row also
        /// adds the data rows of its first child band. Returns null, not an empty list, when
        /// nothing qualifies, so callers have to test for null.
        /// </summary>
        private static List<UltraGridRow> GetSelectedRows(UltraGrid grid, bool withparents)
        {
            object[] arr = ZvitClientInterface.GridController.GetSelectedRows(grid);
            List<UltraGridRow> retVal = new List<UltraGridRow>();
            foreach (object o in arr)
            {
                UltraGridRow r = o as UltraGridRow;
                if (o != null && r.IsDataRow && !retVal.Contains(r))
                {
                    retVal.Add(r);
                }

                if (withparents)
                {
                    // A row counts as top-level when it has no parent or its parent is not a data
                    // row, such as a group-by row.
                    if (r.ParentRow == null || !r.ParentRow.IsDataRow)
                    {
                        if (r.HasChild())
                        {
                            foreach (UltraGridRow ch in r.ChildBands[0].Rows)
                            {
                                if (ch.IsDataRow && !retVal.Contains(ch))
                                {
                                    retVal.Add(ch);
                                }
                            }
                        }
                    }
                }
            }
            if (retVal.Count == 0)
                return null;

            return retVal;
        }
        #region консолідація
        /// <summary>
        /// The object parameter fits ParameterizedThreadStart. data is ignored, the cp and addReps
        /// fields supply the inputs, and any failure is swallowed.
        /// </summary>
        private void ConsolidateThProc(object data)
        {
            try
            {
                ObjHelper.GetReps.CorpConsolidate(cp, addReps);
            }
            catch
            {
            }
        }

        private void consolidate_mnthPers_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Consolidation is gated by the CorpConsol right of the Client subsystem, not by a
            // DocFlow right.
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.Client, ZvitInterface.Adm.SettingsType.CorpConsol))
                return;

            Consolidate();
        }
        private void Consolidate()
        {
            // Виберіть звіти, які підлягають консолідації.
            Dictionary<long, long> listCodes = GetSelConsolidateCodes();
            // Both bounds are the first day of the current month.
            DateTime dateEnd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DateTime dateBeg = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // Fewer than two codes includes the empty map that GetSelConsolidateCodes returns when
            // no two selected cards share a form code.
            if (listCodes.Count < 2)
            {
                ZvitClientInterface.MsgBox.Show("Виберіть декілька документів!");
                return;
            }
            // The wait control is refreshed so it paints before the blocking consolidation call.
            object wait = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Консолідація звітів...");
            (wait as UserControl).Refresh();
            try
            {
                // Each consolidated result carries a new card, which is sent as a request with the
                // month bounds and the consolidated form.
                foreach (ZvitInterface.ConsResultItem ric in ObjHelper.GetReps.ConsolidateDocumentListFromInfoDov(listCodes, ZvitClientInterface.Client.Globals.UserID, ZvitClientInterface.Client.Globals.CurrentFirm))
                {
                    long ccNew = Convert.ToInt64(ric.ConsCardCode);
                    SendQryAfterCons(dateBeg, dateEnd, ccNew, ric.ConsForm);
                }
            }
            catch (DocOperationException exc)
            {
                // Document errors show their message directly. Other errors show the message of
                // the innermost exception.
                ZvitClientInterface.MsgBox.Show(exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                ZvitClientInterface.MsgBox.Show(exc.GetBaseException().Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (wait != null) ZvitClientInterface.Client.Globals.MainWindow.HideWait(wait);
            }
        }
        /// <summary>
        /// Builds a map from card code to form code for the selected rows and returns it only when
        /// some form code occurs twice. Example: cards 10 and 11 with form 5 plus card 12 with form
        /// 7 return all three entries. Cards 10 (form 5) and 12 (form 7) return an empty map.
        /// </summary>
        private Dictionary<long, long> GetSelConsolidateCodes()
        {
            // A null from GetSelectedRows becomes an empty list, so the loop runs zero times.
            object[] arrRows = (GetSelectedRows(grData, false) ?? new List<UltraGridRow>()).ToArray();
            Dictionary<long, long> listCodes = new Dictionary<long, long>();
            bool first = false;
            foreach (object r in arrRows)
            {
                UltraGridRow row = r as UltraGridRow;
                if (row.IsGroupByRow)
                {
                    continue;
                }
                long newCcCode;
                object o = row.Cells["CARDCODE"].Value;
                if (o != null && o != DBNull.Value && long.TryParse(o.ToString(), out newCcCode))
                {
                    // The form code comes from the stored request looked up by card code, not from
                    // the grid's FORMCODE cell.
                    o = ObjHelper.GetGovQry.GetFormCode(newCcCode);
                    long newFormCode;
                    if (o != null && o != DBNull.Value && long.TryParse(o.ToString(), out newFormCode))
                    {
                        // This test runs before the add, so the flag is set only when an earlier
                        // row already has this form code.
                        if (listCodes.ContainsValue(newFormCode))
                        {
                            first = true;
                        }
                        if (!listCodes.ContainsKey(newCcCode))
                        {
                            listCodes.Add(newCcCode, newFormCode);
                        }
                    }
                }
            }
            if (!first)
            {
                return new Dictionary<long, long>();
            }
            return listCodes;
        }
        #endregion
    }

}
