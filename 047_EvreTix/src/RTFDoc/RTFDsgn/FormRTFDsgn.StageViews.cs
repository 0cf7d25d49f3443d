/*
 * Switches the designer between its Script, EditPreview, MOriented, XSDSchema and Operation views,
 * which share one panel container. Each switch first writes the state of the view being left back
 * into ActualRtfDoc: the text control's RTF as the "rtfreport" parameter plus the clause schema,
 * the script through PostScript, or the "mshema" or "opshema" parameter. It then records the new
 * ViewKind, suspends layout, sends the other editors back, and hides the remaining panel controls
 * except the two schema-structure panels. It also disposes any live debug preview and brings the
 * target view forward before resuming layout. The EditPreview switch builds a new report preview
 * and wires its field-selection event to the handler at the end of the file.
 */
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.Setter;
using MELVILIA.Report;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using ZvitClientInterface;
using EvreTix.RTFDoc.RTFView;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.TextControl;

namespace EvreTix.RTFDoc.RTFDsgn
{
  public partial class FormRTFDsgn : FormZBase
  {
    /// <summary>
    /// Shows the VB script editor after saving whatever the previous view held.
    /// </summary>
    private void SwitchToScript()
    {
      // The outgoing view is kept in a local because _CurrentView is set to Script before the save
      // branches run, so the branches must test the local copy.
      ViewKind currentView = this._CurrentView;
      this._CurrentView = ViewKind.Script;
      if (currentView == ViewKind.EditPreview)
      {
        // Leaving the edit preview: unused fields are cleared first, so the RTF taken next from
        // the text control no longer carries them.
        this.ClearUnusedFiedls();
        // The text control's current RTF is wrapped as an RTFReportShema and stored as the
        // "rtfreport" parameter of the same document that the clause schema is then saved into.
        RTFReportShema rtfReportShema = new RTFReportShema(TxControlGetRtf(this._UCRtfDocDsgnContainer.TxTC));
        VisualDocument actualRtfDoc = (VisualDocument) this.ActualRtfDoc;
        SetterVisualDocument.SetParam(actualRtfDoc, "rtfreport", (object) rtfReportShema);
        this._UCRtfDocDsgnContainer.SaveClauseShema(this.ActualRtfDoc);
      }
      else if (currentView == ViewKind.Script)
        this.PostScript(false);
      else if (currentView == ViewKind.MOriented)
      {
        // Leaving the MOriented view stores its freshly generated schema as "mshema". Switching
        // from Script to Script posts the script instead of saving any schema.
        VisualDocument actualRtfDoc = (VisualDocument) this.ActualRtfDoc;
        SetterVisualDocument.SetParam(actualRtfDoc, "mshema", (object) this._UCMOriented.GenerateMOShema());
      }
      else if (currentView == ViewKind.Operation)
      {
        // Leaving the Operation view stores its generated schema as "opshema".
        VisualDocument actualRtfDoc = (VisualDocument) this.ActualRtfDoc;
        SetterVisualDocument.SetParam(actualRtfDoc, "opshema", (object) this._UCOpPlanning.GenerateOpShema());
      }
      ((Control) this._UCRtfDocDsgnContainer.EdVBScript).Visible = true;
      // The TextChanged handler is detached while LoadVBScriptTxt fills the editor, so the load
      // itself does not raise VBScriptEditor_TextChanged. It is attached again right after.
      this._UCRtfDocDsgnContainer.EdVBScript.TextChanged -= new EventHandler<EventArgs>(this.VBScriptEditor_TextChanged);
      this.LoadVBScriptTxt();
      this._UCRtfDocDsgnContainer.EdVBScript.TextChanged += new EventHandler<EventArgs>(this.VBScriptEditor_TextChanged);
      // Holds the debug preview found in the panel, if any. If several are present, only the last
      // one enumerated is disposed below.
      UCRtfDocDebugView ucRtfDocDebugView = null;
      ((Control) this._UCRtfDocDsgnContainer.PanelContainer.ClientArea).SuspendLayout();
      ((Control) this._UCRtfDocDsgnContainer.PanelShemaStruct.ClientArea).SuspendLayout();
      ((Control) this._UCRtfDocDsgnContainer.PanelFieldProp.ClientArea).SuspendLayout();
      ((Control) this._UCMOriented).SendToBack();
      ((Control) this._UCRtfDocDsgnContainer.TxTC).SendToBack();
      ((Control) this._UCRtfDocDsgnContainer.OperationContainer).SendToBack();
      ((Control) this._UCRTFXSDSchema).SendToBack();
      // Hides each panel control that is neither one of the five editors nor one of the
      // schema-structure panels. The debug preview is only picked up here and removed after the
      // loop, so the collection is not changed while it is being enumerated.
      foreach (Control control in (ArrangedElementCollection) this._UCRtfDocDsgnContainer.PanelContainer.ClientArea.Controls)
      {
        // Controls are matched by Name, so any control whose Name equals one of these editors'
        // names is skipped as well.
        if (!(control.Name == this._UCRtfDocDsgnContainer.EdVBScript.Name) && !(control.Name == this._UCMOriented.Name) && !(control.Name == this._UCRtfDocDsgnContainer.TxTC.Name) && !(control.Name == this._UCRtfDocDsgnContainer.OperationContainer.Name) && !(control.Name == this._UCRTFXSDSchema.Name))
        {
          if (control is UCRtfDocDebugView)
            ucRtfDocDebugView = control as UCRtfDocDebugView;
          // The two schema-structure panels stay visible whichever view is chosen.
          if (!(control.Name == this._UCRtfDocDsgnContainer.PanelShemaStruct.Name) && !(control.Name == this._UCRtfDocDsgnContainer.PanelReestrShemaStruct.Name))
            control.Visible = false;
        }
      }
      if (ucRtfDocDebugView != null)
      {
        // The preview is unsubscribed from the selection handler, its document data is cleared,
        // and only then is it disposed and taken out of the panel. The form therefore keeps no
        // subscription on the discarded controller.
        ucRtfDocDebugView.InputControl.Controller.SelectedTxtEdChanged -= new SelectedTxtEdChangedEventHandler(this.InputControl_SelectedTxtEdChanged);
        ClearDocData(ucRtfDocDebugView.InputControl.Controller.DocImpl);
        ((Component) ucRtfDocDebugView).Dispose();
        this._UCRtfDocDsgnContainer.PanelContainer.ClientArea.Controls.Remove((Control) ucRtfDocDebugView);
      }
      ((Control) this._UCRtfDocDsgnContainer.EdVBScript).BringToFront();
      ((Control) this._UCRtfDocDsgnContainer.PanelFieldProp.ClientArea).ResumeLayout(true);
      ((Control) this._UCRtfDocDsgnContainer.PanelShemaStruct.ClientArea).ResumeLayout(true);
      ((Control) this._UCRtfDocDsgnContainer.PanelContainer.ClientArea).ResumeLayout(true);
    }

