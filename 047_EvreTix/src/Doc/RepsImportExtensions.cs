using ZvitInterface;

namespace EvreTix.Doc
{
    /// <summary>
    /// IReps' import in the form of the state query's accessory import (UCGovQry, whose file names ZvitInterface in full
    /// and so reaches no extension of ZvitInterface's own).
    /// </summary>
    public static class RepsImportExtensions
    {
        /// <summary>
        /// The ninth value (null) before the background flag is read as the import's group id (thin evidence: its one
        /// caller passes null).
        /// </summary>
        public static ZDocImpItem ImportXMLDoc(this IReps reps, string fileName, object fileBody, long iDOrg, bool updateSysField, bool checkForDuplicate,
            ZDocNaklImpInfo naklImpInfo, object userID, DocMoveType moveType, string grpId, bool isBakground, bool recalcNN, long iDParent, bool p12)
        {
            return reps.ImportXMLDoc(fileName, fileBody, iDOrg, updateSysField, checkForDuplicate, naklImpInfo, userID, moveType, isBakground, recalcNN,
                iDParent, p12, grpId: grpId);
        }
    }
}
