/*
 * Imports a kind of pay's sums from a DBF file into a month by templates, each a row of one table
 * that is read from the user's settings folder on opening. The fields of the chosen template are
 * bound through one BindingSource to the combo box and the text boxes, so an edit goes straight
 * into that row. Execute matches each DBF row to a personal account by its trimmed number and
 * passes its sum, days and hours to IPayVBApplication.InsertSum. The window writes the templates
 * to the settings file only in SaveTmpl, and to a file of the user's choice in ExportScheme.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using EvreTix;
using MELVILIA.Config;
using PayInterface;
using PayInterface.Envr;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.DBF;

namespace PayGUI.PayTools.ImportVO
{
    /// <summary>
    /// The import of a kind of pay's sums from a DBF file into the payroll register of a month, by templates: a template
    /// names the kind of pay and the DBF's fields of the personal account's number, the sum and (optionally) the days
    /// and hours, and whether the file is in the DOS code page. Each row whose number is a personal account of the firm
    /// becomes a hand-entered record of the kind of pay (IPayVBApplication.InsertSum). The templates are kept in the
    /// user's settings folder (ImpDBF.xml) and can be exported to and imported from another file.
    /// </summary>
    public class ImpDBF : UserControl, ITabUserControl
    {
        private const string TmplFile = "ImpDBF.xml";
        /// <summary>
        /// The kind of pay the window was opened for; it is used only as the kind of a template
        /// AddTmpl creates.
        /// </summary>
        private readonly int _cdvo;
        /// <summary>
        /// One row per template. The constructor adds the columns before ReadXml, so the file's
        /// values land in these typed columns.
        /// </summary>
        private readonly DataTable _tmpl = new DataTable("TMPL");
        private readonly BindingSource _bind = new BindingSource();

        private readonly ComboBox cbTmpl = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        private readonly TextBox tbName = new TextBox { Width = 250 };
        private readonly TextBox tbCdvo = new TextBox { Width = 80 };
        private readonly TextBox tbFldNum = new TextBox { Width = 120 };
        private readonly TextBox tbFldSum = new TextBox { Width = 120 };
        private readonly TextBox tbFldDays = new TextBox { Width = 120 };
        private readonly TextBox tbFldHours = new TextBox { Width = 120 };
        private readonly CheckBox chkDos = new CheckBox { Text = "DOS (866)", AutoSize = true };
        private readonly TextBox tbFile = new TextBox { Width = 300 };
        private readonly DateTimePicker dtpPeriod = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "MM.yyyy", Width = 90 };
        private readonly Button btnEdit = new Button { Text = "Змінити" }, btnDel = new Button { Text = "Вилучити" },
            btnCopy = new Button { Text = "Копіювати" };
        private readonly RichTextBox rtbResult = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true };

        public ImpDBF(int cdvo)
        {
            _cdvo = cdvo;
            foreach (string col in new[] { "NAME", "FLD_NUM", "FLD_SUM", "FLD_DAYS", "FLD_HOURS" })
                _tmpl.Columns.Add(col, typeof(string));
            _tmpl.Columns.Add("CDVO", typeof(int));
            _tmpl.Columns.Add("DOS", typeof(bool));
            string path = TmplPath;
            if (File.Exists(path))
                _tmpl.ReadXml(path);
            _bind.DataSource = _tmpl;

            cbTmpl.DataSource = _bind;
            cbTmpl.DisplayMember = "NAME";
            // OnPropertyChanged writes each keystroke into the current row, so the combo box's
            // listed name follows the name while it is typed.
            tbName.DataBindings.Add("Text", _bind, "NAME", false, DataSourceUpdateMode.OnPropertyChanged);
            // Formatting turns the code's text into the int column, and a DBNull code is shown as
            // 0.
            tbCdvo.DataBindings.Add("Text", _bind, "CDVO", true, DataSourceUpdateMode.OnPropertyChanged, 0);
            tbFldNum.DataBindings.Add("Text", _bind, "FLD_NUM", false, DataSourceUpdateMode.OnPropertyChanged);
            tbFldSum.DataBindings.Add("Text", _bind, "FLD_SUM", false, DataSourceUpdateMode.OnPropertyChanged);
            tbFldDays.DataBindings.Add("Text", _bind, "FLD_DAYS", false, DataSourceUpdateMode.OnPropertyChanged);
            tbFldHours.DataBindings.Add("Text", _bind, "FLD_HOURS", false, DataSourceUpdateMode.OnPropertyChanged);
            // A template whose DOS flag is DBNull shows as unchecked.
            chkDos.DataBindings.Add("Checked", _bind, "DOS", true, DataSourceUpdateMode.OnPropertyChanged, false);

            var btnAdd = new Button { Text = "Додати" };
            var btnExp = new Button { Text = "Експорт шаблонів" };
            var btnImp = new Button { Text = "Імпорт шаблонів" };
            var btnFile = new Button { Text = "...", Width = 30 };
            var btnRun = new Button { Text = "Виконати" };
            btnAdd.Click += (s, e) => AddTmpl();
            btnEdit.Click += (s, e) => EditTmpl();
            btnDel.Click += (s, e) => DelTmpl();
            btnCopy.Click += (s, e) => CopyTmpl();
            btnExp.Click += (s, e) => ExportScheme();
            btnImp.Click += (s, e) => ImportScheme();
            btnFile.Click += (s, e) => ChooseFile();
            btnRun.Click += (s, e) => Execute();
            // Moving between templates re-enables or disables the buttons that need a current one.
            _bind.CurrentChanged += (s, e) => UpdateMenu();

            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 150 };
            top.Controls.AddRange(new Control[]
            {
                new Label { Text = "Шаблон", AutoSize = true }, cbTmpl, btnAdd, btnEdit, btnDel, btnCopy, btnExp, btnImp,
                new Label { Text = "Назва", AutoSize = true }, tbName,
                new Label { Text = "Вид оплати (код)", AutoSize = true }, tbCdvo, chkDos,
                new Label { Text = "Поле номера о/р", AutoSize = true }, tbFldNum,
                new Label { Text = "Поле суми", AutoSize = true }, tbFldSum,
                new Label { Text = "Поле днів", AutoSize = true }, tbFldDays,
                new Label { Text = "Поле годин", AutoSize = true }, tbFldHours,
                new Label { Text = "Файл", AutoSize = true }, tbFile, btnFile,
                new Label { Text = "Період", AutoSize = true }, dtpPeriod, btnRun,
            });
            // The result box is added before the top panel, so the panel docks first at the top
            // and the box fills what is left.
            Controls.Add(rtbResult);
            Controls.Add(top);
            Load += (s, e) =>
            {
                // The firm's calculation month; a firm whose payroll is not set up yet has none.
                DateTime calc = Params.Params.Param.CalcPeriod;
                // A DateTimePicker rejects a value below its MinDate, so a missing calculation
                // month falls back to today.
                dtpPeriod.Value = calc > dtpPeriod.MinDate ? calc : DateTime.Today;
                UpdateMenu();
            };
        }

        private static string TmplPath
        {
            get { return Path.Combine(Globals.GetSettingsLocalPath(), TmplFile); }
        }

        public bool CloseQuery()
        {
            return true;
        }

        public string Caption
        {
            get { return "Імпорт з DBF"; }
            set { }
        }

        public void RefreshView() { }

        /// <summary>
        /// Editing, deleting and copying need a chosen template.
        /// </summary>
        public void UpdateMenu()
        {
            // Current is null when the table has no rows, as when no settings file exists yet.
            btnEdit.Enabled = btnDel.Enabled = btnCopy.Enabled = _bind.Current != null;
        }

        /// <summary>
        /// A new template for the kind of pay the window was opened for.
        /// </summary>
        public void AddTmpl()
        {
            DataRow row = _tmpl.NewRow();
            // The number follows the row count, so the first template of an empty table is named
            // "Шаблон 1".
            row["NAME"] = "Шаблон " + (_tmpl.Rows.Count + 1);
            row["CDVO"] = _cdvo;
            row["DOS"] = false;
            _tmpl.Rows.Add(row);
            // Moving to the new last row makes every bound control show it.
            _bind.Position = _bind.Count - 1;
            // the buttons follow the new template: CurrentChanged does not come for the first one
            UpdateMenu();
            EditTmpl();
        }

        public void EditTmpl()
        {
            tbName.Focus();
            tbName.SelectAll();
        }

        public void DelTmpl()
        {
            if (_bind.Current != null)
                _bind.RemoveCurrent();
        }

        public void CopyTmpl()
        {
            DataRowView cur = _bind.Current as DataRowView;
            if (cur == null) return;
            DataRow row = _tmpl.NewRow();
            // ItemArray copies every field, including the kind of pay and the DOS flag; only the
            // name is changed after it.
            row.ItemArray = cur.Row.ItemArray;
            row["NAME"] = cur["NAME"] + " (копія)";
            _tmpl.Rows.Add(row);
            _bind.Position = _bind.Count - 1;
        }

        public void SaveTmpl()
        {
            // EndEdit commits the bound row's pending edit, so the last change typed is written
            // too.
            _bind.EndEdit();
            // The settings folder may not exist yet; CreateDirectory does nothing when it does.
            Directory.CreateDirectory(Path.GetDirectoryName(TmplPath));
            // The schema is written with the rows, so the types of CDVO and DOS come back as int
            // and bool.
            _tmpl.WriteXml(TmplPath, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Writes all the templates to a file of the user's choice.
        /// </summary>
        public void ExportScheme()
        {
            _bind.EndEdit();
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "Шаблони (*.xml)|*.xml", FileName = TmplFile })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    _tmpl.WriteXml(dlg.FileName, XmlWriteMode.WriteSchema);
            }
        }

        /// <summary>
        /// Adds the templates of an exported file to these.
        /// </summary>
        public void ImportScheme()
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Шаблони (*.xml)|*.xml" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                // Clone copies the columns without the rows, so the chosen file is read into the
                // same typed columns before the merge.
                DataTable read = _tmpl.Clone();
                read.ReadXml(dlg.FileName);
                // The table has no primary key, so Merge adds the file's rows beside these instead
                // of matching them. A same-named template therefore appears twice.
                _tmpl.Merge(read);
            }
        }

        private void ChooseFile()
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "DBF (*.dbf)|*.dbf|Усі файли (*.*)|*.*" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    tbFile.Text = dlg.FileName;
            }
        }

        private static string Field(DataRowView tmpl, string name)
        {
            // A DBNull field name is read as "" and the rest is trimmed, so a name typed with
            // spaces still matches the DBF's column.
            return tmpl[name] == DBNull.Value ? "" : ((string)tmpl[name]).Trim();
        }

        private static double Number(DataRow row, string field)
        {
            // An empty, absent or null field gives 0, so a template without days or hours passes 0
            // for them.
            if (field == "" || !row.Table.Columns.Contains(field) || row[field] == DBNull.Value) return 0;
            return Convert.ToDouble(row[field]);
        }

        /// <summary>
        /// Reads the file by the chosen template and adds a hand-entered record of the kind of pay for each row whose
        /// number is a personal account of the firm (a row without a sum is passed over); the rows of unknown numbers
        /// are listed.
        /// </summary>
        private void Execute()
        {
            // The bound row's pending edit is committed first, so the run uses the values shown on
            // screen.
            _bind.EndEdit();
            DataRowView tmpl = _bind.Current as DataRowView;
            if (tmpl == null || !File.Exists(tbFile.Text))
            {
                MsgBox.Show("Оберіть шаблон і файл DBF.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string fldNum = Field(tmpl, "FLD_NUM"), fldSum = Field(tmpl, "FLD_SUM");
            // A template without a code reads as 0, and the lookup below then decides whether that
            // code names a kind of pay.
            int cdvo = tmpl["CDVO"] == DBNull.Value ? 0 : (int)tmpl["CDVO"];
            VoItem vo = MELVILIAEnvironment.GetObject<IPayEnvr>().GetEnvr(Globals.CurrentFirm)._Vo.GetVo(cdvo);
            if (vo == null)
            {
                MsgBox.Show("Вид оплати з кодом " + cdvo + " не знайдено.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The DOS flag picks the code page the file's text is read in.
            DataTable dbf = TDBFImport.GetDataTable(tbFile.Text, (bool)tmpl["DOS"] ? CodePage.DOS : CodePage.Default);
            // Only the number and sum fields are required; days and hours fall back to 0 through
            // Number.
            if (!dbf.Columns.Contains(fldNum) || !dbf.Columns.Contains(fldSum))
            {
                MsgBox.Show("У файлі немає поля номера або суми шаблону.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The firm's accounts, keyed by trimmed number. When two accounts share a number, the
            // one read later wins.
            var accounts = new Dictionary<string, long>();
            foreach (PayData.LicSchet.LICSCHETRow ls in MELVILIAEnvironment.GetObject<IPayLicSchets>().GetLicSchets(Globals.CurrentFirm, 0, 0))
                if (!ls.IsNUMNull())
                    accounts[ls.NUM.Trim()] = ls.CODE;

            // The run's month is its first day: a picker value of 15.03.2024 gives 01.03.2024,
            // used as both dates of the record and as its period.
            DateTime period = new DateTime(dtpPeriod.Value.Year, dtpPeriod.Value.Month, 1);
            IPayVBApplication calc = MELVILIAEnvironment.GetObject<IPayVBApplication>();
            string explan = "Імпорт з " + Path.GetFileName(tbFile.Text);
            int added = 0;
            rtbResult.Clear();
            foreach (DataRow row in dbf.Rows)
            {
                string num = Convert.ToString(row[fldNum]).Trim();
                double sum = Number(row, fldSum);
                long idpers;
                // An unknown number is listed even when its sum is 0, because this check comes
                // before the sum's.
                if (!accounts.TryGetValue(num, out idpers))
                {
                    rtbResult.AppendText("Особовий рахунок " + num + " не знайдено\n");
                    continue;
                }
                // A known account with a zero or missing sum is passed over silently and is not
                // counted.
                if (sum == 0) continue;
                // The days are truncated to whole days (2.7 becomes 2), while the hours keep their
                // fraction. The kind's type and method come from the firm's kinds of pay, not from
                // the template.
                calc.InsertSum(idpers, (int)vo.Vo_type, period, period, cdvo, (int)Number(row, Field(tmpl, "FLD_DAYS")),
                    Number(row, Field(tmpl, "FLD_HOURS")), 0, sum, true, explan, 0, period, vo.Method);
                added++;
            }
            // The count holds only the records passed to InsertSum, not the rows read from the
            // file.
            rtbResult.AppendText("Додано записів: " + added + "\n");
        }
    }
}
