/*
 * Reads and writes an organisation's signing rules in Firebird: one head row, ordered steps with
 * their signers, and several condition and person tables, all keyed from one generator.
 * GetSignsMatrix loads the head, then each child table with its own query on one connection.
 * SaveSignsMatrix, inside one transaction, either inserts a new head or deletes every child row of
 * an existing one, then updates the head and re-inserts all children, so child codes are new after
 * every save. DeleteSignsMatrix and ExchangePriority first check that the codes belong to the
 * organisation. Read, Execute and Command share a flat name/value parameter array.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;
using ZvitInterface.RTFDoc;
using ZvitServerData;

namespace ZvitServerDataFB
{
    /// <summary>
    /// An organisation's signing rules of primary documents: the rule (HBSIGNSMATRIX), its steps in order
    /// (HBORGSIGNSMATRIX) with their signers (HBSIGNSDRFOMATRIX), its conditions (HBMATRIXPARTNER, HBMATRIXTAG,
    /// HBMATRIXDOCTYPE, HBMATRIXCHARCODE, HBMATRIXSUM) and its responsible persons (HBMATRIXPERSON); keys from
    /// GEN_HBSIGNSMATRIX_ID, the rows of a rule in the order they were written.
    /// </summary>
    public class SignsMatrixDataMgr : ISignsMatrixData
    {
        /// <summary>
        /// The column order here is what ReadHead's indexes 0 to 7 expect, and callers append
        /// either ORDER BY or an AND CODE condition, so the text has to keep ending with its WHERE
        /// clause.
        /// </summary>
        private const string Head = "SELECT CODE, ORG, NAME, PRIORITY, ROUTE, USEAUTO, AUTOSIGN, AUTOVISA FROM HBSIGNSMATRIX WHERE ORG = @org";

        /// <summary>
        /// Tables that DeleteParts clears by MATRIXCODE after the step tables; HBSIGNSDRFOMATRIX is
        /// not listed because its rows point at a step through ORGSIGNSMATRIXCODE, not at the rule.
        /// </summary>
        private static readonly string[] Parts = { "HBMATRIXPARTNER", "HBMATRIXTAG", "HBMATRIXDOCTYPE", "HBMATRIXCHARCODE", "HBMATRIXSUM", "HBMATRIXPERSON" };

        /// <summary>
        /// One generator supplies the codes of the head and of every child table, so codes are
        /// unique across all of them; generator values are not returned by a rollback, so a failed
        /// save leaves gaps.
        /// </summary>
        private static int NextId(DbConnection con, DbTransaction trans)
        {
            // The generator yields a BIGINT; Convert.ToInt32 throws OverflowException once it
            // passes the int range.
            using (DbCommand cmd = Command(con, trans, "SELECT NEXT VALUE FOR GEN_HBSIGNSMATRIX_ID FROM RDB$DATABASE", new object[0]))
                return Convert.ToInt32(cmd.ExecuteScalar());
        }

        /// <summary>
        /// Returns heads only: ReadHead fills no steps, conditions or persons. An organisation with
        /// no rules gives an empty list.
        /// </summary>
        public List<HBSignsMatrix> GetSignsMatrices(long org)
        {
            var list = new List<HBSignsMatrix>();
            using (FbConnection con = DBConnect.NewConnect())
                Read(con, Head + " ORDER BY PRIORITY, CODE", r => list.Add(ReadHead(r)), "org", org);
            return list;
        }

        /// <summary>
        /// Returns null when the organisation has no rule with this code; otherwise the head with
        /// all its child lists filled.
        /// </summary>
        public HBSignsMatrix GetSignsMatrix(long org, int code)
        {
            HBSignsMatrix m = null;
            using (FbConnection con = DBConnect.NewConnect())
            {
                Read(con, Head + " AND CODE = @code", r => m = ReadHead(r), "org", org, "code", (long)code);
                if (m == null)
                    return null;
                // Only these two lists are created here; the Partners, Tags, DocTypes, CharCodes
                // and Sums calls below add to whatever lists the new HBSignsMatrix already holds.
                m.Signs = new List<HBOrgSignsMatrix>();
                m.Responsibles = new List<HBMatrixPerson>();
                // Ordering by CODE gives the steps back in the order SaveSignsMatrix inserted
                // them, because each step got a larger generator value than the one before.
                Read(con, "SELECT CODE, SIGNERCODE, NAME FROM HBORGSIGNSMATRIX WHERE MATRIXCODE = @m ORDER BY CODE", r => m.Signs.Add(new HBOrgSignsMatrix
                {
                    Code = Convert.ToInt32(r[0]), MatrixCode = code, SignerCode = Int(r[1]), Name = Str(r[2]), Signers = new List<HBSignsDrfoMatrix>()
                }), "m", (long)code);
                // One extra query per step; this works on the same connection because Read
                // disposes the previous reader before it returns.
                foreach (HBOrgSignsMatrix step in m.Signs)
                    Read(con, "SELECT CODE, SIGNERDRFO, SIGNERNAME, EMAIL, SENDEMAIL FROM HBSIGNSDRFOMATRIX WHERE ORGSIGNSMATRIXCODE = @s ORDER BY CODE", r => step.Signers.Add(new HBSignsDrfoMatrix
                    {
                        Code = Convert.ToInt32(r[0]), OrgSignsMatrixCode = step.Code, SignerDrfo = Str(r[1]), SignerName = Str(r[2]), Email = Str(r[3]), SendEmail = Int(r[4])
                    }), "s", (long)step.Code);
                Read(con, "SELECT CODE, EDRPOU, NAME FROM HBMATRIXPARTNER WHERE MATRIXCODE = @m ORDER BY CODE", r => m.Partners.Add(new HBMatrixPartner
                {
                    Code = Convert.ToInt32(r[0]), MatrixCode = code, Edrpou = Str(r[1]), Name = Str(r[2])
                }), "m", (long)code);
                Read(con, "SELECT CODE, ID, TAG, NAME FROM HBMATRIXTAG WHERE MATRIXCODE = @m ORDER BY CODE", r => m.Tags.Add(new HBmatrixTag
                {
                    Code = Convert.ToInt32(r[0]), MatrixCode = code, Id = Int(r[1]), Tag = Str(r[2]), Name = Str(r[3])
                }), "m", (long)code);
                // A null DOCTYPE is read as 0.
                Read(con, "SELECT CODE, DOCTYPE, NUM, NAME FROM HBMATRIXDOCTYPE WHERE MATRIXCODE = @m ORDER BY CODE", r => m.DocTypes.Add(new HBMatrixDocType
                {
                    Code = Convert.ToInt32(r[0]), MatrixCode = code, DocType = Int(r[1]) ?? 0, Num = Str(r[2]), Name = Str(r[3])
                }), "m", (long)code);
                Read(con, "SELECT CODE, CHARCODE FROM HBMATRIXCHARCODE WHERE MATRIXCODE = @m ORDER BY CODE", r => m.CharCodes.Add(new HBMatrixCharCode
                {
                    Code = Convert.ToInt32(r[0]), MatrixCode = code, CharCode = Str(r[1])
                }), "m", (long)code);
                Read(con, "SELECT CODE, MINSUM, MAXSUM FROM HBMATRIXSUM WHERE MATRIXCODE = @m ORDER BY CODE", r => m.Sums.Add(new HBMatrixSum
                {
                    Code = Convert.ToInt32(r[0]), MatrixCode = code, MinSum = Dec(r[1]), MaxSum = Dec(r[2])
                }), "m", (long)code);
                // The person rows' own CODE is not read; it only fixes their order.
                Read(con, "SELECT DRFO, NAME FROM HBMATRIXPERSON WHERE MATRIXCODE = @m ORDER BY CODE", r => m.Responsibles.Add(new HBMatrixPerson
                {
                    MatrixCode = code, Drfo = Str(r[0]), Name = Str(r[1])
                }), "m", (long)code);
            }
            return m;
        }

        /// <summary>
        /// A Code of zero or less means a new rule; a positive Code is treated as existing, and all
        /// its child rows are replaced. Returns the code the rule is stored under.
        /// </summary>
        public int SaveSignsMatrix(HBSignsMatrix matrix)
        {
            using (FbConnection con = DBConnect.NewConnect())
            using (DbTransaction trans = con.BeginTransaction())
            {
                int code = matrix.Code;
                if (code <= 0)
                {
                    code = NextId(con, trans);
                    // Only the key and organisation are inserted; the shared UPDATE below writes
                    // the remaining columns for both new and existing rules.
                    Execute(con, trans, "INSERT INTO HBSIGNSMATRIX (CODE, ORG) VALUES (@code, @org)", "code", (long)code, "org", (long)matrix.Org);
                }
                else
                    DeleteParts(con, trans, code);
                // Route goes in as its int value or null; Command turns every null into DBNull.
                Execute(con, trans, "UPDATE HBSIGNSMATRIX SET NAME = @name, PRIORITY = @priority, ROUTE = @route, USEAUTO = @useauto, AUTOSIGN = @autosign, AUTOVISA = @autovisa WHERE CODE = @code",
                    "name", matrix.Name, "priority", matrix.Priority, "route", matrix.Route.HasValue ? (object)(int)matrix.Route.Value : null,
                    "useauto", matrix.UseAuto, "autosign", matrix.AutoSign, "autovisa", matrix.AutoVisa, "code", (long)code);
                // Signs and Responsibles are skipped when null, while the five condition lists are
                // iterated unchecked, so a null one throws and the uncommitted transaction is
                // rolled back when disposed.
                if (matrix.Signs != null)
                    foreach (HBOrgSignsMatrix step in matrix.Signs)
                    {
                        // The step's code is taken before its insert so the signers below can
                        // point at it.
                        int stepCode = NextId(con, trans);
                        Execute(con, trans, "INSERT INTO HBORGSIGNSMATRIX (CODE, MATRIXCODE, SIGNERCODE, NAME) VALUES (@code, @m, @signer, @name)",
                            "code", (long)stepCode, "m", (long)code, "signer", step.SignerCode, "name", step.Name);
                        if (step.Signers != null)
                            foreach (HBSignsDrfoMatrix s in step.Signers)
                                Execute(con, trans, "INSERT INTO HBSIGNSDRFOMATRIX (CODE, ORGSIGNSMATRIXCODE, SIGNERDRFO, SIGNERNAME, EMAIL, SENDEMAIL) VALUES (@code, @s, @drfo, @name, @email, @send)",
                                    "code", (long)NextId(con, trans), "s", (long)stepCode, "drfo", s.SignerDrfo, "name", s.SignerName, "email", s.Email,
                                    "send", s.SendEmail.HasValue ? (object)(short)s.SendEmail.Value : null);
                    }
                foreach (HBMatrixPartner p in matrix.Partners)
                    Execute(con, trans, "INSERT INTO HBMATRIXPARTNER (CODE, MATRIXCODE, EDRPOU, NAME) VALUES (@code, @m, @edrpou, @name)",
                        "code", (long)NextId(con, trans), "m", (long)code, "edrpou", p.Edrpou, "name", p.Name);
                foreach (HBmatrixTag t in matrix.Tags)
                    Execute(con, trans, "INSERT INTO HBMATRIXTAG (CODE, MATRIXCODE, ID, TAG, NAME) VALUES (@code, @m, @id, @tag, @name)",
                        "code", (long)NextId(con, trans), "m", (long)code, "id", t.Id, "tag", t.Tag, "name", t.Name);
                foreach (HBMatrixDocType d in matrix.DocTypes)
                    Execute(con, trans, "INSERT INTO HBMATRIXDOCTYPE (CODE, MATRIXCODE, DOCTYPE, NUM, NAME) VALUES (@code, @m, @doctype, @num, @name)",
                        "code", (long)NextId(con, trans), "m", (long)code, "doctype", d.DocType, "num", d.Num, "name", d.Name);
                foreach (HBMatrixCharCode c in matrix.CharCodes)
                    Execute(con, trans, "INSERT INTO HBMATRIXCHARCODE (CODE, MATRIXCODE, CHARCODE) VALUES (@code, @m, @charcode)",
                        "code", (long)NextId(con, trans), "m", (long)code, "charcode", c.CharCode);
                foreach (HBMatrixSum s in matrix.Sums)
                    Execute(con, trans, "INSERT INTO HBMATRIXSUM (CODE, MATRIXCODE, MINSUM, MAXSUM) VALUES (@code, @m, @min, @max)",
                        "code", (long)NextId(con, trans), "m", (long)code, "min", s.MinSum, "max", s.MaxSum);
                if (matrix.Responsibles != null)
                    foreach (HBMatrixPerson p in matrix.Responsibles)
                        Execute(con, trans, "INSERT INTO HBMATRIXPERSON (CODE, MATRIXCODE, DRFO, NAME) VALUES (@code, @m, @drfo, @name)",
                            "code", (long)NextId(con, trans), "m", (long)code, "drfo", p.Drfo, "name", p.Name);
                // Nothing is kept unless this line is reached: any exception above leaves the
                // transaction uncommitted and its disposal rolls everything back.
                trans.Commit();
                return code;
            }
        }

        /// <summary>
        /// The lookup also matches the organisation, so a code that is missing or belongs to
        /// another organisation returns without changing anything.
        /// </summary>
        public void DeleteSignsMatrix(long org, int code)
        {
            using (FbConnection con = DBConnect.NewConnect())
            using (DbTransaction trans = con.BeginTransaction())
            {
                bool found = false;
                using (DbCommand cmd = Command(con, trans, "SELECT CODE FROM HBSIGNSMATRIX WHERE ORG = @org AND CODE = @code", new object[] { "org", org, "code", (long)code }))
                    found = cmd.ExecuteScalar() != null;
                if (!found)
                    return;
                // Children go first so that no child row is left pointing at a removed head.
                DeleteParts(con, trans, code);
                Execute(con, trans, "DELETE FROM HBSIGNSMATRIX WHERE CODE = @code", "code", (long)code);
                trans.Commit();
            }
        }

        /// <summary>
        /// Swaps the PRIORITY values of two rules of one organisation: with rule 5 at priority 1
        /// and rule 9 at priority 3, rule 5 ends at 3 and rule 9 at 1; a null priority moves as
        /// null.
        /// </summary>
        public void ExchangePriority(long org, int code1, int code2)
        {
            var priorities = new Dictionary<int, int?>();
            using (FbConnection con = DBConnect.NewConnect())
            {
                // Read runs without a transaction, so both values are taken before the updating
                // transaction starts.
                Read(con, "SELECT CODE, PRIORITY FROM HBSIGNSMATRIX WHERE ORG = @org AND CODE IN (@c1, @c2)",
                    r => priorities[Convert.ToInt32(r[0])] = Int(r[1]), "org", org, "c1", (long)code1, "c2", (long)code2);
                // Fewer than two rows means a code is missing, belongs to another organisation, or
                // code1 equals code2 (the IN then matches one row); in each case nothing is
                // changed.
                if (priorities.Count != 2)
                    return;
                using (DbTransaction trans = con.BeginTransaction())
                {
                    Execute(con, trans, "UPDATE HBSIGNSMATRIX SET PRIORITY = @p WHERE CODE = @code", "p", priorities[code2], "code", (long)code1);
                    Execute(con, trans, "UPDATE HBSIGNSMATRIX SET PRIORITY = @p WHERE CODE = @code", "p", priorities[code1], "code", (long)code2);
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Signers are deleted first because their statement finds them through the steps; once the
        /// steps are gone the subquery matches nothing and the signers would stay.
        /// </summary>
        private static void DeleteParts(DbConnection con, DbTransaction trans, int code)
        {
            Execute(con, trans, "DELETE FROM HBSIGNSDRFOMATRIX WHERE ORGSIGNSMATRIXCODE IN (SELECT CODE FROM HBORGSIGNSMATRIX WHERE MATRIXCODE = @m)", "m", (long)code);
            Execute(con, trans, "DELETE FROM HBORGSIGNSMATRIX WHERE MATRIXCODE = @m", "m", (long)code);
            foreach (string table in Parts)
                Execute(con, trans, "DELETE FROM " + table + " WHERE MATRIXCODE = @m", "m", (long)code);
        }

        /// <summary>
        /// Null PRIORITY, AUTOSIGN and AUTOVISA become 0, while a null ROUTE or USEAUTO stays null.
        /// </summary>
        private static HBSignsMatrix ReadHead(DbDataReader r)
        {
            return new HBSignsMatrix
            {
                Code = Convert.ToInt32(r[0]), Org = Convert.ToInt32(r[1]), Name = Str(r[2]), Priority = Int(r[3]) ?? 0,
                Route = r[4] is DBNull ? (RTFDocRoute?)null : (RTFDocRoute)Convert.ToInt32(r[4]),
                UseAuto = Int(r[5]), AutoSign = Int(r[6]) ?? 0, AutoVisa = Int(r[7]) ?? 0
            };
        }

        /// <summary>
        /// DBNull gives null; other values go through Convert.ToInt32, which throws for values
        /// outside the int range.
        /// </summary>
        private static int? Int(object value)
        {
            return value is DBNull ? (int?)null : Convert.ToInt32(value);
        }

        private static decimal? Dec(object value)
        {
            return value is DBNull ? (decimal?)null : Convert.ToDecimal(value);
        }

        private static string Str(object value)
        {
            return value is DBNull ? null : value.ToString();
        }

        /// <summary>
        /// prms alternates name and value: { "org", 7L, "code", 3L } gives parameters org = 7 and
        /// code = 3. A null value is sent as DBNull.Value, because ADO.NET treats a null Value as
        /// unset rather than as SQL NULL.
        /// </summary>
        private static DbCommand Command(DbConnection con, DbTransaction trans, string sql, object[] prms)
        {
            DbCommand cmd = con.CreateCommand();
            cmd.CommandText = sql;
            cmd.Transaction = trans;
            for (int i = 0; i < prms.Length; i += 2)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = (string)prms[i];
                p.Value = prms[i + 1] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        private static void Execute(DbConnection con, DbTransaction trans, string sql, params object[] prms)
        {
            using (DbCommand cmd = Command(con, trans, sql, prms))
                cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs with no transaction and disposes both command and reader before returning, so the
        /// caller can start the next query on the same connection.
        /// </summary>
        private static void Read(DbConnection con, string sql, Action<DbDataReader> row, params object[] prms)
        {
            using (DbCommand cmd = Command(con, null, sql, prms))
            using (DbDataReader r = cmd.ExecuteReader())
                while (r.Read())
                    row(r);
        }
    }
}
