/*
 * Exports the current firm's selected report documents as DBF files into a new numbered folder.
 * ShowExpFrm first opens FormExpDBFIssuers, which can change the period, the export mode and the
 * document grid. It then asks the user for a parent folder and walks the grid rows, sending each
 * document to a per-form Save method chosen by its CHARCODE. Each Save method turns the document
 * into a DataSet, stamps every MAIN row with the firm code and the period year, writes it through
 * ExportDBF, records a DocInfo and disposes both objects. DocInfos is cleared before a run and
 * handed to WriteDocInfosToYRL after the chosen branch has processed every row, while a wait
 * indicator stays up for the whole run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitShared;


namespace EvreTix.Issuers
{
    /// <summary>
    /// Класс для выгрузки в DBF на диск для Сводного Украины.
    /// </summary>
    public partial class ExpDBFIssuers
    {
        /// <summary>
        /// Read from ObjHelper.GetReps on each access, so this instance keeps no copy of its own.
        /// </summary>
        private IReps iReps { get { return ObjHelper.GetReps; } }
        /// <summary>
        /// Starts as default(DateTime) and is filled only through the ref argument of the selection
        /// form.
        /// </summary>
        private DateTime ActDate;
        /// <summary>
        /// The period date from the constructor, which the form may replace. Its Year goes into the
        /// PERDATE column of every exported row, and it selects the yearly branch when it is 2003
        /// or later.
        /// </summary>
        private DateTime PerDate;
        /// <summary>
        /// Period type from the constructor, passed by reference to the form so the user's choice
        /// can replace it before export.
        /// </summary>
        private EPeriodType PerType;
        /// <summary>
        /// Export mode chosen in the form; it stays None until the form sets it. ShowExpFrm tests
        /// it for equality against five modes and with &gt; against DorgoyKvart and SmallPlat, so
        /// the numeric order of the enum members decides which branch handles a mode.
        /// </summary>
        private EmitExpType emitExpType = EmitExpType.None;
        /// <summary>
        /// Grid of candidate documents that the form fills. Each row has a CHK tick flag, the
        /// numeric CODE used to fetch the document, a MODDATE text, the form CHARCODE that selects
        /// the writer, and a NAME.
        /// </summary>
        private DataTable dtEmit;
        /// <summary>
        /// One entry per document whose Save method got past its export calls. It is collected
        /// during one run and passed to WriteDocInfosToYRL at the end of the branch.
        /// </summary>
        List<DocInfo> DocInfos;
        /// <summary>
        /// Integer values keyed by string that the form may fill by reference. ShowExpFrm forwards
        /// them only to the writers for E0500401, E0501201 and E0200203.
        /// </summary>
        private Dictionary<string, int> dictVals;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public ExpDBFIssuers(System.DateTime perData, EPeriodType perType)
        {
            // Both collections are created here, so the form and the Save methods can add to them
            // without null checks.
            DocInfos = new List<DocInfo>();
            dictVals = new Dictionary<string, int>();
            // These are only starting values; the form gets PerDate and PerType by reference and
            // may change them before any document is read.
            PerType = perType;
            PerDate = perData;
            // The schema is fixed here because ShowExpFrm reads CHK, CODE and CHARCODE by name;
            // renaming a column would break those lookups at run time, not at compile time.
            dtEmit = new DataTable();
            // CHK is an int rather than a bool, and the export branches that check it treat any
            // value above zero as ticked.
            dtEmit.Columns.Add("CHK", typeof(int));
            // CODE is Int64, which matches the Int64.TryParse each branch uses to read it back
            // before calling GetDoc.
            dtEmit.Columns.Add("CODE", typeof(Int64));
            dtEmit.Columns.Add("MODDATE", typeof(string));
            dtEmit.Columns.Add("CHARCODE", typeof(string));
            dtEmit.Columns.Add("NAME", typeof(string));
        }

        /// <summary>
        /// Выгрузка заранее выбранного выпуска отчета в формате DBF.
        /// </summary>
        public void ShowExpFrm()
        {
            // Вызов формы выбора выпусков на выгрузку.
            if (Issuers.FormExpDBFIssuers.CallFormExpDBFIssuers(false, ref PerDate, ref PerType, ref emitExpType, ref ActDate, ref dtEmit, ref dictVals))
            {
                // Out holds the target directory for the whole run and gets a real path only after
                // the user picks a parent folder below.
                String Out = string.Empty;
                // When Out does not name an existing directory, the user must choose a parent
                // folder, and a new subfolder is made inside it.
                if (!Directory.Exists(Out))
                {
                    // The chosen parent gets a new numbered subfolder, so an earlier EMIT(n)
                    // export stays in place as long as a free number up to 9999 remains.
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        Out = (Path.Combine(folderBrowserDialog.SelectedPath, "EMIT(1)"));
                        // Tries EMIT(1), EMIT(2) and so on, and stops at the first name that does
                        // not exist. For example, with EMIT(1) and EMIT(2) already present, the
                        // loop breaks at i = 3 and Out becomes EMIT(3). If every name up to
                        // EMIT(9999) exists, the loop ends with Out still set to EMIT(9999).
                        for (Int32 i = 1; i < 10000; i++)
                        {
                            Out = (Path.Combine(folderBrowserDialog.SelectedPath, "EMIT(" + i.ToString() + ")"));
                            if (!Directory.Exists(Out.ToString()))
                            {
                                break;
                            }
                        }
                        // Directory.CreateDirectory does nothing when the folder already exists,
                        // so in that case the run writes its files into the existing EMIT(9999).
                        Directory.CreateDirectory(Out);
                    }
                    else
                    {
                        return; // Выходим если Каталог не выбран.
                    }
                }
                // Cleared so that entries from an earlier run on the same instance do not reach
                // WriteDocInfosToYRL a second time.
                DocInfos.Clear();
                // The firm code written into the EDRPOU column of every row that a Save method
                // exports.
                String Edrpou = Globals.CurrentFirmEDRPOU;
                String SName = String.Empty;
                // The organisation record is read only for its short name, and the using block
                // disposes the returned DataSet right after.
                using (OrgDS OrgDS = MELVILIAEnvironment.GetObject<IOrg>().GetOrgByCode(Globals.CurrentFirm))
                {
                    // Takes the first ORG row, so the lookup must return at least one row for
                    // Globals.CurrentFirm.
                    OrgDS.ORGRow row = OrgDS.ORG[0];
                    // A null SHORTNAME becomes an empty string. SName is used only by the S0100406
                    // and S0100506 writers.
                    SName = row.IsSHORTNAMENull() ? String.Empty : row.SHORTNAME;
                }
                // Declared outside the try so the finally block can see whether the indicator was
                // actually shown.
                Object Wait = null;
                try
                {

                    // The indicator is refreshed at once so it is painted before the synchronous
                    // export loop blocks the UI thread.
                    Wait = Globals.MainWindow.ShowWait(Properties.Resources.WaitExport);
                    (Wait as UserControl).Refresh();

                    // The first five modes are matched by exact value. Because they come first,
                    // they take precedence over the range tests further down for any value they
                    // match.
                    if (emitExpType == EmitExpType.CorpNaturWithKoatuu)
                    {
                        // Экпорт отчетов для Корп. Укрупн.
                        foreach (DataRow dr in dtEmit.Rows)
                        {
                            // CHARCODE selects the writer by exact, case-sensitive comparison; a
                            // ticked row with an unknown code is fetched but produces no file.
                            String form = dr["CHARCODE"].ToString();
                            Int64 code = 0;
                            // A CODE that is null or not numeric leaves code at 0, and that 0 is
                            // still passed to GetDoc.
                            Int64.TryParse(dr["CODE"].ToString(), out code);
                            Int32 k_chk = 0;
                            // A CHK that cannot be parsed also ends up as 0, so such a row counts
                            // as unticked.
                            Int32.TryParse(dr["CHK"].ToString(), out k_chk);
                            // In this mode only ticked rows are fetched and exported.
                            if (k_chk > 0)
                            {
                                // Grid rows are fetched through the numeric-code overload. A null
                                // result skips the row, so it adds neither a file nor a DocInfo
                                // entry.
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    // The Save methods in this file dispose the document they
                                    // receive in a finally block, so doc is not touched after the
                                    // writer returns.
                                    if (form == "E0300102")
                                    {
                                        // Every writer gets the same output folder and firm code;
                                        // the layout of each form lives inside its own Save
                                        // method.
                                        SaveE0300102(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0300202")
                                    {
                                        SaveE0300202(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0300302")
                                    {
                                        SaveE0300302(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0300402")
                                    {
                                        SaveE0300402(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0300502")
                                    {
                                        SaveE0300502(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0300602")
                                    {
                                        SaveE0300602(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0300702")
                                    {
                                        SaveE0300702(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0300802")
                                    {
                                        SaveE0300802(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0300902")
                                    {
                                        SaveE0300902(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0301002")
                                    {
                                        SaveE0301002(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0301102")
                                    {
                                        SaveE0301102(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0301202")
                                    {
                                        SaveE0301202(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0301302")
                                    {
                                        SaveE0301302(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0301502")
                                    {
                                        SaveE0301502(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "E0700101")
                                    {
                                        SaveE0700101(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0700201")
                                    {
                                        SaveE0700201(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0700301")
                                    {
                                        SaveE0700301(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0700401")
                                    {
                                        SaveE0700401(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0700501")
                                    {
                                        SaveE0700501(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0700601")
                                    {
                                        SaveE0700601(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0700701")
                                    {
                                        SaveE0700701(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0700801")
                                    {
                                        SaveE0700801(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0700901")
                                    {
                                        SaveE0700901(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0701101")
                                    {
                                        SaveE0701101(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0701201")
                                    {
                                        SaveE0701201(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0701301")
                                    {
                                        SaveE0701301(Out, Edrpou.ToString(), doc);
                                    }
                                }
                            }
                        }
                        // Runs once after the whole grid, with entries only for documents whose
                        // writer reached its DocInfos.Add.
                        this.WriteDocInfosToYRL(DocInfos);
                    }
                    else if (emitExpType == EmitExpType.CorpNaturSmallPlatniks2020)
                    {
                        // Экпорт отчетов для Корп. Укрупн. Малоплательщики
                        foreach (DataRow dr in dtEmit.Rows)
                        {
                            String form = dr["CHARCODE"].ToString();
                            Int64 code = 0;
                            Int64.TryParse(dr["CODE"].ToString(), out code);
                            // Here too the CHK value gates each row, with anything that is not a
                            // positive integer treated as unticked.
                            Int32 chk = 0;
                            Int32.TryParse(dr["CHK"].ToString(), out chk);
                            if (chk > 0)
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    if (form == "E0500401")
                                    {
                                        // E0500401 and E0501201 are the only writers in this
                                        // branch that also receive dictVals.
                                        SaveE0500401(Out, Edrpou.ToString(), doc, dictVals);
                                    }
                                    else if (form == "E0500501")
                                    {
                                        SaveE0500501(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0500601")
                                    {
                                        SaveE0500601(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0500701")
                                    {
                                        SaveE0500701(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0500801")
                                    {
                                        SaveE0500801(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0500901")
                                    {
                                        SaveE0500901(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0501101")
                                    {
                                        SaveE0501101(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0501201")
                                    {
                                        SaveE0501201(Out, Edrpou.ToString(), doc, dictVals);
                                    }
                                    else if (form == "E0501301")
                                    {
                                        SaveE0501301(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0501401")
                                    {
                                        SaveE0501401(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0501501")
                                    {
                                        SaveE0501501(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0501601")
                                    {
                                        SaveE0501601(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0501701")
                                    {
                                        SaveE0501701(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0501801")
                                    {
                                        SaveE0501801(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0501901")
                                    {
                                        SaveE0501901(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "E0511101")
                                    {
                                        // The E051 and E052 forms are matched only in this
                                        // small-payer mode.
                                        SaveE0511101(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0511201")
                                    {
                                        SaveE0511201(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0511301")
                                    {
                                        SaveE0511301(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0511401")
                                    {
                                        SaveE0511401(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0511501")
                                    {
                                        SaveE0511501(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0511601")
                                    {
                                        SaveE0511601(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0511701")
                                    {
                                        SaveE0511701(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0511801")
                                    {
                                        SaveE0511801(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0511901")
                                    {
                                        SaveE0511901(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0521101")
                                    {
                                        SaveE0521101(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0521201")
                                    {
                                        SaveE0521201(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "S0100109")
                                    {
                                        // The S0100109 through S0110008 writers listed here are
                                        // also reachable from the budget mode below, so one writer
                                        // may serve several modes.
                                        SaveS0100109(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "S0100110")
                                    {
                                        SaveS0100110(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "S0100207")
                                    {
                                        SaveS0100207(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "S0100208")
                                    {
                                        SaveS0100208(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "S0100209")
                                    {
                                        SaveS0100209(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "S0100407")
                                    {
                                        SaveS0100407(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "S0100507")
                                    {
                                        SaveS0100507(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "S0110007")
                                    {
                                        SaveS0110007(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "S0110008")
                                    {
                                        SaveS0110008(Out, Edrpou.ToString(), doc);
                                    }
                                }
                            }
                        }
                        // Writes the summary of everything this mode exported, using the same
                        // DocInfos list the writers filled.
                        this.WriteDocInfosToYRL(DocInfos);
                    }
                    else if (emitExpType == EmitExpType.CorpNaturWithKoattuBudget2020)
                    {
                        // Экпорт бюджетных отчетов для Корп. Укрупн.
                        foreach (DataRow dr in dtEmit.Rows)
                        {
                            // The budget mode follows the same row pattern, with CHARCODE picking
                            // the writer and CHK gating the fetch.
                            String form = dr["CHARCODE"].ToString();
                            Int64 code = 0;
                            Int64.TryParse(dr["CODE"].ToString(), out code);
                            Int32 chk = 0;
                            Int32.TryParse(dr["CHK"].ToString(), out chk);
                            if (chk > 0)
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    if (form == "E0200103")
                                    {
                                        SaveE0200103(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0200203")
                                    {
                                        // E0200203 receives dictVals here and also in the
                                        // SmallPlat range branch.
                                        SaveE0200203(Out, Edrpou.ToString(), doc, dictVals);
                                    }
                                    else if (form == "E0200303")
                                    {
                                        SaveE0200303(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0200403")
                                    {
                                        SaveE0200403(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0200503")
                                    {
                                        SaveE0200503(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0200603")
                                    {
                                        SaveE0200603(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0200703")
                                    {
                                        SaveE0200703(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0200803")
                                    {
                                        SaveE0200803(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0200904")
                                    {
                                        // E0200904, E0201104, E0201304 and E0201604 end in 04
                                        // while their neighbours end in 03; the comparison needs
                                        // the exact suffix, or the row is skipped.
                                        SaveE0200904(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0201003")
                                    {
                                        SaveE0201003(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0201104")
                                    {
                                        SaveE0201104(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0201203")
                                    {
                                        SaveE0201203(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0201304")
                                    {
                                        SaveE0201304(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0201403")
                                    {
                                        SaveE0201403(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0201503")
                                    {
                                        SaveE0201503(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0201604")
                                    {
                                        SaveE0201604(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0201703")
                                    {
                                        SaveE0201703(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0201803")
                                    {
                                        SaveE0201803(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0201903")
                                    {
                                        SaveE0201903(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "E0202803")
                                    {
                                        SaveE0202803(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0202903")
                                    {
                                        SaveE0202903(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "E0203103")
                                    {
                                        SaveE0203103(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0203203")
                                    {
                                        SaveE0203203(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0203303")
                                    {
                                        SaveE0203303(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "E0800101")
                                    {
                                        SaveE0800101(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0800201")
                                    {
                                        SaveE0800201(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "S0100109")
                                    {
                                        SaveS0100109(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "S0100110")
                                    {
                                        SaveS0100110(Out, Edrpou.ToString(), doc);
                                    }


                                    else if (form == "S0100207")
                                    {
                                        SaveS0100207(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "S0100208")
                                    {
                                        SaveS0100208(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "S0100209")
                                    {
                                        SaveS0100209(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "S0100305")
                                    {
                                        // S0100305 and the S0104/S0105 writers are matched only in
                                        // the budget mode.
                                        SaveS0100305(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "S0104003")
                                    {
                                        // SaveS0104003 and the S0104x04 writers follow in the same
                                        // chain; the S0104204, S0104304, S0104404 and S0104504
                                        // ones are defined at the end of this file.
                                        SaveS0104003(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "S0105004")
                                    {
                                        SaveS0105004(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "S0104104")
                                    {
                                        SaveS0104104(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "S0104204")
                                    {
                                        SaveS0104204(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "S0104304")
                                    {
                                        // S0104304 is the one S form in this chain whose writer
                                        // produces two DBF files for a single document.
                                        SaveS0104304(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "S0104404")
                                    {
                                        SaveS0104404(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "S0104504")
                                    {
                                        SaveS0104504(Out, Edrpou.ToString(), doc);
                                    }

                                    else if (form == "S0110007")
                                    {
                                        SaveS0110007(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "S0110008")
                                    {
                                        SaveS0110008(Out, Edrpou.ToString(), doc);
                                    }
                                }
                            }
                        }
                        // Summary for the budget export, built from the same DocInfos list.
                        this.WriteDocInfosToYRL(DocInfos);
                    }
                    else if (emitExpType == EmitExpType.LessCt5PlatVAT2020)
                    {
                        // Only E0600101 and E0600201 are handled in this mode; ticked rows with
                        // any other code are fetched but produce no file.
                        foreach (DataRow dr in dtEmit.Rows)
                        {
                            String form = dr["CHARCODE"].ToString();
                            Int64 code = 0;
                            Int64.TryParse(dr["CODE"].ToString(), out code);
                            Int32 f_chk = 0;
                            Int32.TryParse(dr["CHK"].ToString(), out f_chk);
                            if (f_chk > 0)
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    if (form == "E0600101")
                                    {
                                        SaveE0600101(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0600201")
                                    {
                                        SaveE0600201(Out, Edrpou.ToString(), doc);
                                    }
                                }
                            }
                        }
                        // The summary is written even when none of the rows matched, in which case
                        // DocInfos is empty.
                        this.WriteDocInfosToYRL(DocInfos);
                    }
                    else if (emitExpType == EmitExpType.CorpNaturFromOct2015)
                    {
                        // Экпорт отчетов Сводного с периода Октябрь 2015  .
                        foreach (DataRow dr in dtEmit.Rows)
                        {
                            // Handles the same fourteen E03 forms as the CorpNaturWithKoatuu
                            // branch and stops there, with no E07 forms.
                            String form = dr["CHARCODE"].ToString();
                            Int64 code = 0;
                            Int64.TryParse(dr["CODE"].ToString(), out code);
                            Int32 chk = 0;
                            Int32.TryParse(dr["CHK"].ToString(), out chk);
                            // In this mode, only ticked rows are fetched.
                            if (chk > 0)
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    if (form == "E0300102")
                                    {
                                        SaveE0300102(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0300202")
                                    {
                                        SaveE0300202(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0300302")
                                    {
                                        SaveE0300302(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0300402")
                                    {
                                        SaveE0300402(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0300502")
                                    {
                                        SaveE0300502(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0300602")
                                    {
                                        SaveE0300602(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0300702")
                                    {
                                        SaveE0300702(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0300802")
                                    {
                                        SaveE0300802(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0300902")
                                    {
                                        SaveE0300902(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0301002")
                                    {
                                        SaveE0301002(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0301102")
                                    {
                                        SaveE0301102(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0301202")
                                    {
                                        SaveE0301202(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0301302")
                                    {
                                        SaveE0301302(Out, Edrpou.ToString(), doc);
                                    }
                                    else if (form == "E0301502")
                                    {
                                        SaveE0301502(Out, Edrpou.ToString(), doc);
                                    }
                                    else
                                    {
                                        // Only this branch disposes a fetched document that has no
                                        // matching writer; the matched ones are disposed by their
                                        // Save method.
                                        doc.Dispose();
                                    }
                                }
                            }
                        }
                        // Summary for the October 2015 set of forms.
                        this.WriteDocInfosToYRL(DocInfos);
                    }
                    else if (emitExpType > EmitExpType.DorgoyKvart)
                    {
                        // Биржи, Ломбарды, Кассы, Ипотечный покрытих - тоже квартальные от формата отчета R0100101.
                        foreach (DataRow dr in dtEmit.Rows)
                        {
                            // This branch and the next two ignore CHK: every row in dtEmit is
                            // looked at, and the form code alone decides whether it is fetched.
                            String form = dr["CHARCODE"].ToString();
                            Int64 code = 0;
                            // The document is fetched only inside a matching form case, so rows
                            // with unknown codes never reach GetDoc.
                            Int64.TryParse(dr["CODE"].ToString(), out code);

                            if (form == "E0500101")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0500101(Out, Edrpou.ToString(), doc);
                                }
                            }
                            else if (form == "S0100406")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    // The S0100406 and S0100506 writers are the only ones that
                                    // also receive the organisation short name read earlier.
                                    SaveS0100406(Out, Edrpou.ToString(), SName, doc);
                                }
                            }
                            else if (form == "S0100506")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveS0100506(Out, Edrpou.ToString(), SName, doc);
                                }
                            }

                            else if (form == "E0500201")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0500201(Out, Edrpou.ToString(), doc);
                                }
                            }



                            else if (form == "E0100107")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    // Here E0100107 and E0100205 go to the Quart writers; the same
                                    // codes go to VAT/ZatVat writers in the SmallPlat branch and
                                    // to Zat/ZatVat writers in the yearly branch.
                                    SaveE0100107Quart(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0100205")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0100205Quart(Out, Edrpou.ToString(), doc);
                                }
                            }
                        }
                        // Summary for the quarterly range modes.
                        this.WriteDocInfosToYRL(DocInfos);
                    }
                    else if (emitExpType > EmitExpType.SmallPlat)
                    {
                        // Банки малоплательщики, Страховики малоплательщики - тоже квартальные.
                        foreach (DataRow dr in dtEmit.Rows)
                        {
                            String form = dr["CHARCODE"].ToString();
                            Int64 code = 0;
                            Int64.TryParse(dr["CODE"].ToString(), out code);

                            // CHK is not read in this branch, so every grid row whose form code
                            // matches is exported.
                            if (form == "E0105003")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0105003(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0100107")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    // The VAT variant of the E0100107 writer is used only in this
                                    // range branch.
                                    SaveE0100107VAT(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0100205")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    // The ZatVat writer for E0100205 is shared with the yearly
                                    // branch below.
                                    SaveE0100205ZatVat(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0100305")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0100305(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0104002")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0104002(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0200103")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0200103(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0200203")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    // As in the budget mode, E0200203 is the one writer here that
                                    // gets dictVals.
                                    SaveE0200203(Out, Edrpou.ToString(), doc, dictVals);
                                }
                            }

                            else if (form == "E0200303")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0200303(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0200403")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0200403(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0200503")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0200503(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0200603")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0200603(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0200703")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0200703(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0200803")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0200803(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0201003")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0201003(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0201203")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0201203(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0201403")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0201403(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0201503")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0201503(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0202803")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0202803(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0202903")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0202903(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0203103")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0203103(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0203203")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0203203(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0203303")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0203303(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0200904")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0200904(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0201104")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0201104(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0201304")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0201304(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0201604")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0201604(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "S0110005")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    // S0110005 is written by the same method here and in the
                                    // yearly branch.
                                    SaveS0110005(Out, Edrpou.ToString(), doc);
                                }
                            }
                        }
                        // Summary for the small-payer range modes.
                        this.WriteDocInfosToYRL(DocInfos);
                    }
                    else if (PerDate.Year >= 2003)
                    {
                        // Сводный за года
                        foreach (DataRow dr in dtEmit.Rows)
                        {
                            // CHK is ignored in this branch as well, so all matching rows are
                            // exported.
                            String form = dr["CHARCODE"].ToString();
                            Int64 code = 0;
                            Int64.TryParse(dr["CODE"].ToString(), out code);
                            if (form == "E0100107")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    // In the annual set, E0100107 goes to the Zat writer.
                                    SaveE0100107Zat(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0100205")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0100205ZatVat(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0100305")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0100305(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0104002")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0104002(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0100104")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    // The E01x04 forms are matched only in this annual branch.
                                    SaveE0100104(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0100204")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0100204(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0100304")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0100304(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0100404")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0100404(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "E0105003")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveE0105003(Out, Edrpou.ToString(), doc);
                                }
                            }

                            else if (form == "S0110005")
                            {
                                ZDocumentImplData doc = this.GetDoc(code);
                                if (doc != null)
                                {
                                    SaveS0110005(Out, Edrpou.ToString(), doc);
                                }
                            }


                        }
                        // Summary for the annual export.
                        this.WriteDocInfosToYRL(DocInfos);
                    }
                    else
                    {
                        // For periods before 2003 the grid is not used. Five fixed forms are
                        // fetched by form code through the string overload of GetDoc, and each one
                        // is written only when found.
                        ZDocumentImplData doc = GetDoc("E0100301");
                        if (doc != null)
                        {
                            SaveE0100301(Out, Edrpou.ToString(), doc);
                        }

                        doc = GetDoc("E0100107");
                        if (doc != null)
                        {
                            // The plain SaveE0100107 and SaveE0100205 writers are called only on
                            // this pre-2003 path.
                            SaveE0100107(Out, Edrpou.ToString(), doc);
                        }

                        doc = GetDoc("E0100205");
                        if (doc != null)
                        {
                            SaveE0100205(Out, Edrpou.ToString(), doc);
                        }

                        doc = GetDoc("E0100305");
                        if (doc != null)
                        {
                            SaveE0100305(Out, Edrpou.ToString(), doc);
                        }

                        doc = GetDoc("E0104002");
                        if (doc != null)
                        {
                            SaveE0104002(Out, Edrpou.ToString(), doc);
                        }
                        // Called even when none of the five forms was found, in which case
                        // DocInfos is empty.
                        this.WriteDocInfosToYRL(DocInfos);
                    }
                }
                catch (Exception E)
                {
                    // Wraps any failure in a new Exception with the same message and the original
                    // as InnerException, so callers still get the original text and can reach its
                    // stack trace.
                    throw new Exception(E.Message, E);
                }
                finally
                {
                    // Wait stays null if ShowWait itself threw, so HideWait is called only for an
                    // indicator that was actually created.
                    if (Wait != null)
                    {
                        Globals.MainWindow.HideWait(Wait);
                    }
                }
            }
        }
                
        /// <summary>
        /// Writes one S0104304 document to two DBF files, S0104304_1.ext and S0104304_2.ext, from
        /// the same prepared DataSet, then records the document in DocInfos and disposes it.
        /// </summary>
        private void SaveS0104304(String Dir, String Edrpou, ZDocumentImplData Doc)
        {
            // The converter builds a DataSet from the document instance. Its MAIN table must be
            // present, because Tables["MAIN"] yields null for a missing name and the following
            // Columns.Add would then throw.
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            DataTable dt = ds.Tables["MAIN"];
            // The two added columns are not part of the document itself; they carry the firm code
            // and the period year, for example 2020 for any PerDate in 2020, into every row.
            dt.Columns.Add("EDRPOU", typeof(String));
            dt.Columns.Add("PERDATE", typeof(Int32));
            // Every MAIN row receives the same two values; any other tables in the DataSet are
            // left as the converter produced them.
            foreach (DataRow dr in dt.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = this.PerDate.Year;
            }
            try
            {
                // Both calls pass the whole DataSet, and the two outputs differ only by the file
                // name given to ExportDBF.
                this.ExportDBF(Dir, ds, "S0104304_1.ext");
                this.ExportDBF(Dir, ds, "S0104304_2.ext");
                // Added only after both exports return, so a failed write leaves no entry; a
                // document without a control sum is recorded with 0.
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                // The DataSet and the document are disposed whether or not the export succeeded,
                // so ShowExpFrm must not use the document after this call.
                ds.Dispose();
                ds = null;
                Doc.Dispose();
                Doc = null;
            }
        }

        /// <summary>
        /// Exports an S0104504 document to a single DBF file named S0104504.ext, with the same
        /// preparation and clean-up as the other S0104 writers.
        /// </summary>
        private void SaveS0104504(String Dir, String Edrpou, ZDocumentImplData Doc)
        {
            // MAIN is the only table this method extends; the converter's other tables are
            // exported unchanged.
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            DataTable dt = ds.Tables["MAIN"];
            // EDRPOU is stored as text and PERDATE as an Int32 year, so the year column holds only
            // the year of PerDate, with no month or day.
            dt.Columns.Add("EDRPOU", typeof(String));
            dt.Columns.Add("PERDATE", typeof(Int32));
            // Stamps each MAIN row; if MAIN has no rows, the columns are still added but stay
            // empty.
            foreach (DataRow dr in dt.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = this.PerDate.Year;
            }
            try
            {
                // One file per document here, in contrast to the two written for S0104304.
                this.ExportDBF(Dir, ds, "S0104504.ext");
                // The template's CHARCODE and NAME label the entry; FCtrlSum falls back to 0 when
                // it has no value.
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                // Runs even when ExportDBF throws, so the exception reaches ShowExpFrm with both
                // objects already disposed.
                ds.Dispose();
                ds = null;
                Doc.Dispose();
                Doc = null;
            }
        }

        /// <summary>
        /// Exports an S0104404 document to the single file S0104404.ext, following the same steps
        /// as SaveS0104504.
        /// </summary>
        private void SaveS0104404(String Dir, String Edrpou, ZDocumentImplData Doc)
        {
            // The document instance is converted the same way as in the other S0104 writers, so
            // all of them share one row layout before the extra columns are added.
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            DataTable dt = ds.Tables["MAIN"];
            // The added EDRPOU and PERDATE columns go at the end of MAIN, after the converter's
            // own columns.
            dt.Columns.Add("EDRPOU", typeof(String));
            dt.Columns.Add("PERDATE", typeof(Int32));
            // Each row gets the firm code passed in by ShowExpFrm and the year of the current
            // PerDate.
            foreach (DataRow dr in dt.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = this.PerDate.Year;
            }
            try
            {
                // The output name is fixed, so a second S0104404 document in the same run targets
                // the same file in Dir.
                this.ExportDBF(Dir, ds, "S0104404.ext");
                // The entry is recorded only after the file has been written, so
                // WriteDocInfosToYRL lists only exported documents.
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                // Clean-up in finally mirrors the other writers: the DataSet first, then the
                // document handed over by the caller.
                ds.Dispose();
                ds = null;
                Doc.Dispose();
                Doc = null;
            }
        }

        /// <summary>
        /// Exports an S0104204 document to the single file S0104204.ext, with the same stamping,
        /// recording and disposal as the other S0104 writers.
        /// </summary>
        private void SaveS0104204(String Dir, String Edrpou, ZDocumentImplData Doc)
        {
            // The conversion runs before the try, so the finally below covers only the export and
            // the DocInfos entry.
            DataSet ds = new VisualDocDSConverter(Doc.GetDocumentInstance(), false, true).GetDS();
            DataTable dt = ds.Tables["MAIN"];
            // The column names EDRPOU and PERDATE must not already exist in MAIN, since
            // DataColumnCollection.Add throws on a duplicate name.
            dt.Columns.Add("EDRPOU", typeof(String));
            dt.Columns.Add("PERDATE", typeof(Int32));
            // Writing the same values into every row lets each DBF record identify its firm and
            // year on its own.
            foreach (DataRow dr in dt.Rows)
            {
                dr["EDRPOU"] = Edrpou;
                dr["PERDATE"] = this.PerDate.Year;
            }
            try
            {
                // ExportDBF receives the output folder chosen in ShowExpFrm and the fixed file
                // name for this form.
                this.ExportDBF(Dir, ds, "S0104204.ext");
                // The control sum recorded here is the document's FCtrlSum value, or 0 when it has
                // none.
                DocInfos.Add(new DocInfo(Doc.FTmpl.FTmplData.CHARCODE, Doc.FTmpl.FTmplData.NAME, Doc.FCtrlSum.HasValue ? Doc.FCtrlSum.Value : 0));
            }
            finally
            {
                // Both objects are released even on failure, so the caller's doc reference is not
                // used again after this method returns.
                ds.Dispose();
                ds = null;
                Doc.Dispose();
                Doc = null;
            }
        }
    }
}
