/*
 * Shows a two-level grid of report groups and their reports as a tab, and runs the report the user
 * picks. Run reuses an open instance or sets up the environment and creates one, while RunDoc
 * builds one for a given subsystem without a main window. On Load the grid is bound to ReportEdit
 * data, styled and coloured, and its handlers are attached. Enter, a double-click or the context
 * menu item calls Execute, which resolves the report code, builds data sets for the current
 * _subSystem and passes them to ReportExec. Expanding or collapsing a group writes its state into
 * the group table, and CloseQuery hands that table to RepEdit.SetExpand.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ZvitClientInterface;
using Microsoft.Win32;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using Infragistics.Win;
using System.Data;
using PayGUI.PayEnv;
using ZvitClientInterface.Client;
using PayGUI.PayTools.ReportSet;
using PayPublishedObjects.Envr;
using ZvitInterface;
using Common.UI;

namespace PayGUI.PayReport
{
    /// <summary>
    /// Класс для работы с отчетами
    /// </summary>
    public class PayReports : System.Windows.Forms.UserControl, EvreTix.ITabUserControl2
    {
        #region "Объявление переменных"
        /// <summary>
        /// InitializeComponent creates the group panel, its list view and the splitter as hidden,
        /// so only ultraPanel2 with its label and grid is visible.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel upGroup;
        private System.Windows.Forms.Splitter splitter1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugReports;
        private Infragistics.Win.UltraWinListView.UltraListView ultraListView1;
        private Infragistics.Win.Misc.UltraLabel ulCategory;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        /// <summary>
        /// Null when the control is built by RunDoc, which is why CloseQuery checks it before
        /// calling DeInit.
        /// </summary>
        private IMainWindow _MainWindow;
        /// <summary>
        /// UpdateMenu applies this single flag to the Enabled state of all eight toolbar buttons it
        /// looks up.
        /// </summary>
        private bool isVisibleTool;
        /// <summary>
        /// The keys "0" and "2" are the same keys that InitializeComponent gives to the list view
        /// items.
        /// </summary>
        private Dictionary<String, String> Group;

        /// <summary>
        /// Holds the report data set whose tabGroup and tabZvit tables supply the grid rows and
        /// every column name this class reads.
        /// </summary>
        private ReportEdit RepEdit;
        private BindingSource dtbindRep;
        /// <summary>
        /// Only RunDoc assigns this, so a control created through Run keeps the enum's default
        /// value; Execute branches on it.
        /// </summary>
        private RepSubSystem _subSystem;
        private System.ComponentModel.IContainer components;
        #endregion

        #region "Основная информация*"
        /// <summary>
        /// Конструктор класса - загрузка основных настроек
        /// </summary>
        /// <param name="w"></param>
        public PayReports(IMainWindow w)
        {
            // InitializeComponent takes the back colour from Globals.MainWindow, not from w, so
            // the null that RunDoc passes does not reach it.
            _MainWindow = w;
            InitializeComponent();
            RepEdit = new ReportEdit();
            dtbindRep = new BindingSource();

            Group = new Dictionary<string, string> 
            {
                { "0","Бухгалтерські" },
                { "2","Документи"},
                { "3","Кадрові"}
            };
        }

        /// <summary>
        /// Запуск отчетов
        /// </summary>
        /// <param name="w"></param>
        public static void Run(IMainWindow w)
        {
            // Looks for an existing tab first so that only one reports tab is open per main
            // window.
            System.Windows.Forms.UserControl c = null;
            foreach (System.Windows.Forms.UserControl tc in w.TabUserControls)
            {
                if (tc is PayReports)
                {
                    c = tc;
                    break;
                }
            }

            if (c == null)
            {
                // If environment setup fails, no tab is created and nothing is activated.
                if (!EnvIni.Init(w, true))
                {
                    return;
                }
                c = new PayReports(w);
                w.LinkControl(c);
            }
            // Runs for both a reused tab and a newly linked one.
            w.ActivateControl(c);
        }

        public static UserControl RunDoc(RepSubSystem subsystem)
        {
            // _subSystem is set before the control is shown because the Load handler reads it when
            // binding data; the caller must host the returned control.
            PayReports payreport = new PayReports(null);
            (payreport as PayReports)._subSystem = subsystem;
            return payreport;
        }

        /// <summary>
        /// Закрытие вкладки
        /// </summary>
        /// <returns></returns>
        public bool CloseQuery()
        {
            // The expand state is saved first, and DeInit runs only if a main window exists;
            // returning true means the tab never refuses to close.
            PayReports_CloseQuery();
            if (_MainWindow != null)
            {
                Env.Instance().EnvIni.DeInit(_MainWindow, this);
            }
            return true;
        }

        /// <summary>
        /// Заголовок
        /// </summary>
        public string Caption
        {
            // The caption is fixed, and the setter ignores any value assigned to it.
            get
            {
                return "Звіти";
            }
            set
            {
            }
        }

        /// <summary>
        /// Обновление
        /// </summary>
        public void RefreshView()
        {
        }

        /// <summary>
        /// Обновление основного меню
        /// </summary>
        public void UpdateMenu()
        {
            // Each button is looked up by name, and a missing one is skipped instead of failing.
            Infragistics.Win.UltraWinToolbars.ButtonTool tool = Globals.MainWindow.GetButtonToolByName("add_rec");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleTool;
            }

            tool = Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleTool;
            }

            tool = Globals.MainWindow.GetButtonToolByName("del_rec");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleTool;
            }

            tool = Globals.MainWindow.GetButtonToolByName("copy");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleTool;
            }

            tool = Globals.MainWindow.GetButtonToolByName("save");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleTool;
            }

            tool = Globals.MainWindow.GetButtonToolByName("filter_on");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleTool;
            }

            tool = Globals.MainWindow.GetButtonToolByName("filter_off");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleTool;
            }

            tool = Globals.MainWindow.GetButtonToolByName("find");
            if (tool != null)
            {
                tool.SharedProps.Enabled = isVisibleTool;
            }
        }

        /// <summary>
        /// Перевод
        /// </summary>
        private void Translate()
        {
        }
        #endregion

        #region"События"
        /// <summary>
        /// Обработка события - при запуске окна
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PayReports_Load(object sender, EventArgs e)
        {
            // Band 0 holds the group rows and band 1 the reports under them, and both get their
            // columns from the data set that GetReports returns for _subSystem.
            dtbindRep.DataSource = RepEdit.GetReports(_subSystem, false, false);
            ugReports.DataSource = dtbindRep;
            ugReports.DisplayLayout.Bands[0].ColHeadersVisible = false;
            Env.Instance().EnvView.SetPropGrid(ugReports, true, 0);
            Env.Instance().EnvView.SetViewGrid(ugReports, RepEdit.tabGroup, 0, 1); //Отображение Групп
            Env.Instance().EnvView.SetViewGrid(ugReports, RepEdit.tabZvit, 1, 1); //Отображение Отчетов
            // This must follow the binding and view setup because it walks the bound rows.
            SetGrid();
            // The CHARCODE column is only hidden, so Execute can still read it from the cell.
            ugReports.DisplayLayout.Bands[1].Columns[RepEdit.tabZvit.CHARCODEColumn.ColumnName].Hidden = true; //Скрываем CharCode
            ugReports.DisplayLayout.Bands[1].ColHeadersVisible = false;
            #region "Обработка событий таблицы"
            ugReports.KeyDown += new KeyEventHandler(ugReports_KeyDown);
            ugReports.DoubleClickCell += new DoubleClickCellEventHandler(ugReports_DoubleClickCell);
            ugReports.AfterRowExpanded += new RowEventHandler(ugReports_AfterRowExpanded);
            ugReports.AfterRowCollapsed += new RowEventHandler(ugReports_AfterRowCollapsed);
            #endregion
        }

        /// <summary>
        /// Перемещение ячеек в таблице
        /// </summary>
        private void SetGrid()
        {
            // The casts require EXPANDED to hold a non-null bool and ZRPNOTDELETED a non-null
            // short, or unboxing throws. Example: a group with EXPANDED true and two reports
            // flagged 1 and 0 opens expanded in bold, and only the second report is recoloured.
            bool expanded = false;
            foreach (UltraGridRow row in ugReports.Rows)
            {
                if (row.Band.Index == 0)
                {
                    expanded = (bool)row.Cells[RepEdit.tabGroup.EXPANDEDColumn.ColumnName].Value;
                    row.Expanded = expanded;
                    row.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                    if (row.ChildBands.HasChildRows)
                    {
                        foreach (UltraGridRow child_row in row.ChildBands[0].Rows)
                        {
                            if (((short)child_row.Cells[RepEdit.tabZvit.ZRPNOTDELETEDColumn.ColumnName].Value) == 0)
                            { Env.Instance().Unit.SetColorNotWorkDay(child_row); }
                        }
                    }
                    // A group row is fully handled here, so the band-1 check below is skipped for
                    // it.
                    continue;
                }
                // This covers a report row that appears directly in the top-level Rows collection.
                if ((row.Band.Index == 1) &&
                    ((short)row.Cells[RepEdit.tabZvit.ZRPNOTDELETEDColumn.ColumnName].Value) == 0)
                {
                    Env.Instance().Unit.SetColorNotWorkDay(row);
                }
            }
        }

        /// <summary>
        /// Нажатие кнопки enter - выполняет отчет
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugReports_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key reacts; all other keys reach the grid unchanged.
            if (e.KeyCode == Keys.Return) {
                Execute();
            }
        }

        /// <summary>
        /// Выполнение отчета
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugReports_DoubleClickCell(object sender, EventArgs e)
        {
            // The context menu item also uses this handler, so both paths run Execute on the
            // current active cell.
            Execute();
        }

        /// <summary>
        /// Обработка события - выполнение отчета
        /// </summary>
        private void Execute()
        {
            // Execute does nothing when there is no active cell or when the cell is on a group
            // row.
            if (ugReports.ActiveCell == null)
            {
                return;
            }
            if (ugReports.ActiveCell.Band.Index != 1) { return; }
            int c = (int)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.CODEColumn.ColumnName].Value;
            string n = ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NAMEColumn.ColumnName].Value.ToString();
            List<DataSet> NewDataSource = null;
            // When the flag is 1, CODE is replaced by the id that GetRepCD looks up from the
            // hidden CHARCODE; when it is 0, the row's CODE is used as it is. Example: CODE 15
            // with flag 0 sends 15.
            if ((short)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.ZRPNOTDELETEDColumn.ColumnName].Value == 1)
            {
                string s = ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.CHARCODEColumn.ColumnName].Value.ToString();
                c = (int)RepEdit.GetRepCD(-1, s);
            }
            NewDataSource = null;
            // The Checks counter and the current firm's TabDeps are cleared before each run.
            Env.Instance().Checks = 0;
            EnvrManager.Instance().GetEnvr(Globals.CurrentFirm)._Units.TabDeps.Clear();

            // Data sets per subsystem: ZKU gives one set built from GetListUsersFR(0), and LIC
            // gives one from GetListUsersFR(2). DOC gives four sets: the list from
            // GetListUsersFR(1), then the payment, document and bank sets. ALL gives five sets,
            // the ZKU set followed by the four DOC sets. Any other value leaves the list null.
            if (_subSystem == RepSubSystem.ALL || _subSystem == RepSubSystem.ZKU)
            {
                DataSet tp = new DataSet();
                tp.Tables.Add(Env.Instance().Unit.GetListUsersFR(0));
                NewDataSource = new List<DataSet>() { tp };
            }
            if (_subSystem == RepSubSystem.LIC)
            {
                DataSet lp = new DataSet();
                lp.Tables.Add(Env.Instance().Unit.GetListUsersFR(2));
                NewDataSource = new List<DataSet>() { lp };
            }
            if (_subSystem == RepSubSystem.DOC || _subSystem == RepSubSystem.ALL)
            {
                DataSet lp = new DataSet();
                lp.Tables.Add(Env.Instance().Unit.GetListUsersFR(1));
                DataSet cp = new DataSet();
                cp.Tables.Add(Env.Instance().Unit.GetDocPayFR());
                DataSet fr = new DataSet();
                fr.Tables.Add(Env.Instance().Unit.GetDocFR());
                DataSet br = new DataSet();
                br.Tables.Add(Env.Instance().Unit.GetDocBankFR());
                // With ALL, the ZKU list already exists, so the DOC sets are appended to it rather
                // than replacing it.
                if (NewDataSource == null) { NewDataSource = new List<DataSet>(); }
                NewDataSource.Add(lp);
                NewDataSource.Add(cp);
                NewDataSource.Add(fr);
                NewDataSource.Add(br);
            }
            // The int code is widened to long for the template lookup, and the report opens in
            // SHOW mode.
            ReportExec.ExecTmplFromDB(REPEXEC.SHOW, n, (long)c, NewDataSource);
        }

        /// <summary>
        /// Обработка событий - при закрытии окна
        /// </summary>
        private void PayReports_CloseQuery()
        {
            RepEdit.SetExpand();
        }

        /// <summary>
        /// Обработка событий - разворот строк 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugReports_AfterRowExpanded(object sender, RowEventArgs e)
        {
            // e.Row.Expanded already holds the new state here, so the cell receives true; ISCHANGE
            // is set to 2 to mark the group row as changed. The tabGroup column names assume the
            // row is a group row.
            e.Row.Cells[RepEdit.tabGroup.EXPANDEDColumn.ColumnName].Value = e.Row.Expanded;
            e.Row.Cells[RepEdit.tabGroup.ISCHANGEColumn.ColumnName].Value = (short)2;
        }

        /// <summary>
        /// Обработка событий - сворачивание строк 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugReports_AfterRowCollapsed(object sender, RowEventArgs e)
        {
            // This mirrors the expand handler, so the cell receives false.
            e.Row.Cells[RepEdit.tabGroup.EXPANDEDColumn.ColumnName].Value = e.Row.Expanded;
            e.Row.Cells[RepEdit.tabGroup.ISCHANGEColumn.ColumnName].Value = (short)2;
        }

        /// <summary>
        /// Контекстное меню таблицы отчетов
        /// </summary>
        /// <returns></returns>
        private ContextMenuStrip GetContextMenu()
        {
            // Only one item, "Виконати", is added to the standard menu items, and it runs the same
            // handler as a double-click.
            ContextMenuStrip contextMenu = Env.Instance().EnvView.CreateContextMenu(); // Стандартные объекты контекстного меню
            contextMenu.Items.AddRange(new ToolStripItem[] { 
                Env.Instance().EnvView.InitContextMenuItem("Виконати", ImageHelper.GetBitmapFromSvg("ToolBar", "zrp_payexec", 36), ugReports_DoubleClickCell)
            });

            return contextMenu;
        }

        /// <summary>
        /// Обработка событий - выравнивание размеров по клиентской части окна
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PayReports_ClientSizeChanged(object sender, EventArgs e)
        {
            // The height is reduced by 5 pixels to match the panel's designer offset of 5 pixels
            // from the top, which keeps its bottom edge inside the control.
            ultraPanel2.Width = this.ClientSize.Width;
            ultraPanel2.Height = this.ClientSize.Height - 5;
        }
        #endregion

        #region"Дизайн"
        /// <summary>
        /// Клиентские действия при закрытии окна
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, and the base class then releases
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// стандартные действия по инициации компонентов формы
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Бухгалтерські", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Документи", null, null);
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
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            upGroup = new Infragistics.Win.Misc.UltraPanel();
            ultraListView1 = new Infragistics.Win.UltraWinListView.UltraListView();
            ulCategory = new Infragistics.Win.Misc.UltraLabel();
            splitter1 = new System.Windows.Forms.Splitter();
            ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            ugReports = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.upGroup.ClientArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.BackColor = Globals.MainWindow.GetSubSysColor(ZvitInterface.SubSystems.ToolZakrpl);
            ((System.ComponentModel.ISupportInitialize)(this.ugReports)).BeginInit();
            this.SuspendLayout();
            // 
            // upGroup
            // 
            // 
            // upGroup.ClientArea
            // 
            this.upGroup.ClientArea.Controls.Add(this.ultraListView1);
            this.upGroup.ClientArea.Controls.Add(this.ulCategory);
            this.upGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.upGroup.Location = new System.Drawing.Point(0, 0);
            this.upGroup.Name = "upGroup";
            this.upGroup.Size = new System.Drawing.Size(200, 200);
            this.upGroup.TabIndex = 0;
            this.upGroup.Visible = false;
            // 
            // ultraListView1
            // 
            this.ultraListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraListViewItem1.Key = "0";
            ultraListViewItem2.Key = "2";
            this.ultraListView1.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem1,
            ultraListViewItem2});
            this.ultraListView1.Location = new System.Drawing.Point(0, 22);
            this.ultraListView1.Name = "ultraListView1";
            this.ultraListView1.Size = new System.Drawing.Size(200, 178);
            this.ultraListView1.TabIndex = 4;
            this.ultraListView1.Text = "ultraListView1";
            this.ultraListView1.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            // 
            // ulCategory
            // 
            appearance1.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance1.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance1.FontData.SizeInPoints = 10F;
            this.ulCategory.Appearance = appearance1;
            this.ulCategory.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ulCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulCategory.Location = new System.Drawing.Point(0, 0);
            this.ulCategory.Name = "ulCategory";
            this.ulCategory.Size = new System.Drawing.Size(200, 22);
            this.ulCategory.TabIndex = 3;
            this.ulCategory.Text = "Групи";
            this.ulCategory.UseAppStyling = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 372);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            this.splitter1.Visible = false;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ugReports);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 5);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(800, 300);
            this.ultraPanel2.TabIndex = 2;
            // 
            // ugReports
            // 
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugReports.DisplayLayout.Appearance = appearance2;
            this.ugReports.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugReports.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.ugReports.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugReports.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.ugReports.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugReports.DisplayLayout.GroupByBox.Hidden = true;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugReports.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.ugReports.DisplayLayout.MaxColScrollRegions = 1;
            this.ugReports.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugReports.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugReports.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.ugReports.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugReports.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.ugReports.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugReports.DisplayLayout.Override.CellAppearance = appearance9;
            this.ugReports.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            this.ugReports.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.ugReports.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.ugReports.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.ugReports.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugReports.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ugReports.DisplayLayout.Override.MaxSelectedCells = 0;
            this.ugReports.DisplayLayout.Override.MaxSelectedRows = 1;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.ugReports.DisplayLayout.Override.RowAppearance = appearance12;
            this.ugReports.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugReports.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugReports.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugReports.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.ugReports.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugReports.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugReports.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugReports.Location = new System.Drawing.Point(0, 22);
            this.ugReports.Name = "ugReports";
            this.ugReports.Size = new System.Drawing.Size(800, 278);
            this.ugReports.TabIndex = 9;
            this.ugReports.Text = "ultraGrid1";
            // 
            // ultraLabel1
            // 
            appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            appearance14.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance14.FontData.SizeInPoints = 10F;
            appearance14.ForeColor = System.Drawing.Color.Black;
            this.ultraLabel1.Appearance = appearance14;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(800, 22);
            this.ultraLabel1.TabIndex = 4;
            this.ultraLabel1.Text = "Звіти";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // PayReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.upGroup);
            this.Name = "PayReports";
            this.Size = new System.Drawing.Size(850, 372);
            this.Load += new System.EventHandler(this.PayReports_Load);
            this.ClientSizeChanged += new System.EventHandler(this.PayReports_ClientSizeChanged);
            this.upGroup.ClientArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugReports)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion        
    }
}
