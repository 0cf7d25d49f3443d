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
    }
}
