using System;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface;
using ZvitShared.Helpers;

namespace ZvitClientInterface
{
    /// <summary>
    /// The main window of the client as the subsystems see it: its tabs, wait and progress windows,
    /// colours of the subsystems, status line and safe calls from other threads. The document views take it as their zoom
    /// (IZoom): its trackbar and percent.
    /// </summary>
    public partial interface IMainWindow : MELVILIA.DocEngine.OnScreen.IZoom
    {
        /// <summary>The main window as the owner of dialogs.</summary>
        IWin32Window Win32Window { get; }

        /// <summary>The controls open in the tabs of the main window.</summary>
        UserControl[] TabUserControls { get; }

        /// <summary>The width of the main window.</summary>
        int MainWindowWidth { get; }

        /// <summary>True when a hardware key is present.</summary>
        bool HWKeyPresent { get; }

        /// <summary>The contacts of the support service, shown in error messages.</summary>
        string SuppText { get; }

        /// <summary>The phone of the support service.</summary>
        string SuppPhone { get; }

        /// <summary>The licence of the workplace.</summary>
        ZvitInterface.ExeCryptor.LicInfo LicenseInfo { get; }

        /// <summary>The link with the 1C accounting program.</summary>
        ZvitClientInterface.Interop1C.IInterop1C Interop1C { get; }

        /// <summary>True while the date of the licence is valid.</summary>
        bool LicDateValid { get; }

        /// <summary>True while a drop-down of the toolbar is being processed.</summary>
        bool InProcDropDown { get; }

        /// <summary>Shows or hides the zoom of the toolbar.</summary>
        bool tbZoomVisible { get; set; }

        /// <summary>The zoom, in percent, shown on the toolbar.</summary>
        int Percent { get; set; }

        // Wait and progress windows: Show* returns the window, the other calls take it back.
        object ShowWait(string text);
        void HideWait(object wait);
        object ShowWaitCanceled(string text, EventHandler cancel);
        object ShowWaitScreen();
        object ShowWindowWait(Control owner, string text);
        void HideWindowWait(object wait);
        void UpdateWaitCaption(object wait, string text);
        void UpdateWaitCaptionVisibility(object wait, bool visible);
        void LockWait(bool locked);
        object ShowProgress(string text, int max);
        object ShowProgress(string text, string format, int max);
        object ShowProgressCanceled(string text, int max, EventHandler cancel);
        object ShowProgressCanceled(string text, int max, string format, EventHandler cancel);
        object ShowProgressCombined(string text, string format, int max);
        object ShowProgressCombined(string text, string format, int max, EventHandler cancel);
        void UpdateProgress(object progress, int max, int current);
        void UpdateProgress(object progress, int max, int current, string text);
        void UpdateProgressSub(object progress, int max, int current);
        void HideProgress(object progress);
        void ShowWaitCursor();
        void HideWaitCursor();

        // The status line.
        void SetStatusText(string text);
        /// <summary>Shows a message of the 1C add-in (its text and 1C's message type) in the main window.</summary>
        void Add1CError(string text, int type);
        void ShowStatusProgress(string text);
        void UpdateStatusProgress(int max, int current);
        void UpdateStatusProgress(string text, int max, int current);
        void HideStatusProgress();
        void SetPercentTxt(int percent);
        void SetPerName(string text);
        void SetModernText(string text);
        void SetToolTipText(Control control, string text);
        void ShowGlobalToolTip(string title, string text);
        void AddSubPanelWithText(string text);
        void ShowExportStatusPanel(string text);
        void HideExportStatusPanel();
        void AddCustomControlToModernBar(Control control);
        void DeleteCustomControlFromModernBar();

        // Tabs and views.
        /// <summary>Opens the document in a tab of its own in the subsystem.</summary>
        void OpenDocView(ZDocumentImplData doc, SubSystems subSystem);
        void LinkControl(UserControl control);
        void LinkControlBeforeThis(UserControl control);
        void ActivateControl(UserControl control);
        bool CloseControl(UserControl control);
        void MergeToolbar(UserControl control);
        void MergeMenu(UserControl control);
        void SafeDisableMenu(Control owner, string message);
        void EnableSafeDisabledMenu(Control owner);
        UserControl GetCurTab();
        Type CurrentTabControlType();
        void ReloadCurrentCaption();
        void ReloadCurrentCaptionTab();
        bool CheckIsDocOpen(long cardCode);
        bool CloseAllExceptMainMenu();
        void CloseAllExceptMainMenuAndCurrent();
        void BringMainFormToFront();
        void RefreshView(bool onlyCurrent);
        /// <summary>Refreshes the views after an event of this kind; false when nothing was refreshed.</summary>
        bool RefreshViewSpecial(RefreshEventKind kind);
        void LockRefreshView();
        void UnlockRefreshView();
        void BeginMainUpdate();
        void EndMainUpdate();
        int GetLeftPartWidth();
        void SetMenuItemCaption(string name, string caption);

        // Colours of the subsystems.
        SubSystems CurrentSubSystem();
        Color GetSubSysColor(SubSystems subSystem);
        Color GetSubSysSubColor(SubSystems subSystem);
        void ApplySubSysSubColor(SubSystems subSystem, Control control);
        void ApplySubSysSubColor(Color color, Control control);
        /// <summary>Gives the control the sub colour of the subsystem now shown.</summary>
        void ApplySubSysSubColor(Control control);

        // Forms and messages shown safely from any thread.
        T CreateForm<T>(params object[] args) where T : Form;
        DialogResult SafeShowDialog(Form form);
        void SafeDispose(Form form);
        DialogResult SafeMsgBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton);

        // Events about documents, handed to every listener.
        void AddGlobalEventListener(IGlobalEventListener listener);
        void RemoveGlobalEventListener(IGlobalEventListener listener);
        void InvokeGlobalEvent(GlobalEventType eventType, GlobalEventArgs eventArgs);

        // Jobs of the main window that the subsystems start.
        void CheckUnread();
        void CheckNewPatchesOffline();
        void RefreshCertLicInfo();
        void UpdateLicAndView(bool refreshView);
        void ShowCertContBanner();
        void ShowFormInfoSendOrg();
        void EnablePDFExportTimer();
        void RevertAutoprocTimer();
        void HideDefProcQuery();
        bool IsEDRSign();
        bool ChangeCurUser();

        /// <summary>Loads the type from the named assembly of the client.</summary>
        Type RetrieveType(string assemblyName, string typeName);

        /// <summary>Closes the program; false when the user or a check stops it.</summary>
        bool ExitMain(bool check);

        /// <summary>Reloads the mail messages control.</summary>
        void ResetMailMsgCtrl(bool reloadData, bool reloadOnlyExist, bool p3);

        /// <summary>Shows in the status line why an export to PDF was not made.</summary>
        void ShowPDFExportStatusMessage(ZvitShared.Helpers.PdfExportErrorKind kind);
    }
}
