/*
 * Holds the SQL building blocks for the document lists: four full list queries, the marker
 * comments inside their select lists, the fragments meant to replace those markers, and maps from
 * list column names to SQL expressions. The four queries cover RDCARD electronic documents,
 * FJ1201002 tax invoices, FJ1201202 correction appendices and archived rdcard_history rows. Every
 * marker sits where a comma-led fragment can extend the select list, and a marker left in place
 * stays a harmless SQL comment. Static field initialisers run first and build the CHARCODE CASE
 * from NaklFunction.GetCharCodesExpression. The static constructor then fills the four maps from
 * paired name/expression arrays.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using ZvitDocFlowInterface;
using ZvitDocFlowInterface.Rst;   
using ZvitData;
using ZvitServerData;                  
using ZvData; 
using ZvitInterface;  



using NPOI.HSSF.Util;
using NPOI.XWPF.UserModel;

namespace ZvitDocFlowServer.Rst
{
    // Облік документів 
    internal partial class DFDocsMgr : MarshalByRefObject, IDFDocs
    {                                          
          #region Declaration 

        /// <summary>
        /// Marker inside the tax-invoice and appendix queries where the CHARCODE column expression
        /// is spliced in. It sits right after "AS UKTZED" with no comma, so the replacement must
        /// bring its own leading comma, as NAKL_CHARCODE_CORR does.
        /// </summary>
        private const string NAKL_CHARCODE              = @"/*charcode-case*/";
        /// <summary>
        /// Column-expression maps keyed by list column name, filled only by the static constructor.
        /// The grid filter and sort columns are looked up here per document kind, so every kind
        /// should offer the same keys.
        /// </summary>
        private static Dictionary<string, string> dod2ExprDict = new Dictionary<string, string>();
        /// <summary>
        /// Invoice map built from naklPar, plus the bare CHARCODE CASE added at the last loop step.
        /// It ends with 23 keys, the same names as dod2ExprDict and rtfExprDict. Its expressions
        /// use the FJ and C aliases, so they only fit a query that defines both, such as
        /// GALSARIX_NN_SQL.
        /// </summary>
        private static Dictionary<string, string> nnaklExprDict = new Dictionary<string, string>();

        /// <summary>
        /// Built from rtfDocPar and ends with 23 keys. Its PTNNAME value holds {0}/{1} slots around
        /// a HBPARTNER subquery, so it must pass through string.Format before it reaches SQL.
        /// PARTNERIPN maps to the literal '!nonexisting!', so filtering this kind by a real tax
        /// number matches no row.
        /// </summary>
        private static Dictionary<string, string> rtfExprDict = new Dictionary<string, string>();
        /// <summary>
        /// Built from rtfDocHistoryPar and ends with 22 keys, with no UNAME key, unlike the other
        /// three maps. Every value is a plain rdcard_history column under alias RC. PARTNERIPN maps
        /// to the stored RC.PINDTAXNUM, so this column can be filtered here, while the live
        /// electronic-document map cannot filter it.
        /// </summary>
        private static Dictionary<string, string> rtfHistoryExprDict = new Dictionary<string, string>();                   

        /// <summary>
        /// Flat name/expression pairs for correction appendices: even index is the column name, the
        /// next odd index its SQL. It must keep exactly as many pairs as naklPar, because the
        /// static constructor walks both with the same index.
        /// </summary>
        private static string[] d2par = 
            { 
                "DOCDATE",       "COALESCE( FJ.N15, FJ.N12 )",
                "DOCNUM",        "FJ.N1",  
                "DOCNUM1",       "LPAD(FJ.N1_11, 7, '0')",  			
                "DOCSUM",        @"( coalesce(FJ.A1_9,0)
	            + coalesce(FJ.A1_10,0)
	            + coalesce(FJ.A1_101,0)
	            + coalesce(FJ.A1_11,0)
	            + coalesce(FJ.a2_9,
						             (coalesce(FJ.a1_12,0)
						             +coalesce(FJ.a1_14,0) ) ) 
                + coalesce( FJ.A1_91, 0 ) + coalesce( FJ.A2_91, 0 ) )",
                "PTNEDRPOU",     @"( case when COALESCE(FJ.nakl_type, 0) <> 0
	                            then FJ.EDR_POK
	                            else FJ.FIRM_EDRPOU
                            end )",
                "PTNNAME",       @"( case when COALESCE(FJ.nakl_type, 0) > 0 then  FJ.N3
                        else FJ.FIRM_NAME
                        end )",
                "DOCNAME",       "('Додаток 2 до податкової накладної')",
                "SENDSTTNAME",   "(coalesce( ESTT.EXTSTTNAME, '-' ) )",
                "LASTOPERDATE",  "( coalesce( C.LASTUPDATE, C.MODDATE ) )",
                "CRTDATE",       "C.CRTDATE",
                "SDOCTYPE",      " 10101 ",
                "SENDSTT",       "C.SENDSTT",
                "ESTT",          "C.SENDSTT",
                "PARTNERIPN",    @"( case when COALESCE(FJ.nakl_type, 0) > 0 then  FJ.N4
                        else FJ.FIRM_INN
                        end )",  
                "ROUTE",         " ( NAKL_TYPE + 1 ) ",   
                "INTR",          " COALESCE(C.INTRASH, 0) ",
                "OSSKL",         "FJ.N10",
                "SUMPDV",        "(coalesce(FJ.a2_9, (coalesce(FJ.a1_12,0) +coalesce(FJ.a1_14,0))) + coalesce( FJ.A2_91, 0 ))",
                "SUMWITHOUTPDV", "(coalesce(FJ.A1_9,0) + coalesce(FJ.A1_10,0) + coalesce(FJ.A1_11,0)+ coalesce( FJ.A1_91, 0 ) + coalesce( FJ.A1_101, 0 ))",   
                "DPARNN",        "FJ.SEND_DPA_RN",
                "DPADATE",       "FJ.SEND_DPA_DATE",
                "UNAME",         "COALESCE(C.MODUSER,-15)"
            };                                                            
 
        /// <summary>
        /// Tax-invoice column expressions, paired like d2par and in the same key order. Its length
        /// is the bound the static constructor uses to decide when to add CHARCODE to the invoice
        /// and appendix maps.
        /// </summary>
        private static string[] naklPar = 
            { 
                "DOCDATE",       "FJ.N11",
                "DOCNUM",        "FJ.N2_1",  
                "DOCNUM1",       "LPAD(FJ.N2_11, 7, '0')",
                "DOCSUM",        "FJ.A7_11",
				"PTNEDRPOU",     @"( case when COALESCE(FJ.nakl_type, 0) <> 0
		                            then FJ.EDR_POK
		                            else FJ.FIRM_EDRPOU
	                            end )",
				"PTNNAME",       @"( case when COALESCE(FJ.nakl_type, 0) > 0 then  FJ.N3
							else FJ.FIRM_NAME
							end )",
				"DOCNAME",       "'Податкова накладна'",
				"SENDSTTNAME",   "( coalesce( ESTT.EXTSTTNAME, '-' ) )",
				"LASTOPERDATE",  "(coalesce( C.LASTUPDATE, C.MODDATE ) )",
				"CRTDATE",       "C.CRTDATE",
				"SDOCTYPE",      " 10100 ",
				"SENDSTT",       "C.SENDSTT",
				"ESTT",          "C.SENDSTT",
				"PARTNERIPN",    @"( case when COALESCE(FJ.nakl_type, 0) > 0 then  FJ.N4
                        else FJ.FIRM_INN
                        end )",
				"ROUTE",         " ( NAKL_TYPE + 1 ) ",     
                "INTR",          " COALESCE(C.INTRASH, 0) ",
                "OSSKL",         "FJ.N10",
				"SUMPDV",        "FJ.A6_11",
                "SUMWITHOUTPDV", "FJ.A5_11",
				"DPARNN",        "FJ.SEND_DPA_RN",
				"DPADATE",       "FJ.SEND_DPA_DATE",
                "UNAME",         "COALESCE(C.MODUSER,-15)"
           };

        /// <summary>
        /// Column expressions for other electronic documents. It must hold exactly one pair more
        /// than naklPar, the CHARCODE pair. The constructor loop runs over this array, and at the
        /// one index past naklPar it adds CHARCODE to the invoice and appendix maps. A second extra
        /// pair would add CHARCODE twice, and Dictionary.Add would throw inside the static
        /// constructor, leaving the whole type unusable.
        /// </summary>
        private static string[] rtfDocPar =
            {
                "DOCDATE",         "RC.DOCDATE",
                "DOCNUM",          "RC.NUM",
                "DOCNUM1",         "LPAD(RC.NUM, 7, '0')",
				"DOCSUM",          "RC.DOCSUM",						               
				"PTNNAME",         @"( case when RC.ROUTE > 1
					        then RC.PNAME
					        else ( SELECT {0}HBPR.NAME FROM HBPARTNER HBPR WHERE HBPR.NUM = RC.PSNDEDRPOU {1} )
			        end )",

				"PTNEDRPOU",       @"( case when RC.ROUTE > 1
			        then RC.PEDRPOU
			        else RC.PSNDEDRPOU
			        end )",

				"DOCNAME",         "C.DOCNAME",
				"SENDSTTNAME",     "( coalesce( ESTT.EXTSTTNAME, CAST(C.SENDSTT AS CHAR(5)) ) )",     
				"LASTOPERDATE",    "(coalesce( C.LASTUPDATE, C.CRTDATE ) )",
				"CRTDATE",         "C.CRTDATE",
				"SDOCTYPE",        "RC.SDOCTYPE",
				"SENDSTT",         "C.SENDSTT",
				"ESTT",            "C.SENDSTT",
				"PARTNERIPN",      "'!nonexisting!'",
				"ROUTE",           " RC.ROUTE ",
                "INTR",            " COALESCE(C.INTRASH, 0) ",
                "OSSKL",           "(SELECT U.FIO FROM IUSER U WHERE U.RCD = C.MODUSER )",
				"SUMPDV",          "RC.SUMPDV",
				"SUMWITHOUTPDV",   "RC.SUMWITHOUTPDV",                		
				"DPARNN",          " NULL ",
				"DPADATE",         " CAST( NULL as DATE ) ", 
                "CHARCODE",        "RC.CHARCODE",
                "UNAME",           "COALESCE(C.MODUSER,-15)"
            };

        /// <summary>
        /// Archived records already store resolved values, so each column maps one to one onto
        /// rdcard_history. There is no UNAME pair, and the constructor adds pairs only while its
        /// index stays inside this array, so 22 of the 23 index steps are taken.
        /// </summary>
        private static string[] rtfDocHistoryPar =
            {
                "DOCDATE",         "RC.DOCDATE",
                "DOCNUM",          "RC.DOCNUM",
                "DOCNUM1",         "LPAD(RC.DOCNUM, 7, '0')",
                "DOCSUM",          "RC.DOCSUM",						               
				"PTNNAME",         "RC.PTNNAME",
                "PTNEDRPOU",       "RC.PTNEDRPOU",
                "DOCNAME",         "RC.DOCNAME",
				"SENDSTTNAME",     "RC.SENDSTTNAME",     
				"LASTOPERDATE",    "RC.LASTOPERDATE",
                "CRTDATE",         "RC.CRTDATE",				
				"SDOCTYPE",        "RC.SDOCTYPE",
                "SENDSTT",         "RC.SENDSTT",
				"ESTT",            "RC.SENDSTT",
                "PARTNERIPN",      "RC.PINDTAXNUM",
                "ROUTE",           "RC.ROUTE",   
                "INTR",            "RC.INTRASH",
                "OSSKL",           "RC.OSSKL",
                "SUMPDV",          "RC.SUMPDV",
                "SUMWITHOUTPDV",   "RC.SUMWITHOUTPDV",
                "DPARNN",          "RC.DPARNN",
                "DPADATE",         "RC.DPADATE", 
                "CHARCODE",        "RC.CHARCODE"
            };

        // Выражения
        private const string CARD_DOCID =                 "/*CARD.DOCID*/";             
        /// <summary>
        /// Every list query carries this marker. Replace it with ACCESS_READFORM_SUBQUERY, which
        /// needs :userid bound, or with READONLY_EXPRESSION_MOCK, which reports 0 for every row.
        /// Left in place, it stays a SQL comment and the READONLYTMPL column is absent.
        /// </summary>
        private const string ACCESS_READFORM_PLACEHOLDER  = "/*ACCESS-READONLY*/";
        /// <summary>
        /// All four list queries carry this marker, after the DOCID marker and before the PDVSTT
        /// marker. Fragments are appended in marker order, so the position of this marker decides
        /// where the added columns appear in the row.
        /// </summary>
        private const string ARCHIVE_PLACE                = "/*ARCHIVE_FIELDS_PLACE*/";  
        /// <summary>
        /// Constant 0, meaning not read only, for every row. It names no parameter, so a query
        /// built with it needs no :userid binding, unlike ACCESS_READFORM_SUBQUERY.
        /// </summary>
        private const string READONLY_EXPRESSION_MOCK     = @",0 AS READONLYTMPL";
        /// <summary>
        /// 1 (read only) unless the user holds at least one role with no rdaccess row for this
        /// template's CHARCODE where restrictkind = 2 and issystmpl &gt; -1. A user with no roles
        /// at all therefore gets 1.
        /// </summary>
        private const string ACCESS_READFORM_SUBQUERY     = @",( case when exists ( select null from rel_user_role_org rl
                    where rl.iduser = :userid and not exists
                     ( select null from rdaccess rar where rar.idrole = rl.idrole
                                              and rar.charcode = rc.charcode
                                              and rar.issystmpl > -1
                                              and rar.restrictkind = 2 ) ) then 0 else 1 end ) AS READONLYTMPL ";

       	/// <summary>
       	/// Each fragment starts with a comma because it is appended after the last fixed column of
       	/// a select list.
       	/// </summary>
       	private const string DOCID_FRAG		    = @"
