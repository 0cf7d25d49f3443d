/*
 * Holds shared helpers for report header rows and stored documents: a date-keyed table of upper
 * sum limits, grid column setup, name splitting and header filling. An instance is built with a
 * period type and date. FillSysFields copies both into a caller's DataRow, together with the
 * current firm's data read through the lazily resolved IReps service. GetMaxSum, SetBandColums and
 * FillMainTable are static and need no instance. FillMainTable resolves its own IReps and edits a
 * stored document in place by opening, setting, saving and then closing it. Identity numbers go
 * through FormatINN, which hands off to ZMonthPersValidate.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Text;
using Infragistics.Win.UltraWinGrid;

using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Report;
using MELVILIA.Document.Data;
using ZvitInterface;
using ZvitClientInterface;
using EvreTix.Doc;
using EvreTix.TELDANEX.MothlyPersonification;
using EvreTix.TELDANEX.Personification;
using EvreTix.TELDANEX;

namespace EvreTix.TELDANEX.MothlyPersonification
{
    public class MonthPersMain
    {
        #region Public constants

        /// <summary>
        /// Every member has an explicit value, so adding or reordering members leaves the existing
        /// codes unchanged. The values are not contiguous, and the d-prefixed members sort below
        /// SpCode.
        /// </summary>
        public enum EFormCode
        {
            SpCode = 5859,
            IndaniCode = 5860,
            IndaniOtherCode = 5861,
            BsvCode = 5862,
            IndaniSovbesCode = 5863,
            IndaniSoldierCode = 5864,
            d23Code = 5844,
            d31Code = 5850,
            d32Code = 5849,
            d34Code = 5845,
            YrlCode = 5858
        }

        /// <summary>
        /// Instance copies of the limits further down: each pair with the same suffix holds the
        /// same number. A change to one needs the matching change to the static copy, which is the
        /// one GetMaxSum reads.
        /// </summary>
        public readonly int SUM_MAX_06_07 = 13035;
        public readonly int SUM_MAX_06_07_04_2010 = 13260;// з 01/04/2010            
        public readonly int SUM_MAX_06_07_07_2010 = 13320;// з 01/07/2010            
        public readonly int SUM_MAX_06_07_10_2010 = 13605;// з 01/10/2010
        public readonly int SUM_MAX_06_07_12_2010 = 13830;// з 01/12/2010
        public readonly int SUM_MAX_06_07_01_2011 = 14115;// з 01/01/2011
        public readonly int SUM_MAX_06_07_04_2011 = 14400;// з 01/04/2011
        public readonly int SUM_MAX_06_07_10_2011 = 16745;// з 01/10/2011
        public readonly int SUM_MAX_06_07_12_2011 = 17068; // з 01/12/2011
        public readonly int SUM_MAX_06_07_01_2012 = 18241;// з 01/01/2012
        public readonly int SUM_MAX_06_07_04_2012 = 18598;// з 01/04/2012
        public readonly int SUM_MAX_06_07_07_2012 = 18734;// з 01/07/2012
        public readonly int SUM_MAX_06_07_10_2012 = 19006;// з 01/10/2012
        public readonly int SUM_MAX_06_07_12_2012 = 19278;// з 01/12/2012
        public readonly int SUM_MAX_06_07_01_2013 = 19499;// з 01/01/2013
        public readonly int SUM_MAX_06_07_12_2013 = 20706; // з 01/12/2013

        public readonly int SUM_MAX_06_01_09_2015 = 23426; // з 01/09/2015
        public readonly int SUM_MAX_06_01_01_2016 = 34450; // з 01/01/2016
        public readonly int SUM_MAX_06_01_05_2016 = 36250; // з 01/05/2016
        public readonly int SUM_MAX_06_01_12_2016 = 40000; // з 01/12/2016
        public readonly int SUM_MAX_06_01_05_2017 = 42100; // з 01/05/2017 
        public readonly int SUM_MAX_06_01_12_2017 = 44050; // з 01/12/2017 
        public readonly int SUM_MAX_06_01_01_2018 = 55845; // з 01/01/2018 
        public readonly int SUM_MAX_06_01_01_2019 = 62595; // з 01/01/2019 
        public readonly int SUM_MAX_06_01_01_2020 = 70845; // з 01/01/2020 
        public readonly int SUM_MAX_06_01_09_2020 = 75000; // з 01/09/2020
        public readonly int SUM_MAX_06_01_01_2021 = 90000; // з 01/01/2021
        public readonly int SUM_MAX_06_01_12_2021 = 97500; // з 01/12/2021
        public readonly int SUM_MAX_06_01_10_2022 = 100500; // з 01/10/2022
        public readonly int SUM_MAX_06_01_01_2024 = 106500; // з 01/01/2024
        public readonly int SUM_MAX_06_01_04_2024 = 120000; // з 01/04/2024
        public readonly int SUM_MAX_06_01_01_2025 = 160000; // з 01/01/2025
        public readonly int SUM_MAX_06_01_01_2026 = 172940; // з 01/01/2026


        public readonly int MIN_ZP_2014 = 1218;
        public readonly int MIN_ZP_01_09_2015 = 1378;
        public readonly int MIN_ZP_01_05_2016 = 1450;
        public readonly int MIN_ZP_01_12_2016 = 1600;

        public readonly int SUM_10 = 869; // до 01.04.2010
        public readonly int SUM_10_04_2010 = 884; // з 01.04.2010
        public readonly int SUM_10_07_2010 = 888; // з 01.07.2010
        public readonly int SUM_10_10_2010 = 907; // з 01.10.2010
        public readonly int SUM_10_12_2010 = 922; // з 01.12.2010

        /// <summary>
        /// Static limits read by GetMaxSum. Each value applies from its threshold there until the
        /// next threshold, and the values rise with every later threshold.
        /// </summary>
        public static readonly int sSUM_MAX_06_07 = 13035; // 01.01.2010
        public static readonly int sSUM_MAX_06_07_04_2010 = 13260; // з 01/04/2010            
        public static readonly int sSUM_MAX_06_07_07_2010 = 13320; // з 01/07/2010            
        public static readonly int sSUM_MAX_06_07_10_2010 = 13605; // з 01/10/2010
        public static readonly int sSUM_MAX_06_07_12_2010 = 13830; // з 01/12/2010
        public static readonly int sSUM_MAX_06_07_01_2011 = 14115; // з 01/01/2011
        public static readonly int sSUM_MAX_06_07_04_2011 = 14400; // з 01/04/2011
        public static readonly int sSUM_MAX_06_07_10_2011 = 16745; // з 01/10/2011
        public static readonly int sSUM_MAX_06_07_12_2011 = 17068; // з 01/12/2011
        public static readonly int sSUM_MAX_06_07_01_2012 = 18241; // з 01/01/2012
        public static readonly int sSUM_MAX_06_07_04_2012 = 18598; // з 01/04/2012
        public static readonly int sSUM_MAX_06_07_07_2012 = 18734; // з 01/07/2012
        public static readonly int sSUM_MAX_06_07_10_2012 = 19006; // з 01/10/2012
        public static readonly int sSUM_MAX_06_07_12_2012 = 19278; // з 01/12/2012
        public static readonly int sSUM_MAX_06_07_01_2013 = 19499; // з 01/01/2013
        public static readonly int sSUM_MAX_06_07_12_2013 = 20706; // з 01/12/2013

        public static readonly int sSUM_MAX_06_01_09_2015 = 23426; // з 01/09/2015
        public static readonly int sSUM_MAX_06_01_01_2016 = 34450; // з 01/01/2016
        public static readonly int sSUM_MAX_06_01_05_2016 = 36250; // з 01/05/2016
        public static readonly int sSUM_MAX_06_01_12_2016 = 40000; // з 01/12/2016
        public static readonly int sSUM_MAX_06_01_05_2017 = 42100; // з 01/05/2017 
        public static readonly int sSUM_MAX_06_01_12_2017 = 44050; // з 01/12/2017 
        public static readonly int sSUM_MAX_06_01_01_2018 = 55845; // з 01/01/2018 
        public static readonly int sSUM_MAX_06_01_01_2019 = 62595; // з 01/01/2019 
        public static readonly int sSUM_MAX_06_01_01_2020 = 70845; // з 01/01/2020 
        public static readonly int sSUM_MAX_06_01_09_2020 = 75000; // з 01/09/2020
        public static readonly int sSUM_MAX_06_01_01_2021 = 90000; // з 01/01/2021
        public static readonly int sSUM_MAX_06_01_12_2021 = 97500; // з 01/12/2021
        public static readonly int sSUM_MAX_06_01_10_2022 = 100500; // з 01/10/2022
        public static readonly int sSUM_MAX_06_01_01_2024 = 106500; // з 01/01/2024
        public static readonly int sSUM_MAX_06_01_04_2024 = 120000; // з 01/04/2024
        public static readonly int sSUM_MAX_06_01_01_2025 = 160000; // з 01/01/2025
        public static readonly int sSUM_MAX_06_01_01_2026 = 172940; // з 01/01/2026

        /// <summary>
        /// Tests the thresholds from the newest down and stops at the first one dTime reaches, so
        /// the result is the value of the latest threshold not after dTime. The comparison is on
        /// full DateTime values, so any time of day on a threshold day already counts. Reversing
        /// the order of the branches would let the oldest threshold win for every later date.
        /// </summary>
        public static int GetMaxSum(System.DateTime dTime) 
        {
            // Default for dates before every threshold: DateTime.MinValue, for example, falls
            // through all branches and returns 13035.
            int maxSum = sSUM_MAX_06_07;

            // Example: a date past the newest threshold returns 172940 at this first test. A date
            // between the two newest thresholds fails this test and returns 160000 at the next
            // one.
            if (dTime >= new System.DateTime(2026, 1, 1)) 
                maxSum = sSUM_MAX_06_01_01_2026;
            else if (dTime >= new System.DateTime(2025, 1, 1))
                maxSum = sSUM_MAX_06_01_01_2025;
            else if (dTime >= new System.DateTime(2024, 4, 1))
                maxSum = sSUM_MAX_06_01_04_2024;
            else if (dTime >= new System.DateTime(2024, 1, 1))
                maxSum = sSUM_MAX_06_01_01_2024;
            else if (dTime >= new System.DateTime(2022, 10, 1))
                maxSum = sSUM_MAX_06_01_10_2022;
            else if (dTime >= new System.DateTime(2021, 12, 1))
                maxSum = sSUM_MAX_06_01_12_2021;
            else if (dTime >= new System.DateTime(2021, 1, 1))
                maxSum = sSUM_MAX_06_01_01_2021;
            else if (dTime >= new System.DateTime(2020, 9, 1))
                maxSum = sSUM_MAX_06_01_09_2020;
            else if (dTime >= new System.DateTime(2020, 1, 1))
                maxSum = sSUM_MAX_06_01_01_2020;
            else if (dTime >= new System.DateTime(2019, 1, 1))
                maxSum = sSUM_MAX_06_01_01_2019;
            else if (dTime >= new System.DateTime(2018, 1, 1))
                maxSum = sSUM_MAX_06_01_01_2018;
            else if (dTime >= new System.DateTime(2017, 12, 1))
                maxSum = sSUM_MAX_06_01_12_2017;
            else if (dTime >= new System.DateTime(2017, 5, 1))
                maxSum = sSUM_MAX_06_01_05_2017;
            else if (dTime >= new System.DateTime(2016, 12, 1))
                maxSum = sSUM_MAX_06_01_12_2016;
            else if (dTime >= new System.DateTime(2016, 5, 1))
                maxSum = sSUM_MAX_06_01_05_2016;
            else if (dTime >= new System.DateTime(2016, 1, 1))
                maxSum = sSUM_MAX_06_01_01_2016;
            else if (dTime >= new System.DateTime(2015, 9, 1))
                maxSum = sSUM_MAX_06_01_09_2015;
            else if (dTime >= new System.DateTime(2013, 12, 1))
                maxSum = sSUM_MAX_06_07_12_2013;
            else if (dTime >= new System.DateTime(2013, 1, 1))
                maxSum = sSUM_MAX_06_07_01_2013;
            else if (dTime >= new System.DateTime(2012, 12, 1))
                maxSum = sSUM_MAX_06_07_12_2012;
            else if (dTime >= new System.DateTime(2012, 10, 1))
                maxSum = sSUM_MAX_06_07_10_2012;
            else if (dTime >= new System.DateTime(2012, 7, 1))
                maxSum = sSUM_MAX_06_07_07_2012;
            else if (dTime >= new System.DateTime(2012, 4, 1))
                maxSum = sSUM_MAX_06_07_04_2012;
            else if (dTime >= new System.DateTime(2012, 1, 1))
                maxSum = sSUM_MAX_06_07_01_2012;
            else if (dTime >= new System.DateTime(2011, 12, 1))
                maxSum = sSUM_MAX_06_07_12_2011;
            else if (dTime >= new System.DateTime(2011, 10, 1))
                maxSum = sSUM_MAX_06_07_10_2011;
            else if (dTime >= new System.DateTime(2011, 4, 1))
                maxSum = sSUM_MAX_06_07_04_2011;
            else if (dTime >= new System.DateTime(2011, 1, 1))
                maxSum = sSUM_MAX_06_07_01_2011;
            else if (dTime >= new System.DateTime(2010, 12, 1))
                maxSum = sSUM_MAX_06_07_12_2010;
            else if (dTime >= new System.DateTime(2010, 10, 1))
                maxSum = sSUM_MAX_06_07_10_2010;
            else if (dTime >= new System.DateTime(2010, 7, 1))
                maxSum = sSUM_MAX_06_07_07_2010;
            else if (dTime >= new System.DateTime(2010, 4, 1))
                maxSum = sSUM_MAX_06_07_04_2010;
            else if (dTime >= new System.DateTime(2010, 1, 1))
                maxSum = sSUM_MAX_06_07;

            // No threshold lies between the 12_2013 and 09_2015 branches, so every date in that
            // span returns 20706.
            return maxSum;
        }
        #endregion Public constants

        #region Private members
        /// <summary>
        /// Cached service handle; it stays null until Reps is first read.
        /// </summary>
        private ZvitInterface.IReps reps;
        /// <summary>
        /// Period date given to the constructor; FillSysFields writes it, its year and its month
        /// into the header row.
        /// </summary>
        private DateTime perDate;
        /// <summary>
        /// Written by FillSysFields to REP_PERTYP.
        /// </summary>
        private ZvitInterface.EPeriodType perType;

        /// <summary>
        /// Resolves IReps from the environment's provider on first use and keeps it. The as cast
        /// yields null when the provider returns another type. The field then stays null, and the
        /// next read tries again.
        /// </summary>
        private ZvitInterface.IReps Reps
        {
            get
            {
                if (reps == null)
                {
                    reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps;
                }

                return reps;
            }
        }
        #endregion Private members

        #region Public properties

        public System.DateTime PerDate
        {
            get { return perDate; }
            set { perDate = value; }
        }

        public ZvitInterface.EPeriodType PerType
        {
            get { return perType; }
            set { perType = value; }
        }
        #endregion Public properties

        #region Lifecycle
        /// <summary>
        /// Stores the period only; no service is resolved until a member reads Reps.
        /// </summary>
        public MonthPersMain(EPeriodType perType, DateTime perDate)
        {
            this.PerDate = perDate;
            this.PerType = perType;
        }

        #endregion Lifecycle

        /// <summary>
        /// Prepares a grid band: it hides the key columns, then captions and orders the six visible
        /// ones at positions 0 to 5, each with an ellipsis edit button. The band must carry every
        /// column key used here. The identity and name columns are ActivateOnly, so a cell can be
        /// activated to reach its button but not edited. The two code columns keep the band's
        /// default activation.
        /// </summary>
        public static void SetBandColums(UltraGridBand band)
        {
            // These keys and row numbers stay in the data but are not shown.
            band.Columns["CODE"].Hidden = true;
            band.Columns["CARDCODE"].Hidden = true;
            band.Columns["RECNO"].Hidden = true;
            band.Columns["TAB1_ROWNUM"].Hidden = true;
            band.Columns["TAB1_NUMIDENT"].Header.Caption = "ІПН";
            band.Columns["TAB1_NUMIDENT"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            band.Columns["TAB1_NUMIDENT"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            band.Columns["TAB1_NUMIDENT"].MaxLength = 10;
            band.Columns["TAB1_NUMIDENT"].Header.VisiblePosition = 0;
            band.Columns["TAB1_NUMIDENT"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            band.Columns["TAB1_LN"].Header.Caption = "Прізвище";
            band.Columns["TAB1_LN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            band.Columns["TAB1_LN"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            band.Columns["TAB1_LN"].Header.VisiblePosition = 1;
            band.Columns["TAB1_LN"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            band.Columns["TAB1_NM"].Header.Caption = "Ім'я";
            band.Columns["TAB1_NM"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            band.Columns["TAB1_NM"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            band.Columns["TAB1_NM"].Header.VisiblePosition = 2;
            band.Columns["TAB1_NM"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            band.Columns["TAB1_FTN"].Header.Caption = "По батькові";
            band.Columns["TAB1_FTN"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            band.Columns["TAB1_FTN"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            band.Columns["TAB1_FTN"].Header.VisiblePosition = 3;
            band.Columns["TAB1_FTN"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            band.Columns["TAB1_ZO"].Header.Caption = "Категорія";
            band.Columns["TAB1_ZO"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            band.Columns["TAB1_ZO"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            // Two-digit numeric mask; the space prompt keeps unfilled positions blank.
            band.Columns["TAB1_ZO"].MaskInput = "99";
            band.Columns["TAB1_ZO"].PromptChar = ' ';
            band.Columns["TAB1_ZO"].Header.VisiblePosition = 4;

            band.Columns["TAB1_ZIC"].Header.Caption = "Ставка";
            band.Columns["TAB1_ZIC"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            band.Columns["TAB1_ZIC"].CellButtonAppearance.ImageBackground = EvreTix.Properties.Resources.Dots;
            band.Columns["TAB1_ZIC"].MaskInput = "99";
            band.Columns["TAB1_ZIC"].PromptChar = ' ';
            band.Columns["TAB1_ZIC"].Header.VisiblePosition = 5;

        }

        /// <summary>
        /// Splits a full name at its first two spaces into surname, name and the rest. Example:
        /// "AAA BBB CCC DDD" gives surname "AAA", name "BBB" and secondname "CCC DDD". With no
        /// space, the whole input is the surname and the other two stay empty. Runs of spaces
        /// collapse through Trim, and a leading space leaves the surname empty. pib must be
        /// non-null, since pib.ToString() throws NullReferenceException on null.
        /// </summary>
        public void GetFIOApart(string pib, out string surname, out string name, out string secondname)
        {
            // Starting every output empty means each return path has assigned all three out
            // parameters.
            surname = string.Empty;
            name = string.Empty;
            secondname = string.Empty;
            string restOfString = pib.ToString();
            int pos = restOfString.IndexOf(' ');

            surname = restOfString;
            if (pos != -1)
            {
                surname = surname.Remove(pos).Trim();
                restOfString = restOfString.Remove(0, pos).Trim();
                name = restOfString;
                // name still equals restOfString here, so the space index found in name is also
                // the right cut point for restOfString below.
                pos = name.IndexOf(' ');
                if (pos != -1)
                {
                    name = name.Remove(pos).Trim();
                    restOfString = restOfString.Remove(0, pos).Trim();
                    secondname = restOfString.Trim();
                }
            }
        }

        /// <summary>
        /// Copies the current firm's header data and this instance's period into rowMain.
        /// Reps.FillSysFields must return at least one row, since only Rows[0] is read. Identity
        /// numbers pass through FormatINN with the teldanex flag. A DBNull cell becomes an empty
        /// string through ToString before formatting.
        /// </summary>
        public void FillSysFields(long cardcode, ref DataRow rowMain, bool teldanex = true)
        {
            DataTable dt = Reps.FillSysFields(Client.Globals.CurrentFirm);
            rowMain["FIRM_EDRPOU"] = this.FormatINN(dt.Rows[0]["FIRM_EDRPOU"] == null ? string.Empty : dt.Rows[0]["FIRM_EDRPOU"].ToString(), teldanex);
            rowMain["FIRM_NAME"] = dt.Rows[0]["FIRM_NAME"];
            rowMain["FIRM_RUK"] = dt.Rows[0]["FIRM_RUK"];
            rowMain["FIRM_BUH"] = dt.Rows[0]["FIRM_BUH"];
            rowMain["FIRM_RUKINN"] = this.FormatINN(dt.Rows[0]["FIRM_RUKINN"] == null ? string.Empty : dt.Rows[0]["FIRM_RUKINN"].ToString(), teldanex);
            rowMain["FIRM_BUHINN"] = this.FormatINN(dt.Rows[0]["FIRM_BUHINN"] == null ? string.Empty : dt.Rows[0]["FIRM_BUHINN"].ToString(), teldanex);
            rowMain["FIRM_PFUDEPT"] = dt.Rows[0]["FIRM_PFUDEPT"];
            // These use the stored period, not today; only REP_DATE below takes the local time of
            // the call.
            rowMain["REP_PERDAT"] = perDate;
            rowMain["REP_NYEAR"] = perDate.Year;
            rowMain["REP_NMONTH"] = perDate.Month;
            rowMain["REP_PERTYP"] = this.PerType;
            rowMain["REP_DATE"] = DateTime.Now;
            // FNAME is optional in the target table and is capped at 350 characters: a
            // 400-character firm name keeps its first 350.
            if (rowMain.Table.Columns.Contains("FNAME"))
                rowMain["FNAME"] = dt.Rows[0]["FIRM_NAME"].ToString().Length > 350 ? dt.Rows[0]["FIRM_NAME"].ToString().Substring(0, 350) : dt.Rows[0]["FIRM_NAME"].ToString();
        }

        /// <summary>
        /// Writes the given date, year and month without asking the user and without changing this
        /// instance's stored period.
        /// </summary>
        public void FillPerDate(DateTime perDate, ref DataRow rowMain)
        {
            rowMain["REP_PERDAT"] = perDate;
            rowMain["REP_NYEAR"] = perDate.Year;
            rowMain["REP_NMONTH"] = perDate.Month;
        }

        /// <summary>
        /// Lets the user pick the period in a dialog seeded with perDate and perType, then writes
        /// the chosen date, year and month. Cancelling leaves rowMain untouched. perType only seeds
        /// the dialog and is not written to the row. The chosen date is read inside the using
        /// block, before the dialog is disposed.
        /// </summary>
        public void FillPerDate(DateTime perDate, EPeriodType perType, ref DataRow rowMain)
        {
            using (Doc.FormSelectCopyPeriod fscp = new Doc.FormSelectCopyPeriod(perDate, perType, "Виберіть період, за який буде подаватися звіт."))
            {
                if (fscp.ShowDialog() != DialogResult.OK)
                    return;
                rowMain["REP_PERDAT"] = fscp.PerDate;
                rowMain["REP_NYEAR"] = fscp.PerDate.Year;
                rowMain["REP_NMONTH"] = fscp.PerDate.Month;
            }
        }

        /// <summary>
        /// Any dialog result other than No counts as consent.
        /// </summary>
        public bool AskForDelete()
        {
            if (MsgBox.Show(Properties.Resources.DelCertReestr, Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows countRows after a fixed label in the main window's status bar.
        /// </summary>
        public void SetStatusText(int countRows)
        {
            ZvitClientInterface.Client.Globals.MainWindow.SetStatusText("Записів : " + countRows.ToString());
        }

        /// <summary>
        /// True only when start is strictly greater than end: (5, 3) gives true, while (3, 5) and
        /// (4, 4) give false.
        /// </summary>
        public bool EndGreatedThanStart(int start, int end)
        {
           return (start > end); 
        }

        /// <summary>
        /// Normalizes an identity or registration number to Cyrillic and upper case. With teldanex set,
        /// it also adds the prefix or spacing for the recognized shapes. A string matching none of
        /// the shapes passes through with only the mapping and upper-casing applied.
        /// </summary>
        public string FormatINN(string inn, bool teldanex = true)
        {
            // Delegating keeps FillSysFields' output identical to the normalization in
            // ZMonthPersValidate.
            return ZMonthPersValidate.FormatINN(inn, teldanex);
        }

        /// <summary>
        /// Updates a stored document by card code, without an instance: it resolves its own IReps
        /// and opens the document. It then sets the form type and the period date, year and month,
        /// saves, and closes. Each property is set only when the document's metadata defines it, so
        /// a form lacking one still gets the others. Saving comes before CloseDocument, so the
        /// edits are written while the document is open.
        /// </summary>
        public static void FillMainTable(long cardcode, int formtype, DateTime perDate)
        {
            ZvitInterface.IReps Reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps;
            ZvitInterface.ZDocumentImplData dataImpl = Reps.OpenDocument(cardcode, false);
            VisualDocument document = dataImpl.GetDocumentInstance();
            MELVILIA.Document.MetaInfo.PropertyInfo pi = null;

            pi = document.GetPropertyInfoByName("FORM_TYPE");
            if (pi != null)
            {
                document.SetValue(pi, formtype);
            }
            pi = document.GetPropertyInfoByName("REP_PERDAT");
            if (pi != null)
            {
                document.SetValue(pi, perDate);
            }
            pi = document.GetPropertyInfoByName("REP_NYEAR");
            if (pi != null)
            {
                document.SetValue(pi, perDate.Year);
            }
            pi = document.GetPropertyInfoByName("REP_NMONTH");
            if (pi != null)
            {
                document.SetValue(pi, perDate.Month);
            }
            dataImpl.SaveDocument(Reps);
            Reps.CloseDocument(cardcode);
        }
    }

}
