/*
 * Edits a list of completed work operations, plus an optional premium, in a dialog form. The
 * constructor wires all control events, keeps the incoming JobsItem as _Jobs_in and builds _Jobs
 * to work on. On Load, the jobs table of _Jobs is bound to ugJobs through dtbind and the premium
 * controls are filled. Grid edits, toolbar commands and lookup dialogs change rows in place and
 * record each row's state in ISCHANGE; rows at 3 are hidden by the binding filter. GetJobs copies
 * the bound table and the premium controls back into _Jobs and returns it.
 */
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using PayGUI.PayEnv;
using PayInterface;
using PayInterface.Units;
using MELVILIA.Config;
using static PayData.Calculate;
using PayGUI.PayTools.HandBook;
using static PayData.HB;
using PayInterface.Envr;


namespace PayGUI.PayCalcPaper
{
    public partial class EntWrk: FormZBase
    {
        /// <summary>
        /// Kept unchanged so GetJobs can compare its premium pay type with the edited one and set
        /// _PremiumChange.
        /// </summary>
        private JobsItem _Jobs_in;                  // элемент с входными  операциями и премией за выполненные работы
        /// <summary>
        /// Built from the input in the constructor; SetGrid binds its _TabJobs and GetJobs writes
        /// the final table and premium values back into it.
        /// </summary>
        private JobsItem _Jobs;                     // элемент с выходными операциями и премией за выполненные работы
        /// <summary>
        /// Sits between the jobs table and ugJobs; Current and Position here decide which row the
        /// add, delete and lookup handlers act on.
        /// </summary>
        private BindingSource dtbind;
        /// <summary>
        /// Static map from toolbar tool keys to resource names, handed to
        /// MenuUtils.ChangeImagesForToolBar at the end of the constructor.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string> { { "btDelete", "delete_item" }, { "btEdit", "edit_item" }, { "btAdd", "add_item" }, { "bntFind", "find" }, { "usbFilter", "open" } };

        /// <summary>
        /// Форма карточки выполненных работ
        /// </summary>
        /// <param name="jobs">выполненные работы</param>
        public EntWrk(JobsItem jobs)
        {
            // Must run first, because every handler subscribed below refers to controls that
            // InitializeComponent creates.
            InitializeComponent();
            // Only the Cancel button is restyled, and only when the interop mode is not
            // DevExpress.
            if (Globals.InteropMode != ZvitInterface.PrgInteropMode.DevExpress) Common.UI.CustomControls.SetButtonsStyle(btCancel);
            _Jobs_in = jobs;
            // Edits go to this second item, so _Jobs_in stays as the baseline for the premium
            // comparison in GetJobs.
            _Jobs = new JobsItem(jobs);
            dtbind = new BindingSource();
            // Data binding is left to Load, so the grid is only filled once the form is being
            // shown.
            this.Load += new EventHandler(EntWrk_Load);
            this.KeyDown += new KeyEventHandler(EntWrk_KeyDown);
            this.tbManager.BeforeToolbarListDropdown += ultraToolbarsManager1_BeforeToolbarListDropdown;
            this.tbManager.ToolClick += new ToolClickEventHandler(tbManager_ToolClick);
            this.ugJobs.ClickCell += new ClickCellEventHandler(ugJobs_ClickCell);
            this.ugJobs.ClickCellButton += new CellEventHandler(ugJobs_ClickCellButton);
            this.ugJobs.AfterCellUpdate += ugJobs_AfterCellUpdate;
            this.uteVoName.EditorButtonClick += new EditorButtonEventHandler(uteVoName_EditorButtonClick);
            this.nudSum.EditorButtonClick += new EditorButtonEventHandler(nudSum_EditorButtonClick);
            this.nudPerc.EditorButtonClick += new EditorButtonEventHandler(nudPerc_EditorButtonClick);
            // Subscribed here, so later assignments to nudPerc.Value, including the ones in
            // SetPremium and premiumClear, recompute nudSum through getRSum.
            this.nudPerc.ValueChanged += new EventHandler(nudPerc_ValueChanged);
            // Runs after the toolbar manager is fully set up by InitializeComponent, swapping tool
            // images by the keys in _customRes.
            MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);
        }

        /// <summary>
        /// вывод формы
        /// </summary>
        private void EntWrk_Load(object sender, EventArgs e)
        {
            // Rows with ISCHANGE 3 are marked for deletion by DelRow, and this filter hides them
            // while keeping them in the table for saving. It is set before SetGrid gives dtbind
            // its data source.
            dtbind.Filter = "ISCHANGE < 3";
            ugJobs.DataSource = dtbind;
            PayEnv.Env.Instance().EnvView.SetPropGrid(ugJobs, true, false, true);
            // The grid must be bound before SetPremium, because SetPremium sets nudPerc.Value,
            // which triggers getRSum, which reads ugJobs summary values.
            SetGrid();                  // вывод операций
            SetPremium();               // премія за виконані роботи
        }

