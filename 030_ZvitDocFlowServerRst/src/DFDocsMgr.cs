using System;
using System.Collections.Generic;
using System.Linq;

using MELVILIA.BaseUtils;
using MELVILIA.DbConnConfig;
using ZVData;
using OraDb;

using ZvitDocFlowInterface;
using ZvitDocFlowInterface.Common;
using ZvitDocFlowInterface.TransferObjects;
using ZvitServerData;
using ZvitServerData.Adapters;
using ZvitInterface.RTFDoc;
using ZvitServerData.RTFDoc;
using ZvitServerData.Common;
using ZVData.Adapters;
using ZvitDocFlowInterface.Rst;
using ZvitDocFlowInterface.TransferObjects.Rst;

namespace ZvitDocFlowServer.Rst
{
    partial class DFDocsMgr : MarshalByRefObject, IDFDocs
    {
        /// <summary>
        /// NAKL_CHARCODE_CORR begins with this same character, followed by one character from the
        /// correction class.
        /// </summary>
        private static readonly string NAKL_CHARCODE = "Ð";

        #region Выражения для подстановки значений в шаблонные поля документов
        /// <summary>
        /// These dictionaries are static, so they are shared by every manager instance and every
        /// remote call. They are not created here and stay null until something fills them.
        /// </summary>
        private static Dictionary<string, string> dod2ExprDict;
        private static Dictionary<string, string> nnaklExprDict;
        private static Dictionary<string, string> rtfExprDict;
        private static Dictionary<string, string> rtfHistoryExprDict;
        /// <summary>
        /// Each entry is matched to its template field by position, so the order of items is
        /// significant. This array and naklPar both have 13 entries.
        /// </summary>
        private static String[] d2par =
        {
            "р. ", "*", "**", "***", "наименование головного управления Казначейства: ", "", " * ", 
            "***", "***", "7777", "88", "99", "777777"
                                     };
        private static String[] naklPar =
        {
            "р. ", "*", "**", "***", "наименование головного управления Казначейства: ", "2", "0", 
            "0", "0", "***", "***", "***", "*******"
                                     };
        /// <summary>
        /// The substitution values are positional: 8 entries here and 5 in the history variant.
        /// </summary>
        private static String[] rtfDocPar =
        {
           "*******", "*******","*******","*******","*******","*******","*******","РТФ"
        };

        private static String[] rtfDocHistoryPar =
        {
           "*******", "*******","*******","*******","РТФ"
        };
        #endregion

