/*
 * Handles the document editor control's loading and its commands. On load it applies menu
 * permissions, the stored zoom and dictionary hiding. It draws status, partner and trash stamps
 * onto the report. It can replace the report view with an electronic form, and after that
 * IsEFormMode sends callbacks and error selection to that form instead of the report view. It also
 * builds and runs the template's script menu, keeps the row tools in step with the selected cell,
 * and loads a cell's consolidation history. The save, check, print and sign registry commands each
 * post data first and then refresh state and stamps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common.UI;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Script;
using MELVILIA.Report.Control;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using EvreTix.Doc;
using ZvitInterface;
using ZvitShared.Mechanics;

namespace EvreTix
{
  public partial class UCDocEdit2 : UserControl, ZvitClientInterface.IDocumentOperation, ITabUserControl4, ITabUserControl2, ITabUserControl, ZvitClientInterface.IMenuProc, EvreTix.Doc.IUCDocEdit, IDisposable, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, ICustomToolCaption, ITabUserClose, ITabUserPopUp
  {
      /// <summary>
      /// Sets the report's three stamp images: StatusStamp from the document's send status,
      /// StatusStampPerson from the partner status code, and StatusTrash from the card's trash
      /// fields. A stamp left null clears that image on the report.
      /// </summary>
      private void RefreshStatusStamps()
      {
          bool accepting;
          bool returning;
          // accepting means the covering-form status is being accepted or agreed, and returning means it
          // is being returned. They are only read in the default branch below, so an explicit send
          // status always takes priority over them.
          accepting = returning = false;
          // val holds the partner status code. It stays -1 unless the form is a covering form, and
          // -1 matches none of the 6, 5 or 4 cases below, so no partner stamp is drawn.
          int val = -1;
          bool proccessNakl = false;
          // Only covering forms query statuses. Archived documents read them from the history
          // store instead of the live one.
          if (NaklFunction.IsCoveringForm(FDocData.FormCode))
          {
              proccessNakl = NaklFunction.IsNaklForm((long)FDocData.FormCode);
              int num;
              if (!FDocData.IsArchivedDoc)
                  ObjHelper.GetNakl.GetNaklSendStatuses(FDocData.FCardCode, new long?((long)FDocData.FormCode), out num, out val);
              else
                  ObjHelper.GetRDHistory.GetNaklSendStatuses(FDocData.FCardCode, new long?((long)FDocData.FormCode), out num, out val);
              // Any status other than the three listed sets neither flag, so the default branch
              // below then falls through with no stamp.
              switch ((NaklStatus)num)
              {
                  case NaklStatus.Приймається:
                  case NaklStatus.Погоджено:
                      accepting = true;
                      break;
                  case NaklStatus.Повертається:
                      returning = true;
                      break;
              }
              // The move type is Прихід when the NAKL_TYPE field is absent. Only Витрата overrides
              // val from the document's own send status: NaklSendGood gives 6, which later picks
              // an imported stamp, and NaklSendBad gives 5, which picks the returned stamp. Any
              // other status keeps the val read from the store.
              NaklMoveType naklMoveType = NaklMoveType.Прихід;
              PropertyInfo propertyInfoByName = ((AbstractDocumentRow)VisualDoc).GetPropertyInfoByName("NAKL_TYPE");
              if (propertyInfoByName != null)
                naklMoveType = (NaklMoveType)((AbstractDocumentRow)VisualDoc).GetLongValue(propertyInfoByName);
              if (naklMoveType == NaklMoveType.Витрата)
              {
                  if (FDocData.FDocSendStt == DocSendStt.NaklSendGood)
                      val = 6;
                  else if (FDocData.FDocSendStt == DocSendStt.NaklSendBad)
                      val = 5;
              }
          }
          Bitmap bitmap1 = (Bitmap)null;
          // An explicit send status picks the stamp directly. For DocSendGood the excise form
          // check comes before the covering-form check, so an excise form that is also a covering
          // form gets ERAN_Reg.
          switch (this.Doc.FDocSendStt)
          {
              case DocSendStt.DocSendGood:
                  bitmap1 = IsExciseForm ? ZvitInterface.Doc.DocEdit.ERAN_Reg : (proccessNakl ? ZvitInterface.Doc.DocEdit.imageAccepted3 : ZvitInterface.Doc.DocEdit.imgAccepted2);
                  break;
              case DocSendStt.DocSendBad:
                  bitmap1 = proccessNakl ? ZvitInterface.Doc.DocEdit.imageReturned3 : ZvitInterface.Doc.DocEdit.imgNotAccepted2;
                  break;
              case DocSendStt.ReportMistakes:
                  bitmap1 = ZvitInterface.Doc.DocEdit.imageReturned3;
                  break;
              case DocSendStt.DocRejected:
                  bitmap1 = ZvitInterface.Doc.DocEdit.docRejected;
                  break;
              // The checks run in order: approved, then excise with accepting, then accepting,
              // then returning. The first match wins; if none matches, bitmap1 stays null and the
              // stamp is cleared.
              default:
                  if (ObjHelper.GetRTFs.CheckDocumentApproved(FDocData.FCardCode))
                  {
                      bitmap1 = ZvitInterface.Doc.DocEdit.docApproved;
                      break;
                  }
                  if (IsExciseForm && accepting)
                  {
                      bitmap1 = ZvitInterface.Doc.DocEdit.ERAN_Reg;
                      break;
                  }
                  if (accepting)
                  {
                      bitmap1 = proccessNakl ? ZvitInterface.Doc.DocEdit.imageAccepted3 : ZvitInterface.Doc.DocEdit.imgAccepted2;
                      break;
                  }
                  if (returning)
                  {
                      bitmap1 = proccessNakl ? ZvitInterface.Doc.DocEdit.imageReturned3 : ZvitInterface.Doc.DocEdit.imgNotAccepted2;
                      break;
                  }
                  break;
          }
          // bitmap1 is null when no case matched, so the resolution is set only on a real image.
          bitmap1?.SetResolution(250f, 250f);
          ((ReportView)this.viewVisualDocument).Report.StatusStamp = (Image)bitmap1;
          Bitmap bitmap2 = (Bitmap)null;
          // Non-covering forms keep This, so the partner stamp is still considered. For covering
          // forms, a sender of Another suppresses the partner stamp entirely.
          MailAddrType mailAddrType = MailAddrType.This;
          if (proccessNakl)
              mailAddrType = ObjHelper.GetNakl.GetNaklSender(FDocData.FCardCode, (long)FDocData.FormCode);
          if (mailAddrType != MailAddrType.Another)
          {
              // Example: val 6 on a PN form or an excise invoice uses imgPartnImported3, and on
              // any other form imgPartnImported2.
              if (val == 6)
                  bitmap2 = !NaklFunction.IsPNForm((long)FDocData.FormCode) && !NaklFunction.IsExciseInvoice((long)FDocData.FormCode) ? ZvitInterface.Doc.DocEdit.imgPartnImported2 : ZvitInterface.Doc.DocEdit.imgPartnImported3;
              else if (val == 5)
                  bitmap2 = ZvitInterface.Doc.DocEdit.imgPartnReturned2;
              else if (val == 4)
                  bitmap2 = ZvitInterface.Doc.DocEdit.imgPartnDelivered2;
          }
          bitmap2?.SetResolution(250f, 250f);
          ((ReportView)this.viewVisualDocument).Report.StatusStampPerson = (Image)bitmap2;
          Bitmap bitmap3 = (Bitmap)null;
          ZvitData.RepDS.CARDRow fcardData = this.Doc.FCardData;
          // INTRASH equal to 1 takes priority. A trash date present while INTRASH is not 1 shows
          // the restored-from-trash stamp instead.
          if (!fcardData.IsINTRASHNull() && fcardData.INTRASH == (short)1)
              bitmap3 = ZvitInterface.Doc.DocEdit.docInTrash;
          else if (!fcardData.IsINTRASHDATENull())
              bitmap3 = ZvitInterface.Doc.DocEdit.docRestoreFromTrash;
          bitmap3?.SetResolution(250f, 250f);
          ((ReportView)this.viewVisualDocument).Report.StatusTrash = (Image)bitmap3;
      }
      /// <summary>
      /// Reads seven subsystem permission flags and appends the names of the menu items to deny to
      /// FDocData.DisabledMenuItemsList. It only appends and never removes entries.
      /// </summary>
      private void GetMenuAccess()
      {
          bool isAccess1 = SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.SendNaklPartn, false);
          bool isAccess2 = SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.DelPacket, false);
          bool isAccess3 = SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.CopyPacket, false);
          bool isAccess4 = SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.PrintDoc, false);
          // isAccess5 controls both copy and addttn, so copy is denied when either isAccess3 or
          // isAccess5 is false.
          bool isAccess5 = SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.CopyInTaxInvoiceMenu, false);
          bool isAccess6 = SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.SendNakl, false);
          bool isAccess7 = SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.ExportPacket, false);
          if (this.FDocData.DisabledMenuItemsList == null)
              this.FDocData.DisabledMenuItemsList = new List<string>();
          if (this.FDocData.DisabledMenuItemsList == null)
              return;
          if (!isAccess1)
              this.FDocData.DisabledMenuItemsList.Add("sendDPA");
          if (!isAccess2)
              this.FDocData.DisabledMenuItemsList.Add("del");
          if (!isAccess3)
              this.FDocData.DisabledMenuItemsList.Add("copy");
          // The print permission also controls PDF export.
          if (!isAccess4)
          {
              this.FDocData.DisabledMenuItemsList.Add("print");
              this.FDocData.DisabledMenuItemsList.Add("exportPDF");
          }
          if (!isAccess5)
              this.FDocData.DisabledMenuItemsList.Add("copy");
          if (!isAccess5)
              this.FDocData.DisabledMenuItemsList.Add("addttn");
          if (!isAccess6)
              this.FDocData.DisabledMenuItemsList.Add("sendPartner");
          // Without the export permission, both exportAll and export are denied.
          if (isAccess7)
              return;
          this.FDocData.DisabledMenuItemsList.Add("exportAll");
          this.FDocData.DisabledMenuItemsList.Add("export");
      }

      /// <summary>
      /// Menu permissions are applied only for the VCD subsystem or for fuel excise forms and old
      /// excise invoices or updates.
      /// </summary>
      private void UCDocEdit2_Load(object sender, EventArgs e)
      {
          if (Doc != null && (_SubSystem == SubSystems.VCD || NaklFunction.IsFuelExciseForm(Doc.FormCode) || NaklFunction.IsOldExciseInvoice(Doc.FormCode) || NaklFunction.IsOldExciseUpdate(Doc.FormCode)))
              GetMenuAccess();
          LoadLicSubSystems();
          Client.Globals.MainWindow.GetMenuItemByName("autocalc_doc");
          ToolBase toolBase = Client.Globals.MainWindow.GetMenuItemByName("page_nums_on_print");
          if (toolBase != null)
          {
              // Removing the handler before adding it keeps a single subscription on the shared
              // main-window tool, even when Load runs for more than one editor.
              toolBase.ToolClick -= new ToolClickEventHandler(FormCompanyParams.PrintPageNumsHandler);
              toolBase.ToolClick += new ToolClickEventHandler(FormCompanyParams.PrintPageNumsHandler);
          }

          string val;
          // The config key depends on landScape(). A stored value such as "Zoom125" parses to 125
          // / 100 = 1.25, and that is multiplied by formZoom. A value without "Zoom" is still kept
          // as DocZoomKey but leaves Zoom unchanged.
          if (GetConfigValue(landScape()? UCDocEdit2.SETK_DocZoomKeyLS_OLD: UCDocEdit2.SETK_DocZoomKey_OLD, out val))
          {
              this.DocZoomKey = val;
              decimal num = Decimal.One;
              if (this.DocZoomKey.Contains("Zoom"))
              {
                  try
                  {
                      num = Decimal.Parse(this.DocZoomKey.Replace("Zoom", "")) / 100M;
                  }
                  catch
                  {
                      // If the text after removing "Zoom" does not parse, the factor falls back to
                      // 0.9.
                      num = 0.9M;
                  }
                  this.Zoom = num * this.formZoom;
                  this.DocZoomKey = val;
                  this.SetStatusPercent(this.Zoom);
              }
          }
          // For certificate request forms whose REQTYPE is 0, dictionary "250" is added to the
          // view's hidden list. The list is created first if it is null.
          if (CertReqFunction.IsCertReqForm(FDocData.FormCode))
          {
              PropertyInfo propertyInfoByName = ((AbstractDocumentRow)this.VisualDoc).GetPropertyInfoByName("REQTYPE");
              if (propertyInfoByName != null)
              {
                  object obj = ((AbstractDocumentRow)this.VisualDoc).GetValue(propertyInfoByName);
                  if (obj != null && Convert.ToInt16(obj) == (short)0)
                  {
                      this.viewVisualDocument.DontShowSprList = this.viewVisualDocument.DontShowSprList ?? new List<string>();
                      this.viewVisualDocument.DontShowSprList.Add("250");
                  }

              }
          }
          // In report mode only, Zoom is set to a nearby value and then back, so the final
          // assignment is a change from the current value rather than a repeat of it.
          if (!IsEFormMode)
          {
              decimal zoom = this.Zoom;
              this.Zoom = zoom + 0.01M;
              this.Zoom = zoom;
          }
      }
      private void CheckForSignImages()
      {
          // Sign images are checked only when the template has images.
          if (!FDocData.FTmpl.HasImages)
              return;
          signImageList = PrintingBase.CheckForSignImages(FDocData, visualDoc);
      }
      /// <summary>
      /// Picks the e-form type from the first matching form flag, falling back to
      /// UCEFormDCZDocEdit. The new control fills pDoc and hides the report view. Setting
      /// IsEFormMode here makes the callback, error selection and script checks in this control
      /// target the e-form.
      /// </summary>
      private void CreateEFormInstance()
      {
          if (Is1DFCharcode)
              eForm = UCEForm1DFDocEdit.CreateEForm(FDocData);
          else if (IsMonthPers5)
              eForm = TELDANEX.MothlyPersonification.UGrids.UCSPGrid.CreateEForm(FDocData);
          else if (IsMonthPers6)
              eForm = TELDANEX.MothlyPersonification.UGrids.UCIndaniGrid.CreateEForm(FDocData);
          else if (IsMonthPers7)
              eForm = TELDANEX.MothlyPersonification.UGrids.UCIndaniOtherGrid.CreateEForm(FDocData);
          else if (IsMonthPers8)
              eForm = TELDANEX.MothlyPersonification.UGrids.UCBsvGrid.CreateEForm(FDocData);
          else if (IsMonthPers9)
              eForm = TELDANEX.MothlyPersonification.UGrids.UCIndaniSovbesGrid.CreateEForm(FDocData);
          else if (IsMonthPers10)
              eForm = TELDANEX.MothlyPersonification.UGrids.UCIndaniSoldierGrid.CreateEForm(FDocData);
          else if (IsContribution5)
              eForm = TELDANEX.Contribution.UGrids.UCSPGrid.CreateEForm(FDocData);
          else if (IsContribution6)
              eForm = TELDANEX.Contribution.UGrids.UCIndaniGrid.CreateEForm(FDocData);
          else if (IsContribution7)
              eForm = TELDANEX.Contribution.UGrids.UCBSVGrid.CreateEForm(FDocData);
          else if (IsContribution8)
              eForm = TELDANEX.Contribution.UGrids.UCIndaniSovbesGrid.CreateEForm(FDocData);
          else if (IsContribution9)
              eForm = TELDANEX.Contribution.UGrids.UCIndaniSoldierGrid.CreateEForm(FDocData);
          else if (IsAppendix8Tab1)
              eForm = TELDANEX.Contribution.Appendix8.UGrids.UCTab1.CreateEForm(FDocData);
          else if (IsEsv1DfDod1)
              eForm = Esv1Df.EForms.UCEsv1DfDod1EForm.CreateEForm(FDocData);
          else if (IsEsv1DfDod2)
              eForm = Esv1Df.EForms.UCEsv1DfDod2EForm.CreateEForm(FDocData);
          else if (IsEsv1DfDod3)
              eForm = Esv1Df.EForms.UCEsv1DfDod3EForm.CreateEForm(FDocData);
          else if (IsEsv1DfDod4)
              eForm = Esv1Df.EForms.UCEsv1DfDod4EForm.CreateEForm(FDocData);
          else if (IsEsv1DfDod5)
              eForm = Esv1Df.EForms.UCEsv1DfDod5EForm.CreateEForm(FDocData);
          else if (IsEsv1DfDod6)
              eForm = Esv1Df.EForms.UCEsv1DfDod6EForm.CreateEForm(FDocData);
          else if (IsDPI04001Charcode || IsDPI05001Charcode || IsDPI06001Charcode)
              eForm = UCDPI04001.CreateEForm(FDocData);
          else if (IsBlocksXBRLCharcode)
              eForm = UCEFormIFRSDocEdit.CreateEForm(FDocData);
          else
              eForm = UCEFormDCZDocEdit.CreateEForm(FDocData);
          // Every CreateEForm result is used as a UserControl, and the next lines need it to be
          // non-null.
          UserControl userControl = eForm as UserControl;
          userControl.Dock = DockStyle.Fill;
          userControl.Parent = (Control)pDoc;
          ((Control)viewVisualDocument).Visible = false;
          userControl.BringToFront();
          IsEFormMode = true;
          // Individual data is stored only on the first open, and only for the 1DF and Esv1DfDod4
          // forms.
          if (IsFirstTimeOpen && Is1DFCharcode)
              (userControl as UCEForm1DFDocEdit).StoreFizData();
          if (IsFirstTimeOpen && IsEsv1DfDod4)
              (userControl as Esv1Df.EForms.UCEsv1DfDod4EForm).StoreFizData();
          // The hidden report view is put in view mode while the e-form handles editing.
          viewVisualDocument.ViewMode = true;
      }
      /// <summary>
      /// Rebuilds the script context menu. The menu is always recreated, so it stays empty when the
      /// document has no script or no methods. Each key is a function name kept in the item's Tag,
      /// and each value is the item's caption.
      /// </summary>
      protected void InitScriptFunctionColl()
      {
          this._ScriptsMenu = new ContextMenu();
          if (((MELVILIA.Document.Document)this.visualDoc).Script == null)
              return;
          if (((MELVILIA.Document.Document)this.visualDoc).Script.ScriptMethodList.Count == 0)
              return;
          // The flag is true when the document is read-only or the card's FLAGS has bit 1 or bit
          // 524288 set. In that case only methods whose key starts with READ_ are listed.
          bool flag = this.FDocData.ReadOnly || !this.FDocData.FCardData.IsFLAGSNull() && (((int)this.FDocData.FCardData.FLAGS & 1) != 0 || ((int)this.FDocData.FCardData.FLAGS & 524288) != 0);
          foreach (string key in ((MELVILIA.Document.Document)this.visualDoc).Script.ScriptMethodList.Keys)
          {
              // Outside InZvit, the standard methods are hidden, compared in upper case. Inside
              // InZvit every key passes this check.
              if (Client.Globals.InZvit || Array.IndexOf<string>(UCDocEdit2.STD_SCRIPT_METHODS, key.ToUpper()) < 0)
              {
                  if (!flag || key.IndexOf("READ_") == 0)
                  {
                      // A method whose caption starts with HIDE is never listed.
                      if (!((MELVILIA.Document.Document)this.visualDoc).Script.ScriptMethodList[key].StartsWith("HIDE"))
                      {
                          MenuItem menuItem = new MenuItem(((MELVILIA.Document.Document)this.visualDoc).Script.ScriptMethodList[key]);
                          menuItem.Tag = (object)key;
                          menuItem.Click += new EventHandler(this.Script_Function_Click);
                          this._ScriptsMenu.MenuItems.Add(menuItem);
                      }
                  }
              }
          }
      }
      /// <summary>
      /// Runs the script function named by the clicked item's Tag, or the document check for the
      /// CHECK tag.
      /// </summary>
      private void Script_Function_Click(object sender, EventArgs e)
      {
          if (((MELVILIA.Document.Document)this.visualDoc).Script == null)
              return;
          MenuItem menuItem = sender as MenuItem;
          if (menuItem == null || menuItem.Tag == null)
              return;
          string tag = menuItem.Tag.ToString();
          if (string.IsNullOrEmpty(tag))
              return;
          CellInfo currentCellInfo = this.viewVisualDocument.CurrentCellInfo();
          // A selected cell is required unless the control is in e-form mode or the function is a
          // READ_ one.
          if (!currentCellInfo.HasValue && !this.IsEFormMode && tag.IndexOf("READ_") != 0)
              return;
          // In design mode the script text is reloaded from the .bas and .ubs files named after
          // the template's TXTFILE. The function then runs against the current file text rather
          // than the text loaded with the document.
          if (Client.Globals.EnableDesign && ((MELVILIA.Document.Document)this.visualDoc).Script is VBDocumentScript script)
          {
              script.VBScript = this.RepManagerObject.GetTextFromBas(this.FDocData.FTmpl.FTmplData.TXTFILE + ".bas");
              script.UBSScript = this.RepManagerObject.GetTextFromBas(this.FDocData.FTmpl.FTmplData.TXTFILE + ".ubs");
          }
          Application.DoEvents();
          this.Cursor = Cursors.WaitCursor;
          try
          {
              // Edits are posted first so that the check or script sees the values currently on
              // screen.
              this.PostDocumentData();
              // CHECK goes to CheckDocument instead of the script. Any other tag runs the function
              // and then rebuilds the report and refreshes both the document and the main view.
              if (tag == "CHECK")
              {
                  this.CheckDocument(true);
              }
              else
              {
                  (((MELVILIA.Document.Document)this.visualDoc).Script as VBDocumentScript).RunFunction(tag, currentCellInfo);
                  this.RebuildReport();
                  this.RefreshDocument();
                  Client.Globals.MainWindow.RefreshView(true);
              }
          }
          finally
          {
              // The finally block restores the cursor even when the script throws.
              this.Cursor = Cursors.Default;
          }
      }
      /// <summary>
      /// Enables the add, delete, sort and copy tools in both the menu and the toolbar from the
      /// flags in arg. edit_rec is always disabled, and copy follows the add flag. It then updates
      /// the sort icon, the field description and the cached history for the newly selected cell.
      /// </summary>
      private void ReportSelectedCellChanged(
          object sender,
          MELVILIA.Report.Control.DocOperationEnabledEventArgs arg)
      {
          IMainWindow mainWindow = Client.Globals.MainWindow;
          ToolBase menuItemByName1 = mainWindow.GetMenuItemByName("add_rec");
          ToolBase menuItemByName2 = mainWindow.GetMenuItemByName("edit_rec");
          ToolBase menuItemByName3 = mainWindow.GetMenuItemByName("del_rec");
          ToolBase menuItemByName4 = mainWindow.GetMenuItemByName("sort_rec");
          ToolBase menuItemByName5 = mainWindow.GetMenuItemByName("copy_rec");
          ButtonTool buttonToolByName1 = mainWindow.GetButtonToolByName("add_rec");
          ButtonTool buttonToolByName2 = mainWindow.GetButtonToolByName("del_rec");
          ButtonTool buttonToolByName3 = mainWindow.GetButtonToolByName("sort_rec");
          ButtonTool buttonToolByName4 = mainWindow.GetButtonToolByName("copy_rec");
          if (menuItemByName1 != null)
              menuItemByName1.SharedProps.Enabled = arg.AddRowOperationEnabled;
          if (menuItemByName2 != null)
              menuItemByName2.SharedProps.Enabled = false;
          if (menuItemByName3 != null)
              menuItemByName3.SharedProps.Enabled = arg.DeleteRowOperationEnabled;
          if (menuItemByName4 != null)
              menuItemByName4.SharedProps.Enabled = arg.SortOperationEnabled;
          if (menuItemByName5 != null)
              menuItemByName5.SharedProps.Enabled = arg.AddRowOperationEnabled;
          if (buttonToolByName1 != null)
              buttonToolByName1.SharedProps.Enabled = arg.AddRowOperationEnabled;
          if (buttonToolByName2 != null)
              buttonToolByName2.SharedProps.Enabled = arg.DeleteRowOperationEnabled;
          if (buttonToolByName3 != null)
              buttonToolByName3.SharedProps.Enabled = arg.SortOperationEnabled;
          if (buttonToolByName4 != null)
              buttonToolByName4.SharedProps.Enabled = arg.AddRowOperationEnabled;
          // Sort icons are replaced only when the sort type changes, tracked in currSortVal.
          // Because currSortVal starts null, the first call always sets them.
          if (!this.currSortVal.HasValue || this.currSortVal.Value != arg.SortTypeVal)
          {
              this.currSortVal = new SortType?(arg.SortTypeVal);
              if (arg.SortTypeVal == SortType.NoSort)
              {
                  menuItemByName4.SharedProps.AppearancesSmall.Appearance.Image = (object)ImageHelper.GetBitmapFromSvg("ToolBar", "sort", 36);
                  menuItemByName4.SharedProps.AppearancesSmall.HotTrackAppearance.Image = (object)ImageHelper.GetBitmapFromSvg("ToolBar", "sort_Fill", 36);
                  menuItemByName4.SharedProps.AppearancesSmall.PressedAppearance.Image = (object)ImageHelper.GetBitmapFromSvg("ToolBar", "sort_Fill", 36);
                  buttonToolByName3.SharedProps.AppearancesSmall.Appearance.Image = (object)ImageHelper.GetBitmapFromSvg("ToolBar", "sort", 36);
                  buttonToolByName3.SharedProps.AppearancesSmall.HotTrackAppearance.Image = (object)ImageHelper.GetBitmapFromSvg("ToolBar", "sort_Fill", 36);
                  buttonToolByName3.SharedProps.AppearancesSmall.PressedAppearance.Image = (object)ImageHelper.GetBitmapFromSvg("ToolBar", "sort_Fill", 36);
              }
              else if (arg.SortTypeVal == SortType.SortAsc)
              {
                  menuItemByName4.SharedProps.AppearancesSmall.Appearance.Image = (object)Properties.Resources.sort_asc;
                  buttonToolByName3.SharedProps.AppearancesSmall.Appearance.Image = (object)Properties.Resources.sort_asc;
              }
              else
              {
                  menuItemByName4.SharedProps.AppearancesSmall.Appearance.Image = (object)Properties.Resources.sort_desc;
                  buttonToolByName3.SharedProps.AppearancesSmall.Appearance.Image = (object)Properties.Resources.sort_desc;
              }
          }
          CellInfo currentCellInfo = this.viewVisualDocument.CurrentCellInfo();
          // In InZvit, the selected field's description is shown. MAIN fields are looked up on the
          // document row; fields of other tables are looked up through their table.
          if (Client.Globals.InZvit && currentCellInfo.HasValue )
          {
              PropertyInfo property = (PropertyInfo)null;
              if (currentCellInfo.TableName.ToUpperInvariant() == "MAIN")
              {
                  property = ((AbstractDocumentRow)this.VisualDoc).GetPropertyInfoByName(currentCellInfo.FieldName);
              }
              else
              {
                  IDocumentTable table = ((AbstractDocumentRow)this.VisualDoc).GetTable(currentCellInfo.TableName);
                  if (table != null)
                      property = table.GetPropertyByName(currentCellInfo.FieldName);
              }
              if (property != null)
                  mainWindow.SetModernText(property.Description);
          }
          // The cached history belongs to the previously selected cell, so it is dropped here.
          // RefreshConsHistory loads it again for the new cell.
          if (this._ConsHistory != null)
              this._ConsHistory.Clear();
          if (this.OnSelectedCellChanged != null)
          {
              // In e-form mode the sender replaces the report's cell. A sender that is not a
              // CellInfo yields null.
              if (eForm!=null && sender!=null)
                  currentCellInfo =sender as CellInfo;
                this.OnSelectedCellChanged(currentCellInfo);
          }
          this.UpdateStatusCombo();
          this.RefreshStatusPageCount();
      }
      /// <summary>
      /// Loads the consolidation history for a cell while a wait window is shown. Stored values are
      /// divided by the field's multiply value. For example, with 1000, FLOATVAL 2500000 becomes
      /// 2500, and LONGVAL 2500 becomes 2 by integer division.
      /// </summary>
      public void RefreshConsHistory(MELVILIA.Report.Control.CellInfo cell_info)
      {
          if (cell_info == null || !cell_info.HasValue)
              return;
          object control = (object)null;
          control = Client.Globals.MainWindow.ShowWait("Зачекайте...");
          (control as UserControl).Refresh();
          try
          {
              int multiplyValue = 1;
              multiplyValue = this.visualDoc.GetMultiplyValue(cell_info.TableName, cell_info.FieldName, false);
              this._ConsHistory = ObjHelper.GetCorpGalsaRix.GetConsHistory(this.FDocData.FCardCode, cell_info.TableName, cell_info.FieldName, new long?(cell_info.Line));
              if (multiplyValue != 1)
              {
                  foreach (ZvitData.RepDS.CORPFLDCONSHISTRow row in (InternalDataCollectionBase)this._ConsHistory.Rows)
                  {
                      if (!row.IsFLOATVALNull())
                          row.FLOATVAL /= (double)multiplyValue;
                      if (!row.IsLONGVALNull())
                          row.LONGVAL /= (long)multiplyValue;
                  }
              }
          }
          catch
          {
              // Any failure leaves an empty table instead of a stale one or null.
              this._ConsHistory = new ZvitData.RepDS.CORPFLDCONSHISTDataTable();
          }
          finally
          {
              if (control != null)
                  Client.Globals.MainWindow.HideWait(control);
          }
      }
      /// <summary>
      /// Only caches the report's print page count in currPageCount.
      /// </summary>
      private void RefreshStatusPageCount()
      {
          int printPageCount = ((ReportView)this.viewVisualDocument).Report.PrintPageCount;
          if (printPageCount == this.currPageCount)
              return;
          this.currPageCount = printPageCount;
      }
      /// <summary>
      /// The target depends on IsEFormMode at the time of the call. For a delegate to be removed
      /// from the same place, RemoveCallBackChanged must run in the same mode as this call.
      /// </summary>
      public void SetCallBackChanged(Delegate operation_enabled_delegate)
      {
          if (this.IsEFormMode)
          {
              this.eForm.SetCallBackChanged(operation_enabled_delegate);
          }
          else
          {
              ((ReportView)this.viewVisualDocument).SetReportOperationEnabledEvent(operation_enabled_delegate as ReportOperationEnabledEventHandler);
          }
      }
      public void RemoveCallBackChanged(Delegate operation_enabled_delegate)
      {
          if (this.IsEFormMode)
          {
              this.eForm.RemoveCallBackChanged(operation_enabled_delegate);
          }
          else
          {
            this.viewVisualDocument.RemoveReportOperationEnabledEvent(operation_enabled_delegate as ReportOperationEnabledEventHandler);
          }
      }
      private void btCloseTracePanel_Click(object sender, EventArgs e)
      {
          viewVisualDocument.ResetCurrentCellFocus();
      }
      private void lBoxCheckErrorsList_SelectedIndexChanged(object sender, EventArgs e)
      {
      }
      /// <summary>
      /// Moves focus to the field and line of the selected error, either in the e-form or in the
      /// report. The blocked flag makes a nested call, made while one is still moving focus, return
      /// at once.
      /// </summary>
      public void SelecterErrorChanged(MELVILIA.Report.Document.ErorrInfo err_info)
      {
          if (err_info == null || string.IsNullOrEmpty(err_info.filedName))
              return;
          if (this.blocked)
              return;
          this.blocked = true;
          if (this.IsEFormMode)
          {
              this.eForm.ErrorListSelectedIndexChanged(err_info.filedName, err_info.line);
          }
          else
          {
              this.viewVisualDocument.SetCurrentControlFocus(err_info.filedName, err_info.line);
          }
          this.blocked = false;
      }
      /// <summary>
      /// Saves the document, then refreshes the control state and the send status stamps.
      /// </summary>
      private void BtnSave_Click(object sender, EventArgs e)
      {
          this.SaveDocument(true, true);
          this.RefreshControlStateOperation();
          RefreshDocSendStt();
      }
      // the main menu's Зберегти: the editor's save, as its save button's
      private void save_Execute(ToolBase tool)
      {
          BtnSave_Click(this, EventArgs.Empty);
      }
      // the main menu's Експорт у DBF, which UpdateMenu offers for a template with its file extension
      private void exportDBF_Execute(ToolBase tool)
      {
          ExportToDBF();
      }
      /// <summary>
      /// A wait window is shown only in e-form mode or for year forms, with a null FormCode treated
      /// as 0. The return for a null FDocData still runs finally, so the window is closed.
      /// </summary>
      private void check_doc_Execute(ButtonTool b)
      {
          object control = (object)null;
          try
          {
              if (IsEFormMode || Esv1DfFunctions.IsYrForm(FDocData?.FormCode??0))
              {
                  control = Client.Globals.MainWindow.ShowWait(ZvitInterface.GalsaRix.WaitDocCheck);
                  (control as UserControl)?.Refresh();
              }
              if (FDocData == null)
                  return;
              this.PostDocumentData();
              this.CheckDocument(true);
              this.RefreshControlStateOperation();
              RefreshDocSendStt();
          }
          finally
          {
              if (control != null)
                  Client.Globals.MainWindow.HideWait(control);
          }
      }
      /// <summary>
      /// Runs the same steps as the check command, but without a wait window.
      /// </summary>
      private void BtnCheck_Click(object sender, EventArgs e)
      {
          this.PostDocumentData();
          this.CheckDocument(true);
          this.RefreshControlStateOperation();
          RefreshDocSendStt();
      }
      private void BtnPrint_Click(object sender, EventArgs e)
      {
          this.PrintDocument();
      }
      private void BtnAddTableRow_Click(object sender, EventArgs e)
      {
          this.AddTableRow();
      }
      private void BtnDelTableRow_Click(object sender, EventArgs e)
      {
          this.DeleteTableRow();
      }
      private void BtnSelSpr_Click(object sender, EventArgs e)
      {
          this.OpenCellDictionary();
      }
      private void BtnUpdateFields_Click(object sender, EventArgs e)
      {
          // Edits are posted before the system fields are refreshed, so the refresh works from
          // current values.
          this.PostDocumentData();
          this.RefreshSysFields(true);
      }
      private void MenuItmExport_Click(object sender, EventArgs e)
      {
          this.ExportDocument();
      }
      private void MenuItmAutoCalc_Click(object sender, EventArgs e)
      {
      }
      private void MenuItemCalc_Click(object sender, EventArgs e)
      {
          this.RunCalc();
      }
      private void MenuItmRecalcDoc_Click(object sender, EventArgs e)
      {
          this.CalcDocument();
      }
      /// <summary>
      /// Puts the current document together with its packet documents into the sign registry. On
      /// success the document is marked InSignReestr, made read-only, and its menus and stamps are
      /// refreshed. If SetDocToSignReestr returns false, nothing changes.
      /// </summary>
      private void set_sign_reestr_Execute(ToolBase tool)
      {
          try
          {
              try
              {
                  List<long> packetDocsWithCurrent = this.GetPacketDocsWithCurrent();
                  if (!this.SetDocToSignReestr(packetDocsWithCurrent))
                      return;
                  this.FDocData.FDocSendStt = DocSendStt.InSignReestr;
                  if (!this.ReadOnly)
                      this.ReadOnly = true;
                  this.RefreshControlStateOperation();
                  RefreshDocSendStt();
                  this.UpdateSpecMenuItem();
              }
              catch (Exception ex)
              {
                  // Unwraps up to two levels of InnerException, so an export exception wrapped
                  // twice still reaches the handler below.
                  throw ex.InnerException?.InnerException ?? ex;
              }
          }
          catch (ExportZDocXMlException ex)
          {
              // Export error code 10 is rethrown to the caller. Other export errors are shown in a
              // message box, and exceptions of any other type propagate unchanged.
              if (ex.ExportErrorCode == (byte)10)
                  throw ex;
              MsgBox.Show(ex.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
          }
      }
  }
}
