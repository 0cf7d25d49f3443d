/*
 * Base WinForms user control that implements ITabUserControl with default behaviour for every
 * member, so a derived tab control overrides only what it supports. Most methods do nothing or
 * return a fixed neutral value: false, true, null, DateTime.MinValue, EPeriodType.None or a new
 * empty table. IsResourceBlocked is the exception and passes the card code to the shared
 * ObjHelper.GetBlockedResource object. Property setters discard the value, so their getters keep
 * returning the same constant until a subclass overrides both. There is no shared state and no
 * required call order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;
using ZvitInterface;
using Infragistics.Win;
using ZvitData;
using ZvitClientInterface;
using ZvitShared;

namespace EvreTix
{
    public class UCGalsaRixControl : UserControl, ITabUserControl
    {
        public virtual void ApplyPartFilter(int partCode, DocSttFilterVal sttFltr, ZvitInterface.ZFormPartSubSys subSys)
        {
        }

        public virtual bool ApplyPartFilter5(int partCode, ZvitInterface.RstFilter sttFltr, bool hideURead, ZvitInterface.ZFormPartSubSys subSys)
        {
            return false;
        }

        public virtual void SaveView()
        {
        }

        public virtual void DoFind(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
        }

        public virtual ZvitData.RepDS.REPRSTDOCCNTDataTable GetRepRstDocCount(int partCode, bool hideURead, ZvitInterface.ZFormPartSubSys subSys)
        {
            // A new empty table is returned rather than null, so callers can read its rows without
            // a null check.
            return new ZvitData.RepDS.REPRSTDOCCNTDataTable();
        }

        public virtual void RefreshDocCount(int partCode, bool hideURead, ZvitInterface.ZFormPartSubSys subSys)
        {
        }

        public virtual bool LoadPartItems(out Dictionary<int, string> parts)
        {
            // The out value is null whenever the result is false, so callers must test the return
            // value before using parts.
            parts = null;
            return false;
        }

        public virtual ZvitData.RepDS.REPRSTDOCCNTDataTable GetRepRstExpiredDocCount(int partCode, bool hideURead)
        {
            // Same empty-table default as GetRepRstDocCount, so both count queries give callers a
            // usable table.
            return new ZvitData.RepDS.REPRSTDOCCNTDataTable();
        }

        public virtual void ShowUReadMark(bool show)
        {
        }

        public virtual void BlinkTick()
        {
        }

        public virtual byte[] GetFilterConfig()
        {
            // Null here means no stored filter configuration; callers that serialize or compare it
            // must handle null.
            return null;
        }

        public virtual bool GetFilterEnabled()
        {
            return false;
        }

        /// <summary>
        /// Reports success even though the default moves to nothing, so callers cannot tell from
        /// this base that no positioning happened.
        /// </summary>
        public virtual bool PosToDoc(long cardCode)
        {
            return true;
        }

        public virtual void BindEvents()
        {
        }

        public virtual void ReleaseEvents()
        {
        }

        public virtual void GetCurRecInfo(out EPeriodType perType, out DateTime perDate, out FormInfo formInfo, out RstDocPropInfo rstDocPropInfo, out bool emailable)
        {
            formInfo = null;
            // rstDocPropInfo gets a fresh instance while formInfo stays null, so callers must
            // null-check formInfo but can read rstDocPropInfo directly.
            rstDocPropInfo = new RstDocPropInfo();
            perType = ZvitInterface.EPeriodType.None;
            perDate = DateTime.MinValue;
            // Emailable defaults to true, unlike the other neutral values here.
            emailable = true;
        }

        public virtual bool GetCurrentCard(out EPeriodType perType, out DateTime perDate, out DateTime sendDate, out long partCode, out long formCode, out long? cardCode)
        {
            perType = ZvitInterface.EPeriodType.None;
            perDate = DateTime.MinValue;
            sendDate = DateTime.MinValue;
            // The codes -1 and a null cardCode, together with the false result, mark that there is
            // no current card.
            partCode = -1;
            formCode = -1;
            cardCode = null;
            return false;
        }

        public virtual void GotoCard(ZvitInterface.EPeriodType perType, DateTime perDate, DateTime sendDate, long partCode, long formCode, long? cardCode)
        {
        }

        public virtual void OpenCurrentDocument()
        {
        }

        public virtual void MarkCurRowReaded()
        {
        }

        public virtual void ScrollIntoView()
        {
        }

        public virtual void ActivateOperCell(ZvitInterface.DocSendStt sendStt)
        {
        }

        public virtual bool IsResourceBlocked(long cardCode)
        {
            // This is the only default that runs real logic, so a subclass that does not override
            // it still gets a live check.
            return ObjHelper.GetBlockedResource.IsResourceBlocking(cardCode);
        }

        public virtual UltraGridRow[] GetSelectedRowsCommon()
        {
            return null;
        }

        public virtual bool OnlyUread
        {
            get
            {
                return false;
            }
            // The setter ignores its value, so the getter keeps returning false after an
            // assignment.
            set
            {
            }
        }

        public virtual EPeriodType PerType
        {
            get
            {
                return ZvitInterface.EPeriodType.None;
            }
            set
            {
            }
        }

        public virtual DateTime PerDate
        {
            get
            {
                return DateTime.MinValue;
            }
            set
            {
            }
        }

        /// <summary>
        /// Read-only with no setter, and true by default.
        /// </summary>
        public virtual bool ShowStateFilter
        {
            get
            {
                return true;
            }
        }

        public virtual bool CloseQuery()
        {
            return true;
        }

        /// <summary>
        /// Hidden stops the WinForms designer from writing Caption into generated designer code,
        /// since its default value is not stored anyway.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Caption
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        public virtual void RefreshFilter(bool filter)
        {
        }

        public virtual void RefreshView()
        {
        }
    }
}