        #region Характерные символы и регулярные выражения для распаковки ДПЕ 819-830
        //для вытаскивания параметров из отправленного и из полученного ДПЕ
        private static readonly string _NAKL_CHARCODE_CORR = "[\u0137\u0138\u0139\u013A\u013B\u013C\u013D\u013E\u013F\u0140\u0141\u0142]";
        /// <summary>
        /// This depends on _NAKL_CHARCODE_CORR being initialized first, so the character class must
        /// stay declared above. Otherwise only the leading character would remain.
        /// </summary>
        private static readonly string NAKL_CHARCODE_CORR = "Ð" + DFDocsMgr._NAKL_CHARCODE_CORR;
        /*отправленное дело представляется XML документом, содержащим информацию о составе дела и 
        таблицу записей. Выражение для поиска информации о записи дела во входном потоке*/
        private static readonly string CARD_DOCID = "(?i)<RECORDID>[\r]*\n?(?<card_id>" + DFDocsMgr._NAKL_CHARCODE_CORR + "[^\\x20-:]{18})[\r]*\n?</RECORDID>";
        /*Выражение, определяющее группу приводимых в описании запроса операторов WHERE, определяющих сужение   
         * группы выборки карточек из архива по условию доступности тому или иному сотруднику*/
        private static readonly string ACCESS_READFORM_PLACEHOLDER = @":why_control_place";
        //определяет часть приводимых в описании запроса операторов WHERE, определяющих признаки архивного документа
        private static readonly string ARCHIVE_PLACE = "c.ISARCHIVE,";
        //Имя поля запроса, определяющего возможность записи
        private static readonly string READONLY_EXPRESSION_MOCK = "readonly_flag";
        //Подзапрос проверки прав текущего оператора
        private static readonly string ACCESS_READFORM_SUBQUERY = @"(select
        case WHEN  :why_control_place 
          THEN 1
          ELSE 0  
        END                 from dual)";
        //Значение поля docid в параметре запроса, определяющего фрагмент карточки РД
        private static readonly string DOCID_FRAG = @"docid = '';";
        /// <summary>
        /// The trailing semicolon ends the second statement of the archive template. Removing it
        /// merges that statement with the following select.
        /// </summary>
        private static readonly string ISARCHIVE = @"isarchive = '0';";
        /*Имя поля запроса, вычисляющего номер части выражения в a- или r-содержимом (возможные значения 1 и 2),
        в которой размещается текст ДОД (транспорта)*/
        private static readonly string NDSPLTSTT_PLACEHOLDER = @"ndspltt";
        //Запросы на определения требуемых значений a- или r-части в зависимости от типа документа
        private static readonly string NDSPLTPR = "1";
        /// <summary>
        /// The document text sits in part 1 for payment documents and in part 2 for waybills and
        /// annexes.
        /// </summary>
        private static readonly string NDSPLTNAKL = "2";
        private static readonly string NDSPLTADD2 = "2";
        //Подзапросы на определения признака типа документа после сверки части выражения и строки REGEXP
        private static readonly string TYPENAME_PLACE = ":checkregexp";
        private static readonly string TYPENAME_EXPR_RD = @"(case when regexp_like(:textraw, ':checkregexp') = 0  then 1  else 0 end)";
        /// <summary>
        /// The waybill and annex type checks reuse the payment-document expression text. Editing
        /// TYPENAME_EXPR_RD therefore changes all three.
        /// </summary>
        private static readonly string TYPENAME_EXPR_NAKL = TYPENAME_EXPR_RD;
        private static readonly string TYPENAME_EXPR_ADD2 = TYPENAME_EXPR_RD;
        //Имя поля запроса, вычисляющего номер части выражения, в которой размещается РНН (плательщика/получателя)
        private static readonly string RNN_PER_PLACEHOLDER = @"ndsprrnn";
        //Подзапросы на определения номера части выражения в зависимости от типа документа
        private static readonly string RNN_PER_NON_NAKL = @"(case when regexp_like(:textfr0, '{sym}', modifier => 'nm' )=1 then 1 else 2 end)";
        /// <summary>
        /// For waybills the RNN is always taken from part 1, with no regular-expression check as
        /// for other types.
        /// </summary>
        private static readonly string RNN_PER_NAKL = "1";
        #endregion

