/*
 * Exception for an EDI conversion the template has no settings for; its Message is always built
 * from EDICode.
 */
using System;

namespace MELVILIA.Document.EDI
{
    [Serializable]
    public class EEDIDocNotConfiguredException : Exception
    {
        #region Properties
        public string EDICode { get; set; }
        public override string Message
        {
            get
            {
                return "Конвертацію у тип " + EDICode + " не налаштовано у шаблоні";
            }
        }
        #endregion
    }
}
