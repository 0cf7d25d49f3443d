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
        /// <summary>PostgreSQL as the payroll's set-up (ZrpInit) names it: its third branch CALLs the firm's procedures and
        /// leaves a NULL CODE out of an insert for the serial key; no MySQL layer exists.</summary>
        MySql = PG,
        MSSQL = 4,
        MS_SQLServer = MSSQL,
        MSSQLSERVER = MSSQL
    }
}
