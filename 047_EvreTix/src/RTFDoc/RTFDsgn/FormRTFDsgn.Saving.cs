/*
 * Saves the designer's current state and prepares the data that is stored with it. Save first
 * checks for the signer-info tag and the field properties. It then writes a schema for the current
 * view into the document's parameters, validates each template's caption and code, and saves the
 * child templates before the parent. When the parent's content hash, copy state or doc_guid
 * attribute shows a new version, the parent gets a new GUID. A personally published template is
 * signed and pushed to the global template server through PushTemplateToServer, and its old GUID
 * is restored if that push fails. SetSignerQueue separately stores the signers' states and their
 * first signer ids as two parallel parameters.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Xml.Linq;

using TXTextControl;
using MELVILIA.Document;
using MELVILIA.Document.Setter;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using MELVILIA.Config;
using ZvitData;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Web.WebView2.WinForms;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;
using EvreTix.RTFDoc.RTFView;

namespace EvreTix.RTFDoc.RTFDsgn
{
  public partial class FormRTFDsgn : FormZBase
  {
    /// <summary>
    /// Returns Cancel when a check fails, when the user cancels, or on any exception, and also
    /// right after the signer tag is inserted so the design window refreshes. It returns OK only
    /// after every step has run and the modified flags are cleared.
    /// </summary>
    public DialogResult Save()
    {
      // The raw field name is used both for the visibility check and, once wrapped by
      // RtfFieldsHelper.AddLeftAndRightCharField, as the text of the inserted field.
      var badStr = "SIGNERINFO";
      if (!CheckIfFieldVisibleOnTemplate(badStr))
      {
        // Yes inserts the tag and stops the save, Cancel just stops it, and No carries on saving
        // without the tag.
        var result = MsgBox.Show($"У шаблоні не налаштоване відображення інформації про підписантів.{Environment.NewLine}Додати відповідний тег?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        if (result == DialogResult.Yes)
        {
          TextField newTextField = new TextField()
          {
            Text = RtfFieldsHelper.AddLeftAndRightCharField(badStr),
            HighlightMode = HighlightMode.DocumentHighlight,
            HighlightColor = _HighlightColor,
            Editable = false,
            DoubledInputPosition = true
          };
          // Putting the input position at the end of the text makes the line break on the next
          // line start a new final paragraph.
          _UCRtfDocDsgnContainer.TxTC.InputPosition = new InputPosition(_UCRtfDocDsgnContainer.TxTC.Text.Length, TextFieldPosition.Behind); //note: behind method works only if document is not empty
          _UCRtfDocDsgnContainer.TxTC.Selection.Text = "\r\n";
          // Paragraphs now ends with the paragraph the break just created, so its start is where
          // the tag goes.
          var finalParIndex = _UCRtfDocDsgnContainer.TxTC.Paragraphs[_UCRtfDocDsgnContainer.TxTC.Paragraphs.Count - 1].Start;
          _UCRtfDocDsgnContainer.TxTC.Selection.Start = finalParIndex;
          // Selecting one character at the paragraph start is enough to apply centred alignment to
          // that whole paragraph.
          _UCRtfDocDsgnContainer.TxTC.Selection.Length = 1;
          _UCRtfDocDsgnContainer.TxTC.Selection.ParagraphFormat = new ParagraphFormat(TXTextControl.HorizontalAlignment.Center);
          // The text field is inserted at the position one before the final paragraph's start.
          _UCRtfDocDsgnContainer.TxTC.InputPosition = new InputPosition(finalParIndex - 1, TextFieldPosition.Behind);
          _UCRtfDocDsgnContainer.TxTC.TextFields.Add(newTextField); // note: we could not make this text filed invisible in future, in case there are some sign tags in designed doc
          AddToVisibleFields(badStr);
          return DialogResult.Cancel; // to make refresh of current dsgn window
        }
        else if (result == DialogResult.Cancel)
        {
          return DialogResult.Cancel;
        }
      }
      // The zoom is reapplied only on the OK path at the end; the Cancel exits leave it as it is.
      var prevZoom = _UCRtfDocDsgnContainer.TxTC.ZoomFactor;
      if (!CheckFldProperties())
        return DialogResult.Cancel;
      PostScript(true);
      // The property provider is saved only when both the handler and its provider exist.
      if (_EditPropHandler != null && _EditPropHandler.PropProvider != null)
        _EditPropHandler.PropProvider.Save(_EditPropHandler);
      // Each view stores its own parameter: the Template view stores an RTF report schema built
      // after unused fields are cleared, plus the clause schema, and the Operation view stores the
      // operation schema.
      if (_CurrentView == ViewKind.Template)
      {
        ClearUnusedFiedls();
        var rtfRepSchema = new MELVILIA.Report.RTFReportShema(TxControlGetRtf(_UCRtfDocDsgnContainer.TxTC));
        ActualRtfDoc.SetParam("rtfreport", rtfRepSchema);
        // for saving clause in pattern editor
        this._UCRtfDocDsgnContainer.SaveClauseShema(ActualRtfDoc);
      }
      else if (_CurrentView == ViewKind.Operation)
      {
        ActualRtfDoc.SetParam("opshema", _UCOpPlanning.GenerateOpShema());
      }
      else if (_CurrentView == ViewKind.EditPreview || _CurrentView == ViewKind.MOriented && _SelectedMode == DsgnMode.DebugMode)
      {
        // Reached for EditPreview in any mode, or for MOriented only in DebugMode, because &&
        // binds tighter than ||.
        ClearDocData(ActualRtfDoc);
      }

      if (_CurrentView == ViewKind.MOriented)
      {
        // Set for MOriented in every mode, so in DebugMode it runs after ClearDocData.
        ActualRtfDoc.SetParam("mshema", _UCMOriented.GenerateMOShema());
      }
      // When ParentDocTempalte is true, no validation or database save takes place, and the method
      // goes straight to resetting the flags and returning OK.
      if (!ParentDocTempalte)
      {
        // Validation covers every template and stops at the first failure, before anything is
        // written.
        foreach (var rtfTemplData in _RTFDocTmplDataList)
        {
          if (string.IsNullOrEmpty(rtfTemplData.Caption))
          {
            MsgBox.Show(ZvitInterface.Doc.DocEdit.NameEmpty, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return DialogResult.Cancel;
          }
          if (string.IsNullOrEmpty(rtfTemplData.CharCode))
          {
            MsgBox.Show(ZvitInterface.Doc.DocEdit.CharcodeEmpty, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return DialogResult.Cancel;
          }
          // An empty-string PrevCharCode gets the duplicate message, while a null one passes this
          // check.
          if (rtfTemplData.PrevCharCode == "")
          {
            MsgBox.Show(ZvitInterface.Doc.DocEdit.CharcodeDupl, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error); // для только что созданного шаблона оставили пустой код - после загрузки сразу же показывает происходит несколько итераций когда вводишь код
            return DialogResult.Cancel;
          }

          // A template that is not a copy fails only when the code exists and differs from its
          // PrevCharCode, so a template keeping its own saved code is not reported as a duplicate.
          if (rtfTemplData.isCopied)
          {
            // For a copied template the duplicate error is raised whenever the code already
            // exists for the firm.
            if (ObjHelper.GetRTFTmpl.IsDuplCharcode(rtfTemplData.CharCode, Globals.CurrentFirm, null))
            {
              MsgBox.Show(ZvitInterface.Doc.DocEdit.CharcodeDupl, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
              return DialogResult.Cancel;
            }
          }
          else if (ObjHelper.GetRTFTmpl.IsDuplCharcode(rtfTemplData.CharCode, Globals.CurrentFirm, null) && rtfTemplData.PrevCharCode != rtfTemplData.CharCode)
          {
            MsgBox.Show(ZvitInterface.Doc.DocEdit.CharcodeDupl, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return DialogResult.Cancel;
          }
        }
        try
        {
          RTFTmplDS.RDTMPLLINKSRow tmplLinkDataRow;
          TemplateParams tmplPar = default(TemplateParams);
          foreach (var rtfTemplData in _RTFDocTmplDataList)
          {
            if (!ReferenceEquals(rtfTemplData, ParentRtfTmpl)) //save the rest (child) templates (operations) first
            {
              rtfTemplData.ModUser = (int)Globals.UserID;
              rtfTemplData.ModDate = DateTime.Now;
              // The link row is read before the child is saved, so its DSTTMPLCODE can be filled
              // with the code that is looked up after the save.
              tmplLinkDataRow = rtfTemplData.TmplLinkRow;
              ObjHelper.GetRTFTmpl.SaveRTFTemplate(rtfTemplData);
              // A null ORGCODE is passed as 0 to the parameter lookup.
              var rtfOrgCode = rtfTemplData.TmplDS.RDTEMPLATE[0].IsORGCODENull() ? 0 : rtfTemplData.TmplDS.RDTEMPLATE[0].ORGCODE;
              if (tmplLinkDataRow != null)
              {
                // The saved child is looked up by org code, char code and GUID, and its Code is
                // written into the parent's link row.
                ObjHelper.GetRTFTmpl.GetTemplateParams(rtfOrgCode, rtfTemplData.CharCode, rtfTemplData.GUID, null, ref tmplPar);
                tmplLinkDataRow.DSTTMPLCODE = tmplPar.Code;
              }
            }
          }
          // Runs after every child's code is in its link row and before the parent itself is
          // saved.
          GenerateMShema();
          ParentRtfTmpl.ModUser = (int)Globals.UserID;
          ParentRtfTmpl.ModDate = DateTime.Now;
          // Copying CharCode into PrevCharCode makes later duplicate checks treat the new code as
          // the template's own.
          if (ParentRtfTmpl.CharCode != ParentRtfTmpl.PrevCharCode)
          {
            ParentRtfTmpl.PrevCharCode = ParentRtfTmpl.CharCode;
            ReloadCaption(ParentRtfTmpl.CharCode, ParentRtfTmpl.Caption);
            _DocPropModofied = false; // so we no need to save second time
          }

          var otherAtrr = ParentRtfTmpl.RtfDocTmpl.Attributes;
          // The owner and access attributes are removed before the hash is taken, so they never
          // count toward it for templates that are not personally published.
          if (!_isPersonalPublished)
          {
            if (otherAtrr.ContainsKey("doc_owneredrpou"))
              otherAtrr.Remove("doc_owneredrpou");
            if (otherAtrr.ContainsKey("doc_gbaccess"))
              otherAtrr.Remove("doc_gbaccess");
          }
          // The MD5 hex of the template's binary string, encoded as Windows-1251, is compared with
          // rtfchecksum to detect changed content.
          string hashDoc = GetHashDoc(Encoding.GetEncoding(1251).GetBytes(ParentRtfTmpl.RtfDocTmpl.ToBinaryString()));
          // A new GUID is made for a copy, for a template without a doc_guid attribute, or when
          // the hash differs, so saving unchanged content keeps the GUID.
          if (_IsCopy || !otherAtrr.ContainsKey("doc_guid") || hashDoc != rtfchecksum)
          {
            var newGuid = Guid.NewGuid().ToString();
            var oldGuid = ParentRtfTmpl.TmplDS.RDTEMPLATE[0].IsGUIDNull() ? null : ParentRtfTmpl.TmplDS.RDTEMPLATE[0].GUID;
            ParentRtfTmpl.TmplDS.RDTEMPLATE[0].GUID = newGuid;
            ParentRtfTmpl.RtfDocTmpl.SetAttribute("doc_guid", newGuid);

            // For other templates rtfchecksum is recomputed after the new GUID is set, so a later
            // save with no edits matches it and keeps the GUID.
            if (_isPersonalPublished) // for nonpublished templates this operation is performed during publishing from form 540
            {
              ParentRtfTmpl.TmplDS.RDTEMPLATE[0].CODE = -1;

              // On a failed push the row and attribute get the old GUID back, or the row's GUID is
              // set to null when there was none, and the save stops.
              if (!PushTemplateToServer())
              {
                if (oldGuid != null)
                {
                  ParentRtfTmpl.TmplDS.RDTEMPLATE[0].GUID = oldGuid;
                  ParentRtfTmpl.RtfDocTmpl.SetAttribute("doc_guid", oldGuid);
                }
                else
                  ParentRtfTmpl.TmplDS.RDTEMPLATE[0].SetGUIDNull();
                return DialogResult.Cancel;
              }
            }
            else
              rtfchecksum = GetHashDoc(Encoding.GetEncoding(1251).GetBytes(ParentRtfTmpl.RtfDocTmpl.ToBinaryString())); // we need to update checksum only for global templates
            // The old GUID's signer rows are removed once the new version is kept, so they do not
            // stay attached to a GUID the template no longer uses.
            if (oldGuid != null)
            {
              // delete from TMPLSIGNMPL
              ObjHelper.GetRTFs.DeleteFromTMPLSIGNMPL(oldGuid);
            }
          }

        // In InZvit mode the XSD schema and a PDF rendering of the current design are stored on
        // the parent row before it is saved.
        if (Globals.InZvit)
        {
          ParentRtfTmpl.TmplDS.RDTEMPLATE[0].RTFXSD = Encoding.GetEncoding(1251).GetBytes(getXSDString());
          byte[] array;
          _UCRtfDocDsgnContainer.TxTC.Save(out array, TXTextControl.BinaryStreamType.AdobePDF);
          ParentRtfTmpl.TmplDS.RDTEMPLATE[0].RTFPDF = array;
        }


        // Only templates that are not personally published are saved to the database here, and the
        // returned code is stored on the row.
        if (!_isPersonalPublished) // for PUBLIC private templates
            ParentRtfTmpl.TmplDS.RDTEMPLATE[0].CODE = (int) ObjHelper.GetRTFTmpl.SaveRTFTemplate(ParentRtfTmpl);
        }
        catch (Exception ex)
        {
          MsgBox.Show(ex.Message, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return DialogResult.Cancel;
        }
      }
      // Clearing these flags and the document dirty state lets the form close without asking to
      // save.
      edCharCode.Modified = false;
      edCaption.Modified = false;
      edComment.Modified = false;
      _DataModified = false;
      _TxFileHandler.setDocumentDirty(false, false);
      _UCRtfDocDsgnContainer.TxTC.ZoomFactor = (int)prevZoom;
      return DialogResult.OK;
    }

    /// <summary>
    /// Generation of xsd schema file
    /// </summary>
    /// <returns></returns>
    private string getXSDString()
    {
      // The schema is generated from the parent template together with the text control's current
      // content.
      RTFXSDSchemaGenerator RtfXSDSchemaGenerator = new RTFXSDSchemaGenerator(ParentRtfTmpl, _UCRtfDocDsgnContainer.TxTC);

      return RtfXSDSchemaGenerator.GenerateSchema();
    }


    /// <summary>
    /// Returns false when the user declines, when signing fails, or when publishing fails. On
    /// success it logs the edit and closes the form.
    /// </summary>
    private bool PushTemplateToServer()
    {
      // upload template
      byte[] tempRtfDoc = Encoding.GetEncoding(1251).GetBytes(ParentRtfTmpl.RtfDocTmpl.ToBinaryString());
      // TEMPLATE is always present. TEMPLATEXSD and TEMPLATEPDF are added below only when their
      // bytes are not null.
      var blobList = new Dictionary<string, byte[]>
      {
        {"TEMPLATE", tempRtfDoc}
      };
      // The XSD and PDF are generated from the current design. If either is missing, it is left
      // out of the signed blob set and passed as null in the item.
      byte[] tempXsdDoc = Encoding.GetEncoding(1251).GetBytes(getXSDString());
      byte[] tempPdfDoc;
      _UCRtfDocDsgnContainer.TxTC.Save(out tempPdfDoc, TXTextControl.BinaryStreamType.AdobePDF);
      if (tempXsdDoc != null)
      {
        blobList.Add("TEMPLATEXSD", tempXsdDoc);
      }
      if (tempPdfDoc != null)
      {
        blobList.Add("TEMPLATEPDF", tempPdfDoc);
      }

      Dictionary<string, byte[]> signFilesList = null;
      string errorStr = string.Empty;
      // The group name falls back to the organisation's short name, and then to the firm's EDRPOU.
      var groupName = ObjHelper.GetRTFTmpl.GetGroupName(Globals.CurrentFirmEDRPOU);
      if (string.IsNullOrEmpty(groupName)) // for individual entrepreneurs publishing by ip code
      {
        groupName = ObjHelper.GetOrg.GetOrgShortName(Globals.CurrentFirm);
        if (string.IsNullOrEmpty(groupName))
          groupName = Globals.CurrentFirmEDRPOU;
      }
      bool success = false;
      // Because of short-circuit evaluation, the signing form opens only after the user presses
      // OK, and it fills signFilesList with the signatures for the blobs.
      if (MsgBox.Show("Для збереження змін в опублікованному шаблоні його необхідно підписати ЕП і відправити на сервер глобальних шаблонів", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK &&
        PDRstUtils.CallCertFormForCheckAndSignBlob(blobList, Globals.CurrentFirmEDRPOU, out signFilesList))
      {
        var globalTemplate = new GlobalTemplateItem(ParentRtfTmpl.TmplDS.RDTEMPLATE[0].GUID)
        {
          Charcode = ParentRtfTmpl.TmplDS.RDTEMPLATE[0].CHARCODE,
          EDRPOU = ParentRtfTmpl.TmplDS.RDTEMPLATE[0].OWNEREDRPOU,
          Doctype = (int)ParentRtfTmpl.TmplDS.RDTEMPLATE[0].SDOCTYPE,
          Access = ParentRtfTmpl.TmplDS.RDTEMPLATE[0].GB_ACCESS,
          Name = ParentRtfTmpl.TmplDS.RDTEMPLATE[0].NAME,
          ModDate = DateTime.Now.Date,
          RtfBlob = tempRtfDoc,
          XsdBlob = tempXsdDoc,
          PdfBlob = tempPdfDoc
        };
        // Any error text is shown whether or not the publish succeeded.
        success = ObjHelper.GetRTFTmpl.PublishGlobalTemplate(Globals.UserID, groupName, GlobalTemplateOperations.PUBLISH, globalTemplate, signFilesList, false, ref errorStr); // errors - из блоков загрузки
        if (!string.IsNullOrEmpty(errorStr))
          MsgBox.Show(errorStr, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      if (success) // if there is no signers then upload is success too - no reaason to close and reload template but when we close it theheader with charcode is reloaded
      {
        MELVILIA.Config.Logger.LogDebug("FormRTFDsgn.PushTemplateToServer", String.Format("Editing published private template guid {0} charcode {1} owneredrpou {2}", ParentRtfTmpl.TmplDS.RDTEMPLATE[0].GUID, ParentRtfTmpl.TmplDS.RDTEMPLATE[0].CHARCODE, ParentRtfTmpl.TmplDS.RDTEMPLATE[0].OWNEREDRPOU));
        Globals.CurrentEvent(LogEnum.Info, String.Format("Редагування опублікованного шаблону GUID {0} Чаркод {1} ЕДРПОУ {2}", ParentRtfTmpl.TmplDS.RDTEMPLATE[0].GUID, ParentRtfTmpl.TmplDS.RDTEMPLATE[0].CHARCODE, ParentRtfTmpl.TmplDS.RDTEMPLATE[0].OWNEREDRPOU));
        // The flag is set before Close so that closing does not ask for save confirmation.
        withoutConfiramation = true; // just to avoid save confirmation
        Close();
      }
      return success;
    }

    /// <summary>
    /// Method for getting hash of doc by provided bytearray 
    /// </summary>
    /// <param name="rtfDoc"></param>
    /// <returns></returns>
    private string GetHashDoc(byte[] rtfDoc)
    {
      // MD5 gives 16 bytes, and each one becomes two lowercase hex digits, for example 0x0A
      // becomes "0a", giving a 32-character string.
      using (MD5 md5 = MD5.Create())
      {
        var md5Hash = md5.ComputeHash(rtfDoc);
        // Convert the byte array to hexadecimal string
        StringBuilder hashStringBuilder = new StringBuilder();
        for (int i = 0; i < md5Hash.Length; i++)
        {
          hashStringBuilder.Append(md5Hash[i].ToString("x2"));
        }
        return hashStringBuilder.ToString();
      }
    }

    // this method depends on visible sign params

    private void SetSignerQueue (SignInfo[] outputQueue, string queueNums, string queueDRFOS)
    {
      // Both queues get one entry per SignInfo in the same order. A null id stands for a person
      // without signers, so the positions stay aligned.
      Queue<int> queueStates = new Queue<int>();
      Queue<string> queueDRFO = new Queue<string>();
      //очередь для ДРФО подписантов для перечня печатных форм
      bool docHasFOP = false;
      if (outputQueue != null)
      {
        foreach (var person in outputQueue)
        {
          queueStates.Enqueue((int)person.SignState);

          string id = null;
          if (person.Signers != null && person.Signers.Length > 0)
          {
            docHasFOP = true;
            id = person.Signers[0]; //to keep correct index labels correspondence
          }

          queueDRFO.Enqueue(id);
        }
      }

      // A null outputQueue stores an empty state queue under queueNums.
      ActualRtfDoc.SetParam(queueNums, queueStates);
      if (queueDRFOS != null)
      {

        // The DRFO queue is stored only when at least one person had signers; otherwise the
        // parameter is set to null. Nothing is stored when queueDRFOS is null.
        ActualRtfDoc.SetParam(queueDRFOS, docHasFOP ? queueDRFO : null);
      }

    }

  }
}
