/*
 * Stores the corporate settings as code and text-value pairs in CORPPARAMS. Reading the Params
 * property queries the table each time and maps the known codes onto a fresh CorpParams, which
 * keeps its defaults for absent, null or unrecognised entries. Assigning the property deletes
 * every row and writes the four settings back.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.Common;
using ZvitServerData;
using Devart.Data.Oracle;
using static ZvitData.RepDS;
using ZvitInterface;

namespace ZvitServerDataOra
{
    class CorpParamsDataMgr : ICorpParamsData
    {
        /// <summary>
        /// Nothing is cached: each get reads the database and each set rewrites the table.
        /// </summary>
        public CorpParams Params
        {
            get
            {
                return ReadParams();
            }
            set
            {
                SaveParams(value);
            }
        }

        static CorpParams ReadParams()
        {
            var res = new CorpParams();
            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"select CODE, VAL from CORPPARAMS";
                    using (var r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            // Rows with a null code or value are skipped, so that setting keeps
                            // its default.
                            if (r.IsDBNull(0) || r.IsDBNull(1)) continue;
                            switch (r.GetInt32(0))
                            {
                                case (int)CorpParamKind.AutoCreateAbsentOrg:
                                    // A flag is true only for the exact text "1"; any other text
                                    // gives false.
                                    res.AutoCreateAbsentOrg = r.GetString(1) == "1";
                                    break;
                                case (int)CorpParamKind.UpdateOrgs:
                                    res.UpdateOrgs = r.GetString(1) == "1";
                                    break;
                                case (int)CorpParamKind.DuplReps:
                                    int memDuplReps;
                                    // A non-numeric value, or a number that matches no listed
                                    // member, leaves DuplReps at its default.
                                    if (!Int32.TryParse(r.GetString(1), out memDuplReps)) continue;
                                    switch (memDuplReps)
                                    {
                                        case (int)CorpDuplReps.Append:
                                            res.DuplReps = CorpDuplReps.Append;
                                            break;
                                        case (int)CorpDuplReps.Overwrite:
                                            res.DuplReps = CorpDuplReps.Overwrite;
                                            break;
                                        default:
                                            break;
                                    }
                                    break;
                                case (int)CorpParamKind.SendKvt2:
                                    int memSendKvt2;
                                    // SendKvt2 is read the same way: only the Ask and Yes values
                                    // are taken, and anything else keeps the default.
                                    if (!Int32.TryParse(r.GetString(1), out memSendKvt2)) continue;
                                    switch (memSendKvt2)
                                    {
                                        case (int)CorpSendKvt2.Ask:
                                            res.SendKvt2 = CorpSendKvt2.Ask;
                                            break;

                                        case (int)CorpSendKvt2.Yes:
                                            res.SendKvt2 = CorpSendKvt2.Yes;
                                            break;
                                        default:
                                            break;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Because every row is deleted first, codes that are not written below are gone after a
        /// save.
        /// </summary>
        static void SaveParams(CorpParams p)
        {
            // Resave all params
            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = String.Format(@"delete from CORPPARAMS");
                    cmd.ExecuteScalar();
                    cmd.CommandText = String.Format(@"insert into CORPPARAMS ( CODE, VAL )
                      values( :CODE, :VAL )");
                    // The parameters are added once and then reassigned for each insert on the
                    // reused command.
                    cmd.Parameters.Add("CODE", OracleDbType.Int32);
                    cmd.Parameters.Add("VAL", OracleDbType.VarChar);

                    // Flags are stored as "1" or "0" and enum settings as their integer values,
                    // which ReadParams parses back with Int32.TryParse.
                    cmd.Parameters["CODE"].Value = CorpParamKind.AutoCreateAbsentOrg;
                    cmd.Parameters["VAL"].Value = p.AutoCreateAbsentOrg ? "1" : "0";
                    cmd.ExecuteScalar();

                    cmd.Parameters["CODE"].Value = CorpParamKind.UpdateOrgs;
                    cmd.Parameters["VAL"].Value = p.UpdateOrgs ? "1" : "0";
                    cmd.ExecuteScalar();

                    cmd.Parameters["CODE"].Value = CorpParamKind.DuplReps;
                    cmd.Parameters["VAL"].Value = (int)p.DuplReps;
                    cmd.ExecuteScalar();

                    cmd.Parameters["CODE"].Value = CorpParamKind.SendKvt2;
                    cmd.Parameters["VAL"].Value = (int)p.SendKvt2;
                    cmd.ExecuteScalar();

                }
            }
        }

    }
}
