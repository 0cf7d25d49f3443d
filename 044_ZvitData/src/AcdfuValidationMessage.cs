/*
 * Holds one validation error: the name of the property it concerns and the message text, both set
 * by the constructor.
 */
using System;

namespace ZvitData
{
    /// <summary>
    /// Validation messages
    /// </summary>
    public class AcdfuValidationMessage
    {
        public String PropertyName;
        public String Message;

        public AcdfuValidationMessage(string property, string message)
        {
            this.PropertyName = property;
            this.Message = message;
        }
    }
}
