using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using MELVILIA.Document;

using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// The operations ("Розрахунки") of a contract in its view: the operations made from the contract template's plan
    /// (RDOPERS rows with their copies of the plan's operations), each with its operation document. Written from its
    /// callers (UCOpPlanningAdapter, RTFDocNav's filter by operation type): add makes an operation from the plan
    /// (FormSelectRtfTmplOp), edit edits the row, delete drops it, the primary documents of an operation are made from
    /// the kinds its plan names (FormSelectSDocForOp) and linked to the contract, an operation is marked executed;
    /// saving links the new operation documents to the contract, leaving the view drops them.
    /// </summary>
    public class UCOpPlanning : UserControl, IGlobalEventListener
    {
        private readonly ZDocumentImplData _DocImplData;
        private readonly RTFTmplDS _Ops = new RTFTmplDS();
        private readonly DataView _OpsView;
        private readonly DataGridView _Grid;
        private readonly Dictionary<long, ZDocumentImplData> _NewOpDocs = new Dictionary<long, ZDocumentImplData>();
        private PlanningMode _Mode;

        public event SelectedOperationChangedEventHandler SelectedOperationChanged;

        public UCOpPlanning(ZDocumentImplData docImplData, PlanningMode mode)
        {
            _DocImplData = docImplData;
            _OpsView = new DataView(_Ops.RDOPERS);
            _Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                Parent = this,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                RowHeadersVisible = false,
                DataSource = _OpsView
            };
            foreach (DataGridViewColumn column in _Grid.Columns)
                column.Visible = column.DataPropertyName != "CODE" && column.DataPropertyName != "DOCID"
                    && column.DataPropertyName != "IDPARENT" && column.DataPropertyName != "RDCODE";
            _Grid.SelectionChanged += (sender, e) => RaiseSelectedOperationChanged();
            SetMode(mode);
        }

        public PlanningMode UCMode
        {
            get { return _Mode; }
        }

        public bool Modified
        {
            get
            {
                _Grid.EndEdit();
                return _Ops.RDOPERS.GetChanges() != null;
            }
        }

        /// <summary>Whether operations were made that are not saved yet.</summary>
        public bool HasNewOpers
        {
            get { return _NewOpDocs.Count > 0; }
        }

        private RTFTmplDS.RDOPERSRow CurrentOpRow
        {
            get { return (_Grid.CurrentRow?.DataBoundItem as DataRowView)?.Row as RTFTmplDS.RDOPERSRow; }
        }

        public void SetMode(PlanningMode mode)
        {
            _Mode = mode;
            _Grid.ReadOnly = mode == PlanningMode.ReadOnlyMode;
            RaiseSelectedOperationChanged();
        }

        public void AddRec()
        {
            RTFDocument dogRtfDoc = _DocImplData.GetDocumentInstance() as RTFDocument;
            if (dogRtfDoc == null || _Mode == PlanningMode.ReadOnlyMode)
                return;
            List<ZDocumentImplData> childOpDocs = null;
            int rowsBefore = _Ops.RDOPERS.Count;
            ZDocumentImplData opDocData = FormSelectRtfTmplOp.CreateDocOperation(_Ops, dogRtfDoc, _DocImplData.FCardCode, ref childOpDocs);
            if (opDocData == null)
                return;
            List<ZDocumentImplData> made = new List<ZDocumentImplData> { opDocData };
            if (childOpDocs != null)
                made.AddRange(childOpDocs);
            // the rows the dialog added follow the earlier ones, one a document in the order the documents were made
            for (int i = 0; i < made.Count && rowsBefore + i < _Ops.RDOPERS.Count; i++)
            {
                RTFTmplDS.RDOPERSRow opRow = _Ops.RDOPERS[rowsBefore + i];
                RTFDocMain.PostChangedDataToOpRow(made[i], opRow);
                _NewOpDocs[made[i].FCardCode] = made[i];
            }
            RaiseSelectedOperationChanged();
        }

        public void EditRec()
        {
            if (_Mode == PlanningMode.ReadOnlyMode || _Grid.CurrentCell == null)
                return;
            _Grid.BeginEdit(true);
        }

        public void DeleteRec()
        {
            RTFTmplDS.RDOPERSRow opRow = CurrentOpRow;
            if (opRow == null || _Mode == PlanningMode.ReadOnlyMode)
                return;
            if (MsgBox.Show("Видалити операцію?", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            foreach (DataRow childRow in _Ops.RDOPERS.Select("IDPARENT=" + opRow.CODE))
                childRow.Delete();
            opRow.Delete();
            RaiseSelectedOperationChanged();
        }

        /// <summary>Makes the primary documents of the chosen operation from the kinds its plan names, linked to the contract.</summary>
        public void CrtNewLinkToPrimaryDoc()
        {
            RTFTmplDS.RDOPERSRow opRow = CurrentOpRow;
            if (opRow == null || _Mode == PlanningMode.ReadOnlyMode)
                return;
            RTFTmplDS.RDTMPLOPERATIONSRow tmplOpRow = _Ops.RDTMPLOPERATIONS.Select("REFCODE=" + opRow.CODE)
                .Cast<RTFTmplDS.RDTMPLOPERATIONSRow>().FirstOrDefault();
            if (tmplOpRow == null)
                return;
            RTFTmplDS.RDTMPLOPDOCTYPESREFRow[] refRows = (RTFTmplDS.RDTMPLOPDOCTYPESREFRow[])tmplOpRow.GetChildRows(_Ops.RDTMPLOPERATIONS.ChildRelations[0]);
            List<DataRow> selected;
            if (!FormSelectSDocForOp.RunForm(refRows, out selected) || selected == null)
                return;
            foreach (RTFDocDS.RDTEMPLATERow tmplRow in selected.OfType<RTFDocDS.RDTEMPLATERow>())
            {
                RTFDocCrtParam docCrtPar = new RTFDocCrtParam();
                docCrtPar.IsUserTmpl = !tmplRow.IsISUSERNull() && tmplRow.ISUSER;
                docCrtPar.CharCode = tmplRow.CHARCODE;
                if (!tmplRow.IsGUIDNull())
                    docCrtPar.Guid = tmplRow.GUID;
                docCrtPar.IDOrg = Globals.CurrentFirm;
                docCrtPar.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
                docCrtPar.CrtUserId = Globals.UserID;
                long newCardCode = ObjHelper.GetRtfDoc.CreateRTFDocument(docCrtPar, true);
                if (newCardCode > 0)
                    ObjHelper.GetRtfDoc.AddRdcardLink(_DocImplData.FCardCode, newCardCode);
            }
            Globals.MainWindow.RefreshView(true);
        }

        public void SetOpExecuted()
        {
            RTFTmplDS.RDOPERSRow opRow = CurrentOpRow;
            if (opRow == null || _Mode == PlanningMode.ReadOnlyMode)
                return;
            opRow.STT = (short)RTFOperStatus.osExecuted;
            RaiseSelectedOperationChanged();
        }

        /// <summary>Shows only the operations of a type (the contents tree's node of that operation type); empty shows all.</summary>
        public void SetFilter(string navFilter)
        {
            if (string.IsNullOrEmpty(navFilter))
            {
                _OpsView.RowFilter = string.Empty;
                return;
            }
            short type;
            if (!short.TryParse(navFilter, out type))
                return;
            List<string> codes = _Ops.RDTMPLOPERATIONS.Where(r => r.RowState != DataRowState.Deleted && !r.IsREFCODENull() && r.TYPE == type)
                .Select(r => r.REFCODE.ToString()).ToList();
            _OpsView.RowFilter = codes.Count == 0 ? "CODE IS NULL" : "CODE IN (" + string.Join(",", codes) + ")";
        }

        public void SelectOperation(long opCode)
        {
            foreach (DataGridViewRow row in _Grid.Rows)
            {
                RTFTmplDS.RDOPERSRow opRow = (row.DataBoundItem as DataRowView)?.Row as RTFTmplDS.RDOPERSRow;
                if (opRow != null && opRow.CODE == opCode)
                {
                    _Grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                    break;
                }
            }
        }

        /// <summary>Links the new operations' documents to the contract and keeps the rows as they stand.</summary>
        public void Save()
        {
            _Grid.EndEdit();
            foreach (long opCardCode in _NewOpDocs.Keys)
                ObjHelper.GetRtfDoc.AddRdcardLink(_DocImplData.FCardCode, opCardCode);
            _NewOpDocs.Clear();
            _Ops.AcceptChanges();
        }

        /// <summary>Drops the operations made and not saved: their documents and their rows.</summary>
        public void DeleteNewOpData()
        {
            foreach (long opCardCode in _NewOpDocs.Keys)
                ObjHelper.GetReps.DeleteDocument(opCardCode);
            _NewOpDocs.Clear();
            _Ops.RejectChanges();
        }

        /// <summary>A saved operation document's fields go to its row again.</summary>
        public void OnGlobalEvent(GlobalEventType eventType, GlobalEventArgs eventArgs)
        {
            if (eventType != GlobalEventType.DocSaved)
                return;
            foreach (RTFTmplDS.RDOPERSRow opRow in _Ops.RDOPERS)
            {
                if (opRow.RowState == DataRowState.Deleted)
                    continue;
                ZDocumentImplData opDoc = _NewOpDocs.Values.FirstOrDefault(d => !opRow.IsDOCIDNull() && d.FCardData != null
                    && d.FCardData.DOCID == opRow.DOCID.ToString());
                if (opDoc != null)
                    RTFDocMain.PostChangedDataToOpRow(opDoc, opRow);
            }
        }

        private void RaiseSelectedOperationChanged()
        {
            bool editable = _Mode == PlanningMode.EditMode;
            RTFTmplDS.RDOPERSRow opRow = CurrentOpRow;
            bool chosen = editable && opRow != null;
            bool executed = chosen && !opRow.IsSTTNull() && opRow.STT == (short)RTFOperStatus.osExecuted;
            SelectedOperationChanged?.Invoke(this, new SelectedOperationEventArgs(editable, chosen, chosen, chosen, chosen && !executed));
        }
    }
}
