using System;
using System.Collections.Generic;
using System.Data;
using ZvitInterface;

namespace EvreTix.Doc
{
    public static partial class DocManager
    {
        /// <summary>
        /// Recalculates an IFRS package (the IFRS register's "recalculate the package with the consolidation indicators"):
        /// the package's card and each of its documents is opened, its script calculates it and it is saved. False, with
        /// the error's text, where a document cannot be recalculated (the documents before it stay recalculated).
        /// </summary>
        public static bool RecalculatePackage(long cardCode, out string errMsg)
        {
            errMsg = null;
            List<long> codes = new List<long> { cardCode };
            foreach (DataRow row in ObjHelper.GetReps.GetCardCodesByIdParent(cardCode).Rows)
                if (row["CODE"] != DBNull.Value)
                    codes.Add(Convert.ToInt64(row["CODE"]));
            foreach (long code in codes)
            {
                try
                {
                    using (ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(code, false))
                    {
                        try
                        {
                            doc.GetDocumentInstance().Script.CalculateDocument();
                            doc.SaveDocument(ObjHelper.GetReps);
                        }
                        finally
                        {
                            ObjHelper.GetReps.CloseDocument(code);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MELVILIA.Config.Logger.LogException(ex);
                    errMsg = ex.Message;
                    return false;
                }
            }
            return true;
        }
    }
}
