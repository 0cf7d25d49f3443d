using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitInterface;
using ZvitShared.Resource;
using EvreTix.Doc.DocProps;
using EvreTix.Nakl.FiscalAcc;

namespace EvreTix.Nakl
{
    /// <summary>
    /// The register of received and issued tax invoices of a period: one DocNaklRst shared by the
    /// received (UCDocNaklRst1), issued (UCDocNaklRst2) and selection (UCNaklSelect) tabs. In fake
    /// mode it is the register of the VAT accounting, which also watches for absent documents.
    /// </summary>
    public partial class UCDocNaklRstMain5 : UserControl, ITabUserControl2, ITabPropsDocEditAdapter, IDocNaklRstTab, IVATDocView, ICustomToolCaption, ITabUserPopUp, ITabUserClose
    {
        /// <summary>The VAT sum the register asks the invoice's registration state with: no cap (no file gives one).</summary>
        private const decimal MAX_SUM_PDV = decimal.MaxValue;
        private DocNaklRst _DocNaklRst;
        private UCDocNaklRst1 _DocNaklRst1;
        private UCDocNaklRst2 _DocNaklRst2;
        private UCNaklSelect _DocNaklSelect;
        private PerCombo _PerCombos;
        private VATFilterParams _VATFilter;
        private FormGridSearch _frm;
        private Dictionary<string, long> _FieldHelpPos = new Dictionary<string, long>();
        private readonly bool _FakeMode;
        private bool firstRun = true;
        private bool needRefresh = true;
        private bool IsActual = true;
        private bool ImportedWithReplace;
        private bool _LockCheck;
        private bool _BlinkOn;
        private int _LockRstTypeChanged;
        private int _LockRstStateChanged;
        private int lineFinded;
        private string exportPath;
        private string SET_EXPORTPATH = "exportPath";
        private string _RCaption;
        private string _RSysFldCaption;
        private Image _OldShowImage;

        public UCDocNaklRstMain5() : this(false, false)
        {
        }

        /// <summary>
        /// Builds the three tabs around one DocNaklRst, so they share its data set and its save.
        /// </summary>
        public UCDocNaklRstMain5(bool fakeMode, bool isRVODDoc)
        {
            InitializeComponent();
            _FakeMode = fakeMode;
            zvitColorLabel1.Appearance.BackColor = Client.Globals.MainWindow.GetSubSysColor(SubSystems.DocNaklRst);
            tcView.DrawFilter = new TabDrawFilter();

            _DocNaklRst = new DocNaklRst(fakeMode, false, isRVODDoc);
            _DocNaklRst.ExplicitRstTypeRefreshEvent += new ExplicitRstTypeRefreshEventHandler(ExplicitRstTypeRefreshHandler);
            _DocNaklRst.NaklRstReSetPageEvent += new DocNaklRstEventHandler(ReSetCurrPages);
            _DocNaklRst.RefreshFillParamEvent += new FillRefreshParamEventHandler(FillRefreshParamHandler);
            _DocNaklRst.NaklRstReadOnlyEvent += new DocNaklRstReadOnlyEventHandler(DocNaklRstReadOnlyHandler);
            _DocNaklRst.NaklRstEvent += new DocNaklRstEventHandler(DocNaklRstHandler);
            _DocNaklRst.NaklRstSaveEvent += new DocNaklRstSaveEventHandler(DocNaklRstSaveHandler);
            _DocNaklRst.NaklRstTypeEvent += new DocNaklRstEventHandler(DocNaklRstTypeHandler);
            _DocNaklRst.NaklStateEvent += new DocNaklStateEventHandler(DocNaklStateHandler);
            _DocNaklRst.NaklPortionHandler += new DocNaklPortionEventHandler(DocNaklPortionHandler);
            if (!_DocNaklRst.EmbeddedMode && _DocNaklRst._PropsTabViewer != null)
                _DocNaklRst._PropsTabViewer.Action += new EventHandler<DocPropsActionEventArgs>(this._PropsTabViewer_Action);

            SuspendLayout();
            _DocNaklRst1 = new UCDocNaklRst1(_DocNaklRst);
            AddToPage(_DocNaklRst1, tcView.Tabs["in"].TabPage);
            _DocNaklRst2 = new UCDocNaklRst2(_DocNaklRst);
            AddToPage(_DocNaklRst2, tcView.Tabs["out"].TabPage);
            _DocNaklSelect = new UCNaklSelect(_DocNaklRst);
            AddToPage(_DocNaklSelect, tcView.Tabs["absent"].TabPage);
            ResumeLayout();

            _PerCombos = new PerCombo();

            // The main window's tooltips of these tools are changed by the register and given back
            // when the tab closes (TryCloseControl).
            ButtonTool bt = Client.Globals.MainWindow.GetButtonToolByName("refresh");
            if (bt != null)
                _RCaption = bt.SharedProps.ToolTipText;
            bt = Client.Globals.MainWindow.GetButtonToolByName("refresh_sysfld");
            if (bt != null)
                _RSysFldCaption = bt.SharedProps.ToolTipText;
            bt = Client.Globals.MainWindow.GetButtonToolByName("show");
            if (bt != null)
                _OldShowImage = bt.SharedProps.AppearancesSmall.Appearance.Image as Image;
        }

