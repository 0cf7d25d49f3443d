/*
 * Drives the toolbar commands of the contribution tab that create documents in the document tree,
 * and sets which of those commands are available for the current selection. RefreshMenu reads
 * FORMCODE, CARDCODE and FORM_TYPE from the row of ugDocTree's active cell, or from its active
 * row, and switches menu items on or off through _MainWindow. The add, crtAdditional and
 * crtCanceled handlers first pass a subsystem access check. They then call CreateYrlAndDoc, which
 * takes the parent card code by ref and returns a new card code by out. The two creating handlers
 * also fill MAIN and TAB1 tables built from schemas, save them through iContribution.UpdateTable,
 * and refresh the view or grid. Because the parent card code is threaded by ref through successive
 * CreateYrlAndDoc calls, the order of those calls matters.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Report;
using ZvitClientInterface.Client;
using ZvitClientInterface;
using ZvitInterface;
using ZvitShared;
using DevExpress.XtraPrinting;
using EvreTix.Doc.DocProps;
using Infragistics.Win.UltraWinGrid;

namespace EvreTix.TELDANEX.Contribution
{
    public partial class UCContribution : UserControl, ITabUserControl2, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter
    {
        /// <summary>
        /// Sets the enabled state and captions of the document menu items from the selected tree
        /// row and the current period. The active cell's row takes precedence over the active row;
        /// with neither, the form code, card code and form type all stay zero.
        /// </summary>
        private void RefreshMenu()
        {
            // lInt receives FORM_TYPE, lLong receives CARDCODE and contribution receives FORMCODE;
            // a DBNull cell leaves the matching value at zero.
            int lInt = 0;
            long lLong = 0;
            int contribution = 0;

            // When a cell is active its row is read, so clicking a cell in a child row uses that
            // child row rather than whichever row is marked active.
            if (ugDocTree.ActiveCell != null)
            {
                if (ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != System.DBNull.Value)
                {
                    contribution = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                }

                if (ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != System.DBNull.Value)
                {
                    lLong = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                }


                if (ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value != System.DBNull.Value)
                {
                    lInt = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value);
                }
            }

            else if (ugDocTree.ActiveRow != null)
            {
                if (ugDocTree.ActiveRow.Cells["FORMCODE"].Value != System.DBNull.Value)
                {
                    contribution = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                }

                if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != System.DBNull.Value)
                {
                    lLong = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                }

                if (ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value != System.DBNull.Value)
                {
                    lInt = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value);
                }
            }

            // All four row-dependent items are switched off first, so a form code that matches
            // none of the branches below leaves them disabled.
            ToolBase tb = null;
            tb = _MainWindow.GetMenuItemByName("addrowsFromDBFMonthPers");
            if (tb != null)
            {
                tb.SharedProps.Enabled = false;
            }
            tb = _MainWindow.GetMenuItemByName("crtCanceled");
            if (tb != null)
            {
                tb.SharedProps.Enabled = false;
            }

            tb = _MainWindow.GetMenuItemByName("crtAdditional");
            if (tb != null)
            {
                tb.SharedProps.Enabled = false;
            }

            tb = _MainWindow.GetMenuItemByName("sortTab6EV");
            if (tb != null)
            {
                tb.SharedProps.Enabled = false;
            }
            // In this branch, adding rows needs a saved card (CARDCODE greater than zero), and
            // cancelling needs FORM_TYPE 1 or 5.
            if (ContibutionFunc.IsTab5Contribution4(contribution))
            {
                tb = _MainWindow.GetMenuItemByName("addrowsFromDBFMonthPers");
                if (tb != null && lLong > 0)
                {
                    tb.SharedProps.Enabled = true;
                }
                else
                {
                    tb.SharedProps.Enabled = false;
                }

                tb = _MainWindow.GetMenuItemByName("crtCanceled");
                // The single | evaluates both comparisons, but the result is the same as ||: true
                // when lInt is 1 or 5, false otherwise.
                if (tb != null && (lInt == 1 | lInt == 5))
                {
                    tb.SharedProps.Enabled = true;
                }
                else
                {
                    tb.SharedProps.Enabled = false;
                }

                tb = _MainWindow.GetMenuItemByName("crtAdditional");
                if (tb != null)
                {
                    // The additional-document command is enabled for this form family except form
                    // code 6550, and only when PerDate is on or after DTContributionFrom01_11. For
                    // example, code 6550 stays disabled whatever the period is.
                    if (ContibutionFunc.IsTab5Contribution4(contribution) && contribution != 6550 && PerDate >= ContibutionFunc.DTContributionFrom01_11)
                    {
                        tb.SharedProps.Enabled = true;

                    }
                    else
                    {
                        tb.SharedProps.Enabled = false;

                    }
                }

                tb = _MainWindow.GetMenuItemByName("sortTab6EV");
                if (tb != null)
                {
                    tb.SharedProps.Enabled = false;
                }
            }
            else if (ContibutionFunc.IsTab6Contribution4(contribution))
            {
                tb = _MainWindow.GetMenuItemByName("addrowsFromDBFMonthPers");
                if (tb != null && lLong > 0)
                {
                    tb.SharedProps.Enabled = true;
                }
                else
                {
                    tb.SharedProps.Enabled = false;
                }

                tb = _MainWindow.GetMenuItemByName("crtCanceled");
                if (tb != null && lInt == 1)
                {
                    tb.SharedProps.Enabled = true;
                }
                else
                {
                    tb.SharedProps.Enabled = false;
                }

                tb = _MainWindow.GetMenuItemByName("sortTab6EV");
                if (tb != null && lLong > 0)
                {
                    tb.SharedProps.Enabled = true;
                    // The sort caption depends on the form code. One group of four codes gets the
                    // first text, a second group of four gets the second, and every other code
                    // gets the default. For example, 13152 selects the second text and 16000 falls
                    // to the default.
                    switch (contribution)
                    {
                        case 16157:
                        case 16198:
                        case 19771:
                        case 19780:
                            _MainWindow.SetMenuItemCaption("sortTab6EV", "Сортування згідно Наказу МФ №511 від 15.05.2018");
                            break;
                        case 13127:
                        case 13152:
                        case 13429:
                        case 13437:
                            _MainWindow.SetMenuItemCaption("sortTab6EV", "Сортування згідно Наказу МФ №441"); break;
                        default:
                            _MainWindow.SetMenuItemCaption("sortTab6EV", "Сортування згідно Наказу МФ №435"); break;
                    }
                }
                else
                {
                    tb.SharedProps.Enabled = false;
                }

                tb = _MainWindow.GetMenuItemByName("crtAdditional");
                if (tb != null)
                {
                    tb.SharedProps.Enabled = false;
                }
            }

            else if (ContibutionFunc.IsTab7Contribution4(contribution) || ContibutionFunc.IsTab8Contribution4(contribution) || ContibutionFunc.IsTab9Contribution4(contribution))
            {
                tb = _MainWindow.GetMenuItemByName("addrowsFromDBFMonthPers");
                if (tb != null && lLong > 0)
                {
                    tb.SharedProps.Enabled = true;
                }
                else
                {
                    tb.SharedProps.Enabled = false;
                }

                tb = _MainWindow.GetMenuItemByName("crtCanceled");
                if (tb != null && (lInt == 1 | lInt == 5))
                {
                    tb.SharedProps.Enabled = true;
                }
                else
                {
                    tb.SharedProps.Enabled = false;
                }

                tb = _MainWindow.GetMenuItemByName("sortTab6EV");
                if (tb != null)
                {
                    tb.SharedProps.Enabled = false;
                }

                tb = _MainWindow.GetMenuItemByName("crtAdditional");
                if (tb != null)
                {
                    // Code 6552 is excluded, and the period must be on or after
                    // DTContributionFrom01_11. A Tab8 or Tab9 form therefore always leaves the
                    // command disabled.
                    if ((ContibutionFunc.IsTab7Contribution4(contribution) && contribution != 6552)
                        && PerDate >= ContibutionFunc.DTContributionFrom01_11)
                    {
                        tb.SharedProps.Enabled = true;

                    }
                    else
                    {
                        tb.SharedProps.Enabled = false;

                    }
                }
            }

            // Visibility of the two auto-calculation items does not depend on the selected row.
            // They are shown when Globals.IsCurrFirmJur is true, or when the period is before
            // ZMonthPersValidate.Date01_2016.
            tb = _MainWindow.GetMenuItemByName("autoCalcTab2");
            if (tb != null)
            {
                tb.SharedProps.Visible = ZvitClientInterface.Client.Globals.IsCurrFirmJur || PerDate < ZMonthPersValidate.Date01_2016;
            }
            tb = _MainWindow.GetMenuItemByName("autoCalcTab3");
            if (tb != null)
            {
                tb.SharedProps.Visible = ZvitClientInterface.Client.Globals.IsCurrFirmJur || PerDate < ZMonthPersValidate.Date01_2016;
            }

            // Export is enabled only while the properties viewer holds document data. This item is
            // looked up through Globals.MainWindow instead of _MainWindow.
            tb = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("export");
            if (tb != null)
            {
                tb.SharedProps.Enabled = _PropsTabViewer.DocData != null;
            }


        }
        private void autoCalcTab1_Execute(ToolBase tool)
        {

        }

        private void autoCalcTab2_Execute(ToolBase tool)
        {
        }

        private void autoCalcTab3_Execute(ToolBase tool)
        {

        }

        /// <summary>
        /// Creates a document with form code 0 for the period selected in perCombos, starting from
        /// a zero card code, and then reloads the whole view.
        /// </summary>
        private void add_Execute(ToolBase tool)
        {
            // When IsAccess returns false, the handler stops before anything is created or
            // refreshed.
            if (!SubSystemAccess.IsAccess(SubSystems.AllContribution, ZvitInterface.Adm.SettingsType.instructions, true))
            {
                return;
            }

            long lCardCode = 0;
            long lHeadCardCode = 0;
            CreateYrlAndDoc(0, false, perCombos.PerDate, perCombos.PerType, ref lCardCode, out lHeadCardCode);

            RefreshView();
        }

        /// <summary>
        /// Creates an additional (DopMonthPers) monthly document for the selected row. Only rows
        /// whose form type resolves to MonthPers lead to any creation.
        /// </summary>
        private void crtAdditional_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.AllContribution, ZvitInterface.Adm.SettingsType.instructions, true))
            {
                return;
            }

            // lInt starts as MonthPers, so a selection whose FORM_TYPE cell is DBNull, or no
            // selection at all, is handled as a monthly document.
            int lInt = (int)ZvitInterface.EMonthPersType.MonthPers;
            long lLong = 0;
            int contribution = 0;
            long lParenCardCode = 0;
            long lNewCardCode = 0;

            if (ugDocTree.ActiveCell != null)
            {
                if (ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != System.DBNull.Value)
                {
                    contribution = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                }

                if (ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != System.DBNull.Value)
                {
                    lLong = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                }


                if (ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value != System.DBNull.Value)
                {
                    lInt = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value);
                }

                if (ugDocTree.ActiveCell.Row.ParentRow != null)
                {
                    if (ugDocTree.ActiveCell.Row.ParentRow.Cells["CRTDATE"].Value != System.DBNull.Value)
                    {

                        DateTime dtInst = Convert.ToDateTime(ugDocTree.ActiveCell.Row.ParentRow.Cells["CRTDATE"].Value);
                    }
                }
            }

            else if (ugDocTree.ActiveRow != null)
            {
                if (ugDocTree.ActiveRow.Cells["FORMCODE"].Value != System.DBNull.Value)
                {
                    contribution = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                }

                if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != System.DBNull.Value)
                {
                    lLong = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                }

                if (ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value != System.DBNull.Value)
                {
                    lInt = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value);
                }

                if (ugDocTree.ActiveRow.ParentRow != null)
                {
                    if (ugDocTree.ActiveRow.ParentRow.Cells["CRTDATE"].Value != System.DBNull.Value)
                    {
                        DateTime dtInst = Convert.ToDateTime(ugDocTree.ActiveRow.ParentRow.Cells["CRTDATE"].Value);
                    }
                }
            }

            // GetActualContribution maps the raw form code using the firm flags and PerDate. From
            // here on, the mapped code, not the FORMCODE cell, picks the table family and goes
            // into CreateYrlAndDoc.
            contribution = ContibutionFunc.GetActualContribution(contribution, ZvitClientInterface.Client.Globals.IsCurrFirmJur, ZvitClientInterface.Client.Globals.IsIndFOP, PerDate);

            // An explicit FORM_TYPE of 0 on a row without a card is treated as MonthPers. A row
            // that has a card and FORM_TYPE 0 keeps 0 and is skipped by the next check.
            if (lInt == 0 && lLong == 0)
            {
                lInt = (int)ZvitInterface.EMonthPersType.MonthPers;
            }

            // Any other form type, such as DopMonthPers or CancelMonthPers, makes the handler do
            // nothing, and the grid is not refreshed.
            if (lInt == (int)ZvitInterface.EMonthPersType.MonthPers)
            {
                EvreTix.TELDANEX.MothlyPersonification.MonthPersMain monthPersMain = new EvreTix.TELDANEX.MothlyPersonification.MonthPersMain(PerType, PerDate);
                // When no yearly card is current (CurrYrlCardCode below 1), one is created with
                // form code 0. This uses its own local card codes, separate from lParenCardCode.
                if (CurrYrlCardCode < 1)
                {
                    long lCardCode = 0, lHeadCardCode = 0;
                    CreateYrlAndDoc(0, false, perCombos.PerDate, perCombos.PerType, ref lCardCode, out lHeadCardCode);
                }

                // Periods before Date01_2016 use the fixed form code 11766. Later periods take the
                // code from GetYrl4ByPeriod, which depends on the period and the firm flag.
                int iRivDoc = 11766;
                if (PerDate >= ZMonthPersValidate.Date01_2016)
                {
                    iRivDoc = (int)ZvitInterface.ContibutionFunc.GetYrl4ByPeriod(PerDate, ZvitClientInterface.Client.Globals.IsCurrFirmJur);
                }


                // Creates the period document with code iRivDoc. lParenCardCode is passed by ref,
                // so the next call starts from whatever value this call leaves in it.
                CreateYrlAndDoc(iRivDoc, false, perCombos.PerDate, perCombos.PerType, ref lParenCardCode, out lNewCardCode);

                lNewCardCode = 0;

                // Creates the document for the mapped form code under the same parent. The card
                // code returned here is the one every row below is written against.
                CreateYrlAndDoc(contribution, false, perCombos.PerDate, perCombos.PerType, ref lParenCardCode, out lNewCardCode);

                // Fills the main table for the parent card with the DopMonthPers type. This
                // happens before the form's own MAIN and TAB1 rows are saved.
                EvreTix.TELDANEX.MothlyPersonification.MonthPersMain.FillMainTable(lParenCardCode, (int)ZvitInterface.EMonthPersType.DopMonthPers, PerDate);

                // Only the Tab7 and Tab5 families get seeded rows. For other families the
                // documents are still created, but no MAIN or TAB1 rows are written here.
                if (ContibutionFunc.IsTab7Contribution4(contribution))
                {
                    DataRow rowx;
                    DataTable tablex = iContribution.GetTableSchema("FE0407C01_MAIN");
                    // With seed −1 and step −1, new rows get CODE values −1, −2 and so on. This
                    // keeps them negative and apart from positive key values. The setting is
                    // applied only when the schema has a CODE column.
                    if (tablex.Columns.Contains("CODE"))
                    {
                        tablex.Columns["CODE"].AutoIncrement = true;
                        tablex.Columns["CODE"].AutoIncrementSeed = -1;
                        tablex.Columns["CODE"].AutoIncrementStep = -1;
                    }
                    // The main row is tied to the new card and marked as additional, with DK set
                    // to "X". FillSysFields fills the remaining system fields from the selected
                    // row's card lLong. Its flag is contribution < 13119; for example, code 12000
                    // passes true and 13429 passes false.
                    rowx = tablex.NewRow();
                    rowx["CARDCODE"] = lNewCardCode;
                    rowx["FORM_TYPE"] = (int)ZvitInterface.EMonthPersType.DopMonthPers;
                    rowx["DK"] = "X";
                    monthPersMain.FillSysFields(lLong, ref rowx, (contribution < 13119));
                    tablex.Rows.Add(rowx);

                    DataTable tablechx = iContribution.GetTableSchema("FE0407C01_TAB1");
                    if (tablechx.Columns.Contains("CODE"))
                    {
                        tablechx.Columns["CODE"].AutoIncrement = true;
                        tablechx.Columns["CODE"].AutoIncrementSeed = -1;
                        tablechx.Columns["CODE"].AutoIncrementStep = -1;
                    }
                    // TAB1 receives a single row with RECNO 0 for the same card, so the new form
                    // has one detail record.
                    DataRow rowchx = tablechx.NewRow();
                    rowchx["CARDCODE"] = lNewCardCode;
                    rowchx["RECNO"] = 0;
                    tablechx.Rows.Add(rowchx);

                    // Saves MAIN before TAB1, both keyed by the new card code. The tables are then
                    // disposed, because they are local to this call.
                    iContribution.UpdateTable(lNewCardCode, tablex, "FE0407C01_MAIN", true);
                    iContribution.UpdateTable(lNewCardCode, tablechx, "FE0407C01_TAB1", true);

                    tablex.Dispose();
                    tablex = null;
                    tablechx.Dispose();
                    tablechx = null;
                }
                else if (ContibutionFunc.IsTab5Contribution4(contribution))
                {
                    DataRow rowx;
                    DataTable tablex = iContribution.GetTableSchema("FE0405C01_MAIN");
                    if (tablex.Columns.Contains("CODE"))
                    {
                        tablex.Columns["CODE"].AutoIncrement = true;
                        tablex.Columns["CODE"].AutoIncrementSeed = -1;
                        tablex.Columns["CODE"].AutoIncrementStep = -1;
                    }
                    rowx = tablex.NewRow();
                    rowx["CARDCODE"] = lNewCardCode;
                    rowx["FORM_TYPE"] = (int)ZvitInterface.EMonthPersType.DopMonthPers;
                    rowx["DK"] = "X";
                    monthPersMain.FillSysFields(lLong, ref rowx, (contribution < 13119));
                    tablex.Rows.Add(rowx);

                    DataTable tablechx = iContribution.GetTableSchema("FE0405C01_TAB1");
                    if (tablechx.Columns.Contains("CODE"))
                    {
                        tablechx.Columns["CODE"].AutoIncrement = true;
                        tablechx.Columns["CODE"].AutoIncrementSeed = -1;
                        tablechx.Columns["CODE"].AutoIncrementStep = -1;
                    }
                    DataRow rowchx = tablechx.NewRow();
                    rowchx["CARDCODE"] = lNewCardCode;
                    rowchx["RECNO"] = 0;
                    tablechx.Rows.Add(rowchx);

                    iContribution.UpdateTable(lNewCardCode, tablex, "FE0405C01_MAIN", true);
                    iContribution.UpdateTable(lNewCardCode, tablechx, "FE0405C01_TAB1", true);

                    tablex.Dispose();
                    tablex = null;
                    tablechx.Dispose();
                    tablechx = null;
                }

                // Refreshes only the grid, whereas add_Execute reloads the whole view with
                // RefreshView.
                RefreshGrid();
            }
        }

        /// <summary>
        /// Creates a cancellation pair for a selected monthly or additional document. The first
        /// card gets a CancelMonthPers row marked SK, and a second card gets a MonthPers row marked
        /// PK.
        /// </summary>
        private void crtCanceled_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.AllContribution, ZvitInterface.Adm.SettingsType.instructions, true))
            {
                return;
            }

            int lInt = (int)ZvitInterface.EMonthPersType.MonthPers;
            long lLong = 0;
            int contribution = 0;
            long lParenCardCode = 0;
            long lNewCardCode = 0;

            if (ugDocTree.ActiveCell != null)
            {
                if (ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != System.DBNull.Value)
                {
                    contribution = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
                }

                if (ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != System.DBNull.Value)
                {
                    lLong = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                }


                if (ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value != System.DBNull.Value)
                {
                    lInt = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value);
                }

                if (ugDocTree.ActiveCell.Row.ParentRow != null)
                {
                    if (ugDocTree.ActiveCell.Row.ParentRow.Cells["CRTDATE"].Value != System.DBNull.Value)
                    {

                        DateTime dtInst = Convert.ToDateTime(ugDocTree.ActiveCell.Row.ParentRow.Cells["CRTDATE"].Value);
                    }
                }
            }

            else if (ugDocTree.ActiveRow != null)
            {
                if (ugDocTree.ActiveRow.Cells["FORMCODE"].Value != System.DBNull.Value)
                {
                    contribution = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
                }

                if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != System.DBNull.Value)
                {
                    lLong = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                }

                if (ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value != System.DBNull.Value)
                {
                    lInt = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value);
                }

                if (ugDocTree.ActiveRow.ParentRow != null)
                {
                    if (ugDocTree.ActiveRow.ParentRow.Cells["CRTDATE"].Value != System.DBNull.Value)
                    {
                        DateTime dtInst = Convert.ToDateTime(ugDocTree.ActiveRow.ParentRow.Cells["CRTDATE"].Value);
                    }
                }
            }

            contribution = ContibutionFunc.GetActualContribution(contribution, ZvitClientInterface.Client.Globals.IsCurrFirmJur, ZvitClientInterface.Client.Globals.IsIndFOP, PerDate);

            // Both MonthPers and DopMonthPers rows are accepted. Unlike crtAdditional, there is no
            // fallback for FORM_TYPE 0, so such a row leads to nothing being created.
            if (lInt == (int)ZvitInterface.EMonthPersType.MonthPers || lInt == (int)ZvitInterface.EMonthPersType.DopMonthPers)
            {
                EvreTix.TELDANEX.MothlyPersonification.MonthPersMain monthPersMain = new EvreTix.TELDANEX.MothlyPersonification.MonthPersMain(PerType, PerDate);

                // The period document code follows the same rule as in crtAdditional: 11766 before
                // Date01_2016, otherwise the result of GetYrl4ByPeriod.
                int iRivDoc1 = 11766;
                if (PerDate >= ZMonthPersValidate.Date01_2016)
                {
                    iRivDoc1 = (int)ZvitInterface.ContibutionFunc.GetYrl4ByPeriod(PerDate, ZvitClientInterface.Client.Globals.IsCurrFirmJur);
                }

                // Unlike crtAdditional, no yearly card is created first when CurrYrlCardCode is
                // below 1. The chain starts directly with the period document.
                CreateYrlAndDoc(iRivDoc1, false, perCombos.PerDate, perCombos.PerType, ref lParenCardCode, out lNewCardCode);
                lNewCardCode = 0;

                CreateYrlAndDoc(contribution, false, perCombos.PerDate, perCombos.PerType, ref lParenCardCode, out lNewCardCode);

                // Fills the main table for the parent card with the CancelMonthPers type before
                // the per-family rows are built.
                EvreTix.TELDANEX.MothlyPersonification.MonthPersMain.FillMainTable(lParenCardCode, (int)ZvitInterface.EMonthPersType.CancelMonthPers, PerDate);

                // The five family branches (Tab7, Tab6, Tab8, Tab9, Tab5) have the same shape and
                // differ only in the table name prefix. A mapped code that matches none of them
                // creates the documents but writes no rows.
                if (ContibutionFunc.IsTab7Contribution4(contribution))
                {
                    DataRow rowx;
                    DataTable tablex = iContribution.GetTableSchema("FE0407C01_MAIN");
                    if (tablex.Columns.Contains("CODE"))
                    {
                        tablex.Columns["CODE"].AutoIncrement = true;
                        tablex.Columns["CODE"].AutoIncrementSeed = -1;
                        tablex.Columns["CODE"].AutoIncrementStep = -1;
                    }
                    // The first row belongs to the card created by the call just above. It is
                    // typed CancelMonthPers, marked SK "X", and has PK assigned null.
                    rowx = tablex.NewRow();
                    rowx["CARDCODE"] = lNewCardCode;
                    rowx["FORM_TYPE"] = (int)ZvitInterface.EMonthPersType.CancelMonthPers;
                    rowx["SK"] = "X";
                    rowx["PK"] = null;
                    monthPersMain.FillSysFields(lLong, ref rowx, (contribution < 13119));
                    tablex.Rows.Add(rowx);

                    DataTable tablechx = iContribution.GetTableSchema("FE0407C01_TAB1");
                    if (tablechx.Columns.Contains("CODE"))
                    {
                        tablechx.Columns["CODE"].AutoIncrement = true;
                        tablechx.Columns["CODE"].AutoIncrementSeed = -1;
                        tablechx.Columns["CODE"].AutoIncrementStep = -1;
                    }
                    DataRow rowchx = tablechx.NewRow();
                    rowchx["CARDCODE"] = lNewCardCode;
                    rowchx["RECNO"] = 0;
                    tablechx.Rows.Add(rowchx);



                    // A second document of the same form code is created. This call takes PerDate
                    // and PerType from monthPersMain instead of perCombos, reuses lParenCardCode,
                    // and replaces lNewCardCode with the second card.
                    CreateYrlAndDoc(contribution, false, monthPersMain.PerDate, monthPersMain.PerType, ref lParenCardCode, out lNewCardCode);

                    // The second row is written to the same table as the first. It is typed
                    // MonthPers, marked PK "X", and carries the second card's code.
                    rowx = tablex.NewRow();
                    rowx["CARDCODE"] = lNewCardCode;
                    rowx["FORM_TYPE"] = (int)ZvitInterface.EMonthPersType.MonthPers;
                    rowx["PK"] = "X";
                    monthPersMain.FillSysFields(lLong, ref rowx, (contribution < 13119));
                    tablex.Rows.Add(rowx);

                    // TAB1 likewise gets a second RECNO 0 row for the second card, so each card
                    // has one detail row.
                    rowchx = tablechx.NewRow();
                    rowchx["CARDCODE"] = lNewCardCode;
                    rowchx["RECNO"] = 0;
                    tablechx.Rows.Add(rowchx);

                    // Each table now holds two rows, one per card, and is saved with a single
                    // UpdateTable call. The key passed is the second card code, while the first
                    // row's CARDCODE holds the first card's code.
                    iContribution.UpdateTable(lNewCardCode, tablex, "FE0407C01_MAIN", true);
                    iContribution.UpdateTable(lNewCardCode, tablechx, "FE0407C01_TAB1", true);

                    tablex.Dispose();
                    tablex = null;
                    tablechx.Dispose();
                    tablechx = null;
                }
                else if (ContibutionFunc.IsTab6Contribution4(contribution))
                {
                    DataRow rowx;
                    DataTable tablex = iContribution.GetTableSchema("FE0406C01_MAIN");
                    if (tablex.Columns.Contains("CODE"))
                    {
                        tablex.Columns["CODE"].AutoIncrement = true;
                        tablex.Columns["CODE"].AutoIncrementSeed = -1;
                        tablex.Columns["CODE"].AutoIncrementStep = -1;
                    }
                    rowx = tablex.NewRow();
                    rowx["CARDCODE"] = lNewCardCode;
                    rowx["FORM_TYPE"] = (int)ZvitInterface.EMonthPersType.CancelMonthPers;
                    rowx["SK"] = "X";
                    rowx["PK"] = null;
                    monthPersMain.FillSysFields(lLong, ref rowx, (contribution < 13119));
                    tablex.Rows.Add(rowx);

                    DataTable tablechx = iContribution.GetTableSchema("FE0406C01_TAB1");
                    if (tablechx.Columns.Contains("CODE"))
                    {
                        tablechx.Columns["CODE"].AutoIncrement = true;
                        tablechx.Columns["CODE"].AutoIncrementSeed = -1;
                        tablechx.Columns["CODE"].AutoIncrementStep = -1;
                    }
                    DataRow rowchx = tablechx.NewRow();
                    rowchx["CARDCODE"] = lNewCardCode;
                    rowchx["RECNO"] = 0;
                    tablechx.Rows.Add(rowchx);

                    // As in the Tab7 branch, the second CreateYrlAndDoc replaces lNewCardCode
                    // before the MonthPers row is built.
                    CreateYrlAndDoc(contribution, false, monthPersMain.PerDate, monthPersMain.PerType, ref lParenCardCode, out lNewCardCode);

                    rowx = tablex.NewRow();
                    rowx["CARDCODE"] = lNewCardCode;
                    rowx["FORM_TYPE"] = (int)ZvitInterface.EMonthPersType.MonthPers;
                    rowx["PK"] = "X";
                    monthPersMain.FillSysFields(lLong, ref rowx, (contribution < 13119));
                    tablex.Rows.Add(rowx);

                    rowchx = tablechx.NewRow();
                    rowchx["CARDCODE"] = lNewCardCode;
                    rowchx["RECNO"] = 0;
                    tablechx.Rows.Add(rowchx);

                    iContribution.UpdateTable(lNewCardCode, tablex, "FE0406C01_MAIN", true);
                    iContribution.UpdateTable(lNewCardCode, tablechx, "FE0406C01_TAB1", true);

                    tablex.Dispose();
                    tablex = null;
                    tablechx.Dispose();
                    tablechx = null;
                }
                else if (ContibutionFunc.IsTab8Contribution4(contribution))
                {
                    DataRow rowx;
                    DataTable tablex = iContribution.GetTableSchema("FE0408C01_MAIN");
                    if (tablex.Columns.Contains("CODE"))
                    {
                        tablex.Columns["CODE"].AutoIncrement = true;
                        tablex.Columns["CODE"].AutoIncrementSeed = -1;
                        tablex.Columns["CODE"].AutoIncrementStep = -1;
                    }
                    rowx = tablex.NewRow();
                    rowx["CARDCODE"] = lNewCardCode;
                    rowx["FORM_TYPE"] = (int)ZvitInterface.EMonthPersType.CancelMonthPers;
                    rowx["SK"] = "X";
                    rowx["PK"] = null;
                    monthPersMain.FillSysFields(lLong, ref rowx, (contribution < 13119));
                    tablex.Rows.Add(rowx);

                    DataTable tablechx = iContribution.GetTableSchema("FE0408C01_TAB1");
                    if (tablechx.Columns.Contains("CODE"))
                    {
                        tablechx.Columns["CODE"].AutoIncrement = true;
                        tablechx.Columns["CODE"].AutoIncrementSeed = -1;
                        tablechx.Columns["CODE"].AutoIncrementStep = -1;
                    }
                    DataRow rowchx = tablechx.NewRow();
                    rowchx["CARDCODE"] = lNewCardCode;
                    rowchx["RECNO"] = 0;
                    tablechx.Rows.Add(rowchx);

                    // The second card for the Tab8 pair is created here; the rows added after it
                    // carry its code.
                    CreateYrlAndDoc(contribution, false, monthPersMain.PerDate, monthPersMain.PerType, ref lParenCardCode, out lNewCardCode);

                    rowx = tablex.NewRow();
                    rowx["CARDCODE"] = lNewCardCode;
                    rowx["FORM_TYPE"] = (int)ZvitInterface.EMonthPersType.MonthPers;
                    rowx["PK"] = "X";
                    monthPersMain.FillSysFields(lLong, ref rowx, (contribution < 13119));
                    tablex.Rows.Add(rowx);

                    rowchx = tablechx.NewRow();
                    rowchx["CARDCODE"] = lNewCardCode;
                    rowchx["RECNO"] = 0;
                    tablechx.Rows.Add(rowchx);

                    iContribution.UpdateTable(lNewCardCode, tablex, "FE0408C01_MAIN", true);
                    iContribution.UpdateTable(lNewCardCode, tablechx, "FE0408C01_TAB1", true);

                    tablex.Dispose();
                    tablex = null;
                    tablechx.Dispose();
                    tablechx = null;
                }
                else if (ContibutionFunc.IsTab9Contribution4(contribution))
                {
                    DataRow rowx;
                    DataTable tablex = iContribution.GetTableSchema("FE0409C01_MAIN");
                    if (tablex.Columns.Contains("CODE"))
                    {
                        tablex.Columns["CODE"].AutoIncrement = true;
                        tablex.Columns["CODE"].AutoIncrementSeed = -1;
                        tablex.Columns["CODE"].AutoIncrementStep = -1;
                    }
                    rowx = tablex.NewRow();
                    rowx["CARDCODE"] = lNewCardCode;
                    rowx["FORM_TYPE"] = (int)ZvitInterface.EMonthPersType.CancelMonthPers;
                    rowx["SK"] = "X";
                    rowx["PK"] = null;
                    monthPersMain.FillSysFields(lLong, ref rowx, (contribution < 13119));
                    tablex.Rows.Add(rowx);

                    DataTable tablechx = iContribution.GetTableSchema("FE0409C01_TAB1");
                    if (tablechx.Columns.Contains("CODE"))
                    {
                        tablechx.Columns["CODE"].AutoIncrement = true;
                        tablechx.Columns["CODE"].AutoIncrementSeed = -1;
                        tablechx.Columns["CODE"].AutoIncrementStep = -1;
                    }
                    DataRow rowchx = tablechx.NewRow();
                    rowchx["CARDCODE"] = lNewCardCode;
                    rowchx["RECNO"] = 0;
                    tablechx.Rows.Add(rowchx);

                    // The second card for the Tab9 pair is created here, with the period taken
                    // from monthPersMain.
                    CreateYrlAndDoc(contribution, false, monthPersMain.PerDate, monthPersMain.PerType, ref lParenCardCode, out lNewCardCode);

                    rowx = tablex.NewRow();
                    rowx["CARDCODE"] = lNewCardCode;
                    rowx["FORM_TYPE"] = (int)ZvitInterface.EMonthPersType.MonthPers;
                    rowx["PK"] = "X";
                    monthPersMain.FillSysFields(lLong, ref rowx, (contribution < 13119));
                    tablex.Rows.Add(rowx);

                    rowchx = tablechx.NewRow();
                    rowchx["CARDCODE"] = lNewCardCode;
                    rowchx["RECNO"] = 0;
                    tablechx.Rows.Add(rowchx);

                    iContribution.UpdateTable(lNewCardCode, tablex, "FE0409C01_MAIN", true);
                    iContribution.UpdateTable(lNewCardCode, tablechx, "FE0409C01_TAB1", true);

                    tablex.Dispose();
                    tablex = null;
                    tablechx.Dispose();
                    tablechx = null;
                }
                else if (ContibutionFunc.IsTab5Contribution4(contribution))
                {
                    DataRow rowx;
                    DataTable tablex = iContribution.GetTableSchema("FE0405C01_MAIN");
                    if (tablex.Columns.Contains("CODE"))
                    {
                        tablex.Columns["CODE"].AutoIncrement = true;
                        tablex.Columns["CODE"].AutoIncrementSeed = -1;
                        tablex.Columns["CODE"].AutoIncrementStep = -1;
                    }
                    rowx = tablex.NewRow();
                    rowx["CARDCODE"] = lNewCardCode;
                    rowx["FORM_TYPE"] = (int)ZvitInterface.EMonthPersType.CancelMonthPers;
                    rowx["SK"] = "X";
                    rowx["PK"] = null;
                    monthPersMain.FillSysFields(lLong, ref rowx, (contribution < 13119));
                    tablex.Rows.Add(rowx);

                    DataTable tablechx = iContribution.GetTableSchema("FE0405C01_TAB1");
                    if (tablechx.Columns.Contains("CODE"))
                    {
                        tablechx.Columns["CODE"].AutoIncrement = true;
                        tablechx.Columns["CODE"].AutoIncrementSeed = -1;
                        tablechx.Columns["CODE"].AutoIncrementStep = -1;
                    }
                    DataRow rowchx = tablechx.NewRow();
                    rowchx["CARDCODE"] = lNewCardCode;
                    rowchx["RECNO"] = 0;
                    tablechx.Rows.Add(rowchx);

                    // The second card for the Tab5 pair is created here; the MonthPers row and its
                    // TAB1 row below are tied to it.
                    CreateYrlAndDoc(contribution, false, monthPersMain.PerDate, monthPersMain.PerType, ref lParenCardCode, out lNewCardCode);

                    rowx = tablex.NewRow();
                    rowx["CARDCODE"] = lNewCardCode;
                    rowx["FORM_TYPE"] = (int)ZvitInterface.EMonthPersType.MonthPers;
                    rowx["PK"] = "X";
                    monthPersMain.FillSysFields(lLong, ref rowx, (contribution < 13119));
                    tablex.Rows.Add(rowx);

                    rowchx = tablechx.NewRow();
                    rowchx["CARDCODE"] = lNewCardCode;
                    rowchx["RECNO"] = 0;
                    tablechx.Rows.Add(rowchx);

                    iContribution.UpdateTable(lNewCardCode, tablex, "FE0405C01_MAIN", true);
                    iContribution.UpdateTable(lNewCardCode, tablechx, "FE0405C01_TAB1", true);

                    tablex.Dispose();
                    tablex = null;
                    tablechx.Dispose();
                    tablechx = null;
                }

                // The grid is refreshed whenever the form type check passed, including when no
                // family branch wrote rows.
                RefreshGrid();
            }
        }
    }
}
