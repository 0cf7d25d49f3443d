/*
 * Saves and loads the register's settings, builds the query for the grid, and writes the register
 * back to the document store. SaveParams and RestoreParams keep the period date, period type and
 * register type in a per-user settings section. The RefreshDS overloads, CloseQuery and the
 * setters below all call SaveExecute first, so unsaved edits are offered for saving before the
 * data is reloaded or cleared. SaveExecute calls DocSave, which creates the document card on first
 * save, fills required header fields and sends the whole dataset to the server. After DocSave,
 * CloseQuery runs CheckDoc and records the check status.
 */
namespace EvreTix.Nakl
{
    using MELVILIA.Config;
    using MELVILIA.Document;
    using MELVILIA.Document.Data;
    using MELVILIA.DocEngine;
    using Infragistics.Win;
    using Infragistics.Win.Printing;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinGrid.DocumentExport;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using ZvitClientInterface;
    using ZvitData;
    using EvreTix;
    using EvreTix.Doc.DocProps;
    using ZvitInterface;
    using ZvitInterface.Adm;
    using ZvitShared.Resource;

    public partial class DocNaklRst : IDisposable
    {
        /// <summary>
        /// Each value is written with an update-or-add step, so a key missing from the loaded
        /// settings is created. Enums are stored as their integer text. The section name ends in
        /// "FK" or "RL" depending on _FakeMode, so the two modes keep separate settings.
        /// </summary>
        public void SaveParams()
        {
            try
            {
                if (config.ContainsKey("PerDate"))
                {
                    config["PerDate"] = FPerDate.ToString("yyyy-MM-dd");
                }
                else
                {
                    config.Add("PerDate", FPerDate.ToString("yyyy-MM-dd"));
                }

                if (config.ContainsKey("PerType"))
                {
                    config["PerType"] = ((int)FPerType).ToString();
                }
                else
                {
                    config.Add("PerType", ((int)FPerType).ToString());
                }

                if (config.ContainsKey("RstType"))
                {
                    config["RstType"] = ((int)FRstType).ToString();
                }
                else
                {
                    config.Add("RstType", ((int)FRstType).ToString());
                }

                ZvitClientInterface.UserConfig.SaveNaklConfigurationSectionConfig("DocNaklRst_" + (_FakeMode ? "FK" : "RL"), config);
            }
            catch
            {
            }


        }

        public void RestoreParams()
        {
            DateTime parsedDate;
            DateTime current;
            // The period date changes only when the key is present. It then falls back to the
            // first day of the current month, and is replaced only by a value that parses in the
            // exact "yyyy-MM-dd" form written by SaveParams and is not the default DateTime value.
            if (config.ContainsKey("PerDate"))
            {
                current = DateTime.Now;
                DateTime restoredDate = new DateTime(current.Year, current.Month, 1);
                if (DateTime.TryParseExact(config["PerDate"], "yyyy-MM-dd", CultureInfo.CurrentCulture, DateTimeStyles.None, out parsedDate))
                {
                    DateTime candidate = parsedDate;
                    current = new DateTime();
                    if (candidate != current)
                    {
                        restoredDate = parsedDate;
                    }
                }
                this.FPerDate = restoredDate;
            }
            // An unparsable or missing PerType leaves FPerType unchanged.
            int perTypeValue = 0;
            if (config.ContainsKey("PerType") && int.TryParse(config["PerType"], out perTypeValue))
            {
                this.FPerType = (EPeriodType)perTypeValue;
            }
            if (config.ContainsKey("RstType"))
            {
                int rstTypeValue = 0;
                int parsedRstType;
                if (int.TryParse(config["RstType"], out parsedRstType))
                {
                    rstTypeValue = parsedRstType;
                }
                // The register type depends on the year of the restored period and the firm kind.
                // For example, a period in year 2011 or later gives 13 when IsCurrFirmJur is false
                // and 9 when it is true. A year of 2010 gives 5, and any earlier year gives 0.
                // Because the year comes from FPerDate, this has to run after the date is
                // restored.
                if (this.FPerDate.Year >= 2011)
                {
                    if (!Client.Globals.IsCurrFirmJur)
                    {
                        rstTypeValue = 13;
                    }
                    else
                    {
                        rstTypeValue = 9;
                    }
                }
                else if (this.FPerDate.Year >= 2010)
                {
                    rstTypeValue = 5;
                }
                else
                {
                    rstTypeValue = 0;
                }
                this.FRstType = (NaklGalsaRixType)rstTypeValue;
            }
        }

