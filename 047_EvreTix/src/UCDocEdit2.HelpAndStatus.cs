/*
 * Manages a document editor's collapsible help panel, the document status flags, field-edit
 * validation and menu access checks. The status is a bit set kept as the "doc_flags" attribute of
 * the visual document and mirrored into groups of status fields found through the template's "BODY
 * NUM" section. Setting a status writes the attribute and then the fields. Editing a status field
 * writes the matching flag back, and the counters _StatusComboChgLock and _StatusComboUpdateLock
 * stop these updates from re-entering one another. Field-changing handlers can cancel edits for
 * read-only or partial-edit mode and for dates outside a form's allowed period.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvreTix.Doc;
using ZvitInterface;
using MELVILIA.Report.Control;
using ZvitClientInterface;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report;
using MELVILIA.Document.Data;
using Infragistics.Win.UltraWinToolbars;
using ZvitData;
using MELVILIA.Document;
using MELVILIA.Report.Document;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface.Client;
using ZvitDocFlowInterface;
using DevExpress.XtraEditors.Repository;
using EvreTix.RTFDoc;
using static EvreTix.RTFDoc.PDRstUtils;
using System.Linq;

namespace EvreTix
{
  public partial class UCDocEdit2 : UserControl, ZvitClientInterface.IDocumentOperation, ITabUserControl4, IMenuProc, IUCDocEdit, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, ICustomToolCaption, ITabUserClose, ITabUserPopUp
  {
    #region Expand Auto Panel helper

    /// <summary>
    /// Toggles the help panel with a stepped animation, calling pDoc.Refresh after each width
    /// change so every step is painted. Expanding from the hidden state runs i = 1..stepWidth-1, so
    /// with stepWidth 10 the widths are 25+MinExtra up to 225+MinExtra.
    /// </summary>
    void toolStripButton1_Click(object sender, EventArgs e)
    {
      int step = 25;
      if (panelHelp.Tag != null && (PanelHelpState)panelHelp.Tag == PanelHelpState.hide)
      {
        // stepWidth is remembered from the last collapse; a value of 0 or 1 would give no
        // animation steps, so it falls back to 10.
        if (stepWidth <= 1)
          stepWidth = 10;
        for (int i = 1; i < stepWidth; i++)
        {
          panelHelp.Width = i * step + splitterHelp.MinExtra;
          pDoc.Refresh();
        }

        ShowHelpPanel();
      }
      else if (panelHelp.Tag != null && (int)(PanelHelpState)panelHelp.Tag == 0)
      {
        // This branch runs when the tag's underlying value is 0. The width in steps is saved so
        // the next expand animates back to roughly the same size, e.g. width 260 gives 10.
        stepWidth = panelHelp.Width / step;

        int newStepWidth = stepWidth;
        // With width 260 and MinExtra 20, the widths go 250, 225, … 50, 25; the loop stops at 25
        // because it is not above 40, and HideHelpPanel then snaps the panel to MinExtra.
        while (panelHelp.Width > 2 * splitterHelp.MinExtra)
        {
          panelHelp.Width = newStepWidth * step;
          pDoc.Refresh();
          newStepWidth--;
        }

        HideHelpPanel();
      }
    }

    private void HideHelpPanel()
    {
      // A panel exactly MinExtra wide is what splitterHelp_SplitterMoved treats as hidden, so
      // hiding and dragging agree on the state.
      panelHelp.Width = splitterHelp.MinExtra;
      panelHelp.Tag = PanelHelpState.hide;
      tsBtnHide.Image = EvreTix.Properties.Resources.item97;
    }


    private void ShowHelpPanel()
    {
      panelHelp.Tag = PanelHelpState.visible;
      tsBtnHide.Image = EvreTix.Properties.Resources.item98;
    }


    private void splitterHelp_SplitterMoved(object sender, SplitterEventArgs e)
    {
      // Dragging the splitter down to MinExtra counts as hiding, so the Tag and button image stay
      // in step with what the user sees.
      if (panelHelp.Width == splitterHelp.MinExtra)
        HideHelpPanel();
      else
      {
        ShowHelpPanel();
      }
    }


    #endregion

    #region IDocumentOperation Members

    public bool DefaultMenuProc(ToolBase tool)
    {
      // Menu commands go to the e-form only in e-form mode while the visual document view is
      // hidden. The && chain short-circuits, so eForm.DefaultMenuProc is not called otherwise.
      return IsEFormMode && !viewVisualDocument.Visible && eForm.DefaultMenuProc(tool);
    }
    #endregion

    #region update notes and statuses

    private void tscbStatus_TextChanged(object sender, EventArgs e)
    {
      // A nonzero _StatusComboChgLock means a status field edit is already writing flags (see
      // viewVisualDocument_DocFieldChanged), so this change is ignored to avoid a loop.
      if (_StatusComboChgLock != 0)
      {
        return;
      }

      // Raising the update lock makes UpdateStatusCombo return early while UpdateVisualStatus
      // reloads the caption.
      _StatusComboUpdateLock++;
      try
      {
        DocFlags flags = StatusComboToFlags();
        UpdateVisualStatus(flags);
      }
      finally
      {
        _StatusComboUpdateLock--;
      }
    }

    private DocFlags StatusComboToFlags()
    {
      return 0;
    }

    private void FlagsToStatusCombo(int flags)
    {

    }

    private void UpdateStatusCombo()
    {
      // Skipped while tscbStatus_TextChanged is applying a status, so the name and caption are not
      // refreshed twice.
      if (_StatusComboUpdateLock != 0)
      {
        return;
      }

      _StatusComboUpdateLock++;
      try
      {
        if (FDocData != null && FDocData.FTmpl != null)
        {
          if (Doc.FTmpl.FTmplData != null)
          {
            // The document name is taken from the template name translated by the visual document,
            // then the main window caption is reloaded to show it.
            Doc.FDocumentName = visualDoc.GetTranslatedName(this.Doc.FTmpl.FTmplData.NAME);
          }
          ZvitClientInterface.Client.Globals.MainWindow.ReloadCurrentCaption();
        }
      }
      finally
      {
        _StatusComboUpdateLock--;
      }
    }

    internal int FlagsFromVisualDoc()
    {
      // Returns 0 when there is no visual document or the "doc_flags" attribute is empty.
      if (VisualDoc != null)
      {
        string flags = VisualDoc.GetAttribute("doc_flags");
        if (!string.IsNullOrEmpty(flags))
        {
          return Convert.ToInt32(flags);
        }
      }
      return 0;
    }

    internal void FlagsToVisualDoc(DocFlags flags)
    {
      if (VisualDoc != null)
      {
        // The existing attribute is read first so that only the status bits are replaced.
        string flagsStr = VisualDoc.GetAttribute("doc_flags");
        int intFlags = (!string.IsNullOrEmpty(flagsStr)) ? Convert.ToInt32(flagsStr) : 0;

        // Clears every bit in mask 0x212C0 and leaves all bits outside it as they were, so other
        // flags stored in the same attribute survive.
        intFlags &= ~0x212C0;

        intFlags |= (int)flags;

        VisualDoc.SetAttribute("doc_flags", intFlags.ToString());
      }
    }

    private void UpdateVisualStatus(DocFlags flags)
    {
      bool silently = true;
      bool done = false;

      // If the e-form accepts the flag change, done is set and the template field loop below is
      // skipped; DocFlagsChanged may also adjust flags through ref.
      if (IsEFormMode && eForm != null)
      {
        silently = !eForm.DocFlagsChanged(ref flags);
        done = !silently;
      }

      if (silently)
      {
        IZTPDocument ztpDoc = RepManagerObject.GetZTPDocument(FDocData.FTmpl.FTmplData.CHARCODE);
        if (ztpDoc != null)
        {
          int desiredIndex;
          // The first matching flag wins, in this order. For example, flags with both NEW_DOC and
          // ATTENTION_DOC give index 2 and flags with none of the four give index 0.
          if ((flags & DocFlags.DOCFLAGS_FOR_STANDART) != 0)
          {
            desiredIndex = 1;
          }
          else if ((flags & DocFlags.DOCFLAGS_NEW_DOC) != 0)
          {
            desiredIndex = 2;
          }
          else if ((flags & DocFlags.DOCFLAGS_ATTENTION_DOC) != 0)
          {
            desiredIndex = 3;
          }
          else if ((flags & DocFlags.DOCFLAGS_TRACK_DOC) != 0)
          {
            desiredIndex = 4;
          }
          else
          {
            desiredIndex = 0;
          }

          // The dictionary maps field keys to property names, so each property is looked up in
          // reverse by value to find the key that STATUS_FIELDS lists.
          var dic = ztpDoc.GetSectionFieldsDictionary("BODY NUM");
          for (int j = 0; j < VisualDoc.Properties.Length; j++)
          {
            PropertyInfo pInfo = VisualDoc.Properties[j];
            string fieldName = string.Empty;
            foreach (var item in dic)
            {
              if (item.Value == pInfo.Name)
              {
                fieldName = item.Key;
                break;
              }
            }

            // сделал массив потому что кое-где может указываться 2 поля
            for (int n = 0; n < STATUS_FIELDS.Length; n++)
            {
              // Only the group at desiredIndex gets a mark and every other matched field is
              // cleared with an empty string. A check box field gets 1 in place of "X".
              object value = (desiredIndex == n) ? "X" : string.Empty;
              foreach (var s in STATUS_FIELDS[n])
              {
                if (s == fieldName)
                {
                  if (value.ToString().Length > 0)
                  {
                    if (pInfo.IsCheckBoxType != null)
                    {
                      if (pInfo.IsCheckBoxType.GetValueOrDefault())
                      {
                        value = 1;
                      }
                    }
                  }

                  VisualDoc.SetValue(pInfo, value);
                  // Writing any status field counts as done, which skips CalcDocument below.
                  done = true;
                  break;
                }
              }
            }

          }

        }
      }

      // The attribute is written in both paths, and FlagsToVDPageFlags then reads it back to set
      // the page-level status fields.
      FlagsToVisualDoc(flags);
      // The document is recalculated only when neither the e-form nor a template field took the
      // new status.
      if(!done) CalcDocument();
      FlagsToVDPageFlags();      

      Doc.FDocumentName = visualDoc.GetTranslatedName(this.Doc.FTmpl.FTmplData.NAME);
      viewVisualDocument.RedrawReport();
      ZvitClientInterface.Client.Globals.MainWindow.ReloadCurrentCaption();
    }


    private void btShowNotes_Click(object sender, EventArgs e)
    {

    }

    #endregion

    public bool ViewNote
    {
      get
      {
        return viewVisualDocument.ViewNote;
      }
      set
      {
        viewVisualDocument.ViewNote = value;
      }
    }

    private void btLoad1C_Click(object sender, EventArgs e)
    {
      load_from_1c_Execute(null);
    }

    private void btDetail1C_Click(object sender, EventArgs e)
    {
      doc_1cdetails_Execute(null);
    }

    private void btCloseTracePanel_Paint(object sender, PaintEventArgs e)
    {
      // The cross is drawn inside a square taken from the clip rectangle and shrunk 6 pixels per
      // side. For example, a 30×20 clip becomes 20×20 and then 8×8.
      Rectangle rc = e.ClipRectangle;

      if (rc.Width < rc.Height)
        rc.Height = rc.Width;
      else if (rc.Width > rc.Height)
        rc.Width = rc.Height;

      rc.Inflate(-6, -6);

      using (Pen pen = new Pen(Color.Black, 2.0f))
      {
        e.Graphics.DrawLine(pen, rc.Left, rc.Top, rc.Right, rc.Bottom);
        e.Graphics.DrawLine(pen, rc.Right, rc.Top, rc.Left, rc.Bottom);
      }
    }

    private void UCDocEdit2_Resize(object sender, EventArgs e)
    {

    }

    private void lblAction_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
    {

    }

    private void ctx_Collapse(object sender, EventArgs e)
    {

    }

    public bool EnableErrorTab
    {
      get
      {
        // Without edit parameters the error tab is reported as disabled.
        if (EditParams == null)
          return false;
        return EditParams.EnableErrorTab;
      }
    }

    public void OnProto(ZDocumentImplData doc, ZvitInterface.Doc.ProtoEventArgs e)
    {
      if (EditParams != null)
        EditParams.OnProto(doc, e);
    }

    #region xTab

    public void ActiveTabChanged(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e)
    {

    }

    public void ActiveTabChanging(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventArgs e)
    {

    }
    #endregion

    #region tatus doc

    /// <summary>
    /// Builds, once per editor, the list of status field names per status group from the template
    /// and caches it in _DocFlagStatusList. If the template cannot be found, nothing is cached and
    /// the current cached value (null on the first call) is returned.
    /// </summary>
    private string[][] GetDocFlagStatusList()
    {
      if (_DocFlagStatusList != null)
        return _DocFlagStatusList;

      IZTPDocument ztpDoc = RepManagerObject.GetZTPDocument(FDocData.FTmpl.FTmplData.CHARCODE);
      if (ztpDoc != null)
      {
        bool showAll = true;
        var dicParam = ztpDoc.GetSectionFieldsDictionary("PARAMETERS");
        if (dicParam != null)
        {
          foreach (var item in dicParam)
          {
            // The parameter name is compared in upper case, and the value must be "1" to hide the
            // third group's placeholder field.
            if (item.Key.ToUpper() == "FORM_ZVTANDNEWONLY" && item.Value.ToUpper() == "1")
            {
              showAll = false;
              break;
            }
          }
        }


        _DocFlagStatusList = new string[3][];
        var dic = ztpDoc.GetSectionFieldsDictionary("BODY NUM");
        for (int i = 0; i < STATUS_FIELDS.Length; i++)
        {
          List<string> lst = new List<string>();
          List<string> lstEx = new List<string>(STATUS_FIELDS[i]);
          if (dic != null)
          {
            foreach (var item in dic)
            {
              // Each key listed for the group contributes the template property name it maps to.
              if (lstEx.Contains(item.Key))
              {
                lst.Add(item.Value);
              }
            }
          }

          // A group with no template fields gets a placeholder name such as "FLAGSTATUSN1" for
          // group 0, unless it is group 2 and FORM_ZVTANDNEWONLY is set. In every other case an
          // empty string is appended, so a group with fields ["N10"] becomes ["N10", ""].
          if (lst.Count == 0 && (showAll || i != 2))
          {
            lst.Add("FLAGSTATUSN" + (i + 1).ToString());
          }
          else
          {
            lst.Add(string.Empty);
          }

          _DocFlagStatusList[i] = lst.ToArray();
        }
      }

      return _DocFlagStatusList;
    }

    private void FlagsToVDPageFlags()
    {
      // Runs only for documents that use the status field list.
      if (!_DocHasFlagStatusList)
      {
        return;
      }

      DocFlags flags0 = (DocFlags)FlagsFromVisualDoc();
      int desiredIndex = 0;
      // Only three groups are driven here: FOR_STANDART gives 1, NEW_DOC gives 2, and anything
      // else gives 0.
      if ((flags0 & DocFlags.DOCFLAGS_FOR_STANDART) != 0)
      {
        desiredIndex = 1;
      }
      else if ((flags0 & DocFlags.DOCFLAGS_NEW_DOC) != 0)
      {
        desiredIndex = 2;
      }

      var flags = GetDocFlagStatusList();
      if (flags == null)
        return;

      bool isScriptAllow = false;
      try
      {
        // Template scripts are switched off while status fields are written, and the finally block
        // below restores the previous setting even if SetValue throws.
        if (this.visualDoc.Script != null)
        {
          isScriptAllow = this.visualDoc.Script.isScriptAllow;
          this.visualDoc.Script.isScriptAllow = false;
        }

        for (int j = 0; j < flags.Length; j++)
        {
          foreach (var item in flags[j])
          {
            var pInfo = this.visualDoc.GetPropertyInfoByName(item);
            if (pInfo != null)
            {
              // Fields of the other groups are set to 0, so only the chosen group shows a mark.
              if (j != desiredIndex)
              {
                this.visualDoc.SetValue(pInfo, 0);
              }
              else
              {
                object value = "X";
                if (pInfo.IsCheckBoxType != null)
                {
                  if (pInfo.IsCheckBoxType.GetValueOrDefault())
                  {
                    value = 1;
                  }
                }
                if (value.ToString().Length == 0)
                  value = 0;
                this.visualDoc.SetValue(pInfo, value);
              }

            }
          }

        }
      }
      finally
      {
        if (this.visualDoc.Script != null)
        {
          this.visualDoc.Script.isScriptAllow = isScriptAllow;
        }
      }

      // The focused cell is reset after the status fields are rewritten.
      viewVisualDocument.ResetCurrentCellFocus();
    }

    // событие вызывается при изменении
    // в том числе и при загрузке документов и при пересчете 
    // поэтому если надо устанавливать статус, то должен быть проверка чтобы это не делалось если данные загружаются
    private void viewVisualDocument_DocFieldChanged(object sender, EventArgs e)
    {
      DocFieldChangedEventArgs args = e as DocFieldChangedEventArgs;
      if (args == null)
      {
        return;
      }

      // Edit parameters receive every field change, even on documents without status fields.
      if (EditParams != null)
        EditParams.OnPostDocValueChanged(this, args);

      if (!_DocHasFlagStatusList)
      {
        return;
      }

      int indexStatus = -1;
      // Finds the first status group, compared case-insensitively, that contains the changed
      // field; fields outside all groups leave the flags alone.
      for (int j = 0; j < GetDocFlagStatusList().Length; j++)
      {
        if (indexStatus != -1)
          break;
        foreach (var item in GetDocFlagStatusList()[j])
        {
          if (String.Compare(item, args.DocFieldName, true) == 0)
          {
            indexStatus = j;
            break;
          }
        }
      }

      if (indexStatus == -1)
      {
        return;
      }

      // Checked after the group search, so a change made while flags are already being written
      // does not start another write.
      if (_StatusComboChgLock != 0)
      {
        return;
      }

      try
      {
        _StatusComboChgLock++;
        DocFlags desiredFlags = 0;
        // The group index matches the priority order used by UpdateVisualStatus. Group 0 means no
        // status bit, so only the masked status bits are cleared.
        switch (indexStatus)
        {
          case 0:
            desiredFlags = (DocFlags)0;
            break;
          case 1:
            desiredFlags = DocFlags.DOCFLAGS_FOR_STANDART;
            break;
          case 2:
            desiredFlags = DocFlags.DOCFLAGS_NEW_DOC;
            break;
          case 3:
            desiredFlags = DocFlags.DOCFLAGS_ATTENTION_DOC;
            break;
          case 4:
            desiredFlags = DocFlags.DOCFLAGS_TRACK_DOC;
            break;
        }

        FlagsToVisualDoc(desiredFlags);
      }
      finally
      {
        _StatusComboChgLock--;
      }
    }
    #endregion

    private void viewVisualDocument_DocFieldChangedHandler(object sender, EventArgs e)
    {
      // Subscribers are notified first, before any flag handling below.
      if (OnDocFieldChanged != null)
        OnDocFieldChanged(this, e as DocFieldChangedEventArgs);

      if (Doc != null)
      {
        if (NaklFunction.IsNaklForm((long)Doc.FormCode) || NaklFunction.IsExciseForm((long)Doc.FormCode))
        { //другие события меняют поле, надо авторасчитать накладную перед ее выгрузкой
          // A field change on a tax invoice or excise form marks the invoice as changed after its
          // last check.
          _NaklDocChangedAfterCheck = true;

          if (NaklFunction.IsD2Form((long)Doc.FormCode) || NaklFunction.IsExciseUpdate((long)Doc.FormCode))
          {
            // For D2 and excise update forms, a change also clears the send-possibility check and
            // refreshes the action labels.
            _DocInfo.SendPossiblityChecked = false;
            SetActionLabels();
          }
        }
      }

      //сбрасываем подсветку отправки если изменилось что-то по шаблонам с авторасчетом
      if (Doc != null && visualDoc != null && !AutoCalcChecked && !_DocHasFlagStatusList)
      {
        DocFieldChangedEventArgs args = e as DocFieldChangedEventArgs;
        if (args == null)
        {
          return;
        }

        if (args.DocFieldTable == "MAIN")
        {
          var column = visualDoc.GetPropertyInfoByName(args.DocFieldName);
          if (column == null) return;

          // A check box ticked in the MAIN table (parsed value 1 or more) whose CheckType is
          // visible and whose CheckVal is 0–2 sets the status bits directly. For example, CheckVal
          // 1 clears FOR_STANDART and sets NEW_DOC, while CheckVal 0 just clears both.
          if (column.IsCheckBoxType.HasValue && column.IsCheckBoxType.Value)
          {
            if (column.CheckType.HasValue)
            {
              int i;
              if (column.CheckType.Value == MELVILIA.Report.Info.EFieldChkType.visible && !string.IsNullOrEmpty(column.CheckVal)
                && int.TryParse(args.DocFieldVal, out i) && i >= 1)
              {
                int nCheckValue = 0;
                int.TryParse(column.CheckVal, out nCheckValue);
                if (nCheckValue >= 0 && nCheckValue <= 2)
                {
                  int nFlags;
                  // If the attribute does not parse, TryParse leaves nFlags at 0 and the status
                  // starts from no flags.
                  int.TryParse(visualDoc.GetAttribute("doc_flags"), out nFlags);
                  // снят старый статус 
                  nFlags &= ~(int)DocFlags.DOCFLAGS_NEW_DOC;
                  nFlags &= ~(int)DocFlags.DOCFLAGS_FOR_STANDART;


                  switch (nCheckValue)
                  {
                    case 1:
                      nFlags |= (int)DocFlags.DOCFLAGS_NEW_DOC;// Новый док
                      break;
                    case 2:
                      nFlags |= (int)DocFlags.DOCFLAGS_FOR_STANDART;
                      break;
                  }

                  visualDoc.SetAttribute("doc_flags", nFlags.ToString());
                }
              }
            }
          }
        }
      }
    }

    private void viewVisualDocument_DocFieldChanging(object sender, EventArgs e)
    {
      DocFieldChangingEventArgs args = e as DocFieldChangingEventArgs;
      if (args == null)
      {
        return;
      }
      // In partial edit mode only the fields in _SearchFields are blocked. In full mode a
      // read-only editor blocks every field.
      if (isDocInPartialEditMode)
      {
        if (_SearchFields.Contains(args.DocFieldName))
        {
          args.CanceleChange = true;
          return;
        }
      }
      else if (ReadOnly)
      {
        args.CanceleChange = true;
        return;
      }

      // A null value skips the date checks and the status clearing below.
      if (args.DocFieldVal == null) return;


      // The date field is N11 on PN forms and N15 on D2 forms. For form codes outside the listed
      // ones that are not of the higher-than-7 kind, a date from Date01012015 onward is rejected
      // with a message and the change is cancelled.
      if ((args.DocFieldName == "N11" && NaklFunction.IsPNForm((long)FDocData.FormCode)) ||
          (args.DocFieldName == "N15" && NaklFunction.IsD2Form((long)FDocData.FormCode)))
      {
        DateTime docDate = Convert.ToDateTime(args.DocFieldVal);
        if (((FDocData.FormCode != 11530 && FDocData.FormCode != 11518) && (FDocData.FormCode != 11531 && FDocData.FormCode != 11519)) &&
            !NaklFunction.IsHigherThen7NaklForm((long)FDocData.FormCode) && (docDate >= NaklFunction.Date01012015))
        {
          MsgBox.Show($"Для даного застарілого бланку документа значення\nдати виписки не повинно перевищувати 31.12.2014", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          args.CanceleChange = true;
          return;
        }
      }

      if (args.DocFieldVal != null && IsExciseForm)
      {
        var dateField = NaklFunction.GetDateFieldName(FDocData.FormCode);
        // On excise forms, a date in the form's date field earlier than 1 March 2016 is rejected.
        if (args.DocFieldName == dateField && Convert.ToDateTime(args.DocFieldVal) < new DateTime(2016, 3, 1))
        {
          MsgBox.Show(global::EvreTix.Properties.Resources.WarnRADDocsPeriod, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          args.CanceleChange = true;
          return;
        }
      }

      if (!_DocHasFlagStatusList) return;

      var flags = GetDocFlagStatusList();
      bool exist = false;
      // Checks whether the changing field belongs to any status group, comparing
      // case-insensitively.
      for (int j = 0; j < flags.Length; j++)
      {
        if (exist) break;
        foreach (var item in flags[j])
        {
          if (String.Compare(args.DocFieldName, item, true) == 0)
          {
            exist = true;
            break;
          }
        }
      }

      if (!exist) return;

      // Clears every status field of every group, including the one being changed, so the groups
      // do not keep several marks at once.
      for (int j = 0; j < flags.Length; j++)
      {
        foreach (var item in flags[j])
        {
          var pInfo = this.visualDoc.GetPropertyInfoByName(item);
          if (pInfo != null)
          {
            this.visualDoc.SetValue(pInfo, null);
          }
        }

      }
    }

    #region VisualDoc handlers

    private void viewVisualDocument_FocusControl(ReportView sender)
    {
      // Any exception while clearing the row highlight or redrawing is swallowed, so focus
      // handling never fails.
      try
      {
        if (viewVisualDocument.ActivePage == null)
        {
          viewVisualDocument.HighLightRow(-1, false);
        }

        viewVisualDocument.HighLightRow(-1, false);
        viewVisualDocument.RedrawReport();


      }
      catch { }
    }
    #endregion

    #region controls on doc

    private void DrawFielForeground(object sender, DocumentReportFieldPaintEventArgs args)
    {
      // Field painting is handed to the edit parameters when they exist.
      if (EditParams != null)
        EditParams.OnBackFieldPaint(this, args);
    }
    #endregion


    #region Preview
    #endregion

    #region Wait view

    #endregion

    #region Menu operations

    /// <summary>
    /// Returns true unless the document subsystem is Doc and the user lacks the setting tied to the
    /// menu item. Unknown item names, other subsystems and exceptions all leave access granted.
    /// </summary>
    private bool IsToolBaseAccess(string menuItems)
    {
      bool res = true;
      try
      {
        ZFormPartSubSys ss = Doc.SubSystemType;

        switch (ss)
        {
          case ZFormPartSubSys.Doc:
            switch (menuItems)
            {
              case "add":
                if (!SubSystemAccess.IsAccess(SubSystems.Client_MainMenu, ZvitInterface.Adm.SettingsType.ACTIONS_DOCS_SEND))
                  res = false;
                break;
              // Copying needs the same send permission as adding. Saving an encrypted document
              // needs the export permission.
              case "copy":
                if (!SubSystemAccess.IsAccess(SubSystems.Client_MainMenu, ZvitInterface.Adm.SettingsType.ACTIONS_DOCS_SEND))
                  res = false;
                break;
              case "del":
                if (!SubSystemAccess.IsAccess(SubSystems.Client_MainMenu, ZvitInterface.Adm.SettingsType.ACTIONS_DOCS_DELETE))
                  res = false;
                break;
              case "print":
                if (!SubSystemAccess.IsAccess(SubSystems.Client_MainMenu, ZvitInterface.Adm.SettingsType.ACTIONS_DOCS_PRINT))
                  res = false;
                break;
              case "export":
                if (!SubSystemAccess.IsAccess(SubSystems.Client_MainMenu, ZvitInterface.Adm.SettingsType.ACTIONS_DOCS_EXPORT))
                  res = false;
                break;
              case "save_crypt_doc":
                if (!SubSystemAccess.IsAccess(SubSystems.Client_MainMenu, ZvitInterface.Adm.SettingsType.ACTIONS_DOCS_EXPORT))
                  res = false;
                break;
            }
            break;
          case ZFormPartSubSys.Notice:
          case ZFormPartSubSys.Xml:
          case ZFormPartSubSys.Txt:
          case ZFormPartSubSys.Dbf:
            break;

        }

      }
      catch
      {

      }
      return res;
    }

    private bool IsActionAccess(string href)
    {
      bool res = true;
      try
      {
        // Enum.Parse throws on an href that is not a DocActions name; the catch below then leaves
        // access granted.
        DocActions action = (DocActions)Enum.Parse(typeof(DocActions), href);
        ZFormPartSubSys ss = Doc.SubSystemType;

        switch (ss)
        {
          case ZFormPartSubSys.Doc:
            switch (action)
            {
              case DocActions.DocFile:
                if (!SubSystemAccess.IsAccess(SubSystems.Client_MainMenu, ZvitInterface.Adm.SettingsType.ACTIONS_DOCS_SEND, false))
                  res = false;
                break;
              // Print, FTP, upload and GML actions all share the export permission.
              case DocActions.DocPrint:
              case DocActions.DocFtp:
              case DocActions.UploadToNextdoor:
              case DocActions.DocGml:
                if (!SubSystemAccess.IsAccess(SubSystems.Client_MainMenu, ZvitInterface.Adm.SettingsType.ACTIONS_DOCS_EXPORT))
                  res = false;
                break;
            }
            break;
          case ZFormPartSubSys.Notice:
          case ZFormPartSubSys.Xml:
          case ZFormPartSubSys.Txt:
          case ZFormPartSubSys.Dbf:
            break;

        }

      }
      catch
      {

      }
      return res;
    }

    #endregion
  }

}
