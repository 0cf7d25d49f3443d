/*
 * Shows a modal dialog where the user maps the columns of an Excel file onto the fields of a
 * reference table, then returns that mapping. CallFormExcelImport puts the caller's table into
 * dsTmpl and opens the dialog. The Load handler then adds an empty BIND table bound to uGrid, and
 * binds the caller's INPUT table to the popup grid uGridSelect. Picking or refreshing a file fills
 * BIND with one row per column returned by UniversalImportDoc.GetXLSColumns, and clicking a row's
 * field cell opens the popup so a reference field can be written into that row. OK drops unmapped
 * rows, and the caller receives dsTmpl with BIND plus a PATH table holding the chosen file path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common.UI;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace EvreTix.UniImport
{
    public class FormExcelImport : FormZBase
    {
        /// <summary>
        /// Holds the caller's table, which Load reads as "INPUT", and the BIND mapping table that
        /// Load creates; both grids bind to tables in this set.
        /// </summary>
        private DataSet dsTmpl;
        private int codeTmpl;
        /// <summary>
        /// Set to the row whose cell was double-clicked or whose edit button was clicked; the
        /// selection handler writes into uGrid.ActiveRow instead.
        /// </summary>
        private UltraGridRow lastRow;

        private IContainer components;
        private BindingSource bSource;
        private Panel panel3;
        private UltraTextEditor uteFilePath;
        private UltraLabel ultraLabel1;
        private Panel panel2;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private Panel panel1;
        private UltraGrid uGrid;
        private UltraPopupControlContainer upccCellClick;
        private BindingSource bSourceSelect;
        private Panel panelPopup;
        private UltraGrid uGridSelect;
        private DevExpress.XtraEditors.SimpleButton ubGetFile;

        public FormExcelImport()
        {
            InitializeComponent();
            if (Globals.InteropMode != PrgInteropMode.ExtraSmall)
            {
                // Only the Cancel and refresh buttons get the shared style; btnOK keeps its
                // designer look.
                CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[]
                {
                    btnCancel,
                    ubGetFile
                });
            }
        }

        /// <summary>
        /// Expects CallFormExcelImport to have already placed a table named "INPUT" with NAME,
        /// CAPTION and TYPE columns in dsTmpl.
        /// </summary>
        private void FormExcelImport_Load(object sender, EventArgs e)
        {
            if (dsTmpl == null)
                dsTmpl = new DataSet();

            // BIND's column order matters: rows added later with two values fill FLDIMP and
            // FLDIMPTP, and leave the three FLDDOC columns DBNull until the user maps them.
            DataTable dtBind = new DataTable();
            dtBind.Columns.Add("FLDIMP");
            dtBind.Columns.Add("FLDIMPTP");
            dtBind.Columns.Add("FLDDOC");
            dtBind.Columns.Add("FLDDOCTP");
            dtBind.Columns.Add("FLDDOCCAP");
            dtBind.TableName = "BIND";

            dsTmpl.Tables.Add(dtBind);

            bSource.DataSource = dsTmpl.Tables["BIND"];

            uGrid.DisplayLayout.Bands[0].Columns["FLDIMP"].Header.Caption = "Поле файлу";
            uGrid.DisplayLayout.Bands[0].Columns["FLDIMPTP"].Header.Caption = "Тип поля файлу";
            uGrid.DisplayLayout.Bands[0].Columns["FLDDOC"].Header.Caption = "Поле у довіднику";
            uGrid.DisplayLayout.Bands[0].Columns["FLDDOCTP"].Header.Caption = "Тип поля у довіднику";
            uGrid.DisplayLayout.Bands[0].Columns["FLDDOCCAP"].Header.Caption = "Найменування поля у довіднику";
            // ActivateOnly lets cells be clicked but not typed into, so mapping values change only
            // through the popup selection.
            uGrid.DisplayLayout.Bands[0].Columns["FLDIMP"].CellActivation = Activation.ActivateOnly;
            uGrid.DisplayLayout.Bands[0].Columns["FLDIMPTP"].CellActivation = Activation.ActivateOnly;
            uGrid.DisplayLayout.Bands[0].Columns["FLDDOC"].CellActivation = Activation.ActivateOnly;
            uGrid.DisplayLayout.Bands[0].Columns["FLDDOCTP"].CellActivation = Activation.ActivateOnly;
            uGrid.DisplayLayout.Bands[0].Columns["FLDDOCCAP"].CellActivation = Activation.ActivateOnly;

            foreach (DataRow dr in dsTmpl.Tables["INPUT"].Rows)
            {
                string type = dr["TYPE"].ToString();
                if (type.StartsWith("System."))
                {
                    // Strips the seven-character "System." prefix so the popup shows short type
                    // names, e.g. "System.Int32" becomes "Int32"; this rewrites the caller's table
                    // in place.
                    string charRemoved = type.Substring(7);
                    dr["TYPE"] = charRemoved;
                }
            }

            bSourceSelect.DataSource = dsTmpl.Tables["INPUT"];

            uGridSelect.DisplayLayout.Bands[0].Columns["NAME"].Header.Caption = "Поле у довіднику";
            uGridSelect.DisplayLayout.Bands[0].Columns["CAPTION"].Header.Caption = "Найменування поля у довіднику";
            uGridSelect.DisplayLayout.Bands[0].Columns["TYPE"].Header.Caption = "Тип поля у довіднику";

        }

        /// <summary>
        /// Returns an empty DataSet with no tables when the dialog is cancelled or anything throws,
        /// because the catch swallows every exception. The form disposes itself at the end, so each
        /// call needs a new instance.
        /// </summary>
        public DataSet CallFormExcelImport(int codeTmpl, DataTable inputData)
        {
            DataSet ret_ds = new DataSet();
            DataTable path = new DataTable("PATH");
            path.Columns.Add("filePath");

            try
            {
                this.codeTmpl = codeTmpl;

                dsTmpl = new DataSet();
                dsTmpl.Tables.Add(inputData);

                if (ShowDialog() == DialogResult.OK)
                {
                    ret_ds = dsTmpl;

                    if (uteFilePath.Text != null)
                    {
                        path.Rows.Add(uteFilePath.Text);
                        ret_ds.Tables.Add(path);
                    }

                }
            }
            catch { }
            finally
            {
                // Detaches the caller's table again, since a DataTable can belong to only one
                // DataSet; the check skips removal when Tables.Add failed, e.g. on null input or a
                // table already owned elsewhere. The returned set therefore holds BIND and PATH
                // but not INPUT.
                if (inputData != null && dsTmpl != null && inputData.DataSet == dsTmpl)
                    dsTmpl.Tables.Remove(inputData);
                Dispose();
            }
            return ret_ds;
        }

        private void uteFilePath_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                try
                {
                    ofd.Multiselect = false;
                    // The parsed value is not read afterwards; the filter comes from
                    // UniImp.ExcelFilter.
                    FileExtExpSAPType type = (FileExtExpSAPType)Enum.Parse(typeof(FileExtExpSAPType), "XLS");
                    ofd.Filter = UniImp.ExcelFilter;
                
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        uteFilePath.Text = ofd.FileName;
                        if (uteFilePath != null)
                        {
                            if (String.IsNullOrEmpty(uteFilePath.Text))
                            {
                                uteFilePath.Focus();
                                MsgBox.Show(UniImp.EnterFileName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            else if (!File.Exists(uteFilePath.Text))
                            {
                                uteFilePath.Focus();
                                MsgBox.Show(UniImp.NoFileExists, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                            string pathXLSXFile = uteFilePath.Text;
                            Dictionary<string, string> dictColumns = new Dictionary<string, string>();
                            try
                            {
                                // The second argument is true only for a ".xlsx" extension, in any
                                // letter case. On OldExcelFormatException dictColumns stays empty,
                                // so the grid below ends up cleared.
                                dictColumns = UniversalImportDoc.GetXLSColumns(pathXLSXFile, Path.GetExtension(pathXLSXFile).ToUpper() == ".XLSX");
                            }
                            catch (NPOI.HSSF.OldExcelFormatException) { } // GetXLSColumns has already told the user
                            
                            // Delete(false) removes each grid row without a confirmation prompt;
                            // Rows.Clear then empties the bound table so no mapping from an
                            // earlier file survives.
                            while (uGrid.Rows.Count != 0)
                                uGrid.Rows[0].Delete(false);

                            var dt = dsTmpl.Tables["BIND"];
                            dt.Rows.Clear();

                            foreach (KeyValuePair<string, string> item in dictColumns)
                            {
                                // Each pair becomes FLDIMP = key and FLDIMPTP = value, e.g.
                                // {"Code": "String"} gives a row with "Code", "String" and three
                                // DBNull mapping cells.
                                dt.Rows.Add(item.Key, item.Value);
                            }
                            uGrid.Update();
                        }
                    }
                }
                catch (IOException)
                {
                    MsgBox.Show("Файл заблоковано іншим процесом", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// An empty path only shows an error and the dialog stays open; DialogResult is set only
        /// after the checks pass.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(uteFilePath.Text))
            {
                if (!File.Exists(uteFilePath.Text))
                {
                    uteFilePath.Focus();
                    MsgBox.Show(UniImp.NoFileExists, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                DataTable dtbind = dsTmpl.Tables["BIND"];
                // Walks backwards because removing a row shifts later indices. With three rows
                // where rows 0 and 1 are unmapped, i = 2 is kept, then i = 1 and i = 0 are
                // removed; a forward loop would skip one.
                for (int i = dtbind.Rows.Count -1 ; i >= 0; i--)
                {
                    DataRow dr = dtbind.Rows[i];

                    if (dr["FLDDOC"] == DBNull.Value)
                    {
                        dtbind.Rows.Remove(dr);
                    }
                }
                // Commits the added BIND rows, so the caller sees them as Unchanged rather than
                // Added.
                dsTmpl.AcceptChanges();

                this.DialogResult = DialogResult.OK;
            }
            else
                MsgBox.Show("Не вибрано шлях до файлу", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Handles DoubleClickCell; the overload below handles ClickCellButton on the FLDDOC edit
        /// button, and both open the same popup.
        /// </summary>
        private void uGrid_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            lastRow = e.Cell.Row;
            upccCellClick.Show();
        }

        private void uGridSelect_ClickCell(object sender, ClickCellEventArgs e)
        {

            // Any row whose FLDDOC compares equal with == to the picked NAME has its three mapping
            // cells reset to DBNull before the active row takes the new values.
            foreach (var row in uGrid.Rows)
            {
                if (row.Cells["FLDDOC"].Value == e.Cell.Row.GetCellValue("NAME"))
                {
                    row.Cells["FLDDOC"].Value = DBNull.Value;
                    row.Cells["FLDDOCTP"].Value = DBNull.Value;
                    row.Cells["FLDDOCCAP"].Value = DBNull.Value;
                }
            }

            uGrid.ActiveRow.Cells["FLDDOC"].Value = e.Cell.Row.GetCellValue("NAME");
            uGrid.ActiveRow.Cells["FLDDOCTP"].Value = e.Cell.Row.GetCellValue("TYPE");
            uGrid.ActiveRow.Cells["FLDDOCCAP"].Value = e.Cell.Row.GetCellValue("CAPTION");

            // Closing the popup returns focus to uGrid with the active row now mapped.
            upccCellClick.Close();
        }

        private void uGrid_DoubleClickCell(object sender, CellEventArgs e)
        {
            lastRow = e.Cell.Row;
            upccCellClick.Show();
        }

        /// <summary>
        /// Rereads the columns of the path typed in the box, following the same steps as the browse
        /// button but without a file dialog.
        /// </summary>
        private void ubGetFile_Click(object sender, EventArgs e)
        {
            if (uteFilePath != null)
            {
                if (String.IsNullOrEmpty(uteFilePath.Text))
                {
                    uteFilePath.Focus();
                    MsgBox.Show(UniImp.EnterFileName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (!File.Exists(uteFilePath.Text))
                {
                    uteFilePath.Focus();
                    MsgBox.Show(UniImp.NoFileExists, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string pathXLSXFile = uteFilePath.Text;
                Dictionary<string, string> dictColumns = new Dictionary<string, string>();
                try
                {
                    dictColumns = UniversalImportDoc.GetXLSColumns(pathXLSXFile, Path.GetExtension(pathXLSXFile).ToUpper() == ".XLSX");
                }
                catch (NPOI.HSSF.OldExcelFormatException) { } // GetXLSColumns has already told the user

                while (uGrid.Rows.Count != 0)
                    uGrid.Rows[0].Delete(false);

                var dt = dsTmpl.Tables["BIND"];
                dt.Rows.Clear();

                foreach (KeyValuePair<string, string> item in dictColumns)
                {
                    dt.Rows.Add(item.Key, item.Value);
                }
                uGrid.Update();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: uGrid's designed band lists only four columns, and FLDIMP comes from
        /// the bound BIND table. upccCellClick shows uGridSelect as its popup, btnOK is the form's
        /// AcceptButton, and btnCancel closes the dialog through its Cancel result.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            EditorButton editorButton1 = new EditorButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand1 = new UltraGridBand("BindingList`1", -1);
            UltraGridColumn ultraGridColumn1 = new UltraGridColumn("FLDIMPTP", 0, null, 0, SortIndicator.Ascending, false);
            UltraGridColumn ultraGridColumn2 = new UltraGridColumn("FLDDOC", 1);
            UltraGridColumn ultraGridColumn3 = new UltraGridColumn("FLDDOCTP", 2);
            UltraGridColumn ultraGridColumn4 = new UltraGridColumn("FLDDOCCAP", 3);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            this.bSource = new BindingSource(this.components);
            this.panel3 = new Panel();
            this.uteFilePath = new UltraTextEditor();
            this.ultraLabel1 = new UltraLabel();
            this.panel2 = new Panel();
            this.panelPopup = new Panel();
            this.uGridSelect = new UltraGrid();
            this.bSourceSelect = new BindingSource(this.components);
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new Panel();
            this.uGrid = new UltraGrid();
            this.upccCellClick = new UltraPopupControlContainer(this.components);
            this.ubGetFile = new DevExpress.XtraEditors.SimpleButton();
            ((ISupportInitialize)(this.bSource)).BeginInit();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.uteFilePath)).BeginInit();
            this.panel2.SuspendLayout();
            this.panelPopup.SuspendLayout();
            ((ISupportInitialize)(this.uGridSelect)).BeginInit();
            ((ISupportInitialize)(this.bSourceSelect)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.uGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ubGetFile);
            this.panel3.Controls.Add(this.uteFilePath);
            this.panel3.Controls.Add(this.ultraLabel1);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Margin = new Padding(2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1115, 46);
            this.panel3.TabIndex = 1;
            // 
            // uteFilePath
            // 
            editorButton1.Text = "...";
            this.uteFilePath.ButtonsRight.Add(editorButton1);
            this.uteFilePath.Dock = DockStyle.Left;
            this.uteFilePath.Location = new Point(0, 23);
            this.uteFilePath.Name = "uteFilePath";
            this.uteFilePath.Size = new Size(1022, 21);
            this.uteFilePath.TabIndex = 2;
            this.uteFilePath.EditorButtonClick += new EditorButtonEventHandler(this.uteFilePath_EditorButtonClick);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Dock = DockStyle.Top;
            this.ultraLabel1.Location = new Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(1115, 23);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Вкажіть файл для імпорту";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panelPopup);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 579);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1115, 50);
            this.panel2.TabIndex = 7;
            // 
            // panelPopup
            // 
            this.panelPopup.Controls.Add(this.uGridSelect);
            this.panelPopup.Location = new Point(610, 29);
            this.panelPopup.Margin = new Padding(2);
            this.panelPopup.Name = "panelPopup";
            this.panelPopup.Size = new Size(600, 244);
            this.panelPopup.TabIndex = 9;
            this.panelPopup.Visible = false;
            // 
            // uGridSelect
            // 
            this.uGridSelect.DataSource = this.bSourceSelect;
            appearance1.BackColor = SystemColors.Window;
            appearance1.BorderColor = SystemColors.InactiveCaption;
            this.uGridSelect.DisplayLayout.Appearance = appearance1;
            this.uGridSelect.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.uGridSelect.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance2.BackColor = SystemColors.ActiveBorder;
            appearance2.BackColor2 = SystemColors.ControlDark;
            appearance2.BackGradientStyle = GradientStyle.Vertical;
            appearance2.BorderColor = SystemColors.Window;
            this.uGridSelect.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = SystemColors.GrayText;
            this.uGridSelect.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.uGridSelect.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.uGridSelect.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = SystemColors.ControlLightLight;
            appearance4.BackColor2 = SystemColors.Control;
            appearance4.BackGradientStyle = GradientStyle.Horizontal;
            appearance4.ForeColor = SystemColors.GrayText;
            this.uGridSelect.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.uGridSelect.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridSelect.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = SystemColors.Window;
            appearance5.ForeColor = SystemColors.ControlText;
            this.uGridSelect.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = SystemColors.Highlight;
            appearance6.ForeColor = SystemColors.HighlightText;
            this.uGridSelect.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.uGridSelect.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.uGridSelect.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance7.BackColor = SystemColors.Window;
            this.uGridSelect.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = Color.Silver;
            appearance8.TextTrimming = TextTrimming.EllipsisCharacter;
            this.uGridSelect.DisplayLayout.Override.CellAppearance = appearance8;
            this.uGridSelect.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.uGridSelect.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = SystemColors.Control;
            appearance9.BackColor2 = SystemColors.ControlDark;
            appearance9.BackGradientAlignment = GradientAlignment.Element;
            appearance9.BackGradientStyle = GradientStyle.Horizontal;
            appearance9.BorderColor = SystemColors.Window;
            this.uGridSelect.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.uGridSelect.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.uGridSelect.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.uGridSelect.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = SystemColors.Window;
            appearance11.BorderColor = Color.Silver;
            this.uGridSelect.DisplayLayout.Override.RowAppearance = appearance11;
            this.uGridSelect.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance12.BackColor = SystemColors.ControlLight;
            this.uGridSelect.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.uGridSelect.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.uGridSelect.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.uGridSelect.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.uGridSelect.Dock = DockStyle.Fill;
            this.uGridSelect.Location = new Point(0, 0);
            this.uGridSelect.Margin = new Padding(2);
            this.uGridSelect.Name = "uGridSelect";
            this.uGridSelect.Size = new Size(600, 244);
            this.uGridSelect.TabIndex = 7;
            this.uGridSelect.Text = "ultraGrid1";
            this.uGridSelect.Visible = false;
            this.uGridSelect.ClickCell += new ClickCellEventHandler(this.uGridSelect_ClickCell);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Appearance.Font = new Font("Segoe UI", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(1028, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Скасувати";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Appearance.Font = new Font("Segoe UI", 9F);
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.AutoWidthInLayoutControl = true;
            this.btnOK.Location = new Point(947, 15);
            this.btnOK.Name = "btnOK";
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uGrid);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1115, 533);
            this.panel1.TabIndex = 8;
            // 
            // uGrid
            // 
            this.uGrid.DataSource = this.bSource;
            appearance13.BackColor = SystemColors.Window;
            appearance13.BorderColor = SystemColors.InactiveCaption;
            this.uGrid.DisplayLayout.Appearance = appearance13;
            this.uGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.Caption = "Тип поля файлу";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 233;
            ultraGridColumn2.Header.Caption = "Поле документу";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn2.Width = 224;
            ultraGridColumn3.Header.Caption = "Тип поля документу";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 266;
            ultraGridColumn4.Header.Caption = "Найменування поля документу";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 390;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            ultraGridBand1.GroupHeadersVisible = false;
            this.uGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.uGrid.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.uGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance14.BackColor = SystemColors.ActiveBorder;
            appearance14.BackColor2 = SystemColors.ControlDark;
            appearance14.BackGradientStyle = GradientStyle.Vertical;
            appearance14.BorderColor = SystemColors.Window;
            this.uGrid.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = SystemColors.GrayText;
            this.uGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.uGrid.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            this.uGrid.DisplayLayout.GroupByBox.Hidden = true;
            appearance16.BackColor = SystemColors.ControlLightLight;
            appearance16.BackColor2 = SystemColors.Control;
            appearance16.BackGradientStyle = GradientStyle.Horizontal;
            appearance16.ForeColor = SystemColors.GrayText;
            this.uGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.uGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.uGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = SystemColors.Window;
            appearance17.ForeColor = SystemColors.ControlText;
            this.uGrid.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = SystemColors.Highlight;
            appearance18.ForeColor = SystemColors.HighlightText;
            this.uGrid.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.uGrid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.uGrid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance19.BackColor = SystemColors.Window;
            this.uGrid.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = Color.Silver;
            appearance20.TextTrimming = TextTrimming.EllipsisCharacter;
            this.uGrid.DisplayLayout.Override.CellAppearance = appearance20;
            this.uGrid.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.uGrid.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = SystemColors.Control;
            appearance21.BackColor2 = SystemColors.ControlDark;
            appearance21.BackGradientAlignment = GradientAlignment.Element;
            appearance21.BackGradientStyle = GradientStyle.Horizontal;
            appearance21.BorderColor = SystemColors.Window;
            this.uGrid.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.uGrid.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.uGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.uGrid.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = SystemColors.Window;
            appearance23.BorderColor = Color.Silver;
            this.uGrid.DisplayLayout.Override.RowAppearance = appearance23;
            this.uGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance24.BackColor = SystemColors.ControlLight;
            this.uGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.uGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.uGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.uGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.uGrid.Dock = DockStyle.Fill;
            this.uGrid.Location = new Point(0, 0);
            this.uGrid.Name = "uGrid";
            this.uGrid.Size = new Size(1115, 533);
            this.uGrid.TabIndex = 8;
            this.uGrid.Text = "ultraGrid1";
            this.uGrid.ClickCellButton += new CellEventHandler(this.uGrid_DoubleClickCell);
            this.uGrid.DoubleClickCell += new DoubleClickCellEventHandler(this.uGrid_DoubleClickCell);
            // 
            // upccCellClick
            // 
            this.upccCellClick.PopupControl = this.uGridSelect;
            this.upccCellClick.PreferredDropDownSize = new Size(800, 300);
            // 
            // ubGetFile
            // 
            this.ubGetFile.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ubGetFile.Appearance.Options.UseFont = true;
            this.ubGetFile.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubGetFile.Location = new Point(1028, 23);
            this.ubGetFile.Name = "ubGetFile";
            this.ubGetFile.Size = new Size(84, 20);
            this.ubGetFile.TabIndex = 3;
            this.ubGetFile.Text = "Оновити";
            this.ubGetFile.Click += new EventHandler(this.ubGetFile_Click);
            // 
            // FormExcelImport
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1115, 629);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Name = "FormExcelImport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Імпорт з Excel";
            this.Load += new EventHandler(this.FormExcelImport_Load);
            ((ISupportInitialize)(this.bSource)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize)(this.uteFilePath)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panelPopup.ResumeLayout(false);
            ((ISupportInitialize)(this.uGridSelect)).EndInit();
            ((ISupportInitialize)(this.bSourceSelect)).EndInit();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.uGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