        public bool CloseQuery()
        {
            return this.CloseQuery(true);
        }

        /// <summary>
        /// Offers to save pending edits before anything else, so the check below runs on stored
        /// data. The local dataset is cleared only after the check. The method always returns true,
        /// so closing is never refused here.
        /// </summary>
        public bool CloseQuery(bool saveParams)
        {
            this.SaveExecute(true);
            // The check runs only when IsntChecked is set; DocSave sets it after every save.
            if (this.IsntChecked)
            {
                object sender = null;
                try
                {
                    sender = Client.Globals.MainWindow.ShowWait(NaklResource.WaitingCheck);
                    (sender as UserControl).Refresh();
                    this.CheckDoc();
                }
                finally
                {
                    if (sender != null)
                    {
                        Client.Globals.MainWindow.HideWait(sender);
                    }
                }
            }
            this.FDS.Clear();
            if (saveParams)
            {
                this.SaveParams();
            }
            return true;
        }

        public void RefreshDS()
        {
            this.RefreshDS(true);
        }

        public void RefreshDS(bool withQuestion)
        {
            this.RefreshDS(withQuestion, null, false);
        }

        public void RefreshDS(NaklMoveType? moveType)
        {
            this.RefreshDS(true, moveType, false);
        }

        /// <summary>
        /// Unlike the main overload, this one sets only the move type and RNNCardCode. Firm,
        /// period, register type and VAT filters stay as the last RefreshDS call left them in
        /// _RstParam.
        /// </summary>
        public void RefreshDS(long CardCode, NaklMoveType? moveType)
        {
            this.SaveExecute(true);
            this._RstParam.MoveType = moveType;
            this._RstParam.RNNCardCode = CardCode;
            this.UpdateGrid(this._RstParam);
        }

        /// <summary>
        /// Every field of _RstParam is refilled from the current state before the grid reloads, so
        /// the query always matches the selected firm, period and portion.
        /// </summary>
        public void RefreshDS(bool withQuestion, NaklMoveType? moveType, bool allRows = false)
        {
            this.SaveExecute(withQuestion);
            this._RstParam.IDOrg = Client.Globals.CurrentFirm;
            this._RstParam.PerType = this.FPerType;
            this._RstParam.PerDate = this.FPerDate;
            this._RstParam.RstType = this.FRstType;
            // A register not yet saved has a CARDCODE of zero or less, so it is passed as null
            // rather than as a real card. An empty main table gives null as well.
            if (this.FDS.FJ1201501_MAIN.Count > 0)
            {
                long cardCode = this.FDS.FJ1201501_MAIN[0].CARDCODE;
                if (cardCode > 0L)
                {
                    this._RstParam.CardCode = new long?(cardCode);
                }
                else
                {
                    this._RstParam.CardCode = null;
                }
            }
            else
            {
                this._RstParam.CardCode = null;
            }
            // VAT-only mode is switched on just by having a VAT amount field name. For example, an
            // empty or null name turns it off and passes the other VAT fields along unused.
            this._RstParam.OnlyVATAmounts = !string.IsNullOrEmpty(this.VATAmountFieldName);
            this._RstParam.VATAmountsFieldName = this.VATAmountFieldName;
            this._RstParam.VATAmountsTable = this.VATAmountTable;
            this._RstParam.VATAmountsLine = this.VATAmountLine;
            this._RstParam.VATDocCardCode = this.VATAmountDocCardCode;
            this._RstParam.MoveType = moveType;
            this._RstParam.PortionRNN = this.CurPortion;
            this._RstParam.IsJur = Client.Globals.IsCurrFirmJur;
            this._RstParam.AllRows = allRows;
            this.UpdateGrid(this._RstParam);
        }

        internal decimal GetNaklRstFormCode()
        {
            return this.GetNaklRstFormCode(this.FPerDate, this.FRstType);
        }