        private static void AddToPage(Control control, UltraTabPageControl page)
        {
            control.Parent = page;
            control.Size = page.ClientSize;
            control.Show();
            control.BringToFront();
            control.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The view of the active tab: received, issued or the selection of absent documents.
        /// </summary>
        private CurrentViewKind CurrentView
        {
            get
            {
                if (tcView.ActiveTab == null)
                    return CurrentViewKind.NaklUndefined;
                switch (tcView.ActiveTab.Key)
                {
                    case "in": return CurrentViewKind.IncomingView;
                    case "out": return CurrentViewKind.OutgoingView;
                    case "absent": return CurrentViewKind.AbsentView;
                    default: return CurrentViewKind.NaklUndefined;
                }
            }
        }

        /// <summary>
        /// The grid of the received or issued tab; null on the other tabs.
        /// </summary>
        private GridController gridController
        {
            get
            {
                switch (CurrentView)
                {
                    case CurrentViewKind.IncomingView: return _DocNaklRst1.gridController;
                    case CurrentViewKind.OutgoingView: return _DocNaklRst2.gridController;
                }
                return null;
            }
        }

        /// <summary>
        /// Set by a register tab after it copied an invoice, so that the next RefreshView reloads.
        /// </summary>
        public bool NeedRefresh
        {
            get { return needRefresh; }
            set { needRefresh = value; }
        }

        public string Caption
        {
            get { return NaklResource.RNNCaption; }
            set { }
        }

        public bool CloseQuery()
        {
            return _DocNaklRst.CloseQuery(false);
        }

        /// <summary>
        /// On the first call the saved settings and the period are loaded and, in fake mode, the
        /// absent documents are checked; the data are read again only when needRefresh is set.
        /// </summary>
        public void RefreshView()
        {
            if (firstRun)
            {
                // The register's own period (DocNaklRst's: the previous month) in its first portion, which the menu's
                // update reads, until LoadSettings sets the kept one; its data are read once the settings are in.
                _DocNaklRst.LockRefresh();
                try
                {
                    _DocNaklRst.PerDate = _DocNaklRst.PerDate;
                }
                finally
                {
                    _DocNaklRst.UnlockRefresh();
                }
                LoadSettings();
                _DocNaklRst.LockRefresh();
                try
                {
                    _PerCombos.InitCombos(_DocNaklRst.PerDate, _DocNaklRst.PerType, tsComboPeriod, tsComboYear, false);
                }
                finally
                {
                    _DocNaklRst.UnlockRefresh();
                }
                if (_FakeMode)
                {
                    CheckAbsentDocs(true);
                    if (!IsActual)
                        StartBlink();
                }
            }
            if (needRefresh)
            {
                CustomRefreshView();
                needRefresh = false;
            }
            firstRun = false;
            UpdateMenu();
        }

        private void LoadAbsentDocs()
        {
            NaklRstMainHelper.LoadAbsentDocs(_DocNaklRst, _PerCombos.PerType, _PerCombos.PerDate, ref IsActual);
            if (IsActual)
                StopBlink();
            CustomRefreshView();
        }

        private void _PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
        {
            switch (e.Name)
            {
                case "Sign":
                case "Send":
                case "SendAgain":
                    send_reestr_Execute(null);
                    e.Perfomed = true;
                    break;
            }
        }

        /// <summary>
        /// Opens the register (one instance) in the main window.
        /// </summary>
        public static void Run(IMainWindow w)
        {
            UCDocNaklRstMain5 control = SeekControl(w, false);
            if (control == null)
            {
                control = new UCDocNaklRstMain5(false, false);
                w.LinkControl(control);
            }
            w.ActivateControl(control);
        }

        /// <summary>
        /// Opens the VAT register of the period filtered by one amount of a VAT document: the rows
        /// of the register that make up field fieldName of table table, line line.
        /// </summary>
        public static void RunFilter(IMainWindow w, NaklGalsaRixType rstType, EPeriodType perType, DateTime perDate, long docCardCode, string fieldName, int table, int line, string fieldCaption)
        {
            UCDocNaklRstMain5 control = SeekControl(w, true);
            if (control == null)
            {
                control = new UCDocNaklRstMain5(true, false);
                w.LinkControl(control);
            }
            control._VATFilter = new VATFilterParams
            {
                RstType = rstType,
                PerType = perType,
                PerDate = perDate,
                DocCardCode = docCardCode,
                FieldName = fieldName,
                Table = table,
                Line = line,
                FieldCaption = fieldCaption
            };
            control.needRefresh = true;
            w.ActivateControl(control);
            control.RefreshView();
        }

        private static UCDocNaklRstMain5 SeekControl(IMainWindow w, bool fakeMode)
        {
            foreach (UserControl us in w.TabUserControls)
            {
                for (Control c = us; c != null; c = c.Parent)
                {
                    UCDocNaklRstMain5 control = c as UCDocNaklRstMain5;
                    if (control != null && control._FakeMode == fakeMode)
                        return control;
                }
            }
            return null;
        }
    }
}
