/*
 * Declares the contracts a tab-hosted view can implement to take part in closing, refreshing,
 * menus, popups and filters, plus a dictionary window contract. ITabUserControl is the base and
 * ITabUserControl2 adds UpdateMenu; the other numbered and back-page variants each extend
 * ITabUserControl2 with one concern, so a view opts in by implementing just those it needs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTree;

namespace EvreTix
{
    /// <summary>
    /// Exposes the filter config and enabled flag twice, as methods and as properties.
    /// </summary>
    public interface FilterParamsProvider
    {
        byte[] GetFilterConfig();
        bool GetFilterEnabled();
        byte[] FilterConfig { get; }
        bool FilterEnabled { get; }
    }

    public delegate void HideSelectBtnHandler(bool isHide);

    public interface IConditionalFullyUpdatingTab
    {
        bool NeedUpdate(ZvitShared.Helpers.RefreshEventKind eventKind);
        void RefreshRst(bool onlyLoadData);
    }

    public interface ICustomToolCaption
    {
        void ChangeToolsCaption();
    }

    public interface IFilterConfigOperator
    {
        void UpdateFilterConfig();
        void LoadFilterConfig();
    }

    public interface IInteractiveDictionary
    {
        bool TryCloseControl(Form f);
    }

    public interface ITabDocTabsCreatingListener
    {
        void AddDoc(long cardCode);
    }

    public interface ITabUserClose
    {
        /// <summary>
        /// userData is passed by ref, so TryCloseControl can set it and a later
        /// CloseControlQueryUser call can be given the same object.
        /// </summary>
        CloseControlResult TryCloseControl(ref object userData);
        bool CloseControlQueryUser(object userData);
    }

    public interface ITabUserControl
    {
        bool CloseQuery();
        string Caption { get; set; }
        void RefreshView();
    }

    /// <summary>
    /// ITabUserControl3 to 6 and ITabUserControlBackPage each derive from this, not from each
    /// other, so a view needing two of them implements both.
    /// </summary>
    public interface ITabUserControl2 : ITabUserControl
    {
        void UpdateMenu();
    }

    public interface ITabUserControl3 : ITabUserControl2
    {
        string CustomCaption { get; set; }
    }

    public interface ITabUserControl4 : ITabUserControl2
    {
        bool TabChanging();
    }

    public interface ITabUserControl5 : ITabUserControl2
    {
        void BeforeDropDownPopup();
        void AfterCloseUpPopup();
    }

    public interface ITabUserControl6 : ITabUserControl2
    {
        bool TabDeactivated();
    }

    public interface ITabUserControlBackPage : ITabUserControl2
    {
        void OnDocTabClosed(long cardCode);
        bool IsDocInReestr(long cardCode);
        /// <summary>
        /// Set-only: callers can push the selected card code but not read it back through this
        /// interface.
        /// </summary>
        long SelCardCode { set; }
    }

    public interface ITabUserControlPopupOnly
    {
        string[] PopupToolKeys();
    }

    public interface ITabUserControlSubSystem
    {
        ZvitInterface.SubSystems GetSubSystem();
        bool UsedFRTmpl();
    }

    public interface ITabUserPopUp
    {
        /// <summary>
        /// Overloaded by control type, so the overload is chosen at compile time from the
        /// argument's static type.
        /// </summary>
        PopupEnabledResult PopUpOn(UltraTree ctrl);
        PopupEnabledResult PopUpOn(UltraGrid ctrl);
        PopupEnabledResult PopUpOn(UltraMonthViewSingle ctrl);
    }

    public interface ITabUserRefresh
    {
        bool RefreshOnSelect { get; }
    }

    public interface IUCGalsaRixMain5
    {
        void LoadPropsTabs();
        void DisablePropsTab();
        void EnablePropsTab();
        bool DocSubSysLicensed { get; }
    }

    /// <summary>
    /// SelectEvent and HideSelectEvent are set-only, so each assignment gives one handler that
    /// cannot be read or combined through this interface; GetSprRecord returns one name-to-value
    /// record and GetSprRecords a list of them.
    /// </summary>
    internal interface IZvitSprWindow : IDisposable
    {
        void InitSpr(Dictionary<string, object> dictParam);
        Dictionary<string, object> GetSprRecord();
        List<Dictionary<string, object>> GetSprRecords();
        EventHandler SelectEvent { set; }
        HideSelectBtnHandler HideSelectEvent { set; }
        string lblDictName { get; }
        bool isEmptyDict { get; }
        DataRow GetCurrentRow();
        bool IsFind();
    }
}
