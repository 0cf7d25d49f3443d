/*
 * Shows and edits the current firm's payroll funds as a tab in the main window. The constructor
 * loads the fund table through IPayEnvr.GetFunds into a FundEdit. Funds_Load binds that table to
 * the left grid and hides rows whose ISCHANGE is 3 or more. Moving to a row calls SetDetail, which
 * fills the detail editors and reloads that fund's postings grid. MethodValidating writes edits
 * back into the row when the detail panel loses focus. Add, copy and delete change rows only in
 * memory. SaveFunds sends the whole table, and the fund-posting links if they changed, to SetFunds
 * and binds the table it returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix;
using MELVILIA.Config;
using PayData;
using PayGUI.Properties;
using System.Data;

using PayGUI.PayTools.HandBook;
using PayGUI.PayTools.Params;
using MELVILIA.Document;
using PayInterface;
using static PayData.Posting;
using static PayData.Funds;

namespace PayGUI.PayTools.Funds
{
    /// <summary>
    /// Tab control for the fund list. ISCHANGE tracks each row's edit state: rows built by AddFund
    /// or CopyFund carry 1, an edited row with 0 moves to 2, and a deleted row that was not new is
    /// marked 3 so the grid filter hides it until save.
    /// </summary>
    public class Funds : UserControl, ITabUserControl2
    {
        /// <summary>
        /// Tells the host whether this tab has unsaved edits. It is the same flag that enables the
        /// "save" button in UpdateMenu.
        /// </summary>
        public bool IsChange
        {
            get { return isChange; }
            set { isChange = value; }
        }

        /// <summary>
        /// Bound to fund_edit.ZrpFunds with the filter "ISCHANGE &lt; 3". Its Current row is the
        /// fund that every detail, posting and delete action works on.
        /// </summary>
        private BindingSource dtbindingSource; // Связанный источник данных для Grid Фондов
        /// <summary>
        /// Holds the POSTINGNAMEDataTable for the current fund. SetDetail replaces it each time the
        /// fund position changes.
        /// </summary>
        private BindingSource dtbindingSourcePost; // Связанный источник данных для Grid Проводок

        private GridController _GridCtrl; // Компоновщик для Grid Фондов
        private GridController _GridCtrlPost; // Компоновщик для Grid Проводок.

        /// <summary>
        /// Enables the "add_rec" and "copy" main-window buttons in UpdateMenu.
        /// </summary>
        private bool isVisibleTool = true; // Признак доступности кнопок для создания объекта с нуля
        /// <summary>
        /// Set by SetDetail to CM_SYS != 0, so "del_rec" is disabled for funds whose CM_SYS is 0.
        /// </summary>
        private bool isVisibleToolDel = false; // Признак доступности кнопок дял удаления объекта
        /// <summary>
        /// Enables "edit_rec", "filter_on", "filter_off" and "find" in UpdateMenu.
        /// </summary>
        private bool isVisibleOther = false; // Признак доступности остальных кнопок
        private bool isChangeGrid; // Признак измененяемой в Grid'e записи.

        /// <summary>
        /// Holds the fund table (ZrpFunds) and builds new codes, char codes and names for added or
        /// copied funds.
        /// </summary>
        private FundEdit fund_edit; // класс обработки фондов

        /// <summary>
        /// Source of the method combo items and of each method's explanation text.
        /// </summary>
        PayInterface.Envr.MethodList method; // методы расчетов
        /// <summary>
        /// Holds the fund-to-posting link table (TabFundPostings) and the IsChangeFundPosting flag
        /// that SaveFunds reads.
        /// </summary>
        PayInterface.Envr.PostingList posting; // проводки

        private bool isChange; // изменялась ли инфомация в модуле

        /// <summary>
        /// Конструктор.
        /// </summary>
        public Funds(PayInterface.Envr.PostingList posting_lst, PayInterface.Envr.MethodList method_lst)
        {
            // The environment service is looked up the same way in SaveFunds. The fund table
            // loaded here belongs to Globals.CurrentFirm at construction time.
            IPayEnvr iPayEnvr = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;

            // The lists must be assigned before FillMethodCombo below, which reads
            // method.ZrpMethods.
            method = method_lst;
            posting = posting_lst;

            // Created before InitializeComponent, so fund_edit.ZrpFunds already exists when the
            // Load event binds it.
            fund_edit = new FundEdit(iPayEnvr.GetFunds(Globals.CurrentFirm));

            InitializeComponent();

            tsbAddPosting.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "add", 22);
            tsbDelPosting.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 22);

            dtbindingSource = new BindingSource();
            // Every change of current fund runs SetDetail through this handler. That keeps the
            // detail editors and the postings grid in step with the selected row.
            dtbindingSource.PositionChanged += new EventHandler(dtbindingSource_PositionChanged);
            _GridCtrl = new GridController(ugFund);

            dtbindingSourcePost = new BindingSource();
            _GridCtrlPost = new GridController(ugPosting);
            // The postings grid gets an empty context menu of its own.
            ugPosting.ContextMenuStrip = new ContextMenuStrip();

            FillMethodCombo();

            ultraPanel1.Width = 400;

            // Caps the description group box at 145 pixels. For example, with the designer height
            // of 167 for utpcDetail, the box becomes 145; a page 120 high gives 120.
            ugbDetail.Height = utpcDetail.Height < 145 ? utpcDetail.Height : 145;

            // The payroll subsystem colour is applied to the active and selected rows on both the
            // layout-wide override and band 0. Both levels are set so the colour wins whichever
            // level the grid resolves.
            Color color = Globals.MainWindow.GetSubSysSubColor(ZvitInterface.SubSystems.Payroll);

            ugFund.DisplayLayout.Override.ActiveRowAppearance.BackColor = color;
            ugFund.DisplayLayout.Override.SelectedRowAppearance.BackColor = color;
            ugFund.DisplayLayout.Bands[0].Override.ActiveRowAppearance.BackColor = color;
            ugFund.DisplayLayout.Bands[0].Override.SelectedRowAppearance.BackColor = color;
            ugFund.DrawFilter = new ZvitColorSelection(ugFund);

            ugPosting.DisplayLayout.Override.ActiveRowAppearance.BackColor = color;
            ugPosting.DisplayLayout.Override.SelectedRowAppearance.BackColor = color;
            ugPosting.DisplayLayout.Bands[0].Override.ActiveRowAppearance.BackColor = color;
            ugPosting.DisplayLayout.Bands[0].Override.SelectedRowAppearance.BackColor = color;
            ugPosting.DrawFilter = new ZvitColorSelection(ugPosting);
        }

        /// <summary>
        /// Always allows closing. Unsaved changes are not checked here.
        /// </summary>
        public bool CloseQuery()
        {
            return true;
        }

        /// <summary>
        /// The setter ignores the value, so the caption is always "Фонди".
        /// </summary>
        public string Caption { get { return "Фонди"; } set { } }

        /// <summary>
        /// Only re-syncs the fund grid's filter state. The data is not reloaded.
        /// </summary>
        public void RefreshView()
        {
            _GridCtrl.ActualizeFilterState();
        }

        /// <summary>
        /// Main-window toolbar buttons are looked up by name, and any that is missing is skipped.
        /// Call this after any change to the visibility flags or to isChange so the shared toolbar
        /// matches this tab.
        /// </summary>
        public void UpdateMenu()
        {
            ButtonTool tool = Globals.MainWindow.GetButtonToolByName("add_rec");
            if (tool != null) tool.SharedProps.Enabled = isVisibleTool;
            tool = Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (tool != null) tool.SharedProps.Enabled = isVisibleOther;
            tool = Globals.MainWindow.GetButtonToolByName("del_rec");
            if (tool != null) tool.SharedProps.Enabled = isVisibleToolDel;
            tool = Globals.MainWindow.GetButtonToolByName("copy");
            if (tool != null) tool.SharedProps.Enabled = isVisibleTool;
            tool = Globals.MainWindow.GetButtonToolByName("save");
            if (tool != null) tool.SharedProps.Enabled = isChange;
            tool = Globals.MainWindow.GetButtonToolByName("filter_on");
            if (tool != null) tool.SharedProps.Enabled = isVisibleOther;
            tool = Globals.MainWindow.GetButtonToolByName("filter_off");
            if (tool != null) tool.SharedProps.Enabled = isVisibleOther;
            tool = Globals.MainWindow.GetButtonToolByName("find");
            if (tool != null) tool.SharedProps.Enabled = isVisibleOther;
        }

        /// <summary>
        /// Sets the interface texts in code. The Load handler runs this before binding.
        /// </summary>
        private void Translate()
        {
            ulFunds.Text = "Фонди";
            ulView.Text = "Реквізити";
            ulCharCode.Text = "Символьний код :";
            ulName.Text = "Найменування :";
            ulPeriod.Text = "Термін дії :";
            utcParams.Tabs[0].Text = "Проведення";
            utcParams.Tabs[1].Text = "Опис";
            cbNotUsed.Text = "Не використовується";
            ulMethodPost.Text = "Задання проведень :";
            utscPosting.Tabs[0].Text = "Таблично";
            utscPosting.Tabs[1].Text = "Програмно";

            rbPostTab.Text = "Таблично";
            rbPostPrg.Text = "Програмно";
            cbClass8.Text = "Використовувати рахунки 8-го класу";
            ulMethod.Text = "Метод розрахунку :";

            tsbAddPosting.ToolTipText = ("Додати проведення"); 
            tsbDelPosting.ToolTipText = ("Видалити проведення");
        }

        /// <summary>
        /// Runs once when the control loads. The order is: texts, profile-based visibility, data
        /// binding, column setup, then row colouring. Colouring works on ugFund.Rows, so it needs
        /// the binding to exist first.
        /// </summary>
        private void Funds_Load(object sender, EventArgs e)
        {
            Translate();

            SetProfil();

            // формируем отфильтрованный источник данных для грида
            dtbindingSource.DataSource = this.fund_edit.ZrpFunds;
            // Rows marked ISCHANGE 3 by DeleteFund drop out of view here but stay in the table, so
            // SaveFunds still sends them.
            dtbindingSource.Filter = "ISCHANGE < 3";
            _GridCtrl.FilterOff();
            // Необходимо работать с ds.Grded
            ugFund.DataSource = null;
            ugFund.DataSource = dtbindingSource;

            // The "invisible" and "readonly" extended properties mark columns. The loop below
            // turns the marks into hidden or no-edit grid columns. CHARCODE and NAME stay visible
            // but can only be edited in the detail panel.
            fund_edit.ZrpFunds.CODEColumn.ExtendedProperties.Add("invisible", 1);
            fund_edit.ZrpFunds.NUMColumn.ExtendedProperties.Add("invisible", 1);
            fund_edit.ZrpFunds.CM_SYSColumn.ExtendedProperties.Add("invisible", 1);
            fund_edit.ZrpFunds.METHODColumn.ExtendedProperties.Add("invisible", 1);
            fund_edit.ZrpFunds.PARAM1Column.ExtendedProperties.Add("invisible", 1);
            fund_edit.ZrpFunds.PARAM2Column.ExtendedProperties.Add("invisible", 1);
            fund_edit.ZrpFunds.TYPEPOSTINGColumn.ExtendedProperties.Add("invisible", 1);
            fund_edit.ZrpFunds.USECLASS8Column.ExtendedProperties.Add("invisible", 1);
            fund_edit.ZrpFunds.DT_BEGColumn.ExtendedProperties.Add("invisible", 1);
            fund_edit.ZrpFunds.DT_ENDColumn.ExtendedProperties.Add("invisible", 1);
            fund_edit.ZrpFunds.ISCHANGEColumn.ExtendedProperties.Add("invisible", 1);

            fund_edit.ZrpFunds.CHARCODEColumn.ExtendedProperties.Add("readonly", 1);
            fund_edit.ZrpFunds.NAMEColumn.ExtendedProperties.Add("readonly", 1);

            // Each table column has a grid column of the same name in band 0. Visible columns are
            // resized to fit the rows now shown.
            foreach (DataColumn dc in fund_edit.ZrpFunds.Columns)
            {
                if (dc.ExtendedProperties.Contains("invisible"))
                {
                    ugFund.DisplayLayout.Bands[0].Columns[dc.ColumnName].Hidden = true;
                }
                else
                {
                    ugFund.DisplayLayout.Bands[0].Columns[dc.ColumnName].Hidden = false;
                    ugFund.DisplayLayout.Bands[0].Columns[dc.ColumnName].PerformAutoResize(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
                }
                if (dc.ExtendedProperties.Contains("readonly"))
                {
                    ugFund.DisplayLayout.Bands[0].Columns[dc.ColumnName].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                }
            }


            // перекрашиваем узлы которые предназначины для редактирования
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugFund.Rows)
            {
                // Rows whose CM_SYS cell is not "0" are drawn blue. Rows with CM_SYS 0 keep the
                // default colour.
                if (row.Cells[fund_edit.ZrpFunds.CM_SYSColumn.Ordinal].Text != "0") SetColorNonSystemNode(row);
            }

            ugFund.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
        }

        /// <summary>
        /// Lets the host swap in new posting or method lists. A null argument keeps the current
        /// list. A new method list also refills the combo, but the current fund's detail is not
        /// redrawn here.
        /// </summary>
        public void SetEnvrObj(PayInterface.Envr.PostingList posting_lst, PayInterface.Envr.MethodList method_lst)
        {
            if (posting_lst != null) posting = posting_lst;
            if (method_lst != null)
            {
                method = method_lst;
                FillMethodCombo();
            }
        }

        private void dtbindingSource_PositionChanged(object sender, EventArgs e)
        {
            // Skipped while no data source is bound yet.
            if (dtbindingSource.DataSource != null) SetDetail();
        }

        private void AddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddFund();
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            AddFund();
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyFund();
        }

        private void tsbCopy_Click(object sender, EventArgs e)
        {
            CopyFund();
        }

        /// <summary>
        /// The update handlers are empty. Edits are written to the row by MethodValidating instead.
        /// </summary>
        private void UpdateToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            DeleteFund();
        }

        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteFund();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            SaveFunds();
        }

        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFunds();
        }

        /// <summary>
        /// The main-window tool handlers pass null sender and args to the same click handlers that
        /// the local buttons use.
        /// </summary>
        public void add_rec_Execute(ToolBase tool)
        {
            this.tsbAdd_Click(null, null);
        }

        public void copy_Execute(ToolBase tool)
        {
            this.tsbCopy_Click(null, null);
        }

        public void del_rec_Execute(ToolBase tool)
        {
            this.tsbDelete_Click(null, null);
        }

        public void save_Execute(ToolBase tool)
        {
            this.tsbSave_Click(null, null);
        }

        /// <summary>
        /// Copies the current fund row into the detail editors, rebuilds the postings grid for that
        /// fund, and updates the delete-button state. It returns at once if there is no current
        /// row.
        /// </summary>
        public void SetDetail()
        {
            if (dtbindingSource.Current == null) return;

            DataRow rs = (((dtbindingSource.Current as DataRowView).Row) as FUNDSRow);
            FUNDSDataTable dt = dtbindingSource.DataSource as FUNDSDataTable;

            DataRow r = (((dtbindingSource.Current as DataRowView).Row) as FUNDSRow);

            // символьный код
            uteCharCode.Text = (r as FUNDSRow).CHARCODE;

            // имя
            uteName.Text = (r as FUNDSRow).NAME;

            // срок действия
            if (rs[dt.DT_BEGColumn.ColumnName] == DBNull.Value)
            {
                umeDTBegin.Text = "";
            }
            else
                if ((r as FUNDSRow).DT_BEG == DateTime.MinValue)
                {
                    umeDTBegin.Text = "";
                }
                else
                {
                    umeDTBegin.Text = (r as FUNDSRow).DT_BEG.ToShortDateString();
                }

            if (rs[dt.DT_ENDColumn.ColumnName] == DBNull.Value)
            {
                umeDTEnd.Text = "";
            }
            else
                if ((r as FUNDSRow).DT_END == DateTime.MinValue)
                {
                    umeDTEnd.Text = "";
                }
                else
                {
                    umeDTEnd.Text = (r as FUNDSRow).DT_END.ToShortDateString();
                }

            // исключен
            cbNotUsed.Checked = (r as FUNDSRow).PARAM1 != 0;

            // выделенный метод выполнения

            PayInterface.Envr.MethodItem mi = method.GetItem((r as FUNDSRow).METHOD);

            if (mi != null)
            {
                ufteDetail.Text = mi.Explan;
                SetActivMethodCombo(mi.Code);
            }
            else
            {
                ufteDetail.Text = "";
                uceMethod.Text = "";
            }

            cbClass8.Checked = (r as FUNDSRow).USECLASS8 != 0;

            // Подгружаем проводки
            POSTINGNAMEDataTable dtp = posting.GetPostingName((r as FUNDSRow).CODE, true);

            dtbindingSourcePost.DataSource = dtp;
            _GridCtrlPost.FilterOff();
            ugPosting.DataSource = null;
            ugPosting.DataSource = dtbindingSourcePost;

            // Marks the posting columns the same way Funds_Load marks the fund columns. CODE is
            // hidden; DEBET, KREDIT and NAME are no-edit.
            dtp.CODEColumn.ExtendedProperties.Add("invisible", 1);
            dtp.DEBETColumn.ExtendedProperties.Add("readonly", 1);
            dtp.KREDITColumn.ExtendedProperties.Add("readonly", 1);
            dtp.NAMEColumn.ExtendedProperties.Add("readonly", 1);

            foreach (DataColumn dc in dtp.Columns)
            {
                if (dc.ExtendedProperties.Contains("invisible"))
                {
                    ugPosting.DisplayLayout.Bands[0].Columns[dc.ColumnName].Hidden = true;
                }
                else
                {
                    ugPosting.DisplayLayout.Bands[0].Columns[dc.ColumnName].Hidden = false;
                    ugPosting.DisplayLayout.Bands[0].Columns[dc.ColumnName].PerformAutoResize(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
                }
                if (dc.ExtendedProperties.Contains("readonly"))
                {
                    ugPosting.DisplayLayout.Bands[0].Columns[dc.ColumnName].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                }
            }

            ugPosting.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;

            // TYPEPOSTING 0 means the tabular option, and any other value means the programmatic
            // option. Setting Checked fires the radio handlers, which also switch the inner tab.
            // The line below sets the same tab directly.
            if ((r as FUNDSRow).TYPEPOSTING == 0)
            {
                rbPostTab.Checked = true;
                rbPostPrg.Checked = !rbPostTab.Checked;
            }
            else
            {
                rbPostTab.Checked = false;
                rbPostPrg.Checked = !rbPostTab.Checked;
            }

            utscPosting.SelectedTab = ((r as FUNDSRow).TYPEPOSTING) == 0 ? utscPosting.Tabs[0] : utscPosting.Tabs[1];

            // Delete is offered only for funds whose CM_SYS is not 0, and the menu is refreshed
            // right away.
            isVisibleToolDel = ((r as FUNDSRow).CM_SYS) != 0;

            UpdateMenu();

        }

        /// <summary>
        /// Adds a posting to the current fund. The posting is chosen from handbook 438, which opens
        /// at the current posting's CODE or at 0 if the grid has no current row.
        /// </summary>
        private void tsbAddPosting_Click(object sender, EventArgs e)
        {
            // Добавляем проводку.

            DataRowView rv_f = dtbindingSource.Current as DataRowView;
            if (rv_f == null) return;
            FUNDSRow r_f = rv_f.Row as FUNDSRow;
            if (r_f == null) return;

            DataRowView rv = dtbindingSourcePost.Current as DataRowView;
            Dictionary<string, object> record = new Dictionary<string, object>();

            if (rv != null)
            {
                POSTINGNAMERow r = rv.Row as POSTINGNAMERow;
                if (r == null) return;
                // GetRecord returns the chosen record as a column-name to value map. Any missing
                // key below ends the handler without changes.
                record = HandBookEdit.GetRecord(438, r.CODE);
            }
            else
            {
                record = HandBookEdit.GetRecord(438, 0);
            }

            POSTINGNAMEDataTable dt = dtbindingSourcePost.DataSource as POSTINGNAMEDataTable;
            
            object val;
            int code;

            if (!record.TryGetValue(dt.CODEColumn.ColumnName, out val)) return;
            code = Convert.ToInt32(val);

            // A posting already linked to this fund, found by matching CODE in the shown table, is
            // not added twice.
            bool flag = false;
            foreach (POSTINGNAMERow r in dt.Rows)
            {
                if (r.CODE == code)
                {
                    flag = true;
                    break;            
                }
            }
            if (flag) return;

            if (!record.TryGetValue("DEBETNAME", out val)) return;
            string isptextdeb = (string)val;

            if (!record.TryGetValue("KREDITNAME", out val)) return;
            string isptextkred = (string)val;

            if (!record.TryGetValue(dt.NAMEColumn.ColumnName, out val)) return;
            string text = (string)val;

            // The link and the display row are added only when the debit name, credit name and
            // posting name are all non-empty. The link goes into TabFundPostings for saving, and
            // the display row is added through the binding source so it appears in the grid at
            // once.
            if (!(String.IsNullOrEmpty(isptextdeb)) && !(String.IsNullOrEmpty(isptextkred)) && !(String.IsNullOrEmpty(text)))
            {
                posting.AddPostingRec(posting.TabFundPostings, r_f.CODE, code, 1);
                posting.AddPostingRec(dtbindingSourcePost.AddNew() as DataRowView , code, isptextdeb, isptextkred, text);
                posting.IsChangeFundPosting = true;
            }

            // The change flags are set even when the record lacked a name and nothing was added.
            isChangeGrid = isChange = true;

            UpdateMenu();
        }

        /// <summary>
        /// Removes the current posting from the current fund after the user confirms.
        /// </summary>
        private void tsbDelPosting_Click(object sender, EventArgs e)
        {
            // Удаляем проводку

            if (dtbindingSourcePost.Current == null) return;

            DataRowView rv_f = dtbindingSource.Current as DataRowView;
            if (rv_f == null) return;
            FUNDSRow r_f = rv_f.Row as FUNDSRow;
            if (r_f == null) return;

            DataRowView rv = dtbindingSourcePost.Current as DataRowView;
            if (rv == null) return;
            POSTINGNAMERow r = rv.Row as POSTINGNAMERow;
            if (r == null) return;

            if (MsgBox.Show(Resources.AskDelPosting, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            // The link is removed from the posting list first. Then the grid row is deleted and
            // AcceptChanges commits the deletion, so the row leaves the table instead of staying
            // in Deleted state.
            posting.DelCodePosting(r_f.CODE, r.CODE, true);
            rv.Delete();
            rv.Row.Table.AcceptChanges();

            posting.IsChangeFundPosting = true;
            isChangeGrid = isChange = true;

            UpdateMenu();
        }

        /// <summary>
        /// Builds a new fund row in memory with a fresh code, a char code derived from "???", a
        /// generated name, and the method that method.GetCodeByNum(0, 51) returns. The begin date
        /// is today and the end date is DateTime.MinValue. The row is only persisted by SaveFunds.
        /// </summary>
        public void AddFund()
        {
            int code_mtd = method.GetCodeByNum(0, 51);
            int code_fnd = fund_edit.GetCode();
            string tmp_code = fund_edit.GetCharcode("???");
            string name = fund_edit.MakeAddName();
            fund_edit.AddFundRec(dtbindingSource, code_fnd, tmp_code, name, code_mtd, 1, 0, 0, 0, 1, DateTime.Now, DateTime.MinValue, 1);

            // Called directly so the detail panel shows the new row right away, whether or not the
            // binding position event fired.
            dtbindingSource_PositionChanged(null, null);

            // Recolours every row: ISCHANGE "2" (edited) is blue-violet, and otherwise a CM_SYS
            // other than "0" is blue.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugFund.Rows)
            {
                if (row.Cells[fund_edit.ZrpFunds.ISCHANGEColumn.Ordinal].Text == "2")
                {
                    SetColorNonSystemEditingNode(row);
                }
                else
                    if (row.Cells[fund_edit.ZrpFunds.CM_SYSColumn.Ordinal].Text != "0")
                    {
                        SetColorNonSystemNode(row);
                    }
            }
            
            isChangeGrid = isChange = true;
            UpdateMenu();
            // Focus goes to the char code editor so the placeholder code can be replaced. Leaving
            // the detail panel then runs MethodValidating.
            uteCharCode.Focus();
        }

        /// <summary>
        /// Duplicates the current fund under a new code, char code and name. Its method, PARAM1,
        /// PARAM2, posting type, class-8 flag and dates are copied, and the source CODE is passed
        /// as an argument.
        /// </summary>
        public void CopyFund()
        {
            if (dtbindingSource.Current == null) return;

            DataRowView rv_fnd = dtbindingSource.Current as DataRowView;
            if (rv_fnd == null) return;
            FUNDSRow r_fnd = rv_fnd.Row as FUNDSRow;
            if (r_fnd == null) return;

            FUNDSDataTable t_fnd = dtbindingSource.DataSource as FUNDSDataTable;
            if (t_fnd == null) return;

            int code = fund_edit.GetCode();
            string tmp_code = fund_edit.GetCharcode(r_fnd.CHARCODE);
            string name = fund_edit.MakeCopyName(r_fnd.NAME);

            // DBNull dates in the source become DateTime.MinValue, which SetDetail later shows as
            // empty.
            DateTime dt_beg = r_fnd[t_fnd.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : r_fnd.DT_BEG;
            DateTime dt_end = r_fnd[t_fnd.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : r_fnd.DT_END;

            // The postings grid still holds the source fund's postings at this point, because
            // SetDetail loaded them for the current row. Each one is linked to the new code before
            // AddFundRec changes the current row.
            POSTINGNAMEDataTable from_dt_posting = dtbindingSourcePost.DataSource as POSTINGNAMEDataTable;
            if (from_dt_posting != null)
            {
                foreach (POSTINGNAMERow r in from_dt_posting.Rows)
                {
                    posting.AddPostingRec(posting.TabFundPostings, code, r.CODE, 1);
                }
            }
            posting.IsChangeFundPosting = true;

            fund_edit.AddFundRec(dtbindingSource, code, tmp_code, name, r_fnd.METHOD, r_fnd.CODE, r_fnd.PARAM1, r_fnd.PARAM2, r_fnd.TYPEPOSTING, r_fnd.USECLASS8, dt_beg, dt_end, 1);

            dtbindingSource_PositionChanged(null, null);

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugFund.Rows)
            {
                if (row.Cells[fund_edit.ZrpFunds.CM_SYSColumn.Ordinal].Text != "0")
                {
                    SetColorNonSystemNode(row);
                }
            }
            
            isChangeGrid = isChange = true;
            UpdateMenu();
            uteCharCode.Focus();
        }

        /// <summary>
        /// Deletes the current fund after a confirmation. It refuses if CheckFundCalc reports that
        /// the fund was used in calculations for the current firm.
        /// </summary>
        public void DeleteFund()
        {
            if (dtbindingSource.Current == null) return;

            DataRowView rv = dtbindingSource.Current as DataRowView;
            if (rv == null) return;
            FUNDSRow r = rv.Row as FUNDSRow;
            if (r == null) return;

            FUNDSDataTable t = dtbindingSource.DataSource as FUNDSDataTable;
            if (t == null) return;

            if (MsgBox.Show("Ви дійсно бажаєте видалити фонд \n\"" + r.NAME + "\"?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            // Проверяем не принимал ли участие фонд в расчетах

            if (fund_edit.CheckFundCalc(Globals.CurrentFirm, r.CODE))
            {
                // Удалить фонд не возможно, так как принимал участие в расчетах
                MsgBox.Show("Даний фонд приймав участь у розрахунках. Видалення неможливе?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Posting links for this fund are removed with posting code 0 before the row itself is
            // handled.
            posting.DelCodePosting(r.CODE, 0, true);
            posting.IsChangeFundPosting = true;

            // A row still at ISCHANGE 1 is deleted from the table outright. Any other row is
            // marked 3, which hides it through the binding filter and leaves it in the table for
            // SaveFunds. AcceptChanges then commits either case.
            if (r.ISCHANGE == 1)
            {
                rv.Delete();
            }
            else
            {
                r.ISCHANGE = 3;
            }

            rv.Row.Table.AcceptChanges();

            isChangeGrid = isChange = true;

            UpdateMenu();
        }

        /// <summary>
        /// Sends the whole fund table to SetFunds and rebinds the table it returns. The
        /// fund-posting table is sent only when IsChangeFundPosting is set, and null otherwise.
        /// BeginUpdate and EndUpdate in try/finally keep the grid from repainting during the swap,
        /// even if SetFunds throws.
        /// </summary>
        public void SaveFunds()
        {
            ugFund.BeginUpdate();
            try
            {
                IPayEnvr iPayEnvr = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;

                // The returned table replaces fund_edit.ZrpFunds. Rebinding the binding source is
                // what makes the grid show it.
                this.fund_edit.ZrpFunds = iPayEnvr.SetFunds(Globals.CurrentFirm, this.fund_edit.ZrpFunds, posting.IsChangeFundPosting ? posting.TabFundPostings : null);
                dtbindingSource.DataSource = this.fund_edit.ZrpFunds;

                // After rebinding, the detail panel and profile visibility are refreshed. The
                // change flag is cleared, which disables "save".
                SetDetail();
                SetProfil();
                isChangeGrid = isChange = false;
                UpdateMenu();
            }
            finally
            {
                ugFund.EndUpdate();
            }
        }

        /// <summary>
        /// Profile 0 hides the method label and combo. Any other profile value shows them.
        /// </summary>
        public void SetProfil()
        {
            if (Params.Params.Profil == 0)
            {
                this.ulMethod.Visible = false;
                this.uceMethod.Visible = false;
            }
            else
            {
                this.ulMethod.Visible = true;
                this.uceMethod.Visible = true;
            }

        }

        /// <summary>
        /// Writes the detail editors back into the current fund row. It runs from the Validating
        /// event when focus leaves the detail panel. An empty or already-used char code, or an
        /// empty name, shows a message, restores the editor from the row, and returns before any
        /// later field is written.
        /// </summary>
        private void MethodValidating()
        {
            if (dtbindingSource.Current == null) return;

            DataRowView rv_fnd = dtbindingSource.Current as DataRowView;
            if (rv_fnd == null) return;
            FUNDSRow r_fnd = rv_fnd.Row as FUNDSRow;
            if (r_fnd == null) return;

            FUNDSDataTable t_fnd = dtbindingSource.DataSource as FUNDSDataTable;
            if (t_fnd == null) return;

            bool flag = false;
            if (r_fnd.CHARCODE != uteCharCode.Text)
            {
                if (String.IsNullOrEmpty(uteCharCode.Text))
                {
                    MsgBox.Show(Resources.FundCharcodeEmpty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    uteCharCode.Text = r_fnd.CHARCODE;
                    uteCharCode.Focus();
                    return;
                }
                // CheckCharcode returning false is reported as a duplicate char code.
                if (!fund_edit.CheckCharcode(uteCharCode.Text))
                {
                    MsgBox.Show(Resources.FundCharcodeExist, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    uteCharCode.Text = r_fnd.CHARCODE;
                    uteCharCode.Focus();
                    return;
                }

                r_fnd.CHARCODE = uteCharCode.Text;
                flag = true;
            }

            if (r_fnd.NAME != uteName.Text)
            {
                if (String.IsNullOrEmpty(uteName.Text))
                {
                    MsgBox.Show(Resources.FundNameEmpty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    uteName.Text = r_fnd.NAME;
                    uteName.Focus();
                    return;
                }
                r_fnd.NAME = uteName.Text;
                flag = true;
            }

            // Dates are compared as short-date strings. The mask text ".." counts as empty. For
            // example, a DBNull DT_BEG gives "" and a mask showing ".." also gives "", so nothing
            // changes. A new text that DateTime.Parse rejects is silently ignored and leaves the
            // field as it was.
            string dt_beg_old = r_fnd[t_fnd.DT_BEGColumn.ColumnName] == DBNull.Value ? "" : r_fnd.DT_BEG.ToShortDateString();
            string dt_beg_new = umeDTBegin.Text == ".." ? "" : umeDTBegin.Text; 
            if (dt_beg_old != dt_beg_new)
            {
                try
                {
                    r_fnd.DT_BEG = (String.IsNullOrEmpty(dt_beg_new) ? DateTime.MinValue : DateTime.Parse(dt_beg_new));
                    flag = true;
                }
                catch
                {
                }
            }

            string dt_end_old = r_fnd[t_fnd.DT_ENDColumn.ColumnName] == DBNull.Value ? "" : r_fnd.DT_END.ToShortDateString();
            string dt_end_new = umeDTEnd.Text == ".." ? "" : umeDTEnd.Text;
            if (dt_end_old != dt_end_new)
            {
                try
                {
                    r_fnd.DT_END = (String.IsNullOrEmpty(dt_end_new) ? DateTime.MinValue : DateTime.Parse(dt_end_new));
                    flag = true;
                }
                catch
                {
                }
            }


            // Only the zero/non-zero state of PARAM1 is compared. Ticking the box stores 1 and
            // clearing it stores 0.
            if ((r_fnd.PARAM1 != 0) != cbNotUsed.Checked)
            {
                if (cbNotUsed.Checked)
                {
                    r_fnd.PARAM1 = 1;
                }
                else
                {
                    r_fnd.PARAM1 = 0;
                }

                flag = true;
            }

            // The tabular radio button maps to TYPEPOSTING 0; anything else maps to 1.
            int posting_type = 0;
            if (!rbPostTab.Checked)
            {
                posting_type = 1;
            }
            if (r_fnd.TYPEPOSTING != posting_type)
            {
                r_fnd.TYPEPOSTING = (short)posting_type;
                flag = true;
            }

            if (r_fnd.USECLASS8 != (cbClass8.Checked ? 1 : 0))
            {
                r_fnd.USECLASS8 = (short)(cbClass8.Checked ? 1 : 0);
                flag = true;
            }

            // GetActivMethodCombo returns -1 when nothing is selected. For example, a fund with
            // METHOD 5 and an empty combo has its METHOD set to -1 here.
            int code = GetActivMethodCombo();
            if (r_fnd.METHOD != code)
            {
                r_fnd.METHOD = code;
                flag = true;
            }

            // выводим строки обратно в таблицу

            if (flag)
            {
                // Only unchanged rows (0) become 2. New rows keep 1, so DeleteFund can still drop
                // them outright.
                if (r_fnd.ISCHANGE == 0)
                {
                    r_fnd.ISCHANGE = 2;
                }

                // AcceptChanges commits the edited values in the table. The row's edit state is
                // carried by ISCHANGE, not by the DataRow state.
                r_fnd.Table.AcceptChanges();

                // перебираем строки грида
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugFund.Rows)
                {
                    if (row.Cells[fund_edit.ZrpFunds.ISCHANGEColumn.Ordinal].Text == "2")
                    {
                        // узел редактируемый (выделенный)
                        SetColorNonSystemEditingNode(row); 
                    }
                    else
                        if (row.Cells[fund_edit.ZrpFunds.CM_SYSColumn.Ordinal].Text != "0")
                        {
                            // если не стандартый
                            SetColorNonSystemNode(row);
                        }
                }

                isChangeGrid = isChange = true;
                UpdateMenu();
            }
        }

        private void ultraPanel2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MethodValidating();
        }

        /// <summary>
        /// Blue marks fund rows whose CM_SYS is not "0".
        /// </summary>
        private void SetColorNonSystemNode(Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            row.Appearance.ForeColor = System.Drawing.Color.Blue;
        }

        /// <summary>
        /// Blue-violet marks rows whose ISCHANGE is "2", and it takes precedence over the blue
        /// mark.
        /// </summary>
        private void SetColorNonSystemEditingNode(Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            row.Appearance.ForeColor = System.Drawing.Color.BlueViolet;
        }

        /// <summary>
        /// Each combo item shows a method name and stores its Code in Tag. SetActivMethodCombo and
        /// GetActivMethodCombo rely on that Tag.
        /// </summary>
        private void FillMethodCombo()
        {
            uceMethod.Items.Clear();
            foreach (var item in method.ZrpMethods)
            {
                uceMethod.Items.Add(item.Value.Name).Tag = item.Value.Code;
            }
        }

        /// <summary>
        /// Clears the selection, then selects the first item whose Tag parses to the given code. If
        /// no item matches, or a Tag fails to parse, the combo is left with no selection.
        /// </summary>
        private void SetActivMethodCombo(int code)
        {
            try
            {
                uceMethod.SelectedIndex = -1;

                foreach (var item in uceMethod.Items)
                {
                    if (item.Tag != null)
                        if (int.Parse(item.Tag.ToString()) == code)
                        {
                            uceMethod.SelectedItem = item;
                            break;
                        }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the selected item's Tag as an int, or -1 when there is no selection, no Tag, or
        /// the Tag does not parse.
        /// </summary>
        private int GetActivMethodCombo()
        {
            int code = -1;

            try
            {
                var item = uceMethod.SelectedItem;
                if (item == null) return code;
                if (item.Tag == null) return code;
                code = int.Parse(item.Tag.ToString());
            }
            catch
            {
            }

            return code;
        }

        /// <summary>
        /// Only updates the explanation text. The fund's METHOD field changes later, in
        /// MethodValidating.
        /// </summary>
        private void uceMethod_ValueChanged(object sender, EventArgs e)
        {
            var item = uceMethod.SelectedItem;
            if (item == null) return;
            if (item.Tag == null) return;
            PayInterface.Envr.MethodItem mi = method.GetItem(int.Parse(item.Tag.ToString()));
            if (mi != null)
            {
                ufteDetail.Text = mi.Explan;
            }
        }

        private void ugFund_KeyDown(object sender, KeyEventArgs e)
        {
            // Ёто что-бы получить информацию о записи, от куда ростут ноги.
            if (e.Alt && e.Control && e.KeyCode == Keys.I)
            {
                if (dtbindingSource.Current == null) return;

                DataRowView rv = dtbindingSource.Current as DataRowView;
                if (rv == null) return;
                FUNDSRow r = rv.Row as FUNDSRow;
                if (r == null) return;

                FUNDSDataTable t = dtbindingSource.DataSource as FUNDSDataTable;
                if (t == null) return;

                string text;

                if (r.CM_SYS == 0)
                {
                    text = "\nБазовий";
                }
                else
                    if (r.CM_SYS == 1)
                    {
                        text = "\nНовостворений";
                    }
                    else
                    {
                        text = "\nСтворено з виду оплати \"" + fund_edit.GetNameByCode(r.CM_SYS) + "\"";
                    }

                MsgBox.Show("Код: " + r.CODE.ToString() + "\nНомер: " + r.NUM.ToString() + text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);



            }
        }

        /// <summary>
        /// Keeps the inner posting tab matched to the radio buttons. Both handlers fire when the
        /// checked button changes, and each picks a tab from its own state.
        /// </summary>
        private void rbPostTab_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb == null) return;
            utscPosting.SelectedTab = rb.Checked ? utscPosting.Tabs[0] : utscPosting.Tabs[1];
        }

        private void rbPostPrg_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb == null) return;
            utscPosting.SelectedTab = rb.Checked ? utscPosting.Tabs[1] : utscPosting.Tabs[0];
        }

        /// <summary>
        /// Disposes the designer-created components container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. On the left is the fund grid under a header label, and a splitter
        /// separates it from the right-hand detail panel. The detail panel holds the char code,
        /// name, dates and not-used editors; a tab control with posting and description pages; and
        /// the method combo. The posting page nests its own two-tab control, switched by the radio
        /// buttons. The detail panel's Validating event is wired to MethodValidating.
        /// </summary>
        private void InitializeComponent()
        {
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugPosting = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbAddPosting = new System.Windows.Forms.ToolStripButton();
            this.tsbDelPosting = new System.Windows.Forms.ToolStripButton();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cbFuturePeriod = new System.Windows.Forms.CheckBox();
            this.cbClass8 = new System.Windows.Forms.CheckBox();
            this.utpcPosting = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.utscPosting = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.utscPosting.DrawFilter = new ZvitClientInterface.TabDrawFilter();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraPanel6 = new Infragistics.Win.Misc.UltraPanel();
            this.rbPostPrg = new System.Windows.Forms.RadioButton();
            this.rbPostTab = new System.Windows.Forms.RadioButton();
            this.ulMethodPost = new Infragistics.Win.Misc.UltraLabel();
            this.utpcDetail = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugbDetail = new Infragistics.Win.Misc.UltraGroupBox();
            this.ufteDetail = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ugFund = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ulFunds = new Infragistics.Win.Misc.UltraLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.upMethod = new Infragistics.Win.Misc.UltraPanel();
            this.uceMethod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulMethod = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.utcParams = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.umeDTBegin = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeDTEnd = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.cbNotUsed = new System.Windows.Forms.CheckBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ulPeriod = new Infragistics.Win.Misc.UltraLabel();
            this.uteName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteCharCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulName = new Infragistics.Win.Misc.UltraLabel();
            this.ulCharCode = new Infragistics.Win.Misc.UltraLabel();
            this.ulView = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPosting)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.utpcPosting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utscPosting)).BeginInit();
            this.utscPosting.SuspendLayout();
            this.ultraPanel6.ClientArea.SuspendLayout();
            this.ultraPanel6.SuspendLayout();
            this.utpcDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbDetail)).BeginInit();
            this.ugbDetail.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugFund)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.upMethod.ClientArea.SuspendLayout();
            this.upMethod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceMethod)).BeginInit();
            this.ultraPanel4.ClientArea.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcParams)).BeginInit();
            this.utcParams.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCharCode)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ugPosting);
            this.ultraTabPageControl4.Controls.Add(this.toolStrip1);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(434, 167);
            // 
            // ugPosting
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugPosting.DisplayLayout.Appearance = appearance1;
            this.ugPosting.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ugPosting.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPosting.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPosting.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPosting.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugPosting.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPosting.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPosting.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugPosting.DisplayLayout.MaxColScrollRegions = 1;
            this.ugPosting.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugPosting.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugPosting.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugPosting.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugPosting.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugPosting.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugPosting.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugPosting.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugPosting.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPosting.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugPosting.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugPosting.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugPosting.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugPosting.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugPosting.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugPosting.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugPosting.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugPosting.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugPosting.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugPosting.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugPosting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugPosting.Location = new System.Drawing.Point(0, 25);
            this.ugPosting.Name = "ugPosting";
            this.ugPosting.Size = new System.Drawing.Size(434, 142);
            this.ugPosting.TabIndex = 1;
            this.ugPosting.Text = "ultraGrid1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddPosting,
            this.tsbDelPosting});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(434, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbAddPosting
            // 
            this.tsbAddPosting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddPosting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddPosting.Name = "tsbAddPosting";
            this.tsbAddPosting.Size = new System.Drawing.Size(23, 22);
            this.tsbAddPosting.Text = "toolStripButton1";
            this.tsbAddPosting.Click += new System.EventHandler(this.tsbAddPosting_Click);
            // 
            // tsbDelPosting
            // 
            this.tsbDelPosting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelPosting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelPosting.Name = "tsbDelPosting";
            this.tsbDelPosting.Size = new System.Drawing.Size(23, 22);
            this.tsbDelPosting.Text = "toolStripButton2";
            this.tsbDelPosting.Click += new System.EventHandler(this.tsbDelPosting_Click);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.cbFuturePeriod);
            this.ultraTabPageControl5.Controls.Add(this.cbClass8);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(434, 167);
            // 
            // cbFuturePeriod
            // 
            this.cbFuturePeriod.AutoSize = true;
            this.cbFuturePeriod.Location = new System.Drawing.Point(19, 39);
            this.cbFuturePeriod.Name = "cbFuturePeriod";
            this.cbFuturePeriod.Size = new System.Drawing.Size(259, 17);
            this.cbFuturePeriod.TabIndex = 1;
            this.cbFuturePeriod.Text = "Оброблювати розрахунки за майбутні періоди";
            this.cbFuturePeriod.UseVisualStyleBackColor = true;
            // 
            // cbClass8
            // 
            this.cbClass8.AutoSize = true;
            this.cbClass8.Location = new System.Drawing.Point(19, 18);
            this.cbClass8.Name = "cbClass8";
            this.cbClass8.Size = new System.Drawing.Size(212, 17);
            this.cbClass8.TabIndex = 0;
            this.cbClass8.Text = "Використовувати рахунки 8-го класу";
            this.cbClass8.UseVisualStyleBackColor = true;
            // 
            // utpcPosting
            // 
            this.utpcPosting.AutoScroll = true;
            this.utpcPosting.Controls.Add(this.utscPosting);
            this.utpcPosting.Controls.Add(this.ultraPanel6);
            this.utpcPosting.Location = new System.Drawing.Point(1, 23);
            this.utpcPosting.Name = "utpcPosting";
            this.utpcPosting.Size = new System.Drawing.Size(670, 167);
            // 
            // utscPosting
            // 
            this.utscPosting.Controls.Add(this.ultraTabSharedControlsPage2);
            this.utscPosting.Controls.Add(this.ultraTabPageControl4);
            this.utscPosting.Controls.Add(this.ultraTabPageControl5);
            this.utscPosting.Dock = System.Windows.Forms.DockStyle.Left;
            this.utscPosting.Location = new System.Drawing.Point(133, 0);
            this.utscPosting.Name = "utscPosting";
            this.utscPosting.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.utscPosting.Size = new System.Drawing.Size(434, 167);
            this.utscPosting.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.utscPosting.TabIndex = 3;
            ultraTab1.TabPage = this.ultraTabPageControl4;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this.ultraTabPageControl5;
            ultraTab2.Text = "tab2";
            this.utscPosting.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.utscPosting.UseAppStyling = false;
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(434, 167);
            // 
            // ultraPanel6
            // 
            this.ultraPanel6.ClientArea.Controls.Add(this.rbPostPrg);
            this.ultraPanel6.ClientArea.Controls.Add(this.rbPostTab);
            this.ultraPanel6.ClientArea.Controls.Add(this.ulMethodPost);
            this.ultraPanel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPanel6.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel6.Name = "ultraPanel6";
            this.ultraPanel6.Size = new System.Drawing.Size(133, 167);
            this.ultraPanel6.TabIndex = 0;
            // 
            // rbPostPrg
            // 
            this.rbPostPrg.AutoSize = true;
            this.rbPostPrg.Location = new System.Drawing.Point(26, 62);
            this.rbPostPrg.Name = "rbPostPrg";
            this.rbPostPrg.Size = new System.Drawing.Size(85, 17);
            this.rbPostPrg.TabIndex = 3;
            this.rbPostPrg.TabStop = true;
            this.rbPostPrg.Text = "radioButton2";
            this.rbPostPrg.UseVisualStyleBackColor = true;
            this.rbPostPrg.CheckedChanged += new System.EventHandler(this.rbPostPrg_CheckedChanged);
            // 
            // rbPostTab
            // 
            this.rbPostTab.AutoSize = true;
            this.rbPostTab.Location = new System.Drawing.Point(26, 38);
            this.rbPostTab.Name = "rbPostTab";
            this.rbPostTab.Size = new System.Drawing.Size(85, 17);
            this.rbPostTab.TabIndex = 2;
            this.rbPostTab.TabStop = true;
            this.rbPostTab.Text = "radioButton1";
            this.rbPostTab.UseVisualStyleBackColor = true;
            this.rbPostTab.CheckedChanged += new System.EventHandler(this.rbPostTab_CheckedChanged);
            // 
            // ulMethodPost
            // 
            this.ulMethodPost.Location = new System.Drawing.Point(14, 8);
            this.ulMethodPost.Name = "ulMethodPost";
            this.ulMethodPost.Size = new System.Drawing.Size(115, 30);
            this.ulMethodPost.TabIndex = 1;
            this.ulMethodPost.Text = "Задання проведень:";
            // 
            // utpcDetail
            // 
            this.utpcDetail.AutoScroll = true;
            this.utpcDetail.Controls.Add(this.ugbDetail);
            this.utpcDetail.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcDetail.Name = "utpcDetail";
            this.utpcDetail.Size = new System.Drawing.Size(670, 167);
            // 
            // ugbDetail
            // 
            appearance13.FontData.BoldAsString = "False";
            appearance13.ForeColor = System.Drawing.Color.Black;
            this.ugbDetail.Appearance = appearance13;
            this.ugbDetail.Controls.Add(this.ufteDetail);
            appearance14.ForeColor = System.Drawing.Color.Black;
            this.ugbDetail.HeaderAppearance = appearance14;
            this.ugbDetail.Location = new System.Drawing.Point(14, 17);
            this.ugbDetail.Name = "ugbDetail";
            this.ugbDetail.Size = new System.Drawing.Size(555, 75);
            this.ugbDetail.TabIndex = 21;
            // 
            // ufteDetail
            // 
            this.ufteDetail.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ufteDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ufteDetail.Location = new System.Drawing.Point(3, 0);
            this.ufteDetail.Name = "ufteDetail";
            this.ufteDetail.ReadOnly = true;
            this.ufteDetail.Size = new System.Drawing.Size(549, 72);
            this.ufteDetail.TabIndex = 0;
            this.ufteDetail.Value = "ultraFormattedTextEditor1";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ugFund);
            this.ultraPanel1.ClientArea.Controls.Add(this.ulFunds);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(89, 489);
            this.ultraPanel1.TabIndex = 0;
            // 
            // ugFund
            // 
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugFund.DisplayLayout.Appearance = appearance15;
            this.ugFund.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugFund.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.ugFund.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugFund.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.ugFund.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugFund.DisplayLayout.GroupByBox.Hidden = true;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugFund.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
            this.ugFund.DisplayLayout.MaxColScrollRegions = 1;
            this.ugFund.DisplayLayout.MaxRowScrollRegions = 1;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugFund.DisplayLayout.Override.ActiveCellAppearance = appearance19;
            appearance20.BackColor = System.Drawing.SystemColors.Highlight;
            appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugFund.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            this.ugFund.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugFund.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            this.ugFund.DisplayLayout.Override.CardAreaAppearance = appearance21;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugFund.DisplayLayout.Override.CellAppearance = appearance22;
            this.ugFund.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugFund.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            this.ugFund.DisplayLayout.Override.CellPadding = 0;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.ugFund.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            appearance24.TextHAlignAsString = "Left";
            this.ugFund.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.ugFund.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugFund.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ugFund.DisplayLayout.Override.MaxSelectedCells = 0;
            this.ugFund.DisplayLayout.Override.MaxSelectedRows = 0;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            this.ugFund.DisplayLayout.Override.RowAppearance = appearance25;
            this.ugFund.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugFund.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugFund.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugFund.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
            this.ugFund.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugFund.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugFund.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugFund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugFund.Location = new System.Drawing.Point(0, 22);
            this.ugFund.Name = "ugFund";
            this.ugFund.Size = new System.Drawing.Size(89, 467);
            this.ugFund.TabIndex = 1;
            this.ugFund.Text = "ultraGrid1";
            this.ugFund.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugFund_KeyDown);
            // 
            // ulFunds
            // 
            appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            appearance27.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance27.FontData.SizeInPoints = 10F;
            this.ulFunds.Appearance = appearance27;
            this.ulFunds.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ulFunds.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulFunds.Location = new System.Drawing.Point(0, 0);
            this.ulFunds.Name = "ulFunds";
            this.ulFunds.Size = new System.Drawing.Size(89, 22);
            this.ulFunds.TabIndex = 0;
            this.ulFunds.Text = "Фонди";
            this.ulFunds.UseAppStyling = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(89, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 489);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.AutoScroll = true;
            this.ultraPanel2.ClientArea.Controls.Add(this.upMethod);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraPanel4);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraPanel3);
            this.ultraPanel2.ClientArea.Controls.Add(this.ulView);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(92, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(674, 489);
            this.ultraPanel2.TabIndex = 2;
            this.ultraPanel2.Validating += new System.ComponentModel.CancelEventHandler(this.ultraPanel2_Validating);
            // 
            // upMethod
            // 
            this.upMethod.ClientArea.Controls.Add(this.uceMethod);
            this.upMethod.ClientArea.Controls.Add(this.ulMethod);
            this.upMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upMethod.Location = new System.Drawing.Point(0, 313);
            this.upMethod.Name = "upMethod";
            this.upMethod.Size = new System.Drawing.Size(674, 176);
            this.upMethod.TabIndex = 9;
            // 
            // uceMethod
            // 
            this.uceMethod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            appearance28.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            appearance28.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.uceMethod.ItemAppearance = appearance28;
            this.uceMethod.Location = new System.Drawing.Point(135, 12);
            this.uceMethod.Name = "uceMethod";
            this.uceMethod.Size = new System.Drawing.Size(433, 21);
            this.uceMethod.TabIndex = 8;
            this.uceMethod.ValueChanged += new System.EventHandler(this.uceMethod_ValueChanged);
            // 
            // ulMethod
            // 
            this.ulMethod.Location = new System.Drawing.Point(15, 10);
            this.ulMethod.Name = "ulMethod";
            this.ulMethod.Size = new System.Drawing.Size(107, 30);
            this.ulMethod.TabIndex = 4;
            this.ulMethod.Text = "Метод розрахунку:";
            // 
            // ultraPanel4
            // 
            this.ultraPanel4.ClientArea.Controls.Add(this.utcParams);
            this.ultraPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel4.Location = new System.Drawing.Point(0, 120);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(674, 193);
            this.ultraPanel4.TabIndex = 8;
            // 
            // utcParams
            // 
            this.utcParams.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcParams.Controls.Add(this.utpcPosting);
            this.utcParams.Controls.Add(this.utpcDetail);
            this.utcParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcParams.Location = new System.Drawing.Point(0, 0);
            this.utcParams.Name = "utcParams";
            this.utcParams.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcParams.Size = new System.Drawing.Size(674, 193);
            this.utcParams.TabIndex = 1;
            ultraTab3.TabPage = this.utpcPosting;
            ultraTab3.Text = "tab1";
            ultraTab4.TabPage = this.utpcDetail;
            ultraTab4.Text = "tab2";
            this.utcParams.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3,
            ultraTab4});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(670, 167);
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.AutoScroll = true;
            this.ultraPanel3.ClientArea.Controls.Add(this.umeDTBegin);
            this.ultraPanel3.ClientArea.Controls.Add(this.umeDTEnd);
            this.ultraPanel3.ClientArea.Controls.Add(this.cbNotUsed);
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel3.ClientArea.Controls.Add(this.ulPeriod);
            this.ultraPanel3.ClientArea.Controls.Add(this.uteName);
            this.ultraPanel3.ClientArea.Controls.Add(this.uteCharCode);
            this.ultraPanel3.ClientArea.Controls.Add(this.ulName);
            this.ultraPanel3.ClientArea.Controls.Add(this.ulCharCode);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 22);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(674, 98);
            this.ultraPanel3.TabIndex = 1;
            // 
            // umeDTBegin
            // 
            appearance29.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            appearance29.FontData.BoldAsString = "False";
            appearance29.FontData.SizeInPoints = 9F;
            this.umeDTBegin.Appearance = appearance29;
            this.umeDTBegin.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.umeDTBegin.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.umeDTBegin.InputMask = "{date}";
            this.umeDTBegin.Location = new System.Drawing.Point(327, 68);
            this.umeDTBegin.Name = "umeDTBegin";
            this.umeDTBegin.Size = new System.Drawing.Size(106, 21);
            this.umeDTBegin.TabIndex = 14;
            this.umeDTBegin.Text = "ultraMaskedEdit1";
            this.umeDTBegin.Visible = false;
            // 
            // umeDTEnd
            // 
            appearance30.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            appearance30.FontData.BoldAsString = "False";
            appearance30.FontData.SizeInPoints = 9F;
            this.umeDTEnd.Appearance = appearance30;
            this.umeDTEnd.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.umeDTEnd.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.umeDTEnd.InputMask = "{date}";
            this.umeDTEnd.Location = new System.Drawing.Point(461, 68);
            this.umeDTEnd.Name = "umeDTEnd";
            this.umeDTEnd.Size = new System.Drawing.Size(106, 21);
            this.umeDTEnd.TabIndex = 13;
            this.umeDTEnd.Text = "ultraMaskedEdit1";
            this.umeDTEnd.Visible = false;
            // 
            // cbNotUsed
            // 
            this.cbNotUsed.AutoSize = true;
            this.cbNotUsed.Location = new System.Drawing.Point(18, 68);
            this.cbNotUsed.Name = "cbNotUsed";
            this.cbNotUsed.Size = new System.Drawing.Size(136, 17);
            this.cbNotUsed.TabIndex = 12;
            this.cbNotUsed.Text = "Не використовується";
            this.cbNotUsed.UseVisualStyleBackColor = true;
            // 
            // ultraLabel1
            // 
            appearance31.TextHAlignAsString = "Center";
            this.ultraLabel1.Appearance = appearance31;
            this.ultraLabel1.Location = new System.Drawing.Point(439, 70);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(18, 23);
            this.ultraLabel1.TabIndex = 9;
            this.ultraLabel1.Text = "-";
            this.ultraLabel1.Visible = false;
            // 
            // ulPeriod
            // 
            this.ulPeriod.Location = new System.Drawing.Point(249, 70);
            this.ulPeriod.Name = "ulPeriod";
            this.ulPeriod.Size = new System.Drawing.Size(72, 19);
            this.ulPeriod.TabIndex = 6;
            this.ulPeriod.Text = "Термін дії:";
            this.ulPeriod.Visible = false;
            // 
            // uteName
            // 
            appearance32.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            appearance32.FontData.BoldAsString = "False";
            appearance32.FontData.SizeInPoints = 9F;
            this.uteName.Appearance = appearance32;
            this.uteName.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.uteName.Location = new System.Drawing.Point(135, 39);
            this.uteName.MaxLength = 50;
            this.uteName.Name = "uteName";
            this.uteName.Size = new System.Drawing.Size(435, 23);
            this.uteName.TabIndex = 3;
            this.uteName.Text = "ultraTextEditor2";
            this.uteName.UseAppStyling = false;
            // 
            // uteCharCode
            // 
            appearance33.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            appearance33.FontData.BoldAsString = "False";
            appearance33.FontData.SizeInPoints = 9F;
            this.uteCharCode.Appearance = appearance33;
            this.uteCharCode.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            this.uteCharCode.Location = new System.Drawing.Point(135, 12);
            this.uteCharCode.MaxLength = 3;
            this.uteCharCode.Name = "uteCharCode";
            this.uteCharCode.Size = new System.Drawing.Size(104, 23);
            this.uteCharCode.TabIndex = 2;
            this.uteCharCode.Text = "uteCharCode";
            // 
            // ulName
            // 
            this.ulName.Location = new System.Drawing.Point(15, 43);
            this.ulName.Name = "ulName";
            this.ulName.Size = new System.Drawing.Size(107, 19);
            this.ulName.TabIndex = 1;
            this.ulName.Text = "Найменування:";
            // 
            // ulCharCode
            // 
            this.ulCharCode.Location = new System.Drawing.Point(15, 16);
            this.ulCharCode.Name = "ulCharCode";
            this.ulCharCode.Size = new System.Drawing.Size(107, 18);
            this.ulCharCode.TabIndex = 0;
            this.ulCharCode.Text = "Символьний код:";
            // 
            // ulView
            // 
            appearance34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            appearance34.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance34.FontData.SizeInPoints = 10F;
            this.ulView.Appearance = appearance34;
            this.ulView.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ulView.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulView.Location = new System.Drawing.Point(0, 0);
            this.ulView.Name = "ulView";
            this.ulView.Size = new System.Drawing.Size(674, 22);
            this.ulView.TabIndex = 0;
            this.ulView.Text = "Реквізити";
            this.ulView.UseAppStyling = false;
            // 
            // Funds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "Funds";
            this.Size = new System.Drawing.Size(766, 489);
            this.Load += new System.EventHandler(this.Funds_Load);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPosting)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl5.PerformLayout();
            this.utpcPosting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utscPosting)).EndInit();
            this.utscPosting.ResumeLayout(false);
            this.ultraPanel6.ClientArea.ResumeLayout(false);
            this.ultraPanel6.ClientArea.PerformLayout();
            this.ultraPanel6.ResumeLayout(false);
            this.utpcDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbDetail)).EndInit();
            this.ugbDetail.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugFund)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.upMethod.ClientArea.ResumeLayout(false);
            this.upMethod.ClientArea.PerformLayout();
            this.upMethod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceMethod)).EndInit();
            this.ultraPanel4.ClientArea.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcParams)).EndInit();
            this.utcParams.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ClientArea.PerformLayout();
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uteName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCharCode)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container for designer-created components. Dispose releases it when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ulFunds;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugFund;
        private System.Windows.Forms.Splitter splitter1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraLabel ulView;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraLabel ulName;
        private Infragistics.Win.Misc.UltraLabel ulCharCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteCharCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteName;
        private Infragistics.Win.Misc.UltraLabel ulMethod;
        private Infragistics.Win.Misc.UltraLabel ulPeriod;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.CheckBox cbNotUsed;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        /// <summary>
        /// Both date editors and their labels are created hidden in the designer. SetDetail and
        /// MethodValidating still read and write their text.
        /// </summary>
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeDTEnd;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeDTBegin;
        /// <summary>
        /// Drop-down list of calculation methods filled by FillMethodCombo. Its visibility follows
        /// the profile setting in SetProfil.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceMethod;
        private Infragistics.Win.Misc.UltraPanel upMethod;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcParams;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcPosting;
        /// <summary>
        /// Inner tab control on the posting page. Tab 0 holds the posting grid and its toolbar, and
        /// tab 1 holds the class-8 and future-period check boxes.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utscPosting;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        /// <summary>
        /// Posting grid for the current fund. It is bound to dtbindingSourcePost, which SetDetail
        /// rebinds each time the current fund changes.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugPosting;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbAddPosting;
        private System.Windows.Forms.ToolStripButton tsbDelPosting;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private System.Windows.Forms.CheckBox cbFuturePeriod;
        private System.Windows.Forms.CheckBox cbClass8;
        private Infragistics.Win.Misc.UltraPanel ultraPanel6;
        private System.Windows.Forms.RadioButton rbPostPrg;
        private System.Windows.Forms.RadioButton rbPostTab;
        private Infragistics.Win.Misc.UltraLabel ulMethodPost;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcDetail;
        private Infragistics.Win.Misc.UltraGroupBox ugbDetail;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ufteDetail;
    }
}
