/*
 * Builds, signs and sends VAT reporting documents for the current firm and a chosen period. Each
 * of the three public entry points resolves the source form's VAT kind with GetFormVATKindInfo and
 * lets the user pick forms in FormSelVATReports. Forms that still need documents go to
 * MakeReports(MakeReportsThParams), which closes open UCVAT tabs and runs MakeReportsThread on a
 * background thread while the UI thread keeps pumping messages. For each form the worker reuses or
 * creates a document card, along with its packet parent card where the form has one. It then fills
 * the card through the LoadDcl/LoadDod* loader chosen by export kind, sets header fields and
 * flags, saves, and at the end stores validation errors. One parameter object is shared and
 * mutated throughout, because DocCardCode and DocData are overwritten for every form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZvitInterface;
using ZvitClientInterface;
using System.Threading;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Config;
using System.Windows.Forms;
using ZvitShared.Const;
using EvreTix.Doc;

namespace EvreTix.Nakl.FiscalAcc
{
  public class VATReports
  {
    /// <summary>
    /// Interactive "create reports" entry point. It returns silently when the source form maps to
    /// no VAT kind or when the user selects nothing. Otherwise it generates the selected forms
    /// synchronously and then reopens their views, opening new tabs for forms that have none,
    /// because openAbsent is passed as true. Only this entry point passes HZN through; SignReports
    /// and SendReports leave it at its default of false.
    /// </summary>
    public static void MakeReports(long srcFormCode, EPeriodType perType, DateTime perDate, 
      long rstCardCode, NaklGalsaRixType rstType, long[] skipForms, bool HZN = false)
    {
      DateTime perDateByRstType;
      // For register (RNN) forms, perDateByRstType is the period start adjusted by register type.
      // For other forms it is the declaration start date known for the form code, or perDate
      // unchanged when none is known.
      VATKindInfo vatInfo = GetFormVATKindInfo(srcFormCode, perDate, out perDateByRstType);

      if (vatInfo == null)
      {
        return;
      }

      // skipForms is handed only to the selection dialog, which decides how to treat those codes.
      List<long> selectedForms = FormSelVATReports.ShowForm(vatInfo.Kind, perType, perDate, perDateByRstType, skipForms);
      if (selectedForms == null || selectedForms.Count == 0)
      {
        return;
      }

      // IsFull is true for exactly the fourteen register types listed here. SignReports and
      // SendReports repeat the same list, so all three must be changed together. LoadDod1/5/6/8
      // use IsFull to pick the report variant.
      MakeReportsThParams parameters = new MakeReportsThParams()
      {
        RstCardCode = rstCardCode,
        RstType = rstType,
        ErrMsg = String.Empty,
        IsFull =
        rstType == NaklGalsaRixType.FiscalAcc ||
        rstType == NaklGalsaRixType.FiscalAccOwn ||
        rstType == NaklGalsaRixType.FiscalAccOwnChief ||
        rstType == NaklGalsaRixType.FiscalAccUnlCombNego ||
        rstType == NaklGalsaRixType.FiscalAccUnlCombNegoEDR ||
        rstType == NaklGalsaRixType.FiscalAccUnlCombNegoTyped ||
        rstType == NaklGalsaRixType.DogSt ||
        rstType == NaklGalsaRixType.DogStTyped ||
        rstType == NaklGalsaRixType.GroupVndOrgST ||
        rstType == NaklGalsaRixType.GroupVndOrgDO ||
        rstType == NaklGalsaRixType.GroupVndDO ||
        rstType == NaklGalsaRixType.DogDUnionST ||
        rstType == NaklGalsaRixType.DogDUnionSTTyped ||
        rstType == NaklGalsaRixType.DogSahNamGo,
        PerDate = perDate,
        PerType = perType,
        SelectedForms = selectedForms,
        VATInfo = vatInfo,
        FAIntf = MELVILIAEnvironment.GetObject<IFiscalAcc>(),
        HZN = HZN
      };

      // This call blocks until the worker thread has finished every selected form, so the refresh
      // below sees the saved documents.
      MakeReports(parameters);

      // Views already open are reopened for the new period, and forms without a view get a new
      // UCVAT tab.
      RefreshAllVATWindows(perType, perDate, perDateByRstType, selectedForms, true);
    }

    /// <summary>
    /// Runs generation on a separate thread while keeping the UI alive. A wait dialog is shown, VAT
    /// tabs are closed so they do not hold the documents about to be rewritten, and the worker is
    /// started. The method then polls Join every 10 ms and calls DoEvents in between. The finally
    /// block hides the wait dialog even if closing tabs throws. The worker catches its own
    /// exceptions, so a failed generation still returns here normally.
    /// </summary>
    public static void MakeReports(MakeReportsThParams prm)
    {
      object waitDlg = Client.Globals.MainWindow.ShowWait("Зачекайте, створення звітів...");
      try
      {

        // The loop counts downward because CloseControl can remove entries from TabUserControls,
        // and a forward index would then skip the element that shifts into the closed slot.
        for (int i = Client.Globals.MainWindow.TabUserControls.Length - 1; i > 0; i--)
        {
          UserControl userControl = Client.Globals.MainWindow.TabUserControls[i];
          if (userControl is UCVAT)
          {
            try
            {
              // A failure while closing one tab is swallowed so that report generation still goes
              // ahead.
              Client.Globals.MainWindow.CloseControl(userControl);
            }
            catch { }
          }
        }

        // The ParameterizedThreadStart overload passes prm as an object, and MakeReportsThread
        // casts it back.
        Thread thr = new Thread(MakeReportsThread);
        thr.Start(prm);
        // Join(10) returns false while the worker is still running. DoEvents processes pending
        // window messages, so user input can be handled re-entrantly during generation.
        while (!thr.Join(10))
          Application.DoEvents();
      }
      finally
      {
        Client.Globals.MainWindow.HideWait(waitDlg);
      }
    }

    /// <summary>
    /// Parameter carrier passed to the loaders as an object. DocCardCode names the target card.
    /// DocData is an output set by the loaders and reused by the worker. ErrMsg receives the error
    /// text from the Dod5/6/8 builders.
    /// </summary>
    public class LoadDocParams
    {
      public ZDocumentImplData DocData;
      public long DocCardCode;
      public long RstCardCode;
      public NaklGalsaRixType RstType;
      public EPeriodType PerType;
      public DateTime PerDate;
      public string ErrMsg;
      public bool IsFull;
      public bool HZN;
    }

    /// <summary>
    /// Adds the IFiscalAcc instance that LoadDcl uses to compute the main declaration.
    /// </summary>
    public class LoadDclParams : LoadDocParams
    {
      public IFiscalAcc FAIntf;
    }

    /// <summary>
    /// The full worker parameter. LoadDod5 casts its argument to this type to read VATInfo.Kind, so
    /// it must receive an instance of this class and not just a LoadDocParams.
    /// </summary>
    public class MakeReportsThParams : LoadDclParams
    {
      public List<long> SelectedForms;
      public VATKindInfo VATInfo;
    }

    /// <summary>
    /// Fills the main declaration card named by DocCardCode by delegating to
    /// IFiscalAcc.CalcVATMainDoc for the current firm and period. Unlike LoadDod1/6/8, it logs
    /// exceptions and does not rethrow them, so a failure here lets the worker go on to the
    /// remaining forms. It never sets DocData.
    /// </summary>
    public static void LoadDcl(object prm)
    {
      try
      {
        // An "as" cast returns null for any other argument type.
        LoadDclParams p = prm as LoadDclParams;
        p.FAIntf.CalcVATMainDoc(p.DocCardCode, Client.Globals.CurrentFirm,
          p.PerDate, p.PerType, p.RstType, Client.Globals.IsCurrFirmJur);
      }
      catch (Exception ex)
      {
        Logger.LogException(ex);
      }
    }

    /// <summary>
    /// Builds the Dod1 attachment from the register card through INakl.ExpRozshKorigSum, then
    /// recalculates and saves it. Exceptions are logged and rethrown, which ends
    /// MakeReportsThread's loop for all remaining forms and skips the final error check.
    /// </summary>
    public static void LoadDod1(object prm)
    {
      try
      {
        LoadDocParams p = prm as LoadDocParams;

        INakl frm = MELVILIAEnvironment.GetObject<INakl>();
        DocAttributes attrbs = new DocAttributes();

        // The register's own period start can differ from PerDate depending on register type and
        // on whether the current firm is a legal entity.
        DateTime perDateByRstType = NaklFunction.GetDateBegRnnByRstType(p.PerDate, p.RstType, Client.Globals.IsCurrFirmJur);

        bool income;
        bool sellKind;
        // Besides the report form code, this call sets the income and sellKind flags through out
        // parameters, and ExpRozshKorigSum then needs both of them.
        int reportFormCode = DocNaklRst.GetDod1RnnFormCode(p.RstType, perDateByRstType, Client.Globals.IsCurrFirmJur, p.IsFull, Client.Globals.CurrentFirm, out income, out sellKind);
        // PerDate and PerType are passed twice, once in the leading group and again as the last
        // two arguments; the literal flags and 0L are passed exactly as shown.
        p.DocData = frm.ExpRozshKorigSum(p.RstCardCode, income, sellKind, reportFormCode, p.PerDate, perDateByRstType,
          p.PerType, Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU, Client.Globals.UserID,
          (int)p.RstType, p.DocCardCode, attrbs, false, Client.Globals.IsCurrFirmJur, false, 0L, false, p.PerDate, p.PerType);

        // A null result means nothing was built, so no recalculation or save happens.
        if (p.DocData != null)
        {
          IReps reps = MELVILIAEnvironment.GetObject<IReps>();

          MELVILIA.Document.VisualDocument vd = p.DocData.GetDocumentInstance();
          // AutoCalcEnabled has to be on before CalculateDocument so the form script fills
          // computed fields before the document is saved.
          vd.AutoCalcEnabled = true;
          vd.Script.CalculateDocument();
          p.DocData.SaveDocument(reps);
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex);
        throw;
      }
    }

    /// <summary>
    /// Builds the Dod5 attachment. It has no try/catch, so any exception, including a failed cast,
    /// goes straight up to MakeReportsThread.
    /// </summary>
    public static void LoadDod5(object prm)
    {
      LoadDocParams p = prm as LoadDocParams;
      INakl frm = MELVILIAEnvironment.GetObject<INakl>();
      string errMsg;
      DocAttributes attrbs = new DocAttributes();
      DateTime perDateByRstType = NaklFunction.GetDateBegRnnByRstType(p.PerDate, p.RstType, Client.Globals.IsCurrFirmJur);


      // The VAT kind chooses the builder overload. For VATUANew01082016 and VATUANew01012020 the
      // shorter overload works from the register card and period alone. Every other kind uses the
      // overload that also takes the register type, perDateByRstType, IsFull and document
      // attributes.
      VATKind kind = (prm as MakeReportsThParams).VATInfo.Kind;
      if (kind == VATKind.VATUANew01082016 || kind == VATKind.VATUANew01012020)
      {
        //Дод5 на обороты для декларации с форм новых деклараций НДС
        p.DocData = frm.MakeDod5FromRst(Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU, 
          Client.Globals.IsCurrFirmJur, Client.Globals.UserID, p.RstCardCode, p.PerType, p.PerDate, p.DocCardCode, out errMsg);
      }
      else
      {
        p.DocData = frm.MakeDod5FromRst(Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU, 
          Client.Globals.IsCurrFirmJur, Client.Globals.UserID, p.RstCardCode, p.RstType, p.PerType, p.PerDate, perDateByRstType, 
          p.IsFull, p.DocCardCode, attrbs, true, false, false, 0L, out errMsg);
      }
      // Each loader call overwrites ErrMsg, so after a run it holds the message from the last
      // Dod5/6/8 build only.
      p.ErrMsg = errMsg;

      if (p.DocData != null)
      {
        IReps reps = MELVILIAEnvironment.GetObject<IReps>();

        MELVILIA.Document.VisualDocument vd = p.DocData.GetDocumentInstance();
        // The PackDclr script variable is set to 1 before calculation. The ContainsKey check is
        // needed because Add throws when the key already exists. If the script has no global
        // variable list, the step is skipped.
        if (vd.Script.GlobalVarList != null)
        {
          if (vd.Script.GlobalVarList.ContainsKey("PackDclr"))
            vd.Script.GlobalVarList["PackDclr"] = 1;
          else
            vd.Script.GlobalVarList.Add("PackDclr", 1);
        }

        vd.AutoCalcEnabled = true;
        vd.Script.CalculateDocument();
        p.DocData.SaveDocument(reps);
      }
    }

    /// <summary>
    /// Builds the Dod6 attachment from the register. It follows the same build, recalculate, save
    /// and rethrow pattern as LoadDod1.
    /// </summary>
    public static void LoadDod6(object prm)
    {
      try
      {
        LoadDocParams p = prm as LoadDocParams;

        INakl frm = MELVILIAEnvironment.GetObject<INakl>();
        string errMsg;
        DocAttributes attrbs = new DocAttributes();
        DateTime perDateByRstType = NaklFunction.GetDateBegRnnByRstType(p.PerDate, p.RstType, Client.Globals.IsCurrFirmJur);
        
        // The argument list matches the long Dod5 overload, with MakeDod6FromRst as the builder.
        p.DocData = frm.MakeDod6FromRst(Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU, Client.Globals.IsCurrFirmJur, Client.Globals.UserID,
          p.RstCardCode, p.RstType, p.PerType, p.PerDate, perDateByRstType,
          p.IsFull, p.DocCardCode, attrbs, true, false, false, 0L, out errMsg);
        p.ErrMsg = errMsg;
        if (p.DocData != null)
        {
          IReps reps = MELVILIAEnvironment.GetObject<IReps>();

          MELVILIA.Document.VisualDocument vd = p.DocData.GetDocumentInstance();
          vd.AutoCalcEnabled = true;
          vd.Script.CalculateDocument();
          p.DocData.SaveDocument(reps);
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex);
        throw;
      }
    }

    /// <summary>
    /// Builds the Dod8 attachment from the register. It follows the same pattern as LoadDod6, but
    /// its builder takes one fewer boolean flag before 0L.
    /// </summary>
    public static void LoadDod8(object prm)
    {
      try
      {
        LoadDocParams p = prm as LoadDocParams;

        INakl frm = MELVILIAEnvironment.GetObject<INakl>();
        string errMsg;
        DocAttributes attrbs = new DocAttributes();
        DateTime perDateByRstType = NaklFunction.GetDateBegRnnByRstType(p.PerDate, p.RstType, Client.Globals.IsCurrFirmJur);

        p.DocData = frm.MakeDod8FromRst(Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU, Client.Globals.IsCurrFirmJur, Client.Globals.UserID,
          p.RstCardCode, p.RstType, p.PerType, p.PerDate, perDateByRstType,
          p.IsFull, p.DocCardCode, attrbs, false, false, 0L, out errMsg);
        p.ErrMsg = errMsg;
        if (p.DocData != null)
        {
          IReps reps = MELVILIAEnvironment.GetObject<IReps>();

          MELVILIA.Document.VisualDocument vd = p.DocData.GetDocumentInstance();
          vd.AutoCalcEnabled = true;
          vd.Script.CalculateDocument();
          p.DocData.SaveDocument(reps);
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex);
        throw;
      }
    }

    /// <summary>
    /// Worker body. For each selected form it first decides whether to reuse or create the card. It
    /// then resets the card to system fields only, runs the matching loader, sets header fields and
    /// flags, and saves. After the loop it validates every created card. Any exception is shown in
    /// a message box and stops the rest of the run, including the validation pass.
    /// </summary>
    private static void MakeReportsThread(object p)
    {
      try
      {
        IReps reps = MELVILIAEnvironment.GetObject<IReps>();
        IFiscalAcc frm = MELVILIAEnvironment.GetObject<IFiscalAcc>();

        long docCardCode;
        MakeReportsThParams prm = p as MakeReportsThParams;
        List<long> crtDocs = new List<long>();

        // Set to the FormCode of the first contract (Dogovir) entry in the VAT kind, so despite
        // its name it holds a form code. It stays 0 when the kind has no contract entry, and it is
        // passed to GetPacketDPAFormList to select the packet.
        long dogParentCardCode = 0;
        foreach (VATDocInfo docInfo in prm.VATInfo.DocsInfo)
        {
          if (docInfo.DocType == VATDocType.DocType_Dogovir)
          {
            dogParentCardCode = docInfo.FormCode;
            break;
          }
        }
        foreach (long formCode in prm.SelectedForms)
        {
          // Looks up the card already registered for this firm, form and period. The status switch
          // below decides whether that card is reused as is, reset, or replaced.
          docCardCode = frm.GetVATDocCardCode(Client.Globals.CurrentFirm, formCode, prm.PerType, prm.PerDate);

          // For the six Unsended* statuses the card is reused after its signatures are cleared and
          // its status, and that of every attachment, is set to NoSended. Statuses that mean the
          // card was sent, received or processed set docCardCode to 0, so a new card is created
          // and the submitted one stays untouched. All remaining statuses reuse the card without
          // clearing anything.
          switch (reps.GetDocSTT(docCardCode))
          {
            case DocSendStt.Unsended:
            case DocSendStt.UnsendedTypedWithSign:
            case DocSendStt.UnsendedTyped:
            case DocSendStt.UnsendedWithSign:
            case DocSendStt.UnsendedPacked:
            case DocSendStt.UnsendedTypedWithSignPacked:
              {
                reps.DeleteFromDocSigningReestr(null, docCardCode);
                reps.DeleteFromCardJournalAllSign(docCardCode);
                reps.SaveDocSTT(docCardCode, (int)DocSendStt.NoSended);

                // Attachments are the cards whose parent is this card. Rows whose CODE is null,
                // DBNull or not positive are skipped.
                DataTable dtAttach = reps.GetCardCodesByIdParent(docCardCode);
                if (dtAttach != null && dtAttach.Rows.Count > 0)
                {
                  foreach (DataRow dr in dtAttach.Rows)
                  {
                    if (dr["CODE"] != null && dr["CODE"] != DBNull.Value)
                    {
                      long attachCardCode = Convert.ToInt64(dr["CODE"]);

                      if (attachCardCode > 0)
                      {
                        reps.DeleteFromDocSigningReestr(null, attachCardCode);
                        reps.DeleteFromCardJournalAllSign(attachCardCode);
                        reps.SaveDocSTT(attachCardCode, (int)DocSendStt.NoSended);
                      }
                    }
                  }
                }
              }
              break;
            case DocSendStt.NotAvailable:
            case DocSendStt.Sended:
            case DocSendStt.ConfirmOk:
            case DocSendStt.ConfirmQuestionned:
            case DocSendStt.ConfirmRejected:
            case DocSendStt.ReceivedErrors:
            case DocSendStt.Processed:
            case DocSendStt.ProcessErrors:
            case DocSendStt.Sending:
            case DocSendStt.ReceivedOk:
            case DocSendStt.ReceivedOnce:
            case DocSendStt.SendingErrors:
              // A zero code sends this form into the create branch below.
              docCardCode = 0;
              break;
            // These statuses keep the existing card and its signatures as they are.
            case DocSendStt.TypedWithSign:
              break;
            case DocSendStt.TypedPacked:
              break;
            case DocSendStt.DoubledIgnored:
              break;
            case DocSendStt.PacketSendOk:
              break;
            case DocSendStt.PacketSendError:
              break;
            case DocSendStt.ConfirmSetIqr2:
              break;
            case DocSendStt.ConfirmSetPartial8022:
              break;
            case DocSendStt.ConfirmSetFull8022:
              break;
            case DocSendStt.CreatedCorrespondingDoc:
              break;
            case DocSendStt.ConfirmPartial8022:
              break;
          }
          if (docCardCode != 0)
          {
            long dogCardCode = 0;
            // For a form that belongs to a DPA packet, the card of the packet's main form is found
            // or linked so that resetting signatures also reaches the parent.
            if (reps.CheckIsDPAPacketForm(formCode, PacketFormType.DPA))
            {
              // The parent link that is already stored is preferred. Only when there is none is
              // the packet's main form looked up and, if its card exists, linked with
              // SaveDocParent.
              dogCardCode = reps.GetIDParentByCardCode(docCardCode);
              if (dogCardCode == 0)
              {
                DpaPacketInfo dcii = reps.GetPacketDPAFormList(formCode, prm.PerDate, dogParentCardCode, false, false);
                if (dcii != null)
                {
                  dogCardCode = frm.GetVATDocCardCode(Client.Globals.CurrentFirm, dcii.MainForm, prm.PerType, prm.PerDate);
                  if (dogCardCode > 0)
                    reps.SaveDocParent(docCardCode, dogCardCode);
                }
              }
            }
            // If the parent card is still unsent, its signatures and those of its attachments are
            // cleared like the child's. The parent is left alone for any other status.
            if (dogCardCode > 0)
            {
              switch (reps.GetDocSTT(dogCardCode))
              {
                case DocSendStt.Unsended:
                case DocSendStt.UnsendedTypedWithSign:
                case DocSendStt.UnsendedTyped:
                case DocSendStt.UnsendedWithSign:
                case DocSendStt.UnsendedPacked:
                case DocSendStt.UnsendedTypedWithSignPacked:
                  reps.DeleteFromDocSigningReestr(null, dogCardCode);
                  reps.DeleteFromCardJournalAllSign(dogCardCode);
                  reps.SaveDocSTT(dogCardCode, (int)DocSendStt.NoSended);

                  DataTable dtAttach = reps.GetCardCodesByIdParent(dogCardCode);
                  if (dtAttach != null && dtAttach.Rows.Count > 0)
                  {
                    foreach (DataRow dr in dtAttach.Rows)
                    {
                      if (dr["CODE"] != null && dr["CODE"] != DBNull.Value)
                      {
                        long attachCardCode = Convert.ToInt64(dr["CODE"]);

                        if (attachCardCode > 0)
                        {
                          reps.DeleteFromDocSigningReestr(null, attachCardCode);
                          reps.DeleteFromCardJournalAllSign(attachCardCode);
                          reps.SaveDocSTT(attachCardCode, (int)DocSendStt.NoSended);
                        }
                      }
                    }
                  }
                  break;
              }
            }
          }
          else
          {
            // Create branch: the new card is built for the current firm, user, form and period.
            DocCrtParam parameters = new DocCrtParam();
            parameters.CrtUserId = Client.Globals.UserID;
            parameters.FormCode = formCode;
            parameters.IDOrg = Client.Globals.CurrentFirm;
            parameters.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            parameters.PerDate = prm.PerDate;
            parameters.PerType = prm.PerType;
            if (reps.CheckIsDPAPacketForm(formCode, PacketFormType.DPA))
            {
              // The packet's main form card is resolved first. A new main card is created when
              // none exists or when the existing one has a sent-like status. An unsent main card
              // is reset instead. Either way its code becomes the new card's IDParent.
              DpaPacketInfo dcii = reps.GetPacketDPAFormList(formCode, prm.PerDate, dogParentCardCode, false, false);
              if (dcii != null)
              {
                long dogCardCode = frm.GetVATDocCardCode(Client.Globals.CurrentFirm, dcii.MainForm, prm
                  .PerType, prm.PerDate);
                DocSendStt stt = reps.GetDocSTT(dogCardCode);
                if (dogCardCode == 0 ||
                  stt == DocSendStt.NotAvailable ||
                  stt == DocSendStt.Sended ||
                  stt == DocSendStt.ConfirmOk ||
                  stt == DocSendStt.ConfirmQuestionned ||
                  stt == DocSendStt.ConfirmRejected ||
                  stt == DocSendStt.ReceivedErrors ||
                  stt == DocSendStt.Processed ||
                  stt == DocSendStt.ProcessErrors ||
                  stt == DocSendStt.Sending ||
                  stt == DocSendStt.ReceivedOk ||
                  stt == DocSendStt.ReceivedOnce ||
                  stt == DocSendStt.SendingErrors)
                {
                  DocCrtParam dc = new DocCrtParam();
                  dc.IDOrg = Client.Globals.CurrentFirm;
                  dc.PerType = prm.PerType;
                  dc.PerDate = prm.PerDate;
                  dc.FormCode = dcii.MainForm;
                  dc.CrtUserId = Client.Globals.UserID;
                  // A newly created main card is also registered as a VAT document for the period,
                  // just as the child is below.
                  dogCardCode = reps.CreateDocument(dc);
                  frm.AddVATDOCSRec(dogCardCode, prm.PerType, prm.PerDate);
                }
                else
                {
                  switch (stt)
                  {
                    case DocSendStt.Unsended:
                    case DocSendStt.UnsendedTypedWithSign:
                    case DocSendStt.UnsendedTyped:
                    case DocSendStt.UnsendedWithSign:
                    case DocSendStt.UnsendedPacked:
                    case DocSendStt.UnsendedTypedWithSignPacked:
                      reps.DeleteFromDocSigningReestr(null, dogCardCode);
                      reps.DeleteFromCardJournalAllSign(dogCardCode);
                      reps.SaveDocSTT(dogCardCode, (int)DocSendStt.NoSended);

                      DataTable dtAttach = reps.GetCardCodesByIdParent(dogCardCode);
                      if (dtAttach != null && dtAttach.Rows.Count > 0)
                      {
                        foreach (DataRow dr in dtAttach.Rows)
                        {
                          if (dr["CODE"] != null && dr["CODE"] != DBNull.Value)
                          {
                            long attachCardCode = Convert.ToInt64(dr["CODE"]);

                            if (attachCardCode > 0)
                            {
                              reps.DeleteFromDocSigningReestr(null, attachCardCode);
                              reps.DeleteFromCardJournalAllSign(attachCardCode);
                              reps.SaveDocSTT(attachCardCode, (int)DocSendStt.NoSended);
                            }
                          }
                        }
                      }
                      break;
                  }
                }
                parameters.IDParent = dogCardCode;
              }
            }
            // Every card created here is registered in the VAT documents list for the period,
            // which is what GetVATDocCardCode and GetVATDocsInfo later read.
            docCardCode = reps.CreateDocument(parameters);
            frm.AddVATDOCSRec(docCardCode, prm.PerType, prm.PerDate);
          }

          // If the card cannot be opened, this form is skipped entirely: it is not added to
          // crtDocs and no loader runs for it.
          ZDocumentImplData doc = reps.OpenDocument(docCardCode, false);
          if (doc != null)
          {
            // From here on the code of the opened document is used as the card code.
            docCardCode = doc.FCardCode;
            doc.FCardData.SENDSTT = (int)DocSendStt.NoSended;
            doc.FCardData.MODUSER = doc.FCardData.CRTUSER = (int)Client.Globals.UserID;
            VisualDocument vdoc = doc.GetDocumentInstance();
            // The document content is wiped and only the system fields from GetSysFields are
            // written back into dataset 0. Every regeneration therefore starts from an empty form,
            // and the loaders below refill it.
            vdoc.Clear();
            DataSet ds = ObjHelper.GetReps.GetSysFields(doc.FCardCode);
            VisualDocDSConverter vdc = new VisualDocDSConverter(vdoc);
            vdc.SetDS(0, ds);
            doc.SaveDocument(reps);
            doc.Dispose();

            // The document is closed before its status is written, because the loaders and the
            // steps below open it again themselves.
            reps.CloseDocument(docCardCode);
            reps.SaveDocSTT(docCardCode, (int)DocSendStt.NoSended);

            if (docCardCode != 0)
            {
              crtDocs.Add(docCardCode);
              // Every VAT doc entry with this form code is processed, so a form code listed more
              // than once runs its loader and header update once per entry.
              foreach (VATDocInfo docInfo in prm.VATInfo.DocsInfo)
              {
                if (docInfo.FormCode == formCode)
                {
                  // The shared parameter object is pointed at this card. Loaders read DocCardCode
                  // and write DocData, and the values carry over to the next form until they are
                  // overwritten.
                  prm.DocCardCode = docCardCode;
                  // ExportKind picks the loader. NotExport, and any kind not listed here, runs no
                  // loader.
                  switch (docInfo.ExportKind)
                  {
                    case VATExportKind.Dcl:
                      LoadDcl(prm);
                      break;
                    case VATExportKind.Dod1:
                      LoadDod1(prm);
                      break;
                    case VATExportKind.Dod5:
                      LoadDod5(prm);
                      break;
                    case VATExportKind.Dod6:
                      LoadDod6(prm);
                      break;
                    case VATExportKind.Dod8:
                      LoadDod8(prm);
                      break;
                  }

                  // Exported forms are reopened editable after the loader has saved them, so the
                  // header edits below work on the loader's output. Empty tables get one row,
                  // PackDclr is set, scripts are allowed and recalculated, the 4096 flag is set,
                  // and the card is marked actual.
                  if (docInfo.ExportKind != VATExportKind.NotExport)
                  {
                    // The card is closed before it is reopened so the open below reads what the
                    // loader saved.
                    reps.CloseDocument(docCardCode);
                    prm.DocData = reps.OpenDocument(docCardCode, true);
                    prm.DocData.ReadOnly = false;
                    // Every table gets at least one row, so that script calculation and the form
                    // have a record to work with.
                    AddEmptyRecToEmtyTables(prm.DocData);
                    VisualDocument vd = prm.DocData.GetDocumentInstance();
                    if (vd.Script.GlobalVarList != null)
                    {
                      if (vd.Script.GlobalVarList.ContainsKey("PackDclr"))
                        vd.Script.GlobalVarList["PackDclr"] = 1;
                      else
                        vd.Script.GlobalVarList.Add("PackDclr", 1);
                    }

                    // With HZN, the HZN field is set to 1, VD gets its text, and HZ and HZU are
                    // set to 0. Without HZN, HZ is set to 1, VD gets the other text and HZN is set
                    // to 0, but only when HZU is absent or false; when HZU is true the fields are
                    // left as they are. Each field is written only if the form defines it.
                    if (prm.HZN)
                    {
                      PropertyInfo prop = vd.GetPropertyInfoByName("HZN");
                      if (prop != null)
                      {
                        vd.SetValue(prop, 1);
                      }
                      prop = vd.GetPropertyInfoByName("VD");
                      if (prop != null)
                      {
                        vd.SetValue(prop, "Новий звітний");
                      }
                      prop = vd.GetPropertyInfoByName("HZ");
                      if (prop != null)
                      {
                        vd.SetValue(prop, 0);
                      }
                      prop = vd.GetPropertyInfoByName("HZU");
                      if (prop != null)
                      {
                        vd.SetValue(prop, 0);
                      }
                    }
                    else 
                    {
                      PropertyInfo prop = vd.GetPropertyInfoByName("HZU");
                      if (prop == null || vd.GetBoolValue(prop) == false)
                      {
                        prop = vd.GetPropertyInfoByName("HZ");
                        if (prop != null)
                        {
                          vd.SetValue(prop, 1);
                        }
                        prop = vd.GetPropertyInfoByName("VD");
                        if (prop != null)
                        {
                          vd.SetValue(prop, "Звітний");
                        }
                        prop = vd.GetPropertyInfoByName("HZN");
                        if (prop != null)
                        {
                          vd.SetValue(prop, 0);
                        }
                      }
                    }

                    vd.AutoCalcEnabled = true;
                    // isScriptAllow is enabled so that CalculateDocument actually runs the form
                    // script on this editable instance.
                    vd.Script.isScriptAllow = true;
                    vd.Script.CalculateDocument();

                    // on=true sets bit 4096 in the flags, and bit 64 follows HZN; see
                    // SetAutoCreateDocFlag.
                    SetAutoCreateDocFlag(prm.DocData, vd, true, prm.HZN);
                    prm.DocData.SaveDocument(reps);
                    // DocData is disposed and cleared so that the next form does not work with
                    // this document instance.
                    prm.DocData.Dispose();
                    prm.DocData = null;

                    reps.CloseDocument(docCardCode);
                    // Only forms with an export kind are marked actual; NotExport forms are not.
                    frm.MarkVATDocActual(docCardCode);
                  }
                  else
                  {
                    // NotExport forms get the same header field rules but no script recalculation.
                    // SetAutoCreateDocFlag clears bit 4096, and the card is not marked actual.
                    reps.CloseDocument(docCardCode);
                    prm.DocData = reps.OpenDocument(docCardCode, true);
                    VisualDocument vd = prm.DocData.GetDocumentInstance();
                    if (prm.HZN)
                    {
                      PropertyInfo prop = vd.GetPropertyInfoByName("HZN");
                      if (prop != null)
                      {
                        vd.SetValue(prop, 1);
                      }
                      prop = vd.GetPropertyInfoByName("VD");
                      if (prop != null)
                      {
                        vd.SetValue(prop, "Новий звітний");
                      }
                      prop = vd.GetPropertyInfoByName("HZ");
                      if (prop != null)
                      {
                        vd.SetValue(prop, 0);
                      }
                      prop = vd.GetPropertyInfoByName("HZU");
                      if (prop != null)
                      {
                        vd.SetValue(prop, 0);
                      }
                    }
                    else
                    {
                      PropertyInfo prop = vd.GetPropertyInfoByName("HZU");
                      if (prop == null || vd.GetBoolValue(prop) == false)
                      {
                        prop = vd.GetPropertyInfoByName("HZ");
                        if (prop != null)
                        {
                          vd.SetValue(prop, 1);
                        }
                        prop = vd.GetPropertyInfoByName("VD");
                        if (prop != null)
                        {
                          vd.SetValue(prop, "Звітний");
                        }
                        prop = vd.GetPropertyInfoByName("HZN");
                        if (prop != null)
                        {
                          vd.SetValue(prop, 0);
                        }
                      }

                    }
                    SetAutoCreateDocFlag(prm.DocData, vd, false, prm.HZN);
                    prm.DocData.SaveDocument(reps);
                    prm.DocData.Dispose();
                    prm.DocData = null;
                    reps.CloseDocument(docCardCode);
                  }
                }
              }
            }
          }
        }

        // Each card created or reused in this run is validated separately. Found errors are stored
        // as Error entries. Passing null instead of a list records that the card has no errors.
        // The card is closed before the result is saved.
        foreach (long docCode in crtDocs)
        {
          DocErrorInfoList dei;
          List<DocErrorInfo> dis = reps.CheckDocumentList(new List<long>() { docCode }, false);
          if (dis.Count > 0)
          {
            dei = new DocErrorInfoList();
            foreach (DocErrorInfo di in dis)
            {
              dei.Add(new ErorrInfoImpl(ErrorInfoKind.Error, di.docFieldName, di.errorMessage, di.line));
            }
          }
          else
          {
            dei = null;
          }
          reps.CloseDocument(docCode);
          reps.SaveDocErrorInfo(docCode, dei);
        }
      }
      catch (Exception ex)
      {
        MsgBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// Подставляет пустые записи в пустые таблицы из структуры документа
    /// </summary>
    /// <param name="docData"></param>
    private static void AddEmptyRecToEmtyTables(ZDocumentImplData docData)
    {
      // Works on the document's dataset. AcceptChanges marks each added blank row as unchanged.
      // The dataset is written back only if at least one table was empty. For example, with three
      // tables of which one is empty, that table gets one default row and SetDocumentDS is called
      // once.
      DataSet ds = docData.GetDocumentDS();
      bool yes = false;
      foreach (DataTable dt in ds.Tables)
      {
        if (dt.Rows.Count == 0)
        {
          DataRow dr = dt.NewRow();
          dt.Rows.Add(dr);
          dt.AcceptChanges();
          yes = true;
        }
      }

      if (yes)
        docData.SetDocumentDS(ds);
    }

    /// <summary>
    /// Computes the flag word and writes it to the document. The starting value is read from the
    /// form's doc_flags attribute when vd is given (empty means 0), otherwise from the card's
    /// FLAGS, otherwise 0. Bit 4096 then follows on and bit 64 follows hzn. The same flags value
    /// goes into the card's FLAGS and NewFlags.
    /// </summary>
    private static void SetAutoCreateDocFlag(ZDocumentImplData doc, VisualDocument vd, bool on, bool hzn)
    {
      int flags;
      if (vd != null)
      {
        string docFlags = vd.GetAttribute("doc_flags");
        if (!String.IsNullOrEmpty(docFlags))
        {
          flags = Convert.ToInt32(docFlags);
        }
        else
        {
          flags = 0;
        }
      }
      else if (doc != null && doc.FCardData != null)
      {
        flags = doc.FCardData.FLAGS;
      }
      else
      {
        flags = 0;
      }

      if (on)
      {
        flags |= 4096;
      }
      else
      {
        flags &= ~4096;
      }

      if (hzn)
      {
        flags |= 64;
      }
      else
      {
        flags &= ~64;
      }

      if (vd != null)
      {
        string docFlags = vd.GetAttribute("doc_flags");
        int oldDockFlags;
        if (!String.IsNullOrEmpty(docFlags))
        {
          oldDockFlags = Convert.ToInt32(docFlags);
        }
        else
        {
          oldDockFlags = 0;
        }
        // Bits in the 135872 mask, which include 4096 and 64, are cleared from the old attribute,
        // and then the new flags are ORed in. Example: attribute "4160" with on=false and
        // hzn=false gives flags 0 and old bits 0, so "0" is written. An empty attribute with
        // on=true and hzn=false gives "4096".
        oldDockFlags &= ~135872;
        oldDockFlags |= flags;
        vd.SetAttribute("doc_flags", oldDockFlags.ToString());
      }

      if (doc != null)
      {
        if (doc.FCardData != null)
        {
          doc.FCardData.FLAGS = flags;
        }
        doc.NewFlags = flags;
      }
    }

    /// <summary>
    /// Signs the selected reports. It first creates the missing ones, registering the register card
    /// itself for a register (RNN) form, and then re-reads the document list. Open views for the
    /// selected forms are saved before the unsent cards are signed, and views are reopened
    /// afterwards without opening new tabs.
    /// </summary>
    public static void SignReports(long srcFormCode, EPeriodType perType,
      DateTime perDate, long rstCardCode, NaklGalsaRixType rstType)
    {
      DateTime perDateByRstType;
      VATKindInfo vatInfo = GetFormVATKindInfo(srcFormCode, perDate, out perDateByRstType);

      if (vatInfo == null)
      {
        return;
      }

      List<long> selectedForms = FormSelVATReports.ShowForSign(vatInfo.Kind, perType, perDate, perDateByRstType);
      if (selectedForms == null || selectedForms.Count == 0)
      {
        return;
      }

      IFiscalAcc frm = MELVILIAEnvironment.GetObject<IFiscalAcc>();

      List<VATDocInfoItem> reps = frm.GetVATDocsInfo(Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, perType, perDate);
      List<long> repsToCreate = new List<long>();
      bool foundForForm;
      foreach (long reportForm in selectedForms)
      {
        foundForForm = false;
        foreach (VATDocInfoItem report in reps)
        {
          // RNN forms never count as found here, so for them the register card is registered again
          // on every call whenever rstCardCode is non-zero.
          if (report.FormCode == reportForm && !NaklFunction.IsRNNForm(report.FormCode))
          {
            foundForForm = true;
            break;
          }
        }

        if (!foundForForm)
        {
          if (NaklFunction.IsRNNForm(reportForm))
          {
            if (rstCardCode != 0)
              frm.AddVATDOCSRec(rstCardCode, perType, perDate);
          }
          else
            repsToCreate.Add(reportForm);
        }
      }

      // Creation runs through the same threaded path as MakeReports, but HZN stays false and views
      // are not refreshed at this point.
      if (repsToCreate.Count > 0)
      {
        MakeReportsThParams parameters = new MakeReportsThParams()
        {
          RstCardCode = rstCardCode,
          RstType = rstType,
          ErrMsg = String.Empty,
          IsFull =
          rstType == NaklGalsaRixType.FiscalAcc ||
          rstType == NaklGalsaRixType.FiscalAccOwn ||
          rstType == NaklGalsaRixType.FiscalAccOwnChief ||
          rstType == NaklGalsaRixType.FiscalAccUnlCombNego ||
          rstType == NaklGalsaRixType.FiscalAccUnlCombNegoEDR ||
          rstType == NaklGalsaRixType.FiscalAccUnlCombNegoTyped ||
          rstType == NaklGalsaRixType.DogSt ||
          rstType == NaklGalsaRixType.DogStTyped ||
          rstType == NaklGalsaRixType.GroupVndOrgST ||
          rstType == NaklGalsaRixType.GroupVndOrgDO ||
          rstType == NaklGalsaRixType.GroupVndDO ||
          rstType == NaklGalsaRixType.DogDUnionST ||
          rstType == NaklGalsaRixType.DogDUnionSTTyped ||
          rstType == NaklGalsaRixType.DogSahNamGo,
          PerDate = perDate,
          PerType = perType,
          SelectedForms = repsToCreate,
          VATInfo = vatInfo,
          FAIntf = MELVILIAEnvironment.GetObject<IFiscalAcc>(),
        };

        MakeReports(parameters);
      }

      // The list is re-read so that cards created just now are included. Only cards of the
      // selected forms whose states contain Unsended are signed.
      reps = frm.GetVATDocsInfo(Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, perType, perDate);
      List<long> cardCodes = new List<long>();
      foreach (VATDocInfoItem report in reps)
      {
        if (selectedForms.IndexOf(report.FormCode) >= 0 && report.States.IndexOf(VATDocStt.VATDocStt_Unsended) >= 0)
        {
          cardCodes.Add(report.CardCode);
        }
      }
      
      // On-screen edits are saved first so that the version being signed includes them.
      SaveAllVATWindows(selectedForms);

      EvreTix.Doc.DocManager.SignDocumentList(cardCodes, false, SubSystems.SubSystemNakl | SubSystems.SubSystemDoc);

      RefreshAllVATWindows(perType, perDate, perDateByRstType, selectedForms, false);
    }

    /// <summary>
    /// Signs and sends the selected reports. Any form with no VAT doc record is created first, with
    /// no special case for register forms. Unsent cards are signed, then the list is re-read and
    /// every selected card in the Signed state is sent. Views are reopened at the end without
    /// opening new tabs.
    /// </summary>
    public static void SendReports(long srcFormCode, EPeriodType perType,
      DateTime perDate, long rstCardCode, NaklGalsaRixType rstType)
    {
      DateTime perDateByRstType;
      VATKindInfo vatInfo = GetFormVATKindInfo(srcFormCode, perDate, out perDateByRstType);

      if (vatInfo == null)
      {
        return;
      }

      List<long> selectedForms = FormSelVATReports.ShowForSend(vatInfo.Kind, perType, perDate, perDateByRstType);
      if (selectedForms == null || selectedForms.Count == 0)
      {
        return;
      }

      IFiscalAcc frm = MELVILIAEnvironment.GetObject<IFiscalAcc>();

      List<VATDocInfoItem> reps = frm.GetVATDocsInfo(Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, perType, perDate);
      List<long> repsToCreate = new List<long>();
      bool foundForForm;
      foreach (long reportForm in selectedForms)
      {
        foundForForm = false;
        foreach (VATDocInfoItem report in reps)
        {
          if (report.FormCode == reportForm)
          {
            foundForForm = true;
            break;
          }
        }

        if (!foundForForm)
        {
          repsToCreate.Add(reportForm);
        }
      }

      if (repsToCreate.Count > 0)
      {
        MakeReportsThParams parameters = new MakeReportsThParams()
        {
          RstCardCode = rstCardCode,
          RstType = rstType,
          ErrMsg = String.Empty,
          IsFull =
          rstType == NaklGalsaRixType.FiscalAcc ||
          rstType == NaklGalsaRixType.FiscalAccOwn ||
          rstType == NaklGalsaRixType.FiscalAccOwnChief ||
          rstType == NaklGalsaRixType.FiscalAccUnlCombNego ||
          rstType == NaklGalsaRixType.FiscalAccUnlCombNegoEDR ||
          rstType == NaklGalsaRixType.FiscalAccUnlCombNegoTyped ||
          rstType == NaklGalsaRixType.DogSt ||
          rstType == NaklGalsaRixType.DogStTyped ||
          rstType == NaklGalsaRixType.GroupVndOrgST ||
          rstType == NaklGalsaRixType.GroupVndOrgDO ||
          rstType == NaklGalsaRixType.GroupVndDO ||
          rstType == NaklGalsaRixType.DogDUnionST ||
          rstType == NaklGalsaRixType.DogDUnionSTTyped ||
          rstType == NaklGalsaRixType.DogSahNamGo,
          PerDate = perDate,
          PerType = perType,
          SelectedForms = repsToCreate,
          VATInfo = vatInfo,
          FAIntf = MELVILIAEnvironment.GetObject<IFiscalAcc>()
        };

        MakeReports(parameters);
      }

      reps = frm.GetVATDocsInfo(Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, perType, perDate);

      List<long> cardCodes = new List<long>();
      foreach (VATDocInfoItem report in reps)
      {
        if (selectedForms.IndexOf(report.FormCode) >= 0 && report.States.IndexOf(VATDocStt.VATDocStt_Unsended) >= 0)
        {
          cardCodes.Add(report.CardCode);
        }
      }
      

      EvreTix.Doc.DocManager.SignDocumentList(cardCodes, false, SubSystems.SubSystemNakl | SubSystems.SubSystemDoc);

      //если что-то не подписалось
      reps = frm.GetVATDocsInfo(Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, perType, perDate);

      // After the re-read only cards that now report Signed are collected, so cards that did not
      // sign are left out of the send, while cards signed earlier are included.
      cardCodes = new List<long>();
      foreach (VATDocInfoItem report in reps)
      {
        if (selectedForms.IndexOf(report.FormCode) >= 0 && report.States.IndexOf(VATDocStt.VATDocStt_Signed) >= 0)
        {
          cardCodes.Add(report.CardCode);
        }
      }

      EvreTix.Doc.DocManager.SendDocumentList(cardCodes, SubSystems.SubSystemNakl | SubSystems.SubSystemDoc);

      RefreshAllVATWindows(perType, perDate, perDateByRstType, selectedForms, false);
    }

    /// <summary>
    /// Returns the VAT kind whose document list contains the form, or null, and also outputs the
    /// adjusted period date. For an RNN form the date is moved to the register's period start and
    /// the kind is matched by register type, searching only VATS_01112024. For any other form the
    /// date comes from the form code when one is known.
    /// </summary>
    internal static VATKindInfo GetFormVATKindInfo(long formCode, DateTime perDate, out DateTime perDateByRstType)
    {
      VATKindInfo vatInfo = null;

      if (NaklFunction.IsRNNForm(formCode))
      {
        NaklGalsaRixType rstType = NaklFunction.GetRstTypeByForm(formCode);

        perDate = NaklFunction.GetDateBegRnnByRstType(perDate, rstType, Client.Globals.IsCurrFirmJur);

        VATKind vatKindByRst = DocNaklRst.GetVatKindByRstType(rstType);

        foreach (VATKindInfo kind in VATKindInfo.VATS_01112024)
        {
          if (kind.Kind == vatKindByRst)
          {
            vatInfo = kind;
            break;
          }
        }
      }
      else
      {
        DateTime? date = NaklFunction.GetDateBegDeclarByFormCode(formCode);
        if (date != null)
          perDate = date.Value;

        // The lists are scanned from VATS_01112024 down to VATS_01082016, and each later match
        // overwrites vatInfo, so the last scanned list that contains the form wins. Break only
        // leaves the inner loop, so a later kind in the same list can also take over.
        foreach (VATKindInfo kind in VATKindInfo.VATS_01112024)
        {
          foreach (VATDocInfo docInfo in kind.DocsInfo)
          {
            if (docInfo.FormCode == formCode)
            {
              vatInfo = kind;
              break;
            }
          }
        }

        foreach (VATKindInfo kind in VATKindInfo.VATS_01082023)
        {
          foreach (VATDocInfo docInfo in kind.DocsInfo)
          {
            if (docInfo.FormCode == formCode)
            {
              vatInfo = kind;
              break;
            }
          }
        }

        foreach (VATKindInfo kind in VATKindInfo.VATS_01052023)
        {
          foreach (VATDocInfo docInfo in kind.DocsInfo)
          {
            if (docInfo.FormCode == formCode)
            {
              vatInfo = kind;
              break;
            }
          }
        }

        foreach (VATKindInfo kind in VATKindInfo.VATS_01032021)
        {
          foreach (VATDocInfo docInfo in kind.DocsInfo)
          {
            if (docInfo.FormCode == formCode)
            {
              vatInfo = kind;
              break;
            }
          }
        }

        foreach (VATKindInfo kind in VATKindInfo.VATS_01012020)
        {
          foreach (VATDocInfo docInfo in kind.DocsInfo)
          {
            if (docInfo.FormCode == formCode)
            {
              vatInfo = kind;
              break;
            }
          }
        }

        foreach (VATKindInfo kind in VATKindInfo.VATS_01062018)
        {
          foreach (VATDocInfo docInfo in kind.DocsInfo)
          {
            if (docInfo.FormCode == formCode)
            {
              vatInfo = kind;
              break;
            }
          }
        }

        foreach (VATKindInfo kind in VATKindInfo.VATS_01032017)
        {
          foreach (VATDocInfo docInfo in kind.DocsInfo)
          {
            if (docInfo.FormCode == formCode)
            {
              vatInfo = kind;
              break;
            }
          }
        }

        foreach (VATKindInfo kind in VATKindInfo.VATS_01082016)
        {
          foreach (VATDocInfo docInfo in kind.DocsInfo)
          {
            if (docInfo.FormCode == formCode)
            {
              vatInfo = kind;
              break;
            }
          }
        }

        // From VATS_01012016 down to VATS, only one older list is scanned, picked by date. For
        // example, a perDate at or after Date01022015 but before Date01012016 scans VATS_01022015
        // alone. A match there also overrides any result from the newer lists above.
        if (perDate >= NaklFunction.Date01012016)
        {
          foreach (VATKindInfo kind in VATKindInfo.VATS_01012016)
          {
            foreach (VATDocInfo docInfo in kind.DocsInfo)
            {
              if (docInfo.FormCode == formCode)
              {
                vatInfo = kind;
                break;
              }
            }
          }
        }
        else
          if (perDate >= NaklFunction.Date01022015)
          {
            foreach (VATKindInfo kind in VATKindInfo.VATS_01022015)
            {
              foreach (VATDocInfo docInfo in kind.DocsInfo)
              {
                if (docInfo.FormCode == formCode)
                {
                  vatInfo = kind;
                  break;
                }
              }
            }
          }
          else
            if (perDate >= NaklFunction.Date01122014)
            {
              foreach (VATKindInfo kind in VATKindInfo.VATS_01122014)
              {
                foreach (VATDocInfo docInfo in kind.DocsInfo)
                {
                  if (docInfo.FormCode == formCode)
                  {
                    vatInfo = kind;
                    break;
                  }
                }
              }
            }
            else
              if (perDate >= NaklFunction.Date01012014)
              {
                foreach (VATKindInfo kind in VATKindInfo.VATS_01012014)
                {
                  foreach (VATDocInfo docInfo in kind.DocsInfo)
                  {
                    if (docInfo.FormCode == formCode)
                    {
                      vatInfo = kind;
                      break;
                    }
                  }
                }
              }
              else
                if (perDate >= NaklFunction.Date01032013)
                {
                  foreach (VATKindInfo kind in VATKindInfo.VATS_01032013)
                  {
                    foreach (VATDocInfo docInfo in kind.DocsInfo)
                    {
                      if (docInfo.FormCode == formCode)
                      {
                        vatInfo = kind;
                        break;
                      }
                    }
                  }
                }
                else
                  if (perDate >= NaklFunction.Date01032012)
                  {
                    foreach (VATKindInfo kind in VATKindInfo.VATS_01032012)
                    {
                      foreach (VATDocInfo docInfo in kind.DocsInfo)
                      {
                        if (docInfo.FormCode == formCode)
                        {
                          vatInfo = kind;
                          break;
                        }
                      }
                    }
                  }
                  else
                    if (perDate >= NaklFunction.Date01012012)
                    {
                      foreach (VATKindInfo kind in VATKindInfo.VATS_01012012)
                      {
                        foreach (VATDocInfo docInfo in kind.DocsInfo)
                        {
                          if (docInfo.FormCode == formCode)
                          {
                            vatInfo = kind;
                            break;
                          }
                        }
                      }
                    }
                    else
                    {
                      foreach (VATKindInfo kind in VATKindInfo.VATS)
                      {
                        foreach (VATDocInfo docInfo in kind.DocsInfo)
                        {
                          if (docInfo.FormCode == formCode)
                          {
                            vatInfo = kind;
                            break;
                          }
                        }
                      }
                    }
      }

      // The output is the adjusted date from whichever branch ran, or the original perDate when
      // neither branch changed it.
      perDateByRstType = perDate;

      return vatInfo;
    }

    /// <summary>
    /// Tabs implementing IVATDocView are gathered. For each form code only the first matching view
    /// is saved, with SaveCurDoc(false). Form codes without a view are ignored.
    /// </summary>
    public static void SaveAllVATWindows(List<long> formCodes)
    {
      List<IVATDocView> vats = new List<IVATDocView>();
      foreach (UserControl pg in Client.Globals.MainWindow.TabUserControls)
      {
        IVATDocView vd = pg as IVATDocView;
        if (vd != null)
        {
          vats.Add(vd);
        }
      }

      foreach (long docCode in formCodes)
      {
        foreach (IVATDocView vatDoc in vats)
        {
          if (vatDoc.FormCode == docCode)
          {
            vatDoc.SaveCurDoc(false);
            break;
          }
        }
      }
    }



    /// <summary>
    /// Reopens the first open view of each form code for the given period. When no view matches and
    /// openAbsent is true, a new UCVAT tab is opened with both period dates.
    /// </summary>
    public static void RefreshAllVATWindows(EPeriodType perType,
      DateTime perDate, DateTime perDateByRstType, List<long> formCodes, bool openAbsent)
    {
      List<IVATDocView> vats = new List<IVATDocView>();
      foreach (UserControl pg in Client.Globals.MainWindow.TabUserControls)
      {
        IVATDocView vd = pg as IVATDocView;
        if (vd != null)
        {
          vats.Add(vd);
        }
      }

      foreach (long docCode in formCodes)
      {
        // Despite its name, this flag stays true when no open view matched the form code, and true
        // is the case that leads to UCVAT.Run.
        bool formIsOpened = true;
        foreach (IVATDocView vatDoc in vats)
        {
          if (vatDoc.FormCode == docCode)
          {
            formIsOpened = false;
            vatDoc.ReopenDoc(perType, perDate);
            break;
          }
        }
        if (formIsOpened && openAbsent)
          UCVAT.Run(Client.Globals.MainWindow, docCode, perType,
            perDate, perDateByRstType);
      }
    }
  }
}
