/*
 * Sets the visibility and captions of the export menu items for a register of documents, and runs
 * two data operations on the register's main table. InitMainMenuExp4 and InitMainMenuExp5 work out
 * the period date, look up their menu items by name and pass them to InitMainMenuExport4 and
 * InitMainMenuExport5. When CONSFROMABLINKS is set they repeat this for a second set of items
 * whose names end in "_GU". InitMainMenuExport3 takes its items and date from its caller and
 * follows the same pattern. Each Export method reads the shared FRstType and the legal-entity
 * flag, sets visibility first, then assigns captions and returns early. FormatINN and ExportISPRO
 * both read the CARDCODE of the first row of FDS.FJ1201501_MAIN and hand the work to NaklIntf
 * while a wait form is shown.
 */
using System;
using System.IO;
using System.Windows.Forms;


using ZvitInterface;
using ZvitClientInterface;
using ZvitData;
using ZvitShared;

using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Report;
using MELVILIA.Common;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

using Infragistics.Win.UltraWinToolbars;

using ZvitShared.Client;

namespace EvreTix.Nakl {
    public partial class DocNaklRst : IDisposable {

        #region - Invoke -

        #region - Вызовы при нажатии пунктов главного меню -

        /// <summary>
        /// Works in three passes over FRstType. The first pass sets the visibility of the full
        /// item, the second sets the visibility of the short item, and the third finds the one
        /// caption group that holds the type, sets its captions and returns. tbExp3 is the
        /// enclosing item, and several groups hide it outright for a firm that is not a legal
        /// entity. Any of the three items may be null, and every access checks for that. A type
        /// that matches no caption group ends with both the full and short items hidden, no
        /// captions changed and tbExp3 left as it was.
        /// </summary>
        private void InitMainMenuExport3(bool isFirmJur, DateTime perDate,
                                         ToolBase tbExp3Full, ToolBase tbExp3Small, ToolBase tbExp3
                                         ) {
            // Полний
            if ((this.FRstType == NaklGalsaRixType.Consol) ||
                (this.FRstType == NaklGalsaRixType.ConsolRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinance) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinanceRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinanceForNar) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinanceForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinanceForRemonetizationNar) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchase) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForClaim) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForRemonetizationClaim) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForClaimNar)
                ) {
                // Only the twelve consolidated types in the condition above show the full item.
                // Every other type hides it here, so no later caption group has to show it again.
                if (tbExp3Full != null) {
                    tbExp3Full.SharedProps.Visible = true;
                }
            } else {
                // Hiding it explicitly matters because the same item object keeps whatever
                // visibility an earlier register type gave it.
                if (tbExp3Full != null) {
                    tbExp3Full.SharedProps.Visible = false;
                }
            }

            // The short item is shown unconditionally for eight invoice types. Fourteen more types
            // show it only when isFirmJur is true; for a firm that is not a legal entity, those
            // fourteen fall to the else branch and are hidden.
            if ((this.FRstType == NaklGalsaRixType.InvoiceSaleClaim) ||
                (this.FRstType == NaklGalsaRixType.INVOICE) ||
                (this.FRstType == NaklGalsaRixType.InvoiceRemonetization) ||
                (this.FRstType == NaklGalsaRixType.InvoicePurchase) ||
                (this.FRstType == NaklGalsaRixType.InvoiceForNar) ||
                (this.FRstType == NaklGalsaRixType.InvoiceForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.InvoiceForRemonetizationNar) ||
                (this.FRstType == NaklGalsaRixType.InvoicePurchaseForNar) ||
                (
                    isFirmJur &&
                    (   // на юр. лицо
                        (this.FRstType == NaklGalsaRixType.Sale) ||
                        (this.FRstType == NaklGalsaRixType.InvoiceSale) ||
                        (this.FRstType == NaklGalsaRixType.SaleR) ||
                        (this.FRstType == NaklGalsaRixType.InvoiceR) ||
                        (this.FRstType == NaklGalsaRixType.InvoiceRemonetizationR) ||
                        (this.FRstType == NaklGalsaRixType.Return) ||
                        (this.FRstType == NaklGalsaRixType.ConsolForNar) ||
                        (this.FRstType == NaklGalsaRixType.InvoicePurchaseClaim) ||
                        (this.FRstType == NaklGalsaRixType.ConsolForRemonetization) ||
                        (this.FRstType == NaklGalsaRixType.ConsolForRemonetizationNar) ||
                        (this.FRstType == NaklGalsaRixType.ConsolPurchaseForNar) ||
                        (this.FRstType == NaklGalsaRixType.InvoiceSaleForNar) ||
                        (this.FRstType == NaklGalsaRixType.InvoiceSaleForClaimNar) ||
                        (this.FRstType == NaklGalsaRixType.InvoicePurchaseForClaimNar)
                    )
                )) {
                // Reached for the eight unconditional types, or for a legal entity with one of the
                // fourteen listed types.
                if (tbExp3Small != null) {
                    tbExp3Small.SharedProps.Visible = true;
                }
            } else {
                // Covers every other combination, including the consolidated types of the first
                // block, so the short and full items are never both visible.
                if (tbExp3Small != null) {
                    tbExp3Small.SharedProps.Visible = false;
                }
            }
            // Caption group for the same twelve consolidated types that made the full item
            // visible. Only its caption changes, and its J or F prefix is chosen by isFirmJur.
            if ((this.FRstType == NaklGalsaRixType.Consol) ||
                (this.FRstType == NaklGalsaRixType.ConsolRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinance) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinanceRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinanceForNar) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinanceForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinanceForRemonetizationNar) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchase) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForClaim) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForRemonetizationClaim) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForClaimNar)
                ) {
                // For example, isFirmJur true gives the J-prefixed caption and false gives the
                // F-prefixed one; the date plays no part in this group.
                if (isFirmJur) {
                    if (tbExp3Full != null) {
                       tbExp3Full.SharedProps.Caption = "Повна (J0215124)";
                    }
                } else {
                    if (tbExp3Full != null) {
                       tbExp3Full.SharedProps.Caption = "Повна (F0215124)";
                    }
                }
                // None of the twelve types is in either short-item list, so this repeats the
                // second pass; it keeps the group self-contained if those lists change.
                if (tbExp3Small != null) {
                    tbExp3Small.SharedProps.Visible = false;
                }
                // Returning here stops the later groups from being tested, so a type must appear
                // in at most one caption group for its result to be predictable.
                return;
            }
            // Seven sale-related types. These only reach the short list through the legal-entity
            // branch, so a legal entity gets a caption chosen by date and any other firm loses the
            // whole tbExp3 item.
            if ((this.FRstType == NaklGalsaRixType.Sale) ||
                (this.FRstType == NaklGalsaRixType.SaleR) ||
                (this.FRstType == NaklGalsaRixType.Return) ||
                (this.FRstType == NaklGalsaRixType.ConsolForNar) ||
                (this.FRstType == NaklGalsaRixType.ConsolForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolForRemonetizationNar) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForNar)
                ) {
                if (isFirmJur) {
                    // The tiers are tested newest first and the first match wins, so a newer
                    // threshold must be added above the existing ones. Placed lower, it would
                    // never be reached, because an older test would already match.
                    if (perDate >= NaklFunction.Date01122014) {
                        if (tbExp3Small != null) {
                           tbExp3Small.SharedProps.Caption = "Скорочена п.11.21 (J0285107)";
                        }
                    } else if (perDate >= NaklFunction.Date01012014) {
                        if (tbExp3Small != null) {
                           tbExp3Small.SharedProps.Caption = "Скорочена п.11.21 (J0285106)";
                        }
                    } else if (perDate >= NaklFunction.Date01032013) {
                        if (tbExp3Small != null) {
                           tbExp3Small.SharedProps.Caption = "Скорочена п.11.21 (J0285105)";
                        }
                    } else if (perDate >= new DateTime(2012, 1, 1)) {
                        if (tbExp3Small != null) {
                           tbExp3Small.SharedProps.Caption = "Скорочена п.11.21 (J0285104)";
                        }
                    } else if (perDate >= new DateTime(2011, 3, 1)) {
                        if (tbExp3Small != null) {
                           tbExp3Small.SharedProps.Caption = "Скорочена п.11.21 (J0285103)";
                        }
                    } else if (perDate > new DateTime(2009, 3, 31)) {
                        if (tbExp3Small != null) {
                           tbExp3Small.SharedProps.Caption = "Скорочена п.11.21 (J0285102)";
                        }
                    } else {
                        if (tbExp3Small != null) {
                           tbExp3Small.SharedProps.Caption = "Скорочена п.11.21 (J0285101)";
                        }
                    }
                } else {
                    // For a firm that is not a legal entity, the whole export entry is hidden
                    // rather than just its short item.
                    if (tbExp3 != null) {
                        tbExp3.SharedProps.Visible = false;
                    }
                }
                // The first pass has already hidden the full item for these types; this repeats it
                // before the early return.
                if (tbExp3Full != null) {
                    tbExp3Full.SharedProps.Visible = false;
                }
                return;
            }
            // InvoiceSale has one caption with no date tiers. For a firm that is not a legal
            // entity, the enclosing item is hidden exactly as in the sale group.
            if (this.FRstType == NaklGalsaRixType.InvoiceSale) {
                if (isFirmJur) {
                    if (tbExp3Small != null) {
                       tbExp3Small.SharedProps.Caption = "Скорочена п.11.21 (J0224101)";
                    }
                } else {
                    if (tbExp3 != null) {
                        tbExp3.SharedProps.Visible = false;
                    }
                }
                if (tbExp3Full != null) {
                    tbExp3Full.SharedProps.Visible = false;
                }
                return;
            }
            // Unlike its neighbours, this group does not hide tbExp3 for a firm that is not a
            // legal entity. It puts an F-prefixed caption on it instead. InvoiceSaleClaim is in
            // the unconditional short list, so the short item also stays visible for both kinds of
            // firm.
            if (this.FRstType == NaklGalsaRixType.InvoiceSaleClaim) {
                if (isFirmJur) {
                    if (tbExp3Small != null) {
                       tbExp3Small.SharedProps.Caption = "Скорочена п.11.29 (J0220101)";
                    }
                } else {
                    if (tbExp3 != null) {
                       tbExp3.SharedProps.Caption = "Скорочена п.11.29 (F0220101)";
                    }
                }
                if (tbExp3Full != null) {
                    tbExp3Full.SharedProps.Visible = false;
                }
                return;
            }
            // All seven of these types are in the unconditional short list, so the second pass
            // showed the short item for every firm. For a firm that is not a legal entity, the
            // enclosing tbExp3 is still hidden here.
            if ((this.FRstType == NaklGalsaRixType.INVOICE) ||
                (this.FRstType == NaklGalsaRixType.InvoiceRemonetization) ||
                (this.FRstType == NaklGalsaRixType.InvoicePurchase) ||
                (this.FRstType == NaklGalsaRixType.InvoiceForNar) ||
                (this.FRstType == NaklGalsaRixType.InvoiceForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.InvoiceForRemonetizationNar) ||
                (this.FRstType == NaklGalsaRixType.InvoicePurchaseForNar)
                ) {
                if (isFirmJur) {
                    if (tbExp3Small != null) {
                       tbExp3Small.SharedProps.Caption = "Скорочена (J0209209)";
                    }
                } else {
                    if (tbExp3 != null) {
                        tbExp3.SharedProps.Visible = false;
                    }
                }
                if (tbExp3Full != null) {
                    tbExp3Full.SharedProps.Visible = false;
                }
                return;
            }
            // Six types that reach the short list only through the legal-entity branch. A legal
            // entity gets the caption, and any other firm has the enclosing item hidden.
            if ((this.FRstType == NaklGalsaRixType.InvoiceR) ||
                (this.FRstType == NaklGalsaRixType.InvoiceRemonetizationR) ||
                (this.FRstType == NaklGalsaRixType.InvoicePurchaseClaim) ||
                (this.FRstType == NaklGalsaRixType.InvoiceSaleForNar) ||
                (this.FRstType == NaklGalsaRixType.InvoiceSaleForClaimNar) ||
                (this.FRstType == NaklGalsaRixType.InvoicePurchaseForClaimNar)) {
                if (isFirmJur) {
                    if (tbExp3Small != null) {
                       tbExp3Small.SharedProps.Caption = "Спеціальна п.11.21 (J0294209)";
                    }
                } else {
                    if (tbExp3 != null) {
                        tbExp3.SharedProps.Visible = false;
                    }
                }
                if (tbExp3Full != null) {
                    tbExp3Full.SharedProps.Visible = false;
                }
                return;
            }
        }
        /// <summary>
        /// Resolves the period date once and reuses it for both item sets. The date is derived with
        /// Globals.IsCurrFirmJur, while the menu rules use the isFirmJur argument, so the two flags
        /// are read from different sources.
        /// </summary>
        private void InitMainMenuExp4(bool isFirmJur) {
            DateTime perDate = NaklFunction.GetDateBegRnnByRstType(this.PerDate, this.RstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur);
            // The items are found by fixed names in the main window. InitMainMenuExport4 checks
            // each one for null, so a name that yields no item is simply skipped.
            ToolBase tbExp4Full = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp4Full");
            ToolBase tbExp4Small = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp4Small");
            ToolBase tbExp4 = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp4");

            this.InitMainMenuExport4(isFirmJur, perDate, tbExp4Full, tbExp4Small, tbExp4);

            // The "_GU" items go through the same rules with the same date and flag, so both sets
            // end in the same state for a given register type.
            if (this.CONSFROMABLINKS) {
                tbExp4Full = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp4Full_GU");
                tbExp4Small = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp4Small_GU");
                tbExp4 = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp4_GU");

                this.InitMainMenuExport4(isFirmJur, perDate, tbExp4Full, tbExp4Small, tbExp4);
            }
        }
        /// <summary>
        /// Same pattern as InitMainMenuExp4, for the Exp5 items and InitMainMenuExport5.
        /// </summary>
        private void InitMainMenuExp5(bool isFirmJur) {
            DateTime perDate = NaklFunction.GetDateBegRnnByRstType(this.PerDate, this.RstType, ZvitClientInterface.Client.Globals.IsCurrFirmJur);
            ToolBase tbExp5Full = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp5Full");
            ToolBase tbExp5Small = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp5Small");
            ToolBase tbExp5 = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp5");
            this.InitMainMenuExport5(isFirmJur, perDate, tbExp5Full, tbExp5Small, tbExp5);
            // When CONSFROMABLINKS is false, the "_GU" items are never looked up and keep their
            // previous state.
            if (this.CONSFROMABLINKS) {
                tbExp5Full = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp5Full_GU");
                tbExp5Small = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp5Small_GU");
                tbExp5 = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp5_GU");
                this.InitMainMenuExport5(isFirmJur, perDate, tbExp5Full, tbExp5Small, tbExp5);
            }
        }
        /// <summary>
        /// Mirrors InitMainMenuExport3, with two differences in the caption groups. The sale group
        /// sets a single caption with no date tiers. The last group sets its caption without
        /// checking isFirmJur and does not touch tbExp4 or the full item.
        /// </summary>
        private void InitMainMenuExport4(bool isFirmJur, DateTime perDate,
                                         ToolBase tbExp4Full, ToolBase tbExp4Small, ToolBase tbExp4
                                         ) {
            // Полний
            if ((this.FRstType == NaklGalsaRixType.Consol) ||
                (this.FRstType == NaklGalsaRixType.ConsolRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinance) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinanceRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinanceForNar) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinanceForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinanceForRemonetizationNar) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchase) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForClaim) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForRemonetizationClaim) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForClaimNar)
                ) {
                // The same twelve consolidated types as in InitMainMenuExport3 make the full item
                // visible.
                if (tbExp4Full != null) {
                    tbExp4Full.SharedProps.Visible = true;
                }
            } else {
                // Any other type hides it, which resets what an earlier register type may have
                // shown.
                if (tbExp4Full != null) {
                    tbExp4Full.SharedProps.Visible = false;
                }
            }

            // Contains the same eight unconditional types and the same fourteen legal-entity types
            // as InitMainMenuExport3, listed in a different order.
            if ((this.FRstType == NaklGalsaRixType.InvoiceSaleClaim) ||
                (this.FRstType == NaklGalsaRixType.INVOICE) ||
                (this.FRstType == NaklGalsaRixType.InvoiceRemonetization) ||
                (this.FRstType == NaklGalsaRixType.InvoicePurchase) ||
                (this.FRstType == NaklGalsaRixType.InvoiceForNar) ||
                (this.FRstType == NaklGalsaRixType.InvoiceForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.InvoiceForRemonetizationNar) ||
                (this.FRstType == NaklGalsaRixType.InvoicePurchaseForNar) ||
                (
                    isFirmJur &&
                    (   // на юр. лицо
                        (this.FRstType == NaklGalsaRixType.Sale) ||
                        (this.FRstType == NaklGalsaRixType.InvoiceSale) ||
                        (this.FRstType == NaklGalsaRixType.SaleR) ||
                        (this.FRstType == NaklGalsaRixType.InvoiceR) ||
                        (this.FRstType == NaklGalsaRixType.InvoiceRemonetizationR) ||
                        (this.FRstType == NaklGalsaRixType.Return) ||
                        (this.FRstType == NaklGalsaRixType.InvoicePurchaseClaim) ||
                        (this.FRstType == NaklGalsaRixType.ConsolForNar) ||
                        (this.FRstType == NaklGalsaRixType.InvoiceSaleForNar) ||
                        (this.FRstType == NaklGalsaRixType.InvoiceSaleForClaimNar) ||
                        (this.FRstType == NaklGalsaRixType.InvoicePurchaseForClaimNar) ||
                        (this.FRstType == NaklGalsaRixType.ConsolForRemonetization) ||
                        (this.FRstType == NaklGalsaRixType.ConsolForRemonetizationNar) ||
                        (this.FRstType == NaklGalsaRixType.ConsolPurchaseForNar)
                    )
                )) {
                // Shown for the unconditional types, or for a legal entity with one of the listed
                // types.
                if (tbExp4Small != null) {
                    tbExp4Small.SharedProps.Visible = true;
                }
            } else {
                // Hidden for every other case, including all consolidated types.
                if (tbExp4Small != null) {
                    tbExp4Small.SharedProps.Visible = false;
                }
            }

            // Consolidated caption group. It only switches the J or F prefix on the full item,
            // then re-hides the short item and returns.
            if ((this.FRstType == NaklGalsaRixType.Consol) ||
                (this.FRstType == NaklGalsaRixType.ConsolRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinance) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinanceRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinanceForNar) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinanceForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolFinanceForRemonetizationNar) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchase) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForClaim) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForRemonetizationClaim) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForClaimNar)
                ) {
                // For example, a legal entity with Consol gets the J-prefixed caption; any other
                // firm gets the F-prefixed one.
                if (isFirmJur) {
                    if (tbExp4Full != null) {
                       tbExp4Full.SharedProps.Caption = "Повна (J0215124)";
                    }
                } else {
                    if (tbExp4Full != null) {
                       tbExp4Full.SharedProps.Caption = "Повна (F0215124)";
                    }
                }
                if (tbExp4Small != null) {
                    tbExp4Small.SharedProps.Visible = false;
                }
                // Returning early means the later groups never see a consolidated type.
                return;
            }
            // The sale group uses one caption for all dates here, unlike the tiered chain in
            // InitMainMenuExport3.
            if ((this.FRstType == NaklGalsaRixType.Sale) ||
                (this.FRstType == NaklGalsaRixType.SaleR) ||
                (this.FRstType == NaklGalsaRixType.Return) ||
                (this.FRstType == NaklGalsaRixType.ConsolForNar) ||
                (this.FRstType == NaklGalsaRixType.ConsolForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolForRemonetizationNar) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForNar)
                ) {
                if (isFirmJur) {
                    if (tbExp4Small != null) {
                       tbExp4Small.SharedProps.Caption = "Скорочена п.11.21 (J0285107)";
                    }
                } else {
                    // For a firm that is not a legal entity, the enclosing item is hidden, as in
                    // the matching group of InitMainMenuExport3.
                    if (tbExp4 != null) {
                        tbExp4.SharedProps.Visible = false;
                    }
                }
                // Already hidden by the first pass; repeated before the return.
                if (tbExp4Full != null) {
                    tbExp4Full.SharedProps.Visible = false;
                }
                return;
            }
            // InvoiceSale has a single caption for a legal entity and hides the enclosing item for
            // any other firm.
            if (this.FRstType == NaklGalsaRixType.InvoiceSale) {
                if (isFirmJur) {
                    if (tbExp4Small != null) {
                       tbExp4Small.SharedProps.Caption = "Скорочена п.11.21 (J0224101)";
                    }
                } else {
                    if (tbExp4 != null) {
                        tbExp4.SharedProps.Visible = false;
                    }
                }
                if (tbExp4Full != null) {
                    tbExp4Full.SharedProps.Visible = false;
                }
                return;
            }
            // As in InitMainMenuExport3, a firm that is not a legal entity keeps the enclosing
            // item and gets an F-prefixed caption on it.
            if (this.FRstType == NaklGalsaRixType.InvoiceSaleClaim) {
                if (isFirmJur) {
                    if (tbExp4Small != null) {
                       tbExp4Small.SharedProps.Caption = "Скорочена п.11.29 (J0220101)";
                    }
                } else {
                    if (tbExp4 != null) {
                       tbExp4.SharedProps.Caption = "Скорочена п.11.29 (F0220101)";
                    }
                }
                if (tbExp4Full != null) {
                    tbExp4Full.SharedProps.Visible = false;
                }
                return;
            }
            // These seven types are always in the short list. A legal entity gets the caption, and
            // any other firm has the enclosing item hidden.
            if ((this.FRstType == NaklGalsaRixType.INVOICE) ||
                (this.FRstType == NaklGalsaRixType.InvoiceRemonetization) ||
                (this.FRstType == NaklGalsaRixType.InvoicePurchase) ||
                (this.FRstType == NaklGalsaRixType.InvoiceForNar) ||
                (this.FRstType == NaklGalsaRixType.InvoiceForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.InvoiceForRemonetizationNar) ||
                (this.FRstType == NaklGalsaRixType.InvoicePurchaseForNar)
                ) {
                if (isFirmJur) {
                    if (tbExp4Small != null) {
                       tbExp4Small.SharedProps.Caption = "Скорочена (J0209209)";
                    }
                } else {
                    if (tbExp4 != null) {
                        tbExp4.SharedProps.Visible = false;
                    }
                }
                if (tbExp4Full != null) {
                    tbExp4Full.SharedProps.Visible = false;
                }
                return;
            }
            // The caption is set whatever isFirmJur holds. For a firm that is not a legal entity,
            // the second pass has already hidden the short item, so the caption lands on an
            // invisible item.
            if ((this.FRstType == NaklGalsaRixType.InvoiceR) ||
                (this.FRstType == NaklGalsaRixType.InvoiceRemonetizationR) ||
                (this.FRstType == NaklGalsaRixType.InvoicePurchaseClaim) ||
                (this.FRstType == NaklGalsaRixType.InvoiceSaleForNar) ||
                (this.FRstType == NaklGalsaRixType.InvoiceSaleForClaimNar) ||
                (this.FRstType == NaklGalsaRixType.InvoicePurchaseForClaimNar)) {
                // The full item needs no hiding here, because none of these six types is
                // consolidated and the first pass has already hidden it.
                if (tbExp4Small != null) {
                   tbExp4Small.SharedProps.Caption = "Спеціальна п.11.21 (J0294209)";
                }
                return;
            }
        }
        /// <summary>
        /// Follows the same three-pass pattern as the other Export methods, over narrower type
        /// lists. Most of its captions are chosen among three date tiers, bounded by
        /// NaklFunction.Date01022015 and NaklFunction.Date01122014 and tested newest first. The
        /// consolidated-for-remonetization group uses only the second of these boundaries.
        /// </summary>
        private void InitMainMenuExport5(bool isFirmJur, DateTime perDate,
                                         ToolBase tbExp5Full, ToolBase tbExp5Small, ToolBase tbExp5
                                         ) {
            // Полний
            if ((this.FRstType == NaklGalsaRixType.ConsolFinanceForRemonetizationNar) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchase) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForClaim) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForRemonetizationClaim) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForClaimNar)
                ) {
                // Only six consolidated types show the full item in this export. Types such as
                // Consol or ConsolFinance, which show it in the other exports, hide it here.
                if (tbExp5Full != null) {
                    tbExp5Full.SharedProps.Visible = true;
                }
            } else {
                if (tbExp5Full != null) {
                    tbExp5Full.SharedProps.Visible = false;
                }
            }

            // Three invoice types show the short item unconditionally. Six more show it only for a
            // legal entity.
            if ((this.FRstType == NaklGalsaRixType.InvoiceForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.InvoiceForRemonetizationNar) ||
                (this.FRstType == NaklGalsaRixType.InvoicePurchaseForNar) ||
                (
                    isFirmJur &&
                    (   // на юр. лицо
                        (this.FRstType == NaklGalsaRixType.InvoiceSaleForNar) ||
                        (this.FRstType == NaklGalsaRixType.InvoiceSaleForClaimNar) ||
                        (this.FRstType == NaklGalsaRixType.InvoicePurchaseForClaimNar) ||
                        (this.FRstType == NaklGalsaRixType.ConsolForRemonetization) ||
                        (this.FRstType == NaklGalsaRixType.ConsolForRemonetizationNar) ||
                        (this.FRstType == NaklGalsaRixType.ConsolPurchaseForNar)
                    )
                )) {
                if (tbExp5Small != null) {
                    tbExp5Small.SharedProps.Visible = true;
                }
            } else {
                if (tbExp5Small != null) {
                    tbExp5Small.SharedProps.Visible = false;
                }
            }

            // Full-item caption group for the same six types. The date picks the tier and
            // isFirmJur picks the J or F prefix within it.
            if ((this.FRstType == NaklGalsaRixType.ConsolFinanceForRemonetizationNar) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchase) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForClaim) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForRemonetizationClaim) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForClaimNar)
                ) {
                // A perDate on or after both boundaries matches this first test. A date between
                // the two boundaries takes the middle tier, and an earlier date takes the last
                // one.
                if (perDate >= NaklFunction.Date01022015) {
                    if (isFirmJur) {
                        if (tbExp5Full != null) {
                           tbExp5Full.SharedProps.Caption = "Повна (J0299307)";
                        }
                    } else {
                        if (tbExp5Full != null) {
                           tbExp5Full.SharedProps.Caption = "Повна (F0299307)";
                        }
                    }
                } else if (perDate >= NaklFunction.Date01122014) {
                    if (isFirmJur) {
                        if (tbExp5Full != null) {
                           tbExp5Full.SharedProps.Caption = "Повна (J0299306)";
                        }
                    } else {
                        if (tbExp5Full != null) {
                           tbExp5Full.SharedProps.Caption = "Повна (F0299306)";
                        }
                    }
                } else {
                    if (isFirmJur) {
                        if (tbExp5Full != null) {
                           tbExp5Full.SharedProps.Caption = "Повна (J0299305)";
                        }
                    } else {
                        if (tbExp5Full != null) {
                           tbExp5Full.SharedProps.Caption = "Повна (F0299305)";
                        }
                    }
                }
                // None of these six types is in the short lists, so this repeats the second pass
                // before returning.
                if (tbExp5Small != null) {
                    tbExp5Small.SharedProps.Visible = false;
                }
                return;
            }
            // Three consolidated-for-remonetization types that show only the short item, and only
            // for a legal entity.
            if ((this.FRstType == NaklGalsaRixType.ConsolForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.ConsolForRemonetizationNar) ||
                (this.FRstType == NaklGalsaRixType.ConsolPurchaseForNar)
                ) {
                if (isFirmJur) {
                    if (tbExp5Small != null) {
                       // Two tiers only; a perDate before NaklFunction.Date01122014 gets the older
                       // caption. The date test sits inside the null check, so a missing item
                       // skips it entirely.
                       if (perDate >= NaklFunction.Date01122014) {
                           tbExp5Small.SharedProps.Caption = "Скорочена п.11.21 (J0299406)";
                       } else  {
                           tbExp5Small.SharedProps.Caption = "Скорочена п.11.21 (J0299405)";
                       }
                    }
                } else {
                    // For a firm that is not a legal entity, the whole Exp5 entry is hidden.
                    if (tbExp5 != null) {
                        tbExp5.SharedProps.Visible = false;
                    }
                }
                if (tbExp5Full != null) {
                    tbExp5Full.SharedProps.Visible = false;
                }
                return;
            }
            // Three invoice types with three date tiers. Every tier hides the enclosing item for a
            // firm that is not a legal entity, so the date only matters for a legal entity.
            if ((this.FRstType == NaklGalsaRixType.InvoiceForRemonetization) ||
                (this.FRstType == NaklGalsaRixType.InvoiceForRemonetizationNar) ||
                (this.FRstType == NaklGalsaRixType.InvoicePurchaseForNar)
                ) {
                // The newest boundary comes first, so a date past both boundaries gets the first
                // caption.
                if (perDate >= NaklFunction.Date01022015) {
                    if (isFirmJur) {
                        if (tbExp5Small != null) {
                           tbExp5Small.SharedProps.Caption = "Скорочена (J0299007)";
                        }
                    } else {
                        if (tbExp5 != null) {
                            tbExp5.SharedProps.Visible = false;
                        }
                    }
                } else if (perDate >= NaklFunction.Date01122014) {
                    if (isFirmJur) {
                        if (tbExp5Small != null) {
                           tbExp5Small.SharedProps.Caption = "Скорочена (J0299006)";
                        }
                    } else {
                        if (tbExp5 != null) {
                            tbExp5.SharedProps.Visible = false;
                        }
                    }
                } else {
                    if (isFirmJur) {
                        if (tbExp5Small != null) {
                           tbExp5Small.SharedProps.Caption = "Скорочена (J0299005)";
                        }
                    } else {
                        if (tbExp5 != null) {
                            tbExp5.SharedProps.Visible = false;
                        }
                    }
                }
                // The full item was already hidden by the first pass for these types.
                if (tbExp5Full != null) {
                    tbExp5Full.SharedProps.Visible = false;
                }
                return;
            }
            // Special-caption group for three types that are in the short list only for a legal
            // entity. Its date tiers work like the invoice group above.
            if ((this.FRstType == NaklGalsaRixType.InvoiceSaleForNar) ||
                (this.FRstType == NaklGalsaRixType.InvoiceSaleForClaimNar) ||
                (this.FRstType == NaklGalsaRixType.InvoicePurchaseForClaimNar)
                ) {
                // As above, the tiers are checked newest first and the first match ends the chain.
                if (perDate >= NaklFunction.Date01022015) {
                    if (isFirmJur) {
                        if (tbExp5Small != null) {
                           tbExp5Small.SharedProps.Caption = "Спеціальна п.11.21 (J0294007)";
                        }
                    } else {
                        if (tbExp5 != null) {
                            tbExp5.SharedProps.Visible = false;
                        }
                    }
                } else if (perDate >= NaklFunction.Date01122014) {
                    if (isFirmJur) {
                        if (tbExp5Small != null) {
                           tbExp5Small.SharedProps.Caption = "Спеціальна п.11.21 (J0294006)";
                        }
                    } else {
                        if (tbExp5 != null) {
                            tbExp5.SharedProps.Visible = false;
                        }
                    }
                } else {
                    if (isFirmJur) {
                        if (tbExp5Small != null) {
                           tbExp5Small.SharedProps.Caption = "Спеціальна п.11.21 (J0294005)";
                        }
                    } else {
                        if (tbExp5 != null) {
                            tbExp5.SharedProps.Visible = false;
                        }
                    }
                }
                // This repeats the first pass; any type that reaches no group simply keeps the
                // visibility set by the first two passes.
                if (tbExp5Full != null) {
                    tbExp5Full.SharedProps.Visible = false;
                }
                return;
            }
        }
        #endregion

        #endregion

        // Форматирует входные данные НН
        internal bool FormatINN(ref System.Data.DataTable dt) {
            // Shows a wait form, passes the current firm's code and the caller's table to
            // NaklIntf.FormatINN, and returns that call's result. The table is passed by ref, so
            // the callee may hand back a different table object. The firm code comes from the
            // first row of FJ1201501_MAIN, so that table must have at least one row with a
            // CARDCODE that converts to a long.
            Object frmWait = null;
            // The finally block closes the wait form even when the conversion or the formatting
            // call throws; the exception still reaches the caller.
            try {
                frmWait = Client.Globals.MainWindow.ShowWait(ZvitShared.Resource.NaklResource.Waiting);
                (frmWait as UserControl).Refresh();
                // An empty table makes Rows[0] throw, and a DBNull CARDCODE makes Convert.ToInt64
                // throw, before NaklIntf is called.
                long curFirm = Convert.ToInt64(FDS.FJ1201501_MAIN.Rows[0]["CARDCODE"]);
                return this.NaklIntf.FormatINN(curFirm, ref dt);
            } finally {
                // frmWait stays null if ShowWait itself throws, so the check prevents hiding a
                // form that was never created.
                if (frmWait != null) {
                    Client.Globals.MainWindow.HideWait(frmWait);
                }
            }
        }

        /// <summary>
        /// Writes the register, as bytes returned by NaklIntf.DocNNExpISPROP, to a new XML file in
        /// a folder the user picks. Before the dialog opens, a key check for the document date must
        /// return Ok. If FDS is null or its main table has no rows, the method does nothing and
        /// shows no message.
        /// </summary>
        internal void ExportISPRO() {
            if (FDS != null && FDS.FJ1201501_MAIN.Rows.Count > 0) {
                // Ключ
                ZvitInterface.ExeCryptor.KeyChkResult chk = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>().CanProcessDocDate(Client.Globals.CurrentFirm, "FJ1201501", FDS.FJ1201501_MAIN[0].REP_DATE, 0, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization, ZvitInterface.SubSystems.NaklDegreeNN, Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.SubSystems);
                // The check uses the current firm, the literal document code "FJ1201501" and the
                // REP_DATE of the first main row. Any result other than Ok ends the export before
                // a folder is chosen.
                if (chk != ZvitInterface.ExeCryptor.KeyChkResult.Ok) {
                    // INVALID_COMPLECTATION gets its own resource text. Every other failing result
                    // shows the generic licence warning.
                    MsgBox.Show(
                        chk == ZvitInterface.ExeCryptor.KeyChkResult.INVALID_COMPLECTATION ? EvreTix.Properties.Resources.CmplInvalid
                        : ZvitClientInterface.LicenseMessage.GetWarnMessage()
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // savePath and execute stay at their defaults if the user cancels the dialog, and
                // the export is then skipped silently.
                string savePath = string.Empty;
                bool execute = false;

                #region - Выбор папки -

                // The using block disposes the dialog after reading SelectedPath, so only the path
                // string outlives it.
                using (System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog()) {
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                        savePath = dlg.SelectedPath;
                        execute = true;
                    }
                }

                #endregion

                // From here on, execute also records whether any data was written, which decides
                // the final message.
                if (execute) {
                    Object frmWait = null;
                    try {
                        // The wait form stays up while the bytes are fetched and written, and the
                        // finally block removes it.
                        frmWait = Client.Globals.MainWindow.ShowWait(ZvitShared.Resource.NaklResource.ExpWait);
                        (frmWait as UserControl).Refresh();
                        // The export is keyed by the CARDCODE of the first main row, read from the
                        // typed row.
                        byte[] binRes = this.NaklIntf.DocNNExpISPROP(FDS.FJ1201501_MAIN[0].CARDCODE);
                        // A null or zero-length result writes no file and is reported as an export
                        // error rather than producing an empty XML file.
                        if (binRes != null && binRes.Length > 0) {
                            // The name is "RNN" plus the current time and date with no separators.
                            // For example, a run at 14:05:09 gives a name that starts "RNN140509",
                            // followed by two-digit day and month and a four-digit year. Two
                            // exports to the same folder within one second get the same name.
                            string fn = Path.Combine(savePath, "RNN" + System.DateTime.Now.ToString("HHmmssddMMyyyy") + ".xml");
                            // File.Create overwrites an existing file of that name. Its second
                            // argument is the buffer size, here the length of the data.
                            using (var fs = System.IO.File.Create(fn, binRes.Length)) {
                                fs.Write(binRes, 0, binRes.Length);
                                fs.Close();
                            }
                        } else {
                            // Clearing the flag turns the message below into the error text.
                            execute = false;
                        }
                    } finally {
                        // An exception while fetching or writing still removes the wait form, then
                        // propagates, so neither message below is shown.
                        Client.Globals.MainWindow.HideWait(frmWait);
                    }

                    // The success message appears only when a non-empty result was written to the
                    // file.
                    if (execute) {
                        MsgBox.Show(ZvitShared.Resource.NaklResource.ExportOk, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    } else {
                        // The error text is shown with an Information icon, the same icon as the
                        // success message.
                        MsgBox.Show(ZvitShared.Resource.NaklResource.ExpErr, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
    }
}
