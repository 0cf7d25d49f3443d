using System.Linq;
using EvreTix;
using Xunit;
using ZvitData;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The certificate given to a signer (FormSelSignerCert, as the signers' form opens it for the signer's
    /// level): only the certificates of that level that may sign are offered, and the one chosen is handed back.
    /// </summary>
    public class SelSignerCertTests
    {
        [Fact]
        public void OnlyTheSignersCertificatesThatMaySignAreOfferedAndTheChosenOneReturned()
        {
            var certs = new CertDS.CERTIFDataTable();
            certs.AddCERTIFRow(Row(certs, 1, DocSignState.Director, null));
            certs.AddCERTIFRow(Row(certs, 2, DocSignState.Director, 0));
            certs.AddCERTIFRow(Row(certs, 3, DocSignState.Accountant, 1));
            certs.AddCERTIFRow(Row(certs, 4, DocSignState.Director, 1));

            using (var form = new FormSelSignerCert(certs, DocSignState.Director))
            {
                // Nothing chosen yet: the first offered certificate.
                Assert.Equal(new long[] { 1 }, form.Rows.Select(r => r.CODE).ToArray());
                Assert.Same(certs, form.Certif);

                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(FormSelSignerCert)
                    .GetField("ugCert", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
                Assert.Equal(2, grid.Rows.Count);
                grid.Rows[1].Selected = true;
                Assert.Equal(new long[] { 4 }, form.Rows.Select(r => r.CODE).ToArray());
            }
        }

        private static CertDS.CERTIFRow Row(CertDS.CERTIFDataTable table, long code, DocSignState level, int? forSign)
        {
            var row = table.NewCERTIFRow();
            row.CODE = code;
            row.SIGNLEVEL = (int)level;
            row.ISNAME = "Підписувач " + code;
            if (forSign.HasValue)
                row.FORSIGN = forSign.Value;
            return row;
        }
    }
}
