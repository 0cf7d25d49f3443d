/*
 * Shows a tab with a read-only grid of posting records for the current firm and the year chosen in
 * cbPerYear, loaded from the IGovPosting service into bsPosting. Run reuses a tab already hosting
 * this control, or creates and links a new one, and then activates it. Double-clicking a cell or
 * running the show tool opens the current row. A row with PART 0 is imported as a temporary
 * document, shown read-only and then deleted, while any other row opens in FormShowPost. The del
 * tool checks Posting access, deletes the posting through the service and then removes the bound
 * row, and the menu buttons follow both the current row and that access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using MELVILIA.Config;
using MELVILIA.Common;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared;
using ZvitData;
using EvreTix.Doc;


namespace EvreTix.Posting
{
    public class UCGovPosting : UserControl, ITabUserControl2, ITabUserControl
    {
        #region --------------Private members-------------
        private GridController  _GridCtrl;
        private IMainWindow     _MainWindow;
        private bool            _LockPerChanged;
        #endregion
        #region Public members
        #endregion

        #region --------------Конструкторы----------------
        /// <summary>
        /// The parameterless form leaves _MainWindow null, and UpdateAccessButtonTool returns early
        /// in that case.
        /// </summary>
        public UCGovPosting() : this(null) {}
        public UCGovPosting(IMainWindow w)
        {
            // The lock stops cbPerYear_TextChanged from calling RefreshView while the year combo
            // is being filled, which happens before _GridCtrl exists.
            _LockPerChanged = true;
            _MainWindow = w;

            InitializeComponent();
            PerCombo.FillYearCombo(DateTime.Now, cbPerYear);
            _LockPerChanged = false;

            // LoadView here and SaveView in CloseQuery are paired calls on the same controller for
            // ugPost.
            _GridCtrl = new GridController(ugPost);
            _GridCtrl.LoadView();
        }
        #endregion

        #region ITabUserControl
        public void UpdateMenu()
        {
            ButtonTool btn;
            btn = _MainWindow.GetButtonToolByName("show");
            if (btn != null)
            {
                // The show and del buttons are enabled only while bsPosting has a current row.
                btn.SharedProps.Enabled = bsPosting.Current != null;
            }
            btn = _MainWindow.GetButtonToolByName("del");
            if (btn != null)
            {
                btn.SharedProps.Enabled = bsPosting.Current != null;
            }

            // Runs after enabling, because UpdateAccessButtonTool acts only on a del button that
            // is already enabled and may then disable and hide it.
            this.UpdateAccessButtonTool();
        }
        public bool CloseQuery()
        {
            // Closing is never vetoed; the only side effect is saving the grid view.
            _GridCtrl.SaveView();
            return true;
        }
        public string Caption
        {
            get
            {
                return ZvitShared.Resource.Posting.UCTitle;
            }
            // The setter ignores assigned values, so the caption always comes from the resource.
            set { ; }

        }

        public void RefreshView()
        {
            IGovPosting ip = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IGovPosting)) as IGovPosting;
            // The combo text is parsed as the year, so text that is not numeric makes
            // Convert.ToInt32 throw.
            bsPosting.DataSource = ip.GetPostingRst(Convert.ToInt32(cbPerYear.Text), Globals.CurrentFirm);

            UpdateMenu();
            RefreshLblPeriod();
        }
        #endregion

        public static void Run(IMainWindow w)
        {
            UCGovPosting cntrl = null;
            // For each tab control, the loop walks up the parent chain from that control, so a
            // UCGovPosting that is the control itself or any of its ancestors is found, and the
            // first match ends both loops.
            foreach (UserControl uc in w.TabUserControls)
            {
                Control ctrl = uc;
                do
                {
                    if (ctrl is UCGovPosting)
                    {
                        cntrl = ctrl as UCGovPosting;
                        break;
                    }
                    ctrl = ctrl.Parent;
                }
                while (ctrl != null);
                if (cntrl != null) break;
            }
            if (cntrl == null)
            {
                cntrl = new UCGovPosting(w);
                w.LinkControl(cntrl);
            }
            w.ActivateControl(cntrl);
        }

        private string GetCurrentFileName()
        {
            if (bsPosting.Current == null) return null;
            // A DBNull in FILENAME turns into an empty string through ToString, and callers treat
            // that the same as having no selection.
            return (bsPosting.Current as DataRowView).Row["FILENAME"].ToString();
        }

        private int GetCurrentPart()
        {
            if (bsPosting.Current == null) return -1;
            // Returns -1 when no row is current, and Convert throws on a DBNull value, which
            // ShowCurrent catches.
            return Convert.ToInt32((bsPosting.Current as DataRowView).Row["PART"]);
        }

        private void ShowCurrent()
        {
            string fileName = GetCurrentFileName();
            if (String.IsNullOrEmpty(fileName)) return;
            int part;
            try
            {
                part = GetCurrentPart();
            }
            catch
            {
                part = -1;
            }
            // Only PART 0 goes through the import path; for example, -1 (no row or an unreadable
            // value) or 2 both open FormShowPost.
            if (part == 0)
            {
                ShowGnauPost(fileName);
            }
            else
            {
                using (FormShowPost f = new FormShowPost(fileName))
                    f.ShowDialog();
            }
        }

        private void ShowGnauPost(string fileName)
        {
            IReps r = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
            // The file's raw bytes are fetched from the service, and null sends the user to the
            // plain FormShowPost viewer instead.
            byte[] nNakedData = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IGovPosting)) as IGovPosting).GetNakedData(fileName);
            if (nNakedData == null)
            {
                FormShowPost f1 = new FormShowPost(fileName);
                f1.ShowDialog();
                return;
            }

            // Imports the bytes as a document for the current firm and user, with every remaining
            // argument given as a fixed flag, a zero or an empty option.
            ZvitInterface.ZDocImpItem result = r.ImportXMLDoc(fileName, nNakedData, Globals.CurrentFirm, false, true, (ZvitInterface.ZDocNaklImpInfo)null, Globals.UserID, default(ZvitInterface.DocMoveType), false, false, 0L, false, true, false, (string)null, default(ZvitInterface.NaklCheckDuplicateOptions), true, new ZvitInterface.EPeriodType?(), false, (ZvitInterface.NaklPacketData)null, false);
            // A null result or a card code of 0 means no document was created, so the plain viewer
            // is shown instead.
            if (result == null || result.pImpFilesCardCode == 0)
            {
                FormShowPost f2 = new FormShowPost(fileName);
                f2.ShowDialog();
                return;
            }
            // The opened document is marked read-only before the dialog, and the using block
            // disposes it before the delete below runs.
            using (ZvitInterface.ZDocumentImplData data = r.OpenDocument(result.pImpFilesCardCode, true))
            {
                data.ReadOnly = true;
                FormShowGovQry f3 = new FormShowGovQry(data, ZvitShared.Resource.Posting.FormTitle);
                f3.ShowDialog();
            }
            // The imported document is removed once the dialog closes, so it exists only while it
            // is being viewed.
            r.DeleteDocument(result.pImpFilesCardCode);
        }

        private void DeleteCurrent()
        {
            string fileName = GetCurrentFileName();
            // An empty file name returns early; otherwise the service delete runs before the bound
            // row is removed.
            if (String.IsNullOrEmpty(fileName)) return;
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IGovPosting)) as IGovPosting).DeletePosting(fileName);
            (bsPosting.Current as DataRowView).Delete();
        }
        #region Автоматически генерируемый код

        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GPRST", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("POSTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FILENAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PART");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cbPerYear = new System.Windows.Forms.ToolStripComboBox();
            this.ugPost = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsPosting = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPosting)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.cbPerYear});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(673, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(44, 22);
            this.toolStripLabel1.Text = "Період ";
            // 
            // cbPerYear
            // 
            this.cbPerYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPerYear.Name = "cbPerYear";
            this.cbPerYear.Size = new System.Drawing.Size(121, 25);
            this.cbPerYear.TextChanged += new System.EventHandler(this.cbPerYear_TextChanged);
            // 
            // ugPost
            // 
            this.ugPost.DataSource = this.bsPosting;
            this.ugPost.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Width = 65;
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 90;
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Width = 250;
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Width = 266;
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 44;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridBand1.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridBand1.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.ugPost.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugPost.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this.ugPost.DisplayLayout.Override.RowAppearance = appearance1;
            this.ugPost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugPost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugPost.Location = new System.Drawing.Point(0, 25);
            this.ugPost.Name = "ugPost";
            this.ugPost.Size = new System.Drawing.Size(673, 464);
            this.ugPost.TabIndex = 1;
            this.ugPost.Text = "ultraGrid1";
            this.ugPost.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugPost_DoubleClickCell);
            // 
            // bsPosting
            // 
            this.bsPosting.AllowNew = false;
            this.bsPosting.DataMember = "GPRST";
            this.bsPosting.DataSource = typeof(ZvitData.GovPostingDS);
            // 
            // ultraLabel2
            // 
            appearance2.FontData.SizeInPoints = 13F;
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(673, 25);
            this.ultraLabel2.TabIndex = 32;
            this.ultraLabel2.Visible = false;
            // 
            // UCGovPosting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugPost);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.toolStrip1);
            this.Name = "UCGovPosting";
            this.Size = new System.Drawing.Size(673, 489);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPosting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        private ToolStrip toolStrip1;
        private ToolStripComboBox cbPerYear;
        private UltraGrid ugPost;
        private BindingSource bsPosting;
        private ToolStripLabel toolStripLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        #region ОБРАБОТЧИКИ КОНТРОЛОВ


        /// <summary>
        /// Outside construction, every change of the year reloads the grid, the menu and the period
        /// label.
        /// </summary>
        private void cbPerYear_TextChanged(object sender, EventArgs e)
        {
            if (_LockPerChanged)
                return;
            RefreshView();
        }
        #endregion

        private void ugPost_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            ShowCurrent();
        }

        private void show_Execute(ToolBase tool)
        {
            //Посмотреть то, что есть
            ShowCurrent();
        }

        private void del_Execute(ToolBase tool)
        {
            // Returns without deleting when IsAccess denies Posting access for CatReporting.
            if (!SubSystemAccess.IsAccess(SubSystems.CatReporting, SettingsType.Posting, true))
                return;
            DeleteCurrent();
        }

        private void RefreshLblPeriod()
        {
            // When the year text is empty the label keeps its earlier text; otherwise it becomes a
            // leading space, the year and the word рік.
            if (cbPerYear.Text != null && !String.IsNullOrEmpty(cbPerYear.Text))
                this.ultraLabel2.Text = " " + cbPerYear.Text + " рік";
        }

        private void UpdateAccessButtonTool()
        {
            // Если метод вызван из конструктора, то строка ниже ОБЯЗАТЕЛЬНО, иначе крах при создании и нет функционала для доступа у кнопками
            if (this._MainWindow == null)
                return;

            ButtonTool btn = null;

            btn = this._MainWindow.GetButtonToolByName("del");
            // A del button already disabled by UpdateMenu for lack of a row is left alone, keeping
            // its current visibility.
            if (btn != null && btn.SharedProps.Enabled)
            {
                // The chained assignment gives Visible and Enabled the same access result, so
                // without access the button is both hidden and disabled.
                btn.SharedProps.Enabled = btn.SharedProps.Visible = SubSystemAccess.IsAccess(SubSystems.CatReporting, SettingsType.Posting, false);
            }
        }
    }
}
