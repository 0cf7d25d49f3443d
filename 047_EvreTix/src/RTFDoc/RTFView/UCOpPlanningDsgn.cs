using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

using MELVILIA.Document;

using ZvitData;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// The operations plan of a contract's template (its "opshema"): the template's operations (RDTMPLOPERATIONS: name,
    /// description, type, once or periodical, income or expense) with the document kinds each makes
    /// (RDTMPLOPDOCTYPESREF), edited in the designer and picked from when a contract's operation is made. Written from
    /// its callers (FormRTFDsgn, UCRtfGalsaRixDsgn, FormSelectRtfTmplOp): the plan is read from and written to the
    /// template as RDTMPLOPERATIONS' XML with its schema and child rows, as RTFDocNav reads it.
    /// </summary>
    public class UCOpPlanningDsgn : UserControl
    {
        private readonly DataGridView _Grid;
        private readonly EventHandler _SelectHandler;
        private RTFTmplDS _OpShema = new RTFTmplDS();
        private DsgnPlanningMode _Mode;

        public UCOpPlanningDsgn(RTFDocument rtfDoc, DsgnPlanningMode mode)
            : this(rtfDoc?.RtfOpShema, mode, null)
        {
        }

        /// <param name="opTmplShema">the plan's XML as the template keeps it</param>
        /// <param name="selectHandler">called when a row is picked by a double click (the read-only choice)</param>
        public UCOpPlanningDsgn(string opTmplShema, DsgnPlanningMode mode, EventHandler selectHandler)
        {
            Name = "UCOpPlanningDsgn";
            Size = new System.Drawing.Size(640, 400);
            _SelectHandler = selectHandler;
            _Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                Parent = this,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                RowHeadersVisible = false
            };
            _Grid.CellDoubleClick += Grid_CellDoubleClick;
            LoadShema(opTmplShema);
            SetMode(mode);
        }

        /// <summary>The operation of the row chosen in the grid.</summary>
        public RTFTmplDS.RDTMPLOPERATIONSRow CurTmplOpRow
        {
            get
            {
                DataRowView view = _Grid.CurrentRow?.DataBoundItem as DataRowView;
                return view?.Row as RTFTmplDS.RDTMPLOPERATIONSRow;
            }
        }

        /// <summary>Whether the plan was changed since it was loaded.</summary>
        public bool Modified
        {
            get
            {
                _Grid.EndEdit();
                return _OpShema.HasChanges();
            }
        }

        public void SetMode(DsgnPlanningMode mode)
        {
            _Mode = mode;
            bool editable = mode == DsgnPlanningMode.DsgnMode;
            _Grid.ReadOnly = !editable;
            _Grid.AllowUserToAddRows = editable;
            _Grid.AllowUserToDeleteRows = editable;
        }

        /// <summary>Shows the plan of another template document.</summary>
        public void ResetRtfDocData(RTFDocument rtfDoc)
        {
            LoadShema(rtfDoc?.RtfOpShema);
        }

        public void ClearContent()
        {
            _OpShema.RDTMPLOPDOCTYPESREF.Clear();
            _OpShema.RDTMPLOPERATIONS.Clear();
            _OpShema.AcceptChanges();
        }

        /// <summary>The plan's XML (the operations with their schema and their document kinds) for the template.</summary>
        public string GenerateOpShema()
        {
            _Grid.EndEdit();
            using (StringWriter writer = new StringWriter())
            {
                _OpShema.RDTMPLOPERATIONS.WriteXml(writer, XmlWriteMode.WriteSchema, true);
                return writer.ToString();
            }
        }

        private void LoadShema(string opTmplShema)
        {
            _OpShema = new RTFTmplDS();
            if (!string.IsNullOrEmpty(opTmplShema))
            {
                using (TextReader reader = new StringReader(opTmplShema))
                    _OpShema.RDTMPLOPERATIONS.ReadXml(reader);
            }
            _OpShema.AcceptChanges();
            _Grid.DataSource = _OpShema.RDTMPLOPERATIONS;
            foreach (DataGridViewColumn column in _Grid.Columns)
                column.Visible = column.DataPropertyName == "NAME" || column.DataPropertyName == "DESCRIPTION"
                    || column.DataPropertyName == "TYPE" || column.DataPropertyName == "INTERVALTYPE"
                    || column.DataPropertyName == "INOUTTYPE";
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && _Mode == DsgnPlanningMode.DsgnReadOnlyMode && CurTmplOpRow != null)
                _SelectHandler?.Invoke(this, EventArgs.Empty);
        }
    }
}
