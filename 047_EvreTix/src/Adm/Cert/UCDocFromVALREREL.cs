/*
 * Shows, in a grid, the documents that ObjHelper.GetReps.GetDocsFromVALREREL returns for the
 * current firm and user, as a tab hosted by a UCCertReest registry control, and lets the user
 * open, create, delete, accept or reject them. The control borrows shared main-window toolbar
 * tools: UpdateMenu hides the generic add tools, Reestr_Enter replaces the "addpr" tooltip and
 * caption and injects popup buttons built per form code, and TabLeave undoes the caption and
 * button changes. RefreshView drives the data path: a one-time helper check, rebinding the grid,
 * loading the saved grid view once, rebuilding the custom buttons and updating tool states. In
 * modern view a properties panel below the grid follows the active row and routes its actions back
 * into the same open and reply methods. Grid filter state is saved to and restored from per-user
 * config stored under the class's type name.
 */
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Report.Document;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.RTFDoc;
using ZvitShared;
using ZvitShared.MailFiltering;
using ZvitShared.MailFiltering.Filters;
using ZvitShared.Resource;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Nakl;
using EvreTix.Properties;
using EvreTix.RTFDoc;
using EvreTix.RTFDoc.RTFView;
using EvreTix.VALRERELDoc;
using ZvitShared.Helpers;
using ZvitShared.MailFiltering.IsolatedProcessing;
using DocSigner = EvreTix.Doc.DocSigner;

namespace EvreTix.Adm.Cert
{
  using Utils = ZvitClientInterface.Utils;
  public class UCDocFromVALREREL : UserControl, ITabUserControl2, ITabUserControl, ITabUserControl4, ITabUserControl6, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter2, IRTFDocOperFilter, IFilterConfigOperator, ICertRefreshCtrl
  {
    /// <summary>
    /// Flipped on each tick of the 800 ms timer created in the constructor, but only while the grid
    /// and its layout exist.
    /// </summary>
    private bool _BlinkStageOn = true;
    /// <summary>
    /// Lets CheckDocsFromVALREREL run its body once per instance; it is set even when the check is
    /// skipped or its calls throw.
    /// </summary>
    private bool _DocsFromVALRERELChecked = false;
    /// <summary>
    /// Popup buttons made by RefreshCustomToolsBindings. Reestr_Enter registers them in the shared
    /// manager and popup, and TabLeave removes them from both and empties this list.
    /// </summary>
    private List<ButtonTool> _CustomButtonTools = new List<ButtonTool>();
    /// <summary>
    /// Wraps ultraGrid2 and gives the filter, search and saved-layout operations used by
    /// LoadConfig, SaveConfig and the toolbar handlers.
    /// </summary>
    private GridController _GrdCtrl = null;
    /// <summary>
    /// Manager that owns the "addprimarydoc" popup; it is taken from the popup's Owner, because a
    /// popup can only reference tools that its manager already holds.
    /// </summary>
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager _CurrUToolbarManager = (Infragistics.Win.UltraWinToolbars.UltraToolbarsManager) null;
    private Infragistics.Win.UltraWinToolbars.PopupMenuTool _CurrPopupTool = (Infragistics.Win.UltraWinToolbars.PopupMenuTool) null;
    /// <summary>
    /// The "addpr" tooltip and caption as they were before this control changed them; captured
    /// once, guarded by _OrigPrimarySaved, and put back by TabLeave.
    /// </summary>
    private string _OrigPrimary = (string) null;
    private bool _OrigPrimarySaved = false;
    private string _OrigPrimaryCaption = (string) null;
    /// <summary>
    /// Keeps the registry Enter handler from being attached again when ParentChanged fires more
    /// than once.
    /// </summary>
    private bool _IsParentHandlersSet = false;
    /// <summary>
    /// Keys in the per-user config dictionary: the Base64 filter XML and the "True"/"False"
    /// filter-row visibility.
    /// </summary>
    private const string SETK_FILTER_CFG = "filter-config";
    private const string SETK_FILTER_ENABLED = "filter-enabled";
    /// <summary>
    /// Makes RefreshView apply the saved grid view only on its first run, after the grid has been
    /// bound at least once.
    /// </summary>
    private bool _GridParamsLoaded = false;
    /// <summary>
    /// Form codes for which RefreshCustomToolsBindings tries to build popup buttons; only codes
    /// that have form properties get one.
    /// </summary>
    private List<long> _FormsToCreate;
    public const string ADD_PRIMARY_DOC = "addprimarydoc";
    public const string ADD_PR_NAKL = "addprnakl";
    public const string ADD_PR_DOD_NAKL = "addprdodnakl";
    public const string ADD_PR_ACSKLIST = "addacsklist";
    private IMainWindow _MainWindow;
    /// <summary>
    /// Creation parameters keyed by form code; bt_ToolClick picks the entry by the number in the
    /// clicked tool's key.
    /// </summary>
    private Dictionary<long, DocCrtParam> mapParams = new Dictionary<long, DocCrtParam>();
    /// <summary>
    /// Owning registry control; it supplies the Caption, the PrevItem checks in UpdateButtons and
    /// SaveConfig, and the Enter event that puts this tab's tools in place.
    /// </summary>
    private UCCertReest certReestrFrm;
    private System.ComponentModel.IContainer components;
    private BindingSource bsDocVALREREL;
    private UltraGrid ultraGrid2;
    private Panel panelOper;
    private Splitter propsSplitter;
    /// <summary>
    /// Null unless Globals.ModernView was set at construction; every use checks ModernView or that
    /// this field is non-null.
    /// </summary>
    private IPropsTabViewer _PropsTabViewer;
    /// <summary>
    /// Last value computed by the CurrCardCode getter, which overwrites it on every read.
    /// </summary>
    private long _CurrCardCode;

    public UCCertReest CertReesrtCtrl
    {
      get
      {
        return this.certReestrFrm;
      }
    }

    /// <summary>
    /// InitializeComponent must run first, because GridController wraps ultraGrid2, which it
    /// creates. The filter config is not restored when the registry sits inside a FormSelectCert.
    /// </summary>
    public UCDocFromVALREREL(IMainWindow w, UCCertReest cert_reestr_frm)
    {
      this.InitializeComponent();
      this._MainWindow = w;
      this.certReestrFrm = cert_reestr_frm;
      this._GrdCtrl = new GridController((UltraGridBase) this.ultraGrid2);
      if (!(this.certReestrFrm.Parent is FormSelectCert))
        this.LoadConfig();
      if (Globals.ModernView)
      {
        // Created with no document; DocData is filled later by ultraGrid2_AfterRowActivate. The
        // viewer is docked into panelOper, and propsSplitter resizes it against the grid.
        this._PropsTabViewer = (IPropsTabViewer) new UCPropsTab((ZDocumentImplData) null, this.propsSplitter, (EvreTix.Doc.DocProps.ITabPropsDocEditAdapter) this)
        {
          Dock = DockStyle.Fill,
          Parent = (Control) this.panelOper
        };
        this._PropsTabViewer.SubSystemColor = Globals.MainWindow.GetSubSysColor(SubSystems.SKRINKA_CERT);
        this._PropsTabViewer.Action += new EventHandler<DocPropsActionEventArgs>(this._PropsTabViewer_Action);
      }
      else
      {
        // In classic view the panel and splitter stay hidden, so the grid fills the whole control.
        this.panelOper.Visible = false;
        this.propsSplitter.Visible = false;
      }
      // Placing the timer in components means Dispose stops and releases it together with the
      // control.
      Timer timer = new Timer(this.components) { Interval = 800 };
      timer.Tick += new EventHandler(this._tmBlink_Tick);
      timer.Enabled = true;
      if (this._MainWindow != null)
      {
        // The popup is looked up by the ADD_PRIMARY_DOC key. If the main window lacks it, the
        // Owner access throws, so this key must exist whenever a main window is passed in.
        this._CurrPopupTool = this._MainWindow.GetPopupMenuToolByName("addprimarydoc");
        this._CurrUToolbarManager = this._CurrPopupTool.Owner as Infragistics.Win.UltraWinToolbars.UltraToolbarsManager;
      }
      // The registry Enter handler is attached only once the control has a parent, through
      // UCDocFromVALREREL_ParentChanged.
      this.ParentChanged += new EventHandler(this.UCDocFromVALREREL_ParentChanged);
    }

