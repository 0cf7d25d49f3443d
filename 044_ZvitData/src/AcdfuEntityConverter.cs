using System;
using System.Linq;
using System.Data;
using System.Reflection;

namespace ZvitData
{
    /// <summary>
    /// Converter between business and data object layers
    /// </summary>
    public static class AcdfuEntityConverter
    {
        /// <summary>
        /// Vonverts one entity to a dataset.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="instance"></param>
        /// <returns></returns>
        private static DataTable ConvertToDataTable<T>(T instance)
        {
            DataTable dt = null;
            DataRow dr = null;
          
            // Set values for all properties with MappedToDataSet attribute
            PropertyInfo[] pinfo = instance.GetType().GetProperties();
            foreach (PropertyInfo pi in pinfo)
            {
                // Only the first mapped property is used: once dt is set, later properties are
                // skipped, so the table gets a single column value. If no property carries the
                // attribute, dt stays null and the Rows.Add below throws NullReferenceException.
                MappedToDataSetAttribute attr = Attribute.GetCustomAttribute(pi, typeof(MappedToDataSetAttribute)) as MappedToDataSetAttribute;
                if (attr != null && dt == null)
                {
                    dt = (DataTable)Activator.CreateInstance(attr.DataTableType);
                    dr = (DataRow)Activator.CreateInstance(attr.RowType);

                    PropertyInfo innerPi = dr.GetType().GetProperty(attr.PropertyName);
                    innerPi.SetValue(dr, pi.GetValue(instance, null), null);
                }
            }

            dt.Rows.Add(dr);

            return dt;
        }

        #region NotificationOnceEntity
        /// <summary>
        /// Converts NotificationOnceEntity instance into dataset.
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable ConvertNotificationOnceToDataTable(AcdfuNotificationOnceEntity entity)
        {
            AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable dt = (AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable)Activator.CreateInstance(typeof(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable));
            AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow dr = (AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow)dt.NewRow();

            // Set values for all properties with MappedToDataSet attribute
            PropertyInfo[] pinfo = entity.GetType().GetProperties();
            foreach (PropertyInfo pi in pinfo)
            {
                MappedToDataSetAttribute attr = Attribute.GetCustomAttribute(pi, typeof(MappedToDataSetAttribute)) as MappedToDataSetAttribute;
                if (attr != null)
                {
                    object value = pi.GetValue(entity, null);

                    // Columns without a writable typed property on the row are still assigned
                    // through the indexer below; the indexer write also overwrites the typed
                    // setter's value, so both paths end with the same column content.
                    if (dr.GetType().GetProperty(attr.PropertyName).CanWrite)
                    {
                        dr.GetType().GetProperty(attr.PropertyName).SetValue(dr, value, null);
                    }

                    // Throws if the row has no column with this name; attribute names are
                    // upper-cased in MappedToDataSetAttribute, so column names must be upper-case
                    // too.
                    dr[attr.PropertyName] = value;
                }
            }

            dt.Rows.Add(dr);
            // Must run after Rows.Add: AcceptChanges and SetAdded or SetModified only work on a
            // row that belongs to a table.
            SetRowState(dr);

            return dt;
        }

        /// <summary>
        /// Converts dataset instance into NotificationOnceEntity.
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static AcdfuNotificationOnceEntity ConvertNotificationOnceFromDataTable(AcdfuDS.ACDFU_NOTIFICATION_TRIGGERDataTable dt)
        {
            AcdfuNotificationOnceEntity entity = new AcdfuNotificationOnceEntity();

            // An empty table yields a default entity with all fields zero and both startup enums
            // at their None value, not null.
            if (dt.Rows.Count == 0)
            {
                return entity;
            }

            AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow dr = (AcdfuDS.ACDFU_NOTIFICATION_TRIGGERRow)dt.Rows[0];

            // Set values for all properties with MappedToDataSet attribute
            PropertyInfo[] pinfo = entity.GetType().GetProperties();
            foreach (PropertyInfo pi in pinfo)
            {
                MappedToDataSetAttribute attr = Attribute.GetCustomAttribute(pi, typeof(MappedToDataSetAttribute)) as MappedToDataSetAttribute;
                if (attr != null)
                {
                    // A typed row getter that throws, for example on a DBNull column, is replaced
                    // by the column default, so nulls in the database never reach the entity as
                    // exceptions.
                    object value = AcdfuEntityConverter.GetRowPropertyValue(dr, attr.PropertyName);

                    if (pi.CanWrite)
                    {
                        pi.SetValue(entity, value, null);
                    }
                }
            }

            return entity;
        }
        #endregion

        #region Inner help methods

        /// <summary>
        /// Gets instance property value by property name
        /// in case of error returns default from relevant data table column.
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        private static object GetRowPropertyValue(DataRow dr, string propertyName)
        {
            try
            {
                PropertyInfo innerPi = dr.GetType().GetProperty(propertyName);
                return innerPi.GetValue(dr, null);
            }
            catch
            {
                // Throws NullReferenceException if the column name does not exist in the table;
                // only getter failures on an existing column are absorbed.
                return dr.Table.Columns[propertyName].DefaultValue;
            }
        }

        /// <summary>
        /// Resets row state and call inner data row methods that changes integral state of the row.
        /// </summary>
        /// <param name="dr"></param>
        private static void SetRowState(DataRow dr)
        {
            // Only the first primary key column decides the row state; composite keys are judged
            // by their first part alone.
            DataColumn[] pkColumn = dr.Table.PrimaryKey;
            // Reset initial state
            dr.AcceptChanges();
            // Check primary key exists and has value
            if (pkColumn != null && pkColumn.Length > 0 && !dr.IsNull(pkColumn[0]) && !Object.Equals(pkColumn[0].DefaultValue, dr[pkColumn[0]]))
            {
                // Key has value - mark row as modified
                dr.SetModified();
            }
            else
            {
                // Key is empty - mark row as newly added
                dr.SetAdded();
            }
        }
        #endregion
    }
}
