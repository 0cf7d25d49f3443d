/*
 * Tests that FormSelectCert, given a director's signing stage and three certificates, lists only
 * the two whose DRFO the stage names and preselects the first. It also checks that the Cert*
 * properties follow whichever row is active.
 */
using System.Linq;
using System.Windows.Forms;
using EvreTix.Doc;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ZvitData;
using ZvitInterface;

namespace Tests.EvreTix
{
	/// <summary>
	/// The signing key's choice (EvreTix.Doc.FormSelectCert): the certificates found for a signing stage, of the
	/// stage's signers only, and the one the user picks handed back to the signer.
	/// </summary>
	public class FormSelectCertTests
	{
		[Fact]
		public void ListsTheStageSignersCertificatesAndHandsBackThePickedOne()
		{
			var certs = new CertDS.CERTIFDataTable();
			certs.AddCERTIFRow(Cert(certs, 11, "1111111111", "Директор", "S-DIR", DocSignState.SIGN_DIRECTOR));
			certs.AddCERTIFRow(Cert(certs, 12, "2222222222", "Бухгалтер", "S-ACC", DocSignState.SIGN_ACCOUNTANT));
			certs.AddCERTIFRow(Cert(certs, 13, "3333333333", "Інший директор", "S-DIR2", DocSignState.SIGN_DIRECTOR));

			// The stage names the DRFO of certificates 11 and 13. Certificate 12 is the
			// accountant's, so the grid should hold two rows in table order.
			var stage = new SignInfo(DocSignState.SIGN_DIRECTOR, new[] { "1111111111", "3333333333" });
			using (var form = new FormSelectCert(stage, certs, null))
			{
				UltraGrid grid = form.Controls.OfType<UltraGrid>().Single();
				Assert.Equal(new[] { "S-DIR", "S-DIR2" }, grid.Rows.Select(r => (string)r.Cells["SERIAL"].Value).ToArray());
				Assert.Equal("S-DIR", form.CertSerial);

				// Activating the second row should move every Cert* property to certificate 13.
				grid.Rows[1].Activate();
				Assert.Equal(13, form.CertCode);
				Assert.Equal("S-DIR2", form.CertSerial);
				Assert.Equal("3333333333", form.CertDRFO);
				Assert.Equal("Інший директор", form.CertName);
				Assert.Equal(DocSignState.SIGN_DIRECTOR, form.CertSignLevel);
				Assert.Null(form.CertSk);
			}
		}

		/// <summary>
		/// Builds a detached row and fills only the columns the form shows or hands back. The
		/// caller adds it to the table.
		/// </summary>
		private static CertDS.CERTIFRow Cert(CertDS.CERTIFDataTable table, long code, string drfo, string name, string serial, DocSignState level)
		{
			CertDS.CERTIFRow row = table.NewCERTIFRow();
			row.CODE = code;
			row.DRFO = drfo;
			row.ISNAME = name;
			row.SERIAL = serial;
			row.SIGNLEVEL = (int)level;
			return row;
		}
	}
}
