using System;
using ZvitInterface.RTFDoc;

namespace EvreTix.Mail
{
    /// <summary>
    /// Mail Config params
    /// </summary>
    public class MailConfigParams
    {
        /// <summary>
        /// Дата создания.
        /// </summary>
        public DateTime PerDate 
        { get; set; }

        /// <summary>
        /// РСТ - Тип для действия
        /// </summary>
        public RTFDocRoute RstRoute
        { get; set; }

        /// <summary>
        /// РСТ код, к которому привязывается экспортируемое в письмо
        /// </summary>
        public long? RstCardCode
        { get; set; }
    }
}
