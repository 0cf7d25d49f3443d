/*
 * Shows the certificate rows of a CERTIF table in a grid so the user can tick the ones to use for
 * receiving mail. Each row is wrapped in a GridModel and the list is sorted and bound to the grid.
 * Rows whose serial was confirmed earlier are ticked in advance. When the dialog closes with OK,
 * each ticked row is passed alone to a FormSelectCert dialog, and every confirmed result is
 * collected in CertSk with its serial remembered. Callers read CertSk and IgnoreCurrentFiles after
 * the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;

namespace EvreTix.Doc
{
    public partial class FormSelectDecryptCert : FormZBase
    {
        /// <summary>
        /// Static, so it is shared by every instance for the life of the process; filled in
        /// FormClosing and read by LoadData to pre-tick rows.
        /// </summary>
        private static List<string> LastSelectedSerials = new List<string>();

        private CertDS.CERTIFDataTable _CertTable;
        private Guid? _TransId;

        public bool IgnoreCurrentFiles => cbIgnoreCurrentFiles.Checked;
        /// <summary>
        /// Filled only when the dialog closes with OK, and cleared first, so it holds the results
        /// of that closing alone.
        /// </summary>
        public List<CertSk> CertSk { get; } = new List<CertSk>();

        public FormSelectDecryptCert(CertDS.CERTIFDataTable certTable, Guid? transId)
        {
            _CertTable = certTable;
            _TransId = transId;

            // Must run before LoadData, which uses grCerts.
            InitializeComponent();

            LoadData();
        }

        private void LoadData()
        {
            var items = new List<GridModel>();

            foreach (var certRow in _CertTable)
                items.Add(new GridModel(certRow));

            // orderOf maps SIGNLEVEL 2 to 0, 0 to 1 and 1 to 2, leaving others unchanged, so
            // levels 1, 2, 0 sort as 2, 0, 1; a missing level is 999 and sorts last. Within one
            // level the later DateEnd comes first, and a null DateEnd counts as MinValue, so it
            // goes last.
            items.Sort((x, y) =>
            {
                static int orderOf(int v) => v switch { 0 => 1, 1 => 2, 2 => 0, _ => v };
                int r = orderOf(x.LevelRowValue).CompareTo(orderOf(y.LevelRowValue));
                if (r == 0) r = -( (x.DateEnd ?? DateTime.MinValue).CompareTo(y.DateEnd ?? DateTime.MinValue) );
                return r;
            });

            // Replaces the designer's binding source with this list; FormClosing casts DataSource
            // back to IEnumerable<GridModel>, so it must stay a GridModel sequence.
            grCerts.DataSource = items;
            grCerts.DisplayLayout.PerformAutoResizeColumns(false, Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);

            bool rowSelected = false;
            // Every matching row is ticked, in both the cell and the model, but only the first one
            // becomes the selected row.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grCerts.Rows)
            {
                // Rows with a null SERIAL are skipped; String.Compare here is case-sensitive and
                // culture-sensitive.
                if (row.ListObject is GridModel model && model.Row.IsSERIALNull() == false &&
                    LastSelectedSerials.Any(i => String.Compare(model.Row.SERIAL, i) == 0))
                {
                    if (!rowSelected)
                    {
                        GridController.SetSelectedRow(grCerts, row);
                        rowSelected = true;
                    }

                    row.Cells["Checked"].Value = true;
                    model.Checked = true;
                }
            }
        }

        private void FormSelectDecryptCert_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any other result leaves CertSk unchanged.
            if (DialogResult != DialogResult.OK)
                return;

            CertSk.Clear();

            CertDS.CERTIFDataTable inputTable = new CertDS.CERTIFDataTable();
            foreach (GridModel model in (IEnumerable<GridModel>)grCerts.DataSource)
            {
                if (!model.Checked)
                    continue;

                // One table is reused: cleared and given just this row each pass, so each
                // FormSelectCert sees a single certificate; AcceptChanges marks the imported row
                // unchanged.
                inputTable.Clear();
                inputTable.ImportRow(model.Row);
                inputTable.AcceptChanges();

                // Child dialogs run one after another in grid order while this form closes;
                // cancelling one only skips that certificate.
                var frmSelCert = Client.Globals.MainWindow.CreateForm<FormSelectCert>(new SignInfo { Name = model.Name, SignState = DocSignState.New }, inputTable, _TransId);
                try
                {
                    if (Client.Globals.MainWindow.SafeShowDialog(frmSelCert) == DialogResult.OK)
                    {
                        CertSk.Add(frmSelCert.CertSk);

                        // The check keeps the serial list free of duplicates.
                        if (!LastSelectedSerials.Any(i => i == frmSelCert.CertSk.CertInfo.Serial))
                        {
                            LastSelectedSerials.Add(frmSelCert.CertSk.CertInfo.Serial);
                        }
                    }
                }
                finally
                {
                    // Runs even if showing the dialog throws.
                    Client.Globals.MainWindow.SafeDispose(frmSelCert);
                }
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // On a modal form this closes it with OK and raises FormClosing.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Property names match the grid column keys. Values are read by column name, and a missing
        /// column or a DBNull value gives an empty string or null.
        /// </summary>
        public class GridModel
        {
            public CertDS.CERTIFRow Row { get; }
            public bool Checked { get; set; }
            public string Edrpou => GetEdrpou();
            public string Name => GetRowString("ISNAME");
            public string Level => GetCertType();
            public DateTime? DateBeg => GetRowDate("DTFROM");
            public DateTime? DateEnd => GetRowDate("DTEND");
            public string Issuer => GetRowString("ISSUERNAME");
            public bool UseToken => GetRowBool("ISKEYINDEVICE") ?? false;

            /// <summary>
            /// Hidden from the grid's columns; used only for sorting, with 999 when SIGNLEVEL is
            /// missing.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public int LevelRowValue => GetRowInt("SIGNLEVEL") ?? 999;

            public GridModel(CertDS.CERTIFRow row)
            {
                Row = row;
            }

            private string GetRowString(string name)
            {
                var col = Row?.Table?.Columns[name];
                if (col == null) return string.Empty;
                if (Row?.IsNull(col) ?? false) return string.Empty;
                return Row?[col]?.ToString() ?? string.Empty;
            }

            private int? GetRowInt(string name)
            {
                var col = Row?.Table?.Columns[name];
                if (col == null) return null;
                if (Row?.IsNull(col) ?? false) return null;

                var value = Row?[col];
                // Convert.ToInt32 throws if the stored value cannot be converted.
                return value == null ? null : Convert.ToInt32(value);
            }

            private DateTime? GetRowDate(string name)
            {
                var col = Row?.Table?.Columns[name];
                if (col == null) return null;
                if (Row?.IsNull(col) ?? false) return null;

                var value = Row?[col];
                return value == null ? null : Convert.ToDateTime(value);
            }

            private bool? GetRowBool(string name)
            {
                var col = Row?.Table?.Columns[name];
                if (col == null) return null;
                if (Row?.IsNull(col) ?? false) return null;

                var value = Row?[col];
                // Any nonzero number counts as true.
                return value == null ? null : Convert.ToInt32(value) != 0;
            }

            private string GetEdrpou()
            {
                if (Row == null)
                    return null;

                // DRFO wins when it is set and non-empty; otherwise EDRPOU, or "" when that is
                // null too.
                if (Row.IsDRFONull() || String.IsNullOrEmpty(Row.DRFO))
                {
                    if (!Row.IsEDRPOUNull())
                        return Row.EDRPOU;

                    return "";
                }

                return Row.DRFO;
            }

            private string GetCertType()
            {
                switch (GetRowInt("SIGNLEVEL"))
                {
                    case 1:
                        return "Бухгалтера";
                    case 0:
                        return "Директора";
                    case 3:
                        return "Співробітника";
                    case 2:
                        return "Печатки";
                }

                // Any level other than 0 to 3, or a missing one, gives null.
                return null;
            }
        }
    }
}
