/*
 * Hosts a register-selection adapter in automatic-processing mode, filtered by a run type and
 * document type codes that subclasses can override. When the adapter reports a selection,
 * SelectOperation opens each selected card code. It sends the document to the RTF document view,
 * to the incoming or outgoing editor (chosen by the NAKL_TYPE field), or to the default view.
 * Errors are reduced to their base exception and shown in a message box. A wait indicator stays up
 * for the whole loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using EvreTix.Doc;
using EvreTix.RTFDoc.RTFView;
using ZvitShared.AutomaticProcessing.Settings;

namespace EvreTix.CorrespondenceJournal.Monitors
{
  public class UCProcNaklMonitor : UCProcMonitorBase
  {
    protected EvreTix.RTFDoc.RTFView.UCSelectPDRstAdapter _UCSelPDRstAdapter;

    private System.ComponentModel.IContainer components = null;

    public UCProcNaklMonitor(List<AutoProcItemSettBase> settList)
      : base(settList)
    {
      InitializeComponent();
      // Init runs from the constructor, so overrides of RunTp and DocTypeListFilter are used even
      // before a subclass constructor body runs.
      Init();
    }

    public void Init()
    {
      // SelectOperation is passed as the adapter's selection callback; it is the only route from a
      // user selection to opening documents.
      var par = new EvreTix.RTFDoc.RTFView.SelectPDRstInitParam(RunTp, DocTypeListFilter)
      {
        IsAutoProc = true, 
        ConfigFileName = "В режимі монітора операції не доступні",
        SelEventHandler = new EventHandler(SelectOperation)
      };
      _UCSelPDRstAdapter = new UCSelectPDRstAdapter(par);
      _UCSelPDRstAdapter.Dock = DockStyle.Fill;
      this.Controls.Add(_UCSelPDRstAdapter);
    }

    protected virtual RstRunType RunTp
    {
      get { return RstRunType.TaxNaklReestr; }
    }

    protected virtual List<int> DocTypeListFilter
    {
      // A new list is built on each read, so a caller that changes it does not affect later reads.
      get { return new List<int>() { 10100, 10101 }; }
    }        
 
    public override string TabCaption
    {
      get
      {
        return "Монітор податкових накладних";
      }
    }

    public void SelectOperation(object sender, EventArgs args)
    {
      // With nothing selected it returns before the wait indicator is shown, so there is nothing
      // to hide.
      if (_UCSelPDRstAdapter.SelectedCardCodes == null || _UCSelPDRstAdapter.SelectedCardCodes.Count == 0)
        return;

      object waitObj = Client.Globals.MainWindow.ShowWait(GalsaRix.WaitDocLoad);
      // Pumps messages so the wait window can paint before the blocking loop starts.
      Application.DoEvents();
      try
      {
        try
        {
          foreach (var rstCode in _UCSelPDRstAdapter.SelectedCardCodes)
          {
            ZvitInterface.ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(rstCode, false);
            if (doc.FTmpl is ZRTFTemplateImplData)
            {
              UCDoc.Run(new UCDocRunParams()
              {
                CardCode = rstCode,
                RtfPartMode = ((ZRTFTemplateImplData)doc.FTmpl).RTFPart,
                DocImplData = doc
              });
            }
            else if (NaklFunction.IsNaklForm(doc.FormCode))            
            {
              // A value of 0 gives the incoming edit parameters; any other value gives the
              // outgoing ones.
              if (((MELVILIA.Document.Data.AbstractDocumentRow)doc.GetDocumentInstance()).GetLongValue("NAKL_TYPE") == 0)
              {
                DocManager.OpenDocView(doc, new EvreTix.Nakl.InNaklEditParams(),
                 SubSystems.BookkeepingNakl | SubSystems.BookkeepingReal, false);
              }
              else
              {
                DocManager.OpenDocView(doc, new EvreTix.Nakl.OutNaklEditParams(),
                  SubSystems.BookkeepingNakl | SubSystems.BookkeepingReal, false);
              }  
            }
            else
            {
              DocManager.OpenDocView(doc, SubSystems.BookkeepingNakl | SubSystems.BookkeepingReal);
            }  
          }
        }
        catch (Exception baseEx)
        {
          // Rethrows the innermost exception, so a wrapped DocOperationException still reaches its
          // own handler below.
          throw baseEx.GetBaseException();
        }
      }
      catch (DocOperationException ex)
      {
        MsgBox.Show(ex.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (Exception ex) 
      {
        string msg = ex.Message;
        if (ex.InnerException != null)
          msg = ex.InnerException.Message;
        MsgBox.Show(msg, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        // The first failing document ends the loop, and the remaining codes are not opened; the
        // indicator is still hidden.
        Client.Globals.MainWindow.HideWait(waitObj);
      }
    }

    public override void RefreshView()
    {
      base.RefreshView();
      // The adapter is created in Init, so this works only after construction has finished.
      _UCSelPDRstAdapter.AutoRefreshView();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "ProcNaklMonitor";
      this.Size = new System.Drawing.Size(476, 276);
      this.ResumeLayout(false);
    }
  }
}
