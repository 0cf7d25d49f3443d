using System;
using System.Collections.Generic;
using System.Text;
using ZvitClientInterface;
using ZvitInterface;
using ZvitShared.Resource;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The tax invoices' and excise documents' operations of the registers (NaklManager, the invoices' register,
    /// the editors' "new excise document").
    /// </summary>
    public static partial class PDRstUtils
    {
        /// <summary>
        /// Runs the duplicate check over tax invoices taken back from the recycle bin: for each, the register's check
        /// (INakl.CheckDuplicateIncomingNakl, or ...Outgoing for an outgoing invoice) for its period; the duplicates
        /// found are shown in one window, as the register's own check shows them.
        /// </summary>
        public static void MarkRestoredDuplicates(List<long> cardCodes)
        {
            StringBuilder found = new StringBuilder();
            foreach (long cardCode in cardCodes)
            {
                ZvitData.RepDS.CARDDataTable card = ObjHelper.GetReps.GetCardData(cardCode);
                if (card == null || card.Count == 0 || !NaklFunction.IsNaklForm((long)card[0].FORM))
                    continue;
                DateTime perDate = card[0].PERDATE;
                bool outgoing = ObjHelper.GetReps.GetCardFormFields(cardCode, "NAKL_TYPE").TryGetValue("NAKL_TYPE", out object naklType)
                    && naklType != null && naklType != DBNull.Value && Convert.ToInt64(naklType) != 0;
                string duplicates = outgoing
                    ? ObjHelper.GetNakl.CheckDuplicateOutgoingNakl(cardCode, perDate, Client.Globals.CurrentFirm)
                    : ObjHelper.GetNakl.CheckDuplicateIncomingNakl(cardCode, perDate, Client.Globals.CurrentFirm);
                if (!string.IsNullOrEmpty(duplicates))
                    found.AppendLine(duplicates);
            }
            if (found.Length > 0)
                FormTextPrm.CallFormTextPrm(0, found.ToString(), NaklResource.CaptionRes);
        }

        /// <summary>
        /// A new excise document of the firm dated <paramref name="perDate"/>: the form of the picked form's group in
        /// force at that date (the group's own form where none is found); its card code.
        /// </summary>
        public static long AddExciseWithGrpCode(long formCode, DateTime perDate, SubSystems subSystem)
        {
            string grpCode = ObjHelper.GetReps.GetGrpCodeByFormCode(formCode);
            long groupForm = string.IsNullOrEmpty(grpCode) ? 0 : ObjHelper.GetReps.GetFormCodeByGrpCode(grpCode, false, Client.Globals.EditForm, perDate, formCode);
            return CreateExciseDocument(groupForm > 0 ? groupForm : formCode, perDate, EPeriodType.Month);
        }

        /// <summary>A new excise statement of the form for the period of <paramref name="perDate"/>; its card code.</summary>
        public static long AddExciseStatement(long formCode, DateTime perDate)
        {
            return CreateExciseDocument(formCode, perDate, EPeriodType.Month);
        }

        private static long CreateExciseDocument(long formCode, DateTime perDate, EPeriodType perType)
        {
            DocCrtParam param = new DocCrtParam
            {
                FormCode = formCode,
                PerDate = perDate,
                PerType = perType,
                IDOrg = Client.Globals.CurrentFirm,
                CrtUserId = Client.Globals.UserID
            };
            return ObjHelper.GetReps.CreateDocument(param);
        }
    }
}
