/*
 * Reads and edits Firebird rows that tie report cards (CARD) to a numbered pack (PN) for an
 * organisation and reporting period, and renames a person across the person tables. Every method
 * opens its own connection through DBConnect.NewConnect, binds named parameters and either loads a
 * reader into a DataTable or runs non-query statements. No state is shared between methods, so the
 * caller decides the order of the lookups, detaches and deletes. An FbException is rethrown as a
 * plain Exception carrying only its message. UpdatePersonification is the only method that uses a
 * transaction.
 */
using System;
using System.ComponentModel;
using System.Data;

using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using MELVILIA.Config;
using FirebirdSql.Data.FirebirdClient;

namespace ZvitServerDataFB
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class TELDANEXDataMgr : ZvitServerData.DisposeBaseControl, ZvitServerData.IPFUData
    {
		#region IPFUData Members
		public DataTable GetFyr_Roz_MainSubSubPack(long idorg, int pertype, DateTime perdate, int pachka, int form)
        {
            DataTable result = new DataTable();
			string SQL = @" SELECT distinct FFPEN6_TAB1.CARDCODE, CARD.CRTDATE,  COALESCE(CARD.DOCNAME, ""FORM"".NAME) DOCNAME "
				+ " FROM FFPEN6_TAB1 , FFPEN6_MAIN , CARD, \"FORM\"  "
+ " WHERE (FFPEN6_TAB1.CARDCODE =  CARD.CODE)  AND (FFPEN6_MAIN.CARDCODE = CARD.CODE) "
+ " AND (FFPEN6_MAIN.PN = @PN)  AND (CARD.\"FORM\" = @FORM)  AND (CARD.PERTYPE = @PerType)  "
+ " AND (CARD.IDORG = @IDOrg) "
+ " AND (CARD.\"FORM\" = \"FORM\".CODE) "
+ " /*AND_FILTER*/ "
+ " union all "
+ " SELECT distinct FFPEN5_MAIN.CARDCODE, CARD.CRTDATE, "
+ " COALESCE(CARD.DOCNAME, \"FORM\".NAME) DOCNAME  "
+ " FROM FFPEN5_MAIN , CARD , \"FORM\" "
+ " WHERE (FFPEN5_MAIN.CARDCODE =  CARD.CODE) "
+ " AND (FFPEN5_MAIN.PN = @PN) "
+ " AND (CARD.\"FORM\" = @FORM) "
+ " AND (CARD.PERTYPE = @PerType) "
+ " /*AND_FILTER*/ "
+ " AND (CARD.IDORG = @IDOrg) "
+ " AND (CARD.\"FORM\" = \"FORM\".CODE) "
+ " union all "
+ " SELECT distinct FINDANI.CARDCODE, "
+ " CARD.CRTDATE,  COALESCE(CARD.DOCNAME, \"FORM\".NAME) DOCNAME "
+ " FROM FINDANI , CARD , \"FORM\"  "
+ " WHERE (FINDANI.CARDCODE =  CARD.CODE)  "
+ " AND (FINDANI.PN = @PN) "
+ " AND ((  @FORM = 946 ) OR (  @FORM =  3312 ))  "
+ " AND (CARD.PERTYPE= @PerType) "
+ " /*AND_FILTER*/ "
+ " AND (CARD.IDORG = @IDOrg) "
+ " AND (CARD.\"FORM\" = \"FORM\".CODE) "
+ " union all "
+ " SELECT distinct FSPP_MAIN.CARDCODE, "
+ " CARD.CRTDATE , "
+ " COALESCE(CARD.DOCNAME, \"FORM\".NAME) DOCNAME  "
+ " FROM FSPP_MAIN , CARD , \"FORM\"   "
+ " WHERE (FSPP_MAIN.CARDCODE =  CARD.CODE) "
+ " AND (FSPP_MAIN.pn = @PN)   "
+ " AND (CARD.\"FORM\" = @FORM) "
+ " AND (CARD.PERTYPE = @PerType) "
+ " /*AND_FILTER*/ "
+ " AND (CARD.IDORG = @IDOrg) "
+ " AND (CARD.\"FORM\" = \"FORM\".CODE) "
+ " ORDER BY 3 "
			;
			using (FbConnection SC = DBConnect.NewConnect())
			{
				using (FbCommand cmd = new FbCommand(SQL, SC))
				{
					cmd.Parameters.AddWithValue("PerType", pertype);
					// A date on or before 1900-01-01 means "any period". For example,
					// default(DateTime) has year 1, so neither the PerDate parameter nor the
					// filter is added and cards from all periods of the type are returned.
					if (perdate > new DateTime(1900, 1, 1))
					{
						cmd.Parameters.AddWithValue("PerDate", perdate);
						SQLTools.InsertFilters(cmd, @"CARD.PERDATE = @PerDate");
					}
					cmd.Parameters.AddWithValue("IDOrg", idorg);
					cmd.Parameters.AddWithValue("FORM", form);
					cmd.Parameters.AddWithValue("PN", pachka);
					try
					{
						FbDataReader fbDr = cmd.ExecuteReader();
						// OverwriteChanges loads the rows as unchanged, so the returned table has
						// no pending changes.
						result.Load(fbDr, LoadOption.OverwriteChanges);
						fbDr.Close();
					}
					catch (FbException errmg)
					{
						// Callers see a plain Exception with only the Firebird message; the
						// FbException type and error codes are not passed on.
						throw new Exception(errmg.Message);

					}
				}
			}
			return result;
        }

		/// <summary>
		/// Removes every FSPP_MAIN row of the card; a card with no such rows is not an error.
		/// </summary>
		public void DeleteFspp_mainByCardCode(long cardcode)
		{
			string SQL = @" DELETE FROM FSPP_MAIN WHERE FSPP_MAIN.CARDCODE = @CardCode ";
			using (FbConnection SC = DBConnect.NewConnect())
			{
				using (FbCommand cmd = new FbCommand(SQL, SC))
				{
					cmd.Parameters.AddWithValue("CARDCODE", cardcode);
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch (FbException errmg)
					{
						throw new Exception(errmg.Message);
					}
				}
			}
		}

		/// <summary>
		/// Removes every FSPP_TAB1 row of the card, whatever pack it belongs to.
		/// </summary>
		public void DeleteFspp_tab1ByCardCode(long cardcode)
		{
			string SQL = @" DELETE FROM FSPP_TAB1 WHERE FSPP_TAB1.CARDCODE = @CardCode ";
			using (FbConnection SC = DBConnect.NewConnect())
			{
				using (FbCommand cmd = new FbCommand(SQL, SC))
				{
					cmd.Parameters.AddWithValue("CARDCODE", cardcode);
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch (FbException errmg)
					{
						throw new Exception(errmg.Message);
					}
				}
			}
		}

		/// <summary>
		/// Unlike GetFyr_Roz_MainSubSubPack, this always compares CARD.PERDATE with perdate
		/// exactly, so a default date matches only cards stored with that date. Returns one row per
		/// card code that has an FSPP_MAIN row in the pack.
		/// </summary>
		public DataTable GetFSPP_MAIN(long idorg, int pertype, DateTime perdate, int pachka)
		{
			DataTable result = new DataTable();
			string SQL = @" SELECT DISTINCT FSPP_MAIN.CARDCODE "
+ " FROM FSPP_MAIN , CARD "
+ " WHERE FSPP_MAIN.CARDCODE =  CARD.CODE "
+ " AND FSPP_MAIN.PN = @PACHKA "
+ " AND CARD.PERTYPE = @PerType "
+ " AND CARD.PERDATE = @PerDate "
+ " AND CARD.IDORG = @IDOrg "
			;
			using (FbConnection SC = DBConnect.NewConnect())
			{
				using (FbCommand cmd = new FbCommand(SQL, SC))
				{
					cmd.Parameters.AddWithValue("PerType", pertype);
					cmd.Parameters.AddWithValue("PerDate", perdate);
					cmd.Parameters.AddWithValue("IDOrg", idorg);
					cmd.Parameters.AddWithValue("PACHKA", pachka);
					try
					{
						FbDataReader fbDr = cmd.ExecuteReader();
						result.Load(fbDr, LoadOption.OverwriteChanges);
						fbDr.Close();
					}
					catch (FbException errmg)
					{
						throw new Exception(errmg.Message);

					}
				}
			}
			return result;
		}

		/// <summary>
		/// Detaches form-948 cards from the pack by clearing FFPEN6_MAIN.PN rather than deleting
		/// rows. Main rows of other forms, or of other organisations or periods, keep their pack
		/// number.
		/// </summary>
		public void UpdateFPEN6_MAIN(long idorg, int pertype, DateTime perdate, int pachka)
		{
			string SQL = @" UPDATE FFPEN6_MAIN SET FFPEN6_MAIN.PN = NULL "
			+ "  WHERE FFPEN6_MAIN.PN = @PACHKA "
			+ "    AND EXISTS ("
			+ "               SELECT 1 "
			+ "                 FROM CARD "
			+ "                WHERE FFPEN6_MAIN.CARDCODE =  CARD.CODE "
			+ "                  AND CARD.\"FORM\" = 948 "
			+ "                  AND CARD.PERTYPE = @PerType "
			+ "                  AND CARD.PERDATE = @PerDate "
			+ "                  AND CARD.IDOrg = @IDOrg )"
			;
			using (FbConnection SC = DBConnect.NewConnect())
			{
				using (FbCommand cmd = new FbCommand(SQL, SC))
				{
					cmd.Parameters.AddWithValue("PerType", pertype);
					cmd.Parameters.AddWithValue("PerDate", perdate);
					cmd.Parameters.AddWithValue("IDOrg", idorg);
					cmd.Parameters.AddWithValue("PACHKA", pachka);
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch (FbException errmg)
					{
						throw new Exception(errmg.Message);
					}
				}
			}
		}

		public void UpdateFINDANIWhenRemovePN(long idorg, int pertype, DateTime perdate, int pachka)
		{
			string SQL = @" UPDATE CARD SET CARD.STATUS = 2 "
			+ "  WHERE ( CARD.\"FORM\" = 946 OR CARD.\"FORM\" = 3312 ) "
			+ "    AND CARD.PERTYPE = @PerType "
			+ "    AND CARD.PERDATE = @PerDate "
			+ "    AND CARD.IDORG = @IDOrg "
			+ "    AND EXISTS ("
			+ "               SELECT 1 "
			+ "                 FROM FINDANI "
			+ "                WHERE FINDANI.CARDCODE =  CARD.CODE "
			+ "                  AND FINDANI.PN = @PACHKA )"
			;
			using (FbConnection SC = DBConnect.NewConnect())
			{
				using (FbCommand cmd = new FbCommand(SQL, SC))
				{
					cmd.Parameters.AddWithValue("PerType", pertype);
					cmd.Parameters.AddWithValue("PerDate", perdate);
					cmd.Parameters.AddWithValue("IDOrg", idorg);
					cmd.Parameters.AddWithValue("PACHKA", pachka);
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch (FbException errmg)
					{
						throw new Exception(errmg.Message);
					}
					// Reuses the four parameters bound above; only the command text changes.
					SQL = @" UPDATE FINDANI SET FINDANI.PN = NULL "
					+ "  WHERE FINDANI.PN = @PACHKA "
					+ "    AND EXISTS ("
					+ "               SELECT 1 "
					+ "                 FROM CARD "
					+ "                WHERE FINDANI.CARDCODE =  CARD.CODE "
					+ "                  AND ( CARD.\"FORM\" = 946 OR CARD.\"FORM\" = 3312 ) "
					+ "                  AND CARD.PERTYPE = @PerType "
					+ "                  AND CARD.PERDATE = @PerDate "
					+ "                  AND CARD.IDORG = @IDOrg )"
						;
					cmd.CommandText = SQL;
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch (FbException errmg)
					{
						throw new Exception(errmg.Message);
					}
				}
			}
		}

		/// <summary>
		/// Returns the pack's FFPEN5_TAB1 rows (code, KPU_INN, card code) for form-947 cards of the
		/// organisation and exact period. PN is read from the detail table here, not from
		/// FFPEN5_MAIN.
		/// </summary>
		public DataTable GetFPEN5_TAB1(long idorg, int pertype, DateTime perdate, int pachka)
		{
			DataTable result = new DataTable();
			string SQL = @" SELECT FFPEN5_TAB1.CODE, FFPEN5_TAB1.KPU_INN, FFPEN5_TAB1.CARDCODE "
+ " FROM FFPEN5_TAB1 , CARD "
+ " WHERE FFPEN5_TAB1.CARDCODE = CARD.CODE "
+ "  AND FFPEN5_TAB1.PN = @PACHKA "
+ "  AND CARD.\"FORM\" = 947 "
+ "  AND CARD.PERTYPE = @PerType "
+ "  AND CARD.PERDATE = @PerDate "
+ "  AND CARD.IDORG = @IDOrg "
			;
			using (FbConnection SC = DBConnect.NewConnect())
			{
				using (FbCommand cmd = new FbCommand(SQL, SC))
				{
					cmd.Parameters.AddWithValue("PerType", pertype);
					cmd.Parameters.AddWithValue("PerDate", perdate);
					cmd.Parameters.AddWithValue("IDOrg", idorg);
					cmd.Parameters.AddWithValue("PACHKA", pachka);
					try
					{
						FbDataReader fbDr = cmd.ExecuteReader();
						result.Load(fbDr, LoadOption.OverwriteChanges);
						fbDr.Close();
					}
					catch (FbException errmg)
					{
						throw new Exception(errmg.Message);

					}
				}
			}
			return result;
		}

		/// <summary>
		/// Deletes the card's FFPEN6_MAIN row only when no FFPEN6_TAB1 row still references the
		/// card. While such rows exist, nothing is deleted and the CARD row stays.
		/// </summary>
		public void DeleteFFPEN6_mainByCardCode(long cardcode)
		{
			string SQL = @" DELETE FROM FFPEN6_MAIN WHERE (FFPEN6_MAIN.CARDCODE = @CardCode) "
			+ " AND NOT EXISTS (SELECT 1 FROM FFPEN6_TAB1 WHERE FFPEN6_TAB1.CARDCODE = @CardCode) "
			;
			using (FbConnection SC = DBConnect.NewConnect())
			{
				using (FbCommand cmd = new FbCommand(SQL, SC))
				{
					cmd.Parameters.AddWithValue("CardCode", cardcode);
					try
					{
						// The CARD row is removed only when the first delete removed at least one
						// main row. It reuses the @CardCode parameter already bound. If no main
						// row existed, the card is kept.
						if (cmd.ExecuteNonQuery() > 0)
						{
							cmd.CommandText = "DELETE FROM CARD WHERE CODE = @CardCode";
							cmd.ExecuteNonQuery();
						}
					}
					catch (FbException errmg)
					{
						throw new Exception(errmg.Message);

					}
				}
			}
		}

		/// <summary>
		/// Removes all FFPEN5_MAIN rows of the card. FFPEN5_TAB1 rows and the CARD row are left as
		/// they are.
		/// </summary>
		public void DeleteFFPEN5_mainByCardCode(long cardcode)
		{
			string SQL = @" DELETE FROM FFPEN5_MAIN WHERE FFPEN5_MAIN.CARDCODE = @CardCode ";
			using (FbConnection SC = DBConnect.NewConnect())
			{
				using (FbCommand cmd = new FbCommand(SQL, SC))
				{
					cmd.Parameters.AddWithValue("CARDCODE", cardcode);
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch (FbException errmg)
					{
						throw new Exception(errmg.Message);
					}
				}
			}
		}

		/// <summary>
		/// Removes all FYR_ROZ_MAIN rows of the card.
		/// </summary>
		public void DeleteFyr_Roz_Main(long cardcode)
		{
			string SQL = @" DELETE FROM FYR_ROZ_MAIN WHERE FYR_ROZ_MAIN.CARDCODE = @CardCode ";
			using (FbConnection SC = DBConnect.NewConnect())
			{
				using (FbCommand cmd = new FbCommand(SQL, SC))
				{
					cmd.Parameters.AddWithValue("CARDCODE", cardcode);
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch (FbException errmg)
					{
						throw new Exception(errmg.Message);
					}
				}
			}
		}

		/// <summary>
		/// Removes all FINDANI rows of the card, whatever pack they were in; CARD itself is
		/// untouched.
		/// </summary>
		public void DeleteFindaniByCardCode(long cardcode)
		{
			string SQL = @" DELETE FROM FINDANI WHERE FINDANI.CARDCODE = @CardCode ";
			using (FbConnection SC = DBConnect.NewConnect())
			{
				using (FbCommand cmd = new FbCommand(SQL, SC))
				{
					cmd.Parameters.AddWithValue("CARDCODE", cardcode);
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch (FbException errmg)
					{
						throw new Exception(errmg.Message);
					}
				}
			}
		}

		/// <summary>
		/// Removes all FFPEN5_TAB1 rows of the card; a card without detail rows is not an error.
		/// </summary>
		public void DeleteFFPEN5_tab1ByCardCode(long cardcode)
		{
			string SQL = @" DELETE FROM FFPEN5_TAB1 WHERE FFPEN5_TAB1.CARDCODE = @CardCode ";
			using (FbConnection SC = DBConnect.NewConnect())
			{
				using (FbCommand cmd = new FbCommand(SQL, SC))
				{
					cmd.Parameters.AddWithValue("CARDCODE", cardcode);
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch (FbException errmg)
					{
						throw new Exception(errmg.Message);
					}
				}
			}
		}

        /// <summary>
        /// The three updates run in one transaction, committed after the last; if a later one
        /// fails, the earlier tables' updates are not committed.
        /// </summary>
        public void UpdatePersonification(long idorg, string fam, string imj, string otc, string inn, string old_inn, DateTime dBeg, DateTime dEnd)
        {
            using (FbConnection SC = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand())
                {
                    // The begin date is written only when its year is after 1899. Otherwise d1
                    // stays empty and the FINDANI start columns keep their values. For example, a
                    // dBeg with Day 5 and Month 3 binds N15=5, N16=3, N17 to its year and DATEADD
                    // to the whole value.
                    string d1 = String.Empty;
                    if (dBeg.Year > 1899)
                    {
                        d1 = @"f.N15 = @N15, f.N16 = @N16, f.N17 = @N17, DATEADD = @dateadd";
                        cmd.Parameters.AddWithValue("N15", dBeg.Day);
                        cmd.Parameters.AddWithValue("N16", dBeg.Month);
                        cmd.Parameters.AddWithValue("N17", dBeg.Year);
                        cmd.Parameters.AddWithValue("dateadd", dBeg);

                    }
                    
                    if (!String.IsNullOrEmpty(d1))
                    {
                        // The leading comma lets the fragment follow "f.KPU_INN = @inn" in the SET
                        // list; an empty fragment adds nothing.
                        d1 = d1.Insert(0, ", ");
                    }

                    string d2 = String.Empty;
                    // The end date follows the same rule into N18–N20 and DATEEND.
                    if (dEnd.Year > 1899)
                    {
                        d2 = @"f.N18 = @N18, f.N19 = @N19, f.N20 = @N20, DATEEND = @dateend";
                        cmd.Parameters.AddWithValue("N18", dEnd.Day);
                        cmd.Parameters.AddWithValue("N19", dEnd.Month);
                        cmd.Parameters.AddWithValue("N20", dEnd.Year);
                        cmd.Parameters.AddWithValue("dateend", dEnd);
                    }
                    
                    if (!String.IsNullOrEmpty(d2))
                    {
                        d2 = d2.Insert(0, ", ");
                    }
                    
                    // Rows are matched by the old INN among cards of the organisation, so every
                    // FINDANI row with that INN under idorg gets the new name and INN. With both
                    // dates given, the SET list ends in "..., DATEEND = @dateend".
                    string SQL = @" update FINDANI f set f.KPU_FAM = @fam , " +
                                                        " f.KPU_IMJ = @imj , " +
                                                        " f.KPU_OTC = @otc, " +
                                                        " f.KPU_INN = @inn " + d1 + d2 +
                                 @"  where exists ( select 1 from CARD c where f.CARDCODE = c.CODE " +
                                 @"                    and c.IDORG = @idorg ) " +
                                 @"    and f.KPU_INN = @old_inn ";
                    cmd.CommandText = SQL;
                    cmd.Connection = SC;
                    FbTransaction tr = SC.BeginTransaction();
                    cmd.Transaction = tr;

                    cmd.Parameters.AddWithValue("fam", fam);
                    cmd.Parameters.AddWithValue("imj", imj);
                    cmd.Parameters.AddWithValue("otc", otc);
                    cmd.Parameters.AddWithValue("inn", inn);
                    cmd.Parameters.AddWithValue("idorg", idorg);
                    cmd.Parameters.AddWithValue("old_inn", old_inn);

                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (FbException errmg)
                    {
                        throw new Exception(errmg.Message);
                    }

                    // The day/month/year parameters are removed before the detail-table updates,
                    // whose SQL has no date columns. Each removal is guarded by the same non-empty
                    // test that added them.
                    if (!String.IsNullOrEmpty(d1))
                    {
                        cmd.Parameters.RemoveAt("N15");
                        cmd.Parameters.RemoveAt("N16");
                        cmd.Parameters.RemoveAt("N17");
                    }
                    
                    if (!String.IsNullOrEmpty(d2))
                    {
                        cmd.Parameters.RemoveAt("N18");
                        cmd.Parameters.RemoveAt("N19");
                        cmd.Parameters.RemoveAt("N20");
                    }
                    
                    // FFPEN6_TAB1 and FFPEN5_TAB1 receive only the name and INN, matched by the
                    // same old INN and organisation. The fam, imj, otc, inn, idorg and old_inn
                    // parameters bound earlier serve both statements.
                    SQL = @" update FFPEN6_TAB1 f set f.KPU_FAM = @fam , " +
                                                        " f.KPU_IMJ = @imj , " +
                                                        " f.KPU_OTC = @otc, " +
                                                        " f.KPU_INN = @inn " +
                                 @"  where exists ( select 1 from CARD c where f.CARDCODE = c.CODE " +
                                 @"                    and c.IDORG = @idorg ) " +
                                 @"    and f.KPU_INN = @old_inn ";
                    cmd.CommandText = SQL;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (FbException errmg)
                    {
                        throw new Exception(errmg.Message);
                    }
                    SQL = @" update FFPEN5_TAB1 f set f.KPU_FAM = @fam , " +
                                                        " f.KPU_IMJ = @imj , " +
                                                        " f.KPU_OTC = @otc, " +
                                                        " f.KPU_INN = @inn " +
                                 @"  where exists ( select 1 from CARD c where f.CARDCODE = c.CODE " +
                                 @"                    and c.IDORG = @idorg ) " +
                                 @"    and f.KPU_INN = @old_inn ";
                    cmd.CommandText = SQL;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (FbException errmg)
                    {
                        throw new Exception(errmg.Message);
                    }
                    tr.Commit();
                }
            }
        }
		#endregion
	}
}
