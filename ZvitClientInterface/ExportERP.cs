using System;
using System.Collections.Generic;
using ZvitInterface;

namespace ZvitClientInterface
{
    /// <summary>
    /// The export of documents to the accounting program (ERP) through its add-in's import of primary documents
    /// (miveno.Library, as the automatic export to the accounting system uses it): a session opened by Start and closed
    /// by End, each document handed over as its XML text, the number it got there kept as its exchange id.
    /// </summary>
    public static class ExportERP
    {
        /// <summary>The accounting program's import is there (false when its library cannot be loaded).</summary>
        public static bool Available
        {
            get
            {
                try
                {
                    return miveno.Library.ExportAvailable();
                }
                catch (DllNotFoundException)
                {
                    return false;
                }
                catch (EntryPointNotFoundException)
                {
                    return false;
                }
            }
        }

        /// <summary>Opens the session of exports (nothing to open: the import takes documents one by one until End).</summary>
        public static void Start()
        {
        }

        /// <summary>
        /// Hands the document of the card (of the type given) to the accounting program; 0 when it took it (and the
        /// number it got there is kept), else 1.
        /// </summary>
        public static int ExportDoc(int docType, long cardCode)
        {
            List<ZDocExpItem> exported = DocOperations.ExportToXml(cardCode, true);
            if (exported == null || exported.Count == 0)
                return 1;
            string docText = System.Text.Encoding.GetEncoding(1251).GetString(exported[0].FileBody);
            int newDocId = 0;
            miveno.Library.ExportDoc(docType, ObjHelper.GetReps.GetCHARCODEByCardCode(cardCode), docText, true, ref newDocId);
            if (newDocId == 0)
                return 1;
            ObjHelper.GetReps.SaveExchangeDocId(newDocId.ToString(), cardCode);
            return 0;
        }

        /// <summary>Closes the session of exports.</summary>
        public static void End()
        {
            miveno.Library.EndExport();
        }
    }
}