    /// <summary>
    /// Rebuilds the preview from scratch on every call, including when the preview is already
    /// showing.
    /// </summary>
    private void SwitchToEditPreview()
    {
      // Unlike the other switches, this one reads _CurrentView directly and changes it only after
      // the save branches. When the preview is already showing, the current RTF is saved first, so
      // the rebuilt preview starts from the latest edits.
      if (this._CurrentView == ViewKind.EditPreview)
      {
        this.ClearUnusedFiedls();
        RTFReportShema rtfReportShema = new RTFReportShema(TxControlGetRtf(this._UCRtfDocDsgnContainer.TxTC));
        VisualDocument actualRtfDoc = (VisualDocument) this.ActualRtfDoc;
        SetterVisualDocument.SetParam(actualRtfDoc, "rtfreport", (object) rtfReportShema);
        this._UCRtfDocDsgnContainer.SaveClauseShema(this.ActualRtfDoc);
      }
      else if (this._CurrentView == ViewKind.Script)
        this.PostScript(false);
      else if (this._CurrentView == ViewKind.MOriented)
      {
        VisualDocument actualRtfDoc = (VisualDocument) this.ActualRtfDoc;
        SetterVisualDocument.SetParam(actualRtfDoc, "mshema", (object) this._UCMOriented.GenerateMOShema());
      }
      else if (this._CurrentView == ViewKind.Operation)
      {
        VisualDocument actualRtfDoc = (VisualDocument) this.ActualRtfDoc;
        SetterVisualDocument.SetParam(actualRtfDoc, "opshema", (object) this._UCOpPlanning.GenerateOpShema());
      }
      this._CurrentView = ViewKind.EditPreview;
      // The preview wraps ActualRtfDoc with a template built from ActualRtfTmpl.TmplDS, and copies
      // the template's two null-formatting values so they apply in the preview too.
      ZDocumentImplData zvitDocumentImplData = new ZDocumentImplData((VisualDocument) this.ActualRtfDoc);
      zvitDocumentImplData.FTmpl = (ZTemplateImplData) new ZRTFTemplateImplData(this.ActualRtfTmpl.TmplDS);
      zvitDocumentImplData.FTmpl.AllNullFormatedValue = this.ActualRtfTmpl.AllNullFormatedValue;
      zvitDocumentImplData.FTmpl.NullFormatedValue = this.ActualRtfTmpl.NullFormatedValue;
      ((Control) this._UCRtfDocDsgnContainer.PanelContainer.ClientArea).SuspendLayout();
      ((Control) this._UCRtfDocDsgnContainer.PanelShemaStruct.ClientArea).SuspendLayout();
      ((Control) this._UCRtfDocDsgnContainer.PanelFieldProp.ClientArea).SuspendLayout();
      ((Control) this._UCRtfDocDsgnContainer.EdVBScript).SendToBack();
      ((Control) this._UCMOriented).SendToBack();
      ((Control) this._UCRtfDocDsgnContainer.OperationContainer).SendToBack();
      ((Control) this._UCRTFXSDSchema).SendToBack();
      // The previous preview clears the document it shares with this one, so it goes before the
      // system fields are written.
      UCRtfDocDebugView oldDebugView = null;
      // Unlike the Script, MOriented and Operation loops, this one tests for the debug preview
      // before any name filter and lists all seven kept controls in a single hide condition.
      foreach (Control control in (ArrangedElementCollection) this._UCRtfDocDsgnContainer.PanelContainer.ClientArea.Controls)
      {
        if (control is UCRtfDocDebugView)
          oldDebugView = control as UCRtfDocDebugView;
        if (!(control.Name == this._UCRtfDocDsgnContainer.EdVBScript.Name) && !(control.Name == this._UCMOriented.Name) && !(control.Name == this._UCRtfDocDsgnContainer.TxTC.Name) && !(control.Name == this._UCRtfDocDsgnContainer.OperationContainer.Name) && !(control.Name == this._UCRTFXSDSchema.Name) && !(control.Name == this._UCRtfDocDsgnContainer.PanelShemaStruct.Name) && !(control.Name == this._UCRtfDocDsgnContainer.PanelReestrShemaStruct.Name))
          control.Visible = false;
      }
      if (oldDebugView != null)
      {
        oldDebugView.InputControl.Controller.SelectedTxtEdChanged -= new SelectedTxtEdChangedEventHandler(this.InputControl_SelectedTxtEdChanged);
        ClearDocData(oldDebugView.InputControl.Controller.DocImpl);
        ((Component) oldDebugView).Dispose();
        this._UCRtfDocDsgnContainer.PanelContainer.ClientArea.Controls.Remove((Control) oldDebugView);
      }
      // System fields for the current firm arrive as a table, and only its first row is used.
      // Nothing is written when the table is null or has no rows.
      DataTable dataTable = ObjHelper.GetReps.FillSysFields(Client.Globals.CurrentFirm);
      if (dataTable != null && dataTable.Rows.Count > 0)
      {
        VisualDocument instance = zvitDocumentImplData.GetDocumentInstance();
        // A document instance without a script gets one initialised, so isScriptAllow can be
        // toggled below. The cast requires the instance to be an RTFDocument.
        if (instance.Script == null)
          ((RTFDocument) instance).ReInitScript();
        // The current isScriptAllow value is saved and scripting is turned off while the system
        // values are written. The finally block puts the saved value back even if SetValue throws.
        bool isScriptAllow = instance.Script.isScriptAllow;
        instance.Script.isScriptAllow = false;
        try
        {
          foreach (DataColumn column in dataTable.Columns)
          {
            // Only columns whose name is an existing document field are copied. For example, with
            // columns A and B and only field A present, A gets row 0's value and B is skipped.
            if (instance.FieldExists(column.ColumnName))
              ((AbstractDocumentRow) instance).SetValue(column.ColumnName, dataTable.Rows[0][column]);
          }
        }
        finally
        {
          instance.Script.isScriptAllow = isScriptAllow;
        }
      }
      // The adapter is created over the same document implementation that just received the system
      // values.
      ZvitShared.TextControl.TXTextDesktopControlAdapter desktopControlAdapter = new ZvitShared.TextControl.TXTextDesktopControlAdapter(Client.Globals.Ctx, zvitDocumentImplData);
      // Scripting is then allowed, whatever value the finally block restored, before BuildReport
      // runs.
      if (zvitDocumentImplData.GetDocumentInstance().Script != null)
        zvitDocumentImplData.GetDocumentInstance().Script.isScriptAllow = true;
      // The report is built before the view is created. The selection event wired next is detached
      // again by every switch that later disposes this preview.
      desktopControlAdapter.Controller.BuildReport();
      desktopControlAdapter.Controller.SelectedTxtEdChanged += new SelectedTxtEdChangedEventHandler(this.InputControl_SelectedTxtEdChanged);
      UCRtfDocDebugView c = new UCRtfDocDebugView(desktopControlAdapter);
      // The new preview fills the container and is placed above the editors that were sent back.
      this._UCRtfDocDsgnContainer.PanelContainer.ClientArea.Controls.Add((Control) c);
      ((Control) c).Dock = DockStyle.Fill;
      ((Control) c).BringToFront();
      ((Control) this._UCRtfDocDsgnContainer.PanelFieldProp.ClientArea).ResumeLayout(true);
      ((Control) this._UCRtfDocDsgnContainer.PanelShemaStruct.ClientArea).ResumeLayout(true);
      ((Control) this._UCRtfDocDsgnContainer.PanelContainer.ClientArea).ResumeLayout(true);
      // DoEvents lets queued window messages, including the layout resumed just above, be handled
      // before InitScrollBars runs on the new view.
      Application.DoEvents();
      c.InitScrollBars();
    }

