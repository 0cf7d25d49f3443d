using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using ZvitData;
using ZvitInterface;
using ZvitServerData;

namespace ZvitServerDataFB
{
    /// <summary>
    /// The registers' lists of the Firebird layer (the documents of an organisation by period, their counts and
    /// unread periods, the consolidation register), as the PostgreSQL layer's RepDataMgr reads them.
    /// </summary>
    public partial class RepDataMgr
    {
		public RepDS.REPRST2DataTable GetRepRst(RepListForSignRstParams prms, RepListCalCard calcard, bool forCalendar, long userID, bool edit_form)
		{
			RepDS.REPRST2DataTable table = new RepDS.REPRST2DataTable();
			using (FbConnection connection = DBConnect.NewConnect())
			{
				FbCommand command = connection.CreateCommand();

				StringBuilder cardFilter = new StringBuilder();
				StringBuilder formFilter = new StringBuilder();
				Dictionary<string, object> commonCardFilterParams = new Dictionary<string, object>();
				Dictionary<string, object> commonFormFilterParams = new Dictionary<string, object>();

				if (calcard == RepListCalCard.CalendarCard || calcard == RepListCalCard.CalendarCardFormPrtUsr)
				{
					command.Parameters.AddWithValue("cidorg", prms.IDOrg);
				}
				if (calcard == RepListCalCard.CalendarFormPrtUsr || calcard == RepListCalCard.CalendarCardFormPrtUsr)
				{
					formFilter.Append(" (formprtusr.idorg = @fidorg) ");
					commonFormFilterParams.Add("fidorg", prms.IDOrg);
				}

				if (!edit_form)
				{
					cardFilter.Append(" (COALESCE(form.TEST, 0) = 0) ");
					formFilter.Append(" AND (COALESCE(form.TEST, 0) = 0) ");
				}

				// не отображать устаревшие формы
				if (cardFilter.Length != 0)
					cardFilter.Append(" AND");
				cardFilter.Append(" (COALESCE(COALESCE(FORMUS.NOTUSED, FORM.NOTUSED), 0) = 0)");
				formFilter.Append(" AND (COALESCE(COALESCE(FORMUS.NOTUSED, FORM.NOTUSED), 0) = 0)");

				if (prms.PartCode != -1)
				{
					if (calcard == RepListCalCard.CalendarCard || calcard == RepListCalCard.CalendarCardFormPrtUsr)
					{
						if (cardFilter.Length > 0)
							cardFilter.Append(" and ");
						cardFilter.Append(" (part.code = @cpart) ");
						commonCardFilterParams.Add("cpart", prms.PartCode);
					}
					if (calcard == RepListCalCard.CalendarFormPrtUsr || calcard == RepListCalCard.CalendarCardFormPrtUsr)
					{
						formFilter.Append(" and (part.code = @fpart) ");
						commonFormFilterParams.Add("fpart", prms.PartCode);
					}
				}

				if (prms.PartSubSystem != -1)
				{
					if (calcard == RepListCalCard.CalendarCard || calcard == RepListCalCard.CalendarCardFormPrtUsr)
					{
						if (cardFilter.Length > 0)
							cardFilter.Append(" and ");
						cardFilter.Append(" (part.subsystem = @csubsystem) ");
						commonCardFilterParams.Add("csubsystem", prms.PartSubSystem);
					}

					if (calcard == RepListCalCard.CalendarFormPrtUsr || calcard == RepListCalCard.CalendarCardFormPrtUsr)
					{
						formFilter.Append(" and (part.subsystem = @fsubsystem) ");
						commonFormFilterParams.Add("fsubsystem", prms.PartSubSystem);
					}

				}

				if ((int)prms.PerType == -1)
				{
					if (calcard == RepListCalCard.CalendarCard || calcard == RepListCalCard.CalendarCardFormPrtUsr)
					{
						if (cardFilter.Length > 0)
							cardFilter.Append(" and ");

						if (!forCalendar)
							cardFilter.Append(" ( card.perdate >= @cdatebeg and card.perdate < @cdateend ) ");
						else
							cardFilter.Append(" ( calforms.sdate >= @cdatebeg and calforms.sdate < @cdateend ) ");

						commonCardFilterParams.Add("cdatebeg", prms.PerDateBeg);
						commonCardFilterParams.Add("cdateend", prms.PerDateEnd);
					}

					if (calcard == RepListCalCard.CalendarFormPrtUsr || calcard == RepListCalCard.CalendarCardFormPrtUsr)
					{
						if (!forCalendar)
							formFilter.Append(" and ( calforms.pdate >= @fdatebeg and calforms.pdate < @fdateend ) ");
						else
							formFilter.Append(" and ( calforms.sdate >= @fdatebeg and calforms.sdate < @fdateend ) ");

						commonFormFilterParams.Add("fdatebeg", prms.PerDateBeg);
						commonFormFilterParams.Add("fdateend", prms.PerDateEnd);
					}
				}
				else
				{
					if (calcard == RepListCalCard.CalendarCard || calcard == RepListCalCard.CalendarCardFormPrtUsr)
					{
						if (cardFilter.Length > 0)
							cardFilter.Append(" and ");

						cardFilter.Append(" ( card.perdate = @cdatebeg and card.pertype = @cpertype ) ");

						commonCardFilterParams.Add("cdatebeg", prms.PerDateBeg);
						commonCardFilterParams.Add("cpertype", (int)prms.PerType);
					}

					if (calcard == RepListCalCard.CalendarFormPrtUsr || calcard == RepListCalCard.CalendarCardFormPrtUsr)
					{
						formFilter.Append(" and ( calforms.pdate = @fdatebeg and calforms.ptype = @fptype ) ");

						commonFormFilterParams.Add("fdatebeg", prms.PerDateBeg);
						commonFormFilterParams.Add("fptype", (int)prms.PerType);
					}
				}
				

				StringBuilder sttlist = new StringBuilder();
				foreach (int state in prms.SignStates)
				{
					if (sttlist.Length > 0) sttlist.Append(",");			
					sttlist.Append( state.ToString() );
				}
				if (sttlist.Length > 0)
				{
					if (cardFilter.Length > 0)
						cardFilter.Append(" and ");
					cardFilter.Append(" ( card.sendstt in ( ");
					cardFilter.Append(sttlist);
					cardFilter.Append(" ) ) ");
				}

				if (calcard == RepListCalCard.CalendarCard || calcard == RepListCalCard.CalendarCardFormPrtUsr)
				{
					cardFilter.Append(@" AND (
                                        select count(*) from ACCESSTOFORMS
                                        where IDORG = card.idorg and IDGROUP = groups.CODE and ACCESSTOFORMS.PART = part.CODE and
                                        IDROLE in (SELECT IDROLE FROM RELATIONS_ROLEUSER where IDUSER = @ciduser)
                                        ) = 0 ");
					commonCardFilterParams.Add("ciduser", userID);
					command.CommandText = @"select card.SENDSTT, card.STATUS, form.charcode,COALESCE(card.docname, form.name) as name, card.MODDATE, calforms.sdate, part.name as partname, part.code as part, card.CODE, card.FORM, card.pertype as pertype, card.perdate as perdate, FORMCLS.IDCLASSIF, groups.name as groupname, form.GRPCODE, COALESCE(form.TEST, 0) as TEST from CARD inner join form on form.code = card.form LEFT JOIN FORMUS ON FORMUS.FORM = FORM.CODE inner join formprt on formprt.form = card.form inner join part on part.code = formprt.part inner join groups on groups.code = formprt.grp left join FORMCLS ON (FORMCLS.IDFORM = card.form AND FORMCLS.CFGNMR = 0)  left outer join calforms on calforms.form = card.form                 and calforms.ptype = card.pertype                 and calforms.pdate = card.perdate where (card.idorg = @cidorg) AND  COALESCE(card.IDREPCODE, 0) < 2  AND  (CARD.INTRASH IS NULL OR CARD.INTRASH < 1)  /*AND_FILTER*/";
					SQLTools.InsertFilters(command, cardFilter.ToString());
					foreach (KeyValuePair<string, object> param in commonCardFilterParams)
					{
						command.Parameters.AddWithValue(param.Key, param.Value);
					}
				}

				if ((calcard == RepListCalCard.CalendarFormPrtUsr || calcard == RepListCalCard.CalendarCardFormPrtUsr) && forCalendar)
				{
					if (!string.IsNullOrEmpty(command.CommandText))
						command.CommandText += " union all ";

					// ограничение видимости форм
					formFilter.Append(@" AND ( not exists ( select null
                                        from ACCESSTOFORMS A
                                        inner join RELATIONS_ROLEUSER R on R.IDROLE = A.IDROLE and R.IDUSER = @ciduser
                                        where A.IDORG = @idorg and A.IDGROUP = groups.CODE and A.PART = part.CODE
                                        ))  ");
					command.Parameters.AddWithValue("ciduser", userID);
					command.Parameters.AddWithValue("idorg", prms.IDOrg);

					command.CommandText +=
						@"select null as SENDSTT, null as STATUS, form.charcode, form.name, null as MODDATE, calforms.sdate, part.name as partname, part.code as part, null as CODE, form.code as FORM, calforms.ptype as pertype, calforms.pdate as perdate, FORMCLS.IDCLASSIF, groups.name as groupname, form.GRPCODE, COALESCE(form.TEST, 0) as TEST from calforms inner join form on form.code = calforms.form LEFT JOIN FORMUS ON FORMUS.FORM = FORM.CODE inner join formprtusr on formprtusr.form = calforms.form inner join part on part.code = formprtusr.part inner join groups on groups.code = formprtusr.grp left join FORMCLS ON (FORMCLS.IDFORM = calforms.form AND FORMCLS.CFGNMR = 0)  where not exists(
                                                select null
                                                  from card
                                                  where calforms.form = card.form
                                                        and calforms.ptype = card.pertype
                                                        and calforms.pdate = card.perdate
                                                        and COALESCE(card.IDREPCODE, 0) < 2
                                                        and card.idorg = @fidorg
                                                        and (CARD.INTRASH IS NULL OR CARD.INTRASH < 1)
                                                )  /*AND_FILTER*/";
					SQLTools.InsertFilters(command, formFilter.ToString());
					foreach (KeyValuePair<string, object> param in commonFormFilterParams)
					{
						command.Parameters.AddWithValue(param.Key, param.Value);
					}
				}
				try
				{
					using (FbDataAdapter adapter = new FbDataAdapter(command))
						adapter.Fill(table);
				}
				finally
				{
					command?.Dispose();
				}

