using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Text;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitData;
using Npgsql;
using NpgsqlTypes;
using ZvitServerData;
using MELVILIA;
using MELVILIA.Config;
using System.IO.Compression;

namespace ZvitServerDataPg
{
	/// <summary>
	/// Implements the report data interfaces over PostgreSQL through Npgsql. The class keeps no
	/// fields beyond constants, so no state carries from one call to the next. Almost every method
	/// opens its own connection with DBConnect.NewConnect and disposes it before returning.
	/// GetCardTableReader is the exception: it hands its connection to the returned reader.
	/// BeginSaveCardTable and BeginInsertCardTable are the other exceptions: they hand theirs to
	/// the returned transaction.
	/// </summary>
	public class RepDataMgr : IRepData, IDisposable
	{
		#region IDisposable Members

		private const int LOB_BUFFER_SIZE = 1048576;
		/// <summary>
		/// Has nothing to release, because the class holds no connection, command or reader between
		/// calls.
		/// </summary>
		public void Dispose()
		{
		}

		#endregion

		#region IDocSignRepData Members

		/// <summary>
		/// Inserts one CARD row from the creation parameters and returns the CODE the database
		/// assigns to it. A missing DocId is filled in on p itself before the insert, so the caller
		/// sees the generated value afterwards. The packet flag is asked of the IReps service
		/// before the connection opens. When the form code is not positive, or no IReps object is
		/// registered, the flag stays null and PACKPRNT is stored as 0.
		/// </summary>
		public long CreateDocument( DocCrtParam p )
		{
			#region VariableDecl
			long cardCode                  = 0;
			DateTime modDate               = DateTime.Now;
			#endregion

			// An empty or null DocId gets a new GUID in upper case, the form in which it is then
			// stored in DOCID.
			if ( string.IsNullOrEmpty( p.DocId ) )
				p.DocId = Guid.NewGuid().ToString().ToUpper();

			bool? isDchPackForm = null;
			// Only a positive form code is looked up. The code is converted to int for
			// CheckIsDPAPacketForm, and PacketFormType.NotDefined leaves the packet kind open.
			if ( p.FormCode > 0 )
			{
				IReps repsCalendar = MELVILIAEnvironment.GetObject<IReps>();
				if (repsCalendar != null)
					isDchPackForm = repsCalendar.CheckIsDPAPacketForm(Convert.ToInt32(p.FormCode), PacketFormType.NotDefined);
			}

			using( NpgsqlConnection conn = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand cmd = conn.CreateCommand() )
				{
					// STATUS is always inserted as the literal 1 and ISSUM as 0 here, not taken
					// from p. The RETURNING column is aliased pCODE so that Npgsql fills the
					// output parameter of that name with the new CODE.
					cmd.CommandText =
					"INSERT INTO Card\r\n                      " +
					"( IDORG, EDRPOU, PERTYPE, PERDATE, FORM,\r\n                        " +
					  "CARDYEAR, STATUS, UM, CRTDATE, CRTUSER, MODDATE, MODUSER, \r\n                        " +
					  "FLAGS, IDREPCODE, NINPER, NINPERU, DPACD, ISSUM, DATEBEG,    \r\n                        " +
					  "DATEEND, DATECHANGED, IDPARENT, DOCID, CTRLSUM, MOVETYPE, \r\n                        " +
					  "CONSOLED, INTRASH, PACKPRNT, GRPID, PORTALCODE\r\n                      " +
					") VALUES  \r\n                      " +
					"( :pIDORG, :pEDRPOU, :pPERTYPE, :pPERDATE, :pFORM,\r\n                        " +
					  ":pCARDYEAR, 1, :pUM, :pCRTDATE, :pCRTUSER, :pMODDATE, :pMODUSER, \r\n                        " +
					  ":pFLAGS, :pIDREPCODE, :pNInPer, :pNInPerU, :pDPACD, 0, :pDATEBEG, \r\n                        " +
					  ":pDATEEND, :pDATECHANGED, :pIDParent, :pDOCID , " +
					  ":pCTRLSUM, :pMOVETYPE, \r\n                        " +
					  ":pCONSOLED, :pINTRASH, :pPACKPRNT, :pGRPID, :pPORTALCODE ) \r\n                      " +
					  "RETURNING CODE pCODE";

					cmd.Parameters.AddWithValue( "pIDORG", p.IDOrg );
					cmd.Parameters.AddWithValue( "pEDRPOU", (object)p.OrgEDRPOU ?? DBNull.Value );
					cmd.Parameters.AddWithValue( "pPERTYPE", (int)p.PerType );
					// The period date loses its time of day and is written three times, as
					// PERDATE, DATEBEG and DATEEND, so a new card starts with a one-day range.
					// CARDYEAR takes the year of the same date.
					cmd.Parameters.AddWithValue( "pPERDATE", p.PerDate.Date );
					cmd.Parameters.AddWithValue( "pDATEBEG", p.PerDate.Date );
					cmd.Parameters.AddWithValue( "pDATEEND", p.PerDate.Date );
					cmd.Parameters.AddWithValue( "pFORM", p.FormCode );
					cmd.Parameters.AddWithValue( "pCARDYEAR", p.PerDate.Year );
					cmd.Parameters.AddWithValue( "pUM", p.UM );
					// CRTDATE, MODDATE and DATECHANGED all take the single DateTime.Now read at
					// the start of the method, so they are equal on a new card.
					cmd.Parameters.AddWithValue( "pCRTDATE", modDate );
					cmd.Parameters.AddWithValue( "pMODDATE", modDate );
					cmd.Parameters.AddWithValue( "pDATECHANGED", modDate );
					cmd.Parameters.AddWithValue( "pCRTUSER", p.CrtUserId );
					cmd.Parameters.AddWithValue( "pMODUSER", p.CrtUserId );
					// Zero and negative flags both store 0. For example, Flags = -1 is written as
					// 0, and Flags = 5 as 5.
					if ( p.Flags <= 0 )
						cmd.Parameters.AddWithValue( "pFLAGS", 0 );
					else
						cmd.Parameters.AddWithValue( "pFLAGS", p.Flags );

					cmd.Parameters.AddWithValue( "pIDREPCODE", p.RepCodeIden );

					cmd.Parameters.AddWithValue( "pNInPer", p.NinPer );
					cmd.Parameters.AddWithValue( "pNInPerU", p.NinPerU );
					cmd.Parameters.AddWithValue( "pDPACD", (object)p.DpaCd ?? DBNull.Value );
					// A parent code of 0 means no parent and is stored as NULL. Queries by
					// IDPARENT, such as DeleteChildDocuments, therefore do not treat the card as a
					// child.
					cmd.Parameters.AddWithValue( "pIDParent", ( p.IDParent == 0 ) ? DBNull.Value : (object) p.IDParent );

					cmd.Parameters.AddWithValue( "pDOCID", p.DocId );

					// Only -1 and 1 are stored as control sums. Any other value, 0 included,
					// becomes NULL.
					if ( p.CtrlSum == -1 || p.CtrlSum == 1 )
						cmd.Parameters.AddWithValue( "pCTRLSUM", p.CtrlSum );
					else
						cmd.Parameters.AddWithValue( "pCTRLSUM", DBNull.Value );

					cmd.Parameters.AddWithValue( "pMOVETYPE", (int) p.MoveType );
					cmd.Parameters.AddWithValue( "pCONSOLED", (int)p.Consoled );
					// New cards always start outside the trash.
					cmd.Parameters.AddWithValue( "pINTRASH", 0 );
					//пометка пакетного документа для ДСТУ
					cmd.Parameters.AddWithValue( "pPACKPRNT", ( (isDchPackForm.HasValue && isDchPackForm.Value) ? 1 : 0 ) );
					// out- параметр
					cmd.Parameters.Add( "pCODE", NpgsqlDbType.Bigint ).Direction = ParameterDirection.Output;
					cmd.Parameters.AddWithValue( "pGRPID", (object)p.GrpId ?? DBNull.Value );
					cmd.Parameters.AddWithValue( "pPORTALCODE", p.Portal );

					cmd.ExecuteNonQuery();

					// The new CODE comes back through the output parameter filled from the
					// RETURNING row.
					cardCode = Convert.ToInt64( cmd.Parameters[ "pCODE" ].Value );
				}
			}

			return cardCode;
		}