,C.DOCID ";	

        /// <summary>
        /// Reports 0 for every row and names no table alias, so it fits any of the four queries in
        /// place of ARCHIVE_PLACE.
        /// </summary>
        private const string ISARCHIVE = @"
 , 0 as ISARCHIVE ";	 

        /// <summary>
        /// Marker for the PDVSTT column. NDSPLTPR reads RC columns, while NDSPLTNAKL and NDSPLTADD2
        /// read FJ columns, so the variant chosen must match the alias of the query it goes into.
        /// All three map a found STT the same way and carry {0}/{1} slots for string.Format. For
        /// example, an FJ invoice row with NAKL_TYPE 1 and N4 '100000000000' gets 2 without any
        /// lookup.
        /// </summary>
        private const string NDSPLTSTT_PLACEHOLDER          = "/*NDS_PLT_STT_PLACE*/";  

        /// <summary>
        /// Route 1 always gives NULL. The special number '100000000000' always gives 2. Otherwise
        /// status 1 stays 1, 3 becomes NULL, and any other status becomes 2. A missing NDSPLTSTT
        /// row also gives NULL. The number is padded to 12 characters, for example '123456789'
        /// becomes '000123456789'. {0} and {1} must be filled by string.Format.
        /// </summary>
        private const string NDSPLTPR                       = @",( CASE RC.ROUTE WHEN 1 THEN NULL ELSE 
                                                ( CASE WHEN RC.PINDTAXNUM = '100000000000' THEN 2
                                                ELSE ( SELECT {0} ( CASE WHEN STT = 3 THEN NULL WHEN STT <> 1 THEN 2 ELSE STT END ) FROM NDSPLTSTT N WHERE N.PDVNUM = LPAD( RC.PINDTAXNUM, 12, '0' )
                                                AND N.PERDATE = RC.DOCDATE {1} ) END ) END ) as PDVSTT ";

        /// <summary>
        /// A NULL NAKL_TYPE is taken as 0, so such rows are looked up by FIRM_INN. The lookup is
        /// tied to the invoice date N11.
        /// </summary>
        private const string NDSPLTNAKL                     = @",( CASE WHEN COALESCE( FJ.NAKL_TYPE, 0 ) = 0 AND FJ.FIRM_INN = '100000000000' THEN 2
                                                 WHEN NAKL_TYPE = 1 AND FJ.N4 = '100000000000' THEN 2
                                                ELSE ( SELECT {0} ( CASE WHEN STT = 3 THEN NULL WHEN STT <> 1 THEN 2 ELSE STT END ) FROM NDSPLTSTT N WHERE N.PERDATE = FJ.N11 AND N.PDVNUM = 
                                                LPAD( ( CASE COALESCE( FJ.NAKL_TYPE, 0 ) WHEN 0 THEN FJ.FIRM_INN ELSE FJ.N4 END ), 12, '0') {1} ) END ) as PDVSTT ";

        /// <summary>
        /// Same as NDSPLTNAKL, except the status is taken for the appendix date: N15 when set, else
        /// N12.
        /// </summary>
        private const string NDSPLTADD2                     = @",( CASE WHEN COALESCE( FJ.NAKL_TYPE, 0 ) = 0 AND FJ.FIRM_INN = '100000000000' THEN 2
                                                 WHEN NAKL_TYPE = 1 AND FJ.N4 = '100000000000' THEN 2
                                                ELSE ( SELECT {0} ( CASE WHEN STT = 3 THEN NULL WHEN STT <> 1 THEN 2 ELSE STT END ) FROM NDSPLTSTT N WHERE N.PERDATE = COALESCE( FJ.N15, FJ.N12 ) AND N.PDVNUM = 
                                                LPAD( ( CASE COALESCE( FJ.NAKL_TYPE, 0 ) WHEN 0 THEN FJ.FIRM_INN ELSE FJ.N4 END ), 12, '0') {1} ) END ) as PDVSTT ";
        // тип документу
        private const string TYPENAME_PLACE = @"/*TYPE-PLACE*/";   
        /// <summary>
        /// Needs string.Format for {0} and {1}. The other two variants are constant and carry no
        /// slots.
        /// </summary>
        private const string TYPENAME_EXPR_RD = @",( SELECT {0} NAME FROM HBSDOC WHERE CODE = RC.SDOCTYPE {1} ) as TYPENAME";
        /// <summary>
        /// Same literal as the DOCNAME expression in naklPar, so TYPENAME and a DOCNAME filter show
        /// the same text for invoices.
        /// </summary>
        private const string TYPENAME_EXPR_NAKL = @",'Податкова накладна' as TYPENAME";
        /// <summary>
        /// Shorter than the DOCNAME expression in d2par, which reads 'Додаток 2 до податкової
        /// накладної'. For appendices, TYPENAME therefore differs from the text a DOCNAME filter
        /// compares against.
        /// </summary>
        private const string TYPENAME_EXPR_ADD2 = @",'Додаток 2' as TYPENAME";

        /// <summary>
        /// Present in all four queries. Both replacements add exactly two columns, RNNPER and
        /// RNNPERTYPE, so the lists keep the same trailing column names whichever variant is used.
        /// RNN_PER_NAKL reads FJ.NAKL_TYPE and FJ.RSTCODE, so only the invoice and appendix queries
        /// can take it.
        /// </summary>
        private const string RNN_PER_PLACEHOLDER = @"/*RNN-PER*/";
        /// <summary>
        /// Names no alias, so it fits any of the four queries and gives two NULL columns.
        /// </summary>
        private const string RNN_PER_NON_NAKL    = @",NULL as RNNPER, NULL as RNNPERTYPE";
        /// <summary>
        /// TAB1 is used when NAKL_TYPE = 0, and TAB2 otherwise. A NULL NAKL_TYPE is not equal to 0,
        /// so it also reads TAB2. Each subquery must return at most one row per RSTCODE, or the
        /// database rejects the scalar subquery.
        /// </summary>
        private const string RNN_PER_NAKL        = @",( CASE WHEN FJ.NAKL_TYPE = 0 THEN
            ( SELECT CARD.PERDATE FROM FJ1201501_TAB1 RNNTab1 INNER JOIN CARD ON CARD.CODE = RNNTab1.CARDCODE WHERE RNNTab1.CODE = FJ.RSTCODE ) 
            ELSE
            ( SELECT CARD.PERDATE FROM FJ1201501_TAB2 RNNTab2 INNER JOIN CARD ON CARD.CODE = RNNTab2.CARDCODE WHERE RNNTab2.CODE = FJ.RSTCODE ) END ) as RNNPER,
            ( CASE WHEN FJ.NAKL_TYPE = 0 THEN
            ( SELECT CARD.PERTYPE FROM FJ1201501_TAB1 RNNTab1 INNER JOIN CARD ON CARD.CODE = RNNTab1.CARDCODE WHERE RNNTab1.CODE = FJ.RSTCODE ) 
            ELSE
            ( SELECT CARD.PERTYPE FROM FJ1201501_TAB2 RNNTab2 INNER JOIN CARD ON CARD.CODE = RNNTab2.CARDCODE WHERE RNNTab2.CODE = FJ.RSTCODE ) END ) as RNNPERTYPE";

        #endregion                                                

        #region SQL   

        #region GALSARIX_PDOCS_SQL
        /// <summary>
        /// Electronic-document list from RDCARD joined to CARD on both code and organisation, and
        /// to ORG, with optional RDINPROC and PROCURATIONDOC rows. The {0}/{1} slots in PTNNAME and
        /// SNDNAME must be filled by string.Format, which would also reject any other brace added
        /// to this text. Route decides direction. For ROUTE 2, PTNEDRPOU is PEDRPOU and PTNNAME is
        /// PNAME, while SNDNAME falls back from PSNDNAME to the HBPARTNER name. For ROUTE 1 these
        /// are swapped, and SENDER is 2. XCHGCODE is NULL once RDINPROC.ROUTEEND is 1. DEPTNAME is
        /// filled only when the row's organisation differs from :orgMain.
        /// </summary>
        private const string GALSARIX_PDOCS_SQL = @"select /*rowcountfb*/ RC.CARDCODE as CODE,
                                 RC.ROUTE as ROUTE,
                                 case RC.ROUTE
                                    when 2 then 'Виданий'
                                    else 'Отриманий'
                                 end as ROUTENAME,
                                 RC.SDOCTYPE as SDOCTYPE,
                                 coalesce( C.SENDSTT, 0 ) as SENDSTT,
                                 RC.DOCDATE as DOCDATE,
                                 RC.NUM as DOCNUM,
                                 RC.DOGNUM AS NDOG,
                                 RC.DOCSUM as DOCSUM,
                                 case when RC.ROUTE > 1
                                    then RC.PEDRPOU
                                    else RC.PSNDEDRPOU
                                 end as PTNEDRPOU,
                                 case when RC.ROUTE > 1
                                    then RC.PNAME
                                    else COALESCE( RC.PSNDNAME, ( SELECT {0}HBPR.NAME FROM HBPARTNER HBPR WHERE HBPR.NUM = RC.PSNDEDRPOU {1} ) )
                                 end as PTNNAME,     
                                 C.DOCNAME as DOCNAME,
                                 null AS SENDSTTNAME,
                                 '-' as XCHGNAME,
                                 cast( 0 as integer ) as ISCARD,
                                 C.CRTDATE,
                                 COALESCE( C.LASTUPDATE, C.MODDATE ) as LASTOPERDATE,
                                 C.STATUS as STATUS,
                                 NULL as SENDPERSON,
                                 NULL as SENDDPA,
                                 coalesce( C.INTRASH, 0 ) INTRASH,
                                 0 AS HASUREAD,
                                 RC.SUMPDV,
                                 RC.SUMWITHOUTPDV,
                                 (SELECT U.FIO FROM IUSER U WHERE U.RCD = C.MODUSER ) AS OSSKL,
                                 NULL as DPARNN, NULL as DPADATE, NULL AS UKTZED,
                                 RC.CHARCODE,
                                 C.INTRASHDATE,
                                 NULL as EFORM,
                                 ( CASE RI.ROUTEEND WHEN 1 THEN NULL ELSE RI.XCHGCODE END ) as XCHGCODE,
                                 C.GRPID,
                                 NULL as CORRRSN,
                                 NULL as NNCORRDATE,
                                 NULL as NNCORRNUM,
                                 ( CASE RC.ROUTE WHEN 1 THEN NULL ELSE RC.PDEPT END ) as PDEPT,
                                 RC.PINDTAXNUM,
                                 (SELECT U.FIO FROM IUSER U WHERE U.RCD = C.MODUSER ) AS UNAME,
                                 NULL as RJRSN,
                                 C.EXPDATE,
                                 C.SIGNERNAME,
                                 case when RC.ROUTE < 2  
                                    then RC.PNAME
                                    else COALESCE( RC.PSNDNAME, ( SELECT {0}HBPR.NAME FROM HBPARTNER HBPR WHERE HBPR.NUM = RC.PSNDEDRPOU {1} ) )
                                 end as SNDNAME,
                                 ( CASE ROUTE WHEN 1 THEN 2 ELSE NULL END ) as SENDER,
                                 NULL as MAX_REGDATE,
                                 NULL as DELAY_REGDATE,
                                 0 as HASGOVQRY,
                                 RC.CHECKCONTR,
                                 0 as PROCSPEC,
                                 NULL as BNUM,
                                 NULL as BDATE,
                                 NULL as INREGLIM,
                                 COALESCE( RI.ROUTEEND, 0 ) as ROUTEEND,
                                 0 as CHECKRVS,
                                 C.KVTSTT,
                                 NULL as REASONTP,
                                 RC.NEXTSIGNSTT as NEXTSTT,
                                 RC.IDORG,
                                 O.EDRPOU,
                                 O.DEPT,
                                 ( CASE WHEN :orgMain <> C.IDORG THEN O.NAME ELSE NULL END ) DEPTNAME,
                                 NULL as PKRED,
                                 NULL as PZOB,
                                 C.NOTATION,
                                 NULL as DPAREGTM,
                                 NULL as DOGDATE,
                                 NULL as DOGTYPE,
                                 RC.VO_NAME,
                                 NULL as CORRCMPL,
                                 RC.NUMRAH,
                                 RC.GUID,
                                 RC.OWNEREDRPOU,
                                 RC.TTN_NUM,
                                 NULL as SUM20P,
                                 NULL as SUM7P,
                                 NULL as SUM14P,
                                 NULL as SUM901,
                                 NULL as SUM902,
                                 NULL as SUM903,
                                 NULL as PDV7P,
                                 NULL as PDV14P,
                                 NULL as PDV20P
                                 /*ACCESS-READONLY*/
                                 /*RISTT-FLD*/
                                 /*CARD.DOCID*/
                                 /*ARCHIVE_FIELDS_PLACE*/
                                 /*NDS_PLT_STT_PLACE*/
                                 /*TYPE-PLACE*/
                                 /*RNN-PER*/
                          from RDCARD RC
                          inner join CARD C on C.CODE = RC.CARDCODE AND RC.IDORG = C.IDORG
                          inner join ORG O ON O.CODE = RC.IDORG 
                          left join RDINPROC RI ON RI.CARDCODE = C.CODE
                          left join PROCURATIONDOC PRCDOC ON PRCDOC.CARDCODE = RC.CARDCODE";

        #endregion

        #region GALSARIX_NN_SQL
        private const string GALSARIX_NN_SQL = @" select /*rowcountfb*/ FJ.CARDCODE as CODE,
                                      COALESCE(FJ.nakl_type, 0) + 1 as ROUTE,
                                      case COALESCE(FJ.nakl_type, 0)
                                        when 1 then 'Виданий'
                                        else 'Отриманий'
                                      end as ROUTENAME,
                                      cast( :NN_S_DOC_TYPE as integer ) as SDOCTYPE,
                                      coalesce( C.SENDSTT, 0 ) as SENDSTT,
                                      FJ.N11 as DOCDATE,
                                      FJ.N2_1 as DOCNUM,
                                      N81 AS NDOG,
                                      FJ.A7_11 as DOCSUM,
                                      ( CASE WHEN COALESCE( FJ.NAKL_TYPE, 0 ) > 0 THEN FJ.EDR_POK ELSE FJ.FIRM_EDRPOU END ) as PTNEDRPOU,
                                      case when COALESCE(FJ.nakl_type, 0) > 0 then  FJ.N3
                                      else FJ.FIRM_NAME
                                      end as PTNNAME,
                                      C.DOCNAME,
                                      null AS SENDSTTNAME,
                                      '-' as XCHGNAME,
                                      cast( 1 as integer ) as ISCARD,
                                      C.CRTDATE,
                                      COALESCE( C.LASTUPDATE, C.MODDATE ) as LASTOPERDATE,
                                      C.STATUS as STATUS,
                                      FJ.SEND_PERSON as SENDPERSON,
                                      FJ.SEND_DPA as SENDDPA,
                                      coalesce( C.INTRASH, 0 ) INTRASH,
                                      0 AS HASUREAD,
                                      FJ.A6_11 as SUMPDV,
                                      (coalesce(FJ.A5_7,0) + coalesce(FJ.A5_71,0) + coalesce(FJ.A5_8,0) + coalesce(FJ.A5_9,0) + coalesce(FJ.A5_10,0)) as SUMWITHOUTPDV,
                                      FJ.N10 as OSSKL,
                                      ( CASE FJ.SEND_DPA WHEN 12 THEN FJ.SEND_DPA_RN ELSE NULL END ) as DPARNN,
                                      ( CASE FJ.SEND_DPA WHEN 12 THEN FJ.SEND_DPA_DATE ELSE NULL END ) as DPADATE,
                                      /*UKTZED*/ AS UKTZED
                                      /*charcode-case*/,
                                      C.INTRASHDATE,
                                      COALESCE( N19, 0 ) as EFORM,
                                      ( CASE RI.ROUTEEND WHEN 1 THEN NULL ELSE RI.XCHGCODE END ) as XCHGCODE,
                                      C.GRPID,
                                      NULL as CORRRSN,
                                      NULL as NNCORRDATE,
                                      NULL as NNCORRNUM,
                                      ( CASE WHEN COALESCE( FJ.NAKL_TYPE, 0 ) > 0 THEN FJ.DEPT_POK ELSE NULL END ) AS PDEPT,
                                      ( CASE WHEN COALESCE( FJ.NAKL_TYPE, 0 ) > 0 THEN FJ.N4 ELSE FJ.FIRM_INN END ) AS PINDTAXNUM,
                                      (SELECT U.FIO FROM IUSER U WHERE U.RCD = C.MODUSER ) AS UNAME,
                                      ( CASE FJ.SEND_DPA WHEN 11 THEN 
                                        ( SELECT MAX( REASON ) FROM CARDJOURNALOPER J WHERE J.CARDCODE = FJ.CARDCODE AND OPERTYPE in ( 7, 8 ) )
                                        ELSE NULL END ) AS RJRSN,
                                      C.EXPDATE,
                                      C.SIGNERNAME,
                                      CASE WHEN COALESCE(FJ.NAKL_TYPE, 0) = 0 THEN FJ.N3
                                      ELSE FJ.FIRM_NAME
                                      END AS SNDNAME,
                                      FJ.SENDER,   
                                      FJ.N11 + 15 AS MAX_REGDATE,
                                      ( CASE WHEN FLOOR(CAST(COALESCE( FJ.SEND_DPA_DATE, :CUR_DATE ) - FJ.N11 AS $NUMBER)) > 15 
                                        THEN FLOOR(CAST(COALESCE( FJ.SEND_DPA_DATE, :CUR_DATE ) - FJ.N11 AS $NUMBER) - 15)
                                        ELSE NULL END ) AS DELAY_REGDATE,
                                      ( CASE WHEN GOVQRYCODE < 0 THEN 1 ELSE 0 END ) as HASGOVQRY,
                                      FJ.CHECKCONTR,
                                      ( CASE WHEN N21 = 1 THEN 3 WHEN N21 = 2 THEN 4 ELSE 0 END ) as PROCSPEC,
                                      N22 as BNUM,
                                      N23 as BDATE,
                                      FJ.INREGLIM,
                                      COALESCE( RI.ROUTEEND, 0 ) as ROUTEEND, 
                                      COALESCE( FJ.CHECKRVS, 0 ) as CHECKRVS,
                                      C.KVTSTT,
                                      FJ.N14 as REASONTP,
                                      NULL as NEXTSTT,
                                      FJ.IDORG,
                                      O.EDRPOU,
                                      O.DEPT,
                                      ( CASE WHEN :orgMain <> C.IDORG THEN O.NAME ELSE NULL END ) DEPTNAME,
                                      PKRED,
                                      PZOB,
                                      C.NOTATION,
                                      ( CASE FJ.SEND_DPA WHEN 12 THEN COALESCE( FJ.DPA_REG_TIME, CAST( FJ.SEND_DPA_DATE as TIMESTAMP ) ) ELSE NULL END ) as DPAREGTM,
                                      N82 as DOGDATE,
                                      N8 as DOGTYPE,
                                      N10 as VO_NAME,
                                      NULL as CORRCMPL,
                                      NULL as NUMRAH,
                                      NULL as GUID,
                                      NULL as OWEREDRPOU,
                                      NULL as TTN_NUM,
                                      A5_7 as SUM20P,
                                      A5_71 as SUM7P,
                                      A5_72 as SUM14P,
                                      A5_9 as SUM901,
                                      A5_8 as SUM902,
                                      A5_10 as SUM903, 
                                      A6_71 as PDV7P, 
                                      A6_72 as PDV14P, 
                                      A6_7 as PDV20P
                                      /*ACCESS-READONLY*/
                                      /*RISTT-FLD*/
                                      /*CARD.DOCID*/
                                      /*ARCHIVE_FIELDS_PLACE*/  
                                      /*NDS_PLT_STT_PLACE*/
                                      /*TYPE-PLACE*/
                                      /*RNN-PER*/
                               from FJ1201002_MAIN FJ
                               inner join CARD C on C.CODE = FJ.CARDCODE AND C.IDORG = FJ.IDORG
                               inner join ORG O ON O.CODE = FJ.IDORG
                               left join RDINPROC RI on RI.CARDCODE = C.CODE ";

        #endregion           

        #region GALSARIX_NNDOD2_SQL        
        /// <summary>
        /// Correction appendix list. It follows the invoice query, with the document date taken as
        /// N15, else N12, and the {0}/{1} slots in CORRRSN also to be filled. PROCSPEC checks N23
        /// before N22, so N23 = 1 gives 3 whatever N22 holds. RJRSN reads only operation type 7,
        /// where the invoice query reads 7 and 8.
        /// </summary>
        private const string GALSARIX_NNDOD2_SQL = @" select /*rowcountfb*/ FJ.CARDCODE as CODE,
                                      COALESCE(FJ.nakl_type, 0) + 1 as ROUTE,
                                      case COALESCE(FJ.nakl_type, 0)
                                        when 1 then 'Виданий'
                                        else 'Отриманий'
                                      end as ROUTENAME,
                                      cast( :NNDOD2_S_DOC_TYPE as integer ) as SDOCTYPE,
                                      coalesce( C.SENDSTT, 0 ) as SENDSTT,
                                      COALESCE( FJ.N15, FJ.N12 ) as DOCDATE,
                                      FJ.N1 as DOCNUM,
                                      N2_3 AS NDOG,
                                      ( coalesce(FJ.A1_9,0) + coalesce(FJ.A1_10,0) + coalesce(FJ.A1_11,0) + coalesce(FJ.a2_9, (coalesce(FJ.a1_12,0) +coalesce(FJ.a1_14,0) ) ) + coalesce( FJ.A1_91, 0 ) + coalesce( FJ.A2_91, 0 ) + coalesce( FJ.A1_101, 0 ) ) as DOCSUM,
                                      (CASE WHEN COALESCE(FJ.NAKL_TYPE, 0) > 0 THEN EDR_POK ELSE FIRM_EDRPOU END ) AS PTNEDRPOU,
                                      case when COALESCE(FJ.nakl_type, 0) > 0 then  FJ.N3
                                      else FJ.FIRM_NAME
                                      end as PTNNAME,
                                      C.DOCNAME,
                                      null AS SENDSTTNAME,
                                      '-' as XCHGNAME,
                                      cast( 1 as integer ) as ISCARD,
                                      C.CRTDATE,
                                      COALESCE( C.LASTUPDATE, C.MODDATE ) as LASTOPERDATE,
                                      C.STATUS as STATUS,
                                      FJ.SEND_PERSON as SENDPERSON,
                                      FJ.SEND_DPA as SENDDPA,
                                      coalesce( C.INTRASH, 0 ) INTRASH,
                                      0 AS HASUREAD,
                                      (coalesce(FJ.a2_9, (coalesce(FJ.a1_12,0) +coalesce(FJ.a1_14,0))) + coalesce( FJ.A2_91, 0 ) ) as SUMPDV,
                                      (coalesce(FJ.A1_9,0) + coalesce(FJ.A1_10,0) + coalesce(FJ.A1_11,0) + coalesce( FJ.A1_91, 0 ) + coalesce( FJ.A1_101, 0 ) ) as SUMWITHOUTPDV,
                                      FJ.N10 AS OSSKL,
                                      ( CASE FJ.SEND_DPA WHEN 12 THEN FJ.SEND_DPA_RN ELSE NULL END ) as DPARNN, 
                                      ( CASE FJ.SEND_DPA WHEN 12 THEN FJ.SEND_DPA_DATE ELSE NULL END ) as DPADATE,
                                      /*UKTZED*/ AS UKTZED
                                      /*charcode-case*/,
                                      C.INTRASHDATE,
                                      COALESCE( N14, 0 ) as EFORM,
                                      ( CASE RI.ROUTEEND WHEN 1 THEN NULL ELSE RI.XCHGCODE END ) as XCHGCODE,
                                      C.GRPID,
                                      ( SELECT {0} tab1.TAB1_A2 FROM FJ1201202_TAB1 tab1 WHERE tab1.CARDCODE = FJ.CARDCODE {1} ) as CORRRSN,
                                      FJ.N2 as NNCORRDATE,
                                      N2_1 as NNCORRNUM,
                                      ( CASE WHEN COALESCE( FJ.NAKL_TYPE, 0 ) > 0 THEN FJ.DEPT_POK ELSE NULL END ) AS PDEPT,
                                      ( CASE WHEN COALESCE(FJ.NAKL_TYPE, 0) > 0 THEN FJ.N4 ELSE FJ.FIRM_INN END ) AS PINDTAXNUM,
                                      ( SELECT U.FIO FROM IUSER U WHERE U.RCD = C.MODUSER ) AS UNAME,
                                      ( CASE FJ.SEND_DPA WHEN 11 THEN 
                                        ( SELECT MAX( REASON ) FROM CARDJOURNALOPER J WHERE J.CARDCODE = FJ.CARDCODE AND OPERTYPE = 7 )
                                        ELSE NULL END ) AS RJRSN,
                                      C.EXPDATE,
                                      C.SIGNERNAME,
                                      CASE WHEN COALESCE(FJ.NAKL_TYPE, 0) = 0 THEN  FJ.N3
                                      ELSE FJ.FIRM_NAME
                                      END AS SNDNAME,
                                      FJ.SENDER,
                                      COALESCE( FJ.N15, FJ.N12 ) + 15 AS MAX_REGDATE,
                                      ( CASE WHEN FLOOR(CAST(COALESCE( FJ.SEND_DPA_DATE, :CUR_DATE ) - COALESCE( FJ.N15, FJ.N12 ) AS $NUMBER) ) > 15
                                        THEN FLOOR(CAST(COALESCE( FJ.SEND_DPA_DATE, :CUR_DATE ) - COALESCE( FJ.N15, FJ.N12 ) AS $NUMBER) - 15)
                                        ELSE NULL END ) AS DELAY_REGDATE,
                                      ( CASE WHEN GOVQRYCODE < 0 THEN 1 ELSE 0 END ) as HASGOVQRY,
                                      FJ.CHECKCONTR,
                                      ( CASE WHEN N23 = 1 THEN 3
                                             WHEN N23 = 2 THEN 4
                                             WHEN N22 = 2 THEN 1 
                                             WHEN N22 = 1 THEN 2 
                                        ELSE 0 END ) as PROCSPEC,
                                      N24 as BNUM,
                                      N25 as BDATE,
                                      FJ.INREGLIM,
                                      COALESCE( RI.ROUTEEND, 0 ) as ROUTEEND,
                                      0 as CHECKRVS,
                                      C.KVTSTT,
                                      FJ.N18 as REASONTP,
                                      NULL as NEXTSTT,
                                      FJ.IDORG,
                                      O.EDRPOU,
                                      O.DEPT,
                                      ( CASE WHEN :orgMain <> C.IDORG THEN O.NAME ELSE NULL END ) DEPTNAME,
                                      PKRED,
                                      PZOB,
                                      C.NOTATION,
                                      ( CASE FJ.SEND_DPA WHEN 12 THEN COALESCE( FJ.DPA_REG_TIME, CAST( FJ.SEND_DPA_DATE as TIMESTAMP ) ) ELSE NULL END ) as DPAREGTM,
                                      N82 as DOGDATE,
                                      N8 as DOGTYPE,
                                      N10 as VO_NAME,
                                      CORRCMPL,
                                      NULL as NUMRAH,
                                      NULL as GUID,
                                      NULL as OWEREDRPOU,
                                      NULL as TTN_NUM,
                                      A1_9 as SUM20P,
                                      A1_91 as SUM7P,
                                      A1_93 as SUM14P,
                                      A1_101 as SUM901,
                                      A1_10 as SUM902,
                                      A1_11 as SUM903,
                                      A2_91 as PDV7P,
                                      A2_93 as PDV14P,
                                      A2_9 as PDV20P
                                      /*ACCESS-READONLY*/
                                      /*RISTT-FLD*/
                                      /*CARD.DOCID*/
                                      /*ARCHIVE_FIELDS_PLACE*/ 
                                      /*NDS_PLT_STT_PLACE*/ 
                                      /*TYPE-PLACE*/
                                      /*RNN-PER*/
                               from FJ1201202_MAIN FJ
                               inner join CARD C on C.CODE = FJ.CARDCODE AND C.IDORG = FJ.IDORG
                               inner join ORG O ON O.CODE = FJ.IDORG
                               left join RDINPROC RI on RI.CARDCODE = C.CODE ";

        #endregion

        #region GALSARIX_ARCHIVE_SQL        
        /// <summary>
        /// Archive list read from rdcard_history for active archives only. Its column set differs
        /// from the live lists: REASONTP appears twice and the SUM/PDV rate columns are absent.
        /// DPARNN, DPADATE and DPAREGTM are filled only when SENDDPA = 12.
        /// </summary>
        private const string GALSARIX_ARCHIVE_SQL = @"select rc.CODE,
                                                               RC.ROUTE,
                                                               ( CASE RC.ROUTE WHEN 2 THEN 'Виданий' else 'Отриманий' END ) as ROUTENAME,
                                                               RC.SDOCTYPE,
                                                               RC.SENDSTT,
                                                               RC.DOCDATE as DOCDATE,
                                                               RC.DOCNUM,
                                                               RC.NDOG,
                                                               RC.DOCSUM,
                                                               RC.PTNEDRPOU,
                                                               RC.PTNNAME,
                                                               RC.DOCNAME,
                                                               RC.SENDSTTNAME,
                                                               RC.XCHGNAME,
                                                               RC.ISCARD,
                                                               RC.CRTDATE,
                                                               RC.LASTOPERDATE,
                                                               RC.STATUS,
                                                               RC.SENDPERSON,
                                                               RC.SENDDPA,
                                                               RC.INTRASH,
                                                               0 as HASUREAD,
                                                               RC.SUMPDV,
                                                               RC.SUMWITHOUTPDV,
                                                               RC.OSSKL,
                                                               ( CASE SENDDPA WHEN 12 THEN RC.DPARNN ELSE NULL END ) as DPARNN,
                                                               ( CASE SENDDPA WHEN 12 THEN RC.DPADATE ELSE NULL END ) as DPADATE,
                                                               RC.UKTZED,
                                                               RC.CHARCODE,
                                                               RC.INTRASHDATE,
                                                               RC.EFORM,
                                                               RC.XCHGCODE,
                                                               RC.GRPID,
                                                               /*NULL as CORRDATE,*/
                                                               RC.CORRRSN,
                                                               RC.NNCORRDATE,
                                                               RC.NNCORRNUM,
                                                               RC.PDEPT,
                                                               RC.PINDTAXNUM,
                                                               RC.UNAME,
                                                               RC.RJRSN,
                                                               RC.EXPDATE,
                                                               NULL as SIGNERNAME,
                                                               NULL as SNDNAME,
                                                               RC.SENDER,
                                                               NULL as MAX_REGDATE,
                                                               NULL as DELAY_REGDATE,
                                                               0 as HASGOVQRY,
                                                               NULL as CHECKCONTR,
                                                               0 as PROCSPEC,
                                                               NULL as BNUM,
                                                               NULL as BDATE,
                                                               RC.INREGLIM,
                                                               0 as ROUTEEND,
                                                               0 as CHECKRVS,
                                                               NULL as KVTSTT,
                                                               RC.REASONTP,
                                                               NULL as NEXTSTT,
                                                               RC.IDORG,
                                                               O.EDRPOU,
                                                               O.DEPT,
                                                               ( CASE WHEN :orgMain <> RC.IDORG THEN O.NAME ELSE NULL END ) DEPTNAME,
                                                               NULL as PKRED,
                                                               NULL as PZOB,
                                                               NULL NOTATION,
                                                               ( CASE SENDDPA WHEN 12 THEN CAST( RC.DPADATE as TIMESTAMP ) ELSE NULL END ) as DPAREGTM,
                                                               DOGDATE,
                                                               NULL as DOGTYPE,
                                                               RC.VO_NAME,
                                                               RC.CORRCMPL,
                                                               RC.NUMRAH,
                                                               RC.GUID,
                                                               RC.OWNEREDRPOU,
                                                               RC.REASONTP,
                                                               RC.TTN_NUM
                                                               /*ACCESS-READONLY*/
                                                               /*RISTT-FLD*/
                                                               /*CARD.DOCID*/
                                                               /*ARCHIVE_FIELDS_PLACE*/ 
                                                               /*NDS_PLT_STT_PLACE*/
                                                               /*TYPE-PLACE*/
                                                               /*RNN-PER*/
                                        from rdcard_history rc
                                             inner join archive_active arch on arch.arch_ident = rc.arch_ident
                                             inner join org o on o.code = rc.idorg ";

        #endregion           

        #region NAKL_CHARCODE
        /// <summary>
        /// Static initialisers run in textual order before the static constructor. This field must
        /// stay declared above NAKL_CHARCODE_CORR and be set before the constructor copies it into
        /// the maps. Moved below, NAKL_CHARCODE_CORR would be built from null and become ", AS
        /// CHARCODE ".
        /// </summary>
        private static string _NAKL_CHARCODE_CORR =
           @"( case C.FORM 
                                    " + NaklFunction.GetCharCodesExpression() +
               "end )";

        /// <summary>
        /// The comma and alias let this replace NAKL_CHARCODE right after "AS UKTZED". For example,
        /// "( case C.FORM … end )" becomes ", ( case C.FORM … end ) AS CHARCODE ". The WHEN list
        /// comes from NaklFunction.GetCharCodesExpression, called once during type initialisation,
        /// so the expression stays fixed for the life of the AppDomain.
        /// </summary>
        private static string NAKL_CHARCODE_CORR = "," + _NAKL_CHARCODE_CORR + " AS CHARCODE ";

        #endregion

        /// <summary>
        /// Builds the four maps once per AppDomain. The loop walks rtfDocPar two entries at a time
        /// (name, expression), 23 pairs. At pairs 0–21 it copies d2par and naklPar. At pair 22,
        /// past naklPar, it adds CHARCODE instead. rtfDocHistoryPar is copied only while it has a
        /// pair at that index, so 22 pairs. Any duplicate name throws from Dictionary.Add, and the
        /// type then fails to initialise on every later use.
        /// </summary>
        static DFDocsMgr()
        {
            // With 46 entries in rtfDocPar, i takes the values 0, 2, …, 44. If an odd trailing
            // entry were added, the bound would skip it rather than read past the end.
            for (int i = 0; i + 1 < rtfDocPar.Length; i += 2)
            {
                // Indexes d2par with naklPar's bound, so d2par must be at least as long as
                // naklPar. Names are taken from each array separately, so the order of keys inside
                // them may differ.
                if (i + 1 < naklPar.Length)
                {
                    // At i = 0 this maps DOCDATE to COALESCE( FJ.N15, FJ.N12 ), the same date the
                    // appendix query selects as DOCDATE.
                    dod2ExprDict.Add(d2par[i], d2par[i + 1]);
                    // With naklPar.Length 44, the check passes up to i = 42, which adds UNAME. At
                    // i = 44, 45 < 44 fails and control goes to the CHARCODE branch.
                    nnaklExprDict.Add(naklPar[i], naklPar[i + 1]);
                }
                else
                {
                    // Both maps share the same CASE on C.FORM, without the alias, so it can be
                    // used inside WHERE and ORDER BY.
                    dod2ExprDict.Add("CHARCODE", _NAKL_CHARCODE_CORR);
                    // The key matches the CHARCODE alias that NAKL_CHARCODE_CORR gives the
                    // selected column, so a filter on that column and the value shown come from
                    // the same CASE.
                    nnaklExprDict.Add("CHARCODE", _NAKL_CHARCODE_CORR);
                }

                // At i = 42 this adds CHARCODE → RC.CHARCODE, and at i = 44 it adds UNAME. The
                // result is the same 23 names that the invoice and appendix maps hold after their
                // CHARCODE step.
                rtfExprDict.Add(rtfDocPar[i], rtfDocPar[i + 1]);
                // Passes for i up to 42, the CHARCODE pair of the history array. At i = 44 it
                // fails, so no UNAME entry reaches rtfHistoryExprDict.
                if (i + 1 < rtfDocHistoryPar.Length)
                {
                    // Keys are added in the history array's own order, which happens to match
                    // rtfDocPar up to CHARCODE.
                    rtfHistoryExprDict.Add(rtfDocHistoryPar[i], rtfDocHistoryPar[i + 1]);
                }
            }
        }

        #endregion
    }
}
