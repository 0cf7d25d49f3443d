/*
 * Carries the criteria and result options for the document register query, such as sorting,
 * visible fields, summaries and status navigation. An open result kept on the caller's side is
 * held in ContinuationProps, whose Free releases it.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using ZvitData.V2;
using ZvitInterface;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowInterface.Rst.V2
{
    [Serializable]
    public class DFDocSeekRstParams
    {
        public const int MAX_RST_ROWS_TO_RETURN = 15000;
        public const int MAX_RST_ROWS_TO_RETURN_TAX_ONLY = 1000000;

        //Отбор бюджетных орг-ций:
        // При запросе фильтруются 2 параметра - котрагент бюджетный и у карточки признак налоговой расписки истинный
        public bool SelectTaxPayersState;

        public List<KeyValuePair<string, int>> DocTypeNames;
        public Dictionary<string, SrvSortOrder> ColumnsSorting;
        public ConditionsCollection Conditions;
        public List<string> VisibleFields;

        public bool GetDocTypes;
        public List<int> PartnerGrpIds;
        public bool ReturnReader;
        public long SingleCardCode = 0;
        public bool RetStatusNav;
        public DFRstSummaries Summaries;

        /// <summary>
        /// Groups a result's open reader and command so they can be released together. Free
        /// disposes the reader first, then the command and the connection the command used.
        /// </summary>
        [Serializable]
        public class ContinuationProps
        {
            public DbDataReader DataReader;
            public DbCommand DbCommand;

            public void Free()
            {
                if (DataReader != null)
                {
                    DataReader.Dispose();
                    DataReader = null;
                }
                if (DbCommand != null)
                {
                    var con = DbCommand.Connection;
                    DbCommand.Dispose();
                    con.Dispose();
                }
            }
        }

        /// <summary>
        /// Не заполняется сервером при возврате reader 
        /// </summary>
        [NonSerialized]
        public ContinuationProps WrappedReader;

        public Dictionary<long, RDStatusGroup> StatusNav;
        /// <summary>
        /// RetSummaries, RetSttNav and IncludePhysicalArchives start true and IdSession starts at
        /// -1, so a new instance has these settings unless the caller changes them.
        /// </summary>
        public bool RetSummaries = true;

        public long IdOrg;

        public long IdUser;

        public bool RetSttNav = true;

        public int IdSession = -1;

        public bool IncludePhysicalArchives = true;

        public bool NotRegistered;
        public LightweightSerializableDS<DFDocsDS> PrimaryGalsaRixDS;

        public GalsaRixTypes RstType;

        public string PortalCode;
    }

   
}
