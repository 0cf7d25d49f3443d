/*
 * Assigns batch numbers to the current firm's yearly records of four kinds, creates a label
 * document for each batch, and exports the batches as zipped text files. Package_Formating reads
 * the highest batch numbers already used and lets the user edit the starting numbers. It then
 * numbers unassigned rows for forms 899, 946, 947 and 948 and calls FormYRLDoc once per batch.
 * PachkaExport takes the FORMDATE stamp of one run, appends each batch's records as pipe-separated
 * code page 866 lines into a temporary folder, and zips them per kind into one named archive. The
 * archive is then copied to a folder, or signed and encrypted, or signed and mailed.
 * UGridPack_Formating builds a three-level DataSet of runs, batches and documents through
 * FetchRecords. Shared state includes the monthly sums that ExportPEN4Txt fills and
 * ExportFPEN4TotalPrn prints, and the format fields that SetVal overrides while it runs.
 */
namespace EvreTix.TELDANEX.Package
{
    using System;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using ICSharpCode.SharpZipLib.Zip;
    using MELVILIA.Config;
    using ZvitData;
    using ZvitInterface;
    using ZvitClientInterface;
    using EvreTix.Doc;
    using ZvitShared.Mechanics;
    using ZvitShared.Resource;
    using ZvitShared.Helpers;
    using ExeCryptor = ZvitInterface.ExeCryptor;

    /// <summary>
    /// Holds the state of one formatting or export session for the firm in
    /// Client.Globals.CurrentFirm and the year in CurrentYear. CurrentYear must be set before any
    /// public method is called, because every period date and query depends on it.
    /// </summary>
    internal class Package
    {
        /// <summary>
        /// Per-column sums of A1..A13 over all exported records, filled by ExportPEN4Txt. Index i
        /// holds column Ai, so indexes 1..12 are printed as months and 13 on the total line.
        /// InitExport clears every slot before each export.
        /// </summary>
        private double[] vTotal;
		/// <summary>
		/// Sums of columns B1..B13, indexed the same way as vTotal.
		/// </summary>
		private double[] vPens;
		/// <summary>
		/// Sums of columns C1..C13, indexed the same way as vTotal.
		/// </summary>
		private double[] vLikar;
		/// <summary>
		/// Sums of columns D1..D13, indexed the same way as vTotal.
		/// </summary>
		private double[] vVneski;
		/// <summary>
		/// Only indexes 1 and 2 are filled, with the sums of N13 and N14. ExportFPEN4TotalPrn
		/// prints them as two separate amounts.
		/// </summary>
		private double[] vOther;
		
		/// <summary>
		/// Cached service instances. They are filled lazily by the Reps and IntTELDANEX properties,
		/// so other code should read them through those properties.
		/// </summary>
		private IReps reps;
		private IPFU teldanex;

		private int currentYear;
		
		/// <summary>
		/// Decimal separator that SetVal substitutes for ',' when it formats rounded numbers.
		/// SetVal and ExportFPEN4TotalPrn set it to '.' and restore it afterwards.
		/// </summary>
		private char decimalSeparator;
		private char dateSeparator;
		/// <summary>
		/// Custom date format used for every exported date. In a .NET custom format, '/' means the
		/// culture's date separator, so a culture that uses '.' produces "5.3.2024". For this
		/// reason every caller also applies Replace('.', '/').
		/// </summary>
		private string shortDateFormat;

		/// <summary>
		/// Adds up the final page counter of each ExportPEN6Txt call.
		/// </summary>
		private int gPage_Num;
		/// <summary>
		/// Running package index used by FetchRecords to build the negative pseudo card codes and
		/// the "ЗВІТ - n" names. UpdateReports resets it to 0.
		/// </summary>
		private int FetchPos;
		/// <summary>
		/// Tree of runs, batches and documents built by FetchRecords and turned into grid tables by
		/// UGridPack_Formating.
		/// </summary>
		private List<REPSTRUCT> RSL;

        /// <summary>
        /// Директоря для експорту.
        /// </summary>
        private string outDir = string.Empty;

        /// <summary>
        /// Об'єкт для роботи з обмеженими сервісами надання відомостей.
        /// </summary>
        private IReps Reps
        {
            get
            {
                // The service is resolved from the environment provider on first access. If the
                // provider returns an object of another type, the 'as' cast leaves null and the
                // lookup is retried on the next access.
                if (reps == null)
                {
                    reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
                }

                return reps;
            }
        }

        /// <summary>
        /// Об'єкт для роботи з ПФУ.
        /// </summary>
        private IPFU IntTELDANEX
        {
            get
            {
                // Resolved lazily in the same way as Reps. The fields are read directly in a few
                // places, which works only after this getter has run once.
                if (teldanex == null)
                {
                    teldanex = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPFU)) as IPFU;
                }

