using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.UniCrypt;
using ZvitShared.MessageParsing;

namespace ZvitShared.Helpers
{
    /// <summary>The checks of the signatures of what the journal keeps.</summary>
    public static class SignHelper
    {
        /// <summary>
        /// The signatures of a journal operation's block (its transport header and packing stripped): NoSignatures where
        /// it is not signed, Valid where the crypto library checks the signature, CannotVerify where the library or the
        /// block is not there, Invalid where the check fails.
        /// </summary>
        public static VerificationOfSignatures ChekSignJournal(Ctx ctx, long journalOperCode)
        {
            byte[] data = ObjHelper.GetReps.GetCardJournalData(journalOperCode);
            if (data == null || data.Length == 0)
                return VerificationOfSignatures.CannotVerify;
            while (true)
            {
                MailHeader header = new MailHeader();
                byte[] body;
                if (!header.ParseBlock(data, out body) && DocOpParser.UnpackBlock(data, out body) != 0)
                    break;
                data = body;
            }
            if (UniCryptWrapper.Buffer_GetType(data) != VALRERELBuffType.VALREREL_PKCS7_DATA)
                return VerificationOfSignatures.NoSignatures;
            int result = DocOpParser.SkipCadesSign(data, out byte[] content, null, ctx.SignCheckParams, ctx.IdUser);
            if (result == 0)
                return VerificationOfSignatures.Valid;
            return result == UniCryptWrapper.ErrLibraryNotLoaded ? VerificationOfSignatures.CannotVerify : VerificationOfSignatures.Invalid;
        }
    }
}
