/*
 * Configures the document's line-item grid and refreshes its footer totals from the document's
 * header row. SetGridCaptions reads the state of FDocNaklRst (open mode, RstType, PerDate, current
 * portion). From it, it hides, disables, captions and regroups columns of band 0, and toggles
 * ultraLabel7, ultraTextEditor7 and the main-window button DocNaklRst_ExAccIn. GetExAccInVal and
 * RebuildSumFooter both read the first row of FJ1201501_MAIN. GetExAccInVal copies its A3_ values
 * into the sum3_ fields; RebuildSumFooter feeds its A1_ values into the band's custom footer
 * summaries and decides whether new rows may be added. Columns are looked up by key, so the band
 * must contain them; only RW, TAB1_CX and TAB1_D2 are checked first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitData;
using EvreTix.Nakl;
using System.Drawing.Printing;
using ZvitClientInterface;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using ZvitInterface;



namespace EvreTix.Nakl
{
    public partial class UCDocNaklRst1 : UserControl, ITabUserControl2, ITabUserControl, IDocNaklRstTab
    {
        /// <summary>
        /// Applies the column layout for the current document state to the given grid's first band.
        /// Beyond the grid, it also changes the visibility of ultraLabel7, ultraTextEditor7 and a
        /// toolbar button on the main window, so the result depends on FDocNaklRst as it stands at
        /// the time of the call.
        /// </summary>
        internal void SetGridCaptions(UltraGrid grid)
        {
            // Every setting in this method targets band 0 only; child bands keep their own layout.
            UltraGridBand TB = grid.DisplayLayout.Bands[0];
            // The key columns stay in the band for data binding but are never shown.
            TB.Columns["CODE"].Hidden = true;
            TB.Columns["CARDCODE"].Hidden = true;
            TB.Columns["RECNO"].Hidden = true;
            // These three columns may be absent from the band, so each is hidden only after
            // IndexOf confirms its key exists.
            if (TB.Columns.IndexOf("RW") != -1) TB.Columns["RW"].Hidden = true;
            if (TB.Columns.IndexOf("TAB1_CX") != -1) TB.Columns["TAB1_CX"].Hidden = true;
            if (TB.Columns.IndexOf("TAB1_D2") != -1) TB.Columns["TAB1_D2"].Hidden = true;

            // TAB1_DEPT is shown read-only whenever it is visible; its visibility is decided
            // further down.
            TB.Columns["TAB1_DEPT"].CellActivation = Activation.Disabled;
            // The TAB1_DTVN column is shown only for a document opened normally that is not an
            // RVOD document; in both cases it stays read-only.
            if (FDocNaklRst.OpenByCodeMode || FDocNaklRst.IsRVODDoc)
            {
                TB.Columns["TAB1_DTVN"].Hidden = true;
            }
            else
            {
                TB.Columns["TAB1_DTVN"].Hidden = false;
            }
            TB.Columns["TAB1_DTVN"].CellActivation = Activation.Disabled;
            // TAB1_DEPT is hidden first so that only the else branch below can show it again; in
            // the CONSFROMABLINKS branch it stays hidden.
            TB.Columns["TAB1_DEPT"].Hidden = true;
            // When the document is built from AB links and was not opened by code, the two
            // TAB1_ABL columns replace the department column. Otherwise TAB1_ABLDEPT and
            // TAB1_ABLEDRPOU are hidden, and TAB1_DEPT is shown only when no current firm
            // department is set.
            if (!FDocNaklRst.OpenByCodeMode && FDocNaklRst.CONSFROMABLINKS)
            {
                TB.Columns["TAB1_ABLDEPT"].Hidden = false;
                TB.Columns["TAB1_ABLEDRPOU"].Hidden = false;
            }
            else
            {
                // A null or empty CurrentFirmDept counts as "no department", and only then is
                // TAB1_DEPT made visible.
                if (String.IsNullOrEmpty(Client.Globals.CurrentFirmDept)) { TB.Columns["TAB1_DEPT"].Hidden = false; }
                TB.Columns["TAB1_ABLDEPT"].Hidden = true;
                TB.Columns["TAB1_ABLEDRPOU"].Hidden = true;
            }
            // The AB link columns are read-only whether or not they are shown.
            TB.Columns["TAB1_ABLDEPT"].CellActivation = Activation.Disabled;
            TB.Columns["TAB1_ABLEDRPOU"].CellActivation = Activation.Disabled;

            // RstType is compared as its integer value. Values below 5 get plain sequential
            // captions "1" to "14" on TAB1_A1..TAB1_A14; all others take the numbered layout in
            // the else branch.
            if ((int)FDocNaklRst.RstType < 5)
            {
                //меняєм заголовки
                TB.Columns["TAB1_A1"].Header.Caption = "1";
                // TAB1_A1 sorts through its own comparer instead of the grid's default comparison;
                // both branches assign it.
                TB.Columns["TAB1_A1"].SortComparer = new TAB1_A1Comparer();
                TB.Columns["TAB1_A2"].Header.Caption = "2";
                TB.Columns["TAB1_A3"].Header.Caption = "3";
                TB.Columns["TAB1_A4"].Header.Caption = "4";
                TB.Columns["TAB1_A5"].Header.Caption = "5";
                TB.Columns["TAB1_A6"].Header.Caption = "6";
                TB.Columns["TAB1_A7"].Header.Caption = "7";
                TB.Columns["TAB1_A8"].Header.Caption = "8";
                TB.Columns["TAB1_A9"].Header.Caption = "9";
                TB.Columns["TAB1_A10"].Header.Caption = "10";
                TB.Columns["TAB1_A11"].Header.Caption = "11";
                TB.Columns["TAB1_A12"].Header.Caption = "12";
                TB.Columns["TAB1_A13"].Header.Caption = "13";
                TB.Columns["TAB1_A14"].Header.Caption = "14";

                TB.Columns["TAB1_DTVP"].Header.Caption = "Дата виписки";
                // TAB1_DTVP is taken out of its row-layout group so it stands on its own at
                // OriginX 8. The old group is hidden first, while the reference is still
                // available, so it does not stay visible empty. Without the null check, a column
                // already detached by an earlier call would fail here.
                if (TB.Columns["TAB1_DTVP"].RowLayoutColumnInfo.ParentGroup != null)
                    TB.Columns["TAB1_DTVP"].RowLayoutColumnInfo.ParentGroup.Hidden = true;
                TB.Columns["TAB1_DTVP"].RowLayoutColumnInfo.ParentGroup = null;
                TB.Columns["TAB1_DTVP"].RowLayoutColumnInfo.OriginX = 8;

                TB.Columns["PKRED"].Header.Caption = "Код";
                TB.Columns["TAB1_WMDTYPE"].Header.Caption = "Тип докум.";
                // In this layout the raw TAB1_WMDTYPE column is shown and its TAB1_WMDTYPE_STR
                // counterpart is hidden together with its group. The else branch swaps the two.
                TB.Columns["TAB1_WMDTYPE"].Hidden = false;
                TB.Columns["TAB1_WMDTYPE_STR"].Hidden = true;
                TB.Columns["TAB1_WMDTYPE_STR"].RowLayoutColumnInfo.ParentGroup.Hidden = true;
                // The label and editor pair and the DocNaklRst_ExAccIn button are hidden here and
                // shown again in the else branch. The button lives on the main window, so its
                // visibility is changed for the whole application, not just this tab.
                ultraLabel7.Visible = false;
                ultraTextEditor7.Visible = false;
                // GetButtonToolByName can return null; a missing button is skipped.
                ButtonTool TTB = Client.Globals.MainWindow.GetButtonToolByName("DocNaklRst_ExAccIn");
                if (TTB != null) TTB.SharedProps.Visible = false;
            }
            else
            {
                // From the NaklFunction.Date01122014 threshold on (inclusive), TAB1_LIT3 and the
                // nine extra amount columns A61..A121 are shown together with their row-layout
                // groups. For earlier periods, the columns and their groups are hidden. Column and
                // group are always switched together so no empty group header remains.
                if (FDocNaklRst.PerDate >= NaklFunction.Date01122014)
                {
                    //A61  A71  A81 A72 A82 A91 A101 A111 A121
                    TB.Columns["TAB1_LIT3"].Hidden = false;
                    TB.Columns["TAB1_A61"].Hidden = false;
                    TB.Columns["TAB1_A61"].RowLayoutColumnInfo.ParentGroup.Hidden = false;
                    TB.Columns["TAB1_A71"].Hidden = false;
                    TB.Columns["TAB1_A71"].RowLayoutColumnInfo.ParentGroup.Hidden = false;
                    TB.Columns["TAB1_A81"].Hidden = false;
                    TB.Columns["TAB1_A81"].RowLayoutColumnInfo.ParentGroup.Hidden = false;
                    TB.Columns["TAB1_A72"].Hidden = false;
                    TB.Columns["TAB1_A72"].RowLayoutColumnInfo.ParentGroup.Hidden = false;
                    TB.Columns["TAB1_A82"].Hidden = false;
                    TB.Columns["TAB1_A82"].RowLayoutColumnInfo.ParentGroup.Hidden = false;
                    TB.Columns["TAB1_A91"].Hidden = false;
                    TB.Columns["TAB1_A91"].RowLayoutColumnInfo.ParentGroup.Hidden = false;
                    TB.Columns["TAB1_A101"].Hidden = false;
                    TB.Columns["TAB1_A101"].RowLayoutColumnInfo.ParentGroup.Hidden = false;
                    TB.Columns["TAB1_A111"].Hidden = false;
                    TB.Columns["TAB1_A111"].RowLayoutColumnInfo.ParentGroup.Hidden = false;
                    TB.Columns["TAB1_A121"].Hidden = false;
                    TB.Columns["TAB1_A121"].RowLayoutColumnInfo.ParentGroup.Hidden = false;
                }
                else
                {
                    TB.Columns["TAB1_LIT3"].Hidden = true;
                    TB.Columns["TAB1_A61"].Hidden = true;
                    TB.Columns["TAB1_A61"].RowLayoutColumnInfo.ParentGroup.Hidden = true;
                    TB.Columns["TAB1_A71"].Hidden = true;
                    TB.Columns["TAB1_A71"].RowLayoutColumnInfo.ParentGroup.Hidden = true;
                    TB.Columns["TAB1_A81"].Hidden = true;
                    TB.Columns["TAB1_A81"].RowLayoutColumnInfo.ParentGroup.Hidden = true;
                    TB.Columns["TAB1_A72"].Hidden = true;
                    TB.Columns["TAB1_A72"].RowLayoutColumnInfo.ParentGroup.Hidden = true;
                    TB.Columns["TAB1_A82"].Hidden = true;
                    TB.Columns["TAB1_A82"].RowLayoutColumnInfo.ParentGroup.Hidden = true;
                    TB.Columns["TAB1_A91"].Hidden = true;
                    TB.Columns["TAB1_A91"].RowLayoutColumnInfo.ParentGroup.Hidden = true;
                    TB.Columns["TAB1_A101"].Hidden = true;
                    TB.Columns["TAB1_A101"].RowLayoutColumnInfo.ParentGroup.Hidden = true;
                    TB.Columns["TAB1_A111"].Hidden = true;
                    TB.Columns["TAB1_A111"].RowLayoutColumnInfo.ParentGroup.Hidden = true;
                    TB.Columns["TAB1_A121"].Hidden = true;
                    TB.Columns["TAB1_A121"].RowLayoutColumnInfo.ParentGroup.Hidden = true;
                }
                // TAB1_LIT1 and TAB1_LIT2 appear only for RstType values of 14 or more. For
                // example, 14 shows them, and 13 hides them.
                if ((int)FDocNaklRst.RstType >= 14)
                {
                    TB.Columns["TAB1_LIT1"].Hidden = false;
                    TB.Columns["TAB1_LIT2"].Hidden = false;
                }
                else
                {
                    TB.Columns["TAB1_LIT1"].Hidden = true;
                    TB.Columns["TAB1_LIT2"].Hidden = true;
                }

                //меняєм заголовки
                TB.Columns["TAB1_A1"].Header.Caption = "1";
                TB.Columns["TAB1_A1"].SortComparer = new TAB1_A1Comparer();
                TB.Columns["TAB1_A2"].Header.Caption = "2";
                TB.Columns["TAB1_A3"].Header.Caption = "4";
                TB.Columns["TAB1_A4"].Header.Caption = "6";
                TB.Columns["TAB1_A5"].Header.Caption = "7";
                TB.Columns["TAB1_A6"].Header.Caption = "8";

                // The captions for TAB1_A7..TAB1_A14 depend on the same NaklFunction.Date01122014
                // threshold. From it on they read 10, 11, 16а, 17а, 18а, 19а, 20, 21; before it
                // they read 9 through 16.
                if (FDocNaklRst.PerDate >= NaklFunction.Date01122014)
                {
                    TB.Columns["TAB1_A7"].Header.Caption = "10";
                    TB.Columns["TAB1_A8"].Header.Caption = "11";
                    TB.Columns["TAB1_A9"].Header.Caption = "16а";
                    TB.Columns["TAB1_A10"].Header.Caption = "17а";
                    TB.Columns["TAB1_A11"].Header.Caption = "18а";
                    TB.Columns["TAB1_A12"].Header.Caption = "19а";
                    TB.Columns["TAB1_A13"].Header.Caption = "20";
                    TB.Columns["TAB1_A14"].Header.Caption = "21";
                }
                else
                {
                    TB.Columns["TAB1_A7"].Header.Caption = "9";
                    TB.Columns["TAB1_A8"].Header.Caption = "10";
                    TB.Columns["TAB1_A9"].Header.Caption = "11";
                    TB.Columns["TAB1_A10"].Header.Caption = "12";
                    TB.Columns["TAB1_A11"].Header.Caption = "13";
                    TB.Columns["TAB1_A12"].Header.Caption = "14";
                    TB.Columns["TAB1_A13"].Header.Caption = "15";
                    TB.Columns["TAB1_A14"].Header.Caption = "16";
                }

                // TAB1_DTVP is moved back into group NewGroup15 at OriginX 0. This undoes the
                // detaching done in the RstType below 5 branch, so switching between the two
                // layouts on one grid places the column correctly either way. The group is
                // unhidden because that branch may have hidden it.
                TB.Columns["TAB1_DTVP"].Header.Caption = "3";
                UltraGridGroup G1 = TB.Groups["NewGroup15"];
                G1.Hidden = false;
                TB.Columns["TAB1_DTVP"].RowLayoutColumnInfo.ParentGroup = G1;
                TB.Columns["TAB1_DTVP"].RowLayoutColumnInfo.OriginX = 0;

                TB.Columns["PKRED"].Header.Caption = "Код";
                // The mirror of the other branch: the string form TAB1_WMDTYPE_STR and its group
                // are shown under caption "5", and the raw TAB1_WMDTYPE is hidden.
                TB.Columns["TAB1_WMDTYPE"].Hidden = true;
                TB.Columns["TAB1_WMDTYPE_STR"].Header.Caption = "5";
                TB.Columns["TAB1_WMDTYPE_STR"].Hidden = false;
                TB.Columns["TAB1_WMDTYPE_STR"].RowLayoutColumnInfo.ParentGroup.Hidden = false;

                // HNP is visible only when the current portion's Type equals the RNNPortionType
                // value tested here. Without a current portion, HNP keeps whatever visibility it
                // already had.
                if (FDocNaklRst.CurPortion != null)
                {
                    TB.Columns["HNP"].Hidden = FDocNaklRst.CurPortion.Type != RNNPortionType.Сompensation;
                }

                UltraGridGroup Temp;
                Temp = TB.Groups["NewGroup16"];
                // TAB1_A31 and its group NewGroup16 are shown only for periods from
                // NaklFunction.Date01042014 (inclusive) up to NaklFunction.Date01122014
                // (exclusive). A period at or after the later threshold hides them again.
                if (FDocNaklRst.PerDate >= NaklFunction.Date01042014 && FDocNaklRst.PerDate < NaklFunction.Date01122014)
                {
                    TB.Columns["TAB1_A31"].Hidden = false;
                    Temp.Hidden = false;
                }
                else
                {
                    TB.Columns["TAB1_A31"].Hidden = true;
                    Temp.Hidden = true;
                }

                ultraLabel7.Visible = true;
                ultraTextEditor7.Visible = true;
                ButtonTool TTB = Client.Globals.MainWindow.GetButtonToolByName("DocNaklRst_ExAccIn");
                if (TTB != null) TTB.SharedProps.Visible = true;
            }
        }

        /// <summary>
        /// Copies the A3_ totals from the first row of FJ1201501_MAIN into the sum3_ fields,
        /// replacing a null database value with 0. If the table has no rows, nothing is assigned,
        /// and every sum3_ field keeps the value it held before the call.
        /// </summary>
        private void GetExAccInVal()
        {
            // Only row 0 is read. Any further rows in the table do not affect the copied values.
            if (FDocNaklRst.DS.FJ1201501_MAIN.Rows.Count > 0)
            {
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_6Null()) sum3_a6 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_6;
                else { sum3_a6 = 0; }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_7Null()) sum3_a7 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_7;
                else { sum3_a7 = 0; }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_8Null()) sum3_a8 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_8;
                else { sum3_a8 = 0; }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_9Null()) sum3_a9 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_9;
                else { sum3_a9 = 0; }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_10Null()) sum3_a10 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_10;
                else { sum3_a10 = 0; }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_11Null()) sum3_a11 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_11;
                else { sum3_a11 = 0; }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_12Null()) sum3_a12 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_12;
                else { sum3_a12 = 0; }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_13Null()) sum3_a13 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_13;
                else { sum3_a13 = 0; }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_14Null()) sum3_a14 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_14;
                else { sum3_a14 = 0; }

                // The second group of totals is copied in the same way: present values are copied,
                // and nulls become 0.
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_71Null()) sum3_a71 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_71;
                else { sum3_a71 = 0; }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_81Null()) sum3_a81 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_81;
                else { sum3_a81 = 0; }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_72Null()) sum3_a72 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_72;
                else { sum3_a72 = 0; }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_82Null()) sum3_a82 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_82;
                else { sum3_a82 = 0; }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_73Null()) sum3_a73 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_73;
                else { sum3_a73 = 0; }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_83Null()) sum3_a83 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_83;
                else { sum3_a83 = 0; }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_91Null()) sum3_a91 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_91;
                else { sum3_a91 = 0; }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_101Null()) sum3_a101 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_101;
                else { sum3_a101 = 0; }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_111Null()) sum3_a111 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_111;
                else { sum3_a111 = 0; }
                if (!FDocNaklRst.DS.FJ1201501_MAIN[0].IsA3_121Null()) sum3_a121 = FDocNaklRst.DS.FJ1201501_MAIN[0].A3_121;
                else { sum3_a121 = 0; }
            }
        }

        /// <summary>
        /// Rebuilds the band's footer summaries from the A1_ totals stored in the first row of
        /// FJ1201501_MAIN, then enables or disables adding rows depending on the page and the
        /// document state. When the table is empty, every footer is built from 0.
        /// </summary>
        private void RebuildSumFooter()
        {
            // Every total starts at 0, so a missing header row or a null column yields a zero
            // footer instead of an exception.
            decimal A1_6 = 0; decimal A1_7 = 0; decimal A1_8 = 0;
            decimal A1_9 = 0; decimal A1_10 = 0; decimal A1_11 = 0; decimal A1_12 = 0;
            decimal A1_13 = 0; decimal A1_14 = 0; 
            decimal A1_71 = 0; decimal A1_81 = 0; decimal A1_72 = 0; decimal A1_82 = 0;
            decimal A1_73 = 0; decimal A1_83 = 0; decimal A1_91 = 0; decimal A1_101 = 0;
            decimal A1_111 = 0; decimal A1_121 = 0;

            if (FDocNaklRst.DS.FJ1201501_MAIN.Count > 0)
            {
                // The row is read once into fj0R, and each A1_ column is taken from it only when
                // it is not null.
                ZvitData.NaklDS.FJ1201501_MAINRow fj0R = FDocNaklRst.DS.FJ1201501_MAIN[0];

                if (!fj0R.IsA1_6Null()) A1_6 = fj0R.A1_6;
                if (!fj0R.IsA1_7Null()) A1_7 = fj0R.A1_7;
                if (!fj0R.IsA1_8Null()) A1_8 = fj0R.A1_8;
                if (!fj0R.IsA1_9Null()) A1_9 = fj0R.A1_9;
                if (!fj0R.IsA1_10Null()) A1_10 = fj0R.A1_10;
                if (!fj0R.IsA1_11Null()) A1_11 = fj0R.A1_11;
                if (!fj0R.IsA1_12Null()) A1_12 = fj0R.A1_12;
                if (!fj0R.IsA1_13Null()) A1_13 = fj0R.A1_13;
                if (!fj0R.IsA1_14Null()) A1_14 = fj0R.A1_14;
                if (!fj0R.IsA1_71Null()) A1_71 = fj0R.A1_71;
                if (!fj0R.IsA1_81Null()) A1_81 = fj0R.A1_81;
                if (!fj0R.IsA1_72Null()) A1_72 = fj0R.A1_72;
                if (!fj0R.IsA1_82Null()) A1_82 = fj0R.A1_82;
                if (!fj0R.IsA1_73Null()) A1_73 = fj0R.A1_73;
                if (!fj0R.IsA1_83Null()) A1_83 = fj0R.A1_83;
                if (!fj0R.IsA1_91Null()) A1_91 = fj0R.A1_91;
                if (!fj0R.IsA1_101Null()) A1_101 = fj0R.A1_101;
                if (!fj0R.IsA1_111Null()) A1_111 = fj0R.A1_111;
                if (!fj0R.IsA1_121Null()) A1_121 = fj0R.A1_121;

            }
            // Summary recalculation is suspended while all summaries are replaced. The finally
            // block resumes it even if a summary key lookup throws, so the grid is never left with
            // updates suspended.
            uGrid.SuspendSummaryUpdates();
            try
            {
                UltraGridBand TB = uGrid.DisplayLayout.Bands[0];
                // Each footer summary is switched to Custom only if needed. It then gets a new
                // CustomSummary built from the matching decimal total converted to double; for
                // example, with A1_6 stored as 1250.50, A6_SUM receives 1250.5.
                SummarySettings S1 = TB.Summaries["A6_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_6);

                S1 = TB.Summaries["A7_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_7);

                S1 = TB.Summaries["A8_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_8);

                S1 = TB.Summaries["A9_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_9);

                S1 = TB.Summaries["A10_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_10);

                S1 = TB.Summaries["A11_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_11);

                S1 = TB.Summaries["A12_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_12);

                S1 = TB.Summaries["A13_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_13);

                S1 = TB.Summaries["A14_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_14);

                // The same pattern continues for the A71..A121 group; each summary key must exist
                // in band 0.
                S1 = TB.Summaries["A71_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_71);

                S1 = TB.Summaries["A81_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_81);

                S1 = TB.Summaries["A72_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_72);

                S1 = TB.Summaries["A82_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_82);

                S1 = TB.Summaries["A73_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_73);

                S1 = TB.Summaries["A83_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_83);

                S1 = TB.Summaries["A91_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_91);

                S1 = TB.Summaries["A101_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_101);

                S1 = TB.Summaries["A111_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_111);

                S1 = TB.Summaries["A121_SUM"];
                if (S1.SummaryType != SummaryType.Custom) S1.SummaryType = SummaryType.Custom;
                S1.CustomSummaryCalculator = new CustomSummary((double)A1_121);

                // Adding rows is allowed only on the last page of a document that is neither
                // blocked nor read-only. For example, with CurrPage 3 and PageCount 3 the fixed
                // add row appears on top and empty rows are shown; with CurrPage 2 both are turned
                // off.
                if (CurrPage == PageCount && !FDocNaklRst.IsBlocked && !FDocNaklRst.IsReadonly)
                {
                    uGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
                    uGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
                }
                else
                {
                    uGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
                    uGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                }
            }
            finally
            {
                // Passing true makes the grid recalculate the summaries once, now that all of them
                // have been replaced.
                uGrid.ResumeSummaryUpdates(true);
            }
        }

 
   
    }

}
