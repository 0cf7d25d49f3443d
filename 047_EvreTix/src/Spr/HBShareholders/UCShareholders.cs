namespace EvreTix.Spr.HBShareholders {
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinToolbars;
    using MELVILIA.Config;
    using ZvitClientInterface;
    using ZvitInterface;

    /// <summary>
    /// The book of the firm's founders (PersonsType.Shareholders, IPersonSpr.GetShareholders) or of its other physical
    /// persons (any other kind, IPersonSpr.GetOtherPersons), a tab of UCSharePers: a person is added and edited in
    /// FormShareholder (which stores it), deleted through IPersonSpr.UpdateShareholder/UpdateOtherPersons, and a DBF
    /// file is imported by ImportShareholders.
    /// </summary>
    public class UCShareholders : UCZvitSpr {

        private readonly PersonsType personsType;

        public UCShareholders(PersonsType personsType) {
            this.personsType = personsType;
        }

        public UCShareholders(IMainWindow w, PersonsType personsType) : base(w) {
            this.personsType = personsType;
        }

        private bool IsShareholders {
            get { return personsType == PersonsType.Shareholders; }
        }

        protected override string BookTable {
            get { return IsShareholders ? "HBSHARERS" : "HBOTHERPHYS"; }
        }

        private static IPersonSpr PersonSpr {
            get { return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPersonSpr)) as IPersonSpr; }
        }

        public override void RefreshGrid() {
            DataTable table = IsShareholders ? PersonSpr.GetShareholders(Client.Globals.CurrentFirm) : PersonSpr.GetOtherPersons(Client.Globals.CurrentFirm);
            if (!IsShareholders)
                table.TableName = "HBOTHERPHYS";
            Bind(table);
            lblDictName = IsShareholders ? "Засновники" : "Інші особи";
        }

        public override void add_rec_Execute(ToolBase tool) {
            if (Table == null)
                RefreshGrid();
            DataRowView drv = Table.DefaultView.AddNew();
            if (Table.Columns.Contains("IDORG"))
                drv["IDORG"] = Client.Globals.CurrentFirm;
            FormShareholder.CallFormShareholder(drv);
            RefreshGrid();
        }

        public override void edit_rec_Execute(ToolBase tool) {
            DataRowView drv = CurrentRowView();
            if (drv == null)
                return;
            drv.BeginEdit();
            FormShareholder.CallFormShareholder(drv);
            RefreshGrid();
        }

        /// <summary>The selected persons (else the current one) deleted, once asked.</summary>
        public override void del_rec_Execute(ToolBase tool) {
            List<DataRow> rows = SelectedRows();
            if (rows.Count == 0 || MsgBox.Show("Видалити обрані записи?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            foreach (DataRow row in rows)
                row.Delete();
            if (IsShareholders)
                PersonSpr.UpdateShareholder(Table.GetChanges());
            else
                PersonSpr.UpdateOtherPersons(Table);
            RefreshGrid();
        }

        /// <summary>
        /// The persons of a DBF file chosen (in its own code page) added to the list or, when the user answers so, put
        /// in place of it.
        /// </summary>
        public void import_Execute(ToolBase tool) {
            string fileName;
            using (OpenFileDialog dialog = new OpenFileDialog()) {
                dialog.Filter = "DBF (*.dbf)|*.dbf";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                fileName = dialog.FileName;
            }
            DialogResult replace = MsgBox.Show("Замінити наявний список записами файлу?\n(Ні - додати їх до списку)", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (replace == DialogResult.Cancel)
                return;
            new ImportShareholders().ImportDBF(new ImpShareholdersInfo {
                Path = fileName,
                codePage = CodePage.Default,
                ImpType = replace == DialogResult.Yes ? ImpShareholdersType.Update : ImpShareholdersType.Append,
                personsType = IsShareholders ? PersonsType.Shareholders : PersonsType.OtherPersons
            });
            RefreshGrid();
        }
    }
}
