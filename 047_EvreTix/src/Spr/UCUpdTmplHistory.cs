/*
 * Shows a tab with the history of form-template updates. On the left is a grid bound through
 * bsUpdHistory to history rows loaded without their large RELEASEFORM column. On the right is a
 * read-only rich text box that shows the selected row's RELEASEFORM bytes. A header line shows the
 * update status read from GetFormver. Run reuses an open instance or creates and links a new one,
 * Init fills the grid and header, and refresh_Execute reruns Init. Selecting a row fetches its
 * RELEASEFORM on demand and stores it in the row, and the save, print and find tools all work on
 * the text box content.
 */
#region Using directives

using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;

#endregion Using directives

namespace EvreTix.Spr
{
    /// <summary>
    /// Implements both tab interfaces so the main window can host this control as a tab, read its
    /// fixed caption and ask before closing it.
    /// </summary>
    public class UCUpdTmplHistory : UserControl, ITabUserControl, ITabUserControl2
    {
        #region Данные

        /// <summary>
        /// True only while uGridUpdHist_AfterRowActivate runs; CloseQuery reads it to refuse
        /// closing during a fetch.
        /// </summary>
        private bool isRowActivate;
        /// <summary>
        /// Window passed to the constructor; only UpdateMenu uses it, while the other code goes
        /// through Globals.MainWindow.
        /// </summary>
        private ZvitClientInterface.IMainWindow _MainWindow;

        private System.ComponentModel.IContainer components;

        private Infragistics.Win.UltraWinGrid.UltraGrid uGridUpdHist;
        private BindingSource bsUpdHistory;
        /// <summary>
        /// Designer-time data source; Init replaces bsUpdHistory.DataSource with the table from the
        /// server.
        /// </summary>
        private ZvitData.UpdTmplHistoryDS updHistoryDS1;
        private Panel FormSelectSpr_Fill_Panel;
        private Panel panel1;
        private Panel panel4;
        private RichTextBox uteCOMMENT;
        /// <summary>
        /// Left panel that holds the grid; the constructor sizes it to the main window's left part.
        /// </summary>
        private ZvitClientInterface.ZvitColorPanel panel3;
        private FlowLayoutPanel headerPanel;
        private ZvitClientInterface.ZvitColorLabel ultraLabel1;
        private ZvitClientInterface.ZvitColorLabel ultraLabel2;
        private ZvitClientInterface.ZvitColorLabel ultraLabel3;

        #endregion Данные

        #region Виджет

        public UCUpdTmplHistory(ZvitClientInterface.IMainWindow w)
        {
            _MainWindow = w;

            // Must run before the lines below, which touch panel3 and the labels that it creates.
            InitializeComponent();

            panel3.Width = Globals.MainWindow.GetLeftPartWidth();
            // One subsystem colour is applied to the left panel, the header panel and all three
            // header labels, so they read as a single strip.
            Color cBackground = Globals.MainWindow.GetSubSysColor(SubSystems.KLSPR);
            panel3.BackColor = cBackground;
            headerPanel.BackColor = cBackground;
            ultraLabel1.Appearance.BackColor = cBackground;
            ultraLabel2.Appearance.BackColor = cBackground;
            ultraLabel3.Appearance.BackColor = cBackground;

            Init();
        }

        /// <summary>
        /// Функция формирования и показа вкладки "Журнал оновлення бланків із API"
        /// </summary>
        public static void Run(ZvitClientInterface.IMainWindow w)
        {
            // ищем в колекции уже созданные и открытые вкладки
            // чтобы не создавать новую панель если такая уже открыта
            UserControl _ucpanel = null;
            // Matches by type, so at most one history tab is opened and the first match found is
            // reused.
            foreach (UserControl panel in w.TabUserControls)
            {
                if (panel is UCUpdTmplHistory)
                {
                    _ucpanel = panel;
                    break;
                }
            }

            // панель еще не создана, создаем
            if (_ucpanel == null)
            {
                _ucpanel = new UCUpdTmplHistory(w);
                // Only a newly created control is linked to the window; a reused one is already in
                // TabUserControls.
                w.LinkControl(_ucpanel);
            }

            // активизируем панель
            w.ActivateControl(_ucpanel);
            w.ApplySubSysSubColor(ZvitInterface.SubSystems.KLSPR, _ucpanel);
        }

