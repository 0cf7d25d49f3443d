using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Remoting;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitData;
using static ZvitData.RTFDocDS;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Resource;

namespace EvreTix.RTFDoc {
    public partial class UCPDRst2 : UserControl, IRTFGalsaRix, ITabUserControl, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, ITabUserClose {
        public virtual PDNavFltrItem CurStateFilter {
            get {
                if (tvStt.ActiveNode == null)
                    return _InNavParams[PDRstFilter.prfInWork];
                else
                    return tvStt.ActiveNode.Tag as PDNavFltrItem;
            }
        }
        public RTFDocPart CurPartFilter { get { return _RtfPartMode; } }
        public virtual PDRstNavParams2 CurNavParams {
            get {
                PDNavFltrItem item = CurStateFilter;
                if (item.InRecycle) return _RecycleNavParams;
                return (item.Route != ZvitInterface.RTFDoc.RTFDocRoute.In) ? _OutNavParams : _InNavParams;
            }
        }
        public Int16 DocTypeCodeFilter {
            get {
                return (lvParts.ActiveItem != null) ? Convert.ToInt16(lvParts.ActiveItem.Key) : (Int16)(-1);
            }
        }

        protected bool SelectMode { get { return _SelEvent != null; } }
        protected virtual void InitializeGridData(ZvitData.RTFDocDS.RDRSTDataTable table) {
            try {
                table.BeginLoadData();
                int stanIndex = table.STANColumn.Ordinal;
                int nnstanIndex = table.NNSTANColumn.Ordinal;
                int statusIndex = table.STATUSColumn.Ordinal;
                int senddpaIndex = table.SENDDPAColumn.Ordinal;
                int sendPersonIndex = table.SENDPERSONColumn.Ordinal;
                int sendsttIndex = table.SENDSTTColumn.Ordinal;
                int doctypeIndex = table.DOCTYPEColumn.Ordinal;
                int pcttypeIndex = table.PCTTYPEColumn.Ordinal;
                int sdocTypeIndex = table.SDOCTYPEColumn.Ordinal;

                foreach (RDRSTRow row in table) {
                    int status = 0;
                    if (!row.IsSTATUSNull()) {
                        status = Convert.ToInt32(row[statusIndex]);
                    }

                    PDRstNavParams2 nav = CurNavParams;
                    if (nav is RecycleNavParams2) {
                        SetDocStanForRecycle(row, (DocStatus)status, senddpaIndex, sendsttIndex, stanIndex, nnstanIndex);
                    } else {
                        SetDocStan(row, (DocStatus)status, senddpaIndex, sendsttIndex, stanIndex, nnstanIndex, nav);
                    }

                    if (_RtfPartMode == RTFDocPart.rdpLogicPart) {
                        int pcttype = -1;
                        if (!row.IsPCTTYPENull()) {
                            pcttype = Convert.ToInt32(row[pcttypeIndex]);
                            string key = pcttype.ToString();

                            if (lvParts.Items.IndexOf(key) > 0)
                                row[doctypeIndex] = lvParts.Items[key].Value;
                        }
                    } else {
                        int doctype = -1;
                        if (!row.IsSDOCTYPENull()) {
                            doctype = Convert.ToInt32(row[sdocTypeIndex]);
                            string key = doctype.ToString();

                            if (lvParts.Items.IndexOf(key) > 0)
                                row[doctypeIndex] = lvParts.Items[key].Value;
                        }
                        SetNNDocStan(row, senddpaIndex, sendPersonIndex, nnstanIndex);
                    }
                }
            } finally {
                table.EndLoadData();
            }
        }
        protected virtual void SetDocStanForRecycle(ZvitData.RTFDocDS.RDRSTRow row, DocStatus status, int senddpaIndex, int sendsttIndex
                        , int stanIndex, int nnstanIndex) {
            SetDocStan(row, status, senddpaIndex, sendsttIndex, stanIndex, nnstanIndex, _OutNavParams);
            if (!row.IsSTANNull())
                SetDocStan(row, status, senddpaIndex, sendsttIndex, stanIndex, nnstanIndex, _InNavParams);
        }
        protected virtual void InitializeGridRow(object sender, InitializeRowEventArgs e) {
            if (e.Row.ListObject == null) return;
            RDRSTRow row = ((DataRowView)e.Row.ListObject).Row as RDRSTRow;
            if (row == null) return;
            if (row.IsSTATUSNull()) return;
            if (row.STATUS == 3) {
                e.Row.Appearance.ForeColor = ZvitColors.RecError;
                foreach (UltraGridCell cell in e.Row.Cells)
                    cell.SelectedAppearance.ForeColor = ZvitColors.RecError;
            }
        }
        protected void SetDocStan(RDRSTRow row, DocStatus status, int senddpaIndex, int sendsttIndex, int stanIndex, int nnstanIndex, PDRstNavParams2 nav) {
            if (!row.IsSTANNull()) {
                if (System.Enum.IsDefined(typeof(PDRstFilter), row.STAN)) {
                    PDRstFilter tmpstan = (PDRstFilter)System.Enum.Parse(typeof(PDRstFilter), row.STAN);
                    row[stanIndex] = nav[tmpstan].NameOne;
                    return;
                }
            }

            DocSendStt? stt = null;
            NaklSendDpaStatus? senddpa = null;
            if (!row.IsSENDDPANull())
                senddpa = (NaklSendDpaStatus)System.Enum.Parse(typeof(NaklSendDpaStatus), row[senddpaIndex].ToString());
            if (!row.IsSENDSTTNull())
                stt = (DocSendStt)System.Enum.Parse(typeof(DocSendStt), row[sendsttIndex].ToString());

            foreach (PDNavFltrItem item in nav.Values) {
                try {
                    if (item.NaklSendDpaStatuses.Count > 0) {
                        if (senddpa > 0 && (item.NaklSendDpaStatuses.Contains(senddpa.Value) || item.States.Contains(stt.Value))) {
                            if (item.Statuses.Count == 0) {
                                row[stanIndex] = item.NameOne;
                                break;
                            } else if (item.Statuses.Contains(status)) {
                                row[stanIndex] = item.NameOne;
                                break;
                            }
                        }
                    } else if (item.States.Contains(stt.Value)) {
                        if (item.Statuses.Count == 0) {
                            if(IsNaklDoc(row)){
                                row[stanIndex] = item.NameOne;
                            }
                            else{
                                row[nnstanIndex] = row[stanIndex] = item.NameOne;
                            }
                            break;
                        } else if (item.Statuses.Contains(status)){
                            if(IsNaklDoc(row)){
                                row[stanIndex] = item.NameOne;
                            }
                            else{
                                row[nnstanIndex] = row[stanIndex] = item.NameOne;
                            }
                            break;
                        }
                    }
                } catch { }
            }
        }
        protected void SetNNDocStan(RDRSTRow row, int senddpaIndex, int sendpartnerIndex, int nnstanIndex) {
            if (row.IsSENDDPANull()) return;
            switch ((NaklSendDpaStatus)Convert.ToInt32(row[senddpaIndex])) {
                // Згенерована. Реєстрація операції перевезення-Передача на обробку
                case NaklSendDpaStatus.FilingTransAndTranfSave: row[nnstanIndex] =NaklResource.InRstNav10;break;

                // Прийнята. РеєстраціяОперації | Процессировано
                case NaklSendDpaStatus.ConfirmProc: row[nnstanIndex] =NaklResource.InRstNav11; break;

                // Нетранспортабельна (-) Накладна не пройшла контроль
                case NaklSendDpaStatus.NotTrNoControl: row[nnstanIndex] = NaklResource.InRstNav12; break;

                // Погоджена, що транспортабельна (+)
                case NaklSendDpaStatus.AgreeOrDeclarChTrF: row[nnstanIndex] =NaklResource.InRstNav13; break;
            }
        }


