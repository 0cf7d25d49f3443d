/*
 * Static helpers add a named parameter to a command and turn each type's empty marker into a
 * database NULL: DateTime.MinValue for dates, null or DBNull for objects, a null or empty string,
 * and zero for int, long and double. As a result, a real zero, empty string or minimum date passed
 * to these helpers is always written as NULL.
 */
using System;
using ZvData;
using System.Data.Common;
using System.Data;
using ZvitServerData;
using System.Data.SqlClient;
using PayData;
using PayServerData;
using ZvitData;
using System.Runtime.CompilerServices;


namespace PayPublishedObjects.Server
{
    public class Service
    {
        /// <summary>
        /// When paramvalue is DateTime.MinValue, paramdefault is used instead, and when that is
        /// MinValue too the parameter becomes NULL; the DbType is fixed to DateTime in every
        /// branch, including the NULL one.
        /// </summary>
        public static void AddDateParam(DbCommand Cmd, string paramname, System.DateTime paramvalue, System.DateTime paramdefault)
        {
            if (paramvalue == System.DateTime.MinValue)
            {
                if (paramdefault == System.DateTime.MinValue)
                {
                    DB.AddParam(Cmd, paramname, DbType.DateTime).Value = DBNull.Value;
                }
                else
                {
                    DB.AddParam(Cmd, paramname, DbType.DateTime).Value = paramdefault;
                }
            }
            else
            {
                DB.AddParam(Cmd, paramname, DbType.DateTime).Value = paramvalue;
            }
        }

        /// <summary>
        /// Without a default, MinValue always becomes NULL.
        /// </summary>
        public static void AddDateParam(DbCommand Cmd, string paramname, System.DateTime paramvalue)
        {
            AddDateParam(Cmd, paramname, paramvalue, System.DateTime.MinValue);
        }

        /// <summary>
        /// A null or DBNull value falls back to paramdefault, and a null default gives
        /// DBNull.Value; any other value, including an empty string or 0, is passed through
        /// unchanged.
        /// </summary>
        public static void AddObjParam(DbCommand Cmd, string paramname, object paramvalue, object paramdefault)
        {
            if ((paramvalue == null) || (paramvalue == DBNull.Value))
            {
                if (paramdefault == null)
                {
                    DB.AddParamValue(Cmd, paramname, DBNull.Value);
                }
                else
                {
                    DB.AddParamValue(Cmd, paramname, paramdefault);
                }
            }
            else
            {
                DB.AddParamValue(Cmd, paramname, paramvalue);
            }
        }

        public static void AddObjParam(DbCommand Cmd, string paramname, object paramvalue)
        {
            AddObjParam(Cmd, paramname, paramvalue, null);
        }

        /// <summary>
        /// Both null and "" are sent as NULL, so an empty string cannot be stored through this
        /// helper.
        /// </summary>
        public static void AddStringParam(DbCommand Cmd, string paramname, string paramvalue)
        {
            if (string.IsNullOrEmpty(paramvalue))
            {
                DB.AddParamValue(Cmd, paramname, DBNull.Value);
            }
            else
            {
                DB.AddParamValue(Cmd, paramname, paramvalue);
            }
        }

        /// <summary>
        /// Zero is treated as absent and sent as NULL, so 0 cannot be stored as a number this way;
        /// the long overload below follows the same rule.
        /// </summary>
        public static void AddIntParam(DbCommand Cmd, string paramname, int paramvalue)
        {
            if (paramvalue == 0)
            {
                DB.AddParamValue(Cmd, paramname, DBNull.Value);
            }
            else
            {
                DB.AddParamValue(Cmd, paramname, paramvalue);
            }
        }

        public static void AddIntParam(DbCommand Cmd, string paramname, long paramvalue)
        {
            if (paramvalue == 0)
            {
                DB.AddParamValue(Cmd, paramname, DBNull.Value);
            }
            else
            {
                DB.AddParamValue(Cmd, paramname, paramvalue);
            }
        }

        /// <summary>
        /// The check paramvalue == 0 is also true for -0.0, while NaN never equals 0 and is passed
        /// through as a value.
        /// </summary>
        public static void AddDoubleParam(DbCommand Cmd, string paramname, double paramvalue)
        {
            if (paramvalue == 0)
            {
                DB.AddParamValue(Cmd, paramname, DBNull.Value);
            }
            else
            {
                DB.AddParamValue(Cmd, paramname, paramvalue);
            }
        }
    }
}