        /// <summary>
        /// переопределяем автоматическое добавление и удаление меню при клике правой кнопкой мыши на тулбаре
        /// </summary>
        private void ultraToolbarsManager1_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            // Cancelling the event stops the toolbar manager from showing its own toolbar list
            // when the toolbar is right-clicked.
            e.Cancel = true;
        }
        #region методы

        /// <summary>
        /// формирование грида
        /// </summary>
        private void SetGrid()
        {
            // payuni is fetched but not used further in this method.
            IPayUni payuni = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;

            // All column settings below are written as ExtendedProperties of the table's columns,
            // and the grid setup call after them receives this table.
            JOBSDataTable jobs = _Jobs._TabJobs;
            // добавление в дополнительный свойства полей - дополнительных параметров и установление их в значения по умолчанию
            if (!jobs.CODEColumn.ExtendedProperties.ContainsKey("invisible")) jobs.CODEColumn.ExtendedProperties.Add("invisible", 1);
            // Each Add here is guarded by ContainsKey, so calling SetGrid again for a table that
            // already carries these keys does not throw.
            if (!jobs.CD_OPColumn.ExtendedProperties.ContainsKey("invisible")) jobs.CD_OPColumn.ExtendedProperties.Add("invisible", 1);
            if (!jobs.SCHETColumn.ExtendedProperties.ContainsKey("invisible")) jobs.SCHETColumn.ExtendedProperties.Add("invisible", 1);
            if (!jobs.ISCHANGEColumn.ExtendedProperties.ContainsKey("invisible")) jobs.ISCHANGEColumn.ExtendedProperties.Add("invisible", 1);
            if (!jobs.OP_CHARColumn.ExtendedProperties.ContainsKey("readonly")) jobs.OP_CHARColumn.ExtendedProperties.Add("readonly", 1);
            if (!jobs.OP_NAMEColumn.ExtendedProperties.ContainsKey("readonly")) jobs.OP_NAMEColumn.ExtendedProperties.Add("readonly", 1);
            if (!jobs.SCHETNAMEColumn.ExtendedProperties.ContainsKey("readonly")) jobs.SCHETNAMEColumn.ExtendedProperties.Add("readonly", 1);
            if (!jobs.OP_CHARColumn.ExtendedProperties.ContainsKey("col_width")) jobs.OP_CHARColumn.ExtendedProperties.Add("col_width", 70);
            if (!jobs.OP_NAMEColumn.ExtendedProperties.ContainsKey("col_width")) jobs.OP_NAMEColumn.ExtendedProperties.Add("col_width", 180);
            if (!jobs.DT_ORDERColumn.ExtendedProperties.ContainsKey("col_width")) jobs.DT_ORDERColumn.ExtendedProperties.Add("col_width", 70);
            if (!jobs.QUANTITYColumn.ExtendedProperties.ContainsKey("col_width")) jobs.QUANTITYColumn.ExtendedProperties.Add("col_width", 80);
            if (!jobs.PRICEColumn.ExtendedProperties.ContainsKey("col_width")) jobs.PRICEColumn.ExtendedProperties.Add("col_width", 80);
            if (!jobs.STTIMEColumn.ExtendedProperties.ContainsKey("col_width")) jobs.STTIMEColumn.ExtendedProperties.Add("col_width", 80);
            if (!jobs.RKOEFColumn.ExtendedProperties.ContainsKey("col_width")) jobs.RKOEFColumn.ExtendedProperties.Add("col_width", 45);
            if (!jobs.RSUMColumn.ExtendedProperties.ContainsKey("col_width")) jobs.RSUMColumn.ExtendedProperties.Add("col_width", 80);
            if (!jobs.NORMTIMEColumn.ExtendedProperties.ContainsKey("col_width")) jobs.NORMTIMEColumn.ExtendedProperties.Add("col_width", 85);
            // These Adds are not guarded. PropertyCollection throws on a duplicate key, so if the
            // table already has the first key, the catch below ends the whole block at once and
            // nothing after the throwing Add runs.
            try
            {
                jobs.QUANTITYColumn.ExtendedProperties.Add("style", Infragistics.Win.UltraWinGrid.ColumnStyle.DoubleWithSpin);
                jobs.PRICEColumn.ExtendedProperties.Add("style", Infragistics.Win.UltraWinGrid.ColumnStyle.DoubleWithSpin);
                jobs.STTIMEColumn.ExtendedProperties.Add("style", Infragistics.Win.UltraWinGrid.ColumnStyle.DoubleWithSpin);
                jobs.RKOEFColumn.ExtendedProperties.Add("style", Infragistics.Win.UltraWinGrid.ColumnStyle.DoubleWithSpin);
                jobs.RSUMColumn.ExtendedProperties.Add("style", Infragistics.Win.UltraWinGrid.ColumnStyle.DoubleWithSpin);
                jobs.NORMTIMEColumn.ExtendedProperties.Add("style", Infragistics.Win.UltraWinGrid.ColumnStyle.DoubleWithSpin);
                jobs.QUANTITYColumn.ExtendedProperties.Add("formatdouble5", 1);
                jobs.PRICEColumn.ExtendedProperties.Add("formatdouble5", 1);
                jobs.STTIMEColumn.ExtendedProperties.Add("formatdouble5", 1);
                jobs.RKOEFColumn.ExtendedProperties.Add("formatdouble2", 1);
                jobs.RSUMColumn.ExtendedProperties.Add("formatdouble2", 1);
                jobs.NORMTIMEColumn.ExtendedProperties.Add("formatdouble5", 1);
                jobs.QUANTITYColumn.ExtendedProperties.Add("allign", HAlign.Right);
                jobs.PRICEColumn.ExtendedProperties.Add("allign", HAlign.Right);
                jobs.STTIMEColumn.ExtendedProperties.Add("allign", HAlign.Right);
                jobs.RKOEFColumn.ExtendedProperties.Add("allign", HAlign.Right);
                jobs.RSUMColumn.ExtendedProperties.Add("allign", HAlign.Right);
                jobs.NORMTIMEColumn.ExtendedProperties.Add("allign", HAlign.Right);
                jobs.OP_NAMEColumn.ExtendedProperties.Add("summary", 1);
                jobs.QUANTITYColumn.ExtendedProperties.Add("summary", 1);
                jobs.PRICEColumn.ExtendedProperties.Add("summary", 1);
                jobs.STTIMEColumn.ExtendedProperties.Add("summary", 1);
                jobs.RSUMColumn.ExtendedProperties.Add("summary", 1);
                jobs.NORMTIMEColumn.ExtendedProperties.Add("summary", 1);
                // RKOEF gets summary kind 2 while the other numeric columns get 1.
                jobs.RKOEFColumn.ExtendedProperties.Add("summary", 2);
                jobs.OP_CHARColumn.ExtendedProperties.Add("summary_empty", 1);
                jobs.SCHETNAMEColumn.ExtendedProperties.Add("summary_empty", 1);
                jobs.NUM_ORDERColumn.ExtendedProperties.Add("summary_empty", 1);
                jobs.DT_ORDERColumn.ExtendedProperties.Add("summary_empty", 1);
            }
            catch (Exception) { }

            // Binding dtbind to the table makes the Load filter take effect and gives the grid its
            // rows through the binding source.
            dtbind.DataSource = jobs;
            PayEnv.Env.Instance().EnvView.SetViewGrid(ugJobs, jobs, 0, 1, AutoFitStyle.None);

            // Exists guards against the column not being in band 0 after SetViewGrid. The column
            // becomes an edit-button cell that can only be activated, so its value changes only
            // through ugJobs_ClickCellButton.
            if (ugJobs.DisplayLayout.Bands[0].Columns.Exists(jobs.OP_CHARColumn.ColumnName))
            {
                ugJobs.DisplayLayout.Bands[0].Columns[jobs.OP_CHARColumn.ColumnName].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                ugJobs.DisplayLayout.Bands[0].Columns[jobs.OP_CHARColumn.ColumnName].CellActivation = Activation.ActivateOnly;
                ugJobs.DisplayLayout.Bands[0].Columns[jobs.OP_CHARColumn.ColumnName].CellButtonAppearance.ImageBackground = PayLicSchet.ResourceLS.Dots;
            }
            // Same treatment for the account name, whose button opens the account lookup in
            // ugJobs_ClickCellButton.
            if (ugJobs.DisplayLayout.Bands[0].Columns.Exists(jobs.SCHETNAMEColumn.ColumnName))
            {
                ugJobs.DisplayLayout.Bands[0].Columns[jobs.SCHETNAMEColumn.ColumnName].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
                ugJobs.DisplayLayout.Bands[0].Columns[jobs.SCHETNAMEColumn.ColumnName].CellActivation = Activation.ActivateOnly;
                ugJobs.DisplayLayout.Bands[0].Columns[jobs.SCHETNAMEColumn.ColumnName].CellButtonAppearance.ImageBackground = PayLicSchet.ResourceLS.Dots;
            }
        }

        /// <summary>
        /// Вивід премії за виконані роботи
        /// </summary>
        private void SetPremium()
        {
            // A pay type code of 0 means no premium, so all premium controls are cleared.
            if (_Jobs._PremiumCdvo == 0)
            {
                uteVoChar.Text = string.Empty;
                uteVoChar.Tag = null;
                uteVoName.Text = string.Empty;
                nudPerc.Value = (int)0;
                nudSum.Value = (int)0;
            }
            else
            {
                // The pay type is looked up in the current firm's environment. If it is not found,
                // nothing is filled and the controls keep their designer defaults.
                VoItem item = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm)._Vo.GetVo(_Jobs._PremiumCdvo);
                if (item != null)
                {
                    uteVoChar.Text = item.Charcode;
                    // The code goes into Tag, because premiumChoice and GetJobs read the selected
                    // pay type from there, not from the text.
                    uteVoChar.Tag = _Jobs._PremiumCdvo;
                    uteVoName.Text = item.Name;
                    // Setting the percent can raise ValueChanged and overwrite nudSum with a
                    // computed value. Assigning the stored sum on the next line, after the
                    // percent, puts the saved amount back.
                    nudPerc.Value = _Jobs._PremiumPerc;
                    nudSum.Value = _Jobs._PremiumSum;
                }
            }
        }

        /// <summary>
        /// Обработка нажатия клавишы Escape - закрываем форму с закрывающей кнопкой cancel
        /// </summary>
        private void EntWrk_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes with Cancel, the same result btCancel gives through its DialogResult.
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Обработка событий меню для грида
        /// </summary>
        private void tbManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Keys come from the designer tools. Keys with no case here, such as btEdit and
            // bntFind, do nothing in this handler.
            string info_key = e.Tool.Key;
            switch (info_key)
            {
                case "btAdd":
                    AddRow();
                    break;
                case "btDelete":
                    DelRow();
                    break;
                case "btSelect":
                    SelectRow();
                    break;
                case "btSelectAll":
                    SelectAllRow();
                    break;
                case "btDeSelect":
                    DeSelectRow();
                    break;
            }
        }

        /// <summary>
        /// Обработка в гриде изменения признака отметки 
        /// </summary>
        private void ugJobs_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // On the empty template add-row, a click on the CHECK cell goes straight into edit
            // mode, so the first click is not lost on activating the row.
            if (e.Cell.Column.Key == "CHECK" && e.Cell.Row.IsUnmodifiedTemplateAddRow)
            {
                ugJobs.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Обработка grid с операциями
        /// </summary>
        private void ugJobs_ClickCellButton(object sender, CellEventArgs e)
        {
            // Starts at 0, so the lookup opens with no preselection when the row has no code. The
            // SCHETNAME branch reuses this variable for the account code.
            long cd_op = 0;
            // The grid rows come through dtbind, so the table is read from its DataSource, not
            // from the grid.
            JOBSDataTable tabjobs = (dtbind.DataSource as JOBSDataTable);

            switch (e.Cell.Column.Key)
            {
                //столбец операций
                case "OP_CHAR":
                    #region столбец операции
                    // получаем код операции из строки грида
                    if (e.Cell.Row.Cells[tabjobs.CD_OPColumn.ColumnName].Value != DBNull.Value) cd_op = Convert.ToInt64(e.Cell.Row.Cells[tabjobs.CD_OPColumn.ColumnName].Value);
                    // передаем код операции в форму выбора операции и получаем новый код операции
                    ENTOPDataTable tabop = EntOp.Run(cd_op);
                    // переносим полученную информацию с выбранной записи в строку грида
                    foreach (ENTOPRow op in tabop.Rows)
                    {
                        // Returned rows without CODE are skipped. Each remaining row is written
                        // into the same current row, so if several are returned, the last one
                        // wins.
                        if (op[tabop.CODEColumn.ColumnName] != DBNull.Value && dtbind.Current != null)
                        {
                            // The values go into dtbind.Current, the row the binding source has as
                            // current.
                            JOBSRow rw = (dtbind.Current as DataRowView).Row as JOBSRow;
                            if (rw != null)
                            {
                                rw.CD_OP = op.CODE;
                                rw.OP_CHAR = op[tabop.CD_OPColumn.ColumnName] == DBNull.Value ? string.Empty : op.CD_OP;
                                rw.OP_NAME = op[tabop.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : op.NAME;
                                rw.PRICE = op[tabop.PRICEColumn.ColumnName] == DBNull.Value ? 0 : op.PRICE;
                                rw.STTIME = op[tabop.STTIMEColumn.ColumnName] == DBNull.Value ? 0 : op.STTIME;
                                // Only rows at 0 move to 2. A row at 1, added in this form, keeps
                                // 1, so it is still treated as new.
                                if (rw.ISCHANGE == 0) rw.ISCHANGE = 2;
                                // AcceptChanges keeps rows in the Unchanged state, which DelRow
                                // relies on when it deletes checked rows.
                                rw.Table.AcceptChanges();
                            }
                        }
                    }
                    #endregion
                    // Choosing a new operation resets PRICE and STTIME, but RSUM and NORMTIME are
                    // not recomputed in this branch.
                    break;
                // нажатие кнопки "..." в столбце счет учета
                case "SCHETNAME":
                    // получаем код счета из строки грида
                    if (e.Cell.Row.Cells[tabjobs.SCHETColumn.ColumnName].Value != DBNull.Value) cd_op = Convert.ToInt64(e.Cell.Row.Cells[tabjobs.SCHETColumn.ColumnName].Value);
                    // передаем код счета в форму выбора счета и получаем новый код счета
                    Dictionary<string, object> cd_sc = HandBookEdit.GetRecord(435, cd_op);
                    // переносим полученную информацию с выбранной записи в строку грида
                    if (cd_sc.Count > 1)
                    {
                        // A dictionary with more than one entry is taken as a real selection. CODE
                        // and NUM must be present, or the indexer throws.
                        e.Cell.Row.Cells[tabjobs.SCHETColumn.ColumnName].Value = long.Parse(cd_sc["CODE"].ToString());
                        e.Cell.Row.Cells[tabjobs.SCHETNAMEColumn.ColumnName].Value = cd_sc["NUM"].ToString();
                        JOBSRow rw = (dtbind.Current as DataRowView).Row as JOBSRow;
                        // The same rule as for operations: an unchanged row becomes 2, and a new
                        // row stays 1.
                        if (rw.ISCHANGE == 0) rw.ISCHANGE = 2;
                    }
                // Any other column's button does nothing.
                break;
            }
            
        }

        /// <summary>
        /// Обработка кнопок для редактирования вида оплат
        /// </summary>
        private void uteVoName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Button keys match the designer setup of uteVoName: "show" opens the picker and "del"
            // clears the premium.
            switch (e.Button.Key)
            {
                case "show":
                    //вызов окна выбора данных
                    premiumChoice();
                    break;
                case "del":
                    //очистка полей для вывода премии
                    premiumClear();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// обработка кнопки очистки поля для суммы премии
        /// </summary>
        private void nudSum_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Clearing the sum does not touch the percent.
            if (e.Button.Key == "del")
                nudSum.Value = 0;
        }

        /// <summary>
        /// обработка кнопки очистки поля для процентов премии
        /// </summary>
        private void nudPerc_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Setting the percent to 0 raises ValueChanged, and getRSum then returns 0, so nudSum
            // is cleared too.
            if (e.Button.Key == "del")
                nudPerc.Value = 0;
        }

        /// <summary>
        /// после изменения данных в гриде вычисляем суммы столбцов и переопределяем данные в нижнем блоке суммы без премии
        /// </summary>
        private void ugJobs_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Any edit moves an unchanged row (0) to 2; rows at 1 or 3 keep their state.
            if (short.Parse(e.Cell.Row.Cells["ISCHANGE"].Value.ToString()) == 0)
                e.Cell.Row.Cells["ISCHANGE"].Value = 2;           // событие изменения записи

            JOBSDataTable dt = dtbind.DataSource as JOBSDataTable;

            // Only the edited column decides what is recomputed: price or coefficient gives 1,
            // STTIME gives 2, QUANTITY gives 3, and anything else gives 0.
            if (dt != null)
            {
                int col = 0;
                // Writes to RSUM and NORMTIME below fire this handler again, but those columns map
                // to 0, so the nested call only checks ISCHANGE and does not loop.
                if (e.Cell.Column.Key == dt.PRICEColumn.ColumnName || e.Cell.Column.Key == dt.RKOEFColumn.ColumnName) col = 1;
                else if (e.Cell.Column.Key == dt.STTIMEColumn.ColumnName) col = 2;
                else if (e.Cell.Column.Key == dt.QUANTITYColumn.ColumnName) col = 3;
                // Example: quantity 4, price 12.5 and coefficient 1.2 give RSUM 4 × 12.5 × 1.2 =
                // 60. An empty cell counts as 0, so the product is 0.
                if (col == 1 || col == 3)
                {
                    double quan = 0, price = 0, rkoef = 0;
                    if (e.Cell.Row.Cells[dt.QUANTITYColumn.ColumnName].Value != null && e.Cell.Row.Cells[dt.QUANTITYColumn.ColumnName].Value != DBNull.Value)
                        quan = Convert.ToDouble(e.Cell.Row.Cells[dt.QUANTITYColumn.ColumnName].Value);
                    if (e.Cell.Row.Cells[dt.PRICEColumn.ColumnName].Value != null && e.Cell.Row.Cells[dt.PRICEColumn.ColumnName].Value != DBNull.Value)
                        price = Convert.ToDouble(e.Cell.Row.Cells[dt.PRICEColumn.ColumnName].Value);
                    if (e.Cell.Row.Cells[dt.RKOEFColumn.ColumnName].Value != null && e.Cell.Row.Cells[dt.RKOEFColumn.ColumnName].Value != DBNull.Value)
                        rkoef = Convert.ToDouble(e.Cell.Row.Cells[dt.RKOEFColumn.ColumnName].Value);
                    e.Cell.Row.Cells[dt.RSUMColumn.ColumnName].Value = quan * price * rkoef;
                }
                // Example: quantity 4 and standard time 0.5 give NORMTIME 2. A quantity edit runs
                // both branches, updating RSUM and NORMTIME.
                if (col == 2 || col == 3)
                {
                    double quan = 0, sttime = 0;
                    if (e.Cell.Row.Cells[dt.QUANTITYColumn.ColumnName].Value != null && e.Cell.Row.Cells[dt.QUANTITYColumn.ColumnName].Value != DBNull.Value)
                        quan = Convert.ToDouble(e.Cell.Row.Cells[dt.QUANTITYColumn.ColumnName].Value);
                    if (e.Cell.Row.Cells[dt.STTIMEColumn.ColumnName].Value != null && e.Cell.Row.Cells[dt.STTIMEColumn.ColumnName].Value != DBNull.Value)
                        sttime = Convert.ToDouble(e.Cell.Row.Cells[dt.STTIMEColumn.ColumnName].Value);
                    e.Cell.Row.Cells[dt.NORMTIMEColumn.ColumnName].Value = quan * sttime;
                    // Called directly with nulls to refresh the premium sum from the new grid
                    // totals, since nudPerc itself did not change.
                    nudPerc_ValueChanged(null, null);
                }
            }
        }

        /// <summary>
        /// Обработка процентов в премии
        /// </summary>
        private void nudPerc_ValueChanged(object sender, EventArgs e)
        {
            // Overwrites whatever sum was typed, so a premium sum follows the percent whenever the
            // percent or the totals change.
            nudSum.Value = getRSum();       //вычисляем сумму премии
        }

        /// <summary>
        /// Вычисление суммы премии по проценту от итоговой суммы
        /// </summary>
        private double getRSum()
        {
            JOBSDataTable tab = dtbind.DataSource as JOBSDataTable;
            // The base is the grid summary at index 9, parsed from its text. Example: percent 10
            // and a summary of 2500 give 10 × 2500 / 100 = 250.
            return Convert.ToDouble(nudPerc.Value) * double.Parse(ugJobs.Rows.SummaryValues[9].Value.ToString()) / 100;
        }

        /// <summary>
        /// Добавление записей в таблицу грида operation в гриде ugJobs при добавлении операции
        /// </summary>
        /// <returns>вставленная запись</returns>
        private UltraGridRow AddRow()
        {
            // The current row's operation code, if any, is handed to the picker as its starting
            // point.
            long op_cd = 0;
            JOBSRow rw;
            //если есть выбранная запись, то добавляем из нее справочную информацию в тот же участок
            if (dtbind.Current != null)
            {
                rw = (dtbind.Current as DataRowView).Row as JOBSRow;
                op_cd = rw.CD_OP;
            }
            ENTOPDataTable tabop = EntOp.Run(op_cd);
            // BeginUpdate holds grid repainting while rows are added; EndUpdate after the loop
            // paints once.
            ugJobs.BeginUpdate();
            foreach (ENTOPRow op in tabop.Rows)
            {
                // One new row is made for each operation returned; an empty result adds nothing.
                rw = (dtbind.AddNew() as DataRowView).Row as JOBSRow;
                rw.CD_OP = op[tabop.CODEColumn.ColumnName] == DBNull.Value ? 0 : op.CODE;
                rw.OP_CHAR = op[tabop.CD_OPColumn.ColumnName] == DBNull.Value ? string.Empty : op.CD_OP;
                rw.OP_NAME = op[tabop.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : op.NAME;
                rw.PRICE = op[tabop.PRICEColumn.ColumnName] == DBNull.Value ? 0 : op.PRICE;
                rw.STTIME = op[tabop.STTIMEColumn.ColumnName] == DBNull.Value ? 0 : op.STTIME;
                rw.QUANTITY = (double)1;
                rw.RKOEF = (double)1;
                // With quantity and coefficient both 1, the RSUM formula reduces to the price,
                // e.g. price 12.5 gives RSUM 12.5. Likewise NORMTIME equals STTIME.
                rw.RSUM = rw.PRICE;
                rw.NORMTIME = rw.STTIME;
                // ISCHANGE 1 marks a row created in this form; DelRow removes such rows outright
                // instead of marking them 3.
                rw.ISCHANGE = (short)1;
                rw.Table.Rows.Add(rw);
                // Accepting the new row leaves it Unchanged, so a later Delete marks it instead of
                // detaching it.
                rw.Table.AcceptChanges();
            }
            ugJobs.EndUpdate();
            // The only return is null, so callers get no row back.
            return null;
        }

        /// <summary>
        /// Удаление записей в таблице operation, всегда удаляем текущую запись(Current) + все с отметкой Check. 
        /// Если у одной из удаляемых записей ISCHANGE=1 (новая запись) - не изменяем ISCHANGE, чтобы при записи не было фиктивных update.
        /// </summary>
        private void DelRow()
        {
            // Nothing changes unless the user confirms.
            if (MsgBox.Show(PayGUI.Properties.Resources.AskDelRecords, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    //прорисовка отключена
                    ugJobs.BeginUpdate();
                    if (dtbind.Current != null)
                    {
                        JOBSRow rw = (dtbind.Current as DataRowView).Row as JOBSRow;

                        // Rows at 0 or 2 already exist in storage, so they are only marked 3 and
                        // hidden by the filter for the saving code to handle.
                        if (rw.ISCHANGE == 0 || rw.ISCHANGE == 2) rw.ISCHANGE = 3;
                        else if (rw.ISCHANGE == 1)
                        {
                            // The position is restored after removal. Example: at position 4 of 5
                            // rows, removal leaves 4 rows, and 4 > 3, so the position moves to the
                            // last row, 3.
                            int cur_pos = dtbind.Position;
                            dtbind.RemoveCurrent();
                            if (cur_pos <= dtbind.Count - 1) dtbind.Position = cur_pos;
                            else if (dtbind.Count > 0) dtbind.Position = dtbind.Count - 1;
                        }
                    }
                    JOBSDataTable tab = dtbind.DataSource as JOBSDataTable;

                    // Checked rows are handled on top of the current row. The Deleted test skips
                    // rows already deleted, and a null CHECK is treated as unchecked.
                    foreach (JOBSRow rw in tab.Rows)
                    {
                        if (rw.RowState != DataRowState.Deleted && rw[tab.CHECKColumn.ColumnName] != DBNull.Value && rw.CHECK)
                        {
                            // Rows are Unchanged after earlier AcceptChanges calls, so Delete only
                            // marks them during the loop. The AcceptChanges below then removes
                            // them.
                            if (rw.ISCHANGE == 0 || rw.ISCHANGE == 2) rw.ISCHANGE = 3;
                            else if (rw.ISCHANGE == 1) rw.Delete();
                        }
                    }

                    // Ends the delete state and takes the Deleted rows out of the table; rows
                    // marked 3 stay.
                    tab.AcceptChanges();
                }
                finally
                {
                    //прорисовка включена
                    ugJobs.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Установка отметок в таблице operation
        /// </summary>
        private void SelectRow()
        {
            // Each marking method pauses repainting around one Unit.SelectAll call on dtbind, and
            // the finally block resumes it even if the call throws.
            ugJobs.BeginUpdate();
            try
            {
                // The flag pair true, false selects this variant; the other two methods pass
                // false, true and false, false.
                Env.Instance().Unit.SelectAll(dtbind, true, false);
            }
            finally { ugJobs.EndUpdate(); }
        }

        /// <summary>
        /// Установка всех отметок в таблице operation
        /// </summary>
        private void SelectAllRow()
        {
            ugJobs.BeginUpdate();
            try
            {
                Env.Instance().Unit.SelectAll(dtbind, false, true);
            }
            finally { ugJobs.EndUpdate(); }
        }

        /// <summary>
        /// Снятие всех отметок в таблице operation
        /// </summary>
        private void DeSelectRow()
        {
            ugJobs.BeginUpdate();
            try
            {
                Env.Instance().Unit.SelectAll(dtbind, false, false);
            }
            finally { ugJobs.EndUpdate(); }
        }

        /// <summary>
        /// Вынов окна выбора вида оплат (премии)
        /// </summary>
        /// <returns></returns>
        private bool premiumChoice()
        {
            // The picker table has NUM and NAME as visible read-only columns and CODE as a hidden
            // Int64 column that carries the pay type code back.
            const string name = "NAME";
            const string num = "NUM";
            const string code = "CODE";
            DataTable tbl = new DataTable();
            string[] cols = { num, name, code };

            //колонка Код
            DataColumn col = tbl.Columns.Add(cols[0], Type.GetType("System.String"));
            col.Caption = "Код";
            col.ExtendedProperties.Add("readonly", 1);

            //колонка Найменування
            col = tbl.Columns.Add(cols[1], Type.GetType("System.String"));
            col.Caption = "Найменування";
            col.ExtendedProperties.Add("readonly", 1);

            //колонка Код (невидимая)
            col = tbl.Columns.Add(cols[2], Type.GetType("System.Int64"));
            col.Caption = "Код";
            col.ExtendedProperties.Add("readonly", 1);
            col.ExtendedProperties.Add("invisible", 1);

            // The current premium code from uteVoChar.Tag is passed to the picker, or 0 when no
            // premium is set.
            long cd = 0;
            if (uteVoChar.Tag != null) cd = int.Parse(uteVoChar.Tag.ToString());
            VoList voL = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm)._Vo;
            // Only pay types returned by GetVoByParam(225, 1) are offered; codes that GetVo cannot
            // resolve are skipped.
            foreach (int itm in voL.GetVoByParam(225, 1))
            {
                VoItem v = voL.GetVo(itm);
                if (v != null)
                {
                    DataRow drw = tbl.NewRow();
                    drw[num] = v.Charcode;
                    drw[name] = v.Name;
                    drw[code] = v.Code;
                    drw.Table.Rows.Add(drw);
                    drw.Table.AcceptChanges();
                }
            }
            Dictionary<string, object> item = HandBookEdit.GetRecord(tbl, cd, "Довідник видів оплат (премії)", true, false);
            // More than one entry counts as a selection. Otherwise the controls are left unchanged
            // and the method still returns true.
            if (item.Count > 1)
            {
                object val = new object();
                // A missing column ends the method with false, and no control has been changed at
                // that point. The cast needs CODE boxed as long, which the Int64 column gives.
                if (!item.TryGetValue(cols[2], out val)) return false;
                cd = (long)val;
                if (!item.TryGetValue(cols[0], out val)) return false;
                string charcode = val.ToString();
                if (!item.TryGetValue(cols[1], out val)) return false;
                string nam = val.ToString();
                uteVoChar.Text = charcode;
                // The code is stored as int, matching SetPremium, and GetJobs reads it back with
                // int.Parse. Choosing a pay type leaves the percent and sum as they were.
                uteVoChar.Tag = (int)cd;
                uteVoName.Text = nam;
            }

            return true;
        }

        /// <summary>
        /// Очистка полей для вывода информации о преми
        /// </summary>
        private void premiumClear()
        {
            // Same clearing as the no-premium case in SetPremium; the percent reset also zeroes
            // the sum through ValueChanged.
            uteVoChar.Text = string.Empty;
            uteVoChar.Tag = null;
            uteVoName.Text = string.Empty;
            nudPerc.Value = (int)0;
            nudSum.Value = (int)0;
        }
        #endregion

        #region открытые методы
        /// <summary>
        /// Получение выполненных работ
        /// </summary>
        public JobsItem GetJobs()
        {
            // The table bound to the grid is written back, including rows at ISCHANGE 3 that the
            // filter hid.
            _Jobs._TabJobs = dtbind.DataSource as JOBSDataTable;
            _Jobs._PremiumCdvo = 0;
            // The pay type comes only from uteVoChar.Tag; no Tag means no premium.
            if (uteVoChar.Tag != null) _Jobs._PremiumCdvo = int.Parse(uteVoChar.Tag.ToString());

            if (_Jobs._PremiumCdvo == 0)
            {
                _Jobs._PremiumPerc = 0;
                _Jobs._PremiumSum = 0;
            }
            else
            {
                // The flag is only ever set here, never cleared, and only when a premium is
                // present and its code differs from the input item.
                if (_Jobs_in._PremiumCdvo != _Jobs._PremiumCdvo) _Jobs._PremiumChange = true;
                _Jobs._PremiumPerc = Convert.ToDouble(nudPerc.Value);
                // A percent takes precedence, and then the sum is stored as 0. Example: percent 0
                // and sum 300 store 300, while percent 5 stores sum 0.
                if (_Jobs._PremiumPerc == 0) _Jobs._PremiumSum = Convert.ToDouble(nudSum.Value);
                else _Jobs._PremiumSum = 0;
            }
            return _Jobs;
        }
        #endregion
    }
}
