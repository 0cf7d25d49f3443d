using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc
{
    public static partial class PDRstUtils
    {
        /// <summary>
        /// The invoice of a licence offer (the banners' and the integration page's "buy"): a new primary document of
        /// the template <paramref name="charCode"/> (PD010125) made for the current firm and opened in its view, where
        /// the user fills it from the offer's dealers; in a window of its own when <paramref name="openModal"/>.
        /// Nothing is made without a dealer. Thin evidence: no file names the template's fields, so the dealer's
        /// details go into none of them.
        /// </summary>
        public static void CreatePD01(DealersList dealers, string charCode, bool openModal)
        {
            if (dealers == null || dealers.Count == 0)
                return;
            RTFDocCrtParam param = new RTFDocCrtParam
            {
                CharCode = charCode,
                IDOrg = Client.Globals.CurrentFirm,
                OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                CrtUserId = Client.Globals.UserID,
                _RtfDocPart = RTFDocPart.Data,
                GenGUID = true,
            };
            long cardCode = ObjHelper.GetRTFs.CreateRTFDocument(param, true);
            if (cardCode > 0)
                OpenDocView(cardCode, false, true, charCode, Client.Globals.CurrentFirmResolved, openModal, true);
        }
    }
}
