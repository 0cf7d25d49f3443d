/*
 * Loads payroll calculation data for a reporting date through services resolved from
 * MELVILIAEnvironment.CurrEnvironment.Provider, then marks the returned DataTable columns with
 * extended properties ("invisible", "readonly", "formatdouble2", "formatdouble3", "allign") that
 * control how a grid shows them. Besides the loaders, the code copies freshly calculated values
 * into the zrpCalcPaper table held by the partial class Units, deletes records by code, and
 * rebinds bindSrcDoc to a newly loaded zrpDoc. Each service is fetched with an `as` cast, so if
 * the provider yields no matching interface, the call that follows throws NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using MELVILIA.Config;
using MELVILIA.Common;
using PayData;
using PayInterface;
using PayInterface.Envr;
using ZvitInterface;
using System.Xml.Serialization;

namespace PayGUI.PayEnv
{
    /// <summary>
    /// Summary description for Units.
    /// </summary>
    public partial class Units
    {
        /// <summary>
        /// Fetches the extended calculation rows for one person and date from IPayUni.GetDocExt,
        /// scoped to Globals.CurrentFirm. It then flags the columns. ExtendedProperties.Add throws
        /// ArgumentException on a key that already exists, so the table the service returns must
        /// not already carry these keys, and the flags cannot be applied a second time to the same
        /// table.
        /// </summary>
        public PayData.Calculate.CALCPAPEREXTDataTable LoadCalcPaperExt(long idpers, DateTime dt_rp, List<long> cdvos)
        {
            PayData.Calculate.CALCPAPEREXTDataTable zrpCalcPaper = new PayData.Calculate.CALCPAPEREXTDataTable();

            zrpCalcPaper = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayUni)) as PayInterface.IPayUni).GetDocExt(Globals.CurrentFirm, idpers, dt_rp, cdvos, false);

            // These columns are hidden. Together with the readonly list below, this leaves
            // CHARCODE, NAME, DAYS, HOURS and RSUM as the only visible columns.
            zrpCalcPaper.CODEColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.IDPERSColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.DT_RPColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.DT_UPColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.CDVOColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.DT_BEGColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.DT_ENDColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.PLANDAYSColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.PLANHOURSColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.RPERCENTColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.RSUMCALCColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.RSUM1Column.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.RSUM2Column.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.PRIVILAGEColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.RSUMPRIVILAGEColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.NEXTMONTHColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.DT_BEGNEXTColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.DT_ENDNEXTColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.HANDColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.ASSOCIATEDColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.CLASSVOColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.EXPLANColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.TMPDAYSColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.TMPHOURSColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.STATUSIMPORTColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.NUMMEDCERTIFColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.CODEGROUPColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.CODEPOSTVOColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.BOARDColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.GROUPPAYColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.DT_PAYColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.INTTColumn.ExtendedProperties.Add("invisible", 1);
            zrpCalcPaper.PLANREVENUEColumn.ExtendedProperties.Add("invisible", 1);

            // Every hidden column is also made read-only, as are the five visible ones, so no
            // column of this table is editable.
            zrpCalcPaper.CODEColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.IDPERSColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.DT_RPColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.DT_UPColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.CDVOColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.DT_BEGColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.DT_ENDColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.PLANDAYSColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.PLANHOURSColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.RPERCENTColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.RSUMCALCColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.RSUM1Column.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.RSUM2Column.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.PRIVILAGEColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.RSUMPRIVILAGEColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.NEXTMONTHColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.DT_BEGNEXTColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.DT_ENDNEXTColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.HANDColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.ASSOCIATEDColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.CLASSVOColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.EXPLANColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.TMPDAYSColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.TMPHOURSColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.STATUSIMPORTColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.NUMMEDCERTIFColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.CODEGROUPColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.CODEPOSTVOColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.BOARDColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.GROUPPAYColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.DT_PAYColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.INTTColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.PLANREVENUEColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.CHARCODEColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.NAMEColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.DAYSColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.HOURSColumn.ExtendedProperties.Add("readonly", 1);
            zrpCalcPaper.RSUMColumn.ExtendedProperties.Add("readonly", 1);

            // Two-decimal formatting is applied to the percent and sum columns. Of these, only
            // RSUM stays visible.
            zrpCalcPaper.RPERCENTColumn.ExtendedProperties.Add("formatdouble2", 1);
            zrpCalcPaper.RSUMColumn.ExtendedProperties.Add("formatdouble2", 1);
            zrpCalcPaper.RSUMCALCColumn.ExtendedProperties.Add("formatdouble2", 1);
            zrpCalcPaper.RSUM1Column.ExtendedProperties.Add("formatdouble2", 1);
            zrpCalcPaper.RSUM2Column.ExtendedProperties.Add("formatdouble2", 1);


            // Alignment is set only for the five visible columns: text columns go left and numeric
            // ones are centred.
            zrpCalcPaper.CHARCODEColumn.ExtendedProperties.Add("allign", Infragistics.Win.HAlign.Left);
            zrpCalcPaper.NAMEColumn.ExtendedProperties.Add("allign", Infragistics.Win.HAlign.Left);
            zrpCalcPaper.DAYSColumn.ExtendedProperties.Add("allign", Infragistics.Win.HAlign.Center);
            zrpCalcPaper.HOURSColumn.ExtendedProperties.Add("allign", Infragistics.Win.HAlign.Center);
            zrpCalcPaper.RSUMColumn.ExtendedProperties.Add("allign", Infragistics.Win.HAlign.Center);

            return zrpCalcPaper;
        }

        /// <summary>
        /// Recalculates data through GetCalcPaper and writes it into the first row of zrpCalcPaper
        /// whose IDPERS equals idpers. When idpers is 0, any row matches, so the first row of the
        /// table is used.
        /// </summary>
        public void CalcPapersToRow(int iddep, long idpers, DateTime period)
        {
            // zrp is the freshly calculated table. Only the columns it shares by name with
            // zrpCalcPaper are transferred.
            DataTable zrp = GetCalcPaper(iddep, idpers, period);
            int id;
            //для того чтобы переносить значения построчно
            foreach (DataRow row_dest in zrpCalcPaper.Rows)
            {
                // A DBNull IDPERS is read as 0, so that row matches only when idpers is 0.
                // int.Parse throws OverflowException if the stored value is outside the int range.
                id = row_dest["IDPERS"] == DBNull.Value ? 0 : int.Parse(row_dest["IDPERS"].ToString());
                // Example: with idpers 15 and rows whose IDPERS values are 7, 15 and 15, only the
                // second row is updated, because of the break below.
                if (idpers == 0 || id == idpers)
                {
                    //сначала просчитанные начисления
                    foreach (DataRow row_src in zrp.Rows)
                    {
                        //заменяем значения
                        foreach (DataColumn col in zrpCalcPaper.Columns)
                        {
                            // Destination columns missing from zrp keep their current values.
                            if (zrp.Columns.Contains(col.ColumnName))
                            {
                                // Every source row writes into the same destination row, so later
                                // rows overwrite earlier ones. If zrp has two rows, the
                                // destination ends up with the values of the second. If zrp is
                                // empty, the matched row is left unchanged.
                                row_dest[col.ColumnName] = row_src[col.ColumnName];
                            }
                        }
                    }
                    // Stops after the first matching row, so a person with several rows in
                    // zrpCalcPaper gets only one of them updated.
                    break;
                }
            }
        }

        /// <summary>
        /// The first two overloads delete one code or a list of codes from "ZRPCALCVO" through
        /// IPayUni.DelByCode. The third instead deletes associated records for a person through
        /// IPayCalculate.DelAssociatedByCD and passes code as 0 when it is omitted.
        /// </summary>
        public void DeleteVo(long code)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni).DelByCode("ZRPCALCVO", code);
        }

        //удалить список
        public void DeleteVo(List<long> codes)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni).DelByCode("ZRPCALCVO", codes);
        }
        //удалить ассоциированный
        public void DeleteVo(long idpers, long associated, long code = 0)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate).DelAssociatedByCD(idpers, associated, code);
        }

        /// <summary>
        /// Loads posting rows for a person and date and fills in their debit, credit and name text
        /// from the current firm's posting directory. It then flags the columns for the grid.
        /// </summary>
        public PayData.Posting.CALCPOSTDataTable LoadCalcPostings(int person, DateTime dt_rp, VO_TYPE type)
        {
            PayData.Posting.CALCPOSTDataTable calcpostings = new PayData.Posting.CALCPOSTDataTable();

            // VO_TYPE.FUND selects GetCalcPostingFund. Every other type value goes to
            // GetCalcPostingVo.
            calcpostings = type == VO_TYPE.FUND ? (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayPosting)) as PayInterface.IPayPosting).GetCalcPostingFund(person, dt_rp) : (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayPosting)) as PayInterface.IPayPosting).GetCalcPostingVo(person, dt_rp);
            // The environment service supplies the posting directory used to resolve each CD_POST
            // code.
            IPayEnvr envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;

            foreach (PayData.Posting.CALCPOSTRow post in calcpostings.Rows)
            {
                // The typed accessor post.CD_POST throws StrongTypingException on DBNull, so the
                // raw cell has to be checked first. Rows without a posting code keep their text
                // columns as delivered.
                if (post[calcpostings.CD_POSTColumn.ColumnName] != DBNull.Value)//именно сделать проверку, а не заменить дотнетом
                {
                    // GetEnvr is called once per row. A code that is not found in _Postings
                    // returns null, and the row is then left unchanged.
                    PostingItem postings = envr.GetEnvr(Globals.CurrentFirm)._Postings.GetItem(post.CD_POST);
                    if (postings != null)
                    {
                        post[calcpostings.DEBETColumn.ColumnName] = postings.DebetName;
                        post[calcpostings.KREDITColumn.ColumnName] = postings.KreditName;
                        post[calcpostings.NAMEColumn.ColumnName] = postings.Name;
                    }
                }
            }


            // Hides the key and code columns. The resolved DEBET, KREDIT and NAME text, together
            // with the two sums, stays visible.
            calcpostings.IDPERSColumn.ExtendedProperties.Add("invisible", 1);
            calcpostings.DT_RPColumn.ExtendedProperties.Add("invisible", 1);
            calcpostings.CD_POSTColumn.ExtendedProperties.Add("invisible", 1);
            calcpostings.CDVOColumn.ExtendedProperties.Add("invisible", 1);
            calcpostings.VO_TYPEColumn.ExtendedProperties.Add("invisible", 1);

            // All visible columns are made read-only.
            calcpostings.RSUMColumn.ExtendedProperties.Add("readonly", 1);
            calcpostings.RSUMEXTColumn.ExtendedProperties.Add("readonly", 1);
            calcpostings.DEBETColumn.ExtendedProperties.Add("readonly", 1);
            calcpostings.KREDITColumn.ExtendedProperties.Add("readonly", 1);
            calcpostings.NAMEColumn.ExtendedProperties.Add("readonly", 1);

            // RSUM shows two decimals while RSUMEXT shows three.
            calcpostings.RSUMColumn.ExtendedProperties.Add("formatdouble2", 1);
            calcpostings.RSUMEXTColumn.ExtendedProperties.Add("formatdouble3", 1);

            // Amounts and account names are right-aligned, and only the posting name is
            // left-aligned.
            calcpostings.RSUMColumn.ExtendedProperties.Add("allign", Infragistics.Win.HAlign.Right);
            calcpostings.RSUMEXTColumn.ExtendedProperties.Add("allign", Infragistics.Win.HAlign.Right);
            calcpostings.DEBETColumn.ExtendedProperties.Add("allign", Infragistics.Win.HAlign.Right);
            calcpostings.KREDITColumn.ExtendedProperties.Add("allign", Infragistics.Win.HAlign.Right);
            calcpostings.NAMEColumn.ExtendedProperties.Add("allign", Infragistics.Win.HAlign.Left);

            return calcpostings;
        }

        /// <summary>
        /// Fetches fund calculation rows for a person and date from IPayFunds.GetCalcFunds and
        /// flags the columns in the same way. The same rule about ExtendedProperties.Add and
        /// duplicate keys applies.
        /// </summary>
        public PayData.Funds.CALCFUNDDataTable LoadCalcFunds(int person, DateTime dt_rp)
        {
            PayData.Funds.CALCFUNDDataTable calcfunds = new PayData.Funds.CALCFUNDDataTable();
            calcfunds = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayFunds)) as PayInterface.IPayFunds).GetCalcFunds(person, dt_rp);

            // Hides the identifying columns and the secondary percent and sum. CHARCODE, NAME,
            // RSUMCALC, RPERCENT, RSUM and EXTSUM remain visible.
            calcfunds.CODEColumn.ExtendedProperties.Add("invisible", 1);
            calcfunds.IDPERSColumn.ExtendedProperties.Add("invisible", 1);
            calcfunds.DT_RPColumn.ExtendedProperties.Add("invisible", 1);
            calcfunds.DT_UPColumn.ExtendedProperties.Add("invisible", 1);
            calcfunds.CDFDColumn.ExtendedProperties.Add("invisible", 1);
            calcfunds.RPERCENT1Column.ExtendedProperties.Add("invisible", 1);
            calcfunds.RSUM1Column.ExtendedProperties.Add("invisible", 1);
            calcfunds.HANDColumn.ExtendedProperties.Add("invisible", 1);

            // Each visible column is read-only, so this table is for display only.
            calcfunds.CHARCODEColumn.ExtendedProperties.Add("readonly", 1);
            calcfunds.NAMEColumn.ExtendedProperties.Add("readonly", 1);
            calcfunds.RSUMCALCColumn.ExtendedProperties.Add("readonly", 1);
            calcfunds.RPERCENTColumn.ExtendedProperties.Add("readonly", 1);
            calcfunds.RSUMColumn.ExtendedProperties.Add("readonly", 1);
            calcfunds.EXTSUMColumn.ExtendedProperties.Add("readonly", 1);

            // EXTSUM gets three decimals, and the other numeric columns get two.
            calcfunds.RSUMCALCColumn.ExtendedProperties.Add("formatdouble2", 1);
            calcfunds.RPERCENTColumn.ExtendedProperties.Add("formatdouble2", 1);
            calcfunds.RSUMColumn.ExtendedProperties.Add("formatdouble2", 1);
            calcfunds.EXTSUMColumn.ExtendedProperties.Add("formatdouble3", 1);


            // Code and name are left-aligned, and the numeric columns are centred.
            calcfunds.CHARCODEColumn.ExtendedProperties.Add("allign", Infragistics.Win.HAlign.Left);
            calcfunds.NAMEColumn.ExtendedProperties.Add("allign", Infragistics.Win.HAlign.Left);
            calcfunds.RSUMCALCColumn.ExtendedProperties.Add("allign", Infragistics.Win.HAlign.Center);
            calcfunds.RPERCENTColumn.ExtendedProperties.Add("allign", Infragistics.Win.HAlign.Center);
            calcfunds.RSUMColumn.ExtendedProperties.Add("allign", Infragistics.Win.HAlign.Center);
            calcfunds.EXTSUMColumn.ExtendedProperties.Add("allign", Infragistics.Win.HAlign.Center);

            return calcfunds;

        }

        /// <summary>
        /// Loads the document table for dt_rp and the given view through GetDoc, passing 0 for its
        /// first two arguments, and makes it the data source of bindSrcDoc.
        /// </summary>
        public void LoadDoc(DateTime dt_rp, ScViewItem scview)
        {

            // zrpDoc has to be assigned before it is bound, so that bindSrcDoc points at the new
            // table rather than at the previous one.
            zrpDoc = GetDoc(0, 0, dt_rp, scview);
            bindSrcDoc.DataSource = zrpDoc;
        }
    }
}
