/*
 * Builds the protocol of one mail receiving: an ordered list of operation and text items, the
 * files grouped by certificate serial, the cards to report to the ERP, and one flag. AddFromPrt
 * merges another protocol into this one by appending its items and file lists and OR-ing its flag.
 * ClearRegularItems removes the operation items and keeps the text items.
 */
using System.Collections.Generic;
using ZvitShared.MailFiltering;

namespace ZvitShared.Mechanics
{
    /// <summary>The receipt protocol that the mail receiving fills and FormMailProto shows.</summary>
    public class MailRcvPrt : IMailReceivePrt
    {
        /// <summary>
        /// Items stay in the order they were added; operation and text items share this list and
        /// are told apart by their kind.
        /// </summary>
        private readonly List<IMailRcvPrtItem> _Items = new List<IMailRcvPrtItem>();
        /// <summary>
        /// Keyed by certificate serial; each entry gathers the files listed under that serial.
        /// </summary>
        private readonly Dictionary<string, MailCertProtoItem> _CertProtoItems = new Dictionary<string, MailCertProtoItem>();

        /// <summary>The cards that came new, for the ERP's list: code, form and name.</summary>
        public List<KeyValuePair<long, string[]>> NewDocsForERP { get; } = new List<KeyValuePair<long, string[]>>();

        public List<long> ModifiedDocsForERP { get; } = new List<long>();

        public List<IMailRcvPrtItem> Items
        {
            get { return _Items; }
        }

        public Dictionary<string, MailCertProtoItem> CertProtoItems
        {
            get { return _CertProtoItems; }
        }

        public bool IsCopyOfDocWithBrokenSignature { get; set; }

        public void AddOperation(long operationId)
        {
            AddOperation(operationId, null);
        }

        public void AddOperation(long operationId, string comment)
        {
            _Items.Add(new MailRcvPrtItem(MailRcvPrtItemKind.Operation, operationId, null, null) { Comment = comment });
        }

        public void AddText(string caption, string text)
        {
            AddText(caption, text, 0);
        }

        public void AddText(string caption, string text, long operationId)
        {
            // The two-argument overload passes operation id 0.
            _Items.Add(new MailRcvPrtItem(MailRcvPrtItemKind.Normal, operationId, caption, text));
        }

        /// <summary>Drops the operations done as usual (the processed documents), so that what is left tells what went wrong.</summary>
        public void ClearRegularItems()
        {
            _Items.RemoveAll(i => i.Kind == MailRcvPrtItemKind.Operation);
        }

        public void AddFromPrt(IMailReceivePrt prt)
        {
            _Items.AddRange(prt.Items);
            foreach (var pair in prt.CertProtoItems)
            {
                MailCertProtoItem item;
                // A serial that both protocols hold keeps one entry, whose file list gets the
                // other's files appended; a new serial gets a fresh item, not the other protocol's
                // object.
                if (!_CertProtoItems.TryGetValue(pair.Key, out item))
                    _CertProtoItems.Add(pair.Key, item = new MailCertProtoItem());
                item.Files.AddRange(pair.Value.Files);
            }
            // Once any merged protocol has the flag set, it stays set.
            IsCopyOfDocWithBrokenSignature |= prt.IsCopyOfDocWithBrokenSignature;
            // Only another MailRcvPrt brings ERP lists; its entries are appended as they are.
            var other = prt as MailRcvPrt;
            if (other != null)
            {
                NewDocsForERP.AddRange(other.NewDocsForERP);
                ModifiedDocsForERP.AddRange(other.ModifiedDocsForERP);
            }
        }

        public bool Exists(long operationId)
        {
            // Only operation items count; a text item with the same id does not match.
            return _Items.Exists(i => i.Kind == MailRcvPrtItemKind.Operation && i.OpId == operationId);
        }

        public void AddNewDocForERP(long cardCode, string charCode, string docName)
        {
            // The value array holds the char code at index 0 and the document name at index 1.
            NewDocsForERP.Add(new KeyValuePair<long, string[]>(cardCode, new[] { charCode, docName }));
        }

        public void AddModifiedDocForERP(long cardCode)
        {
            // A card code is listed once, however many times it is reported.
            if (!ModifiedDocsForERP.Contains(cardCode))
                ModifiedDocsForERP.Add(cardCode);
        }
    }
}
