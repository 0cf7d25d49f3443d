using System.Collections.Generic;
using ZvitInterface.RTFDoc;

namespace ZvitServerData
{
    /// <summary>
    /// An organisation's signing rules of primary documents, as the signing settings (UCPDocSignSettings) edit them: the
    /// rule (HBSIGNSMATRIX), its steps in order (HBORGSIGNSMATRIX) with their signers (HBSIGNSDRFOMATRIX), its conditions
    /// (HBMATRIXPARTNER, HBMATRIXTAG, HBMATRIXDOCTYPE, HBMATRIXCHARCODE, HBMATRIXSUM) and its responsible persons
    /// (HBMATRIXPERSON).
    /// </summary>
    public interface ISignsMatrixData
    {
        /// <summary>The organisation's rules without their steps and conditions, by priority.</summary>
        List<HBSignsMatrix> GetSignsMatrices(long org);

        /// <summary>The organisation's rule with its steps, signers, conditions and responsible persons; null when none.</summary>
        HBSignsMatrix GetSignsMatrix(long org, int code);

        /// <summary>
        /// Writes the rule (a new one where its code is not positive) with its steps, conditions and responsible persons
        /// in place of its earlier ones; the rule's code comes back.
        /// </summary>
        int SaveSignsMatrix(HBSignsMatrix matrix);

        /// <summary>Deletes the organisation's rule with all that belongs to it.</summary>
        void DeleteSignsMatrix(long org, int code);

        /// <summary>The two rules of the organisation swap their priorities.</summary>
        void ExchangePriority(long org, int code1, int code2);
    }
}
