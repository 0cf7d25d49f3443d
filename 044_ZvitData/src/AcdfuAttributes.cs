using System;
using System.Data;

namespace ZvitData
{
    /// <summary>
    /// Database type for property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    internal class DatabaseTypeAttribute : Attribute
    {
        /// <summary>
        /// Database type
        /// </summary>
        public DbType DataBaseType { get; private set; }

        /// <summary>
        /// Database length
        /// </summary>
        public int DbSize { get; private set; }

        /// <summary>
        /// True if can be null
        /// </summary>
        public bool AllowDbNull { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:AcdfuAttributes.DatabaseTypeAttribute"/> class.
        /// </summary>
        /// <param name="dbType">Database type</param>
        /// <param name="dbSize">Database length</param>
        /// <param name="allowDbNull">True if can be null</param>
        public DatabaseTypeAttribute(DbType dbType, int dbSize, bool allowDbNull)
        {
            this.DataBaseType = dbType;
            this.DbSize = dbSize;
            this.AllowDbNull = allowDbNull;
        }
    }

    /// <summary>
    /// Enum key type for property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    internal class EnumDataTypeAttribute : Attribute
    {
        /// <summary>
        /// Enum datatype
        /// </summary>
        public Type EnumType { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:AcdfuAttributes.EnumDataTypeAttribute"/> class.
        /// </summary>
        /// <param name="enumtype">Enum datatype</param>
        public EnumDataTypeAttribute(Type enumType)
        {
            this.EnumType = enumType;
        }

        /// <summary>
        /// Gets first defined enum type value like name or 0
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public object GetValue(object value)
        {
            // Falls back to the first declared member, which is the None value (0) for every enum
            // in this assembly, when the value is not defined. Enum.IsDefined throws
            // ArgumentException if value is neither the enum type, its underlying type, nor a
            // string.
            object obj = Enum.GetValues(EnumType).GetValue(0);
            if (Enum.IsDefined(EnumType, value))
            {
                obj = Enum.Parse(EnumType, value.ToString());
            }
            return obj;
        }
    }

    /// <summary>
    /// Required (can not be null)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    internal class RequiredAttribute : Attribute
    {
        public RequiredAttribute()
        { }
    }

    /// <summary>
    /// Property value range description
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    internal class RangeAttribute : Attribute
    {
        /// <summary>
        /// Min range 
        /// </summary>
        public int MinValue { get; private set; }

        /// <summary>
        /// Max range
        /// </summary>
        public int MaxValue { get; private set; }

        /// <summary>
        /// Error message
        /// </summary>
        public String ValidationMessage { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:AcdfuAttributes.RangeAttribute"/> class.
        /// </summary>
        /// <param name="minValue">Minimum value</param>
        /// <param name="maxValue">Maximum value</param>
        /// <param name="message">Error message</param>
        public RangeAttribute(int minValue, int maxValue, string message)
        {
            this.MinValue = minValue;
            this.MaxValue = maxValue;
            this.ValidationMessage = message;
        }
    }

    /// <summary>
    /// Display name
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    internal class DisplayAttribute : Attribute
    {
        /// <summary>
        /// Localized name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Localized description
        /// </summary>
        public string Description { get; private set; }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="T:AcdfuAttributes.DisplayAttribute"/> class.
        /// </summary>
        /// <param name="name">Localized name</param>
        /// <param name="description">Localized description</param>
        public DisplayAttribute(string name, string description)
        {
            this.Name = name;
            this.Description = description;
        }
    }
    
    /// <summary>
    /// Mapped to dataset table
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    internal class MappedToDataSetAttribute : Attribute
    {
        /// <summary>
        /// DataTable type
        /// </summary>
        public Type DataTableType { get; private set; }

        /// <summary>
        /// Row type
        /// </summary>
        public Type RowType { get; private set; }

        /// <summary>
        /// Property name
        /// </summary>
        public String PropertyName { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:AcdfuAttributes.MappedToDataSetAttribute"/> class.
        /// </summary>
        /// <param name="dtType">DataTable type</param>
        /// <param name="rowType">Row type</param>
        /// <param name="propertyName">PropertyName</param>
        public MappedToDataSetAttribute(Type dtType, Type rowType, string propertyName)
        {
            this.DataTableType = dtType;
            this.RowType = rowType;
            // Stored upper-cased so entity code may use any casing; the name is matched against
            // row property and column names, which therefore must be upper-case.
            this.PropertyName = propertyName.ToUpper();
        }
    }
}