    private void UCDocFromVALREREL_ParentChanged(object sender, EventArgs e)
    {
      // Skips the step when there is no registry, and after the first subscription, so one Enter
      // runs Reestr_Enter only once.
      if (this.certReestrFrm == null || this._IsParentHandlersSet)
        return;
      this.certReestrFrm.Enter += new EventHandler(this.Reestr_Enter);
      this._IsParentHandlersSet = true;
    }

    /// <summary>
    /// Undoes what Reestr_Enter and RefreshCustomToolsBindings put on the shared main-window
    /// toolbars. It restores the saved "addpr" tooltip and caption and removes each custom tool from both the
    /// manager and the popup. After the list is cleared, the tools exist again only once
    /// RefreshCustomToolsBindings rebuilds them.
    /// </summary>
    public void TabLeave()
    {
      if (this._MainWindow == null)
        return;
      ToolBase buttonToolByName = this._MainWindow.GetButtonToolByName("addpr");
      // The tooltip is restored only when the saved value is non-empty; the caption is restored
      // whenever one was saved, even an empty one.
      if (buttonToolByName != null && !string.IsNullOrEmpty(this._OrigPrimary))
        buttonToolByName.SharedProps.ToolTipText = this._OrigPrimary;
      if (buttonToolByName != null && this._OrigPrimaryCaption != null)
        buttonToolByName.SharedProps.Caption = this._OrigPrimaryCaption;
      foreach (ToolBase customButtonTool in this._CustomButtonTools)
      {
        // Each tool is removed from both the popup and the manager, the reverse of what
        // Reestr_Enter added.
        this._CurrUToolbarManager.Tools.Remove(customButtonTool);
        this._CurrPopupTool.Tools.Remove(customButtonTool);
      }
      this._CustomButtonTools.Clear();
    }

    /// <summary>
    /// Runs on the registry's Enter and is also called directly, with null arguments, by
    /// RefreshView and UpdateButtons. It saves the "addpr" originals once, sharing the flag with
    /// UpdateMenu, and sets a fixed formatted text as both tooltip and caption.
    /// </summary>
    private void Reestr_Enter(object sender, EventArgs e)
    {
      if (this._MainWindow != null)
      {
        ToolBase buttonToolByName = this._MainWindow.GetButtonToolByName("addpr");
        if (buttonToolByName != null)
        {
          if (!this._OrigPrimarySaved)
          {
            this._OrigPrimary = buttonToolByName.SharedProps.ToolTipText;
            this._OrigPrimaryCaption = buttonToolByName.SharedProps.Caption;
            this._OrigPrimarySaved = true;
          }
          buttonToolByName.SharedProps.ToolTipText = string.Format("Лист до {0} про скорочену назву", (object) "ТОВ \"Зразок\"");
          buttonToolByName.SharedProps.Caption = buttonToolByName.SharedProps.ToolTipText;
        }
        // True while the popup holds no tool whose key starts with the custom prefix, so the
        // buttons are added only the first time and not again on later entries.
        bool flag = true;
        foreach (ToolBase tool in this._CurrPopupTool.Tools)
        {
          if (tool.Key.StartsWith("ucdocfromusctool"))
          {
            flag = false;
            break;
          }
        }
        foreach (ToolBase customButtonTool in this._CustomButtonTools)
        {
          if (flag)
          {
            // The manager gets the tool first, because the popup's AddTool adds by key and looks
            // that key up in the manager's tool collection.
            this._CurrUToolbarManager.Tools.Add(customButtonTool);
            this._CurrPopupTool.Tools.AddTool(customButtonTool.Key);
          }
          // Enabling and showing run even when nothing was added, so tools hidden by another tab
          // become usable again.
          customButtonTool.SharedProps.Enabled = true;
          customButtonTool.SharedProps.Visible = true;
        }
      }
    }

    /// <summary>
    /// Strips the prefix from the tool key and parses the rest. For example, "ucdocfromusctool8483"
    /// gives 8483, which selects mapParams[8483]. Keys that do not parse are ignored.
    /// </summary>
    private void bt_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
    {
      int result;
      if (!int.TryParse(e.Tool.Key.Replace("ucdocfromusctool", ""), out result))
        return;
      this.AddDocumentFromValrerel(this.mapParams[(long) result]);
    }

    private void _tmBlink_Tick(object sender, EventArgs e)
    {
      if (this.ultraGrid2 == null || this.ultraGrid2.DisplayLayout == null)
        return;
      this._BlinkStageOn = !this._BlinkStageOn;
    }

    private void CheckDocsFromVALREREL()
    {
      if (this._DocsFromVALRERELChecked)
        return;
      // The check runs in modern view outside TELDANEXArm, or whenever the program runs in server
      // interop mode.
      if (!Globals.TELDANEXArm && Globals.ModernView || Globals.InteropMode == PrgInteropMode.Server)
      {
        // Any exception from the two helper calls is discarded. The check still counts as done, so
        // it is not retried on later refreshes.
        try
        {
          VALRERELDocHelper valrerelDocHelper = new VALRERELDocHelper();
          valrerelDocHelper.CheckExistsUSCDOGOrCreate();
          valrerelDocHelper.CheckCreateRegulation();
        }
        catch
        {
        }
      }
      this._DocsFromVALRERELChecked = true;
    }

