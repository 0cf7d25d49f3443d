/*
 * Shows one document's card fields in bound editors and writes user edits back into the document.
 * Reload reads values by key from the document into a DocData object, and data binding pushes them
 * into the editors. DocData raises PropertyChanged on each real change, and
 * DocData_PropertyChanged writes the new value back under its key, but only while _LockDataChanged
 * is zero. Reload raises that counter so that loading does not echo back into the document. The
 * host should call Reload before SetReadonly or the status getters, and call EndEdit to flush
 * pending editor values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitInterface;
using ZvitInterface.RTFDoc;
namespace EvreTix.RTFDoc.RTFView.EveryDoc
{
  /// <summary>
  /// Editor for one document's card fields, bound to a private DocData copy that mirrors the
  /// document's keyed values.
  /// </summary>
  public class UCSevOvvDocInfo : UserControl, IEveryDocZoom
  {
    /// <summary>
    /// Document wrapper passed to Reload; SetReadonly and the status getters read it, so they need
    /// a prior Reload.
    /// </summary>
    private ZDocumentImplData _ZDoc;
    /// <summary>
    /// Document the values are read from and written to; while it is null, every write-back in
    /// DocData_PropertyChanged is skipped.
    /// </summary>
    private MELVILIA.Document.VisualDocument _VDoc;
    private UCSevOvvDocInfo.DocData _DocData;
    /// <summary>
    /// Suppression counter: while it is above zero, DocData changes update the editors through
    /// binding but are not written to the document; a counter rather than a bool lets nested
    /// suppressions unwind correctly.
    /// </summary>
    private int _LockDataChanged;
    private System.ComponentModel.IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private Panel panel19;
    private UltraTextEditor uteComm;
    private UltraLabel ultraLabel19;
    private Panel panel18;
    private UltraTextEditor uteResult;
    private UltraLabel ultraLabel18;
    private Panel panel17;
    private UltraLabel ultraLabel17;
    private Panel panel16;
    private UltraLabel ultraLabel16;
    private Panel panel15;
    private UltraTextEditor uteRepNum;
    private UltraLabel ultraLabel15;
    private Panel panel14;
    private UltraTextEditor uteReceiverRN;
    private UltraLabel ultraLabel14;
    private Panel panel13;
    private UltraLabel ultraLabel13;
    private Panel panel12;
    private UltraLabel ultraLabel12;
    private Panel panel11;
    private UltraLabel ultraLabel11;
    private Panel panel10;
    private UltraTextEditor uteReceiver;
    private UltraLabel ultraLabel10;
    private Panel panel9;
    private UltraTextEditor uteExecutant;
    private UltraLabel ultraLabel9;
    private Panel panel8;
    private UltraTextEditor uteSender;
    private UltraLabel ultraLabel8;
    private Panel panel7;
    private UltraTextEditor uteSenderRN;
    private UltraLabel ultraLabel7;
    private Panel panel6;
    private UltraLabel ultraLabel6;
    private Panel panel5;
    private UltraTextEditor uteSummary;
    private UltraLabel ultraLabel5;
    private Panel panel4;
    private UltraLabel ultraLabel4;
    private Panel panel3;
    private UltraTextEditor uteDocPurpose;
    private UltraLabel ultraLabel3;
    private Panel panel2;
    private UltraTextEditor uteAttCount;
    private UltraLabel ultraLabel2;
    private Panel panel1;
    private UltraTextEditor uteDocName;
    private UltraLabel ultraLabel1;
    private UltraCheckEditor uceUrgent;
    private Panel panelReceiver;
    private UltraDateTimeEditor udteDocDate;
    private UltraDateTimeEditor udteDueDate;
    private Panel panel20;
    private UltraLabel ultraLabel20;
    private UltraDateTimeEditor udteRcvRegDate;
    private UltraDateTimeEditor udteSndRegDate;
    private UltraDateTimeEditor udteRepDate;
    private UltraDateTimeEditor udteRcvDate;
    /// <summary>
    /// Zoom is fixed at 1; the setter ignores its value.
    /// </summary>
    public float Zoom
    {
      get => 1f;
      set
      {
      }
    }
    /// <summary>
    /// Returns the purpose code string held in DocData, not the display name shown in
    /// uteDocPurpose.
    /// </summary>
    public string DocumentPurpose => this._DocData.DocPurpose;

    public DocStatus DocumentStatus => this._ZDoc.FStatus;

    public DocSendStt DocumentSendStt => this._ZDoc.FDocSendStt;

    public event Action<string> TasklistVisibility;

    /// <summary>
    /// Order matters: the binding source must exist before SetupBinding, and the handler is
    /// attached last, so binding setup raises no write-back.
    /// </summary>
    public UCSevOvvDocInfo()
    {
      this._DocData = new UCSevOvvDocInfo.DocData();
      this._LockDataChanged = 0;
      this.InitializeComponent();
      this.SetupBinding();
      this._DocData.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.DocData_PropertyChanged);
    }

    /// <summary>
    /// Loads every field from the document inside the suppression counter, so the DocData setters
    /// refresh the editors without writing values back. It then raises TasklistVisibility with the
    /// purpose type found in the reference book, or an empty string if no record matched. The
    /// finally block also runs on the early return when nobody is subscribed, so the counter always
    /// returns to its previous value.
    /// </summary>
    public void Reload(ZvitInterface.ZDocumentImplData doc)
    {
      this._ZDoc = doc;
      this._VDoc = this._ZDoc?.GetDocumentInstance();
      ++this._LockDataChanged;
      try
      {
        // Stays empty unless the reference lookup below succeeds; that empty value is what
        // TasklistVisibility receives in that case.
        string str = string.Empty;
        this._DocData.DocName = this._VDoc?.GetStringValue("NAMEDOC");
        this._DocData.DocDate = this._VDoc?.GetDateTimeValue("CRTDATE");
        this._DocData.DocPurpose = this._VDoc?.GetStringValue("PURPTYPE");
        Dictionary<string, object> record = ZvitInterface.ObjHelper.GetRefBook.GetRecordDirect("HBPURPDOC", "CODE", this._DocData.DocPurpose);
        // A result with more than one entry is treated as a found record. The purpose name goes
        // straight into the editor text, which is not bound, and fires uteDocPurpose_ValueChanged
        // to toggle the reply fields.
        if (record.Count > 1)
        {
          this.uteDocPurpose.Text = record["NAME"].ToString();
          str = record["PURPTYPE"].ToString();
        }
        this._DocData.Urgent = this._VDoc?.GetBoolValue("URGENT");
        this._DocData.DocSummary = this._VDoc?.GetStringValue("SUMMARY");
        this._DocData.SenderName = this._VDoc?.GetStringValue("NAMESND");
        this._DocData.SenderRN = this._VDoc?.GetStringValue("REGNUMSND");
        this._DocData.SenderRegDate = this._VDoc?.GetDateTimeValue("REGDATESND");
        this._DocData.DueDate = this._VDoc?.GetDateTimeValue("DUEDATE");
        this._DocData.Executant = this._VDoc?.GetStringValue("EXECUTANT");
        MELVILIA.Document.VisualDocument documentInstance = this._ZDoc.GetDocumentInstance();
        MELVILIA.Document.Data.IDocumentTable table = documentInstance.GetTable("TAB1");
        // The receiver name comes from table TAB1 only when it has exactly one row; zero or
        // several rows give an empty name.
        if (table.GetRowCount() != 1)
        {
          this._DocData.ReceiverName = string.Empty;
        }
        else
        {
          MELVILIA.Document.Data.IDocumentRow documentRow = table.GetRow(0);
          this._DocData.ReceiverName = documentRow.GetValue("NAME") as string;
        }
        this._DocData.RcvDate = this._VDoc?.GetDateTimeValue("RCVDATE");
        this._DocData.ReceiverRegDate = this._VDoc?.GetDateTimeValue("REGDATE");
        this._DocData.ReceiverRN = documentInstance?.GetStringValue("REGNUMRCV");
        this._DocData.SrcRepRN = documentInstance?.GetStringValue("REPREGNUMSND");
        this._DocData.SrcRepRegDate = this._VDoc?.GetDateTimeValue("REPCRTDATE");
        this._DocData.AccResult = documentInstance?.GetStringValue("RESULT");
        this._DocData.AccComment = documentInstance?.GetStringValue("COMM");
        // The early return still passes through finally, so the counter is decremented either way.
        if (this.TasklistVisibility == null)
          return;
        this.TasklistVisibility(str);
      }
      finally
      {
        --this._LockDataChanged;
      }
    }

    /// <summary>
    /// Forces every listed binding to push its control's current value into DocData. Any resulting
    /// change then reaches DocData_PropertyChanged and is written to the document, unless a Reload
    /// is in progress.
    /// </summary>
    public void EndEdit()
    {
      foreach (System.Windows.Forms.Binding dataBinding in this.GetAllBindings())
        dataBinding.WriteValue();
    }

    /// <summary>
    /// Enables or disables editors from the send state and the card's route. Worked example: when
    /// the send state is neither 0 nor Send, the main fields are disabled. Otherwise they are
    /// enabled only for route FromAnswer, so a ToAnswer card that is not in progress gets them
    /// disabled.
    /// </summary>
    public void SetReadonly()
    {
      bool is_inprogress = this._ZDoc.FDocSendStt != 0 && this._ZDoc.FDocSendStt != DocSendStt.Send;
      RTFDocRoute docRoute = ZvitInterface.ObjHelper.GetRTFs.GetDocRoute(this._ZDoc.FCardCode);
      this.uteDocName.Enabled = this.uteDocPurpose.Enabled = this.uceUrgent.Enabled = this.uteSummary.Enabled = this.uteSender.Enabled = this.uteSenderRN.Enabled = this.udteSndRegDate.Enabled = this.udteDueDate.Enabled = this.uteExecutant.Enabled = !is_inprogress ? docRoute == RTFDocRoute.FromAnswer : !is_inprogress;
      // The non-short-circuit | evaluates both operands; either a ToAnswer route or an in-progress
      // state locks the four reply fields.
      if (docRoute == RTFDocRoute.ToAnswer | is_inprogress)
        this.uteRepNum.Enabled = this.udteRepDate.Enabled = this.uteResult.Enabled = this.uteComm.Enabled = false;
      // The purpose code string is parsed as an integer, so it must be numeric. Only a FromAnswer
      // card whose code is above Reporting's gets its purpose editor disabled.
      if (Convert.ToInt32(this._DocData.DocPurpose) <= Convert.ToInt32(SEVOVV_PurpType.Reporting) || docRoute != RTFDocRoute.FromAnswer)
        return;
      this.uteDocPurpose.Enabled = false;
    }

    /// <summary>
    /// Each binding uses OnPropertyChanged mode, so each edit reaches DocData, and through its
    /// event the document, without waiting for validation. Date editors bind to Value so that a
    /// null nullable date clears the editor.
    /// </summary>
    private void SetupBinding()
    {
      this.uteDocName.DataBindings.Add(new System.Windows.Forms.Binding("Text", (object) this._DocData, "DocName", true, DataSourceUpdateMode.OnPropertyChanged));
      this.udteDocDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", (object) this._DocData, "DocDate", true, DataSourceUpdateMode.OnPropertyChanged)
      {
        FormattingEnabled = true
      });
      this.uteAttCount.DataBindings.Add(new System.Windows.Forms.Binding("Text", (object) this._DocData, "AttCnt", true, DataSourceUpdateMode.OnPropertyChanged));
      this.uceUrgent.DataBindings.Add(new System.Windows.Forms.Binding("Checked", (object) this._DocData, "Urgent", true, DataSourceUpdateMode.OnPropertyChanged));
      this.uteSummary.DataBindings.Add(new System.Windows.Forms.Binding("Text", (object) this._DocData, "DocSummary", true, DataSourceUpdateMode.OnPropertyChanged));
      this.uteSender.DataBindings.Add(new System.Windows.Forms.Binding("Text", (object) this._DocData, "SenderName", true, DataSourceUpdateMode.OnPropertyChanged));
      this.uteSenderRN.DataBindings.Add(new System.Windows.Forms.Binding("Text", (object) this._DocData, "SenderRN", true, DataSourceUpdateMode.OnPropertyChanged));
      this.udteSndRegDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", (object) this._DocData, "SenderRegDate", true, DataSourceUpdateMode.OnPropertyChanged)
      {
        FormattingEnabled = true
      });
      this.udteDueDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", (object) this._DocData, "DueDate", true, DataSourceUpdateMode.OnPropertyChanged)
      {
        FormattingEnabled = true
      });
      this.uteExecutant.DataBindings.Add(new System.Windows.Forms.Binding("Text", (object) this._DocData, "Executant", true, DataSourceUpdateMode.OnPropertyChanged));
      this.uteReceiver.DataBindings.Add(new System.Windows.Forms.Binding("Text", (object) this._DocData, "ReceiverName", true, DataSourceUpdateMode.OnPropertyChanged));
      this.udteRcvDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", (object) this._DocData, "RcvDate", true, DataSourceUpdateMode.OnPropertyChanged)
      {
        FormattingEnabled = true
      });
      this.udteRcvRegDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", (object) this._DocData, "ReceiverRegDate", true, DataSourceUpdateMode.OnPropertyChanged)
      {
        FormattingEnabled = true
      });
      this.uteReceiverRN.DataBindings.Add(new System.Windows.Forms.Binding("Text", (object) this._DocData, "ReceiverRN", true, DataSourceUpdateMode.OnPropertyChanged));
      this.uteRepNum.DataBindings.Add(new System.Windows.Forms.Binding("Text", (object) this._DocData, "SrcRepRN", true, DataSourceUpdateMode.OnPropertyChanged));
      this.udteRepDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", (object) this._DocData, "SrcRepRegDate", true, DataSourceUpdateMode.OnPropertyChanged)
      {
        FormattingEnabled = true
      });
      this.uteResult.DataBindings.Add(new System.Windows.Forms.Binding("Text", (object) this._DocData, "AccResult", true, DataSourceUpdateMode.OnPropertyChanged));
      this.uteComm.DataBindings.Add(new System.Windows.Forms.Binding("Text", (object) this._DocData, "AccComment", true, DataSourceUpdateMode.OnPropertyChanged));
    }

    /// <summary>
    /// Yields the bindings of a fixed list of editors in this order; EndEdit writes back exactly
    /// these.
    /// </summary>
    private IEnumerable<System.Windows.Forms.Binding> GetAllBindings()
    {
      foreach (System.Windows.Forms.Control dataBindingsSource in new System.Windows.Forms.Control[17]
      {
        this.uteDocName,
        this.udteDocDate,
        this.uteAttCount,
        this.uceUrgent,
        this.uteSummary,
        this.uteSender,
        this.uteSenderRN,
        this.udteSndRegDate,
        this.udteDueDate,
        this.uteExecutant,
        this.uteReceiver,
        this.udteRcvRegDate,
        this.uteReceiverRN,
        this.uteRepNum,
        this.udteRepDate,
        this.uteResult,
        this.uteComm
      })
      {
        foreach (System.Windows.Forms.Binding dataBinding in dataBindingsSource.DataBindings)
          yield return dataBinding;
      }
    }

    /// <summary>
    /// Maps each DocData property name to its document key and writes the new value. Names without
    /// a case are ignored, and nothing is written while Reload holds the counter or while no
    /// document is loaded.
    /// </summary>
    private void DocData_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      if (this._LockDataChanged != 0)
        return;
      switch (e.PropertyName)
      {
        case "AccComment":
          this._VDoc?.SetValue("COMM", (object) this._DocData.AccComment);
          break;
        case "AccResult":
          this._VDoc?.SetValue("RESULT", (object) this._DocData.AccResult);
          break;
        case "AttCnt":
          this._VDoc?.SetValue("COUNTATT", (object) this._DocData.AttCnt);
          break;
        case "DocDate":
          this._VDoc?.SetValue("CRTDATE", (object) this._DocData.DocDate);
          break;
        case "DocName":
          this._VDoc?.SetValue("NAMEDOC", (object) this._DocData.DocName);
          break;
        case "DocPurpose":
          this._VDoc?.SetValue("PURPTYPE", (object) this._DocData.DocPurpose);
          break;
        case "DocSummary":
          this._VDoc?.SetValue("SUMMARY", (object) this._DocData.DocSummary);
          break;
        case "DueDate":
          this._VDoc?.SetValue("DUEDATE", (object) this._DocData.DueDate);
          break;
        case "Executant":
          this._VDoc?.SetValue("EXECUTANT", (object) this._DocData.Executant);
          break;
        case "ReceiverName":
          this._VDoc?.SetValue("NAMERCV", (object) this._DocData.ReceiverName);
          break;
        case "ReceiverRN":
          this._VDoc?.SetValue("REGNUMRCV", (object) this._DocData.ReceiverRN);
          break;
        case "ReceiverRegDate":
          this._VDoc?.SetValue("REGDATE", (object) this._DocData.ReceiverRegDate);
          break;
        case "SenderName":
          this._VDoc?.SetValue("NAMESND", (object) this._DocData.SenderName);
          break;
        case "SenderRN":
          this._VDoc?.SetValue("REGNUMSND", (object) this._DocData.SenderRN);
          break;
        case "SenderRegDate":
          this._VDoc?.SetValue("REGDATESND", (object) this._DocData.SenderRegDate);
          break;
        case "SrcRepRN":
          this._VDoc?.SetValue("REPREGNUMSND", (object) this._DocData.SrcRepRN);
          break;
        case "SrcRepRegDate":
          this._VDoc?.SetValue("REPCRTDATE", (object) this._DocData.SrcRepRegDate);
          break;
        case "Urgent":
          this._VDoc?.SetValue("URGENT", (object) this._DocData.Urgent);
          break;
      }
    }

    /// <summary>
    /// Opens the purpose reference picker with a filter that excludes the Reglament code. On a pick
    /// it sets the display text first, which toggles the reply fields, then the code, which writes
    /// PURPTYPE back. It finally raises TasklistVisibility with the picked record's purpose type.
    /// </summary>
    private void uteDocPurpose_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      List<Dictionary<string, object>> rates = new List<Dictionary<string, object>>()
      {
        new Dictionary<string, object>()
        {
          {
            "colName",
            (object) "CODE"
          },
          {
            "operType",
            (object) OperType.NotInList
          },
          {
            "val",
            (object) Convert.ToInt32(SEVOVV_PurpType.Reglament)
          }
        }
      };
      Dictionary<string, object> record = FormZvitSpr.GetRecord("HBPURPDOC", "CODE", this.uteDocPurpose.Text, new DateTime?(), new DateTime?(), (object) rates);
      // A result of one entry or fewer is treated as "nothing chosen" and leaves the current
      // purpose unchanged.
      if (record.Count <= 1)
        return;
      this.uteDocPurpose.Text = record["NAME"].ToString();
      this._DocData.DocPurpose = record["CODE"].ToString();
      if (this.TasklistVisibility == null)
        return;
      this.TasklistVisibility(record["PURPTYPE"].ToString());
    }

    /// <summary>
    /// Fills the executant from the picker; the binding's OnPropertyChanged mode then carries the
    /// new text into DocData.Executant and the EXECUTANT key.
    /// </summary>
    private void uteExecutant_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      Dictionary<string, object> record = FormZvitSpr.GetRecord("HBVO", "NAME", this.uteExecutant.Text);
      if (record.Count <= 1)
        return;
      this.uteExecutant.Text = record["NAME"].ToString();
    }

    /// <summary>
    /// Stores the count as text for the bound editor; the change is written to COUNTATT through
    /// DocData_PropertyChanged.
    /// </summary>
    public void SetAttCnt(int cnt) => this._DocData.AttCnt = cnt.ToString();

    /// <summary>
    /// Clamps the sender registration date so it is never later than now. Example: choosing
    /// tomorrow resets it to the current moment. That reset fires ValueChanged again, but the new
    /// value passes the check, so there is no loop.
    /// </summary>
    private void udteSndRegDate_ValueChanged(object sender, EventArgs e)
    {
      if (this.udteSndRegDate.DateTime <= DateTime.Now)
        return;
      this.udteSndRegDate.DateTime = DateTime.Now;
    }

    /// <summary>
    /// Enables the four reply fields when the purpose text contains the fixed substring and
    /// disables them otherwise. Whichever of this handler and SetReadonly runs last decides their
    /// final state.
    /// </summary>
    private void uteDocPurpose_ValueChanged(object sender, EventArgs e)
    {
      string str = "Звітність";
      if (this.uteDocPurpose.Text.IndexOf(str) >= 0)
      {
        this.uteRepNum.Enabled = this.udteRepDate.Enabled = this.uteResult.Enabled = this.uteComm.Enabled = true;
      }
      else
      {
        this.uteRepNum.Enabled = this.udteRepDate.Enabled = this.uteResult.Enabled = this.uteComm.Enabled = false;
      }
    }

    /// <summary>
    /// Runs the purpose check once on load, so the reply fields match whatever text the editor
    /// already holds.
    /// </summary>
    private void UCSevOvvDocInfo_Load(object sender, EventArgs e) => this.uteDocPurpose_ValueChanged(sender, e);

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a four-column table with fixed 40-pixel outer margins; each field panel sits in
    /// column 1, spans two columns and pairs a label with its editor. The receiver and reply panels
    /// are docked top-down inside panelReceiver at row 22. The receiver, registration, creation
    /// date and attachment-count editors start disabled and read-only. The purpose editor is
    /// read-only, so it changes only through its picker button. Date editors start with a null
    /// value and the dd.MM.yyyy format. Load, the two ValueChanged handlers and both picker buttons
    /// are wired here.
    /// </summary>
    private void InitializeComponent()
    {
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      EditorButton editorButton1 = new EditorButton();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
      EditorButton editorButton2 = new EditorButton();
      Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
      this.tableLayoutPanel1 = new TableLayoutPanel();
      this.panelReceiver = new Panel();
      this.panel19 = new Panel();
      this.uteComm = new UltraTextEditor();
      this.ultraLabel19 = new UltraLabel();
      this.panel18 = new Panel();
      this.uteResult = new UltraTextEditor();
      this.ultraLabel18 = new UltraLabel();
      this.panel17 = new Panel();
      this.udteRepDate = new UltraDateTimeEditor();
      this.ultraLabel17 = new UltraLabel();
      this.panel15 = new Panel();
      this.uteRepNum = new UltraTextEditor();
      this.ultraLabel15 = new UltraLabel();
      this.panel16 = new Panel();
      this.ultraLabel16 = new UltraLabel();
      this.panel14 = new Panel();
      this.uteReceiverRN = new UltraTextEditor();
      this.ultraLabel14 = new UltraLabel();
      this.panel13 = new Panel();
      this.udteRcvRegDate = new UltraDateTimeEditor();
      this.ultraLabel13 = new UltraLabel();
      this.panel12 = new Panel();
      this.udteRcvDate = new UltraDateTimeEditor();
      this.ultraLabel12 = new UltraLabel();
      this.panel10 = new Panel();
      this.uteReceiver = new UltraTextEditor();
      this.ultraLabel10 = new UltraLabel();
      this.panel11 = new Panel();
      this.udteDueDate = new UltraDateTimeEditor();
      this.ultraLabel11 = new UltraLabel();
      this.panel9 = new Panel();
      this.uteExecutant = new UltraTextEditor();
      this.ultraLabel9 = new UltraLabel();
      this.panel8 = new Panel();
      this.uteSender = new UltraTextEditor();
      this.ultraLabel8 = new UltraLabel();
      this.panel20 = new Panel();
      this.udteSndRegDate = new UltraDateTimeEditor();
      this.ultraLabel20 = new UltraLabel();
      this.panel7 = new Panel();
      this.uteSenderRN = new UltraTextEditor();
      this.ultraLabel7 = new UltraLabel();
      this.panel6 = new Panel();
      this.uceUrgent = new UltraCheckEditor();
      this.ultraLabel6 = new UltraLabel();
      this.panel5 = new Panel();
      this.uteSummary = new UltraTextEditor();
      this.ultraLabel5 = new UltraLabel();
      this.panel4 = new Panel();
      this.udteDocDate = new UltraDateTimeEditor();
      this.ultraLabel4 = new UltraLabel();
      this.panel3 = new Panel();
      this.uteDocPurpose = new UltraTextEditor();
      this.ultraLabel3 = new UltraLabel();
      this.panel2 = new Panel();
      this.uteAttCount = new UltraTextEditor();
      this.ultraLabel2 = new UltraLabel();
      this.panel1 = new Panel();
      this.uteDocName = new UltraTextEditor();
      this.ultraLabel1 = new UltraLabel();
      this.tableLayoutPanel1.SuspendLayout();
      this.panelReceiver.SuspendLayout();
      this.panel19.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteComm).BeginInit();
      this.panel18.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteResult).BeginInit();
      this.panel17.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.udteRepDate).BeginInit();
      this.panel15.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteRepNum).BeginInit();
      this.panel16.SuspendLayout();
      this.panel14.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteReceiverRN).BeginInit();
      this.panel13.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.udteRcvRegDate).BeginInit();
      this.panel12.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.udteRcvDate).BeginInit();
      this.panel10.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteReceiver).BeginInit();
      this.panel11.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.udteDueDate).BeginInit();
      this.panel9.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteExecutant).BeginInit();
      this.panel8.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteSender).BeginInit();
      this.panel20.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.udteSndRegDate).BeginInit();
      this.panel7.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteSenderRN).BeginInit();
      this.panel6.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.uceUrgent).BeginInit();
      this.panel5.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteSummary).BeginInit();
      this.panel4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.udteDocDate).BeginInit();
      this.panel3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteDocPurpose).BeginInit();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteAttCount).BeginInit();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteDocName).BeginInit();
      this.SuspendLayout();
      this.tableLayoutPanel1.AutoScroll = true;
      this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
      this.tableLayoutPanel1.ColumnCount = 4;
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40f));
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40f));
      this.tableLayoutPanel1.Controls.Add(this.panelReceiver, 1, 22);
      this.tableLayoutPanel1.Controls.Add(this.panel11, 1, 12);
      this.tableLayoutPanel1.Controls.Add(this.panel9, 1, 13);
      this.tableLayoutPanel1.Controls.Add(this.panel8, 1, 9);
      this.tableLayoutPanel1.Controls.Add(this.panel20, 1, 11);
      this.tableLayoutPanel1.Controls.Add(this.panel7, 1, 10);
      this.tableLayoutPanel1.Controls.Add(this.panel6, 1, 6);
      this.tableLayoutPanel1.Controls.Add(this.panel5, 1, 7);
      this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 4);
      this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
      this.tableLayoutPanel1.Dock = DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 23;
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel1.Size = new System.Drawing.Size(863, 764);
      this.tableLayoutPanel1.TabIndex = 1;
      this.tableLayoutPanel1.SetColumnSpan(this.panelReceiver, 2);
      this.panelReceiver.Controls.Add(this.panel19);
      this.panelReceiver.Controls.Add(this.panel18);
      this.panelReceiver.Controls.Add(this.panel17);
      this.panelReceiver.Controls.Add(this.panel15);
      this.panelReceiver.Controls.Add(this.panel16);
      this.panelReceiver.Controls.Add(this.panel14);
      this.panelReceiver.Controls.Add(this.panel13);
      this.panelReceiver.Controls.Add(this.panel12);
      this.panelReceiver.Controls.Add(this.panel10);
      this.panelReceiver.Dock = DockStyle.Top;
      this.panelReceiver.Location = new System.Drawing.Point(43, 417);
      this.panelReceiver.Margin = new Padding(3, 0, 0, 0);
      this.panelReceiver.Name = "panelReceiver";
      this.panelReceiver.Size = new System.Drawing.Size(780, 258);
      this.panelReceiver.TabIndex = 34;
      this.panel19.Controls.Add(this.uteComm);
      this.panel19.Controls.Add(this.ultraLabel19);
      this.panel19.Dock = DockStyle.Top;
      this.panel19.Location = new System.Drawing.Point(0, 192);
      this.panel19.Margin = new Padding(3, 0, 0, 0);
      this.panel19.Name = "panel19";
      this.panel19.Size = new System.Drawing.Size(780, 61);
      this.panel19.TabIndex = 33;
      appearance1.BackColor = System.Drawing.Color.White;
      this.uteComm.Appearance = appearance1;
      this.uteComm.AutoSize = false;
      this.uteComm.BackColor = System.Drawing.Color.White;
      this.uteComm.Location = new System.Drawing.Point(355, 0);
      this.uteComm.MaxLength = 200;
      this.uteComm.Multiline = true;
      this.uteComm.Name = "uteComm";
      this.uteComm.Size = new System.Drawing.Size(383, 47);
      this.uteComm.TabIndex = 1;
      this.ultraLabel19.AutoSize = true;
      this.ultraLabel19.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel19.Name = "ultraLabel19";
      this.ultraLabel19.Size = new System.Drawing.Size(197, 14);
      this.ultraLabel19.TabIndex = 12;
      this.ultraLabel19.Text = "Коментар до погодження/виконання";
      this.panel18.Controls.Add(this.uteResult);
      this.panel18.Controls.Add(this.ultraLabel18);
      this.panel18.Dock = DockStyle.Top;
      this.panel18.Location = new System.Drawing.Point(0, 168);
      this.panel18.Margin = new Padding(3, 0, 0, 0);
      this.panel18.Name = "panel18";
      this.panel18.Size = new System.Drawing.Size(780, 24);
      this.panel18.TabIndex = 32;
      appearance2.BackColor = System.Drawing.Color.White;
      this.uteResult.Appearance = appearance2;
      this.uteResult.BackColor = System.Drawing.Color.White;
      this.uteResult.Location = new System.Drawing.Point(355, 0);
      this.uteResult.MaxLength = 100;
      this.uteResult.Name = "uteResult";
      this.uteResult.Size = new System.Drawing.Size(383, 21);
      this.uteResult.TabIndex = 1;
      this.ultraLabel18.AutoSize = true;
      this.ultraLabel18.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel18.Name = "ultraLabel18";
      this.ultraLabel18.Size = new System.Drawing.Size(183, 14);
      this.ultraLabel18.TabIndex = 12;
      this.ultraLabel18.Text = "Результат погодження/виконання";
      this.panel17.Controls.Add(this.udteRepDate);
      this.panel17.Controls.Add(this.ultraLabel17);
      this.panel17.Dock = DockStyle.Top;
      this.panel17.Location = new System.Drawing.Point(0, 144);
      this.panel17.Margin = new Padding(3, 0, 0, 0);
      this.panel17.Name = "panel17";
      this.panel17.Size = new System.Drawing.Size(780, 24);
      this.panel17.TabIndex = 31;
      this.udteRepDate.DateTime = new DateTime(1753, 1, 1, 0, 0, 0, 0);
      this.udteRepDate.FormatString = "dd.MM.yyyy";
      this.udteRepDate.Location = new System.Drawing.Point(355, 0);
      this.udteRepDate.Name = "udteRepDate";
      this.udteRepDate.Size = new System.Drawing.Size(383, 21);
      this.udteRepDate.TabIndex = 16;
      this.udteRepDate.Value = (object) null;
      this.ultraLabel17.AutoSize = true;
      this.ultraLabel17.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel17.Name = "ultraLabel17";
      this.ultraLabel17.Size = new System.Drawing.Size(19, 14);
      this.ultraLabel17.TabIndex = 12;
      this.ultraLabel17.Text = "від";
      this.panel15.Controls.Add(this.uteRepNum);
      this.panel15.Controls.Add(this.ultraLabel15);
      this.panel15.Dock = DockStyle.Top;
      this.panel15.Location = new System.Drawing.Point(0, 120);
      this.panel15.Margin = new Padding(3, 0, 0, 0);
      this.panel15.Name = "panel15";
      this.panel15.Size = new System.Drawing.Size(780, 24);
      this.panel15.TabIndex = 29;
      appearance3.BackColor = System.Drawing.Color.White;
      this.uteRepNum.Appearance = appearance3;
      this.uteRepNum.BackColor = System.Drawing.Color.White;
      this.uteRepNum.Location = new System.Drawing.Point(355, 0);
      this.uteRepNum.MaxLength = 100;
      this.uteRepNum.Name = "uteRepNum";
      this.uteRepNum.Size = new System.Drawing.Size(383, 21);
      this.uteRepNum.TabIndex = 1;
      this.ultraLabel15.AutoSize = true;
      this.ultraLabel15.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel15.Name = "ultraLabel15";
      this.ultraLabel15.Size = new System.Drawing.Size(15, 14);
      this.ultraLabel15.TabIndex = 12;
      this.ultraLabel15.Text = "№";
      this.panel16.Controls.Add(this.ultraLabel16);
      this.panel16.Dock = DockStyle.Top;
      this.panel16.Location = new System.Drawing.Point(0, 96);
      this.panel16.Margin = new Padding(3, 0, 0, 0);
      this.panel16.Name = "panel16";
      this.panel16.Size = new System.Drawing.Size(780, 24);
      this.panel16.TabIndex = 30;
      this.ultraLabel16.AutoSize = true;
      this.ultraLabel16.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel16.Name = "ultraLabel16";
      this.ultraLabel16.Size = new System.Drawing.Size(156, 14);
      this.ultraLabel16.TabIndex = 12;
      this.ultraLabel16.Text = "У відповідь на повідомлення";
      this.panel14.Controls.Add(this.uteReceiverRN);
      this.panel14.Controls.Add(this.ultraLabel14);
      this.panel14.Dock = DockStyle.Top;
      this.panel14.Location = new System.Drawing.Point(0, 72);
      this.panel14.Margin = new Padding(3, 0, 0, 0);
      this.panel14.Name = "panel14";
      this.panel14.Size = new System.Drawing.Size(780, 24);
      this.panel14.TabIndex = 28;
      appearance4.BackColor = System.Drawing.Color.White;
      this.uteReceiverRN.Appearance = appearance4;
      this.uteReceiverRN.BackColor = System.Drawing.Color.White;
      this.uteReceiverRN.Enabled = false;
      this.uteReceiverRN.Location = new System.Drawing.Point(355, 0);
      this.uteReceiverRN.MaxLength = 30;
      this.uteReceiverRN.Name = "uteReceiverRN";
      this.uteReceiverRN.ReadOnly = true;
      this.uteReceiverRN.Size = new System.Drawing.Size(383, 21);
      this.uteReceiverRN.TabIndex = 1;
      this.ultraLabel14.AutoSize = true;
      this.ultraLabel14.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel14.Name = "ultraLabel14";
      this.ultraLabel14.Size = new System.Drawing.Size(161, 14);
      this.ultraLabel14.TabIndex = 12;
      this.ultraLabel14.Text = "Реєстраційний № отримувача";
      this.panel13.Controls.Add(this.udteRcvRegDate);
      this.panel13.Controls.Add(this.ultraLabel13);
      this.panel13.Dock = DockStyle.Top;
      this.panel13.Location = new System.Drawing.Point(0, 48);
      this.panel13.Margin = new Padding(3, 0, 0, 0);
      this.panel13.Name = "panel13";
      this.panel13.Size = new System.Drawing.Size(780, 24);
      this.panel13.TabIndex = 27;
      this.udteRcvRegDate.DateTime = new DateTime(1753, 1, 1, 0, 0, 0, 0);
      this.udteRcvRegDate.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
      this.udteRcvRegDate.Enabled = false;
      this.udteRcvRegDate.FormatString = "dd.MM.yyyy";
      this.udteRcvRegDate.Location = new System.Drawing.Point(355, 0);
      this.udteRcvRegDate.Name = "udteRcvRegDate";
      this.udteRcvRegDate.ReadOnly = true;
      this.udteRcvRegDate.Size = new System.Drawing.Size(383, 21);
      this.udteRcvRegDate.TabIndex = 15;
      this.udteRcvRegDate.Value = (object) null;
      this.ultraLabel13.AutoSize = true;
      this.ultraLabel13.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel13.Name = "ultraLabel13";
      this.ultraLabel13.Size = new System.Drawing.Size(153, 14);
      this.ultraLabel13.TabIndex = 12;
      this.ultraLabel13.Text = "Дата реєстрації отримувача";
      this.panel12.Controls.Add(this.udteRcvDate);
      this.panel12.Controls.Add(this.ultraLabel12);
      this.panel12.Dock = DockStyle.Top;
      this.panel12.Location = new System.Drawing.Point(0, 24);
      this.panel12.Margin = new Padding(3, 0, 0, 0);
      this.panel12.Name = "panel12";
      this.panel12.Size = new System.Drawing.Size(780, 24);
      this.panel12.TabIndex = 26;
      this.udteRcvDate.DateTime = new DateTime(1753, 1, 1, 0, 0, 0, 0);
      this.udteRcvDate.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
      this.udteRcvDate.Enabled = false;
      this.udteRcvDate.FormatString = "dd.MM.yyyy";
      this.udteRcvDate.Location = new System.Drawing.Point(355, 0);
      this.udteRcvDate.Name = "udteRcvDate";
      this.udteRcvDate.ReadOnly = true;
      this.udteRcvDate.Size = new System.Drawing.Size(383, 21);
      this.udteRcvDate.TabIndex = 16;
      this.udteRcvDate.Value = (object) null;
      this.ultraLabel12.AutoSize = true;
      this.ultraLabel12.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel12.Name = "ultraLabel12";
      this.ultraLabel12.Size = new System.Drawing.Size(91, 14);
      this.ultraLabel12.TabIndex = 12;
      this.ultraLabel12.Text = "Дата отримання";
      this.panel10.Controls.Add(this.uteReceiver);
      this.panel10.Controls.Add(this.ultraLabel10);
      this.panel10.Dock = DockStyle.Top;
      this.panel10.Location = new System.Drawing.Point(0, 0);
      this.panel10.Margin = new Padding(3, 0, 0, 0);
      this.panel10.Name = "panel10";
      this.panel10.Size = new System.Drawing.Size(780, 24);
      this.panel10.TabIndex = 24;
      appearance5.BackColor = System.Drawing.Color.White;
      this.uteReceiver.Appearance = appearance5;
      this.uteReceiver.BackColor = System.Drawing.Color.White;
      this.uteReceiver.Enabled = false;
      this.uteReceiver.Location = new System.Drawing.Point(355, 0);
      this.uteReceiver.MaxLength = 500;
      this.uteReceiver.Name = "uteReceiver";
      this.uteReceiver.ReadOnly = true;
      this.uteReceiver.Size = new System.Drawing.Size(383, 21);
      this.uteReceiver.TabIndex = 1;
      this.ultraLabel10.AutoSize = true;
      this.ultraLabel10.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel10.Name = "ultraLabel10";
      this.ultraLabel10.Size = new System.Drawing.Size(148, 14);
      this.ultraLabel10.TabIndex = 12;
      this.ultraLabel10.Text = "Найменування отримувача";
      this.tableLayoutPanel1.SetColumnSpan(this.panel11, 2);
      this.panel11.Controls.Add(this.udteDueDate);
      this.panel11.Controls.Add(this.ultraLabel11);
      this.panel11.Dock = DockStyle.Top;
      this.panel11.Location = new System.Drawing.Point(43, 333);
      this.panel11.Margin = new Padding(3, 0, 0, 0);
      this.panel11.Name = "panel11";
      this.panel11.Size = new System.Drawing.Size(780, 24);
      this.panel11.TabIndex = 25;
      this.udteDueDate.DateTime = new DateTime(1753, 1, 1, 0, 0, 0, 0);
      this.udteDueDate.FormatString = "dd.MM.yyyy";
      this.udteDueDate.Location = new System.Drawing.Point(355, 0);
      this.udteDueDate.Name = "udteDueDate";
      this.udteDueDate.Size = new System.Drawing.Size(383, 21);
      this.udteDueDate.TabIndex = 14;
      this.udteDueDate.Value = (object) null;
      this.ultraLabel11.AutoSize = true;
      this.ultraLabel11.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel11.Name = "ultraLabel11";
      this.ultraLabel11.Size = new System.Drawing.Size(99, 14);
      this.ultraLabel11.TabIndex = 12;
      this.ultraLabel11.Text = "Термін виконання";
      this.tableLayoutPanel1.SetColumnSpan(this.panel9, 2);
      this.panel9.Controls.Add(this.uteExecutant);
      this.panel9.Controls.Add(this.ultraLabel9);
      this.panel9.Dock = DockStyle.Top;
      this.panel9.Location = new System.Drawing.Point(43, 357);
      this.panel9.Margin = new Padding(3, 0, 0, 0);
      this.panel9.Name = "panel9";
      this.panel9.Size = new System.Drawing.Size(780, 24);
      this.panel9.TabIndex = 23;
      appearance6.BackColor = System.Drawing.Color.White;
      this.uteExecutant.Appearance = appearance6;
      this.uteExecutant.BackColor = System.Drawing.Color.White;
      editorButton1.Text = "...";
      this.uteExecutant.ButtonsRight.Add(editorButton1);
      this.uteExecutant.Location = new System.Drawing.Point(355, 0);
      this.uteExecutant.MaxLength = 250;
      this.uteExecutant.Name = "uteExecutant";
      this.uteExecutant.Size = new System.Drawing.Size(383, 21);
      this.uteExecutant.TabIndex = 1;
      this.uteExecutant.EditorButtonClick += new EditorButtonEventHandler(this.uteExecutant_EditorButtonClick);
      this.ultraLabel9.AutoSize = true;
      this.ultraLabel9.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel9.Name = "ultraLabel9";
      this.ultraLabel9.Size = new System.Drawing.Size(67, 14);
      this.ultraLabel9.TabIndex = 12;
      this.ultraLabel9.Text = "Виконавець";
      this.tableLayoutPanel1.SetColumnSpan(this.panel8, 2);
      this.panel8.Controls.Add(this.uteSender);
      this.panel8.Controls.Add(this.ultraLabel8);
      this.panel8.Dock = DockStyle.Top;
      this.panel8.Location = new System.Drawing.Point(43, 261);
      this.panel8.Margin = new Padding(3, 0, 0, 0);
      this.panel8.Name = "panel8";
      this.panel8.Size = new System.Drawing.Size(780, 24);
      this.panel8.TabIndex = 22;
      appearance7.BackColor = System.Drawing.Color.White;
      this.uteSender.Appearance = appearance7;
      this.uteSender.BackColor = System.Drawing.Color.White;
      this.uteSender.Location = new System.Drawing.Point(355, 0);
      this.uteSender.MaxLength = 500;
      this.uteSender.Name = "uteSender";
      this.uteSender.Size = new System.Drawing.Size(383, 21);
      this.uteSender.TabIndex = 1;
      this.ultraLabel8.AutoSize = true;
      this.ultraLabel8.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel8.Name = "ultraLabel8";
      this.ultraLabel8.Size = new System.Drawing.Size(150, 14);
      this.ultraLabel8.TabIndex = 12;
      this.ultraLabel8.Text = "Найменування відправника";
      this.tableLayoutPanel1.SetColumnSpan(this.panel20, 2);
      this.panel20.Controls.Add(this.udteSndRegDate);
      this.panel20.Controls.Add(this.ultraLabel20);
      this.panel20.Dock = DockStyle.Top;
      this.panel20.Location = new System.Drawing.Point(43, 309);
      this.panel20.Margin = new Padding(3, 0, 0, 0);
      this.panel20.Name = "panel20";
      this.panel20.Size = new System.Drawing.Size(780, 24);
      this.panel20.TabIndex = 35;
      this.udteSndRegDate.DateTime = new DateTime(1753, 1, 1, 0, 0, 0, 0);
      this.udteSndRegDate.FormatString = "dd.MM.yyyy";
      this.udteSndRegDate.Location = new System.Drawing.Point(355, 0);
      this.udteSndRegDate.Name = "udteSndRegDate";
      this.udteSndRegDate.Size = new System.Drawing.Size(383, 21);
      this.udteSndRegDate.TabIndex = 15;
      this.udteSndRegDate.Value = (object) null;
      this.udteSndRegDate.ValueChanged += new EventHandler(this.udteSndRegDate_ValueChanged);
      this.ultraLabel20.AutoSize = true;
      this.ultraLabel20.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel20.Name = "ultraLabel20";
      this.ultraLabel20.Size = new System.Drawing.Size(155, 14);
      this.ultraLabel20.TabIndex = 12;
      this.ultraLabel20.Text = "Дата реєстрації відправника";
      this.tableLayoutPanel1.SetColumnSpan(this.panel7, 2);
      this.panel7.Controls.Add(this.uteSenderRN);
      this.panel7.Controls.Add(this.ultraLabel7);
      this.panel7.Dock = DockStyle.Top;
      this.panel7.Location = new System.Drawing.Point(43, 285);
      this.panel7.Margin = new Padding(3, 0, 0, 0);
      this.panel7.Name = "panel7";
      this.panel7.Size = new System.Drawing.Size(780, 24);
      this.panel7.TabIndex = 21;
      appearance8.BackColor = System.Drawing.Color.White;
      this.uteSenderRN.Appearance = appearance8;
      this.uteSenderRN.BackColor = System.Drawing.Color.White;
      this.uteSenderRN.Location = new System.Drawing.Point(355, 0);
      this.uteSenderRN.MaxLength = 30;
      this.uteSenderRN.Name = "uteSenderRN";
      this.uteSenderRN.Size = new System.Drawing.Size(383, 21);
      this.uteSenderRN.TabIndex = 1;
      this.ultraLabel7.AutoSize = true;
      this.ultraLabel7.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel7.Name = "ultraLabel7";
      this.ultraLabel7.Size = new System.Drawing.Size(164, 14);
      this.ultraLabel7.TabIndex = 12;
      this.ultraLabel7.Text = "Реєстраційний № відправника";
      this.tableLayoutPanel1.SetColumnSpan(this.panel6, 2);
      this.panel6.Controls.Add(this.uceUrgent);
      this.panel6.Controls.Add(this.ultraLabel6);
      this.panel6.Dock = DockStyle.Top;
      this.panel6.Location = new System.Drawing.Point(43, 136);
      this.panel6.Margin = new Padding(3, 0, 0, 0);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(780, 24);
      this.panel6.TabIndex = 20;
      this.uceUrgent.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.uceUrgent.BackColor = System.Drawing.Color.White;
      this.uceUrgent.BackColorInternal = System.Drawing.Color.White;
      this.uceUrgent.Checked = true;
      this.uceUrgent.CheckState = CheckState.Checked;
      this.uceUrgent.Location = new System.Drawing.Point(355, 4);
      this.uceUrgent.Margin = new Padding(4);
      this.uceUrgent.Name = "uceUrgent";
      this.uceUrgent.Size = new System.Drawing.Size(17, 17);
      this.uceUrgent.TabIndex = 23;
      this.ultraLabel6.AutoSize = true;
      this.ultraLabel6.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel6.Name = "ultraLabel6";
      this.ultraLabel6.Size = new System.Drawing.Size(66, 14);
      this.ultraLabel6.TabIndex = 12;
      this.ultraLabel6.Text = "Терміновий";
      this.tableLayoutPanel1.SetColumnSpan(this.panel5, 2);
      this.panel5.Controls.Add(this.uteSummary);
      this.panel5.Controls.Add(this.ultraLabel5);
      this.panel5.Dock = DockStyle.Top;
      this.panel5.Location = new System.Drawing.Point(43, 160);
      this.panel5.Margin = new Padding(3, 0, 0, 0);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(780, 61);
      this.panel5.TabIndex = 19;
      appearance9.BackColor = System.Drawing.Color.White;
      this.uteSummary.Appearance = appearance9;
      this.uteSummary.AutoSize = false;
      this.uteSummary.BackColor = System.Drawing.Color.White;
      this.uteSummary.Location = new System.Drawing.Point(355, 0);
      this.uteSummary.MaxLength = 200;
      this.uteSummary.Multiline = true;
      this.uteSummary.Name = "uteSummary";
      this.uteSummary.Scrollbars = ScrollBars.Vertical;
      this.uteSummary.Size = new System.Drawing.Size(383, 47);
      this.uteSummary.TabIndex = 1;
      this.ultraLabel5.AutoSize = true;
      this.ultraLabel5.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel5.Name = "ultraLabel5";
      this.ultraLabel5.Size = new System.Drawing.Size(84, 14);
      this.ultraLabel5.TabIndex = 12;
      this.ultraLabel5.Text = "Короткий зміст";
      this.tableLayoutPanel1.SetColumnSpan(this.panel4, 2);
      this.panel4.Controls.Add(this.udteDocDate);
      this.panel4.Controls.Add(this.ultraLabel4);
      this.panel4.Dock = DockStyle.Top;
      this.panel4.Location = new System.Drawing.Point(43, 64);
      this.panel4.Margin = new Padding(3, 0, 0, 0);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(780, 24);
      this.panel4.TabIndex = 18;
      this.udteDocDate.DateTime = new DateTime(1753, 1, 1, 0, 0, 0, 0);
      this.udteDocDate.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
      this.udteDocDate.Enabled = false;
      this.udteDocDate.FormatString = "dd.MM.yyyy";
      this.udteDocDate.Location = new System.Drawing.Point(355, 0);
      this.udteDocDate.Name = "udteDocDate";
      this.udteDocDate.ReadOnly = true;
      this.udteDocDate.Size = new System.Drawing.Size(383, 21);
      this.udteDocDate.TabIndex = 13;
      this.udteDocDate.Value = (object) null;
      this.ultraLabel4.AutoSize = true;
      this.ultraLabel4.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel4.Name = "ultraLabel4";
      this.ultraLabel4.Size = new System.Drawing.Size(88, 14);
      this.ultraLabel4.TabIndex = 12;
      this.ultraLabel4.Text = "Дата створення";
      this.tableLayoutPanel1.SetColumnSpan(this.panel3, 2);
      this.panel3.Controls.Add(this.uteDocPurpose);
      this.panel3.Controls.Add(this.ultraLabel3);
      this.panel3.Dock = DockStyle.Top;
      this.panel3.Location = new System.Drawing.Point(43, 88);
      this.panel3.Margin = new Padding(3, 0, 0, 0);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(780, 24);
      this.panel3.TabIndex = 17;
      appearance10.BackColor = System.Drawing.Color.White;
      this.uteDocPurpose.Appearance = appearance10;
      this.uteDocPurpose.BackColor = System.Drawing.Color.White;
      editorButton2.Text = "...";
      this.uteDocPurpose.ButtonsRight.Add(editorButton2);
      this.uteDocPurpose.Location = new System.Drawing.Point(355, 0);
      this.uteDocPurpose.MaxLength = 100;
      this.uteDocPurpose.Name = "uteDocPurpose";
      this.uteDocPurpose.ReadOnly = true;
      this.uteDocPurpose.Size = new System.Drawing.Size(383, 21);
      this.uteDocPurpose.TabIndex = 1;
      this.uteDocPurpose.ValueChanged += new EventHandler(this.uteDocPurpose_ValueChanged);
      this.uteDocPurpose.EditorButtonClick += new EditorButtonEventHandler(this.uteDocPurpose_EditorButtonClick);
      this.ultraLabel3.AutoSize = true;
      this.ultraLabel3.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel3.Name = "ultraLabel3";
      this.ultraLabel3.Size = new System.Drawing.Size(134, 14);
      this.ultraLabel3.TabIndex = 12;
      this.ultraLabel3.Text = "Призначення документа";
      this.tableLayoutPanel1.SetColumnSpan(this.panel2, 2);
      this.panel2.Controls.Add(this.uteAttCount);
      this.panel2.Controls.Add(this.ultraLabel2);
      this.panel2.Dock = DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(43, 112);
      this.panel2.Margin = new Padding(3, 0, 0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(780, 24);
      this.panel2.TabIndex = 16;
      appearance11.BackColor = System.Drawing.Color.White;
      this.uteAttCount.Appearance = appearance11;
      this.uteAttCount.BackColor = System.Drawing.Color.White;
      this.uteAttCount.Enabled = false;
      this.uteAttCount.Location = new System.Drawing.Point(355, 0);
      this.uteAttCount.MaxLength = 100;
      this.uteAttCount.Name = "uteAttCount";
      this.uteAttCount.ReadOnly = true;
      this.uteAttCount.Size = new System.Drawing.Size(383, 21);
      this.uteAttCount.TabIndex = 1;
      this.ultraLabel2.AutoSize = true;
      this.ultraLabel2.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(156, 14);
      this.ultraLabel2.TabIndex = 12;
      this.ultraLabel2.Text = "Кількість файлів у вкладенні";
      this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
      this.panel1.Controls.Add(this.uteDocName);
      this.panel1.Controls.Add(this.ultraLabel1);
      this.panel1.Dock = DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(43, 40);
      this.panel1.Margin = new Padding(3, 0, 0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(780, 24);
      this.panel1.TabIndex = 15;
      appearance12.BackColor = System.Drawing.Color.White;
      this.uteDocName.Appearance = appearance12;
      this.uteDocName.BackColor = System.Drawing.Color.White;
      this.uteDocName.Location = new System.Drawing.Point(355, 0);
      this.uteDocName.MaxLength = 100;
      this.uteDocName.Name = "uteDocName";
      this.uteDocName.Size = new System.Drawing.Size(383, 21);
      this.uteDocName.TabIndex = 1;
      this.ultraLabel1.AutoSize = true;
      this.ultraLabel1.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(96, 14);
      this.ultraLabel1.TabIndex = 12;
      this.ultraLabel1.Text = "Назва документа";
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutPanel1);
      this.Name = "UCSevOvvDocInfo";
      this.Size = new System.Drawing.Size(863, 764);
      this.Load += new EventHandler(this.UCSevOvvDocInfo_Load);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.panelReceiver.ResumeLayout(false);
      this.panel19.ResumeLayout(false);
      this.panel19.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteComm).EndInit();
      this.panel18.ResumeLayout(false);
      this.panel18.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteResult).EndInit();
      this.panel17.ResumeLayout(false);
      this.panel17.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.udteRepDate).EndInit();
      this.panel15.ResumeLayout(false);
      this.panel15.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteRepNum).EndInit();
      this.panel16.ResumeLayout(false);
      this.panel16.PerformLayout();
      this.panel14.ResumeLayout(false);
      this.panel14.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteReceiverRN).EndInit();
      this.panel13.ResumeLayout(false);
      this.panel13.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.udteRcvRegDate).EndInit();
      this.panel12.ResumeLayout(false);
      this.panel12.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.udteRcvDate).EndInit();
      this.panel10.ResumeLayout(false);
      this.panel10.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteReceiver).EndInit();
      this.panel11.ResumeLayout(false);
      this.panel11.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.udteDueDate).EndInit();
      this.panel9.ResumeLayout(false);
      this.panel9.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteExecutant).EndInit();
      this.panel8.ResumeLayout(false);
      this.panel8.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteSender).EndInit();
      this.panel20.ResumeLayout(false);
      this.panel20.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.udteSndRegDate).EndInit();
      this.panel7.ResumeLayout(false);
      this.panel7.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteSenderRN).EndInit();
      this.panel6.ResumeLayout(false);
      this.panel6.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.uceUrgent).EndInit();
      this.panel5.ResumeLayout(false);
      this.panel5.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteSummary).EndInit();
      this.panel4.ResumeLayout(false);
      this.panel4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.udteDocDate).EndInit();
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteDocPurpose).EndInit();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteAttCount).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.uteDocName).EndInit();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Binding source that holds one nullable or string value per card field and reports each real
    /// change by property name. Those names must match the strings in SetupBinding and the cases in
    /// DocData_PropertyChanged.
    /// </summary>
    private class DocData : System.ComponentModel.INotifyPropertyChanged
    {
      private string _DocName;
      private DateTime? _DocDate;
      private string _DocPurpose;
      private bool? _Urgent;
      private string _AttCnt;
      private string _DocSummary;
      private string _SenderName;
      private string _SenderRN;
      private DateTime? _SenderRegDate;
      private DateTime? _DueDate;
      private string _Executant;
      private string _ReceiverName;
      private DateTime? _RcvDate;
      private string _ReceiverRN;
      private DateTime? _ReceiverRegDate;
      private string _SrcRepRN;
      private DateTime? _SrcRepRegDate;
      private string _AccResult;
      private string _AccComment;

      public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

      public string DocName
      {
        get => this._DocName;
        set => this.SetValue<string>(ref this._DocName, value, nameof (DocName));
      }

      public DateTime? DocDate
      {
        get => this._DocDate;
        set => this.SetValue<DateTime?>(ref this._DocDate, value, nameof (DocDate));
      }

      public string DocPurpose
      {
        get => this._DocPurpose;
        set => this.SetValue<string>(ref this._DocPurpose, value, nameof (DocPurpose));
      }

      public bool? Urgent
      {
        get => this._Urgent;
        set => this.SetValue<bool?>(ref this._Urgent, value, nameof (Urgent));
      }

      public string AttCnt
      {
        get => this._AttCnt;
        set => this.SetValue<string>(ref this._AttCnt, value, nameof (AttCnt));
      }

      public string DocSummary
      {
        get => this._DocSummary;
        set => this.SetValue<string>(ref this._DocSummary, value, nameof (DocSummary));
      }

      public string SenderName
      {
        get => this._SenderName;
        set => this.SetValue<string>(ref this._SenderName, value, nameof (SenderName));
      }

      public string SenderRN
      {
        get => this._SenderRN;
        set => this.SetValue<string>(ref this._SenderRN, value, nameof (SenderRN));
      }

      public DateTime? SenderRegDate
      {
        get => this._SenderRegDate;
        set => this.SetValue<DateTime?>(ref this._SenderRegDate, value, nameof (SenderRegDate));
      }

      public DateTime? DueDate
      {
        get => this._DueDate;
        set => this.SetValue<DateTime?>(ref this._DueDate, value, nameof (DueDate));
      }

      public string Executant
      {
        get => this._Executant;
        set => this.SetValue<string>(ref this._Executant, value, nameof (Executant));
      }

      public string ReceiverName
      {
        get => this._ReceiverName;
        set => this.SetValue<string>(ref this._ReceiverName, value, nameof (ReceiverName));
      }

      public DateTime? RcvDate
      {
        get => this._RcvDate;
        set => this.SetValue<DateTime?>(ref this._RcvDate, value, nameof (RcvDate));
      }

      public string ReceiverRN
      {
        get => this._ReceiverRN;
        set => this.SetValue<string>(ref this._ReceiverRN, value, nameof (ReceiverRN));
      }

      public DateTime? ReceiverRegDate
      {
        get => this._ReceiverRegDate;
        set => this.SetValue<DateTime?>(ref this._ReceiverRegDate, value, "ReceiverRegDate");
      }

      public string SrcRepRN
      {
        get => this._SrcRepRN;
        set => this.SetValue<string>(ref this._SrcRepRN, value, nameof (SrcRepRN));
      }

      public DateTime? SrcRepRegDate
      {
        get => this._SrcRepRegDate;
        set => this.SetValue<DateTime?>(ref this._SrcRepRegDate, value, nameof (SrcRepRegDate));
      }

      public string AccResult
      {
        get => this._AccResult;
        set => this.SetValue<string>(ref this._AccResult, value, nameof (AccResult));
      }

      public string AccComment
      {
        get => this._AccComment;
        set => this.SetValue<string>(ref this._AccComment, value, nameof (AccComment));
      }

      /// <summary>
      /// Stores the value and raises PropertyChanged only if it differs under the type's default
      /// equality. Example: setting DocName to the same string twice raises one event, so the
      /// second set writes nothing to the document and does not refresh the binding.
      /// </summary>
      private void SetValue<T>(ref T prop, T val, string name)
      {
        if (EqualityComparer<T>.Default.Equals(prop, val))
          return;
        prop = val;
        this.OnChanged(name);
      }

      /// <summary>
      /// Raises PropertyChanged with this object as sender, notifying both the bindings and
      /// DocData_PropertyChanged; with no subscribers it does nothing.
      /// </summary>
      private void OnChanged(string name)
      {
        if (this.PropertyChanged == null)
          return;
        this.PropertyChanged((object) this, new System.ComponentModel.PropertyChangedEventArgs(name));
      }
    }
  }
}
