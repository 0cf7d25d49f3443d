using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitData;
using ZvitInterface;

namespace ZvitClientInterface
{
    /// <summary>
    /// The client's operations on a document card that go through the reports object: the export of the card to
    /// its XML files and the card's entry in the signing register.
    /// </summary>
    public static class DocOperations
    {
        /// <summary>Exports the card to its XML files as the form's standard writes them.</summary>
        public static List<ZDocExpItem> ExportToXml(long cardCode)
        {
            return ExportToXml(cardCode, false);
        }

        /// <summary>
        /// Exports the card to its XML files; with <paramref name="throwOnInvalid"/> a file that did not pass the
        /// check against its schema stops the export with its validation error.
        /// </summary>
        public static List<ZDocExpItem> ExportToXml(long cardCode, bool throwOnInvalid, WRITE_YOUR_ID printStandart = default)
        {
            List<ZDocExpItem> items = ObjHelper.GetReps.ExportToXmlEx(cardCode, printStandart) ?? new List<ZDocExpItem>();
            if (throwOnInvalid)
            {
                foreach (ZDocExpItem item in items)
                {
                    if (item.ValidationException != null)
                        throw item.ValidationException;
                }
            }
            return items;
        }

        /// <summary>
        /// The export of <see cref="ExportToXml(long, bool, WRITE_YOUR_ID)"/> under the status line's message of
        /// the export; with <paramref name="exportWithKvt"/> the card goes out together with its receipt.
        /// </summary>
        public static List<ZDocExpItem> ExportToXmlWithProcMsg(long cardCode, bool throwOnInvalid, WRITE_YOUR_ID printStandart,
            bool lazySigningDataLoad, bool exportWithKvt)
        {
            Client.Globals.Ctx?.ShowExportStatus("Експорт документа...");
            try
            {
                if (exportWithKvt)
                {
                    ZDocExpItem item = ObjHelper.GetReps.ExportToXmlV3WithClassif(cardCode, true);
                    if (throwOnInvalid && item != null && item.ValidationException != null)
                        throw item.ValidationException;
                    return item == null ? new List<ZDocExpItem>() : new List<ZDocExpItem> { item };
                }
                return ExportToXml(cardCode, throwOnInvalid, printStandart);
            }
            finally
            {
                Client.Globals.Ctx?.HideExportStatus();
            }
        }

        /// <summary>
        /// Puts the card into the signing register: with <paramref name="override"/> its old signatures go and a
        /// new entry is made from a fresh export; else the entry it has is kept (with <paramref name="setNewFileName"/>
        /// under a new file name) or one is made. Returns the register's rows of the card.
        /// </summary>
        public static RepDS.DOCSIGNDataTable SetDocumentToSigningReestr(long cardCode, bool @override,
            out List<ExpItemInfo> itemsInfo, SubSystems subSystem, bool setNewFileName)
        {
            IReps rep = ObjHelper.GetReps;
            itemsInfo = null;
            if (@override)
                rep.DeleteDocSign(null, cardCode, false);
            RepDS.DOCSIGNDataTable dt = @override ? null : rep.GetDocumentSigningDataWithoutBlob(cardCode);
            if (dt != null && dt.Count > 0)
            {
                if (setNewFileName)
                {
                    dt[0].FILENAME = NewFileName();
                    dt.AcceptChanges();
                }
                return dt;
            }
            RepDS.DOCSIGNDataTable table = null;
            bool printStamp = false;
            List<ExportZDocXMLValidationException> validationException = null;
            XMLServerExportStreams exportStreams = null;
            rep.SetDocumentToSigningReestrEx(cardCode, NewFileName(), @override, ref itemsInfo, ref table, ref printStamp,
                ref validationException, false, ref exportStreams, null);
            if (validationException != null && validationException.Count > 0)
                throw validationException[0];
            return table;
        }

        /// <summary>The card's rows of the signing register, made when it has none.</summary>
        public static RepDS.DOCSIGNDataTable PrepareForSignData(long cardCode, SubSystems subSystem)
        {
            return SetDocumentToSigningReestr(cardCode, false, out List<ExpItemInfo> itemsInfo, subSystem, false);
        }

        /// <summary>Puts the given exported file of the card into the signing register and returns its row.</summary>
        public static RepDS.DOCSIGNRow PrepareForSignData(long cardCode, ZDocExpItem item)
        {
            RepDS.DOCSIGNDataTable dt = ObjHelper.GetReps.SetDocumentToSigningReestr(cardCode, item.FileBody, item.FileName);
            return dt != null && dt.Count > 0 ? dt[0] : null;
        }

        /// <summary>Shows the errors of an operation, one a line.</summary>
        public static void ShowError(List<string> errors)
        {
            if (errors == null || errors.Count == 0)
                return;
            MsgBox.Show(string.Join(Environment.NewLine, errors), MessageBoxIcon.Error);
        }

        static string NewFileName()
        {
            return Guid.NewGuid().ToString("D").ToUpper() + ".XML";
        }
    }
}