				foreach (RepDS.REPRST2Row r in table.Rows)
				{
					if (r.IsSENDSTTNull() || r.SENDSTT < 0)
					{
						r.SENDSTTIMG = 1;
						r.SENDSTTNAME = 1;
					}
					else
					{
						switch (r.SENDSTT)
						{
							case (short)ZvitInterface.DocSendStt.InOp:
							case (short)ZvitInterface.DocSendStt.InOpOffline:
							case (short)ZvitInterface.DocSendStt.InOpAA:
							case (short)ZvitInterface.DocSendStt.InOpKD:
							case (short)ZvitInterface.DocSendStt.InOpDR:
								break;
							case (short)ZvitInterface.DocSendStt.Created:
								r.SENDSTTIMG = 2;
								r.SENDSTTNAME = 2;
								break;

							case (short)ZvitInterface.DocSendStt.Signed:
							case (short)ZvitInterface.DocSendStt.WaitKD:
							case (short)ZvitInterface.DocSendStt.InrogKD:
							case (short)ZvitInterface.DocSendStt.WithoutKD:
								r.SENDSTTIMG = 3;
								r.SENDSTTNAME = 3;
								r.SIGN = r.SENDSTT;
								break;
							case (short)ZvitInterface.DocSendStt.WaitAA:
								r.SENDSTTIMG = 3;
								r.SENDSTTNAME = 3;
								break;

							case (short)ZvitInterface.DocSendStt.Reported:
							case (short)ZvitInterface.DocSendStt.ImportedDPI:
								r.SENDSTTIMG = 4;
								r.SENDSTTNAME = 4;
								break;

							case (short)ZvitInterface.DocSendStt.PreProcessedKD:
							case (short)ZvitInterface.DocSendStt.ProcessedKD:
							case (short)ZvitInterface.DocSendStt.ParticalyProcessedKD:
							case (short)ZvitInterface.DocSendStt.ProcessingError:
								r.SENDSTTIMG = 4;
								r.SENDSTTNAME = 4;
								r.KVT = r.SENDSTT;
								break;

							case (short)ZvitInterface.DocSendStt.Delete:
							case (short)ZvitInterface.DocSendStt.Sended:
								r.SENDSTTIMG = 5;
								r.SENDSTTNAME = 5;
								break;

							default:
								break;
						}
					}

					if (!r.IsSTATUSNull())
					{
						switch (r.STATUS)
						{
							case (int)ZvitInterface.CARDSTATUSTYPE.Blocked:
								r.CHECKED = r.STATUS;
								break;
							case (int)ZvitInterface.CARDSTATUSTYPE.EmptyDoc:
								r.CHECKED = r.STATUS;
								break;

							default:
								break;
						}
					}
				}
				table.AcceptChanges();
			}
			return table;
		}

		public RepDS.REPRSTDOCCNTDataTable GetRepRstExpiredDocCount( RepListForSignRstParams5 prms, long userID, bool edit_form, bool hideUread )
		{
			RepDS.REPRSTDOCCNTDataTable table = new RepDS.REPRSTDOCCNTDataTable();
			using( FbConnection connection = DBConnect.NewConnect() )
			{
				FbCommand command = connection.CreateCommand();

				StringBuilder cardFilter = new StringBuilder();

				command.Parameters.AddWithValue( "cidorg", prms.IDOrg );

				if ( !edit_form )
				{
					cardFilter.Append(" (COALESCE(form.TEST, 0) = 0) ");
				}

				// не отображать устаревшие формы
				if ( cardFilter.Length != 0 )
					cardFilter.Append( " AND" );
				cardFilter.Append( " (COALESCE(COALESCE(FORMUS.NOTUSED, FORM.NOTUSED), 0) = 0)" );

				if ( prms.PartCode != -1 )
				{
					{
						if ( cardFilter.Length > 0 )
							cardFilter.Append(" and ");
						cardFilter.Append(" (part.code = @cpart) ");
						command.Parameters.AddWithValue( "cpart", prms.PartCode );
					}
				}

				if ( (int)prms.PerType == -1 )
				{
					{
						if ( cardFilter.Length > 0 )
							cardFilter.Append(" and ");

						cardFilter.Append(" ( card.perdate >= @cdatebeg and card.perdate < @cdateend ) ");

						command.Parameters.AddWithValue( "cdatebeg", prms.PerDateBeg );
						command.Parameters.AddWithValue( "cdateend", prms.PerDateEnd );
					}
				}
				else
				{
					{
						if ( cardFilter.Length > 0 )
							cardFilter.Append(" and ");

						cardFilter.Append(" ( card.perdate = @cdatebeg and card.pertype = @cpertype ) ");

						command.Parameters.AddWithValue( "cdatebeg", prms.PerDateBeg );
						command.Parameters.AddWithValue( "cpertype", (int)prms.PerType );
					}
				}

				cardFilter.Append(@" AND (
                                    select count(*) from ACCESSTOFORMS
                                    where IDORG = card.idorg and IDGROUP = groups.CODE and ACCESSTOFORMS.PART = part.CODE and
                                    IDROLE in (SELECT IDROLE FROM RELATIONS_ROLEUSER where IDUSER = @ciduser)
                                    ) = 0 ");
				if ( hideUread )
				{
					cardFilter.Append( " AND ( CU2.DOCTYPE is not null ) " );
				}

				// ---------- невыполненные
				cardFilter.Append( @" AND ( not exists ( select null
                                      from CARDJOURNALOPER JOEXP1
                                      where JOEXP1.CARDCODE = CARD.CODE
                                            and JOEXP1.OPERTYPE in ( 9, 10 ) ) ) " );
				// ---------- принятые
				cardFilter.Append( @" AND ( exists ( select null
                                  from CARDJOURNALOPER JOEXP2
                                  where JOEXP2.CARDCODE = CARD.CODE
                                        and JOEXP2.OPERTYPE = 4 ) ) " );

				command.Parameters.AddWithValue( "ciduser", userID );
				command.CommandText = @" select count(*) as cnt " +
				   @"  from CARD inner join form on form.code = card.form LEFT JOIN FORMUS ON FORMUS.FORM = FORM.CODE inner join formprt on formprt.form = card.form inner join part on part.code = formprt.part inner join groups on groups.code = formprt.grp "+
				   @" left outer join CARDDOCUREAD CU2 on CU2.DOCTYPE = 1" +
				   @"                                   and CU2.DOCID = card.code" +
				   @"                                  and CU2.USR = @ciduser" +
				   @" where (card.idorg = @cidorg) AND  COALESCE(card.IDREPCODE, 0) < 2  /*AND_FILTER*/";
				SQLTools.InsertFilters( command, cardFilter.ToString() );

				try
				{
					using( FbDataAdapter adapter = new FbDataAdapter( command ) )
						adapter.Fill( table );
				}
				finally
				{
					command?.Dispose();
				}
			}
			return table;
		}

		public RstDocUreadDates[] GetRstDocUseradDates( long idOrg, long userId, bool byPeriods, EPeriodType curPerType, DateTime curPerDate, ZFormPartSubSys subSys, DocMoveType moveType, List<int> formCodes )
		{
			string queryByDates =
@"select CALFORMS.SDATE
                  from CARD
                  inner join CALFORMS on CALFORMS.FORM = CARD.FORM
                                         and CALFORMS.PTYPE = CARD.PERTYPE
                                         and CALFORMS.PDATE = CARD.PERDATE
                  inner join CARDUREAD2 on CARDUREAD2.DOCID = CARD.CODE
                  inner join FORM on FORM.CODE = CARD.FORM
                  LEFT JOIN FORMUS ON FORMUS.FORM = CARD.FORM
                  where ( CARD.IDORG = @IDORG or @IDORG = 0 )
                        and CARDUREAD2.DOCTYPE = 1
                        and CARDUREAD2.USR = @USR
                        and COALESCE(FORM.TEST, 0) = 0
                        and COALESCE(COALESCE(FORMUS.NOTUSED, FORM.NOTUSED), 0) = 0
                        AND ( COALESCE( FORM.SIGNCMPL, 0 ) = @SIGNCMPL )
                        AND ( COALESCE( CARD.MOVETYPE, 0 ) = @MOVETYPE )
                        and not exists ( select null from SPR_APPENDIX_DOC SAD where SAD.C_FORMCODE = CARD.FORM )";

			string queryByPeriods = 
@"select CARD.PERTYPE, CARD.PERDATE
                  from CARD
                  inner join CARDUREAD2 on CARDUREAD2.DOCID = CARD.CODE
                  inner join FORM on FORM.CODE = CARD.FORM
                  LEFT JOIN FORMUS ON FORMUS.FORM = CARD.FORM
                  where ( CARD.IDORG = @IDORG or @IDORG = 0 )
                        and CARDUREAD2.DOCTYPE = 1
                        and CARDUREAD2.USR = @USR
                        and COALESCE(FORM.TEST, 0) = 0
                        and COALESCE(COALESCE(FORMUS.NOTUSED, FORM.NOTUSED), 0) = 0
                        AND ( COALESCE( FORM.SIGNCMPL, 0 ) = @SIGNCMPL )
                        AND ( COALESCE( CARD.MOVETYPE, 0 ) = @MOVETYPE ) ";

			// добавляем фильтрацию форм
			if( formCodes != null && formCodes.Count > 0 )
			{
				queryByDates += " and FORM.CODE IN ( ";
				queryByPeriods += " and FORM.CODE IN ( ";
				for( int i = 0; i < formCodes.Count; i++ )
				{
					if ( i == 0 )
					{
						queryByDates   += formCodes[ i ].ToString();
						queryByPeriods += formCodes[ i ].ToString();
					}
					else
					{
						queryByDates   += ',' + formCodes[ i ].ToString();
						queryByPeriods += ',' + formCodes[ i ].ToString();
					}
				}
				queryByDates += " ) ";
				queryByPeriods += " ) ";
			}

			queryByDates += " group by CALFORMS.SDATE";
			queryByPeriods += " group by CARD.PERTYPE, CARD.PERDATE";

			List<RstDocUreadDates> dateList = new List<RstDocUreadDates>();

			if( byPeriods )
				curPerDate = curPerDate.AddDays(1 - curPerDate.Day);

			using( FbConnection conn = DBConnect.NewConnect() )
			{
				using( FbCommand cmd = conn.CreateCommand() )
				{
					if( byPeriods )
						cmd.CommandText = queryByPeriods;
					else
						cmd.CommandText = queryByDates;
					cmd.Parameters.AddWithValue( "IDORG", idOrg );
					cmd.Parameters.AddWithValue( "USR", userId );
					cmd.Parameters.AddWithValue( "SIGNCMPL", (int) subSys );
					cmd.Parameters.AddWithValue( "MOVETYPE", ( int ) moveType );

					using( FbDataReader dr = cmd.ExecuteReader( CommandBehavior.Default ) )
					{

						for( ; dr.Read(); )
						{
							RstDocUreadDates newDate = new RstDocUreadDates();

							if( !dr.IsDBNull( 0 ) )
							{
								if( byPeriods )
								{
									if( dr.IsDBNull( 1 ) )
										continue;

									newDate.PerType = (EPeriodType) dr.GetInt32( 0 );
									newDate.PerDate = dr.GetDateTime( 1 );

									if( newDate.PerType == curPerType &&
										newDate.PerDate == curPerDate )
										continue;
								}
								else
								{
									newDate.PerType = EPeriodType.None;
									newDate.PerDate = dr.GetDateTime( 0 );

									// получить первый день месяца 
									newDate.PerDate = newDate.PerDate.AddDays( 1 - newDate.PerDate.Day );

									if( newDate.PerType == curPerType &&
										newDate.PerDate == curPerDate )
										continue;
								}

								if( dateList.BinarySearch( newDate ) < 0 )
								{
									dateList.Add( newDate );
									dateList.Sort();
								}
							}
						}
					}
				}
			}

			return dateList.ToArray();
		}

       /// <summary>
       /// The consolidation register of a period: the templates, and the setups made for that period (CODE, CPID, TMPL,
       /// GROUPNAME, NAME, CRTDATE, LASTCONSDATE), by group and name.
       /// </summary>
       public DataTable GetConsRst(int perType, DateTime perDate)
       {
          DataTable dt = new DataTable("CONSPROP");
          using (FbConnection connection = DBConnect.NewConnect())
          {
             using (FbCommand command = connection.CreateCommand())
             {
                command.CommandText = @"SELECT CODE, CPID, TMPL, GROUPNAME, NAME, CRTDATE, LASTCONSDATE
                                    FROM CONSPROP
                                    WHERE TMPL = 1 OR (PERTYPE = @PERTYPE AND PERDATE = @PERDATE)
                                    ORDER BY GROUPNAME, NAME";
                command.Parameters.AddWithValue("PERTYPE", perType);
                command.Parameters.Add("PERDATE", FbDbType.TimeStamp).Value = perDate;
                using (FbDataReader reader = command.ExecuteReader(CommandBehavior.Default))
                   dt.Load(reader);
             }
          }
          return dt;
       }

       /// <summary>The stored templates of consolidation (CODE, NAME, GROUPNAME), by group and name.</summary>
       public DataTable GetConsTmpl()
       {
          DataTable dt = new DataTable("CONSPROP");
          using (FbConnection connection = DBConnect.NewConnect())
          {
             using (FbCommand command = connection.CreateCommand())
             {
                command.CommandText = @"SELECT CODE, NAME, GROUPNAME FROM CONSPROP WHERE TMPL = 1 ORDER BY GROUPNAME, NAME";
                using (FbDataReader reader = command.ExecuteReader(CommandBehavior.Default))
                   dt.Load(reader);
             }
          }
          return dt;
       }
       /// <summary>
       /// Stores a consolidation's setup under its Guid (a setup without one is given a new Guid): the columns its
       /// register lists, and the whole setup serialized; a setup stored before keeps its code and creation date. The
       /// setup's code.
       /// </summary>
       public long SaveConsProp(ConsolidationProperty cp, long IDOrg, long UserId)
       {
          if (cp.Id == Guid.Empty)
             cp.Id = Guid.NewGuid();
          byte[] data;
          using (MemoryStream ms = new MemoryStream())
          {
             new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(ms, cp);
             data = ms.ToArray();
          }
          using (FbConnection connection = DBConnect.NewConnect())
          {
             object code;
             using (FbCommand command = connection.CreateCommand())
             {
                command.CommandText = @"SELECT CODE FROM CONSPROP WHERE CPID = @CPID";
                command.Parameters.AddWithValue("CPID", cp.Id.ToString());
                code = command.ExecuteScalar();
             }
             using (FbCommand command = connection.CreateCommand())
             {
                if (code == null || code == DBNull.Value)
                {
                   code = DBConnect.Gen_Id(connection, "GEN_CONSPROP_ID");
                   command.CommandText = @"INSERT INTO CONSPROP (CODE, CPID, IDORG, IDUSER, NAME, GROUPNAME, TMPL, PERTYPE, PERDATE, CRTDATE, LASTCONSDATE, DATA)
                                    VALUES (@CODE, @CPID, @IDORG, @IDUSER, @NAME, @GROUPNAME, @TMPL, @PERTYPE, @PERDATE, @CRTDATE, @LASTCONSDATE, @DATA)";
                   command.Parameters.Add("CRTDATE", FbDbType.TimeStamp).Value = DateTime.Now;
                }
                else
                   command.CommandText = @"UPDATE CONSPROP SET IDORG = @IDORG, IDUSER = @IDUSER, NAME = @NAME, GROUPNAME = @GROUPNAME, TMPL = @TMPL,
                                      PERTYPE = @PERTYPE, PERDATE = @PERDATE, LASTCONSDATE = @LASTCONSDATE, DATA = @DATA
                                    WHERE CODE = @CODE AND CPID = @CPID";
                command.Parameters.AddWithValue("CODE", Convert.ToInt64(code));
                command.Parameters.AddWithValue("CPID", cp.Id.ToString());
                command.Parameters.AddWithValue("IDORG", IDOrg);
                command.Parameters.AddWithValue("IDUSER", UserId);
                command.Parameters.AddWithValue("NAME", (object)cp.Name ?? DBNull.Value);
                command.Parameters.AddWithValue("GROUPNAME", (object)cp.GroupName ?? DBNull.Value);
                command.Parameters.AddWithValue("TMPL", cp.Tmpl ? 1 : 0);
                command.Parameters.Add("PERTYPE", FbDbType.Integer).Value = cp.PerType.HasValue ? (object)(int)cp.PerType.Value : DBNull.Value;
                command.Parameters.Add("PERDATE", FbDbType.TimeStamp).Value = (object)cp.PerDate ?? DBNull.Value;
                // a setup never run has no date of its last run
                command.Parameters.Add("LASTCONSDATE", FbDbType.TimeStamp).Value = cp.ConsDate == default(DateTime) ? (object)DBNull.Value : cp.ConsDate;
                command.Parameters.Add("DATA", FbDbType.Binary).Value = data;
                command.ExecuteNonQuery();
             }
             return Convert.ToInt64(code);
          }
       }

       /// <summary>The stored setup of the code; null where there is none.</summary>
       public ConsolidationProperty GetConsProp(long code)
       {
          using (FbConnection connection = DBConnect.NewConnect())
          {
             using (FbCommand command = connection.CreateCommand())
             {
                command.CommandText = @"SELECT DATA FROM CONSPROP WHERE CODE = @CODE";
                command.Parameters.AddWithValue("CODE", code);
                byte[] data = command.ExecuteScalar() as byte[];
                if (data == null)
                   return null;
                using (MemoryStream ms = new MemoryStream(data))
                   return (ConsolidationProperty)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(ms);
             }
          }
       }

       /// <summary>
       /// The documents a setup's runs made (the setup named by its code, or by its Guid cpid), or with reports the
       /// documents under them (IDPARENT their CODE): the card, its form, period, organisation and states. No table of
       /// the schemas holds a card's unread mark or classifier, so UREAD and IDCLASSIF are empty.
       /// </summary>
       public DataTable GetConsDocs(long code, string cpid, bool reports)
       {
          DataTable dt = new DataTable("CONSDOCS");
          using (FbConnection connection = DBConnect.NewConnect())
          {
             using (FbCommand command = connection.CreateCommand())
             {
                command.CommandText = @"SELECT C.CODE, C.IDPARENT, C.FORM AS FORMCODE, F.CHARCODE, F.NAME, C.MODDATE AS IMPDATE,
                                      C.PERTYPE, C.PERDATE, C.IDORG AS ORG, O.EDRPOU AS ORGEDRPOU, O.SHORTNAME AS ORGNAME,
                                      C.SENDSTT, C.STATUS, C.CONSOLED, CAST(NULL AS integer) AS UREAD, CAST(NULL AS integer) AS IDCLASSIF
                                    FROM CONSPROP P
                                    INNER JOIN CONSPROPDOC D ON D.IDPROP = P.CODE
                                    INNER JOIN CARD C ON " + (reports ? "C.IDPARENT" : "C.CODE") + @" = D.CARDCODE
                                    LEFT JOIN FORM F ON F.CODE = C.FORM
                                    LEFT JOIN ORG O ON O.CODE = C.IDORG
                                    WHERE (P.CODE = @CODE OR P.CPID = @CPID)
                                    ORDER BY F.CHARCODE, O.EDRPOU";
                command.Parameters.AddWithValue("CODE", code);
                command.Parameters.Add("CPID", FbDbType.VarChar).Value = (object)cpid ?? DBNull.Value;
                using (FbDataReader reader = command.ExecuteReader(CommandBehavior.Default))
                   dt.Load(reader);
             }
          }
          return dt;
       }

       /// <summary>
       /// The consolidation rules of a form's fields: the field (NAME, in the table TABNUM, 0 the MAIN table), whether it
       /// is consolidated (USED), by which function (FUNC, BlankConsFuncKind) and its place in the default sort (SORT).
       /// </summary>
       public DataTable GetConsRules(int formCode)
       {
          DataTable dt = new DataTable("CONSRULES");
          using (FbConnection connection = DBConnect.NewConnect())
          {
             using (FbCommand command = connection.CreateCommand())
             {
                command.CommandText = @"SELECT NAME, TABNUM, USED, FUNC, SORT FROM CONSRULES WHERE FORMCODE = @FORMCODE ORDER BY TABNUM, NAME";
                command.Parameters.AddWithValue("FORMCODE", formCode);
                using (FbDataReader reader = command.ExecuteReader(CommandBehavior.Default))
                   dt.Load(reader);
             }
          }
          return dt;
       }

       /// <summary>Stores a form's consolidation rules in place of those it had (the rows not deleted; a table without
       /// SORT stores none).</summary>
       public void SetConsRules(int formCode, DataTable rules)
       {
          using (FbConnection connection = DBConnect.NewConnect())
          {
             using (FbTransaction transaction = connection.BeginTransaction())
             {
                using (FbCommand command = connection.CreateCommand())
                {
                   command.Transaction = transaction;
                   command.CommandText = @"DELETE FROM CONSRULES WHERE FORMCODE = @FORMCODE";
                   command.Parameters.AddWithValue("FORMCODE", formCode);
                   command.ExecuteNonQuery();
                }
                bool hasSort = rules.Columns.Contains("SORT");
                foreach (DataRow row in rules.Rows)
                {
                   if (row.RowState == DataRowState.Deleted)
                      continue;
                   using (FbCommand command = connection.CreateCommand())
                   {
                      command.Transaction = transaction;
                      command.CommandText = @"INSERT INTO CONSRULES (FORMCODE, NAME, TABNUM, USED, FUNC, SORT) VALUES (@FORMCODE, @NAME, @TABNUM, @USED, @FUNC, @SORT)";
                      command.Parameters.AddWithValue("FORMCODE", formCode);
                      command.Parameters.Add("NAME", FbDbType.VarChar).Value = row["NAME"];
                      command.Parameters.Add("TABNUM", FbDbType.SmallInt).Value = row["TABNUM"] == DBNull.Value ? (object)DBNull.Value : Convert.ToInt16(row["TABNUM"]);
                      command.Parameters.Add("USED", FbDbType.SmallInt).Value = row["USED"] == DBNull.Value ? (object)DBNull.Value : Convert.ToInt16(row["USED"]);
                      command.Parameters.Add("FUNC", FbDbType.SmallInt).Value = row["FUNC"] == DBNull.Value ? (object)DBNull.Value : Convert.ToInt16(row["FUNC"]);
                      command.Parameters.Add("SORT", FbDbType.SmallInt).Value = !hasSort || row["SORT"] == DBNull.Value ? (object)DBNull.Value : Convert.ToInt16(row["SORT"]);
                      command.ExecuteNonQuery();
                   }
                }
                transaction.Commit();
             }
          }
       }

       /// <summary>Deletes the setup of the code with its documents' links.</summary>
       public void DelConsProp(long code)
       {
          using (FbConnection connection = DBConnect.NewConnect())
          {
             using (FbCommand command = connection.CreateCommand())
             {
                command.CommandText = @"DELETE FROM CONSPROP WHERE CODE = @CODE";
                command.Parameters.AddWithValue("CODE", code);
                command.ExecuteNonQuery();
             }
          }
       }
    }
}
