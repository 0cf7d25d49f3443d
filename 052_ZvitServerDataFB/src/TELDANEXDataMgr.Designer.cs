namespace ZvitServerDataFB {
    using System;
    
    
    public partial class TELDANEXDataMgr : global::ZvitServerData.DisposeBaseControl, global::ZvitServerData.IPFUData, System.IDisposable {
        private global::System.ComponentModel.IContainer components;
        
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter daFINDANI;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand4;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand2;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand1;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand3;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand7;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand12;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand9;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand16;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand20;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand18;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand17;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand19;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand21;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand22;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand23;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand24;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand28;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand26;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand25;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand27;
        
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter daFFPEN5_MAIN;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand10;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand6;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand5;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand8;
        
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter daFFPEN5_TAB1;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand15;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand13;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand11;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand14;
        
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter daFFPEN6_MAIN;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand32;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand30;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand29;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand31;
        
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter daFFPEN6_TAB1;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand36;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand34;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand33;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand35;
        
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter daFSPP_MAIN;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand40;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand38;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand37;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand39;
        
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter daFSPP_TAB1;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand44;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand42;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand41;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand43;
        
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter daFYR_ROZ_MAIN;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand48;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand46;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand45;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand47;
        
        private global::FirebirdSql.Data.FirebirdClient.FbDataAdapter daFSPP_SRC;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand52;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand50;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand49;
        
        private global::FirebirdSql.Data.FirebirdClient.FbCommand fbCommand51;
        
        private string fsppSrcSelectText;
        
        private string ffpen5MainSelectText;
        
        private string ffpen6Tab1SelectText;
        
        public TELDANEXDataMgr() {
            InitializeComponent();
        }
        
        #region Функції доступу до даних

        /// <summary>
        /// Get data.
        /// </summary>
        public global::ZvitData.PFUDS.FINDANI2DataTable GetFINDANI(long idOrg, int pertype, DateTime perdate) {
            ZvitData.PFUDS ds = new ZvitData.PFUDS();
            this.daFINDANI.SelectCommand.CommandText = @"SELECT FINDANI.CODE, FINDANI.CARDCODE, FINDANI.RECNO, FINDANI.REP_NYEAR, FINDANI.KPU_INN, FINDANI.KPU_FAM, FINDANI.KPU_IMJ, FINDANI.KPU_OTC, FINDANI.N12, 
 FINDANI.N13, FINDANI.PN, FINDANI.A13, FINDANI.B13, FINDANI.C13, FINDANI.D13, FINDANI.E13, 
 CARD.STATUS, 
 CARD.MODDATE, 
 case
  when coalesce(N5, 'n5') <> 'n5' then 'Початкова'
  when coalesce(N6, 'n6') <> 'n6' then 'Коригуюча'
  when coalesce(N7, 'n7') <> 'n7' then 'Скасовуюча'
  when coalesce(N8, 'n8') <> 'n8' then 'Призначення пенсії'
  else ''
  end as FORMTYPENAME
  FROM FINDANI
  INNER JOIN CARD ON CARD.CODE = FINDANI.CARDCODE
  WHERE (CARD.IDORG = @IDORG)
  AND ( CARD.""FORM"" = 946 or CARD.""FORM"" = 3312 ) 
  AND (CARD.PERTYPE = @PerType)
  /*AND_FILTER*/";
            using (FirebirdSql.Data.FirebirdClient.FbConnection conn = DBConnect.NewConnect()) {
                this.daFINDANI.SelectCommand.Connection = conn;
				this.daFINDANI.SelectCommand.Parameters["IDORG"].Value = idOrg;
				this.daFINDANI.SelectCommand.Parameters["PerType"].Value = pertype;
				
				if (daFINDANI.SelectCommand.Parameters.Contains("PerDate"))
					daFINDANI.SelectCommand.Parameters.RemoveAt("PerDate");
				if (perdate  > new DateTime(1900, 1, 1)) {
					daFINDANI.SelectCommand.Parameters.AddWithValue("PerDate", perdate);
					SQLTools.InsertFilters(daFINDANI.SelectCommand, "CARD.PERDATE = @PerDate");
				}
				
                FirebirdSql.Data.FirebirdClient.FbDataReader dr = this.daFINDANI.SelectCommand.ExecuteReader();
                ds.FINDANI2.Load(dr);
                dr.Close();
            }
            return ds.FINDANI2;
        }
        
        /// <summary>
        /// Update data.
        /// </summary>
        public void UpdateFINDANI(ZvitData.PFUDS.FINDANIDataTable dt) {
            using (FirebirdSql.Data.FirebirdClient.FbConnection conn = DBConnect.NewConnect()) {
                this.daFINDANI.DeleteCommand.Connection = conn;
                this.daFINDANI.InsertCommand.Connection = conn;
                this.daFINDANI.UpdateCommand.Connection = conn;
                if (dt.GetChanges() != null) {
					DBConnect.UpdatePrepare(conn, dt, "CODE", "GEN_FINDANI_ID");
					try {
						daFINDANI.Update(dt);
					} catch (FirebirdSql.Data.FirebirdClient.FbException e) {
						throw new Exception(e.Message);
					}
                }
            }
        }

        /// <summary>
        /// Update data.
        /// </summary>
        public void UpdateFSPP_SRC(ZvitData.PFUDS.FSPP_SRCDataTable dt) {
            using (FirebirdSql.Data.FirebirdClient.FbConnection conn = DBConnect.NewConnect()) {
                this.daFSPP_SRC.DeleteCommand.Connection = conn;
                this.daFSPP_SRC.InsertCommand.Connection = conn;
                this.daFSPP_SRC.UpdateCommand.Connection = conn;
                if (dt.GetChanges() != null) {
					DBConnect.UpdatePrepare(conn, dt, "CODE", "GEN_FSPP_SRC_ID");
					try {
						daFSPP_SRC.Update(dt);
					} catch (FirebirdSql.Data.FirebirdClient.FbException e) {
						throw new Exception(e.Message);
					}
                }
            }
        }
        
		public System.Data.DataTable GetKvtPersonification(string filename) {
			System.Data.DataTable result = new System.Data.DataTable();
			
			string sql = @" select CARDJOURNALOPER.CODE, CARDJOURNALOPER.OPERTYPE, CARDJOURNALOPER.OPERDATE
 from CARDJOURNALOPER
 where CARDJOURNALOPER.FILENAME = @filename
 and CARDJOURNALOPER.OPERTYPE in (6, 7, 8)";
			
			using(FirebirdSql.Data.FirebirdClient.FbConnection conn = DBConnect.NewConnect()) {
				using (FirebirdSql.Data.FirebirdClient.FbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(sql, conn)) {
					cmd.Parameters.AddWithValue("filename", filename);
					
					try	{
						FirebirdSql.Data.FirebirdClient.FbDataReader dr = cmd.ExecuteReader();
						result.Load(dr);
						dr.Close();
					} 
					catch(FirebirdSql.Data.FirebirdClient.FbException e) {
                        throw new Exception(e.Message);
                    }
				}
			}
			
			return result;
		}
		
		public System.Data.DataTable GetKvtPersonification(long cardCode) {
			System.Data.DataTable result = new System.Data.DataTable();
			
			string sql = @" select CARDJOURNALOPER.CODE, CARDJOURNALOPER.OPERTYPE, CARDJOURNALOPER.OPERDATE
 from CARDJOURNALOPER
 where CARDJOURNALOPER.CARDCODE = @CD
 and CARDJOURNALOPER.OPERTYPE in (6, 7, 8)";
			
			using(FirebirdSql.Data.FirebirdClient.FbConnection conn = DBConnect.NewConnect()) {
				using (FirebirdSql.Data.FirebirdClient.FbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(sql, conn)) {
					cmd.Parameters.AddWithValue("CD", cardCode);
					
					try	{
						FirebirdSql.Data.FirebirdClient.FbDataReader dr = cmd.ExecuteReader();
						result.Load(dr);
						dr.Close();
					} 
					catch(FirebirdSql.Data.FirebirdClient.FbException e) {
                        throw new Exception(e.Message);
                    }
				}
			}
			
			return result;
		}
        
		public void UpdateFSPP_SRC(long idorg, int pertype, DateTime perdate)
        {
            string sql = @" insert into FSPP_SRC (
  FSPP_SRC.CODE,
  FSPP_SRC.PN,
  FSPP_SRC.TAB1_A2,
  FSPP_SRC.TAB1_A3,
  FSPP_SRC.TAB1_A4,
  FSPP_SRC.TAB1_A5,
  FSPP_SRC.TAB1_A6,
  FSPP_SRC.TAB1_A7,
  FSPP_SRC.TAB1_A8,
  FSPP_SRC.TAB1_SPRTYPE,
  FSPP_SRC.IDORG,
  FSPP_SRC.REPYEAR
  )
  select distinct
  null,
  FSPP_MAIN.PN,
  FSPP_TAB1.TAB1_A2,
  FSPP_TAB1.TAB1_A3,
  FSPP_TAB1.TAB1_A4,
  FSPP_TAB1.TAB1_A5,
  FSPP_TAB1.TAB1_A6,
  FSPP_TAB1.TAB1_A7,
  FSPP_TAB1.TAB1_A8,
  FSPP_TAB1.TAB1_SPRTYPE,
  CARD.IDORG,
  extract(year from CARD.PERDATE)
  from FSPP_TAB1
  left join FSPP_MAIN on (FSPP_TAB1.CARDCODE = FSPP_MAIN.CARDCODE)
  inner join CARD on (FSPP_MAIN.CARDCODE = CARD.CODE
  and CARD.""FORM"" = 899
  and CARD.IDORG = @IDOrg
  and CARD.PERTYPE = @PerType
  and CARD.PERDATE = @PerDate) 
  where 
  FSPP_TAB1.TAB1_A2 is not null and
  FSPP_TAB1.TAB1_A3 is not null and
  FSPP_TAB1.TAB1_A4 is not null and
  FSPP_TAB1.TAB1_A5 is not null and
  not exists (
    select 1 
    from FSPP_SRC s
    where
    s.TAB1_A2 = FSPP_TAB1.TAB1_A2 and
    s.TAB1_A3 = FSPP_TAB1.TAB1_A3 and
    s.TAB1_A4 = FSPP_TAB1.TAB1_A4 and
    s.TAB1_A5 = FSPP_TAB1.TAB1_A5 and
    s.IDORG = @IDOrg and
    s.REPYEAR = extract(year from CARD.PERDATE))
    ";
			using (FirebirdSql.Data.FirebirdClient.FbConnection conn = DBConnect.NewConnect()) {
				using (FirebirdSql.Data.FirebirdClient.FbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(sql, conn)) {
					cmd.Parameters.AddWithValue("IDOrg", idorg);
					cmd.Parameters.AddWithValue("PerType", pertype);
					cmd.Parameters.AddWithValue("PerDate", perdate);
					
					try {
						cmd.ExecuteNonQuery();
					}
					catch(FirebirdSql.Data.FirebirdClient.FbException e) {
						throw new Exception(e.Message);
					}
					
					cmd.CommandText = @" delete from CARD
 WHERE CARD.""FORM"" = 899
 AND CARD.PERTYPE = @PerType
 AND CARD.PERDATE = @PerDate
 AND CARD.IDORG = @IDOrg
 AND EXISTS (
  SELECT 1
  FROM FSPP_MAIN m
  WHERE m.CARDCODE = CARD.CODE
  and ( ( m.PN = 0 ) or ( m.PN is null ) or 
  ( not exists (
  SELECT 1
  FROM FYR_ROZ_MAIN , CARD c
  WHERE FYR_ROZ_MAIN.CARDCODE =  c.CODE
  AND FYR_ROZ_MAIN.NUM_REG = m.PN
  AND ((FYR_ROZ_MAIN.IDFORM = 899) OR (FYR_ROZ_MAIN.N2 = 'LAB_PLG') OR (FYR_ROZ_MAIN.N2 = 'PLG_LST'))
  AND c.""FORM"" = 968
  AND c.PERTYPE = @PerType
  AND c.PERDATE = @PerDate
  AND c.IDOrg = @IDOrg
  )
 )
)

 )";
					try {
						cmd.ExecuteNonQuery();
					}
					catch(FirebirdSql.Data.FirebirdClient.FbException e) {
						throw new Exception(e.Message);
					}
					
					cmd.CommandText = @" delete from CARD
 WHERE CARD.""FORM"" = 899
 AND CARD.PERTYPE = @PerType
 AND CARD.PERDATE = @PerDate
 AND CARD.IDORG = @IDOrg
 AND NOT EXISTS (
  SELECT 1
  FROM FSPP_MAIN m
  WHERE m.CARDCODE = CARD.CODE)";
					try {
						cmd.ExecuteNonQuery();
					}
					catch(FirebirdSql.Data.FirebirdClient.FbException e) {
						throw new Exception(e.Message);
					}
					
					cmd.Parameters.Clear();
					
					cmd.CommandText = @" delete from FSPP_TAB1
 WHERE NOT EXISTS (
  SELECT 1
  FROM CARD
  WHERE FSPP_TAB1.CARDCODE = CARD.CODE )";
					try {
						cmd.ExecuteNonQuery();
					}
					catch(FirebirdSql.Data.FirebirdClient.FbException e) {
						throw new Exception(e.Message);
					}
				}
			}
        }
		
		public ZvitData.PFUDS.FSPP_SRCDataTable GetFSPP_SRC(long idOrg, int repyear) {
			ZvitData.PFUDS ds = new ZvitData.PFUDS();
            using (FirebirdSql.Data.FirebirdClient.FbConnection conn = DBConnect.NewConnect()) {
				this.daFSPP_SRC.SelectCommand.Connection = conn;
				
				if (fsppSrcSelectText == null)
					fsppSrcSelectText = daFSPP_SRC.SelectCommand.CommandText;
				daFSPP_SRC.SelectCommand.CommandText = fsppSrcSelectText;
				if (daFSPP_SRC.SelectCommand.Parameters.Contains("REPYEAR"))
					daFSPP_SRC.SelectCommand.Parameters.RemoveAt("REPYEAR");
				daFSPP_SRC.SelectCommand.Parameters["IDORG"].Value = idOrg;
				
				if (repyear > 1900) {
					daFSPP_SRC.SelectCommand.Parameters.AddWithValue("REPYEAR", repyear);
					SQLTools.InsertFilters(daFSPP_SRC.SelectCommand, "REPYEAR = @REPYEAR");
				}
				
				daFSPP_SRC.Fill(ds.FSPP_SRC);
			}
            return ds.FSPP_SRC;
		}

        public System.Data.DataTable GetFSPP_SRCByType(long idOrg, int repyear, System.Collections.Generic.List<int> types) {
	    	System.Data.DataTable result = new System.Data.DataTable();
			
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (int v in types) {
				if (sb.Length > 0)
					sb.Append(",");
				sb.Append(v);
			}
			if (sb.Length > 0) {
				sb.Insert(0, " and src.TAB1_SPRTYPE in (");
				sb.Append(")");
			}
			string cond = sb.ToString();
			
			string sql = @" select teldanex.CODE, src.TAB1_A2 || src.TAB1_A3 || src.TAB1_A4 || src.TAB1_A5 as NUM, 
 case src.TAB1_SPRTYPE
  when 1 then '[У.Праці] ' || teldanex.NAME
  when 2 then '[В.Років] ' || teldanex.NAME
  when 3 then '[БСВ] ' || teldanex.NAME
 end as NAME, teldanex.POSZAK
 from HBPFU04 teldanex
 inner join FSPP_SRC src ON src.TAB1_A2 || src.TAB1_A3 || src.TAB1_A4 || src.TAB1_A5 = teldanex.NUM
 where src.REPYEAR = @REPYEAR
 and src.IDORG = @IDORG " + cond;
			
			using(FirebirdSql.Data.FirebirdClient.FbConnection conn = DBConnect.NewConnect()) {
				using (FirebirdSql.Data.FirebirdClient.FbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(sql, conn)) {
					cmd.Parameters.AddWithValue("IDORG", idOrg);
					cmd.Parameters.AddWithValue("REPYEAR", repyear);
					
					try	{
						FirebirdSql.Data.FirebirdClient.FbDataReader dr = cmd.ExecuteReader();
						result.Load(dr);
						dr.Close();
					} 
					catch(FirebirdSql.Data.FirebirdClient.FbException e) {
                        throw new Exception(e.Message);
                    }
				}
			}
			
			return result;			
		}

        public void UpdateFSPPPNNULL(long idorg, int pertype, DateTime perdate, int repyear) {
			string sql = @" UPDATE FSPP_SRC s SET s.PN = null
 WHERE ((s.PN is not null) or (s.PN <> 0)) 
  AND s.REPYEAR = @REPYEAR
  AND s.IDOrg = @IDOrg
  AND not exists (
    SELECT 1   
    FROM FSPP_MAIN , CARD  
    WHERE FSPP_MAIN.CARDCODE =  CARD.CODE 
     AND FSPP_MAIN.PN = s.PN
     AND CARD.""FORM"" = 899
     AND CARD.PERTYPE = @PerType
     AND CARD.PERDATE = @PerDate 
     AND CARD.IDORG = @IDOrg
) ";
            using (FirebirdSql.Data.FirebirdClient.FbConnection conn = DBConnect.NewConnect()) {
                using (FirebirdSql.Data.FirebirdClient.FbCommand cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(sql, conn)) {
					cmd.Parameters.AddWithValue("IDOrg", idorg);
					cmd.Parameters.AddWithValue("PerType", pertype);
					cmd.Parameters.AddWithValue("PerDate", perdate);
					cmd.Parameters.AddWithValue("REPYEAR", repyear);

					try {
						cmd.ExecuteNonQuery();
					}
					catch(FirebirdSql.Data.FirebirdClient.FbException e) {
						throw new Exception(e.Message);
					}
				}
			}
		}
		
		public ZvitData.PFUDS.FFPEN5_MAINDataTable GetFFPEN5_MAIN() {
			ZvitData.PFUDS ds = new ZvitData.PFUDS();
            using (FirebirdSql.Data.FirebirdClient.FbConnection conn = DBConnect.NewConnect()) {
				this.daFFPEN5_MAIN.SelectCommand.Connection = conn;
				if (ffpen5MainSelectText == null)
					ffpen5MainSelectText = this.daFFPEN5_MAIN.SelectCommand.CommandText;
				this.daFFPEN5_MAIN.SelectCommand.CommandText = ffpen5MainSelectText;
				this.daFFPEN5_MAIN.Fill(ds.FFPEN5_MAIN);
			}
            return ds.FFPEN5_MAIN;
		}
		
		public ZvitData.PFUDS.FFPEN5_MAINDataTable GetFFPEN5_MAINByCardcode(long cardcode) {
			ZvitData.PFUDS ds = new ZvitData.PFUDS();
            using (FirebirdSql.Data.FirebirdClient.FbConnection conn = DBConnect.NewConnect()) {
				this.daFFPEN5_MAIN.SelectCommand.Connection = conn;
				if (ffpen5MainSelectText == null)
					ffpen5MainSelectText = this.daFFPEN5_MAIN.SelectCommand.CommandText;
				this.daFFPEN5_MAIN.SelectCommand.CommandText = ffpen5MainSelectText + " WHERE CARDCODE = @CARDCODE";
				if (this.daFFPEN5_MAIN.SelectCommand.Parameters.Contains("CARDCODE"))
					this.daFFPEN5_MAIN.SelectCommand.Parameters.RemoveAt("CARDCODE");
				this.daFFPEN5_MAIN.SelectCommand.Parameters.AddWithValue("CARDCODE", cardcode);
				this.daFFPEN5_MAIN.Fill(ds.FFPEN5_MAIN);
			}
            return ds.FFPEN5_MAIN;
		}
		
		public void UpdateFFPEN5_MAIN(ZvitData.PFUDS.FFPEN5_MAINDataTable dt) {
            using (FirebirdSql.Data.FirebirdClient.FbConnection conn = DBConnect.NewConnect()) {
                this.daFFPEN5_MAIN.DeleteCommand.Connection = conn;
                this.daFFPEN5_MAIN.InsertCommand.Connection = conn;
                this.daFFPEN5_MAIN.UpdateCommand.Connection = conn;
                if (dt.GetChanges() != null) {
					DBConnect.UpdatePrepare(conn, dt, "CODE", "GEN_FFPEN5_MAIN_ID");
					try {
						daFFPEN5_MAIN.Update(dt);
					} catch (FirebirdSql.Data.FirebirdClient.FbException e) {
						throw new Exception(e.Message);
					}
                }
            }
		}
		
		public ZvitData.PFUDS.FFPEN5_TAB1DataTable GetFFPEN5_TAB1() {
			ZvitData.PFUDS ds = new ZvitData.PFUDS();
            using (FirebirdSql.Data.FirebirdClient.FbConnection conn = DBConnect.NewConnect()) {
				this.daFFPEN5_TAB1.SelectCommand.Connection = conn;
				this.daFFPEN5_TAB1.Fill(ds.FFPEN5_TAB1);
			}
            return ds.FFPEN5_TAB1;
		}
		
		public void UpdateFFPEN5_TAB1(ZvitData.PFUDS.FFPEN5_TAB1DataTable dt) {
            using (FirebirdSql.Data.FirebirdClient.FbConnection conn = DBConnect.NewConnect()) {
                this.daFFPEN5_TAB1.DeleteCommand.Connection = conn;
                this.daFFPEN5_TAB1.InsertCommand.Connection = conn;
                this.daFFPEN5_TAB1.UpdateCommand.Connection = conn;
                if (dt.GetChanges() != null) {
					DBConnect.UpdatePrepare(conn, dt, "CODE", "GEN_FFPEN5_TAB1_ID");
					try {
						daFFPEN5_TAB1.Update(dt);
					} catch (FirebirdSql.Data.FirebirdClient.FbException e) {
						throw new Exception(e.Message);
					}
                }
            }
		}
		
		public ZvitData.PFUDS.FFPEN6_MAINDataTable GetFFPEN6_MAIN() {
			ZvitData.PFUDS ds = new ZvitData.PFUDS();
            using (FirebirdSql.Data.FirebirdClient.FbConnection conn = DBConnect.NewConnect()) {
				this.daFFPEN6_MAIN.SelectCommand.Connection = conn;
				this.daFFPEN6_MAIN.Fill(ds.FFPEN6_MAIN);
			}
            return ds.FFPEN6_MAIN;
		}
		
		private void UpdateFFPEN6_MAIN(ZvitData.PFUDS.FFPEN6_MAINDataTable dt, FirebirdSql.Data.FirebirdClient.FbTransaction tran) {
            if (dt.GetChanges() != null) {
                this.daFFPEN6_MAIN.DeleteCommand.Transaction = tran;
                this.daFFPEN6_MAIN.DeleteCommand.Connection = tran.Connection;
                this.daFFPEN6_MAIN.InsertCommand.Transaction = tran;
                this.daFFPEN6_MAIN.InsertCommand.Connection = tran.Connection;
                this.daFFPEN6_MAIN.UpdateCommand.Transaction = tran;
                this.daFFPEN6_MAIN.UpdateCommand.Connection = tran.Connection;
                DBConnect.UpdatePrepare(tran.Connection, dt, "CODE", "GEN_FFPEN6_MAIN_ID");
				try {
					daFFPEN6_MAIN.Update(dt);
				} catch (FirebirdSql.Data.FirebirdClient.FbException e) {
					throw new Exception(e.Message);
				}
            }
		}
		
		public void UpdateFFPEN6_MAIN(ZvitData.PFUDS.FFPEN6_MAINDataTable dt) {
            using (FirebirdSql.Data.FirebirdClient.FbConnection conn = DBConnect.NewConnect()) {
                this.daFFPEN6_MAIN.DeleteCommand.Connection = conn;
                this.daFFPEN6_MAIN.InsertCommand.Connection = conn;
                this.daFFPEN6_MAIN.UpdateCommand.Connection = conn;
                if (dt.GetChanges() != null) {
					DBConnect.UpdatePrepare(conn, dt, "CODE", "GEN_FFPEN6_MAIN_ID");
					try {
						daFFPEN6_MAIN.Update(dt);
					} catch (FirebirdSql.Data.FirebirdClient.FbException e) {
						throw new Exception(e.Message);
					}
                }
            }
		}
		
		public ZvitData.PFUDS.FFPEN6_TAB1DataTable GetFFPEN6_TAB1(long idORG, int pertype, int bsvtype, DateTime perdate) {
			ZvitData.PFUDS ds = new ZvitData.PFUDS();
            using (FirebirdSql.Data.FirebirdClient.FbConnection conn = DBConnect.NewConnect()) {
				this.daFFPEN6_TAB1.SelectCommand.Connection = conn;
				
				if (ffpen6Tab1SelectText == null)
					ffpen6Tab1SelectText = this.daFFPEN6_TAB1.SelectCommand.CommandText;
				this.daFFPEN6_TAB1.SelectCommand.CommandText = ffpen6Tab1SelectText;
				if (this.daFFPEN6_TAB1.SelectCommand.Parameters.Contains("PerDate"))
					this.daFFPEN6_TAB1.SelectCommand.Parameters.RemoveAt("PerDate");
				this.daFFPEN6_TAB1.SelectCommand.Parameters["IDOrg"].Value = idORG;
				this.daFFPEN6_TAB1.SelectCommand.Parameters["PerType"].Value = pertype;
				if (perdate > new DateTime(1900, 1, 1)) {
					daFFPEN6_TAB1.SelectCommand.Parameters.AddWithValue("PerDate", perdate);
					SQLTools.InsertFilters(daFFPEN6_TAB1.SelectCommand, "CARD.PERDATE = @PerDate");
				}
				daFFPEN6_TAB1.SelectCommand.Parameters["FPEN6_TYPE"].Value = bsvtype;
				
				daFFPEN6_TAB1.Fill(ds.FFPEN6_TAB1);
			}
            return ds.FFPEN6_TAB1;
		}
		
		private void UpdateFFPEN6_TAB1(ZvitData.PFUDS.FFPEN6_TAB1DataTable dt, FirebirdSql.Data.FirebirdClient.FbTransaction tran) {
            if (dt.GetChanges() != null) {
                this.daFFPEN6_TAB1.DeleteCommand.Transaction = tran;
                this.daFFPEN6_TAB1.DeleteCommand.Connection = tran.Connection;
                this.daFFPEN6_TAB1.InsertCommand.Transaction = tran;
                this.daFFPEN6_TAB1.InsertCommand.Connection = tran.Connection;
                this.daFFPEN6_TAB1.UpdateCommand.Transaction = tran;
                this.daFFPEN6_TAB1.UpdateCommand.Connection = tran.Connection;
                DBConnect.UpdatePrepare(tran.Connection, dt, "CODE", "GEN_FFPEN6_TAB1_ID");
				try {
					daFFPEN6_TAB1.Update(dt);
				} catch (FirebirdSql.Data.FirebirdClient.FbException e) {
					throw new Exception(e.Message);
				}
            }
		}
        #endregion
    }
}