		/// <summary>
		/// Deletes the card with the given CODE and returns true when a row was removed. An unknown
		/// code gives false, not an error.
		/// </summary>
		public bool DeleteDocument( long CardCode )
		{
			bool state = false;
			using( NpgsqlConnection conn = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand cmd = conn.CreateCommand() )
				{
					cmd.CommandText = "DELETE FROM CARD WHERE CODE = :pCARDCODE";
					cmd.Parameters.AddWithValue( "pCARDCODE", CardCode );
					state = ( cmd.ExecuteNonQuery() != 0 );
				}
			}
			return state;
		}

		/// <summary>
		/// Deletes every card whose IDPARENT is the given code, but not the parent card itself.
		/// Returns true when at least one child was removed.
		/// </summary>
		public bool DeleteChildDocuments( long cardCode )
		{
			bool state = false;
			using( NpgsqlConnection conn = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand cmd = conn.CreateCommand() )
				{
					cmd.CommandText = "DELETE FROM CARD WHERE IDPARENT = :pCARDCODE";
					cmd.Parameters.AddWithValue( "pCARDCODE", cardCode );
					state = ( cmd.ExecuteNonQuery() != 0 );
				}
			}
			return state;
		}

		/// <summary>
		/// Finds a card of the organisation by its exchange document id, limited to one form when
		/// formCode has a value. On no match, cardCode is 0 and the result is false. When several
		/// cards match, ExecuteScalar returns the CODE of the first row, in no defined order.
		/// </summary>
		public bool SeekByExDocId( long idOrg, long? formCode, string exDocId, out long cardCode )
		{
			using( NpgsqlConnection connection = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand command = new NpgsqlCommand() )
				{
					StringBuilder query = new StringBuilder("SELECT CARD.CODE FROM CARD\r\n                      WHERE EXDOCID=:EXDOCID AND IDORG=:IDORG");
					// The FORM condition and its parameter are added under the same test, so the
					// text and the parameter list agree in both cases.
					if (formCode.HasValue)
						query.Append(" AND FORM=:FORM");
					command.CommandText = query.ToString();
					command.Connection = connection;
					if (formCode.HasValue)
						command.Parameters.AddWithValue("FORM", formCode);
					command.Parameters.AddWithValue( "EXDOCID", exDocId );
					command.Parameters.AddWithValue( "IDORG", idOrg );

					object value = command.ExecuteScalar();
					if ( value == null || value == DBNull.Value )
					{
						cardCode = 0;
						return false;
					}

					cardCode = Convert.ToInt64(value);
					return true;
				}
			}
		}

		/// <summary>
		/// Works like SeekByExDocId, but the card must also have an RDCARD row whose CHARCODE
		/// equals the character code in rtfDocCrtParam. The organisation also comes from
		/// rtfDocCrtParam, while the exchange id is passed separately.
		/// </summary>
		public bool SeekRtfByExDocId( RTFDocCrtParam rtfDocCrtParam, string exDocId, out long cardCode )
		{
			using( NpgsqlConnection connection = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand command = new NpgsqlCommand() )
				{
					command.CommandText =
@"SELECT CARD.CODE FROM CARD
                          INNER JOIN RDCARD ON CARD.CODE = RDCARD.CARDCODE
                          WHERE RDCARD.CHARCODE = :CHARCODE AND CARD.EXDOCID=:EXDOCID AND CARD.IDORG=:IDORG";
					command.Connection = connection;
					command.Parameters.AddWithValue( "CHARCODE", rtfDocCrtParam.CharCode );
					command.Parameters.AddWithValue( "EXDOCID", exDocId );
					command.Parameters.AddWithValue( "IDORG", rtfDocCrtParam.IDOrg );

					object value = command.ExecuteScalar();
					if ( value == null || value == DBNull.Value )
					{
						cardCode = 0;
						return false;
					}

					cardCode = Convert.ToInt64(value);
					return true;
				}
			}
		}

		/// <summary>
		/// Returns the CODE of a card matching the form character code, period type, period date
		/// and organisation, preferring one that is not deleted. Each read row overwrites id, and
		/// the loop stops at the first card whose STATUS is not Deleted. For example, rows (10,
		/// Deleted), (11, other) give 11. A single row (10, Deleted) gives 10, because no later row
		/// replaces it. No rows at all give 0.
		/// </summary>
		public long SeekDocument( 
			string charCode, int perType, DateTime perDate, long idOrg )
		{
			#region VariableDecl
			long? id  = 0;
			#endregion

			using( NpgsqlConnection conn = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand cmd = conn.CreateCommand() )
				{
					cmd.CommandText = 
						" select CARD.CODE, CARD.STATUS " +
						" from CARD inner join FORM on FORM.CODE = CARD.FORM " +
						" where  PERTYPE = :p1 " +
						"   and PERDATE = :p2 " +
						"   and IDORG = :p3 " +
						"   and FORM.CHARCODE = :p4";

					cmd.Parameters.AddWithValue( "p1", perType );
					// perDate is compared exactly, time included, so a value carrying a time of
					// day only matches a card stored with that same value.
					cmd.Parameters.AddWithValue( "p2", perDate );
					cmd.Parameters.AddWithValue( "p3", idOrg );
					cmd.Parameters.AddWithValue( "p4", charCode );

					using( NpgsqlDataReader reader = cmd.ExecuteReader( CommandBehavior.Default ) )
					{
						while( reader.Read() )
						{
							int status = reader.GetInt32( 1 );
							id = reader.GetInt64( 0 );

							if ( status != (int) CARDSTATUSTYPE.Deleted )
								break;
						}
					}
				}
			}
			
			if ( id == null )
				id = 0;

			return id.Value;
		}

		/// <summary>
		/// Picks one card of the organisation for a form character code and period, and returns its
		/// CODE or 0. The inner query ranks each card by SENDSTT through the CASE, in the order 0,
		/// 12, 1, 2, 17, 3, 4, 11, 6, 7, 8, 9, 10, 16. The outer limit 1 keeps the best-ranked card
		/// and, among equals, the one with the latest MODDATE. The consolidation and movement type
		/// must equal those of the card named by callerAttrs["doc_code"], or 0 when no card is
		/// named.
		/// </summary>
		public long GetDocumentCDByPeriod(string TmplName, DateTime PeriodDate, int PeriodTyp, long IDOrg, bool? inTrash, Dictionary<string, string> callerAttrs )
		{
			StringBuilder sb = new StringBuilder();
			// Any SENDSTT not listed in the CASE gets a NULL rank, which PostgreSQL places after
			// all ranked values in an ascending sort. Such cards are only chosen when no ranked
			// card exists.
			sb.Append( @"select res.CODE
                  from (SELECT CARD.CODE,
                                        case
                                            when CARD.SENDSTT = 0 then 1
                                            when CARD.SENDSTT = 12 then 2
                                            when CARD.SENDSTT = 1 then 3
                                            when CARD.SENDSTT = 2 then 4
                                            when CARD.SENDSTT = 17 then 5
                                            when CARD.SENDSTT = 3 then 6
                                            when CARD.SENDSTT = 4 then 7
                                            when CARD.SENDSTT = 11 then 8
                                            when CARD.SENDSTT = 6 then 9
                                            when CARD.SENDSTT = 7 then 10
                                            when CARD.SENDSTT = 8 then 11
                                            when CARD.SENDSTT = 9 then 12
                                            when CARD.SENDSTT = 10 then 13
                                            when CARD.SENDSTT = 16 then 14
                                        end SORTCOLLVAL
                        FROM CARD, FORM 
                        WHERE CARD.FORM = FORM.CODE
                              AND CARD.IDORG = :pIDOrg
                              AND FORM.CHARCODE = :pCharCode
                              AND CARD.PERTYPE = :pPerType
                              AND CARD.PERDATE = :pPerDate " );

            // Both attributes default to "0". TryGetValue sets its out value to null on a miss, so
            // each fallback puts "0" back before the later comparisons with "0".
            string DocCode = "0";
            string Deleted = "0";
            if ( callerAttrs != null )
            {
                if ( !callerAttrs.TryGetValue( "deleted", out Deleted ) )
                   Deleted = "0";
                if ( !callerAttrs.TryGetValue( "doc_code", out DocCode ) )
                   DocCode = "0";
            }

		    int consoled = 0;
		    int moveType = 0;
			using( NpgsqlConnection conn = DBConnect.NewConnect() )
			{
			    // A doc_code other than "0" is parsed with Convert.ToInt64, so a non-numeric value
			    // throws a FormatException. A code that matches no card leaves consoled and
			    // moveType at 0, because Read returns false.
			    if ( DocCode != "0" )
			    {
	                using( NpgsqlCommand cmd = conn.CreateCommand() )
	                {
	                    cmd.CommandText = "select COALESCE(consoled, 0 ), COALESCE(movetype, 0) from card where code = :pCODE ";
	                    cmd.Parameters.AddWithValue( "pCODE", Convert.ToInt64(DocCode) );
	                    using(var queryResult = cmd.ExecuteReader(CommandBehavior.Default))
	                    {
	                      if(queryResult.Read())
	                      {
	                          consoled = queryResult.GetInt32(0);
	                          moveType = queryResult.GetInt32(1);
	                      }
	                    }
	                }
			    }
	            // COALESCE makes a NULL CONSOLED or MOVETYPE compare as 0. Cards without these
	            // values are therefore found when the named card has 0, or when no card is named.
	            sb.Append(" AND COALESCE(CARD.CONSOLED,0) = :pCONSOLED ");
	            sb.Append(" AND COALESCE(CARD.MOVETYPE,0) = :pMOVETYPE ");

	            // Any "deleted" value other than "0", such as "1", selects only deleted cards.
	            // Otherwise only cards with DELETED NULL or 0 qualify.
	            if ( Deleted != "0" )
	              sb.Append(" AND COALESCE(CARD.DELETED,0) > 0 ");
	            else
	              sb.Append(" AND COALESCE(CARD.DELETED,0) = 0 ");

	            // A null inTrash adds no trash condition, so cards inside and outside the trash
	            // both compete for the first place.
	            if ( inTrash != null )
	            {
	              if ( inTrash.Value )
	                sb.Append(" AND COALESCE(CARD.INTRASH,0) > 0 ");
	              else
	                sb.Append(" AND COALESCE(CARD.INTRASH,0) = 0 "); 
	            }

				// The ORDER BY and the closing of the derived table res are appended last, because
				// the filters above must land inside its WHERE.
				sb.Append(" ORDER BY SORTCOLLVAL ASC, MODDATE DESC ) res limit 1");

				using( NpgsqlCommand cmd = conn.CreateCommand() )
				{
					cmd.CommandText = sb.ToString();
					cmd.Parameters.AddWithValue( "pCHARCODE", TmplName);
					cmd.Parameters.AddWithValue( "pPERTYPE",  PeriodTyp );
					cmd.Parameters.AddWithValue( "pPERDATE",  PeriodDate );
					cmd.Parameters.AddWithValue( "pIDORG",    IDOrg);
					cmd.Parameters.AddWithValue( "pCONSOLED", consoled );
					cmd.Parameters.AddWithValue( "pMOVETYPE", moveType );

					// ExecuteScalar returns null when no row matches, and Convert.ToInt64(null)
					// yields 0, which is the not-found result.
					return Convert.ToInt64(cmd.ExecuteScalar());
				}
			}
		}

		/// <summary>
		/// Loads every card matching a form character code, period and organisation, with its form
		/// name and REPCODE number, into a new DataTable. Rows are ranked by the same SENDSTT order
		/// as GetDocumentCDByPeriod, then by MODDATE oldest first, with no row limit. The LEFT JOIN
		/// keeps cards without a report code, leaving REPCODENUM null. inTrash true keeps INTRASH
		/// of 1 or more, false keeps NULL or values below 1, and null keeps both.
		/// </summary>
		public DataTable DocDataSetParam( string CharCode, int PerType, DateTime PerDate, long IDOrg, bool? inTrash )
		{
			#region VariableDecl
			DataTable subs = new DataTable();
			#endregion

			using( NpgsqlConnection conn = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand cmd = conn.CreateCommand() )
				{
					cmd.CommandText =
@"SELECT CARD.CODE, CARD.FORM, FORM.CHARCODE, CARD.PERTYPE PerType, CARD.PERDATE,
                                        CARD.CRTDATE, CARD.MODDATE, CARD.STATUS, CARD.FLAGS, FORM.NAME,  CARD.DELETED,
                                        CARD.IDREPCODE, REPCODE.NUM REPCODENUM,
                                        CARD.SENDSTT, case 
                                        when CARD.SENDSTT = 0 then 1 
                                        when CARD.SENDSTT = 12 then 2
                                        when CARD.SENDSTT = 1 then 3 
                                        when CARD.SENDSTT = 2 then 4 
                                        when CARD.SENDSTT = 17 then 5 
                                        when CARD.SENDSTT = 3 then 6 
                                        when CARD.SENDSTT = 4 then 7 
                                        when CARD.SENDSTT = 11 then 8 
                                        when CARD.SENDSTT = 6 then 9 
                                        when CARD.SENDSTT = 7 then 10 
                                        when CARD.SENDSTT = 8 then 11 
                                        when CARD.SENDSTT = 9 then 12 
                                        when CARD.SENDSTT = 10 then 13 
                                        when CARD.SENDSTT = 16 then 14 
                                        end SORTCOLLVAL 
                                        FROM CARD INNER JOIN FORM ON CARD.FORM = FORM.CODE
                                        LEFT JOIN REPCODE ON CARD.IDREPCODE = REPCODE.CODE WHERE
                                        CARD.PERDATE=:pPerDate AND  CARD.PERTYPE=:pPerType AND
                                        FORM.CHARCODE=:pCharcode AND  CARD.IDORG = :pIDOrg ";
					if ( inTrash != null )
					{
						if ( inTrash.Value )
							cmd.CommandText += " AND CARD.INTRASH >= 1 ";
						else
							cmd.CommandText += " AND (CARD.INTRASH IS NULL OR CARD.INTRASH < 1) "; 
					}
					// ORDER BY is appended after the optional trash condition, so it always ends
					// the statement.
					cmd.CommandText += " ORDER BY SORTCOLLVAL, MODDATE ";

					cmd.Parameters.AddWithValue( "pPerDate", PerDate );
					cmd.Parameters.AddWithValue( "pPerType", PerType );
					cmd.Parameters.AddWithValue( "pCharcode", CharCode );
					cmd.Parameters.AddWithValue( "pIDOrg", IDOrg );

					using( NpgsqlDataReader reader = cmd.ExecuteReader( CommandBehavior.Default ) )
						subs.Load( reader );
				}
			}

			return subs;
		}

		/// <summary>
		/// Opens a reader over one page of a card's rows in the table TabName, ordered by RECNO,
		/// and hands both the reader and its command to the caller. The connection is not disposed
		/// here. The reader is opened with CommandBehavior.CloseConnection, so closing the reader
		/// closes the connection, and the caller must close it. On a failure, the connection is
		/// disposed, dataReader stays null and the result is false, while dataCommand remains set.
		/// </summary>
		public bool GetCardTableReader( long CardCode, string TabName, int fetchRowCount, int portion, out IDataReader dataReader, out IDbCommand dataCommand )
		{
			#region VariableDecl
			bool state = true;
			#endregion

			dataReader = null;
			NpgsqlConnection conn = DBConnect.NewConnect();
			{
				dataCommand = conn.CreateCommand();
			    StringBuilder buf = new StringBuilder();
			    buf.Append( "SELECT * FROM ( " );
                // TabName is written into the SQL text as given. It must name a table that has
                // CARDCODE and RECNO columns.
                buf.Append( "SELECT * FROM " + TabName + " WHERE CARDCODE = :pCARDCODE ORDER BY RECNO" );
			    buf.Append( " ) a limit " );
			    buf.Append( fetchRowCount.ToString() );
			    buf.Append( " offset ");
			    // The offset is (portion - 1) * fetchRowCount + fetchRowCount, which equals
			    // portion * fetchRowCount. With fetchRowCount 100, portion 1 skips 100 rows and
			    // reads rows 101 to 200, portion 2 reads rows 201 to 300, and portion 0 reads the
			    // first 100.
			    buf.Append( ((portion-1) * fetchRowCount + fetchRowCount).ToString() );
			    
			    try
				{
					((NpgsqlCommand)dataCommand).CommandText = buf.ToString();
					((NpgsqlCommand)dataCommand).Parameters.Add( "pCARDCODE", NpgsqlDbType.Bigint );
					((NpgsqlCommand)dataCommand).Parameters[ "pCARDCODE" ].Value = CardCode;
					dataReader = ((NpgsqlCommand)dataCommand).ExecuteReader( CommandBehavior.CloseConnection );
				}
				catch
				{
					state = false;
					conn.Dispose();
				}
			}
			return state;
		}

		/// <summary>
		/// Writes a document's table rows in one transaction. It optionally clears the card's
		/// existing rows in each table, then lets an adapter for each DataTable apply the rows'
		/// pending changes. Each DataTable's Namespace must hold the database table name. Any
		/// failure rolls back everything done so far and rethrows, so either all tables are saved
		/// or none.
		/// </summary>
		public void SaveCardTableData( DataSet doc_ds, bool delete_rows, long card_code )
		{
            using( NpgsqlConnection conn = DBConnect.NewConnect() )
            {	
			    NpgsqlTransaction transaction = null;
			    try
				{
                    transaction = conn.BeginTransaction();

					// The clearing runs inside the same transaction, so a later failure restores
					// the deleted rows as well.
					if ( delete_rows )
                        ClearCardTableDoc( doc_ds, transaction, card_code );

					foreach( DataTable tab in doc_ds.Tables )
					{
						NpgsqlDataAdapter commands = CreateCommandCollection( tab, transaction );
						// The DataTable in the caller's DataSet is renamed to its Namespace before
						// Update, and it keeps that name afterwards.
						tab.TableName = tab.Namespace;
						// Update applies added rows through InsertCommand and modified rows
						// through UpdateCommand. These are the only two commands that
						// CreateCommandCollection prepares.
						commands.Update( tab );
					}

				    transaction.Commit();
				}
				catch
				{
					if ( transaction != null )
                        transaction.Rollback();
					throw;
				}
            }
		}

		/// <summary>
		/// Deletes, inside the given transaction, the card's rows from each table named by the
		/// Namespace values of the DataSet's tables. One command is reused: the card code parameter
		/// is set once, and only the text changes per table.
		/// </summary>
		private void ClearCardTableDoc( DataSet doc_ds, NpgsqlTransaction trans, long card_code )
		{
			NpgsqlCommand cmd = new NpgsqlCommand( "", trans.Connection, trans );
			cmd.Parameters.Add( "pCode", NpgsqlDbType.Bigint );
			cmd.Parameters[ "pCode" ].Value = card_code;
			foreach( DataTable tab in doc_ds.Tables )
			{
				string deleteCommand = 
					string.Format( "DELETE FROM {0} WHERE CARDCODE=:pCode", tab.Namespace );

				cmd.CommandText = deleteCommand;
				cmd.ExecuteNonQuery();
			}
			cmd.Dispose();
		}

		/// <summary>
		/// Builds an adapter whose INSERT and UPDATE commands are generated by NpgsqlCommandBuilder
		/// for the table named in table.Namespace. The SELECT ... limit 1, bound to the caller's
		/// transaction, only supplies the column schema to the builder. A failure to generate
		/// either command is swallowed and leaves that command null.
		/// </summary>
		private NpgsqlDataAdapter CreateCommandCollection( DataTable table, NpgsqlTransaction trans )
		{
			NpgsqlDataAdapter result = new NpgsqlDataAdapter();
			NpgsqlCommand cmd = 
				new NpgsqlCommand( 
				string.Format( "SELECT * FROM {0} limit 1", 
					table.Namespace ), trans.Connection, trans );
			result.SelectCommand = cmd;
			NpgsqlCommandBuilder commandBuilder = new NpgsqlCommandBuilder( result );
			try
			{
				// The argument true makes the generated parameter names follow the column names,
				// which BeginSaveCardTable later wraps in quotes.
				result.InsertCommand = commandBuilder.GetInsertCommand( true );
			}
			catch{}
			try
			{
				result.UpdateCommand = commandBuilder.GetUpdateCommand( true );
			}
			catch{}
			return result;
		}

		/// <summary>
		/// Replaces one binary column of one row with the content of a stream. The stream is read
		/// from its current position to the end into a memory array first, and that array is sent
		/// as one bytea value. The table, key column and blob column names are placed into the SQL
		/// text as given. Only the key value and the bytes are parameters, and a key that matches
		/// no row changes nothing without an error.
		/// </summary>
		public void UpdateBlobFromStream( string tableName, string keyFldName, long keyFldVal, string blobFldName, Stream stream )
		{
		    // получаем байтовый массив из потока
            Byte[] buffer;
            using ( MemoryStream ms = new MemoryStream() )
            {
                stream.CopyTo( ms );
                buffer = ms.ToArray();
            }

			using ( NpgsqlConnection connection = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand cmd = connection.CreateCommand() )
				{
					cmd.CommandText =string.Format("UPDATE {0} SET {1} = :blob_val WHERE {2} = :key_fld_val", tableName, blobFldName, keyFldName);
				    cmd.Parameters.Add("key_fld_val", NpgsqlDbType.Bigint).Value = keyFldVal;
				    cmd.Parameters.Add("blob_val", NpgsqlDbType.Bytea).Value = buffer;

				    cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Fetches the bytes of a temporary file by its id through the IProgress service and stores
		/// them through the stream overload above.
		/// </summary>
		public void UpdateBlobFromStream( string tableName, string keyFldName, long keyFldVal, string blobFldName, Guid streamID )
		{
			IProgress progress = MELVILIAEnvironment.GetObject<IProgress>();
            using ( MemoryStream stream = new MemoryStream() )
            {
				byte[] bytes = progress.ReadTempFileStream( streamID );
				stream.Write( bytes, 0, bytes.Length );
				// Write leaves the position at the end of the stream. Without rewinding, CopyTo in
				// the other overload would copy nothing and store an empty array.
				stream.Seek( 0, SeekOrigin.Begin );
                this.UpdateBlobFromStream( tableName, keyFldName, keyFldVal, blobFldName, stream );
			}
		}

		/// <summary>
		/// Deletes the card's rows from one named table on its own connection, outside any
		/// transaction. It does not join a save in progress.
		/// </summary>
		public void ClearCardDocTable( long card_code, string tableName )
		{
			using( NpgsqlConnection conn = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand cmd = conn.CreateCommand() )
				{
					string cmdString = String.Format( "DELETE FROM {0} WHERE CARDCODE=:pCode", tableName );
					cmd.CommandText = cmdString;
					cmd.Parameters.AddWithValue( ":pCode", card_code );

					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Sets the exchange document id of one card. An unknown card code changes no row.
		/// </summary>
		public void SaveExchangeDocId(string exchDocId, long cardCode)
		{
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = new NpgsqlCommand())
				{
					command.CommandText = "UPDATE CARD SET EXDOCID=:EXDOCID WHERE CODE=:CODE";
					command.Connection = connection;
					command.Parameters.AddWithValue("CODE", cardCode);
					command.Parameters.AddWithValue("EXDOCID", exchDocId);
                    command.ExecuteNonQuery();
				}
			}
		}

        /// <summary>
        /// Stores where a card's document came from. An address type of 0, or an empty or null
        /// parameter string, clears both columns to NULL, so only a complete pair is ever written.
        /// For example, (5, "") stores NULL and NULL.
        /// </summary>
        public void SaveDocSrcAddr(long cardCode, int srcAddrTyp, string srcRcvPar)
        {
            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                using (NpgsqlCommand command = connection.CreateCommand())
                {
                    command.CommandText = @"UPDATE CARD
                      SET SRCADDRTYP=:SRCADDRTYP, SRCRCVPAR = :SRCRCVPAR
                      WHERE CODE=:CODE";
                    command.Connection = connection;
                    command.Parameters.AddWithValue("CODE", cardCode);
                    if (srcAddrTyp == 0 || string.IsNullOrEmpty(srcRcvPar))
                    {
                        command.Parameters.AddWithValue("SRCADDRTYP", DBNull.Value);
                        command.Parameters.AddWithValue("SRCRCVPAR", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("SRCADDRTYP", srcAddrTyp);
                        command.Parameters.AddWithValue("SRCRCVPAR", srcRcvPar);
                    }
                    command.ExecuteNonQuery();
                }
            }
        }

		/// <summary>
		/// Returns the card's EXDOCID as a string, or null when the card is missing or has no
		/// value.
		/// </summary>
		public string GetExchangeDocId(long cardCode)
		{
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = new NpgsqlCommand())
				{
					command.CommandText = "SELECT EXDOCID FROM CARD WHERE CODE=:CODE";
					command.Connection = connection;
					command.Parameters.AddWithValue("CODE", cardCode);
					object value = command.ExecuteScalar();
					if (value == null || value == DBNull.Value)
						return null;

					return value.ToString();
				}
			}
		}

		/// <summary>
		/// Returns true when any card, in any organisation, has the given exchange id.
		/// </summary>
		public bool ExistsExchDocId(string exchDocId)
		{
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = new NpgsqlCommand())
				{
					command.CommandText = "SELECT 1 FROM CARD WHERE EXDOCID=:EXDOCID";
					command.Connection = connection;
					command.Parameters.AddWithValue("EXDOCID", exchDocId);
					object value = command.ExecuteScalar();
					if (value == null || value == DBNull.Value)
						return false;

					return true;
				}
			}
		}

        /// <summary>
        /// Performs the same lookup as the overload with a form filter, always across all forms of
        /// the organisation.
        /// </summary>
        public bool SeekByExDocId(long idOrg, string exDocId, out long cardCode)
        {
            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                using (NpgsqlCommand command = new NpgsqlCommand())
                {
                    command.CommandText = @"SELECT CODE FROM CARD
                      WHERE EXDOCID=:EXDOCID AND IDORG=:IDORG";
                    command.Connection = connection;
                    command.Parameters.AddWithValue("EXDOCID", exDocId);
                    command.Parameters.AddWithValue("IDORG", idOrg);

                    object value = command.ExecuteScalar();
                    if (value == null || value == DBNull.Value)
                    {
                        cardCode = 0;
                        return false;
                    }

                    cardCode = Convert.ToInt64(value);
                    return true;
                }
            }
        }

		/// <summary>
		/// Returns the NAME of a CARDSENDSTT code, or an empty string when the code is unknown.
		/// </summary>
		public string GetCardSttName(int sttCode)
		{
			using (NpgsqlConnection conn = DBConnect.NewConnect())
			{
				NpgsqlCommand cmd = 
					new NpgsqlCommand("select name from cardsendstt where code = :code", conn);
				cmd.Parameters.AddWithValue("code", sttCode);
				NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.Default);
				if (dr.Read())
					return dr[0].ToString();
			}
			return String.Empty;
		}

		/// <summary>The cards' total (DOCSUM) and VAT (SUMPDV, none read as 0) of the primary documents asked that have a total.</summary>
		public List<RDAdditionalInfo> GetRDAdditionalInfo(long[] cardCodes)
		{
			// A null or empty code array returns an empty list without opening a connection.
			List<RDAdditionalInfo> result = new List<RDAdditionalInfo>();
			if (cardCodes == null || cardCodes.Length == 0)
				return result;
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = "select CARDCODE, DOCSUM, SUMPDV from RDCARD where CARDCODE = any(:codes) and DOCSUM is not null";
					// The whole array goes as one parameter, and = any() compares CARDCODE with
					// each element. Codes with no RDCARD row, or with a NULL DOCSUM, produce no
					// entry. The list can therefore be shorter than the array, and its order is
					// whatever the database returns.
					command.Parameters.AddWithValue("codes", cardCodes);
					using (NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
					{
						while (reader.Read())
							result.Add(new RDAdditionalInfo
							{
								CardCode = reader.GetInt64(0),
								AllSum = Convert.ToDecimal(reader.GetValue(1)),
								SumPdv = reader.IsDBNull(2) ? 0m : Convert.ToDecimal(reader.GetValue(2))
							});
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Loads every send status code with its name into the typed table, ordered by code.
		/// </summary>
		public DocJournalDS.CARDSENDSTTDataTable GetCardSttNames()
		{
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = "select CODE, NAME from CARDSENDSTT order by CODE";

					using (NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
					{
						DocJournalDS.CARDSENDSTTDataTable table = new DocJournalDS.CARDSENDSTTDataTable();
						table.Load(reader);
						return table;
					}
				}
			}
		}

        /// <summary>
        /// Lists the names of the selected operation types recorded in a card's journal, ordered by
        /// the journal row's CODE. An operation recorded twice appears twice.
        /// </summary>
        public List<string> GetDocSignActionNames(long cardCode)
        {
            List<string> result = new List<string>();
            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                using (NpgsqlCommand command = connection.CreateCommand())
                {
                    command.CommandText = @"SELECT s.name FROM cardjournaloper o
JOIN cardsendstt s ON o.opertype=s.code
WHERE o.cardcode=:cardcode and o.opertype in (1,2,3,17,23,47,49,50,51,52)
order by o.code";
                    command.Parameters.AddWithValue("cardcode", cardCode);
                    using (NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
                    {
                        while(reader.Read())
                            result.Add(reader[0].ToString());
                    }
                }
            }
            return result;
        }

		/// <summary>
		/// Returns the card's DOCID, or null for a missing card or a NULL value.
		/// </summary>
		public string GetDocIdByCardCode(long cardCode)
		{
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = "select DOCID from CARD where CODE = :CODE";
					command.Parameters.AddWithValue( "CODE", cardCode);
					object result = command.ExecuteScalar();
					if (result == null || result == DBNull.Value) 
						return null;
					else
						return result.ToString();
				}
			}
		}

		/// <summary>
		/// Runs SELECT * FROM the given text and returns the rows in a DataSet with one table. The
		/// text follows FROM directly, so it must be something that can stand there, such as a
		/// table, a view or a function call. An empty or null text returns the DataSet with its
		/// single empty table, without touching the database.
		/// </summary>
		public DataSet OpenQuery(string TextQuery, int NumRecordSet)
		{
			DataSet result = new DataSet();
			DataTable addTable = new DataTable();
			result.Tables.Add(addTable);

			if( string.IsNullOrEmpty(TextQuery) )
				return result;

			using( NpgsqlConnection con = DBConnect.NewConnect() )
			{
                using( NpgsqlCommand cmd = con.CreateCommand() )
                { 
                    // DATESTYLE is set on the same connection before the query runs.
                    // Day-month-year order therefore applies to how that session reads date text
                    // and writes dates as text.
                    cmd.CommandText = "SET DATESTYLE to dmy";
                    cmd.ExecuteNonQuery();
                }
                using( NpgsqlCommand cmd = new NpgsqlCommand() )
                {
					cmd.Connection = con;
					cmd.CommandText = string.Format( "SELECT * FROM {0} ", TextQuery );
					                    
                    using( NpgsqlDataReader reader = cmd.ExecuteReader( CommandBehavior.Default ) )
                    {
                        addTable.Load(reader);
                        // Load normally closes the reader once the results end, so this only
                        // closes a reader still left open.
                        if (!reader.IsClosed)
                        {
                            reader.Close();
                        }
                    }
                }
			}

			return result;
		}

		/// <summary>
		/// Lists CODE and MODDATE of the organisation's cards of one fixed form character code for
		/// an exact period date, newest first. Any error is swallowed, so a failure returns an
		/// empty table, or whatever rows were loaded before it.
		/// </summary>
		public DataTable FindSppQuery(long idorg, DateTime perdate)
		{
			#region VariableDecl
			DataTable dt = new DataTable();

			string sql = @" SELECT c.CODE, c.MODDATE FROM CARD c, FORM  WHERE c.FORM = FORM.CODE AND FORM.CHARCODE = 'СП_ПІД_П'  AND c.PERDATE = :perdate AND c.IDORG = :idorg  ORDER BY c.MODDATE DESC";
			#endregion

			using( NpgsqlConnection conn = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand cmd = new NpgsqlCommand( sql, conn ) )
				{
					// использование параметров
					cmd.Parameters.AddWithValue( "perdate", perdate );
					cmd.Parameters.AddWithValue( "idorg", idorg );
					try
					{
						using( NpgsqlDataReader reader = cmd.ExecuteReader( CommandBehavior.Default ) )
						{
							dt.Load( reader );
							reader.Close();
						}
					}
					catch ( Exception )
					{
					}
				}
			}

			return dt;
		}

		/// <summary>
		/// Sets a card's DOCNAME and STATUS and stamps MODDATE with the current time. Returns false
		/// when no row matched or the database raised an NpgsqlException. Other exceptions
		/// propagate.
		/// </summary>
		public bool UpdateCardByCardCode(System.Int64 cardcode, string docname, int status )
		{
			#region VariableDecl
			string sql = "UPDATE CARD SET DOCNAME = :DocName, "
				+" STATUS = :Status, "
				+" MODDATE = :ModDate "
				+" WHERE CODE = :CardCode ";		
			#endregion

			using( NpgsqlConnection connection = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand command = new NpgsqlCommand( sql, connection ) )
				{
					// использование параметров
					command.Parameters.AddWithValue( "DocName", docname );
					command.Parameters.AddWithValue( "Status", status );
					command.Parameters.AddWithValue( "ModDate", DateTime.Now );
					command.Parameters.AddWithValue( "CardCode", cardcode );
					try
					{
						return ( command.ExecuteNonQuery() > 0);
					}
					catch ( NpgsqlException )
					{
						return false; 
					}
				}

			}
		}

		/// <summary>
		/// Finds the PART linked through FORMPRT to the form of the card that a DOCSIGN row belongs
		/// to. When the form has several parts, the value from the first row is returned. When the
		/// signature or any link is missing, the result is -1. GetInt16 requires the part column to
		/// hold a smallint.
		/// </summary>
		public int GetPartByDocSign( long DocSignId )
		{
			#region VariableDecl                              // Описание переменных
			string sql = " select formprt.part "
				+" from card, docsign, form, formprt "
				+" where  docsign.code = :code "
				+" and docsign.cardcode = card.code "
				+" and card.form = form.code "
				+" and form.code = formprt.form ";
			#endregion

			using( NpgsqlConnection conn = DBConnect.NewConnect() )
			{
				NpgsqlCommand cmd = new NpgsqlCommand( sql, conn );
				cmd.Parameters.AddWithValue( "code", DocSignId );
				
				NpgsqlDataReader dr = cmd.ExecuteReader( CommandBehavior.Default );

				if ( dr.Read() )
				{
					return dr.GetInt16(0);
				}
			}

			return -1;
		}

		/// <summary>
		/// Builds the report register for one organisation and period from up to two queries joined
		/// by UNION ALL. The card branch, used for CalendarCard and CalendarCardFormPrtUsr, lists
		/// existing cards. The form branch, used for CalendarFormPrtUsr and CalendarCardFormPrtUsr
		/// and only when forCalendar is true, lists the organisation's calendar forms that have no
		/// card yet. Each branch has its own filter text and parameter dictionary, with names
		/// prefixed c and f, so the two can share one command.
		/// </summary>
		public RepDS.REPRST2DataTable GetRepRst(RepListForSignRstParams prms, RepListCalCard calcard, bool forCalendar, long userID, bool edit_form)
		{
			RepDS.REPRST2DataTable table = new RepDS.REPRST2DataTable();
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				NpgsqlCommand command = connection.CreateCommand();

				// The two filter texts are built side by side from the same settings. Each is only
				// applied once its branch's query text has been chosen below.
				StringBuilder cardFilter = new StringBuilder();
				StringBuilder formFilter = new StringBuilder();
				Dictionary<string, object> commonCardFilterParams = new Dictionary<string, object>();
				Dictionary<string, object> commonFormFilterParams = new Dictionary<string, object>();

				if (calcard == RepListCalCard.CalendarCard || calcard == RepListCalCard.CalendarCardFormPrtUsr)
				{
					// cidorg goes onto the command directly rather than into a dictionary, because
					// the card query's own WHERE uses it.
					command.Parameters.AddWithValue("cidorg", prms.IDOrg);
				}
				if (calcard == RepListCalCard.CalendarFormPrtUsr || calcard == RepListCalCard.CalendarCardFormPrtUsr)
				{
					formFilter.Append(" (formprtusr.idorg = :fidorg) ");
					commonFormFilterParams.Add("fidorg", prms.IDOrg);
				}

				// Outside form editing, test forms are hidden in both branches.
				if (!edit_form)
				{
					cardFilter.Append(" (COALESCE(form.TEST, 0) = 0) ");
					formFilter.Append(" AND (COALESCE(form.TEST, 0) = 0) ");
				}

				// не отображать устаревшие формы
				if (cardFilter.Length != 0)
					cardFilter.Append(" AND");
				// A form is hidden when its FORMUS override, or failing that the form's own
				// NOTUSED, is non-zero. NULL in both counts as in use.
				cardFilter.Append(" (COALESCE(COALESCE(FORMUS.NOTUSED, FORM.NOTUSED), 0) = 0)");
				formFilter.Append(" AND (COALESCE(COALESCE(FORMUS.NOTUSED, FORM.NOTUSED), 0) = 0)");

				// A PartCode or PartSubSystem of -1 means no filter on that value.
				if (prms.PartCode != -1)
				{
					if (calcard == RepListCalCard.CalendarCard || calcard == RepListCalCard.CalendarCardFormPrtUsr)
					{
						if (cardFilter.Length > 0)
							cardFilter.Append(" and ");
						cardFilter.Append(" (part.code = :cpart) ");
						commonCardFilterParams.Add("cpart", prms.PartCode);
					}
					if (calcard == RepListCalCard.CalendarFormPrtUsr || calcard == RepListCalCard.CalendarCardFormPrtUsr)
					{
						formFilter.Append(" and (part.code = :fpart) ");
						commonFormFilterParams.Add("fpart", prms.PartCode);
					}
				}

				if (prms.PartSubSystem != -1)
				{
					if (calcard == RepListCalCard.CalendarCard || calcard == RepListCalCard.CalendarCardFormPrtUsr)
					{
						if (cardFilter.Length > 0)
							cardFilter.Append(" and ");
						cardFilter.Append(" (part.subsystem = :csubsystem) ");
						commonCardFilterParams.Add("csubsystem", prms.PartSubSystem);
					}

					if (calcard == RepListCalCard.CalendarFormPrtUsr || calcard == RepListCalCard.CalendarCardFormPrtUsr)
					{
						formFilter.Append(" and (part.subsystem = :fsubsystem) ");
						commonFormFilterParams.Add("fsubsystem", prms.PartSubSystem);
					}

				}

				// A PerType of -1 asks for the half-open date range from PerDateBeg up to but not
				// including PerDateEnd. For the calendar view, the range applies to the calendar
				// send date sdate instead of the period date. Any other PerType asks for the exact
				// period date and type.
				if ((int)prms.PerType == -1)
				{
					if (calcard == RepListCalCard.CalendarCard || calcard == RepListCalCard.CalendarCardFormPrtUsr)
					{
						if (cardFilter.Length > 0)
							cardFilter.Append(" and ");

						if (!forCalendar)
							cardFilter.Append(" ( card.perdate >= :cdatebeg and card.perdate < :cdateend ) ");
						else
							cardFilter.Append(" ( calforms.sdate >= :cdatebeg and calforms.sdate < :cdateend ) ");

						commonCardFilterParams.Add("cdatebeg", prms.PerDateBeg);
						commonCardFilterParams.Add("cdateend", prms.PerDateEnd);
					}

					if (calcard == RepListCalCard.CalendarFormPrtUsr || calcard == RepListCalCard.CalendarCardFormPrtUsr)
					{
						if (!forCalendar)
							formFilter.Append(" and ( calforms.pdate >= :fdatebeg and calforms.pdate < :fdateend ) ");
						else
							formFilter.Append(" and ( calforms.sdate >= :fdatebeg and calforms.sdate < :fdateend ) ");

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

						cardFilter.Append(" ( card.perdate = :cdatebeg and card.pertype = :cpertype ) ");

						commonCardFilterParams.Add("cdatebeg", prms.PerDateBeg);
						commonCardFilterParams.Add("cpertype", (int)prms.PerType);
					}

					if (calcard == RepListCalCard.CalendarFormPrtUsr || calcard == RepListCalCard.CalendarCardFormPrtUsr)
					{
						formFilter.Append(" and ( calforms.pdate = :fdatebeg and calforms.ptype = :fptype ) ");

						commonFormFilterParams.Add("fdatebeg", prms.PerDateBeg);
						commonFormFilterParams.Add("fptype", (int)prms.PerType);
					}
				}
				

				// SignStates are written into the SQL as integers joined by commas. For example,
				// states 1 and 3 give card.sendstt in ( 1,3 ). With no states, no SENDSTT
				// condition is added.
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
					// The subquery keeps a card only when the user's roles have no ACCESSTOFORMS
					// entry for its organisation, group and part. Any such entry hides the form.
					cardFilter.Append(@" AND (
                                        select count(*) from ACCESSTOFORMS
                                        where IDORG = card.idorg and IDGROUP = groups.CODE and ACCESSTOFORMS.PART = part.CODE and
                                        IDROLE in (SELECT IDROLE FROM RELATIONS_ROLEUSER where IDUSER = :ciduser)
                                        ) = 0 ");
					commonCardFilterParams.Add("ciduser", userID);
					// The card query keeps cards with IDREPCODE 0, 1 or NULL that are outside the
					// trash. The left join to calforms adds the send date where the calendar has
					// one for that form and period.
					command.CommandText = @"select card.SENDSTT, card.STATUS, form.charcode,COALESCE(card.docname, form.name) as name, card.MODDATE, calforms.sdate, part.name as partname, part.code as part, card.CODE, card.FORM, card.pertype as pertype, card.perdate as perdate, FORMCLS.IDCLASSIF, groups.name as groupname, form.GRPCODE, COALESCE(form.TEST, 0) as TEST from CARD inner join form on form.code = card.form LEFT JOIN FORMUS ON FORMUS.FORM = FORM.CODE inner join formprt on formprt.form = card.form inner join part on part.code = formprt.part inner join groups on groups.code = formprt.grp left join FORMCLS ON (FORMCLS.IDFORM = card.form AND FORMCLS.CFGNMR = 0)  left outer join calforms on calforms.form = card.form                 and calforms.ptype = card.pertype                 and calforms.pdate = card.perdate where (card.idorg = :cidorg) AND  COALESCE(card.IDREPCODE, 0) < 2  AND  (CARD.INTRASH IS NULL OR CARD.INTRASH < 1)  /*AND_FILTER*/";
					SQLTools.InsertFilters(command, cardFilter.ToString());
					foreach (KeyValuePair<string, object> param in commonCardFilterParams)
					{
						command.Parameters.AddWithValue(param.Key, param.Value);
					}
				}

				if ((calcard == RepListCalCard.CalendarFormPrtUsr || calcard == RepListCalCard.CalendarCardFormPrtUsr) && forCalendar)
				{
					// When the card branch was built, UNION ALL joins the form branch after it.
					// Both branches select the same column list, and the form branch fills the
					// card columns with NULL.
					if (!string.IsNullOrEmpty(command.CommandText))
						command.CommandText += " union all ";

					// ограничение видимости форм
					formFilter.Append(@" AND ( not exists ( select null
                                        from ACCESSTOFORMS A
                                        inner join RELATIONS_ROLEUSER R on R.IDROLE = A.IDROLE and R.IDUSER = :ciduser
                                        where A.IDORG = :idorg and A.IDGROUP = groups.CODE and A.PART = part.CODE
                                        ))  ");
					// The form branch's access check uses NOT EXISTS over the user's roles and
					// prms.IDOrg. It applies the same rule as the card branch, written as an
					// anti-join.
					command.Parameters.AddWithValue("ciduser", userID);
					command.Parameters.AddWithValue("idorg", prms.IDOrg);

					// The NOT EXISTS keeps only calendar entries with no card of that form, period
					// type and period date in the organisation. Only cards with IDREPCODE below 2
					// that are outside the trash count.
					command.CommandText +=
						@"select null as SENDSTT, null as STATUS, form.charcode, form.name, null as MODDATE, calforms.sdate, part.name as partname, part.code as part, null as CODE, form.code as FORM, calforms.ptype as pertype, calforms.pdate as perdate, FORMCLS.IDCLASSIF, groups.name as groupname, form.GRPCODE, COALESCE(form.TEST, 0) as TEST from calforms inner join form on form.code = calforms.form LEFT JOIN FORMUS ON FORMUS.FORM = FORM.CODE inner join formprtusr on formprtusr.form = calforms.form inner join part on part.code = formprtusr.part inner join groups on groups.code = formprtusr.grp left join FORMCLS ON (FORMCLS.IDFORM = calforms.form AND FORMCLS.CFGNMR = 0)  where not exists(
                                                select null
                                                  from card
                                                  where calforms.form = card.form
                                                        and calforms.ptype = card.pertype
                                                        and calforms.pdate = card.perdate
                                                        and COALESCE(card.IDREPCODE, 0) < 2
                                                        and card.idorg = :fidorg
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
					// The adapter fills the typed table from whichever text was built above.
					using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
						adapter.Fill(table);
				}
				finally
				{
					// The command is disposed here because it was not created in a using block.
					command?.Dispose();
				}

				// Rows fall into five display groups. Group 1 holds rows without a send status,
				// which are the form branch's rows, or with a negative status. Group 2 holds
				// Created, group 3 the signed and waiting states, group 4 the reported and
				// processed states, and group 5 Delete and Sended. The InOp states, and any state
				// not listed, keep the values the fill gave them.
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
								// For the signed states SIGN copies the status code, and for the
								// processed states KVT does. Those columns carry the code only in
								// these cases.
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
						// CHECKED copies STATUS only for Blocked and EmptyDoc. Other statuses
						// leave CHECKED as filled.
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
				// AcceptChanges marks the rows as unchanged, so the display values set above do
				// not count as pending edits.
				table.AcceptChanges();
			}
			return table;
		}

		/// <summary>
		/// Counts the organisation's cards that pass the same test-form, unused-form, part, period
		/// and access filters as the card branch of GetRepRst. A card must also have a journal
		/// operation of type 4 and none of type 9 or 10. The result is a one-row table holding the
		/// count in cnt. With hideUread, only cards carrying an unread mark for this user are
		/// counted.
		/// </summary>
		public RepDS.REPRSTDOCCNTDataTable GetRepRstExpiredDocCount( RepListForSignRstParams5 prms, long userID, bool edit_form, bool hideUread )
		{
			RepDS.REPRSTDOCCNTDataTable table = new RepDS.REPRSTDOCCNTDataTable();
			using( NpgsqlConnection connection = DBConnect.NewConnect() )
			{
				NpgsqlCommand command = connection.CreateCommand();

				StringBuilder cardFilter = new StringBuilder();

				// All parameters go straight onto the command here, because there is only one
				// query.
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
						cardFilter.Append(" (part.code = :cpart) ");
						command.Parameters.AddWithValue( "cpart", prms.PartCode );
					}
				}

				if ( (int)prms.PerType == -1 )
				{
					{
						if ( cardFilter.Length > 0 )
							cardFilter.Append(" and ");

						cardFilter.Append(" ( card.perdate >= :cdatebeg and card.perdate < :cdateend ) ");

						command.Parameters.AddWithValue( "cdatebeg", prms.PerDateBeg );
						command.Parameters.AddWithValue( "cdateend", prms.PerDateEnd );
					}
				}
				else
				{
					{
						if ( cardFilter.Length > 0 )
							cardFilter.Append(" and ");

						cardFilter.Append(" ( card.perdate = :cdatebeg and card.pertype = :cpertype ) ");

						command.Parameters.AddWithValue( "cdatebeg", prms.PerDateBeg );
						command.Parameters.AddWithValue( "cpertype", prms.PerType );
					}
				}

				cardFilter.Append(@" AND (
                                    select count(*) from ACCESSTOFORMS
                                    where IDORG = card.idorg and IDGROUP = groups.CODE and ACCESSTOFORMS.PART = part.CODE and
                                    IDROLE in (SELECT IDROLE FROM RELATIONS_ROLEUSER where IDUSER = :ciduser)
                                    ) = 0 ");
				// CU2 is left-joined on the user's unread marks of DOCTYPE 1. Requiring a non-null
				// DOCTYPE turns that join into a filter on marked cards.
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
				// Unlike GetRepRst, this query does not exclude cards in the trash.
				command.CommandText = @" select count(*) as cnt " +
				   @"  from CARD inner join form on form.code = card.form LEFT JOIN FORMUS ON FORMUS.FORM = FORM.CODE inner join formprt on formprt.form = card.form inner join part on part.code = formprt.part inner join groups on groups.code = formprt.grp "+
				   @" left outer join CARDDOCUREAD CU2 on CU2.DOCTYPE = 1" +
				   @"                                   and CU2.DOCID = card.code" +
				   @"                                  and CU2.USR = :ciduser" +
				   @" where (card.idorg = :cidorg) AND  COALESCE(card.IDREPCODE, 0) < 2  /*AND_FILTER*/";
				SQLTools.InsertFilters( command, cardFilter.ToString() );

				try
				{
					using( NpgsqlDataAdapter adapter = new NpgsqlDataAdapter( command ) )
						adapter.Fill( table );
				}
				finally
				{
					command?.Dispose();
				}
			}
			return table;
		}

		/// <summary>
		/// Lists the months, or the periods, in which a user has unread documents, leaving out the
		/// current one. Without byPeriods, each unread card's calendar send date is grouped and
		/// then cut to the first day of its month. With byPeriods, the card's period type and date
		/// are returned. Duplicates are dropped, and the list is kept sorted as it grows.
		/// </summary>
		public RstDocUreadDates[] GetRstDocUseradDates( long idOrg, long userId, bool byPeriods, EPeriodType curPerType, DateTime curPerDate, ZFormPartSubSys subSys, DocMoveType moveType, List<int> formCodes )
		{
			// An IDORG of 0 makes the first condition true for every card, so 0 means all
			// organisations. The dates query also skips forms listed in SPR_APPENDIX_DOC, while
			// the periods query does not.
			string queryByDates =
@"select CALFORMS.SDATE
                  from CARD
                  inner join CALFORMS on CALFORMS.FORM = CARD.FORM
                                         and CALFORMS.PTYPE = CARD.PERTYPE
                                         and CALFORMS.PDATE = CARD.PERDATE
                  inner join CARDUREAD2 on CARDUREAD2.DOCID = CARD.CODE
                  inner join FORM on FORM.CODE = CARD.FORM
                  LEFT JOIN FORMUS ON FORMUS.FORM = CARD.FORM
                  where ( CARD.IDORG = :IDORG or :IDORG = 0 )
                        and CARDUREAD2.DOCTYPE = 1
                        and CARDUREAD2.USR = :USR
                        and COALESCE(FORM.TEST, 0) = 0
                        and COALESCE(COALESCE(FORMUS.NOTUSED, FORM.NOTUSED), 0) = 0
                        AND ( COALESCE( FORM.SIGNCMPL, 0 ) = :SIGNCMPL )
                        AND ( COALESCE( CARD.MOVETYPE, 0 ) = :MOVETYPE )
                        and not exists ( select null from SPR_APPENDIX_DOC SAD where SAD.C_FORMCODE = CARD.FORM )";

			string queryByPeriods = 
@"select CARD.PERTYPE, CARD.PERDATE
                  from CARD
                  inner join CARDUREAD2 on CARDUREAD2.DOCID = CARD.CODE
                  inner join FORM on FORM.CODE = CARD.FORM
                  LEFT JOIN FORMUS ON FORMUS.FORM = CARD.FORM
                  where ( CARD.IDORG = :IDORG or :IDORG = 0 )
                        and CARDUREAD2.DOCTYPE = 1
                        and CARDUREAD2.USR = :USR
                        and COALESCE(FORM.TEST, 0) = 0
                        and COALESCE(COALESCE(FORMUS.NOTUSED, FORM.NOTUSED), 0) = 0
                        AND ( COALESCE( FORM.SIGNCMPL, 0 ) = :SIGNCMPL )
                        AND ( COALESCE( CARD.MOVETYPE, 0 ) = :MOVETYPE ) ";

			// добавляем фильтрацию форм
			if( formCodes != null && formCodes.Count > 0 )
			{
				// Form codes are integers written straight into an IN list. For example, codes 7
				// and 9 give FORM.CODE IN ( 7,9 ). A null or empty list adds no form filter.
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

			// Only in period mode is the current date moved to the first day of its month; a date
			// on day 17 moves back 16 days. In date mode curPerDate is compared as given, so it
			// must already be a first day for the current month to be left out.
			if( byPeriods )
				curPerDate = curPerDate.AddDays(1 - curPerDate.Day);

			using( NpgsqlConnection conn = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand cmd = conn.CreateCommand() )
				{
					if( byPeriods )
						cmd.CommandText = queryByPeriods;
					else
						cmd.CommandText = queryByDates;
					cmd.Parameters.AddWithValue( "IDORG", idOrg );
					cmd.Parameters.AddWithValue( "USR", userId );
					cmd.Parameters.AddWithValue( "SIGNCMPL", (int) subSys );
					cmd.Parameters.AddWithValue( "MOVETYPE", ( int ) moveType );

					using( NpgsqlDataReader dr = cmd.ExecuteReader( CommandBehavior.Default ) )
					{

						for( ; dr.Read(); )
						{
							RstDocUreadDates newDate = new RstDocUreadDates();

							if( !dr.IsDBNull( 0 ) )
							{
								// A period row with a NULL date is skipped, and the current period
								// itself is left out.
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
									// Date rows get PerType None, so they only match the current
									// period when curPerType is None. A send date on day 20 then
									// moves back 19 days to day 1.
									newDate.PerType = EPeriodType.None;
									newDate.PerDate = dr.GetDateTime( 0 );

									// получить первый день месяца 
									newDate.PerDate = newDate.PerDate.AddDays( 1 - newDate.PerDate.Day );

									if( newDate.PerType == curPerType &&
										newDate.PerDate == curPerDate )
										continue;
								}

								// BinarySearch needs a sorted list, which the Sort after each Add
								// maintains. A negative result means the value is absent, so each
								// month or period is added once. The default comparer of
								// RstDocUreadDates decides both equality and order.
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
		/// Lists the organisation's cards of one form for an exact period date and type, with
		/// movement type 0 and outside the trash. Forms for which the user's roles have an
		/// ACCESSTOFORMS entry are hidden. Only the columns the SQL selects are filled; the display
		/// columns set by the other GetRepRst are not set here.
		/// </summary>
		public RepDS.REPRST2DataTable GetRepRst(RepListForSignRstParams prms, long form_code, long userID)
		{
			RepDS.REPRST2DataTable table = new RepDS.REPRST2DataTable();
			string strSQL;
			strSQL = @"select card.SENDSTT, card.STATUS, form.charcode, form.name, card.MODDATE,
			 			part.name as partname, card.CODE, card.FORM, card.pertype as pertype, card.perdate as perdate, 
						groups.name as groupname, COALESCE(form.TEST, 0) as TEST 
						from CARD inner join form on form.code = card.form 
						inner join formprt on formprt.form = card.form 
						inner join part on part.code = formprt.part 
						inner join groups on groups.code = formprt.grp 
						where card.idorg = :cidorg and card.perdate=:cperdate and card.pertype=:cpertype 
									and card.form=:cformcode and card.movetype = 0 
			 						and (card.intrash = 0 or card.intrash is null) 
			 						AND (
									select count(*) from ACCESSTOFORMS
									where IDORG = card.idorg and IDGROUP = groups.CODE and ACCESSTOFORMS.PART = part.CODE and
 									IDROLE in (SELECT IDROLE FROM RELATIONS_ROLEUSER where IDUSER = :ciduser)) = 0";

			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = strSQL;
					command.Parameters.AddWithValue("cidorg", prms.IDOrg);
					command.Parameters.AddWithValue("cperdate", prms.PerDateBeg);
					command.Parameters.AddWithValue("cpertype", (int)prms.PerType);
					command.Parameters.AddWithValue("cformcode", form_code);
					command.Parameters.AddWithValue("ciduser", userID);
					using (NpgsqlDataReader dr = command.ExecuteReader(CommandBehavior.Default))
					{
						table.Load(dr);
						dr.Close();
					}
				}
			}
			return table;
		}

		/// <summary>
		/// Produces the same listing with a chosen movement type and a different access rule based
		/// on the form's group code. When userID is not 0, the CTE goes in front of the select and
		/// the group condition after it. t0 holds the user's roles in the organisation, tcnt their
		/// count, and v the group codes that rel_role_blank links to as many times as the user has
		/// roles. With two roles, a group linked to both reaches count 2 and its forms are hidden,
		/// while a group linked to one is kept.
		/// </summary>
		public RepDS.REPRST2DataTable GetRepRst(RepListForSignRstParams prms, long form_code, long userID, long movetype)
		{
			RepDS.REPRST2DataTable table = new RepDS.REPRST2DataTable();
			string strWHERE = @"
			with t0 as   (select idrole from rel_user_role_org where iduser=:ciduser and idorg=:cidorg),
                 tcnt as (select Count(*) as cnt from  t0),
                 v as    (select rr.grpcode from rel_role_blank rr , t0, tcnt
                       where rr.idrole in ( t0.idrole )
                       group by rr.grpcode
                       having count(rr.grpcode)=max(tcnt.cnt) ) ";
			string strWHEREGRP = " and  (select count(grpcode) from v where form.grpcode=v.grpcode  )=0 ";
			string strSELECT = @"select
                                        card.SENDSTT, card.STATUS,
                                        form.charcode, form.name,
                                        card.MODDATE, 
                                        part.name as partname,
                                        card.CODE, card.FORM,
                                        card.pertype as pertype,
                                        card.perdate as perdate,
                                        groups.name as groupname,
                                        COALESCE(form.TEST, 0) as TEST
                                    from CARD
                                        inner join form on form.code = card.form
                                        inner join formprt on formprt.form = card.form
                                        inner join part on part.code = formprt.part
                                        inner join groups on groups.code = formprt.grp
                                    where card.idorg = :cidorg
                                        and card.perdate=:cperdate
                                        and card.pertype=:cpertype
                                        and card.form=:cformcode
                                        and card.movetype = :cmovetype
                                        and (card.intrash = 0 or card.intrash is null) ";

			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = strSELECT;
					// strWHEREGRP starts with "and", so it is only valid after strSELECT's WHERE
					// conditions, which is where it is appended. A userID of 0 skips the rule and
					// its parameter.
					if (userID != 0)
					{
						command.CommandText = strWHERE + strSELECT + strWHEREGRP;
						command.Parameters.AddWithValue("ciduser", userID);
					}
					command.Parameters.AddWithValue("cidorg", prms.IDOrg);
					command.Parameters.AddWithValue("cperdate", prms.PerDateBeg);
					command.Parameters.AddWithValue("cpertype", (int)prms.PerType);
					command.Parameters.AddWithValue("cformcode", form_code);
					command.Parameters.AddWithValue("cmovetype", movetype);

					using (NpgsqlDataReader dr = command.ExecuteReader(CommandBehavior.Default))
					{
						table.Load(dr);
						dr.Close();
					}
				}
			}
			return table;
		}

		// получить все документы в папке Отправленные решение на Портале
		public UprocDocList GetUprocessedReps(long idOrg)
		{
			// Collects signature file names, each with its card's SENDSTT, for the organisation's
			// cards in states 4, 6 or 7. Names are trimmed, and NULL or blank names are skipped. A
			// card with several DOCSIGN rows gives several items.
			UprocDocList result = new UprocDocList();
			
			using( NpgsqlConnection conn = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand cmd = conn.CreateCommand() )
				{
					cmd.CommandText = @"select d.FILENAME, c.SENDSTT from DOCSIGN d inner join CARD c on c.CODE = d.CARDCODE " +
						"where c.IDORG = :idorg" +
						"       and c.SENDSTT in( 4, 6, 7 ) ";

					cmd.Parameters.AddWithValue( "idorg", idOrg );

					using( NpgsqlDataReader reader = cmd.ExecuteReader( CommandBehavior.Default ) )
					{
						for( ; reader.Read(); )
						{
							if( !reader.IsDBNull( 0 ) )
							{
								string filename = reader.GetString( 0 ).Trim();
								if( !string.IsNullOrEmpty( filename ) )
								result.Add( new UprocDocItem( reader.GetInt32( 1 ), filename ) );
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Lists the character code and code of the forms linked to the organisation in FORMPRTUSR;
		/// a form linked more than once appears more than once. Errors are swallowed, so a failure
		/// returns an empty or partly loaded table.
		/// </summary>
		public DataTable GetFormatedFormPrtUsrByOrg(long org_code)
		{
            DataTable dt = new DataTable();
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
                NpgsqlCommand command = null;
			    try
				{
                    command = new NpgsqlCommand("SELECT FORM.CHARCODE, FORM.CODE FROM FORMPRTUSR INNER JOIN FORM " +
                                                "ON FORMPRTUSR.FORM=FORM.CODE AND FORMPRTUSR.IDORG=:IDORG", connection);
                    command.Parameters.AddWithValue("IDORG", org_code);

					using (NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
                    {
                        dt.Load(reader);
                        if (!reader.IsClosed)
                        {
                            reader.Close();
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    command?.Dispose();
                }
			}
		    return dt;
		}

		#endregion

		#region": "BudgetRepData Members"

		/// <summary>
		/// Selects the children of a card, meaning rows whose IDPARENT equals the code, with report
		/// code and status names. Rows are ordered by ISSUM first, then by the report code number.
		/// The left joins keep children that have no report code or status row.
		/// </summary>
		private const string cst_SqlCardTable = "SELECT C.CODE, C.FORM," +
			" C.MODDATE, C.STATUS, RC.NUM, RC.NAME, RC.CODE as REPCODE, CS.NAME as STATUSNAME" +
			" FROM" +
			"   CARD C LEFT JOIN REPCODE RC ON RC.CODE = C.IDREPCODE LEFT JOIN" +
			" CARDSTATUS CS ON CS.CODE = C.STATUS" +
			" WHERE C.idparent = :CARDCODE" +
			" ORDER BY C.ISSUM, RC.NUM";
		/// <summary>
		/// Selects cards sharing the given card's period, organisation, form and movement type,
		/// with IDREPCODE above 1 and no parent. The join condition O.consoled = 0 requires the
		/// given card to have CONSOLED 0, and C.consoled = O.consoled imposes the same on each
		/// result. A given card with any other value, NULL included, returns nothing.
		/// </summary>
		private const string cst_SqlCardTable1 = "SELECT C.CODE, C.MODDATE, C.STATUS, RC.NUM, RC.NAME, RC.CODE as REPCODE, CS.NAME as STATUSNAME" +
			" FROM" +
			" CARD C INNER JOIN CARD O ON O.CODE = :CARDCODE AND O.consoled = 0 AND O.consoled = C.consoled" +
			" INNER JOIN REPCODE RC ON RC.CODE = C.IDREPCODE LEFT JOIN CARDSTATUS CS ON CS.CODE = C.STATUS" +
			" WHERE C.IDREPCODE > 1" +
			" AND C.PERTYPE = O.PERTYPE" +
			" AND C.PERDATE = O.PERDATE" +
			" AND C.IDORG = O.IDORG" +
			" AND C.FORM = O.FORM" +
			" AND C.MOVETYPE = O.MOVETYPE" +
			" AND C.IDPARENT IS NULL" +
			" ORDER BY C.ISSUM, RC.NUM";
		/// <summary>
		/// Returns the card's children when it has any. Only when there are none does it fill the
		/// same table with sibling cards from cst_SqlCardTable1. The two queries share one
		/// connection, and the early return keeps the second from running.
		/// </summary>
		public DataTable GetBudgetCardTable(long CardCode)
		{
			#region VariableDecl                           //Описание переменных
			DataTable ResultTable = new DataTable("CARDS");
			#endregion

			using( NpgsqlConnection conn = DBConnect.NewConnect() )
			{
				// внутри— первый параметр, который является SQL. Второй — Cоединение с БД
				NpgsqlDataAdapter da = new NpgsqlDataAdapter( cst_SqlCardTable, conn );
				da.SelectCommand.Parameters.AddWithValue( "CARDCODE", CardCode );
				da.Fill( ResultTable );
				da.Dispose();

				if ( ResultTable.Rows.Count > 0 )
					return ResultTable;

				NpgsqlDataAdapter da1 = new NpgsqlDataAdapter( cst_SqlCardTable1, conn );
				da1.SelectCommand.Parameters.AddWithValue( "CARDCODE", CardCode );
				da1.Fill( ResultTable );
				da1.Dispose();
			}

			return ResultTable;
		}

		#endregion

		#region IBudgetRepData Members

		/// <summary>
		/// Moves a card to another form code. Database errors reach the caller unchanged, since the
		/// catch only rethrows.
		/// </summary>
		public void UpdateFormByCARDCODE( System.Int64 cardcode, System.Decimal formcode )
		{
			#region VariableDecl
			string sql = " UPDATE CARD SET FORM = :form WHERE CODE = :cardcode";		
			#endregion

			using( NpgsqlConnection connection = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand command = new NpgsqlCommand( sql, connection ) )
				{
					// использование параметров
					command.Parameters.AddWithValue( "form", formcode );
					command.Parameters.AddWithValue( "cardcode", cardcode );
					try
					{
						command.ExecuteNonQuery();
					}
					catch ( NpgsqlException )
					{
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Lists a card's children with their form character code and name, using the card's
		/// DOCNAME where it is set. An NpgsqlException is replaced by a plain Exception carrying
		/// only its message, so callers cannot catch it as an NpgsqlException.
		/// </summary>
		public DataTable GetCardCodesByIdParent( System.Int64 cardcode )
		{
			#region VariableDecl                              // Описание переменных
			DataTable result = new DataTable();
			string strsql = " SELECT \r\n" +
				" CARD.CODE, CARD.FORM, FORM.CHARCODE, COALESCE(CARD.DOCNAME, FORM.NAME) as NAME \r\n" +
				" FROM CARD \r\n" +
				" INNER JOIN FORM ON CARD.FORM=FORM.CODE \r\n" +
				" WHERE IDPARENT = :idparent ORDER BY FORM.CHARCODE, CARD.CODE ";			
			#endregion

			using( NpgsqlConnection connection = DBConnect.NewConnect() )
			{
				NpgsqlCommand command = new NpgsqlCommand( strsql, connection );
				command.Parameters.AddWithValue( "idparent", cardcode );
				try
				{
					NpgsqlDataReader oraDataReader = command.ExecuteReader( CommandBehavior.Default );
					result.Load( oraDataReader );
					oraDataReader.Close();
				}
				catch (NpgsqlException ex)
				{
					throw new Exception(ex.Message);
				}
			}
			return result;
		}

		#endregion

		#region IDocSignRepData Members

		/// <summary>
		/// Opens a connection and a transaction, prepares an adapter for each DataTable, deletes
		/// the card's existing rows in those tables, and returns the open transaction. The adapters
		/// are stored in each DataTable's ExtendedProperties under "adapter" for the caller to use.
		/// EndSaveCardTable must follow to commit, free the adapters and dispose the connection. On
		/// a failure, the transaction and connection are disposed and the exception is rethrown.
		/// </summary>
		public IDbTransaction BeginSaveCardTable( DataSet doc_ds, long card_code, out string paramPrefix )
		{
			paramPrefix = ":";
			
			IDbConnection connection = DBConnect.NewConnect();
			NpgsqlTransaction transaction = null;
			try
			{
				transaction = ((NpgsqlConnection) connection).BeginTransaction();
				foreach( DataTable tab in doc_ds.Tables )
				{
					IDbDataAdapter commands = CreateCommandCollection( tab, transaction );
					// Добавление апострофов к названиям параметров, содержащим ключевые слова
					foreach( IDataParameter p in commands.InsertCommand.Parameters )
					{
						// Parameter names are wrapped in double quotes unless they already start
						// with one; IndexOf returns 0 only when the quote is the first character.
						// A name col therefore becomes "col", while "col" stays as it is.
						if (p.ParameterName.IndexOf("\"") != 0)
						{
							p.ParameterName = "\"" + p.ParameterName + "\"";
						}
					}
					foreach (IDataParameter p in commands.UpdateCommand.Parameters)
					{
						if (p.ParameterName.IndexOf("\"") != 0)
						{
							p.ParameterName = "\"" + p.ParameterName + "\"";
						}
					}
					// ExtendedProperties.Add throws when the key is already present. A table still
					// carrying an "adapter" entry from an earlier call must first be cleared,
					// which EndSaveCardTable does.
					tab.ExtendedProperties.Add( "adapter", commands );
				}

				// The old rows are deleted last, after all adapters exist, and in the same
				// transaction, so a rollback restores them.
				ClearCardTableDoc(doc_ds, (NpgsqlTransaction)transaction, card_code);
			}
			catch
			{
				if ( transaction != null )
					transaction.Dispose();
				connection.Dispose();
				throw;
			}

			return transaction;
		}

		/// <summary>
		/// Works like BeginSaveCardTable, but builds only INSERT commands. They are written from
		/// the schema that metaCache gives for each DataTable's Namespace, rather than generated by
		/// a command builder. Each adapter goes into ExtendedProperties["adapter"], and the card's
		/// old rows are then deleted in the transaction. The open transaction is returned for the
		/// caller to pass to EndSaveCardTable.
		/// </summary>
		public IDbTransaction BeginInsertCardTable(ITableSchemaCache metaCache, DataSet doc_ds, long card_code, out string paramPrefix)
		{
			NpgsqlConnection connection = DBConnect.NewConnect();
				NpgsqlTransaction transaction = ((NpgsqlConnection) connection).BeginTransaction();

				// Создаем для всех таблиц набора команды добавления
				paramPrefix = ":";
				foreach (DataTable tab in doc_ds.Tables)
				{
					NpgsqlDataAdapter da = new NpgsqlDataAdapter();
					// получение схемы таблицы
					DataTable tabSchema = metaCache.GetTableSchema(tab.Namespace);
					// формирование запроса вида insert into table1 (field1, field2) values (:field1, :field2)
					NpgsqlCommand cmd = connection.CreateCommand();
					// Every insert command is bound to the transaction, so the rows the caller
					// inserts through the adapters commit or roll back together with the delete
					// done at the end.
					cmd.Transaction = transaction;
					StringBuilder strBufFieldParams = new StringBuilder();
					strBufFieldParams.Append("insert into ");
					strBufFieldParams.Append(tab.Namespace);
					strBufFieldParams.Append(" ( ");
					StringBuilder strBufValParams = new StringBuilder();
					strBufValParams.Append(" ) values ( ");

					// needComma starts true only to suppress the separator before the first column
					// kept; each later column gets ", " in both lists. For columns code, a and b,
					// the text becomes insert into t ( a, b ) values ( :a, :b ).
					bool needComma = true;
					foreach (DataColumn col in tabSchema.Columns)
					{
						string fldName = col.ColumnName;
						// The code column is never inserted, and the name is matched
						// case-insensitively.
						if (string.Compare("code", fldName, true) == 0)
							continue;
						if (needComma)
							needComma = false;
						else
						{
							strBufFieldParams.Append(", ");
							strBufValParams.Append(", ");
						}
						// A reserved column name is quoted in the column list only; the parameter
						// keeps the bare column name.
						if (DBConnect.IsReservedWord(fldName))
						{
							fldName = "\"" + fldName + "\"";
						}
						strBufFieldParams.Append(fldName);
						strBufValParams.Append(":");
						strBufValParams.Append(col.ColumnName);
						// определение типа
						TypeCode tc;
						// For array columns the element type decides the parameter type. A byte[]
						// therefore maps to Bytea, while a single byte maps to Smallint.
						if (col.DataType.IsArray)
						{
							tc = Type.GetTypeCode(col.DataType.GetElementType());
						}
						else
						{
							tc = Type.GetTypeCode(col.DataType);
						}
						switch (tc)
						{
							case TypeCode.Boolean:
								cmd.Parameters.Add(col.ColumnName, NpgsqlDbType.Boolean);
								break;
							case TypeCode.Char:
								cmd.Parameters.Add(col.ColumnName, NpgsqlDbType.Char);
								break;
							case TypeCode.SByte:
							case TypeCode.Byte:
								if (col.DataType.IsArray)
									cmd.Parameters.Add(col.ColumnName, NpgsqlDbType.Bytea);
								else
									cmd.Parameters.Add(col.ColumnName, NpgsqlDbType.Smallint);
								break;
							// Every integer type up to Int64, unsigned ones included, is sent as
							// Bigint. UInt64 goes as Numeric along with the floating and decimal
							// types, because it can exceed a signed 64-bit value.
							case TypeCode.Int16:
							case TypeCode.UInt16:
							case TypeCode.Int32:
							case TypeCode.UInt32:
							case TypeCode.Int64:
								cmd.Parameters.Add(col.ColumnName, NpgsqlDbType.Bigint);
								break;
							case TypeCode.UInt64:
							case TypeCode.Single:
							case TypeCode.Double:
							case TypeCode.Decimal:
								cmd.Parameters.Add(col.ColumnName, NpgsqlDbType.Numeric);
								break;
							case TypeCode.DateTime:
								cmd.Parameters.Add(col.ColumnName, NpgsqlDbType.Timestamp);
								break;
							case TypeCode.String:
								cmd.Parameters.Add(col.ColumnName, NpgsqlDbType.Varchar);
								break;
							// Any other type, such as Object, gets no parameter, although its
							// :name is still written in the VALUES text.
							default:
								break;
						}
					}
					strBufFieldParams.Append(strBufValParams);
					strBufFieldParams.Append(") ");
					cmd.CommandText = strBufFieldParams.ToString();
					da.InsertCommand = cmd;
					tab.ExtendedProperties.Add("adapter", da);
				}

				ClearCardTableDoc(doc_ds, (NpgsqlTransaction)transaction, card_code);

			return transaction;
		}

		/// <summary>
		/// После сохранения закрытие коннекта
		/// </summary>
		/// <param name="trans"></param>
		/// <param name="ds"></param>
		public void EndSaveCardTable(IDbTransaction trans, DataSet ds)
		{
			// A null transaction does nothing. Otherwise the connection is read from the
			// transaction first, then the transaction is committed and disposed. Next each table's
			// adapter and its commands are disposed, and the connection is disposed last. Every
			// table with an "adapter" entry has all of its extended properties cleared, whatever
			// that entry holds, so the DataSet can go through BeginSaveCardTable again.
			if (trans != null)
			{
				IDbConnection conn = trans.Connection;
				trans.Commit();
				trans.Dispose();
				foreach (DataTable tab in ds.Tables)
				{
					if (tab.ExtendedProperties.ContainsKey("adapter"))
					{
						IDbDataAdapter da = tab.ExtendedProperties["adapter"] as IDbDataAdapter;
						if (da != null)
						{
							// Each disposal has its own empty catch, so one failing command does
							// not stop the rest from being freed.
							try
							{
								if (da.InsertCommand != null)
									da.InsertCommand.Dispose();
							}
							catch
							{}
							try
							{
								if (da.UpdateCommand != null)
									da.UpdateCommand.Dispose();
							}
							catch
							{}
							try
							{
								if (da.DeleteCommand != null)
									da.DeleteCommand.Dispose();
							}
							catch
							{}
							try
							{
								((NpgsqlDataAdapter)da).Dispose();
							}
							catch
							{}
							finally
							{
								tab.ExtendedProperties.Clear();
							}
						}
						else
							tab.ExtendedProperties.Clear();
					}
				}
				if (conn != null)
				{
					conn.Dispose();
				}
			}
		}

        /// <summary>
        /// Sets CARD.CTRLSUM for one card. Unlike CreateDocument, any value is written here, not
        /// only -1 and 1.
        /// </summary>
        public void SaveCardCtrlSumData(decimal? ctrl_sum, long code)
        {
            string sqlUpdateCtrlSum =
            " UPDATE CARD SET CTRLSUM=:CTRLSUM " +
            " WHERE CODE=:CODE ";

            using( NpgsqlConnection connection = DBConnect.NewConnect() )
            {
                using( NpgsqlCommand command = new NpgsqlCommand( sqlUpdateCtrlSum, connection ) )
                {
                    command.Parameters.AddWithValue( "CTRLSUM", ctrl_sum );
                    command.Parameters.AddWithValue( "CODE", code );
                    command.ExecuteNonQuery();
                }
            }
		}

		public void SaveCardNotesData(string notes, long code)
		{
			#region VariableDecl
			string sqlUpdateCtrlSum =
				" UPDATE CARD SET NOTES=:NOTES " +
				" WHERE CODE=:CODE ";			
			#endregion

			using( NpgsqlConnection connection = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand command = new NpgsqlCommand( sqlUpdateCtrlSum, connection ) )
				{
					command.Parameters.AddWithValue( "NOTES", notes );
					command.Parameters.AddWithValue( "CODE", code );
					command.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// The parameter is named NOTES, but the column written is NOTATION.
		/// </summary>
		public void SaveCardNotationData(string notes, long code)
		{
			#region VariableDecl                              // Описание переменных
			string sqlUpdateCtrlSum =
				" UPDATE CARD SET NOTATION=:NOTES " +
				" WHERE CODE=:CODE ";
			#endregion

			using( NpgsqlConnection connection = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand command = new NpgsqlCommand( sqlUpdateCtrlSum, connection ) )
				{
					command.Parameters.AddWithValue( "NOTES", notes );
					command.Parameters.AddWithValue( "CODE", code );
					command.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Finds the form of the card that a signed file belongs to. It looks in DOCSIGN first, and
		/// in DOCSIGNRNN only when DOCSIGN has no row with that name. A DOCSIGN row with a NULL
		/// form gives -1 without the second lookup. -1 is also the result when neither table knows
		/// the file. GetInt32 requires FORM to be an integer column.
		/// </summary>
		public long GetFormCodeByFileName(string fileName)
		{
			#region VariableDecl                              // Описание переменных
			long result = -1;
			bool fl_signfile = true;

			string sqlGetFormCode =
				"SELECT CARD.FORM FROM DOCSIGN,CARD WHERE DOCSIGN.CARDCODE=CARD.CODE AND FILENAME=:FILENAME";
			string sqlRNN = "SELECT CARD.FORM FROM DOCSIGNRNN,CARD WHERE DOCSIGNRNN.CARDCODE = CARD.CODE AND FILENAME = :FILENAME";

			#endregion

			using( NpgsqlConnection connection = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand command = new NpgsqlCommand( sqlGetFormCode, connection ) )
				{
					command.Parameters.AddWithValue( "FILENAME", fileName );
					using( NpgsqlDataReader reader = command.ExecuteReader( CommandBehavior.Default ) )
					{
						if ( !reader.Read() )
						{
							fl_signfile = false;
							result = -1;
						}
						else if ( reader.IsDBNull( 0 ) )
						{
							result = -1;
						}
						else
						{
							result = reader.GetInt32( 0 );
						}
					}

					if ( !fl_signfile ) // в подписанных не нашли, ищем в rnn
					{

						// The same command is reused, so the FILENAME parameter added above also
						// applies to the second text.
						command.CommandText = sqlRNN;

						using( NpgsqlDataReader reader = command.ExecuteReader( CommandBehavior.Default ) )
						{
							if ( !reader.Read() || reader.IsDBNull( 0 ) )
							{
								result = -1;
							}
							else
							{
								result = reader.GetInt32( 0 );
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Returns the form of a card whose journal has an operation with this file name. MAX makes
		/// the query return one row even without a match; that row holds NULL, which gives -1. When
		/// several cards match, the largest form code wins.
		/// </summary>
		public long GetFormCodeByFileNameFromCardJrnl(string fileName)
		{
			#region VariableDecl
			long result = -1;
			string sqlGetFormCode = 
				"SELECT MAX( CARD.FORM) FORM " +
				"                        FROM CARD, CARDJOURNALOPER " +
				"                        WHERE CARDJOURNALOPER.CARDCODE = CARD.CODE AND FILENAME = :FILENAME" ;

			#endregion

			using( NpgsqlConnection connection = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand command = new NpgsqlCommand( sqlGetFormCode, connection ) )
				{
					command.Parameters.AddWithValue( "FILENAME", fileName );
					using( NpgsqlDataReader reader = command.ExecuteReader( CommandBehavior.Default ) )
					{
						if ( !reader.Read() || reader.IsDBNull( 0 ) )
						{
							result = -1;
						}
						else
						{
							result = reader.GetInt32( 0 );
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Replaces a card's DOCID, the identifier that CreateDocument generates when none is
		/// given.
		/// </summary>
		public void UpdateDocId(long cardCode, string newId)
		{
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = "update CARD set DOCID=:ID where CODE=:CODE";
					command.Parameters.AddWithValue("ID", newId);
					command.Parameters.AddWithValue("CODE", cardCode);
					command.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Marks one operation of a document as read by deleting the user's unread row for it.
		/// Nothing happens when no such row exists.
		/// </summary>
		public void MarkDocOpReaded(UreadDocType docType, long docId, long idUser, DocSendStt op)
		{
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = @"delete from CARDUREAD2
                      where DOCTYPE = :DOCTYPE
                            and DOCID = :DOCID
                            and USR = :USR
                            and OPERTYPE = :OPERTYPE";
					command.Parameters.AddWithValue("DOCTYPE", (int)docType);
					command.Parameters.AddWithValue("DOCID", docId);
					command.Parameters.AddWithValue("USR", idUser);
					command.Parameters.AddWithValue("OPERTYPE", (int)op);
					command.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Counts a user's unread marks per document type and merges them into one table. Eight
		/// queries run in turn on one command. Type 1 is broken down by form, invoice type and sign
		/// completion, and type 2 by part, route and sender; the remaining types give one count
		/// each. Each result is loaded into a table of its own and then merged into the returned
		/// one.
		/// </summary>
		public RepDS.UREADCNTDataTable GetUReadCount(long idUser, long idOrg)
		{
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					// NAKL_TYPE comes from whichever of the two invoice tables has a value for the
					// card, the fj1201202 table taking precedence.
					string sqlForDocOut = @"  SELECT DOCTYPE,
                     FORM,
                     NAKL_TYPE,
                     PARTCODE,
                     SIGNCMPL,
                     FIRM_INN,
                     CHARCODE,
                     ROUTE,
                     PSNDEDRPOU,
                     COUNT (*) AS CNT
                     FROM (SELECT CAST (1 AS NUMBER) AS DOCTYPE,
                                CAST (C.FORM AS NUMBER) AS FORM,
                                COALESCE( d.NAKL_TYPE, n.NAKL_TYPE ) AS NAKL_TYPE,
                                NULL AS PARTCODE,
                                COALESCE (F.SIGNCMPL, 0) SIGNCMPL,
                                COALESCE( d.NAKL_TYPE, n.NAKL_TYPE ) as FIRM_INN,
                                '' CHARCODE,
                                NULL ROUTE,
                                '' PSNDEDRPOU
                        FROM CARDDOCUREAD U
                                INNER JOIN CARD C
                                ON C.CODE = U.DOCID
                                INNER JOIN FORM F
                                ON F.CODE = C.FORM
                                LEFT OUTER JOIN fj1201002_main n
                                ON c.code = n.cardcode
                                LEFT OUTER JOIN fj1201202_main d
                                ON c.code = d.cardcode
                        WHERE U.DOCTYPE = 1 AND U.USR = :USR AND U.IDORG = :IDORG AND C.IDORG = :IDORG) t
                        GROUP BY DOCTYPE,
                                 FORM,
                                 NAKL_TYPE,
                                 PARTCODE,
                                 SIGNCMPL,
                                 FIRM_INN,
                                 CHARCODE,
                                 ROUTE,
                                 PSNDEDRPOU";
					// The order of the queries matters. The IDORG rule below depends on the type 8
					// and type 9 queries being the last two.
					string[] query =
				{
					sqlForDocOut,
					@"select cast( 2 as number ) as DOCTYPE,
                               cast( 0 as number ) as FORM,
                               null as NAKL_TYPE, RC.PARTCODE as PARTCODE,
                               -1, '' FIRM_INN, RC.CHARCODE CHARCODE, RC.ROUTE ROUTE, RC.PSNDEDRPOU PSNDEDRPOU,
                               count(*) as CNT
                      from CARDDOCUREAD U 
                      INNER JOIN CARD C on C.CODE = U.DOCID
                      LEFT JOIN RDCARD RC ON U.DOCID =  RC.CARDCODE
                      where U.DOCTYPE = 2 and U.USR = :USR and c.IDORG = :IDORG
                      group by DOCTYPE,
                        FORM,
                       PARTCODE, -1, '', RC.CHARCODE, RC.ROUTE, RC.PSNDEDRPOU ",
					@"select cast( 3 as number ) as DOCTYPE,
                               cast( 0 as number ) as FORM,
                               null as NAKL_TYPE, null as PARTCODE,
                               -1, '' FIRM_INN, '' CHARCODE, NULL ROUTE, '' PSNDEDRPOU,
                               count(*) as CNT
                      from CARDDOCUREAD U
                      INNER JOIN GOVQRY G ON G.CODE = U.DOCID
                      where U.DOCTYPE = 3 and U.USR = :USR AND G.IDORG = :IDORG",
					@"select 4, 0, null, null, -1, '' FIRM_INN, '' CHARCODE, NULL ROUTE, '' PSNDEDRPOU, count(*)
                      from CARDDOCUREAD U
                      where U.DOCTYPE = 4 and U.USR = :USR and U.DOCID = :IDORG",
					@"select 5 DOCTYPE , 0 FORM, null NAKL_TYPE, null PARTCODE, -1 SIGNCMPL, '' FIRM_INN, '' CHARCODE, NULL ROUTE, '' PSNDEDRPOU, count(*) CNT
                      from CARDDOCUREAD U
                      where U.DOCTYPE = 5 and U.USR = :USR and U.DOCID in(0,:IDORG)",
					@"select 7 DOCTYPE , 0 FORM, null NAKL_TYPE, null PARTCODE, -1 SIGNCMPL, '' FIRM_INN, '' CHARCODE, NULL ROUTE, '' PSNDEDRPOU, count(*) CNT
                      from CARDDOCUREAD U
                      where U.DOCTYPE = 7 and U.USR = :USR and U.DOCID in(0, :IDORG)",
					@"select cast( 8 as number ) as DOCTYPE,
                               cast( 0 as number ) as FORM,
                               null as NAKL_TYPE, null as PARTCODE,
                               -1, '' FIRM_INN, '' CHARCODE, NULL ROUTE, '' PSNDEDRPOU,
                               count(*) as CNT
                      from CARDDOCUREAD U
                      INNER JOIN SIGNFILE_OPER  S ON S.OPER_ID = U.DOCID
                      where U.DOCTYPE = 8 and U.USR = :USR ",
					@"select 9 DOCTYPE , 0 FORM, null NAKL_TYPE, null PARTCODE, -1 SIGNCMPL, '' FIRM_INN, '' CHARCODE, NULL ROUTE, '' PSNDEDRPOU, count(*) CNT
                      from CARDDOCUREAD U
                      where U.DOCTYPE = 9 and U.USR = :USR and U.DOCID = 0 "};
					// These two parameters serve the first query. From the second query on, the
					// list is rebuilt before each run.
					command.Parameters.AddWithValue("USR", idUser);
					command.Parameters.AddWithValue("IDORG", idOrg);

					RepDS.UREADCNTDataTable table = new RepDS.UREADCNTDataTable();
					for (int i = 0; i < query.Length; i++)
					{
						command.CommandText = query[i];
						if (i > 0)
						{
							command.Parameters.Clear();
							command.Parameters.AddWithValue("USR", idUser);
							// query.Length - 2 is 6 with eight queries, so indexes 1 to 5 get
							// IDORG. The last two, for types 8 and 9, get only USR, which is all
							// their text uses.
							if (i < query.Length - 2)    //Кроме 8,9
								command.Parameters.AddWithValue("IDORG", idOrg);
						}

						using (NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
						using (RepDS.UREADCNTDataTable tableAdd = new RepDS.UREADCNTDataTable())
						{
							tableAdd.Load(reader);
							table.Merge(tableAdd);
						}
					}

					return table;
				}
			}
		}

		/// <summary>
		/// Lists a user's unread operation types for one document of one type. An empty table means
		/// everything is read.
		/// </summary>
		public DataTable GetUReadOp(UreadDocType ureadDocType, long idUser, long cardCode)
		{
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = @"select DOCTYPE, OPERTYPE
                      from CARDUREAD2
                      where DOCTYPE = :URTYPE
                            and USR = :USR
                            and DOCID = :DOCID";
					command.Parameters.AddWithValue("URTYPE", (int)ureadDocType);
					command.Parameters.AddWithValue("USR", idUser);
					command.Parameters.AddWithValue("DOCID", cardCode);
					using (NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
					{
						DataTable result = new DataTable();
						result.Load(reader);
						return result;
					}
				}
			}
		}

		/// <summary>
		/// Stores the card's last receiver address type and parameter. A null in either argument
		/// writes NULL to its column and leaves the other as given.
		/// </summary>
		public void SetDocReceiver(long cardCode, MailAddrType? addrType, string addrPar)
		{
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = @"update CARD set LRCVADDRTYP = :TYP, LRCVRCVPAR = :PAR
                      where CODE = :CODE";
					command.Parameters.AddWithValue("CODE", cardCode);
					if (addrType.HasValue)
					{
						command.Parameters.AddWithValue("TYP", (int)addrType.Value);
					}
					else
					{
						command.Parameters.AddWithValue("TYP", DBNull.Value);
					}
					if (addrPar != null)
					{
						command.Parameters.AddWithValue("PAR", addrPar);
					}
					else
						command.Parameters.AddWithValue("PAR", DBNull.Value);

					command.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Returns through term the earliest calendar send date for the form and period, or
		/// DateTime.MinValue when the calendar has none. MIN returns one row holding NULL when
		/// nothing matches, and the check turns that into MinValue.
		/// </summary>
		public void GetFormSendTerm(int formCode, EPeriodType perType, DateTime perDate, out DateTime term)
		{
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = @" select min( sdate ) from calforms
                       where form = :form
                             and ptype = :pertype
                             and pdate = :perdate";
					command.Parameters.AddWithValue("form", formCode);
					command.Parameters.AddWithValue("pertype", (int)perType);
					command.Parameters.AddWithValue("perdate", perDate);
					object termObj = command.ExecuteScalar();
					if (termObj == null || termObj == DBNull.Value)
						term = DateTime.MinValue;
					else
						term = Convert.ToDateTime(termObj);
				}
			}
		}

		/// <summary>
		/// Writes the consolidation status of one card as its integer value.
		/// </summary>
		public void SaveConsStatus(ConsolidateStatus status, long cardCode)
		{
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = "UPDATE CARD SET CONSOLED = :CONSOLED WHERE CODE = :CODE";
					command.Parameters.AddWithValue("CODE", cardCode);
					command.Parameters.AddWithValue("CONSOLED", (int)status);
					command.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Returns NOT for an unknown card and for a card with NULL CONSOLED. Any other value is
		/// cast to ConsolidateStatus as it is.
		/// </summary>
		public ConsolidateStatus GetDocConsStatus(long cardCode)
		{
			ConsolidateStatus result = ConsolidateStatus.NOT;
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = "SELECT CONSOLED FROM CARD WHERE CODE = :CODE";
					command.Parameters.AddWithValue("CODE", cardCode);
					object consolObj = command.ExecuteScalar();

					if (consolObj != null && consolObj != DBNull.Value)
						result = (ConsolidateStatus)Convert.ToInt32(consolObj);
				}
			}

			return result;
		}

		/// <summary>
		/// Lists the codes of the organisation's cards of a form and period that are outside the
		/// trash. The movement type is 1 when isCorp is true and 0 otherwise. isConsoled asks for a
		/// CONSOLED of at least 1, while false allows any value from 0 up, with NULL counting as 0.
		/// isQualifier keeps only cards with IDREPCODE above 1.
		/// </summary>
		public List<long> GetCardCodesByParam(string charcode, int perType, DateTime perDate, long IDOrg, bool isConsoled, bool isCorp, bool isQualifier )
		{
			List<long>  result = new List<long>();
			
			// Only the IDREPCODE condition is formatted in through {0}; every value goes as a
			// parameter.
			string query = string.Format( @" SELECT c.CODE FROM CARD c " 
					+ " INNER JOIN FORM f ON c.FORM = f.CODE " 
					+ " WHERE f.CHARCODE=:charcode " 
					+ " AND  c.PERTYPE=:pertype " 
					+ " AND  c.PERDATE=:perdate " 
					+ " AND  COALESCE(c.CONSOLED, 0) >= :consoled "
					+ " AND  c.IDORG=:idorg "
					+ " AND  COALESCE(c.CONSOLED, 0) >= :consoled "
					+ " AND  COALESCE(c.INTRASH, 0) = 0 " 
					+ " {0} "
					+ " AND COALESCE(c.MOVETYPE, 0) = :mt ",
					isQualifier ? " AND c.IDREPCODE > 1 " : string.Empty );

			using( NpgsqlConnection conn = DBConnect.NewConnect() )
			{
				using( NpgsqlCommand cmd = new NpgsqlCommand( query, conn ) )
				{
					// использование параметров
					cmd.Parameters.AddWithValue( "charcode", charcode );
					cmd.Parameters.AddWithValue( "pertype", perType );
					cmd.Parameters.AddWithValue( "perdate", perDate );
					cmd.Parameters.AddWithValue( "idorg", IDOrg );
					cmd.Parameters.AddWithValue( "consoled", isConsoled ? 1 : 0 );
					cmd.Parameters.AddWithValue( "mt", isCorp ? 1 : 0 );
					
					NpgsqlDataReader dr = cmd.ExecuteReader( CommandBehavior.Default );
					while ( dr.Read() )
					{
						if (dr[0] != DBNull.Value)
							result.Add( Convert.ToInt64( dr[0] ) );
					}
					dr.Close();
				}
			}
			
			return result;
		}

		/// <summary>
		/// Marks a card deleted with 1, or clears the mark to NULL rather than 0. The other queries
		/// here wrap DELETED in COALESCE(..., 0), so both read as not deleted.
		/// </summary>
		public void SetCardDeleted(long cardCode, bool deleted)
		{
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = "update CARD set DELETED=:D where CODE = :CD";
					if (deleted)
					{
						command.Parameters.AddWithValue("D", 1);
					}
					else
					{
						command.Parameters.AddWithValue("D", DBNull.Value);
					}
					command.Parameters.AddWithValue("CD", cardCode);
					// ExecuteScalar runs the UPDATE, and its result is not used.
					command.ExecuteScalar();
				}
			}
		}

		// VALREREL12
		public DataTable GetTableAutoProcessDocVALREREL(long IDOrg, DateTime dtBeg, DateTime dtEnd, int MoveType, List<DocSendStt> SendSttFltr)
		{
			// Lists two kinds of the organisation's documents in one table: DOCTYPE 0 rows are
			// cards of a fixed set of invoice forms, taken from either invoice table. DOCTYPE 1
			// rows are RDCARD documents of route 2 with character code 13 or 103. The half-open
			// range from dtBeg to dtEnd applies to the invoice date columns and the RDCARD date,
			// and a NULL date passes. MoveType 0 takes both form sets in the first part, 1 and 2
			// take one set each, and the second part only answers to 0 or 3.
			DataTable resultTable = new DataTable();
			StringBuilder sb = new StringBuilder();
			// The filter is built from the values, then the closing bracket, then the prefix
			// inserted at the front. Statuses 5 and 7 give AND c.SENDSTT IN (5, 7). An empty list
			// leaves sb empty and adds no status condition, and a null list throws when its Count
			// is read.
			if (SendSttFltr.Count > 0)
			{
				foreach (DocSendStt ss in SendSttFltr)
				{
					if (sb.Length != 0)
						sb.Append(", ");
					sb.Append((int)ss);
				}
				sb.Append(")");
				sb.Insert(0, "AND c.SENDSTT IN (");
			}

			// The same sb text is appended to both parts of the UNION ALL, so the status filter
			// applies to each part.
			string sqlGetDocsFromVALREREL = 
			   @" select c.CODE, f.CHARCODE, c.DOCNAME, c.SENDSTT, 0 DOCTYPE, c.STATUS, " +
			   @" case c.SENDSTT " +
			   @"     when 15 then 'Затверджений' " +
			   @"     else stt.NAME " +
			   @" end as SENDSTTNAME, " +
			   @" COALESCE(n.N4, d.N4) PARTNERIPN, COALESCE(n.EDR_POK, d.EDR_POK) PARTNEREDRPOU, COALESCE(n.N3, d.N3) PARTNERNAME, c.MODDATE " +
			   @" from CARD c " +
			   @" inner JOIN FORM f ON c.FORM = f.CODE " +
			   @" left join fj1201002_main n on c.code = n.cardcode and c.IDORG = n.IDORG " +
			   @" left join fj1201202_main d on c.code = d.cardcode and c.IDORG = d.IDORG " +
			   @" left join CARDSENDSTT stt ON stt.CODE = c.SENDSTT " +
			   @" where " +
			   @"     c.IDORG = :IDOrg " +
			   @"     AND " +
			   @"     ( " +
			   @"         (( n.N11 >= :dtbeg AND n.N11 < :dtend) OR  n.N11 IS NULL ) " +
			   @"         AND " +
			   @"         ((d.N12 >= :dtbeg AND d.N12 < :dtend) OR d.N12 IS NULL ) " +
			   @"     ) " +
			   @" AND " +
			   @" ( " +
			   @" ( (:moveType = 0) AND c.FORM in (2655,2656,6728,6729,7059,7060,7556,7592,7622,7623,10714,10716,10725,10727,11306,11310,11327,11329,11518,11530,11519,11531)) " +
			   @" OR ( (:moveType = 1) AND c.FORM in (2655,6728,7059,7556,7622,10714,10725,11306,11327,11518,11530)) " +
			   @" OR ( (:moveType = 2) AND c.FORM in (2656,6729,7060,7592,7623,10716,10727,11310,11329,11519,11531)) " +
			   @" ) " +
			   @" AND (COALESCE(n.NAKL_TYPE, d.NAKL_TYPE) = 1) " + sb + 
			   @" UNION ALL " +
			   @" select c.code, r.CHARCODE, c.DOCNAME, c.SENDSTT, 1 DOCTYPE, c.STATUS, " +
			   @" case c.SENDSTT " +
			   @"     when 20 then 'Затверджений' " +
			   @"     when 18 then 'Відхилений' " +
			   @"     else stt.NAME " +
			   @" end as SENDSTTNAME, " +
			   @" '' PARTNERIPN, r.PEDRPOU PARTNEREDRPOU, r.PNAME PARTNERNAME, c.MODDATE " +
			   @" from CARD c " +
			   @" INNER JOIN RDCARD r ON r.CARDCODE = c.CODE " +
			   @" left join CARDSENDSTT stt ON stt.CODE = c.SENDSTT " +
			   @" where " +
			   @"     r.IDORG = :IDOrg AND r.IDORG = c.IDORG " +
			   @"     and ((r.DOCDATE >= :dtbeg AND r.DOCDATE < :dtend) OR r.DOCDATE IS NULL) " +
			   @"     and r.ROUTE = 2 " + sb +
			   @"    and ((:moveType = 0 or :moveType = 3) AND r.CHARCODE IN ('13', '103'))";
			
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = new NpgsqlCommand(sqlGetDocsFromVALREREL, connection))
				{
					command.Parameters.AddWithValue("IDOrg", IDOrg);
					command.Parameters.AddWithValue("dtbeg", dtBeg);
					command.Parameters.AddWithValue("dtend", dtEnd);
					command.Parameters.AddWithValue("moveType", MoveType);

					using (NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
					{
						resultTable.Load(reader);
					}
				}
			}

			return resultTable;
		}

		/// <summary>
		/// Returns true when the organisation has an RDCARD row with the character code, and also
		/// with the given GUID when one is given. An empty or null guid drops the GUID condition
		/// and its parameter.
		/// </summary>
		public bool CheckExistsUSCDOG(string CharCode, long IdOrg, string guid)
		{
			bool result = true;
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = new NpgsqlCommand())
				{
					// The GUID condition ends in "and", so it fits in front of the IDORG condition
					// at {0}.
					command.CommandText = string.Format(@"select case when exists ( select null from RDCARD where RDCARD.Charcode = :CharCode and {0} RDCARD.IDORG = :IDORG )
                                        then 1 else 0 end from dual",
						string.IsNullOrEmpty(guid) ? string.Empty : "RDCARD.GUID = :GUID and");
					command.Connection = connection;
					command.Parameters.AddWithValue("IDORG", IdOrg);
					command.Parameters.AddWithValue("CharCode", CharCode);
					if ( !string.IsNullOrEmpty(guid) )
						command.Parameters.AddWithValue("GUID", guid);
					// The CASE yields 1 or 0 and Convert.ToInt16 compares it with 1, so the
					// initial value true is always replaced.
					result = Convert.ToInt16(command.ExecuteScalar()) == 1;
				}
			}

			return result;
		}

		/// <summary>
		/// Gathers documents exchanged with the organisations listed in
		/// RTFDocCrtParam.VALRERELOrgIPN and VALRERELOrgEdrpou, all outside the trash. These are
		/// invoices of the fixed form set, from either invoice table, whose FIRM_INN is in the IPN
		/// list; RDCARD documents of route 2 with set character codes; and RDCARD documents of
		/// route 1 sent by an EDRPOU in the list. A second query on the same connection then adds
		/// the organisation's cards of six further forms to the same table.
		/// </summary>
		public DataTable GetDocsFromVALREREL(long IDOrg, long IDUsr)
		{
			StringBuilder sbOrgIpn = new StringBuilder();
			foreach (string ipn in RTFDocCrtParam.VALRERELOrgIPN)
			{
				// Each value is quoted and its single quotes doubled before it is written into the
				// text. For example, ab'c becomes 'ab''c', and a null becomes ''.
				if (sbOrgIpn.Length > 0) sbOrgIpn.Append(",");
				sbOrgIpn.Append("'");
				sbOrgIpn.Append((ipn ?? string.Empty).Replace("'", "''"));
				sbOrgIpn.Append("'");
			}

			StringBuilder sbOrgEdrpou = new StringBuilder();
			foreach (string edrpou in RTFDocCrtParam.VALRERELOrgEdrpou)
			{
				if (sbOrgEdrpou.Length > 0) sbOrgEdrpou.Append(",");
				sbOrgEdrpou.Append("'");
				sbOrgEdrpou.Append((edrpou ?? string.Empty).Replace("'", "''"));
				sbOrgEdrpou.Append("'");
			}

			DataTable resultTable = new DataTable();

			// The first two parts have the same shape, one per invoice table. The document number
			// comes from N2_1 in the fj1201002 table and from N1 in the fj1201202 table. The
			// partner name is N3 for a positive invoice type and FIRM_NAME otherwise.
			string strCMDTemplate = @"select c.CODE, f.CHARCODE, c.DOCNAME, c.SENDSTT, 0 DOCTYPE, 
                                case c.SENDSTT
                                    when 15 then 'Затверджений'
                                    else stt.NAME
                                end as SENDSTTNAME, 
                                n.FIRM_EDRPOU,
                                case when n.nakl_type > 0 then n.N3 
                                    else n.FIRM_NAME
                                    end AS PTNNAME,
                                n.N2_1 AS DOCNUM,
                                n.FIRM_INN,
                                 c.MODDATE
                                from CARD c
                                inner JOIN FORM f ON c.FORM = f.CODE
                                inner join fj1201002_main n on c.code = n.cardcode 
                                left join CARDSENDSTT stt ON stt.CODE = c.SENDSTT
                                where n.IDORG = :IDOrg 
                                    AND n.IDORG = c.IDORG
                                    AND c.FORM in (2655,2656,6728,6729,7059,7060,7556,7592,7622,7623,10714,10716,10725,10727,11306,11310,11327,11329,11518,11530,11519,11531)
                                    AND n.NAKL_TYPE = 0
                                    AND n.FIRM_INN IN ({0})
                                    AND COALESCE(c.INTRASH, 0) < 1
                                union all
                                select c.CODE, f.CHARCODE, c.DOCNAME, c.SENDSTT, 0 DOCTYPE, 
                                case c.SENDSTT
                                    when 15 then 'Затверджений'
                                    else stt.NAME
                                end as SENDSTTNAME, 
                                d.FIRM_EDRPOU,
                                case when d.nakl_type > 0 then d.N3 
                                    else d.FIRM_NAME
                                    end AS PTNNAME,
                                d.N1 AS DOCNUM,
                                d.FIRM_INN,
                                 c.MODDATE
                                from CARD c
                                inner JOIN FORM f ON c.FORM = f.CODE 
                                inner join fj1201202_main d on c.code = d.cardcode
                                left join CARDSENDSTT stt ON stt.CODE = c.SENDSTT
                                where
                                    d.IDORG = :IDOrg
                                    AND d.IDORG = c.IDORG
                                    AND c.FORM in (2655,2656,6728,6729,7059,7060,7556,7592,7622,7623,10714,10716,10725,10727,11306,11310,11327,11329,11518,11530,11519,11531)
                                    AND d.NAKL_TYPE = 0
                                    AND d.FIRM_INN IN ({0})
                                    AND COALESCE(c.INTRASH, 0) < 1
                                UNION ALL
                                select c.code, r.CHARCODE, c.DOCNAME, c.SENDSTT, 1 DOCTYPE, stt.NAME SENDSTTNAME, '' FIRM_EDRPOU,
                                r.PNAME AS PTNNAME, r.NUM AS DOCNUM,
                                '' FIRM_INN, c.MODDATE from CARD c
                                INNER JOIN RDCARD r ON r.CARDCODE = c.CODE
                                left join CARDSENDSTT stt ON stt.CODE = c.SENDSTT
                                where
                                    c.IDORG = :IDOrg
                                    and r.ROUTE = 2
                                    and r.CHARCODE in ({2})
                                    and COALESCE(c.INTRASH, 0) < 1
                                UNION ALL
                                select c.code, r.CHARCODE, c.DOCNAME, c.SENDSTT, 1 DOCTYPE, 
                                case c.SENDSTT
                                    when 20 then 'Затверджений'
                                    when 18 then 'Відхилений'
                                    else stt.NAME
                                end as SENDSTTNAME, 
                                '' FIRM_EDRPOU,
                                ( SELECT HBPR.NAME FROM HBPARTNER HBPR WHERE HBPR.NUM = r.PSNDEDRPOU limit 1 ) AS PTNNAME,  
                                r.NUM AS DOCNUM,
                                '' FIRM_INN, c.MODDATE
                                from CARD c
                                INNER JOIN RDCARD r ON r.CARDCODE = c.CODE
                                left join CARDSENDSTT stt ON stt.CODE = c.SENDSTT
                                where
                                    r.IDORG = :IDOrg
                                    AND r.IDORG = c.IDORG
                                    and r.ROUTE = 1
                                    and r.PSNDEDRPOU IN ({1})
                                    and r.CHARCODE IN ('13', '103', '106', {3})
                                    AND COALESCE(c.INTRASH, 0) < 1";

			// {0} takes the IPN list and {1} the EDRPOU list. {2} takes the route 2 character
			// codes, and {3} the extra route 1 codes that follow the fixed 13, 103 and 106.
			string strCMD =
				String.Format(
				strCMDTemplate,
				sbOrgIpn, sbOrgEdrpou,
				@"'106', '104'",
				@"'16', '15', 'Reg_15', 'Reg_16'"
				);

			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = new NpgsqlCommand(strCMD, connection))
				{
					command.Parameters.AddWithValue("IDOrg", IDOrg);
					using (NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
					{
						resultTable.Load(reader);
					}
				}

				StringBuilder succMoveForms = new StringBuilder();
				int[] succMoveFormCodes = new int[]{ 6601, 4832, 4833 };
				int[] succMoveFormCodesA = new int[] { 8299, 8483, 8484 };

				int n = succMoveFormCodes.Length;
				// The second array is appended to the first. Resize grows it from 3 to 6 elements,
				// and the loop copies elements 0 to 2 of the second array into places 3 to 5,
				// giving all six codes in order.
				System.Array.Resize(ref succMoveFormCodes, succMoveFormCodes.Length + succMoveFormCodesA.Length);
				for (int i = n; i < succMoveFormCodes.Length; i++)
					succMoveFormCodes[i] = succMoveFormCodesA[i - n];


				for (int i = 0; i < succMoveFormCodes.Length; i++)
				{
					if (i > 0)
						succMoveForms.Append(", ");
					succMoveForms.Append(succMoveFormCodes[i].ToString());
				}

				// Selects the organisation's cards of the six forms outside the trash, as DOCTYPE
				// 0 rows with their status name.
				string cmdTemplate =
					@"select c.CODE, f.CHARCODE, c.DOCNAME, c.SENDSTT, 0 DOCTYPE, 
                                    stt.NAME as SENDSTTNAME, c.MODDATE
                                    from CARD c
                                    inner JOIN FORM f ON c.FORM = f.CODE                                
                                    left join CARDSENDSTT stt ON stt.CODE = c.SENDSTT
                                    where
                                        c.IDORG = :IDORG AND c.FORM in ({0})
                                        AND COALESCE(c.INTRASH, 0) < 1";
				string cmd =
					String.Format(
					cmdTemplate,
					succMoveForms
					);

				using (NpgsqlCommand command = new NpgsqlCommand(cmd, connection))
				{
					command.Parameters.AddWithValue("IDORG", IDOrg);
					using (NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
					{
						// This result loads into the same table that already holds the first
						// query's rows, so the returned table carries both.
						resultTable.Load(reader);
					}
				}
			}
			return resultTable;
		}

		public DataTable GetDocsFromVALRERELOnline(long IDOrg, long IDUsr)
		{
			// отложено на будущее
			return null;
		}

		#region VALREREL12.11
		/// <summary>
		/// Lists the organisation's documents in six fixed send states. These are invoices of the
		/// fixed form set with NAKL_TYPE 1, from each invoice table, and RDCARD documents of route
		/// 2 with character code 13 or 103. The state list is written into all three parts through
		/// the same {0}.
		/// </summary>
		public DataTable GetVALRERELDocsToSend(long IDOrg)
		{
			DataTable resultTable = new DataTable();
			List<DocSendStt> GOODDocs = new List<DocSendStt>();
			GOODDocs.Add(DocSendStt.Created);
			GOODDocs.Add(DocSendStt.Signed);
			GOODDocs.Add(DocSendStt.WaitAA);
			GOODDocs.Add(DocSendStt.WaitKD);
			GOODDocs.Add(DocSendStt.SignedError);
			GOODDocs.Add(DocSendStt.WithoutKD);

			// The states are written as integers joined by commas without spaces.
			StringBuilder sbStt = new StringBuilder();
			foreach (DocSendStt ss in GOODDocs)
			{
				if (sbStt.Length != 0)
					sbStt.Append(",");
				sbStt.Append((int)ss);
			}

			string sqlGetVALRERELDocsToSend =
				@"select c.CODE, c.SENDSTT, 0 DOCTYPE, n.N4 IPN, n.EDR_POK EDRPOU, n.N3 NAME, c.STATUS from CARD c
                                left join fj1201002_main n on c.code = n.cardcode 
                                where
                                n.IDORG = :IDOrg AND
                                c.IDORG = n.IDORG AND
                                c.FORM in (2655,2656,6728,6729,7059,7060,7556,7592,7622,7623,10714,10716,10725,10727,11306,11310,11327,11329,11518,11530,11519,11531) AND
                                n.NAKL_TYPE = 1 and
                                c.SENDSTT in ({0})
                                UNION ALL
                                select c.CODE, c.SENDSTT, 0 DOCTYPE, d.N4 IPN, d.EDR_POK EDRPOU, d.N3 NAME, c.STATUS from CARD c
                                left join fj1201202_main d on c.code = d.cardcode
                                where
                                d.IDORG = :IDOrg AND
                                c.IDORG = d.IDORG AND
                                c.FORM in (2655,2656,6728,6729,7059,7060,7556,7592,7622,7623,10714,10716,10725,10727,11306,11310,11327,11329,11518,11530,11519,11531) AND
                                d.NAKL_TYPE = 1 and
                                c.SENDSTT in ({0})
                                UNION ALL
                                select c.code, c.SENDSTT, 1 DOCTYPE, '' IPN, r.PEDRPOU EDRPOU, r.PNAME NAME, 0 STATUS from CARD c
                                INNER JOIN RDCARD r ON r.CARDCODE = c.CODE
                                where
                                r.IDORG = :IDOrg and
                                c.IDORG = r.IDORG and
                                r.CHARCODE IN ('13', '103') and
                                r.ROUTE = 2 and
                                c.SENDSTT in ({0})";

			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = new NpgsqlCommand(String.Format(sqlGetVALRERELDocsToSend, sbStt.ToString()), connection))
				{
					command.Parameters.AddWithValue("IDOrg", IDOrg);
					using (NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
					{
						resultTable.Load(reader);
					}
				}
			}

			return resultTable;
		}

		/// <summary>
		/// Sets STATE on every DOCSIGNRNN row of the card and returns how many rows changed, which
		/// is 0 when the card has none.
		/// </summary>
		public int SaveDocSTTInPackets(long cardCode, int docSendStt)
		{
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = @"UPDATE DOCSIGNRNN SET STATE = :STATE WHERE CARDCODE = :CARDCODE";
					command.Parameters.AddWithValue("STATE", docSendStt);
					command.Parameters.AddWithValue("CARDCODE", cardCode);
					return command.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Sets the state of a DOCSIGNRNN row found by its code when a code is given, and by file
		/// name otherwise. Both parameters are declared so that the OR text always has both names
		/// bound. Only one of them receives a value.
		/// </summary>
		public void SetPortionSendStt(long? docSignCode, string fileName, DocSendStt sendStt)
		{
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = "UPDATE DOCSIGNRNN SET STATE = :STATE WHERE FILENAME = :FILENAME OR CODE = :CODE";
					command.Parameters.Add("STATE", NpgsqlDbType.Integer);
					command.Parameters.Add("FILENAME", NpgsqlDbType.Varchar);
					command.Parameters.Add("CODE", NpgsqlDbType.Bigint);
					command.Parameters[ "STATE" ].Value = (int)sendStt;
					if (!docSignCode.HasValue)
					{
						command.Parameters[ "FILENAME" ].Value = fileName;
					}
					else
					{
						command.Parameters[ "CODE" ].Value = (long)docSignCode.Value;
					}
					command.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Reads the state the same way SetPortionSendStt finds the row. With no row or a NULL
		/// state, the result is short.MaxValue cast to DocSendStt, which the caller has to check
		/// for.
		/// </summary>
		public DocSendStt GetPortionSendStt(long? docSignCode, string fileName)
		{
			DocSendStt result = (DocSendStt)short.MaxValue;
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = "SELECT STATE FROM DOCSIGNRNN WHERE FILENAME = :FILENAME OR CODE = :CODE";
					command.Parameters.Add("FILENAME", NpgsqlDbType.Varchar);
					command.Parameters.Add("CODE", NpgsqlDbType.Bigint);
					if (!docSignCode.HasValue)
					{
						command.Parameters["FILENAME"].Value = fileName;
					}
					else
					{
						command.Parameters["CODE"].Value = (long)docSignCode.Value;
					}
					object state = command.ExecuteScalar();
					if (state != null && state != DBNull.Value)
						result = (DocSendStt)Convert.ToInt32(state);
				}
			}
			return result;
		}

		/// <summary>
		/// Renames a signature file in every DOCSIGN row that carries the old name.
		/// </summary>
		public void ChangeFileNameInDocSign(string oldName, string newName)
		{
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = "UPDATE DOCSIGN SET FILENAME = :NEWFILENAME WHERE FILENAME = :OLDFILENAME";
					command.Parameters.AddWithValue("NEWFILENAME", newName);
					command.Parameters.AddWithValue("OLDFILENAME", oldName);
					command.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Sets a card's parent. A parentCode of 0 is written as 0 here, not as NULL as
		/// CreateDocument does.
		/// </summary>
		public void SaveDocParent(long cardCode, long parentCode)
		{
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = "update CARD set IDPARENT = :P where CODE = :C";
					command.Parameters.AddWithValue("P", parentCode);
					command.Parameters.AddWithValue("C", cardCode);
					command.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Finds the card of a register document by its date and number in one of three tables,
		/// chosen by an rstType of 1, 2 or 3. Returns 0 when no row matches or the CARDCODE does
		/// not parse as a long. When several rows match, the first row the database returns wins.
		/// </summary>
		public long SeekVATReturnDoc(long orgCode, int rstType, DateTime dataR, string nomR)
		{
			StringBuilder sbQuery = new StringBuilder();
			sbQuery.Append("select CARDCODE from ");
			switch (rstType)
			{
				case 1:
					sbQuery.Append("DPI04001");
					break;
				case 2:
					sbQuery.Append("DPI05001");
					break;
				case 3:
					sbQuery.Append("DPI06001");
					break;
			}
			// The switch supplies only the table prefix. The _MAIN suffix and the conditions are
			// common to all three tables.
			sbQuery.Append("_MAIN where N1 = :N1 and N2 = :N2");
			object result;
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = sbQuery.ToString();
					command.Parameters.AddWithValue("N1", dataR);
					command.Parameters.AddWithValue("N2", nomR);
					result = command.ExecuteScalar();
				}
			}
			long code;
			if (result == null || result == DBNull.Value || !long.TryParse(result.ToString(), out code))
				return 0;
			else
				return code;
		}
		#endregion
		#endregion

		#region IConectionConfigReader Members

		/// <summary>
		/// Finds the cards of organisations linked below the given card's organisation in ablinks
		/// that share its period type, period date, form and report code. They must be outside the
		/// trash and not in SENDSTT 35, 36 or 37. AddCons widens the movement type 1 condition to
		/// also accept cards with a positive CONSOLED. C.intrash = 0 also leaves out cards whose
		/// INTRASH is NULL.
		/// </summary>
		public DataTable GetAblincksCardTable(long CardCode, bool AddCons)
		{
			#region VariableDecl                              // Описание переменных
			DataTable ResultTable = new DataTable("CARDS");
			#endregion

			using( NpgsqlConnection conn = DBConnect.NewConnect() )
			{
				// внутри— первый параметр, который является SQL. Второй — Cоединение с БД
				NpgsqlDataAdapter da = new NpgsqlDataAdapter( " " +
					"SELECT C.Code, C.FORM , C.IDORG, C.IDPARENT\r\n" +
					"   FROM  Card C, Card O, ablinks A\r\n" +
					"   WHERE C.PerType = O.PerType\r\n" +
					"     AND C.PerDate = O.PerDate\r\n" +
					"     AND C.FORM = O.FORM\r\n" +
					"     AND A.idparent = O.idorg\r\n" +
					"     AND C.idorg = A.idchild\r\n" +
					"     AND C.idrepcode = o.idrepcode\r\n" +
					"     AND O.code = :CARDCODE\r\n" +
					"     AND C.intrash = 0\r\n" +
					"     AND C.SENDSTT NOT IN ( 35, 36, 37 )\r\n" +
					( AddCons ? 
					  " AND (C.MOVETYPE = 1 or c.consoled> 0) " :
					  " AND C.MOVETYPE = 1 " ), conn );
				da.SelectCommand.Parameters.AddWithValue( "CARDCODE", CardCode );
				da.Fill( ResultTable );
				da.Dispose();
			}

			return ResultTable;
		}

		/// <summary>
		/// Runs the same search without the movement type and consolidation condition, returning
		/// only the codes.
		/// </summary>
		public DataTable GetAblincksCardTableWithoutMoveType(long CardCode)
		{
			#region VariableDecl                              // Описание переменных
			DataTable ResultTable = new DataTable("CARDS");
			#endregion

			using( NpgsqlConnection conn = DBConnect.NewConnect() )
			{
				// внутри— первый параметр, который является SQL. Второй — Cоединение с БД
				NpgsqlDataAdapter da = new NpgsqlDataAdapter( " " +
					"SELECT C.Code\r\n" +
					"   FROM  Card C, Card O, ablinks A\r\n" +
					"   WHERE C.PerType = O.PerType\r\n" +
					"     AND C.PerDate = O.PerDate\r\n" +
					"     AND C.FORM = O.FORM\r\n" +
					"     AND A.idparent = O.idorg\r\n" +
					"     AND C.idorg = A.idchild\r\n" +
					"     AND C.idrepcode = o.idrepcode\r\n" +
					"     AND O.code = :CARDCODE\r\n" +
					"     AND C.intrash = 0\r\n" +
					"     AND C.SENDSTT NOT IN ( 35, 36, 37 )\r\n", conn );
				da.SelectCommand.Parameters.AddWithValue( "CARDCODE", CardCode );
				da.Fill( ResultTable );
				da.Dispose();
			}

			return ResultTable;
		}
		#endregion

		#region IBudgetRepData Members


       /// <summary>
       /// Stores a consolidation's setup under its Guid (a setup without one is given a new Guid): the columns its
       /// register lists, and the whole setup serialized; a setup stored before keeps its code and creation date. The
       /// setup's code.
       /// </summary>
       public long SaveConsProp(ConsolidationProperty cp, long IDOrg, long UserId)
       {
          // A setup without an id gets one here, on cp itself, so the caller and the stored DATA
          // carry the same Guid.
          if (cp.Id == Guid.Empty)
             cp.Id = Guid.NewGuid();
          byte[] data;
          using (MemoryStream ms = new MemoryStream())
          {
             // The whole object, id included, is serialized with BinaryFormatter. GetConsProp
             // reads it back the same way, so the stored bytes only load into a compatible
             // ConsolidationProperty type.
             new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(ms, cp);
             data = ms.ToArray();
          }
          using (NpgsqlConnection connection = DBConnect.NewConnect())
          {
             using (NpgsqlCommand command = connection.CreateCommand())
             {
                // ON CONFLICT on CPID updates an existing setup in place. CRTDATE is not in the
                // SET list, so it keeps its first value. RETURNING gives the CODE in both cases
                // through ExecuteScalar.
                command.CommandText = @"INSERT INTO CONSPROP (CPID, IDORG, IDUSER, NAME, GROUPNAME, TMPL, PERTYPE, PERDATE, CRTDATE, LASTCONSDATE, DATA)
                                    VALUES (:CPID, :IDORG, :IDUSER, :NAME, :GROUPNAME, :TMPL, :PERTYPE, :PERDATE, :CRTDATE, :LASTCONSDATE, :DATA)
                                    ON CONFLICT (CPID) DO UPDATE SET IDORG = EXCLUDED.IDORG, IDUSER = EXCLUDED.IDUSER, NAME = EXCLUDED.NAME,
                                      GROUPNAME = EXCLUDED.GROUPNAME, TMPL = EXCLUDED.TMPL, PERTYPE = EXCLUDED.PERTYPE, PERDATE = EXCLUDED.PERDATE,
                                      LASTCONSDATE = EXCLUDED.LASTCONSDATE, DATA = EXCLUDED.DATA
                                    RETURNING CODE";
                command.Parameters.AddWithValue("CPID", cp.Id.ToString());
                command.Parameters.AddWithValue("IDORG", IDOrg);
                command.Parameters.AddWithValue("IDUSER", UserId);
                command.Parameters.AddWithValue("NAME", (object)cp.Name ?? DBNull.Value);
                command.Parameters.AddWithValue("GROUPNAME", (object)cp.GroupName ?? DBNull.Value);
                command.Parameters.AddWithValue("TMPL", cp.Tmpl ? 1 : 0);
                // The nullable values are given explicit database types, so a NULL still binds
                // with a known type.
                command.Parameters.Add("PERTYPE", NpgsqlDbType.Integer).Value = cp.PerType.HasValue ? (object)(int)cp.PerType.Value : DBNull.Value;
                command.Parameters.Add("PERDATE", NpgsqlDbType.Timestamp).Value = (object)cp.PerDate ?? DBNull.Value;
                command.Parameters.Add("CRTDATE", NpgsqlDbType.Timestamp).Value = DateTime.Now;
                // a setup never run has no date of its last run
                command.Parameters.Add("LASTCONSDATE", NpgsqlDbType.Timestamp).Value = cp.ConsDate == default(DateTime) ? (object)DBNull.Value : cp.ConsDate;
                command.Parameters.AddWithValue("DATA", data);
                return Convert.ToInt64(command.ExecuteScalar());
             }
          }
       }

       /// <summary>
       /// The consolidation register of a period: the templates, and the setups made for that period (CODE, CPID, TMPL,
       /// GROUPNAME, NAME, CRTDATE, LASTCONSDATE), by group and name.
       /// </summary>
       public DataTable GetConsRst(int perType, DateTime perDate)
       {
          DataTable dt = new DataTable("CONSPROP");
          using (NpgsqlConnection connection = DBConnect.NewConnect())
          {
             using (NpgsqlCommand command = connection.CreateCommand())
             {
                // Templates (TMPL = 1) are listed for every period; other setups only for the
                // exact period type and date.
                command.CommandText = @"SELECT CODE, CPID, TMPL, GROUPNAME, NAME, CRTDATE, LASTCONSDATE
                                    FROM CONSPROP
                                    WHERE TMPL = 1 OR (PERTYPE = :PERTYPE AND PERDATE = :PERDATE)
                                    ORDER BY GROUPNAME, NAME";
                command.Parameters.AddWithValue("PERTYPE", perType);
                command.Parameters.Add("PERDATE", NpgsqlDbType.Timestamp).Value = perDate;
                using (NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
                   dt.Load(reader);
             }
          }
          return dt;
       }

       /// <summary>The stored templates of consolidation (CODE, NAME, GROUPNAME), by group and name.</summary>
       public DataTable GetConsTmpl()
       {
          DataTable dt = new DataTable("CONSPROP");
          using (NpgsqlConnection connection = DBConnect.NewConnect())
          {
             using (NpgsqlCommand command = connection.CreateCommand())
             {
                command.CommandText = @"SELECT CODE, NAME, GROUPNAME FROM CONSPROP WHERE TMPL = 1 ORDER BY GROUPNAME, NAME";
                using (NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
                   dt.Load(reader);
             }
          }
          return dt;
       }

       /// <summary>The stored setup of the code; null where there is none.</summary>
       public ConsolidationProperty GetConsProp(long code)
       {
          using (NpgsqlConnection connection = DBConnect.NewConnect())
          {
             using (NpgsqlCommand command = connection.CreateCommand())
             {
                command.CommandText = @"SELECT DATA FROM CONSPROP WHERE CODE = :CODE";
                command.Parameters.AddWithValue("CODE", code);
                // The "as byte[]" cast gives null both for a missing row and for a NULL DATA.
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
          using (NpgsqlConnection connection = DBConnect.NewConnect())
          {
             using (NpgsqlCommand command = connection.CreateCommand())
             {
                // With reports false, a setup's own document cards are matched; with true, the
                // cards beneath them through IDPARENT are matched instead. The setup is found by
                // CODE or by CPID, so either argument alone can identify it. A null cpid binds as
                // NULL, and then only CODE can match.
                command.CommandText = @"SELECT C.CODE, C.IDPARENT, C.FORM AS FORMCODE, F.CHARCODE, F.NAME, C.MODDATE AS IMPDATE,
                                      C.PERTYPE, C.PERDATE, C.IDORG AS ORG, O.EDRPOU AS ORGEDRPOU, O.SHORTNAME AS ORGNAME,
                                      C.SENDSTT, C.STATUS, C.CONSOLED, CAST(NULL AS integer) AS UREAD, CAST(NULL AS integer) AS IDCLASSIF
                                    FROM CONSPROP P
                                    INNER JOIN CONSPROPDOC D ON D.IDPROP = P.CODE
                                    INNER JOIN CARD C ON " + (reports ? "C.IDPARENT" : "C.CODE") + @" = D.CARDCODE
                                    LEFT JOIN FORM F ON F.CODE = C.FORM
                                    LEFT JOIN ORG O ON O.CODE = C.IDORG
                                    WHERE (P.CODE = :CODE OR P.CPID = :CPID)
                                    ORDER BY F.CHARCODE, O.EDRPOU";
                command.Parameters.AddWithValue("CODE", code);
                command.Parameters.Add("CPID", NpgsqlDbType.Varchar).Value = (object)cpid ?? DBNull.Value;
                using (NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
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
          using (NpgsqlConnection connection = DBConnect.NewConnect())
          {
             using (NpgsqlCommand command = connection.CreateCommand())
             {
                command.CommandText = @"SELECT NAME, TABNUM, USED, FUNC, SORT FROM CONSRULES WHERE FORMCODE = :FORMCODE ORDER BY TABNUM, NAME";
                command.Parameters.AddWithValue("FORMCODE", formCode);
                using (NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
                   dt.Load(reader);
             }
          }
          return dt;
       }

       /// <summary>Stores a form's consolidation rules in place of those it had (the rows not deleted; a table without
       /// SORT stores none).</summary>
       public void SetConsRules(int formCode, DataTable rules)
       {
          using (NpgsqlConnection connection = DBConnect.NewConnect())
          {
             // The delete and all inserts share one transaction. An exception leaves the using
             // block without Commit, and the uncommitted transaction is disposed, which discards
             // the delete as well.
             using (NpgsqlTransaction transaction = connection.BeginTransaction())
             {
                using (NpgsqlCommand command = connection.CreateCommand())
                {
                   command.Transaction = transaction;
                   command.CommandText = @"DELETE FROM CONSRULES WHERE FORMCODE = :FORMCODE";
                   command.Parameters.AddWithValue("FORMCODE", formCode);
                   command.ExecuteNonQuery();
                }
                bool hasSort = rules.Columns.Contains("SORT");
                foreach (DataRow row in rules.Rows)
                {
                   // Deleted rows are skipped. Their current values cannot be read through the
                   // indexer, and they are the rules being removed.
                   if (row.RowState == DataRowState.Deleted)
                      continue;
                   using (NpgsqlCommand command = connection.CreateCommand())
                   {
                      command.Transaction = transaction;
                      command.CommandText = @"INSERT INTO CONSRULES (FORMCODE, NAME, TABNUM, USED, FUNC, SORT) VALUES (:FORMCODE, :NAME, :TABNUM, :USED, :FUNC, :SORT)";
                      command.Parameters.AddWithValue("FORMCODE", formCode);
                      command.Parameters.Add("NAME", NpgsqlDbType.Varchar).Value = row["NAME"];
                      // Each number is converted to a smallint with Convert.ToInt16, so a value
                      // above 32767 throws and nothing is committed.
                      command.Parameters.Add("TABNUM", NpgsqlDbType.Smallint).Value = row["TABNUM"] == DBNull.Value ? (object)DBNull.Value : Convert.ToInt16(row["TABNUM"]);
                      command.Parameters.Add("USED", NpgsqlDbType.Smallint).Value = row["USED"] == DBNull.Value ? (object)DBNull.Value : Convert.ToInt16(row["USED"]);
                      command.Parameters.Add("FUNC", NpgsqlDbType.Smallint).Value = row["FUNC"] == DBNull.Value ? (object)DBNull.Value : Convert.ToInt16(row["FUNC"]);
                      // Without a SORT column every rule gets NULL. With one, a NULL cell also
                      // stays NULL.
                      command.Parameters.Add("SORT", NpgsqlDbType.Smallint).Value = !hasSort || row["SORT"] == DBNull.Value ? (object)DBNull.Value : Convert.ToInt16(row["SORT"]);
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
          using (NpgsqlConnection connection = DBConnect.NewConnect())
          {
             using (NpgsqlCommand command = connection.CreateCommand())
             {
                command.CommandText = @"DELETE FROM CONSPROP WHERE CODE = :CODE";
                command.Parameters.AddWithValue("CODE", code);
                command.ExecuteNonQuery();
             }
          }
       }

       /// <summary>
       /// Loads the table list of each RTF template, with TMPL renamed to FORM to fit the typed
       /// table.
       /// </summary>
       public RepDS.CARDTABLESDataTable GetRtfCardTables()
		{
			RepDS.CARDTABLESDataTable dt = new RepDS.CARDTABLESDataTable();

			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = @"SELECT TMPL as FORM, TAB, TABNAME
                                    FROM RTFCARDTABLES";
                    using(NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
                        dt.Load( reader );
				}
			}

			return dt;
		}

		/// <summary>
		/// Lists the codes of a parent's child cards with one organisation, form and report code
		/// that are outside the trash.
		/// </summary>
		public List<long> SeekDocumentsRepCodeByIdParent(long idOrg, long formCode, int idRepCode, long idParent)
		{
			List<long> result = new List<long>();
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = connection.CreateCommand())
				{
					command.CommandText = @"select CODE
                      from CARD
                      where IDORG = :IDORG
                            and FORM = :FORM
                            and IDREPCODE = :IDREPCODE
                            and IDPARENT = :IDPARENT
                            and (INTRASH = 0 OR INTRASH IS NULL)";
					command.Parameters.AddWithValue("IDORG", idOrg);
					command.Parameters.AddWithValue("FORM", formCode);
					command.Parameters.AddWithValue("IDREPCODE", idRepCode);
					command.Parameters.AddWithValue("IDPARENT", idParent);
					using (NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
					{
						while (reader.Read())
						{
							result.Add(reader.GetInt64(0));
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Sets ISSOFTWR to 1, or to NULL when FillSoftware is false. SOFTSTR is written only when
		/// softStr is not null. An empty softStr is written as an empty string, while null leaves
		/// SOFTSTR as it was.
		/// </summary>
		public void UpdateSOFTWAREAndFlagInCard(long cardcode, bool FillSoftware, string softStr)
		{
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = new NpgsqlCommand())
				{
					string str_summ = string.Empty;
					command.Connection = connection;

					if (softStr != null)
						str_summ = ", SOFTSTR = :SOFTSTR ";

					command.CommandText = String.Format(
						@"UPDATE CARD SET ISSOFTWR = :ISSOFT {0} WHERE CODE = :CARDCODE", str_summ);
					if (FillSoftware)
					{
						command.Parameters.AddWithValue("ISSOFT", 1);
					}
					else
					{
						command.Parameters.AddWithValue("ISSOFT", DBNull.Value);
					}

					if (!string.IsNullOrEmpty(str_summ))
					{
						command.Parameters.AddWithValue("SOFTSTR", softStr);
					}
					command.Parameters.AddWithValue("CARDCODE", cardcode);
					command.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Returns SOFTSTR only when ISSOFTWR is 1: its text, or an empty string when it is NULL.
		/// Any other flag, a NULL flag or a missing card gives null.
		/// </summary>
		public string GetSOFTWAREInCard(long cardcode)
		{
			string result = null;

			using (NpgsqlConnection connection = DBConnect.NewConnect())
			{
				using (NpgsqlCommand command = new NpgsqlCommand())
				{
					command.Connection = connection;
					command.CommandText = "SELECT ISSOFTWR, SOFTSTR FROM CARD WHERE CODE = :CARDCODE";
					command.Parameters.AddWithValue("CARDCODE", cardcode);
					using (NpgsqlDataReader reader = command.ExecuteReader(CommandBehavior.Default))
					{
						if (reader.Read() && !reader.IsDBNull(0) && reader.GetInt32(0) == 1)
						{
							if (!reader.IsDBNull(1))
								result = reader.GetString(1);
							else
								result = string.Empty;
						}
					}
				}
			}

			return result;
		}
				/// <summary>
		/// The tables that hold the values of a form's documents: those named F&lt;character code&gt;_&lt;table of the
		/// form&gt; (FJ1201002_MAIN for the table MAIN of J1201002), as the database lists them, in upper case.
		/// </summary>
		public List<string> GetCardTableNames(string charCode)
		{
			List<string> names = new List<string>();
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			using (NpgsqlCommand command = connection.CreateCommand())
			{
				command.CommandText = "SELECT UPPER(TABLE_NAME) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = CURRENT_SCHEMA()"
					+ " AND UPPER(TABLE_NAME) LIKE :pPrefix ESCAPE '!' ORDER BY 1";
				// The character code is upper-cased, and its !, _ and % characters are escaped
				// with ! so they match literally. The trailing !_% then requires an underscore
				// followed by anything. For the code AB_C, the pattern is FAB!_C!_%, which matches
				// FAB_C_MAIN but not FABXC_MAIN. A null charCode throws on ToUpper.
				command.Parameters.AddWithValue("pPrefix", "F" + charCode.ToUpper().Replace("!", "!!").Replace("_", "!_").Replace("%", "!%") + "!_%");
				using (NpgsqlDataReader reader = command.ExecuteReader())
					while (reader.Read())
						names.Add(reader.GetString(0));
			}
			return names;
		}

		/// <summary>
		/// A card's rows of one of its form's tables (a name GetCardTableNames gave), in their order (RECNO) where the
		/// table numbers them; its columns named in upper case. A card code of no card gives the table's columns alone.
		/// </summary>
		public DataTable GetCardTable(long cardCode, string tableName)
		{
			DataTable table = new DataTable(tableName);
			using (NpgsqlConnection connection = DBConnect.NewConnect())
			using (NpgsqlCommand command = connection.CreateCommand())
			{
				// tableName is written into the text as given, so it should be one of the names
				// that GetCardTableNames returns.
				command.CommandText = "SELECT * FROM " + tableName + " WHERE CARDCODE = :pCARDCODE";
				command.Parameters.AddWithValue("pCARDCODE", cardCode);
				using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
					adapter.Fill(table);
			}
			// Column names are upper-cased after the fill, so callers can rely on one case
			// whatever the database returns.
			foreach (DataColumn column in table.Columns)
				column.ColumnName = column.ColumnName.ToUpper();
			// Sorting goes through DefaultView and ToTable, which builds a new table named
			// tableName with its rows in RECNO order. Tables without RECNO keep the order of the
			// fill.
			if (table.Columns.Contains("RECNO"))
			{
				table.DefaultView.Sort = "RECNO";
				table = table.DefaultView.ToTable(tableName);
			}
			return table;
		}
		#endregion
	}
}
