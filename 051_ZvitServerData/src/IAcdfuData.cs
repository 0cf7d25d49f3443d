/*
 * Declares a disposable data contract for notification triggers, trigger types and order statuses.
 * Triggers and statuses each have read, update and delete methods, with whole-table, single-row
 * and code-list forms.
 */
using System;
using System.Collections.Generic;
using ZvitData;
using ZvitServerData;
using System.Data.Common;
using ZvitInterface;

namespace ZvitServerData
{
    public interface IAcdfuData : IDisposable
    {
        AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable GetTrigger(int code);
        AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable GetAllTriggers();
        void UpdateTriggers(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable dt);
        /// <summary>
        /// This overload takes a DbTransaction, so a caller can run the trigger update inside a
        /// transaction it already holds.
        /// </summary>
        void UpdateTriggers(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable dt, DbTransaction tran);
        /// <summary>
        /// The single-row form returns an int, while the table forms return nothing.
        /// </summary>
        int UpdateTrigger(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow dr);
        void DeleteTriggers(List<int> codes);
        void DeleteTrigger(int code);
        AcdfuDS.ACDFU_TRIGGER_TYPEDataTable GetTriggerTypes();
        AcdfuDS.ACDFU_ORDER_STATDataTable GetOrderStatus(int code);
        /// <summary>
        /// Takes the same isSystem flag as GetAllOrderStatus.
        /// </summary>
        bool CheckOrderStatusDomain(int code, bool isSystem);
        AcdfuDS.ACDFU_ORDER_STATDataTable GetAllOrderStatus(bool isSystem);
        void UpdateOrderStatus(AcdfuDS.ACDFU_ORDER_STATDataTable dt);
        int UpdateOrderStatus(AcdfuDS.ACDFU_ORDER_STATRow dr);
        void DeleteOrderStatus(List<int> codes);
        void DeleteOrderStatus(int code);
    }

}