    /// <summary>
    /// Prepares the shared toolbar for this tab: it hides and disables the plain and primary add
    /// tools, shows the "addprimarydoc" popup, enables "exportRst", hides "exportAll", and finishes
    /// with UpdateButtons.
    /// </summary>
    public void UpdateMenu()
    {
      if (this._MainWindow == null)
        return;
      ToolBase menuItemByName1 = this._MainWindow.GetButtonToolByName("add");
      if (menuItemByName1 != null)
      {
        menuItemByName1.SharedProps.Visible = false;
        menuItemByName1.SharedProps.Enabled = false;
      }
      ToolBase menuItemByName2 = this._MainWindow.GetButtonToolByName("addprnakl");
      if (menuItemByName2 != null)
      {
        menuItemByName2.SharedProps.Visible = false;
        menuItemByName2.SharedProps.Enabled = false;
      }
      ToolBase menuItemByName3 = this._MainWindow.GetButtonToolByName("addprdodnakl");
      if (menuItemByName3 != null)
      {
        menuItemByName3.SharedProps.Visible = false;
        menuItemByName3.SharedProps.Enabled = false;
      }
      ToolBase menuItemByName4 = this._MainWindow.GetButtonToolByName("addpr");
      if (menuItemByName4 != null)
      {
        menuItemByName4.SharedProps.Visible = false;
        menuItemByName4.SharedProps.Enabled = false;
        // The same one-time capture as in Reestr_Enter, so whichever of the two runs first records
        // the originals that TabLeave restores.
        if (!this._OrigPrimarySaved)
        {
          this._OrigPrimary = menuItemByName4.SharedProps.ToolTipText;
          this._OrigPrimaryCaption = menuItemByName4.SharedProps.Caption;
          this._OrigPrimarySaved = true;
        }
        menuItemByName4.SharedProps.ToolTipText = string.Format("Лист до {0} про скорочену назву", (object) "ТОВ \"Зразок\"");
        menuItemByName4.SharedProps.Caption = menuItemByName4.SharedProps.ToolTipText;
      }
      // Fetched again here, replacing the popup found in the constructor with the one the main
      // window currently holds under that key.
      this._CurrPopupTool = this._MainWindow.GetPopupMenuToolByName("addprimarydoc");
      if (this._CurrPopupTool != null)
      {
        this._CurrPopupTool.SharedProps.Visible = true;
        this._CurrPopupTool.SharedProps.Enabled = true;
      }
      ToolBase menuItemByName5 = this._MainWindow.GetPopupMenuToolByName("adduscdog");
      if (menuItemByName5 != null)
      {
        menuItemByName5.SharedProps.Visible = false;
        menuItemByName5.SharedProps.Enabled = false;
      }
      ToolBase popupMenuToolByName1 = this._MainWindow.GetPopupMenuToolByName("exportRst");
      if (popupMenuToolByName1 != null)
        popupMenuToolByName1.SharedProps.Visible = popupMenuToolByName1.SharedProps.Enabled = true;
      ToolBase popupMenuToolByName2 = this._MainWindow.GetPopupMenuToolByName("exportAll");
      if (popupMenuToolByName2 != null)
        popupMenuToolByName2.SharedProps.Visible = popupMenuToolByName2.SharedProps.Enabled = false;
      foreach (ButtonTool customButtonTool in this._CustomButtonTools)
      {
        customButtonTool.SharedProps.Enabled = true;
        customButtonTool.SharedProps.Visible = true;
      }
      this.UpdateButtons();
    }

    public void ClearTools()
    {
    }

    /// <summary>
    /// Persists the filter state and the grid layout, then always allows the tab to close.
    /// </summary>
    public bool CloseQuery()
    {
      this.SaveConfig();
      return true;
    }

    /// <summary>
    /// Read from the registry control; the setter ignores assigned values.
    /// </summary>
    public string Caption
    {
      get
      {
        return this.certReestrFrm.Caption;
      }
      set
      {
      }
    }

    /// <summary>
    /// The steps run in order. The helper check runs once. The grid is rebound, and the saved view
    /// is loaded once after the first bind so it applies to real columns. The custom buttons are
    /// rebuilt and placed, and "del" is enabled from the active row.
    /// </summary>
    public void RefreshView()
    {
      this.CheckDocsFromVALREREL();
      this.RefreshGrid();
      if (this._GrdCtrl != null && !this._GridParamsLoaded)
      {
        this._GrdCtrl.LoadView();
        this._GridParamsLoaded = true;
      }
      this.RefreshCustomToolsBindings();
      this.Reestr_Enter((object) null, (EventArgs) null);
      // The tool is looked up through GetMenuItemByName, and its enabled state follows the same
      // CanOpWithDoc rule used in ultraGrid2_AfterRowActivate and UpdateButtons.
      ToolBase menuItemByName = this._MainWindow.GetMenuItemByName("del");
      if (menuItemByName == null)
        return;
      if (this.ultraGrid2.ActiveRow != null && this.CanOpWithDoc(this.ultraGrid2.ActiveRow))
        menuItemByName.SharedProps.Enabled = true;
      else
        menuItemByName.SharedProps.Enabled = false;
    }