        #endregion Виджет

        #region Реализация

        /// <summary>
        /// Loads the history list, then sets the status header from the first row of GetFormver:
        /// column 0 is an on/off flag and column 1 is the time of the last update.
        /// </summary>
        private void Init()
        {
            IManageUsersData repMan = ObjHelper.GetManageUsersData;
            bsUpdHistory.DataSource = repMan.GetUpdTmplHistoryWithoutBlob();

            // If this table is empty, the header labels keep their previous text, which is empty
            // on first load.
            System.Data.DataTable flag = repMan.GetFormver();
            int getupdFlag = 0;
            DateTime getupdDateTime = DateTime.MinValue;
            if (flag.Rows.Count > 0)
            {
                // A NULL flag stays 0, so it is shown as switched off.
                if (flag.Rows[0].ItemArray[0] != DBNull.Value)
                {
                    getupdFlag = Convert.ToInt32(flag.Rows[0].ItemArray[0]);
                }
                if (flag.Rows[0].ItemArray[1] != DBNull.Value)
                {
                    getupdDateTime = Convert.ToDateTime(flag.Rows[0].ItemArray[1]);
                }
                // Three outcomes: flag 0 gives a red dot and "switched off"; a nonzero flag with a
                // date gives a green dot and the date in dd.MM.yyyy HH:mm; a nonzero flag with a
                // NULL date gives a green dot and "not updated yet".
                if (getupdFlag == 0)
                {
                    ultraLabel2.Text = "⬤";
                    ultraLabel2.Appearance.ForeColor = Color.Red;

                    ultraLabel3.Text = "Функціонал вимкнено";
                }
                else
                {
                    if (getupdDateTime != DateTime.MinValue)
                    {
                        ultraLabel2.Text = "⬤";
                        ultraLabel2.Appearance.ForeColor = Color.Green;

                        ultraLabel3.Text = "Бланки оновлено станом на: " + getupdDateTime.ToString("dd.MM.yyyy HH:mm");
                    }
                    else
                    {
                        ultraLabel2.Text = "⬤";
                        ultraLabel2.Appearance.ForeColor = Color.Green;

                        ultraLabel3.Text = "Функціонал активний. Оновлення бланків ще не виконувалось";
                    }
                }
            }
        }

        private void uGridUpdHist_AfterRowActivate(object sender,EventArgs e)
        {
            isRowActivate = true;
            object wait = Globals.MainWindow.ShowWait("Зачекайте будь ласка...");
            try
            {
                // Assumes the binding source's current item is a DataRowView from the loaded
                // table.
                System.Data.DataRow dr = ((System.Data.DataRowView)(bsUpdHistory.Current)).Row;
                //Зачитать дополнительные поля, если требуется
                if (dr["RELEASEFORM"] == DBNull.Value || dr["RELEASEFORM"] == null)
                {
                    // CODE is the key used to fetch this row's RELEASEFORM from the server.
                    Int64 Code = Convert.ToInt64(dr["CODE"]);
                    IManageUsersData repMan = ObjHelper.GetManageUsersData;

                    // The fetched bytes are written into the bound row, so later activations of
                    // the same row skip the server call as long as the result was not NULL.
                    dr.BeginEdit();
                    dr["RELEASEFORM"] = repMan.GetUpdTmplHistoryBlob(Code);
                    dr.EndEdit();
                }

                uteCOMMENT.Clear();

                if (dr["RELEASEFORM"] != DBNull.Value && null != dr["RELEASEFORM"])
                {
                    byte[] binValue = dr["RELEASEFORM"] as byte[];
                    // The bytes are decoded as Windows code page 1251 and assigned as plain text.
                    uteCOMMENT.Text = Encoding.GetEncoding(1251).GetString(binValue);
                    // Moves the caret to the start so a new selection is shown from its top, not
                    // scrolled to where the previous one was.
                    uteCOMMENT.SelectionStart = 0;
                    uteCOMMENT.ScrollToCaret();

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }
            }
            finally
            {
                // Runs even if the fetch or decode throws, so the wait indicator is hidden and
                // CloseQuery allows closing again.
                Globals.MainWindow.HideWait(wait);
                isRowActivate = false;
            }
        }

