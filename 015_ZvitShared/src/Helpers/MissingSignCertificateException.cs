/*
 * Defines an exception that carries a firm code and a user id alongside the message, and passes
 * the message and the prm arguments to the base constructor.
 */
using System;

namespace ZvitShared.Helpers
{
    [Serializable]
    public class MissingSignCertificateException : FormattedException
    {
        public long FirmCode { get; }
        public long IdUser   { get; }

        public MissingSignCertificateException(
            string message,
            long   firmCode,
            long   idUser,
            params object[] prm)
            : base(message, prm)
        {
            FirmCode = firmCode;
            IdUser   = idUser;
        }
    }
}
