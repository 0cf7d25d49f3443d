using System.Collections.Generic;

namespace ZvitShared.MailFiltering
{
    /// <summary>
    /// The protocol of a mail receipt: the journal operations and the texts that the filters report, shown after it.
    /// </summary>
    public interface IMailReceivePrt
    {
        List<IMailRcvPrtItem> Items { get; }

        /// <summary>The files of each certificate the messages were enciphered to, by the certificate's comment.</summary>
        Dictionary<string, MailCertProtoItem> CertProtoItems { get; }

        bool IsCopyOfDocWithBrokenSignature { get; set; }

        void AddOperation(long operationId);

        void AddOperation(long operationId, string comment);

        void AddText(string caption, string text);

        void AddText(string caption, string text, long operationId);

        void AddFromPrt(IMailReceivePrt prt);

        bool Exists(long operationId);

        void AddNewDocForERP(long cardCode, string charCode, string docName);

        void AddModifiedDocForERP(long cardCode);
    }
}
