/*
 * Carries the search criteria for the document register query. It also carries the open reader and
 * command for a result that stays live and must be released afterwards. The Contains* helpers scan
 * StatusGroups to test whether a status of a given kind was requested. GetConditionValues pulls
 * named values out of the first filter-condition group. Dispose closes the reader, then the
 * command and its connection.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowInterface.Rst
{
    [Serializable]
    public class DFDocSeekRstParams : IDisposable
    {
        public const int MAX_RST_ROWS_TO_RETURN = 15000;

        public List<int> IdOrgList;
        public long IdUser;
        public DateTime? DateFrom;
        public DateTime? DateTo;

        public int? Route;

        public int? XchgCode;

        public List<int> SDocTypes;

        public int? SendStt;
        public int? Status;
        public string PtnEDRPOU;
        public string PtnName;

        public bool? InTrash;           // null = Only not InTrash; 1 = All; 0 = Only InTrash

        public List<List<DFCondition>> FilterConditions;

        public DFStatusRst RstStt;
        public List<long> DocListForCheckIsContainig;
        public List<DFStatusGroup> StatusGroups;

        public bool SelectTaxPayersState; // Отбор бюджетных организаций (Режим с 25.05.17 (будующий))

        public List<RDFilterCondition> ClientFilterConditions;
        public List<KeyValuePair<string, int>> DocTypeNames;
        public Dictionary<string, SortOrder> ColumnsSorting;
        public bool GetDocTypes;
        public List<int> PartnerGrpIds;
        public bool ReturnReader;
        /// <summary>
        /// DataReader and DbCommand hold an open query result, and Dispose is what releases them.
        /// </summary>
        public DbDataReader DataReader;
        public DbCommand DbCommand;

        #region IDisposable Members

        /// <summary>
        /// The reader is released before its command. The command's connection is disposed
        /// explicitly, because disposing a DbCommand does not close the connection it uses.
        /// </summary>
        public void Dispose()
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
        #endregion

        /// <summary>
        /// Returns true at the first status group whose Statuses list holds the value. A null or
        /// empty StatusGroups gives false, and a group with a null Statuses list is skipped.
        /// </summary>
        public bool ContainsStatus(DocStatus status)
        {
            bool contains = false;
            if (StatusGroups != null && StatusGroups.Count > 0)
                foreach (var statusGroup in StatusGroups)
                {
                    var statuses = statusGroup.Statuses;
                    if (statuses == null) continue;
                    if (statuses.Contains(status))
                    {
                        contains = true;
                        break;
                    }
                }
            return contains;
        }
        /// <summary>
        /// Runs the same scan as ContainsStatus, over each group's SendStts list.
        /// </summary>
        public bool ContainsSendStt(DocSendStt stt)
        {
            bool contains = false;
            if (StatusGroups != null && StatusGroups.Count > 0)
                foreach (var statusGroup in StatusGroups)
                {
                    var sendStts = statusGroup.SendStts;
                    if (sendStts == null) continue;
                    if (sendStts.Contains(stt))
                    {
                        contains = true;
                        break;
                    }
                }
            return contains;
        }
        /// <summary>
        /// Runs the same scan over each group's NaklStatuses list.
        /// </summary>
        public bool ContainsNaklStt(NaklStatus naklStt)
        {
            bool contains = false;
            if (StatusGroups != null && StatusGroups.Count > 0)
                foreach (var statusGroup in StatusGroups)
                {
                    var naklStts = statusGroup.NaklStatuses;
                    if (naklStts == null) continue;
                    if (naklStts.Contains(naklStt))
                    {
                        contains = true;
                        break;
                    }
                }
            return contains;
        }
        /// <summary>
        /// True only when StatusGroups is non-empty and every group's NaklStatuses holds at least
        /// one of the four listed statuses. A group with a null list, or with none of the four,
        /// returns false at once. Example: one group with MsmRejected and another with only other
        /// statuses gives false.
        /// </summary>
        public bool ContainsOnlyDpaStts()
        {
            if (StatusGroups != null && StatusGroups.Count > 0)
                foreach (var statusGroup in StatusGroups)
                {
                    var naklStts = statusGroup.NaklStatuses;
                    if (naklStts == null ||
                        !(
                        naklStts.Contains(NaklStatus.InProcessMsmReg)
                        || naklStts.Contains(NaklStatus.MsmRejected)
                        || naklStts.Contains(NaklStatus.InProcessDocRev)
                        || naklStts.Contains(NaklStatus.DocRevErr)
                        ))
                        return false;
                }
            // The loop never runs for a null or empty StatusGroups, so that case ends here with
            // false.
            return StatusGroups != null && StatusGroups.Count > 0;
        }

        /// <summary>
        /// Builds a name-to-value map from conditions[0] only, keeping each condition whose
        /// CondParamExp is in names. The first match stores ConcreteValue, or ValueLB when
        /// ConcreteValue is null. Each later match with the same name appends a comma and
        /// ConcreteValue's text, turning the value into a string. Example: A with ValueLB "x", then
        /// A with ConcreteValue 5, gives "x,5".
        /// </summary>
        public static Dictionary<string, object> GetConditionValues(List<List<DFCondition>> conditions, string[] names)
        {
            var result = new Dictionary<string, object>();
            // With no condition groups the result is an empty map.
            if (conditions.Count == 0)
                return result;

            foreach (var condition in conditions[0])
            {
                if (Array.IndexOf(names, condition.CondParamExp) < 0)
                    continue;
                object val;
                if (result.TryGetValue(condition.CondParamExp, out val))
                {
                     result[condition.CondParamExp] = (val ?? string.Empty) + "," + (condition.ConcreteValue == null ? null : condition.ConcreteValue.ToString());
                }
                else
                {
                    result.Add(condition.CondParamExp, condition.ConcreteValue ?? condition.ValueLB);
                }
            }
            return result;
        }

        public int IdSession = -1;
        public bool IncludePhysicalArchives = true;
        public bool QueryRNNPer;
        public long IdOrg;
    }
}
