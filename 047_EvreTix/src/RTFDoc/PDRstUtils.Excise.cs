using System;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The excise register's operations on its chosen documents. The forms its "create on the document" commands make
    /// (a correction, a refill order, an excise document, the review statement of an appended invoice) are in no file:
    /// the user picks the form, as for a new excise document, and the new document is the chosen one's child.
    /// </summary>
    public static partial class PDRstUtils
    {
        public static bool IsNaklDoc(int sDocType)
        {
            return IsNaklDoc((SDoc)sDocType);
        }

        public static long CreateExciseUpdateOnInvoice(DocInfoList docs) { return CreateExciseOnDoc(docs); }
        public static long CreateRefillOrder(DocInfoList docs) { return CreateExciseOnDoc(docs); }
        public static long CreateExciseNaklP(DocInfoList docs) { return CreateExciseOnDoc(docs); }
        public static long CreateExciseMIorDI_HZU(DocInfoList docs) { return CreateExciseOnDoc(docs); }

        public static void addproutANoninAN_Execute(DocInfoList docs, out long cardCode)
        {
            // the register runs it on a worker thread; the form's choice is a dialog of the main one
            long created = 0;
            Utils.RunInMainThread(() => created = CreateExciseOnDoc(docs));
            cardCode = created;
        }

        /// <summary>A new excise document of the form the user picks, for the first chosen document's period, as its child; 0 when none.</summary>
        private static long CreateExciseOnDoc(DocInfoList docs)
        {
            if (docs == null || docs.Count == 0)
                return 0;
            DateTime perDate = docs[0].DocDate == DateTime.MinValue ? DateTime.Today : docs[0].DocDate;
            long formCode = Blnk.FormSelectReportExcise.Run(SubSystems.Excise, perDate);
            if (formCode <= 0)
                return 0;
            long cardCode = AddExciseWithGrpCode(formCode, perDate, SubSystems.Excise);
            if (cardCode > 0)
                ObjHelper.GetReps.SetIdParentByCardCode(cardCode, docs[0].CardCode);
            return cardCode;
        }

        /// <summary>
        /// A new version of the first chosen document in the form of its group in force for its period, its fields taken
        /// by name; 0, told, when its form is already that one.
        /// </summary>
        public static long UpgradeANDocForm(DocInfoList docs)
        {
            if (docs == null || docs.Count == 0)
                return 0;
            long cardCode = CopyToNewDocument(docs[0].CardCode, (formCode, perDate) =>
            {
                long newForm = ObjHelper.GetReps.GetFormCodeByGrpCode(ObjHelper.GetReps.GetGrpCodeByFormCode(formCode), false, Client.Globals.EditForm, perDate);
                return newForm == formCode ? 0 : newForm;
            });
            if (cardCode == 0)
                MsgBox.Show("Форма документа остання для його періоду", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return cardCode;
        }

        /// <summary>A copy of each chosen document (in its own form and period, its fields taken by name); the last copy's card code.</summary>
        public static long AddSecondCopy(DocInfoList docs, SubSystems subSystem)
        {
            long cardCode = 0;
            foreach (DocInfo doc in docs)
                cardCode = CopyToNewDocument(doc.CardCode, (formCode, perDate) => formCode);
            return cardCode;
        }

        private static long CopyToNewDocument(long cardCode, Func<long, DateTime, long> formOf)
        {
            ZDocumentImplData oldData = ObjHelper.GetReps.OpenDocument(cardCode, false);
            try
            {
                DateTime perDate = (DateTime)oldData.FCardData.PERDATE;
                long formCode = formOf(oldData.FormCode, perDate);
                if (formCode <= 0)
                    return 0;
                long newCode = ObjHelper.GetReps.CreateDocument(new DocCrtParam
                {
                    FormCode = formCode,
                    PerDate = perDate,
                    PerType = EPeriodType.Month,
                    IDOrg = Client.Globals.CurrentFirm,
                    OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                    CrtUserId = Client.Globals.UserID,
                });
                if (newCode <= 0)
                    return newCode;
                using (ZDocumentImplData newData = ObjHelper.GetReps.OpenDocument(newCode, false))
                {
                    CopyByName(oldData.GetDocumentInstance(), newData.GetDocumentInstance());
                    ObjHelper.GetReps.Save(newData, false);
                }
                return newCode;
            }
            finally
            {
                oldData.Dispose();
            }
        }
    }
}
