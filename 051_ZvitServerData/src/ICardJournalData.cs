/*
 * Declares a disposable data contract for the card journal and the correspondence journal. It
 * reads operations by file name or card code, counts and pages journal rows by a
 * CorrespJrnlFilter, lists organisations with folders for a user, and tracks unread messages.
 */
using System;
using System.Collections.Generic;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Doc;
using System.Data;

namespace ZvitServerData
{
    public interface ICardJournalData : IDisposable
    {        
        DocJournalDS.CARDJOURNALOPERDataTable GetDocFileJournalByNameWithOutData(string file_name, int? oper_type);
        bool ExistGuidInCardOperation(string guid, int operType);
        DocJournalDS GetCorrespodenceJournal(CorrespJrnlFilter filter);
        /// <summary>
        /// perDateBeg and perDateEnd are nullable, so either end of the date range may be passed as
        /// null.
        /// </summary>
        DataTable GetOrgsWithFolders(long userId, DateTime? perDateBeg, DateTime? perDateEnd, MailAddrType adrType, bool Unread);
        /// <summary>
        /// Получение количества записей в журнале корреспонденции.
        /// </summary>
        /// <param name="filter">Фильтры.</param>
        /// <returns>Количество записей журнала.</returns>
        Int32 GetRowsCountCardJournal1С(CorrespJrnlFilter filter);
        Int32 GetRowsCountCardJournal(CorrespJrnlFilter filter);
        List<Int32> GetPartListCardJournal(CorrespJrnlFilter filter);
        /// <summary>
        /// Returns a flag and, through out parameters, two dates named for the minimum and the
        /// maximum.
        /// </summary>
        bool HasUnreadedMsgs(long idOrg, long idUser, out DateTime minDate, out DateTime maxDate);
        void RemoveUnreadedMsgs(long idOrg, long idUser, Int16 docType, long docId);
        /// <summary>
        /// This overload has no organisation or user and takes a background flag instead.
        /// </summary>
        void RemoveUnreadedMsgs(Int16 docType, long docId, bool background);
        bool GetCardLastSendAddrType(long cardCode, out MailAddrType addrType);
        DocJournalDS.CARDJOURNALOPERDataTable GetCardJournalWithoutData(long cardCode, int userId);
    }
}
