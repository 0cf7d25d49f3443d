/*
 * Exception for a document and provider pair that EDI processing does not handle; Message is
 * always built from Doc and Provider.
 */
using System;

namespace MELVILIA.Document.EDI
{
    [Serializable]
    public class EEDIDocNotSupportedException : Exception
    {
        #region Properties
        public string Provider { get; set; }
        public string Doc { get; set; }
        public override string Message
        {
            get
            {
                return string.Format("Обробка документу {0} провайдера {1} не підтримується", Doc, Provider);
            }
        }
        #endregion
    }
}