        #region Текстовые константы SQL-запросов для массовой загрузки
        /// <summary>
        /// This text is a template, not runnable SQL: the :READ_FORM and :why_control_place markers
        /// and the trailing "c.ISARCHIVE," must be replaced before it is sent. Static readonly
        /// fields are initialized in textual order, so ACCESS_READFORM_PLACEHOLDER and
        /// ARCHIVE_PLACE must stay declared above this line. If they were moved below, they would
        /// still be null here and the concatenation would silently drop them.
        /// </summary>
        private static readonly string GALSARIX_PDOCS_SQL = @"select b.docid," + ":READ_FORM" + ACCESS_READFORM_PLACEHOLDER + @",
c.id_visualizer, 
c.back_orgid,
c.op_type,
(case when regexp_like(c.content1,C.SUWID) then 1 else 0 end) as altid_plt_pck,
:DOC_TYPENAME" + TYPENAME_PLACE + @",
(select listagg(item.softsrvid, ';') within group (order by item.softsrvid) from ( select distinct st.softsrvid as softsrvid from op_content c join opstth3 st on st.opid=c.op_type and (case when regexp_like(c.content1,c.SUWID) then 1 else 0 end) = st.outdoc_partition where c.tpodid=b.tpodid) item) as supid,
SYSDATE as SYSDATE,
b.docelsrcid,b.spsrcid, b.spkatid, b.spccid,b.spcurid, b.PARENTID,b.STATUSID,b.STATUSNAME,
/*SERVICEID,SERVACTION,MEANTIME,REGISTRDATE,REGNUM,IS_FOR_PUBLISHING,DOCCORRESPCODE,GLBDOCLOCATION,ORME_WORKSPACE,*/
RN_PER, PER_NNAME, /*PER_COMMENT,REGN_SUFFIX,*/
 ORG_NNAME, /*PER_OKPO,PER_OKPO_COBUK,PER_OFICIALCODE,REGN_CODE,ORIGLANGID,GLBROUTEID,ORGSTRUCTID,ORG_KOD, V813,V819,V824,V825,V826,V827,TDDOC_1,TDDOC_2,TDDOC_0,TDDOC_9999,TS_CREATEDOC,TS_REGDOC,ORDERING*/ 
b.grifid,b.READONLY_FLAG/*, = :READONLY_FLAG*/, POSITION
from (OP_CONTENT c left outer join DOCINFO b on b.docid=c.docid) join ZV_TAB_115_GRIF g on g.IDGRIF = b.GRIFID
where c.tpodid=b.tpodid and c.tpodid= :TPODID and c.docid= :DOCID"+ ARCHIVE_PLACE;

        /// <summary>
        /// Waybill rows have no visualizer, access or service data of their own, so fixed literals
        /// fill those columns.
        /// </summary>
        private static readonly string GALSARIX_NN_SQL = @"select i.docid,
'-1' as readform,
'9' as id_visualizer,
i.back_orgid,
'91' as op_type,
c.id as altid_plt_pck,
'НАКЛАДНАЯ КАЗНАЧЕЙСКАЯ' as visualazorname,
q.qid quid,
'-1' as supid,
SYSDATE as SYSDATE,
i.docelsrcid,
i.spsrcid,
i.spkatid,
i.spccid,
i.spcurid,
i.PARENTID,
i.STATUSID,
i.STATUSNAME,
/*'GALSARIX' as serviceid,
'SYS' as servaction,
i.meantime,
i.REGISTRDATE,
i.REGNUM,
i.IS_FOR_PUBLISHING,
i.DOCCORRESPCODE,
i.GLBDOCLOCATION,
i.orme_workspace,*/
i.RN_PER,
null as PER_NNAME, /*i.PER_COMMENT, i.REGN_SUFFIX,*/
i.ORG_NNAME /*i.PER_OKPO,i.PER_OKPO_COBUK,i.PER_OFICIALCODE,i.REGN_CODE,i.ORIGLANGID,i.GLBROUTEID,i.ORGSTRUCTID,i.ORG_KOD*/,
i.grifid,
i.READONLY_FLAG,
POSITION
from op_co_nakl c inner join docinfo_eds p on p.docid=c.docid join docinfo i on i.docid=p.docid inner join seiu_doc q on i.docid=q.docid
where c.id= :DOCID";