    /// <summary>
    /// Shows the MOriented view after saving the previous view's state, and either rebinds or
    /// clears its data.
    /// </summary>
    private void SwitchToMOriented()
    {
      ViewKind currentView = this._CurrentView;
      this._CurrentView = ViewKind.MOriented;
      if (currentView == ViewKind.EditPreview)
      {
        this.ClearUnusedFiedls();
        RTFReportShema rtfReportShema = new RTFReportShema(TxControlGetRtf(this._UCRtfDocDsgnContainer.TxTC));
        VisualDocument actualRtfDoc = (VisualDocument) this.ActualRtfDoc;
        SetterVisualDocument.SetParam(actualRtfDoc, "rtfreport", (object) rtfReportShema);
        this._UCRtfDocDsgnContainer.SaveClauseShema(this.ActualRtfDoc);
      }
      else if (currentView == ViewKind.Script)
        this.PostScript(false);
      else if (currentView != ViewKind.Script && currentView == ViewKind.Operation)
      {
        // Leaving the Operation view stores its generated schema as "opshema". Re-entering
        // MOriented from MOriented saves nothing.
        VisualDocument actualRtfDoc = (VisualDocument) this.ActualRtfDoc;
        SetterVisualDocument.SetParam(actualRtfDoc, "opshema", (object) this._UCOpPlanning.GenerateOpShema());
      }
      // MOriented data is rebound only when coming from the edit preview while in DebugMode. Any
      // other origin or mode clears it.
      if (currentView == ViewKind.EditPreview && this._SelectedMode == DsgnMode.DebugMode)
        this._UCMOriented.RebindData();
      else
        this._UCMOriented.ClearData();
      // Holds the debug preview found in the panel, if any, so it can be disposed after the loop.
      UCRtfDocDebugView docDebugView = null;
      ((Control) this._UCRtfDocDsgnContainer.PanelContainer.ClientArea).SuspendLayout();
      ((Control) this._UCRtfDocDsgnContainer.PanelShemaStruct.ClientArea).SuspendLayout();
      ((Control) this._UCRtfDocDsgnContainer.PanelFieldProp.ClientArea).SuspendLayout();
      ((Control) this._UCRtfDocDsgnContainer.EdVBScript).SendToBack();
      ((Control) this._UCRtfDocDsgnContainer.TxTC).SendToBack();
      ((Control) this._UCRtfDocDsgnContainer.OperationContainer).SendToBack();
      ((Control) this._UCRTFXSDSchema).SendToBack();
      foreach (Control control in (ArrangedElementCollection) this._UCRtfDocDsgnContainer.PanelContainer.ClientArea.Controls)
      {
        if (!(control.Name == this._UCRtfDocDsgnContainer.EdVBScript.Name) && !(control.Name == this._UCMOriented.Name) && !(control.Name == this._UCRtfDocDsgnContainer.TxTC.Name) && !(control.Name == this._UCRtfDocDsgnContainer.OperationContainer.Name) && !(control.Name == this._UCRTFXSDSchema.Name))
        {
          if (control is UCRtfDocDebugView)
            docDebugView = control as UCRtfDocDebugView;
          if (!(control.Name == this._UCRtfDocDsgnContainer.PanelShemaStruct.Name) && !(control.Name == this._UCRtfDocDsgnContainer.PanelReestrShemaStruct.Name))
            control.Visible = false;
        }
      }
      if (docDebugView != null)
      {
        // Here the preview is unsubscribed and disposed without a ClearDocData call, unlike in the
        // other switches.
        docDebugView.InputControl.Controller.SelectedTxtEdChanged -= new SelectedTxtEdChangedEventHandler(this.InputControl_SelectedTxtEdChanged);
        ((Component) docDebugView).Dispose();
        this._UCRtfDocDsgnContainer.PanelContainer.ClientArea.Controls.Remove((Control) docDebugView);
      }
      ((Control) this._UCMOriented).BringToFront();
      ((Control) this._UCRtfDocDsgnContainer.PanelFieldProp.ClientArea).ResumeLayout(true);
      ((Control) this._UCRtfDocDsgnContainer.PanelShemaStruct.ClientArea).ResumeLayout(true);
      ((Control) this._UCRtfDocDsgnContainer.PanelContainer.ClientArea).ResumeLayout(true);
    }

