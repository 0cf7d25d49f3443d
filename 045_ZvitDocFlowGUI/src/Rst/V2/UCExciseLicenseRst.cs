/*
 * A WinForms tab control for a registry of licenses and storage places (alcohol, spirit, tobacco).
 * It shows a two-level grid: "query" rows are the master band, and "extraction" rows are children
 * linked by CODE to IDPARENT. A left navigator holds the filter: period or date interval, author,
 * KVED, action, license number, storage place number, and a status group. Init1 builds the tables
 * that map a document's send state and status to a status group; FillStatuses uses them to write
 * each row's status text. UpdateRstParams copies the filter controls into _Nav before each query.
 * The menu handlers act on the CODE values of the selected rows and then reload the list.
 * LoadSettings and SaveSettings keep the navigator and grid state per firm and per user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;

using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix;
using EvreTix.RTFDoc;
using ZvitInterface.RstCommon;
using ZvitInterface;
using ZvitShared;
using System.Text;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using ZvitInterface.RTFDoc;
using ZvitInterface.DocFlow;
using ZvitShared.Resource;
using MELVILIA.Report.Document;
using MELVILIA.Document;
using ZvitDocFlowInterface.Rst.V2;
using ZvitDocFlowGUI.V2.HelperForms;
using MELVILIA.Config;
using Common.UI;

namespace ZvitDocFlowGUI.Rst.V2
{
  /// <summary>
  /// Реєстр ліцензій та місць зберігання
  /// </summary>
  public class UCExciseLicenseRst : UCExciseLicenseRstBase, EvreTix.ITabUserControl, EvreTix.ITabUserControl2,
                                                                  EvreTix.ITabUserControl4, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, 
                                                                  EvreTix.IConditionalFullyUpdatingTab, EvreTix.ITabUserControlPopupOnly
  {
    /// <summary>
    /// Last folder used for PDF export. It is loaded from and saved to the user config under
    /// SET_EXPORTPATH, handed to DocPrint before export and read back afterwards, so the next
    /// export starts in the folder the user last chose.
    /// </summary>
    private string exportPath;
    private string SET_EXPORTPATH = "exportPath";
    /// <summary>
    /// Columns hidden by default; CheckFieldProps reads this through HiddenByDefaultColumns.
    /// </summary>
    private string[] _HiddenByDefaultColumns = new string[] { "MODUNAME" };
    /// <summary>
    /// Keys of the per-user config section used by LoadSettings and SaveSettings; SETK_PERDATE and
    /// SETK_GROUPSTATUS restore the navigator's period and status group.
    /// </summary>
    private string SETK_HIDE_EMPTY_COLUMNS = "hide-empty-columns";
    private string SETK_PERDATE = "perdate";
    private string SETK_GROUPSTATUS = "groupstatus";
    /// <summary>
    /// Maps a send state plus optional document status to a status group. Only NotSendedCorrect
    /// keys carry a DocStatus; every other key uses null, matching the key FillStatuses builds.
    /// Filled once in Init1 and AddSignersToNavList with Dictionary.Add, which throws on a key that
    /// is already present.
    /// </summary>
    private System.Collections.Generic.Dictionary<StatusNavItem, ELSStatus> _StatusNav = new Dictionary<StatusNavItem, ELSStatus>();
    /// <summary>
    /// Current filter and selected navigator item. UpdateRstParams and LoadSettings write it,
    /// SaveSettings stores its PerDate and group status, and FillNavigation reads its Items and
    /// CurNav.
    /// </summary>
    private RstNav _Nav = new RstNav();

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.BindingSource bsDocs;
    private ZvitClientInterface.ZvitColorPanel pnlNav;
    private System.Windows.Forms.Panel panel4;
    private Infragistics.Win.UltraWinListView.UltraListView ulvNav;
    private System.Windows.Forms.Panel FianlPanel;
    private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;
    private System.Windows.Forms.Panel panel3;
    private ZvitDocFlowGUI.V2.HelperForms.UCSprEditorVert kved;
    private System.Windows.Forms.Panel panel2;
    private ZvitDocFlowGUI.V2.HelperForms.UCSprComboVert uname;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.RadioButton rbInterval;
    private System.Windows.Forms.RadioButton rbPeriod;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udte2;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udte1;
    private Infragistics.Win.Misc.UltraLabel lblR;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbYear;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbMonth;
    private ZvitClientInterface.ZvitColorLabel zclStatusNav;
    private System.Windows.Forms.Panel pnlProps;
    private Infragistics.Win.Misc.UltraLabel lblNoDocs;
    private Infragistics.Win.UltraWinGrid.UltraGrid ugDocs;
    private System.Windows.Forms.Splitter splProps;
    private System.Windows.Forms.Panel panelTop;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.Label label1;
    private ZvitClientInterface.ZvitColorLabel zvitColorLabel2;
    private System.Windows.Forms.Panel pnlLicFilter;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor edLicNum;
    private System.Windows.Forms.Label label2;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor edMZNum;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Panel panel7;
    private ZvitDocFlowGUI.V2.HelperForms.UCSprComboVert uaction;
    private System.Windows.Forms.Panel panelFilling;
    private DevExpress.XtraEditors.SimpleButton ubAccept;

    /// <summary>
    /// These overrides hand the designer controls to the base class; PrmsControl and
    /// LabelFilterInfo return null, so the base gets no such controls here.
    /// </summary>
    protected override Infragistics.Win.UltraWinGrid.UltraGrid UGDocs { get { return ugDocs; } }
    protected override Infragistics.Win.Misc.UltraLabel LabelNoDocuments { get { return lblNoDocs; } }
    protected override System.Windows.Forms.BindingSource BSDocs { get { return bsDocs; } }
    protected override UCSetParamValues PrmsControl { get { return null; } }
    protected override System.Windows.Forms.Splitter Splitter { get { return splProps; } }
    protected override System.Windows.Forms.Panel PanelProps { get { return pnlProps; } }
    protected override Infragistics.Win.Misc.UltraLabel LabelFilterInfo { get { return null; } }
    public override string Caption { get { return "Реєстр ліцензій та місць зберігання (спирт, алкоголь, тютюн)"; } set { } }
    /// <summary>
    /// Each read builds a new collection holding a single IDORG condition equal to the current
    /// firm, applied to subqueries too, so every query is limited to the firm selected at that
    /// moment.
    /// </summary>
    public override ZvitInterface.RstCommon.ConditionsCollection Conditions
    {
      get
      {
        ZvitInterface.RstCommon.ConditionsCollection list = new ZvitInterface.RstCommon.ConditionsCollection();
        list.Add(
          new ZvitInterface.RstCommon.Condition()
          {
            Name = "IDORG",
            ApplyForSubqueies = true,
            Value = ZvitClientInterface.Client.Globals.CurrentFirm
          });
        return list;
      }
    }
    protected override string[] HiddenByDefaultColumns
    {
      get { return _HiddenByDefaultColumns; }
    }

    /// <summary>
    /// A column is disabled by default only when its name is in HiddenByDefaultColumns (for example
    /// MODUNAME); no column is disabled permanently.
    /// </summary>
    protected override void CheckFieldProps(string name, out bool disabledByDefault, out bool disabledPermanently)
    {
      disabledByDefault = Array.IndexOf(HiddenByDefaultColumns, name) >= 0;
      disabledPermanently = false;
    }

    /// <summary>
    /// Firm for which _AccessSettings was last loaded. It is static, so every instance of this
    /// class shares it.
    /// </summary>
    static long _IdOrg;
    public override ZvitInterface.Adm.SubSystemSettingsCollection AccessSettings
    {
      get
      {
        // Settings are reloaded when nothing is cached or the current firm differs from the one
        // they were loaded for; otherwise the cached value is returned unchanged.
        if (_AccessSettings == null || _IdOrg != ZvitClientInterface.Client.Globals.CurrentFirm)
        {
          var mrd = MELVILIAEnvironment.GetObject<IManageRolesData>();
          _AccessSettings =
            ObjHelper.GetManageRolesData.GetSubSystemSettings(
              new Dictionary<ZvitInterface.Adm.SubSystemSettingsProperty, object>()
              {
                    {ZvitInterface.Adm.SubSystemSettingsProperty.UserID, ZvitClientInterface.Client.Globals.UserID},
                    {ZvitInterface.Adm.SubSystemSettingsProperty.UserOrg,ZvitClientInterface.Client.Globals.CurrentFirm},
                    {ZvitInterface.Adm.SubSystemSettingsProperty.SubSys,(long) GetSubSystem()}
              });
          var nakRTFs = ObjHelper.GetRTFs;
          ZvitInterface.RTFDoc.NaklOpt naklOpt = new ZvitInterface.RTFDoc.NaklOpt();
          if (Globals.IsCurrFirmJur)
            naklOpt |= ZvitInterface.RTFDoc.NaklOpt.KnValidate;
          else
            naklOpt |= ZvitInterface.RTFDoc.NaklOpt.KppValidate;
          // Recording the firm makes later reads reuse the cache until the firm changes.
          _IdOrg = Globals.CurrentFirm;
        }

        return _AccessSettings;
      }
      set
      {
        _AccessSettings = value;
      }
    }

    public override string DocStateText { get; set; }

    /// <summary>
    /// Send-state code to display name, loaded in Init1 from the CARDSENDSTT rows.
    /// </summary>
    private System.Collections.Generic.Dictionary<ZvitInterface.DocSendStt, string> _StatusNames;
    /// <summary>
    /// Display name per status group; FillStatuses writes these into the SENDSTTNAME column.
    /// </summary>
    private Dictionary<ELSStatus, string> _StatusNamesExt;
    /// <summary>
    /// Signing order for the current firm. Whether it is empty decides which status groups the "for
    /// sign" and "ready to send" send states fall into.
    /// </summary>
    ZvitInterface.SignInfo[] _SignQueue;

    /// <summary>
    /// Инициализирует новый экземпляр класса UCExciseLicenseRst
    /// </summary>
    public UCExciseLicenseRst()
      : base(ZvitInterface.SubSystems.RstExciseLicence)
    {
      // The button style is applied in every interop mode except the T24 bank integration mode.
      InitializeComponent();
      if (Globals.InteropMode != ZvitInterface.PrgInteropMode.ModeT24SBankIntegration)
        CustomControls.SetButtonsStyle(ubAccept);
    }


    /// <summary>
    /// Fills the period combos with the current month, colours the panels, binds the author and
    /// action pickers, and builds the status lookup tables. Those tables must be complete before
    /// FillStatuses or the navigator runs.
    /// </summary>
    protected override void Init1()
    {
      // Any day of the current month becomes day 1 of that same month; only month and year matter
      // to the combos.
      DateTime date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

      // A failure while filling the combos is swallowed, so the combos can stay empty;
      // UpdateRstParams would then fail on a missing PeriodInfo.
      try
      {
        PerCombo.InitYearCombo(date, cmbYear);
        PerCombo.InitMonthCombo(
          date, ZvitInterface.EPeriodType.Month, cmbMonth, new List<ZvitInterface.EPeriodType>() { ZvitInterface.EPeriodType.Month });
      }
      catch
      {
      }

      this.BackColor = _ModuleBackColor;
      zclStatusNav.Appearance.BackColor = _ModuleBackColor;
      zvitColorLabel1.Appearance.BackColor = _ModuleBackColor;
      zvitColorLabel2.Appearance.BackColor = _ModuleBackColor;

      // Both interval editors start at today; they stay disabled until the Interval radio button
      // is checked.
      udte1.Value = DateTime.Now;
      udte2.Value = DateTime.Now;

      panelTop.BackColor = _ModuleBackColor;

      uname.DataBind();
      uaction.DataBind();

      // The navigator is sized to match the main window's left part.
      pnlNav.Width = Globals.MainWindow.GetLeftPartWidth();

      _StatusNames = new System.Collections.Generic.Dictionary<ZvitInterface.DocSendStt, string>();

      _StatusNamesExt = new Dictionary<ELSStatus, string>()
      {
        { ELSStatus.All, RTFDocRes.StateAll },
        { ELSStatus.Preparing, ExciseLicenseResource.Draft },
        { ELSStatus.Verified, ExciseLicenseResource.Verified},
        { ELSStatus.Erroneous, ExciseLicenseResource.Erroneous},
        { ELSStatus.Sent, ExciseLicenseResource.Sent},
        { ELSStatus.Rejected, ExciseLicenseResource.Rejected},
        { ELSStatus.Accepted, ExciseLicenseResource.Accepted},
        { ELSStatus.Responded, ExciseLicenseResource.Responded},
        { ELSStatus.InTrash, ExciseLicenseResource.InTrash},
        { ELSStatus.ForSignRespPers, ExciseLicenseResource.ForSignRespPers},
        { ELSStatus.ForSignStamp, ExciseLicenseResource.ForSignStamp},
        { ELSStatus.ReadyForSend, ExciseLicenseResource.ReadyForSend},
        { ELSStatus.WaitForKvt2, ExciseLicenseResource.WaitForKvt2},
        { ELSStatus.Imported, ExciseLicenseResource.Imported},
        { ELSStatus.Unknown, ExciseLicenseResource.Unknown},
        { ELSStatus.Recieved, ExciseLicenseResource.Recieved},
        { ELSStatus.ForSignDir, ExciseLicenseResource.ForSignDir},
      };
      // Any existing names are overwritten by code; rows with a duplicate CODE keep the last name
      // read.
      foreach (ZvitData.DocJournalDS.CARDSENDSTTRow row 
        in ZvitInterface.ObjHelper.GetReps.GetCardSttNames())
        _StatusNames[(ZvitInterface.DocSendStt)row.CODE] = row.NAME;

      _SignQueue = ZvitInterface.ObjHelper.SignSettings.GetSignInfoList(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitInterface.ZFormPartSubSys.RTFExcise);

      // Unsent documents are split by their DocStatus: Ready becomes Verified, Trouble becomes
      // Erroneous, Signed becomes Imported, and both WritePrep and Reading become Preparing.
      _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.NotSendedCorrect, ZvitInterface.DocStatus.Ready), ELSStatus.Verified);
      _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.NotSendedCorrect, ZvitInterface.DocStatus.Trouble), ELSStatus.Erroneous);
      _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.NotSendedCorrect, ZvitInterface.DocStatus.Signed), ELSStatus.Imported);
      _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.NotSendedCorrect, ZvitInterface.DocStatus.WritePrep), ELSStatus.Preparing);
      _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.NotSendedCorrect, ZvitInterface.DocStatus.Reading), ELSStatus.Preparing);
      _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.Sended, null), ELSStatus.Sent);
      _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.KvtPdrRecv, null), ELSStatus.Responded);
      _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.KvtPdrToSend, null), ELSStatus.WaitForKvt2);
      _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.KvtAccept, null), ELSStatus.Accepted);
      _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.KvtReject, null), ELSStatus.Rejected);
      _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.DocRecv, null), ELSStatus.Recieved);
      // With no signing queue, ReadyToSend maps to ReadyForSend and all four signature-waiting
      // send states map to ForSignRespPers.
      if (_SignQueue == null || _SignQueue.Length == 0)
      {
        _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.ReadyToSend, null), ELSStatus.ReadyForSend);
        _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.SignDisable, null), ELSStatus.ForSignRespPers);
        _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.ForSignForm, null), ELSStatus.ForSignRespPers);
        _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.ForSignFirm, null), ELSStatus.ForSignRespPers);
        _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.ForSignApply, null), ELSStatus.ForSignRespPers);
      }
      else
      {
        // With a queue, SignDisable maps to ForSignDir. The state after signer i-1 goes to the
        // group of whoever signs next: ForSignStamp when the next signer's state is NotesAcc,
        // otherwise ForSignRespPers. The last signer's state maps to ReadyForSend. For a queue [A,
        // B] where B is NotesAcc, A's state becomes ForSignStamp and B's state becomes
        // ReadyForSend.
        _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.SignDisable, null), ELSStatus.ForSignDir);
        for (int i = 1; i < _SignQueue.Length; i++)
          AddSignersToNavList(_SignQueue[i - 1].SignState, _SignQueue[i].SignState == DocSignState.NotesAcc ? ELSStatus.ForSignStamp : ELSStatus.ForSignRespPers);
        AddSignersToNavList(_SignQueue[_SignQueue.Length - 1].SignState, ELSStatus.ReadyForSend);
      }
    }

    /// <summary>
    /// Opens the registry tab. It reuses the first open tab of this type or creates and links a new
    /// one, then activates and colours it, and reloads it on the UI thread. The wait indicator is
    /// hidden in the finally block even if any step throws.
    /// </summary>
    public static void Run()
    {
      UCExciseLicenseRst rst = null;
      object handleWait = null;
      foreach (System.Windows.Forms.UserControl tabControl in ZvitClientInterface.Client.Globals.MainWindow.TabUserControls)
      {
        rst = tabControl as ZvitDocFlowGUI.Rst.V2.UCExciseLicenseRst;
        if (rst != null)
          break;
      }
      handleWait = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Зачекайте...");
      try
      {
        if (rst == null)
        {
          rst = new ZvitDocFlowGUI.Rst.V2.UCExciseLicenseRst();
          ZvitClientInterface.Client.Globals.MainWindow.LinkControl(rst);
        }
        ZvitClientInterface.Client.Globals.MainWindow.ActivateControl(rst);
        ZvitClientInterface.Client.Globals.MainWindow.ApplySubSysSubColor(ZvitInterface.SubSystems.NaklODV2, rst);
        // DoEvents lets the activated tab process pending messages, such as painting, before the
        // reload starts.
        Application.DoEvents();
        // Invoke runs RefreshRst(false) on the control's own thread and returns only after it
        // finishes.
        rst.Invoke(new InvokeDelegate(rst.RefreshRst), false);
      }
      finally { ZvitClientInterface.Client.Globals.MainWindow.HideWait(handleWait); }
    }




    /// <summary>
    /// Matches RefreshRst(bool) so that method can be passed to Invoke and BeginInvoke.
    /// </summary>
    private delegate void InvokeDelegate(bool loadDataOnly);

    protected override void Init2()
    {
      CustomizeLayout();
    }

    protected override void CustomizeLayout()
    {
      ugDocs.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
    }

    /// <summary>
    /// The DataRow behind the binding source's current item, or null if that item is not a
    /// DataRowView.
    /// </summary>
    DataRow CurRow
    {
      get
      {
        DataRowView rowView = bsDocs.Current as DataRowView;
        if (rowView != null) return rowView.Row;
        return null;
      }
    }

    #region hanling grid events
    /// <summary>
    /// Sets each row's colours, expansion indicator and PROCSTATUS cell style. Later colour
    /// assignments win: the null-CODE colour overrides the EditCorrect red, and for payment-request
    /// forms the PROCSTATUS red or black overrides both.
    /// </summary>
    protected override void UGDocs_InitializeRow(object sender, InitializeRowEventArgs e)
    {
      // Rows without cells or without a bound object, such as group-by rows, are left alone.
      if (e.Row.Cells == null || e.Row.Cells.Count == 0) return;
      if (e.Row.ListObject == null) return;
      DataRow row = (e.Row.ListObject as DataRowView).Row;

      // букви червоним кольором якщо документ змінений пізніше оброблений останній раз
      if (!row.IsNull(STATUS) && Convert.ToInt16(row[STATUS]) == (short)ZvitInterface.DocStatus.EditCorrect)
        e.Row.Appearance.ForeColor = Color.Red;
      else
        e.Row.Appearance.ForeColor = Color.Black;

      // Rows with children are expanded at once; rows without children show no expansion
      // indicator.
      if (e.Row.HasChild())
      {
        ((Infragistics.Win.UltraWinGrid.UltraGridRow)e.Row).ExpandAll();
        ((Infragistics.Win.UltraWinGrid.UltraGridRow)(e.Row)).ExpansionIndicator =
          Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
      }
      else
        ((Infragistics.Win.UltraWinGrid.UltraGridRow)(e.Row)).ExpansionIndicator =
          Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.Never;

      // Rows without CODE have no document behind them and are drawn in the RecNotUsed colour;
      // double-clicking one creates the document.
      if (row.IsNull("CODE"))
        ((Infragistics.Win.UltraWinGrid.UltraGridRow)(e.Row)).Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecNotUsed;
      // A missing FORM is treated like a form that is not a payment request, so PROCSTATUS is
      // shown as a hyperlink.
      if (row.IsNull("FORM") || !ZvitInterface.NaklFunction.IsExcPayReqForm((long)Convert.ToInt32(row["FORM"])))
      {
        e.Row.Cells["PROCSTATUS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Hyperlink;
      }
      else
      {
        // For payment-request forms PROCSTATUS becomes a checkbox, and the row is red while it is
        // null or 0 (not processed).
        e.Row.Cells["PROCSTATUS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
        int index = row.Table.Columns.IndexOf("PROCSTATUS");
        if (index >= 0)
        {
          var val = row[index];
          if (val == DBNull.Value || Convert.ToInt32(val) == 0)
            e.Row.Appearance.ForeColor = Color.Red;
          else
            e.Row.Appearance.ForeColor = Color.Black;
        }
      }
    }

    /// <summary>
    /// Restarting the delay timer, by disabling and then enabling it, resets its countdown, so a
    /// burst of cell-selection changes ends in one props update. Nothing is restarted while a props
    /// document is already loaded.
    /// </summary>
    protected override void UGDocs_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
    {
      // відображаємо обраний документ у нижній панелі
      // start the timer to wait for updating
      if (e.Type == typeof(UltraGridCell) && _CurPropsDoc == null)
      {
        _DelayTimer.Enabled = false;
        _DelayTimer.Enabled = true;
      }
    }

    /// <summary>
    /// A double-click on a row without CODE creates a new document from that row's FCODE; otherwise
    /// it opens the row's existing document. Non-administrators get the document read-only when its
    /// form is read-only for them.
    /// </summary>
    protected override void UGDocs_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
    {
      // Clicks in the filter row are ignored.
      if (e.Cell.IsFilterRowCell) return;
      long cardCode; string charCode; RTFDocRoute route; ZvitInterface.MailAddrType mailSender; bool isArchive; long idOrg; bool isCard;

      ZDocumentImplData doc = null;
      DataRowView dr = ((Infragistics.Win.UltraWinGrid.UltraGridRow)ugDocs.ActiveRow).ListObject as DataRowView;
      if (dr.Row.IsNull("CODE"))
      {

        // A row without CODE must have a parent row; the parent's CODE becomes the new document's
        // IDParent, so it is created inside that license case.
        DataRow pnrow = ((DataRowView)((Infragistics.Win.UltraWinGrid.UltraGridRow)ugDocs.ActiveRow.ParentRow).ListObject).Row;
        var docInfo = new DocCrtParam();
        docInfo.FormCode = Convert.ToInt64(dr.Row["FCODE"]);
        PeriodInfo pi = cmbMonth.Value as PeriodInfo;
        int year = Convert.ToInt32(cmbYear.Value);
        // The new document's period is day 1 of the month chosen in cmbMonth, in the year from
        // cmbYear. cmbMonth must hold a PeriodInfo, otherwise pi is null and this throws.
        docInfo.PerDate = new DateTime(year, pi.PerMonth, 1);
        docInfo.PerType = ZvitInterface.EPeriodType.Month;
        docInfo.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
        docInfo.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
        docInfo.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
        docInfo.IDParent = Convert.ToInt64(pnrow["CODE"]);
        cardCode = ObjHelper.GetReps.CreateDocument(docInfo);
        doc = ZvitInterface.ObjHelper.GetReps.OpenDocument(cardCode, false);
      }
      else
      {
        // _PrevOpenedCardCode lets RefreshCurRecord find and reselect this row after the list
        // reloads.
        if (GetCurDocRecInfo(out isCard, out cardCode, out charCode, out route, out isArchive, out mailSender, out idOrg))
        {
          _PrevOpenedCardCode = cardCode;
          doc = ZvitInterface.ObjHelper.GetReps.OpenDocument(cardCode, false);
        }
      }
      if (doc != null)
      {
        if (!ZvitInterface.ObjHelper.GetUser.CheckUserAdministrator(ZvitClientInterface.Client.Globals.UserID)
         && ZvitInterface.ObjHelper.GetAccessToForms.CheckFormIsReadonly(ZvitClientInterface.Client.Globals.UserID, ZvitClientInterface.Client.Globals.CurrentFirm, (long)doc.FormCode))
          doc.ReadOnly = true;
        EvreTix.Doc.DocManager.OpenDocView(doc, GetSubSystem());
      }

    }

    /// <summary>
    /// Enter opens the current document, but only while the filter row is hidden, so Enter can
    /// still be used to type filter values. Ctrl+A restarts the props delay timer in the same way
    /// as a selection change.
    /// </summary>
    protected override void UGDocs_KeyDown(object sender, KeyEventArgs e)
    {
      // нажали Enter в гриде. 
      if (ugDocs.Rows.FilterRow.Hidden == false) return;
      if (e.KeyCode == System.Windows.Forms.Keys.Enter)
      {
        e.Handled = true;
        long cardCode; string charCode; RTFDocRoute route; ZvitInterface.MailAddrType mailSender; bool isArchive; long idOrg; bool isCard;
        if (GetCurDocRecInfo(out isCard, out cardCode, out charCode, out route, out isArchive, out mailSender, out idOrg))
        {
          _PrevOpenedCardCode = cardCode;
          EvreTix.Doc.DocManager.OpenDocView(ZvitInterface.ObjHelper.GetReps.OpenDocument(cardCode, false), GetSubSystem());
        }

      }
      else if (e.KeyCode == Keys.A && e.Control)
      {
        // Disabling and re-enabling resets the timer, so the props panel is updated once after
        // select-all.
        _DelayTimer.Enabled = false;
        _DelayTimer.Enabled = true;
      }
    }

    #endregion

    #region Filter

    /// <summary>
    /// Reloads the list when the user picks a status group.
    /// </summary>
    private void ulvNav_ItemActivated(object sender, ItemActivatedEventArgs e)
    {
      // FillNavigation raises _LockRefresh while it rebuilds the list, so selecting an item from
      // code does not start a reload.
      if (_LockRefresh > 0) return;
      // BeginInvoke queues the reload and returns immediately, so the activation event finishes
      // first.
      BeginInvoke(new InvokeDelegate(RefreshRst), false);
    }

    private void cmbMonth_ValueChanged(object sender, EventArgs e)
    {
    }

    private void cmbYear_ValueChanged(object sender, EventArgs e)
    {
    }


    private void udte2_ValueChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Each radio button enables only its own editors: month and year for a period, the two dates
    /// for an interval.
    /// </summary>
    private void rbPeriod_CheckedChanged(object sender, EventArgs e)
    {
      cmbMonth.Enabled = cmbYear.Enabled = rbPeriod.Checked;
    }

    private void rbInterval_CheckedChanged(object sender, EventArgs e)
    {
      udte1.Enabled = udte2.Enabled = rbInterval.Checked;
    }

    #endregion

    /// <summary>
    /// Any column move, group move or scroll-region resize realigns the child band with the master
    /// band.
    /// </summary>
    private void ugDocs_AfterColPosChanged(object sender, Infragistics.Win.UltraWinGrid.AfterColPosChangedEventArgs e)
    {
      RefreshGridColumnsView();
    }

    private void ugDocs_AfterGroupPosChanged(object sender, Infragistics.Win.UltraWinGrid.AfterGroupPosChangedEventArgs e)
    {
      RefreshGridColumnsView();
    }

    private void ugDocs_AfterColRegionSize(object sender, Infragistics.Win.UltraWinGrid.ColScrollRegionEventArgs e)
    {
      RefreshGridColumnsView();
    }
    /// <summary>
    /// Adds the distinct non-zero CODE values of the given rows to selectedDocs. Unless
    /// skipChildren is set, it recurses into the rows of the first child band. A row with a null or
    /// 0 CODE, or with a code already collected, is skipped together with its children.
    /// </summary>
    void GetCardcodesFromRows(List<long> selectedDocs, object[] selectedRows, bool skipChildren)
    {
      foreach (UltraGridRow row in selectedRows)
      {
        long cardCode = 0;
        var cell_val = row.Cells["CODE"].Value;
        if (cell_val != null && cell_val != DBNull.Value)
          cardCode = Convert.ToInt64(cell_val);
        if (cardCode != 0 && !selectedDocs.Contains(cardCode))
        {
          selectedDocs.Add(cardCode);
          if (!skipChildren && row.HasChild())
          {
            RowsCollection rws = row.ChildBands[0].Rows;
            object[] diferrentCards = new object[rws.Count];
            for (int i = 0; i < rws.Count; i++)
              diferrentCards[i] = rws[i];
            GetCardcodesFromRows(selectedDocs, diferrentCards, skipChildren);
          }
        }
      }
    }

    /// <summary>
    /// Makes the child band's columns line up under the master band's visible columns. It hides the
    /// child headers, copies group positions, moves child columns into the matching group, and sets
    /// their positions and widths. It does nothing until the grid controller exists.
    /// </summary>
    private void RefreshGridColumnsView()
    {
      if (_GridController == null) return;

      try
      {
        // The three layout handlers are detached so the changes made here do not call this method
        // again; the finally block reattaches them.
        ugDocs.AfterColPosChanged -= new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ugDocs_AfterColPosChanged);
        ugDocs.AfterGroupPosChanged -= new Infragistics.Win.UltraWinGrid.AfterGroupPosChangedEventHandler(this.ugDocs_AfterGroupPosChanged);
        ugDocs.AfterColRegionSize -= new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.ugDocs_AfterColRegionSize);
        ugDocs.BeginUpdate();

        // Band 1 is the "extraction" child band created by relation "R" in GetDefDataSource.
        var masterBand = ugDocs.DisplayLayout.Bands[0];
        var filterBand = ugDocs.DisplayLayout.Bands[1];
        filterBand.ColHeadersVisible = false;
        filterBand.GroupHeadersVisible = false;
        // выровняем группы
        for (int iGroup = 0; iGroup < masterBand.Groups.Count; iGroup++)
        {
          string gk = masterBand.Groups[iGroup].Key;
          if (filterBand.Groups.Exists(gk))
            if (filterBand.Groups[gk].Header.VisiblePosition != masterBand.Groups[gk].Header.VisiblePosition)
              filterBand.Groups[gk].Header.VisiblePosition = masterBand.Groups[gk].Header.VisiblePosition;
        }
        // выровняем колонки
        int filterIndex = 0;
        // The walk follows the master band's visible order in the active scroll region.
        var colFirst = masterBand.GetFirstVisibleCol(ugDocs.ActiveColScrollRegion, false);
        bool wasFirstCol = true;
        // filterIndex advances for every master column, including those the child band lacks, so
        // matched child columns keep the master's positions and the gaps between them.
        for (var col = colFirst; col != null; col = col.GetRelatedVisibleColumn(VisibleRelation.Next))
        {
          string key = col.Key;
          if (filterBand.Columns.Exists(key))
          {
            var fc = filterBand.Columns[key];
            // A child column placed in a different group than its master column is moved into the
            // child group with the same key.
            if (col.Group != null && fc.Group != null && fc.Group.Key != col.Group.Key)
            {
              foreach (var gp in filterBand.Groups)
                if (gp.Key == col.Group.Key)
                {
                  gp.Columns.Add(fc); break;
                }
            }
            if (fc.Header.VisiblePosition != filterIndex)
              fc.Header.VisiblePosition = filterIndex;
            int curWidth = col.Width;
            // The first matched column is narrowed by the child band's extra indent, which is its
            // PreRowArea extent minus its RowCellArea extent. Example: width 100, extents 40 and
            // 20 give 100 - (40 - 20) = 80. If the master's first visible column has no child
            // counterpart, its width is added into the first matched column instead.
            if (wasFirstCol)
            {
              if (col.Key.ToUpper() == colFirst.Key.ToUpper())
                curWidth = col.Width - (filterBand.GetExtent(BandOrigin.PreRowArea) - filterBand.GetExtent(BandOrigin.RowCellArea));
              else
                curWidth = colFirst.Width + col.Width - (filterBand.GetExtent(BandOrigin.PreRowArea) - filterBand.GetExtent(BandOrigin.RowCellArea));
            }
            // A width of zero or less falls back to the master column's MinWidth.
            if (curWidth <= 0) curWidth = col.MinWidth;
            if (fc.Width != curWidth)
              fc.Width = curWidth;
            wasFirstCol = false;
          }
          filterIndex++;
        }
      }
      finally
      {
        // The handlers are reattached before EndUpdate, and only once per call, so each stays
        // subscribed exactly once.
        ugDocs.AfterColRegionSize += ugDocs_AfterColRegionSize;
        ugDocs.AfterGroupPosChanged += ugDocs_AfterGroupPosChanged;
        ugDocs.AfterColPosChanged += ugDocs_AfterColPosChanged;

        ugDocs.EndUpdate();
      }

    }

    /// <summary>
    /// Adds the signing-queue mappings for one signer's state.
    /// </summary>
    void AddSignersToNavList(DocSignState signState, ELSStatus status)
    {
      // Signed maps all three signature-waiting send states to the group, using Add directly; Add
      // throws ArgumentException if any of those keys is already there.
      if (signState == DocSignState.Signed)
      {
        _StatusNav.Add(new StatusNavItem(DocSendStt.ForSignApply, null), status);
        _StatusNav.Add(new StatusNavItem(DocSendStt.ForSignForm, null), status);
        _StatusNav.Add(new StatusNavItem(DocSendStt.ForSignFirm, null), status);
      }
      else
      {
        // Any other sign state is turned into its send state; if that key is already mapped, the
        // first mapping is kept.
        var docSendStt = ZvitInterface.RTFDoc.RDUtils.GetSendSttForSignState(signState);
        if (!_StatusNav.ContainsKey(new StatusNavItem(docSendStt, null)))
          _StatusNav.Add(new StatusNavItem(docSendStt, null), status);
      }
    }

    #region Conditions and Filtering

    /// <summary>
    /// Copies the navigator controls into _Nav before a query is built.
    /// </summary>
    private void UpdateRstParams()
    {
      // cmbMonth must hold a PeriodInfo and cmbYear a number; PerDate becomes day 1 of that month.
      PeriodInfo pi = cmbMonth.Value as PeriodInfo;
      int year = Convert.ToInt32(cmbYear.Value);
      _Nav.PerDate = new DateTime(year, pi.PerMonth, 1);
      _Nav.Period = rbPeriod.Checked;
      _Nav.DtStart = udte1.Value as DateTime?;
      _Nav.DtEnd = udte2.Value as DateTime?;
      _Nav.Kved = (string)kved.GetValue();
      _Nav.Userid = (List<int>)uname.GetSelectedValues();
      _Nav.Actions = (List<int>)uaction.GetSelectedValues();
      // License and storage place numbers are trimmed; a null text stays null.
      var licNum = edLicNum.Text;
      _Nav.LicNum = licNum == null ? null : licNum.Trim();
      var mzNum = edMZNum.Text;
      _Nav.MZNum = mzNum == null ? null : mzNum.Trim();

      // The status group changes only when an item is active; otherwise the previous CurNav is
      // kept.
      if (ulvNav.ActiveItem != null)
        _Nav.CurNav = (RstNavItem)ulvNav.ActiveItem.Value;
    }

    /// <summary> Заполнить названия статусов
    /// </summary>
    private void FillStatuses(DataTable dt)
    {
      // Tables without a SENDSTTNAME column are returned untouched.
      if (!dt.Columns.Contains(SENDSTTNAME)) return;

      // One key object is reused for every lookup; it is only read by TryGetValue and never
      // stored.
      StatusNavItem key = new StatusNavItem(ZvitInterface.DocSendStt.NotSendedCorrect, null);
      try
      {
        // BeginLoadData suspends notifications and constraint checks while the names are written;
        // EndLoadData in the finally block restores them even if a row fails to convert.
        dt.BeginLoadData();
        foreach (System.Data.DataRow row in dt.Rows)
        {
          if (row.IsNull("CODE")) continue;
          // Rows without CODE (placeholders) are skipped above. Example: SENDSTT NotSendedCorrect
          // with STATUS Trouble finds Erroneous and writes its resource text.
          ZvitInterface.DocSendStt ds = (ZvitInterface.DocSendStt)Convert.ToInt16(row[SENDSTT]);
          ZvitInterface.DocStatus dse = (ZvitInterface.DocStatus)Convert.ToInt16(row[STATUS]);
          key.SendStt = ds;
          // Only unsent documents are told apart by STATUS; for any other send state the status
          // part is null, to match the keys in _StatusNav.
          key.Status = ds == DocSendStt.NotSendedCorrect ? dse : (ZvitInterface.DocStatus?)null;
          ELSStatus status;
          // Rows whose key has no mapping keep whatever SENDSTTNAME they already had.
          if (_StatusNav.TryGetValue(key, out status))
            row[SENDSTTNAME] = _StatusNamesExt[status];
        }
      }
      finally { dt.EndLoadData(); }
      // AcceptChanges keeps the written names from marking the rows as modified.
      dt.AcceptChanges();
    }
    #endregion

    /// <summary>
    /// Prefers the grid's active data row, which may be a child row, over the binding source's
    /// current item, which is always a master row. Returns null when the binding source has no
    /// current item.
    /// </summary>
    private DataRow GetCurDocRow()
    {
      if (bsDocs.Current == null)
        return null;
      DataRowView dr = ((UGDocs.ActiveRow != null && UGDocs.ActiveRow.IsDataRow) ? UGDocs.ActiveRow.ListObject : bsDocs.Current) as DataRowView;
      if (dr == null) return null;
      return dr.Row;
    }

    /// <summary>
    /// Returns null for no row or a row without CODE. Otherwise it builds the document info from
    /// the row's CODE, DOCNAME, SENDSTT, STATUS, SDOCTYPE, INTRASH, CHARCODE and FCODE, with
    /// _Nav.PerDate and the current firm.
    /// </summary>
    protected override EvreTix.RTFDoc.PDRstUtils.DocInfo GetCurDocInfo()
    {
      DataRow row = GetCurDocRow();
      if (row == null)
        return null;
      if (row.IsNull("CODE")) return null;
      return new EvreTix.RTFDoc.PDRstUtils.DocInfo(
        Convert.ToInt64(row["CODE"]), null, row["DOCNAME"], row["SENDSTT"], row[STATUS],
        Convert.ToInt16(row["SDOCTYPE"]), (int)ZvitInterface.ZFormPartSubSys.RstNakl, null, null, Convert.ToInt16(row["INTRASH"]) == 1, row["CHARCODE"].ToString(),
        null, false, false, 0.0, _Nav.PerDate, null, null, null, null, 0,
        ZvitClientInterface.Client.Globals.CurrentFirm, null, null, null, Convert.ToInt64(row["FCODE"]), null, null, 1);
    }
    protected override void PropsTabViewer_EndContentBuild(object sender, EvreTix.Doc.DocProps.BuildContentEventArgs e)
    {
      if (_LockRebuildProps > 0) return;
      try
      {
        _LockRebuildProps++;
      }
      finally
      {
        _LockRebuildProps--;
      }
    }

    protected override void RefreshRecord(DataRow row)
    {
    }
    /// <summary>
    /// Runs an action chosen in the props panel. Enum.Parse throws if the action name is not a
    /// DocActions member. _RefreshTryingLock stays raised for the whole call; the finally block
    /// lowers it on the early returns too.
    /// </summary>
    protected override void PropsTabViewer_Action(object sender, EvreTix.Doc.DocProps.DocPropsActionEventArgs e)
    {

      try
      {
        _RefreshTryingLock++;

        DocActions ta = (DocActions)Enum.Parse(typeof(DocActions), e.Name);
        List<ZvitInterface.BlockedDocInfo> bl = new List<ZvitInterface.BlockedDocInfo>();
        // DOCNAME is passed only when the table has that column.
        string docName = CurRow.Table.Columns.Contains("DOCNAME") ? CurRow["DOCNAME"].ToString() : null;
        // If the document is blocked for this action, nothing is done.
        if (PDRstUtils.CheckForBlocking(Convert.ToInt64(CurRow["CODE"]), null, docName, e.Name, ref bl, true)) return;
        ProcessAction(ta);
        // Trash actions change which documents belong in the current view, so the whole list is
        // reloaded instead of one record.
        if (e.Name == DocActions.SetInTrash.ToString() || e.Name == DocActions.SetOutOfTrash.ToString())
        {
          ShowDocs();
          return;
        }
        RefreshView(); // просто перечитываем документ
        RefreshRst(false);
        UpdateMenu();
      }
      finally { _RefreshTryingLock--; }

    }

    /// <summary>
    /// Only CardCode is used; the other parameters do not affect which view is opened.
    /// </summary>
    protected override EvreTix.Doc.IUCDocEdit OpenDocView(long CardCode, bool isNakl, bool isNew, string charCode, RTFDocRoute route, long idOrg)
    {
      return EvreTix.Doc.DocManager.OpenDocView(ZvitInterface.ObjHelper.GetReps.OpenDocument(CardCode, false), GetSubSystem());
    }

    /// <summary>
    /// Builds a minimal document info from SENDSTT, CODE and SDOCTYPE; RefreshCurRecord and
    /// edit_Execute need only these.
    /// </summary>
    protected override EvreTix.RTFDoc.PDRstUtils.DocInfo GetDocInfo(DataRow rw)
    {
      return new EvreTix.RTFDoc.PDRstUtils.DocInfo(rw["SENDSTT"], null, null, null, 2)
      {
        CardCode = Convert.ToInt64(rw["CODE"]),
        SDocType = Convert.ToInt32(rw["SDOCTYPE"])
      };
    }



    /// <summary>
    /// Re-reads the active record from the server and copies its values into the grid row, or
    /// removes the row if the server no longer returns it. It then reselects _PrevOpenedCardCode if
    /// present, otherwise the first row, and refreshes the props panel when asked.
    /// </summary>
    protected override void RefreshCurRecord(bool updateProps = true)
    {
      // As in GetCurDocRow, the active grid row wins over the binding source's current item.
      DataRowView drv = ((UGDocs.ActiveRow != null && UGDocs.ActiveRow.IsDataRow) ? UGDocs.ActiveRow.ListObject : bsDocs.Current) as DataRowView;
      if (drv == null) return;
      DataRow docRow = drv.Row;
      ZvitInterface.ExciseLicenseRstParams rp = new ZvitInterface.ExciseLicenseRstParams(ZvitInterface.RstCommon.GalsaRixTypes.ExciseLicence);
      // Rows without CODE have no record to reload.
      if (docRow.IsNull("CODE")) return;
      EvreTix.RTFDoc.PDRstUtils.DocInfo di = GetDocInfo(docRow);
      rp.Conditions = new ZvitInterface.RstCommon.ConditionsCollection()
                      {
                          new Condition()
                          {
                              Name = "SDOCTYPE", DataType = typeof(long), Type = ConditionType.Equal, Value = di.SDocType,
                              ApplyForSubqueies = true
                          },
                          new Condition()
                          {
                              Name = "CODE", DataType = typeof(long), Type = ConditionType.Equal, Value = di.CardCode,
                              ApplyForSubqueies = true
                          },
                          new Condition()
                          {
                              Name = "IDORG", DataType = typeof(long), Type = ConditionType.Equal, Value = Globals.CurrentFirm
                          }
                      };
      rp.SingleRecord = true;
      // The query is limited by SDOCTYPE, CODE and IDORG with SingleRecord set, so at most the one
      // matching record is expected.
      DataSet ds = ZvitInterface.ObjHelper.ExciseLicense.GetRstDS(rp);
      // A child record comes back in "extraction" and a master record in "query"; whichever is not
      // empty is used.
      DataTable tbl = ds.Tables["extraction"].Rows.Count == 0 ? ds.Tables["query"] :
        ds.Tables["extraction"];
      // No returned row means the record is gone for this filter or firm, so its row view is
      // deleted.
      if (tbl.Rows.Count == 0)
        drv.Delete();
      else
      {
        FillStatuses(tbl);
        DataRow row = tbl.Rows[0];
        docRow.BeginEdit();
        for (int i = 0; i < docRow.Table.Columns.Count; i++)
        {
          // Only writable columns present in both tables are copied, so computed or read-only
          // columns keep their values.
          if (!docRow.Table.Columns[i].ReadOnly && tbl.Columns.Contains(docRow.Table.Columns[i].ColumnName))
            docRow[docRow.Table.Columns[i]] = row[docRow.Table.Columns[i].ColumnName];
        }
        docRow.EndEdit();
        // InitializeRow is re-run by hand so the row's colours follow the new STATUS and
        // PROCSTATUS.
        if (UGDocs.ActiveRow != null)
          UGDocs_InitializeRow(null, new InitializeRowEventArgs(UGDocs.ActiveRow, false));
      }

      // The master band's CODE index is used for child rows too, so both bands must keep CODE at
      // the same position.
      int cardInd = UGDocs.DisplayLayout.Bands[0].Columns["CODE"].Index;

      // The search covers master rows and their direct children only; the first match becomes
      // active and ends the method.
      if (_PrevOpenedCardCode > 0)
      {
        foreach (UltraGridRow ugr in ugDocs.Rows) // пошли с уровня мастера
        {
          if (!ugr.IsDataRow) continue;
          if (ugr.Cells[cardInd].Value == DBNull.Value) continue;
          if (Convert.ToInt64(ugr.Cells[cardInd].Value) == _PrevOpenedCardCode)
          {
            UGDocs.ActiveRow = ugr;
            UpdateMenu();
            return;
          }
          // Child rows are walked through their siblings, skipping non-data rows and rows without
          // CODE.
          if (ugr.HasChild())
          {
            for (var chrow = ugr.GetChild(Infragistics.Win.UltraWinGrid.ChildRow.First); chrow != null; chrow = chrow.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next))
            {
              if (!chrow.IsDataRow) continue;
              if (chrow.Cells[cardInd].Value == DBNull.Value) continue;
              if (Convert.ToInt64(chrow.Cells[cardInd].Value) == _PrevOpenedCardCode)
              {
                UGDocs.ActiveRow = chrow;
                UpdateMenu();
                return;
              }
            }
          }

        }
      }
      // Without a match and with no active row, the first row is made active.
      if (UGDocs.ActiveRow == null && ugDocs.Rows.Count > 0)
      {
        UGDocs.ActiveRow = ugDocs.Rows[0];
        UpdateMenu();
      }

      // The props panel is not updated when the search above found its row, because that path
      // returns early.
      if (updateProps)
        UpdatePropsPanel();
    }
    #region Менюшки

    /// <summary>
    /// Shows or hides the group-by box from the toolbar button's state.
    /// </summary>
    public void groupby_action_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      Infragistics.Win.UltraWinToolbars.StateButtonTool bt = (tool as Infragistics.Win.UltraWinToolbars.StateButtonTool);
      _GroupBoxEnabled = bt.Checked;
      ugDocs.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
      // When the box is hidden, every band's sorted columns are cleared, which also removes any
      // grouping. The while loop relies on setting SortIndicator to None removing the column from
      // SortedColumns.
      if (!_GroupBoxEnabled)
      {
        foreach (var band in ugDocs.DisplayLayout.Bands)
          while (band.SortedColumns.Count > 0)
            band.SortedColumns[0].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;
      }
    }
    /// <summary>
    /// Reloads the list with loadDataOnly false.
    /// </summary>
    public void refresh_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      RefreshRst(false);
    }
    /// <summary>
    /// Copies the selected documents into one new document and opens it.
    /// </summary>
    private void copy_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      var cardIDs = new List<Int64>();
      {
        int rowsWithNoAccess = 0;
        // A selected row counts as having no access when its form is blank-access denied or
        // read-only for this user; only the remaining codes are copied.
        var selectedRows = GridController.GetSelectedRows(ugDocs, false);
        foreach (UltraGridRow doc in selectedRows)
        {
          var cell_val = doc.Cells["CODE"].Value;
          if (cell_val != null && cell_val != DBNull.Value)
          {
            Int64 cardCode = Convert.ToInt64(cell_val);
            long formcode = ZvitInterface.ObjHelper.GetReps.GetFormCodeByCardCode(cardCode);
            if ((formcode > 0 && !BlankAccess.CheckBlankAccess(formcode, true))
                            || ZvitInterface.ObjHelper.GetAccessToForms.CheckFormIsReadonly(Globals.UserID, Globals.CurrentFirm, formcode))
              rowsWithNoAccess++;
            else
              cardIDs.Add(cardCode);
          }
        }
        // The extra note appears only when some, but not all, selected rows lacked access.
        if (rowsWithNoAccess > 0)
          MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError + (rowsWithNoAccess != selectedRows.Length ? "\n\nДокументи, до яких відсутній доступ, не будуть скопійовані!" : ""),
                      MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      // Nothing is copied when no accessible document is left.
      if (cardIDs.Count < 1) return;

      ZvitInterface.ZDocumentImplData doc_data_res = null;
      Exception copyError = null;
      // doc_data_res and copyError are read only after RunInThread returns.
      Utils.RunInThread(() =>
      {
        try
        {
          // Copies target the first day of the current month. A failure leaves the result null,
          // so nothing is opened, and is shown to the user.
          doc_data_res = FormSelectCopyPeriod.CopyDocument(
           new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1),
            ZvitInterface.EPeriodType.Month, cardIDs, new List<ZvitInterface.EPeriodType>() { 
                                                               ZvitInterface.EPeriodType.Month }, false);
        }
        catch (Exception ex)
        {
          copyError = ex;
        }
      });
      if (copyError != null)
        MsgBox.Show(copyError.GetBaseException().Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
      if (doc_data_res != null)
      {
        long code = doc_data_res.FCardCode;
        // The copy's data object is disposed once its card code is taken; the document is reopened
        // by code for the editor.
        doc_data_res.Dispose();
        doc_data_res = null;

        var doc = ZvitInterface.ObjHelper.GetReps.OpenDocument(code, false);
        DocManager.OpenDocView(doc, GetSubSystem());

        ShowDocs();
        ugDocs.Rows.Refresh(RefreshRow.FireInitializeRow, true);
        // The copy's code is remembered so the reload reselects it.
        _PrevOpenedCardCode = code;
        _DelayUpdating = true;
      }

    }

    /// <summary>
    /// Resend and send both go through Send; only the sendAgain flag differs.
    /// </summary>
    public void sendAgain_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      Send(true);
    }
    public void send_reestr_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      Send();
    }
    /// <summary>
    /// Opens the binding source's current document; that is always a master row, even when a child
    /// row is active in the grid.
    /// </summary>
    public void edit_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
    {
      if (bsDocs.Current == null) return;
      DataRow rw = (bsDocs.Current as DataRowView).Row;
      EvreTix.RTFDoc.PDRstUtils.DocInfo dti = GetDocInfo(rw);
      if (dti != null)
      {
        EvreTix.Doc.DocManager.OpenDocView(ZvitInterface.ObjHelper.GetReps.OpenDocument(dti.CardCode, false), GetSubSystem());
        ugDocs.Rows.Refresh(RefreshRow.FireInitializeRow, true);
      }
    }
    /// <summary>
    /// Exports the selected documents as a list, then reloads the list.
    /// </summary>
    public void export_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      List<DataRow> docRows = new List<DataRow>();
      var selectedRows = GridController.GetSelectedRows(ugDocs, false);
      var selectedDocs = new List<Int64>();
      foreach (UltraGridRow sr in selectedRows)
      {
        if (sr != null && sr.Cells["CODE"].Value != DBNull.Value)
        {
          Int64 cardCode = Convert.ToInt64(Convert.ToInt64(sr.Cells["CODE"].Value));
          if (cardCode > 0)
          {
            // A selected child row is replaced by its parent's code, so a license case is exported
            // once however many of its rows are selected.
            if (sr.HasParent())
              cardCode = Convert.ToInt64(sr.Cells["IDPARENT"].Value);
            if (!selectedDocs.Contains(cardCode))
            {
              selectedDocs.Add(cardCode);
              // Rows are exported only when the card data lookup returns at least one row.
              ZvitData.RepDS.CARDDataTable cdt = ZvitInterface.ObjHelper.GetReps.GetCardData(cardCode, false);
              if (cdt.Count > 0)
                docRows.Add(cdt[0]);
            }
          }
        }
      }
      if (docRows.Count > 0)
        DocManager.ExportDocumentList(docRows, GetSubSystem(), true, null);
      ShowDocs();
    }
    /// <summary>
    /// Exports the selected documents to PDF, starting in the folder used last time.
    /// </summary>
    public void exportPDF_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t) 
    {
      List<long> selectedDocs = new List<long>();
      var selectedRows = GridController.GetSelectedRows(ugDocs, false);

      foreach (UltraGridRow sr in selectedRows)
      {
        var cell_val = sr.Cells["CODE"].Value;
        if (cell_val != null && cell_val != DBNull.Value)
        {
          Int64 cardCode = Convert.ToInt64(cell_val);
          selectedDocs.Add(cardCode);
        }
      }
      if (selectedDocs.Count > 0)
      {
        var rdm = ObjHelper.GetReps;
        var docs = new List<ZDocumentImplData>();
        bool result = true;
        // Every document opened here is closed and disposed in the finally block, including those
        // opened before a failure.
        try
        {
          foreach (long cardCode in selectedDocs)
            docs.Add(rdm.OpenDocument(cardCode, true));
          using (EvreTix.Doc.DocPrint printr =  new EvreTix.Doc.DocPrint())
          {
            // The folder is handed in and read back, so a folder the user changes during export is
            // remembered and later saved by SaveSettings.
            printr.ExportPath = exportPath;
            result = printr.PrintDocumentsToPdf(docs, GetSubSystem(), null, null);
            exportPath = printr.ExportPath;
          }
        }
        finally
        {
          foreach (ZDocumentImplData di in docs)
          {
            rdm.CloseDocument(di.FCardCode);
            di.Dispose();
          }
        }
        // The success message appears only when the printer reports success.
        if (result)
          MsgBox.Show("Експорт документів в PDF завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
        // Full collection and finalizer runs right after the export free the document objects just
        // disposed.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
      } 
    }
    /// <summary>
    /// Sends the codes of the selected rows that have a CODE to batch printing; rows without CODE
    /// are left out.
    /// </summary>
    public void print_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
    {
      List<long> selectedDocs = new List<long>();
      var selectedRows = GridController.GetSelectedRows(ugDocs, false);

      foreach (UltraGridRow sr in selectedRows)
      {
        var cell_val = sr.Cells["CODE"].Value;
        if (cell_val != null && cell_val != DBNull.Value)
        {
          Int64 cardCode = Convert.ToInt64(cell_val);
          selectedDocs.Add(cardCode);
        }
      }
      if (selectedDocs.Count >= 1)
        DocManager.PrintDocumentList(selectedDocs, GetSubSystem());
    }

    /// <summary>
    /// Imports documents of the named kind, then reloads the list.
    /// </summary>
    public  void importXMLPCKZVBZDI_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      EvreTix.Doc.DocManager.ImportDocumentList(ImportKind.XMLPCKZVBZDI);
      ShowDocs();
    }
    /// <summary>
    /// Deletes or trashes the selected documents. Outside the trash view it collects each selected
    /// row with its children; in the trash view children are skipped. A blocking check runs on
    /// every document first, and a single blocked document cancels the whole operation before the
    /// user is asked.
    /// </summary>
    public void del_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
    {
      int rowsWithNoAccess = 0;
      var  selectedRows = GridController.GetSelectedRows(ugDocs, false);
      if (selectedRows == null || selectedRows.Length < 1) return;
      List<long> selectedDocs = new List<long>();
      // _Nav.CurNav must be set here; InTrash tells whether the current view is the trash.
      var forTrash = _Nav.CurNav.InTrash;
      
      GetCardcodesFromRows(selectedDocs, selectedRows, forTrash);
      List<ZvitInterface.BlockedDocInfo> bl = new List<ZvitInterface.BlockedDocInfo>();
      foreach (long cardCode in selectedDocs)
      {
        var dic = ObjHelper.GetReps.GetCardFieldsData(cardCode, new string[] { "DOCNAME" });
        if (PDRstUtils.CheckForBlocking(cardCode, null, Convert.ToString(dic["DOCNAME"]), "ToTrash", ref bl, true)) return;
      }
      StringBuilder flag = new StringBuilder();
      // The question is worded for one or several documents by the number of selected rows.
      flag.Append(selectedRows.Length > 1 ? ZvitInterface.GalsaRix.DelSomeQry : ZvitInterface.GalsaRix.DelQuery);
      if (MsgBox.Show(flag.ToString(), Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
       return;
      
      
      foreach (var cardCode in selectedDocs)
      {
        // The inner catch rethrows the base exception, so a wrapped DocOperationException reaches
        // the outer catch; it is shown and the loop goes on with the next document. Any other
        // exception leaves the method.
        try
        {
          try
          {

            long form_code = ZvitInterface.ObjHelper.GetReps.GetFormCodeByCardCode(cardCode);
            // Non-administrators skip documents whose form is denied or read-only; the skips are
            // counted for the message at the end.
            if (!ZvitInterface.ObjHelper.GetUser.CheckUserAdministrator(ZvitClientInterface.Client.Globals.UserID)
              && (form_code > 0 && !BlankAccess.CheckBlankAccess(form_code, true)
                || ZvitInterface.ObjHelper.GetAccessToForms.CheckFormIsReadonly(Globals.UserID, Globals.CurrentFirm, form_code)))
            {
              rowsWithNoAccess++;
              continue;
            }
            // Outside the trash, a document goes to the trash unless its form is a GnauRisk
            // document other than a GnauRiskAdd one. Those, and every document selected in the
            // trash view, are deleted for good.
            if (!forTrash && (!ZvitInterface.NaklFunction.IsGnauRiskDoc(form_code) || ZvitInterface.NaklFunction.IsGnauRiskDocAdd(form_code)))
              ZvitInterface.ObjHelper.GetReps.SaveInTrashStatus(ZvitClientInterface.Client.Globals.UserID, cardCode, true, true);
            else
            {
              ZvitInterface.DocSendStt state =
                  (ZvitInterface.DocSendStt)ZvitInterface.ObjHelper.GetReps.GetDocSendStt(cardCode);
              List<ZvitInterface.DocSendStt> preced10 = new List<ZvitInterface.DocSendStt>() 
                                                  {
                                                    ZvitInterface.DocSendStt.NotSendedCorrect,
                                                    ZvitInterface.DocSendStt.SignDisable,
                                                    ZvitInterface.DocSendStt.KvtNotCrcV,
                                                    ZvitInterface.DocSendStt.ReadyToSend,
                                                    ZvitInterface.DocSendStt.ForSignFirm
                                                   };
              // Permanent deletion is allowed only for the five send states listed above; for any
              // other state an error is shown and the document stays.
              if (preced10.Contains(state))
              {
                LogDelDocEvent(cardCode);
                ZvitInterface.ObjHelper.GetReps.DeleteDocument(cardCode);
              }
              else
                MsgBox.Show("Заборонено видалення поданих та зданих звітів!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }
          catch (System.Exception e) { throw e.GetBaseException(); }
        }
        catch (ZvitInterface.DocOperationException e_)
        {
          MsgBox.Show(e_.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      // The note about partial deletion appears only when some, but not all, collected documents
      // were skipped for access.
      if (rowsWithNoAccess > 0)
      {
        MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError + (rowsWithNoAccess != selectedDocs.Count ? "\n\nНе всі документи були видалені!" : ""),
                       MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      ShowDocs();
      ugDocs.Rows.Refresh(RefreshRow.FireInitializeRow, true); 
    }
    /// <summary>
    /// Restores the selected documents from the trash through the shared trash routine.
    /// </summary>
    public void restore_from_trash_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      OnTrashActionExecute(false);
    }

    /// <summary>
    /// Creates a free-form document in the license case of the active row: the active master row,
    /// or the parent of an active child row. ugDocs.ActiveRow must not be null.
    /// </summary>
    private void excise_free_form_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      DataRow drParent = ((ugDocs.ActiveRow.ParentRow == null) ? (ugDocs.ActiveRow.ListObject as System.Data.DataRowView)?.Row : (ugDocs.ActiveRow.ParentRow.ListObject as System.Data.DataRowView)?.Row);

      ZvitInterface.DocCrtParam dp = new ZvitInterface.DocCrtParam();
      // The form code depends only on Globals.IsCurrFirmJur.
      dp.FormCode = Globals.IsCurrFirmJur ? 14532 : 14575;
      PeriodInfo pi = cmbMonth.Value as PeriodInfo;
      int year = Convert.ToInt32(cmbYear.Value);
      // The period is day 1 of the month chosen in the combos.
      dp.PerDate = new DateTime(year, pi.PerMonth, 1);
      dp.PerType = ZvitInterface.EPeriodType.Month;
      dp.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
      dp.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
      dp.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
      dp.IDParent = Convert.ToInt64(drParent["CODE"]);
      // The new code is remembered so the reload reselects the created document.
      long code = _PrevOpenedCardCode = ObjHelper.GetReps.CreateDocument(dp);
      var doc = ZvitInterface.ObjHelper.GetReps.OpenDocument(code, false);
      DocManager.OpenDocView(doc, GetSubSystem());
    }

    /// <summary>
    /// Marks the current payment-request document as processed, then refreshes the view and the
    /// menu. Any other form is ignored.
    /// </summary>
    private void set_exclic_pay_done_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      var currentDocInfo = GetCurDocInfo();

      if (currentDocInfo == null)
        return;

      var repl = MELVILIA.Config.MELVILIAEnvironment.GetObject<IExciseLicense>();
      if (NaklFunction.IsExcPayReqForm(currentDocInfo.CharCode))
      {
        repl.SetPaymentReqProcessed(currentDocInfo.CardCode);
        RefreshView(); UpdateMenu();
      }
    }

    private void addnewexcise_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      excise_new_doc_Execute(null);
    }

    /// <summary>
    /// Asks for a form for the navigator's current period; a result of 0 or less means the user
    /// chose nothing.
    /// </summary>
    private void excise_new_doc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      ZvitInterface.SubSystems subSys = GetSubSystem();
      DateTime perDate = _Nav.PerDate;
      long formCode = EvreTix.Blnk.FormSelectReportExcise.Run(subSys, perDate);
      if (formCode > 0)
      {
        long cardCode = PDRstUtils.AddExciseStatement(formCode, perDate);
        // A card code of 0 or less means no statement was created, so nothing is opened.
        if (cardCode <= 0)
          return;
        _PrevOpenedCardCode = cardCode;
        DocManager.OpenDocView(ZvitInterface.ObjHelper.GetReps.OpenDocument(cardCode, false), subSys);
      }
    }
    #endregion

    /// <summary>
    /// Sets which menu items are enabled and visible for the current row and selection. It runs the
    /// base logic first and does nothing more until the grid controller exists.
    /// </summary>
    public override void UpdateMenu()
    {
      base.UpdateMenu();

      if (_GridController == null)
        return;

      // These items are switched on for every state; the add items are switched off here and
      // switched on again below only when a data row is active.
      UpdateMenuItemsState(null, true, "addnewexcise", "select_all", "deselect", "show_grid_controller");
      UpdateMenuItemsState(false, false, "add", "excise_free_form", "addexcise");

      GridController.SetActiveFilterOperation(!_GridFilterEnabled, _GridFilterEnabled);

      EvreTix.RTFDoc.PDRstUtils.DocInfo dti = GetCurDocInfo();
      bool noAccess = false;
      // noAccess is computed only when a props document is loaded; otherwise it stays false.
      if (_CurPropsDoc != null)
      {
        noAccess =   (!ZvitInterface.ObjHelper.GetUser.CheckUserAdministrator(ZvitClientInterface.Client.Globals.UserID)
                            && ZvitInterface.ObjHelper.GetAccessToForms.CheckFormIsReadonly(ZvitClientInterface.Client.Globals.UserID, ZvitClientInterface.Client.Globals.CurrentFirm, (long)_CurPropsDoc.FormCode));
      }

      if (dti != null)
      {
        var selectedRows = GridController.GetSelectedRows(UGDocs, false);
        bool sevveralSelected = selectedRows != null && selectedRows.Length > 1;
        // Answer forms can be neither deleted nor copied. GnauRisk documents can be deleted only
        // while their SendStt is not above 0, and they never get copy enabled here. Other
        // documents follow noAccess.
        if (NaklFunction.IsExciseLicenceAnswerForm(dti.CharCode) || NaklFunction.IsExciseLicenseAnswerGeneralForm(dti.CharCode))
          UpdateMenuItemsState(false, false, "del", "copy");// не даем видалить 
        else if(NaklFunction.IsGnauRiskDoc(dti.FormCode))
          if (dti.SendStt > 0)
            UpdateMenuItemsState(false, false, "del");
          else
            UpdateMenuItemsState(!noAccess, true, "del");
        else
          UpdateMenuItemsState(!noAccess, true, "del", "copy");

        // The rows checked for send states are the selected ones. In a drop-down with at most one
        // selected, the active row is used instead, and failing both, the binding source's current
        // row.
        List<DataRow> pnRows = GetDocInfoListRst<DataRow>();
        if (pnRows.Count <= 1 && Globals.MainWindow.InProcDropDown && this.UGDocs.ActiveRow != null)
        {
          pnRows = GetDocInfoListRst<DataRow>(new object[] { this.UGDocs.ActiveRow }, false);
        }
        if (pnRows.Count == 0 && bsDocs.Current != null)
          pnRows.Add((bsDocs.Current as DataRowView).Row);
        bool preceedingState = false;
        bool forResend = false;
        // One row is enough to switch a flag on: any row in a preceding send state allows send,
        // and any row in KvtPdrToSend allows resend.
        foreach (DataRow rw in pnRows)
        {
          ZvitInterface.DocSendStt state =
            (ZvitInterface.DocSendStt)Convert.ToInt16(rw["SENDSTT"]);
          if (!preceedingState)
            preceedingState = NaklFunction.IsPreceedingSendStatus(state);
          if (!forResend)
            forResend = state == ZvitInterface.DocSendStt.KvtPdrToSend;
        }
        // Sending is also blocked while the trash view is shown.
        UpdateMenuItemsState(preceedingState && !_Nav.CurNav.InTrash, preceedingState && !_Nav.CurNav.InTrash, "send_reestr");
        UpdateMenuItemsState(pnRows.Count > 0, null, "exportPDF", "export");
        UpdateMenuItemsState(forResend, forResend, "sendAgain");
        // Restore from trash is offered only in the trash view, and never for answer forms or
        // GnauRisk documents.
        if (_Nav.CurNav != null)
        {
          UpdateMenuItemsState(_Nav.CurNav.InTrash, _Nav.CurNav.InTrash, "restore_from_trash");
          if (NaklFunction.IsExciseLicenceAnswerForm(dti.CharCode) || NaklFunction.IsGnauRiskDoc(dti.FormCode))
          {
            UpdateMenuItemsState(false, false, "restore_from_trash");
          }
        }

        Infragistics.Win.UltraWinToolbars.ToolBase tbgr = Globals.MainWindow.GetMenuItemByName("groupby_action");
        if (tbgr != null)
        {
          UpdateMenuItemsState(null, true, tbgr);
          ((Infragistics.Win.UltraWinToolbars.StateButtonTool)tbgr).Checked = _GroupBoxEnabled;
        }
        // The pay-done item is offered only for a single selected payment-request document. It is
        // enabled while PROCSTATUS is null or 0 and stays visible but disabled once processed.
        if (NaklFunction.IsExcPayReqForm(dti.CharCode) && !sevveralSelected)
        {
          var doc = GetCurDocRow();
          if (doc != null)
          {
            if (doc.IsNull("PROCSTATUS") || Convert.ToInt32(doc["PROCSTATUS"]) == 0)
              UpdateMenuItemsState(true, true, "set_exclic_pay_done");
            else
              UpdateMenuItemsState(false, true, "set_exclic_pay_done");
          }
        }
        else
          UpdateMenuItemsState(false, false, "set_exclic_pay_done");
      }
      else
        UpdateMenuItemsState(false, null, "restore_from_trash", "copy", "sendAgain",
          "exportPDF", "export", "del", "set_exclic_pay_done");

      // The rest depends on the active grid row, even when no document info was found.
      var currentRow = this.ugDocs.ActiveRow;
      if (currentRow == null)
        return;

      // Any active data row allows adding free-form and excise documents and hides the plain
      // add-new item.
      if (currentRow.IsDataRow)
      {
        UpdateMenuItemsState(true, true, "excise_free_form", "addexcise");
        UpdateMenuItemsState(false, false, "addnewexcise");
        // curRes is the active data row's view, but only while no previously opened code is
        // pending.
        DataRowView curRes = _PrevOpenedCardCode == 0 ? UGDocs.ActiveRow != null && UGDocs.ActiveRow.IsDataRow ? UGDocs.ActiveRow.ListObject as DataRowView : null : null;
        // The case row is the master row at the binding source position when a pending code exists
        // without curRes, when there is no active row, or when the active row has no parent.
        // Otherwise it is the active row's parent. A missing row or a negative position gives
        // null.
        DataRow row = curRes == null && _PrevOpenedCardCode > 0 || UGDocs.ActiveRow == null || UGDocs.ActiveRow.ParentRow == null ? ((UGDocs.DisplayLayout.Bands[0].GetRow(this.bsDocs.Position) == null || this.bsDocs.Position < 0) ? null : UGDocs.DisplayLayout.Bands[0].GetRow(this.bsDocs.Position).ListObject as DataRowView)?.Row : (UGDocs.ActiveRow.ParentRow.ListObject as DataRowView)?.Row;
        // A case whose SENDSTT is not 0 has already been sent, so no free-form document may be
        // added to it.
        if (row != null && Convert.ToInt64(row["SENDSTT"]) != 0)
          // не даем добавлять 
          UpdateMenuItemsState(false, true, "excise_free_form");
      }
    }
    /// <summary>
    /// Проверяет доступность вкладки для пользователя
    /// </summary>
    /// <param name="st">Проверяемая вкладка</param>
    /// <returns>true - вкладка доступна; false - вкладка не доступна</returns>
    protected override bool IsUserAccessible(ZvitInterface.Adm.SettingsType st)
    {
      return ZvitClientInterface.SubSystemAccess.IsAccess((ZvitInterface.SubSystems)GetSubSystem(), st, false);
    }

    public override ZvitInterface.SubSystems GetSubSystem()
    {
      return ZvitInterface.SubSystems.RstExciseLicence;
    }

    /// <summary>
    /// InitializeRow is fired again so every row's colours and PROCSTATUS style follow the loaded
    /// data; then the child band is realigned.
    /// </summary>
    protected override void PerformActionsAfterShowDocs()
    {
      ugDocs.Rows.Refresh(RefreshRow.FireInitializeRow);
      RefreshGridColumnsView();
    }

    /// <summary>
    /// The column-move handler is detached for the reload and reattached in AfterRefreshRst. The
    /// two calls must stay paired, or the handler ends up attached twice and runs twice for each
    /// move.
    /// </summary>
    protected override void BeforeRefreshRst()
    {
      ugDocs.AfterColPosChanged -= new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ugDocs_AfterColPosChanged);
    }

    protected override void AfterRefreshRst()
    {
      ugDocs.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ugDocs_AfterColPosChanged);
    }

    #region base overrides

    protected override ZvitInterface.RstCommon.RstCommonConfig GetCommonCfg()
    {
      return ZvitInterface.RstCommon.RstCommonConfig.GetForType(ZvitInterface.RstCommon.GalsaRixTypes.ExciseLicence);
    }

    protected override ZvitInterface.RstCommon.GalsaRixTypes GetGalsaRixType()
    {
      return ZvitInterface.RstCommon.GalsaRixTypes.ExciseLicence;
    }

    /// <summary>
    /// The binding source shows the "query" table, so it always points at master rows; child rows
    /// come from relation "R".
    /// </summary>
    protected override void SetupBindingSource()
    {
      bsDocs.DataMember = "query";
    }

    /// <summary>
    /// Releases the props document and saves settings with the grid view, then always allows the
    /// tab to close.
    /// </summary>
    public override bool CloseQuery()
    {
      SetCurPropsDoc(0);
      SaveSettings(true);
      _RstClosed = true;
      return true;
    }

    protected override System.Windows.Forms.Control GetSettingsControl()
    {
      return new UCAllControlsWayBill();
    }

    /// <summary>
    /// Links "query".CODE to "extraction".IDPARENT as relation "R", which creates the grid's child
    /// band. Adding fails if the relation already exists or a table or column is missing; that
    /// error is swallowed and the data set is returned as it is.
    /// </summary>
    protected override object GetDefDataSource()
    {
      object df = base.GetDefDataSource();
      var ds = (System.Data.DataSet)df;
      try { ds.Relations.Add("R", ds.Tables["query"].Columns["CODE"], ds.Tables["extraction"].Columns["IDPARENT"]); }
      catch { }
      return df; ;
    }

    /// <summary>
    /// Empty columns are never hidden by this override, whatever HideEmptyColumns says.
    /// </summary>
    protected override void DoHideEmptyColumns(UltraGridBand band, List<string> visColKeys) { }
    /// <summary>
    /// The filter values are copied into _Nav; the returned parameters object carries none of them.
    /// </summary>
    protected override DFDocSeekRstParams InitRstQryParams()
    {
      UpdateRstParams();
      return new DFDocSeekRstParams();
    }

    /// <summary>
    /// Sets _DelayUpdating and redraws the current view.
    /// </summary>
    protected override void RefreshWhileTabChanging()
    {
      _DelayUpdating = true;
      RefreshView();

    }
    protected override void LoadDocThread(object p)
    {
      // An entered KVED that fails validation cancels the load; an empty KVED skips the check.
      if (!string.IsNullOrEmpty(_Nav.Kved) && !kved.ValidateUserInput(true))
        return;
      base.LoadDocThread(p);
    }
    /// <summary>
    /// The passed parameters are not used; summaries, group visibility and the menu are reset for
    /// every load.
    /// </summary>
    protected override void SetupGridView(DFDocSeekRstParams sp)
    {
      SetSummaries();
      HideColGroups();
      UpdateMenu();
    }
    #endregion

    #region filling data
    //Перезаполнить навигатор состояний
    protected override void FillNavigation()
    {
      try
      {
        // _LockRefresh stops ulvNav_ItemActivated from reloading while items are added and
        // selected from code; the finally block lowers it again.
        _LockRefresh++;

        ulvNav.BeginUpdate();
        ulvNav.Items.Clear();
        foreach (RstNavItem iNav in _Nav.Items)
        {
          // Each item is keyed by its group status and carries its RstNavItem as value, which
          // UpdateRstParams reads back.
          UltraListViewItem item = ulvNav.Items.Add(iNav.GroupStatus.ToString(), iNav);
          // The item whose group matches _Nav.CurNav is selected, so _Nav.CurNav must not be null
          // here.
          if (_Nav.CurNav.GroupStatus == iNav.GroupStatus)
            ZvitClientInterface.Utils.SetListSelection(ulvNav, item);
        }
        
      }
      finally
      {
        // After EndUpdate the list's height is fixed to item count times item height, for example
        // 6 items of 18 px give 108 px.
        ulvNav.EndUpdate();
        // Сделаки Navigation сразу размером таким как должен быть. Размер выбираться не будет.
        ulvNav.Height = ulvNav.Items.Count * ulvNav.ItemSizeResolved.Height;
        _LockRefresh--;
      }
    }
    #endregion

    #region Actions

    /// <summary>
    /// Builds the action list shown in the props panel for the loaded props document; _CurPropsDoc
    /// must not be null.
    /// </summary>
    protected override bool PreparePossibleActions(RTFDocRoute route, ZvitInterface.MailAddrType sender)
    {
      string enabled, actionName, actionHint;
      bool noAccess =   (!ZvitInterface.ObjHelper.GetUser.CheckUserAdministrator(ZvitClientInterface.Client.Globals.UserID)
                            && ZvitInterface.ObjHelper.GetAccessToForms.CheckFormIsReadonly(ZvitClientInterface.Client.Globals.UserID, ZvitClientInterface.Client.Globals.CurrentFirm, (long)_CurPropsDoc.FormCode));
      DocPropsHelper.SetDefaultActionLabels(_CurPropsDoc.FCardCode, (long)_CurPropsDoc.FormCode, _CurPropsDoc.FDocSendStt, _CurPropsDoc.FStatus, EnableOperations.SendDoc,
        false, false, false, false, true, _CurPropsDoc.FCardData.INTRASH == 1, 0, _CurPropsDoc.FCardData.MOVETYPE, true, false, out enabled, out actionHint, out actionName, GetSubSystem());
      // A document in the trash gets a restore action when the user has DelFromTrash access.
      // Otherwise a move-to-trash action is added if it is missing, the user has ToTrash access
      // and the form is not read-only for them.
      if (_CurPropsDoc.FCardData.INTRASH == 1 && ZvitClientInterface.SubSystemAccess.IsAccess(GetSubSystem(), ZvitInterface.Adm.SettingsType.DelFromTrash, false))
      {
        actionName += ZvitInterface.Doc.DocEditAction.DOT;
        actionName += DocResource.RestoreFromTrashAction;
        actionName += ZvitInterface.Doc.DocEditAction.BR;
      }
      else if (!actionName.Contains(DocResource.MoveToTrashAction) && ZvitClientInterface.SubSystemAccess.IsAccess(GetSubSystem(), ZvitInterface.Adm.SettingsType.ToTrash, false) && !noAccess)
      {
        actionName += ZvitInterface.Doc.DocEditAction.DOT;
        actionName += DocResource.MoveToTrashAction;
        actionName += ZvitInterface.Doc.DocEditAction.BR;
      }

      ((IPropsTabViewer)_PropsTabViewer).SetActionContent(actionHint, actionName);
      // The resend-receipt switch is set only for sent documents: off for the two Org2FirmTrade
      // senders, otherwise on when a new receipt has arrived.
      if (_CurPropsDoc.FDocSendStt == ZvitInterface.DocSendStt.Sended)
        ((UCPropsTab)_PropsTabViewer).SendKvtAgainEnabled = ((sender == ZvitInterface.MailAddrType.Org2FirmTrade ||
                                                sender == ZvitInterface.MailAddrType.Org2FirmTrade4)
            ? false
            : ZvitInterface.ObjHelper.GetRTFs.CheckDocHasNewRcvKvt(_CurPropsDoc.FCardCode));
      return true;
    }

    /// <summary>
    /// Runs one props-panel action on _CurPropsDoc. Actions that change the document's state fall
    /// through to the silent editor below; all other actions finish inside the switch and return.
    /// </summary>
    private void ProcessAction(DocActions action)
    {
      if (_CurPropsDoc == null)
        return;
      // The card code is remembered so RefreshCurRecord can reselect the row afterwards.
      if (_CurPropsDoc.FCardCode > 0)
        _PrevOpenedCardCode = _CurPropsDoc.FCardCode;

      ZvitInterface.DocState state;
      IReps reps = MELVILIAEnvironment.GetObject<IReps>();
      switch (action)
      {
        case DocActions.Sign:
        case DocActions.SignStamp:
          state = ZvitInterface.DocState.Signed;
          break;
        case DocActions.Prepare:
          state = ZvitInterface.DocState.Prepared;
          break;
        case DocActions.Send:
        case DocActions.SendAgain:
          state = ZvitInterface.DocState.Sent;
          break;
        case DocActions.SendCorp:
          state = ZvitInterface.DocState.SentCorp;
          break;
        case DocActions.SendPdr:
          state = ZvitInterface.DocState.SentPdr;
          break;
        case DocActions.SendSender:
          state = ZvitInterface.DocState.SentSender;
          break;
        case DocActions.Check:
          state = ZvitInterface.DocState.Checked;
          break;
        case DocActions.Receive:
          // Receive starts the mailer and does not touch the current document.
          ZvitClientInterface.Utils.GetMailer().Receive(false);
          return;
        case DocActions.Copy:
          // Copy keeps the source's period and period type and opens the copy.
          ZDocumentImplData source = new ZDocumentImplData();
          source.FCardCode = _CurPropsDoc.FCardCode;
          EvreTix.UCDocMain2.OpenDocView(reps.CopyDocument(source, null, _CurPropsDoc.FCardData.PERDATE,
            (ZvitInterface.EPeriodType)_CurPropsDoc.FCardData.PERTYPE, (int)Globals.UserID), GetSubSystem());
          return;
        case DocActions.SaveCrypted:
          DocManager.SaveCryptedDoc(new List<long>() { _CurPropsDoc.FCardCode }, GetSubSystem(), null);
          return;
        case DocActions.SetInTrash:
          // Trash moves recheck access; without it the action does nothing.
          if (!ZvitClientInterface.SubSystemAccess.IsAccess(GetSubSystem(), ZvitInterface.Adm.SettingsType.ToTrash, true))
            return;
          ZvitInterface.ObjHelper.GetReps.SaveInTrashStatus(Globals.UserID, _CurPropsDoc.FCardCode, true, true);
          RefreshView();
          return;
        case DocActions.RestoreFromTrash:
          if (!ZvitClientInterface.SubSystemAccess.IsAccess(GetSubSystem(), ZvitInterface.Adm.SettingsType.DelFromTrash, true))
            return;
          ZvitInterface.ObjHelper.GetReps.SaveInTrashStatus(Globals.UserID, _CurPropsDoc.FCardCode, true, false);
          RefreshView();
          return;
        case DocActions.OpenParent:
          // OpenParent does nothing when the card has no IDPARENT.
          if (!_CurPropsDoc.FCardData.IsIDPARENTNull())
            DocManager.OpenDocView(ZvitInterface.ObjHelper.GetReps.OpenDocument(_CurPropsDoc.FCardData.IDPARENT, false), GetSubSystem());
          return;
        default:
          return;
      }

      // The document is opened again here, with the second argument true, and disposed when the
      // using block ends.
      using (ZDocumentImplData doc = ZvitInterface.ObjHelper.GetReps.OpenDocument(_CurPropsDoc.FCardCode, true))
      {
        if (doc == null)
          return;
        try
        {
          // A silent document editor applies the state change without being shown.
          using (EvreTix.UCDocMain2 docMain = new EvreTix.UCDocMain2(doc, GetSubSystem(), EvreTix.DocOpenMode.Silent))
          {
            switch (state)
            {
              case ZvitInterface.DocState.Prepared:
                docMain.CurDoc.SetDocPrepared(true);
                break;
              case ZvitInterface.DocState.Signed:
                docMain.CurDoc.SetDocSigned();
                break;
              case ZvitInterface.DocState.Sent:
                // A plain send becomes a corporate send for templates whose EMAILABLE is 0.
                if (docMain.CurDoc.Doc.FTmpl.FTmplData.EMAILABLE == 0)
                  docMain.CurDoc.SetDocSentCorp();
                else
                  docMain.CurDoc.SetDocSent();
                break;
              case ZvitInterface.DocState.SentCorp:
                docMain.CurDoc.SetDocSentCorp();
                break;
              case ZvitInterface.DocState.SentPdr:
                docMain.CurDoc.SetDocSentPdr();
                break;
              case ZvitInterface.DocState.SentSender:
                docMain.CurDoc.SetDocSentSender();
                break;
              case ZvitInterface.DocState.Checked:
                ((MELVILIA.Document.Document)docMain.CurDoc.VisualDoc).Script.isScriptAllow = true;
                // Scripts are allowed before checking. Errors are listed in a text form, and a
                // message appears when there are none.
                docMain.CurDoc.CheckDocument(true);
                if (docMain.CurDoc.VisualDoc.ErrorInfoList.Count > 0)
                {
                  StringBuilder errors = new StringBuilder();
                  foreach (MELVILIA.Report.Document.ErorrInfo err in docMain.CurDoc.VisualDoc.ErrorInfoList)
                  {
                    if (err.line > 0)
                      errors.Append(string.Format("{0} : {1}", "рядок " + err.line + " ", err.errorMessage + Environment.NewLine));
                    else
                      errors.Append(string.Format("{0}", err.errorMessage + Environment.NewLine));
                  }
                  FormTextPrm.CallFormTextPrm(DateTime.Now.Year, errors.ToString(), "Результат перевірки");
                }
                else
                  MsgBox.Show("Помилки відсутні", MessageBoxButtons.OK, MessageBoxIcon.Information);
                break;
            }
          }
        }
        finally
        {
          // The server-side resource is released only in the networked mode and only when it still
          // exists; the document is closed in every case.
          if (doc != null && ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization
            && ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.IsResourceExists(doc.DocResourceID))
            ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(doc.DocResourceID);
          ZvitInterface.ObjHelper.GetReps.CloseDocument(doc.FCardCode);
        }
        // The view is refreshed after the editor and document are done, so it shows the new state.
        RefreshView();
      }
    }

    /// <summary>
    /// Sends the selected documents. The base helper collects the codes, with sendAgain passed
    /// through. A single blocked document cancels the whole send.
    /// </summary>
    private void Send(bool sendAgain = false)
    {
      List<long> cardCodes = GetCardcodesWithChildren(sendAgain);
      if (cardCodes.Count < 1)
        return;
      List<ZvitInterface.BlockedDocInfo> bl = new List<ZvitInterface.BlockedDocInfo>();
      foreach (long cardCode in cardCodes)
      {
        var fields = ObjHelper.GetReps.GetCardFieldsData(cardCode, new string[] { "DOCNAME" });
        if (PDRstUtils.CheckForBlocking(cardCode, null, Convert.ToString(fields["DOCNAME"]), "Send", ref bl, true)) return;
      }
      // After sending, the list is reloaded and InitializeRow is fired again to update the
      // colours.
      DocManager.SendDocumentList(cardCodes, GetSubSystem());
      ShowDocs();
      ugDocs.Rows.Refresh(RefreshRow.FireInitializeRow, true);
    }

    /// <summary>
    /// Moves the selected documents into or out of the trash. A full reload follows only when the
    /// operation reports success; otherwise just the view is refreshed.
    /// </summary>
    private void OnTrashActionExecute(bool inTrash)
    {
      var selectedRows = GridController.GetSelectedRows(ugDocs, true);
      EvreTix.RTFDoc.PDRstUtils.DocInfoList docsInfo = GetDocInfoList(selectedRows, true);
      bool res = false;
      Utils.RunInThread(() =>
      {
        res = PDRstUtils.OnTrashActionExecute(docsInfo, inTrash, true, true);
      });
      if (res)
      {
        ShowDocs();
        ugDocs.Rows.Refresh(RefreshRow.FireInitializeRow, true);
      }
      else
        RefreshView();
    }
    #endregion


    #region base abstarcts

    /// <summary>
    /// Gives the current document's identity to the base class. It returns false when there is no
    /// current item, no row view or no CODE; the out values then keep the defaults set first. Route
    /// is always Firm2Org and the sender Undef.
    /// </summary>
    protected override bool GetCurDocRecInfo(out bool isCard, out long cardCode, out string charCode, out RTFDocRoute route,
                                             out bool isArchive, out ZvitInterface.MailAddrType sender, out long idOrg)
    {

      isCard = true;
      cardCode = 0;
      charCode = null;
      route = new RTFDocRoute();
      isArchive = false;
      sender = ZvitInterface.MailAddrType.Undef;
      idOrg = Globals.CurrentFirmResolved;
      if (this.bsDocs.Current == null)
        return false;
      // As elsewhere, the active grid data row wins over the binding source's current item.
      DataRowView curRes = (UGDocs.ActiveRow != null && UGDocs.ActiveRow.IsDataRow ? UGDocs.ActiveRow.ListObject : bsDocs.Current) as DataRowView;
      if (curRes == null)
        return false;
      DataRow docVal = curRes.Row;
      if (docVal.IsNull("CODE"))
        return false;
      isCard = true;
      cardCode = Convert.ToInt64(docVal["CODE"]);
      charCode = docVal["CHARCODE"].ToString();
      route = RTFDocRoute.Firm2Org;
      isArchive = false;
      sender = ZvitInterface.MailAddrType.Undef;
      return true;
    }
    #endregion
    /// <summary>
    /// Give the base class the navigator and the status tables built in Init1.
    /// </summary>
    protected override RstNav Nav { get { return _Nav; } }
    protected override Dictionary<ELSStatus, string> StatusNamesExt { get { return _StatusNamesExt; } }
    protected override Dictionary<StatusNavItem, ELSStatus> StatusNav { get { return _StatusNav; } }


    protected override void ExpandFormName() { base.ExpandFormName(); }
    /// <summary>
    /// The archive flag is ignored; both overloads load the same props document.
    /// </summary>
    protected override void SetCurPropsDoc(long cardCode, bool isArchive)
    {
      SetCurPropsDoc(cardCode);
    }
    /// <summary>
    /// Replaces the props document with the one for cardCode.
    /// </summary>
    protected override void SetCurPropsDoc(long cardCode)
    {
      IReps rd = MELVILIAEnvironment.GetObject<IReps>();

      if (_CurPropsDoc != null)
      {
        // The template is disposed only if this document owns it.
        if (_CurPropsDoc.FTmpl != null && _CurPropsDoc.TemplateOwner)
          _CurPropsDoc.FTmpl.Dispose();
        _CurPropsDoc = null;
      }

      // A code of 0 or less leaves no props document, which is how CloseQuery releases it.
      if (cardCode <= 0)
        return;

      // A failed open is swallowed and leaves _CurPropsDoc null.
      try
      {
        _CurPropsDoc = rd.OpenDocumentForProp(cardCode);
      }
      catch { }
    }

    protected override string MainTableName { get { return "query"; } }

    /// <summary>
    /// Restores grid view, export folder, filter, hide-empty flag, period and status group from the
    /// per-user section. _LockRefresh keeps navigator events from reloading meanwhile.
    /// </summary>
    protected override void LoadSettings()
    {
      _LockRefresh++;
      try
      {
        // The column-move handler is detached so loading the view does not realign the child band;
        // the finally block reattaches it.
        ugDocs.AfterColPosChanged -= new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ugDocs_AfterColPosChanged);
        _GridController.GridWithChildBand = true;
        _GridController.LoadView(false, false);
        HideColGroups();
        // The section name joins the type name, the firm and the initial user; firm 42 and user 7
        // give "UCExciseLicenseRst42@7".
        var LoadDict = UserConfig.GetConfig(this.GetType().Name + Globals.CurrentFirm + "@" + _InitUser);
        if (LoadDict.ContainsKey(SET_EXPORTPATH))
          exportPath = LoadDict[SET_EXPORTPATH];
        _FilterString = Utils.GetFilterConfigString(LoadDict);
        // A filter saved as enabled is switched back on and applied.
        if (Utils.CheckFilterEnabled(LoadDict))
        {
          filter_on_Execute(null);
          ProcFilterChanged(null, true);
          _GridFilterEnabled = true;
        }
        string sv;
        UserConfig.GetParam(LoadDict, SETK_HIDE_EMPTY_COLUMNS, out sv);
        // A missing hide-empty setting defaults to true.
        if (string.IsNullOrEmpty(sv))
        {
          _HideEmptyColumns = true;
        }
        else _HideEmptyColumns = Convert.ToBoolean(sv);

        // init Nav
        if (UserConfig.GetParam(LoadDict, SETK_PERDATE, out sv))
        {
          // The period is parsed with the invariant culture, the same one SaveSettings writes it
          // with.
          DateTime perdate = DateTime.Parse(sv, System.Globalization.CultureInfo.InvariantCulture);
          _Nav.PerDate = perdate;
          cmbYear.Value = perdate.Year;
          // The month item whose PerMonth matches the saved month is selected; if none matches,
          // the month combo keeps its value.
          foreach (ValueListItem i in cmbMonth.Items)
            if (((PeriodInfo)i.DataValue).PerMonth == perdate.Month)
            {
              cmbMonth.SelectedItem = i;
              break;
            }
        }

        // The saved status group replaces CurNav with a new item holding only that group.
        if (UserConfig.GetParam(LoadDict, SETK_GROUPSTATUS, out sv))
        {
          if (_Nav.CurNav == null)
            _Nav.CurNav = new RstNavItem();
          _Nav.CurNav = new RstNavItem()
          {
            GroupStatus = (ELSStatus)Convert.ToInt16(sv)
          };
        }

        _GridController.CreateDTController(false);

      }
      catch { }
      finally
      {
        ugDocs.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ugDocs_AfterColPosChanged);
      }
      // The catch above swallows every error, so this decrement is always reached and the lock
      // stays balanced.
      _LockRefresh--;
    }

    /// <summary>
    /// Writes the export folder, filter state, period, status group and hide-empty flag to the
    /// per-user section, then saves the grid view. Any error is swallowed.
    /// </summary>
    protected override void SaveSettings(bool saveView = true)
    {
      try
      {
        // Same section name as LoadSettings, so the saved values are read back for the same firm
        // and user.
        string sectionName = this.GetType().Name + Globals.CurrentFirm + "@" + _InitUser;
        var SaveDict = UserConfig.GetConfig(sectionName);
        if (!SaveDict.ContainsKey(SET_EXPORTPATH))
          SaveDict.Add(SET_EXPORTPATH, exportPath);
        else
          SaveDict[SET_EXPORTPATH] = exportPath;

        Utils.SetFilterEnabled(SaveDict, _GridFilterEnabled);
        Utils.SetFilterConfigString(SaveDict, _FilterString);


        // store Nav
        SaveDict[SETK_PERDATE] = Convert.ToString(_Nav.PerDate, System.Globalization.CultureInfo.InvariantCulture);
        // With no navigator item selected the group is saved as All.
        SaveDict[SETK_GROUPSTATUS] = ((int)(_Nav.CurNav == null ? ELSStatus.All : _Nav.CurNav.GroupStatus)).ToString();

        UserConfig.SetParam(SaveDict, SETK_HIDE_EMPTY_COLUMNS, HideEmptyColumns); 
        ZvitClientInterface.UserConfig.SaveConfig(sectionName, SaveDict);
        // Each master column is marked hidden when the DT controller reports it not visible. This
        // map is set only for the view save and cleared afterwards.
        _GridController.OuterHiddenSettings = new Dictionary<string, bool>();
        foreach (var col in ugDocs.DisplayLayout.Bands[0].Columns)
          _GridController.OuterHiddenSettings.Add(col.Key, !_GridController.CheckDTControllerVisState(col.Key));
        if (saveView)
          _GridController.SaveViewFirstBand();
        _GridController.OuterHiddenSettings = null;
      }
      catch { }
    }

    #region GUI events

    /// <summary>
    /// The Show button reloads the list with the current filter.
    /// </summary>
    private void ubAccept_Click(object sender, EventArgs e)
    {
      ShowDocs(true);
    }

    /// <summary>
    /// Keeps the interval's start no later than its end.
    /// </summary>
    private void DTctrl_ValueChanged(object sender, EventArgs e)
    {
      var editor = sender as Infragistics.Win.UltraWinEditors.UltraDateTimeEditor;
      // Text with "_" means the date mask is not filled in yet, so it is not compared.
      if (editor != null && editor.Text.Contains("_"))
        return;
      // When start is after end, the other editor is moved to the changed one: changing udte1 past
      // udte2 sets udte2 to udte1. Any other case, including a cleared udte1, sets udte1 to udte2.
      if (udte1.DateTime > udte2.DateTime)
      {
        if (sender == (object)udte1 && udte1.Value != null)
          udte2.DateTime = udte1.DateTime;
        else if (udte2.Value != null)
          udte1.DateTime = udte2.DateTime;
      }
    }

    #endregion

    /// <summary>
    /// Disposes the designer container, if one exists, before the base class cleans up.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The navigator is docked left with stacked filter panels and the Show button
    /// at the bottom; the grid fills the right side above the props panel. Period mode starts
    /// checked, the date editors start disabled, and the grid does not allow adding, deleting or
    /// editing rows.
    /// </summary>
    private void InitializeComponent()
    {
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      this.bsDocs = new System.Windows.Forms.BindingSource();
      this.panel5 = new System.Windows.Forms.Panel();
      this.lblNoDocs = new Infragistics.Win.Misc.UltraLabel();
      this.ugDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.panelTop = new System.Windows.Forms.Panel();
      this.splProps = new System.Windows.Forms.Splitter();
      this.pnlProps = new System.Windows.Forms.Panel();
      this.pnlNav = new ZvitClientInterface.ZvitColorPanel();
      this.panel4 = new System.Windows.Forms.Panel();
      this.panelFilling = new System.Windows.Forms.Panel();
      this.ulvNav = new Infragistics.Win.UltraWinListView.UltraListView();
      this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
      this.pnlLicFilter = new System.Windows.Forms.Panel();
      this.edMZNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.label3 = new System.Windows.Forms.Label();
      this.edLicNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.label2 = new System.Windows.Forms.Label();
      this.zvitColorLabel2 = new ZvitClientInterface.ZvitColorLabel();
      this.panel7 = new System.Windows.Forms.Panel();
      this.uaction = new ZvitDocFlowGUI.V2.HelperForms.UCSprComboVert();
      this.panel3 = new System.Windows.Forms.Panel();
      this.kved = new ZvitDocFlowGUI.V2.HelperForms.UCSprEditorVert();
      this.panel2 = new System.Windows.Forms.Panel();
      this.uname = new ZvitDocFlowGUI.V2.HelperForms.UCSprComboVert();
      this.panel1 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.rbInterval = new System.Windows.Forms.RadioButton();
      this.rbPeriod = new System.Windows.Forms.RadioButton();
      this.udte2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.udte1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.lblR = new Infragistics.Win.Misc.UltraLabel();
      this.cmbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.cmbMonth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.zclStatusNav = new ZvitClientInterface.ZvitColorLabel();
      this.FianlPanel = new System.Windows.Forms.Panel();
      this.ubAccept = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.bsDocs)).BeginInit();
      this.panel5.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).BeginInit();
      this.pnlNav.SuspendLayout();
      this.panel4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ulvNav)).BeginInit();
      this.pnlLicFilter.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edMZNum)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edLicNum)).BeginInit();
      this.panel7.SuspendLayout();
      this.panel3.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.udte2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.udte1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbYear)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbMonth)).BeginInit();
      this.FianlPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // bsDocs
      // 
      this.bsDocs.AllowNew = false;
      // 
      // panel5
      // 
      this.panel5.BackColor = System.Drawing.Color.White;
      this.panel5.Controls.Add(this.lblNoDocs);
      this.panel5.Controls.Add(this.ugDocs);
      this.panel5.Controls.Add(this.panelTop);
      this.panel5.Controls.Add(this.splProps);
      this.panel5.Controls.Add(this.pnlProps);
      this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel5.Location = new System.Drawing.Point(270, 0);
      this.panel5.Name = "panel5";
      this.panel5.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
      this.panel5.Size = new System.Drawing.Size(646, 626);
      this.panel5.TabIndex = 36;
      // 
      // lblNoDocs
      // 
      appearance1.TextHAlignAsString = "Center";
      this.lblNoDocs.Appearance = appearance1;
      this.lblNoDocs.Enabled = false;
      this.lblNoDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lblNoDocs.Location = new System.Drawing.Point(134, 262);
      this.lblNoDocs.Name = "lblNoDocs";
      this.lblNoDocs.Size = new System.Drawing.Size(451, 38);
      this.lblNoDocs.TabIndex = 33;
      this.lblNoDocs.Text = "За вказаними параметрами пошуку жодного документа не знайдено. Змініть параметри Фільтра та спробуйте знов.";
      this.lblNoDocs.Visible = false;
      // 
      // ugDocs
      // 
      this.ugDocs.DataSource = this.bsDocs;
      this.ugDocs.DisplayLayout.GroupByBox.Hidden = true;
      this.ugDocs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
      this.ugDocs.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
      this.ugDocs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
      this.ugDocs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
      this.ugDocs.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
      this.ugDocs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.ugDocs.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
      this.ugDocs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      this.ugDocs.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
      this.ugDocs.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ugDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ugDocs.Location = new System.Drawing.Point(6, 6);
      this.ugDocs.Name = "ugDocs";
      this.ugDocs.Size = new System.Drawing.Size(640, 596);
      this.ugDocs.TabIndex = 34;
      this.ugDocs.Text = "ultraGrid1";
      this.ugDocs.AfterColRegionSize += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.ugDocs_AfterColRegionSize);
      this.ugDocs.AfterGroupPosChanged += new Infragistics.Win.UltraWinGrid.AfterGroupPosChangedEventHandler(this.ugDocs_AfterGroupPosChanged);
      this.ugDocs.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ugDocs_AfterColPosChanged);
      // 
      // panelTop
      // 
      this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelTop.Location = new System.Drawing.Point(6, 0);
      this.panelTop.Name = "panelTop";
      this.panelTop.Size = new System.Drawing.Size(640, 6);
      this.panelTop.TabIndex = 36;
      // 
      // splProps
      // 
      this.splProps.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.splProps.Location = new System.Drawing.Point(6, 602);
      this.splProps.Name = "splProps";
      this.splProps.Size = new System.Drawing.Size(640, 3);
      this.splProps.TabIndex = 35;
      this.splProps.TabStop = false;
      // 
      // pnlProps
      // 
      this.pnlProps.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlProps.Location = new System.Drawing.Point(6, 605);
      this.pnlProps.Name = "pnlProps";
      this.pnlProps.Size = new System.Drawing.Size(640, 21);
      this.pnlProps.TabIndex = 32;
      // 
      // pnlNav
      // 
      this.pnlNav.AutoScroll = true;
      this.pnlNav.Controls.Add(this.panel4);
      this.pnlNav.Controls.Add(this.FianlPanel);
      this.pnlNav.Dock = System.Windows.Forms.DockStyle.Left;
      this.pnlNav.Location = new System.Drawing.Point(0, 0);
      this.pnlNav.Name = "pnlNav";
      this.pnlNav.Padding = new System.Windows.Forms.Padding(6);
      this.pnlNav.Size = new System.Drawing.Size(270, 626);
      this.pnlNav.TabIndex = 28;
      // 
      // panel4
      // 
      this.panel4.AutoScroll = true;
      this.panel4.Controls.Add(this.panelFilling);
      this.panel4.Controls.Add(this.ulvNav);
      this.panel4.Controls.Add(this.zvitColorLabel1);
      this.panel4.Controls.Add(this.pnlLicFilter);
      this.panel4.Controls.Add(this.zvitColorLabel2);
      this.panel4.Controls.Add(this.panel7);
      this.panel4.Controls.Add(this.panel3);
      this.panel4.Controls.Add(this.panel2);
      this.panel4.Controls.Add(this.panel1);
      this.panel4.Controls.Add(this.zclStatusNav);
      this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel4.Location = new System.Drawing.Point(6, 6);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(258, 568);
      this.panel4.TabIndex = 7;
      // 
      // panelFilling
      // 
      this.panelFilling.BackColor = System.Drawing.Color.White;
      this.panelFilling.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelFilling.Location = new System.Drawing.Point(0, 562);
      this.panelFilling.Name = "panelFilling";
      this.panelFilling.Size = new System.Drawing.Size(258, 6);
      this.panelFilling.TabIndex = 37;
      // 
      // ulvNav
      // 
      this.ulvNav.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.ulvNav.Dock = System.Windows.Forms.DockStyle.Top;
      this.ulvNav.ImageTransparentColor = System.Drawing.Color.White;
      this.ulvNav.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
      this.ulvNav.ItemSettings.DefaultImage = DFResource.empty16x16;
      this.ulvNav.ItemSettings.HideSelection = false;
      this.ulvNav.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
      this.ulvNav.Location = new System.Drawing.Point(0, 503);
      this.ulvNav.Name = "ulvNav";
      this.ulvNav.Size = new System.Drawing.Size(258, 59);
      this.ulvNav.TabIndex = 1;
      this.ulvNav.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
      this.ulvNav.ViewSettingsList.ImageSize = new System.Drawing.Size(16, 16);
      this.ulvNav.ViewSettingsList.MultiColumn = false;
      this.ulvNav.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ulvNav_ItemActivated);
      // 
      // zvitColorLabel1
      // 
      appearance2.TextHAlignAsString = "Center";
      appearance2.TextVAlignAsString = "Middle";
      this.zvitColorLabel1.Appearance = appearance2;
      this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.zvitColorLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.zvitColorLabel1.Location = new System.Drawing.Point(0, 483);
      this.zvitColorLabel1.Name = "zvitColorLabel1";
      this.zvitColorLabel1.Size = new System.Drawing.Size(258, 20);
      this.zvitColorLabel1.TabIndex = 6;
      this.zvitColorLabel1.Text = "Статус";
      // 
      // pnlLicFilter
      // 
      this.pnlLicFilter.BackColor = System.Drawing.Color.White;
      this.pnlLicFilter.Controls.Add(this.edMZNum);
      this.pnlLicFilter.Controls.Add(this.label3);
      this.pnlLicFilter.Controls.Add(this.edLicNum);
      this.pnlLicFilter.Controls.Add(this.label2);
      this.pnlLicFilter.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlLicFilter.Location = new System.Drawing.Point(0, 385);
      this.pnlLicFilter.Name = "pnlLicFilter";
      this.pnlLicFilter.Size = new System.Drawing.Size(258, 98);
      this.pnlLicFilter.TabIndex = 9;
      // 
      // edMZNum
      // 
      this.edMZNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.edMZNum.Location = new System.Drawing.Point(9, 70);
      this.edMZNum.Name = "edMZNum";
      this.edMZNum.Size = new System.Drawing.Size(243, 21);
      this.edMZNum.TabIndex = 24;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("Verdana", 9F);
      this.label3.Location = new System.Drawing.Point(9, 50);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(151, 14);
      this.label3.TabIndex = 23;
      this.label3.Text = "Індивідуальний № МЗ:";
      // 
      // edLicNum
      // 
      this.edLicNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.edLicNum.Location = new System.Drawing.Point(9, 23);
      this.edLicNum.Name = "edLicNum";
      this.edLicNum.Size = new System.Drawing.Size(243, 21);
      this.edLicNum.TabIndex = 22;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Verdana", 9F);
      this.label2.Location = new System.Drawing.Point(9, 4);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(104, 14);
      this.label2.TabIndex = 21;
      this.label2.Text = "Номер ліцензії:";
      // 
      // zvitColorLabel2
      // 
      appearance3.TextHAlignAsString = "Center";
      appearance3.TextVAlignAsString = "Middle";
      this.zvitColorLabel2.Appearance = appearance3;
      this.zvitColorLabel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.zvitColorLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.zvitColorLabel2.Location = new System.Drawing.Point(0, 361);
      this.zvitColorLabel2.Name = "zvitColorLabel2";
      this.zvitColorLabel2.Size = new System.Drawing.Size(258, 24);
      this.zvitColorLabel2.TabIndex = 8;
      this.zvitColorLabel2.Text = "Ліцензійна справа";
      // 
      // panel7
      // 
      this.panel7.BackColor = System.Drawing.Color.White;
      this.panel7.Controls.Add(this.uaction);
      this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel7.Location = new System.Drawing.Point(0, 296);
      this.panel7.Name = "panel7";
      this.panel7.Size = new System.Drawing.Size(258, 65);
      this.panel7.TabIndex = 10;
      // 
      // uaction
      // 
      this.uaction.BackColor = System.Drawing.Color.Transparent;
      this.uaction.Caption = "Дія:";
      this.uaction.ConditionName = "ACTIONTYPE";
      this.uaction.ConditionsProvider = null;
      this.uaction.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uaction.Font = new System.Drawing.Font("Verdana", 9F);
      this.uaction.Location = new System.Drawing.Point(0, 0);
      this.uaction.Margin = new System.Windows.Forms.Padding(4);
      this.uaction.Name = "uaction";
      this.uaction.Size = new System.Drawing.Size(258, 65);
      this.uaction.SprName = "HBFILTERDO";
      this.uaction.TabIndex = 31;
      // 
      // panel3
      // 
      this.panel3.BackColor = System.Drawing.Color.White;
      this.panel3.Controls.Add(this.kved);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel3.Location = new System.Drawing.Point(0, 233);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(258, 63);
      this.panel3.TabIndex = 5;
      // 
      // kved
      // 
      this.kved.BackColor = System.Drawing.Color.Transparent;
      this.kved.Caption = "КВЕД:";
      this.kved.ConditionName = "KVED";
      this.kved.ConditionsProvider = null;
      this.kved.Dock = System.Windows.Forms.DockStyle.Fill;
      this.kved.EditorReadonly = false;
      this.kved.Font = new System.Drawing.Font("Verdana", 9F);
      this.kved.Location = new System.Drawing.Point(0, 0);
      this.kved.Margin = new System.Windows.Forms.Padding(4);
      this.kved.Name = "kved";
      this.kved.SelectedSprRow = null;
      this.kved.Size = new System.Drawing.Size(258, 63);
      this.kved.SprField = "NUM";
      this.kved.SprName = "HBKVED";
      this.kved.TabIndex = 0;
      // 
      // panel2
      // 
      this.panel2.BackColor = System.Drawing.Color.White;
      this.panel2.Controls.Add(this.uname);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(0, 168);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(258, 65);
      this.panel2.TabIndex = 4;
      // 
      // uname
      // 
      this.uname.BackColor = System.Drawing.Color.Transparent;
      this.uname.Caption = "Автор:";
      this.uname.ConditionName = "IUSER";
      this.uname.ConditionsProvider = null;
      this.uname.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uname.Font = new System.Drawing.Font("Verdana", 9F);
      this.uname.Location = new System.Drawing.Point(0, 0);
      this.uname.Margin = new System.Windows.Forms.Padding(4);
      this.uname.Name = "uname";
      this.uname.Size = new System.Drawing.Size(258, 65);
      this.uname.SprName = "IUSER";
      this.uname.TabIndex = 31;
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.White;
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.rbInterval);
      this.panel1.Controls.Add(this.rbPeriod);
      this.panel1.Controls.Add(this.udte2);
      this.panel1.Controls.Add(this.udte1);
      this.panel1.Controls.Add(this.lblR);
      this.panel1.Controls.Add(this.cmbYear);
      this.panel1.Controls.Add(this.cmbMonth);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 23);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(258, 145);
      this.panel1.TabIndex = 3;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Verdana", 9F);
      this.label1.Location = new System.Drawing.Point(9, 7);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(117, 14);
      this.label1.TabIndex = 20;
      this.label1.Text = "Дата документа:";
      // 
      // rbInterval
      // 
      this.rbInterval.AutoSize = true;
      this.rbInterval.Font = new System.Drawing.Font("Verdana", 9F);
      this.rbInterval.Location = new System.Drawing.Point(10, 79);
      this.rbInterval.Name = "rbInterval";
      this.rbInterval.Size = new System.Drawing.Size(83, 18);
      this.rbInterval.TabIndex = 19;
      this.rbInterval.Text = "Інтервал";
      this.rbInterval.UseVisualStyleBackColor = true;
      this.rbInterval.CheckedChanged += new System.EventHandler(this.rbInterval_CheckedChanged);
      // 
      // rbPeriod
      // 
      this.rbPeriod.AutoSize = true;
      this.rbPeriod.Checked = true;
      this.rbPeriod.Font = new System.Drawing.Font("Verdana", 9F);
      this.rbPeriod.Location = new System.Drawing.Point(10, 26);
      this.rbPeriod.Name = "rbPeriod";
      this.rbPeriod.Size = new System.Drawing.Size(87, 18);
      this.rbPeriod.TabIndex = 19;
      this.rbPeriod.TabStop = true;
      this.rbPeriod.Text = "За період";
      this.rbPeriod.UseVisualStyleBackColor = true;
      this.rbPeriod.CheckedChanged += new System.EventHandler(this.rbPeriod_CheckedChanged);
      // 
      // udte2
      // 
      this.udte2.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.udte2.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
      this.udte2.Enabled = false;
      this.udte2.FormatString = "dd.MM.yyyy";
      this.udte2.Location = new System.Drawing.Point(146, 105);
      this.udte2.Name = "udte2";
      this.udte2.Size = new System.Drawing.Size(100, 21);
      this.udte2.TabIndex = 18;
      this.udte2.Value = null;
      this.udte2.ValueChanged += new System.EventHandler(this.DTctrl_ValueChanged);
      // 
      // udte1
      // 
      this.udte1.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
      this.udte1.Enabled = false;
      this.udte1.FormatString = "dd.MM.yyyy";
      this.udte1.Location = new System.Drawing.Point(8, 105);
      this.udte1.Name = "udte1";
      this.udte1.Size = new System.Drawing.Size(100, 21);
      this.udte1.TabIndex = 17;
      this.udte1.Value = null;
      this.udte1.ValueChanged += new System.EventHandler(this.DTctrl_ValueChanged);
      // 
      // lblR
      // 
      this.lblR.Anchor = System.Windows.Forms.AnchorStyles.None;
      appearance4.TextHAlignAsString = "Center";
      appearance4.TextVAlignAsString = "Middle";
      this.lblR.Appearance = appearance4;
      this.lblR.AutoSize = true;
      this.lblR.Location = new System.Drawing.Point(122, 108);
      this.lblR.Name = "lblR";
      this.lblR.Size = new System.Drawing.Size(11, 14);
      this.lblR.TabIndex = 16;
      this.lblR.Text = "—";
      this.lblR.WrapText = false;
      // 
      // cmbYear
      // 
      this.cmbYear.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.cmbYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
      this.cmbYear.Location = new System.Drawing.Point(146, 52);
      this.cmbYear.Name = "cmbYear";
      this.cmbYear.Size = new System.Drawing.Size(100, 21);
      this.cmbYear.TabIndex = 9;
      this.cmbYear.ValueChanged += new System.EventHandler(this.cmbYear_ValueChanged);
      // 
      // cmbMonth
      // 
      this.cmbMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
      this.cmbMonth.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
      this.cmbMonth.Location = new System.Drawing.Point(8, 52);
      this.cmbMonth.Name = "cmbMonth";
      this.cmbMonth.Size = new System.Drawing.Size(100, 21);
      this.cmbMonth.TabIndex = 8;
      this.cmbMonth.ValueChanged += new System.EventHandler(this.cmbMonth_ValueChanged);
      // 
      // zclStatusNav
      // 
      appearance5.TextHAlignAsString = "Center";
      appearance5.TextVAlignAsString = "Middle";
      this.zclStatusNav.Appearance = appearance5;
      this.zclStatusNav.Dock = System.Windows.Forms.DockStyle.Top;
      this.zclStatusNav.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.zclStatusNav.Location = new System.Drawing.Point(0, 0);
      this.zclStatusNav.Name = "zclStatusNav";
      this.zclStatusNav.Size = new System.Drawing.Size(258, 23);
      this.zclStatusNav.TabIndex = 0;
      this.zclStatusNav.Text = "Документ";
      // 
      // FianlPanel
      // 
      this.FianlPanel.BackColor = System.Drawing.Color.White;
      this.FianlPanel.Controls.Add(this.ubAccept);
      this.FianlPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.FianlPanel.Location = new System.Drawing.Point(6, 574);
      this.FianlPanel.Name = "FianlPanel";
      this.FianlPanel.Size = new System.Drawing.Size(258, 46);
      this.FianlPanel.TabIndex = 2;
      // 
      // ubAccept
      // 
      this.ubAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ubAccept.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
      this.ubAccept.Appearance.Options.UseFont = true;
      this.ubAccept.AutoWidthInLayoutControl = true;
      this.ubAccept.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.ubAccept.Location = new System.Drawing.Point(60, 0);
      this.ubAccept.Name = "ubAccept";
      this.ubAccept.Size = new System.Drawing.Size(154, 37);
      this.ubAccept.TabIndex = 14;
      this.ubAccept.Text = "Показати";
      this.ubAccept.Click += new System.EventHandler(this.ubAccept_Click);
      // 
      // UCExciseLicenseRst
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.panel5);
      this.Controls.Add(this.pnlNav);
      this.Name = "UCExciseLicenseRst";
      this.Size = new System.Drawing.Size(916, 626);
      ((System.ComponentModel.ISupportInitialize)(this.bsDocs)).EndInit();
      this.panel5.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).EndInit();
      this.pnlNav.ResumeLayout(false);
      this.panel4.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ulvNav)).EndInit();
      this.pnlLicFilter.ResumeLayout(false);
      this.pnlLicFilter.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edMZNum)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edLicNum)).EndInit();
      this.panel7.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.udte2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.udte1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbYear)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbMonth)).EndInit();
      this.FianlPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
