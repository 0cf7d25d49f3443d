/*
 * Declares the contract for per-firm table-entry data: parts, named subparts, and the accrual
 * codes assigned to each part and subpart pair.
 */
using static PayData.TableEntriece;

namespace PayInterface
{
    public interface IPayTableEntrieces
    {
        LISTENTERPARTDataTable GetTableEntriecePart(long pFirm);

        LISTENTERDataTable GetTableEntriece(long pFirm);

        LISTENTERVODataTable GetTableEntrieceVo(long pFirm);

        LISTVODataTable GetListVo(long pFirm);
        void ClearPartVo(long pFirm, int Part, int SubPart);

        /// <summary>
        /// Takes a single code per call, so a subpart that holds several codes needs one call for
        /// each code.
        /// </summary>
        void SavePartVo(long pFirm, int Part, int SubPart, int CdVo);

        void AddSubPart(long pFirm, int Part, int SubPart, string Name);

        void UpdSubPart(long pFirm, int Part, int SubPart, string NewName);

        void DelSubPart(long pFirm, int Part, int SubPart);

        TABENTRVODataTable GetTabEntrVo(long pFirm, int cdvo);

        TABENTRVODataTable GetTabEntrVo(long pFirm, int cdvo, bool isnullvo);

        void DelVoFromTE(long pFirm, int Part, int SubPart, int cdvo);

        bool IsVoInTE(long pFirm, int Part, int SubPart, int CdVo);

        /// <summary>
        /// pVAL_PARAM is nullable, so a caller can pass null in place of a parameter value.
        /// </summary>
        LISTVODataTable GetListVoByParam(long pFIRM, int pCD_PARAM, double? pVAL_PARAM);

    }
}
