using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using ZvitData;
using ZvitInterface;
using ZvitServerData;

namespace ZvitServerDataPg
{
    /// <summary>
    /// The VAT documents' actuality (VATDOCACTUAL: a form's period is actual once the register of tax invoices it is
    /// built on was saved), as the Firebird layer's FiscalAccDataMgr keeps it. The members no caller reaches yet throw
    /// NotImplementedException.
    /// </summary>
    public class FiscalAccDataMgr : IFiscalAccData
    {
        /// <summary>The card's form and period marked actual (its row made when there is none); a card without a period
        /// leaves the table as it is.</summary>
        public void MarkVATDocActual(long srcCardCode)
        {
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = @"UPDATE VATDOCACTUAL SET ISACTUAL = 1
                      FROM CARD C WHERE C.CODE = :CODE AND VATDOCACTUAL.FORM = C.FORM AND VATDOCACTUAL.PERTYPE = C.PERTYPE AND VATDOCACTUAL.PERDATE = C.PERDATE;
                    INSERT INTO VATDOCACTUAL (FORM, PERTYPE, PERDATE, ISACTUAL)
                      SELECT C.FORM, C.PERTYPE, C.PERDATE, 1 FROM CARD C
                      WHERE C.CODE = :CODE AND C.PERTYPE IS NOT NULL AND C.PERDATE IS NOT NULL
                        AND NOT EXISTS (SELECT 1 FROM VATDOCACTUAL A WHERE A.FORM = C.FORM AND A.PERTYPE = C.PERTYPE AND A.PERDATE = C.PERDATE)";
                cmd.Parameters.AddWithValue("CODE", srcCardCode);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Whether the card's form and period are actual: a card without a period counts as actual, a period
        /// with no row as not.</summary>
        public bool IsVATDocActual(long srcCardCode)
        {
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = @"SELECT CASE WHEN C.PERTYPE IS NULL OR C.PERDATE IS NULL THEN 1 ELSE COALESCE(A.ISACTUAL, 0) END
                      FROM CARD C LEFT JOIN VATDOCACTUAL A ON A.FORM = C.FORM AND A.PERTYPE = C.PERTYPE AND A.PERDATE = C.PERDATE
                      WHERE C.CODE = :CODE";
                cmd.Parameters.AddWithValue("CODE", srcCardCode);
                object actual = cmd.ExecuteScalar();
                return actual == null || Convert.ToInt32(actual) != 0;
            }
        }

        public FiscalAccDS.FAVATDataTable CreateVATRecord(long idOrg, EPeriodType perType, DateTime perDate, FAVATDocKind docKind, int userId) { throw new NotImplementedException(); }
        public FiscalAccDS.FAVATDataTable ReadVATRecord(long idOrg, EPeriodType perType, DateTime perDate, FAVATDocKind docKind) { throw new NotImplementedException(); }
        public void DeleteVATRecord(long code) { throw new NotImplementedException(); }
        public long GetVATDocCardCode(long idOrg, long formCode, EPeriodType perType, DateTime perDate) { throw new NotImplementedException(); }
        public void MarkVATDocsNotActual(WellKnownFormCodes[] forms, long srcCardCode) { throw new NotImplementedException(); }
        public List<string> GetDocRkWithAmounts(long docCode) { throw new NotImplementedException(); }
        public void CalcVATMainDoc(long cardCode, long rnnCode, DataRow docMainTableRow) { throw new NotImplementedException(); }
        public void CalcVATMainDoc(long cardCode, long IDOrg, DateTime PerDate, EPeriodType PerType, NaklGalsaRixType RstType, DataRow docMainTableRow, bool isJur) { throw new NotImplementedException(); }
        public void DelVATDOCSRec(long cardCode, EPeriodType perType, DateTime perDate) { throw new NotImplementedException(); }
        /// <summary>True when at least one VATDOCS row refers to the card.</summary>
        public bool IsVATDoc(long cardCode)
        {
            using (NpgsqlConnection cn = DBConnect.NewConnect())
            using (NpgsqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "SELECT 1 FROM VATDOCS WHERE CARDCODE = :CARDCODE LIMIT 1";
                cmd.Parameters.AddWithValue("CARDCODE", cardCode);
                return cmd.ExecuteScalar() != null;
            }
        }
        public List<VATDocInfoItem> GetVATDocsInfo(long idOrg, bool isOrgJur, EPeriodType perType, DateTime perDate) { throw new NotImplementedException(); }
    }
}
