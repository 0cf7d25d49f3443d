/*
 * A modal dialog collects a code page, an import folder and up to six DBF table files, then
 * returns their paths to the caller. CallFormImportMonthPers shows the form and, only after OK,
 * turns each table field into a path through GetPath, which joins bare names to the folder field.
 * Browsing for a folder clears the table fields and fills in each one whose standard file name
 * exists in the folder held by teldanexPath. Each table button opens a file dialog that starts in
 * that folder. The OK handler keeps the form open until at least one field is filled and every
 * filled field names an existing file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Properties;
using ZvitInterface;

namespace EvreTix.TELDANEX.MothlyPersonification.Import
{
    public class FormImportMonthPers : FormZBase
    {
        private IContainer components;

        private UltraButton ubtnOk;

        private UltraButton ubtnCancel;

        private UltraGroupBox ultraGroupBox2;

        private UltraTextEditor utxtTbl8;

        private UltraLabel ultraLabel4;

        private UltraTextEditor utxtTbl7;

        private UltraLabel ultraLabel3;

        private UltraTextEditor utxtTbl6;

        private UltraLabel ultraLabel2;

        private UltraTextEditor utxtTbl5;

        private UltraLabel ultraLabel1;

        private UltraGroupBox ultraGroupBox1;

        private UltraTextEditor utxtImportDir;

        private UltraTextEditor utxtTbl10;

        private UltraLabel ultraLabel6;

        private UltraTextEditor utxtTbl9;

        private UltraLabel ultraLabel5;

        /// <summary>
        /// Last folder chosen through the folder browser; it is the start location for the folder
        /// dialog and the initial directory of every table file dialog.
        /// </summary>
        private string teldanexPath = string.Empty;
        /// <summary>
        /// Tbl5Path to Tbl10Path each hold the full path last picked through that table's file
        /// dialog and preselect it next time; typing into a field does not change them.
        /// </summary>
        private string Tbl5Path = string.Empty;
        private string Tbl6Path = string.Empty;
        private string Tbl7Path = string.Empty;
        private string Tbl8Path = string.Empty;
        private string Tbl9Path = string.Empty;
        private string Tbl10Path = string.Empty;

        private UltraGroupBox ultraGroupBox3;
        private UltraComboEditor uceCodePage;
        private UltraLabel ultraLabel7;

        public FormImportMonthPers()
        {
            InitializeComponent();
            // Selecting index 0 (the WIN 1251 item) gives codePage a defined value even if the
            // user never opens the combo.
            uceCodePage.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns true only when the dialog closed with OK; dbfPath then holds six entries in
        /// fixed order, tables 5 to 10, with an empty string for each empty field.
        /// </summary>
        public static bool CallFormImportMonthPers(out string[] dbfPath, out CodePage codePage)
        {
            dbfPath = new string[6];
            using (FormImportMonthPers import = new FormImportMonthPers())
            {
                if (import.ShowDialog() == DialogResult.OK)
                {
                    dbfPath[0] = import.GetPath(import.utxtTbl5.Text, import.utxtImportDir.Text);
                    dbfPath[1] = import.GetPath(import.utxtTbl6.Text, import.utxtImportDir.Text);
                    dbfPath[2] = import.GetPath(import.utxtTbl7.Text, import.utxtImportDir.Text);
                    dbfPath[3] = import.GetPath(import.utxtTbl8.Text, import.utxtImportDir.Text);
                    dbfPath[4] = import.GetPath(import.utxtTbl9.Text, import.utxtImportDir.Text);
                    dbfPath[5] = import.GetPath(import.utxtTbl10.Text, import.utxtImportDir.Text);
                    // The combo's selected index is cast straight to CodePage, so the item order
                    // in InitializeComponent must match the enum's numeric values.
                    codePage = (CodePage)import.uceCodePage.SelectedIndex;
                    return true;
                }
                else
                {
                    // Out parameters must be assigned on every path, so codePage is set on cancel
                    // too; dbfPath then stays six null entries.
                    codePage = (CodePage)import.uceCodePage.SelectedIndex;
                    return false;
                }
            }
        }

        /// <summary>
        /// A path with no backslash is treated as a bare name inside importDir, and any other path
        /// is returned as typed. For example, "P04T05B.DBF" with "C:\Data" gives
        /// "C:\Data\P04T05B.DBF", "C:\x\a.dbf" comes back unchanged, and an empty field gives an
        /// empty string.
        /// </summary>
        private string GetPath(string path, string importDir)
        {
            int F = path.IndexOf("\\");
            string Location = string.Empty;
            if (!string.IsNullOrEmpty(path))
            {
                if (F == -1)
                {
                    Location = Path.Combine(importDir, path);
                }
                else
                {
                    Location = path;
                }
            }
            return Location;
        }

        /// <summary>
        /// The OK button carries no DialogResult, so the form stays open until this handler sets
        /// one after both checks pass.
        /// </summary>
        private void ubtnOk_Click(object sender, EventArgs e)
        {
            // All six table fields empty means there is nothing to import, so the dialog stays
            // open with a message.
            if (string.IsNullOrEmpty(this.utxtTbl5.Text) && string.IsNullOrEmpty(this.utxtTbl6.Text) && string.IsNullOrEmpty(this.utxtTbl7.Text) && string.IsNullOrEmpty(this.utxtTbl8.Text) && string.IsNullOrEmpty(this.utxtTbl9.Text) && string.IsNullOrEmpty(this.utxtTbl10.Text))
            {
                MsgBox.Show(MonthPers.NoFilesForImport, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Only the UltraTextEditor children of this group box are checked, which are the six
            // table fields, and the labels are skipped. They were added starting with table 10, so
            // the first failing field found is the highest-numbered one.
            foreach (Control control in this.ultraGroupBox2.Controls)
            {
                if (control is UltraTextEditor)
                {
                    UltraTextEditor editor = control as UltraTextEditor;
                    // A field passes if its text exists under the chosen folder or as typed, which
                    // are the same two forms GetPath resolves.
                    if (!string.IsNullOrEmpty(editor.Text) && !File.Exists(Path.Combine(this.utxtImportDir.Text, editor.Text)) && !File.Exists(editor.Text))
                    {
                        MsgBox.Show(MonthPers.FileNotFind, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        editor.Focus();
                        return;
                    }
                }
            }
            // Setting DialogResult on a modal form closes it, and ShowDialog in
            // CallFormImportMonthPers then returns OK.
            this.DialogResult = DialogResult.OK;
        }

        private void utxtImportDir_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // "btnShow" and "btnDel" are the Key values given to the folder field's two buttons in
            // InitializeComponent.
            if (e.Button.Key.Equals("btnShow"))
            {
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                if (!string.IsNullOrEmpty(this.teldanexPath))
                {
                    dlg.SelectedPath = this.teldanexPath;
                }
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Fields are emptied before switching folders so names found in the previous
                    // folder cannot stay behind.
                    this.utxtTbl5.Text = string.Empty;
                    this.utxtTbl6.Text = string.Empty;
                    this.utxtTbl7.Text = string.Empty;
                    this.utxtTbl8.Text = string.Empty;
                    this.utxtTbl9.Text = string.Empty;
                    this.utxtTbl10.Text = string.Empty;
                    // The chained assignment updates the visible folder and the stored
                    // teldanexPath, which the table dialogs use as their start folder.
                    this.utxtImportDir.Text = this.teldanexPath = dlg.SelectedPath;
                }
                // Each standard name that exists in the stored folder goes into its field as a
                // bare name, which GetPath later joins with the folder.
                string[] files = new string[6] { "P04T05B.DBF", "P04T06B.DBF", "P04T07B.DBF", "P04T08B.DBF", "P04T09B.DBF", "P04T10B.DBF" };
                if (File.Exists(this.teldanexPath + "\\" + files[0]))
                {
                    this.utxtTbl5.Text = files[0];
                }
                if (File.Exists(this.teldanexPath + "\\" + files[1]))
                {
                    this.utxtTbl6.Text = files[1];
                }
                if (File.Exists(this.teldanexPath + "\\" + files[2]))
                {
                    this.utxtTbl7.Text = files[2];
                }
                if (File.Exists(this.teldanexPath + "\\" + files[3]))
                {
                    this.utxtTbl8.Text = files[3];
                }
                if (File.Exists(this.teldanexPath + "\\" + files[4]))
                {
                    this.utxtTbl9.Text = files[4];
                }
                if (File.Exists(this.teldanexPath + "\\" + files[5]))
                {
                    this.utxtTbl10.Text = files[5];
                }
                return;
            }
            // The clear button empties the folder and every table field, but teldanexPath and the
            // stored per-table paths remain, so the next browse still starts from the old
            // location.
            if (e.Button.Key.Equals("btnDel"))
            {
                this.utxtImportDir.Text = string.Empty;
                this.utxtTbl5.Text = string.Empty;
                this.utxtTbl6.Text = string.Empty;
                this.utxtTbl7.Text = string.Empty;
                this.utxtTbl8.Text = string.Empty;
                this.utxtTbl9.Text = string.Empty;
                this.utxtTbl10.Text = string.Empty;
            }
        }

        /// <summary>
        /// Lets the user pick the table 5 file by hand, starting in the stored folder and
        /// preselecting the previous pick.
        /// </summary>
        private void utxtTbl5_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = MonthPers.MonthPersDBFImportFiles;
            if (!string.IsNullOrEmpty(this.teldanexPath))
            {
                dlg.InitialDirectory = this.teldanexPath;
            }
            if (!string.IsNullOrEmpty(this.Tbl5Path))
            {
                dlg.FileName = this.Tbl5Path;
            }
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The full path from the dialog contains a backslash, so GetPath returns it
                // unchanged and does not join it with the folder field.
                this.utxtTbl5.Text = this.Tbl5Path = dlg.FileName;
            }
        }

        /// <summary>
        /// Same steps as the table 5 handler, applied to the table 6 field and Tbl6Path.
        /// </summary>
        private void utxtTbl6_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = MonthPers.MonthPersDBFImportFiles;
            if (!string.IsNullOrEmpty(this.teldanexPath))
            {
                dlg.InitialDirectory = this.teldanexPath;
            }
            if (!string.IsNullOrEmpty(this.Tbl6Path))
            {
                dlg.FileName = this.Tbl6Path;
            }
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                this.utxtTbl6.Text = this.Tbl6Path = dlg.FileName;
            }
        }

        /// <summary>
        /// Same steps as the table 5 handler, applied to the table 7 field and Tbl7Path.
        /// </summary>
        private void utxtTbl7_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = MonthPers.MonthPersDBFImportFiles;
            if (!string.IsNullOrEmpty(this.teldanexPath))
            {
                dlg.InitialDirectory = this.teldanexPath;
            }
            if (!string.IsNullOrEmpty(this.Tbl7Path))
            {
                dlg.FileName = this.Tbl7Path;
            }
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                this.utxtTbl7.Text = this.Tbl7Path = dlg.FileName;
            }
        }

        /// <summary>
        /// Same steps as the table 5 handler, applied to the table 8 field and Tbl8Path.
        /// </summary>
        private void utxtTbl8_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = MonthPers.MonthPersDBFImportFiles;
            if (!string.IsNullOrEmpty(this.teldanexPath))
            {
                dlg.InitialDirectory = this.teldanexPath;
            }
            if (!string.IsNullOrEmpty(this.Tbl8Path))
            {
                dlg.FileName = this.Tbl8Path;
            }
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                this.utxtTbl8.Text = this.Tbl8Path = dlg.FileName;
            }
        }

        /// <summary>
        /// Same steps as the table 5 handler, applied to the table 9 field and Tbl9Path.
        /// </summary>
        private void utxtTbl9_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = MonthPers.MonthPersDBFImportFiles;
            if (!string.IsNullOrEmpty(this.teldanexPath))
            {
                dlg.InitialDirectory = this.teldanexPath;
            }
            if (!string.IsNullOrEmpty(this.Tbl9Path))
            {
                dlg.FileName = this.Tbl9Path;
            }
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                this.utxtTbl9.Text = this.Tbl9Path = dlg.FileName;
            }
        }

        /// <summary>
        /// Same steps as the table 5 handler, applied to the table 10 field and Tbl10Path.
        /// </summary>
        private void utxtTbl10_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = MonthPers.MonthPersDBFImportFiles;
            if (!string.IsNullOrEmpty(this.teldanexPath))
            {
                dlg.InitialDirectory = this.teldanexPath;
            }
            if (!string.IsNullOrEmpty(this.Tbl10Path))
            {
                dlg.FileName = this.Tbl10Path;
            }
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                this.utxtTbl10.Text = this.Tbl10Path = dlg.FileName;
            }
        }

        /// <summary>
        /// Disposes the components container only when it exists and disposal is explicit, then
        /// lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every button to its handler. Cancel carries
        /// DialogResult.Cancel and is the form's CancelButton, so Esc or Cancel closes the dialog
        /// without validation. OK is the AcceptButton, so Enter runs the validating click handler.
        /// The import folder field is read-only, so it changes only through its two buttons.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("btnShow");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("btnDel");
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.ubtnOk = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtTbl10 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtTbl9 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtTbl8 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtTbl7 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtTbl6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtTbl5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtImportDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uceCodePage = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImportDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceCodePage)).BeginInit();
            this.SuspendLayout();
            // ubtnOk
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.Location = new System.Drawing.Point(187, 445);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 3;
            this.ubtnOk.Text = "ОК";
            this.ubtnOk.Click += new System.EventHandler(this.ubtnOk_Click);
            // ubtnCancel
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(268, 445);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 4;
            this.ubtnCancel.Text = "Скасувати";
            // ultraGroupBox2
            this.ultraGroupBox2.Controls.Add(this.utxtTbl10);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox2.Controls.Add(this.utxtTbl9);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox2.Controls.Add(this.utxtTbl8);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox2.Controls.Add(this.utxtTbl7);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox2.Controls.Add(this.utxtTbl6);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox2.Controls.Add(this.utxtTbl5);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox2.Location = new System.Drawing.Point(11, 126);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(332, 309);
            this.ultraGroupBox2.TabIndex = 2;
            this.ultraGroupBox2.Text = "Оберіть файли для імпорту";
            // utxtTbl10
            editorButton1.Text = "...";
            this.utxtTbl10.ButtonsRight.Add(editorButton1);
            this.utxtTbl10.Location = new System.Drawing.Point(15, 274);
            this.utxtTbl10.Name = "utxtTbl10";
            this.utxtTbl10.Size = new System.Drawing.Size(309, 21);
            this.utxtTbl10.TabIndex = 5;
            this.utxtTbl10.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTbl10_EditorButtonClick);
            // ultraLabel6
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(7, 254);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(76, 14);
            this.ultraLabel6.TabIndex = 10;
            this.ultraLabel6.Text = "Таблиця №10";
            // utxtTbl9
            editorButton2.Text = "...";
            this.utxtTbl9.ButtonsRight.Add(editorButton2);
            this.utxtTbl9.Location = new System.Drawing.Point(15, 227);
            this.utxtTbl9.Name = "utxtTbl9";
            this.utxtTbl9.Size = new System.Drawing.Size(309, 21);
            this.utxtTbl9.TabIndex = 4;
            this.utxtTbl9.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTbl9_EditorButtonClick);
            // ultraLabel5
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(8, 207);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel5.TabIndex = 8;
            this.ultraLabel5.Text = "Таблиця №9";
            // utxtTbl8
            editorButton3.Text = "...";
            this.utxtTbl8.ButtonsRight.Add(editorButton3);
            this.utxtTbl8.Location = new System.Drawing.Point(15, 180);
            this.utxtTbl8.Name = "utxtTbl8";
            this.utxtTbl8.Size = new System.Drawing.Size(309, 21);
            this.utxtTbl8.TabIndex = 3;
            this.utxtTbl8.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTbl8_EditorButtonClick);
            // ultraLabel4
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(8, 160);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel4.TabIndex = 6;
            this.ultraLabel4.Text = "Таблиця №8";
            // utxtTbl7
            editorButton4.Text = "...";
            this.utxtTbl7.ButtonsRight.Add(editorButton4);
            this.utxtTbl7.Location = new System.Drawing.Point(15, 133);
            this.utxtTbl7.Name = "utxtTbl7";
            this.utxtTbl7.Size = new System.Drawing.Size(309, 21);
            this.utxtTbl7.TabIndex = 2;
            this.utxtTbl7.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTbl7_EditorButtonClick);
            // ultraLabel3
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(8, 113);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Таблиця №7";
            // utxtTbl6
            editorButton5.Text = "...";
            this.utxtTbl6.ButtonsRight.Add(editorButton5);
            this.utxtTbl6.Location = new System.Drawing.Point(15, 86);
            this.utxtTbl6.Name = "utxtTbl6";
            this.utxtTbl6.Size = new System.Drawing.Size(309, 21);
            this.utxtTbl6.TabIndex = 1;
            this.utxtTbl6.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTbl6_EditorButtonClick);
            // ultraLabel2
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(8, 66);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Таблиця №6";
            // utxtTbl5
            editorButton6.Text = "...";
            this.utxtTbl5.ButtonsRight.Add(editorButton6);
            this.utxtTbl5.Location = new System.Drawing.Point(15, 39);
            this.utxtTbl5.Name = "utxtTbl5";
            this.utxtTbl5.Size = new System.Drawing.Size(309, 21);
            this.utxtTbl5.TabIndex = 0;
            this.utxtTbl5.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTbl5_EditorButtonClick);
            // ultraLabel1
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(8, 19);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Taблиця №5";
            // ultraGroupBox1
            this.ultraGroupBox1.Controls.Add(this.utxtImportDir);
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 67);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(331, 53);
            this.ultraGroupBox1.TabIndex = 1;
            this.ultraGroupBox1.Text = "Оберіть каталог для імпорту";
            // utxtImportDir
            editorButton7.Key = "btnShow";
            editorButton7.Text = "...";
            editorButton8.Key = "btnDel";
            editorButton8.Text = " X ";
            this.utxtImportDir.ButtonsRight.Add(editorButton7);
            this.utxtImportDir.ButtonsRight.Add(editorButton8);
            this.utxtImportDir.Location = new System.Drawing.Point(15, 19);
            this.utxtImportDir.Name = "utxtImportDir";
            this.utxtImportDir.ReadOnly = true;
            this.utxtImportDir.Size = new System.Drawing.Size(308, 21);
            this.utxtImportDir.TabIndex = 0;
            this.utxtImportDir.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtImportDir_EditorButtonClick);
            // ultraGroupBox3
            this.ultraGroupBox3.Controls.Add(this.uceCodePage);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox3.Location = new System.Drawing.Point(11, 12);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(332, 49);
            this.ultraGroupBox3.TabIndex = 0;
            this.ultraGroupBox3.Text = "Кодування";
            // uceCodePage
            this.uceCodePage.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = ((object)(0));
            valueListItem1.DisplayText = "WIN 1251";
            valueListItem2.DataValue = ((object)(1));
            valueListItem2.DisplayText = "DOS 866";
            this.uceCodePage.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uceCodePage.Location = new System.Drawing.Point(150, 16);
            this.uceCodePage.Name = "uceCodePage";
            this.uceCodePage.Size = new System.Drawing.Size(174, 21);
            this.uceCodePage.TabIndex = 0;
            // ultraLabel7
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(8, 20);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(110, 14);
            this.ultraLabel7.TabIndex = 0;
            this.ultraLabel7.Text = "Оберіть кодування :";
            // FormImportMonthPers
            this.AcceptButton = this.ubtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(355, 480);
            this.Controls.Add(this.ultraGroupBox3);
            this.Controls.Add(this.ubtnOk);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormImportMonthPers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Імпорт місячної персоніфікації";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImportDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceCodePage)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
