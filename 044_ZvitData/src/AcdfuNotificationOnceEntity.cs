/*
 * Models a one-time notification trigger as an entity that can be checked, with scalar properties
 * whose attributes map them to columns of the ACDFU_NOTIFICATION_TRIGGER dataset table. The
 * notification start and the action are each kept as five integer fields (year, month, day, hour,
 * minute). The DateTime properties build these fields into a date and split a date back into them
 * on each access, and they return MinDateValue when the parts do not form a valid date. In
 * relative mode the notification moment is derived instead, by shifting ActionDate by
 * ActionRelativeInterval units of CurrentStartupInterval, forward or back according to
 * CurrentStartupType. Validate runs the base required, range and type checks and then adds
 * ordering checks between ActionDate and that derived date.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace ZvitData
{
    /// <summary>
    /// Attributes based class with validation code and converter.
    /// </summary>
    [Serializable()]
    public class AcdfuNotificationOnceEntity : AcdfuEntityBase
    {

        #region Internal private value fields (unwrapped)
        /// <summary>
        /// Each date is held as separate integer parts so that every part maps to its own column.
        /// The default constructor leaves all of them at 0, so both built dates fall back to
        /// MinDateValue.
        /// </summary>
        private int code;
        private string name;
        private string description;
        private int beginYear;
        private int beginMonth;
        private int beginDay;
        private int startMinute;
        private int actionYear;
        private int actionMonth;
        private int actionDay;
        private int startHour;
        private int actionStartHour;
        private int actionStartMinute;
        private int actionRelativeInterval;
        #endregion

        #region Private Date constants
        /// <summary>
        /// Sentinel dates used by validation. GetDateComponent also returns MinDateValue when its
        /// parts do not form a valid DateTime. Both are at midnight, so comparing a value's Date
        /// with them works whatever its time of day. As instance fields, each entity has its own
        /// copy.
        /// </summary>
        private DateTime MinDateValue = new DateTime(1753, 1, 1, 0, 0, 0, DateTimeKind.Local);
        private DateTime MaxDateValue = new DateTime(9998, 12, 31, 0, 0, 0, DateTimeKind.Local);
        #endregion

        #region Constructors

        /// <summary>
        /// Creates new instance of the instance of AcdfuNotificationOnceEntity entity with all parameters initialized.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="name"></param>
        /// <param name="description"></param>
        /// <param name="beginYear"></param>
        /// <param name="beginMonth"></param>
        /// <param name="beginDay"></param>
        /// <param name="startMinute"></param>
        /// <param name="startHour"></param>
        /// <param name="actionYear"></param>
        /// <param name="actionMonth"></param>
        /// <param name="actionDay"></param>
        /// <param name="actionStartHour"></param>
        /// <param name="actionStartMinute"></param>
        /// <param name="actionRelativeInterval"></param>
        /// <param name="currentStartupType"></param>
        /// <param name="currentStartupInterval"></param>
        public AcdfuNotificationOnceEntity(int code,
                                            string name,
                                            string description,
                                            int beginYear,
                                            int beginMonth,
                                            int beginDay,
                                            int startMinute,
                                            int startHour,
                                            int actionYear,
                                            int actionMonth,
                                            int actionDay,
                                            int actionStartHour,
                                            int actionStartMinute,
                                            int actionRelativeInterval,
                                            AcdfuTriggerStartupTypeEnum currentStartupType,
                                            AcdfuTriggerStartupIntervalEnum currentStartupInterval)
        {
            // Fields are assigned directly, without the property setters. The parameter order puts
            // startMinute before startHour, so callers must pass the minute first.
            this.code = code;
            this.name = name;
            this.description = description;
            this.beginYear = beginYear;
            this.beginMonth = beginMonth;
            this.beginDay = beginDay;
            this.startMinute = startMinute;
            this.startHour = startHour;
            this.actionYear = actionYear;
            this.actionMonth = actionMonth;
            this.actionDay = actionDay;
            this.actionStartHour = actionStartHour;
            this.actionStartMinute = actionStartMinute;
            this.actionRelativeInterval = actionRelativeInterval;
            this.CurrentStartupType = currentStartupType;
            this.CurrentStartupInterval = currentStartupInterval;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public AcdfuNotificationOnceEntity()
        { }
        #endregion

        #region Mapped primary and scalar properties
        /// <summary>
        /// Item row identificator.
        /// </summary>
        /// 
        [Required()]
        [DatabaseType(DbType.Int32, -1, false)]
        [MappedToDataSet(typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable), typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow), "CODE")]
        public int Code
        {
            get { return code; }
            set
            {
                code = value;
            }
        }

        /// <summary>
        /// Item name.
        /// </summary>
        /// 
        [Required()]
        [DatabaseType(DbType.String, 50, false)]
        [Display("Name", "Ім'я налаштування")]
        [MappedToDataSet(typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable), typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow), "NAME")]
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Item description.
        /// </summary>
        /// 
        [DatabaseType(DbType.String, 50, true)]
        [Display("Description", "Коментар")]
        [MappedToDataSet(typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable), typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow), "DESCRIPTION")]
        public string Description
        {
            get { return description; }
            set
            {
                description = value;
            }
        }

        /// <summary>
        /// Notification begin year.
        /// </summary>
        /// 
        [DatabaseType(DbType.Int32, -1, true)]
        [MappedToDataSet(typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable), typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow), "BEGIN_YEAR")]
        public int BeginYear
        {
            get { return beginYear; }
            set
            {
                beginYear = value;
            }
        }

        /// <summary>
        /// Notification begin month.
        /// </summary>
        /// 
        [DatabaseType(DbType.Int32, -1, true)]
        [MappedToDataSet(typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable), typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow), "BEGIN_MONTH")]
        public int BeginMonth
        {
            get { return beginMonth; }
            set
            {
                beginMonth = value;
            }
        }

        /// <summary>
        /// Notification begin day.
        /// </summary>
        /// 
        [DatabaseType(DbType.Int32, -1, true)]
        [MappedToDataSet(typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable), typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow), "BEGIN_DAY")]
        public int BeginDay
        {
            get { return beginDay; }
            set
            {
                beginDay = value;
            }
        }

        /// <summary>
        /// Notification begin hour.
        /// </summary>
        /// 
        [DatabaseType(DbType.Int32, -1, true)]
        [MappedToDataSet(typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable), typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow), "START_HOUR")]
        public int StartHour
        {
            get { return startHour; }
            set
            {
                startHour = value;
            }
        }

        /// <summary>
        /// Notification begin minute.
        /// </summary>
        /// 
        [DatabaseType(DbType.Int32, -1, true)]
        [MappedToDataSet(typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable), typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow), "START_MINUTE")]
        public int StartMinute
        {
            get { return startMinute; }
            set
            {
                startMinute = value;
            }
        }

        /// <summary>
        /// Notification action year.
        /// </summary>
        /// 
        [DatabaseType(DbType.Int32, -1, true)]
        [MappedToDataSet(typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable), typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow), "ACTION_YEAR")]
        public int ActionYear
        {
            get { return actionYear; }
            set
            {
                actionYear = value;
            }
        }

        /// <summary>
        /// Notification action month.
        /// </summary>
        /// 
        [DatabaseType(DbType.Int32, -1, true)]
        [MappedToDataSet(typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable), typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow), "ACTION_MONTH")]
        public int ActionMonth
        {
            get { return actionMonth; }
            set
            {
                actionMonth = value;
            }
        }

        /// <summary>
        /// Notification action day.
        /// </summary>
        ///
        [DatabaseType(DbType.Int32, -1, true)]
        [MappedToDataSet(typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable), typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow), "ACTION_DAY")]
        public int ActionDay
        {
            get { return actionDay; }
            set
            {
                actionDay = value;
            }
        }

        /// <summary>
        /// Notification action hour.
        /// </summary>
        /// 
        [DatabaseType(DbType.Int32, -1, true)]
        [MappedToDataSet(typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable), typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow), "ACTION_HOUR")]
        public int ActionStartHour
        {
            // Mapped to the column ACTION_HOUR, although the property is named ActionStartHour.
            // Reflection uses the upper-cased column name from the attribute, not the property
            // name.
            get { return actionStartHour; }
            set
            {
                actionStartHour = value;
            }
        }

        /// <summary>
        /// Notification action minute.
        /// </summary>
        /// 
        [DatabaseType(DbType.Int32, -1, true)]
        [MappedToDataSet(typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable), typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow), "ACTION_MINUTE")]
        public int ActionStartMinute
        {
            get { return actionStartMinute; }
            set
            {
                actionStartMinute = value;
            }
        }

        /// <summary>
        /// Previous relative action interval
        /// </summary>
        /// 
        [DatabaseType(DbType.Int32, -1, true)]
        [Display("ActionRelativeInterval", "Інтервал відносно подіїї")]
        [MappedToDataSet(typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable), typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow), "ACTION_RELATIVE_INTERVAL")]
        public int ActionRelativeInterval
        {
            get { return actionRelativeInterval; }
            set
            {
                actionRelativeInterval = value;
            }
        }

        /// <summary>
        /// Relative startup type before or after
        /// </summary>
        /// 
        [EnumDataType(typeof(AcdfuTriggerStartupTypeEnum))]
        [Required()]
        [DatabaseType(DbType.Int32, -1, true)]
        [Display("CurrentStartupType", "Тип відносно подіїї")]
        [MappedToDataSet(typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable), typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow), "ACTION_STARTUP_TYPE")]
        public AcdfuTriggerStartupTypeEnum CurrentStartupType { get; set; }

        /// <summary>
        /// Relative startup interval second, minute, hour...
        /// </summary>
        /// 
        [EnumDataType(typeof(AcdfuTriggerStartupIntervalEnum))]
        [Required()]
        [DatabaseType(DbType.Int32, -1, true)]
        [Display("CurrentStartupInterval", "Час відносно подіїї")]
        [MappedToDataSet(typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable), typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow), "ACTION_STARTUP_INTERVAL")]
        public AcdfuTriggerStartupIntervalEnum CurrentStartupInterval { get; set; }

        /// <summary>
        /// Member is true if notification is set to relative mode
        /// </summary>
        public bool IsRelativeModSet { get; set; }

        /// <summary>
        /// Trigger type only once or daily, newer changed
        /// </summary>
        /// 
        [EnumDataType(typeof(AcdfuTriggerType))]
        [Required()]
        [DatabaseType(DbType.Int32, -1, false)]
        [MappedToDataSet(typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable), typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow), "TRIGGER_TYPE")]
        public AcdfuTriggerType TriggerType
        {
            // Always RunOnce and has no setter. The converter's CanWrite check therefore skips it
            // when reading a row, while writing a row stores RunOnce.
            get { return AcdfuTriggerType.RunOnce; }
        }
        #endregion

        #region Unampped extended properties
        /// <summary>
        /// Notification action date
        /// </summary>
        /// 
        [Display("ActionDate", "Дата події")]
        public DateTime ActionDate
        {
            set
            {
                // Overwrites all five action fields from the value. Seconds and smaller parts are
                // dropped, so 10:15:45 reads back as 10:15.
                RetriveDateComponent(value, true);
            }
            get
            {
                // Rebuilt from the five action fields on every read. For example, year 2024, month
                // 2, day 30 is not a valid date and gives MinDateValue.
                return GetDateComponent(actionYear, actionMonth, actionDay, actionStartHour, actionStartMinute);
            }
        }

        /// <summary>
        /// Notification action time
        /// </summary>
        /// 
        [Display("ActionTime", "Час події")]
        public DateTime ActionTime
        {
            // Alias for ActionDate that reads and writes the same five fields. Setting only a time
            // therefore also replaces the stored date with the date part of the value.
            get { return ActionDate; }
            set { ActionDate = value; }
        }

        /// <summary>
        /// Notification start date
        /// </summary>
        /// 
        [Display("NotificationDate", "Дата сповіщення")]
        public DateTime NotificationDate
        {
            set
            {
                // Writes the begin and start fields, which are the notification counterparts of
                // the action fields.
                RetriveDateComponent(value, false);
            }
            get
            {
                return GetDateComponent(beginYear, beginMonth, beginDay, startHour, startMinute);
            }
        }

        /// <summary>
        /// Notification start time
        /// </summary>
        /// 
        [Display("NotificationTime", "Час сповіщення")]
        public DateTime NotificationTime
        {
            // Alias for NotificationDate, with the same effect on the date part when only a time
            // is set.
            get { return NotificationDate; }
            set { NotificationDate = value; }
        }

        /// <summary>
        /// Notification action date relative to action time
        /// </summary>
        /// 
        [Display("ActionRelativeDate", "Час відносно подіїї")]
        public DateTime ActionRelativeDate
        {
            get
            {
                // Computed on each read, never stored. Its base is ActionDate, not
                // NotificationDate, so changing the action fields moves it too.
                return GetRelativeActionDate();
            }
        }
        #endregion

        #region Inner private methods
        /// <summary>
        /// Sets fields [beginYear, beginMonth, beginDay, startHour, startMinute] or
        /// [actionYear, actionMonth, actionDay, actionStartHour, actionStartMinute] from DateTime value.
        /// </summary>
        /// <param name="date"></param>
        /// <param name="isAction"></param>
        private void RetriveDateComponent(DateTime date, bool isAction)
        {
            // The flag chooses which group of five fields is written. False means the notification
            // group (begin and start fields).
            if (!isAction)
            {
                beginYear = date.Year;
                beginMonth = date.Month;
                beginDay = date.Day;
                startHour = date.Hour;
                startMinute = date.Minute;

                return;
            }
            actionYear = date.Year;
            actionMonth = date.Month;
            actionDay = date.Day;
            actionStartHour = date.Hour;
            actionStartMinute = date.Minute;
        }

        /// <summary>
        /// Returns new DateTime instance from passed integer components (year, month, day, hour, minute...).
        /// In case of DateTime instantiation exception returns min DateTime value instance
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <param name="hour"></param>
        /// <param name="minute"></param>
        /// <returns></returns>
        private DateTime GetDateComponent(int year, int month, int day, int hour, int minute)
        {
            try
            {
                // Seconds are always 0 and the kind is Local. The constructor throws
                // ArgumentOutOfRangeException for parts outside the calendar, such as month 13,
                // day 0 or hour 24.
                return new DateTime(year, month, day, hour, minute, 0, DateTimeKind.Local);
            }
            catch
            {
                // Any failure gives MinDateValue, which ValidateRequired treats as a date that was
                // never set.
                return MinDateValue;
            }
        }

        /// <summary>
        /// Gets relative action date and time
        /// </summary>
        /// <returns></returns>
        private DateTime GetRelativeActionDate()
        {
            // The sign comes from the startup type, and the interval is then applied in the unit
            // chosen by CurrentStartupInterval.
            return GetRelativeActionDate(GetRelativeInterval());
        }

        /// <summary>
        /// Gets relative interval
        /// </summary>
        /// <returns></returns>
        private int GetRelativeInterval()
        {
            switch(this.CurrentStartupType)
            {
                case AcdfuTriggerStartupTypeEnum.BeforeAction:
                    // Negated so BeforeAction moves earlier: interval 2 with Day gives
                    // ActionDate minus 2 days.
                    return -1 * this.ActionRelativeInterval;
                case AcdfuTriggerStartupTypeEnum.AfterAction:
                    return this.ActionRelativeInterval;
            }
            // With no startup type selected, the offset is 0 and ActionRelativeDate equals
            // ActionDate.
            return 0;
        }

        /// <summary>
        /// Gets relative action date and time
        /// </summary>
        /// <returns></returns>
        private DateTime GetRelativeActionDate(int interval)
        {
            // The offset is applied to ActionDate, not NotificationDate. Example: action
            // 2024-05-10 10:00, AfterAction, 3, Hour gives 2024-05-10 13:00. AddYears and
            // AddMonths clamp the day, so Jan 31 plus 1 month gives Feb 28 or 29. Results beyond
            // the DateTime range throw ArgumentOutOfRangeException.
            switch (this.CurrentStartupInterval)
            {
                case AcdfuTriggerStartupIntervalEnum.Year:
                    return this.ActionDate.AddYears(interval);
                case AcdfuTriggerStartupIntervalEnum.Month:
                    return this.ActionDate.AddMonths(interval);
                case AcdfuTriggerStartupIntervalEnum.Day:
                    return this.ActionDate.AddDays(interval);
                case AcdfuTriggerStartupIntervalEnum.Hour:
                    return this.ActionDate.AddHours(interval);
                case AcdfuTriggerStartupIntervalEnum.Minute:
                    return this.ActionDate.AddMinutes(interval);
            }
            return this.ActionDate;
        }
        #endregion

        #region Protected override validation methods
        /// <summary>
        /// Checks that all required properties have been assigned.
        /// </summary>
        /// <param name="list"></param>
        protected override void ValidateRequired(List<AcdfuValidationMessage> list)
        {
            /** Required properties validation */
            if (String.IsNullOrEmpty(Name))
            {
                list.Add(new AcdfuValidationMessage("Name", "Ім'я налаштування обов'язкове для заповнення"));
            }

            // An unset or invalid action date appears here as MinDateValue. With the default
            // constructor, year 0 makes the date fail to build, so this message is added.
            if (this.ActionDate.Date == MinDateValue || this.ActionDate.Date == MaxDateValue)
            {
                list.Add(new AcdfuValidationMessage("ActionDate", "Дата події налаштування обов'язкова для заповнення"));
            }

            /** Validate notification date only when nonrelative mode */
            if (!this.IsRelativeModSet)
            {
                // In relative mode the stored notification fields are not checked, because the
                // effective moment comes from ActionRelativeDate.
                if (this.NotificationDate.Date == MinDateValue || this.NotificationDate.Date == MaxDateValue)
                {
                    list.Add(new AcdfuValidationMessage("NotificationDate", "Дата сповіщення обов'язкова для заповнення"));
                }
            }

            // Relative mode needs both a unit and a direction. Each missing one adds its own
            // message, so this step can add two.
            if (this.IsRelativeModSet && this.CurrentStartupInterval == AcdfuTriggerStartupIntervalEnum.NoneStartupIntervalSelected)
            {
                list.Add(new AcdfuValidationMessage("CurrentStartupInterval", "Інтервал обов'язкова для заповнення"));
            }

            if (this.IsRelativeModSet && this.CurrentStartupType == AcdfuTriggerStartupTypeEnum.NoneStartupTypeSelected)
            {
                list.Add(new AcdfuValidationMessage("CurrentStartupType", "Тип обов'язковий для заповнення"));
            }
        }

        /// <summary>
        /// Performs value range checking
        /// </summary>
        /// <param name="list"></param>
        protected override void ValidateRange(List<AcdfuValidationMessage> list)
        {
            /** Range validations */
            if (!String.IsNullOrEmpty(Name) && Name.Length > 50)
            {
                // Name may have at most 50 characters. A null or empty Name already received a
                // message in ValidateRequired and is skipped here.
                list.Add(new AcdfuValidationMessage("Name", "Ім'я налаштування має бути не більше за 50 символів"));
            }

            // Description may be null or empty. Only text longer than 250 characters adds a
            // message.
            if (!String.IsNullOrEmpty(Description) && Description.Length > 250)
            {
                list.Add(new AcdfuValidationMessage("Description", "Коментар має бути не більше за 250 символів"));
            }
        }

        /// <summary>
        /// Performs database type checking
        /// </summary>
        /// <param name="list"></param>
        protected override void ValidateDbType(List<AcdfuValidationMessage> list)
        {
        }
        #endregion

        #region Public additional validation methods
        /// <summary>
        /// Validate iOS entity, returns empty list if validation succeeds.
        /// </summary>
        /// <returns></returns>
        public override List<AcdfuValidationMessage> Validate()
        {
            // The base runs required, range and type checks in that order, so their messages come
            // first in the list.
            List<AcdfuValidationMessage> list = base.Validate();

            // With AfterAction, the derived date falls before ActionDate only when
            // ActionRelativeInterval is negative; for example, -2 with Day moves it two days
            // earlier and fails the check. With BeforeAction, a negative interval is negated to a
            // positive one and moves the date later, which fails the second check. An interval of
            // 0 passes both checks.
            if (this.IsRelativeModSet)
            {
                /** Notification +++++, Action ---- */
                /** |++++++++++++++|Action------------------------| */
                if (this.CurrentStartupType == AcdfuTriggerStartupTypeEnum.AfterAction &&
                    this.ActionDate > this.ActionRelativeDate)
                {
                    // The same text is added under three property names so that each related input
                    // can show the error.
                    list.Add(new AcdfuValidationMessage("CurrentStartupType", @"Дата сповіщення має бути більша за дату події"));
                    list.Add(new AcdfuValidationMessage("CurrentStartupInterval", @"Дата сповіщення має бути більша за дату події"));
                    list.Add(new AcdfuValidationMessage("ActionRelativeInterval", @"Дата сповіщення має бути більша за дату події"));
                }

                /** Notification +++++++++|, Action ---- */
                /** Action------|+++++++++++++++++++++++++| */
                if (this.CurrentStartupType == AcdfuTriggerStartupTypeEnum.BeforeAction &&
                    this.ActionDate < this.ActionRelativeDate)
                {
                    // Mirrors the AfterAction case with the comparison reversed.
                    list.Add(new AcdfuValidationMessage("CurrentStartupType", "Дата сповіщення має бути меньша за дату події"));
                    list.Add(new AcdfuValidationMessage("CurrentStartupInterval", "Дата сповіщення має бути меньша за дату події"));
                    list.Add(new AcdfuValidationMessage("ActionRelativeInterval", "Дата сповіщення має бути меньша за дату події"));
                }
            }
            
            // An empty list means every check passed.
            return list;
        }

        /// <summary>
        /// Builds the copy through the full constructor, passing StartMinute before StartHour to
        /// match its parameter order.
        /// </summary>
        public AcdfuNotificationOnceEntity Clone()
        {
            return new AcdfuNotificationOnceEntity(this.Code, this.name, this.Description, this.BeginYear,
                this.BeginMonth, this.BeginDay, this.StartMinute, this.StartHour, this.ActionYear, 
                this.ActionMonth, this.ActionDay, this.ActionStartHour, this.ActionStartMinute, this.ActionRelativeInterval,
                this.CurrentStartupType, this.CurrentStartupInterval);
        }
        #endregion
    }
}
