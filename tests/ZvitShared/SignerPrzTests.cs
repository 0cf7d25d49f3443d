/*
 * Checks that Signer.CreatePRZ packs a packet's signed files only once a signature is done. With
 * an empty list of done signatures it returns null; after one signature it returns a zip with an
 * entry per DOCSIGN row, named by FILENAME and holding SIGNFILE.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitShared.Mechanics;

namespace Tests.ZvitShared
{
    /// <summary>The PRZ of a packet signed together (UCDocEdit's appendixes and agreements).</summary>
    public class SignerPrzTests
    {
        [Fact]
        public void PrzHoldsTheSignedFilesOfTheRowsOnlyAfterASignature()
        {
            var table = new RepDS.DOCSIGNDataTable();
            foreach (string name in new[] { "A.XML", "B.XML" })
            {
                RepDS.DOCSIGNRow row = table.NewDOCSIGNRow();
                row.FILENAME = name;
                // Each row's bytes end in the first letter of its name, so the entry read below
                // can be told apart from the one for A.XML.
                row.SIGNFILE = new byte[] { 1, (byte)name[0] };
                table.AddDOCSIGNRow(row);
            }
            var done = new List<DoneSignInfo>();

            Assert.Null(Signer.CreatePRZ(null, ZFormPart.None, SubSystems.RTFDocs, done, table.Rows));

            done.Add(new DoneSignInfo(null, DocSignState.Director));
            byte[] prz = Signer.CreatePRZ(null, ZFormPart.None, SubSystems.RTFDocs, done, table.Rows);
            using (var zip = new ZipArchive(new MemoryStream(prz)))
            {
                Assert.Equal(2, zip.Entries.Count);
                using (var s = new MemoryStream())
                {
                    zip.GetEntry("B.XML").Open().CopyTo(s);
                    Assert.Equal(new byte[] { 1, (byte)'B' }, s.ToArray());
                }
            }
        }
    }
}
