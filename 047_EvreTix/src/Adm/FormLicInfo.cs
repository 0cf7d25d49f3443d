/*
 * Shows a modal dialog that hosts a UCLicInfo control for one organization and saves the licence
 * key the user enters into that organization's ORG record. Run builds the dialog for the current
 * firm and shows it. After OK, CanSaveLic first closes every tab except the main menu, and then
 * SaveLic writes the key. SaveLic copies the stored ORG row into a fresh OrgDS, sets KEY and calls
 * UpdateOrg. It then resets the document-flow subsystems and, for the current firm only, updates
 * demo mode, may reopen the route-change form and may reapply the form package.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitClientInterface.Client;
using DevExpress.XtraEditors;
using ZvitData;
using MELVILIA.Config;
using Common;

namespace EvreTix.Adm
{
  public class FormLicInfo : FormZBase
  {
    private System.ComponentModel.IContainer components = null;
    private UCLicInfo _UCLicInfo = null;
    /// <summary>
    /// Organization whose ORG row is loaded on Load and saved by SaveLic.
    /// </summary>
    Int64 _OrgCode = 0;
    /// <summary>
    /// Gates the demo-mode update, the route-change form and the form-package change in SaveLic.
    /// </summary>
    bool isCurrentOrg = false;
    public FormLicInfo()
    {
      InitializeComponent();
      this.SuspendLayout();
      // The control is always created for the current firm; the overloads replace Inn/Dept
      // afterwards.
      _UCLicInfo = new UCLicInfo(Globals.CurrentFirmEDRPOU, Globals.CurrentFirmDept, true);
      _UCLicInfo.Dock = DockStyle.Fill;
      _UCLicInfo.Parent = this;
      this.ResumeLayout(true);
      _OrgCode = Globals.CurrentFirm;
      isCurrentOrg = true;
    }
    /// <summary>
    /// The chained constructor has already set isCurrentOrg to true, and this overload leaves it
    /// unchanged.
    /// </summary>
    public FormLicInfo(Int64 code, string edrpou)
      : this()
    {
      _UCLicInfo.Inn = edrpou;
      _OrgCode = code;
    }
    public FormLicInfo(Int64 code, string edrpou, string dept)
      : this()
    {
      _UCLicInfo.Inn = edrpou;  
      _UCLicInfo.Dept = dept;
      _UCLicInfo.CallForCorp = true;
      _UCLicInfo.IdOrgForCorp = code;
      _OrgCode = code;
      // Recomputed so that a corporate call for another organization skips the current-firm-only
      // steps in SaveLic.
      isCurrentOrg = ( _OrgCode == Globals.CurrentFirm );
    }

    private void FormLicInfo_Load(object sender, EventArgs e)
    {
      var orgInfo = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
      OrgDS.ORGDataTable org = orgInfo.GetOrgInfo(_OrgCode, null);
      // With no ORG row, Key keeps the control's own value, but UpdateInfo still runs.
      if ( org.Rows.Count > 0 )
      {
        _UCLicInfo.Key = org.Rows[0]["KEY"].ToString();
      }
      _UCLicInfo.UpdateInfo();
      _UCLicInfo.CancelEvent += new EventHandler(_UCLicInfo_CancelEvent);
      _UCLicInfo.OkEvent += new EventHandler(_UCLicInfo_OkEvent);
      _UCLicInfo.AnchorButtonHeight();
    }

    void _UCLicInfo_OkEvent(object sender, EventArgs e)
    {
    }
    void _UCLicInfo_CancelEvent(object sender, EventArgs e)
    {
      this.Close();
    }

    public void SaveLic()
    {
      var orgInfo = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg; 
      bool recChanged = false;
      OrgDS.ORGDataTable org = orgInfo.GetOrgInfo(_OrgCode, null);
      OrgDS orgDs = new OrgDS();
      int partCmpl = -1;
      // Captured before the save and resets so it can be compared with the state afterwards.
      var nnRouteEnabled = RTFDoc.DocFlowSubSys.IsEnabled(Globals.CurrentFirm, false);
      NNXchgMode blockCode = NNXchgMode.None;
      if ( org.Rows.Count > 0 )
      {
        if ( isCurrentOrg )
        {
          Globals.CurrentFirm = _OrgCode;
        }
        OrgDS.ORGRow newOrg = orgDs.ORG.NewORGRow();
        foreach ( DataColumn col in newOrg.Table.Columns )
          if ( org.Columns.Contains(col.ColumnName) )
            newOrg[col.ColumnName] = org.Rows[0][col.ColumnName];
        // True when the key goes from null to non-empty, or differs from the stored one; e.g.
        // stored null and new "" gives false, stored "A" and new "" gives true.
        recChanged = (newOrg.IsKEYNull() && !string.IsNullOrEmpty(this._UCLicInfo.Key)) ||
          (!newOrg.IsKEYNull() && newOrg.KEY != this._UCLicInfo.Key);
        if ( newOrg["FORMPART"] != DBNull.Value )
        {
          // partCmpl stays -1 when FORMPART is null, which later blocks the package change outside
          // EDK mode.
          partCmpl = (int)newOrg.FORMPART;
        }
        orgDs.ORG.Rows.Add(newOrg);
        // After AcceptChanges the row is Unchanged, so setting KEY next leaves it Modified, with
        // the loaded values as its originals.
        orgDs.ORG.AcceptChanges();
        newOrg.KEY = this._UCLicInfo.Key;
        orgInfo.UpdateOrg(orgDs);
        Globals.DMODE = false;
        // Read after the save and before the subsystem resets below.
        blockCode = MELVILIAEnvironment.GetObject<IDFDocParams>().GetNNXchgMode(Globals.CurrentFirm);
        RTFDoc.DocFlowSubSys.Reset();
        ZvitInterface.Utl.IDDSubSys.Reset(Globals.CurrentFirm);
        RTFDoc.DocFlowSubSys.CheckSwitchRoute(Globals.CurrentFirm);
      }
      if ( isCurrentOrg ) //Скидаємо ключ тільки для поточної організації
      {
        Globals.DemoMode = !_UCLicInfo.LicValid;
        //nnRouteEnabled -- фікс для бага 4138799
        //Тобто, якщо малося увімкнені системні ННЕ, а зараз - вимкнені, зовбув увімкнути
        if (nnRouteEnabled && !RTFDoc.DocFlowSubSys.IsEnabled(Globals.CurrentFirm, false) && blockCode != NNXchgMode.None)
        {
          //Ніби ми вимкали ннх
          var tp = Globals.MainWindow.RetrieveType("ZvitDocFlowGUI", "ZvitDocFlowGUI.Rst.FormDocParams");
          // The form type is found by name, and its static RunShowChangeRoute is invoked with no
          // arguments only if both the type and the method exist.
          if (tp != null)
          {
            var mi = tp.GetMethod("RunShowChangeRoute");
            if (mi != null)
              mi.Invoke(null, null);
          }
        }
      }
      if (_UCLicInfo.Cmpl.HasValue)
      {
        // Example: FORMPART null gives partCmpl -1; in EDK mode, -1 never equals Cmpl, so the
        // package and law blanks are applied.
        if (partCmpl >= 0 || Globals.InteropMode == PrgInteropMode.EDK)
        {
          if (isCurrentOrg)
          {
            if ( partCmpl != _UCLicInfo.Cmpl.Value ) //Інакше накладемо форми навіть якщо комплект не змінювався
            {
              orgInfo.ChangeOrgFormPackage(Globals.CurrentFirm, _UCLicInfo.Cmpl.Value);
              Org.Wizard.ManageOrgInstance.ManageLawBlanksByLic(Globals.MainWindow, true, _UCLicInfo.Key, false);
            }
          }
        }
      }
      if ( Globals.MainWindow != null )
      {
        Globals.MainWindow.ReloadCurrentCaption();
      }
      // Shown on every save, even when no ORG row was found.
      MsgBox.Show(LicInfo.CodeSaved , Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      // The extra warning is shown only in TELDANEX mode and only when the key value changed.
      if ( MELVILIAEnvironment.GetObject<IGlobalConfig>().TELDANEXArm && recChanged )
      {
        MsgBox.Show(LicInfo.WangChangeLic, MessageBoxIcon.Exclamation);
      }
    }
    /// <summary>
    /// Returns true at once when only one tab is open; otherwise both a refused question and a
    /// failed close show LicNoSave and return false.
    /// </summary>
    public bool CanSaveLic()
    {
      if ( Globals.MainWindow.TabUserControls.Length == 1 )
      {
        return true;
      }
      if ( MsgBox.Show(LicInfo.LickCloseAllTabls, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes )
      {
        MsgBox.Show(LicInfo.LicNoSave, MessageBoxIcon.Asterisk);
        return false;
      }
      if ( !Globals.MainWindow.CloseAllExceptMainMenu() )
      {
        MsgBox.Show(LicInfo.LicNoSave, MessageBoxIcon.Asterisk);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Returns true only when the user pressed OK, agreed to close the tabs, and SaveLic completed.
    /// </summary>
    public static bool Run(IMainWindow w)
    {
      using ( FormLicInfo f = new FormLicInfo() )
      {
        if ( f.ShowDialog() == DialogResult.OK )
        {
          if ( f.CanSaveLic() )
          {
            f.SaveLic();
            return true;
          }
        }
        return false;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      // Runs even when disposing is false, detaching both handlers before disposing the control.
      if ( _UCLicInfo != null )
      {
        _UCLicInfo.CancelEvent -= new EventHandler(_UCLicInfo_CancelEvent);
        _UCLicInfo.OkEvent -= new EventHandler(_UCLicInfo_OkEvent);
        _UCLicInfo.Dispose();
        _UCLicInfo = null;
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLicInfo));
      this.SuspendLayout();
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.Name = "FormLicInfo";
      this.Load += new System.EventHandler(this.FormLicInfo_Load);
      this.ResumeLayout(false);
    }
  }
}
