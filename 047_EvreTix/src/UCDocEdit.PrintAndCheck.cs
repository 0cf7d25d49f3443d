/*
 * Carries the document editor's print, PDF-export, system-field refresh, table-row and checking
 * commands, each of which picks the e-form path or the report view path through IsEFormMode.
 * RefreshSysFields and CheckDocument both turn script execution off while the dataset is written,
 * then restore it and recalculate in a set order. ExportToPDF runs access, licence and identity
 * checks, optionally asks which invoice copies to export, and then writes one or two PDFs, undoing
 * any temporary changes to the document after each one. CheckDocument gathers errors from script
 * recalculation, the document's own check, XSD validation and signer rules, sets the document
 * status, and stores the results when a control sum exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Config;
using MELVILIA.Report.Control;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared.Client;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using EvreTix.Adm.Cert;

namespace EvreTix
{
  public partial class UCDocEdit: System.Windows.Forms.UserControl, IDocumentOperation, ITabUserControl4, ITabUserControl2, ITabUserControl, IMenuProc, Doc.IUCDocEdit
  {
    /// <summary>
    /// Reloads system fields for the card and pushes them into dataset 0. When rebuild is true it
    /// also redraws the e-form or the report. Read-only documents are left untouched, and an
    /// EditParams handler can take over the whole action by setting Performed.
    /// </summary>
    public virtual void RefreshSysFields(bool rebuild)
    {
  
      if (ReadOnly)
        return;
      if (EditParams != null)
      {
       EvreTix.Doc.PerformActionEventArgs e = new EvreTix.Doc.PerformActionEventArgs();
        EditParams.OnRefreshSysFieldsDocument(this, e);
        if (e.Performed)
          return;
      }
      // The previous script flag is saved here so the finally block can restore it, even if
      // loading or converting the data throws.
      bool isScriptAllow = false;
      try
      {
        if (visualDoc.Script != null)
        {
          isScriptAllow = visualDoc.Script.isScriptAllow;
          // Scripts are switched off while the new values are written, so they do not fire on each
          // field. A single CalculateDocument call after the finally block then recalculates
          // everything once.
          visualDoc.Script.isScriptAllow = false;
        }
        DataSet data = RepManagerObject.GetSysFields(FDocData.FCardCode);
        if (IsEFormMode)
          eForm.RefreshSysFields(data);
        VisualDocDSConverter visualDocDsConverter = new VisualDocDSConverter(visualDoc);
        visualDocDsConverter.SetDS(0, data);
      }
      finally
      {
        if (visualDoc.Script != null)
          visualDoc.Script.isScriptAllow = isScriptAllow;
      }
      if (visualDoc.Script != null)
        visualDoc.Script.CalculateDocument();
      if (rebuild)
      {
        if (IsEFormMode)
        {
   
          (eForm as DocEFormOperationEx)?.AfterRefreshSysFields();
          RefreshDocument();
        }
        // The report view is rebuilt outside e-form mode. In e-form mode it is also rebuilt when
        // the form is hidden, and when eForm is null, because the null-coalescing operator turns a
        // missing eForm into true.
        if (!IsEFormMode || (!eForm?.FormVisible ?? true))
        {
          // With no active page, or an active page whose Row is -1, the whole report is rebuilt.
          // Otherwise only the active row is rebuilt.
          if (viewVisualDocument.ActivePage == null || viewVisualDocument.ActivePage.Row == -1)
            viewVisualDocument.RebuildReport();
          else
        
            viewVisualDocument.Rebuild(viewVisualDocument.ActivePage.Row);
      
          viewVisualDocument.ResetCurrentCellFocus();
        }
         
      }
    }

    public virtual void OpenCellDictionary()
    {
      if (ReadOnly)
        return;
      if (IsEFormMode)
        eForm.OpenCellDictionary();
      else
        viewVisualDocument.CallActiveCellDictionary();
    }

    /// <summary>
    /// Like the other row commands here, this does nothing on a read-only document and otherwise
    /// passes the call to the e-form or to the report view.
    /// </summary>
    public virtual void AddTableRow()
    {
      if (ReadOnly)
        return;
      if (IsEFormMode)
      {
        eForm.AddTableRow();
      }
      else
      {
        viewVisualDocument.CallAddTableRow();
      }
    }

    public void EditTableRow()
    {
    }

    public virtual void DeleteTableRow()
    {
      if (ReadOnly)
        return;
      if (IsEFormMode)
      {
        eForm.DeleteTableRow();
      }
      else
      {
        viewVisualDocument.CallDeleteTableRow();
      }
    }

    public virtual void SortTableRows()
    {
      if (ReadOnly)
        return;
      if (IsEFormMode)
      {
        eForm.SortTableRows();
      }
      else
      {
        viewVisualDocument.CallSortTableRows();
      }
    }

    public virtual void CopyTableRow()
    {
      if (ReadOnly)
        return;
      if (IsEFormMode)
      {
        eForm.CopyTableRows();
      }
      else
      {
        viewVisualDocument.CallCopyTableRow();
      }
    }

    /// <summary>
    /// Sets EnableNativeAutoinc to val on every table property of the document class whose table
    /// exists and has an auto-increment column. Tables without auto-increment and null tables are
    /// skipped.
    /// </summary>
    protected virtual void EnableNativeAutoInc(bool val)
    {
      foreach (MELVILIA.Document.MetaInfo.PropertyInfo property in visualDoc.Class.Properties)
      {
        if (property.Type == MELVILIA.Document.MetaInfo.TypeProperty.Table)
        {
          MELVILIA.Document.Data.IDocumentTable table = visualDoc.GetTable(property.Name);
          if (table != null && table.HasAutoinc)
            table.EnableNativeAutoinc = val;
        }
      }
    }

    /// <summary>
    /// Exports the document to one or two PDF files. The user needs the print_doc tool right, and
    /// the method stops at the first failed check with a message box.
    /// </summary>
    public virtual void ExportToPDF()
    {
      if (!IsToolBaseAccess("print_doc"))
        return;
      bool is_cert_req_form = CertReqFunction.IsCertReqForm(FDocData.FormCode);
      // A certificate-request form whose memo value is null is refused outright, and none of the
      // export steps run.
      if (is_cert_req_form && CertReqDocEditParams.IsMemoValNull(visualDoc))
      {
        int num = (int) MsgBox.Show(CertReqRes.ExpWOP10ExportPDF, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else
      {
        // The licence check is skipped only for an invoice form whose NAKL_TYPE is 0. It runs for
        // every other form, and also when _DocInfo is null.
        if (_DocInfo == null || !NaklFunction.IsNaklForm(_DocInfo.FormCode) || visualDoc.GetLongValue("NAKL_TYPE") != 0L)
        {
          if (!IsDocCharCode(SKIP_LICENSE_CHARCODES))
          {
            IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
            SubSystems ss = _SubSystem;
            // Documents whose form part is 58 are checked against the AnalyticOffBalance subsystem
            // instead of the editor's own subsystem.
            if (ObjHelper.GetReps.GetFormPart(FDocData.FormCode) == 58)
              ss = SubSystems.AnalyticOffBalance;
            KeyChkResult result = protect.CanProcessDocDate(Globals.CurrentFirm, FDocData.FTmpl.FTmplData.CHARCODE, FDocData.FCardData.PERDATE, FDocData.FCardData.PERTYPE, ResourceLifeTimeManager.IsNetRealization, ss, Globals.InteropMode == PrgInteropMode.ZVIT);
            // Only ShowWarningAndAllow lets the export go on. ProductNotExist shows the
            // CmplInvalid text, and any other result shows the general licence warning.
            if (result != KeyChkResult.ShowWarningAndAllow)
            {
              string str;
              if (result == KeyChkResult.ProductNotExist)
                str = (string) Properties.Resources.CmplInvalid;
              else
                str = LicenseMessage.GetWarnMessage();
              int num = (int) MsgBox.Show(str, MessageBoxButtons.OK, MessageBoxIcon.Hand);
              return;
            }
          }
        }
        // Form part 6 takes the global PrintDocRek setting. All other forms get a null value.
        if (FDocData.FTmpl.FormPart == 6)
          viewVisualDocument.PrintDocRek = new bool?(Globals.PrintDocRek);
        else
          viewVisualDocument.PrintDocRek = new bool?();
        if (_SubSystem == SubSystems.ZvedAsfp)
        {
          MELVILIA.Document.MetaInfo.PropertyInfo propertyInfoByName = visualDoc.GetPropertyInfoByName("FIRM_EDRPOU");
          if (propertyInfoByName != null)
          {
       string str = string.Empty;
            object obj = visualDoc.GetValue(propertyInfoByName);
            if (obj != null)
              str = obj.ToString();
            // In the ZvedAsfp subsystem, FIRM_EDRPOU must equal the schema's OrgEDRPOU, either
            // exactly or with the "БК" prefix. For example, "12345678" and "БК12345678" both pass
            // when OrgEDRPOU is "12345678". A null value becomes an empty string and fails unless
            // OrgEDRPOU is empty too.
            if (!str.Equals(viewVisualDocument.Report.Shema.OrgEDRPOU) && !str.Equals("БК" + viewVisualDocument.Report.Shema.OrgEDRPOU))
            {
              int num = (int) MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
              return;
            }
          }
        }
        // By default only the original is exported. For invoice forms whose N14 field is empty or
        // zero (N19 on PN forms), the dialog can change these flags, and cancelling it ends the
        // export.
        PrintDocAddInfo printAddInfo = PrintDocAddInfo.ExportNaklOrigToPDF;
        if (NaklFunction.IsNaklForm(FDocData.FormCode))
        {
          MELVILIA.Document.MetaInfo.PropertyInfo propertyInfo = !NaklFunction.IsPNForm(FDocData.FormCode) ? visualDoc.GetPropertyInfoByName("N14") : visualDoc.GetPropertyInfoByName("N19");
          object obj = propertyInfo == null ? null : visualDoc.GetValue(propertyInfo);
          if (obj == null || obj == DBNull.Value || Convert.ToInt16(obj) == (short) 0)
          {
           bool needExportNaklVersions = true;
            if (!EvreTix.Doc.FormPrintOtherDocInfo.CallFormPrintOtherDocInfo(false, ref needExportNaklVersions, ref printAddInfo, true))
              return;
          }
        }
        // Each flag set adds one pass of the loop. Both flags give two files, one flag gives one
        // file, and neither flag gives zero files, in which case the success message still
        // appears.
        int pdfCount = ((printAddInfo & PrintDocAddInfo.ExportNaklOrigToPDF) == PrintDocAddInfo.ExportNaklOrigToPDF ? 1 : 0) + ((printAddInfo & PrintDocAddInfo.ExportNaklVerToPDF) == PrintDocAddInfo.ExportNaklVerToPDF ? 1 : 0);
        for (int index = 0; index < pdfCount; ++index)
        {
          using (SaveFileDialog saveFileDialog = new SaveFileDialog())
          {
            saveFileDialog.Filter = "PDF|*.pdf";
            string value;
            // The suggested file name comes from CertUtils for certificate requests. For covering
            // forms it is built from the document name, date and number. Otherwise it is the card
            // CHARCODE followed by FORMNAME.
            if (is_cert_req_form)
              value = CertUtils.GetFileName(FDocData, "PDF");
            else if (NaklFunction.IsCoveringForm(FDocData.FormCode))
            {
              Dictionary<string, object> cardFormFields = ObjHelper.GetReps.GetCardFormFields(FDocData.FCardCode, "NAME");
              string name;
              // Archived documents use the stored document name instead of the card's NAME field.
              // When the date field is empty, the card NAME alone is used.
              if (!FDocData.IsArchivedDoc)
                name = cardFormFields["NAME"].ToString();
              else
                name = FDocData.FDocumentName;
              DateTime? dateValue = visualDoc.GetDateValue(NaklFunction.GetDateFieldName(FDocData.FormCode));
              string docNum = visualDoc.GetStringValue(NaklFunction.GetNumFieldName(FDocData.FormCode)) ?? string.Empty;
              value = !dateValue.HasValue ? cardFormFields["NAME"].ToString() + ".pdf" : NaklFunction.GetDocName(name, dateValue.Value, docNum, SignSettHelper.GetSDocTypeByFormCode(FDocData.FormCode)) + ".pdf";
            }
            else
              value = Doc.FCardData["CHARCODE"]?.ToString() + " " + Doc.FCardData["FORMNAME"].ToString() + ".pdf";
            // Each character that is not allowed in a file name is replaced with an underscore, so
            // "a/b.pdf" becomes "a_b.pdf".
            foreach (char invalidFileNameChar in Path.GetInvalidFileNameChars())
              value = value.Replace(invalidFileNameChar, '_');
            saveFileDialog.FileName = value;
            // Cancelling the dialog returns at once. This skips any remaining copy and the success
            // message.
            if (saveFileDialog.ShowDialog() != DialogResult.OK || !saveFileDialog.CheckPathExists)
              return;
            bool pageNumbersOnPrint = false;
            bool firstPageNumber = true;
            bool printPageNumbers;
            bool printAsTotalPages;
            // The user's page-number settings apply only during this export. The finally block
            // below sets the two flags back to false and true.
            ObjHelper.GetUser.GetPrintPageNumsSettings(Globals.UserID, out printPageNumbers, out printAsTotalPages);
            viewVisualDocument.Report.PageNumbersOnPrint = printPageNumbers;
            viewVisualDocument.Report.PrintFirstPageNumber = printAsTotalPages;
            viewVisualDocument.Report.PrintSignImages = Globals.PrintSignImages;
            viewVisualDocument.Report.PrintImageStamp = Globals.PrintStampImages;
       ReportView reportView = viewVisualDocument;
            bool printSignImages = Globals.PrintSignImages;
            // Image cells whose file name contains one of the three signature or stamp markers are
            // printed only when the global sign-image setting is on. All other cells keep their
            // own isPrinted value.
            foreach (MELVILIA.Report.ReportRow row in VisualDoc.Report.Rows)
            {
              foreach (MELVILIA.Report.ReportCell cell in row.Cells)
              {
                MELVILIA.Report.ReportImageCell reportImageCell = cell as MELVILIA.Report.ReportImageCell;
                if (reportImageCell != null && reportImageCell.FileName != null && (reportImageCell.FileName.Contains("IMGBUHSIGN") || reportImageCell.FileName.Contains("IMGDIRSIGN") || reportImageCell.FileName.Contains("IMGPREDSTAMP")))
                  reportImageCell.isPrinted = printSignImages;
              }
            }
            NaklVerTransform naklVerTransform = null;
            // Exporting the version copy transforms the document for that one file and rebuilds
            // the report. The second argument is true only on the first pass of a two-file export.
            if ((printAddInfo & PrintDocAddInfo.ExportNaklVerToPDF) == PrintDocAddInfo.ExportNaklVerToPDF)
            {
              naklVerTransform = PrintingBase.PerformNaklTransform(FDocData, index == 0 && pdfCount > 1);
              viewVisualDocument.RebuildReport();
            }
            try
            {
              // Pages 0 through 8999 are requested, which covers the whole document in any
              // practical case.
              reportView.PrintPagesToPDF(0, 8999, (MELVILIA.Report.Control.ReportAddInfo) null, saveFileDialog.FileName);
            }
            catch (Exception ex)
            {
     // A failed write shows the exception message and skips any remaining copy and the success
     // message. The finally block still reverts the transform.
     int num3 = (int) MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
              return;
            }
            finally
            {
              // The version transform is undone and the document refreshed, so the editor shows
              // the original data again after each file.
              if (naklVerTransform != null)
              {
                naklVerTransform.RevertChanges();
                RefreshDocument();
              }
              viewVisualDocument.Report.PageNumbersOnPrint = pageNumbersOnPrint;
              viewVisualDocument.Report.PrintFirstPageNumber = firstPageNumber;
            }
          }
        }
        int num4 = (int) MsgBox.Show("Документ збережено успішно", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
    }

    /// <summary>
    /// Prints the document through DocPrint as a one-item list. In ZVIT interop mode a licence
    /// check runs first, except for charcodes in SKIP_LICENSE_CHARCODES.
    /// </summary>
    public virtual void PrintDocument()
    {
      IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
      if (Globals.InteropMode == PrgInteropMode.ZVIT && !IsDocCharCode(SKIP_LICENSE_CHARCODES))
      {
        KeyChkResult result = protect.CanProcess(Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization);
        if (result != KeyChkResult.ShowWarningAndAllow)
        {
          int num = (int) MsgBox.Show(result == KeyChkResult.ProductNotExist ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
      }
      if (IsEFormMode)
   (Globals.MainWindow.GetMenuItemByName("eform") as StateButtonTool).Checked = false;
      using (MemoryStream serializationStream = new MemoryStream())
      {
   BinaryFormatter binaryFormatter = new BinaryFormatter();
        // Round-tripping Doc through BinaryFormatter yields a separate ZDocumentImplData object
        // graph. Clearing PageSize on that copy therefore leaves the edited document's page sizes
        // alone.
        binaryFormatter.Serialize((Stream) serializationStream, (object) Doc);
        serializationStream.Seek(0L, SeekOrigin.Begin);
   ZDocumentImplData doc = (ZDocumentImplData) binaryFormatter.Deserialize((Stream) serializationStream);
        doc.GetDocumentInstance().Report.PageSize.Clear();
        using (EvreTix.Doc.DocPrint docPrint = new EvreTix.Doc.DocPrint())
        {
          SubSystems subSystem = _SubSystem;
          // As in ExportToPDF, form part 58 is printed under the AnalyticOffBalance subsystem.
          if (ObjHelper.GetReps.GetFormPart(FDocData.FormCode) == 58)
            subSystem = SubSystems.AnalyticOffBalance;
          docPrint.PrintDocumentList(new List<ZDocumentImplData>()
          {
            doc
          }, subSystem, false, true, (Dictionary<MELVILIA.Document.VisualDocument, Dictionary<string, object>>) null, (Dictionary<MELVILIA.Document.VisualDocument, int>) null);
        }
      }
    }

    /// <summary>
    /// Runs the full check as a call that does not come from saving.
    /// </summary>
    public virtual void CheckDocument(bool view_error) => this.CheckDocument(view_error, false);

    /// <summary>
    /// Builds the document's error and warning lists, sets FStatus from them and, when view_error
    /// is true, fills the error panel. Automatic calculation is turned off for the run and set back
    /// to AutoCalcChecked at the end.
    /// </summary>
    public virtual void CheckDocument(bool view_error, bool callFromSave)
    {
      // Because && binds tighter than ||, the method returns when the document has no script, or
      // when it is read-only and none of the three DPI charcode flags is set.
      if (!this.IsDPI04001Charcode && !this.IsDPI05001Charcode && !this.IsDPI06001Charcode && this.ReadOnly || visualDoc.Script == null)
        return;
      visualDoc.AutoCalcEnabled = false;
      // The number of stored entries before the check is compared later with the new
      // error-plus-warning total to decide whether FDocData.ErrorInfo must be rebuilt.
      int oldErrorInfoCount = FDocData.ErrorInfo == null ? 0 : ((List<ErorrInfoImpl>) FDocData.ErrorInfo).Count;
      List<MELVILIA.Report.Document.ErorrInfo> sysErrorList = new List<MELVILIA.Report.Document.ErorrInfo>();
      // The system check runs for form part 24, and for form part 3 unless the template's form
      // group is 108. Its differences become errors.
      if (FDocData.FTmpl.FormPart == 24 || (FDocData.FTmpl.FormPart == 3 && RepManagerObject.GetFormGroup(FDocData.FTmpl.FTmplData.CODE) != 108))
      {
    try
    {
      PostDocumentData();
          VisualDocDSConverter converter1 = new VisualDocDSConverter(this.visualDoc, false, true);
          // ds1 is a snapshot of the posted data taken before the scripts recalculate. CheckDoc is
          // set to 1 so scripts can tell they are running inside a check.
          DataSet ds1 = converter1.GetDS();
          if (visualDoc.Script.GlobalVarList != null)
          {
            if (visualDoc.Script.GlobalVarList.ContainsKey("CheckDoc"))
              visualDoc.Script.GlobalVarList["CheckDoc"] = 1;
            else
              visualDoc.Script.GlobalVarList.Add("CheckDoc", 1);
      }
      visualDoc.Script.CalculateDocument();
      // Any field that the recalculation changed is recorded. If anything changed, the snapshot is
      // written back with scripts off, so the check itself leaves the user's values unchanged.
      this.FillSysErrorList(sysErrorList, ds1, converter1.GetDS());
          if (sysErrorList.Count > 0)
      {
        bool scriptAllow = visualDoc.Script.isScriptAllow;
        try
        {
          visualDoc.Script.isScriptAllow = false;
              converter1.SetDS(ds1);
        }
        finally
        {
          visualDoc.Script.isScriptAllow = scriptAllow;
        }
      }
    }
    finally
    {
          // CheckDoc is always put back to 0, even if posting, recalculation or the compare
          // throws.
          if (visualDoc.Script.GlobalVarList != null)
          {
            if (visualDoc.Script.GlobalVarList.ContainsKey("CheckDoc"))
              visualDoc.Script.GlobalVarList["CheckDoc"] = 0;
            else
              visualDoc.Script.GlobalVarList.Add("CheckDoc", 0);
          }
    }
  }
      
      List<MELVILIA.Report.Document.ErorrInfo> sysErrorList1 = new List<MELVILIA.Report.Document.ErorrInfo>();
      // The OSZNOC subsystem repeats the same snapshot, recalculate and compare steps, but its
      // differences are later added as warnings, not errors.
      if (_SubSystem == SubSystems.OSZNOC)
      {
        try
        {
          this.PostDocumentData();
          VisualDocDSConverter converter2 = new VisualDocDSConverter(this.visualDoc, false, true);
          DataSet ds1 = converter2.GetDS();
          if (this.visualDoc.Script.GlobalVarList != null)
          {
            if (this.visualDoc.Script.GlobalVarList.ContainsKey("CheckDoc"))
              this.visualDoc.Script.GlobalVarList["CheckDoc"] = (object) 1;
            else
              this.visualDoc.Script.GlobalVarList.Add("CheckDoc", (object) 1);
          }
          this.visualDoc.Script.CalculateDocument();
          this.FillSysErrorList(sysErrorList1, ds1, converter2.GetDS());
          if (sysErrorList1.Count > 0)
          {
            bool scriptAllow = this.visualDoc.Script.isScriptAllow;
            try
            {
              this.visualDoc.Script.isScriptAllow = false;
              converter2.SetDS(ds1);
            }
            finally
            {
              this.visualDoc.Script.isScriptAllow = scriptAllow;
            }
          }
        }
        finally
        {
          if (this.visualDoc.Script.GlobalVarList != null)
          {
            if (this.visualDoc.Script.GlobalVarList.ContainsKey("CheckDoc"))
              this.visualDoc.Script.GlobalVarList["CheckDoc"] = (object) 0;
            else
              this.visualDoc.Script.GlobalVarList.Add("CheckDoc", (object) 0);
          }
        }
      }

    object form = null;
    try
    {
      if (IsEFormMode)
      {
        // In e-form mode a wait window is shown and refreshed at once. The outer finally hides it
        // whatever happens.
        form = Globals.MainWindow.ShowWait(GalsaRix.WaitDocCheck);
        (form as UserControl).Refresh();
      }
      try
      {
          // If the first Check call throws, Check runs once more. An exception from the second
          // call propagates out of the method.
          visualDoc.Check();
      }
      catch
      {
          visualDoc.Check();
      }
      if (RepManagerObject.NeedToValidate())
      {
        // XSD validation runs only when the repository asks for it. In e-form mode it also needs a
        // template group code starting with J or F, and form part 27 never runs it. Any exception
        // from the validator is swallowed and treated as no result.
        if (!IsEFormMode || FDocData.FTmpl.FTmplData.GRPCODE.StartsWith("J") || FDocData.FTmpl.FTmplData.GRPCODE.StartsWith("F"))
        {
          if (FDocData.FTmpl.FormPart != 27)
          {
            ZDocExpItem zdocExpItem = null;
            try
            {
              zdocExpItem = ObjHelper.GetReps.ValidateDocAccordingXSD(FDocData.FCardCode, VisualDoc);
            }
            catch
            {
            }
            if (zdocExpItem != null && zdocExpItem.ValidationException != null && zdocExpItem.ValidationException.ErrorCollection != null)
            {
              foreach (string error1 in zdocExpItem.ValidationException.ErrorCollection)
              {
          string[] strArray = error1.Split(new char[] { '^' }, StringSplitOptions.RemoveEmptyEntries);
          string filedName = string.Empty;
          int? nullable = new int?();
                string error2 = string.Empty;
                if (strArray.Length == 3)
                {
                  filedName = strArray[0];
                  filedName = VisualDoc.GetPropertyInfo(filedName).Name;
                  try
            {
            nullable = new int?(Convert.ToInt32(strArray[1]));
            }
            catch
            {
            }
            error2 = strArray[2];
            }
                else if (strArray.Length == 2)
                {
                  filedName = strArray[0];
                  filedName = VisualDoc.GetPropertyInfo(filedName).Name;
                  error2 = strArray[1];
                }
                else
                  error2 = strArray[0];
           MELVILIA.Report.Document.ErorrInfo erorrInfo = new MELVILIA.Report.Document.ErorrInfo(filedName, error2, nullable);
           // A message that mentions both "nillable" and "nil" is replaced with a fixed message
           // asking the user to fill in the person field.
           if (erorrInfo.errorMessage.Contains("nillable") && erorrInfo.errorMessage.Contains("nil"))
             erorrInfo.errorMessage = "Заповніть поле особи, яка склала податкову накладну";
           visualDoc.ErrorInfoList.Add(erorrInfo);
              }
            }
          }
        }
      }
      // Invoice and excise forms check the responsible-person field. A signer error is added only
      // when that field has no error yet, the NNCheckSigner setting is on and
      // CheckNaklSigner(false) fails.
      bool flag = NaklFunction.IsNaklForm(FDocData.FormCode);
      if (flag || this.IsExciseForm)
      {
        MELVILIA.Report.Document.ErorrInfo erorrInfo = null;
        string str = flag ? NaklFunction.RespPersonField : NaklFunction.RespPersonFieldExcise;
        foreach (MELVILIA.Report.Document.ErorrInfo error in visualDoc.ErrorInfoList)
        {
          if (error.filedName == str)
          {
            erorrInfo = error;
            break;
          }
        }
        if (erorrInfo == null && Globals.NNCheckSigner && !this.CheckNaklSigner(false))
        {
          erorrInfo = new MELVILIA.Report.Document.ErorrInfo(str, GalsaRix.ErrNNSignerCheckFailed, new int?());
          visualDoc.ErrorInfoList.Add(erorrInfo);
        }
      }
      if (IsEFormMode)
      {
        eForm.CheckDocument();
      }
      // Errors from the system check are merged after all the other checks, so they come last in
      // the list. OSZNOC differences go to the warning list.
      if (sysErrorList.Count > 0)
        visualDoc.ErrorInfoList.AddRange(sysErrorList.ToArray());
      if (sysErrorList1.Count > 0)
        visualDoc.WarningList.AddRange(sysErrorList1.ToArray());
      if (EditParams != null)
        EditParams.OnPostCheckDocument(this, new EventArgs());
      // A document that was in error but now has no errors is refreshed before its status changes
      // to NotEmpty.
      if (FDocData.FStatus == DocStatus.Error && visualDoc.ErrorInfoList.Count == 0)
        RefreshDocument();
      if (visualDoc.ErrorInfoList.Count > 0)
        FDocData.FStatus = DocStatus.Error;
      else
        FDocData.FStatus = DocStatus.NotEmpty;
      // Warnings count toward the new total, so ErrorInfo is rebuilt only when the combined count
      // changes. For example, two old entries and two new ones of different content leave
      // ErrorInfo as it was.
      int newErrorInfoCount = (visualDoc.ErrorInfoList == null ? 0 : visualDoc.ErrorInfoList.Count) + (visualDoc.WarningList == null ? 0 : visualDoc.WarningList.Count);
      if (oldErrorInfoCount != newErrorInfoCount)
      {
        if (visualDoc.ErrorInfoList.Count == 0 && visualDoc.WarningList.Count == 0)
        {
          // With no errors and no warnings, ErrorInfo is set to null rather than to an empty list.
          FDocData.ErrorInfo = (DocErrorInfoList) null;
        }
        else
        {
          FDocData.ErrorInfo = new DocErrorInfoList();
          foreach (MELVILIA.Report.Document.ErorrInfo error in visualDoc.ErrorInfoList)
            ((List<ErorrInfoImpl>) FDocData.ErrorInfo).Add(new ErorrInfoImpl(ErrorInfoKind.Error, error.filedName, error.errorMessage, error.line));
          foreach (MELVILIA.Report.Document.ErorrInfo error in visualDoc.WarningList)
            ((List<ErorrInfoImpl>) FDocData.ErrorInfo).Add(new ErorrInfoImpl(ErrorInfoKind.Warning, error.filedName, error.errorMessage, error.line));
        }
      }
    }
    finally
    {
      if (form != null)
        Globals.MainWindow.HideWait(form);
    }
      if (view_error)
      {
        // The activation handler is detached while the list is cleared and refilled, and attached
        // again afterwards. Info messages are shown with the warning type.
        this.ulErrorList.ItemActivated -= new ItemActivatedEventHandler(this.ulErrorList_ItemActivated);
        this.ulErrorList.Items.Clear();
        this.toolStripLabel2.Visible = this.visualDoc.ErrorInfoList.Count > 0;
        this.Doc_AddRangeErrorInfo(this.visualDoc.ErrorInfoList.ToArray(), UCDocEdit2.MessType.Error);
        this.Doc_AddRangeErrorInfo(this.visualDoc.WarningList.ToArray(), UCDocEdit2.MessType.Warning);
        this.Doc_AddRangeErrorInfo(this.visualDoc.InfoList.ToArray(), UCDocEdit2.MessType.Warning);
      this.ulErrorList.ItemActivated += new ItemActivatedEventHandler(this.ulErrorList_ItemActivated);
        if (this.visualDoc.ErrorInfoList.Count == 0 && this.visualDoc.WarningList.Count == 0 && this.visualDoc.InfoList.Count == 0)
        {
          // The success message is left out while the document is being sent and for
          // certificate-request forms.
          if (!this.docSending && !CertReqFunction.IsCertReqForm(this.FDocData.FormCode))
            MsgBox.Show(ZvitInterface.Doc.DocEdit.CheckStateStr, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        this.pTraceErrors.Visible = false;
      }
      else
      {
          this.pTraceErrors.Visible = true;
          this.RefreshDocument();
        }
      }
      // Status and error info are saved to the repository only for documents that have a control
      // sum.
      if (this.FDocData.FCtrlSum.HasValue)
      {
        this.RepManagerObject.SaveDocStatus(this.FDocData.FCardCode, (int) this.FDocData.FStatus);
        this.RepManagerObject.SaveDocErrorInfo(this.FDocData.FCardCode, this.FDocData.ErrorInfo);
      }
      this.visualDoc.AutoCalcEnabled = this.AutoCalcChecked; 
    }

    /// <summary>
    /// Compares two datasets of the same document, table by table and row by row. Every field whose
    /// text differs adds an error naming the field and both values. dsCalc must contain each table
    /// of dsStamp and at least as many rows, or the indexer throws.
    /// </summary>
    private void FillSysErrorList(
      List<MELVILIA.Report.Document.ErorrInfo> sysErrorList,
      DataSet dsStamp,
      DataSet dsCalc)
    {
      foreach (DataTable table in dsStamp.Tables)
      {
        DataTable dataTable = dsCalc.Tables[table.TableName];
        for (int index = 0; index < table.Rows.Count; ++index)
        {
          DataRow row1 = table.Rows[index];
          DataRow row2 = dataTable.Rows[index];
          foreach (DataColumn column in table.Columns)
          {
            // Columns of the MAIN table use their plain name. Other tables use "TABLE.COLUMN" to
            // find the property, and their errors carry the row index as the line.
            string name = table.TableName == "MAIN" ? column.ColumnName : table.TableName + "." + column.ColumnName;
            MELVILIA.Document.MetaInfo.PropertyInfo propertyInfo = this.visualDoc.GetPropertyInfo(name);
            if (propertyInfo != null && row1[column].ToString() != row2[column.ColumnName].ToString())
            {
              // For numeric and long fields, including card fields with those dictionary types, an
              // empty value and a zero are treated as equal. An empty string against 0 adds no
              // error, but an empty string against 5 does.
              if (propertyInfo.Type == MELVILIA.Document.MetaInfo.TypeProperty.Numeric || propertyInfo.DicType == MELVILIA.Document.MetaInfo.TypeProperty.Numeric && propertyInfo.Type == MELVILIA.Document.MetaInfo.TypeProperty.Cardfield)
              {
                if (string.IsNullOrEmpty(row1[column].ToString()) && Convert.ToDouble(row2[column.ColumnName]) == 0.0 || string.IsNullOrEmpty(row2[column.ColumnName].ToString()) && Convert.ToDouble(row1[column]) == 0.0)
                  continue;
              }
              else if ((propertyInfo.Type == MELVILIA.Document.MetaInfo.TypeProperty.Long || propertyInfo.DicType == MELVILIA.Document.MetaInfo.TypeProperty.Long && propertyInfo.Type == MELVILIA.Document.MetaInfo.TypeProperty.Cardfield) && (string.IsNullOrEmpty(row1[column].ToString()) && Convert.ToInt64(row2[column.ColumnName]) == 0L || string.IsNullOrEmpty(row2[column.ColumnName].ToString()) && Convert.ToInt64(row1[column]) == 0L))
                continue;
              sysErrorList.Add(new MELVILIA.Report.Document.ErorrInfo(propertyInfo.Name, string.Format(ZvitInterface.Doc.DocEdit.SysCheckErrorStr, (object) (propertyInfo.Description ?? propertyInfo.Name), row1[column], row2[column.ColumnName]), table.TableName == "MAIN" ? new int?() : new int?(index)));
            }
          }
        }
      }
    }
  }
}