    /// <summary>
    /// Shows the XSD schema view and regenerates its schema on every entry.
    /// </summary>
    private void SwitchToXSDSchema()
    {
      ViewKind currentView = this._CurrentView;
      this._CurrentView = ViewKind.XSDSchema;
      if (currentView == ViewKind.EditPreview)
      {
        this.ClearUnusedFiedls();
        RTFReportShema rtfReportShema = new RTFReportShema(TxControlGetRtf(this._UCRtfDocDsgnContainer.TxTC));
        VisualDocument actualRtfDoc = (VisualDocument) this.ActualRtfDoc;
        SetterVisualDocument.SetParam(actualRtfDoc, "rtfreport", (object) rtfReportShema);
        this._UCRtfDocDsgnContainer.SaveClauseShema(this.ActualRtfDoc);
      }
      else if (currentView == ViewKind.Script)
        this.PostScript(false);
      else if (currentView == ViewKind.MOriented)
      {
        VisualDocument actualRtfDoc = (VisualDocument) this.ActualRtfDoc;
        SetterVisualDocument.SetParam(actualRtfDoc, "mshema", (object) this._UCMOriented.GenerateMOShema());
      }
      else if (currentView == ViewKind.Operation)
      {
        VisualDocument actualRtfDoc = (VisualDocument) this.ActualRtfDoc;
        SetterVisualDocument.SetParam(actualRtfDoc, "opshema", (object) this._UCOpPlanning.GenerateOpShema());
      }
      ((Control) this._UCRtfDocDsgnContainer.PanelContainer.ClientArea).SuspendLayout();
      ((Control) this._UCRtfDocDsgnContainer.PanelShemaStruct.ClientArea).SuspendLayout();
      ((Control) this._UCRtfDocDsgnContainer.PanelFieldProp.ClientArea).SuspendLayout();
      ((Control) this._UCRtfDocDsgnContainer.EdVBScript).SendToBack();
      ((Control) this._UCRtfDocDsgnContainer.TxTC).SendToBack();
      ((Control) this._UCRtfDocDsgnContainer.OperationContainer).SendToBack();
      ((Control) this._UCMOriented).SendToBack();
      // Holds the debug preview found during the loop, which uses the same single hide test as the
      // edit-preview switch.
      UCRtfDocDebugView docDebugView = null;
      foreach (Control control in (ArrangedElementCollection) this._UCRtfDocDsgnContainer.PanelContainer.ClientArea.Controls)
      {
        if (control is UCRtfDocDebugView)
          docDebugView = control as UCRtfDocDebugView;
        if (!(control.Name == this._UCRtfDocDsgnContainer.EdVBScript.Name) && !(control.Name == this._UCMOriented.Name) && !(control.Name == this._UCRtfDocDsgnContainer.TxTC.Name) && !(control.Name == this._UCRtfDocDsgnContainer.OperationContainer.Name) && !(control.Name == this._UCRTFXSDSchema.Name) && !(control.Name == this._UCRtfDocDsgnContainer.PanelShemaStruct.Name) && !(control.Name == this._UCRtfDocDsgnContainer.PanelReestrShemaStruct.Name))
          control.Visible = false;
      }
      if (docDebugView != null)
      {
        docDebugView.InputControl.Controller.SelectedTxtEdChanged -= new SelectedTxtEdChangedEventHandler(this.InputControl_SelectedTxtEdChanged);
        ClearDocData(docDebugView.InputControl.Controller.DocImpl);
        ((Component) docDebugView).Dispose();
        this._UCRtfDocDsgnContainer.PanelContainer.ClientArea.Controls.Remove((Control) docDebugView);
      }
      // The XSD control is made visible explicitly, then its schema is generated from
      // ParentRtfTmpl and the text control's current content.
      this._UCRTFXSDSchema.Visible = true;
      this._UCRTFXSDSchema.GenerateSchema(this.ParentRtfTmpl, this._UCRtfDocDsgnContainer.TxTC);
      ((Control) this._UCRTFXSDSchema).BringToFront();
      ((Control) this._UCRtfDocDsgnContainer.PanelFieldProp.ClientArea).ResumeLayout(true);
      ((Control) this._UCRtfDocDsgnContainer.PanelShemaStruct.ClientArea).ResumeLayout(true);
      ((Control) this._UCRtfDocDsgnContainer.PanelContainer.ClientArea).ResumeLayout(true);
    }

