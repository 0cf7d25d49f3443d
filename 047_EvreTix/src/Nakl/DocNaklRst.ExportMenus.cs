/*
 * Shows, hides and relabels the export entries of the main window menu for the current
 * consolidated report. The choice depends on the report-type field FRstType, on whether the firm
 * is a legal entity, and on a period date. The InitMainMenuExp2, Exp7 and Exp3 wrappers compute
 * that date from PerDate and RstType, look up three menu items by name (full-form, short-form and
 * one more entry), and pass them to a worker. When CONSFROMABLINKS is set they repeat this for
 * items named with a "_GU" suffix. Each worker runs a visibility pass, then a caption pass that
 * may hide entries again.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using ZvitInterface;
using ZvitShared;
using ZvitDocFlowInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace EvreTix.Nakl
{
    /// <summary>
    /// Зведена відомість ПДВ (Податкові накладні)
    /// </summary>
    public partial class DocNaklRst : IDisposable 
    {
        /// <summary>
        /// Worker for the first export group. The full entry is visible only for the twelve
        /// correction-related report types. The short entry is visible for the mail-absence,
        /// awaiting-verification and payment types for any firm, and for the wrong-addressee,
        /// false-details, representation, med-license and error types only when isFirmJur is true.
        /// Any report type outside these lists ends with both entries hidden and no caption
        /// changed. perDate matters only inside the caption branches.
        /// </summary>
        private void InitMainMenuExport1(bool isFirmJur, DateTime perDate, ToolBase tbExp1Full, ToolBase tbExp1Small, ToolBase tbExp1)
        {
            #region Видимость
            //видимость полная
            if (FRstType == NaklGalsaRixType.AllNaklWithoutCorrect || FRstType == NaklGalsaRixType.AllCorrect ||
                FRstType == NaklGalsaRixType.AllNaklWithCorrect || FRstType == NaklGalsaRixType.AllNaklWith05Correct ||
                FRstType == NaklGalsaRixType.BuyNaklWithoutCorrect || FRstType == NaklGalsaRixType.BuyCorrect ||
                FRstType == NaklGalsaRixType.BuyNaklWithCorrect || FRstType == NaklGalsaRixType.BuyNaklWith05Correct ||
                FRstType == NaklGalsaRixType.SaleNaklWithoutCorrect || FRstType == NaklGalsaRixType.SaleNaklWithCorrect ||
                FRstType == NaklGalsaRixType.SaleCorrect || FRstType == NaklGalsaRixType.SaleNaklWith05Correct)
            {
                // Every item is null-checked before use, so a lookup that returned null leaves
                // that item alone without failing the whole setup.
                if (tbExp1Full != null)
                {
                    tbExp1Full.SharedProps.Visible = true;
                }
            }
            else
            {
                if (tbExp1Full != null)
                {
                    // Hiding here matters because the same menu items persist between reports, so
                    // switching to a non-full report type must clear an entry shown earlier.
                    tbExp1Full.SharedProps.Visible = false;
                }
            }

            //видимость скороченої 
            if (FRstType == NaklGalsaRixType.AllNaklMailAbsense || FRstType == NaklGalsaRixType.AllAwaitingVerification ||
                FRstType == NaklGalsaRixType.AllPaymateOnly || FRstType == NaklGalsaRixType.AllRepresentationPaymate ||
                FRstType == NaklGalsaRixType.BuyPaymateOnlyBuyer || FRstType == NaklGalsaRixType.BuyPaymateOnlyRepresentation ||
                FRstType == NaklGalsaRixType.SalePaymateOnlySeller || FRstType == NaklGalsaRixType.SaleRepresentationPaymateOnly ||
                (isFirmJur && (
                FRstType == NaklGalsaRixType.AllNaklWrongAddressee || FRstType == NaklGalsaRixType.AllNaklFalseDetails ||
                FRstType == NaklGalsaRixType.AllRepresentation || FRstType == NaklGalsaRixType.AllNaklMedLicense ||
                FRstType == NaklGalsaRixType.AllError || FRstType == NaklGalsaRixType.AllErrorNotVerified ||
                FRstType == NaklGalsaRixType.BuyNaklWrongAddressee || FRstType == NaklGalsaRixType.BuyRepresentation ||
                FRstType == NaklGalsaRixType.BuyError || FRstType == NaklGalsaRixType.BuyErrorNotVerified ||
                FRstType == NaklGalsaRixType.SaleNaklWrongAddressee || FRstType == NaklGalsaRixType.SaleRepresentation ||
                FRstType == NaklGalsaRixType.SaleError || FRstType == NaklGalsaRixType.SaleErrorNotVerified)))
            {
                if (tbExp1Small != null)
                {
                    tbExp1Small.SharedProps.Visible = true;
                }
            }
            else
            {
                // This writes only when the entry is currently visible. The end state matches an
                // unconditional hide.
                if (tbExp1Small != null && tbExp1Small.SharedProps.Visible)
                {
                    tbExp1Small.SharedProps.Visible = false;
                }
            }
            #endregion

            #region Текст заголовка и проч.
            //-----------------------------------------------------------------------------
            //полная
            if (FRstType == NaklGalsaRixType.AllNaklWithoutCorrect || FRstType == NaklGalsaRixType.AllCorrect ||
                FRstType == NaklGalsaRixType.AllNaklWithCorrect || FRstType == NaklGalsaRixType.AllNaklWith05Correct ||
                FRstType == NaklGalsaRixType.BuyNaklWithoutCorrect || FRstType == NaklGalsaRixType.BuyCorrect ||
                FRstType == NaklGalsaRixType.BuyNaklWithCorrect || FRstType == NaklGalsaRixType.BuyNaklWith05Correct ||
                FRstType == NaklGalsaRixType.SaleNaklWithoutCorrect || FRstType == NaklGalsaRixType.SaleNaklWithCorrect ||
                FRstType == NaklGalsaRixType.SaleCorrect || FRstType == NaklGalsaRixType.SaleNaklWith05Correct)
            {
                // Branch 1 (the twelve full-report types): both captions take the J or F form code
                // from isFirmJur alone, and perDate is not read. The short caption is still set,
                // even though the visibility pass hid the short entry for these types.
                if (isFirmJur)
                {
                    if (tbExp1Full != null) tbExp1Full.SharedProps.Caption = "Повна (J0200126)";
                }
                else
                {
                    if (tbExp1Full != null) tbExp1Full.SharedProps.Caption = "Повна (F0200126)";
                }

                //скорочена
                if (isFirmJur)
                {
                    if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена (J0200205)";
                }
                else
                {
                    if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена (F0200205)";
                }
            }//1
            else if (FRstType == NaklGalsaRixType.AllNaklWrongAddressee || FRstType == NaklGalsaRixType.BuyNaklWrongAddressee ||
             FRstType == NaklGalsaRixType.SaleNaklWrongAddressee || FRstType == NaklGalsaRixType.AllRepresentation ||
             FRstType == NaklGalsaRixType.BuyRepresentation || FRstType == NaklGalsaRixType.SaleRepresentation ||
             FRstType == NaklGalsaRixType.AllNaklMedLicense)
            {
                // Branch 2 (wrong addressee, representation, med license). For a legal firm, the
                // short caption's form version comes from the newest cutoff that perDate reaches.
                // The tests run from newest to oldest, so the first match wins. Example: a perDate
                // at or after NaklFunction.Date01012014 but before NaklFunction.Date01122014 fails
                // the first test, passes the second, and gets J0200813.
                if (isFirmJur)
                {
                    if (perDate >= NaklFunction.Date01122014)
                    {
                        if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена п.11.21 (J0200814)";
                    }
                    else if (perDate >= NaklFunction.Date01012014)
                    {
                        if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена п.11.21 (J0200813)";
                    }
                    else if (perDate >= NaklFunction.Date01032013)
                    {
                        if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена п.11.21 (J0200812)";
                    }
                    else if (perDate >= new DateTime(2012, 3, 1))
                    {
                        if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена п.11.21 (J0200811)";
                    }
                    else if (perDate >= new DateTime(2012, 1, 1))
                    {
                        if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена п.11.21 (J0200810)";
                    }
                    else if (perDate >= new DateTime(2011, 3, 1))
                    {
                        if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена п.11.21 (J0200809)";
                    }
                    else if (perDate >= new DateTime(2010, 6, 1))
                    {
                        if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена п.11.21 (J0200808)";
                    }
                    else if (perDate > new DateTime(2009, 3, 31))
                    {
                        // Unlike the >= tests around it, this one uses a strict greater-than
                        // against a midnight value. A perDate exactly equal to that value falls
                        // through to the next test and gets J0200806.
                        if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена п.11.21 (J0200807)";
                    }
                    else if (perDate >= new DateTime(2008, 3, 1))
                    {
                        if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена п.11.21 (J0200806)";
                    }
                    else
                    {
                        // Any perDate earlier than every cutoff, including DateTime.MinValue,
                        // lands here and gets the oldest code, J0200805.
                        if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена п.11.21 (J0200805)";
                    }
                }
                else
                {
                    // A non-legal firm has no short form in this branch. The tbExp1 entry is
                    // hidden instead of receiving a caption.
                    if (tbExp1 != null) tbExp1.SharedProps.Visible = false;
                }

                if (tbExp1Full != null) tbExp1Full.SharedProps.Visible = false;
            }//2
            else if (FRstType == NaklGalsaRixType.AllNaklFalseDetails)
            {
                if (isFirmJur)
                {

                    // Branch 3 (false details): a legal firm gets one of two form versions, split
                    // at a single cutoff with >=. A non-legal firm gets tbExp1 hidden, as in
                    // branch 2.
                    if (perDate >= new DateTime(2008, 3, 1))
                    {
                        if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена п.11.21 (J0202406)";
                    }
                    else
                    {
                        if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена п.11.21 (J0202405)";
                    }
                }
                else
                {
                    if (tbExp1 != null) tbExp1.SharedProps.Visible = false;
                }

                if (tbExp1Full != null) tbExp1Full.SharedProps.Visible = false;
            }//3
            else if (FRstType == NaklGalsaRixType.AllNaklMailAbsense)
            {
                // Branch 4 (mail absence). Unlike branches 2, 3, 5 and 6, a non-legal firm also
                // gets a short caption here, with an F code. This matches the visibility pass,
                // which shows the short entry for this type regardless of firm kind. Both firm
                // kinds split at the same cutoff.
                if (isFirmJur)
                {
                    if (perDate >= new DateTime(2008, 3, 1))
                    {
                        if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена п.11.29 (J0202006)";
                    }
                    else
                    {
                        if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена п.11.29 (J0202005)";
                    }
                }
                else
                {
                    if (perDate >= new DateTime(2008, 3, 1))
                    {
                        if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена п.11.29 (F0202006)";
                    }
                    else
                    {
                        if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена п.11.29 (F0202005)";
                    }
                }

                if (tbExp1Full != null) tbExp1Full.SharedProps.Visible = false;
            }//4
            else if (FRstType == NaklGalsaRixType.AllAwaitingVerification || FRstType == NaklGalsaRixType.AllPaymateOnly ||
                FRstType == NaklGalsaRixType.AllRepresentationPaymate ||
                FRstType == NaklGalsaRixType.BuyPaymateOnlyBuyer || FRstType == NaklGalsaRixType.BuyPaymateOnlyRepresentation ||
                FRstType == NaklGalsaRixType.SalePaymateOnlySeller || FRstType == NaklGalsaRixType.SaleRepresentationPaymateOnly)
            {
                // Branch 5 (awaiting verification and payment types): a legal firm gets the fixed
                // code J0209010 whatever the date. For a non-legal firm tbExp1 is hidden, even
                // though the visibility pass showed the short entry for these types.
                if (isFirmJur)
                {
                    if (tbExp1Small != null) tbExp1Small.SharedProps.Caption = "Скорочена (J0209010)";
                }
                else
                {
                    if (tbExp1 != null) tbExp1.SharedProps.Visible = false;
                }

                if (tbExp1Full != null) tbExp1Full.SharedProps.Visible = false;
            }//5
            else if (FRstType == NaklGalsaRixType.AllError || FRstType == NaklGalsaRixType.BuyError || FRstType == NaklGalsaRixType.SaleError ||
            FRstType == NaklGalsaRixType.AllErrorNotVerified || FRstType == NaklGalsaRixType.BuyErrorNotVerified ||
            FRstType == NaklGalsaRixType.SaleErrorNotVerified)
            {
                // Branch 6 (error types). The null check on tbExp1Small is part of this condition.
                // So a legal firm whose short entry was not found also takes the else path and has
                // tbExp1 hidden.
                if (isFirmJur && tbExp1Small != null)
                {
                    tbExp1Small.SharedProps.Caption = "Спеціальна п.11.21 (J0209409)";
                }
                else
                {
                    if (tbExp1 != null) tbExp1.SharedProps.Visible = false;
                }
                if (tbExp1Full != null) tbExp1Full.SharedProps.Visible = false;
            }//6
            //-------------------------------------------------------------------
            #endregion    
        }

        /// <summary>
        /// Sets up the second export group. The period start is recomputed on every call from
        /// PerDate and RstType. The firm kind used for that date comes from Globals.IsCurrFirmJur,
        /// while the isFirmJur parameter drives the menu rules.
        /// </summary>
        private void InitMainMenuExp2(bool isFirmJur)
        {
            DateTime dbeg = NaklFunction.GetDateBegRnnByRstType(this.PerDate, this.RstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur);

            // These three lookups feed the worker by position (full, short, other). The worker
            // null-checks each one before touching it.
            ToolBase tbExp2Full = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp2Full");
            ToolBase tbExp2Small = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp2Small");
            ToolBase tbExp2 = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp2");
            // The worker chooses its branch from the FRstType field directly. dbeg is the only
            // date it sees.
            InitMainMenuExport2(isFirmJur, dbeg, tbExp2Full, tbExp2Small, tbExp2);

            //Внутрішні зв'язки в GU
            if (CONSFROMABLINKS)
            {
                // The "_GU" entries get the same rules and the same dbeg as the plain ones, so
                // both sets of menu items end in the same visible/caption state.
                tbExp2Full = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp2Full_GU");
                tbExp2Small = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp2Small_GU");
                tbExp2 = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp2_GU");
                InitMainMenuExport2(isFirmJur, dbeg, tbExp2Full, tbExp2Small, tbExp2);
            }
        }

        /// <summary>
        /// Worker for the second group, also used by InitMainMenuExp7. Its visibility lists are the
        /// same as in the first group's worker. Its captions differ: branch 2 uses one fixed code
        /// with no date ladder, and branches 3 and 4 split at a single cutoff with a strict
        /// greater-than.
        /// </summary>
        private void InitMainMenuExport2(bool isFirmJur, DateTime perDate, ToolBase tbExp2Full, ToolBase tbExp2Small, ToolBase tbExp2)
        {
            #region Visible
            //-----------------------------------------------------------------------
            //видимость полная
            if (FRstType == NaklGalsaRixType.AllNaklWithoutCorrect || FRstType == NaklGalsaRixType.AllCorrect ||
                FRstType == NaklGalsaRixType.AllNaklWithCorrect || FRstType == NaklGalsaRixType.AllNaklWith05Correct ||
                FRstType == NaklGalsaRixType.BuyNaklWithoutCorrect || FRstType == NaklGalsaRixType.BuyCorrect ||
                FRstType == NaklGalsaRixType.BuyNaklWithCorrect || FRstType == NaklGalsaRixType.BuyNaklWith05Correct ||
                FRstType == NaklGalsaRixType.SaleNaklWithoutCorrect || FRstType == NaklGalsaRixType.SaleNaklWithCorrect ||
                FRstType == NaklGalsaRixType.SaleCorrect || FRstType == NaklGalsaRixType.SaleNaklWith05Correct)
            {
                if (tbExp2Full != null)
                {
                    tbExp2Full.SharedProps.Visible = true;
                }
            }
            else
            {
                if (tbExp2Full != null)
                {
                    tbExp2Full.SharedProps.Visible = false;
                }
            }

            //видимость скороченої 
            if (FRstType == NaklGalsaRixType.AllNaklMailAbsense || FRstType == NaklGalsaRixType.AllAwaitingVerification ||
            FRstType == NaklGalsaRixType.AllPaymateOnly || FRstType == NaklGalsaRixType.AllRepresentationPaymate ||
            FRstType == NaklGalsaRixType.BuyPaymateOnlyBuyer || FRstType == NaklGalsaRixType.BuyPaymateOnlyRepresentation ||
            FRstType == NaklGalsaRixType.SalePaymateOnlySeller || FRstType == NaklGalsaRixType.SaleRepresentationPaymateOnly ||
            (isFirmJur && (
            FRstType == NaklGalsaRixType.AllNaklWrongAddressee || FRstType == NaklGalsaRixType.AllNaklFalseDetails ||
            FRstType == NaklGalsaRixType.AllRepresentation || FRstType == NaklGalsaRixType.AllNaklMedLicense ||
            FRstType == NaklGalsaRixType.AllError || FRstType == NaklGalsaRixType.AllErrorNotVerified ||
            FRstType == NaklGalsaRixType.BuyNaklWrongAddressee || FRstType == NaklGalsaRixType.BuyRepresentation ||
            FRstType == NaklGalsaRixType.BuyError || FRstType == NaklGalsaRixType.BuyErrorNotVerified ||
            FRstType == NaklGalsaRixType.SaleNaklWrongAddressee || FRstType == NaklGalsaRixType.SaleRepresentation ||
            FRstType == NaklGalsaRixType.SaleError || FRstType == NaklGalsaRixType.SaleErrorNotVerified)))

            {
                // Covers the same report types as the first group's short-entry visibility,
                // including the isFirmJur-only types.
                if (tbExp2Small != null) tbExp2Small.SharedProps.Visible = true;
            }
            else
            {
                // Here the hide is unconditional, whereas the first group's worker writes only
                // when the entry is currently visible. The result is the same.
                if (tbExp2Small != null) tbExp2Small.SharedProps.Visible = false;
            }
            #endregion

            #region Caption
            if (FRstType == NaklGalsaRixType.AllNaklWithoutCorrect || FRstType == NaklGalsaRixType.AllCorrect ||
                   FRstType == NaklGalsaRixType.AllNaklWithCorrect || FRstType == NaklGalsaRixType.AllNaklWith05Correct ||
                   FRstType == NaklGalsaRixType.BuyNaklWithoutCorrect || FRstType == NaklGalsaRixType.BuyCorrect ||
                   FRstType == NaklGalsaRixType.BuyNaklWithCorrect || FRstType == NaklGalsaRixType.BuyNaklWith05Correct ||
                   FRstType == NaklGalsaRixType.SaleNaklWithoutCorrect || FRstType == NaklGalsaRixType.SaleNaklWithCorrect ||
                   FRstType == NaklGalsaRixType.SaleCorrect || FRstType == NaklGalsaRixType.SaleNaklWith05Correct)
            {
                // Branch 1 captions follow the pattern of the first group: the J or F code is
                // chosen by isFirmJur only, perDate is not read, and the short caption is set even
                // though that entry was hidden above.
                if (isFirmJur)
                {
                    if (tbExp2Full != null) tbExp2Full.SharedProps.Caption = "Повна (J0200526)";
                }
                else
                {
                    if (tbExp2Full != null) tbExp2Full.SharedProps.Caption = "Повна (F0200426)";
                }

                if (isFirmJur)
                {
                    if (tbExp2Small != null) tbExp2Small.SharedProps.Caption = "Скорочена (J0204505)";
                }
                else
                {
                    if (tbExp2Small != null) tbExp2Small.SharedProps.Caption = "Скорочена (F0202705)";
                }

            }//1
            else if (FRstType == NaklGalsaRixType.AllNaklWrongAddressee || FRstType == NaklGalsaRixType.BuyNaklWrongAddressee ||
                FRstType == NaklGalsaRixType.SaleNaklWrongAddressee || FRstType == NaklGalsaRixType.AllRepresentation ||
                FRstType == NaklGalsaRixType.BuyRepresentation || FRstType == NaklGalsaRixType.SaleRepresentation ||
                FRstType == NaklGalsaRixType.AllNaklMedLicense)
            {
                // Branch 2 gives a legal firm the single code J0201113 for every perDate. A
                // non-legal firm gets tbExp2 hidden.
                if (isFirmJur)
                {
                    if (tbExp2Small != null) tbExp2Small.SharedProps.Caption = "Скорочена п.11.21 (J0201113)";
                }
                else
                {
                    if (tbExp2 != null) tbExp2.SharedProps.Visible = false;
                }

                if (tbExp2Full != null) tbExp2Full.SharedProps.Visible = false;
            }//2
            else if (FRstType == NaklGalsaRixType.AllNaklFalseDetails)
            {
                if (isFirmJur)
                {
                    // This is a strict greater-than against a midnight value. Any perDate after
                    // that instant gets the newer ...06 code, and a perDate exactly equal to it,
                    // or earlier, gets ...05.
                    if (perDate > new DateTime(2007, 8, 31))
                    {
                        if (tbExp2Small != null) tbExp2Small.SharedProps.Caption = "Скорочена п.11.21 (J0202806)";
                    }
                    else
                    {
                        if (tbExp2Small != null) tbExp2Small.SharedProps.Caption = "Скорочена п.11.21 (J0202805)";
                    }
                }
                else
                {
                    if (tbExp2 != null) tbExp2.SharedProps.Visible = false;
                }

                if (tbExp2Full != null) tbExp2Full.SharedProps.Visible = false;
            }//3
            else if (FRstType == NaklGalsaRixType.AllNaklMailAbsense)
            {
                if (isFirmJur)
                {
                    // This uses the same single cutoff and strict comparison as branch 3, applied
                    // to the mail-absence codes.
                    if (perDate > new DateTime(2007, 8, 31))
                    {
                        if (tbExp2Small != null) tbExp2Small.SharedProps.Caption = "Скорочена п.11.29 (J0202106)";
                    }
                    else
                    {
                        if (tbExp2Small != null) tbExp2Small.SharedProps.Caption = "Скорочена п.11.29 (J0202105)";
                    }
                }
                else
                {
                    if (perDate > new DateTime(2007, 8, 31))
                    {
                        if (tbExp2 != null) tbExp2.SharedProps.Caption = "Скорочена п.11.29 (F0202106)";
                    }
                    else
                    {
                        if (tbExp2 != null) tbExp2.SharedProps.Caption = "Скорочена п.11.29 (F0202105)";
                    }
                }

                if (tbExp2Full != null) tbExp2Full.SharedProps.Visible = false;
            }//4
            else if (FRstType == NaklGalsaRixType.AllAwaitingVerification || FRstType == NaklGalsaRixType.AllPaymateOnly ||
                FRstType == NaklGalsaRixType.AllRepresentationPaymate ||
                FRstType == NaklGalsaRixType.BuyPaymateOnlyBuyer || FRstType == NaklGalsaRixType.BuyPaymateOnlyRepresentation ||
                FRstType == NaklGalsaRixType.SalePaymateOnlySeller || FRstType == NaklGalsaRixType.SaleRepresentationPaymateOnly)
            {
                // Branch 5: for a legal firm the code J0209110 does not depend on the date. For a
                // non-legal firm tbExp2 is hidden.
                if (isFirmJur)
                {
                    if (tbExp2Small != null) tbExp2Small.SharedProps.Caption = "Скорочена (J0209110)";
                }
                else
                {
                    if (tbExp2 != null) tbExp2.SharedProps.Visible = false;
                }

                if (tbExp2Full != null) tbExp2Full.SharedProps.Visible = false;
            }//5
            else if (FRstType == NaklGalsaRixType.AllError || FRstType == NaklGalsaRixType.BuyError || FRstType == NaklGalsaRixType.SaleError ||
                FRstType == NaklGalsaRixType.AllErrorNotVerified || FRstType == NaklGalsaRixType.BuyErrorNotVerified ||
                FRstType == NaklGalsaRixType.SaleErrorNotVerified)
            {
                // Branch 6: for a legal firm the code J0294109 does not depend on the date. For a
                // non-legal firm tbExp2 is hidden. Unlike the first group, a missing short entry
                // here does not change which path a legal firm takes.
                if (isFirmJur)
                {
                    if (tbExp2Small != null) tbExp2Small.SharedProps.Caption = "Спеціальна п.11.21 (J0294109)";
                }
                else
                {
                    if (tbExp2 != null) tbExp2.SharedProps.Visible = false;
                }

                // Every branch after the first ends by hiding the full entry, repeating what the
                // visibility pass already did for these types.
                if (tbExp2Full != null) tbExp2Full.SharedProps.Visible = false;
            }//6
            #endregion
        }


        /// <summary>
        /// The Exp7 entries are driven by InitMainMenuExport2, so they get exactly the second
        /// group's visibility rules and form codes. Only the menu item names differ.
        /// </summary>
        private void InitMainMenuExp7(bool isFirmJur)
        {
            DateTime dbeg = NaklFunction.GetDateBegRnnByRstType(this.PerDate, this.RstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur);

            ToolBase tbExp7Full = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp7Full");
            ToolBase tbExp7Small = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp7Small");
            ToolBase tbExp7 = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp7");
            // The same dbeg and isFirmJur go to the worker as in InitMainMenuExp2, so Exp7 and
            // Exp2 entries agree for a given report.
            InitMainMenuExport2(isFirmJur, dbeg, tbExp7Full, tbExp7Small, tbExp7);

            //Внутрішні зв'язки в GU
            if (CONSFROMABLINKS)
            {
                tbExp7Full = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp7Full_GU");
                tbExp7Small = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp7Small_GU");
                tbExp7 = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp7_GU");
                InitMainMenuExport2(isFirmJur, dbeg, tbExp7Full, tbExp7Small, tbExp7);
            }
        }


        /// <summary>
        /// Follows the same steps as the other wrappers: period start, three name lookups, one
        /// worker call, then a repeat for the "_GU" items when CONSFROMABLINKS is set. Here the
        /// worker is InitMainMenuExport3.
        /// </summary>
        private void InitMainMenuExp3(bool isFirmJur)
        {
            DateTime dbeg = NaklFunction.GetDateBegRnnByRstType(this.PerDate, this.RstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur);

            ToolBase tbExp3Full = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp3Full");
            ToolBase tbExp3Small = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp3Small");
            ToolBase tbExp3 = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp3");
            // The argument order is full, short, other, as in the second group. The worker
            // receives dbeg as its period date.
            InitMainMenuExport3(isFirmJur, dbeg, tbExp3Full, tbExp3Small, tbExp3);

            //Внутрішні зв'язки в GU
            if (CONSFROMABLINKS)
            {
                // The "_GU" lookups replace the local references, so the second worker call acts
                // only on these items. The plain items were already handled by the first call.
                tbExp3Full = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp3Full_GU");
                tbExp3Small = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp3Small_GU");
                tbExp3 = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp3_GU");
                InitMainMenuExport3(isFirmJur, dbeg, tbExp3Full, tbExp3Small, tbExp3);
            }
        }
    }
}