        public ZvitInterface.ZDocumentImplData CurDocData {
            get {
                if (_CurDocData == null) {
                    RDRSTRow row = CurRow;
                    if (row != null) {
                         _CurDocData = ZvitInterface.ObjHelper.GetReps.OpenDocumentForProp(row.CARDCODE);
                        _CurDocData.SubSystemType = ZvitInterface.ZFormPartSubSys.eZRtfDoc;
                    }
                }
                return _CurDocData;
            }
            set { _CurDocData = value; }
        }
        public RDRSTRow CurRow {
            get {
                if (bsRst.Current == null) return null;
                return (bsRst.Current as DataRowView).Row as RDRSTRow;
            }
        }
        public List<ZvitData.RTFDocDS.RDRSTRow> ActualSelectedRstRows
        {
            get
            {
                bool isBlinking = timerBlinkNew.Enabled;
                try
                {
                    timerBlinkNew.Enabled = false;
                    List<RDRSTRow> result = new List<RDRSTRow>();
                    foreach (UltraGridRow row in ZvitClientInterface.GridController.GetSelectedRows(ugRst, false))
                    {
                        if (row.ListObject != null)
                            result.Add((RDRSTRow)((DataRowView)row.ListObject).Row);
                    }
                    return result;
                }
                finally { timerBlinkNew.Enabled = isBlinking; }
            }
        }

