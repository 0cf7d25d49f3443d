/*
 * Checks two behaviours of generated typed data sets. The first is that a template set with a
 * parent operation and a child doc-type row survives a binary-formatter round trip. The second is
 * that the registry table's reader load stops at a row cap and reports that it did.
 */
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;
using ZvitData;

namespace Tests.ZvitData
{
    public class TypedDataSetTransferTests
    {
        // The server hands data sets to the client through remoting, that is by binary serialization.
        [Fact]
        public void DataSetCrossesRemotingTypedWithItsRelations()
        {
            var ds = new RTFTmplDS();
            RTFTmplDS.RDTMPLOPERATIONSRow operation = ds.RDTMPLOPERATIONS.NewRDTMPLOPERATIONSRow();
            operation.CODE = 7;
            ds.RDTMPLOPERATIONS.AddRDTMPLOPERATIONSRow(operation);
            RTFTmplDS.RDTMPLOPDOCTYPESREFRow docType = ds.RDTMPLOPDOCTYPESREF.NewRDTMPLOPDOCTYPESREFRow();
            // Setting the parent row fills the child's foreign key OPTMPLCODE from the operation's
            // CODE. The first assertion reads that key back after the round trip.
            docType.RDTMPLOPERATIONSRow = operation;
            ds.RDTMPLOPDOCTYPESREF.AddRDTMPLOPDOCTYPESREFRow(docType);

            var formatter = new BinaryFormatter();
            var stream = new MemoryStream();
            formatter.Serialize(stream, ds);
            // Rewinds the stream; otherwise deserialization would start reading at its end.
            stream.Position = 0;
            // This cast holds only if deserialization rebuilt the generated RTFTmplDS class and
            // not a plain DataSet.
            var copy = (RTFTmplDS)formatter.Deserialize(stream);

            Assert.Equal(7, copy.RDTMPLOPDOCTYPESREF[0].OPTMPLCODE);
            Assert.Equal(7, copy.RDTMPLOPDOCTYPESREF[0].RDTMPLOPERATIONSRow.CODE);
            Assert.Single(copy.RDTMPLOPERATIONS[0].GetRDTMPLOPDOCTYPESREFRows());
        }

        // The registry of documents is read at most 25000 rows at a time; the caller stops on a full page.
        [Fact]
        public void RegistryLoadStopsAtTheCapAndSaysSo()
        {
            var source = new DataTable();
            source.Columns.Add("CODE", typeof(long));
            source.Columns.Add("EXTRA", typeof(string));
            for (int i = 0; i < 3; i++)
                source.Rows.Add((long)i, "x" + i);

            var registry = new RTFDocDS.RDRSTDataTable();
            bool limitExceeded;
            // Three source rows with a cap of 2: the first two are loaded and limitExceeded is
            // true. With a cap of 5 below, all three are loaded and it is false.
            registry.LoadDataFromReader(source.CreateDataReader(), 2, out limitExceeded);
            Assert.True(limitExceeded);
            Assert.Equal(2, registry.Count);
            Assert.Equal("x1", registry.Rows[1]["EXTRA"]);

            // Empties the table so the second count covers only the second load.
            registry.Clear();
            registry.LoadDataFromReader(source.CreateDataReader(), 5, out limitExceeded);
            Assert.False(limitExceeded);
            Assert.Equal(3, registry.Count);
        }
    }
}
