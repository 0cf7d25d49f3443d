namespace EvreTix.Spr.Persons {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinToolbars;
    using MELVILIA.Config;
    using ZvitClientInterface;
    using ZvitInterface;

    /// <summary>
    /// The book of persons (the firm's staff, IPersonSpr.GetPersons) as the picker (FormZvitSpr) and the staff tab of
    /// UCSharePers show it: a person is added and edited in PersonEdit (which stores it), deleted and changed as a group
    /// (FormGrpReplacePersons) through IPersonSpr.UpdatePersons.
    /// </summary>
    public class UCPersonSpr : UCZvitSpr {

        public UCPersonSpr() {
        }

        public UCPersonSpr(IMainWindow w) : base(w) {
        }

        protected override string BookTable {
            get { return "PHYSPERSONS"; }
        }

        private static IPersonSpr PersonSpr {
            get { return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPersonSpr)) as IPersonSpr; }
        }

        public override void RefreshGrid() {
            Bind(PersonSpr.GetPersons(Client.Globals.CurrentFirm));
        }

        public override void add_rec_Execute(ToolBase tool) {
            if (Table == null)
                RefreshGrid();
            DataRowView drv = Table.DefaultView.AddNew();
            drv["IDORG"] = Client.Globals.CurrentFirm;
            PersonEdit.CallPersonEdit(drv, true);
            RefreshGrid();
        }

        public override void edit_rec_Execute(ToolBase tool) {
            DataRowView drv = CurrentRowView();
            if (drv == null)
                return;
            PersonEdit.CallPersonEdit(drv, false);
            RefreshGrid();
        }

        /// <summary>The selected persons (else the current one) deleted, once asked.</summary>
        public override void del_rec_Execute(ToolBase tool) {
            List<DataRow> rows = SelectedRows();
            if (rows.Count == 0 || MsgBox.Show("Видалити обраних співробітників?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            foreach (DataRow row in rows)
                row.Delete();
            PersonSpr.UpdatePersons(Table.GetChanges());
            RefreshGrid();
        }

        /// <summary>The values ticked in FormGrpReplacePersons set on all persons or the selected ones.</summary>
        public void change_grpDataDoc_Execute(ToolBase tool) {
            PersonsRelpaceInfo pri;
            if (Table == null || !FormGrpReplacePersons.Run(out pri))
                return;
            IEnumerable<DataRow> rows = pri.SelectType == CheckSelectedType.OnlySelected ? (IEnumerable<DataRow>)SelectedRows() : Table.Select();
            foreach (DataRow row in rows) {
                Set(row, "WOFEE", pri.WOFEE);
                Set(row, "WORKBOOK", pri.WORKBOOK);
                Set(row, "SPFU", pri.SPFU);
                Set(row, "SPD", pri.SPD);
                Set(row, "NOTUSED", pri.NOTUSED);
                Set(row, "NRC", pri.NRC);
                Set(row, "DEPID", pri.DEPID);
                Set(row, "DATEADD", pri.DATEADD);
                Set(row, "DATEEND", pri.DATEEND);
            }
            DataTable changes = Table.GetChanges();
            if (changes != null)
                PersonSpr.UpdatePersons(changes);
            RefreshGrid();
        }

        private static void Set(DataRow row, string column, object value) {
            if (value != null && row.Table.Columns.Contains(column))
                row[column] = value;
        }

        /// <summary>The persons written as a DBF file to the folder FormExportOpts names, in its format.</summary>
        public override void export_Execute(ToolBase tool) {
            using (FormExportOpts form = new FormExportOpts()) {
                if (form.ShowDialog() != DialogResult.OK)
                    return;
                int exported, notExported;
                Spr.Export.FormExportSpr.ExportToDBF(form.FolderPath, BookTable, true, out exported, out notExported);
                MsgBox.Show(string.Format("Експортовано - {0} записів{1}", exported,
                    notExported > 0 ? Environment.NewLine + "Не вдалося експортувати - " + notExported + " записів" : string.Empty));
            }
        }

        /// <summary>The persons of a DBF file chosen added to the book (IRefBook.ImportFromDBF, as the books' list imports).</summary>
        public void import_Execute(ToolBase tool) {
            using (OpenFileDialog dialog = new OpenFileDialog()) {
                dialog.Filter = "DBF (*.dbf)|*.dbf";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                int imported, errors;
                RefBook.ImportFromDBF(Spr.Import.FormImportSpr.GetDBFTable(dialog.FileName), BookTable, false, Client.Globals.CurrentFirm, out imported, out errors);
                MsgBox.Show(string.Format("Імпортовано - {0} записів{1}", imported,
                    errors > 0 ? Environment.NewLine + "Не вдалося імпортувати - " + errors + " записів" : string.Empty));
            }
            RefreshGrid();
        }
    }
}
