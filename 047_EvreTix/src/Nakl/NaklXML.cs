/*
 * Creates or reuses a signing-registry entry for a card. If an entry exists and no overwrite is
 * asked for, that entry is returned as is. Otherwise the card is exported to XML, an empty NAKL
 * element is appended to the root, and the document is rewritten as indented windows-1251 and
 * registered under the card's DOCID plus ".XML".
 */
using ZvitInterface;
using MELVILIA.Config;
using MELVILIA.Document;
using System.Data;
using System.Windows.Forms;

namespace EvreTix.Nakl
{
	public class NaklXML
    {
        static IReps repsIntf = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
        private static ZvitClientInterface.IMainWindow MainWnd = ZvitClientInterface.Client.Globals.MainWindow;
        /// <summary>
        /// Delegates with sign_type 0.
        /// </summary>
        public static DataRow ToSigningReestr(long CardCode, bool ovveride)
        {
            return ToSigningReestr(CardCode, ovveride, 0);
        }

        public static System.Data.DataRow ToSigningReestr(long CardCode, bool ovveride, int sign_type)
        {
            ZvitData.RepDS.DOCSIGNDataTable SigningTable = repsIntf.GetDocumentSigningData(CardCode, null);

            DataRow CurrItem = SigningTable.Count > 0 ? SigningTable[0] : null;
            // With ovveride the stored entry is deleted so a fresh one replaces it; without it,
            // the first existing row is returned unchanged.
            if (CurrItem != null && ovveride)
            {
                repsIntf.DeleteFromDocSigningReestr(null, CardCode);
                CurrItem = null;
            }
            else if (CurrItem != null)
            { return CurrItem; }

            // Assumes the card lookup yields at least one row, since Rows[0] throws on an empty
            // table.
            string NAKL_NUM = ((DataTable)repsIntf.GetCardByCardId(CardCode, false)).Rows[0]["DOCID"].ToString();

            var fileCol = ZvitClientInterface.DocOperations.ExportToXml(CardCode, true);
            // CurrItem is always null here, so a failed export returns null.
            if (fileCol == null || fileCol.Count == 0 || fileCol[0] == null) { return CurrItem; }
            System.Xml.XmlDocument xmlDocSig = XmlUtils.Load(fileCol[0].FileBody);
            xmlDocSig.DocumentElement.AppendChild(xmlDocSig.CreateElement("NAKL"));

            System.IO.MemoryStream mem = new System.IO.MemoryStream();
            System.Xml.XmlTextWriter w = new System.Xml.XmlTextWriter(mem, System.Text.Encoding.GetEncoding("windows-1251"));
            w.Formatting = System.Xml.Formatting.Indented;
            w.Indentation = 2;
            w.WriteStartDocument();//<?xml version="1.0" encoding="windows-1251"? >
            w.WriteNode(xmlDocSig.DocumentElement.CreateNavigator(), true);
            // Closing flushes the writer before ToArray reads the stream's bytes.
            w.Close();

            byte[] xmlFileBody = mem.ToArray();


            string FILE_NAME = NAKL_NUM + ".XML";
            ZvitData.RepDS.DOCSIGNDataTable SetSignTable = repsIntf.SetDocumentToSigningReestr(CardCode, xmlFileBody, FILE_NAME, sign_type);
            // If registration returns no rows, null is returned.
            if (SetSignTable.Count > 0)
            {
                CurrItem = SetSignTable[0];
            }

            return CurrItem;
        }
    }
}
