using System;

namespace ZvitShared.EDI
{
    /// <summary>An item of a received container that does not hold what its type says.</summary>
    public class EDIMessageItemIncorrectException : Exception
    {
        public EDIMessageItemIncorrectException(string message)
            : base(message)
        {
        }

        /// <summary>The item of this type holds what it should not.</summary>
        public EDIMessageItemIncorrectException(string message, EDIMessage.MsgItemType type)
            : base(message)
        {
            Type = type;
        }

        /// <summary>The item's signature failed the crypto library's check with this error.</summary>
        public EDIMessageItemIncorrectException(string message, ZvitInterface.UniCrypt.CryptErrors cryptErrors)
            : base(message)
        {
            CryptErrors = cryptErrors;
        }

        /// <summary>The type of the item at fault.</summary>
        public EDIMessage.MsgItemType Type { get; private set; }

        /// <summary>The crypto library's error of the item's signature (0 when the fault is not the signature's).</summary>
        public ZvitInterface.UniCrypt.CryptErrors CryptErrors { get; private set; }
    }
}
