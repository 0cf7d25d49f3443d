/*
 * Static helpers for building parameterised ADO.NET commands. PrepareCommand gets a command from
 * an IZvData manager, sets its SQL text and adds name/value parameters through FillParams. It
 * prepares the command except on PostgreSQL. AddParam adds one typed parameter with a direction.
 */
using System.Data;
using System.Data.Common;

namespace ZvitServerData
{
    public class ZvDataHelper
    {
        /// <summary>
        /// Инициализация параметров команды
        /// </summary>
        /// <param name="command">команда для инициализации параметров</param>
        /// <param name="p">параметры</param>
        public static int FillParams(DbCommand command, params object[] p)
        {
            // A null array adds nothing and returns 0, even if the command already had parameters.
            if (p == null)
            {
                return 0;
            }

            int i, ln;
            // p alternates name and value: ("id", 5, "name", "x") adds two parameters, and an
            // unpaired last element is ignored. The returned count includes parameters added
            // earlier.
            for (i = 0, ln = p.Length; i < ln - 1; i += 2)
            {
                DbParameter param = command.CreateParameter();
                param.ParameterName = p[i].ToString();
                param.Value = p[i + 1];
                command.Parameters.Add(param);
            }
            return command.Parameters.Count;
        }

        /// <summary>
        /// Подготовка команды
        /// </summary>
        /// <param name="con">соединение с БД</param>
        /// <param name="SQL">текст команды</param>
        /// <param name="p">параметры</param>
        public static DbCommand PrepareCommand(DbConnection con, IZvData dataMgr, string SQL, params object[] p)
        {
            DbCommand comm = dataMgr.GetCommand(con);
            comm.CommandType = CommandType.Text;
            comm.CommandText = SQL;
            FillParams(comm, p);
            if (dataMgr.DbKind != RDBMS.PG)
                comm.Prepare();
            return comm;
        }

        public static DbParameter AddParam(DbCommand cmd, string paramName, DbType dbType, ParameterDirection direction)
        {
            DbParameter param = cmd.CreateParameter();
            param.ParameterName = paramName;
            param.DbType = dbType;
            param.Direction = direction;
            cmd.Parameters.Add(param);

            // Returned so the caller can set its value, or read an output value after execution.
            return param;
        }
    }
}
