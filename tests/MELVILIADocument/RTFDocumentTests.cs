using System.Linq;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using Xunit;

namespace Tests.MELVILIADocument
{
    public class RTFDocumentTests
    {
        private static PropertyXInfo Field(string name, TypeProperty type)
        {
            var pInfo = new PropertyXInfo { Description = name };
            SetterPropertyInfo.SetParam(pInfo, "name", name);
            SetterPropertyInfo.SetParam(pInfo, "type", type);
            return pInfo;
        }

        /// <summary>A description made as the designer makes it, stored and loaded again, then filled through the report's calls.</summary>
        internal static RTFDocument LoadedDocument()
        {
            var design = new RTFDocument(true);
            SetterVisualDocument.SetParam(design, "class", new ClassInfo(true));
            SetterVisualDocument.SetParam(design, "rtfreport", null);
            PropertyXInfo number = Field("NUMBER", TypeProperty.typeText);
            number.Required = true;
            SetterClassInfo.AddPropertyInfo(design.Class, number);
            SetterClassInfo.AddPropertyInfo(design.Class, Field("SUMA", TypeProperty.typeFloat));
            var table = Field("POSITIONS", TypeProperty.typeTable);
            SetterPropertyInfo.AddPropertyInfo(table, Field("PRODUCT", TypeProperty.typeText));
            SetterPropertyInfo.AddPropertyInfo(table, Field("QUANTITY", TypeProperty.typeFloat));
            SetterClassInfo.AddPropertyInfo(design.Class, table);
            design.InitNewDoc();

            return RTFDocument.FromBinaryRTFString(design.ToBinaryString());
        }

        /// <summary>A document's string that holds another type is refused by each of the document's loaders.</summary>
        [Fact]
        public void AStringOfAnotherTypeIsRefused()
        {
            var stream = new System.IO.MemoryStream();
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, new System.Uri("http://example.org/"));
            string data = System.Convert.ToBase64String(stream.ToArray());
            Assert.Throws<System.Runtime.Serialization.SerializationException>(() => RTFDocument.FromBinaryRTFString(data));
            Assert.Throws<System.Runtime.Serialization.SerializationException>(() => RTFDocument.GetSignQueueList(data, 0));
            Assert.Throws<System.Runtime.Serialization.SerializationException>(() => VisualDocument.FromBinaryStrig(data));
        }

        [Fact]
        public void DescriptionLoadsAndFieldsFill()
        {
            RTFDocument doc = LoadedDocument();
            Assert.NotNull(doc.Class.GetPropertyByName("SUMA"));

            doc.SetTableField("MAIN", 0, "NUMBER", "17");
            // Text comes in as the program's culture writes numbers.
            doc.SetTableField("MAIN", 0, "SUMA", 12.5.ToString(MELVILIA.Config.MELVILIAEnvironment.AppCulture));
            doc.SetTableField("POSITIONS", 0, "PRODUCT", "Milk");

            Assert.Equal("17", doc.GetTableField("MAIN", 0, "NUMBER", false));
            Assert.Equal(12.5m, System.Convert.ToDecimal(doc.GetValue("SUMA")));
            Assert.Equal("Milk", doc.GetTable("POSITIONS").GetRow(0).GetValue("PRODUCT"));
        }
    
        /// <summary>A document without scripts checks its required fields.</summary>
        [Fact]
        public void CheckReportsAnEmptyRequiredField()
        {
            RTFDocument doc = LoadedDocument();
            // The document editor allows the script once the document is open.
            doc.Script.isScriptAllow = true;
            doc.Check();
            Assert.Contains(doc.ErrorInfoList, e => e.filedName == "NUMBER");

            doc.SetTableField("MAIN", 0, "NUMBER", "17");
            doc.Check();
            Assert.Empty(doc.ErrorInfoList);
        }

