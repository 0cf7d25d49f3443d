namespace ZvitServerData
{
    /// <summary>
    /// The kind of database a data layer works with (IZvData.DbKind); the callers name each kind
    /// under more than one name, which are the same value.
    /// </summary>
    public enum RDBMS
    {
        NONE = 0,
        FB = 1,
        Firebird = FB,
        FireBird = FB,
        DBFirebird = FB,
        /// <summary>Firebird as the document flow's queries name it (its branches use Firebird's DATEADD and DATEDIFF).</summary>
        DB2 = FB,
        ORA = 2,
        ORACLE = ORA,
        Oracle = ORA,
        DBOracle = ORA,
        PG = 3,
        PgSQL = PG,
        PostgreSQL = PG,
        Npgsql = PG,
        rdbmsPgsql = PG,
        Postgre = PG,
        POSTGRE = PG,
        MSSQL = 4,
        MS_SQLServer = MSSQL,
        MSSQLSERVER = MSSQL,
        /// <summary>MySQL, which the payroll's scripts name; no data layer serves it here.</summary>
        MySql = 5
    }
}