    /// <summary>
    /// For each code in _FormsToCreate with at least one form-property row, stores a fresh monthly
    /// DocCrtParam in mapParams and appends a ButtonTool keyed "ucdocfromusctool" plus the code,
    /// captioned from the NAME column of the first row.
    /// </summary>
    private void RefreshCustomToolsBindings()
    {
      this._FormsToCreate = new List<long>() { 8299L, 8483L, 8484L };
      IReps reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IReps)) as IReps;
      foreach (long num in this._FormsToCreate)
      {
        DataTable formProperty = reps.GetFormProperty(num);
        if (formProperty.Rows.Count > 0)
        {
          DocCrtParam docCrtParam = new DocCrtParam();
          docCrtParam.PerType = EPeriodType.Month;
          // The period starts on the first day of the current month: a run on the 17th of a month
          // gives the 1st of that same month and year.
          docCrtParam.PerDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
          docCrtParam.FormCode = new Decimal(num);
          this.mapParams[num] = docCrtParam;
          ButtonTool buttonTool = new ButtonTool("ucdocfromusctool" + num.ToString())
          {
            SharedProps = {
              Enabled = true,
              Visible = true
            }
          };
          // Every button shares bt_ToolClick, which tells them apart by key rather than by
          // handler.
          buttonTool.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.bt_ToolClick);
          this._CustomButtonTools.Add(buttonTool);
          buttonTool.SharedProps.Caption = formProperty.Rows[0]["NAME"].ToString();
        }
      }
    }

    /// <summary>
    /// Both tab-switch hooks undo the toolbar changes and never block the switch.
    /// </summary>
    public bool TabChanging()
    {
      this.TabLeave();
      return true;
    }

    public bool TabDeactivated()
    {
      this.TabLeave();
      return true;
    }

    public void MergeWithMainWindow()
    {
      if (this._MainWindow == null)
        return;
      this._MainWindow.MergeMenu((UserControl) this);
    }

    public void ActionExecute(string href)
    {
    }

    /// <summary>
    /// Maps the document's send state to a resource text. For TEMPLATE it uses the inner DocStatus
    /// instead, and SEND and CHANGED_AND_UNSENDED share one text. A null document, or any state not
    /// listed, yields an empty string.
    /// </summary>
    public string GetDocStateText(ZDocumentImplData doc)
    {
      string str = string.Empty;
      if (doc != null)
      {
        switch (doc.FDocSendStt)
        {
          case DocSendStt.TEMPLATE:
            switch (doc.FStatus)
            {
              case DocStatus.SEND:
              case DocStatus.READ2:
                str = GalsaRix.RstNavOne2;
                break;
              case DocStatus.ACCEPT:
                str = GalsaRix.RstNavOne15;
                break;
              case DocStatus.DISCUSS:
                str = GalsaRix.RstNavOne3;
                break;
              case DocStatus.REJECT:
                str = GalsaRix.RstNavOne4;
                break;
            }
            break;
          case DocSendStt.SEND:
          case DocSendStt.CHANGED_AND_UNSENDED:
            str = GalsaRix.RstNavOne10;
            break;
          case DocSendStt.PARTNER_READED:
            str = GalsaRix.RstNavOne11;
            break;
          case DocSendStt.PARTNER_DIVSICUSS:
            str = GalsaRix.RstNavOne12;
            break;
          case DocSendStt.PARTNER_BACK:
            str = GalsaRix.RstNavOne13;
            break;
          case DocSendStt.PARTNER_ACCEPT:
            str = GalsaRix.RstNavOne14;
            break;
        }
      }
      return str;
    }

    /// <summary>
    /// Builds the properties panel's action content. The first SetActionContent argument comes from
    /// stringBuilder2 and the second from stringBuilder1, each item prefixed by DocEditAction.DOT.
    /// The send state is read fresh from the repository by CurrCardCode rather than from DocData.
    /// </summary>
    private void FillNextActionTab()
    {
      StringBuilder stringBuilder1 = new StringBuilder();
      StringBuilder stringBuilder2 = new StringBuilder();
      // With no document the panel gets the "no document" text, and the title is left unchanged.
      if (this._PropsTabViewer.DocData == null)
      {
        stringBuilder2.Append(NaklResource.NoDoc);
        stringBuilder1.Append(DocEditAction.DOT);
        stringBuilder1.Append(NaklResource.ActDelivered2);
        this._PropsTabViewer.SetActionContent(stringBuilder2.ToString(), stringBuilder1.ToString());
      }
      else
      {
        int docSendStt = ObjHelper.GetReps.GetDocSendStt(this.CurrCardCode);
        ObjHelper.GetReps.GetDocStatus(this.CurrCardCode);
        SignInfo[] signInfoList = DocSignHelper.CreateSignQueueList(Globals.CurrentFirm, ZFormPartSubSys.CERT);
        switch ((DocSendStt) docSendStt)
        {
          case DocSendStt.TEMPLATE:
            stringBuilder2.Append(NaklResource.ActNew1);
            stringBuilder1.Append(DocEditAction.DOT);
            stringBuilder1.Append(DocEditAction.DocOpenZvit);
            break;
          case DocSendStt.RECEIVED_DIVSICUSS:
            // The sign queue for the current firm is checked in a fixed order: READY wins over
            // WAIT, and WAIT over CONFLICT. With none of these states, the first text stays empty
            // while the open action is still offered.
            if (SignInfo.ContainsState(signInfoList, DocSignState.READY))
              stringBuilder2.Append(GalsaRix.RstNavOne6);
            else if (SignInfo.ContainsState(signInfoList, DocSignState.WAIT))
              stringBuilder2.Append(GalsaRix.RstNavOne7);
            else if (SignInfo.ContainsState(signInfoList, DocSignState.CONFLICT))
              stringBuilder2.Append(GalsaRix.RstNavOne8);
            stringBuilder1.Append(DocEditAction.DOT);
            stringBuilder1.Append(DocEditAction.DocOpenZvit);
            break;
          case DocSendStt.RECEIVED:
            stringBuilder2.Append(NaklResource.ActionReceived1);
            stringBuilder1.Append(DocEditAction.DOT);
            stringBuilder1.Append(NaklResource.ActionReceived);
            stringBuilder1.Append(DocEditAction.BR);
            stringBuilder1.Append(DocEditAction.DOT);
            stringBuilder1.Append(NaklResource.ActionReceived2);
            break;
          case DocSendStt.RECIVED_IMPORTED:
          case DocSendStt.PARTNER_IMPORTED:
            stringBuilder2.Append(NaklResource.ActionImported);
            stringBuilder1.Append(DocEditAction.DOT);
            stringBuilder1.Append(NaklResource.ActAcepted);
            break;
          case DocSendStt.RECEIVED_BACK:
          case DocSendStt.ERROR_BACK:
            stringBuilder2.Append(NaklResource.ActionReturned1);
            stringBuilder1.Append(DocEditAction.DOT);
            stringBuilder1.Append(NaklResource.ActionReturned);
            break;
        }
        // Any send state not handled above reaches this point with both builders empty, so the
        // panel content is cleared.
        this._PropsTabViewer.SetActionContent(stringBuilder2.ToString(), stringBuilder1.ToString());
        this._PropsTabViewer.SetTitle(DocEditAction.DocumentTitle);
      }
    }

    /// <summary>
    /// In modern view this loads the properties of the new active row, or clears them when
    /// CurrCardCode is 0, and rebuilds the action tab. The "del" tool is then enabled only for a
    /// row that passes CanOpWithDoc.
    /// </summary>
    private void ultraGrid2_AfterRowActivate(object sender, EventArgs e)
    {
      if (Globals.ModernView && this._PropsTabViewer != null)
      {
        if (this.CurrCardCode > 0L)
        {
          this._PropsTabViewer.DocData = ObjHelper.GetReps.OpenDocumentForProp(this.CurrCardCode);
          this.FillNextActionTab();
        }
        else
        {
          this._PropsTabViewer.DocData = (ZDocumentImplData) null;
          this.FillNextActionTab();
        }
      }
      ToolBase menuItemByName = this._MainWindow.GetMenuItemByName("del");
      if (menuItemByName == null)
        return;
      if (this.ultraGrid2.ActiveRow != null && this.CanOpWithDoc(this.ultraGrid2.ActiveRow))
        menuItemByName.SharedProps.Enabled = true;
      else
        menuItemByName.SharedProps.Enabled = false;
    }

    /// <summary>
    /// Calls Reestr_Enter first so the custom tools are placed. With rows present, export and find
    /// are enabled and edit and delete are shown; "del" is further enabled only by CanOpWithDoc.
    /// The named tools are used without a null check, so they must exist in the main window.
    /// </summary>
    public void UpdateButtons()
    {
      if (this._MainWindow == null)
        return;
      this.Reestr_Enter((object) null, (EventArgs) null);
      ButtonTool buttonToolByName;
      if (this.ultraGrid2.Rows.Count > 0)
      {
        buttonToolByName = Globals.MainWindow.GetButtonToolByName("exportExcel");
        buttonToolByName.SharedProps.Enabled = true;
        buttonToolByName = Globals.MainWindow.GetButtonToolByName("find");
        buttonToolByName.SharedProps.Enabled = true;
        buttonToolByName = Globals.MainWindow.GetButtonToolByName("edit");
        buttonToolByName.SharedProps.Visible = true;
        buttonToolByName = Globals.MainWindow.GetButtonToolByName("del");
        buttonToolByName.SharedProps.Visible = true;
      }
      else
      {
        buttonToolByName = Globals.MainWindow.GetButtonToolByName("exportExcel");
        buttonToolByName.SharedProps.Enabled = false;
        buttonToolByName = Globals.MainWindow.GetButtonToolByName("find");
        buttonToolByName.SharedProps.Enabled = false;
        buttonToolByName = Globals.MainWindow.GetButtonToolByName("edit");
        buttonToolByName.SharedProps.Visible = false;
        buttonToolByName = Globals.MainWindow.GetButtonToolByName("del");
        buttonToolByName.SharedProps.Visible = false;
      }
      buttonToolByName = Globals.MainWindow.GetButtonToolByName("edit");
      buttonToolByName.SharedProps.Enabled = this.ultraGrid2.Rows.Count > 0;
      buttonToolByName = Globals.MainWindow.GetButtonToolByName("del");
      buttonToolByName.SharedProps.Enabled = this.ultraGrid2.ActiveRow != null && this.CanOpWithDoc(this.ultraGrid2.ActiveRow);
      // The record-editing and selection tools are hidden only when present, because this loop
      // checks each lookup for null.
      foreach (string toolName in new string[] { "add_rec", "edit_rec", "del_rec", "save", "saveall", "select", "select_all", "deselect" })
      {
        buttonToolByName = Globals.MainWindow.GetButtonToolByName(toolName);
        if (buttonToolByName != null)
          buttonToolByName.SharedProps.Visible = false;
      }
      buttonToolByName = Globals.MainWindow.GetButtonToolByName("refresh");
      buttonToolByName.SharedProps.Visible = false;
      // The filter state is synced only when this control is the registry's PrevItem, the same
      // condition SaveConfig uses for saving the view.
      if (this.certReestrFrm != null && (object) this.certReestrFrm.PrevItem == (object) this)
        this._GrdCtrl.ActualizeFilterState();
    }

    private void RefreshGrid()
    {
      // True only on the first bind, before any DataSource is set. The unbound UREADMARK column is
      // added then and kept on later binds.
      bool flag = this.bsDocVALREREL.DataSource == null;
      this.bsDocVALREREL.DataSource = (object) ObjHelper.GetReps.GetDocsFromVALREREL(Globals.CurrentFirm, Globals.UserID);
      if (flag)
        this.ultraGrid2.DisplayLayout.Bands[0].Columns.Add("UREADMARK");
      // The visible order is UREADMARK 0, MODDATE 1, DOCNAME 2, DOCNUM 3, PTNNAME 4, SENDSTTNAME
      // 5, and the code columns are hidden. Widths pass through DPIUtil.RD, except PTNNAME's fixed
      // 180.
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["CHARCODE"].Header.Caption = "Код";
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["CHARCODE"].Hidden = true;
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["DOCNAME"].Header.Caption = "Найменування документа";
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["DOCNAME"].Header.VisiblePosition = 2;
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["DOCNAME"].Width = DPIUtil.RD(200);
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["DOCTYPE"].Hidden = true;
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["SENDSTT"].Hidden = true;
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["SENDSTTNAME"].Header.Caption = "Статус";
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["SENDSTTNAME"].Header.VisiblePosition = 5;
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["SENDSTTNAME"].Width = DPIUtil.RD(100);
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["FIRM_EDRPOU"].Hidden = true;
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["DOCNUM"].Header.Caption = "Номер";
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["DOCNUM"].Header.VisiblePosition = 3;
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["DOCNUM"].Width = DPIUtil.RD(50);
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["PTNNAME"].Header.Caption = "Найменування контрагента";
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["PTNNAME"].Header.VisiblePosition = 4;
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["PTNNAME"].Width = 180;
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["FIRM_INN"].Hidden = true;
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["MODDATE"].Header.Caption = "Дата";
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["MODDATE"].Format = "dd.MM.yyyy HH:mm";
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["MODDATE"].Width = DPIUtil.RD(70);
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["MODDATE"].Header.VisiblePosition = 1;
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["UREADMARK"].Header.Caption = "";
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["UREADMARK"].Header.VisiblePosition = 0;
      this.ultraGrid2.DisplayLayout.Bands[0].Columns["UREADMARK"].MaxWidth = DPIUtil.RD(16);
      // The first row is activated and selected only when no row is active and rows exist, so a
      // refresh keeps the user's current row.
      if (this.ultraGrid2.ActiveRow != null || this.ultraGrid2.Rows.Count <= 0)
        return;
      this.ultraGrid2.ActiveRow = this.ultraGrid2.Rows[0];
      this.ultraGrid2.Selected.Rows.Add(this.ultraGrid2.ActiveRow);
    }

    private void addacsklist_Execute(ToolBase tool)
    {
      // Returns at once when VALRERELDocHelper.IsWindows2000 reports true, so no document is
      // created there.
      if (VALRERELDocHelper.IsWindows2000())
        return;
      RTFDocCrtParam rtfDocCrtParam = new RTFDocCrtParam();
      rtfDocCrtParam.IsUserTmpl = false;
      rtfDocCrtParam.CharCode = "106";
      rtfDocCrtParam.IDOrg = Globals.CurrentFirm;
      rtfDocCrtParam.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
      rtfDocCrtParam.CrtUserId = Globals.UserID;
      rtfDocCrtParam.GlobalEdrpou = "311111113";
      rtfDocCrtParam._RtfDocPart = RTFDocPart.Document;
      // A positive card code means the RTF document was created, and it is then opened as a
      // primary document. UpdateButtons runs whatever the result.
      long rtfCardCode = MELVILIAEnvironment.GetObject<IRTFs>().CreateRTFDocument(rtfDocCrtParam, true);
      if (rtfCardCode > 0L)
        this.OpenDocView(rtfCardCode, true);
      this.UpdateButtons();
    }

    /// <summary>
    /// Fills the organisation and user fields from Globals into the stored parameter object itself,
    /// so the mapParams entry keeps them. A card code of zero or less opens nothing.
    /// </summary>
    private void AddDocumentFromValrerel(DocCrtParam par)
    {
      par.IDOrg = Globals.CurrentFirm;
      par.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
      par.CrtUserId = Globals.UserID;
      long rep = ObjHelper.GetReps.CreateDocument(par);
      if (rep <= 0L)
        return;
      this.OpenDocView(rep, false);
    }

    private void OpenDocView(long сardCode, bool isPrimaryDoc)
    {
      // DoEvents lets the wait window paint before the document load blocks the UI thread.
      object fObj = Globals.MainWindow.ShowWait(GalsaRix.WaitDocLoad);
      Application.DoEvents();
      try
      {
        try
        {
          UCCertReest.OpenDoc(сardCode, isPrimaryDoc, (AddCertDocInfo) null);
          return;
        }
        catch (Exception ex)
        {
          // Rethrowing the base exception lets a DocOperationException that arrives wrapped inside
          // another exception reach its own handler below.
          throw ex.GetBaseException();
        }
      }
      catch (DocOperationException ex)
      {
        MsgBox.Show(ex.Message, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        this.RefreshGrid();
      }
      catch (Exception ex1)
      {
        // For other errors the inner exception's message is preferred when there is one. Both
        // error paths reload the grid, and finally hides the wait window on success too.
        string str = ex1.Message;
        if (ex1.InnerException != null)
          str = ex1.InnerException.Message;
        MsgBox.Show(str, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        this.RefreshGrid();
      }
      finally
      {
        Globals.MainWindow.HideWait(fObj);
      }
    }

    /// <summary>
    /// True only when the row has a CHARCODE cell whose text is one of a fixed list of thirteen
    /// codes. A DBNull value converts to an empty string and gives false; "106" gives true, "15"
    /// gives false.
    /// </summary>
    private bool CanOpWithDoc(Infragistics.Win.UltraWinGrid.UltraGridRow row)
    {
      if (!row.Cells.Exists("CHARCODE"))
        return false;
      string str = Convert.ToString(row.Cells["CHARCODE"].Value);
      if (str == "104" || str == "106" || str == "Z0100203" || str == "Z0200201" || str == "Z0100301" || str == "Z0100401" || str == "Z0200301" || str == "Z0200401" || str == "Z0100101" || str == "Z0100102" || str == "Z0200102" || str == "Z0200104" || str == "Z0200105")
        return true;
      return false;
    }

    private void del_Execute(ToolBase tool)
    {
      List<long> longList = new List<long>();
      // With no selection, the active data row is selected, so a single highlighted row can be
      // deleted.
      if (this.ultraGrid2.Selected.Rows.Count == 0 && this.ultraGrid2.ActiveRow != null && this.ultraGrid2.ActiveRow.IsDataRow)
        this.ultraGrid2.Selected.Rows.Add(this.ultraGrid2.ActiveRow);
      if (this.ultraGrid2.Selected.Rows.Count == 0)
        return;
      foreach (Infragistics.Win.UltraWinGrid.UltraGridRow selectedRow in (SelectedRowsCollection) this.ultraGrid2.Selected.Rows)
      {
        if (this.CanOpWithDoc(selectedRow))
          longList.Add(Convert.ToInt64(selectedRow.Cells["CODE"].Value));
      }
      if (longList.Count <= 0)
        return;
      // One confirmation covers all collected rows. A DocOperationException on one row is shown
      // and the loop goes on; other exceptions leave the method. The refresh below runs even when
      // the user answers No.
      if (MsgBox.Show(Resources.DelCertReestr, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        foreach (long current in longList)
        {
          try
          {
            try
            {
              ObjHelper.GetReps.DeleteDocument(current);
            }
            catch (Exception ex)
            {
              throw ex.GetBaseException();
            }
          }
          catch (DocOperationException ex)
          {
            MessageBox.Show(ex.Message, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
          }
        }
      }
      this.RefreshView();
      this.UpdateButtons();
    }

    private void exportExcel_Execute(ToolBase tool)
    {
      new ExportUltraGridToExcel(this.ultraGrid2).Export();
    }

    /// <summary>
    /// Opens the binding source's current row by its DOCTYPE. Zvit documents open through
    /// DocManager, with InNaklEditParams for forms NaklFunction recognises. Act documents open
    /// through UCDoc.Run with all RTF parts. Any other type is ignored.
    /// </summary>
    private void edit_Execute(ToolBase tool)
    {
      if (this.bsDocVALREREL.Current == null)
        return;
      long int64 = Convert.ToInt64((this.bsDocVALREREL.Current as DataRowView)["CODE"]);
      DocType int32 = (DocType) Convert.ToInt32((this.bsDocVALREREL.Current as DataRowView)["DOCTYPE"]);
      if (int32 == DocType.Zvit)
      {
        ZDocumentImplData docData = ObjHelper.GetReps.OpenDocument(int64, false);
        if (!NaklFunction.IsNaklForm((long) docData.FormCode))
        {
          DocManager.OpenDocView(docData, SubSystems.SKRINKA_CERT);
        }
        else
        {
          InNaklEditParams docEditParams = new InNaklEditParams();
          DocManager.OpenDocView(docData, (DocEditParams) docEditParams, SubSystems.SKRINKA_CERT, false, (string) null, true);
        }
      }
      else
      {
        if (int32 != DocType.Act)
          return;
        UCDocRunParams docRunParams = new UCDocRunParams();
        docRunParams.CardCode = int64;
        docRunParams.RtfPartMode = RTFDocPart.All;
        // Only for these character codes does the RTF view receive this control as its
        // IRTFDocOperFilter.
        if ((this.bsDocVALREREL.Current as DataRowView)["CHARCODE"].ToString() == "106" || (this.bsDocVALREREL.Current as DataRowView)["CHARCODE"].ToString() == "15" || (this.bsDocVALREREL.Current as DataRowView)["CHARCODE"].ToString() == "16" || (this.bsDocVALREREL.Current as DataRowView)["CHARCODE"].ToString() == "Reg_16" || (this.bsDocVALREREL.Current as DataRowView)["CHARCODE"].ToString() == "Reg_15")
          docRunParams.OpFilter = (IRTFDocOperFilter) this;
        UCDoc.Run(docRunParams);
      }
    }

    private void ultraGrid2_KeyPress(object sender, KeyPressEventArgs e)
    {
      // The Enter key arrives as '\r' in KeyPress and opens the current document, as a double
      // click does.
      if (e.KeyChar != '\r')
        return;
      this.edit_Execute((ToolBase) null);
    }

    private void ultraGrid2_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
    {
      // Double-clicking the filter row does nothing, so editing a filter does not open a document.
      if (e.Row.IsFilterRow)
        return;
      this.edit_Execute((ToolBase) null);
    }

    public void filter_on_Execute(ToolBase tool)
    {
      this._GrdCtrl.FilterOn();
    }

    public void filter_off_Execute(ToolBase tool)
    {
      this._GrdCtrl.FilterOff();
    }

    private void find_Execute(ToolBase tool)
    {
      this._GrdCtrl.Search();
    }

    /// <summary>
    /// Reads CODE from the active row on every access and stores it in _CurrCardCode. It gives 0
    /// when there is no active row or the cell holds DBNull.
    /// </summary>
    private long CurrCardCode
    {
      get
      {
        if (this.ultraGrid2.ActiveRow != null && this.ultraGrid2.ActiveRow.Cells["CODE"].Value != DBNull.Value)
          this._CurrCardCode = Convert.ToInt64(this.ultraGrid2.ActiveRow.Cells["CODE"].Value);
        else
          this._CurrCardCode = 0L;
        return this._CurrCardCode;
      }
    }

    /// <summary>
    /// Open and Edit go to edit_Execute, CheckMail starts a mail receive, and Accept and Reject
    /// send replies. Any other name leaves Perfomed unset for the viewer to handle.
    /// </summary>
    private void _PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
    {
      if (e.Name == "Open" || e.Name == "Edit")
      {
        e.Perfomed = true;
        this.edit_Execute((ToolBase) null);
      }
      else if (e.Name == "CheckMail")
      {
        e.Perfomed = true;
        Utils.GetMailer().Receive(false);
      }
      else if (e.Name == "Accept")
      {
        e.Perfomed = true;
        this.SendNaklImportedRPL();
      }
      else
      {
        if (!(e.Name == "Reject"))
          return;
        e.Perfomed = true;
        this.SendNaklReturnedRPL();
      }
    }

    /// <summary>
    /// For Zvit rows it sends a reply for the active card inside a crypto transaction, which
    /// finally ends even if sending throws. For Act rows it fires the RTF manager's "Discuss"
    /// action, and the manager is disposed afterwards.
    /// </summary>
    private void SendNaklReturnedRPL()
    {
      if (this.ultraGrid2.ActiveRow == null)
        return;
      DocType type = (DocType) this.ultraGrid2.ActiveRow.Cells["DOCTYPE"].Value;
      if (type == DocType.Zvit)
      {
        Guid? cryptoToken = DocSigner.BeginCryptoTrans(true);
        try
        {
          // The only argument that differs from SendNaklImportedRPL is the fourth: false here,
          // true there.
          NaklMailFilter.SendRPL(Globals.Ctx, (ZvitShared.MailFiltering.IsolatedProcessing.Message) null, new List<long>()
          {
            this.CurrCardCode
          }, false, (string) null, (Dictionary<long, PartnerInfo>) null, false, (SendProto) null, false, (ZDocumentImplData) null, false, false, (CertSk) null, false, (IMailReceivePrt) null, (string) null, false, (PartnerInfo) null, false, NaklKVTType.NO_KVT, false, cryptoToken);
        }
        finally
        {
          DocSigner.EndCryptoTrans(cryptoToken);
        }
      }
      else if (type == DocType.Act)
      {
        using (RtfRstManager rtfRstManager = new RtfRstManager(this.CurrCardCode, (IPropsTabViewer) null, RTFDocPart.Document, false, SubSystems.SKRINKA_RTF))
          rtfRstManager._PropsTabViewer_Action((object) null, new DocPropsActionEventArgs("Discuss"));
      }
      this.RefreshView();
    }

    /// <summary>
    /// Mirrors SendNaklReturnedRPL with true as the fourth SendRPL argument and the "Accept" action
    /// for Act rows. Both refresh the view afterwards.
    /// </summary>
    private void SendNaklImportedRPL()
    {
      if (this.ultraGrid2.ActiveRow == null)
        return;
      DocType type = (DocType) this.ultraGrid2.ActiveRow.Cells["DOCTYPE"].Value;
      if (type == DocType.Zvit)
      {
        Guid? cryptoToken = DocSigner.BeginCryptoTrans(true);
        try
        {
          NaklMailFilter.SendRPL(Globals.Ctx, (ZvitShared.MailFiltering.IsolatedProcessing.Message) null, new List<long>()
          {
            this.CurrCardCode
          }, true, (string) null, (Dictionary<long, PartnerInfo>) null, false, (SendProto) null, false, (ZDocumentImplData) null, false, false, (CertSk) null, false, (IMailReceivePrt) null, (string) null, false, (PartnerInfo) null, false, NaklKVTType.NO_KVT, false, cryptoToken);
        }
        finally
        {
          DocSigner.EndCryptoTrans(cryptoToken);
        }
      }
      else if (type == DocType.Act)
      {
        using (RtfRstManager rtfRstManager = new RtfRstManager(this.CurrCardCode, (IPropsTabViewer) null, RTFDocPart.Document, false, SubSystems.SKRINKA_RTF))
          rtfRstManager._PropsTabViewer_Action((object) null, new DocPropsActionEventArgs("Accept"));
      }
      this.RefreshView();
    }

    /// <summary>
    /// Opens the document's properties from the repository on every read and maps them through
    /// GetDocStateText. With no active card it returns an empty string; the setter ignores assigned
    /// values.
    /// </summary>
    public string DocStateText
    {
      get
      {
        ZDocumentImplData zdocumentImplData = null;
        string empty = string.Empty;
        if (this.CurrCardCode > 0L)
        {
          zdocumentImplData = ObjHelper.GetReps.OpenDocumentForProp(this.CurrCardCode);
          empty = this.GetDocStateText(zdocumentImplData);
        }
        return empty;
      }
      set
      {
      }
    }

    /// <summary>
    /// These interface members are fixed answers or empty bodies: one page, no error tab, and no-op
    /// notifications.
    /// </summary>
    public int VisiblePageCount
    {
      get
      {
        return 1;
      }
    }

    public void SelecterErrorChanged(ErorrInfo ei)
    {
    }

    public bool EnableErrorTab
    {
      get
      {
        return false;
      }
    }

    public void OnProto(ZDocumentImplData doc, ProtoEventArgs e)
    {
    }

    public void RefreshDocSendStt()
    {
    }

    public void RefreshDocSignImages(ZvitData.DocJournalDS.CARDJOURNALOPERDataTable cardJournalOperTable)
    {
    }

    public void ActiveTabChanged(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e)
    {
    }

    public void ActiveTabChanging(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventArgs e)
    {
    }

    /// <summary>
    /// Always returns true, sets actionText to a default, and leaves actionCaption untouched. For
    /// received documents with FormCode 0 it reads ROUTE from the RTF template's first RDCARD row:
    /// accept is always listed, and discuss only when ROUTE is 1.
    /// </summary>
    public bool SetSpecialActionIfNeeded(ZDocumentImplData docData, DocSendStt sendStt, DocStatus docStatus, ref string actionText, ref string actionCaption)
    {
      actionText = "Дії відсутні.";
      if (docData != null && docData.FDocSendStt == DocSendStt.RECEIVED && docData.FormCode == 0)
      {
        int route = (docData.FTmpl as ZRTFTemplateImplData).TmplDS.RDCARD[0].ROUTE;
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append(DocEditAction.DOT);
        stringBuilder.Append(DocResource.AcceptAction);
        stringBuilder.Append(DocEditAction.BR);
        if (route == 1)
        {
          stringBuilder.Append(DocEditAction.DOT);
          stringBuilder.Append(DocResource.DiscussAction);
          stringBuilder.Append(DocEditAction.BR);
        }
        actionText = stringBuilder.ToString();
      }
      return true;
    }

    /// <summary>
    /// Sets the tool states once the control is loaded.
    /// </summary>
    private void UCDocFromVALREREL_Load(object sender, EventArgs e)
    {
      this.UpdateButtons();
    }

    /// <summary>
    /// The config dictionary is stored under this class's type name. On a missing key or any
    /// exception, value stays null and the result is false.
    /// </summary>
    private bool GetConfigValue(string paramName, out string value)
    {
      value = (string) null;
      try
      {
        Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);
        if (config.ContainsKey(paramName))
        {
          value = config[paramName];
          return true;
        }
      }
      catch
      {
      }
      return false;
    }

    /// <summary>
    /// Adds or replaces the key, then saves the whole dictionary back. Any failure is silently
    /// dropped.
    /// </summary>
    private void SetConfigValue(string paramName, string value)
    {
      try
      {
        string name = this.GetType().Name;
        Dictionary<string, string> config = UserConfig.GetConfig(name);
        if (!config.ContainsKey(paramName))
          config.Add(paramName, value);
        else
          config[paramName] = value;
        UserConfig.SaveConfig(name, config);
      }
      catch
      {
      }
    }

    private Dictionary<string, string> GetCfg()
    {
      return UserConfig.GetConfig(this.GetType().Name);
    }

    /// <summary>
    /// The enabled flag is applied only when it parses as a bool, so "True" turns the filter row on
    /// and "False" turns it off. The filter itself is stored as Base64 of UTF-8 XML and is skipped
    /// when empty.
    /// </summary>
    private void LoadConfig()
    {
      string str;
      bool result;
      if (this.GetConfigValue("filter-enabled", out str) && bool.TryParse(str, out result))
      {
        if (result)
          this.filter_on_Execute((ToolBase) null);
        else
          this.filter_off_Execute((ToolBase) null);
      }
      if (!this.GetConfigValue("filter-config", out str) || str.Length <= 0)
        return;
      this._GrdCtrl.SetFilterAccordingToConfig(Encoding.UTF8.GetString(Convert.FromBase64String(str)), false);
    }

    public void LoadFilterConfig()
    {
      this.LoadConfig();
    }

    /// <summary>
    /// This is the reverse of LoadConfig. Filtering counts as enabled when a filter row exists and
    /// is not hidden, and the XML is encoded as UTF-8 and then Base64. The grid view is saved only
    /// when this control is the registry's PrevItem.
    /// </summary>
    private void SaveConfig()
    {
      bool flag = this._GrdCtrl.Grid.Rows.FilterRow != null && !((UltraGridRow) this._GrdCtrl.Grid.Rows.FilterRow).Hidden;
      this.SetConfigValue("filter-enabled", flag.ToString());
      this.SetConfigValue("filter-config", Convert.ToBase64String(Encoding.UTF8.GetBytes(this._GrdCtrl.GetXMLFilterConfig())));
      if (this._GrdCtrl == null || (object) this != (object) this.certReestrFrm.PrevItem)
        return;
      this._GrdCtrl.SaveView(false, false, false);
    }

    /// <summary>
    /// Saves the filter, then reads the stored dictionary back and writes it again under the same
    /// name.
    /// </summary>
    public void UpdateFilterConfig()
    {
      this.SaveConfig();
      Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);
      string name = this.GetType().Name;
      UserConfig.SaveConfig(name, config);
    }

    /// <summary>
    /// components holds the BindingSource and the blink timer, so disposing it releases both.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridBand band1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BindingList`1", -1);
      Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion1 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(483);
      Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion2 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(487);
      Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion3 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(623);
      Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion4 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(-1131);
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
      this.bsDocVALREREL = new System.Windows.Forms.BindingSource(this.components);
      this.ultraGrid2 = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.panelOper = new System.Windows.Forms.Panel();
      this.propsSplitter = new System.Windows.Forms.Splitter();
      ((System.ComponentModel.ISupportInitialize)(this.bsDocVALREREL)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGrid2)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraGrid2
      // 
      this.ultraGrid2.DataSource = this.bsDocVALREREL;
      appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.ultraGrid2.DisplayLayout.Appearance = appearance1;
      this.ultraGrid2.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
      band1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
      this.ultraGrid2.DisplayLayout.BandsSerializer.Add(band1);
      this.ultraGrid2.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.ultraGrid2.DisplayLayout.ColScrollRegions.Add(colScrollRegion1);
      this.ultraGrid2.DisplayLayout.ColScrollRegions.Add(colScrollRegion2);
      this.ultraGrid2.DisplayLayout.ColScrollRegions.Add(colScrollRegion3);
      this.ultraGrid2.DisplayLayout.ColScrollRegions.Add(colScrollRegion4);
      appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance2.BorderColor = System.Drawing.SystemColors.Window;
      this.ultraGrid2.DisplayLayout.GroupByBox.Appearance = appearance2;
      appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
      this.ultraGrid2.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
      this.ultraGrid2.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.ultraGrid2.DisplayLayout.GroupByBox.Hidden = true;
      appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance4.BackColor2 = System.Drawing.SystemColors.Control;
      appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
      this.ultraGrid2.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
      this.ultraGrid2.DisplayLayout.MaxColScrollRegions = 1;
      this.ultraGrid2.DisplayLayout.MaxRowScrollRegions = 1;
      appearance5.BackColor = System.Drawing.SystemColors.Window;
      appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
      this.ultraGrid2.DisplayLayout.Override.ActiveCellAppearance = appearance5;
      appearance6.BackColor = System.Drawing.SystemColors.Highlight;
      appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.ultraGrid2.DisplayLayout.Override.ActiveRowAppearance = appearance6;
      this.ultraGrid2.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
      this.ultraGrid2.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
      this.ultraGrid2.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
      this.ultraGrid2.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.ultraGrid2.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance7.BackColor = System.Drawing.SystemColors.Window;
      appearance7.TextVAlignAsString = "Middle";
      this.ultraGrid2.DisplayLayout.Override.CardAreaAppearance = appearance7;
      appearance8.BorderColor = System.Drawing.Color.Silver;
      appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.ultraGrid2.DisplayLayout.Override.CellAppearance = appearance8;
      this.ultraGrid2.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
      this.ultraGrid2.DisplayLayout.Override.CellPadding = 0;
      appearance9.BackColor = System.Drawing.SystemColors.Control;
      appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance9.BorderColor = System.Drawing.SystemColors.Window;
      this.ultraGrid2.DisplayLayout.Override.GroupByRowAppearance = appearance9;
      this.ultraGrid2.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.ultraGrid2.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance10.BackColor = System.Drawing.SystemColors.Window;
      appearance10.BorderColor = System.Drawing.Color.Silver;
      this.ultraGrid2.DisplayLayout.Override.RowAppearance = appearance10;
      this.ultraGrid2.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      this.ultraGrid2.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
      this.ultraGrid2.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
      this.ultraGrid2.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
      appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
      this.ultraGrid2.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
      this.ultraGrid2.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.ultraGrid2.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.ultraGrid2.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
      this.ultraGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraGrid2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.ultraGrid2.Location = new System.Drawing.Point(0, 0);
      this.ultraGrid2.Name = "ultraGrid2";
      this.ultraGrid2.Size = new System.Drawing.Size(483, 290);
      this.ultraGrid2.TabIndex = 35;
      this.ultraGrid2.AfterRowActivate += new System.EventHandler(this.ultraGrid2_AfterRowActivate);
      this.ultraGrid2.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGrid2_DoubleClickRow);
      this.ultraGrid2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraGrid2_KeyPress);
      // 
      // panelOper
      // 
      this.panelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelOper.Location = new System.Drawing.Point(0, 293);
      this.panelOper.Name = "panelOper";
      this.panelOper.Size = new System.Drawing.Size(483, 21);
      this.panelOper.TabIndex = 36;
      // 
      // propsSplitter
      // 
      this.propsSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.propsSplitter.Location = new System.Drawing.Point(0, 290);
      this.propsSplitter.Name = "propsSplitter";
      this.propsSplitter.Size = new System.Drawing.Size(483, 3);
      this.propsSplitter.TabIndex = 37;
      this.propsSplitter.TabStop = false;
      this.propsSplitter.Visible = false;
      // 
      // UCDocFromVALREREL
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ultraGrid2);
      this.Controls.Add(this.propsSplitter);
      this.Controls.Add(this.panelOper);
      this.Name = "UCDocFromVALREREL";
      this.Size = new System.Drawing.Size(483, 314);
      this.Load += new System.EventHandler(this.UCDocFromVALREREL_Load);
      ((System.ComponentModel.ISupportInitialize)(this.bsDocVALREREL)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGrid2)).EndInit();
      this.ResumeLayout(false);

    }
  }
}
