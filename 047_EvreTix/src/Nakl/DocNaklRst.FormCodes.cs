/*
 * Picks the numeric form code for a document in three stages. A switch on the document kind, the
 * full-variant flag and the legal-entity flag gives a base code, or 0 when no form applies. The
 * period date then keeps that code, remaps it through the table for its era, or drops it. Finally,
 * a check by user and organization can turn any surviving code into 0. The out flags report which
 * date era was applied. The same partial class also declares the document state enum and the
 * handler delegates used for consolidating and copying documents.
 */
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Microsoft.Web.WebView2;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;

using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using MELVILIA.Config;
using ICSharpCode.SharpZipLib.Zip;
using MELVILIA.Document;
using MELVILIA.Report;
using TXTextControl;
using System.Drawing.Printing;
using TidyManaged;
using MELVILIA.DocEngine;
using ExportToExcelResult = ZvitInterface.ExportToExcelResult;
using static ZvitInterface.ObjHelper;
using GmailApiResult = ZvitInterface.GmailApiResult;
using MELVILIA.Common;

namespace EvreTix.Nakl
{
	/// <summary>
	/// Извлекаемая налоговая накладная
	/// </summary>
	public partial class DocNaklRst : IDisposable
    {
        /// <summary>
        /// получить код формы для 1-го рнн приходнго или расходного
        /// </summary>
        internal static int GetDod1RnnFormCode(
            NaklGalsaRixType RstType, 
            DateTime PerDateByRstType, 
            bool isorgJur, 
            bool isFull, 
            long IDOrg, 
            out bool bNewForm, 
            out bool bOldForm)
        {
            // Zero means that no form applies. Every later stage either keeps the code or returns
            // 0 outright, so callers can test the result against 0.
            int formCode = 0;

            // Both out flags are assigned before any early return, so they are defined on every
            // exit. They stay false when the document kind yields no base code.
            bNewForm = false;
            bOldForm = false;

            switch (RstType)
            {
                case NaklGalsaRixType.DocNaklisRst:
                case NaklGalsaRixType.DocNaklisRstPriv:
                case NaklGalsaRixType.DocNaklisRstVVV:
                case NaklGalsaRixType.DocNaklisRstPrivVVV:
                case NaklGalsaRixType.DocNaklisPostRst:
                case NaklGalsaRixType.DocNaklisPostRstPriv:
                case NaklGalsaRixType.DocNaklisPostRstVVV:
                case NaklGalsaRixType.DocNaklisPostRstPrivVVV:
                case NaklGalsaRixType.DocNaklisOsnRst:
                case NaklGalsaRixType.DocNaklisOsnRstPriv:
                case NaklGalsaRixType.DocNaklisOsnRstVVV:
                case NaklGalsaRixType.DocNaklisOsnRstPrivVVV:
                    // Only this group has a code for the full variant. The legal-entity flag picks
                    // within each pair. For example, full and legal gives 25261, while not full
                    // and not legal gives 2626.
                    if (isFull)
                    {
                        formCode = isorgJur ? 25261 : 25274;
                    }
                    else
                    {
                        formCode = isorgJur ? 2604 : 2626;
                    }
                    break;
                case NaklGalsaRixType.DocNaklvRst:
                case NaklGalsaRixType.DocNaklvRstPriv:
                case NaklGalsaRixType.DocNaklvRstVVV:
                case NaklGalsaRixType.DocNaklvRstPrivVVV:
                case NaklGalsaRixType.DocAkt:
                case NaklGalsaRixType.DocAktPriv:
                case NaklGalsaRixType.DocAktVVV:
                    // These kinds get a code only when isFull is false and isorgJur is true. Any
                    // other combination leaves 0 and ends the method at the zero check below. The
                    // later single-code groups follow the same rule with their own base codes.
                    if (!isFull)
                    {
                        if (isorgJur)
                        {
                            formCode = 11287;
                        }
                    }
                    break;
                case NaklGalsaRixType.DocNaklzRst:
                    if (!isFull)
                    {
                        if (isorgJur)
                        {
                            formCode = 2610; 
                        }
                    }
                    break;
                // Unlike its neighbours, this kind sets a code for both the legal and non-legal
                // branches, but still only for the non-full variant.
                case NaklGalsaRixType.DocNaklNorathaRst:
                    if (!isFull)
                    {
                        if (isorgJur)
                        {
                            formCode = 2608; 
                        }
                        else
                        {
                            formCode = 2630; 
                        }
                    }
                    break;
                case NaklGalsaRixType.DocNaklgzRst:
                case NaklGalsaRixType.DocNaklgzRstPriv:
                case NaklGalsaRixType.DocNaklgzRstVVV:
                case NaklGalsaRixType.DocNaklgzRstPrivVVV:
                case NaklGalsaRixType.DocNaklgzRstPostRst:
                case NaklGalsaRixType.DocNaklgzRstPostRstPriv:
                case NaklGalsaRixType.DocNaklgzRstPostRstVVV:
                    if (!isFull)
                    {
                        if (isorgJur)
                        {
                            formCode = 13239; 
                        }
                    }
                    break;
                case NaklGalsaRixType.DocNaklgzrRst:
                case NaklGalsaRixType.DocNaklgzrRstPriv:
                case NaklGalsaRixType.DocNaklgzrRstVVV:
                case NaklGalsaRixType.DocNaklgzrRstPrivVVV:
                case NaklGalsaRixType.DocNaklgzrPostRst:
                case NaklGalsaRixType.DocNaklgzrPostRstPriv:
                    if (!isFull)
                    {
                        if (isorgJur)
                        {
                            formCode = 13240; 
                        }
                    }
                    break;
                // Any other document kind keeps 0.
                default:
                    break;
            }

            // Leaving here skips both the date logic and the access check, so an unmatched
            // combination never reaches GetAccessToForm.
            if (formCode == 0) return 0;

            bNewForm = false;
            // Dates up to and including midnight of this cut-off count as old and keep the base
            // code unchanged. A later time on the same day already compares greater and takes the
            // newer path.
            bOldForm = PerDateByRstType > new DateTime(2007, 8, 31) ? false : true;

            if (!bOldForm)
            {
                #region 2009 год
                // Cut-offs are tested latest first, so a date on or after this one uses only this
                // remap table. Codes not listed here pass through unchanged, with bNewForm still
                // set to true.
                if (PerDateByRstType >= new DateTime(2010, 6, 1))
                {
                    bNewForm = true;
                    switch (formCode)
                    {
                        case 2596:
                            formCode = 5948; // нн приходные изменено
                            break;
                        case 2620:
                            formCode = 5949; // нн расходные изменено
                            break;
                        case 2616:
                            formCode = 5964; // нн приходные корректировочные
                            break;
                        case 5062:
                            formCode = 5967; // нн расходные корректировочные
                            break;
                        default:
                            break;
                    }
                }

                else if (PerDateByRstType >= new DateTime(2009, 1, 1))
                {
                    // In this middle era bNewForm is set to true even when neither switch below
                    // changes the code.
                    bNewForm = true;

                    switch (formCode)
                    {
                        case 2596:
                            formCode = 5057; // нн приходные изменено
                            break;
                        case 2620:
                            formCode = 5058; // нн расходные изменено
                            break;
                    }

                    // A stricter cut-off inside the same era applies a second table after the
                    // first. The test is strictly greater, so a date exactly at midnight of the
                    // cut-off uses only the first table. No code produced by the first switch
                    // appears in this one, so nothing is remapped twice.
                    if (PerDateByRstType > new DateTime(2009, 3, 31))
                    {
                        bNewForm = true;

                        switch (formCode)
                        {
                            // These two codes are listed only so they stay as they are, which is
                            // the same result as default.
                            case 2617:
                            case 2618:
                                break;
                            case 2595:
                                formCode = 5395; // нн приходные
                                break;
                            case 2619:
                                formCode = 5396; // нн расходные
                                break;
                            case 2615:
                                formCode = 5397; // нн приходные корректировочные
                                break;
                            case 2616:
                                formCode = 5398; // нн расходные корректировочные
                                break;
                            case 4580:
                                formCode = 5399; // нн корректировок к расходным НН
                                break;
                            default:
                                break;
                        }
                    }
                }
                #endregion
                #region до 2008 года
                else 
                {
                    // This branch covers dates after the old-form cut-off and before the middle
                    // era. Only the codes listed here survive, because default returns 0. For
                    // example, DocNaklNorathaRst, not full and not legal, gives 2630, which
                    // becomes 4116 here. A base code of 25261 or 13239 in this window yields 0,
                    // with bNewForm left false.
                    switch (formCode)
                    {
                        case 2596:
                            formCode = 4109; // нн приходные изменено
                            break;
                        case 2608:
                            formCode = 4111; // нн расходные изменено
                            break;
                        case 2610:
                            formCode = 4112; // НН приходные корректировочные
                            break;
                        case 2616:
                            formCode = 4113; // НН расходные корректировочные
                            break;
                        case 2620:
                            formCode = 4114; // нн расходные изменено
                            break;
                        case 2630:
                            formCode = 4116; // НН нормативная
                            break;
                        default:
                            return 0;
                    }
                }
                #endregion
            }

            // The final code, after any remapping, is checked for the current user and the given
            // organization. A denied form returns 0, but bNewForm and bOldForm keep the values set
            // above, so callers should check the result before trusting the flags.
            if (!GetAccessToForms.GetAccessToForm(formCode, Globals.UserID, IDOrg)) return 0;
            return formCode;
        }

        /// <summary>
        /// состояния нн
        /// </summary>
        public enum StateRNN : int
        {
            /// <summary>
            /// обычная 
            /// </summary>
            New = 0,
            /// <summary>
            /// новая созданная в справках
            /// </summary>
            NewZvit = 1
        }

        /// <summary>
        /// делегат для консолидации нн
        /// </summary>
        private delegate void ConsolidateRNNHandler(DateTime _pDate, EPeriodType _pType, NaklGalsaRixType _rstType, List<long> newCardCodes);
        /// <summary>
        /// делегат для копирования нн
        /// </summary>
        private delegate void CopyRNNHandler(List<long> cardCodes, DateTime _pDate, EPeriodType _pType, NaklGalsaRixType _rstType, ImpRNNType _impType, List<long> newCardCodes);
    }
}