                return teldanex;
            }
        }

        /// <summary>
        /// Основний звітний період.
        /// </summary>
        public int CurrentYear
        {
            get
            {
                return this.currentYear;
            }

            set
            {
                currentYear = value;
            }
        }

        /// <summary>
        /// Основний звітний період повного року
        /// </summary>
        private DateTime CurrentPeriod
        {
            get
            {
                // Every record of the year is keyed to December 1 of CurrentYear. For example,
                // CurrentYear 2024 gives 2024-12-01, used as REP_PERDAT and as the period key of
                // every query.
                return new DateTime(CurrentYear, 12, 1);
            }
        }

        /// <summary>
        /// Вид періоду 30 це рік
        /// </summary>
        private readonly int currentPeriodType = 30;

        /// <summary>
        /// Шлях експорту
        /// </summary>
        private readonly string expPath = @"zvit9\tmp\exp";

        /// <summary>
        /// Назви звітних місяців
        /// </summary>
        private List<string> UkrMonths = new List<string>
        {
            "січня", "лютого", "березня", "квітня", "травня", "червня", "липня", "серпня", "вересня", "жовтня", "листопада", "грудня"
        };
		
		/// <summary>
		/// Fixes the export formats and allocates 14 slots per sum array, so that indexes 1..13
		/// used by ExportPEN4Txt are valid. Index 0 is never written.
		/// </summary>
		public Package()
		{
            decimalSeparator = '.';
			dateSeparator = '/';
			shortDateFormat = "d/M/yyyy";
			RSL = new List<REPSTRUCT>();
			FetchPos = 0;
			vTotal = new double[14];
			vPens = new double[14];
			vLikar = new double[14];
			vVneski = new double[14];
			vOther = new double[14];
		}

		/// <summary>
		/// Numbers all unassigned rows in four passes: form 899 source rows in batches of 40, form
		/// 946 records in batches of 25, form 947 person lists in batches of 100, and form 948 rows
		/// in batches of 300. Each batch gets a label through FormYRLDoc stamped with Start. The
		/// user is then offered an export of exactly that run. Returns false when a max lookup
		/// reports a negative value, when the number dialog is cancelled, or when a 899 or 947
		/// document cannot be created. Rows written before such a failure stay written. Otherwise
		/// returns true, even when nothing was numbered.
		/// </summary>
		public bool Package_Formating()
        {
            // Start is the timestamp of the whole run. FormYRLDoc stores it as FORMDATE in
            // "ddMMyyyyHHmmss", and the same string is later passed to PachkaExport, which uses it
            // to select only this run's labels.
            DateTime Start = DateTime.Now;

            // Each counter defaults to 1 and is kept when its lookup throws, because the empty
            // catch blocks swallow the error. The dialog then proposes 1 for that kind.
            int necw_indani = 1;
            int necw_ipn24 = 1;
            int necw_27 = 1;
            int necw_spp = 1;
            int perType = 30;
            int fsum = 0;
            int psum = 0;
            TELDANEXStartNum n = null;
            int Reg_Num;
            // Value of Reg_Num at the moment the latest 899 batch was closed. Reg_Num - closedAt
            // is therefore the number of rows in the open batch.
            int closedAt = 0;
            DataTable dtEDRPOUInfo;
            DataTable tSPP = null;

            int regCount;
            long spp_crd = 0;

            try
			{
                // The next number is one above the highest stored one, so a stored maximum of 7
                // proposes 8. A negative result stops the method before anything is written.
                int maxPNFromFINDANI = this.IntTELDANEX.GetMaxPNFromFINDANI(perType, Client.Globals.CurrentFirm);
                if (maxPNFromFINDANI < 0)
				{
					return false;
				}

				necw_indani = (1 + maxPNFromFINDANI);
			}
            catch(System.Exception e)
			{
			}
			try
            {
                int maxPn = this.IntTELDANEX.GetMaxPNFromFFPEN5(perType, Client.Globals.CurrentFirm);
                if (maxPn < 0)
				{
					return false;
				}

				necw_ipn24 = (1 + maxPn);
			}
			catch
            {
			}
			try
            {
                int maxPn = this.IntTELDANEX.GetMaxPNFromFFPEN6(perType, Client.Globals.CurrentFirm);
                if (maxPn < 0)
				{
					return false;
				}

                necw_27 = (1 + maxPn);
			}
			catch
            {
			}
			try
            {
                int maxPn = this.IntTELDANEX.GetMaxPNFSPP(perType, Client.Globals.CurrentFirm);
                if (maxPn < 0)
				{
					return false;
				}

                necw_spp = (1 + maxPn);
			}
			catch
            {
			}

            // The dialog shows the four proposed start numbers as text and lets the user change
            // them before any row is touched.
            n = new TELDANEXStartNum();

            n.SP = necw_ipn24.ToString();
            n.SPP = necw_spp.ToString();
            n.BSV = necw_27.ToString();
            n.INDANI = necw_indani.ToString();
            if (n.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            // int.TryParse sets the value to 0 when the edited text is not a number, so a blank or
            // non-numeric entry starts that kind at batch 0.
            int.TryParse(n.SPP, out necw_spp);
            int.TryParse(n.SP, out necw_ipn24);
            int.TryParse(n.BSV, out necw_27);
            int.TryParse(n.INDANI, out necw_indani);

            n.Dispose();

            // Organisation info is read once. The LEADFIO, EDRPOU and SHORTNAME columns of its
            // first row fill every 899 and 947 header, and each use checks that a row exists.
            dtEDRPOUInfo = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg).GetOrgInfo(Client.Globals.CurrentFirm, null);
            // These source rows become the table rows of the form 899 batches.
            tSPP = IntTELDANEX.GetFSPP_SRCByIDOrgAndRepYearAndPNIsNull(Client.Globals.CurrentFirm, CurrentYear);
            Reg_Num = 0;
            spp_crd = 0;
            if (tSPP.Rows.Count > 0)
            {                
                // Parameters of the batch document. The same object is refilled and reused each
                // time a new 899 batch document is created below.
                ZvitInterface.DocCrtParam t = new ZvitInterface.DocCrtParam();                
                t.FormCode = 899;
                t.PerDate = new DateTime(CurrentYear, 12, 1);
                t.PerType = (ZvitInterface.EPeriodType)perType;
                t.IDOrg = Client.Globals.CurrentFirm;
                t.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                t.CtrlSum = -1;
                t.CrtUserId = Client.Globals.UserID;

                // The key of the new document becomes the CARDCODE of the open batch. A key below
                // 1 is treated as failure and the method returns false.
                spp_crd = Reps.CreateDocument(t);
                if (spp_crd < 1)
                    return false;

                // fm and mr hold the header of the open batch and are saved as soon as the batch
                // closes. f1 collects the table rows of every batch and is saved once after the
                // loop.
                PFUDS.FSPP_MAINDataTable fm = new PFUDS.FSPP_MAINDataTable();
                PFUDS.FSPP_MAINRow mr = fm.NewFSPP_MAINRow();
                PFUDS.FSPP_TAB1DataTable f1 = new PFUDS.FSPP_TAB1DataTable();


                for (int i = 0; i < tSPP.Rows.Count; ++i)
                {
                    DataRow src = (DataRow)tSPP.Rows[i];
                    // A row is accepted only when Tab1_A2..A5 are non-empty and contain no '.',
                    // and Tab1_A6 and Tab1_A7 are non-empty. A rejected row gets no batch number
                    // and does not count toward Reg_Num.
                    if (src["Tab1_A2"].ToString().Length > 0 &&
                        src["Tab1_A3"].ToString().Length > 0 &&
                        src["Tab1_A4"].ToString().Length > 0 &&
                        src["Tab1_A5"].ToString().Length > 0 &&
                        src["Tab1_A2"].ToString().IndexOf(".") == -1 &&
                        src["Tab1_A3"].ToString().IndexOf(".") == -1 &&
                        src["Tab1_A4"].ToString().IndexOf(".") == -1 &&
                        src["Tab1_A5"].ToString().IndexOf(".") == -1 &&
                        src["Tab1_A6"].ToString().Length > 0 &&
                        src["Tab1_A7"].ToString().Length > 0)
                    {
                        // A batch is closed when the next accepted row arrives after every 40, so no
                        // batch is left empty. The last batch is closed after the loop so it carries
                        // the final row count.
                        if (Reg_Num > closedAt && Reg_Num % 40 == 0)
                        {
                            // Reg_Num is a multiple of 40 here and the previous close was 40 rows
                            // back, so the closing batch always holds exactly 40 rows.
                            closedAt = Reg_Num;
                            if (dtEDRPOUInfo.Rows.Count > 0)
                            {
                                mr["FIRM_RUK"] = dtEDRPOUInfo.Rows[0]["LEADFIO"];
                                mr["FIRM_EDRPOU"] = dtEDRPOUInfo.Rows[0]["EDRPOU"];
                            }

                            mr["REP_PERDAT"] = CurrentPeriod;
                            mr["REP_PERTYP"] = currentPeriodType;
                            mr["CARDCODE"] = spp_crd;
                            mr["PN"] = necw_spp;
                            fm.AddFSPP_MAINRow(mr);
                            IntTELDANEX.UpdateFSPP_MAIN(fm);
                            // The label of a closed batch always gets 2 pages and 40 rows. Passing
                            // spp_crd lets FormYRLDoc write these counts into the batch header
                            // saved just above.
                            FormYRLDoc(899, "PLG_LST.TXT", necw_spp, 2, 40, Start, spp_crd);
                            fm = new PFUDS.FSPP_MAINDataTable();
                            mr = fm.NewFSPP_MAINRow();

                            // The next batch number and a new document are prepared before the
                            // current row is added, so that row and the following ones get the new
                            // CARDCODE.
                            ++necw_spp;
                            t.FormCode = 899;
                            t.PerDate = new DateTime(CurrentYear, 12, 1);
                            t.PerType = (ZvitInterface.EPeriodType)perType;
                            t.IDOrg = Client.Globals.CurrentFirm;
                            t.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                            t.CtrlSum = -1;
                            t.CrtUserId = Client.Globals.UserID;
                            spp_crd = Reps.CreateDocument(t);
                            if (spp_crd < 1)
                                return false;
                        }

                        PFUDS.FSPP_TAB1Row tr = (PFUDS.FSPP_TAB1Row)f1.NewFSPP_TAB1Row();

                        tr["Tab1_A2"] = src["Tab1_A2"];
                        tr["Tab1_A3"] = src["Tab1_A3"];
                        tr["Tab1_A4"] = src["Tab1_A4"];
                        tr["Tab1_A5"] = src["Tab1_A5"];
                        tr["Tab1_A6"] = src["Tab1_A6"];
                        tr["Tab1_A7"] = src["Tab1_A7"];

                        // Tab1_A8 is cut to its first 40 characters. A 55-character value keeps
                        // characters 1..40.
                        string sDop = src["Tab1_A8"].ToString();
                        if (sDop.Length > 40)
                        {
                            sDop = sDop.Remove(40);
                        }

                        tr["Tab1_A8"] = sDop;
                        tr["TAB1_SPRTYPE"] = src["TAB1_SPRTYPE"];
                        tr["CARDCODE"] = spp_crd;
                        f1.AddFSPP_TAB1Row(tr);
                        ++Reg_Num;
                        // The batch number is written back to the source row whose CODE matches,
                        // at the moment the row is accepted.
                        IntTELDANEX.UpdateFSSP_SRCPNByCode(necw_spp, Convert.ToInt64(src["CODE"]));
                    }
                }

                // Table rows of all batches are saved in one call, each already tied to its batch
                // document through CARDCODE.
                IntTELDANEX.UpdateFSPP_TAB1(f1);

                // The last header is saved with FIRM_NAME as well. It is saved even when no row
                // was accepted, because its document was created before the loop.
                if (dtEDRPOUInfo.Rows.Count > 0)
                {
                    mr["FIRM_RUK"] = dtEDRPOUInfo.Rows[0]["LEADFIO"];
                    mr["FIRM_EDRPOU"] = dtEDRPOUInfo.Rows[0]["EDRPOU"];
                    mr["FIRM_NAME"] = dtEDRPOUInfo.Rows[0]["SHORTNAME"];
                }

                mr["REP_PERDAT"] = CurrentPeriod;
                mr["REP_PERTYP"] = currentPeriodType;
                mr["PN"] = necw_spp;
                mr["CARDCODE"] = spp_crd;
                fm.AddFSPP_MAINRow(mr);
                IntTELDANEX.UpdateFSPP_MAIN(fm);
            }

            // The rows of the last batch get their own label, reported as a single page unless
            // they fill 40. No label is made when the last batch holds no rows.
            if (Reg_Num > closedAt)
            {
                // For example, 85 accepted rows close batches at 40 and 80, leaving 5 rows: the
                // label gets 1 + 5 / 40 = 1 page and 5 rows. With exactly 80 rows, 40 remain,
                // giving 1 + 40 / 40 = 2 pages.
                FormYRLDoc(899, "PLG_LST.TXT", necw_spp, 1 + (Reg_Num - closedAt) / 40, Reg_Num - closedAt, Start, spp_crd);
            }

            // These form 946 records are numbered in batches of 25. Status Empty and
            // WrongCalculate records are only counted, in fsum and psum, for the final message,
            // and get no number.
            DataTable tINDANI = IntTELDANEX.GetFINDANIPNIsNotNull(perType, CurrentPeriod, Client.Globals.CurrentFirm);
            int indaniCount = 0;
            int idform = 946;

            foreach (DataRow dr in tINDANI.Rows)
            {
                int status = Convert.ToInt32(dr["STATUS"]);
                if (status == (int)RecdocState.Empty)
				{
                    fsum++;
					continue;
				}
                if (status == (int)RecdocState.WrongCalculate)
				{
                    psum++;
					continue;
				}

                IntTELDANEX.UpdateFINDANIPNByCode(necw_indani, Convert.ToInt64(dr["CARDCODE"]));

                // The label of a batch takes the IDFORM of the record that completes it. A batch
                // of mixed forms is therefore labelled with its last record's form.
                idform = Convert.ToInt32(dr["IDFORM"]);

                ++indaniCount;
                // Every 25th record closes a batch with 25 pages and 25 rows. Card code 0 is
                // passed because FormYRLDoc updates no header for this form.
                if (indaniCount % 25 == 0)
                {
                    FormYRLDoc(idform, "INDANI.TXT", necw_indani, 25, 25, Start, 0);
                    ++necw_indani;
                }
            }

            // The remainder gets its own label. For example, 60 records close batches after
            // records 25 and 50, which raises necw_indani twice, and the last 10 get a label with
            // 10 pages and 10 rows under the third number.
            if (indaniCount % 25 > 0)
            {
                FormYRLDoc(idform, "INDANI.TXT", necw_indani, indaniCount % 25, indaniCount % 25, Start, 0);
            }

            // Person records of the firm become the form 947 list. h is kept because the numbering
            // pass below also marks persons through it.
            IPersonSpr h = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPersonSpr)) as IPersonSpr;
            DataTable tPersonIsNotNull = h.GetPhysPersonsSPFUIsNull(Client.Globals.CurrentFirm);
            // regCount starts at the user's SP number. It becomes the PN of each 947 header and
            // grows by one per extra document.
            regCount = necw_ipn24;
            spp_crd = 0;

            if (tPersonIsNotNull.Rows.Count > 0)
            {
                ZvitInterface.DocCrtParam t = new ZvitInterface.DocCrtParam();                
                t.FormCode = 947;
                t.PerDate = new DateTime(CurrentYear, 12, 1);
                t.PerType = (ZvitInterface.EPeriodType)perType;
                t.IDOrg = Client.Globals.CurrentFirm;
                t.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                t.CtrlSum = -1;
                t.CrtUserId = Client.Globals.UserID;

                spp_crd = Reps.CreateDocument(t);

                if (spp_crd < 1)
                    return false;

                PFUDS.FFPEN5_TAB1DataTable f51 = new PFUDS.FFPEN5_TAB1DataTable();
                PFUDS.FFPEN5_MAINDataTable f5m = new PFUDS.FFPEN5_MAINDataTable();

                int firstSpace = -1;
                int j1count = 0;

                // i is advanced inside the body so that a skipped name and an added person both
                // move to the next row.
                for (int i = 0; i < tPersonIsNotNull.Rows.Count;)
                {
                    PFUDS.FFPEN5_TAB1Row tr = (PFUDS.FFPEN5_TAB1Row)f51.NewFFPEN5_TAB1Row();

                    DataRow dr = tPersonIsNotNull.Rows[i];

                    string sName = string.Empty;
                    string sFam = string.Empty;
                    string sImj = string.Empty;
                    string sOtch = string.Empty;

                    // Names are upper-cased and trimmed before splitting. Any name that contains
                    // '.' is skipped and never added to the list.
                    sName = dr["NAME"].ToString().ToUpper().Trim();

                    if (sName.IndexOf(".") != -1)
                    {
                        ++i;
                        continue;
                    }

                    // The first word becomes the surname, the second the given name, and
                    // everything after it the patronymic. "A B C D" gives surname "A", given name
                    // "B" and patronymic "C D". A single word leaves both other parts empty.
                    firstSpace = sName.IndexOf(" ");

                    sFam = sName;

                    if (firstSpace != -1)
                    {
                        sFam = sFam.Remove(firstSpace).Trim();

                        sName = sName.Remove(0, firstSpace).Trim();

                        sImj = sName;

                        firstSpace = sImj.IndexOf(" ");

                        if (firstSpace != -1)
                        {
                            sImj = sImj.Remove(firstSpace).Trim();
                            sName = sName.Remove(0, firstSpace).Trim();
                            sOtch = sName.Trim();
                        }
                    }

                    // Parts are cut to 30, 27 and 30 characters, then re-cased by
                    // GetStrFirstLetterUpper, so "PETRENKO" is stored as "Petrenko".
                    tr.KPU_FAM = GetStrFirstLetterUpper((sFam.Length > 30) ? sFam.Remove(30) : sFam);
                    tr.KPU_IMJ = GetStrFirstLetterUpper((sImj.Length > 27) ? sImj.Remove(27) : sImj);
                    tr.KPU_OTC = GetStrFirstLetterUpper((sOtch.Length > 30) ? sOtch.Remove(30) : sOtch);

                    // FormatINN rewrites the number inside the StringBuilder, and the result is
                    // stored as KPU_INN.
                    StringBuilder inn = new StringBuilder(dr["NUM"].ToString());
                    ZvitInterface.ZMonthPersValidate.FormatINN(inn, true);

                    tr.KPU_INN = inn.ToString();

                    // SEX 0 and 1 are stored as text. Null or any other value leaves STAT unset.
                    if (dr["SEX"] != DBNull.Value)
                    {
                        short sex = System.Convert.ToInt16(dr["SEX"]);
                        if (sex == 0)
                        {
                            tr.STAT = "чоловіча";
                        }
                        else if (sex == 1)
                        {
                            tr.STAT = "жіноча";
                        }
                    }

                    f51.AddFFPEN5_TAB1Row(tr);                    

                    ++i;
                    ++j1count;
                    // A new row has no CARDCODE yet, so it is tied to the document that is open at
                    // that moment.
                    if (tr.IsCARDCODENull())
                    {
                        tr.CARDCODE = spp_crd;
                    }

                    // After every 100 persons, the header of the open document is queued with PN
                    // regCount and a new document is opened. The i < Count test avoids an empty
                    // extra document: with 200 persons this runs only after the 100th, and the
                    // header of the second document is written by the block after the loop.
                    if (i < tPersonIsNotNull.Rows.Count && j1count % 100 == 0)
                    {
                        PFUDS.FFPEN5_MAINRow main_str = f5m.NewFFPEN5_MAINRow();
                        main_str.CODE = -1;
                        main_str.CARDCODE = spp_crd;

                        main_str.FIRM_EDRPOU = Client.Globals.CurrentFirmEDRPOU;
                        main_str.FIRM_NAME = Client.Globals.CurrentFirmName;
                        main_str.PN = regCount;
                        if (dtEDRPOUInfo.Rows.Count > 0)
                        {
                            main_str.FIRM_RUK = dtEDRPOUInfo.Rows[0]["LEADFIO"].ToString();
                        }

                        main_str.REP_PERDAT = CurrentPeriod;
                        main_str.REP_PERTYP = currentPeriodType;
                        f5m.AddFFPEN5_MAINRow(main_str);
                        ++regCount;
                        t.FormCode = 947;
                        t.PerDate = new DateTime(CurrentYear, 12, 1);
                        t.PerType = (ZvitInterface.EPeriodType)perType;
                        t.IDOrg = Client.Globals.CurrentFirm;
                        t.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                        t.CtrlSum = -1;
                        t.CrtUserId = Client.Globals.UserID;
                        spp_crd = Reps.CreateDocument(t);
                        foreach (DataRow row in f51.Rows)
                        {
                            if (row["CARDCODE"] == DBNull.Value)
                            {
                                row["CARDCODE"] = spp_crd;
                            }
                        }
                    }
                }

                // All person rows are saved in one call. The headers in f5m are saved after the
                // final one is added below.
                IntTELDANEX.UpdateFFPEN5_TAB1(f51);

                {
                    // Header of the last open document, which holds the rows since the last split,
                    // or all rows when there were 100 or fewer.
                    PFUDS.FFPEN5_MAINRow dr = f5m.NewFFPEN5_MAINRow();

                    dr.CODE = -1;
                    dr.CARDCODE = spp_crd;
                    dr.FIRM_EDRPOU = Client.Globals.CurrentFirmEDRPOU;
                    dr.FIRM_NAME = Client.Globals.CurrentFirmName;
                    dr.PN = regCount;

                    if (dtEDRPOUInfo.Rows.Count > 0)
                    {
                        dr.FIRM_RUK = dtEDRPOUInfo.Rows[0]["LEADFIO"].ToString();
                    }

                    dr.REP_PERDAT = CurrentPeriod;
                    dr.REP_PERTYP = currentPeriodType;
                    f5m.AddFFPEN5_MAINRow(dr);
                    // The teldanex field is used directly. It is set by the IntTELDANEX calls made earlier
                    // in this method.
                    teldanex.UpdateFFPEN5_MAIN(f5m);
                }
            }

            // The 947 records returned here are numbered in groups of 100. For each record the
            // person found by its INN, after DropPassportBK, is flagged with 1 through
            // UpdatePhysPersonsSPFU.
            DataTable t51groupByIPNNotNull = IntTELDANEX.GetFFPEN5_TAB1PNIsNull(perType, CurrentPeriod, Client.Globals.CurrentFirm);
            int spCount = 0;
            long cardcode = 0;
            foreach (DataRow dr in t51groupByIPNNotNull.Rows)
            {
                cardcode = Convert.ToInt64(dr["CARDCODE"]);
                IntTELDANEX.UpdateFFPEN5PNByCode(necw_ipn24, Convert.ToInt64(dr["CODE"]));
                h.UpdatePhysPersonsSPFU(Client.Globals.CurrentFirm, ZvitInterface.ZMonthPersValidate.DropPassportBK(dr["KPU_INN"].ToString().Trim()), 1);
                ++spCount;
                if (spCount % 100 == 0)
                {
                    // A full group of 100 is labelled with 4 pages, one per 25 rows. cardcode
                    // holds the last record's card, so that document's header receives the counts.
                    FormYRLDoc(947, "SPP.TXT", necw_ipn24, 4, 100, Start, cardcode);
                    ++necw_ipn24;
                }
            }

            if (spCount % 100 > 0)
            {
                // A partial batch gets one page per started 25 rows. For example, 60 leftover rows
                // give (60 + 24) / 25 = 3 pages.
                FormYRLDoc(947, "SPP.TXT", necw_ipn24, (spCount % 100 + 24) / 25, spCount % 100, Start, cardcode);
            }

            DataTable t652groupByIPNNotNull = IntTELDANEX.GetFFPEN6_TAB1PNIsNull(perType, CurrentPeriod, Client.Globals.CurrentFirm);
            int bsvCount = 0;
            int page = 1;
            int pageReccount = 0;
            long evpersoncount = 0;

            List<DataRow> queryRows = new List<DataRow>();
            List<DataRow> dt1 = new List<DataRow>();
            List<DataRow> dt2 = new List<DataRow>();
            List<DataRow> dt3 = new List<DataRow>();
            List<DataRow> dt4 = new List<DataRow>();

            // Each row joins the first group whose K column is not null, checked from K1 to K4.
            // Rows with all four null are dropped.
            foreach (DataRow dr in t652groupByIPNNotNull.Rows)
            {
                if (dr["K1"] != DBNull.Value)
                    dt1.Add(dr);
                else if (dr["K2"] != DBNull.Value)
                    dt2.Add(dr);
                else if (dr["K3"] != DBNull.Value)
                    dt3.Add(dr);
                else if (dr["K4"] != DBNull.Value)
                    dt4.Add(dr);
            }

            // Only one group is exported, because each later non-empty test overwrites queryRows.
            // The priority is K4, then K1, K2 and K3. For example, rows in K1 and K3 give the K1
            // group, and the K3 rows stay unnumbered in this run.
            if (dt3.Count > 0)
                queryRows = dt3;

            if (dt2.Count>0)            
                queryRows = dt2;
            
            if (dt1.Count > 0)
                queryRows = dt1;

            if (dt4.Count > 0)
                queryRows = dt4;

            foreach (DataRow dr in queryRows)
            {
                // A row counts only when all nine listed columns are neither null nor empty text.
                // Incomplete rows get no number and no page slot.
                if (dr["KPU_INN"] != DBNull.Value && dr["KPU_FAM"] != DBNull.Value && dr["KPU_IMJ"] != DBNull.Value && dr["TAB1_A6"] != DBNull.Value && dr["TAB1_A7"] != DBNull.Value && dr["TAB1_A8"] != DBNull.Value && dr["TAB1_A9"] != DBNull.Value && dr["TAB1_A10"] != DBNull.Value && dr["TAB1_A11"] != DBNull.Value && !string.IsNullOrEmpty(dr["KPU_INN"].ToString()) && !string.IsNullOrEmpty(dr["KPU_FAM"].ToString()) && !string.IsNullOrEmpty(dr["KPU_IMJ"].ToString()) && !string.IsNullOrEmpty(dr["TAB1_A6"].ToString()) && !string.IsNullOrEmpty(dr["TAB1_A7"].ToString()) && !string.IsNullOrEmpty(dr["TAB1_A8"].ToString()) && !string.IsNullOrEmpty(dr["TAB1_A9"].ToString()) && !string.IsNullOrEmpty(dr["TAB1_A10"].ToString()) && !string.IsNullOrEmpty(dr["TAB1_A11"].ToString()))
                {
                    // The INN is reformatted in the fetched row only. The numbering below does not
                    // read it.
                    StringBuilder inn2344 = new StringBuilder(dr["KPU_INN"].ToString());
                    ZvitInterface.ZMonthPersValidate.FormatINN(inn2344, true);

                    dr["KPU_INN"] = inn2344.ToString();

                    // The batch number is written to a header only when CARDCODE differs from the
                    // previous row's, so a card code that reappears after another one is written
                    // again.
                    long cc = System.Convert.ToInt64(dr["CARDCODE"]);
                    if (evpersoncount != cc)
                    {
                        evpersoncount = cc;
                        IntTELDANEX.UpdateFFPEN6MAINPNByCode(necw_27, cc);
                    }
                    // Rows fill pages of 12, and a batch closes at 25 pages, which is 300 rows. At
                    // the 300th row page is 25, so the label gets 25 pages and 300 rows, and page
                    // restarts at 1 for the next batch.
                    ++bsvCount;
                    ++pageReccount;
                    if (pageReccount % 12 == 0)
                    {
                        if (page % 25 == 0)
                        {
                            FormYRLDoc(948, "IND_BSV.TXT", necw_27, page, pageReccount, Start, evpersoncount);
                            pageReccount = 0;
                            page = 0;
                            ++necw_27;
                        }
                        ++page;
                    }
                }
            }

            // Leftover rows get a label that counts started pages. For example, 30 rows raise page
            // after rows 12 and 24, giving a label with 3 pages and 30 rows.
            if (pageReccount > 0)
            {
                FormYRLDoc(948, "IND_BSV.TXT", necw_27, page, pageReccount, Start, evpersoncount);
            }

            // Shown only when no kind produced a numbered row. The counts of skipped 946 records
            // are still appended in the else branch.
            string message = "Відсутні нові дані для формування\n\n";
            if (indaniCount > 0 || spCount > 0 || Reg_Num > 0 || bsvCount > 0)
            {
                // formDate is built with the same format and the same Start value as every
                // FYR_ROZ_MAIN FORMDATE of this run. PachkaExport depends on this to find the
                // run's labels.
                string formDate = Start.ToString("ddMMyyyyHHmmss");
                // Clears the cached package tree so that the next grid fetch shows the new
                // batches.
                UpdateReports();
                message = "Сформовано\n";
                if (Reg_Num > 0)
                {
                    // Batch and label counts are derived as (rows + limit - 1) / limit. For example,
                    // 85 rows with a limit of 40 give 3 batches. The same pattern applies with 100,
                    // 300 and 25 below.
                    message = message + " (СПП) Список підстав: \n   кількість рядків " + Reg_Num.ToString() + "\n   кількість пачок " + ((Reg_Num + 39) / 40).ToString() + "\n   кількість ярликів " + ((Reg_Num + 39) / 40).ToString() + "\n";
                }
                if (spCount > 0)
                {
                    message = message + " СПИСОК ПРАЦЮЮЧИХ: \n   кількість рядків " + spCount.ToString() + "\n   кількість пачок " + ((spCount + 99) / 100).ToString() + "\n   кількість ярликів " + ((spCount + 99) / 100).ToString() + "\n";
                }
                if (bsvCount > 0)
                {
                    message = message + " БСВ: \n   кількість рядків " + bsvCount.ToString() + "\n   кількість пачок " + ((bsvCount + 299) / 300).ToString() + "\n   кількість ярликів " + ((bsvCount + 299) / 300).ToString() + "\n";
                }
                if (indaniCount > 0)
                {
                    message = message + " IНД.ВIДОМОСТI: \n   кількість звітів " + indaniCount.ToString() + "\n   кількість пачок " + ((indaniCount + 24) / 25).ToString() + "\n   кількість ярликів " + ((indaniCount + 24) / 25).ToString() + "\n";
                }
                if (fsum > 0)
                {
                    message = message + " ПРОПУЩЕНІ ПУСТІ: \n   кількість документів " + fsum.ToString() + "\n";
                }
                if (psum > 0)
                {
                    message = message + " ПРОПУЩЕНІ ПОМИЛКОВІ: \n   кількість документів " + psum.ToString() + "\n";
                }

                message += "\nРобити запис на диск?";

                // Yes starts a plain export to a folder (send 0, not encrypted) of only this run's
                // labels.
                if (MsgBox.Show(message, Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    PachkaExport(0, formDate, false);
                }
            }
            else
            {
                if (fsum > 0)
                {
                    message = message + " ПРОПУЩЕНІ ПУСТІ: \n   кількість документів " + fsum.ToString() + "\n";
                }
                if (psum > 0)
                {
                    message = message + " ПРОПУЩЕНІ ПОМИЛКОВІ: \n   кількість документів " + psum.ToString() + "\n";
                }

                MsgBox.Show(message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Returns true whether or not anything was numbered and whether or not the user chose
            // to export.
            return true;
        }

        #region Private methods
        
		/// <summary>
		/// Upper-cases the first character and lower-cases the rest using the current culture, so
		/// "kOVAL" gives "Koval". An empty string is returned as is. A null value gives an empty
		/// string, because a StringBuilder built from null is empty.
		/// </summary>
		private string GetStrFirstLetterUpper(string str)
		{
			StringBuilder res = new StringBuilder(str);
			if (!string.IsNullOrEmpty(str))
			{
				res.Length = 0;
				res.Append(str[0].ToString().ToUpper());
                if (str.Length >= 2)
                {
                    res.Append(str.Substring(1).ToLower());
                }
			}
			return res.ToString();
        }

        /// <summary>
        /// Конвертує записи таблиці СПП методом ConvertFSPPTAB1ToSRC
        /// </summary>
        private void UpdatePeriod()
        {
            TELDANEXFunc.ConvertFSPPTAB1ToSRC(IntTELDANEX, Client.Globals.CurrentFirm, currentPeriodType, CurrentYear);
        }

        /// <summary>
        /// Empties the package tree and restarts FetchPos. FetchRecords calls it first, so every
        /// fetch rebuilds the tree from scratch and numbers packages again from 1.
        /// </summary>
        private void UpdateReports()
        {
            FetchPos = 0;
            RSL.Clear();
        }

        /// <summary>
        /// Returns the length in bytes, or 0 when the file does not exist. A relative name is
        /// resolved against the process's current directory.
        /// </summary>
        private long GetFileSize(string fname)
        {
            long res = 0;

            if (File.Exists(fname))
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(fname);
                res = fi.Length;
            }
            return res;
        }

        /// <summary>
        /// Creates a form 968 document as the label of one batch and stores its FYR_ROZ_MAIN row.
        /// The row holds the name, batch number, rows (N5), pages (N6), file name (N2) and the
        /// firm's responsible person. For forms 947, 899 and 948 with a positive card code, it also
        /// writes TABLINES, REPPAGES and REP_DATE into that batch's header. Returns 0 when document
        /// creation returns a negative key, otherwise 1.
        /// </summary>
        private int FormYRLDoc(int formCode, string txtFileName, int regNum, int pageNum, int recCnt, DateTime tCreateDate, long cardcode)
        {
            DocCrtParam t = new ZvitInterface.DocCrtParam();

            t.FormCode = 968;
            t.PerDate = CurrentPeriod;
            t.PerType = (EPeriodType)currentPeriodType;
            t.IDOrg = Client.Globals.CurrentFirm;
            t.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;            
            t.CtrlSum = -1;
            t.CrtUserId = Client.Globals.UserID;

            long key = Reps.CreateDocument(t);

            if (key < 0)
            {
                return 0;
            }

            PFUDS.FYR_ROZ_MAINDataTable fm = new PFUDS.FYR_ROZ_MAINDataTable();
            PFUDS.FYR_ROZ_MAINRow mr = (PFUDS.FYR_ROZ_MAINRow)fm.NewFYR_ROZ_MAINRow();

            mr["CARDCODE"] = key;

            DataTable dtFirmInfo = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg).GetOrgInfo(Client.Globals.CurrentFirm, string.Empty);

            string s_FP = string.Empty;
            string s_FN = string.Empty;

            // Sets the long title and the short prefix per form. Any other form code leaves both
            // empty, so VD becomes just ", № пачки N".
            switch (formCode)
            {
                case 947:
                    s_FN = "Список осiб, якi працюють або працювали у страхувальника у звiтному роцi";
                    s_FP = "СП";

                    if (cardcode > 0)
                    {
                        PFUDS.FFPEN5_MAINDataTable dtMain = IntTELDANEX.GetFFPEN5_MAINByCardcode(cardcode);
                        if (dtMain.Rows.Count > 0)
                        {
                            dtMain[0].TABLINES = recCnt;
                            dtMain[0].REPPAGES = pageNum;
                            dtMain[0].REP_DATE = DateTime.Now;
                            IntTELDANEX.UpdateFFPEN5_MAIN(dtMain);
                        }
                        dtMain.Dispose();
                    }
                    break;
                case 899:
                    s_FN = "Список пiдстав, що дають право на застосування пiльг робiтникам пiдприємства при визначеннi пенсiї";
                    s_FP = "СПП";

                    if (cardcode > 0)
                    {
                        DataTable dtMain = IntTELDANEX.GetFSPP_MAINByCardCode(cardcode);
                        if (dtMain.Rows.Count > 0)
                        {
                            dtMain.Rows[0]["TABLINES"] = recCnt;
                            dtMain.Rows[0]["REPPAGES"] = pageNum;
                            dtMain.Rows[0]["REP_DATE"] = DateTime.Now;
                            IntTELDANEX.UpdateFSPP_MAIN(dtMain as PFUDS.FSPP_MAINDataTable);
                        }
                        dtMain.Dispose();
                    }
                    break;
                case 946:
                case 3660:
                    s_FN = "Iндивiдуальнi вiдомостi про ЗО";
                    s_FP = "ІНДАНІ";
                    break;
                case 948:
                    s_FN = "Вiдомостi про осiб, що мають пiдстави для зарахування стажу роботи без сплати страхових внескiв до ПФУ";
                    s_FP = "БСВ";
                    if (cardcode > 0)
                    {
                        PFUDS.FFPEN6_MAINDataTable dtMain = IntTELDANEX.GetFFPEN6_MAINByCode(cardcode);
                        if (dtMain.Rows.Count > 0)
                        {
                            dtMain[0].TABLINES = recCnt;
                            dtMain[0].REPPAGES = pageNum;
                            dtMain[0].REP_DATE = DateTime.Now;
                            IntTELDANEX.UpdateFFPEN6_MAIN(dtMain);
                        }
                        dtMain.Dispose();
                    }
                    break;
            }

            // VD combines the prefix with the batch number, for example "СП, № пачки 12".
            s_FP = s_FP + ", № пачки " + regNum.ToString();
            mr.VD = s_FP;
            // All labels of one run share this stamp. PachkaExport and FetchRecords group labels
            // by it.
            mr.FORMDATE = tCreateDate.ToString("ddMMyyyyHHmmss");
            mr.IDFORM = formCode;
            mr.NAME_DOC = s_FN;
            // Keeps only the part after the last backslash. Without a backslash, LastIndexOf
            // returns -1 and Substring(0) keeps the whole name, so "SPP.TXT" stays "SPP.TXT".
            mr.N2 = txtFileName.Substring(txtFileName.LastIndexOf(@"\") + 1);
            mr.N3 = "ГМД";
            mr.N4 =  GetFileSize(txtFileName).ToString();
            // N5, N6 and NUM_REG are the values PachkaExport, FormYRL and FetchRecords read back
            // to rebuild and label each batch.
            mr.N5 = recCnt.ToString();
            mr.N6 = pageNum.ToString();
            mr.NUM_REG = regNum.ToString();

            if (dtFirmInfo.Rows.Count > 0)
            {
                // PFURESP selects which person columns fill KPU_INN and KPU_FAM: 0 the LEAD*
                // columns, 1 the CHIEFACC* columns, 2 the PFUOTV* columns. Non-numeric text parses
                // to 0. Any other number leaves both fields unset but is still stored in
                // FIRM_PFUOTV.
                if (dtFirmInfo.Rows[0]["PFURESP"] != DBNull.Value)
                {
                    int pfuresp = 0;
                    int.TryParse(dtFirmInfo.Rows[0]["PFURESP"].ToString(), out pfuresp);
                    switch (pfuresp)
                    {
                        case 0:
                            mr.KPU_INN = dtFirmInfo.Rows[0]["LEADINDTAX"].ToString();
                            mr.KPU_FAM = dtFirmInfo.Rows[0]["LEADFIO"].ToString();
                            break;
                        case 1:
                            mr.KPU_INN = dtFirmInfo.Rows[0]["CHIEFACCINDTAX"].ToString();
                            mr.KPU_FAM = dtFirmInfo.Rows[0]["CHIEFACCFIO"].ToString();
                            break;
                        case 2:
                            mr.KPU_INN = dtFirmInfo.Rows[0]["PFUOTVINN"].ToString();
                            mr.KPU_FAM = dtFirmInfo.Rows[0]["PFUOTVFIO"].ToString();
                            break;
                    }
                    mr.FIRM_PFUOTV = pfuresp;
                }

                if (dtFirmInfo.Rows[0]["PFUDEPT"] != System.DBNull.Value)
                {
                    mr.FIRM_PFUDEPT = dtFirmInfo.Rows[0]["PFUDEPT"].ToString();
                }

                mr.FIRM_PFUNUM = dtFirmInfo.Rows[0]["PFUNUM"].ToString();
                // The name is looked up in the "hbpfu" reference by PFUNUM.
                mr.FIRM_PFUNAME = FormZvitSpr.GetSprRecord("hbpfu", mr.FIRM_PFUNUM)["NAME"].ToString();

                if (dtFirmInfo.Rows[0]["CATPLATNUM"] != System.DBNull.Value)
                {
                    // double.Parse uses the current culture and throws on text that is not a
                    // number.
                    mr.FIRM_PLTYPE = double.Parse(dtFirmInfo.Rows[0]["CATPLATNUM"].ToString());
                }

                mr.REP_DATE = System.DateTime.Now;
                mr.REP_PERDAT = CurrentPeriod;
                mr.REP_PERTYP = (int)currentPeriodType;

                mr.FIRM_NAME = dtFirmInfo.Rows[0]["NAME"].ToString();
                mr.FIRM_EDRPOU = dtFirmInfo.Rows[0]["EDRPOU"].ToString();

                mr.FIRM_BUH = dtFirmInfo.Rows[0]["CHIEFACCFIO"].ToString();
                mr.FIRM_BUHINN = dtFirmInfo.Rows[0]["CHIEFACCINDTAX"].ToString();

                mr.FIRM_RUK = dtFirmInfo.Rows[0]["LEADFIO"].ToString();
                mr.FIRM_RUKINN = dtFirmInfo.Rows[0]["LEADINDTAX"].ToString();
                dtFirmInfo.Dispose();
            }

            fm.AddFYR_ROZ_MAINRow(mr);
            IntTELDANEX.UpdateFyr_Roz_Main(fm);
            // The label is saved first, and only then is its document status set to Owner.
            Reps.SaveDocStatus(key, (int)DocSignState.Owner);
            return 1;
        }

        /// <summary>
        /// Exports the batches whose labels carry FORMDATE sFormDate. With send 0 and isCrypted
        /// false, the archive and inner zips are copied to a chosen folder. With isCrypted and send
        /// 0, the archive is signed, encrypted for a chosen recipient and written to the folder.
        /// With send above 0, it is signed and mailed. Returns true only when the export completes.
        /// Any exception is shown in a message and returns false. When no label matches sFormDate,
        /// the method returns false without a message.
        /// </summary>
        public bool PachkaExport(int send, string sFormDate, bool isCrypted)
        {
            // The key check covers the document date of December 1 of CurrentYear with period type
            // 30, and its result decides which exports may proceed.
            ZvitInterface.ExeCryptor.KeyChkResult cr = 
                MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>().CanProcessDocDate(
                Client.Globals.CurrentFirm, "P0400B01", new DateTime(CurrentYear, 12, 1), 30,
                ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization, SubSystems.TELDANEX, 
                Client.Globals.InteropMode == PrgInteropMode.Mail
            );
            
            // A NotCryptExport result still allows a plain folder export, but neither an encrypted
            // export nor sending.
            if( send == 0 && ! isCrypted && cr == ExeCryptor.KeyChkResult.NotCryptExport )
            {
                cr = ExeCryptor.KeyChkResult.Ok;
            }

            if (cr == ExeCryptor.KeyChkResult.Ok)
            {             
                // Every text file is appended into this folder, so leftovers would be merged into
                // the new files. It is deleted after zipping and in the error handler.
                string TempPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), expPath);

                string EDRPOU = Client.Globals.CurrentFirmEDRPOU;
                int errors = 0;
                int totRecCnt = 0;
                if (sFormDate.Length < 1)
                {
                    return false;
                }
                if (send == 0)
                {
                    // outDir is set only on this path. The encrypted branch below writes to it,
                    // which works because encryption without sending also has send 0.
                    FolderBrowserDialog d = new FolderBrowserDialog();
                    d.Description = "Вибiр директорiї";
                    if (d.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                    outDir = d.SelectedPath;

                    d.Dispose();
                }
                object lastWait = null;
                // Each row of this table is one label of the run and is turned into one REPSTRUCT.
                DataTable tZvit = IntTELDANEX.ExportTELDANEX(currentPeriodType, new DateTime(CurrentYear, 12, 1), Client.Globals.CurrentFirm, sFormDate);

                if (tZvit.Rows.Count > 0)
                {
                    List<string> prnf = new List<string>();
                    try
                    {
                        lastWait = Client.Globals.MainWindow.ShowWait("Чекайте, триває експорт звітності...");
                        int k = 0;
                        // The sums are cleared before any form 946 record is exported, so the
                        // printout covers only this export.
                        InitExport(CurrentYear);
                        foreach (DataRow dr in tZvit.Rows)
                        {
                            REPSTRUCT r = new REPSTRUCT();
                            
                            r.IDFORM = 0;
                            // When IDFORM is missing or below 1, it is derived from the file name
                            // in N2, and the first matching substring wins. A name that matches
                            // none leaves IDFORM 0, and the switch skips the label.
                            int.TryParse(dr["IDFORM"].ToString(), out r.IDFORM);
                            
                            if (r.IDFORM < 1)
                            {
                                string fname = dr["N2"].ToString().ToUpper();
                                if (fname.IndexOf("LAB_PLG") != -1)
                                {
                                    r.IDFORM = 899;
                                }
                                else if (fname.IndexOf("PLG_LST") != -1)
                                {
                                    r.IDFORM = 899;
                                }
                                else if (fname.IndexOf("INDANI") != -1)
                                {
                                    r.IDFORM = 946;
                                }
                                else if (fname.IndexOf("SPP") != -1)
                                {
                                    r.IDFORM = 947;
                                }
                                else if (fname.IndexOf("IND_BSV") != -1)
                                {
                                    r.IDFORM = 948;
                                }
                            }

                            // Convert.ToInt32 throws on a null or out-of-range CARDCODE, and the
                            // catch below then aborts the whole export.
                            r.CardCode = Convert.ToInt32(dr["CARDCODE"]);
                            r.Num_Reg = Convert.ToInt32(dr["NUM_REG"]);
                            r.Lines = Convert.ToInt32(dr["N5"]);
                            r.Lists = Convert.ToInt32(dr["N6"]);
                            r.FormDate = dr["FORMDATE"].ToString();
                            r.Name_Doc = dr["NAME_DOC"].ToString();
                            r.crtDate = Convert.ToDateTime(dr["CRTDATE"]);

                            if (!Directory.Exists(TempPath))
                            {
                                Directory.CreateDirectory(TempPath);
                            }

                            int formcode = r.IDFORM;

                            switch (formcode)
                            {
                                case 899:
                                    // Each 899 header with this batch number has its rows appended
                                    // to PLG_LST.TXT. The label line goes to LAB_PLG.TXT. The
                                    // stored size is that of the whole shared file after this
                                    // batch.
                                    DataTable tSPP = IntTELDANEX.GETFSSPP_MAINByPN(currentPeriodType, CurrentPeriod, Client.Globals.CurrentFirm, r.Num_Reg);
                                    foreach (DataRow dr2 in tSPP.Rows)
                                    {
                                        ++totRecCnt;
                                        k = Convert.ToInt32(dr2["CARDCODE"]);
                                        ExportSPPIDTxt(k, prnf, r.Num_Reg);
                                    }
                                    FormYRL(r.CardCode, "LAB_PLG.TXT");
                                    string plgFilename = System.IO.Path.Combine(TempPath, "PLG_LST.TXT");
                                    IntTELDANEX.UpdatePackageFileSizeByCardcode(r.CardCode, GetFileSize(plgFilename));
                                    break;

                                case 946:
                                case 3312:
                                case 3660:
                                    // The form 946 records of the batch are appended through one
                                    // stream, which is closed in finally even when a record fails.
                                    // errors counts every record written here, and a positive
                                    // count later decides whether the totals printout is shown.
                                    string indaniFilename = System.IO.Path.Combine(TempPath, "INDANI.TXT");
                                    DataTable tINDANI = IntTELDANEX.GetFINDANIByPN(currentPeriodType, CurrentPeriod, Client.Globals.CurrentFirm, r.Num_Reg);

                                    if (tINDANI.Rows.Count > 0)
                                    {
                                        System.IO.FileStream pen4TxtAppend = System.IO.File.Open(indaniFilename, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                                        try
                                        {
                                            foreach (DataRow dr1 in tINDANI.Rows)
                                            {
                                                ++totRecCnt;
                                                k = Convert.ToInt32(dr1["CARDCODE"]);
                                                ExportPEN4Txt(k, prnf, pen4TxtAppend);
                                                ++errors;
                                            }
                                            pen4TxtAppend.Flush();
                                        }
                                        finally
                                        {
                                            pen4TxtAppend.Close();
                                        }
                                        FormYRL(r.CardCode, "LAB_IND.TXT");
                                        IntTELDANEX.UpdatePackageFileSizeByCardcode(r.CardCode, GetFileSize(indaniFilename));
                                    }
                                    break;

                                case 947:
                                    // Each person line is "INN|surname|name|patronymic|PN|" in
                                    // upper case. The stream is opened once per batch in append
                                    // mode.
                                    DataTable tSPPTAB1 = IntTELDANEX.GetFPEN5_TAB1ByPN(currentPeriodType, CurrentPeriod, Client.Globals.CurrentFirm, r.Num_Reg);
                                    string fnamePen5TabAnk = System.IO.Path.Combine(TempPath, "SPP.TXT");
                                    System.IO.FileStream outf = null;
                                    outf = System.IO.File.Open(fnamePen5TabAnk, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                                    foreach (DataRow dr2 in tSPPTAB1.Rows)
                                    {
                                        StringBuilder ssppl = new StringBuilder();
                                        ssppl.Append(dr2["KPU_INN"].ToString());
                                        ssppl.Append("|" + dr2["KPU_FAM"].ToString());
                                        ssppl.Append("|" + dr2["KPU_IMJ"].ToString());
                                        ssppl.Append("|" + dr2["KPU_OTC"].ToString());
                                        ssppl.Append("|" + dr2["PN"].ToString() + "|" + Environment.NewLine);
                                        // Code page 866 has no Ukrainian і/І, so they are swapped
                                        // for the look-alike Latin letters. Otherwise the encoder
                                        // would write '?'.
                                        ssppl.Replace('і', 'i');
                                        ssppl.Replace('І', 'I');
                                        string xx = ssppl.ToString().ToUpper();
                                        byte[] buff = Encoding.GetEncoding(866).GetBytes(xx);
                                        // Code page 866 is single-byte, so the character count
                                        // equals the buffer length and the whole buffer is
                                        // written.
                                        outf.Write(buff, 0, Encoding.GetEncoding(866).GetCharCount(buff));
                                    }
                                    outf.Flush();
                                    outf.Close();
                                    FormYRL(r.CardCode, "LAB_ANK.TXT");
                                    IntTELDANEX.UpdatePackageFileSizeByCardcode(r.CardCode, GetFileSize(fnamePen5TabAnk));
                                    break;

                                case 948:
                                    // ExportPEN6Txt appends the lines of each form 948 header with
                                    // this batch number to IND_BSV.TXT.
                                    foreach (DataRow dr11 in IntTELDANEX.GetFPEN6_MAINByPN(currentPeriodType, CurrentPeriod, Client.Globals.CurrentFirm, r.Num_Reg).Rows)
                                    {
                                        ++totRecCnt;
                                        k = Convert.ToInt32(dr11["CARDCODE"]);
                                        ExportPEN6Txt(k, prnf);
                                    }
                                    FormYRL(r.CardCode, "LAB_BSV.TXT");
                                    string bsvfilename = System.IO.Path.Combine(TempPath, "IND_BSV.TXT");
                                    IntTELDANEX.UpdatePackageFileSizeByCardcode(r.CardCode, GetFileSize(bsvfilename));
                                    break;
                            }
                        }

                        // Each kind's data file and label file are zipped under a fixed name.
                        // ZipFiles writes nothing when any of its files is missing, so a kind
                        // absent from this run yields no inner zip.
                        string zipTemPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"zvit9\tmp\zip");
                        if (!Directory.Exists(zipTemPath)) Directory.CreateDirectory(zipTemPath);

                        ZipFiles(System.IO.Path.Combine(zipTemPath, "indani_b.zip"), new string[] { System.IO.Path.Combine(TempPath, "IND_BSV.TXT"), System.IO.Path.Combine(TempPath, "LAB_BSV.TXT") });
                        ZipFiles(System.IO.Path.Combine(zipTemPath, "pidst_t.zip"), new string[] { System.IO.Path.Combine(TempPath, "PLG_LST.TXT"), System.IO.Path.Combine(TempPath, "LAB_PLG.TXT") });
                        ZipFiles(System.IO.Path.Combine(zipTemPath, "indani_t.zip"), new string[] { System.IO.Path.Combine(TempPath, "INDANI.TXT"), System.IO.Path.Combine(TempPath, "LAB_IND.TXT") });
                        // Built after all form 946 records have added to the sums. The count
                        // passed is errors, the number of form 946 records written.
                        ExportFPEN4TotalPrn(prnf, errors, CurrentYear);
                        ZipFiles(System.IO.Path.Combine(zipTemPath, "drfo_t.zip"), new string[] { System.IO.Path.Combine(TempPath, "SPP.TXT"), System.IO.Path.Combine(TempPath, "LAB_ANK.TXT") });
                        ZipFiles(System.IO.Path.Combine(zipTemPath, "pidpr_t.zip"), new string[] { System.IO.Path.Combine(TempPath, "PIDPR.TXT") });

                        // The text files are no longer needed once they are zipped.
                        if (Directory.Exists(TempPath))
                        {
                            Directory.Delete(TempPath, true);
                        }

                        DataTable rowOrg = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg).GetOrgInfo(Client.Globals.CurrentFirm, string.Empty);
                        // Rows[0] throws when the firm has no info row, and the catch below
                        // reports it.
                        string pfunum_1 = rowOrg.Rows[0]["PFUNUM"].ToString();
                        DateTime nowDateTime = DateTime.Now;
                        string timeStamp = nowDateTime.ToString("ddMMyyyyHHmmss");
                        string firm_edrpou = EDRPOU;

                        // The firm code is padded with 'Z' to 10 characters: 8 characters get
                        // "ZZ", 9 get "Z", and other lengths stay unchanged.
                        if (firm_edrpou.Length == 8)
                        {
                            firm_edrpou = firm_edrpou + "ZZ";
                        }
                        if (firm_edrpou.Length == 9)
                        {
                            firm_edrpou = firm_edrpou + "Z";
                        }

                        // A non-empty PFUDEPT replaces DEPT. The result is padded with 'Z' to 5
                        // characters, so "12" becomes "12ZZZ". Longer values are not cut.
                        string teldanexDept = rowOrg.Rows[0]["DEPT"].ToString();
                        string teldanexDept_tmp = string.Empty;
                        if (rowOrg.Rows[0]["PFUDEPT"] != DBNull.Value)
                        {
                            teldanexDept_tmp = rowOrg.Rows[0]["PFUDEPT"].ToString();
                        }
                        if (!string.IsNullOrEmpty(teldanexDept_tmp))
                        {
                            teldanexDept = teldanexDept_tmp;
                        }
                        teldanexDept = teldanexDept.PadRight(5, 'Z');

                        string priznakDateVkl = "0";
                        if (send > 0)
                            priznakDateVkl = "D";
                        
                        // The archive name is built from PFUNUM, the padded firm code, the padded
                        // department, the 14-digit timestamp, "SPYA" and the flag ('D' when
                        // sending, otherwise '0'), with the ".PFZ" extension, all upper-cased.
                        string zipfile = pfunum_1 + firm_edrpou + teldanexDept + timeStamp + "SPYA" + priznakDateVkl + ".PFZ";
                        zipfile = zipfile.ToUpper();

                        // The outer archive is written into the same zip folder. GetFiles is
                        // evaluated before the file is created, so the archive does not include
                        // itself.
                        ZipFiles(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"zvit9\tmp\zip\" + zipfile), System.IO.Directory.GetFiles(zipTemPath));
                        // The archive name is stored on the run's labels, where FetchRecords reads
                        // it as FILENAME to look up receipts.
                        IntTELDANEX.UpdatePackageFileNamebyFormdate(sFormDate, zipfile);

                        // Both operands are bool, so '|' gives the same result as '||' here, only
                        // without short-circuiting.
                        if (send > 0 | isCrypted) //If send document
                        {
                            // The first label's card code is the document under which the archive
                            // is registered for signing.
                            long dkey = tZvit.Columns.Contains("CARDCODE") ? Convert.ToInt64(tZvit.Rows[0]["CARDCODE"]) : 0;
                            byte[] dincode = System.IO.File.ReadAllBytes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"zvit9\tmp\zip\" + zipfile));
                            RepDS.DOCSIGNDataTable dsr = Reps.SetDocumentToSigningReestr(dkey, dincode, zipfile, null);

                            RepDS.DOCSIGNRow row = dsr.Count > 0 ? dsr[0] : null;
                            DocSigner signer = DocSigner.CreateInstance(row, ZFormPartSubSys.Head, SubSystems.TELDANEX);

                            List<SignFileInfo> fileList = new List<SignFileInfo>();

                            // Inner zips are collected in a fixed order, and only those that
                            // exist. The same order is used when they are re-zipped below.
                            if (System.IO.File.Exists(System.IO.Path.Combine(zipTemPath, "indani_b.zip"))) {
                                byte[] indani_b = System.IO.File.ReadAllBytes(System.IO.Path.Combine(zipTemPath, "indani_b.zip"));
                                fileList.Add(new SignFileInfo() { fileBody = indani_b, fileName = "indani_b.zip" });
                            }

                            if (System.IO.File.Exists(System.IO.Path.Combine(zipTemPath, "pidst_t.zip"))) {
                                byte[] pidst_t = System.IO.File.ReadAllBytes(System.IO.Path.Combine(zipTemPath, "pidst_t.zip"));
                                fileList.Add(new SignFileInfo() { fileBody = pidst_t, fileName = "pidst_t.zip" });
                            }

                            if (System.IO.File.Exists(System.IO.Path.Combine(zipTemPath, "indani_t.zip"))) {
                                byte[] indani_t = System.IO.File.ReadAllBytes(System.IO.Path.Combine(zipTemPath, "indani_t.zip"));
                                fileList.Add(new SignFileInfo() { fileBody = indani_t, fileName = "indani_t.zip" });
                            }

                            if (System.IO.File.Exists(System.IO.Path.Combine(zipTemPath, "drfo_t.zip"))) {
                                byte[] drfo_t = System.IO.File.ReadAllBytes(System.IO.Path.Combine(zipTemPath, "drfo_t.zip"));
                                fileList.Add(new SignFileInfo() { fileBody = drfo_t, fileName = "drfo_t.zip" });
                            }

                            if (System.IO.File.Exists(System.IO.Path.Combine(zipTemPath, "pidpr_t.zip"))) {
                                byte[] pidpr_t = System.IO.File.ReadAllBytes(System.IO.Path.Combine(zipTemPath, "pidpr_t.zip"));
                                fileList.Add(new SignFileInfo() { fileBody = pidpr_t, fileName = "pidpr_t.zip" });
                            }


                            bool sres = false;
                            // All signing runs in one crypto transaction, and EndCryptoTrans runs
                            // in finally even when a file fails to sign and the method returns.
                            Guid? ctf = DocSigner.BeginCryptoTrans(true);
                            try
                            {
                                // Each inner zip is signed separately. Its bytes are placed in
                                // row.SIGNFILE with state Input, and the signed bytes are read
                                // back from the same field. The first failure returns false.
                                for (int i = 0; i < fileList.Count; i++)
                                {
                                    row.SIGNFILE = fileList[i].fileBody;
                                    row.STATE = (int)DocSignState.Input;

                                    if (signer.MakeSpecialDocAllSign(false, true, false, SubSystems.TELDANEX, ctf))
                                        fileList[i].fileBody = row.SIGNFILE;
                                    else
                                        return false;
                                }

                                // The signed inner files are re-zipped in memory at level 9 with
                                // Zip64 off. The result replaces row.SIGNFILE and is signed once
                                // more as a whole under the archive name.
                                MemoryStream ms2 = new MemoryStream();
                                ZipOutputStream zipStream = new ZipOutputStream(ms2);
                                zipStream.SetLevel(9);
                                zipStream.UseZip64 = UseZip64.Off;
                                foreach (SignFileInfo fl in fileList)
                                {
                                    ZipEntry entry = new ZipEntry(fl.fileName);
                                    zipStream.PutNextEntry(entry);
                                    zipStream.Write(fl.fileBody, 0, fl.fileBody.Length);
                                }

                                zipStream.Close();

                                row.SIGNFILE = ms2.ToArray();
                                ms2.Close();
                                row.STATE = (int)DocSignState.Input;
                                row.FILENAME = zipfile;

                                sres = signer.MakeSpecialDocAllSign(true, false, true, SubSystems.TELDANEX, ctf);
                            }
                            finally
                            {
                                DocSigner.EndCryptoTrans(ctf);
                            }

                            if (sres)
                            {
                                // For an encrypted export, the signed archive is LZMA-packed and
                                // an owner certificate and key are picked. The key falls back to a
                                // selection dialog. The user then chooses a recipient address, and
                                // the packed data is sealed into a mail block written to outDir.
                                // Each missing piece returns false.
                                if (isCrypted && send == 0)
                                {
                                    byte[] fileNz = null;
                                    ZvitInterface.UniCrypt.ZipPacker.PackXmlLZMA(row.SIGNFILE, out fileNz);
                                    CertDS.CERTIFDataTable dtOrgCert = MailerCommons.GetOrgCertBySignLevelForEncipher(ZvitClientInterface.Client.Globals.Ctx, DocSignState.Owner, true);
                                    if (dtOrgCert == null || dtOrgCert.Rows.Count == 0)
                                    {
                                        ZvitClientInterface.MsgBox.Show(MailResource.ErrNoStampKeys, ZvitClientInterface.Client.Globals.PrgName,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return false;
                                    }

                                    CertDS.CERTIFRow orgCert = dtOrgCert[0];
                                    DocSigner.CertSKeyInfo ski = DocSigner.GetCertKeyInfoBySignInfo(DocSignState.Owner, null, CertAppointment.Encrypt, null);

                                    if (ski == null)
                                    {
                                        FormSelectCert frmEval = new FormSelectCert(DocSignState.Owner, dtOrgCert, null);
                                        if (frmEval.ShowDialog() == DialogResult.OK)
                                        {
                                            ski = frmEval.CertSKeyInfo;
                                        }
                                    }

                                    if (ski == null)
                                    {
                                        return false;
                                    }

                                    // dr starts null, so the address dialog is always shown.
                                    ZvitData.MailAddrBookDS.ADDRBOOKRow dr = null;
                                    if (dr == null)
                                    {
                                        int pgroup = 0;
                                        int sgroup = ZvitInterface.ObjHelper.GetReps.GetFormPrtGrpByDocSign((long)row.CODE);
                                        dr = EvreTix.Mail.FormSelAddr.ShowSelAddr(new ZvitInterface.MailAddrType[] { ZvitInterface.MailAddrType.PeerInner }, pgroup, false, sgroup);
                                    }

                                    if (dr == null)
                                    {
                                        return false;
                                    }

                                    string cname = string.Empty;
                                    var dt2 = Mailer.GetSertByAddr(MailAddrType.PeerInner, dr, out cname, ZFormPartSubSys.All);

                                    if (dt2 == null)
                                    {
                                        return false;
                                    }

                                    byte[] recipient = dt2.CERTDATA;

                                    if (recipient == null || recipient.Length == 0)
                                    {
                                        return false;

                                    }
                                    string fx = row.FILENAME;
                                    ZvitInterface.Mail.MailHeader h2 = new ZvitInterface.Mail.MailHeader(false,
                                        ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Mail, 1
                                    );
                                    h2.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.Subject, fx);
                                    h2.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.SrcUID, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU);
                                    h2.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.SrcUIDReal, ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU);
                                    h2.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.SrcName, ZvitClientInterface.Client.Globals.CurrentFirmName);
                                    h2.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.DstName, cname);
                                    h2.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.CrDate, DateTime.Now.ToString("yyyyMMddHHmmss"));
                                    // Any FileMd5 entry is removed from the header before the
                                    // block is built.
                                    if (h2.ContainsKey(ZvitInterface.Mail.MailHeader.GetHeaderKeyName(ZvitInterface.Mail.MailHeader.HeaderKeys.FileMd5)))
                                    {
                                        h2.Remove(ZvitInterface.Mail.MailHeader.GetHeaderKeyName(ZvitInterface.Mail.MailHeader.HeaderKeys.FileMd5));
                                    }

                                    byte[] data2 = ZvitInterface.Mail.MailMsgBlock.MakeBlock(ZvitClientInterface.Client.Globals.UserID, h2, fileNz, recipient, orgCert.CERTDATA, ski.SKeyBuffer, ski.SKeyPwd);

                                    if (data2 == null)
                                    {
                                        return false;
                                    }

                                    row.SIGNFILE = data2;
                                    System.IO.File.WriteAllBytes(System.IO.Path.Combine(outDir, row.FILENAME), row.SIGNFILE);
                                    Directory.Delete(zipTemPath, true);
                                }
                                else
                                {
                                    // Sending hands the signed document, identified by row.CODE,
                                    // to the mailer. Both outcomes delete the zip folder, and a
                                    // failed send returns false.
                                    Mailer mail = ZvitClientInterface.Utils.GetMailer();
                                    long cardCode = (long)row.CODE;
                                    int type = 1;
                                    int addr = 0;
                                    var res = mail.Send(cardCode, null, (ZvitInterface.MailAddrType)type, addr.ToString(), null);

                                    if (!res)
                                    {
                                        Directory.Delete(zipTemPath, true);
                                        return res;
                                    }
                                    Directory.Delete(zipTemPath, true);
                                }
                            }
                            else
                            {
                                Directory.Delete(zipTemPath, true);
                                return false;
                            }
                        }
                        else
                        {                            
                            // A plain export copies everything in the zip folder, both the inner
                            // zips and the .PFZ archive, into outDir, overwriting files of the
                            // same name.
                            foreach (string fileName in System.IO.Directory.GetFiles(zipTemPath))
                            {
                                System.IO.File.Copy(fileName, Path.Combine(outDir, Path.GetFileName(fileName)), true);
                            }
                            Directory.Delete(zipTemPath, true);
                        }
                    }
                    catch (System.Exception x)
                    {
                        // Cleanup ignores an IOException, so the message shows the error that
                        // stopped the export.
                        if (Directory.Exists(TempPath))
                        {
                            try
                            {
                                Directory.Delete(TempPath, true);
                            }
                            catch (IOException)
                            {
                            }
                        }
                        MsgBox.Show("Під час експорту сталася помилка." + Environment.NewLine + Environment.NewLine + x.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    finally
                    {
                        // Runs on every exit from the try block, including the early returns, so
                        // the wait indicator is always hidden.
                        if (lastWait != null)
                            Client.Globals.MainWindow.HideWait(lastWait);
                    }
                    MsgBox.Show("Експорт даних виконанo вдало", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The totals printout is shown only when form 946 records were exported. The
                    // form feed that starts its first line is removed for on-screen display.
                    if (errors > 0 && prnf.Count > 0)
                    {
                        prnf[0] = prnf[0].Replace("\f", "");
                        StringBuilder prnfs = new StringBuilder();
                        foreach (string s in prnf)
                        {
                            prnfs.Append(s + Environment.NewLine);
                        }

                        FormTextPrm.CallFormTextPrm(CurrentYear, prnfs.ToString());
                    }

                    return true;
                }
            }
            else
            {
                MsgBox.Show(cr == ExeCryptor.KeyChkResult.CompFirmNotFound ? EvreTix.Properties.Resources.CmplInvalid :
                    ZvitClientInterface.LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);                    
            }

            // Also reached when the label query for sFormDate returns no rows.
            return false;
        }
        
		/// <summary>
		/// Creates the zip only when every listed file exists. Otherwise it returns without
		/// creating anything. Each file is read whole into memory and stored under its bare name at
		/// level 9 with Zip64 off.
		/// </summary>
		private void ZipFiles(string zipFilePath, params string[] filenames)
		{
			foreach (string fn in filenames)
			{
				if (!File.Exists(fn)) 
				{
					return;
				}
			}
			ZipOutputStream zipStream = new ZipOutputStream(File.Create(zipFilePath));
			zipStream.SetLevel(9);
			zipStream.UseZip64 = UseZip64.Off;
			foreach (string filename in filenames) 
			{
				FileStream fileStream = File.OpenRead(filename);
				byte[] buffer = new byte[fileStream.Length];
				fileStream.Read(buffer, 0, buffer.Length);
				ZipEntry entry = new ZipEntry(Path.GetFileName(filename));
				zipStream.PutNextEntry(entry);
				zipStream.Write(buffer, 0, buffer.Length);
				fileStream.Close();
			}
			zipStream.Finish();
			zipStream.Close();
			return;
		}
		
		/// <summary>
		/// Appends one label line for a batch to yrlFileName in the temporary folder. The fields
		/// are "1", NUM_REG, EDRPOU, department, "1", N2, an empty field, N5, the responsible
		/// person's tax number, the current date and "2.37W". It opens the batch's label document
		/// to read MAIN and closes it after writing. Always returns true unless a step throws.
		/// </summary>
		private bool FormYRL(int cardCode, string yrlFileName)
		{
			DataRow dr = Reps.OpenDocument(cardCode, true).GetDocumentDS().Tables["MAIN"].Rows[0];
			string fullFileName = System.IO.Path.Combine(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), expPath), yrlFileName);
			System.IO.FileStream outf = null;
			outf = System.IO.File.Open(fullFileName, System.IO.FileMode.Append, System.IO.FileAccess.Write);
			int pn = Convert.ToInt32(dr["NUM_REG"]);
			int rl = Convert.ToInt32(dr["N5"]);
			string n2 = dr["N2"].ToString();
			DataRow dt = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg).GetOrgInfo(Client.Globals.CurrentFirm, string.Empty).Rows[0];
			StringBuilder yrlz = new StringBuilder("1");
			yrlz.Append("|" + pn.ToString());
			SetVal(dt, "EDRPOU", ref yrlz, 0);
			// A non-empty PFUDEPT replaces DEPT, as in the archive name.
			if (dt["PFUDEPT"] != DBNull.Value && !string.IsNullOrEmpty(dt["PFUDEPT"].ToString()))
			{
				SetVal(dt, "PFUDEPT", ref yrlz, 0);
			}
			else
			{
				SetVal(dt, "DEPT", ref yrlz, 0);
			}
			yrlz.Append("|1");
			yrlz.Append("|" + n2 + "|");
			yrlz.Append("|" + rl.ToString());
			// The tax number field is added only for PFURESP 0, 1 or 2. A null or other value
			// leaves the line one field shorter.
			if (dt["PFURESP"] != DBNull.Value)
			{
				int pfuresp = 0;
				int.TryParse(dt["PFURESP"].ToString(), out pfuresp);
				switch (pfuresp)
				{
					case 0:
						SetVal(dt, "LEADINDTAX", ref yrlz, 0);
						break;
					case 1:
						SetVal(dt, "CHIEFACCINDTAX", ref yrlz, 0);
						break;
					case 2:
						SetVal(dt, "PFUOTVINN", ref yrlz, 0);
						break;
				}
			}
			char curDatesep = this.dateSeparator;
			this.dateSeparator = '/';
			// The date is written as d/M/yyyy, for example 7/11/2024. The Replace keeps '/' under
			// cultures whose date separator is '.'.
			yrlz.Append("|" + DateTime.Now.ToString(shortDateFormat).Replace('.', '/'));
			yrlz.Append("|2.37W|" + Environment.NewLine);
			this.dateSeparator = curDatesep;
			string s = yrlz.ToString();
			byte[] buff = Encoding.GetEncoding(866).GetBytes(s);
			outf.Write(buff, 0, Encoding.GetEncoding(866).GetByteCount(s));
			outf.Flush();
			outf.Close();
			Reps.CloseDocument(cardCode);
			return true;
		}
		
		/// <summary>
		/// Appends the value of column fn to dest, preceded by '|' when dest already has content.
		/// nullIfZero selects a mode: 0 plain text; 1 turns "0" into empty; 2 rounds float, double
		/// or decimal columns to 2 places; 3 turns empty into "0"; 4 rounds like 2 and turns a zero
		/// result into empty. The result is always upper-cased and trimmed.
		/// </summary>
		private void SetVal(DataRow src, string fn, ref StringBuilder dest, int nullIfZero)
		{
			// The format fields are forced to fixed values for the duration of the call and
			// restored at the end.
			char curSep = decimalSeparator;
			decimalSeparator = '.';
			char curDatesep = dateSeparator;
			dateSeparator = '/';
			string curFormat = shortDateFormat;
			shortDateFormat = "d/M/yyyy";
			try
			{
				string s = string.Empty;
				if (dest.Length > 0)
				{
					dest.Append("|");
				}
				// A null or empty value leaves s empty, which modes 1 and 4 keep and mode 3 turns
				// into "0".
				if (src[fn] != DBNull.Value && !string.IsNullOrEmpty(src[fn].ToString()))
				{
					s = src[fn].ToString();
				}
				if (src[fn] != DBNull.Value && (src.Table.Columns[fn].DataType == typeof(float) ||
					src.Table.Columns[fn].DataType == typeof(double) ||
					src.Table.Columns[fn].DataType == typeof(decimal)))
				{
					if (nullIfZero == 2)
					{
						// Rounds away from zero and prints without trailing zeros. 1234.567
						// becomes "1234.57", and a culture comma is replaced by '.'. A value of 0
						// prints as "0".
						s = System.Math.Round(System.Convert.ToDouble(src[fn]), 2, MidpointRounding.AwayFromZero).ToString().Replace(',', this.decimalSeparator);
					}
				}
				if (src[fn] != DBNull.Value && (src.Table.Columns[fn].DataType == typeof(float) ||
					src.Table.Columns[fn].DataType == typeof(double) ||
					src.Table.Columns[fn].DataType == typeof(decimal)))
				{
					if (nullIfZero == 4)
					{
						s = System.Math.Round(System.Convert.ToDouble(src[fn]), 2, MidpointRounding.AwayFromZero).ToString().Replace(',', this.decimalSeparator);
					}
				}
				s = s.ToUpper().Trim();
				if (nullIfZero == 1 && s == "0")
				{
					s = string.Empty;
				}
				if (nullIfZero == 3 && s == string.Empty)
				{
					s = "0";
				}
				if (nullIfZero == 4 && (s == "0.00" || s == "0"))
				{
					s = string.Empty;
				}
				dest.Append(s);
			}
			catch (System.Exception xx)
			{
				throw new Exception(xx.Message);
			}
			decimalSeparator = curSep;
			dateSeparator = curDatesep;
			shortDateFormat = curFormat;
		}
		
		/// <summary>
		/// Zeros every slot of the five sum arrays so that each export starts its totals from
		/// nothing.
		/// </summary>
		private void InitExport(int CurrentYear)
		{
			for (int m = 0; m < 14; m++)
			{
				vTotal[m] = vPens[m] = vLikar[m] = vVneski[m] = vOther[m] = 0.0;
			}
		}
		
		/// <summary>
		/// Writes one pipe-separated line for a form 946 record to the open stream and adds its
		/// A..D monthly columns and N13/N14 to the shared sums. The first field is 1..4 for the
		/// first non-empty of N5..N8, and defaults to 1. When the record is missing, it shows an
		/// error and returns false without writing.
		/// </summary>
		private bool ExportPEN4Txt(int DocCd, List<string> prnf, System.IO.FileStream outf)
		{
			StringBuilder yrlz = new StringBuilder();
			PFUDS.FINDANIDataTable dt = IntTELDANEX.GetFINDANIByCardCode(DocCd);
			if (dt.Rows.Count == 0)
			{
                ZvitClientInterface.MsgBox.Show("Не знайдено ІНДАНІ з кодом "+DocCd.ToString(), Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			PFUDS.FINDANIRow dr = dt[0];
			// The year of the card's PERDATE supplies the year of both dates built below.
			DataRow rw = Reps.GetCardByCardId(DocCd, false).Rows[0];
			DateTime periodDate = Convert.ToDateTime(rw["PERDATE"]);
			int periodYear = periodDate.Year;
			if (!dr.IsN5Null() && dr.N5.Length > 0)
			{
				yrlz.Append("1");
			}
			else if (!dr.IsN6Null() && dr.N6.Length > 0)
			{
				yrlz.Append("2");
			}
			else if (!dr.IsN7Null() && dr.N7.Length > 0)
			{
				yrlz.Append("3");
			}
			else if (!dr.IsN8Null() && dr.N8.Length > 0)
			{
				yrlz.Append("4");
			}
			else
			{
				yrlz.Append("1");
			}
			SetVal((DataRow)dr, "KPU_INN", ref yrlz, 0);
			SetVal((DataRow)dr, "KPU_FAM", ref yrlz, 0);
			SetVal((DataRow)dr, "KPU_IMJ", ref yrlz, 0);
			SetVal((DataRow)dr, "KPU_OTC", ref yrlz, 0);
			SetVal((DataRow)dr, "REP_NYEAR", ref yrlz, 0);
			yrlz.Append("|0");
			SetVal((DataRow)dr, "N10", ref yrlz, 0);
			// N11 is written only as a presence flag: 1 when not null, otherwise 0.
			if (!dr.IsN11Null())
			{
				yrlz.Append("|1");
			}
			else
			{
				yrlz.Append("|0");
			}
			SetVal((DataRow)dr, "N12", ref yrlz, 0);
			SetVal((DataRow)dr, "N13", ref yrlz, 2);
			SetVal((DataRow)dr, "N14", ref yrlz, 2);
			// For months 1..13, A..D are rounded to 2 places and E becomes "0" when empty. The
			// sums parse the raw column text with the current culture, and text that fails to
			// parse adds 0.
			for (int i = 1; i < 14; i++)
			{
				SetVal((DataRow)dr, "A" + i.ToString(), ref yrlz, 2);
				SetVal((DataRow)dr, "B" + i.ToString(), ref yrlz, 2);
				SetVal((DataRow)dr, "C" + i.ToString(), ref yrlz, 2);
				SetVal((DataRow)dr, "D" + i.ToString(), ref yrlz, 2);
				SetVal((DataRow)dr, "E" + i.ToString(), ref yrlz, 3);
				double sA = 0.0, sB = 0.0, sC = 0.0, sD = 0.0;
				double.TryParse(dr["A" + i.ToString()].ToString(), out sA);
				double.TryParse(dr["B" + i.ToString()].ToString(), out sB);
				double.TryParse(dr["C" + i.ToString()].ToString(), out sC);
				double.TryParse(dr["D" + i.ToString()].ToString(), out sD);
				vTotal[i] += sA;
				vPens[i] += sB;
				vLikar[i] += sC;
				vVneski[i] += sD;
			}
			if (!dr.IsN13Null())
			{
				vOther[1] = vOther[1] + dr.N13;
			}
			if (!dr.IsN14Null())
			{
				vOther[2] = vOther[2] + dr.N14;
			}
			char curDatesep = this.dateSeparator;
			this.dateSeparator = '/';
			try
			{
				// The date is built from day N15, month N16 and the period year. A year below 1000
				// gets 1900 added when above 30, otherwise 2000. A zero part writes an empty
				// field. A parse error or invalid date is caught and also writes an empty field.
				if (dr.IsN15Null() || string.IsNullOrEmpty(dr.N15))
				{
					yrlz.Append("|");
				}
				else
				{
					int y = periodYear;
					int m = int.Parse(dr.N16.ToString());
					int d = int.Parse(dr.N15.ToString());
					if (y > 0 && m > 0 && d > 0)
					{
						if (y < 1000)
						{
							if (y > 30)
							{
								y = 1900 + y;
							}
							else
							{
								y = 2000 + y;
							}
						}
						DateTime da = new DateTime(y, m, d);
						string s = da.ToString(this.shortDateFormat).Replace('.', '/');
						yrlz.Append("|" + s);
					}
					else
					{
						yrlz.Append("|");
					}
				}
			}
			catch
			{
				yrlz.Append("|");
			}
			try
			{
				// The second date uses day N18 and month N19 with the same rules.
				if (dr.IsN18Null() || string.IsNullOrEmpty(dr.N19))
				{
					yrlz.Append("|");
				}
				else
				{
					int y = periodYear;
					int m = int.Parse(dr.N19.ToString());
					int d = int.Parse(dr.N18.ToString());
					if (y > 0 && m > 0 && d > 0)
					{
						if (y < 1000)
						{
							if (y > 30)
							{
								y = 1900 + y;
							}
							else
							{
								y = 2000 + y;
							}
						}
						DateTime da = new DateTime(y, m, d);
						string s = da.ToString(this.shortDateFormat).Replace('.', '/');
						yrlz.Append("|" + s);
					}
					else
					{
						yrlz.Append("|");
					}
				}
			}
			catch
			{
				yrlz.Append("|");
			}
			this.dateSeparator = curDatesep;
			SetVal((DataRow)dr, "N21", ref yrlz, 0);
			SetVal((DataRow)dr, "N22", ref yrlz, 0);
			// Blocks 14..17 drop zeros. D becomes empty on "0" when C is 0, otherwise "0" is
			// filled in when D is empty. J follows E the same way. L is rounded and emptied when
			// zero.
			for (int i = 14; i < 18; i++)
			{
				SetVal((DataRow)dr, "A" + i.ToString(), ref yrlz, 1);
				SetVal((DataRow)dr, "B" + i.ToString(), ref yrlz, 1);
				SetVal((DataRow)dr, "C" + i.ToString(), ref yrlz, 1);
				int cc = -1;
				int.TryParse(dr["C" + i.ToString()].ToString(), out cc);
				bool isCode1 = (cc == 0);
				SetVal((DataRow)dr, "D" + i.ToString(), ref yrlz, isCode1 ? 1 : 3);
				SetVal((DataRow)dr, "F" + i.ToString(), ref yrlz, 1);
				SetVal((DataRow)dr, "E" + i.ToString(), ref yrlz, 1);
				int ccMain = -1;
				int.TryParse(dr["E" + i.ToString()].ToString(), out ccMain);
				bool isCode2 = (ccMain == 0);
				SetVal((DataRow)dr, "J" + i.ToString(), ref yrlz, isCode2 ? 1 : 3);
				SetVal((DataRow)dr, "K" + i.ToString(), ref yrlz, 1);
				SetVal((DataRow)dr, "L" + i.ToString(), ref yrlz, 4);
				SetVal((DataRow)dr, "M" + i.ToString(), ref yrlz, 1);
			}
			SetVal((DataRow)dr, "PN", ref yrlz, 0);
			StringBuilder num_time = new StringBuilder();
			SetVal((DataRow)dr, "REP_DATE", ref num_time, 0);
			DateTime tempDateTime;
			// When REP_DATE parses under the current culture, it is rewritten as d/M/yyyy.
			// Otherwise TryParse leaves MinValue and the upper-cased raw text is kept with '.'
			// replaced by '/'.
			DateTime.TryParse(num_time.ToString(), out tempDateTime);
			if (tempDateTime != DateTime.MinValue)
			{
				num_time = new StringBuilder(tempDateTime.ToString(shortDateFormat));
			}
			num_time = num_time.Replace('.', '/');
			yrlz.Append("|" + ((num_time != null) ? num_time.ToString():null));
			// The line ends with GetDirINN and a closing '|'.
			yrlz.Append("|" + Client.Globals.GetDirINN);
			yrlz.Append("|" + Environment.NewLine);

			yrlz.Replace('і', 'i');
			yrlz.Replace('І', 'I');

			byte[] buff = Encoding.GetEncoding(866).GetBytes(yrlz.ToString());
			outf.Write(buff, 0, Encoding.GetEncoding(866).GetCharCount(buff));
			dt.Dispose();
			return true;
		}
		
		/// <summary>
		/// Sets the header PN of one form 899 document to Reg_Num, then appends a line per table
		/// row to PLG_LST.TXT. Each line holds the type mark (default "1"), A2..A5 joined and
		/// upper-cased, Reg_Num, the A6 and A7 dates, and A8 cut to 40 characters. Always returns
		/// true unless a step throws.
		/// </summary>
		private bool ExportSPPIDTxt(int DocCd, List<string> prnf, int Reg_Num)
		{
			System.IO.FileStream outf = System.IO.File.Open(System.IO.Path.Combine(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), expPath), "PLG_LST.TXT"), System.IO.FileMode.Append, System.IO.FileAccess.Write);
			IntTELDANEX.UpdateFSSP_MAINPNByCode(Reg_Num, DocCd);
			PFUDS.FSPP_TAB1DataTable dt = IntTELDANEX.GetFSPP_TAB1ByCardCode(DocCd);
			int j = 1;
			foreach (DataRow dr in dt.Rows)
			{
				string mark = dr["TAB1_SPRTYPE"].ToString();
				if (mark.Length < 1)
				{
					mark = "1";
				}
				StringBuilder yrlz = new StringBuilder(mark);
				StringBuilder pribn = new StringBuilder();
				pribn.Append(dr["TAB1_A2"].ToString());
				pribn.Append(dr["TAB1_A3"].ToString());
				pribn.Append(dr["TAB1_A4"].ToString());
				pribn.Append(dr["TAB1_A5"].ToString());
				pribn.Replace('І', 'I');
				yrlz.Append("|" + pribn.ToString().ToUpper());
				yrlz.Append("|" + Reg_Num.ToString());
				StringBuilder pribd = new StringBuilder();
				SetVal(dr, "TAB1_A6", ref pribd, 0);
				DateTime tempDateTime;
				// Dates that parse under the current culture are rewritten as d/M/yyyy. Otherwise
				// the raw text is kept with '.' replaced by '/'.
				DateTime.TryParse(pribd.ToString(), out tempDateTime);
				if (tempDateTime != DateTime.MinValue)
				{
					pribd = new StringBuilder(tempDateTime.ToString(shortDateFormat));
				}
				pribd = pribd.Replace('.', '/');
				yrlz.Append("|" + pribd);
				StringBuilder pribds = new StringBuilder();
				SetVal(dr, "TAB1_A7", ref pribds, 0);
				DateTime.TryParse(pribds.ToString(), out tempDateTime);
				if (tempDateTime != DateTime.MinValue)
				{
					pribds = new StringBuilder(tempDateTime.ToString(shortDateFormat));
				}
				pribds = pribds.Replace('.', '/');
				yrlz.Append("|" + pribds);
				StringBuilder priz = new StringBuilder();
				SetVal(dr, "TAB1_A8", ref priz, 0);
				// Keeps the first 40 characters, matching the cut applied when the row was
				// created.
				if (priz.Length > 40)
				{
					priz = new StringBuilder(priz.Remove(40, priz.Length - 40).ToString());
				}
				yrlz.Append("|" + priz);
				yrlz.Append("|" + Environment.NewLine);
				
				yrlz.Replace('і', 'i');
				yrlz.Replace('І', 'I');

				string s = yrlz.ToString();
				byte[] buff = Encoding.GetEncoding(866).GetBytes(s);
				outf.Write(buff, 0, Encoding.GetEncoding(866).GetCharCount(buff));
				++j;
			}
			outf.Flush();
			outf.Close();
			dt.Dispose();
			return true;
		}
		
		/// <summary>
		/// Appends a line for each complete table row of one form 948 header to IND_BSV.TXT. The
		/// first field is 1..4 for the first non-empty of K1..K4, and defaults to 1. The batch
		/// number starts at the header's PN. Returns false, after closing the file, when the header
		/// has no table rows.
		/// </summary>
		private bool ExportPEN6Txt(int DocCd, List<string> prnf)
		{
			DataRow r = IntTELDANEX.GetFFPEN6_MAINByCode(DocCd)[0];
			int Num_Reg = Convert.ToInt32(r["PN"]);
			int page = 1;
			PFUDS.FFPEN6_TAB1DataTable dt = IntTELDANEX.GetFFPEN6_TAB1ByCode(DocCd);
			System.IO.FileStream outf = System.IO.File.Open(System.IO.Path.Combine(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), expPath), "IND_BSV.TXT"), System.IO.FileMode.Append, System.IO.FileAccess.Write);
			if (dt.Rows.Count == 0)
			{
				outf.Close();
				return false;
			}
			int i = 0;
			PFUDS.FFPEN6_TAB1Row dr = dt[i];
			int markParam = 0;
			if (r["K1"].ToString().Length > 0)
			{
				markParam = 1;
			}
			else if (r["K2"].ToString().Length > 0)
			{
				markParam = 2;
			}
			else if (r["K3"].ToString().Length > 0)
			{
				markParam = 3;
			}
			else if (r["K4"].ToString().Length > 0)
			{
				markParam = 4;
			}
			else
			{
				markParam = 1;
			}
			int pageReccount = 1;
			while (i < dt.Rows.Count)
			{
				dr = dt[i];
				// Rows with any of the nine required columns null or empty are skipped, the same
				// test Package_Formating used when counting them.
				if (dr["KPU_INN"] == DBNull.Value || dr["KPU_FAM"] == DBNull.Value || dr["KPU_IMJ"] == DBNull.Value || dr["TAB1_A6"] == DBNull.Value || dr["TAB1_A7"] == DBNull.Value || dr["TAB1_A8"] == DBNull.Value || dr["TAB1_A9"] == DBNull.Value || dr["TAB1_A10"] == DBNull.Value || dr["TAB1_A11"] == DBNull.Value)
				{
					++i;
				}
				else if (string.IsNullOrEmpty(dr["KPU_INN"].ToString()) || string.IsNullOrEmpty(dr["KPU_FAM"].ToString()) || string.IsNullOrEmpty(dr["KPU_IMJ"].ToString()) || string.IsNullOrEmpty(dr["TAB1_A6"].ToString()) || string.IsNullOrEmpty(dr["TAB1_A7"].ToString()) || string.IsNullOrEmpty(dr["TAB1_A8"].ToString()) || string.IsNullOrEmpty(dr["TAB1_A9"].ToString()) || string.IsNullOrEmpty(dr["TAB1_A10"].ToString()) || string.IsNullOrEmpty(dr["TAB1_A11"].ToString()))
				{
					++i;
				}
				else
				{
					StringBuilder yrlz = new StringBuilder(markParam.ToString());
					SetVal(dr, "KPU_INN", ref yrlz, 0);
					SetVal(dr, "KPU_FAM", ref yrlz, 0);
					SetVal(dr, "KPU_IMJ", ref yrlz, 0);
					SetVal(dr, "KPU_OTC", ref yrlz, 0);
					SetVal(r, "REP_NYEAR", ref yrlz, 0);

					SetVal(dr, "TAB1_A10", ref yrlz, 0);
					SetVal(dr, "TAB1_A11", ref yrlz, 0);
					// A6..A9 are written together as one upper-cased field after an empty
					// separator.
					yrlz.Append("|");
					string parValue = string.Empty;
					parValue = parValue + dr["TAB1_A6"].ToString();
					parValue = parValue + dr["TAB1_A7"].ToString();
					parValue = parValue + dr["TAB1_A8"].ToString();
					parValue = parValue + dr["TAB1_A9"].ToString();
					parValue = parValue.ToUpper();
					yrlz.Append(parValue);

					yrlz.Append("|" + Num_Reg.ToString());
					StringBuilder num_time = new StringBuilder();
					SetVal(r, "REP_DATE", ref num_time, 0);
					DateTime tempDateTime;
					DateTime.TryParse(num_time.ToString(), out tempDateTime);
					if (tempDateTime != DateTime.MinValue)
					{
						num_time = new StringBuilder(tempDateTime.ToString(shortDateFormat));
					}
					num_time = num_time.Replace('.', '/');

					yrlz.Append("|" + ((num_time != null) ? num_time.ToString() : null));
					yrlz.Append("|" + Client.Globals.GetDirINN);
					yrlz.Append("|" + Environment.NewLine);

					yrlz.Replace('і', 'i');
					yrlz.Replace('І', 'I');

					byte[] buff = Encoding.GetEncoding(866).GetBytes(yrlz.ToString());
					outf.Write(buff, 0, Encoding.GetEncoding(866).GetCharCount(buff));
					++i;
					// After every 12th written row, when more rows follow, a new page starts.
					// Every 25 pages, Num_Reg rises by one, so later lines of a long document
					// carry the next batch number.
					if (pageReccount % 12 == 0 && i < dt.Rows.Count)
					{
						if (page % 25 == 0)
						{
							page = 0;
							++Num_Reg;
							pageReccount = 0;
						}
						++page;
					}
					if (i < dt.Rows.Count)
						++pageReccount;
				}
			}
			outf.Flush();
			outf.Close();
			gPage_Num += page;
			dt.Dispose();
			return true;
		}

        /// <summary>
        /// Rebuilds the package tree and returns it as three linked tables: runs (dtPack), batches
        /// (dtPachka) and documents (dtZvit). Each call fetches the data again from storage.
        /// </summary>
        public DataSet UGridPack_Formating()
        {
            DataSet ds = new DataSet();
            FetchRecords();
            DataTable dtMain = new DataTable("dtPack");
            dtMain.Columns.Add("id", typeof(string));
            dtMain.Columns.Add("CODE", typeof(int));
            dtMain.Columns.Add("DATECREATE", typeof(System.DateTime));
            dtMain.Columns.Add("PACKNUMBER", typeof(int));
            dtMain.Columns.Add("ROWSCOUNT", typeof(int));
            dtMain.Columns.Add("SHEETCOUNT", typeof(int));
            dtMain.Columns.Add("PACKNAME", typeof(string));
            dtMain.Columns.Add("IDFORM", typeof(int));
            dtMain.Columns.Add("KVT1", typeof(string));
            dtMain.Columns.Add("KVT2", typeof(string));
            dtMain.Columns.Add("KVT3", typeof(string));
            dtMain.Columns.Add("CODEKVT1", typeof(long));
            dtMain.Columns.Add("CODEKVT2", typeof(long));
            dtMain.Columns.Add("CODEKVT3", typeof(long));

            DataTable dtPachka = new DataTable("dtPachka");
            dtPachka.Columns.Add("id", typeof(string));
            dtPachka.Columns.Add("CODE", typeof(int));
            dtPachka.Columns.Add("DATECREATE", typeof(System.DateTime));
            dtPachka.Columns.Add("PACKNUMBER", typeof(int));
            dtPachka.Columns.Add("ROWSCOUNT", typeof(int));
            dtPachka.Columns.Add("SHEETCOUNT", typeof(int));
            dtPachka.Columns.Add("PACKNAME", typeof(string));
            dtPachka.Columns.Add("IDFORM", typeof(int));

            DataTable dtZvit = new DataTable("dtZvit");
            dtZvit.Columns.Add("id", typeof(int));
            dtZvit.Columns.Add("CODE", typeof(int));
            dtZvit.Columns.Add("DATECREATE", typeof(System.DateTime));
            dtZvit.Columns.Add("PACKNUMBER", typeof(int));
            dtZvit.Columns.Add("ROWSCOUNT", typeof(int));
            dtZvit.Columns.Add("SHEETCOUNT", typeof(int));
            dtZvit.Columns.Add("PACKNAME", typeof(string));
            dtZvit.Columns.Add("IDFORM", typeof(int));

            foreach (REPSTRUCT m in RSL)
            {
                // Receipt dates and codes come from rows with OPERTYPE 6, 7 and 8. A later row of
                // the same type overwrites an earlier one, and other types are ignored.
                object KVT1 = null, KVT2 = null, KVT3 = null, CODEKVT2=null, CODEKVT3=null, CODEKVT4=null;

                if (!string.IsNullOrEmpty(m.Filename))
                {
                    DataTable tKVT = IntTELDANEX.GetKvtPersonification(m.Filename);
                    if (tKVT.Rows.Count > 0)
                    {
                        foreach (DataRow krw in tKVT.Rows)
                        {
                            switch (Convert.ToInt32(krw["OPERTYPE"]))
                            {
                                case 6:
                                    CODEKVT3 = krw["CODE"];
                                    KVT1 = krw["OPERDATE"].ToString();
                                    break;
                                case 7:
                                    CODEKVT2 = krw["CODE"];
                                    KVT2 = krw["OPERDATE"].ToString();
                                    break;
                                case 8:
                                    CODEKVT4 = krw["CODE"];
                                    KVT3 = krw["OPERDATE"].ToString();
                                    break;
                            }
                        }
                    }
                    tKVT.Dispose();
                }

                // A run's id is its FORMDATE string, which is also the id of each of its batch
                // rows.
                dtMain.Rows.Add(new object[]
                {
                        m.FormDate,
                        m.CardCode,
                        m.crtDate,
                        m.Num_Reg,
                        m.Lines,
                        m.Lists,
                        m.Name_Doc,
                        m.IDFORM,
                        KVT1, KVT2, KVT3,CODEKVT3,CODEKVT2,CODEKVT4
                    }
                );

                if (m.childList.Count > 0)
                {
                    foreach (REPSTRUCT m2 in m.childList)
                    {
                        dtPachka.Rows.Add(new object[] {
                            m2.FormDate, m2.CardCode, m2.crtDate, m2.Num_Reg,
                            m2.Lines, m2.Lists, m2.Name_Doc, m2.IDFORM });

                        if (m2.childList.Count > 0)
                        {
                            foreach (REPSTRUCT m3 in m2.childList)
                            {
                                // A document row's id is its batch's card code, which links it to
                                // the batch row with that CODE. Rows and sheets are left null.
                                dtZvit.Rows.Add(new object[] {
                                    m2.CardCode, m3.CardCode, m3.crtDate, m3.Num_Reg,
                                    null, null, m3.Name_Doc, m3.IDFORM });
                            }
                        }
                    }
                }
            }
            ds.Tables.Add(dtMain);
            ds.Tables.Add(dtPachka);
            ds.Tables.Add(dtZvit);
            DataColumn master = ds.Tables["dtPack"].Columns["id"];
            DataColumn detail = ds.Tables["dtPachka"].Columns["id"];
            // Relations.Add creates constraints. Duplicate parent keys, or a child id without a
            // matching parent, make these calls throw.
            ds.Relations.Add("relMAIN", master, detail);

            master = ds.Tables["dtPachka"].Columns["CODE"];
            detail = ds.Tables["dtZvit"].Columns["id"];
            ds.Relations.Add("relDOC", master, detail);
            return ds;
        }

        /// <summary>
        /// Loads each run of the year into RSL. Each run holds its batches, and each batch holds
        /// one label entry with IDFORM 968 followed by its report documents.
        /// </summary>
        private void FetchRecords()
        {            
            long pfucode = Client.Globals.CurrentFirm;
            UpdateReports();
            DataTable dtFyr_Roz_Main = IntTELDANEX.GetFyr_Roz_MainPack(pfucode, this.currentPeriodType, CurrentPeriod);
            // FetchPos is 0 after UpdateReports, so this is true whenever any run exists.
            if (FetchPos < dtFyr_Roz_Main.Rows.Count)
            {
                foreach (DataRow drFyr_Roz_Main in dtFyr_Roz_Main.Rows)
                {
                    this.FetchPos++;
                    REPSTRUCT r = new REPSTRUCT();

                    // Runs get negative pseudo card codes -1, -2 and so on, and the matching name
                    // "ЗВІТ - n", both from the running FetchPos.
                    r.CardCode = -this.FetchPos;
                    if (drFyr_Roz_Main["NUM_REG"] != DBNull.Value && !string.IsNullOrEmpty(drFyr_Roz_Main["NUM_REG"].ToString().Trim()))
                    {
                        r.Num_Reg = Convert.ToInt32(drFyr_Roz_Main["NUM_REG"]);
                    }
                    if (drFyr_Roz_Main["N5"] != DBNull.Value && !string.IsNullOrEmpty(drFyr_Roz_Main["N5"].ToString().Trim()))
                    {
                        r.Lines = Convert.ToInt32(drFyr_Roz_Main["N5"]);
                    }
                    if (drFyr_Roz_Main["N6"] != DBNull.Value && !string.IsNullOrEmpty(drFyr_Roz_Main["N6"].ToString().Trim()))
                    {
                        r.Lists = Convert.ToInt32(drFyr_Roz_Main["N6"]);
                    }
                    r.Filename = drFyr_Roz_Main["FILENAME"].ToString();

                    r.FormDate = drFyr_Roz_Main["FORMDATE"].ToString();
                    string doc_name = "ЗВІТ - " + this.FetchPos.ToString();
                    r.Name_Doc = doc_name;
                    r.crtDate = Convert.ToDateTime(drFyr_Roz_Main["CRTDATE"]);

                    // The teldanex field is used directly. It is already set because IntTELDANEX was read at
                    // the start of this method.
                    foreach (DataRow drFyr_Roz_MainSub in teldanex.GetFyr_Roz_MainSubPack(pfucode, this.currentPeriodType, CurrentPeriod, r.FormDate).Rows)
                    {
                        REPSTRUCT rSub = new REPSTRUCT();
                        if (drFyr_Roz_MainSub["IDFORM"]!=DBNull.Value && !string.IsNullOrEmpty(drFyr_Roz_MainSub["IDFORM"].ToString().Trim()))
                        {
                            rSub.IDFORM=Convert.ToInt32(drFyr_Roz_MainSub["IDFORM"]);
                        }
                        // IDFORM is derived from the file name in N2 with the same first-match
                        // rules as in PachkaExport.
                        if (rSub.IDFORM < 1)
                        {
                            string fname = drFyr_Roz_MainSub["N2"].ToString().ToUpper();
                            if (fname.IndexOf("LAB_PLG")!=-1)
                                rSub.IDFORM = 899;
                            else if (fname.IndexOf("PLG_LST")!=-1)
                                rSub.IDFORM = 899;
                            else if (fname.IndexOf("INDANI") != -1)
                                rSub.IDFORM = 946;
                            else if (fname.IndexOf("SPP") != -1)
                                rSub.IDFORM = 947;
                            else if (fname.IndexOf("IND_BSV") != -1)
                                rSub.IDFORM = 948;
                        }
                        if (drFyr_Roz_MainSub["CARDCODE"]!=DBNull.Value && !string.IsNullOrEmpty(drFyr_Roz_MainSub["CARDCODE"].ToString().Trim()))
                        {
                            rSub.CardCode=Convert.ToInt32(drFyr_Roz_MainSub["CARDCODE"]);
                        }
                        if (drFyr_Roz_MainSub["NUM_REG"]!=DBNull.Value && !string.IsNullOrEmpty(drFyr_Roz_MainSub["NUM_REG"].ToString().Trim()))
                        {
                            rSub.Num_Reg=Convert.ToInt32(drFyr_Roz_MainSub["NUM_REG"]);
                        }
                        if (drFyr_Roz_MainSub["N5"] != DBNull.Value && !string.IsNullOrEmpty(drFyr_Roz_MainSub["N5"].ToString().Trim()))
                        {
                            rSub.Lines=Convert.ToInt32(drFyr_Roz_MainSub["N5"]);
                        }
                        if (drFyr_Roz_MainSub["N6"]!=DBNull.Value && !string.IsNullOrEmpty(drFyr_Roz_MainSub["N6"].ToString().Trim()))
                        {
                            rSub.Lists=Convert.ToInt32(drFyr_Roz_MainSub["N6"]);
                        }

                        rSub.FormDate = drFyr_Roz_MainSub["FORMDATE"].ToString();
                        rSub.Name_Doc = drFyr_Roz_MainSub["NAME_DOC"].ToString();
                        rSub.crtDate = Convert.ToDateTime(drFyr_Roz_MainSub["CRTDATE"]);
                        
                        //create label row
                        REPSTRUCT labelRows = new REPSTRUCT();
                        labelRows.IDFORM = 968;
                        labelRows.CardCode = rSub.CardCode;
                        labelRows.Num_Reg = rSub.Num_Reg;
                        string tmpT = rSub.Name_Doc;
                        tmpT = "  ЯРЛИК " + tmpT;
                        labelRows.Name_Doc = tmpT;
                        labelRows.crtDate = rSub.crtDate;
                        rSub.childList.Add(labelRows);
                        // Report documents are looked up by the batch's number and form, and each
                        // is named "  ЗВІТ " plus its DOCNAME.
                        foreach (DataRow drXml in teldanex.GetFyr_Roz_MainSubSubPack(pfucode, this.currentPeriodType, CurrentPeriod, rSub.Num_Reg, rSub.IDFORM).Rows)
                        {
                            string tmpDesk = drXml["DOCNAME"].ToString();
                            tmpDesk = "  ЗВІТ " + tmpDesk;

                            REPSTRUCT zvitRows = new REPSTRUCT();
                            zvitRows.IDFORM = rSub.IDFORM;
                            if (drXml["CARDCODE"]!=DBNull.Value && !string.IsNullOrEmpty(drXml["CARDCODE"].ToString().Trim()))
                            {
                                zvitRows.CardCode=Convert.ToInt32(drXml["CARDCODE"]);
                            }
                            zvitRows.Num_Reg = rSub.Num_Reg;
                            zvitRows.Name_Doc = tmpDesk;
                            zvitRows.crtDate = Convert.ToDateTime(drXml["CRTDATE"]);
                            rSub.childList.Add(zvitRows);
                        }
                        r.childList.Add(rSub);
                    }
                    RSL.Add(r);
                }
            }
        }

        /// <summary>
        /// Appends a printable summary to prnf: firm data, the record count passed in, and the
        /// monthly, quarterly and year totals of vTotal, vPens, vLikar and vVneski. Then come the
        /// N13 and N14 sums and today's date. Each quarter line adds its three months. Always
        /// returns true.
        /// </summary>
        private bool ExportFPEN4TotalPrn(List<string> prnf, int totRecCnt, int ExpYear)
        {
            string firmEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            string firmName = Client.Globals.CurrentFirmName;

            DataTable tOrg = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg).GetOrgInfo(Client.Globals.CurrentFirm, string.Empty);
            string tmpDept = string.Empty;
            string tmpDeptTeldanex = string.Empty;

            if (tOrg.Rows.Count > 0)
            {
                if (tOrg.Rows[0]["DEPT"] != DBNull.Value)
                {
                    tmpDept = tOrg.Rows[0]["DEPT"].ToString();
                }
                if (tOrg.Rows[0]["PFUDEPT"] != DBNull.Value)
                {
                    tmpDeptTeldanex = tOrg.Rows[0]["PFUDEPT"].ToString();
                }
                // A non-empty PFUDEPT replaces DEPT, as in the archive name and the label lines.
                if (tmpDeptTeldanex != string.Empty)
                {
                    tmpDept = tmpDeptTeldanex;
                }
            }
            int yy = DateTime.Now.Year;
            int mm = DateTime.Now.Month;
            int dd = DateTime.Now.Day;
            char curSep = this.decimalSeparator;
            this.decimalSeparator = '.';            
            prnf.Add("\f                   ЗАГАЛЬНI ПIДСУМКИ");
            prnf.Add("      (з врахуванням сум в помилкових записах також)");
            prnf.Add("");
            prnf.Add("    Код страхувальника: " + firmEDRPOU);
            prnf.Add("    Код фiлiї страхувальника:" + tmpDept);
            prnf.Add("");
            prnf.Add("    Назва страхувальника: " + firmName);
            prnf.Add("");
            prnf.Add("    Загальна кiлькiсть записiв                               " + totRecCnt.ToString());
            prnf.Add("");
            prnf.Add("");
            prnf.Add("           ПIДСУМКИ ПО ВIДОМОСТЯХ ЗА " + ExpYear.ToString() + " ЗВIТНИЙ РIК");
            prnf.Add("");

            prnf.Add("    Мiсяць          Усього    Для пенсiї     Лiкарнянi      Внески");
            prnf.Add("    ---------------------------------------------------------------");
            // {0,11:f} right-aligns a value in 11 characters with the current culture's separator
            // and default number of decimals.
            prnf.Add(string.Format("    сiчень     {0,11:f}   {1,11:f}     {2,9:f}  {3,10:f}", this.vTotal[1], this.vPens[1], this.vLikar[1], this.vVneski[1]));
            prnf.Add(string.Format("    лютий      {0,11:f}   {1,11:f}     {2,9:f}  {3,10:f}", this.vTotal[2], this.vPens[2], this.vLikar[2], this.vVneski[2]));
            prnf.Add(string.Format("    березень   {0,11:f}   {1,11:f}     {2,9:f}  {3,10:f}", this.vTotal[3], this.vPens[3], this.vLikar[3], this.vVneski[3]));
            prnf.Add("    ...............................................................");
            prnf.Add(string.Format("    Квартал:   {0,11:f}   {1,11:f}     {2,9:f}  {3,10:f}", this.vTotal[1] + this.vTotal[2] + this.vTotal[3], this.vPens[1] + this.vPens[2] + this.vPens[3], this.vLikar[1] + this.vLikar[2] + this.vLikar[3], this.vVneski[1] + this.vVneski[2] + this.vVneski[3]));
            prnf.Add("");
            prnf.Add(string.Format("    квiтень    {0,11:f}   {1,11:f}     {2,9:f}  {3,10:f}", this.vTotal[4], this.vPens[4], this.vLikar[4], this.vVneski[4]));
            prnf.Add(string.Format("    травень    {0,11:f}   {1,11:f}     {2,9:f}  {3,10:f}", this.vTotal[5], this.vPens[5], this.vLikar[5], this.vVneski[5]));
            prnf.Add(string.Format("    червень    {0,11:f}   {1,11:f}     {2,9:f}  {3,10:f}", this.vTotal[6], this.vPens[6], this.vLikar[6], this.vVneski[6]));
            prnf.Add("    ...............................................................");
            prnf.Add(string.Format("    Квартал:   {0,11:f}   {1,11:f}     {2,9:f}  {3,10:f}", this.vTotal[4] + this.vTotal[5] + this.vTotal[6], this.vPens[4] + this.vPens[5] + this.vPens[6], this.vLikar[4] + this.vLikar[5] + this.vLikar[6], this.vVneski[4] + this.vVneski[5] + this.vVneski[6]));
            prnf.Add("");
            prnf.Add(string.Format("    липень     {0,11:f}   {1,11:f}     {2,9:f}  {3,10:f}", this.vTotal[7], this.vPens[7], this.vLikar[7], this.vVneski[7]));
            prnf.Add(string.Format("    серпень    {0,11:f}   {1,11:f}     {2,9:f}  {3,10:f}", this.vTotal[8], this.vPens[8], this.vLikar[8], this.vVneski[8]));
            prnf.Add(string.Format("    вересень   {0,11:f}   {1,11:f}     {2,9:f}  {3,10:f}", this.vTotal[9], this.vPens[9], this.vLikar[9], this.vVneski[9]));
            prnf.Add("    ...............................................................");
            prnf.Add(string.Format("    Квартал:   {0,11:f}   {1,11:f}     {2,9:f}  {3,10:f}", this.vTotal[7] + this.vTotal[8] + this.vTotal[9], this.vPens[7] + this.vPens[8] + this.vPens[9], this.vLikar[7] + this.vLikar[8] + this.vLikar[9], this.vVneski[7] + this.vVneski[8] + this.vVneski[9]));
            prnf.Add("");
            prnf.Add(string.Format("    жовтень    {0,11:f}   {1,11:f}     {2,9:f}  {3,10:f}", this.vTotal[10], this.vPens[10], this.vLikar[10], this.vVneski[10]));
            prnf.Add(string.Format("    листопад   {0,11:f}   {1,11:f}     {2,9:f}  {3,10:f}", this.vTotal[11], this.vPens[11], this.vLikar[11], this.vVneski[11]));
            prnf.Add(string.Format("    грудень    {0,11:f}   {1,11:f}     {2,9:f}  {3,10:f}", this.vTotal[12], this.vPens[12], this.vLikar[12], this.vVneski[12]));
            prnf.Add("    ...............................................................");
            prnf.Add(string.Format("    Квартал:   {0,11:f}   {1,11:f}     {2,9:f}  {3,10:f}", this.vTotal[10] + this.vTotal[11] + this.vTotal[12], this.vPens[10] + this.vPens[11] + this.vPens[12], this.vLikar[10] + this.vLikar[11] + this.vLikar[12], this.vVneski[10] + this.vVneski[11] + this.vVneski[12]));
            prnf.Add("");
            prnf.Add("    ---------------------------------------------------------------");
            prnf.Add(string.Format("    Усього:    {0,11:f}   {1,11:f}     {2,9:f}  {3,10:f}", this.vTotal[13], this.vPens[13], this.vLikar[13], this.vVneski[13]));
            prnf.Add("");

            prnf.Add("    Сума страхового збору за звiтний перiод:");
            prnf.Add(string.Format("    -нарахованого страхувальником на зарплату ЗО       {0,11:f}", this.vOther[1]));
            prnf.Add(string.Format("    -нарахованого iз заробiтку застрахованої особи     {0,11:f}", this.vOther[2]));
            prnf.Add("");
            prnf.Add(string.Format("    Сума \"Усього\" нарахованого заробiтку(доходу)       {0,11:f}", this.vTotal[13]));
            prnf.Add(string.Format("    Сума \"Враховується для пенсiї\"                     {0,11:f}", this.vPens[13]));
            prnf.Add(string.Format("    Сума лiкарняних                                    {0,11:f}", this.vLikar[13]));
            prnf.Add("");
            // Today's month number 1..12 selects UkrMonths entries 0..11.
            prnf.Add(string.Format("    Дата формування пiдсумкiв: \" {0} \"  \" {1} \" {2}р.", dd, UkrMonths[mm-1], yy));
            this.decimalSeparator = curSep;
            return true;
        }

        #endregion		
	}
}
