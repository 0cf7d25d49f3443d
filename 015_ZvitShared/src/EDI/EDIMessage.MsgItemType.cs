namespace ZvitShared.EDI
{
    public partial class EDIMessage
    {
        /// <summary>What an item of the container holds.</summary>
        public enum MsgItemType
        {
            /// <summary>The document in the program's own XML.</summary>
            MIVENO_XML,
            /// <summary>A receipt or answer to the program's own document.</summary>
            MIVENO_KVT,
            /// <summary>A document in the tax authority's XML.</summary>
            GOV_XML,
            /// <summary>The tax authority's receipt.</summary>
            GOV_KVT,
            /// <summary>A document in an EDI provider's XML.</summary>
            EDI_XML,
            /// <summary>The picture of the document.</summary>
            DOC_IMAGE,
            /// <summary>The picture of a signature or stamp on the document.</summary>
            DOC_SIGN_IMAGE,
            DOC_ATTACHMENT,
            DOC_ATTACHMENT_SIGN,
            /// <summary>The protocol of the document's route.</summary>
            PROTO,
            /// <summary>The actions asked of the receiver.</summary>
            ACTIONS
        }
    }
}