        public decimal GetNaklRstFormCode(DateTime perDate, NaklGalsaRixType rstType)
        {
            return NaklFunction.GetNaklRstFormCodeLast(rstType, perDate, Client.Globals.IsCurrFirmJur);
        }

        public bool SaveExecuteByBtn()
        {
            // With both row tables empty, the save is forced and still asks the user first, so an
            // empty register can be stored. Otherwise it saves without asking, and only when
            // NeedSave reports changes.
            if ((this.FDS.FJ1201501_TAB1.Count == 0) && (this.FDS.FJ1201501_TAB2.Count == 0))
            {
                return this.SaveExecute(true, true);
            }
            return this.SaveExecute(false);
        }

        public bool SaveExecute()
        {
            return this.SaveExecute(false);
        }

        public bool SaveExecute(bool withQuestion)
        {
            return this.SaveExecute(withQuestion, false);
        }

        /// <summary>
        /// NaklRstSaveEvent is raised before NeedSave is read. The result is true only when DocSave
        /// ran to the end. If DocSave throws, the wait window is still hidden in finally and the
        /// exception reaches the caller.
        /// </summary>
        public bool SaveExecute(bool withQuestion, bool saveanyway)
        {
            bool flag = false;
            this.NaklRstSaveEvent();
            if (saveanyway || this.NeedSave)
            {
                // Starts as No so that, when no question is asked, the test below goes by
                // withQuestion alone.
                DialogResult answer = DialogResult.No;
                if (withQuestion)
                {
                    answer = MsgBox.Show(NaklResource.SaveDoc, Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                }
                if (!withQuestion || (answer == DialogResult.Yes))
                {
                    object sender = null;
                    try
                    {
                        sender = Client.Globals.MainWindow.ShowWait(NaklResource.WaitingSave);
                        (sender as UserControl).Refresh();
                        this.DocSave();
                        flag = true;
                    }
                    finally
                    {
                        if (sender != null)
                        {
                            Client.Globals.MainWindow.HideWait(sender);
                        }
                    }
                }
                else
                {
                    // When the user declines, AcceptChanges commits the in-memory edits as
                    // unchanged, and deleted rows are dropped. They are not sent to the server,
                    // and they no longer count as pending changes.
                    this.FDS.AcceptChanges();
                }
            }
            // This runs whether or not anything was saved, unless the register is an RVOD
            // document.
            if (!IsRVODDoc)
                MELVILIAEnvironment.GetObject<IFiscalAcc>().MarkVATDocActual(CurrentCARDCODE);
            return flag;
        }

        /// <summary>
        /// Saves with the register type, period type and date of the last refresh, not the values
        /// now selected on screen.
        /// </summary>
        public void DocSave()
        {
            this.DocSave(this._RstParam.RstType, this._RstParam.PerType, this._RstParam.PerDate);
        }

        public void DocSave(NaklGalsaRixType rstType, EPeriodType perType, DateTime perDate)
        {
            this.NaklRstSaveEvent();
            // Nothing is saved when there is no header row.
            if (this.FDS.FJ1201501_MAIN.Rows.Count == 0)
            {
                return;
            }
            long cardcode = 0;
            bool isNew = false;
            // A header CARDCODE of zero or less means the register has no document card yet. A
            // card is created with the form code for the period and type, and a CtrlSum of -1. The
            // new document is then opened once, so that its first row can seed the header.
            if (Convert.ToInt64(this.FDS.FJ1201501_MAIN.Rows[0]["CARDCODE"]) <= 0L)
            {
                DocCrtParam param = new DocCrtParam();
                param.Flags = 1;
                decimal nextF = this.GetNaklRstFormCode(perDate, rstType);
                param.FormCode = nextF;
                param.PerDate = perDate;
                param.PerType = perType;
                param.IDOrg = Client.Globals.CurrentFirm;
                param.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                param.CtrlSum = -1;
                param.CrtUserId = Client.Globals.UserID;
                cardcode = this.RepsIntf.CreateDocument(param);
                using (ZDocumentImplData data = RepsIntf.OpenDocument(cardcode, false))
                {
                    VisualDocument impl = data.GetDocumentInstance();
                    DataTable table = data.GetDocumentDS().Tables[0];
                    DataRow row = table.Rows[0];
                    // Only non-null values are copied, and only into columns that exist under the
                    // same name in the local header. Other header values the user entered are
                    // kept.
                    foreach (DataColumn dc in table.Columns)
                    {
                        if ((row[dc] != DBNull.Value) && this.FDS.FJ1201501_MAIN.Columns.Contains(dc.ColumnName))
                        {
                            this.FDS.FJ1201501_MAIN[0][dc.ColumnName] = row[dc];
                        }
                    }
                    this.RepsIntf.CloseDocument(cardcode);
                }
                // The register type is replaced by the latest type valid for this period and firm
                // kind. The header gets that type, a RECNO of 0 and the new card code.
                FRstType = NaklFunction.GetLastRstType(rstType, perDate, Client.Globals.IsCurrFirmJur).RstType;

                this.FDS.FJ1201501_MAIN.Rows[0]["RSTTYPE"] = (int)FRstType;
                this.FDS.FJ1201501_MAIN.Rows[0]["RECNO"] = 0;
                this.FDS.FJ1201501_MAIN.Rows[0]["CARDCODE"] = cardcode;
                _IsBlocked = false;
                // The new card is marked as blocked with a resource that lives as long as the
                // client, and _IsBlocked is reset.
                _ResourceID = ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.BlockResourceInterface.CreateRnnRstBlockedResource(cardcode);
                ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.AddClientLifeTimeResource(_ResourceID);
                isNew = true;
            }
            else
            {
                cardcode = Convert.ToInt64(this.FDS.FJ1201501_MAIN.Rows[0]["CARDCODE"]);
            }

            // The global DocChange event goes out before the rows are written. It carries the form
            // code for the period and type, and the card code.
            Client.Globals.MainWindow.InvokeGlobalEvent(GlobalEventType.DocChange, new GlobalEventDocChangeArgs((long)GetNaklRstFormCode(perDate, rstType), cardcode));

            this.CurrCardCode = cardcode;

            bool hchanged = false;
            try
            {

                // Header changes are read here, before this method itself fills the signers, HNP,
                // MN, KV and REP_DATE. REP_DATE is always set below, so checking later would
                // always find a change. The result decides whether the full card info is rewritten
                // at the end.
                hchanged = this.FDS.FJ1201501_MAIN.GetChanges() != null;

                foreach (DataRow tab2Row in this.FDS.FJ1201501_TAB2.Rows)
                {
                    // New detail rows without a card are attached to this register, which matters
                    // on a first save, when the card code has just been created.
                    if ((tab2Row.RowState == DataRowState.Added) && (tab2Row["CARDCODE"] == DBNull.Value))
                    {
                        tab2Row["CARDCODE"] = cardcode;
                    }
                    // A deleted row keeps its values only in the Original version, so NAKLCODE is
                    // read from there. The invoice is then given back a monthly (Month)
                    // assignment, taken from its own date or, without one, from the register
                    // period. For example, an invoice dated 17 March gets the first of March.
                    if ((tab2Row.RowState == DataRowState.Deleted) && (tab2Row["NAKLCODE", DataRowVersion.Original] != DBNull.Value))
                    {
                        long naklCode = Convert.ToInt64(tab2Row["NAKLCODE", DataRowVersion.Original]);
                        DateTime date = ObjHelper.GetNakl.GetNaklAdd2Date(naklCode) ?? perDate;
                        date = new DateTime(date.Year, date.Month, 1);
                        ObjHelper.GetNakl.SetNaklPer(naklCode, Client.Globals.CurrentFirm, EPeriodType.Month, date);
                    }
                }


                // TAB1 is handled the same way as TAB2: new rows get the card code, and each
                // deleted invoice gets back a Month assignment on the first day of its own month.
                foreach (DataRow tab1Row in this.FDS.FJ1201501_TAB1.Rows)
                {
                    if ((tab1Row.RowState == DataRowState.Added) && (tab1Row["CARDCODE"] == DBNull.Value))
                    {
                        tab1Row["CARDCODE"] = cardcode;
                    }
                    if ((tab1Row.RowState == DataRowState.Deleted) && (tab1Row["NAKLCODE", DataRowVersion.Original] != DBNull.Value))
                    {
                        long naklCode = Convert.ToInt64(tab1Row["NAKLCODE", DataRowVersion.Original]);
                        DateTime naklDate = ObjHelper.GetNakl.GetNaklAdd2Date(naklCode) ?? perDate;
                        naklDate = new DateTime(naklDate.Year, naklDate.Month, 1);
                        ObjHelper.GetNakl.SetNaklPer(naklCode, Client.Globals.CurrentFirm, EPeriodType.Month, naklDate);
                    }
                }
            }
            catch { throw; }
            // The firm manager's name goes to FIZ when IsCurrFirmJur is false and to RUK when it
            // is true. The accountant is copied to BUH in both cases. Null source fields leave the
            // targets as they are.
            if (!Client.Globals.IsCurrFirmJur)
            {
                if (!this.FDS.FJ1201501_MAIN[0].IsFIRM_RUKNull())
                {
                    this.FDS.FJ1201501_MAIN[0].FIZ = this.FDS.FJ1201501_MAIN[0].FIRM_RUK;
                }
                if (!this.FDS.FJ1201501_MAIN[0].IsFIRM_BUHNull())
                {
                    this.FDS.FJ1201501_MAIN[0].BUH = this.FDS.FJ1201501_MAIN[0].FIRM_BUH;
                }
            }
            else
            {
                if (!this.FDS.FJ1201501_MAIN[0].IsFIRM_RUKNull())
                {
                    this.FDS.FJ1201501_MAIN[0].RUK = this.FDS.FJ1201501_MAIN[0].FIRM_RUK;
                }
                if (!this.FDS.FJ1201501_MAIN[0].IsFIRM_BUHNull())
                {
                    this.FDS.FJ1201501_MAIN[0].BUH = this.FDS.FJ1201501_MAIN[0].FIRM_BUH;
                }
            }
            // HNP is filled when empty. In virtual interop mode, on a common portion above the
            // first, a new card takes the number after the stored portion count when that is
            // higher than the current portion. For example, with 2 stored portions and current
            // portion 2, the count becomes 3, so HNP, _CurPortion and _PortionCount become 3.
            // Otherwise it keeps the current portion number.
            if (this.FDS.FJ1201501_MAIN[0].IsHNPNull())
            {
                if (Client.Globals.InteropMode == PrgInteropMode.Virtual && _CurPortion != null && _CurPortion.Type == RNNPortionType.Common && _CurPortion.PortionNum > 1)
                {
                    if ((isNew))
                    {
                        int portionCount;

                        portionCount = ObjHelper.GetNakl.GetPortionCount(Client.Globals.CurrentFirm,
                                                                 perDate, perType, rstType, Client.Globals.IsCurrFirmJur, true);
                        portionCount++;

                        if (portionCount > _CurPortion.PortionNum)
                        {
                            this.FDS.FJ1201501_MAIN[0].HNP = portionCount;
                            _CurPortion = new RNNPortionVal() { Type = RNNPortionType.Common, PortionNum = portionCount };
                            _PortionCount = portionCount;
                        }
                        else
                        {
                            this.FDS.FJ1201501_MAIN[0].HNP = _CurPortion.PortionNum;
                        }

                    }
                    else
                    {
                        this.FDS.FJ1201501_MAIN[0].HNP = _CurPortion.PortionNum;
                    }
                }
                else if (isNew)
                {
                    int portionCount;
                    portionCount = ObjHelper.GetNakl.GetPortionCount(Client.Globals.CurrentFirm,
                                                                perDate, perType, rstType, Client.Globals.IsCurrFirmJur, true);

                    portionCount++;

                    if (portionCount > 1)
                    {
                        this.FDS.FJ1201501_MAIN[0].HNP = portionCount;
                        _CurPortion = new RNNPortionVal() { Type = RNNPortionType.Common, PortionNum = portionCount };
                        _PortionCount = portionCount;
                    }
                    else
                    {
                        this.FDS.FJ1201501_MAIN[0].HNP = 1;
                    }

                }
                else
                {
                    this.FDS.FJ1201501_MAIN[0].HNP = 1;
                }
            }
            else
            {
                // When HNP is already set, only a new card is renumbered, by the same
                // count-plus-one comparison with the current portion. An existing card keeps its
                // HNP.
                if (isNew)
                {
                    int portionCount;
                    portionCount = ObjHelper.GetNakl.GetPortionCount(Client.Globals.CurrentFirm,
                                                                perDate, perType, rstType, Client.Globals.IsCurrFirmJur, true);

                    portionCount++;

                    if (portionCount > _CurPortion.PortionNum)
                    {
                        this.FDS.FJ1201501_MAIN[0].HNP = portionCount;
                        _CurPortion = new RNNPortionVal() { Type = RNNPortionType.Common, PortionNum = portionCount };
                        _PortionCount = portionCount;
                    }
                }
            }

            //62828 обязательные к заполнению поля
            if (this.FDS.FJ1201501_MAIN[0].IsHZNull() && this.FDS.FJ1201501_MAIN[0].IsHZNNull())
            {
                this.FDS.FJ1201501_MAIN[0].HZ = 1;
                this.FDS.FJ1201501_MAIN[0].HZN = 0;
            }

            // The month comes from the last month of the reporting period. A month's register
            // stores it as MN and clears KV. For a quarter, half-year and nine months, MN is cleared and KV is
            // set to the quarter when the month ends one: months 3, 6, 9 and 12 give 1 to 4. Any
            // other month, or any other period type, leaves KV as it was.
            int month = PeriodInfo.GetLastPeriod(perDate, (int)perType).Month;

            //60212 Улучшения 55852 выставление отчетного периода
            if (perType == EPeriodType.Month)
            {
                this.FDS.FJ1201501_MAIN[0].MN = (decimal)month;
                this.FDS.FJ1201501_MAIN[0].SetKVNull();
            }
            else
            {
                // Any other period type leaves MN as well as KV untouched.
                switch (perType)
                {
                    case EPeriodType.Quarter:
                    case EPeriodType.HalfYear:
                    case EPeriodType.NineMonths:
                        this.FDS.FJ1201501_MAIN[0].SetMNNull();

                        switch (month)
                        {
                            case 3:
                                this.FDS.FJ1201501_MAIN[0].KV = 1;
                                break;

                            case 6:
                                this.FDS.FJ1201501_MAIN[0].KV = 2;
                                break;

                            case 9:
                                this.FDS.FJ1201501_MAIN[0].KV = 3;
                                break;

                            case 12:
                                this.FDS.FJ1201501_MAIN[0].KV = 4;
                                break;
                        }

                        break;
                }

            }

            this.FDS.FJ1201501_MAIN[0].REP_DATE = System.DateTime.Now;
            // The server returns the saved dataset. The local tables are cleared and refilled from
            // it, so values set by the save, such as keys of new rows, appear locally.
            NaklDS objectData = this.NaklIntf.SaveDocNaklRstData(this.FDS);
            this.FDS.Clear();
            this.FDS.Merge(objectData, true);

            if (hchanged)
            {
                // The card info is rewritten only when the header changed. The saved header is
                // loaded into the document instance through a one-table dataset named "MAIN".
                using (ZDocumentImplData docData = RepsIntf.OpenDocumentWithoutData(cardcode, false))
                {
                    DataSet ds = new DataSet();
                    DataTable dt = this.FDS.FJ1201501_MAIN.Copy();
                    dt.TableName = "MAIN";
                    ds.Tables.Add(dt);
                    VisualDocDSConverter converter = new VisualDocDSConverter(docData.GetDocumentInstance());
                    converter.SetDS(0, ds);
                    VisualDocument docImpl = docData.GetDocumentInstance();
                    string notation = docImpl.GetTranslatedName(docData.FTmpl.FTmplData.NAME);
                    // A header change takes a CShapped or CorrectCShapped document back to
                    // NotRepotred.
                    if ((docData.FStatus == DocStatus.CShapped) || (docData.FStatus == DocStatus.CorrectCShapped))
                    {
                        docData.FStatus = DocStatus.NotRepotred;
                    }
                    // Flags default to 1 when the card has none. Bit 64 is always cleared first,
                    // then set again from the rule below, so it never keeps a stale value.
                    int flags = docData.FCardData.IsFLAGSNull() ? 1 : docData.FCardData.FLAGS;

                    if (docImpl.GetPropertyInfoByName("HZ") != null && docImpl.GetPropertyInfoByName("HZN") != null)
                    {
                        long hz = docImpl.GetLongValue("HZ");
                        long hzn = docImpl.GetLongValue("HZN");
                        flags &= ~64;
                        // For example, when the document's HZ is 0 and its HZN is 1, the flags get
                        // 64 added. Any other pair leaves that bit off.
                        if (hz == 0 && hzn == 1)
                        {
                            flags |= 64;
                        }
                    }
                    else
                    {
                        flags &= ~64;
                        // Without HZ and HZN properties on the document, the bit follows State
                        // instead, and is set only for NewZvit.
                        if(State == StateRNN.NewZvit)
                        {
                            flags |= 64;
                        }
                    }

                    // A missing control sum is passed as -1, the same marker used when the card is
                    // created.
                    this.RepsIntf.SaveCardInfoData((int)Client.Globals.UserID, flags, (int)docData.FStatus, (int)docData.FDocSendStt, (int)docData.FDocFlowStt, docData.FCtrlSum.GetValueOrDefault(-1), notation, docData.Notation, cardcode);
                }
            }
            else
            {
                // With no header change, only the modifying user and time on the card are updated.
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("MODUSER", Client.Globals.UserID);
                dic.Add("MODDATE", System.DateTime.Now);

                this.RepsIntf.SaveCardFieldsData(cardcode, dic);

            }
            // Marks the register as needing a check, which CloseQuery acts on.
            this._IsntChecked = true;

            // The properties tab reloads the saved card only in the modern view.
            if (this._PropsTabViewer != null && Client.Globals.ModernView && cardcode > 0)
            {
                this._PropsTabViewer.DocData = ObjHelper.GetReps.OpenDocumentForProp(cardcode);
            }

            ObjHelper.GetNakl.UpdateRNNCheckNaklReg(cardcode);
            ObjHelper.GetNakl.UpdateRNNDocDate(cardcode);


            object[] itaxnumber = ObjHelper.GetOrg.GetOrgFieldsByCode(Client.Globals.CurrentFirm, "TAXINSPNUM");

            string sitaxnumber = string.Empty;

            // The tax inspection number is the first field returned. It is trimmed and padded to
            // four digits, so for example "26" becomes "0026", and it is stored as the card notes.
            // A DBNull value stores no notes.
            object oitaxnumber = itaxnumber[0] == DBNull.Value ? null : itaxnumber[0];
            if (oitaxnumber != null)
            {
                sitaxnumber = oitaxnumber.ToString().Trim().PadLeft(4, '0');
                ObjHelper.GetReps.SaveCardNotesData(sitaxnumber, cardcode);
            }
        }

        internal void CheckDoc()
        {
            // Without a header row there is no card code, so no status is recorded.
            if (DS.FJ1201501_MAIN.Rows.Count > 0)
            {
                // The status is Checked when CheckOnlyError returns true and CheckedWithErrors
                // otherwise. In both cases it is stored on the card and sent to any
                // NaklStatusEvent listener as a status line.
                if (CheckOnlyError())
                {
                    DocumentStatus = DocStatus.Checked;
                    RepsIntf.SaveDocStatus(DS.FJ1201501_MAIN[0].CARDCODE, (int)DocumentStatus);
                    if (NaklStatusEvent != null)
                    {
                        NaklStatusEvent("Статус: " + GetStatusName(DocumentStatus));
                    }
                }
                else
                {
                    DocumentStatus = DocStatus.CheckedWithErrors;
                    RepsIntf.SaveDocStatus(DS.FJ1201501_MAIN[0].CARDCODE, (int)DocumentStatus);
                    if (NaklStatusEvent != null)
                    {
                        NaklStatusEvent("Статус: " + GetStatusName(DocumentStatus));
                    }
                }
            }
        }


        public NaklDS DS
        {
            get
            {
                return this.FDS;
            }
        }

        public StateRNN State
        {
            get
            {
                return this.FState;
            }
            // NaklStateEvent is raised before HZ and HZN are rewritten, so its handlers see the
            // new State but the old header pair. With no header row, only State and the event
            // change.
            set
            {
                this.FState = value;
                if (NaklStateEvent != null)
                {
                    this.NaklStateEvent();
                }
                if (this.FDS.FJ1201501_MAIN.Count > 0)
                {
                    if (this.FState == StateRNN.NewZvit)
                    {
                        this.FDS.FJ1201501_MAIN[0].HZ = 1;
                        this.FDS.FJ1201501_MAIN[0].HZN = 0;
                    }
                    else
                    {
                        this.FDS.FJ1201501_MAIN[0].HZ = 0;
                        this.FDS.FJ1201501_MAIN[0].HZN = 1;
                    }
                }
            }
        }

        public int HKV
        {
            get
            {
                return this._HKV;
            }
            // Assigning the current value does nothing. On a change, NaklHKVEvent is raised before
            // the new value is written to the header row, which happens only when that row exists.
            set
            {
                bool flag = false;
                if (this._HKV != value)
                {
                    flag = true;
                }
                this._HKV = value;
                if (flag)
                {
                    if (this.NaklHKVEvent != null)
                    {
                        this.NaklHKVEvent();
                    }
                    if (this.FDS.FJ1201501_MAIN.Count > 0)
                    {
                        this.FDS.FJ1201501_MAIN[0].HKV = this._HKV;
                    }
                }
            }
        }



        public RNNPortionVal CurPortion
        {
            get
            {
                return this._CurPortion;
            }
            // Changing the portion reloads the data with GetDS. The page-reset event comes before
            // the reload and the page event after it. The register, save and type events, the
            // footer rebuild and the portion handler follow in that order.
            set
            {
                this._CurPortion = value;

                if (NaklRstReSetPageEvent != null)
                {
                    NaklRstReSetPageEvent();
                }
                GetDS();
                if (NaklRstPageEvent != null)
                {
                    NaklRstPageEvent();
                }
                this.NaklRstEvent();
                this.NaklRstSaveEvent();
                this.NaklRstTypeEvent();
                if (NaklRstRebuildSumFooterEvent != null)
                {
                    NaklRstRebuildSumFooterEvent();
                }

                if (NaklPortionHandler != null)
                {
                    NaklPortionHandler();
                }
            }
        }

        public DateTime PerDate
        {
            get
            {
                return this.FPerDate;
            }
            // A new period always starts again at common portion 1. That portion is written to the
            // field rather than through CurPortion, so the portion events fire only once, below.
            // The type combo box is rebuilt before GetDS reloads the data for the new date.
            set
            {
                this.FPerDate = value;
                _CurPortion = new RNNPortionVal() {Type = RNNPortionType.Common, PortionNum = 1};
                this.InitRstTypeComboBox();
                if (NaklRstReSetPageEvent != null)
                {
                    NaklRstReSetPageEvent();
                }
                GetDS();
                if (NaklRstPageEvent != null)
                {
                    NaklRstPageEvent();
                }
                if (this.NaklRstEvent != null)
                {
                    this.NaklRstEvent();
                }
                this.NaklRstSaveEvent();
                this.NaklRstTypeEvent();
                if (NaklRstRebuildSumFooterEvent != null)
                {
                    NaklRstRebuildSumFooterEvent();
                }

                if (NaklPortionHandler != null)
                {
                    NaklPortionHandler();
                }
            }
        }

        public EPeriodType PerType
        {
            get
            {
                return this.FPerType;
            }
            // The quarterly warning appears only when _LockRefresh is 0, so changes made while
            // refresh is locked stay silent. This setter does not reload the data.
            set
            {
                this.FPerType = value;
                if ((this._LockRefresh == 0) && (this.FPerType == EPeriodType.Quarter))
                {
                    MsgBox.Show(NaklResource.RNNKvWarning, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                ToolBase itemByName = Client.Globals.MainWindow.GetMenuItemByName("consolidateRNN");
                if (itemByName != null)
                {
                    // The consolidation menu item is visible only for quarterly periods and only with
                    // manual-creation access to the subsystem.
                    itemByName.SharedProps.Visible = (this.FPerType == EPeriodType.Quarter) && SubSystemAccess.IsAccess(_SubSystem, SettingsType.config_manual_creating);
                }
            }
        }
    }
}
