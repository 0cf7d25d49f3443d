/*
 * Checks the conversion between a one-time notification entity and its trigger data table in both
 * directions. It also checks how the entity works out a date relative to its action.
 */
using System;
using System.Data;
using Xunit;
using ZvitData;

namespace Tests.ZvitData
{
    public class AcdfuEntityConverterTests
    {
        [Fact]
        public void TriggerBecomesRowToInsertOrUpdateAndComesBack()
        {
            // Code 0 stands for a trigger not yet stored, so the converter gives an Added row,
            // meaning an insert.
            var entity = new AcdfuNotificationOnceEntity { Code = 0, Name = "Звіт", BeginYear = 2026, BeginMonth = 12, BeginDay = 14 };
            entity.CurrentStartupType = AcdfuTriggerStartupTypeEnum.AfterAction;

            AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable table = AcdfuEntityConverter.ConvertNotificationOnceToDataTable(entity);
            Assert.Equal(DataRowState.Added, table[0].RowState);
            Assert.Equal("Звіт", table[0].NAME);
            Assert.Equal((int)AcdfuTriggerStartupTypeEnum.AfterAction, table[0].ACTION_STARTUP_TYPE);

            // With a non-zero code, the same entity becomes a Modified row, meaning an update of
            // the stored trigger. The code alone picks between insert and update.
            entity.Code = 5;
            table = AcdfuEntityConverter.ConvertNotificationOnceToDataTable(entity);
            Assert.Equal(DataRowState.Modified, table[0].RowState);

            AcdfuNotificationOnceEntity back = AcdfuEntityConverter.ConvertNotificationOnceFromDataTable(table);
            Assert.Equal(5, back.Code);
            Assert.Equal(2026, back.BeginYear);
            Assert.Equal(AcdfuTriggerStartupTypeEnum.AfterAction, back.CurrentStartupType);
        }

        [Fact]
        public void RelativeNotificationTwoDaysAfterTheActionIsValid()
        {
            // relative mode: the notification date is left unset and follows from the action's date
            var entity = new AcdfuNotificationOnceEntity { Name = "Звіт", ActionDate = new DateTime(2026, 12, 14, 10, 0, 0), IsRelativeModSet = true };
            entity.CurrentStartupType = AcdfuTriggerStartupTypeEnum.AfterAction;
            entity.CurrentStartupInterval = AcdfuTriggerStartupIntervalEnum.Day;
            entity.ActionRelativeInterval = 2;

            // With relative mode set and no notification date, validation reports nothing. The
            // date is derived: 14 December 10:00 plus 2 days of the Day interval gives 16 December
            // 10:00, with the time of day kept.
            Assert.Empty(entity.Validate());
            Assert.Equal(new DateTime(2026, 12, 16, 10, 0, 0), entity.ActionRelativeDate);
        }
    }
}