        public List<Infragistics.Win.UltraWinGrid.UltraGridRow> SelectedGridRows {
            get {
                bool isBlinking = timerBlinkNew.Enabled;
                try {
                    timerBlinkNew.Enabled = false;

                    List<Infragistics.Win.UltraWinGrid.UltraGridRow> result = new List<Infragistics.Win.UltraWinGrid.UltraGridRow>();
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ZvitClientInterface.GridController.GetSelectedRows(ugRst, false)) {
                        var r = new List<Infragistics.Win.UltraWinGrid.UltraGridRow>();
                        if (row is Infragistics.Win.UltraWinGrid.UltraGridGroupByRow)
                            FillRowsForGroup((UltraGridGroupByRow)row, ref r);
                        else
                            r.Add(row);
                        foreach (var rr in r) {
                            if (!result.Contains(rr))
                                result.Add(rr);
                        }
                    }
                    return result;
                } finally {
                    timerBlinkNew.Enabled = isBlinking;
                }
            }
        }
        protected bool IsNaklDoc(RDRSTRow rstRow){
            if (rstRow == null)
                throw new ArgumentNullException("rstRow");

            if (rstRow.IsSDOCTYPENull())
                return false;

            return rstRow.SDOCTYPE == 10100 ||
                   rstRow.SDOCTYPE == 10101;
        }
        #region event
        private void ugRst_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e) {
            if (e.Row == null) return;
            object[] rows = ZvitClientInterface.GridController.GetSelectedRows(ugRst, false);
            if (rows.Length == 1 && ((UltraGridRow)rows[0]).ListObject == null) return;
            if (bsRst.Current == null) return;
            if (_SelEvent != null)
                _SelEvent(sender, e);
            else {

                RDRSTRow row = (bsRst.Current as DataRowView).Row as RDRSTRow;
                OpenDocView(row.CARDCODE, IsNaklDoc(row), false);
            }
        }
        private void lvPart_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e) {
            PerformFilterStage2(true);
            if (e.Item != null) {
                String v = e.Item.Key;
                bool bEx = false;
                if ((v == "-1")) {
                    ugRst.DisplayLayout.Bands[0].Columns["PEDRPOU"].Header.Caption = "Код контрагента";
                    bEx = true;
                } else if (v == ((Int32)((Int16)10101)).ToString() || v == ((Int32)((Int16)10100)).ToString()) {
                    ugRst.DisplayLayout.Bands[0].Columns["PEDRPOU"].Header.Caption = "ІПН";
                    bEx = true;
                } else {
                    ugRst.DisplayLayout.Bands[0].Columns["PEDRPOU"].Header.Caption = "ЄДРПОУ";
                }
                if (_RtfPartMode == (RTFDocPart.rdpDeclarNDSL2)) {
                    ugRst.DisplayLayout.Bands[0].Columns["SUMWITHOUTPDV"].Hidden = !bEx;
                    ugRst.DisplayLayout.Bands[0].Columns["SUMPDV"].Hidden = !bEx;
                    ugRst.DisplayLayout.Bands[0].Columns["DPARNN"].Hidden = !bEx;
                    ugRst.DisplayLayout.Bands[0].Columns["DPADATE"].Hidden = !bEx;
                    ugRst.DisplayLayout.Bands[0].Columns["NNSTAN"].Hidden = !bEx;
                    PDNavFltrItem item = CurStateFilter;
                } else {
                    ugRst.DisplayLayout.Bands[0].Columns["SUMWITHOUTPDV"].Hidden = true;
                    ugRst.DisplayLayout.Bands[0].Columns["SUMPDV"].Hidden = true;
                    ugRst.DisplayLayout.Bands[0].Columns["DPARNN"].Hidden = true;
                    ugRst.DisplayLayout.Bands[0].Columns["DPADATE"].Hidden = true;
                    ugRst.DisplayLayout.Bands[0].Columns["NNSTAN"].Hidden = true;
                }
            }
        }
        private void tvStt_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e) {
            PerformFilterStage3(true);
            AfterSelectTreeView();
        }
        protected void AfterSelectTreeView() {
            PDNavFltrItem flt = CurStateFilter;
            if (flt != null) {
                EvreTix.RTFDoc.RTFView.RTFDocMenus.UpdateMenuStatusVisible(flt.InRecycle, "restore_from_trash");
            }
        }
        #region Toolbars and menu event
        public void add_Execute(ToolBase t) {
            FormRtfDocTemplate frm = FormRtfDocTemplate.GetRtfDocTmplForm(new List<RTFDocPart>() { _RtfPartMode }
                , null, SubSystems.eZRtfDoc | SubSystems.eZJour);
            if (frm == null) return;

            RTFDocCrtParam param = new RTFDocCrtParam { IsUserTmpl = frm.IsUser, CharCode = frm.CharCodeRtfDocTmpl };
            param.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
            param.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
            param.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
            param._RtfDocPart = _RtfPartMode;
            long code = MELVILIA.Config.MELVILIAEnvironment.GetObject<IRTFs>().CreateRTFDocument(param, true);
            if (code > 0) OpenDocView(code, false, true);
        }
        public void addnakl_Execute(ToolBase t) {
            DocCrtParam param = new DocCrtParam();
            if (_params.PerChkType == PeriodChkType.pctMonth)
                param.FormCode = EvreTix.RTFDoc.RTFView.RTFDocMain.GetNewFormCodeForNakl(_params.PerDate, false);
            else
                param.FormCode = EvreTix.RTFDoc.RTFView.RTFDocMain.GetNewFormCodeForNakl(false);
            if (param.FormCode <= 0) return;
            param.PerDate = _params.PerDate;
            param.PerType = EPeriodType.Year;
            param.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
            param.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
            param.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
            long code =ZvitInterface.ObjHelper.GetReps.CreateDocument(param);
            if (code > 0) OpenDocView(code, true, true);
        }
        public void adddodnakl_Execute(ToolBase t) {
            DocCrtParam param = new DocCrtParam();
            if (_params.PerChkType == PeriodChkType.pctMonth)
                param.FormCode = EvreTix.RTFDoc.RTFView.RTFDocMain.GetNewFormCodeForNakl(_params.PerDate, true);
            else
                param.FormCode = EvreTix.RTFDoc.RTFView.RTFDocMain.GetNewFormCodeForNakl(true);
            if (param.FormCode <= 0) return;
            param.PerDate = _params.PerDate;
            param.PerType = EPeriodType.Year;
            param.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
            param.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
            param.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
            long code =ZvitInterface.ObjHelper.GetReps.CreateDocument(param);
            if (code > 0) OpenDocView(code, true, true);
        }
        // the adds that RefreshRowOpMenuItems shows in place of add (Дії → Додати первинний документ)
        public void addpr_Execute(ToolBase t) { add_Execute(t); }
        public void addprnakl_Execute(ToolBase t) { addnakl_Execute(t); }
        public void addprdodnakl_Execute(ToolBase t) { adddodnakl_Execute(t); }
        public void adddodonnakl_Execute(ToolBase tool) {
            if (ugRst.ActiveRow == null || ugRst.ActiveRow.Cells["CARDCODE"].Value == DBNull.Value)
                return;

            Int64 docCode = Convert.ToInt64(ugRst.ActiveRow.Cells["CARDCODE"].Value);
            if (docCode <= 0)
                return;
            ZDocumentImplData docData = ZvitInterface.ObjHelper.GetReps.OpenDocument(docCode, false);
            MELVILIA.Document.VisualDocument oldDocument = docData.GetDocumentInstance();
            object oNaklType = (oldDocument).GetValue("NAKL_TYPE");
            if ((oNaklType == null) || (oNaklType == DBNull.Value) || (Convert.ToInt32(oNaklType) != 1)) {
                if (docData != null) {
                    docData.Dispose();
                    docData = null;
                }
                return;
            }
#if !DevPratsa
            System.DateTime tmpDate = new System.DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

            if (!EvreTix.Nakl.FormSelecPeriodForDod2.CallFormSelecPeriodForDod2(ref tmpDate)) {
                docData.Dispose();
                return;
            }
#endif
            DocCrtParam param = new DocCrtParam();
            param.FormCode = EvreTix.RTFDoc.RTFView.RTFDocMain.GetNewFormCodeForNakl((System.DateTime)(docData.FCardData.PERDATE), true);
            if (param.FormCode <= 0) {
                docData.Dispose();
                return;
            }
            param.PerDate = tmpDate;
            param.PerType = EPeriodType.Year;
            param.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
            param.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
            param.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
            Int64 newCode = ObjHelper.GetReps.CreateDocument(param);
            if (newCode <= 0) docData.Dispose();
            ZDocumentImplData newDataDoc = null;
            if (newCode > 0) {
                List<String> copiedN = new List<string>() { "N2_13", "N2_11", "N2_12", "N10", "N3", "N4", "N5", "N6", "N7", "N8", "N81", "N82", "N9", "PZOB", "PKRED", "EDR_POK", "PHON" };
                Dictionary<String, String> copiedNT = new Dictionary<string, string>(){
					{"N12","N16"},{"N13","N17"},{"N14","N18"},
					{"N2","K2"},
					{"N17","N19"},{"N18","N20"},
					{"N11","N2"},
					{"N82","N2_2"},{"N81","N2_3"},
					{"TAB1_A16","TAB1_A6"},
					{"TAB1_A13","TAB1_A3"},
					{"TAB1_A131","TAB1_A31"},
					{"TAB1_A14","TAB1_A4"},
			  };
                try {
                    newDataDoc = ObjHelper.GetReps.OpenDocument(newCode, false);
                    MELVILIA.Document.VisualDocument tmpNewDoc = newDataDoc.GetDocumentInstance();
                    tmpNewDoc.SetValue("NAKL_TYPE", 1);
                    foreach (var p in oldDocument.Properties) {
                        if (p.Type == MELVILIA.Document.MetaInfo.TypeProperty.Table) {
                            var docTbl = oldDocument.GetTable(p.Name);
                            int c = docTbl.GetRowCount();
                            for (int j = 0; j < c; ++j) {
                                var docRow = docTbl.GetRow(j);
                                if (docRow != null) {
                                    var newTable = tmpNewDoc.GetTable(p.Name);
                                    if (newTable != null) {
                                        //если для этого вида отчета создается первоначальный документ - первая строка вставлена автоматом в таблицу
                                        int newRowIndex = 0;
                                        if (j != 0)
                                            newRowIndex = newTable.NewRow();
                                        var newDocRow = newTable.GetRow(newRowIndex);
                                        for (int i = 0; i < p.PropertyTable.Length; i++) {
                                            string tmpName = p.PropertyTable[i].Name;
                                            if (copiedN.Contains(tmpName)) {
                                                var pr = newTable.GetPropertyByName(tmpName);
                                                if (pr != null)
                                                    newDocRow.SetValue(pr, docRow.GetValue(p.PropertyTable[i]));
                                            }
                                            if (copiedNT.ContainsKey(tmpName)) {
                                                var pr = newTable.GetPropertyByName(copiedNT[tmpName]);
                                                if (pr != null)
                                                    newDocRow.SetValue(pr, docRow.GetValue(p.PropertyTable[i]));
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (copiedN.Contains(p.Name)) {
                            var copyProp = tmpNewDoc.GetPropertyInfoByName(p.Name);
                            if (copyProp != null)
                                tmpNewDoc.SetValue(copyProp, oldDocument.GetValue(p));
                        }
                        if (copiedNT.ContainsKey(p.Name)) {
                            var copyProp = tmpNewDoc.GetPropertyInfoByName(copiedNT[p.Name]);
                            if (copyProp != null)
                                tmpNewDoc.SetValue(copyProp, oldDocument.GetValue(p));
                        }
                    }
                } finally {
                    if (docData != null) {
                        docData.Dispose();
                        docData = null;
                    }
                }
                if (newDataDoc != null)
                    EvreTix.Doc.DocManager.OpenDocView(newDataDoc, new EvreTix.Nakl.OutNaklEditParams(), SubSystems.eZNakl | SubSystems.eAllowChangeSubsystem, false, null, true);
            }
        }
        public void edit_Execute(ToolBase t) {
            if (bsRst.Current == null) return;
            RDRSTRow row = (bsRst.Current as DataRowView).Row as RDRSTRow;
            OpenDocView(row.CARDCODE, IsNaklDoc(row), false);
        }
        public void del_Execute(ToolBase t) {
            if (bsRst.Current == null) return;
            bool isInWork = true;
            if (CurStateFilter != null)
                isInWork = !CurStateFilter.InRecycle;
            if (isInWork) { //remove to trash
                OnTrashActionExecute(true);
            } else {//удаление
                if (ZvitClientInterface.MsgBox.Show(RTFDocRes.DelRtfDocInReestrWOSended, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    foreach (UltraGridRow row in SelectedGridRows) {
                        if (CanProcessDeleteOperation(row)) {
                            try {
                                try {
                                    ZvitInterface.ObjHelper.GetReps.DeleteDocument( Convert.ToInt64(row.Cells["cardcode"].Value));
                                } catch (Exception exp) {
                                    throw exp.GetBaseException();
                                }
                            } catch (DocOperationException opExp) {
                                MessageBox.Show(opExp.Message, ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    PerformFilterStage1(true);
                }
            }
        }
        #endregion
        #endregion
    }
}