        #region Save

        public void save_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // With an empty list there is no current row, so there is no VER value to name the
            // file after.
            if (bsUpdHistory.Count == 0)
            {
                return;
            }
            string currentFileName = (bsUpdHistory.Current as System.Data.DataRowView).Row["VER"].ToString();
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = @"Документ Word (*.rtf)|*.rtf";
            saveDialog.FileName = currentFileName;
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                // Writes the box as RTF; the plain text set from RELEASEFORM is wrapped in RTF by
                // the control.
                uteCOMMENT.SaveFile(saveDialog.FileName, RichTextBoxStreamType.RichText);
            }
        }

        #endregion Save

        #region print

        public void print_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            using (DogPrint printer = new DogPrint(uteCOMMENT))
            {
                printer.Print();
            }
        }

        #endregion

        #region find

        public void find_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            using (FormRichTextBoxSearch seacher = new FormRichTextBoxSearch())
            {
                if (seacher.ShowDialog() == DialogResult.OK)
                {
                    Find(seacher.SearchText, uteCOMMENT);
                }
            }
        }

        /// <summary>
        /// Finds every occurrence of the word with a case-sensitive search and moves past each one.
        /// The last match is left selected: for "ab" in "ab xab" the matches are at 0 and 4, and
        /// the loop ends with positions 4 to 6 selected. A blank or whitespace word changes
        /// nothing.
        /// </summary>
        public static void Find(string word, RichTextBox richTextBox)
        {
            if (string.IsNullOrWhiteSpace(word))
            {
                return;
            }

            int found_at;
            int startPos = 0;

            while ((found_at = richTextBox.Text.IndexOf(word, startPos)) != -1)
            {
                richTextBox.SelectionColor = Color.Black;
                startPos = found_at + word.Length;
                richTextBox.Select(found_at, word.Length);
            }
        }
        #endregion

        #region ITabUserControl Members

        public void RefreshView()
        {
        }

        /// <summary>
        /// The setter ignores its value, so the tab title always stays the same.
        /// </summary>
        public string Caption
        {
            get
            {
                return "Журнал оновлення бланків із API";
            }
            set
            {
            }
        }

        #endregion ITabUserControl Members

        #region ITabUserControl2 Members

        /// <summary>
        /// Очень рекомендуется реализовывать этот метод в любом случае
        /// </summary>
        /// <returns></returns>
        public bool CloseQuery()
        {
            // Returns false while a row's content is being fetched, which keeps the tab open until
            // the load has finished.
            return !isRowActivate;
        }

        #endregion ITabUserControl2 Members

        private void uteCOMMENT_MouseEnter(object sender,EventArgs e)
        {
            // Focus follows the pointer, so keyboard and wheel input go to whichever of the grid
            // or text box is under the mouse.
            if (!uteCOMMENT.Focused)
            {
                uteCOMMENT.Focus();
            }
        }

        private void uGridUpdHist_MouseEnter(object sender,EventArgs e)
        {
            if (!uGridUpdHist.Focused)
            {
                uGridUpdHist.Focus();
            }
        }

        /// <summary>
        /// Обновление меню
        /// </summary>
        public void UpdateMenu()
        {
            // The "save" tool is enabled only when the list has rows; if the window has no tool by
            // that name, nothing happens.
            if (bsUpdHistory.Count == 0)
            {
                var bt = _MainWindow.GetButtonToolByName("save");
                if (bt != null)
                {
                    bt.SharedProps.Enabled = false;
                }
            }
            else
            {
                var bt = _MainWindow.GetButtonToolByName("save");
                if (bt != null)
                {
                    bt.SharedProps.Enabled = true;
                }
            }
        }
        public void refresh_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // Reloads the list without RELEASEFORM, so content cached in the old rows is dropped
            // and fetched again on the next activation.
            Init();
        }

        /// <summary>
        /// Очистить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the grid and other child controls are
            // disposed by the base class.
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
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FORMRELEASE", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UPDDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RELEASEFORM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VER");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            this.uGridUpdHist = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsUpdHistory = new System.Windows.Forms.BindingSource(this.components);
            this.updHistoryDS1 = new ZvitData.UpdTmplHistoryDS();
            this.FormSelectSpr_Fill_Panel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.headerPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ultraLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.ultraLabel2 = new ZvitClientInterface.ZvitColorLabel();
            this.ultraLabel3 = new ZvitClientInterface.ZvitColorLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.uteCOMMENT = new System.Windows.Forms.RichTextBox();
            this.panel3 = new ZvitClientInterface.ZvitColorPanel();
            ((System.ComponentModel.ISupportInitialize)(this.uGridUpdHist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUpdHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updHistoryDS1)).BeginInit();
            this.FormSelectSpr_Fill_Panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // uGridUpdHist
            // 
            this.uGridUpdHist.DataSource = this.bsUpdHistory;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGridUpdHist.DisplayLayout.Appearance = appearance4;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Дата оновлення";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            ultraGridColumn2.Width = 165;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 48;
            ultraGridColumn4.Header.Caption = "Версія бланків";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 100;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.uGridUpdHist.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.uGridUpdHist.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridUpdHist.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridUpdHist.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridUpdHist.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.uGridUpdHist.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGridUpdHist.DisplayLayout.GroupByBox.Hidden = true;
            this.uGridUpdHist.DisplayLayout.GroupByBox.Prompt = " ";
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGridUpdHist.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.uGridUpdHist.DisplayLayout.MaxColScrollRegions = 1;
            this.uGridUpdHist.DisplayLayout.MaxRowScrollRegions = 1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGridUpdHist.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Highlight;
            appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGridUpdHist.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            this.uGridUpdHist.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGridUpdHist.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.uGridUpdHist.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGridUpdHist.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.uGridUpdHist.DisplayLayout.Override.CardAreaAppearance = appearance22;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGridUpdHist.DisplayLayout.Override.CellAppearance = appearance20;
            this.uGridUpdHist.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.uGridUpdHist.DisplayLayout.Override.CellPadding = 0;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.uGridUpdHist.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance15.TextHAlignAsString = "Left";
            this.uGridUpdHist.DisplayLayout.Override.HeaderAppearance = appearance15;
            this.uGridUpdHist.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGridUpdHist.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            this.uGridUpdHist.DisplayLayout.Override.RowAppearance = appearance17;
            this.uGridUpdHist.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGridUpdHist.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.uGridUpdHist.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGridUpdHist.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGridUpdHist.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.uGridUpdHist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGridUpdHist.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uGridUpdHist.Location = new System.Drawing.Point(6, 6);
            this.uGridUpdHist.Name = "uGridUpdHist";
            this.uGridUpdHist.Size = new System.Drawing.Size(288, 481);
            this.uGridUpdHist.TabIndex = 19;
            this.uGridUpdHist.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
            this.uGridUpdHist.AfterRowActivate += new System.EventHandler(this.uGridUpdHist_AfterRowActivate);
            this.uGridUpdHist.MouseEnter += new System.EventHandler(this.uGridUpdHist_MouseEnter);
            // 
            // bsUpdHistory
            // 
            this.bsUpdHistory.DataSource = this.updHistoryDS1;
            this.bsUpdHistory.Position = 0;
            // 
            // updHistoryDS1
            // 
            this.updHistoryDS1.DataSetName = "UpdTmplHistoryDS";
            this.updHistoryDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FormSelectSpr_Fill_Panel
            // 
            this.FormSelectSpr_Fill_Panel.Controls.Add(this.panel1);
            this.FormSelectSpr_Fill_Panel.Controls.Add(this.panel3);
            this.FormSelectSpr_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormSelectSpr_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormSelectSpr_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.FormSelectSpr_Fill_Panel.Name = "FormSelectSpr_Fill_Panel";
            this.FormSelectSpr_Fill_Panel.Size = new System.Drawing.Size(662, 493);
            this.FormSelectSpr_Fill_Panel.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.headerPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(300, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(362, 493);
            this.panel1.TabIndex = 10;
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.headerPanel.Controls.Add(this.ultraLabel1);
            this.headerPanel.Controls.Add(this.ultraLabel2);
            this.headerPanel.Controls.Add(this.ultraLabel3);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.headerPanel.Location = new System.Drawing.Point(6, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Padding = new System.Windows.Forms.Padding(0);
            this.headerPanel.Size = new System.Drawing.Size(356, 23);
            this.headerPanel.TabIndex = 12;
            this.headerPanel.WrapContents = false;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AllowDrop = true;
            appearance8.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance8.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance8.FontData.SizeInPoints = 10F;
            appearance8.TextHAlignAsString = "Left";
            appearance8.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance8;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(156, 23);
            this.ultraLabel1.TabIndex = 10;
            this.ultraLabel1.Text = "Бланки, що були оновлені з API  |";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AllowDrop = true;
            appearance13.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance13.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance13.FontData.SizeInPoints = 10F;
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextVAlignAsString = "Middle";
            appearance13.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ultraLabel2.Appearance = appearance13;
            this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(164, 0);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(60, 23);
            this.ultraLabel2.TabIndex = 13;
            this.ultraLabel2.Text = "";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AllowDrop = true;
            appearance25.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance25.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance25.FontData.SizeInPoints = 10F;
            appearance25.TextHAlignAsString = "Left";
            appearance25.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance25;
            this.ultraLabel3.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel3.Location = new System.Drawing.Point(232, 0);
            this.ultraLabel3.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(60, 23);
            this.ultraLabel3.TabIndex = 14;
            this.ultraLabel3.Text = "";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.uteCOMMENT);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(6, 23);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(356, 470);
            this.panel4.TabIndex = 11;
            // 
            // uteCOMMENT
            // 
            this.uteCOMMENT.BackColor = System.Drawing.SystemColors.Window;
            this.uteCOMMENT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uteCOMMENT.Location = new System.Drawing.Point(0, 0);
            this.uteCOMMENT.Name = "uteCOMMENT";
            this.uteCOMMENT.ReadOnly = true;
            this.uteCOMMENT.Size = new System.Drawing.Size(356, 470);
            this.uteCOMMENT.TabIndex = 11;
            this.uteCOMMENT.Text = "";
            this.uteCOMMENT.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uteCOMMENT.MouseEnter += new System.EventHandler(this.uteCOMMENT_MouseEnter);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uGridUpdHist);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(6);
            this.panel3.Size = new System.Drawing.Size(300, 493);
            this.panel3.TabIndex = 9;
            // 
            // UCUpdHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FormSelectSpr_Fill_Panel);
            this.Name = "UCUpdHistory";
            this.Size = new System.Drawing.Size(662, 493);
            ((System.ComponentModel.ISupportInitialize)(this.uGridUpdHist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUpdHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updHistoryDS1)).EndInit();
            this.FormSelectSpr_Fill_Panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Код, автоматически созданный конструктором компонентов

        #endregion Реализация
    }
}