        private static readonly string GALSARIX_NNDOD2_SQL = @"select i.docid,
'-1' as readform,
'9' as id_visualizer,
i.back_orgid,
'91' as op_type,
c.id as altid_plt_pck,
'НАКЛАДНАЯ КАЗНАЧЕЙСКАЯ' as visualazorname,
'-1' as supid,
SYSDATE as SYSDATE,
i.docelsrcid,
i.spsrcid,
i.spkatid,
i.spccid,
i.spcurid,
i.PARENTID,
i.STATUSID,
i.STATUSNAME,
/*SERVICEID,
SERVACTION,*/
i.MEANTIME,
/*REGISTRDATE,
REGNUM,*/
i.IS_FOR_PUBLISHING,/*
DOCCORRESPCODE,
GLBDOCLOCATION,
ORME_WORKSPACE,*/
RN_PER,
PER_NNAME, /*PER_COMMENT,
REGN_SUFFIX,*/
ORG_NNAME, /*PER_OKPO,
PER_OKPO_COBUK,
PER_OFICIALCODE,
REGN_CODE,
ORIGLANGID,
GLBROUTEID,
ORGSTRUCTID,
ORG_KOD*/
i.grifid,
i.READONLY_FLAG,
POSITION
from op_co_nakl_dod2 c inner join docinfo_eds p on p.docid=c.docid join docinfo i on i.docid=p.docid inner join seiu_doc q on i.docid=q.docid
where c.id= :DOCID";

        /// <summary>
        /// This template holds three statements split by the semicolons inside DOCID_FRAG and
        /// ISARCHIVE. It relies on those fields being declared above it, for the same
        /// initialization-order reason as the payment query.
        /// </summary>
        private static readonly string GALSARIX_ARCHIVE_SQL = @"select b.docid," + ":READ_FORM" + ACCESS_READFORM_PLACEHOLDER + @",
c.id as altid_plt_pck,
'-1' as supid,/*
c.SERVICEID,
,c.SERVACTION,c.PARTITION,c.CODE,c.CODE_OBJECT,c.OTAORGID,c.OTACREATEID,
c.DOCNUM,c.DOCDATE,c.UID,c.BB,c.OB,*/
'91' as op_type,
'НАКЛАДНАЯ КАЗНАЧЕЙСКАЯ' as visualazorname,/*
 c.SORT,c.INPUTINC,c.ORMEWORKSPACE,c.TRANSGROUPNUM,c.TMPORMEWORKSPACE,
c.NEWORMEWORKSPACE,c.NEWSORT, c.NEWINPUTINC,c.SENDOPID,c.STATUSID,c.KIN,*/
c.RN_PER,
bss.content41 PER_NNAME8,
c.ORG_NNAME /*,c.PER_OKPO,c.PER_OKPO_COBUK,
c.PER_OFICIALCODE,c.REGN_CODE,
c.ORIGLANGID,c.REGN_SUFFIX,c.PER_COMMENT,c.GLBROUTEID,c.ORGSTRUCTID,c.ORG_KOD,c.REAL_DESTIDS,c.V813,c.V815,c.V819,c.V824,c.V825,
c.V826,c.V827*/,
c.TDDOC_1,c.TDDOC_2,c.TDDOC_0,c.TDDOC_9999,
c.REPGROUPID,c.idkl,c.kldepartment,c.par1,c.par2,to_char(c.pardate1) pardate1,c.par3,c.par4,c.udocid,c.status,c.b_assembling,c.b_outofdate,c.tdsort,
c.ordering,
''/*c.DOCBBOBSERVHELPERID*/
from op_co_nakl_dod2v c inner join ( bss1bl.bss b ) on c.docid=b.docid " + " where " + DOCID_FRAG + @";
select 1 as signnamer from bs_doc where " + ISARCHIVE + @"
select content41 from bss/*1bl.bss_str*/ where (case when regexp_like(rtffrag_0,:RNN_PER_REGEXP) = 0 then 1 else 2 end)=3 and bss_str.docid=:DOCID";
        #endregion

        #region Кэширование информации о типах сообщений
        /// <summary>
        /// This cache belongs to one instance rather than being static, so each manager object
        /// keeps its own status descriptions keyed by status id.
        /// </summary>
        private Dictionary<int, RDStatusDescr> _StatusNames;
        #endregion

        #region Константы, используемые при массовой передаче документов с произвольными реквизитами в выражениях
        /// <summary>
        /// Oracle accepts at most 1000 expressions in one IN list, so larger sets of identifiers
        /// have to be split into batches of this size.
        /// </summary>
        private const int IN_ITEMS_MAX = 1000;
        #endregion
    }
}