        /// <summary>A decimal typed where the comma separates decimals keeps its value when the document is stored and loaded.</summary>
        [Fact]
        public void DecimalTextKeepsItsValueThroughStore()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("uk-UA");
            try
            {
                var design = new RTFDocument(true);
                SetterVisualDocument.SetParam(design, "class", new ClassInfo(true));
                SetterVisualDocument.SetParam(design, "rtfreport", null);
                SetterClassInfo.AddPropertyInfo(design.Class, Field("PRICE", TypeProperty.typeDecimalAsText));
                design.InitNewDoc();
                design.SetValue("PRICE", "1,5");

                RTFDocument doc = RTFDocument.FromBinaryRTFString(design.ToBinaryString());
                Assert.Equal(1.5m, System.Convert.ToDecimal(doc.GetValue("PRICE")));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>Rows removed and inserted in the middle come back in their order when the sort is taken off.</summary>
        [Fact]
        public void RemovedSortRestoresTheRowOrder()
        {
            var table = (MELVILIA.Document.Data.DocumentTable)LoadedDocument().GetTable("POSITIONS");
            while (table.GetRowCount() > 0)
                table.RemoveRow(0);
            foreach (string product in new[] { "A", "X", "C", "E" })
                table.GetRow(table.NewRow()).SetValue("PRODUCT", product);
            table.RemoveRow(1);
            table.GetRow(table.InsertRow(2)).SetValue("PRODUCT", "D");

            table.Sort("PRODUCT", MELVILIA.Report.Control.SortType.DESC);
            table.RemoveSort();

            Assert.Equal(new[] { "A", "C", "D", "E" },
                Enumerable.Range(0, 4).Select(i => (string)table.GetRow(i).GetValue("PRODUCT")));
        }

        /// <summary>The smallest quantity of the table's rows.</summary>
        [Fact]
        public void MinValueIsTheSmallestOfTheRows()
        {
            RTFDocument doc = LoadedDocument();
            var positions = doc.GetTable("POSITIONS");
            while (positions.GetRowCount() < 3)
                positions.NewRow();
            string[] quantities = { "5", "3", "7" };
            for (int i = 0; i < 3; i++)
                doc.SetTableField("POSITIONS", i, "QUANTITY", quantities[i]);

            Assert.Equal(3d, doc.GetMinValue("POSITIONS", "QUANTITY", 0, 2));
        }

        /// <summary>A text field written with dots between thousands and a decimal comma is summed at its value.</summary>
        [Fact]
        public void SumReadsAFieldWithDotsBetweenThousands()
        {
            RTFDocument doc = LoadedDocument();
            doc.SetTableField("MAIN", 0, "NUMBER", "1.234,56");

            string sum = doc.Script.ZDocumentObj.StrSumByList("NUMBER");

            Assert.Equal(1234.56m, decimal.Parse(sum));
        }

        /// <summary>A row appended to a sorted data set becomes current, and the rows already there keep their values.</summary>
        [Fact]
        public void AppendToASortedDataSetWritesTheNewRow()
        {
            var table = new System.Data.DataTable();
            table.Columns.Add("CODE", typeof(int));
            table.Columns.Add("NAME", typeof(string));
            table.Rows.Add(1, "first");
            table.Rows.Add(2, "second");
            var data = new MELVILIA.Document.Script.VB.ZPDataSet(table);
            data.put_Sort("CODE");

            data.Append();
            data.put_FldVal("NAME", "new");

            Assert.Equal("first", table.Rows[0]["NAME"]);
            Assert.Equal("second", table.Rows[1]["NAME"]);
            Assert.Equal("new", table.Rows[2]["NAME"]);
        }

        /// <summary>The underline token of a template's cell format underlines and leaves italic unset.</summary>
        [Fact]
        public void UnderlineTokenUnderlines()
        {
            var format = MELVILIA.DocEngine.FormatParser.ParseXMLPropFormat("u");
            Assert.True(format.FontUnderline);
            Assert.Null(format.FontItalic);
        }
    }
}
