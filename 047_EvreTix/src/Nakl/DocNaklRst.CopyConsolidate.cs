/*
 * Maps VAT kinds and register types to form descriptors, and runs the copy, consolidation and
 * export operations for the DocNaklRst register. Copy and quarterly consolidation follow the same
 * path. First, CheckRnnOperation vets the target cards and the open document is saved. Then a
 * worker method runs through a delegate's BeginInvoke behind a wait panel, and the UI thread waits
 * for it to finish. The worker methods pick or create the target card, deleting surplus targets in
 * replace modes, and hand the data work itself to NaklIntf. ConsolidateFromAbLinks does its target
 * selection inline and reports the portion numbers it touched, while the refresh lock is a shared
 * counter that callers raise and lower in pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;

using ZvitInterface.ExeCryptor;

using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Report;
using MELVILIA.Config;

using ZvitInterface;
using ZvitData;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared;
using ZvitShared.Client;
using ZvitShared.Const;

namespace EvreTix.Nakl
{
    public partial class DocNaklRst: IDisposable
    {
        /// <summary>
        /// Picks the char code, form code and captions for a VAT kind, by period date and by
        /// whether the current firm is a legal entity. It returns null for any combination with no
        /// entry. The date bands are tested newest first, so a date falls into the first band whose
        /// test it passes.
        /// </summary>
        public static Const.VATDocInfo GetRstByVatKind(Const.VATKind vatKind, DateTime perDate)
        {
            Const.VATDocInfo result = new Const.VATDocInfo();
            // The legal-entity flag comes from the globally selected firm, not from a parameter,
            // so the same arguments can give different results after the firm changes.
            bool isJur = Client.Globals.IsCurrFirmJur;

            // From the NaklFunction.Date01122014 threshold on, only the legal-entity Balance, Sale
            // and Purchase kinds are mapped. Return and Fiz yield null here, and a firm that is
            // not a legal entity always gets null in this band.
            if (perDate >= NaklFunction.Date01122014)
            {
                if (isJur)
                {
                    switch (vatKind)
                    {
                        case Const.VATKind.Balance:
                            result.CharCode = "J1209008";
                            result.FormCode = 11252;
                            result.FullCaption = ZvitShared.Resource.NaklResource.rsttype11;
                            result.NavCaption = result.FullCaption;
                            break;
                        case Const.VATKind.Sale:
                            result.CharCode = "J1209408";
                            result.FormCode = 11253;
                            result.FullCaption = ZvitShared.Resource.NaklResource.rsttype12;
                            result.NavCaption = result.FullCaption;
                            break;
                        case Const.VATKind.Purchase:
                            result.CharCode = "J1200808";
                            result.FormCode = 11251;
                            result.FullCaption = ZvitShared.Resource.NaklResource.rsttype10;
                            result.NavCaption = result.FullCaption;
                            break;
                        default:
                            return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else if (perDate.Year >= 2014)
            {
                if (isJur)
                {
                    switch (vatKind)
                    {
                        case Const.VATKind.Return:
                            result.CharCode = "J1201507";
                            result.FormCode = 10405;
                            result.FullCaption = ZvitShared.Resource.NaklResource.rsttype9;
                            result.NavCaption = result.FullCaption;
                            break;
                        case Const.VATKind.Balance:
                            result.CharCode = "J1209007";
                            result.FormCode = 10408;
                            result.FullCaption = ZvitShared.Resource.NaklResource.rsttype11;
                            result.NavCaption = result.FullCaption;
                            break;
                        case Const.VATKind.Sale:
                            result.CharCode = "J1209407";
                            result.FormCode = 10409;
                            result.FullCaption = ZvitShared.Resource.NaklResource.rsttype12;
                            result.NavCaption = result.FullCaption;
                            break;
                        case Const.VATKind.Purchase:
                            result.CharCode = "J1200807";
                            result.FormCode = 10407;
                            result.FullCaption = ZvitShared.Resource.NaklResource.rsttype10;
                            result.NavCaption = result.FullCaption;
                            break;
                        default:
                            return null;
                    }
                }
                else
                {
                    if (vatKind == Const.VATKind.Fiz)
                    {
                        result.CharCode = "F1201507";
                        result.FormCode = 10406;
                        result.FullCaption = ZvitShared.Resource.NaklResource.rsttype13;
                        result.NavCaption = result.FullCaption;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            else if (perDate.Year >= 2013 && perDate.Month >= 3)
            {
                if (isJur)
                {
                    switch (vatKind)
                    {
                        case Const.VATKind.Return:
                            result.CharCode = "J1201506";
                            result.FormCode = 9023;
                            result.FullCaption = ZvitShared.Resource.NaklResource.rsttype9;
                            result.NavCaption = result.FullCaption;
                            break;
                        case Const.VATKind.Balance:
                            result.CharCode = "J1209006";
                            result.FormCode = 9026;
                            result.FullCaption = ZvitShared.Resource.NaklResource.rsttype11;
                            result.NavCaption = result.FullCaption;
                            break;
                        case Const.VATKind.Sale:
                            result.CharCode = "J1209406";
                            result.FormCode = 9027;
                            result.FullCaption = ZvitShared.Resource.NaklResource.rsttype12;
                            result.NavCaption = result.FullCaption;
                            break;
                        case Const.VATKind.Purchase:
                            result.CharCode = "J1200806";
                            result.FormCode = 9025;
                            result.FullCaption = ZvitShared.Resource.NaklResource.rsttype10;
                            result.NavCaption = result.FullCaption;
                            break;
                        default:
                            return null;
                    }
                }
                else
                {
                    if (vatKind == Const.VATKind.Fiz)
                    {
                        result.CharCode = "F1201506";
                        result.FormCode = 9024;
                        result.FullCaption = ZvitShared.Resource.NaklResource.rsttype13;
                        result.NavCaption = result.FullCaption;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            else if (perDate.Year >= 2011)
            {
                if (isJur)
                {
                    switch (vatKind)
                    {
                        case Const.VATKind.Return:
                            result.CharCode = "J1201505";
                            result.FormCode = 6712;
                            result.FullCaption = ZvitShared.Resource.NaklResource.rsttype9;
                            result.NavCaption = result.FullCaption;
                            break;
                        case Const.VATKind.Balance:
                            result.CharCode = "J1209005";
                            result.FormCode = 6719;
                            result.FullCaption = ZvitShared.Resource.NaklResource.rsttype11;
                            result.NavCaption = result.FullCaption;
                            break;
                        case Const.VATKind.Sale:
                            result.CharCode = "J1209405";
                            result.FormCode = 6720;
                            result.FullCaption = ZvitShared.Resource.NaklResource.rsttype12;
                            result.NavCaption = result.FullCaption;
                            break;
                        case Const.VATKind.Purchase:
                            result.CharCode = "J1200805";
                            result.FormCode = 6721;
                            result.FullCaption = ZvitShared.Resource.NaklResource.rsttype10;
                            result.NavCaption = result.FullCaption;
                            break;
                        default:
                            return null;
                    }
                }
                else
                {
                    if (vatKind == Const.VATKind.Fiz)
                    {
                        result.CharCode = "F1201505";
                        result.FormCode = 6722;
                        result.FullCaption = ZvitShared.Resource.NaklResource.rsttype13;
                        result.NavCaption = result.FullCaption;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            else
            {
                // Dates before 2011 have no descriptor at all.
                return null;
            }

            // Reached only when a switch case or Fiz branch has filled every field of result.
            return result;
        }
        /// <summary>
        /// Every versioned type of the same register maps to one VAT kind. A new NaklGalsaRixType
        /// member must be added here, or this method throws for it.
        /// </summary>
        public static Const.VATKind GetVatKindByRstType(NaklGalsaRixType rstType)
        {
            switch (rstType)
            {
                case NaklGalsaRixType.ReturnJur:
                case NaklGalsaRixType.ReturnJur1201510:
                case NaklGalsaRixType.ReturnJur1201709:
                case NaklGalsaRixType.ReturnJur1201804:
                case NaklGalsaRixType.ReturnJur1203803:
                    return Const.VATKind.Return;
                case NaklGalsaRixType.PurchaseJur:
                case NaklGalsaRixType.PurchaseJur1201510:
                case NaklGalsaRixType.PurchaseJur1201709:
                case NaklGalsaRixType.PurchaseJur1201804:
                case NaklGalsaRixType.PurchaseJur1203803:
                    return Const.VATKind.Purchase;
                case NaklGalsaRixType.BalanceJur:
                case NaklGalsaRixType.BalanceJur1201510:
                case NaklGalsaRixType.BalanceJur1201709:
                case NaklGalsaRixType.BalanceJur1201804:
                case NaklGalsaRixType.BalanceJur1203803:
                    return Const.VATKind.Balance;
                case NaklGalsaRixType.SaleJur:
                case NaklGalsaRixType.SaleJur1201510:
                case NaklGalsaRixType.SaleJur1201709:
                case NaklGalsaRixType.SaleJur1201804:
                case NaklGalsaRixType.SaleJur1203803:
                    return Const.VATKind.Sale;
                case NaklGalsaRixType.Fiz:
                case NaklGalsaRixType.Fiz1201510:
                case NaklGalsaRixType.Fiz1201709:
                case NaklGalsaRixType.Fiz1201804:
                case NaklGalsaRixType.Fiz1203803:
                    return Const.VATKind.Fiz;
                default:
                    throw new Exception("Unknown rst type: " + rstType.ToString());
            }
        }


        /// <summary>
        /// Counter rather than flag: each nested LockRefresh needs its own UnlockRefresh before the
        /// lock is reported as released.
        /// </summary>
        public void LockRefresh()
        {
            _LockRefresh++;
        }
        public void UnlockRefresh()
        {
            _LockRefresh--;
        }
        public bool GetIsRefreshLocked()
        {
            // Any nonzero count reads as locked, including a negative count left by an extra
            // unlock.
            return _LockRefresh != 0;
        }
        /// <summary>
        /// Asks the user for a target period, register type and import mode, then copies the
        /// current register's cards there. Returns true only when the copy ran to completion; it
        /// returns false on cancel, on a refused or rejected target, or when the open document has
        /// no main row with a positive card code.
        /// </summary>
        internal bool copyRNN()
        {
            if(FDS.FJ1201501_MAIN.Count != 0 && FDS.FJ1201501_MAIN[0].CARDCODE > 0)
            {
                // The source is every card of the current period and register type, not just the
                // open one.
                List<long> cardCodes = NaklIntf.GetCardCodesByPeriodAndNaklType(
                    PerDate, (int)PerType, Client.Globals.CurrentFirm, (long)RstType, Client.Globals.IsCurrFirmJur);

                // Text and Count portions get the dialog variant offering add, replace and
                // new-portion modes. Only Count narrows the source to the open card; Text still
                // copies every card found above.
                bool singleSource = CurPortion.Type == RNNPortionType.Text || CurPortion.Type == RNNPortionType.Count;
                if(CurPortion.Type == RNNPortionType.Count)
                {
                    cardCodes.Clear();
                    cardCodes.Add(FDS.FJ1201501_MAIN[0].CARDCODE);
                }
                FormNaklSelPer sel = null;
                if(singleSource)
                {
                    sel = new FormNaklSelPer(ShowImpRnnType.AddReplaceNewPortion,
                        this, "Копіювання...", false, false, false);
                }
                else
                {
                    sel = new FormNaklSelPer(ShowImpRnnType.None, this,
                        "Копіювання...", false, false, false);
                }
                if(sel.ShowDialog() == DialogResult.OK)
                {
                    DateTime newPerDate = sel.PerCombos.UPerDate;
                    EPeriodType newPerType = sel.PerCombos.UPerType;
                    NaklGalsaRixType newRstType = sel.RstType;
                    ImpRNNType newImpType = sel.ImpRnnType;
                    // The dialog's choices are read into locals before it is disposed, since they
                    // are needed long after.
                    sel.Dispose();

                    // Copying onto the same period, period type and register type is refused
                    // unless the mode is PostNew, which writes into a freshly created card rather
                    // than into the source cards.
                    if(newPerType == PerType && newPerDate == PerDate && newRstType == RstType
                        && newImpType != ImpRNNType.PostNew)
                    {
                        ZvitClientInterface.MsgBox.Show("Операція заборонена",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return false;
                    }

                    // Existing cards in the chosen target period; these are the cards that replace
                    // modes overwrite or delete.
                    List<long> newCardCodes2 = NaklIntf.GetCardCodesByPeriodAndNaklType(newPerDate, (int)newPerType,
                        Client.Globals.CurrentFirm, (long)newRstType, Client.Globals.IsCurrFirmJur);
                    // For PostNewCur this call shrinks newCardCodes2 to its first card.
                    // CopyRNNMethod receives the same list and relies on that.
                    if(!CheckRnnOperation(newCardCodes2, true, newImpType))
                    {
                        return false;
                    }

                    // Saves the open document first, because the copy below works from stored
                    // cards identified by card code, not from the in-memory data set.
                    SaveExecute(true);


                    object progress = null;
                    try
                    {
                        progress = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(ZvitShared.Resource.NaklResource.Waiting);
                        (progress as UserControl).Refresh();

                        CopyRNNHandler pdh = new CopyRNNHandler(CopyRNNMethod);
                        // Runs CopyRNNMethod on a thread-pool thread. The two lists are shared
                        // with that thread, so the UI thread leaves them alone until the wait
                        // ends.
                        IAsyncResult async = pdh.BeginInvoke(cardCodes, newPerDate, newPerType, newRstType, newImpType, newCardCodes2, null, null);
                        while(!async.AsyncWaitHandle.WaitOne())
                        {
                            Application.DoEvents();
                        }
                        // EndInvoke rethrows any exception from the worker, so a failed copy skips
                        // the success message, while the finally block still hides the wait panel.
                        pdh.EndInvoke(async);

                        ZvitClientInterface.MsgBox.Show(ZvitShared.Resource.NaklResource.CopyRNNSuccessed,
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    finally
                    {
                        ZvitClientInterface.Client.Globals.MainWindow.HideWait(progress);
                    }
                    return true;
                }
                // Cancel path. The OK branch disposed the dialog itself and returned, so only this
                // path reaches here.
                sel.Dispose();
            }
            return false;
        }
        /// <summary>
        /// Chooses the target card, creating one when needed, then lets NaklIntf.CopyRstReport move
        /// the data from the source cards of period PerDate into it. It runs off the UI thread and
        /// reads only its arguments, PerDate and the global firm and user settings.
        /// </summary>
        private void CopyRNNMethod(List<long> cardCodes, DateTime _pDate, EPeriodType _pType, NaklGalsaRixType _rstType,
            ImpRNNType _impType, List<long> newCardCodes)
        {
            long newCardCode = 0;
            // The target period has no register yet, so the first card is created and numbered HNP
            // 1.
            if(newCardCodes.Count == 0)
            {
                DocCrtParam cp = new DocCrtParam();
                cp.Flags = 1;
                cp.FormCode = GetNaklRstFormCode(_pDate, _rstType);
                cp.PerDate = _pDate;
                cp.PerType = _pType;
                cp.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
                cp.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
                cp.CtrlSum = -1;
                cp.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
                newCardCode = RepsIntf.CreateDocument(cp);
                using(ZDocumentImplData zdata = RepsIntf.OpenDocument(newCardCode, false))
                {
                    VisualDocument vi = zdata.GetDocumentInstance();
                    // RSTTYPE stores the register type that GetLastRstType returns for the target
                    // date and firm kind, rather than _rstType itself.
                    vi.SetValue("RSTTYPE", (int)ZvitInterface.NaklFunction.GetLastRstType(_rstType,
                        _pDate, ZvitClientInterface.Client.Globals.IsCurrFirmJur).RstType);
                    // The new card's own code is written into its data before the first save.
                    vi.SetValue("CARDCODE", newCardCode);
                    vi.SetValue("RECNO", 0);
                    vi.SetValue("HNP", 1);

                    // Saved and closed before CopyRstReport runs, so that call finds a complete
                    // stored card.
                    zdata.SaveDocument(RepsIntf);
                    RepsIntf.CloseDocument(newCardCode);
                }
            }
            else if(_impType == ImpRNNType.PostNew)
            {
                DocCrtParam cp = new DocCrtParam();
                cp.Flags = 1;
                cp.FormCode = GetNaklRstFormCode(_pDate, _rstType);
                cp.PerDate = _pDate;
                cp.PerType = _pType;
                cp.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
                cp.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
                cp.CtrlSum = -1;
                cp.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
                newCardCode = RepsIntf.CreateDocument(cp);
                using(ZDocumentImplData zdata = RepsIntf.OpenDocument(newCardCode, false))
                {
                    // The portion count is read before the new card gets its HNP. The new card was
                    // already created above, so this relies on the count excluding it, given the
                    // final argument.
                    int portionCount = NaklIntf.GetPortionCount(ZvitClientInterface.Client.Globals.CurrentFirm,
                    _pDate, _pType, _rstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur, false);

                    VisualDocument vi = zdata.GetDocumentInstance();
                    vi.SetValue("RSTTYPE", (int)ZvitInterface.NaklFunction.GetLastRstType(_rstType,
                        _pDate, ZvitClientInterface.Client.Globals.IsCurrFirmJur).RstType);
                    vi.SetValue("CARDCODE", newCardCode);
                    vi.SetValue("RECNO", 0);
                    // One above the portion count: with three portions, the new card gets HNP 4.
                    vi.SetValue("HNP", portionCount + 1);

                    zdata.SaveDocument(RepsIntf);
                    RepsIntf.CloseDocument(newCardCode);
                }
            }
            else if(_impType == ImpRNNType.PostNewCur)
            {
                // Appends into the first existing card. CheckRnnOperation has already cut the list
                // down to that card.
                newCardCode = newCardCodes[0];
            }
            else
            {
                // Replace modes keep the last card and delete all earlier ones. With targets [101,
                // 102, 103], card 103 is kept, and 101 and 102 are deleted before the copy fills
                // 103.
                newCardCode = newCardCodes[newCardCodes.Count - 1];
                for(int i = 0; i < newCardCodes.Count - 1; i++)
                {
                    RepsIntf.DeleteDocument(newCardCodes[i]);
                }
            }
            // Both the target date and the source PerDate are passed, together with the unchanged
            // import mode, so the copy knows both periods.
            NaklIntf.CopyRstReport(_pDate, PerDate, newCardCode, cardCodes, _impType);
        }
        /// <summary>
        /// Same target choice as CopyRNNMethod without the PostNew and PostNewCur branches. It
        /// creates a card when the quarter has none, otherwise keeps the last card and deletes the
        /// rest, then builds the quarterly register in that card.
        /// </summary>
        private void ConsolidateRNNMethod(DateTime _pDate, EPeriodType _pType, NaklGalsaRixType _rstType, List<long> newCardCodes)
        {
            long newCardCode = 0;
            if(newCardCodes.Count == 0)
            {
                DocCrtParam cp = new DocCrtParam();
                cp.Flags = 1;
                cp.FormCode = GetNaklRstFormCode(_pDate, _rstType);
                cp.PerDate = _pDate;
                cp.PerType = _pType;
                cp.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
                cp.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
                cp.CtrlSum = -1;
                cp.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
                newCardCode = RepsIntf.CreateDocument(cp);
                using(ZDocumentImplData zdata = RepsIntf.OpenDocument(newCardCode, false))
                {
                    VisualDocument vi = zdata.GetDocumentInstance();
                    vi.SetValue("RSTTYPE", (int)ZvitInterface.NaklFunction.GetLastRstType(_rstType,
                        _pDate, ZvitClientInterface.Client.Globals.IsCurrFirmJur).RstType);
                    vi.SetValue("CARDCODE", newCardCode);
                    // Unlike the copy path, no HNP value is written when the card is created here.
                    vi.SetValue("RECNO", 0);

                    zdata.SaveDocument(RepsIntf);
                    RepsIntf.CloseDocument(newCardCode);
                }
            }
            else
            {
                newCardCode = newCardCodes[newCardCodes.Count - 1];
                for(int i = 0; i < newCardCodes.Count - 1; i++)
                {
                    RepsIntf.DeleteDocument(newCardCodes[i]);
                }
            }
            NaklIntf.ConsolidateQuarterlyRstReport(_pDate, Client.Globals.CurrentFirm, _rstType, newCardCode, Client.Globals.IsCurrFirmJur);
        }
        /// <summary>
        /// Fills the current period's register from ablink cards the user selects. Returns false
        /// when the license check fails or the selection dialog is cancelled, and true once the
        /// update and report have run.
        /// </summary>
        internal bool ConsolidateFromAbLinks()
        {
            if(MELVILIAEnvironment.GetObject<IProtect>().CanProcess(Client.Globals.CurrentFirm,
                ResourceLifeTimeManager.IsNetRealization) != KeyChkResult.Ok)
            {
                ZvitClientInterface.MsgBox.Show(LicenseMessage.GetWarnMessage(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // PostCur is only the starting mode; the dialog can change it and fills ablinkCards,
            // both through ref.
            ImpRNNType impType = ImpRNNType.PostCur;
            List<long> ablinkCards = new List<long>();
            if(!FormRNNAblinksMerge.CallFormRNNAblinksMerge(PerDate, PerType, RstType, ref impType,
                ref ablinkCards))
            {
                return false;
            }



            object progress = null;
            try
            {
                progress = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(
               ZvitShared.Resource.NaklResource.Waiting);
                (progress as UserControl).Refresh();

                // The target is the card of the last portion; a new card is made when none exists
                // or when the mode is PostNew.
                long rstCardCode = ObjHelper.GetNakl.GetCardcodeByPeriodAndNaklType_LastPortion(PerDate, (int)PerType, Client.Globals.CurrentFirm, (long)RstType, Client.Globals.IsCurrFirmJur);
                if(rstCardCode <= 0 || impType == ImpRNNType.PostNew)
                {
                    DocCrtParam cp = new DocCrtParam();
                    cp.Flags = 1;
                    cp.FormCode = GetNaklRstFormCode(PerDate, RstType);
                    cp.PerDate = PerDate;
                    cp.PerType = PerType;
                    cp.IDOrg = Client.Globals.CurrentFirm;
                    cp.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                    cp.CtrlSum = -1;
                    cp.CrtUserId = Client.Globals.UserID;
                    rstCardCode = RepsIntf.CreateDocument(cp);
                    using(ZDocumentImplData zdata = RepsIntf.OpenDocument(rstCardCode, false))
                    {
                        VisualDocument vi = zdata.GetDocumentInstance();
                        vi.SetValue("RSTTYPE", (int)ZvitInterface.NaklFunction.GetLastRstType(RstType,
                            PerDate, Client.Globals.IsCurrFirmJur).RstType);
                        vi.SetValue("CARDCODE", rstCardCode);
                        vi.SetValue("RECNO", 0);
                        // The new card's HNP is one above the current portion count, read after
                        // CreateDocument in the same way as in CopyRNNMethod.
                        vi.SetValue("HNP", (ObjHelper.GetNakl.GetPortionCount(Client.Globals.CurrentFirm,
                            PerDate, PerType, RstType, Client.Globals.IsCurrFirmJur, false) + 1));

                        zdata.SaveDocument(RepsIntf);
                        RepsIntf.CloseDocument(rstCardCode);
                    }
                }

                // The portion number of the target card before the update. Together with the
                // portion count read after the update, it bounds the numbers listed in the
                // message.
                int portionNumStart = ObjHelper.GetNakl.GetPortionByCardCodeRNN(rstCardCode);
                // The final flag is true only for PostNewCur.
                NaklIntf.UpdateNaklRstRowsByAblinks(rstCardCode, Client.Globals.CurrentFirm,
                    ablinkCards, impType == ImpRNNType.PostNewCur);
                int portionNumFinish = ObjHelper.GetNakl.GetPortionCount(Client.Globals.CurrentFirm, PerDate, PerType, RstType, Client.Globals.IsCurrFirmJur, false);

                string log = "замінено";
                // Both adding modes, PostNewCur and PostNew, switch the message to the second
                // verb; PostCur keeps the first.
                if(impType == ImpRNNType.PostNewCur || impType == ImpRNNType.PostNew)
                {
                    log = "додано";
                }
                StringBuilder portionNumbers = new StringBuilder();
                // For example, a target in portion 2 and a count of 4 afterwards gives "2, 3, 4".
                for(int i = portionNumStart; i <= portionNumFinish; i++)
                {
                    if(portionNumbers.Length > 0)
                    {
                        portionNumbers.Append(", ");
                    }
                    portionNumbers.Append(i.ToString());
                }
                // If the start exceeds the finish, the list stays empty and portion 1 is shown
                // instead.
                ZvitClientInterface.MsgBox.Show(string.Format("Дані успішно {0} в порції №{1}",
                    log, portionNumbers.Length > 0 ? portionNumbers.ToString() : 1.ToString()),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Skipped when ShowWait itself threw before returning a panel.
                if(progress != null)
                {
                    ZvitClientInterface.Client.Globals.MainWindow.HideWait(progress);
                }
            }

            return true;
        }
        /// <summary>
        /// Exports one card through the ExportSAP class after a license check for the register's
        /// char code, period and subsystem. If the form table yields no char code, it returns
        /// without a message and without exporting.
        /// </summary>
        internal void ExportSAP(long cardCode)
        {
            IProtect protector = MELVILIAEnvironment.GetObject<IProtect>();
            string charCode = string.Empty;
            // The form code depends on the period date, the register type and whether the current
            // firm is a legal entity.
            int formCode = Convert.ToInt32(NaklFunction.GetNaklRstFormCode(
                PerDate, (long)RstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur));
            DataTable dt = ObjHelper.GetReps.GetFormByCODE(formCode);
            // Only the first row returned for the form code is consulted.
            if(dt != null && dt.Rows.Count > 0 && dt.Rows[0]["CHARCODE"] != null)
            {
                charCode = dt.Rows[0]["CHARCODE"].ToString();
            }

            if(!string.IsNullOrEmpty(charCode))
            {
                // The last argument tells the check whether the program runs in COM interop mode.
                KeyChkResult chkResult = protector.CanProcessDocDate(
                    ZvitClientInterface.Client.Globals.CurrentFirm, charCode, PerDate,
                    (int)PerType, ResourceLifeTimeManager.IsNetRealization, _SubSystem,
                    ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.COM);


                if(chkResult != KeyChkResult.Ok)
                {
                    // KeyNotFoundOrInvalid gets its own message; every other non-Ok result shows
                    // the generic license warning.
                    ZvitClientInterface.MsgBox.Show(chkResult == KeyChkResult.KeyNotFoundOrInvalid
                        ? EvreTix.Properties.Resources.CmplInvalid :
                        ZvitClientInterface.LicenseMessage.GetWarnMessage(),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    EvreTix.Nakl.ExportSAP.ExportSAP exportSAP = new EvreTix.Nakl.ExportSAP.ExportSAP();
                    exportSAP.Export(new List<long> { cardCode });
                }
            }
        }
        /// <summary>
        /// Rebuilds the current quarter's register in place from the period's data, and refreshes
        /// the form afterwards. Only quarterly periods are accepted; any other period type gets a
        /// message and stops.
        /// </summary>
        internal void ConsolidateKV_RNN()
        {
            if(PerType != EPeriodType.Quarter)
            {
                ZvitClientInterface.MsgBox.Show(ZvitShared.Resource.NaklResource.NoQuarterlyRNN,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            // The targets are the existing cards of this same period and type, so the
            // consolidation overwrites the register currently open.
            List<long> newRstCardCodes = NaklIntf.GetCardCodesByPeriodAndNaklType(PerDate, (int)PerType, Client.Globals.CurrentFirm, (long)RstType, Client.Globals.IsCurrFirmJur);
            // Uses PostCur with no blocking check. When cards exist, the user must confirm, and
            // any signed card stops the operation.
            if(!CheckRnnOperation(newRstCardCodes, false, ImpRNNType.PostCur))
            {
                return;
            }

            // Saves the open document before the worker rebuilds the stored cards.
            SaveExecute(false);

            object progress = null;
            try
            {
                progress = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(
               ZvitShared.Resource.NaklResource.Waiting);
                (progress as UserControl).Refresh();

                ConsolidateRNNHandler pdh = new ConsolidateRNNHandler(ConsolidateRNNMethod);
                // Runs ConsolidateRNNMethod on a thread-pool thread with the list of existing
                // cards.
                IAsyncResult async = pdh.BeginInvoke(PerDate, PerType, RstType,
                    newRstCardCodes, null, null);
                while(!async.AsyncWaitHandle.WaitOne())
                {
                    Application.DoEvents();
                }
                // Rethrows any worker exception, which skips the refresh; the finally block still
                // hides the wait panel.
                pdh.EndInvoke(async);

                // Reloads the data set so the form shows the consolidated rows instead of the data
                // saved above.
                RefreshDS(false);
            }
            finally
            {
                ZvitClientInterface.Client.Globals.MainWindow.HideWait(progress);
            }
        }


        #region help
        /// <summary>
        /// Returns whether copying or consolidating into newCardCodes may go ahead. PostNew always
        /// passes, and so does a null or empty list. Otherwise, every mode except PostNewCur needs
        /// the user to confirm overwriting. Every remaining card must then have no signing data
        /// and, when checkBlocking is set, no recorded block.
        /// </summary>
        private bool CheckRnnOperation(List<long> newCardCodes, bool checkBlocking, ImpRNNType impRnnType)
        {
            if(impRnnType != ImpRNNType.PostNew)
            {
                if(newCardCodes != null && newCardCodes.Count > 0)
                {
                    if(impRnnType != ImpRNNType.PostNewCur)
                    {
                        if(ZvitClientInterface.MsgBox.Show(ZvitShared.Resource.NaklResource.CopyExistsRNN, System.Windows.Forms.MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question) == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Mutates the caller's list so it holds only its first card. Later steps,
                        // including CopyRNNMethod, see this shortened list, and only that card is
                        // checked below.
                        long newCardCode = newCardCodes[0];
                        newCardCodes.Clear();
                        newCardCodes.Add(newCardCode);
                    }

                    foreach(long nc in newCardCodes)
                    {
                        // A card with any signing rows stops the whole operation with an error
                        // message.
                        RepDS.DOCSIGNDataTable dst = RepsIntf.GetDocumentSigningData(nc, null);
                        if(dst != null && dst.Rows.Count > 0)
                        {
                            ZvitClientInterface.MsgBox.Show(ZvitShared.Resource.NaklResource.SignDocCopy, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        if(checkBlocking)
                        {
                            // An empty Guid means no block is recorded for the card; any other
                            // value stops the operation.
                            Guid blockedGuid = ObjHelper.GetBlockedResource.GetRnnResourceID(nc);
                            if(blockedGuid != Guid.Empty)
                            {
                                ZvitClientInterface.MsgBox.Show(ZvitShared.Resource.NaklResource.BlockDocCopy, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }
        #endregion
    }
}