    /// <summary>
    /// Shows the operation container. It has no save branch for Operation, so only EditPreview,
    /// Script and MOriented state is written back here.
    /// </summary>
    private void SwitchToDogOperation()
    {
      ViewKind currentView = this._CurrentView;
      this._CurrentView = ViewKind.Operation;
      if (currentView == ViewKind.EditPreview)
      {
        this.ClearUnusedFiedls();
        RTFReportShema rtfReportShema = new RTFReportShema(TxControlGetRtf(this._UCRtfDocDsgnContainer.TxTC));
        VisualDocument actualRtfDoc = (VisualDocument) this.ActualRtfDoc;
        SetterVisualDocument.SetParam(actualRtfDoc, "rtfreport", (object) rtfReportShema);
        this._UCRtfDocDsgnContainer.SaveClauseShema(this.ActualRtfDoc);
      }
      else if (currentView == ViewKind.Script)
        this.PostScript(false);
      else if (currentView == ViewKind.MOriented)
      {
        VisualDocument actualRtfDoc = (VisualDocument) this.ActualRtfDoc;
        SetterVisualDocument.SetParam(actualRtfDoc, "mshema", (object) this._UCMOriented.GenerateMOShema());
      }
      // Holds the debug preview found in the panel, if any. The loop below uses the same nested
      // filter as the Script and MOriented switches.
      UCRtfDocDebugView docDebugView = null;
      ((Control) this._UCRtfDocDsgnContainer.PanelContainer.ClientArea).SuspendLayout();
      ((Control) this._UCRtfDocDsgnContainer.PanelShemaStruct.ClientArea).SuspendLayout();
      ((Control) this._UCRtfDocDsgnContainer.PanelFieldProp.ClientArea).SuspendLayout();
      ((Control) this._UCMOriented).SendToBack();
      ((Control) this._UCRtfDocDsgnContainer.TxTC).SendToBack();
      ((Control) this._UCRtfDocDsgnContainer.EdVBScript).SendToBack();
      ((Control) this._UCRTFXSDSchema).SendToBack();
      foreach (Control control in (ArrangedElementCollection) this._UCRtfDocDsgnContainer.PanelContainer.ClientArea.Controls)
      {
        if (!(control.Name == this._UCRtfDocDsgnContainer.EdVBScript.Name) && !(control.Name == this._UCMOriented.Name) && !(control.Name == this._UCRtfDocDsgnContainer.TxTC.Name) && !(control.Name == this._UCRtfDocDsgnContainer.OperationContainer.Name) && !(control.Name == this._UCRTFXSDSchema.Name))
        {
          if (control is UCRtfDocDebugView)
            docDebugView = control as UCRtfDocDebugView;
          if (!(control.Name == this._UCRtfDocDsgnContainer.PanelShemaStruct.Name) && !(control.Name == this._UCRtfDocDsgnContainer.PanelReestrShemaStruct.Name))
            control.Visible = false;
        }
      }
      if (docDebugView != null)
      {
        docDebugView.InputControl.Controller.SelectedTxtEdChanged -= new SelectedTxtEdChangedEventHandler(this.InputControl_SelectedTxtEdChanged);
        // The preview's document data is cleared before the control is disposed and removed.
        ClearDocData(docDebugView.InputControl.Controller.DocImpl);
        ((Component) docDebugView).Dispose();
        this._UCRtfDocDsgnContainer.PanelContainer.ClientArea.Controls.Remove((Control) docDebugView);
      }
      ((Control) this._UCRtfDocDsgnContainer.OperationContainer).BringToFront();
      ((Control) this._UCRtfDocDsgnContainer.PanelFieldProp.ClientArea).ResumeLayout(true);
      ((Control) this._UCRtfDocDsgnContainer.PanelShemaStruct.ClientArea).ResumeLayout(true);
      ((Control) this._UCRtfDocDsgnContainer.PanelContainer.ClientArea).ResumeLayout(true);
    }

    /// <summary>
    /// Syncs the field tree and the edit actions with the field chosen in a preview's text control.
    /// </summary>
    private void InputControl_SelectedTxtEdChanged(object sender, SelectedTxtEdEventArgs args)
    {
      SelectedTxtEdEventArgs txtEdEventArgs = args;
      // An event without arguments carries no field name and is ignored.
      if (txtEdEventArgs == null)
        return;
      // The sender must be the preview's controller, or this cast throws.
      ITXController itxController = (ITXController) sender;
      try
      {
        // The adapter's layout is suspended while the tree selection and the edit-action state
        // change, and resumed in finally even if either step throws.
        itxController.Adapter.SuspendLayout();
        // The event's field name is passed through AddLeftAndRightCharField, and the tree is
        // searched for the name that helper returns.
        this.SelectTreeField(RtfFieldsHelper.AddLeftAndRightCharField(txtEdEventArgs.FieldName));
        this.SetEditActionsState();
        // Focus goes back to the adapter after the tree selection changes.
        itxController.Adapter.Focus();
      }
      finally
      {
        itxController.Adapter.ResumeLayout();
      }
    }
  }
}
