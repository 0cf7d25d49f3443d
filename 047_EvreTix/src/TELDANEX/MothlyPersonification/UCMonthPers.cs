/*
 * Lists the current firm's monthly packages for one period in a two-level grid, with packages on
 * top and their documents beneath, and runs the tab's toolbar commands on the active package or
 * document. RefreshGrid rebuilds a DataSet from IMonthPers and IReps queries and rebinds it.
 * Command handlers resolve the package code from the active cell or row, where a document row
 * yields its parent's code, call the services and then reload. DBF imports and consolidation run
 * on worker threads while the UI thread pumps messages. In modern view a properties panel follows
 * the active package and routes its action links back into sending and mail checks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.ComponentModel;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared.Client;
using ZvitShared.Helpers;
using static ZvitData.RepDS;
using static ZvitData.MonthPers;
using static ZvitData.DocJournalDS;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.TELDANEX.Personification;
using EvreTix.TELDANEX.MothlyPersonification.Import;
using EvreTix.TELDANEX.MothlyPersonification.Export;


namespace EvreTix.TELDANEX.MothlyPersonification
{
    using Utils = ZvitClientInterface.Utils;
    [ToolboxItem(false), DesignTimeVisible(false)]
    public partial class UCMonthPers : UserControl, ITabUserControl2, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter
    {
        /// <summary>
        /// Form codes that tell the grid's rows apart. YrlCode marks the package document on the
        /// top band. The six codes from 5859 to 5864 are the documents that get FP04xxB01 MAIN/TAB1
        /// rows, DBF row import and cancelling copies. The d-codes are opened, deleted and printed
        /// with their own rules in edit_Execute, DeleteDocByFormAndCardCode and print_Execute.
        /// </summary>
        private enum EFormCode : int
        {
            SpCode = 5859,
            IndaniCode = 5860,
            IndaniOtherCode = 5861,
            BsvCode = 5862,
            IndaniSovbesCode = 5863,
            IndaniSoldierCode = 5864,
            d23Code = 5844,
            d31Code = 5850,
            d32Code = 5849,
            d34Code = 5845,
            /// <summary>
            /// CreateYrlAndDoc and load_from_1c_Execute create packages with the literal 5858
            /// rather than this member, so the literal and this value must stay equal.
            /// </summary>
            YrlCode = 5858
        }
        #region private fields of the class

        /// <summary>
        /// Контроллер таблицы
        /// </summary>
        private GridController _GridCtrl;

        /// <summary>
        /// Ссылка на MainWindow.
        /// </summary>
        private ZvitClientInterface.IMainWindow _MainWindow;

        /// <summary>
        /// Owns the selected period once the constructor has filled the combos. PerDate and PerType
        /// read from it, not from the perDate and perType fields.
        /// </summary>
        private PerCombo perCombos;

        /// <summary>
        /// While true, RefreshGrid returns at once. Only the constructor sets it, so filling the
        /// combos and probing the menu cannot trigger a reload before the control is ready.
        /// </summary>
        private bool updateLock = false;

        /// <summary>
        /// Created only when Globals.ModernView is set and stays null otherwise, which is why every
        /// use checks it for null or checks ModernView first.
        /// </summary>
        private IPropsTabViewer _PropsTabViewer = null;

        /// <summary>
        /// Ознака оновлення таблиці
        /// </summary>
        bool RefreshGrd;

        /// <summary>
        /// Package code last loaded into the properties panel. ugDocTree_AfterRowActivate compares
        /// it with CurrCardcode so that moving between documents of the same package does not
        /// reopen that package.
        /// </summary>
        private long _CurYrlCardCode = 0;

        IMonthPers monthPers;

        /// <summary>
        /// Resolved from the environment provider on first use and then cached. The `as` cast
        /// leaves it null if the provider returns some other type, and callers do not check for
        /// that.
        /// </summary>
        IMonthPers MonthPers
        {
            get
            {
                if (monthPers == null)
                {
                    monthPers = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IMonthPers)) as IMonthPers;
                }
                return monthPers;
            }
        }

        IReps reps;

        /// <summary>
        /// Same lazy pattern as MonthPers: the first access asks the provider for IReps and later
        /// accesses reuse the cached object.
        /// </summary>
        IReps Reps
        {
            get
            {
                if (reps == null)
                {
                    reps = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
                }
                return reps;
            }
        }

        /// <summary>
        /// Seed values for InitMonYearCombos only. After the constructor, the period the user picks
        /// lives in perCombos and is read through PerDate and PerType.
        /// </summary>
        DateTime perDate;
        EPeriodType perType;

        #endregion

        public UCMonthPers(IMainWindow w)
        {
            InitializeComponent();

            // Custom draw filter for how selected rows are painted. It is set before any data is
            // bound.
            this.ugDocTree.DrawFilter = new GridSelectionDrawFilter();

            // Locks RefreshGrid so that nothing in the rest of the setup reloads the grid with
            // half-initialised period data.
            updateLock = true;
            _MainWindow = w;

            perCombos = new PerCombo();
            // The default period is the first day of the previous month. A day in mid-March gives
            // 1 February of the same year, and any day in January gives 1 December of the year
            // before.
            perDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            // The default is clamped so it never falls before the first month of 2010, the same
            // year that InitMonYearCombos receives as its last argument.
            if (this.perDate < new DateTime(2010, 1, 1))
            {
                perDate = new DateTime(2010, 1, 1);
            }
            perType = EPeriodType.Month;

            // Detaching the shared handler from both combos keeps InitMonYearCombos' own
            // selections from running RefreshGrid and the wrong-period warning while the combos
            // are being filled.
            tsComboPeriod.SelectedIndexChanged -= new EventHandler(tsComboPeriod_SelectedIndexChanged);
            tsComboYear.SelectedIndexChanged -= new EventHandler(tsComboPeriod_SelectedIndexChanged);

            // Fills the period and year combos from the seed date and type. From here on,
            // perCombos reports whatever the user selects.
            perCombos.InitMonYearCombos(this.perDate, this.perType, this.tsComboPeriod, this.tsComboYear, true, 2010);

            // The handler is re-attached only after the combos hold their initial selection, so
            // only the user's later changes reload the grid.
            tsComboPeriod.SelectedIndexChanged += new EventHandler(tsComboPeriod_SelectedIndexChanged);
            tsComboYear.SelectedIndexChanged += new EventHandler(tsComboPeriod_SelectedIndexChanged);

            // Each new instance checks the shared auto-calculation button. AutoCalcTab1 reads this
            // state back and passes it to every UpdateShortCutForPerson call and to DBF import.
            ToolBase autoCalcMenu = _MainWindow.GetMenuItemByName("autoCalcTab1");
            if (autoCalcMenu != null)
            {
                (autoCalcMenu as StateButtonTool).Checked = true;
            }

            // Unlocking before the first RefreshGrid makes that call the only load performed
            // during construction.
            updateLock = false;

            RefreshGrid();

            if (Globals.ModernView)
            {

                // The properties panel gets the splitter to resize against and this control as its
                // ITabPropsDocEditAdapter. It is docked inside panelOper, which sits below the
                // grid.
                _PropsTabViewer = new UCPropsTab(null, this.propsSplitter, this)
                {
                    Dock = DockStyle.Fill,
                    Parent = panelOper
                };
                (_PropsTabViewer as UCPropsTab).EnableAppendixTab = false;

                // Fills the action links once at startup; FillNextActionTab clears them when the
                // panel has no document. The Action handler is attached afterwards, so clicks on
                // those links are routed to _PropsTabViewer_Action.
                FillNextActionTab();
                _PropsTabViewer.Action += new EventHandler<DocPropsActionEventArgs>(_PropsTabViewer_Action);
            }
            else
            {
                // In classic view the bottom panel and its splitter are hidden, so the grid takes
                // all the space.
                panelOper.Visible = false;
                propsSplitter.Visible = false;
            }

            // Only a warning: the control is still fully built when the selected year is not 2010.
            // send_Execute is where that year actually blocks an operation.
            if (this.PerDate.Year != 2010)
            {
                ZvitClientInterface.MsgBox.Show(EvreTix.Properties.MonthPers.WrongMPPeriod, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Routes action links from the properties panel. "Sign", "Send" and "SendAgain" all run
        /// send_Execute, which signs the package and then mails it. "CheckMail" polls incoming
        /// mail. Setting Perfomed tells the panel the link was handled; names not listed here leave
        /// it unset.
        /// </summary>
        private void _PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
        {
            switch (e.Name)
            {
                case "Sign":
                    this.send_Execute(null);
                    e.Perfomed = true;
                    break;
                case "Send":
                case "SendAgain":
                    this.send_Execute(null);
                    e.Perfomed = true;
                    break;
                case "CheckMail":
                    Utils.GetMailer().Receive(false);
                    e.Perfomed = true;
                    break;
                case "ReadLastKvt":
                    break;
            }
        }
        /// <summary>
        /// Код відмітки, коли документ найвищого рівня
        /// </summary>
        private long CurrCardcode
        {
            // An active cell takes precedence over the active row. A top-band row gives its own
            // CARDCODE and a document row gives its parent package's CARDCODE, so the result is
            // always a package code. With nothing active the result is 0.
            get
            {
                long r = 0;
                if (this.ugDocTree.ActiveCell != null)
                {
                    if (this.ugDocTree.ActiveCell.Row.ParentRow == null)
                    {
                        r = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                    }
                    else
                    {
                        r = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
                    }
                }
                else if (this.ugDocTree.ActiveRow != null)
                {
                    if (this.ugDocTree.ActiveRow.ParentRow == null)
                    {
                        r = Convert.ToInt64(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                    }
                    else
                    {
                        r = Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                    }
                }
                return r;
            }
        }

        private DateTime PerDate { get { return this.perCombos.PerDate; } }

        private EPeriodType PerType { get { return this.perCombos.PerType; } }

        /// <summary>
        /// Falls back to true when the main window has no "autoCalcTab1" button. Otherwise it
        /// reflects whether that button is checked.
        /// </summary>
        private bool AutoCalcTab1
        {
            get
            {
                bool r = true;    
                ToolBase autoCalcMenu = _MainWindow.GetMenuItemByName("autoCalcTab1");
                if (autoCalcMenu != null)
                {
                    r = (autoCalcMenu as StateButtonTool).Checked;
                }

                return r;
            }
        }

        #region private stuffs of the class

        /// <summary>
        /// Запуск форми на виконання.
        /// </summary>
        /// <param name="w">Ссылка на Main</param>
        public static void Run(IMainWindow w)
        {
            // Keeps one tab of this kind per main window when opened through here. An existing
            // instance is reused, and a new one is created and linked only when none is found.
            UserControl uc = null;

            foreach (UserControl c in w.TabUserControls)
            {
                if (c is UCMonthPers)
                {
                    uc = c;
                    break;
                }
            }

            if (uc == null)
            {
                uc = new UCMonthPers(w);
                w.LinkControl(uc);
            }

            // Activation and the subsystem colour are applied on every call, whether the tab was
            // found or just created.
            w.ActivateControl(uc);
            w.ApplySubSysSubColor(SubSystems.Uppd, uc);
        }

        #endregion

        #region Overriding methods

        /// <summary>
        /// Off/on button control.
        /// </summary>
        public void UpdateMenu()
        {
            // Shows this tab's menu items and buttons each time the tab asks for its menu. Items
            // the main window does not have are skipped.
            ToolBase tb = _MainWindow.GetMenuItemByName("send");
            if (tb != null)
            {
                tb.SharedProps.Visible = true;
            }
            tb = _MainWindow.GetMenuItemByName("check_doc");
            if (tb != null)
            {
                tb.SharedProps.Visible = true;
            }
            tb = _MainWindow.GetMenuItemByName("exportMonthPersDBF");
            if (tb != null)
            {
                tb.SharedProps.Visible = true;
            }
            tb = _MainWindow.GetMenuItemByName("addrowsFromDBFMonthPers");
            if (tb != null)
            {
                tb.SharedProps.Visible = true;
            }
            tb = _MainWindow.GetMenuItemByName("crtCorrected");
            if (tb != null)
            {
                tb.SharedProps.Visible = true;
            }
            tb = _MainWindow.GetMenuItemByName("crtCanceled");
            if (tb != null)
            {
                tb.SharedProps.Visible = true;
            }
            tb = _MainWindow.GetMenuItemByName("autoCalcTab1");
            if (tb != null)
            {
                tb.SharedProps.Visible = true;
            }
            tb = _MainWindow.GetMenuItemByName("consolidate_mnthPers");
            if (tb != null)
            {
                tb.SharedProps.Visible = true;
            }

            // The 1C import button stays visible but is enabled only while the 1C interop
            // component reports itself available.
            tb = _MainWindow.GetButtonToolByName("load_from_1c");
            if (tb != null)
            {
                if (!Globals.MainWindow.Interop1C.Available)
                {
                    tb.SharedProps.Enabled = false;
                }
                else
                {
                    tb.SharedProps.Enabled = true;
                }
            }

            tb = _MainWindow.GetButtonToolByName("save_crypt_doc");
            if (tb != null)
            {
                tb.SharedProps.Visible = true;
            }
            // Reloads the grid so that returning to the tab shows changes made elsewhere.
            RefreshGrid();
        }

        /// <summary>
        /// Перевіряє, чи дозволено закривати вкладку
        /// </summary>
        /// <returns>True - дозволено закривати вкладку</returns>
        public bool CloseQuery()
        {
            // Saves the grid layout that UCMonthPers_Load restored through the same
            // GridController, then always allows the tab to close.
            _GridCtrl.SaveView();
            return true;
        }

        /// <summary>
        /// Встановлює чи зчитує caption вкладки формою
        /// </summary>
        public string Caption
        {
            get
            {
                // The tab caption is fixed; the setter ignores any value.
                return "Щомісячна персоніфікація";
            }
            set { }
        }

        public void RefreshView()
        {
            // Reloads the grid and period label, then the properties panel's card journal when the
            // modern-view panel exists.
            this.RefreshGrid();
            this.RefreshLblPeriod();
            if (_PropsTabViewer != null && Globals.ModernView)
            {
                _PropsTabViewer.UpdateCardJournal();
            }
        }

        /// <summary>
        /// Кнопка Створити коригівних періодичних пачок Budget.
        /// </summary>
        /// <param name="tool">Доступ до панелі інструментів.</param>
        private void crtCorrected_Execute(ToolBase tool)
        {
            // Creates a corrective package document from an initial one. FORMCODE, CARDCODE and
            // FORM_TYPE come from the active cell's row, or from the active row when no cell is
            // active. CRTDATE comes from that row's parent package, so it stays at its default on
            // a top-band row.
            int type_of_form = 0;
            long Cardcode = 0;
            int form_code = 0;
            DateTime crt_date = new DateTime();
            if (this.ugDocTree.ActiveCell != null)
            {
                if (this.ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != System.DBNull.Value)
                {
                    form_code = Convert.ToInt32(this.ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                }
                if (this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != System.DBNull.Value)
                {
                    Cardcode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                }
                if (this.ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value != System.DBNull.Value)
                {
                    type_of_form = Convert.ToInt32(this.ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value);
                }
                if (ugDocTree.ActiveCell.Row.ParentRow != null && this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CRTDATE"].Value != System.DBNull.Value)
                {
                    crt_date = Convert.ToDateTime(this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CRTDATE"].Value);
                }
            }
            else if (this.ugDocTree.ActiveRow != null)
            {
                if (this.ugDocTree.ActiveRow.Cells["FORMCODE"].Value != System.DBNull.Value)
                {
                    form_code = Convert.ToInt32(this.ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                }
                if (this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value != System.DBNull.Value)
                {
                    Cardcode = Convert.ToInt64(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                }
                if (this.ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value != System.DBNull.Value)
                {
                    type_of_form = Convert.ToInt32(this.ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value);
                }
                if (ugDocTree.ActiveRow.ParentRow != null && this.ugDocTree.ActiveRow.ParentRow.Cells["CRTDATE"].Value != System.DBNull.Value)
                {
                    crt_date = Convert.ToDateTime(this.ugDocTree.ActiveRow.ParentRow.Cells["CRTDATE"].Value);
                }
            }
            
            // Only initial documents (FORM_TYPE 1) can be corrected. Any other row, including
            // package rows, does nothing.
            if (type_of_form == 1)
            {
                MonthPersMain d = new MonthPersMain(this.PerType, this.PerDate);
                // Looks up the latest existing package for this firm and period that matches the
                // parent's creation date. A positive code means there is a package the new
                // document could join.
                long lastYrl = MonthPers.GetLastYrl(Globals.CurrentFirm, (int)this.PerType, this.PerDate, (long)EFormCode.YrlCode, crt_date);
                if (lastYrl > 0)
                {
                    // Answering Yes sets lastYrl to 0, so CreateYrlAndDoc builds a fresh package.
                    // Answering No tries to reuse the found package, subject to the two checks
                    // below.
                    if (ZvitClientInterface.MsgBox.Show("Створити нову пачку?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        lastYrl = 0;
                    }
                    else
                    {
                        // A signing-registry entry means the package is already in signing. The
                        // user must either switch to a new package or abandon the whole operation.
                        ZvitData.RepDS.DOCSIGNDataTable docSign = Reps.GetDocumentSigningData(lastYrl);
                        if (docSign != null && docSign.Rows.Count != 0)
                        {
                            if (ZvitClientInterface.MsgBox.Show("Пачка на підписі.\r\nСтворення документа в даній пачці заборонено.\r\nСтворити нову пачку?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                lastYrl = 0;
                            }
                            else return;
                        }
                        // A package may hold only one document of a given form and form type. If
                        // one already exists, the user again chooses between a new package and
                        // stopping.
                        if (this.MonthPers.CheckExistsDocByIDParentAndForm_Type(form_code, lastYrl, (EFormType)type_of_form) == true)
                        {
                            if (ZvitClientInterface.MsgBox.Show("В пачці вже існує Документ з даним типом форми.\r\nСтворення документа в даній пачці заборонено.\r\nСтворити нову пачку?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                lastYrl = 0;
                            }
                            else return;
                        }
                    }

                }
                long curCardCode;
                // isNew is false, so the properties-panel sign-state guard inside CreateYrlAndDoc
                // is skipped and the child is created with control sum 1. If lastYrl is still 0, a
                // new package is created first.
                this.CreateYrlAndDoc(form_code, false, this.perCombos.PerDate, this.perCombos.PerType, ref lastYrl, out curCardCode);

                // One MAIN row marks the new document as corrective (FORM_TYPE 2) with the KR
                // flag. FillSysFields fills the remaining fields using the code of the document
                // the correction was made from.
                ZvitData.MonthPers.FP0405B01_MAINDataTable fP0405B01_MAINTable = new ZvitData.MonthPers.FP0405B01_MAINDataTable();
                DataRow dataRow = fP0405B01_MAINTable.NewRow();
                dataRow["CARDCODE"] = curCardCode;
                dataRow["FORM_TYPE"] = 2;
                dataRow["KR"] = "X";
                d.FillSysFields(Cardcode, ref dataRow, true);
                fP0405B01_MAINTable.Rows.Add(dataRow);

                // Every new document gets one empty TAB1 row numbered 0. edit_Execute likewise
                // inserts a first row when TAB1 is empty.
                ZvitData.MonthPers.FP0405B01_TAB1DataTable fP0405B01_TAB1DataTable = new ZvitData.MonthPers.FP0405B01_TAB1DataTable();
                DataRow dataRow1 = fP0405B01_TAB1DataTable.NewRow();
                dataRow1["CARDCODE"] = curCardCode;
                dataRow1["RECNO"] = 0;
                fP0405B01_TAB1DataTable.Rows.Add(dataRow1);

                // MAIN is saved before TAB1. The DataTables are disposed after saving and the grid
                // is reloaded so the new document appears.
                this.MonthPers.UpdateFP0405B01_MAIN(fP0405B01_MAINTable);
                this.MonthPers.UpdateFP0405B01_TAB1(fP0405B01_TAB1DataTable);
                fP0405B01_MAINTable.Dispose();
                fP0405B01_TAB1DataTable.Dispose();
                RefreshGrid();
            }
        }

        /// <summary>
        /// Кнопка Створити скасовуючих періодичних пачок Budget.
        /// </summary>
        /// <param name="tool">Доступ до панелі інструментів.</param>
        private void crtCanceled_Execute(ToolBase tool)
        {
            // Creates a cancelling pair for an initial document. Row data is gathered exactly as
            // in crtCorrected_Execute and, as there, only FORM_TYPE 1 proceeds.
            int type_of_form = 0;
            long Cardcode = 0;
            int form_code = 0;
            DateTime crt_date = new DateTime();
            if (this.ugDocTree.ActiveCell != null)
            {
                if (this.ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != System.DBNull.Value)
                {
                    form_code = Convert.ToInt32(this.ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                }
                if (this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != System.DBNull.Value)
                {
                    Cardcode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                }
                if (this.ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value != System.DBNull.Value)
                {
                    type_of_form = Convert.ToInt32(this.ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value);
                }
                if (ugDocTree.ActiveCell.Row.ParentRow != null && this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CRTDATE"].Value != System.DBNull.Value)
                {
                    crt_date = Convert.ToDateTime(this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CRTDATE"].Value);
                }
            }
            else if (this.ugDocTree.ActiveRow != null)
            {
                if (this.ugDocTree.ActiveRow.Cells["FORMCODE"].Value != System.DBNull.Value)
                {
                    form_code = Convert.ToInt32(this.ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                }
                if (this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value != System.DBNull.Value)
                {
                    Cardcode = Convert.ToInt64(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                }
                if (this.ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value != System.DBNull.Value)
                {
                    type_of_form = Convert.ToInt32(this.ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value);
                }
                if (ugDocTree.ActiveRow.ParentRow != null && this.ugDocTree.ActiveRow.ParentRow.Cells["CRTDATE"].Value != System.DBNull.Value)
                {
                    crt_date = Convert.ToDateTime(this.ugDocTree.ActiveRow.ParentRow.Cells["CRTDATE"].Value);
                }
            }

            if (type_of_form == 1)
            {
                MonthPersMain d = new MonthPersMain(this.PerType, this.PerDate);
                // Package selection and its confirmations are the same as for a corrective
                // document. Answering No to any blocking prompt ends the operation before anything
                // is created.
                long lastYrl = MonthPers.GetLastYrl(Globals.CurrentFirm, (int)this.PerType, this.PerDate, (long)EFormCode.YrlCode, crt_date);
                if (lastYrl > 0)
                {
                    if (ZvitClientInterface.MsgBox.Show("Створити нову пачку?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        lastYrl = 0;
                    }
                    else
                    {
                        ZvitData.RepDS.DOCSIGNDataTable docSign = Reps.GetDocumentSigningData(lastYrl);
                        if (docSign != null && docSign.Rows.Count != 0)
                        {
                            if (ZvitClientInterface.MsgBox.Show("Пачка на підписі.\r\nСтворення документа в даній пачці заборонено.\r\nСтворити нову пачку?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                lastYrl = 0;
                            }
                            else return;
                        }
                        if (this.MonthPers.CheckExistsDocByIDParentAndForm_Type(form_code, lastYrl, (EFormType)type_of_form) == true)
                        {
                            if (ZvitClientInterface.MsgBox.Show("В пачці вже існує Документ з даним типом форми.\r\nСтворення документа в даній пачці заборонено.\r\nСтворити нову пачку?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                lastYrl = 0;
                            }
                            else return;
                        }
                    }

                }
                long curCardCode;
                // Creates the first document, which becomes the cancelling one. Because lastYrl is
                // passed by reference, a freshly created package code is written back, so the
                // second CreateYrlAndDoc in each case below adds its document to the same package.
                this.CreateYrlAndDoc(form_code, false, this.perCombos.PerDate, this.perCombos.PerType, ref lastYrl, out curCardCode);
                // Each supported form gets two documents in one package. The first is cancelling
                // (FORM_TYPE 3, SK flag) and the second is a new initial one (FORM_TYPE 1, PK
                // flag), each with one empty TAB1 row. Form codes outside these cases get only the
                // first document and no rows.
                switch (form_code)
                {
                    case (int)EFormCode.BsvCode:
                        ZvitData.MonthPers.FP0408B01_MAINDataTable fP0408B01_MAINTable = new ZvitData.MonthPers.FP0408B01_MAINDataTable();
                        DataRow dataRow = fP0408B01_MAINTable.NewRow();
                        dataRow["CARDCODE"] = curCardCode;
                        dataRow["FORM_TYPE"] = 3;
                        dataRow["SK"] = "X";
                        d.FillSysFields(Cardcode, ref dataRow, true);
                        fP0408B01_MAINTable.Rows.Add(dataRow);

                        ZvitData.MonthPers.FP0408B01_TAB1DataTable fP0408B01_TAB1DataTable = new ZvitData.MonthPers.FP0408B01_TAB1DataTable();
                        DataRow dataRow1 = fP0408B01_TAB1DataTable.NewRow();
                        dataRow1["CARDCODE"] = curCardCode;
                        dataRow1["RECNO"] = 0;
                        fP0408B01_TAB1DataTable.Rows.Add(dataRow1);

                        this.CreateYrlAndDoc(form_code, false, d.PerDate, d.PerType, ref lastYrl, out curCardCode);//it is necessary create new doc, otherwise document with 060408 code has first Zvitdoc code
                        DataRow dataRowBSV = fP0408B01_MAINTable.NewRow();
                        dataRowBSV["CARDCODE"] = curCardCode;
                        dataRowBSV["FORM_TYPE"] = 1;
                        dataRowBSV["PK"] = "X";
                        d.FillSysFields(Cardcode, ref dataRowBSV, true);
                        fP0408B01_MAINTable.Rows.Add(dataRowBSV);

                        DataRow dataRowBSV1 = fP0408B01_TAB1DataTable.NewRow();
                        dataRowBSV1["CARDCODE"] = curCardCode;
                        dataRowBSV1["RECNO"] = 0;
                        fP0408B01_TAB1DataTable.Rows.Add(dataRowBSV1);

                        // Both documents' MAIN rows sit in one table and both TAB1 rows in
                        // another, so the pair is saved with one call per table.
                        this.MonthPers.UpdateFP0408B01_MAIN(fP0408B01_MAINTable);
                        this.MonthPers.UpdateFP0408B01_TAB1(fP0408B01_TAB1DataTable);
                        fP0408B01_MAINTable.Dispose();
                        fP0408B01_TAB1DataTable.Dispose();
                        break;
                    // Same cancelling-plus-initial pair, written to the FP0406B01 tables.
                    case (int)EFormCode.IndaniCode:
                        ZvitData.MonthPers.FP0406B01_MAINDataTable fP0406B01_MAINTable = new ZvitData.MonthPers.FP0406B01_MAINDataTable();
                        DataRow dataRowIndani6 = fP0406B01_MAINTable.NewRow();
                        dataRowIndani6["CARDCODE"] = curCardCode;
                        dataRowIndani6["FORM_TYPE"] = 3;
                        dataRowIndani6["SK"] = "X";
                        d.FillSysFields(Cardcode, ref dataRowIndani6, true);
                        fP0406B01_MAINTable.Rows.Add(dataRowIndani6);

                        ZvitData.MonthPers.FP0406B01_TAB1DataTable fP0406B01_TAB1DataTable = new ZvitData.MonthPers.FP0406B01_TAB1DataTable();
                        DataRow dataRowIndani61 = fP0406B01_TAB1DataTable.NewRow();
                        dataRowIndani61["CARDCODE"] = curCardCode;
                        dataRowIndani61["RECNO"] = 0;
                        fP0406B01_TAB1DataTable.Rows.Add(dataRowIndani61);

                        this.CreateYrlAndDoc(form_code, false, d.PerDate, d.PerType, ref lastYrl, out curCardCode);
                        DataRow dataRowIndani6_2 = fP0406B01_MAINTable.NewRow();
                        dataRowIndani6_2["CARDCODE"] = curCardCode;
                        dataRowIndani6_2["FORM_TYPE"] = 1;
                        dataRowIndani6_2["PK"] = "X";
                        d.FillSysFields(Cardcode, ref dataRowIndani6_2, true);
                        fP0406B01_MAINTable.Rows.Add(dataRowIndani6_2);

                        DataRow dataRowIndani6_4 = fP0406B01_TAB1DataTable.NewRow();
                        dataRowIndani6_4["CARDCODE"] = curCardCode;
                        dataRowIndani6_4["RECNO"] = 0;
                        fP0406B01_TAB1DataTable.Rows.Add(dataRowIndani6_4);

                        this.MonthPers.UpdateFP0406B01_MAIN(fP0406B01_MAINTable);
                        this.MonthPers.UpdateFP0406B01_TAB1(fP0406B01_TAB1DataTable);
                        fP0406B01_MAINTable.Dispose();
                        fP0406B01_TAB1DataTable.Dispose();
                        break;
                    // Same pair, written to the FP0407B01 tables.
                    case (int)EFormCode.IndaniOtherCode:
                        ZvitData.MonthPers.FP0407B01_MAINDataTable fP0407B01_MAINTable = new ZvitData.MonthPers.FP0407B01_MAINDataTable();
                        DataRow dataRowIndani7 = fP0407B01_MAINTable.NewRow();
                        dataRowIndani7["CARDCODE"] = curCardCode;
                        dataRowIndani7["FORM_TYPE"] = 3;
                        dataRowIndani7["SK"] = "X";
                        d.FillSysFields(Cardcode, ref dataRowIndani7, true);
                        fP0407B01_MAINTable.Rows.Add(dataRowIndani7);

                        ZvitData.MonthPers.FP0407B01_TAB1DataTable fP0407B01_TAB1DataTable = new ZvitData.MonthPers.FP0407B01_TAB1DataTable();
                        DataRow dataRowIndani71 = fP0407B01_TAB1DataTable.NewRow();
                        dataRowIndani71["CARDCODE"] = curCardCode;
                        dataRowIndani71["RECNO"] = 0;
                        fP0407B01_TAB1DataTable.Rows.Add(dataRowIndani71);

                        this.CreateYrlAndDoc(form_code, false, d.PerDate, d.PerType, ref lastYrl, out curCardCode);
                        DataRow dataRowIndani7_2 = fP0407B01_MAINTable.NewRow();
                        dataRowIndani7_2["CARDCODE"] = curCardCode;
                        dataRowIndani7_2["FORM_TYPE"] = 1;
                        dataRowIndani7_2["PK"] = "X";
                        d.FillSysFields(Cardcode, ref dataRowIndani7_2, true);
                        fP0407B01_MAINTable.Rows.Add(dataRowIndani7_2);

                        DataRow dataRowIndani7_4 = fP0407B01_TAB1DataTable.NewRow();
                        dataRowIndani7_4["CARDCODE"] = curCardCode;
                        dataRowIndani7_4["RECNO"] = 0;
                        fP0407B01_TAB1DataTable.Rows.Add(dataRowIndani7_4);

                        this.MonthPers.UpdateFP0407B01_MAIN(fP0407B01_MAINTable);
                        this.MonthPers.UpdateFP0407B01_TAB1(fP0407B01_TAB1DataTable);
                        fP0407B01_MAINTable.Dispose();
                        fP0407B01_TAB1DataTable.Dispose();
                        break;
                    // Same pair, written to the FP0410B01 tables.
                    case (int)EFormCode.IndaniSoldierCode:
                        ZvitData.MonthPers.FP0410B01_MAINDataTable fP0410B01_MAINTable = new ZvitData.MonthPers.FP0410B01_MAINDataTable();
                        DataRow dataRowIndani10 = fP0410B01_MAINTable.NewRow();
                        dataRowIndani10["CARDCODE"] = curCardCode;
                        dataRowIndani10["FORM_TYPE"] = 3;
                        dataRowIndani10["SK"] = "X";
                        d.FillSysFields(Cardcode, ref dataRowIndani10, true);
                        fP0410B01_MAINTable.Rows.Add(dataRowIndani10);

                        ZvitData.MonthPers.FP0410B01_TAB1DataTable fP0410B01_TAB1DataTable = new ZvitData.MonthPers.FP0410B01_TAB1DataTable();
                        DataRow dataRowIndani101 = fP0410B01_TAB1DataTable.NewRow();
                        dataRowIndani101["CARDCODE"] = curCardCode;
                        dataRowIndani101["RECNO"] = 0;
                        fP0410B01_TAB1DataTable.Rows.Add(dataRowIndani101);

                        this.CreateYrlAndDoc(form_code, false, d.PerDate, d.PerType, ref lastYrl, out curCardCode);
                        DataRow dataRowIndani10_2 = fP0410B01_MAINTable.NewRow();
                        dataRowIndani10_2["CARDCODE"] = curCardCode;
                        dataRowIndani10_2["FORM_TYPE"] = 1;
                        dataRowIndani10_2["PK"] = "X";
                        d.FillSysFields(Cardcode, ref dataRowIndani10_2, true);
                        fP0410B01_MAINTable.Rows.Add(dataRowIndani10_2);

                        DataRow dataRowIndani10_4 = fP0410B01_TAB1DataTable.NewRow();
                        dataRowIndani10_4["CARDCODE"] = curCardCode;
                        dataRowIndani10_4["RECNO"] = 0;
                        fP0410B01_TAB1DataTable.Rows.Add(dataRowIndani10_4);

                        this.MonthPers.UpdateFP0410B01_MAIN(fP0410B01_MAINTable);
                        this.MonthPers.UpdateFP0410B01_TAB1(fP0410B01_TAB1DataTable);
                        fP0410B01_MAINTable.Dispose();
                        fP0410B01_TAB1DataTable.Dispose();
                        break;
                    // Same pair, written to the FP0409B01 tables.
                    case (int)EFormCode.IndaniSovbesCode:
                        ZvitData.MonthPers.FP0409B01_MAINDataTable fP0409B01_MAINTable = new ZvitData.MonthPers.FP0409B01_MAINDataTable();
                        DataRow dataRowIndani9 = fP0409B01_MAINTable.NewRow();
                        dataRowIndani9["CARDCODE"] = curCardCode;
                        dataRowIndani9["FORM_TYPE"] = 3;
                        dataRowIndani9["SK"] = "X";
                        d.FillSysFields(Cardcode, ref dataRowIndani9, true);
                        fP0409B01_MAINTable.Rows.Add(dataRowIndani9);

                        ZvitData.MonthPers.FP0409B01_TAB1DataTable fP0409B01_TAB1DataTable = new ZvitData.MonthPers.FP0409B01_TAB1DataTable();
                        DataRow dataRowIndani91 = fP0409B01_TAB1DataTable.NewRow();
                        dataRowIndani91["CARDCODE"] = curCardCode;
                        dataRowIndani91["RECNO"] = 0;
                        fP0409B01_TAB1DataTable.Rows.Add(dataRowIndani91);

                        this.CreateYrlAndDoc(form_code, false, d.PerDate, d.PerType, ref lastYrl, out curCardCode);
                        DataRow dataRowIndani9_2 = fP0409B01_MAINTable.NewRow();
                        dataRowIndani9_2["CARDCODE"] = curCardCode;
                        dataRowIndani9_2["FORM_TYPE"] = 1;
                        dataRowIndani9_2["PK"] = "X";
                        d.FillSysFields(Cardcode, ref dataRowIndani9_2, true);
                        fP0409B01_MAINTable.Rows.Add(dataRowIndani9_2);

                        DataRow dataRowIndani9_4 = fP0409B01_TAB1DataTable.NewRow();
                        dataRowIndani9_4["CARDCODE"] = curCardCode;
                        dataRowIndani9_4["RECNO"] = 0;
                        fP0409B01_TAB1DataTable.Rows.Add(dataRowIndani9_4);

                        this.MonthPers.UpdateFP0409B01_MAIN(fP0409B01_MAINTable);
                        this.MonthPers.UpdateFP0409B01_TAB1(fP0409B01_TAB1DataTable);
                        fP0409B01_MAINTable.Dispose();
                        fP0409B01_TAB1DataTable.Dispose();
                        break;
                    // Same pair, written to the FP0405B01 tables.
                    case (int)EFormCode.SpCode:
                        ZvitData.MonthPers.FP0405B01_MAINDataTable fP0405B01_MAINTable = new ZvitData.MonthPers.FP0405B01_MAINDataTable();
                        DataRow dataRowM1 = fP0405B01_MAINTable.NewRow();
                        dataRowM1["CARDCODE"] = curCardCode;
                        dataRowM1["FORM_TYPE"] = 3;
                        dataRowM1["SK"] = "X";
                        d.FillSysFields(Cardcode, ref dataRowM1, true);
                        fP0405B01_MAINTable.Rows.Add(dataRowM1);

                        ZvitData.MonthPers.FP0405B01_TAB1DataTable fP0405B01_TAB1DataTable = new ZvitData.MonthPers.FP0405B01_TAB1DataTable();
                        DataRow dataRowM11 = fP0405B01_TAB1DataTable.NewRow();
                        dataRowM11["CARDCODE"] = curCardCode;
                        dataRowM11["RECNO"] = 0;
                        fP0405B01_TAB1DataTable.Rows.Add(dataRowM11);

                        this.CreateYrlAndDoc(form_code, false, d.PerDate, d.PerType, ref lastYrl, out curCardCode);
                        DataRow dataRowM1_2 = fP0405B01_MAINTable.NewRow();
                        dataRowM1_2["CARDCODE"] = curCardCode;
                        dataRowM1_2["FORM_TYPE"] = 1;
                        dataRowM1_2["PK"] = "X";
                        d.FillSysFields(Cardcode, ref dataRowM1_2, true);
                        fP0405B01_MAINTable.Rows.Add(dataRowM1_2);

                        DataRow dataRowM1_4 = fP0405B01_TAB1DataTable.NewRow();
                        dataRowM1_4["CARDCODE"] = curCardCode;
                        dataRowM1_4["RECNO"] = 0;
                        fP0405B01_TAB1DataTable.Rows.Add(dataRowM1_4);

                        this.MonthPers.UpdateFP0405B01_MAIN(fP0405B01_MAINTable);
                        this.MonthPers.UpdateFP0405B01_TAB1(fP0405B01_TAB1DataTable);
                        fP0405B01_MAINTable.Dispose();
                        fP0405B01_TAB1DataTable.Dispose();
                        break;
                }
                
                // The reload happens after the switch, so it also runs when the form code matched
                // no case and only a bare document was created.
                RefreshGrid();
            }
        }

        /// <summary>
        /// Імпорт змісту таблиці з DBF файлу у новостворений документ вкладки.
        /// </summary>
        /// <param name="data">Параметри імпорту.</param>
        private static void ImportDBF(object data)
        {
            // Runs on a worker thread and touches only the parameter object, never the control. A
            // parameter of any other type is ignored.
            ImportDBFParams p = data as ImportDBFParams;
            if (p != null)
            {
                ImportMonthPers im = new ImportMonthPers(p.PerType, p.PerDate);
                // The auto-calculation flag was read on the UI thread when the parameters were
                // built, so the worker never reaches the menu.
                im.ImportDBF(p.Pathes, p.Encoding, p.AutoCalc1);
            }
        }

        /// <summary>
        /// Кнопка Імпорт з DBF файлів.
        /// </summary>
        /// <param name="tool">Доступ до панелі інструментів.</param>
        private void importMonthPersDBF_Execute(ToolBase tool)
        {
            CodePage cp;
            string[] selPathes;

            // The dialog returns the chosen files and code page. Cancelling it skips the import
            // and the reload.
            if (FormImportMonthPers.CallFormImportMonthPers(out selPathes, out cp))
            {
                object waitControlBuget1 = null;
                try
                {
                    waitControlBuget1 = _MainWindow.ShowWait(EvreTix.Properties.MonthPers.WaitingImportDBF);
                    this.Cursor = Cursors.WaitCursor;
                    ImportDBFParams data = new ImportDBFParams(selPathes, cp, this.PerType, this.PerDate, this.AutoCalcTab1);

                    // The worker gets the application culture for both formatting and resources,
                    // so it parses and formats values the same way the UI thread does.
                    Thread thImportDBF = new Thread(ImportDBF);
                    thImportDBF.CurrentCulture = MELVILIA.Config.MELVILIAEnvironment.AppCulture;
                    thImportDBF.CurrentUICulture = MELVILIA.Config.MELVILIAEnvironment.AppCulture;
                    thImportDBF.Start(data);
                    // Waits in 100 ms slices and pumps messages between them, so the window keeps
                    // repainting while the calling handler blocks until the import ends.
                    while (!thImportDBF.Join(100))
                    {
                        Application.DoEvents();
                    }
                }
                finally 
                {
                    // Runs even when thread creation or start throws, so the wait cursor and wait
                    // panel never stay on screen.
                    this.Cursor = Cursors.Default;
                    _MainWindow.HideWait(waitControlBuget1);
                }
                RefreshGrid();

            }
        }
        /// <summary>
        /// Кнопка Контроль.
        /// </summary>
        /// <param name="tool">Доступ до панелі інструментів.</param>
        public void check_doc_Execute(ToolBase tool)
        { 
            // Checks the whole package that contains the active row. The package code is resolved
            // the same way as in CurrCardcode.
            long cardcode = 0;
            if (this.ugDocTree.ActiveCell != null)
            {
                if (this.ugDocTree.ActiveCell.Row.ParentRow == null)
                {
                    cardcode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                }
                else
                {
                    cardcode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
                }
            }
            else if (this.ugDocTree.ActiveRow != null)
            {
                if (this.ugDocTree.ActiveRow.ParentRow == null)
                {
                    cardcode = Convert.ToInt64(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                }
                else
                {
                    cardcode = Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                }
            }
            if (cardcode > 0)
            {

                // The list holds the package code followed by every child document's code, so a
                // single server call checks them all.
                List<long> DocCodes = new List<long>();

                DocCodes.Add(cardcode);
                foreach (DataRow childRow in Reps.GetCardCodesByIdParent(cardcode).Rows)
                {
                    DocCodes.Add(System.Convert.ToInt64(childRow["CODE"]));
                }

                List<DocErrorInfo> errors = new List<DocErrorInfo>();
                if (DocCodes.Count > 0)
                {
                    object waitControlBuget1 = null;
                    try
                    {
                        waitControlBuget1 = Globals.MainWindow.ShowWait(EvreTix.Properties.MonthPers.WaitCheckDoc);
                        this.Cursor = Cursors.WaitCursor;
                        (waitControlBuget1 as UserControl).Refresh();

                        // The call runs on the UI thread behind the wait panel. The panel is
                        // refreshed first so it is painted before the thread blocks.
                        errors = Reps.CheckDocumentList(DocCodes, true);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        Globals.MainWindow.HideWait(waitControlBuget1);
                    }
                    if (errors.Count > 0)
                    {                        
                        // Errors are grouped by document: a blank line and the document name are
                        // written whenever cardCode differs from the previous error's. Errors of
                        // one document therefore share a heading only when they arrive next to
                        // each other.
                        long cardCode = 0;
                        StringBuilder message = new StringBuilder();
                        foreach (DocErrorInfo e in errors)
                        {                  
                            if (cardCode != e.cardCode)
                            {
                                message.Append(Environment.NewLine + Environment.NewLine);
                                message.Append(e.docName + Environment.NewLine);
                            }
                            message.Append(String.Format("\t- {0} : {1}", (e.line > 0) ? "рядок " + e.line.ToString() + " " : String.Empty, e.errorMessage + Environment.NewLine));                                                                                    
                            cardCode = e.cardCode;
                        }
                        // The report window is given the year parsed from the year combo's text.
                        FormTextPrm.CallFormTextPrm(int.Parse(this.tsComboYear.Text), message.ToString(), EvreTix.Properties.MonthPers.CheckResult);
                    }
                    else
                    {
                        MsgBox.Show(EvreTix.Properties.MonthPers.NoErrors, MessageBoxButtons.OK);
                    }

                }
                
                // Reloads even after a clean check, so statuses written by the check show up in
                // the grid.
                this.RefreshGrid();
            }
        }

        /// <summary>
        /// Кнопка редагувати документ вкладки.
        /// </summary>
        /// <param name="tool">Доступ до панелі інструментів.</param>
        private void edit_Execute(ToolBase tool)
        {
            int resategValue = 1;//за умовчуванням первинна, якщо коригувальна пачка - поле обраховується окремо
            bool isNewDocument = true;
            IMainWindow mw = Globals.MainWindow;
            object waitControlClientFormMergeGroup1 = null;
            // Works only from ActiveRow. A top-band row just toggles expansion, and a document row
            // is created when needed and opened.
            if (this.ugDocTree.ActiveRow != null)
            {
                if (this.ugDocTree.ActiveRow.Band.Index == 0)
                {
                    this.ugDocTree.ActiveRow.Expanded = !this.ugDocTree.ActiveRow.Expanded;
                    return;
                }
                else
                {
                    long cardcode = 0;
                    long yrlCardCode = 0;

                    int formCode = Convert.ToInt32(this.ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                    // Documents of this form open only when the firm's PFUPILG value is set and
                    // non-zero. A missing, null or zero value shows an error and stops.
                    if (formCode == ((int)EFormCode.BsvCode))//для того щоб не відкривати пачку, вид ПФУ
                    {
                        IOrg orgObj = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
                        object minVal = orgObj.GetColValueByOrgID("PFUPILG", Globals.CurrentFirm);
                        if (minVal == System.DBNull.Value || minVal == null || Convert.ToInt32(minVal) == 0)
                        {
                            MsgBox.Show(EvreTix.Properties.MonthPers.NotPFUPILGMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                    }
                    // A row whose CARDCODE is null or does not parse as a number has no stored
                    // document yet. For such rows a document is created below; for others the
                    // existing one is opened.
                    if (((this.ugDocTree.ActiveRow.ListObject as DataRowView)["CARDCODE"] == System.DBNull.Value) || !long.TryParse((this.ugDocTree.ActiveRow.ListObject as DataRowView)["CARDCODE"].ToString(), out cardcode)) //якщо це пачка, і вона нова
                    {
                        if (ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value != System.DBNull.Value)
                        {
                            yrlCardCode = Convert.ToInt64(ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                        }
                        // Creation is refused while the package already contains a cancelling
                        // document (FORM_TYPE 3). Sibling rows with a null FORM_TYPE do not count.
                        foreach (UltraGridRow child in this.ugDocTree.ActiveRow.ParentRow.ChildBands[0].Rows)
                        {                            
                            if ((child.Cells["FORM_TYPE"].Value != DBNull.Value) && (Convert.ToInt32(child.Cells["FORM_TYPE"].Value) == 3))
                                {
                                    MsgBox.Show(EvreTix.Properties.MonthPers.CancelDocCrt, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                        }

                        // A package code of 0 makes CreateYrlAndDoc create the package first. If
                        // the properties panel shows the package in a signed state, cardcode comes
                        // back 0 and nothing is opened below.
                        CreateYrlAndDoc(formCode, true, this.perCombos.PerDate, this.perCombos.PerType, ref yrlCardCode, out cardcode);//якщо пачка нова, то усі документи - нові

                    }
                    else //якщо пачка вже існує
                    {
                        isNewDocument = false;//документи вже існують
                        yrlCardCode = Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                    }

                    if (cardcode > 0) //CARDCODE визначений, і ми можемо відкривати документ
                    {
                        try
                        {
                            try
                            {
                                waitControlClientFormMergeGroup1 = mw.ShowWait(EvreTix.Properties.MonthPers.OpenDoc);
                                this.Cursor = Cursors.WaitCursor;


                                EvreTix.TELDANEX.MothlyPersonification.MonthPersMain d = new MonthPersMain(this.PerType, this.PerDate);
                                (waitControlClientFormMergeGroup1 as UserControl).Refresh();

                                // Documents open read-only when the properties panel's package has
                                // gone past the two states in which signing has not started.
                                // Signing data is fetched lazily so that the state reflects the
                                // signing registry.
                                bool isOpenedFromPackage = false;
                                if (_PropsTabViewer != null && _PropsTabViewer.DocData != null)
                                {
                                    if (_PropsTabViewer.DocData.FDocSignData == null)
                                    {
                                        ZvitData.RepDS.DOCSIGNDataTable docSign = Reps.GetDocumentSigningData(_PropsTabViewer.DocData.FCardCode);
                                        if (docSign != null && docSign.Rows.Count != 0)
                                        {
                                            _PropsTabViewer.DocData.FDocSignData = docSign[0];
                                        }
                                    }
                                    if (_PropsTabViewer.DocData.FDocState != DocState.SignNotAllowed &&
                                    _PropsTabViewer.DocData.FDocState != DocState.SignAllowed)
                                    {
                                        isOpenedFromPackage = true;
                                    } 
                                }

                                // Opening rules differ by form. Every branch restricts operations
                                // to export and, for read-only opens, sets bit 1 of the card
                                // flags.
                                switch (formCode)
                                {
                                    case((int)EFormCode.YrlCode):
                                        // Refreshes the package's derived data for its own code
                                        // before opening, so the package document shows current
                                        // figures.
                                        MonthPers.UpdateShortCutForPerson(cardcode, AutoCalcTab1);

                                        ZvitInterface.ZDocumentImplData yrlDocData = Reps.OpenDocument(cardcode, isOpenedFromPackage);
                                        yrlDocData.EnableOp = EnableOperations.Export;

                                        if (isOpenedFromPackage)
                                        {
                                            yrlDocData.ReadOnly = true;
                                            yrlDocData.FCardData.FLAGS = yrlDocData.FCardData.FLAGS | 1;
                                        }

                                        DocManager.OpenDocView(yrlDocData, SubSystems.Uppd);
                                        break;
                                    case ((int)EFormCode.d23Code):
                                    case ((int)EFormCode.d32Code):
                                    case ((int)EFormCode.d31Code):
                                        // Refreshes the parent package first when its code is
                                        // known. A newly created document of these forms runs its
                                        // script's new, open and calculate steps so it starts with
                                        // computed values.
                                        if (yrlCardCode > 0)
                                        {
                                            MonthPers.UpdateShortCutForPerson(yrlCardCode, AutoCalcTab1);
                                        }

                                        ZvitInterface.ZDocumentImplData otherDocData = Reps.OpenDocument(cardcode, isOpenedFromPackage);
                                        if (isNewDocument)//only for new packages we set resegVal = 1
                                        {
                                            ((MELVILIA.Document.Document)otherDocData.GetDocumentInstance()).Script.NewDocument();
                                            ((MELVILIA.Document.Document)otherDocData.GetDocumentInstance()).Script.OpenDocument();
                                            ((MELVILIA.Document.Document)otherDocData.GetDocumentInstance()).Script.CalculateDocument();
                                        }

                                        otherDocData.FCtrlSum = resategValue;
                                        otherDocData.EnableOp = EnableOperations.Export;

                                        if (otherDocData.DisabledMenuItemsList == null)
                                        {
                                            otherDocData.DisabledMenuItemsList = new List<string>();
                                        }
                                        // Actions that would reload, clear, recalculate or
                                        // register the document are removed from its view.
                                        otherDocData.DisabledMenuItemsList.AddRange(new string[] { "load_doc_data", "clear_doc", "set_sign_reestr", "recalc_doc" });

                                        if (isOpenedFromPackage)
                                        {
                                            otherDocData.ReadOnly = true;
                                            otherDocData.FCardData.FLAGS = otherDocData.FCardData.FLAGS | 1;
                                        }

                                        DocManager.OpenDocView(otherDocData, SubSystems.Uppd);
                                        break;
                                    case ((int)EFormCode.d34Code):
                                        ZvitInterface.ZDocumentImplData d34DocData = Reps.OpenDocument(cardcode, isOpenedFromPackage);
                                        d34DocData.EnableOp = EnableOperations.Export;

                                        if (d34DocData.DisabledMenuItemsList == null)
                                        {
                                            d34DocData.DisabledMenuItemsList = new List<string>();
                                        }
                                        // Same restrictions as above, plus auto-calculation. This
                                        // form does not refresh the package before opening.
                                        d34DocData.DisabledMenuItemsList.AddRange(new string[] { "autocalc_doc", "load_doc_data", "clear_doc", "set_sign_reestr", "recalc_doc" });
                                        if (isOpenedFromPackage)
                                        {
                                            d34DocData.ReadOnly = true;
                                            d34DocData.FCardData.FLAGS = d34DocData.FCardData.FLAGS | 1;
                                        }
                                        DocManager.OpenDocView(d34DocData, SubSystems.Uppd);
                                        break;
                                    case ((int)EFormCode.SpCode):
                                    case ((int)EFormCode.IndaniCode):
                                    case ((int)EFormCode.IndaniOtherCode):
                                    case ((int)EFormCode.BsvCode):
                                    case ((int)EFormCode.IndaniSovbesCode):
                                    case ((int)EFormCode.IndaniSoldierCode):
                                        // An existing document refreshes its package before
                                        // opening. A new one refreshes after its first save
                                        // instead, further down.
                                        if (!isNewDocument)//if doc is not new, we are to update short cut
                                        {
                                            MonthPers.UpdateShortCutForPerson(yrlCardCode, AutoCalcTab1);
                                        }
                                  
                                        ZvitInterface.ZDocumentImplData docData = this.Reps.OpenDocument(cardcode, isOpenedFromPackage);
                                
                                        // A new document is stamped as initial with control sum 1,
                                        // given a first TAB1 row if it has none, and saved. Then
                                        // the package is refreshed and the document is reopened,
                                        // so the view shows data produced by that refresh.
                                        if (isNewDocument)//only for new packages we set resegVal = 1
                                        {
                                            MELVILIA.Document.Data.AbstractDocumentRow docInstance = (MELVILIA.Document.Data.AbstractDocumentRow)docData.GetDocumentInstance();
                                            docInstance.SetValue("FORM_TYPE", 1);
                                            docData.FCtrlSum = resategValue;

                                            MELVILIA.Document.Data.IDocumentTable tab1 = docInstance.GetTable("TAB1");

                                            if (tab1.GetRowCount() == 0)
                                            {
                                                tab1.InsertRow(0);
                                            }

                                            docData.SaveDocument(Reps);
                                            docData.Dispose();
                                            docData = null;

                                            MonthPers.UpdateShortCutForPerson(yrlCardCode, AutoCalcTab1);
                                            // The reopen passes false, so only the read-only check
                                            // below depends on isOpenedFromPackage for this
                                            // document.
                                            docData = Reps.OpenDocument(cardcode, false);
                                        }

                                        if (isOpenedFromPackage)
                                        {
                                            docData.ReadOnly = true;
                                            docData.FCardData.FLAGS = docData.FCardData.FLAGS | 1;
                                        }
                                        DocManager.OpenDocView(docData, SubSystems.Uppd);
                                        break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Rethrows the innermost exception, so a DocOperationException
                                // wrapped by the document layer reaches the handler below. Other
                                // exception types leave this method.
                                throw (ex.GetBaseException());
                            }
                        }
                        catch (DocOperationException de)
                        {
                            MsgBox.Show(de.Message, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                            // HideWait also runs when ShowWait was never reached. It then receives
                            // null.
                            mw.HideWait(waitControlClientFormMergeGroup1);
                        } 
                    }
                }
            }
        }

        /// <summary>
        /// Кнопка Відправити пачки МП.
        /// </summary>
        /// <param name="tool">Доступ до панелі інструментів.</param>
        private void send_Execute(ToolBase tool)
        {
            // Sending needs an explicit Yes to the first prompt, and then a period in 2010. Any
            // other answer or year ends the method before the licence check.
            if (MsgBox.Show(String.Format(ZvitInterface.GalsaRix.NoSendTELDANEXYear2011, string.Empty), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            {
                return;
            }
            if (this.PerDate.Year != 2010)
            {
                ZvitClientInterface.MsgBox.Show(EvreTix.Properties.MonthPers.WrongMPPeriod, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            long cardcode = 0;
            bool error = false;
            UltraGridRow packet = null;
            // Licence check for this firm, form and period. Anything but Ok shows a licence
            // message and skips the send.
            ZvitInterface.ExeCryptor.KeyChkResult rResult = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>().CanProcessDocDate(ZvitClientInterface.Client.Globals.CurrentFirm, "P0400B01", this.PerDate, 0, ResourceLifeTimeManager.IsNetRealization, SubSystems.Uppd, (Globals.InteropMode == PrgInteropMode.Mixed));
            if (rResult == ZvitInterface.ExeCryptor.KeyChkResult.Ok)
            {
                // The package row and its code are resolved from the active cell or row; a
                // document row yields its parent.
                if (this.ugDocTree.ActiveCell != null)
                {
                    if (this.ugDocTree.ActiveCell.Row.ParentRow == null)
                    {
                        cardcode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                        packet = this.ugDocTree.ActiveCell.Row;
                    }
                    else
                    {
                        cardcode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
                        packet = this.ugDocTree.ActiveCell.Row.ParentRow;
                    }
                }
                else if (this.ugDocTree.ActiveRow != null)
                {
                    if (this.ugDocTree.ActiveRow.ParentRow == null)
                    {
                        cardcode = Convert.ToInt64(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                        packet = this.ugDocTree.ActiveRow;
                    }
                    else
                    {
                        cardcode = Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                        packet = this.ugDocTree.ActiveRow.ParentRow;
                    }
                }

                if (packet != null)
                {
                    // Flags the package when any document that exists (non-null CARDCODE) has a
                    // STATUS other than "2". Placeholder rows without a document are ignored.
                    foreach (UltraGridRow child in packet.ChildBands[0].Rows)
                    {
                        if (child.Cells["CARDCODE"].Value != DBNull.Value)
                        {
                            if (child.Cells["STATUS"].Value == DBNull.Value || !child.Cells["STATUS"].Value.ToString().Equals("2"))
                            {
                                error = true;
                                break;
                            }
                        }
                    }
                }

                if (cardcode > 0)
                {
                    object waitControlMonthPersMain1 = null;
                    try
                    {
                        // A flagged package is sent only if the user confirms. Returning here
                        // still passes through the finally block, which does nothing because the
                        // wait panel is not shown yet.
                        if (error == true)
                        {
                            if (ZvitClientInterface.MsgBox.Show(Properties.MonthPers.ErrorInPackage, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                            {
                                return;
                            }
                        }
                        waitControlMonthPersMain1 = Globals.MainWindow.ShowWait(EvreTix.Properties.MonthPers.WaitingSend);
                        (waitControlMonthPersMain1 as UserControl).Refresh();
                        this.Cursor = Cursors.WaitCursor;
                        // Derived package data is refreshed before export, so the exported XML
                        // includes it.
                        MonthPers.UpdateShortCutForPerson(cardcode, AutoCalcTab1);

                        List<ZDocExpItem> monthPers;
                        monthPers = DocOperations.ExportToXml(cardcode);

                        // Only the first exported item is registered and sent. An empty or null
                        // export ends the method quietly.
                        if (monthPers == null || monthPers.Count == 0 || monthPers[0] == null){ return; }

                        ZvitData.RepDS.DOCSIGNDataTable reestr = Reps.SetDocumentToSigningReestr(cardcode, monthPers[0].FileBody,
                                                                                     monthPers[0].FileName);

                        ZvitData.RepDS.DOCSIGNRow row = reestr.Count > 0 ? reestr[0] : null;

                        if (row == null){return;}

                        DocSigner s = DocSigner.CreateInstance(row, ZvitInterface.ZFormPartSubSys.Null, SubSystems.Reponly);

                        // The document is mailed only when MakeSpecialDocAllSign reports complete
                        // signing. A partly signed package stays in the registry and nothing is
                        // sent.
                        if (s.MakeSpecialDocAllSign(true, true, true, SubSystems.Reponly, null))//тільки якщо документ повністю підписано - виконувати відправлення
                        {
                            // The next-action links are refreshed right after a successful send,
                            // and again at the end of the method whatever the outcome.
                            if (Utils.GetMailer().Send((long)row.CODE, null, MailAddrType.Post, 1.ToString(), null) && Globals.ModernView)
                            {
                                FillNextActionTab();
                            }
                        }
                    }
                    finally
                    {
                        // Cursor and wait panel are reset only when the panel was shown. Early
                        // returns before ShowWait therefore leave the cursor as it was.
                        if (waitControlMonthPersMain1 != null)
                        {
                            Globals.MainWindow.HideWait(waitControlMonthPersMain1);
                            this.Cursor = Cursors.Default;
                        }
                    }
                }
            }
            else
            {                
                // A company-licence failure has its own message. Every other non-Ok result shows
                // the generic licence warning.
                ZvitClientInterface.MsgBox.Show(rResult == ZvitInterface.ExeCryptor.KeyChkResult.CmpLicInvalid ? EvreTix.Properties.Resources.CmplInvalid : ZvitClientInterface.LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (Globals.ModernView)
            {
                FillNextActionTab();
            }
        }

        /// <summary>
        /// Кнопка Експорт в DBF-файл.
        /// </summary>
        /// <param name="tool">Доступ до панелі інструментів.</param>
        private void export_Execute(ToolBase tool)
        {
            // Writes the package to a folder as a plain export file.
            save(false);
        }

        private void save_crypt_doc_Execute(ToolBase tool) 
        {
            // Writes the package to a folder as a signed and encrypted mail block.
            save(true);
        }

        private void save(bool isCrypted)
        {
            string path = String.Empty;
            long cardcode = 0;
            bool error = false;
            UltraGridRow packet = null;

            // A plain export still works when the licence reports the function as disabled. The
            // encrypted variant still needs a full Ok.
            ZvitInterface.ExeCryptor.KeyChkResult rResult = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>().CanProcessDocDate(ZvitClientInterface.Client.Globals.CurrentFirm, "P0400B01", this.PerDate, 0, ResourceLifeTimeManager.IsNetRealization, SubSystems.Uppd, (Globals.InteropMode == PrgInteropMode.Mixed));
            if (!isCrypted && rResult == ZvitInterface.ExeCryptor.KeyChkResult.FuncDisabled)
            {
                rResult = ZvitInterface.ExeCryptor.KeyChkResult.Ok;
            }
            
            if (rResult == ZvitInterface.ExeCryptor.KeyChkResult.Ok)
            {
                if (this.ugDocTree.ActiveCell != null)
                {
                    if (this.ugDocTree.ActiveCell.Row.ParentRow == null)
                    {
                        cardcode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                        packet = this.ugDocTree.ActiveCell.Row;
                    }
                    else
                    {
                        cardcode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
                        packet = this.ugDocTree.ActiveCell.Row.ParentRow;
                    }
                }
                else if (this.ugDocTree.ActiveRow != null)
                {
                    if (this.ugDocTree.ActiveRow.ParentRow == null)
                    {
                        cardcode = Convert.ToInt64(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                        packet = this.ugDocTree.ActiveRow;
                    }
                    else
                    {
                        cardcode = Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                        packet = this.ugDocTree.ActiveRow.ParentRow;
                    }
                }

                // The same readiness scan as in send_Execute: any existing document whose STATUS
                // is not "2" asks the user whether to continue.
                if (packet != null)
                {
                    foreach (UltraGridRow child in packet.ChildBands[0].Rows)
                    {
                        if (child.Cells["CARDCODE"].Value != DBNull.Value)
                        {
                            if (child.Cells["STATUS"].Value == DBNull.Value || !child.Cells["STATUS"].Value.ToString().Equals("2"))
                            {
                                error = true;
                                break;
                            }
                        }
                    }
                }

                if (cardcode > 0)
                {
                    if (error == true)
                    {
                        if (ZvitClientInterface.MsgBox.Show(Properties.MonthPers.ErrorInPackage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }

                    FolderBrowserDialog d = new FolderBrowserDialog();
                    d.Description = EvreTix.Properties.MonthPers.SelectDir;
                    DialogResult dlgResult = d.ShowDialog();
                    // The path is read before the dialog is disposed. It is used only when the
                    // dialog returned OK.
                    path = d.SelectedPath;
                    d.Dispose();
                    if (dlgResult == DialogResult.OK)
                    {

                        object waitControlMonthPersMain1 = null;
                        try
                        {
                            waitControlMonthPersMain1 = Globals.MainWindow.ShowWait(EvreTix.Properties.MonthPers.WaitingExportDBF);
                            (waitControlMonthPersMain1 as UserControl).Refresh();

                            // Package derived data is refreshed before the XML export, as in
                            // send_Execute.
                            MonthPers.UpdateShortCutForPerson(cardcode, AutoCalcTab1);

                            List<ZDocExpItem> monthPers;
                            
                            monthPers = DocOperations.ExportToXml(cardcode);

                            if (monthPers == null || monthPers.Count == 0 || monthPers[0] == null) { return; }

                            // The encrypted path signs the document in the registry, packs the
                            // signed file with LZMA and encrypts it for a chosen recipient. Each
                            // step that yields nothing ends the export silently, and no success
                            // message is shown.
                            if (isCrypted)
                            {
                                ZvitData.RepDS.DOCSIGNDataTable reestr = Reps.SetDocumentToSigningReestr(cardcode, monthPers[0].FileBody,
                                                                                             monthPers[0].FileName);

                                ZvitData.RepDS.DOCSIGNRow row = reestr.Count > 0 ? reestr[0] : null;
                                if (row == null) { return; }
                                DocSigner s = DocSigner.CreateInstance(row, ZvitInterface.ZFormPartSubSys.Null, SubSystems.Reponly);

                                
                                if (!s.MakeSpecialDocAllSign(true, true, true, SubSystems.Reponly, null)) { return; }
                                //шифруємо
                                byte[] msgBlock = null;
                                byte[] zippedXML = null;
                                ZvitInterface.UniCrypt.ZipPacker.PackXmlLZMA(row.SIGNFILE, out zippedXML);

                                // The firm's stamp certificates for encryption. Having none is an
                                // error; otherwise the first one is used as the sender
                                // certificate.
                                ZvitData.CertDS.CERTIFDataTable stamps = ZvitShared.Helpers.MailerCommons.GetOrgCertBySignLevelForEncipher(Globals.Ctx, ZvitInterface.DocSignState.ManSignOnly, true);

                                if (stamps == null || stamps.Rows.Count == 0)
                                {
                                    ZvitClientInterface.MsgBox.Show(ZvitShared.Resource.MailResource.ErrNoStampKeys, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                ZvitData.CertDS.CERTIFRow myCert = stamps[0];

                                // A stored encryption key is used when one is found. Otherwise the
                                // user picks one from the stamp certificates, and cancelling that
                                // dialog ends the export.
                                EvreTix.Doc.DocSigner.CertSKeyInfo signKeyInfo = EvreTix.Doc.DocSigner.GetCertKeyInfoBySignInfo(ZvitInterface.DocSignState.ManSignOnly, null, ZvitInterface.CertAppointment.Crypt, null);
                                if (signKeyInfo == null)
                                {
                                    EvreTix.Doc.FormSelectCert fsc = new EvreTix.Doc.FormSelectCert(ZvitInterface.DocSignState.ManSignOnly, stamps, null);
                                    if (fsc.ShowDialog() == DialogResult.OK)
                                    {
                                        signKeyInfo = fsc.CertSKeyInfo;
                                    }
                                }

                                if (signKeyInfo == null) { return; }
                                ZvitData.MailAddrBookDS.ADDRBOOKRow addr = null;
                                // When the signing entry belongs to a known recipient part, the
                                // address list is filtered by that part and its print group.
                                // Otherwise all postal addresses are offered.
                                int partId = Reps.GetPartByDocSign(Convert.ToInt64(row.CODE));
                                if (partId >= 0)
                                {
                                    int prtGrp = ZvitInterface.ObjHelper.GetReps.GetFormPrtGrpByDocSign((long)row.CODE);
                                    addr = EvreTix.Mail.FormSelAddr.ShowSelAddr(new ZvitInterface.MailAddrType[] { ZvitInterface.MailAddrType.Post }, partId, false, prtGrp);
                                }
                                else
                                {
                                    addr = EvreTix.Mail.FormSelAddr.ShowSelAddr(ZvitInterface.MailAddrType.Post);
                                }
                                if (addr == null) { return; }
                                string senderAddr;
                                // The recipient's certificate is looked up by the chosen address,
                                // which also yields the sender address type written into the
                                // header. A missing or empty certificate ends the export.
                                ZvitData.CertDS.CERTIFRow sCert = ZvitShared.Mechanics.Mailer.GetSertByAddr(ZvitInterface.MailAddrType.Post, addr, out senderAddr, ZvitInterface.ZFormPartSubSys.All);
                                if (sCert == null) { return; }
                                byte[] recvCert = sCert.CERTDATA;
                                if (recvCert == null || recvCert.Length == 0) { return; }

                                string zipFileName = row.FILENAME;

                                // The header carries the registry file name, the firm's code as
                                // both sender and receiver code, and the local signing time as
                                // yyyyMMddHHmmss. An Access entry, if the header comes with one,
                                // is removed before the block is built.
                                ZvitInterface.Mail.MailHeader newhdr = new ZvitInterface.Mail.MailHeader(false, Globals.InteropMode == PrgInteropMode.Mixed, 1);
                                newhdr.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.DocumentName, zipFileName);
                                newhdr.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.ReceiverCode, Globals.CurrentFirmEDRPOU);
                                newhdr.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.SenderCode, Globals.CurrentFirmEDRPOU);
                                newhdr.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.SenderName, Globals.CurrentFirmName);
                                newhdr.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.SenderAddressType, senderAddr);
                                newhdr.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.SigningDateTime, DateTime.Now.ToString("yyyyMMddHHmmss"));                                
                                if (newhdr.ContainsKey(ZvitInterface.Mail.MailHeader.GetHeaderKeyName(ZvitInterface.Mail.MailHeader.HeaderKeys.Access)))
                                {
                                    newhdr.Remove(ZvitInterface.Mail.MailHeader.GetHeaderKeyName(ZvitInterface.Mail.MailHeader.HeaderKeys.Access));
                                }
                                // Encrypts the packed file for the recipient certificate and signs
                                // it with the sender certificate and chosen key. The resulting
                                // block replaces the export body, so the file written below is the
                                // encrypted one.
                                msgBlock =
                                    ZvitInterface.Mail.MailMsgBlock.MakeBlock(ZvitClientInterface.Client.Globals.UserID,
                                                                              newhdr, zippedXML, recvCert,
                                                                              myCert.CERTDATA,
                                                                              signKeyInfo.SKeyBuffer,
                                                                              signKeyInfo.SKeyPwd);

                                if (msgBlock == null) { return; }
                                monthPers[0].FileBody = msgBlock;
                            }
                            else
                            {
                                // For names longer than 40 characters, the character at index 38
                                // becomes '0'. A 45-character name gets its 39th character
                                // replaced; names of 40 characters or fewer are written unchanged.
                                StringBuilder nFileName = new StringBuilder(monthPers[0].FileName);
                                if (nFileName.Length > 40)
                                {//сторим назву з 0 у відповідності ДПА
                                    nFileName[38] = '0';
                                }
                                monthPers[0].FileName = nFileName.ToString();
                            }
                            // Writes into the chosen folder under the export file name and
                            // overwrites any file of that name.
                            File.WriteAllBytes(Path.Combine(path, monthPers[0].FileName), monthPers[0].FileBody);
                        }
                        catch (Exception ex)
                        {
                            // Any failure in the export steps shows the error and returns, so the
                            // success message is skipped. The finally block still hides the wait
                            // panel.
                            ZvitClientInterface.MsgBox.Show(EvreTix.Properties.MonthPers.ExportError + Environment.NewLine + Environment.NewLine + ex.Message, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        finally
                        {
                            if (waitControlMonthPersMain1 != null)
                            {
                                Globals.MainWindow.HideWait(waitControlMonthPersMain1);
                            }
                        }
                        ZvitClientInterface.MsgBox.Show(EvreTix.Properties.MonthPers.ExportOk, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                ZvitClientInterface.MsgBox.Show(rResult == ZvitInterface.ExeCryptor.KeyChkResult.CmpLicInvalid ? EvreTix.Properties.Resources.CmplInvalid : ZvitClientInterface.LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Використовується в окремому потоці, аби не зависав процес
        /// </summary>
        /// <param name="data">Параметри імпорту рядків</param>
        private static void AddRowsFromDBF(object data)
        {
            // Worker-thread entry for adding DBF rows to one document. It is static, so it
            // resolves its own IMonthPers instance instead of using the control's cached one.
            AddRowsDBFParams addRowsParams = data as AddRowsDBFParams;
            if (data != null)
            {
                ImportMonthPers im = new ImportMonthPers();
                im.CurrCodePage = addRowsParams.CurrCodePage;
                IMonthPers MonthPers = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IMonthPers)) as IMonthPers;
                // The DBF file is read with the code page chosen in the dialog. Each form has its
                // own Import*_TAB1 mapping to its TAB1 table.
                DataTable dbfTable = im.GetDBFTable(addRowsParams.FileName);
                switch (addRowsParams.FormCode)
                {
                    case ((int)EFormCode.BsvCode):
                        // Import problems are appended to the shared StringBuilder in the
                        // parameters. The UI thread reads it only after Join returns, so the two
                        // threads never touch it at the same time.
                        ZvitData.MonthPers.FP0408B01_TAB1DataTable Tab8 = im.Import8_TAB1(addRowsParams.CardCode, dbfTable, addRowsParams.SB);
                        // Nothing is written when the mapping produced no rows. Form codes not
                        // listed in this switch import nothing.
                        if (Tab8.Rows.Count > 0)
                        {
                            MonthPers.UpdateFP0408B01_TAB1(Tab8);
                        }
                        break;
                    case ((int)EFormCode.IndaniCode):
                        ZvitData.MonthPers.FP0406B01_TAB1DataTable Tab6 = im.Import6_TAB1(addRowsParams.CardCode, dbfTable, addRowsParams.SB);
                        if (Tab6.Rows.Count > 0)
                        {
                            MonthPers.UpdateFP0406B01_TAB1(Tab6);
                        }
                        break;
                    case ((int)EFormCode.IndaniOtherCode):
                        ZvitData.MonthPers.FP0407B01_TAB1DataTable Tab7 = im.Import7_TAB1(addRowsParams.CardCode, dbfTable, addRowsParams.SB);
                        if (Tab7.Rows.Count > 0)
                        {
                            MonthPers.UpdateFP0407B01_TAB1(Tab7);
                        }
                        break;
                    case ((int)EFormCode.IndaniSoldierCode):
                        ZvitData.MonthPers.FP0410B01_TAB1DataTable Tab10 = im.Import10_TAB1(addRowsParams.CardCode, dbfTable, addRowsParams.SB);
                        if (Tab10.Rows.Count > 0)
                        {
                            MonthPers.UpdateFP0410B01_TAB1(Tab10);
                        }
                        break;
                    case ((int)EFormCode.IndaniSovbesCode):
                        ZvitData.MonthPers.FP0409B01_TAB1DataTable Tab9 = im.Import9_TAB1(addRowsParams.CardCode, dbfTable, addRowsParams.SB);
                        if (Tab9.Rows.Count > 0)
                        {
                            MonthPers.UpdateFP0409B01_TAB1(Tab9);
                        }
                        break;
                    case ((int)EFormCode.SpCode):
                        ZvitData.MonthPers.FP0405B01_TAB1DataTable Tab5 = im.Import5_TAB1(addRowsParams.CardCode, dbfTable, addRowsParams.SB);
                        if (Tab5.Rows.Count > 0)
                        {
                            MonthPers.UpdateFP0405B01_TAB1(Tab5);
                        }
                        break;
                }

            }
        }       
        
        /// <summary>
        /// Кнопка Імпорт рядків з DBF файлів.
        /// </summary>
        /// <param name="tool">Доступ до панелі інструментів.</param>
        private void addrowsFromDBFMonthPers_Execute(ToolBase tool)
        { 
            // Unlike most handlers, this one uses the active row's own CARDCODE and FORMCODE, so
            // the target is the selected document rather than its package.
            long cardCode = 0;
            int form = 0;

            if (this.ugDocTree.ActiveCell != null)
            {
                if (this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != System.DBNull.Value)
                {
                    cardCode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                }
                if (this.ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != System.DBNull.Value)
                {
                    form = Convert.ToInt32(this.ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                }
            }
            else if (this.ugDocTree.ActiveRow != null)
            {
                if (this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value != System.DBNull.Value)
                {
                    cardCode = Convert.ToInt64(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                }
                if (this.ugDocTree.ActiveRow.Cells["FORMCODE"].Value != System.DBNull.Value)
                {
                    form = Convert.ToInt32(this.ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                }
            }

            if (cardCode > 0)
            {
                string filename = string.Empty;
                // Cp866 is the code page preselected in the dialog. The dialog may change it by
                // reference.
                CodePage cp = CodePage.Cp866;
                // The import runs only when the dialog is confirmed with a non-empty file name.
                if (FormAddRows.CallFormAddRows(ref filename, ref cp) && !string.IsNullOrEmpty(filename))
                {
                    object waitControlAddRowsFromDBF1 = null;
                    Stopwatch sw = Stopwatch.StartNew();
                    StringBuilder message = new StringBuilder();
                    try
                    {
                        waitControlAddRowsFromDBF1 = _MainWindow.ShowWait(EvreTix.Properties.MonthPers.WaitingImportDBF);
                        this.Cursor = Cursors.WaitCursor;
                        AddRowsDBFParams data = new AddRowsDBFParams(form, filename, message, cardCode, cp, this.perCombos.PerDate);

                        Thread thAddRowsFromDBF = new Thread(AddRowsFromDBF);
                        thAddRowsFromDBF.CurrentCulture = MELVILIA.Config.MELVILIAEnvironment.AppCulture;
                        thAddRowsFromDBF.CurrentUICulture = MELVILIA.Config.MELVILIAEnvironment.AppCulture;
                        thAddRowsFromDBF.Start(data);
                        while (!thAddRowsFromDBF.Join(100))
                        {
                            Application.DoEvents();
                        }
                    } 
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        _MainWindow.HideWait(waitControlAddRowsFromDBF1);
                    }
                    sw.Stop();
                    // With no messages from the worker, the protocol body is a single success
                    // line.
                    if (message.Length == 0)
                    {
                        message.Append("Імпорт виконано вдало.");
                    }

                    // Headers are inserted at position 0 in reverse order, so the final text
                    // reads: separator, title, separator, blank line, timestamped start line, then
                    // the body. The duration at the end is in whole seconds, so 2,500 ms shows as
                    // 2.
                    message.Insert(0, DateTime.Now.ToString() + " Початок імпорту даних" + Environment.NewLine + Environment.NewLine);
                    message.Insert(0, "===============================" + Environment.NewLine + Environment.NewLine);
                    message.Insert(0, "Протокол імпорту даних" + Environment.NewLine);
                    message.Insert(0, "===============================" + Environment.NewLine);
                    message.Append(String.Format(Environment.NewLine + "Тривалiсть iмпорту: {0} сек.", sw.ElapsedMilliseconds / 1000));
                    FormTextPrm.CallFormTextPrm(DateTime.Now.Year, message.ToString(), "Протокол імпорту даних");

                    // The package of the edited document is read from the active row's parent. Its
                    // derived data is refreshed and every document in it, plus the package itself,
                    // is given status 1.
                    long cardCodeHeader = 0;
                    if (this.ugDocTree.ActiveCell != null)
                    {
                        if (this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value != System.DBNull.Value)
                        {
                            cardCodeHeader = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
                        }
                    }
                    else if (this.ugDocTree.ActiveRow != null)
                    {
                        if (this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value != System.DBNull.Value)
                        {
                            cardCodeHeader = Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                        }
                    }

                    if (cardCodeHeader > 0)
                    {
                        MonthPers.UpdateShortCutForPerson(cardCodeHeader, AutoCalcTab1);

                        DataTable dtHeader = Reps.GetCardCodesByIdParent(cardCodeHeader);
                        if (dtHeader != null && dtHeader.Rows.Count > 0)
                        {
                            foreach (DataRow r in dtHeader.Rows)
                            {
                                if (r["CODE"] != System.DBNull.Value)
                                {
                                    Reps.SaveDocStatus(Convert.ToInt64(r["CODE"]), 1);
                                }
                            }
                        }

                        Reps.SaveDocStatus(cardCodeHeader, 1);//під час вставки записів у таблиці документу після коригування та перезбереженя документу змінюється на "не перевірений"
                    }
                    RefreshGrid();
                }
            }
        }

        /// <summary>
        /// Кнопка Експорт документу з DBF файлу.
        /// </summary>
        /// <param name="tool">Доступ до панелі інструментів.</param>
        private void exportMonthPersDBF_Execute(ToolBase tool)
        {
            // Exports only when a grid cell is active. The package code is taken from that cell's
            // row, or from its parent row for a document.
            if (this.ugDocTree.ActiveCell != null)
            {
                long curcardcode = 0;
                if (this.ugDocTree.ActiveCell != null)
                {
                    if (this.ugDocTree.ActiveCell.Row.ParentRow == null)
                    {
                        curcardcode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                    }
                    else
                    {
                        curcardcode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
                    }

                }
                else if (this.ugDocTree.ActiveRow != null)
                {
                    if (this.ugDocTree.ActiveRow.ParentRow == null)
                    {
                        curcardcode = Convert.ToInt64(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                    }
                    else
                    {
                        curcardcode = Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                    }
                }
               

                if (curcardcode > 0)
                {
                    object waitControlMonthPersMain1 = null;
                    try
                    {
                        waitControlMonthPersMain1 = Globals.MainWindow.ShowWait(EvreTix.Properties.MonthPers.WaitingExportDBF);
                        (waitControlMonthPersMain1 as UserControl).Refresh();
                        ExportMonthPers em = new ExportMonthPers();
                        // The whole package is exported to DBF for the selected period.
                        em.ExportToDBF(curcardcode, "P0400B01", this.PerDate);
                    }
                    finally
                    {
                        if (waitControlMonthPersMain1 != null)
                        {
                            Globals.MainWindow.HideWait(waitControlMonthPersMain1);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Deletes a document only when its form is one of the ten listed child forms. A package
        /// code or an unknown form is ignored, so package records are deleted separately through
        /// DeleteFP0400B01_MAINByCardCode.
        /// </summary>
        private void DeleteDocByFormAndCardCode(int formCode, long cardCode)
        {
            switch (formCode)
            {
                case ((int)EFormCode.SpCode):
                case ((int)EFormCode.IndaniCode):
                case ((int)EFormCode.IndaniOtherCode):
                case ((int)EFormCode.BsvCode):
                case ((int)EFormCode.IndaniSovbesCode):
                case ((int)EFormCode.IndaniSoldierCode):
                case ((int)EFormCode.d23Code):
                case ((int)EFormCode.d32Code):
                case ((int)EFormCode.d31Code):
                case ((int)EFormCode.d34Code):
                    Reps.DeleteDocument(cardCode);
                    break;
            }
        }

        /// <summary>
        /// Кнопка Копіювати документи вкладки.
        /// </summary>
        /// <param name="tool">Доступ до панелі інструментів.</param>
        private void copy_Execute(ToolBase tool)
        {
            // Copies the active package with all its documents to another period. Only monthly
            // periods are offered as copy targets.
            long cardcode = 0;
            if (this.ugDocTree.ActiveCell != null)
            {

                if (this.ugDocTree.ActiveCell.Row.ParentRow == null)
                {
                    cardcode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                }
                else
                {
                    cardcode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
                }


            }
            else if (this.ugDocTree.ActiveRow != null)
            {
                if (this.ugDocTree.ActiveRow.ParentRow == null)
                {
                    cardcode = Convert.ToInt64(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                }
                else
                {
                    cardcode = Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                }
            }
            if (cardcode > 0)
            {
                ZvitInterface.ZDocumentImplData doc = EvreTix.Doc.FormSelectCopyPeriod.CopyAllDocuments(this.PerDate, this.PerType, cardcode, new List<EPeriodType>() { EPeriodType.Month });
                // A non-null result means a copy was made; it is disposed at once and the grid is
                // reloaded. A null result, as on cancel, changes nothing.
                if (doc != null)
                {
                    doc.Dispose();
                    doc = null;
                    RefreshGrid();
                }
            }
        }

        /// <summary>
        /// Використовується в окремому потоці, аби не зависав процес
        /// </summary>
        /// <param name="data">Масив cardcode uppd доукв періодичних пачок з відміткою на консолідацію.</param>
        private static void Consolidate(object data)
        {
            // Worker-thread entry. A null list or an empty list does nothing.
            List<long> allCodes = data as List<long>;
            if (allCodes != null)
            {
                if (allCodes.Count > 0)
                {
                    IMonthPers MonthPers = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IMonthPers)) as IMonthPers;
                    MonthPers.ConsolidateMonthPers(allCodes);
                }
            }
        }

        /// <summary>
        /// Кнопка Консолідувати періодичних пачки.
        /// </summary>
        /// <param name="tool">Доступ до панелі інструментів.</param>
        private void consolidate_mnthPers_Execute(ToolBase tool)
        {
            // Collects the packages that contain only initial documents. One child with a non-null
            // FORM_TYPE other than 1 excludes its package, while rows with a null FORM_TYPE do
            // not. Types 1, 1 and null qualify; types 1 and 3 do not.
            if (this.ugDocTree.Rows.Count > 0)
            {
                List<long> allCodes = new List<long>();
                foreach (UltraGridRow row in this.ugDocTree.Rows)
                {
                    bool addCode = true;
                    foreach (UltraGridRow child in row.ChildBands[0].Rows)
                    {
                        if (child.Cells["FORM_TYPE"].Value != System.DBNull.Value && Convert.ToInt32(child.Cells["FORM_TYPE"].Value) != 1)
                        {
                            addCode = false;
                            break;
                        }
                    }
                    if (addCode == true)
                    {
                        allCodes.Add(Convert.ToInt64(row.Cells["CARDCODE"].Value));
                    }
                }

                // When no package qualifies, no thread is started and the grid is not reloaded.
                if (allCodes.Count > 0)
                {
                    object waitControlBuget1 = null;
                    try
                    {
                        waitControlBuget1 = _MainWindow.ShowWait(EvreTix.Properties.MonthPers.ConsolidateProcess);
                        this.Cursor = Cursors.WaitCursor;
                        Thread thConsolidate = new Thread(Consolidate);
                        thConsolidate.CurrentCulture = MELVILIA.Config.MELVILIAEnvironment.AppCulture;
                        thConsolidate.CurrentUICulture = MELVILIA.Config.MELVILIAEnvironment.AppCulture;
                        thConsolidate.Start(allCodes);
                        // The same 100 ms join-and-pump loop as the DBF import keeps the window
                        // responsive while consolidation runs.
                        while (!thConsolidate.Join(100))
                        {
                            Application.DoEvents();
                        }
                    }
                    finally 
                    {
                        this.Cursor = Cursors.Default;
                        _MainWindow.HideWait(waitControlBuget1);
                    }
                    RefreshGrid();
                }
            }
        }

        /// <summary>
        /// Кнопка Видалити документ, пачку або період вкладки.
        /// </summary>
        /// <param name="tool">Доступ до панелі інструментів.</param>
        private void del_Execute(ToolBase tool)
        {
            // The package shown in the properties panel blocks deletion when it is only manually
            // signed or fully signed. Its signing data is fetched first if not yet loaded.
            if (_PropsTabViewer != null && _PropsTabViewer.DocData != null)
            {
                if (_PropsTabViewer.DocData.FDocSignData == null)
                {
                    ZvitData.RepDS.DOCSIGNDataTable docSign = Reps.GetDocumentSigningData(_PropsTabViewer.DocData.FCardCode);
                    if (docSign != null && docSign.Rows.Count != 0)
                    {
                        _PropsTabViewer.DocData.FDocSignData = docSign[0];
                    }
                }

                if (_PropsTabViewer.DocData.FDocState == DocState.ManSignOnly)
                {
                    ZvitClientInterface.MsgBox.Show(EvreTix.Properties.MonthPers.BlockDoc, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                else if (_PropsTabViewer.DocData.FDocState == DocState.SignFull)
                {
                    ZvitClientInterface.MsgBox.Show(EvreTix.Properties.MonthPers.CantDelete, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
            }  

            // Deletion works from the active row only and requires a stored CARDCODE, so
            // placeholder rows are ignored.
            if ((this.ugDocTree.ActiveRow != null) && (this.ugDocTree.ActiveRow.ListObject as DataRowView)["CARDCODE"] != System.DBNull.Value)
            {
                // show confirm message
                if (MsgBox.Show(Properties.Resources.DelCertReestr, Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                int formCode = Convert.ToInt32((this.ugDocTree.ActiveRow.ListObject as DataRowView)["FORMCODE"]);
                long cardCode = Convert.ToInt64((this.ugDocTree.ActiveRow.ListObject as DataRowView)["CARDCODE"]);
                // Package rows without a stored document carry CARDCODE 0 (set in RefreshGrid),
                // and this check skips them.
                if (cardCode > 0)
                {
                    try 
                    {
                        try
                        {
                            // Deleting a package first deletes each of its documents through the
                            // form filter and then removes the package record. Deleting a document
                            // leaves its package in place.
                            if (formCode == (int)(EFormCode.YrlCode))
                            {
                                DataTable dtCodes = Reps.GetCardCodesByIdParent(cardCode); //всі документи пачки
                                foreach (DataRow childRow in dtCodes.Rows)
                                {
                                    DeleteDocByFormAndCardCode(System.Convert.ToInt32(childRow["FORM"]), System.Convert.ToInt64(childRow["CODE"]));
                                }
                                MonthPers.DeleteFP0400B01_MAINByCardCode(cardCode);
                            }
                            else
                            {
                                DeleteDocByFormAndCardCode(formCode, cardCode);
                            }
                        }
                        catch (Exception ex)
                        {
                            // As in edit_Execute, only a DocOperationException found at the
                            // innermost level is shown to the user. Other exception types
                            // propagate.
                            throw (ex.GetBaseException());
                        }
                    }
                    catch (DocOperationException de)
                    {
                        MsgBox.Show(de.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    RefreshGrid();
                }
            }
        }

        /// <summary>
        /// Кнопка Друк вкладки.
        /// </summary>
        /// <param name="tool">Доступ до панелі інструментів.</param>
        private void print_Execute(ToolBase tool)
        {
            // The package of the active row is resolved first. The shortcut refreshes for
            // package-level forms below use it even when the selection lies in another package.
            List<long> printCodes = new List<long>();
            
            long curcardcode = 0;
            if (this.ugDocTree.ActiveCell != null)
            {
                if (this.ugDocTree.ActiveCell.Row.ParentRow == null)
                {
                    curcardcode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                }
                else
                {
                    curcardcode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
                }
               
            }
            else if (this.ugDocTree.ActiveRow != null)
            {
                if (this.ugDocTree.ActiveRow.ParentRow == null)
                {
                    curcardcode = Convert.ToInt64(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                }
                else
                {
                    curcardcode = Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                }
            }

            // Selected cells take precedence over selected rows. In both cases the first selected
            // item decides whether a whole package or individual documents are printed.
            if (this.ugDocTree.Selected.Cells.Count > 0)
            {
                // A package row prints the package followed by all its documents, after refreshing
                // its derived data.
                if (ugDocTree.Selected.Cells[0].Row.Band.Index == 0)
                {
                    if(ugDocTree.Selected.Cells[0].Row.Cells["CARDCODE"].Value != DBNull.Value)
                    {
                        long curCode = Convert.ToInt64(ugDocTree.Selected.Cells[0].Row.Cells["CARDCODE"].Value);
                        if (curCode > 0)
                        {
                            MonthPers.UpdateShortCutForPerson(curCode, AutoCalcTab1);
                            DataTable allCodes = Reps.GetCardCodesByIdParent(curCode);
                            printCodes.Add(curCode);
                            foreach (DataRow r in allCodes.Rows)
                            {
                                printCodes.Add(System.Convert.ToInt64(r["CODE"]));
                            }
                        }
                    }
                }
                else
                {
                    foreach (UltraGridCell cell in this.ugDocTree.Selected.Cells)
                    {
                        long cardcode = 0;
                        // Placeholder rows have a DBNull CARDCODE, which converts to an empty
                        // string and fails the parse, so they are skipped. Contains keeps a
                        // document from being queued twice when several of its cells are selected.
                        if (long.TryParse(cell.Row.Cells["CARDCODE"].Value.ToString(), out cardcode))
                        {
                            int formcode = Convert.ToInt32(cell.Row.Cells["FORMCODE"].Value);
                            // Package, d23, d31 and d32 documents print with figures from the
                            // package, so the active package's derived data is refreshed before
                            // them.
                            if (formcode == (int)EFormCode.YrlCode || formcode == (int)EFormCode.d23Code ||
                                formcode == (int)EFormCode.d31Code || formcode == (int)EFormCode.d32Code)
                            {
                                MonthPers.UpdateShortCutForPerson(curcardcode, AutoCalcTab1);
                            }

                            if (!printCodes.Contains(cardcode))
                            {
                                printCodes.Add(cardcode);
                            }
                        }
                    }
                }
            }
            else if (this.ugDocTree.Selected.Rows.Count > 0)
            {
                if (ugDocTree.Selected.Rows[0].Band.Index == 0)
                {
                    if (ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value != DBNull.Value)
                    {
                        long curCode = Convert.ToInt64(ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value);
                        if (curCode > 0)
                        {
                            MonthPers.UpdateShortCutForPerson(curCode, AutoCalcTab1);
                            DataTable allCodes = Reps.GetCardCodesByIdParent(curCode);
                            printCodes.Add(curCode);
                            foreach (DataRow r in allCodes.Rows)
                            {
                                printCodes.Add(System.Convert.ToInt64(r["CODE"]));
                            }
                        }
                    }
                }
                else
                {
                    foreach (UltraGridRow row in this.ugDocTree.Selected.Rows)
                    {
                        long cardcode = 0;
                        if (long.TryParse(row.Cells["CARDCODE"].Value.ToString(), out cardcode))
                        {
                            int formcode = Convert.ToInt32(row.Cells["FORMCODE"].Value);
                            if (formcode == (int)EFormCode.YrlCode || formcode == (int)EFormCode.d23Code ||
                                formcode == (int)EFormCode.d31Code || formcode == (int)EFormCode.d32Code)
                            {
                                MonthPers.UpdateShortCutForPerson(curcardcode, AutoCalcTab1);
                            }

                            if (!printCodes.Contains(cardcode))
                            {
                                printCodes.Add(cardcode);
                            }
                        }
                    }
                }
            }

            if (printCodes.Count > 0)
            {
                // Nothing is printed when the selection yields no codes.
                DocManager.PrintDocumentList(printCodes, SubSystems.Uppd);
            }
        }

        /// <summary>
        /// Кнопка Автоматичний розрахунок 1 вкладки.
        /// </summary>
        /// <param name="tool">Доступ до панелі інструментів.</param>
        private void autoCalcTab1_Execute(ToolBase tool)
        { 
        }

        /// <summary>
        /// Кнопка Імпорт з XML-файлу.
        /// </summary>
        /// <param name="tool">Доступ до панелі інструментів.</param>
        public void importXMLPCKZVBZDI_Execute(ToolBase tool)
        {
            // Imports XML package files and reloads the grid afterwards.
            this.Import(ImportKind.XmlPckZvbZdi);
        }

        private void Import(ImportKind kind)
        {
            EvreTix.Doc.DocManager.ImportDocumentList(kind);
            RefreshGrid();
        }

        /// <summary>
        /// Оновляє таблицю документів вкладки.
        /// </summary>
        private void RefreshGrid()
        {
            // Skipped while the constructor holds updateLock.
            if (updateLock) { return; }

            // Only an active document row is remembered, as its index within its package and the
            // package's index. With a package row or nothing active, both indexes stay 0, so the
            // first document of the first package gets activated after the reload if one exists.
            int packetIndex = 0;
            int childIndex = 0;

            if (ugDocTree.ActiveRow != null)
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r0 in ugDocTree.Rows)
                {
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r1 in r0.ChildBands[0].Rows)
                    {
                        if (r1.Activated)//find the current index and remember it, in order to activate after refresh
                        {
                            childIndex = r1.ListIndex;
                            packetIndex = r0.ListIndex;
                            break;
                        }
                    }
                }
            }
            long id_org = Globals.CurrentFirm;
            #region DataTables
            // Table for the package band. CARDCODE is the parent key of the relation built below.
            DataTable docColumnTable = new DataTable("dtadditions");
            
            docColumnTable.Columns.Add("FORMCODE", typeof(long));
            docColumnTable.Columns.Add("CHARCODE", typeof(string));
            docColumnTable.Columns.Add("CARDCODE", typeof(long));
            docColumnTable.Columns.Add("MODDATE", typeof(DateTime));
            docColumnTable.Columns.Add("CRTDATE", typeof(DateTime));
            docColumnTable.Columns.Add("STATUS", typeof(long));
            docColumnTable.Columns.Add("LISTSCNT", typeof(string));
            docColumnTable.Columns.Add("ROWSCNT", typeof(string));
            docColumnTable.Columns.Add("DOCSTATUS", typeof(string));//було long, але було так, що в комірці не відображалося доповнення, бо воно дорівнювало Null
            docColumnTable.Columns.Add("FORM_TYPE", typeof(long));
            docColumnTable.Columns.Add("FORM_TYPENAME", typeof(string));
            docColumnTable.Columns.Add("KVT1", typeof(string));
            docColumnTable.Columns.Add("KVT2", typeof(string));
            docColumnTable.Columns.Add("KVT3", typeof(string));
            docColumnTable.Columns.Add("CODEKVT1", typeof(long));
            docColumnTable.Columns.Add("CODEKVT2", typeof(long));
            docColumnTable.Columns.Add("CODEKVT3", typeof(long));
            docColumnTable.Columns.Add("NAME", typeof(string));

            // Table for the document band. IDPARENT holds the package code and is the child side
            // of the relation.
            DataTable dtChild = new DataTable("dtNodes");
            dtChild.Columns.Add("FORMCODE", typeof(long));
            dtChild.Columns.Add("CHARCODE", typeof(string));
            dtChild.Columns.Add("CARDCODE", typeof(long));
            dtChild.Columns.Add("MODDATE", typeof(DateTime));
            dtChild.Columns.Add("STATUS", typeof(long));
            dtChild.Columns.Add("LISTSCNT", typeof(string));
            dtChild.Columns.Add("ROWSCNT", typeof(string));
            dtChild.Columns.Add("DOCSTATUS", typeof(string));//було long, але було так, що в комірці не відображалося доповнення, бо воно дорівнювало Null
            dtChild.Columns.Add("FORM_TYPE", typeof(long));
            dtChild.Columns.Add("FORM_TYPENAME", typeof(string));
            dtChild.Columns.Add("NAME", typeof(string));
            dtChild.Columns.Add("IDPARENT", typeof(long));
            #endregion

            // Package documents of the current firm and period, extended with three receipt date
            // columns and their journal codes.
            DataTable dtRoot = MonthPers.GetDocByFormCode((long)EFormCode.YrlCode, id_org, (int)this.PerType, this.PerDate);
            dtRoot.Columns.Add("KVT1", typeof(string));
            dtRoot.Columns.Add("KVT2", typeof(string));
            dtRoot.Columns.Add("KVT3", typeof(string));
            dtRoot.Columns.Add("CODEKVT1", typeof(long));
            dtRoot.Columns.Add("CODEKVT2", typeof(long));
            dtRoot.Columns.Add("CODEKVT3", typeof(long));
            foreach (DataRow row in dtRoot.Rows)
            {
                long cardcode = 0;
                if (row["CARDCODE"] != System.DBNull.Value)
                {
                    cardcode = Convert.ToInt64(row["CARDCODE"]);//for +1 row
                    
                    // The package's journal entries are sorted into columns by operation type: 6
                    // fills KVT1, 7 fills KVT2 and 8 fills KVT3, each with its date text and
                    // journal code. For repeated types, the row visited last wins.
                    DataTable dtKvitanciya = MonthPers.GetKvtPersonification(cardcode);
                    if (dtKvitanciya.Rows.Count > 0)
                    {
                        object odatepovidomlennya = null;
                        object odateotrkvitancii = null;
                        object odateotrkvitancii2 = null;
                        object kodpovidomlennya = null;
                        object kodotrkvitancii = null;
                        object kodotrkvitancii2 = null;

                        foreach (DataRow rw in dtKvitanciya.Rows)
                        {
                            switch (Convert.ToInt32(rw["OPERTYPE"]))
                            {
                                case (6):
                                    kodpovidomlennya = rw["CODE"];
                                    odatepovidomlennya = rw["OPERDATE"].ToString();
                                    break;
                                case (7):
                                    kodotrkvitancii = rw["CODE"];
                                    odateotrkvitancii = rw["OPERDATE"].ToString();
                                    break;
                                case (8):
                                    kodotrkvitancii2 = rw["CODE"];
                                    odateotrkvitancii2 = rw["OPERDATE"].ToString();
                                    break;
                            }

                        }
                        // Types with no entry leave both the date and the code null, so a
                        // non-empty KVT cell always has a matching code.
                        row["KVT1"] = (odatepovidomlennya != null) ? odatepovidomlennya : System.DBNull.Value;
                        row["KVT2"] = (odateotrkvitancii != null) ? odateotrkvitancii : System.DBNull.Value;
                        row["KVT3"] = (odateotrkvitancii2 != null) ? odateotrkvitancii2 : System.DBNull.Value;

                        row["CODEKVT1"] = (kodpovidomlennya != null) ? kodpovidomlennya : System.DBNull.Value;
                        row["CODEKVT2"] = (kodotrkvitancii != null) ? kodotrkvitancii : System.DBNull.Value;
                        row["CODEKVT3"] = (kodotrkvitancii2 != null) ? kodotrkvitancii2 : System.DBNull.Value;
                    }
                    dtKvitanciya.Dispose();
                }
                else
                {
                    // A package row without a stored document gets code 0. Its placeholder
                    // documents below are then fetched with 0 and linked back to it through
                    // IDPARENT 0.
                    row["CARDCODE"] = cardcode;//forms in packet
                }
                row["STATUS"] = 0;//temporary
                // ImportRow copies values by column name, so only the columns defined in
                // docColumnTable reach the grid.
                docColumnTable.ImportRow(row);
                //Add child nodes for a root record
                foreach (DataRow row1 in MonthPers.FormatingDocTreeNodes(id_org, (int)this.PerType, this.PerDate, cardcode).Rows)
                {
                    // Documents that come back without a parent are attached to the package being
                    // processed, which keeps the relation from dropping them.
                    if (row1["IDPARENT"] == System.DBNull.Value)
                    {
                        row1["IDPARENT"] = cardcode;
                    }
                    dtChild.ImportRow(row1);
                }                
            }
            DataSet tempTable = new DataSet();
            tempTable.Tables.Add(docColumnTable);
            tempTable.Tables.Add(dtChild);

            DataColumn dc1 = tempTable.Tables["dtadditions"].Columns["CARDCODE"];
            DataColumn dc2 = tempTable.Tables["dtNodes"].Columns["IDPARENT"];
            // The relation gives the grid its second band. Bands[1] below refers to these document
            // rows.
            tempTable.Relations.Add("relMAIN", dc1, dc2);

            // Rebinding rebuilds every grid row, which is why the active position was saved before
            // and is restored by index below.
            this.docTreeBS.DataSource = tempTable;

            ugDocTree.DisplayLayout.Bands[0].Columns["FORMCODE"].Hidden = true;
            ugDocTree.DisplayLayout.Bands[0].Columns["CARDCODE"].Hidden = true;

            this.ugDocTree.DisplayLayout.Bands[0].Columns["MODDATE"].Format = "dd.MM.yyyy HH:mm:ss";
            ugDocTree.DisplayLayout.Bands[0].Columns["MODDATE"].Header.Caption = "Дата модифікації";
            ugDocTree.DisplayLayout.Bands[0].Columns["MODDATE"].Width = 130;

            this.ugDocTree.DisplayLayout.Bands[0].Columns["CRTDATE"].Hidden = true;

            ugDocTree.DisplayLayout.Bands[0].Columns["CHARCODE"].Header.Caption = "Код";
            ugDocTree.DisplayLayout.Bands[0].Columns["CHARCODE"].Width = 70;
            ugDocTree.DisplayLayout.Bands[0].Columns["NAME"].Header.Caption = "Найменування";

            ugDocTree.DisplayLayout.Bands[0].Columns["STATUS"].Hidden = true;

            ugDocTree.DisplayLayout.Bands[0].Columns["DOCSTATUS"].Header.Caption = "Статус";
            ugDocTree.DisplayLayout.Bands[0].Columns["DOCSTATUS"].Width = 60;

            ugDocTree.DisplayLayout.Bands[0].Columns["ROWSCNT"].Header.Caption = "Рядків";
            ugDocTree.DisplayLayout.Bands[1].Columns["ROWSCNT"].Width = 60;

            ugDocTree.DisplayLayout.Bands[0].Columns["LISTSCNT"].Header.Caption = "Листів";
            ugDocTree.DisplayLayout.Bands[1].Columns["LISTSCNT"].Width = 60;

            this.ugDocTree.DisplayLayout.Bands[0].Columns["FORM_TYPE"].Hidden = true;
            ugDocTree.DisplayLayout.Bands[0].Columns["FORM_TYPENAME"].Header.Caption = "Тип";

            this.ugDocTree.DisplayLayout.Bands[0].Columns["CODEKVT1"].Hidden = true;
            this.ugDocTree.DisplayLayout.Bands[0].Columns["CODEKVT2"].Hidden = true;
            this.ugDocTree.DisplayLayout.Bands[0].Columns["CODEKVT3"].Hidden = true;

            ugDocTree.DisplayLayout.Bands[0].Columns["KVT1"].Header.Caption = "Повідомлення";
            ugDocTree.DisplayLayout.Bands[0].Columns["KVT2"].Header.Caption = "Квитанція №1";
            ugDocTree.DisplayLayout.Bands[0].Columns["KVT3"].Header.Caption = "Квитанція №2";

            //REPORT LINES (SECOND BAND)
            ugDocTree.DisplayLayout.Bands[1].Columns["FORMCODE"].Hidden = true;
            ugDocTree.DisplayLayout.Bands[1].Columns["CARDCODE"].Hidden = true;
            this.ugDocTree.DisplayLayout.Bands[1].Columns["MODDATE"].Format = "dd.MM.yyyy HH:mm:ss";
            ugDocTree.DisplayLayout.Bands[1].Columns["IDPARENT"].Hidden = true;
            ugDocTree.DisplayLayout.Bands[1].Columns["MODDATE"].Header.Caption = "Дата модифікації";
            ugDocTree.DisplayLayout.Bands[1].Columns["MODDATE"].Width = 130;
            ugDocTree.DisplayLayout.Bands[1].Columns["CHARCODE"].Header.Caption = "Код";
            ugDocTree.DisplayLayout.Bands[1].Columns["CHARCODE"].Width = 70;
            ugDocTree.DisplayLayout.Bands[1].Columns["NAME"].Header.Caption = "Найменування";

            ugDocTree.DisplayLayout.Bands[1].Columns["STATUS"].Hidden = true;
            ugDocTree.DisplayLayout.Bands[1].Columns["DOCSTATUS"].Header.Caption = "Статус";
            ugDocTree.DisplayLayout.Bands[1].Columns["DOCSTATUS"].Width = 60;
            ugDocTree.DisplayLayout.Bands[1].Columns["ROWSCNT"].Header.Caption = "Рядків";
            ugDocTree.DisplayLayout.Bands[1].Columns["ROWSCNT"].Width = 60;
            ugDocTree.DisplayLayout.Bands[1].Columns["LISTSCNT"].Header.Caption = "Листів";
            ugDocTree.DisplayLayout.Bands[1].Columns["LISTSCNT"].Width = 60;
            this.ugDocTree.DisplayLayout.Bands[1].Columns["FORM_TYPE"].Hidden = true;
            ugDocTree.DisplayLayout.Bands[1].Columns["FORM_TYPENAME"].Header.Caption = "Тип";
            ugDocTree.DisplayLayout.Bands[1].GroupHeadersVisible = false;

            ugDocTree.DisplayLayout.Bands[1].ColHeadersVisible = false;
            ugDocTree.DisplayLayout.Bands[1].Override.HeaderPlacement = HeaderPlacement.FixedOnTop;

            // Every package is shown expanded after each reload.
            this.ugDocTree.Rows.ExpandAll(true);

            docColumnTable.Dispose();
            dtChild.Dispose();
            dtRoot.Dispose();

            // Marks the row activation below as programmatic, so ugDocTree_AfterRowActivate does
            // not reload the properties panel during the restore.
            this.RefreshGrd = true;
            // The saved indexes come from the grid before it was rebound, so the packet index is
            // checked against the new row count. The child index is checked as well, because the
            // same packet may now have fewer child rows. Example: packet 2, child 4 was active and the refresh
            // returns three packets. Then Rows[2].ChildBands[0].Rows[4] is activated only if that
            // packet still has five or more children.
            if (packetIndex <= this.ugDocTree.Rows.Count- 1 && childIndex < this.ugDocTree.Rows[packetIndex].ChildBands[0].Rows.Count)
            {
                this.ugDocTree.Rows[packetIndex].ChildBands[0].Rows[childIndex].Activate();//remeber what row was focused in order to activate it later
                if (this.ugDocTree.ActiveRow != null)
                {
                    // Also sets the active cell, because handlers that check ActiveCell first
                    // should see the same row as ActiveRow.
                    this.ugDocTree.ActiveCell = ugDocTree.ActiveRow.Cells["CHARCODE"];
                }
            }
            this.RefreshGrd = false;
            this.RefreshLblPeriod();
        }

        private void tsComboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by both combos: any period or year change reloads the grid and repeats the
            // warning outside 2010.
            this.RefreshGrid();
            if (this.PerDate.Year != 2010)
            {
                ZvitClientInterface.MsgBox.Show(EvreTix.Properties.MonthPers.WrongMPPeriod, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Редагування періодичної пачки.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">DoubleClickRowEventArgs</param>
        private void ugDocTree_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
           // Double-clicking any row behaves like the edit command.
           edit_Execute(null);
        }

        private void ugDocTree_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the grid behaves like the edit command.
            if (e.KeyChar == '\r')
            {
                edit_Execute(null);
            }
        }

        /// <summary>
        /// Відображення назви документу у відповідності зі значенням поля FORM_TYPE.
        /// </summary>
        private void ugDocTree_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Status values decide the status icon and row colour. Other values leave the
            // defaults.
            if (e.Row.Cells["STATUS"].Value != System.DBNull.Value)
            {
                switch (Convert.ToInt32(e.Row.Cells["STATUS"].Value))
                {
                    case ((int)DBRecordState.ImportedError):
                        e.Row.Cells["DOCSTATUS"].Appearance.ImageBackground = global::EvreTix.Properties.Resources.excl;
                        e.Row.Appearance.ForeColor = ZvitColors.RecError;
                        break;
                    case ((int)DBRecordState.Checked):
                        e.Row.Cells["DOCSTATUS"].Appearance.ImageBackground = global::EvreTix.Properties.Resources.chk;
                        break;
                    case ((int)DBRecordState.Exported)://синий
                        e.Row.Appearance.ForeColor = ZvitColors.RecCopy;
                        break;
                    case ((int)DBRecordState.Imported):
                        e.Row.Appearance.ForeColor = ZvitColors.RecImport;
                        break;
                }
            }

            // The form type's display name is filled into the row's FORM_TYPENAME cell. Values
            // other than 1 to 4 leave the cell as loaded.
            if (e.Row.Cells["FORM_TYPE"].Value != System.DBNull.Value)
            {
                switch (Convert.ToInt32(e.Row.Cells["FORM_TYPE"].Value))
                {
                    case (1):
                        e.Row.Cells["FORM_TYPENAME"].Value = "Початкова";
                        break;
                    case (2):
                        e.Row.Cells["FORM_TYPENAME"].Value = "Коригуюча";
                        break;
                    case (3):
                        e.Row.Cells["FORM_TYPENAME"].Value = "Скасовуюча";
                        break;
                    case (4):
                        e.Row.Cells["FORM_TYPENAME"].Value = "Призначення пенсії";
                        break;
                }
            }
        }

        /// <summary>
        /// Відображення форми - картки оповіщення.
        /// </summary>
        private void ugDocTree_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Only the receipt columns react to a double-click, and only when they hold text.
            // Those columns exist only on the package band.
            if (e.Cell.Column.Key == "KVT1" || e.Cell.Column.Key == "KVT2" || e.Cell.Column.Key == "KVT3")
            {
                if (e.Cell.Value != null && !string.IsNullOrEmpty(e.Cell.Value.ToString()))
                {
                    // The journal code stored next to the clicked column. A value below 1 means
                    // there is nothing to show.
                    long CODEKVT = GetKvtCode(e.Cell);
                    if (CODEKVT < 1)
                    {
                        return;
                    }
                    CARDJOURNALOPERDataTable jdt = Reps.GetCardJournalByCode(CODEKVT);
                    if (jdt.Count == 0)
                    {
                        return;
                    }
                    CARDJOURNALOPERRow dr = jdt[0];
                    // Only notification, receipt-accept and receipt-reject entries open the
                    // receipt form. If no view can be built for the entry, nothing is shown.
                    if (dr.OPERTYPE == (int)CardUseOperations.NotifyFormRecv || dr.OPERTYPE == (int)CardUseOperations.ReceiptAccept || dr.OPERTYPE == (int)CardUseOperations.ReceiptReject)
                    {
                        FormKVT d = new FormKVT();
                        USKVT usk = null;
                        usk = USKVT.CreateKvtInstance(dr, true);
                        if (usk == null)
                        {
                            return;
                        }
                        usk.Dock = System.Windows.Forms.DockStyle.Fill;
                        d.Controls.Add(usk);
                        d.ShowDialog();
                    }
                }
            }
        }

        private long GetKvtCode(UltraGridCell kvtCell)
        {
            // Maps a receipt column to its hidden code column. Any other column yields 0.
            if (kvtCell.Column.Key == "KVT1")
            {
                return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT1"].Value);
            }
            else if (kvtCell.Column.Key == "KVT2")
            {
                return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT2"].Value);
            }
            else if (kvtCell.Column.Key == "KVT3")
            {
                return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT3"].Value);
            }
            return 0;
        }


        private void ugDocTree_AfterCellActivate(object sender, EventArgs e)
        {
            // Keeps the command states in line with the active cell.
            this.RefreshMenu();
        }

        private void RefreshMenu()
        {
            // The active cell's row is read first, then the active row, as in the other handlers.
            int type_of_form = 0;//для початкових, кор.та скас. пачок
            long cardcode = 0;
            int form_code = 0;
            if (this.ugDocTree.ActiveCell != null)
            {
                if (this.ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != System.DBNull.Value)
                {
                    form_code = Convert.ToInt32(this.ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                }
                if (this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != System.DBNull.Value)
                {
                    cardcode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                }
                if (this.ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value != System.DBNull.Value)
                {
                    type_of_form = Convert.ToInt32(this.ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value);
                }
            }
            else if (this.ugDocTree.ActiveRow != null)
            {
                if (this.ugDocTree.ActiveRow.Cells["FORMCODE"].Value != System.DBNull.Value)
                {
                    form_code = Convert.ToInt32(this.ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                }
                if (this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value != System.DBNull.Value)
                {
                    cardcode = Convert.ToInt64(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                }
                if (this.ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value != System.DBNull.Value)
                {
                    type_of_form = Convert.ToInt32(this.ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value);
                }
            }
            ToolBase tb = null;
            // Corrective documents can only be created from this form, matching
            // crtCorrected_Execute, which writes only FP0405B01 rows. Cancelling is offered for
            // initial documents, and DBF row import for rows with a stored document.
            if (form_code == (int)EFormCode.SpCode)
            {
                tb = _MainWindow.GetMenuItemByName("addrowsFromDBFMonthPers");
                if (tb != null && cardcode > 0)
                {
                    tb.SharedProps.Enabled = true;
                }
                else
                {
                    tb.SharedProps.Enabled = false;
                }
                tb = _MainWindow.GetMenuItemByName("crtCanceled");
                if (tb != null && type_of_form == 1)
                {
                    tb.SharedProps.Enabled = true;
                }
                else
                {
                    tb.SharedProps.Enabled = false;
                }
                tb = _MainWindow.GetMenuItemByName("crtCorrected");
                if (tb != null && type_of_form == 1)
                {
                    tb.SharedProps.Enabled = true;
                }
                else
                {
                    tb.SharedProps.Enabled = false;
                }
                
            }
            else if (form_code == (int)EFormCode.IndaniCode || form_code == (int)EFormCode.IndaniOtherCode || 
                     form_code == (int)EFormCode.BsvCode || form_code == (int)EFormCode.IndaniSovbesCode || 
                     form_code == (int)EFormCode.IndaniSoldierCode)
            {
                tb = _MainWindow.GetMenuItemByName("addrowsFromDBFMonthPers");
                if (tb != null && cardcode > 0)
                {
                    tb.SharedProps.Enabled = true;
                }
                else
                {
                    tb.SharedProps.Enabled = false;
                }
                tb = _MainWindow.GetMenuItemByName("crtCanceled");
                if (tb != null && type_of_form == 1)
                {
                    tb.SharedProps.Enabled = true;
                }
                else
                {
                    tb.SharedProps.Enabled = false;
                }
                tb = _MainWindow.GetMenuItemByName("crtCorrected");
                if (tb != null)
                {
                    tb.SharedProps.Enabled = false;
                }                
            }
            else
            {
                // Package rows and every other form disable all three commands.
                tb = _MainWindow.GetMenuItemByName("addrowsFromDBFMonthPers");
                if (tb != null)
                {
                    tb.SharedProps.Enabled = false;
                }
                tb = _MainWindow.GetMenuItemByName("crtCanceled");
                if (tb != null)
                {
                    tb.SharedProps.Enabled = false;
                }
                tb = _MainWindow.GetMenuItemByName("crtCorrected");
                if (tb != null)
                {
                    tb.SharedProps.Enabled = false;
                }
            }
        }

        private void UCMonthPers_Load(object sender, EventArgs e)
        {

            // Created at Load, so the saved grid layout is applied after the designer layout.
            // CloseQuery saves through the same controller.
            _GridCtrl = new GridController(ugDocTree);
            _GridCtrl.LoadView();
        }

        /// <summary>
        /// Оновлення панелі інструментів та меню.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">AfterRowActivateEventArgs</param>
        private void ugDocTree_AfterRowActivate(object sender, EventArgs e)
        {
            // The properties panel reloads only for a user activation in modern view, and only
            // when the package changes. Moving between two documents of one package keeps the
            // loaded data.
            RefreshMenu();
            if (_PropsTabViewer != null && !this.RefreshGrd && Globals.ModernView)
            {
                if (CurrCardcode > 0)
                {
                    if (_CurYrlCardCode != CurrCardcode)
                    {
                        _CurYrlCardCode = CurrCardcode;
                        _PropsTabViewer.DocData = Reps.OpenDocumentForProp(CurrCardcode, false);
                        FillNextActionTab();
                    }
                }
                else
                {
                    // With no package resolved, the panel is cleared and the remembered code
                    // resets to 0.
                    _PropsTabViewer.DocData = null;
                    _CurYrlCardCode = CurrCardcode;
                    FillNextActionTab();
                }
            }
        }

        /// <summary>
        /// Creates the package when yrlCardCode is below 1 and writes the new code back, then
        /// creates the requested document under it. For the package form itself, cardCode is just
        /// the package code.
        /// </summary>
        private void CreateYrlAndDoc(int formcode, bool isNew, DateTime perDate, EPeriodType perType, 
                                     ref long yrlCardCode, out long cardCode)
        {
            // For new documents only: when the package in the properties panel has left the two
            // unsigned states, nothing is created, cardCode is 0 and yrlCardCode keeps its value.
            if (isNew && _PropsTabViewer != null && _PropsTabViewer.DocData != null)
            {
                if (_PropsTabViewer.DocData.FDocSignData == null)
                {
                    ZvitData.RepDS.DOCSIGNDataTable docSign = Reps.GetDocumentSigningData(_PropsTabViewer.DocData.FCardCode);
                    if (docSign != null && docSign.Rows.Count != 0)
                    {
                        _PropsTabViewer.DocData.FDocSignData = docSign[0];
                    }
                }

                if (_PropsTabViewer.DocData.FDocState != DocState.SignNotAllowed && _PropsTabViewer.DocData.FDocState != DocState.SignAllowed)
                {
                    cardCode = 0;
                    return;
                }
            } 
          
            ZvitInterface.ZDocumentImplData repData = null;

            // Creation is bracketed by the 1C report group. EndRepGroup and disposal of the opened
            // document run in finally, even when creation throws.
            Globals.MainWindow.Interop1C.BeginRepGroup();
            try
            {
                if (yrlCardCode < 1)
                {
                    DocCrtParam docParam = new DocCrtParam();
                    docParam.FormCode = 5858; //Загальний документ періодичної пачки.
                    docParam.PerDate = perDate;
                    docParam.PerType = perType;
                    docParam.IDOrg = Globals.CurrentFirm;
                    docParam.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
                    // A control sum of -1 marks a newly created package.
                    docParam.CtrlSum = -1;//нова пачка
                    docParam.CrtUserId = Globals.UserID;
                    yrlCardCode = Reps.CreateDocument(docParam);
                }

                if (formcode != (int)EFormCode.YrlCode)
                {
                    DocCrtParam docParam = new DocCrtParam();
                    docParam.FormCode = Convert.ToDecimal(formcode);
                    docParam.PerDate = perDate;
                    docParam.PerType = perType;
                    docParam.IDOrg = Globals.CurrentFirm;
                    docParam.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
                    docParam.IDParent = yrlCardCode;
                    // New documents get control sum -1, and copies created by the corrective and
                    // cancelling commands get 1.
                    docParam.CtrlSum = (isNew) ? -1 : 1;
                    docParam.CrtUserId = Globals.UserID;
                    cardCode = Reps.CreateDocument(docParam);
                    // With 1C available, the new document is opened and immediately filled from
                    // 1C.
                    if (Globals.MainWindow.Interop1C.Available)
                    {
                        repData = reps.OpenDocument(cardCode, false);
                        Globals.MainWindow.Interop1C.LoadDocument(repData, null);
                    }                    
                }
                else
                {
                    cardCode = yrlCardCode;
                }
            }
            finally
            {
                Globals.MainWindow.Interop1C.EndRepGroup();
                if (repData != null)
                {
                    repData.Dispose();
                }
            }            
        }

        /// <summary>
        /// Копіювання даних із програми 1С.
        /// </summary>
        /// <param name="tool">Кнопка Копіювання даних із програми 1С</param>
        private void load_from_1c_Execute(ToolBase tool)
        {
            // Fills package documents from 1C. A form-to-code map lists what to load, where code 0
            // means the document must be created first. The package entry is added first and
            // removed before loading.
            int resategValue = 1;
            if (Globals.MainWindow.Interop1C.Available)
            {
                long yrlCardCode = 0;
                if (this.ugDocTree.ActiveCell != null)
                {
                    if (this.ugDocTree.ActiveCell.Row.ParentRow == null)
                    {
                        yrlCardCode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                    }
                    else
                    {
                        yrlCardCode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
                    }
                }
                else if (this.ugDocTree.ActiveRow != null)
                {
                    if (this.ugDocTree.ActiveRow.ParentRow == null)
                    {
                        yrlCardCode = Convert.ToInt64(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                    }
                    else
                    {
                        yrlCardCode = Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
                    }
                }

                Dictionary<int, long> docs2Import = new Dictionary<int, long>();
                docs2Import.Add((int)EFormCode.YrlCode, yrlCardCode);
                
                if (this.ugDocTree.Selected.Cells.Count > 0)
                {
                    // A selected package row queues all its existing documents plus every monthly
                    // form it lacks, with code 0. The first selected item decides between this and
                    // the per-document branch.
                    if (ugDocTree.Selected.Cells[0].Row.Band.Index == 0)
                    {
                        int curFormCode = Convert.ToInt32(ugDocTree.Selected.Cells[0].Row.Cells["FORMCODE"].Value);
                        long curCardCode = 0;
                    
                        if(ugDocTree.Selected.Cells[0].Row.Cells["CARDCODE"].Value != DBNull.Value)
                        {
                            curCardCode = Convert.ToInt64(ugDocTree.Selected.Cells[0].Row.Cells["CARDCODE"].Value);
                        }

                        if (curFormCode > 0)
                        {
                            if (curCardCode > 0)
                            {

                                DataTable childTable = Reps.GetCardCodesByIdParent(curCardCode);
                                foreach (DataRow childRow in childTable.Rows)
                                {
                                    docs2Import.Add(System.Convert.ToInt32(childRow["FORM"]), System.Convert.ToInt64(childRow["CODE"])); ;
                                }
                            }
                            foreach (int code in Enum.GetValues(typeof(EFormCodeMonthPers)))
                            {
                                if (!docs2Import.ContainsKey(code))
                                {
                                    docs2Import.Add(code, 0);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Selected document rows are queued by form. When two rows share a form,
                        // the first one seen wins.
                        foreach (UltraGridCell cell in this.ugDocTree.Selected.Cells)
                        {
                            long cardcode = 0;
                            if (cell.Row.Cells["CARDCODE"].Value != System.DBNull.Value)
                            {
                                cardcode = Convert.ToInt64(cell.Row.Cells["CARDCODE"].Value);
                            }
                            int formcode = Convert.ToInt32(cell.Row.Cells["FORMCODE"].Value);
                            
                            if (!docs2Import.ContainsKey(formcode))
                            {
                                docs2Import.Add(formcode, cardcode);
                            }
                        }
                    }
                }
                else if (this.ugDocTree.Selected.Rows.Count > 0)
                {
                    if (ugDocTree.Selected.Rows[0].Band.Index == 0)
                    {
                        int curFormCode = Convert.ToInt32(ugDocTree.Selected.Rows[0].Cells["FORMCODE"].Value);
                        long curCardCode = 0;

                        if (ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value != DBNull.Value)
                        {
                            curCardCode = Convert.ToInt64(ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value);
                        }

                        if (curFormCode > 0)
                        {
                            if (curCardCode > 0)
                            {

                                DataTable childTable = Reps.GetCardCodesByIdParent(curCardCode);
                                foreach (DataRow childRow in childTable.Rows)
                                {
                                    docs2Import.Add(System.Convert.ToInt32(childRow["FORM"]), System.Convert.ToInt64(childRow["CODE"])); ;
                                }
                            }
                            foreach (int code in Enum.GetValues(typeof(EFormCodeMonthPers)))
                            {
                                if (!docs2Import.ContainsKey(code))
                                {
                                    docs2Import.Add(code, 0);
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (UltraGridRow row in this.ugDocTree.Selected.Rows)
                        {
                            long cardcode = 0;
                            if (row.Cells["CARDCODE"].Value != System.DBNull.Value)
                            {
                                cardcode = Convert.ToInt64(row.Cells["CARDCODE"].Value);
                            }
                            int formcode = Convert.ToInt32(row.Cells["FORMCODE"].Value);

                            if (!docs2Import.ContainsKey(formcode))
                            {
                                docs2Import.Add(formcode, cardcode);
                            }
                        }
                    }
                }

                // The map always holds at least the package entry. With nothing selected, the loop
                // below therefore loads nothing, but a missing package is still created and
                // refreshed.
                if (docs2Import.Count > 0)
                {
                    Globals.MainWindow.Interop1C.BeginRepGroup();
                    try
                    {

                        // As in CreateYrlAndDoc, a package is created when none exists, with
                        // control sum -1.
                        if (yrlCardCode < 1)
                        {
                            DocCrtParam docParam = new DocCrtParam();
                            docParam.FormCode = 5858; //Загальний документ періодичної пачки.
                            docParam.PerDate = this.PerDate;
                            docParam.PerType = this.PerType;
                            docParam.IDOrg = Globals.CurrentFirm;
                            docParam.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
                            docParam.CtrlSum = -1;//нова пачка
                            docParam.CrtUserId = Globals.UserID;
                            yrlCardCode = Reps.CreateDocument(docParam);
                        }

                        // The package itself is not loaded from 1C; only its documents are.
                        docs2Import.Remove((int)EFormCode.YrlCode); 

                        foreach (KeyValuePair<int, long> pair in docs2Import)
                        {
                            if (pair.Key == (int)EFormCode.BsvCode)
                            {
                                // The same PFUPILG precondition as in edit_Execute applies. Here
                                // it only skips that form, and the other documents still load.
                                object minVal = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IOrg>().GetColValueByOrgID("PFUPILG", Globals.CurrentFirm);
                                if (minVal == System.DBNull.Value || minVal == null || Convert.ToInt32(minVal) == 0)
                                {
                                    MsgBox.Show(EvreTix.Properties.MonthPers.NotPFUPILGMsg, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    continue;
                                }
                            }


                            long cardCode = 0;
                            bool isNewDocument = true;
                            if (pair.Value > 0)
                            {
                                cardCode = pair.Value;
                                isNewDocument = false;//документи вже існують
                            }
                            else
                            {
                                DocCrtParam docParam = new DocCrtParam();
                                docParam.FormCode = Convert.ToDecimal(pair.Key);
                                docParam.PerDate = this.PerDate;
                                docParam.PerType = this.PerType;
                                docParam.IDOrg = Globals.CurrentFirm;
                                docParam.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
                                docParam.IDParent = yrlCardCode;
                                docParam.CtrlSum = -1;//створюємо новий 
                                docParam.CrtUserId = Globals.UserID;
                                cardCode = Reps.CreateDocument(docParam);
                            }

                            ZvitInterface.ZDocumentImplData docData = Reps.OpenDocument(cardCode, false);

                            switch (pair.Key)
                            {
                                case (int)EFormCode.SpCode:
                                case (int)EFormCode.IndaniCode:
                                case (int)EFormCode.IndaniOtherCode:
                                case (int)EFormCode.BsvCode:
                                case (int)EFormCode.IndaniSovbesCode:
                                case (int)EFormCode.IndaniSoldierCode:
                                    // A document created here is stamped as initial with control
                                    // sum 1 before 1C data is loaded into it.
                                    if (isNewDocument)//if document is new (not exists in the package), we are to set FORM_TYPE == 1, and resegval = 1
                                    {
                                        MELVILIA.Document.Data.AbstractDocumentRow docInstance = (MELVILIA.Document.Data.AbstractDocumentRow)docData.GetDocumentInstance();
                                        docInstance.SetValue("FORM_TYPE", 1);
                                        docData.FCtrlSum = resategValue;
                                    }             
                                    break;
                            }

                            // 1C data is loaded into each document, which is saved and disposed
                            // before the next one, all inside one report group.
                            Globals.MainWindow.Interop1C.LoadDocument(docData, null);
                            docData.SaveDocument(Reps);
                            docData.Dispose();
                            docData = null;
                        }
                    }
                    finally
                    {
                        Globals.MainWindow.Interop1C.EndRepGroup();
                    }

                    // After all documents are saved, the package's derived data is refreshed once
                    // and the grid reloaded.
                    MonthPers.UpdateShortCutForPerson(yrlCardCode, AutoCalcTab1);
                    RefreshGrid();
                }
            }
        }

        private void RefreshLblPeriod()
        {
            // The label shows the period picked in the combos, not the constructor's seed values.
            this.ultraLabel2.Text = " " + PeriodInfo.GetPeriodAnsiName(this.perCombos.PerDate, this.perCombos.PerType, true);
        }

        #endregion

        #region ITabPropsDocEditAdapter Members

        public string DocStateText
        {
            get
            {
                // Builds the state text for the properties panel from the active package's send
                // state. The firm's signing queue decides which signing step to report. With no
                // package or an unlisted state, the text is empty.
                ZvitInterface.ZDocumentImplData docData = null;
                SignInfo[] infos = DocSignHelper.CreateSignQueueList(Globals.CurrentFirm, ZvitInterface.ZFormPartSubSys.Null);
                string docState = string.Empty;
                if (CurrCardcode > 0)
                {
                    docData = Reps.OpenDocumentForProp(CurrCardcode, false);
                    switch (docData.FDocSendStt)
                    {
                        case ZvitInterface.DocSendStt.Created:
                            {
                                // For a package that has only been created, the check status
                                // chooses the text. Unchecked and DBF-imported documents share one
                                // message.
                                switch (docData.FStatus)
                                {
                                    case DocStatus.DBFImported:
                                    case DocStatus.Unchecked:
                                        docState = GalsaRix.RstNavOne2;
                                        break;
                                    case DocStatus.Accepted:
                                        docState = GalsaRix.RstNavOne15;
                                        break;
                                    case DocStatus.Verified:
                                        docState = GalsaRix.RstNavOne3;
                                        break;
                                    case DocStatus.Invalid:
                                        docState = GalsaRix.RstNavOne4;
                                        break;
                                }
                                break;
                            }
                        case ZvitInterface.DocSendStt.FullySigned:
                            {
                                // Among the firm's signing states, an allowed signature is
                                // reported first, then a not-allowed one, then manual-only.
                                if (SignInfo.ContainsState(infos, DocSignState.SignAllow))
                                {
                                    docState = GalsaRix.RstNavOne6;
                                }
                                else if (SignInfo.ContainsState(infos, DocSignState.SignNotAllowed))
                                {
                                    docState = GalsaRix.RstNavOne7;
                                }
                                else if (SignInfo.ContainsState(infos, DocSignState.ManSignOnly))
                                {
                                    docState = GalsaRix.RstNavOne8;
                                }
                                break;
                            }
                        case ZvitInterface.DocSendStt.SignAllowPart:
                            {
                                if (SignInfo.ContainsState(infos, DocSignState.SignNotAllowed))
                                {
                                    docState = GalsaRix.RstNavOne7;
                                }
                                else if (SignInfo.ContainsState(infos, DocSignState.ManSignOnly))
                                {
                                    docState = GalsaRix.RstNavOne8;
                                }
                                else
                                {
                                    docState = GalsaRix.RstNavOne9;
                                }
                                break;
                            }
                        case ZvitInterface.DocSendStt.SignNotAllowedPart:
                            {
                                if (SignInfo.ContainsState(infos, DocSignState.ManSignOnly))
                                {
                                    docState = GalsaRix.RstNavOne8;
                                }
                                else
                                {
                                    docState = GalsaRix.RstNavOne9;
                                }
                                break;
                            }
                        case ZvitInterface.DocSendStt.ManSignOnlyPart:
                        case ZvitInterface.DocSendStt.ManSignOnlyTableFullSign:
                            {
                                docState = GalsaRix.RstNavOne9;
                                break;
                            }
                        case ZvitInterface.DocSendStt.ZipedSended:
                            {
                                docState = GalsaRix.RstNavOne10;
                                break;
                            }
                        case ZvitInterface.DocSendStt.FtpItemDelivered:
                            {
                                docState = GalsaRix.RstNavOne11;
                                break;
                            }
                        case ZvitInterface.DocSendStt.RecMessRecvByLoc:
                            {
                                docState = GalsaRix.RstNavOne12;
                                break;
                            }
                        case ZvitInterface.DocSendStt.RecMessAcceptedByAut:
                            {
                                docState = GalsaRix.RstNavOne13;
                                break;
                            }
                        case ZvitInterface.DocSendStt.RecMessRejectedByAut:
                            {
                                docState = GalsaRix.RstNavOne14;
                                break;
                            }
                    }
                    // The document opened only for reading its state is disposed before returning.
                    docData.Dispose();
                }
                return docState;
            }
            set
            {

            }
        }

        public int VisiblePageCount
        {
            // The properties panel shows a single page for this tab.
            get { return 1; }
        }

        public void SelecterErrorChanged(MELVILIA.Report.Document.ErorrInfo ei)
        {

        }

        public bool EnableErrorTab
        {
            get
            {
                // Error lists are not shown in the properties panel for this tab.
                return false;
            }
        }

        public void OnProto(ZvitInterface.ZDocumentImplData doc, ZvitInterface.Doc.ProtoEventArgs e)
        {
        }

        public void RefreshDocSendStt()
        {
        }

        public void RefreshDocSignImages(CARDJOURNALOPERDataTable cardJournalOperTable)
        {

        }

        public void ActiveTabChanged(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e)
        {
        }

        public void ActiveTabChanging(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventArgs e)
        {
        }

        public void ActionExecute(string href)
        {
        }

        private void FillNextActionTab()
        {
            // In classic view the panel does not exist, so returning here keeps the method from
            // touching a null viewer.
            if (!Globals.ModernView)
                return;

            // Without a document in the panel, both the title and the links are cleared.
            if (_PropsTabViewer.DocData == null)
            {
                _PropsTabViewer.SetActionContent(string.Empty, string.Empty);
                return;
            }
            // The send state is read from the server for the active package, not from the panel's
            // cached document data.
            int sendStt = Reps.GetDocSendStt(CurrCardcode);
            System.Text.StringBuilder title = new System.Text.StringBuilder();
            System.Text.StringBuilder content = new System.Text.StringBuilder();
            // Each send state maps to a title and its next step: sign until fully signed, send
            // when only manual signing remains, then mail checks and receipt reading once sent.
            // States not listed leave both strings empty.
            switch ((ZvitInterface.DocSendStt)sendStt)
            {
                case ZvitInterface.DocSendStt.Created:
                    title.Append(ZvitInterface.Doc.DocEditAction.TitleNew);
                    content.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    content.Append(ZvitInterface.Doc.DocEditAction.Sign);
                    break;
                case ZvitInterface.DocSendStt.FullySigned:
                    title.Append(ZvitInterface.Doc.DocEditAction.TitleForBuhSign);
                    content.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    content.Append(ZvitInterface.Doc.DocEditAction.Sign);
                    break;
                case ZvitInterface.DocSendStt.SignAllowPart: 
                    title.Append(ZvitInterface.Doc.DocEditAction.TitleForDirSign);
                    content.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    content.Append(ZvitInterface.Doc.DocEditAction.Sign);
                    break;
                case ZvitInterface.DocSendStt.SignNotAllowedPart:
                    title.Append(ZvitInterface.Doc.DocEditAction.TitleForStampSign);
                    content.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    content.Append(ZvitInterface.Doc.DocEditAction.Sign);
                    break;
                case ZvitInterface.DocSendStt.ManSignOnlyPart:
                    title.Append(ZvitInterface.Doc.DocEditAction.TitleSigned);
                    content.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    content.Append(ZvitInterface.Doc.DocEditAction.Send);
                    break;
                case ZvitInterface.DocSendStt.ZipedSended :
                    title.Append(ZvitInterface.Doc.DocEditAction.TitleSent);
                    content.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    content.Append(ZvitInterface.Doc.DocEditAction.CheckRpl);
                    break;
                case ZvitInterface.DocSendStt.FtpItemDelivered :
                    title.Append(ZvitInterface.Doc.DocEditAction.TitleDelivered);
                    content.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    content.Append(ZvitInterface.Doc.DocEditAction.ReadKvt1);
                    content.Append(ZvitInterface.Doc.DocEditAction.BR);
                    content.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    content.Append(ZvitInterface.Doc.DocEditAction.CheckMail);
                    break;
                case ZvitInterface.DocSendStt.RecMessRecvByLoc:
                    title.Append(ZvitInterface.Doc.DocEditAction.TitleHasKvt1);
                    content.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    content.Append(ZvitInterface.Doc.DocEditAction.ReadKvt2);
                    content.Append(ZvitInterface.Doc.DocEditAction.BR);
                    content.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    content.Append(ZvitInterface.Doc.DocEditAction.CheckMail);
                    break;
                case ZvitInterface.DocSendStt.RecMessAcceptedByAut:
                    title.Append(ZvitInterface.Doc.DocEditAction.TitleAccepted);
                    content.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    content.Append(ZvitInterface.Doc.DocEditAction.ReadLastKvt);
                    break;
                case ZvitInterface.DocSendStt.RecMessRejectedByAut:
                    title.Append(ZvitInterface.Doc.DocEditAction.TitleRejected);
                    content.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    content.Append(ZvitInterface.Doc.DocEditAction.ReadLastKvt);
                    content.Append(ZvitInterface.Doc.DocEditAction.BR);
                    content.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    content.Append(ZvitInterface.Doc.DocEditAction.SendSent);
                    break;
                case ZvitInterface.DocSendStt.DataRecvByLoc:
                    title.Append(ZvitInterface.Doc.DocEditAction.TitleDeliveredToMain);
                    content.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    content.Append(ZvitInterface.Doc.DocEditAction.CheckMainFromMail);
                    break;
            }
            // The title and links are replaced together, so stale links from the previous package
            // never remain.
            _PropsTabViewer.SetActionContent(title.ToString(), content.ToString());
        }


        #endregion
    }

}
