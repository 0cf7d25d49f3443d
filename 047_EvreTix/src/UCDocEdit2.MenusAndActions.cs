/*
 * Builds a right-click popup of document actions and sets which of the main window's menu and
 * toolbar tools are enabled or visible, based on document state and access checks.
 * SetDefaultActionLabels asks a helper for an action string of anchor tags and stores it in
 * _PossibleActions. It then calls SetContextMenu, which parses the anchors into ButtonTools and a
 * "ContextMenu" popup, and WireContextMenuToAllChildren, which hooks right-button mouse-up on
 * every descendant control. Tool clicks go to ActionExecute with the anchor's href as the key. The
 * other methods look up main-window tools by name, so they act only on tools already merged in by
 * MergeMenuToMain or MergeToolbarToMain.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using static EvreTix.RTFDoc.PDRstUtils;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;

namespace EvreTix;


public partial class UCDocEdit2: UserControl, IDocumentOperation, ITabUserControl4, ITabUserControl2, ITabUserControl, IMenuProc, IUCDocEdit, IDisposable, ITabPropsDocEditAdapter, ICustomToolCaption, ITabUserClose, ITabUserPopUp
{
    /// <summary>
    /// Rebuilds the toolbar manager from scratch on each call. The old manager is unhooked and
    /// disposed first, so repeated calls neither stack ToolClick handlers nor keep stale tools. It
    /// must run after _PossibleActions is set, because the buttons and popup items come only from
    /// that string.
    /// </summary>
    private void SetContextMenu()
    {
        if (_TBManager != null)
        {
            _TBManager.ToolClick -= TbManager_ToolClick;
            _TBManager.Dispose();
        }
        _TBManager = new UltraToolbarsManager();

        _TBManager.ToolClick += TbManager_ToolClick;
        _TBManager.DockWithinContainer = this;
        _TBManager.MenuSettings.PopupStyle = PopupStyle.Style2003;
        _TBManager.Style = ToolbarStyle.Office2003;
        _TBManager.UseOsThemes = DefaultableBoolean.True;
        _TBManager.Ribbon.Visible = false;
        _TBManager.ShowFullMenusDelay = 0;
        _TBManager.ShowQuickCustomizeButton = false;
        _TBManager.ShowToolTips = true;
        _TBManager.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;
        _TBManager.ToolbarSettings.AllowDockBottom = DefaultableBoolean.False;
        _TBManager.ToolbarSettings.AllowDockLeft = DefaultableBoolean.False;
        _TBManager.ToolbarSettings.AllowDockRight = DefaultableBoolean.False;
        _TBManager.ToolbarSettings.AllowDockTop = DefaultableBoolean.False;
        _TBManager.ToolbarSettings.AllowFloating = DefaultableBoolean.False;
        _TBManager.ToolbarSettings.AllowHiding = DefaultableBoolean.False;
        _TBManager.ToolbarSettings.FillEntireRow = DefaultableBoolean.True;
        _TBManager.ToolbarSettings.ToolDisplayStyle = ToolDisplayStyle.ImageAndText;
        // Both image sizes are 36 to match the 36-pixel SVG bitmaps requested for each button
        // further down.
        _TBManager.ImageSizeLarge = new Size(36, 36);
        _TBManager.ImageSizeSmall = new Size(36, 36);

        // Шрифт і кольори
        using var globalFont = new Font("Verdana", 12, FontStyle.Regular);
        // greenColor actually holds black. It is the text colour for the manager, the menus, the
        // buttons and the popup.
        var greenColor = Color.Black;
        var appBackColor = Color.White;
        // Only the font's Name and Size are copied into the appearances, so disposing globalFont
        // at method end does not affect them.
        _TBManager.Appearance.FontData.Name = globalFont.Name;
        _TBManager.Appearance.FontData.SizeInPoints = globalFont.Size;

        _TBManager.Appearance.ForeColor = greenColor;
        _TBManager.Appearance.BackColor = appBackColor;
        
        _TBManager.MenuSettings.Appearance.FontData.Name = globalFont.Name;
        _TBManager.MenuSettings.Appearance.FontData.SizeInPoints = globalFont.Size;
        _TBManager.MenuSettings.Appearance.ForeColor = greenColor;
        _TBManager.MenuSettings.Appearance.BackColor = appBackColor;
        _TBManager.MenuSettings.HotTrackAppearance.ForeColor = greenColor;
        _TBManager.MenuSettings.UseLargeImages = DefaultableBoolean.True;

        // Розбираємо посилання дій з HTML
        var parsedActions = new List<(string Key, string Caption)>();
        if (!string.IsNullOrEmpty(_PossibleActions))
        {
            // Captures the href value as key and the inner text as caption, ignoring any other
            // attributes. For <a href="sign">Sign &amp; send</a>, key is "sign" and the decoded
            // caption is "Sign & send". Without Singleline, an anchor that spans a line break does
            // not match.
            var regex = new Regex(@"<a\s+href\s*=\s*""(?<key>[^""]+)"".*?>(?<caption>.*?)<\/a>", RegexOptions.IgnoreCase);
            foreach (Match m in regex.Matches(_PossibleActions))
            {
                var key = m.Groups["key"].Value.Trim();
                var caption = HttpUtility.HtmlDecode(m.Groups["caption"].Value.Trim());
                // Anchors with a blank key or a blank caption are dropped and get no button.
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(caption))
                {
                    parsedActions.Add((key, caption));
                }
            }
        }
        foreach (var (Key, Caption) in parsedActions)
        {
            // The manager is new, so this only skips repeated keys within the parsed list. The
            // first caption for a key wins.
            if (_TBManager.Tools.Exists(Key))
                continue;

            var t = new ButtonTool(Key)
            {
                SharedProps =
                {
                    Caption = Caption,
                    DisplayStyle = ToolDisplayStyle.ImageAndText
                }
            };
            // Some action keys map to image names that differ from the key. For example,
            // "SendAgain" becomes "sendagain" and then "resend". Keys that are not remapped use
            // their lower-cased form.
            var imageKey = Key.ToLowerInvariant();
            if (imageKey == "sendagain") imageKey = "resend";
            else if (imageKey == "movetotrash") imageKey = "del";
            else if (imageKey == "check") imageKey = "check_doc";
            var img = global::Common.UI.ImageHelper.GetBitmapFromSvgOrNull("ToolBar", imageKey, 36);
            // When no image is found, the button shows its caption alone.
            if (img != null)
            {
                t.SharedProps.AppearancesSmall.Appearance.Image = img;
            }
            
            t.SharedProps.ToolTipText = Caption;

            t.SharedProps.AppearancesSmall.Appearance.FontData.Name = globalFont.Name;
            t.SharedProps.AppearancesSmall.Appearance.FontData.SizeInPoints = globalFont.Size;

            t.SharedProps.AppearancesLarge.Appearance.FontData.Name = globalFont.Name;
            t.SharedProps.AppearancesLarge.Appearance.FontData.SizeInPoints = globalFont.Size;

            t.SharedProps.AppearancesSmall.Appearance.ForeColor = greenColor;
            t.SharedProps.AppearancesSmall.Appearance.BackColor = appBackColor;

            _TBManager.Tools.Add(t);
        }

        // Контекстне меню: PopupMenu з тих же ключів
        var popup = new PopupMenuTool("ContextMenu")
        {
            ForceApplyResources = "SharedPropsInternal"
        };

        popup.SharedProps.AppearancesSmall.Appearance.FontData.Name = globalFont.Name;
        popup.SharedProps.AppearancesSmall.Appearance.FontData.SizeInPoints = globalFont.Size;

        popup.SharedProps.AppearancesLarge.Appearance.FontData.Name = globalFont.Name;
        popup.SharedProps.AppearancesLarge.Appearance.FontData.SizeInPoints = globalFont.Size;

        popup.SharedProps.AppearancesSmall.Appearance.ForeColor = greenColor;
        popup.SharedProps.AppearancesSmall.Appearance.BackColor = appBackColor;
        // The popup is added to the manager before its items, and the buttons were added earlier,
        // so the keys in AddTool below resolve to the root tools already in the manager.
        _TBManager.Tools.Add(popup);

        // Заповнюємо субтулзи
        foreach (var (Key, Caption) in parsedActions)
        {
            if (popup.Tools.Exists(Key))
                continue;
            // Adds an instance of the root ButtonTool with this key, so the popup item shares its
            // caption, image and click routing.
            popup.Tools.AddTool(Key);
        }
    }
    
    void TbManager_ToolClick(object sender, ToolClickEventArgs e)
    {
        // Clicks on toolbar buttons and on popup items both arrive here. The key passed on is the
        // href parsed from _PossibleActions.
        ActionExecute(e.Tool.Key);
    }

    void ShowContextMenuAt(Point clientPoint)
    {
        // The popup is shown only when it has at least one item, so an empty action string
        // produces no menu.
        if (_TBManager.Tools["ContextMenu"] is PopupMenuTool popup &&
            popup.Tools.Count > 0)
        {
            _TBManager.ShowPopup("ContextMenu");
        }
    }
    
    /// <summary>
    /// Only right-button releases on controls whose runtime type name is exactly PictureBox or
    /// Panel open the menu. Subclasses with other type names are ignored.
    /// </summary>
    void Child_MouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            if (sender.GetType().Name == "PictureBox" || sender.GetType().Name == "Panel")
            {
                var ctrl = sender as Control;
                // An I-beam cursor means the pointer is over editable text, so the menu is
                // suppressed there.
                if (ctrl.Cursor.ToString().Equals("[Cursor: IBeam]"))
                {
                    return;
                }
                // Converts the click point from the child's coordinates to screen coordinates and
                // then to this control's coordinates.
                var pntSrceen = ctrl.PointToScreen(e.Location);
                var pntClient = this.PointToClient(pntSrceen);
                ShowContextMenuAt(pntClient);
            }
        }
    }

    /// <summary>
    /// Recurses through all descendants that exist at call time. Removing the handler before adding
    /// it keeps exactly one subscription per control, even though SetDefaultActionLabels rewires on
    /// every call.
    /// </summary>
    private void WireContextMenuToAllChildren(Control root)
    {
        foreach (Control ctrl in root.Controls)
        {
            ctrl.MouseUp -= Child_MouseUp;
            ctrl.MouseUp += Child_MouseUp;
            if (ctrl.HasChildren)
            {
                WireContextMenuToAllChildren(ctrl);
            }
        }
    }

	private void SetDefaultActionLabels()
	{
		string head = string.Empty;
		string text = string.Empty;
		string actions = string.Empty;
        // In the DocFlowGov subsystem, the current send status and status are copied into the card
        // row before GovQryHelper reads it. Its out parameters come in the order text, actions,
        // head.
        if (_SubSystem == SubSystems.DocFlowGov)
		{
			FDocData.FCardData.SENDSTT = (int)FDocData.FDocSendStt;
			FDocData.FCardData.STATUS = (int)FDocData.FStatus;
			_PossibleActions = GovQryHelper.SetActionLabels(FDocData.FCardData, FDocData.FTmpl.FTmplData.EMAILABLE != 0, true, FDocData.EnableOp, (_ScriptsMenu != null) && (_ScriptsMenu.MenuItems.Count > 0), out text, out actions, out head);
		}
		else
		{
			// The document counts as signed when FLAGS is not null and has bit 0x1 or bit 0x80000
			// set. For example, FLAGS = 0x80001 and FLAGS = 0x80000 give true, while FLAGS = 0x2
			// gives false.
			bool isSigned = FDocData.FCardData.IsFLAGSNull() == false && ((FDocData.FCardData.FLAGS & 1) == 0x1 || (FDocData.FCardData.FLAGS & 0x80000) == 0x80000);
			bool inTrash = FDocData.FCardData.INTRASH > 0;
            // A null IDREPCODE is passed as 0.
            var idrepcode = FDocData.FCardData.IsIDREPCODENull() ? 0L : FDocData.FCardData.IDREPCODE;
            var movetype = FDocData.FCardData.MOVETYPE;

			_PossibleActions = DocPropsHelper.SetDefaultActionLabels(FDocData.FCardCode, FDocData.FormCode, FDocData.FDocSendStt, FDocData.FStatus, FDocData.EnableOp,
				isSigned, _ScriptsMenu != null && _ScriptsMenu.MenuItems.Count > 0, IsFSSMainForm, FDocData.FTmpl.AllowSendWithError,
				FDocData.FTmpl.FTmplData.EMAILABLE != 0, inTrash, idrepcode, movetype,
				false, 
				true, 
				out head, out text, out actions, _SubSystem, FDocData.DisabledMenuItemsList);
		}
        // The context menu is rebuilt immediately after _PossibleActions changes, so it always
        // reflects the labels just computed.
        SetContextMenu();
        WireContextMenuToAllChildren(this);

        if (_isQryParentOrChild && idParentOrChild != 0L)
        {
            actions = actions + DocEditAction.DOT + DocEditAction.QryOpen;
        }
        // The NDLimited fallback is used only when nothing was produced. A QryOpen entry appended
        // just above is enough to prevent it.
        if (actions.Trim() == string.Empty)
        {
            actions = DocEditAction.NDLimited;
        }
        ultraLabelDocState.Text = head;
        // These export and fill entries are appended after the fallback check. A C11001… document
        // with no other actions therefore gets NDLimited followed by these three entries.
        if (!FDocData.FCardData.IsCHARCODENull() && FDocData.FCardData.CHARCODE.StartsWith("C11001"))
        {
            actions = actions + DocEditAction.DOT + DocEditAction.FillC1100101Dod;
            actions = actions + DocEditAction.BR + DocEditAction.DOT + DocEditAction.ExpC1100101ToJSON;
            actions = actions + DocEditAction.BR + DocEditAction.DOT + DocEditAction.ExpC1100101ToJSONPaper;
        }

        // Without USDOCMAIN, only the header label is updated. The caption text and the action
        // string are not shown anywhere.
        if (USDOCMAIN != null)
        {
            if (USDOCMAIN.CurDoc.Doc.IsArchivedDoc)
            {
                // For archived documents, both actions and text are passed by ref and may be
                // rewritten before they are displayed.
                PossibleActionsPreparer.SetArchivesActionIfNeeded(USDOCMAIN.CurDoc.Doc.FCardCode, ref actions, ref text);
            }
            USDOCMAIN.SetStateCaption(text);
            USDOCMAIN.SetStateActions(actions);
        }
    }

    private void ClearActionLabels()
	{
		lblAction.Value = string.Empty;
	}

	public virtual void EnableScriptActionList(bool enable)
	{
		_ = ZvitClientInterface.Client.Globals.MainWindow;
	}

	public virtual void EnableDocEditCtrlActions(bool enable)
	{
	}

	/// <summary>
	/// Sets the main window's add, delete, copy, print, export and primary-document tools for the
	/// current document. EditParams.OnUpdateMenu and the e-form run after the defaults are applied,
	/// and the excise and waybill check at the end overrides both branches.
	/// </summary>
	public virtual void EnableDocReestrActions(bool enable_add, bool enable_del, bool enable_copy)
	{
		IMainWindow mwin = ZvitClientInterface.Client.Globals.MainWindow;
		ToolBase menuItemByName = mwin.GetMenuItemByName("add");
		ButtonTool buttonToolByName = mwin.GetButtonToolByName("add");
		ToolBase menuItemByName2 = mwin.GetMenuItemByName("del");
		ButtonTool buttonToolByName2 = mwin.GetButtonToolByName("del");
		ToolBase menuItemByName3 = mwin.GetMenuItemByName("copy");
		ButtonTool buttonToolByName3 = mwin.GetButtonToolByName("copy");
        bool check_visible = true;
		// Government query requests and answers, warning queries and certificate request forms
		// must not offer add. The tool is disabled and also hidden, through check_visible.
		if (enable_add && this.Doc != null && !this.Doc.FCardData.IsCHARCODENull())
		{
			if (NaklFunction.IsAnswerGovQryMainTypes(this.Doc.FormCode, this.Doc.FCardData.CHARCODE) || NaklFunction.isRequestGovQryMainTypes(this.Doc.FormCode, this.Doc.FCardData.CHARCODE) || NaklFunction.isRequestGovQry(GovQryType.Warn, this.Doc.FormCode, this.Doc.FCardData.CHARCODE) || NaklFunction.isAnswerGovQry(GovQryType.Warn, this.Doc.FormCode, this.Doc.FCardData.CHARCODE) || CertReqFunction.IsCertReqForm(this.Doc.FormCode))
			{
				enable_add = false;
                check_visible = false;
			}
		}
		// Delete survives only when the document is editable or archived. The next check forces it
		// back to true for any document that is not in the trash. For example, a read-only,
		// non-archived document with INTRASH = 0 still gets delete enabled.
		enable_del = enable_del && (!ReadOnly || FDocData.FDocSendStt == DocSendStt.Archived) ;
		if (FDocData != null && FDocData.FCardData.INTRASH == 0)
		{
            //видалення дозволено тільки якщо документ не у корзині
			enable_del = true;
		}
		menuItemByName2.SharedProps.Enabled = enable_del;
		menuItemByName3.SharedProps.Enabled = enable_copy;
		ToolBase menuItemByName4 = mwin.GetMenuItemByName("addprimarydoc");
		ToolBase buttonToolByName4 = mwin.GetButtonToolByName("addprnakl");
		ToolBase buttonToolByName5 = mwin.GetButtonToolByName("addprdodnakl");
		ToolBase buttonToolByName6 = mwin.GetButtonToolByName("addprnakl22");
		ToolBase buttonToolByName7 = mwin.GetButtonToolByName("addprdodnakl22");
		// Print and PDF export are governed here only for covering and RNN forms. An explicit
		// "print" entry in DisabledMenuItemsList takes precedence over the access checks.
		if (FDocData != null && (NaklFunction.IsCoveringForm(FDocData.FormCode) || NaklFunction.IsRNNForm(FDocData.FormCode)))
		{
			bool can_print;
			if (FDocData.DisabledMenuItemsList != null && FDocData.DisabledMenuItemsList.Contains("print"))
			{
				can_print = false;
			}
			else
            {
				if (NaklFunction.IsRNNForm(FDocData.FormCode))
				{
					can_print = SubSystemAccess.IsAccess(SubSystems.UserGeneralDocRNNForms, SettingsType.UploadData);
				}
				else
                {
					// ShowMsg is false so the access check answers silently through CanAccess
					// instead of notifying the user.
					AccessSettingsEventArgs e2 = new AccessSettingsEventArgs
					{
						SettingsType = SettingsType.UploadData,
						ShowMsg = false
					};
					_EditParams.OnAccessSettingCheck(this, e2);
					can_print = e2.CanAccess;
				}
			}
			ToolBase menuItemByName5 = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("print");
			if (menuItemByName5 != null)
			{
				menuItemByName5.SharedProps.Visible = can_print;
				menuItemByName5.SharedProps.Enabled = can_print;
			}
			ToolBase menuItemByName6 = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("exportPDF");
			if (menuItemByName6 != null)
            {
				menuItemByName6.SharedProps.Visible = can_print;
				menuItemByName6.SharedProps.Enabled = can_print;
			}
		}
		// This branch applies when edit params exist, the subsystem is not e-mail, and there is
		// either no document or a covering form. In that case add is always hidden, and copy and
		// the primary-document tools follow AddDataNakl access.
		if (this._EditParams != null && _SubSystem != SubSystems.ExchangeEMail && (FDocData == null || NaklFunction.IsCoveringForm(FDocData.FormCode)))
		{
			AccessSettingsEventArgs e = new AccessSettingsEventArgs
			{
				SettingsType = SettingsType.AddDataNakl,
				ShowMsg = false
			};
			this._EditParams.OnAccessSettingCheck(this, e);
			bool can_add = e.CanAccess;
			ButtonTool buttonToolByName8 = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("copy");
            buttonToolByName8.SharedProps.Visible = can_add;
            buttonToolByName8.SharedProps.Enabled = can_add;
			// The primary-document menu item and the four addpr… buttons are offered only with add
			// access and only when the form is neither excise nor waybill.
			menuItemByName4.SharedProps.Enabled = can_add && !this.IsExciseForm && !this.IsWaybillForm;
			menuItemByName4.SharedProps.Visible = can_add && !this.IsExciseForm && !this.IsWaybillForm;
			buttonToolByName4.SharedProps.Enabled = can_add && !this.IsExciseForm && !this.IsWaybillForm;
			buttonToolByName5.SharedProps.Visible = can_add && !this.IsExciseForm && !this.IsWaybillForm;
			buttonToolByName4.SharedProps.Visible = can_add && !this.IsExciseForm && !this.IsWaybillForm;
			buttonToolByName6.SharedProps.Visible = can_add && !this.IsExciseForm && !this.IsWaybillForm;
            buttonToolByName6.SharedProps.Enabled = can_add && !this.IsExciseForm && !this.IsWaybillForm;
			buttonToolByName5.SharedProps.Enabled = can_add && !this.IsExciseForm && !this.IsWaybillForm;
			buttonToolByName7.SharedProps.Visible = can_add && !this.IsExciseForm && !this.IsWaybillForm;
            buttonToolByName7.SharedProps.Enabled = can_add && !this.IsExciseForm && !this.IsWaybillForm;
            menuItemByName.SharedProps.Enabled = false;
            buttonToolByName.SharedProps.Enabled = false;
            menuItemByName.SharedProps.Visible = false;
            buttonToolByName.SharedProps.Visible = false;
			// The same event-args variable is reused for a second check. DeleteDataPreparation
			// access now decides the del button's visibility, and edit is hidden outright.
			e = new AccessSettingsEventArgs
			{
				SettingsType = SettingsType.DeleteDataPreparation,
				ShowMsg = false
			};
			this._EditParams.OnAccessSettingCheck(this, e);
			can_add = e.CanAccess;
            ToolBase menuItemByName8 = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("del");
            if (menuItemByName8 != null)
			{
				menuItemByName8.SharedProps.Visible = can_add;
				menuItemByName8.SharedProps.Enabled = can_add;
			}
			ToolBase menuItemByName9 = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("edit");
			if (menuItemByName9 != null)
			{
				menuItemByName9.SharedProps.Visible = false;
				menuItemByName9.SharedProps.Enabled = false;
			}
		}
		else
		{
			// Outside that case, the primary-document tools are hidden. Add follows enable_add and
			// check_visible as adjusted above.
			menuItemByName4.SharedProps.Enabled = false;
			menuItemByName4.SharedProps.Visible = false;
			buttonToolByName4.SharedProps.Enabled = false;
			buttonToolByName5.SharedProps.Visible = false;
			buttonToolByName4.SharedProps.Visible = false;
			buttonToolByName5.SharedProps.Enabled = false;
			buttonToolByName6.SharedProps.Visible = false;
			buttonToolByName6.SharedProps.Enabled = false;
			buttonToolByName7.SharedProps.Visible = false;
			buttonToolByName7.SharedProps.Enabled = false;
            menuItemByName.SharedProps.Enabled = enable_add;
            buttonToolByName.SharedProps.Enabled = enable_add;
            menuItemByName.SharedProps.Visible = check_visible;
            buttonToolByName.SharedProps.Visible = check_visible;
		}
		buttonToolByName2.SharedProps.Enabled = enable_del;
		buttonToolByName3.SharedProps.Enabled = enable_copy;
		if (this.EditParams != null)
		{
			// Runs after the defaults so that handlers of the editing parameters can adjust the
			// tools further.
			this.EditParams.OnUpdateMenu(this, null);
		}
		if (this.IsEFormMode)
		{
			this.eForm.UpdateMenu();
		}
		// Excise, waybill and excise licence forms never show add, whatever the branches above
		// decided. The lookups are null-checked here, so missing tools are skipped.
		if (FDocData != null && _SubSystem != SubSystems.ExchangeEMail && (this.IsExciseForm || this.IsWaybillForm || NaklFunction.IsExicseLicenseForm(FDocData.FormCode)))
		{
			ToolBase menuItemByName11 = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("add");
			if (menuItemByName11 != null)
			{
				menuItemByName11.SharedProps.Enabled = false;
				menuItemByName11.SharedProps.Visible = false;
			}
			ButtonTool buttonToolByName9 = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("add");
			if (buttonToolByName9 != null)
			{
				buttonToolByName9.SharedProps.Enabled = false;
				buttonToolByName9.SharedProps.Visible = false;
			}
		}
	}

    /// <summary>
    /// Disables every menu item and button named in the document's DisabledMenuItemsList. Names
    /// that match no tool are skipped, and nothing is ever re-enabled here.
    /// </summary>
    private void DocDisabledMenuItemsList()
    {
        IMainWindow mwin = ZvitClientInterface.Client.Globals.MainWindow;
        if (FDocData != null && FDocData.DisabledMenuItemsList != null)
        {
            foreach (var DisabledMenuItemName in FDocData.DisabledMenuItemsList)
            {
                ToolBase menuItemByName9 = mwin.GetMenuItemByName(DisabledMenuItemName);
                ButtonTool buttonToolByName9 = mwin.GetButtonToolByName(DisabledMenuItemName);

                if (menuItemByName9 != null)
                {
                    menuItemByName9.SharedProps.Enabled = false;
                }
                if (buttonToolByName9 != null)
                {
                    buttonToolByName9.SharedProps.Enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// Hides every menu item and button named in InVisibleMenuItemsList. Like the disabling pass,
    /// it only hides and never shows a tool again.
    /// </summary>
    private void DocMakeInVisibleMenuItemsList()
    {
        IMainWindow mwin = ZvitClientInterface.Client.Globals.MainWindow;
        if (FDocData != null && FDocData.InVisibleMenuItemsList != null)
        {
            foreach (var InVisibleMenuItemName in FDocData.InVisibleMenuItemsList)
            {
                ToolBase menuItemByName9 = mwin.GetMenuItemByName(InVisibleMenuItemName);
                ButtonTool buttonToolByName9 = mwin.GetButtonToolByName(InVisibleMenuItemName);

                if (menuItemByName9 != null)
                {
                    menuItemByName9.SharedProps.Visible = false;
                }
                if (buttonToolByName9 != null)
                {
                    buttonToolByName9.SharedProps.Visible = false;
                }
            }
        }
    }

    public virtual void RefreshDocSendStt()
	{
        _ = ZvitClientInterface.Client.Globals.MainWindow;
        SetActionLabels();
        //Відразу при відкритті картки треба наносити QR
        if (viewVisualDocument != null)
            PrintingBase.SetDocInfoQR(ZvitClientInterface.Client.Globals.Ctx, Doc, viewVisualDocument.VisualDocument);
        PrintingBase.FillSigners(ZvitClientInterface.Client.Globals.Ctx, true, Doc, RebuildReport, false);
        if (viewVisualDocument != null)
        {
            // The page count is captured before RebuildReport, so currPageCount holds the count
            // from the previous layout.
            currPageCount = viewVisualDocument.Report.PrintPageCount;
            viewVisualDocument.RebuildReport();
        }
        // Resetting this flag makes the send-possibility check run again after the status change.
        _DocInfo.SendPossiblityChecked = false;
        if (FDocData != null && FDocData.FDocSendStt != 0 && NaklFunction.IsCoveringForm(FDocData.FormCode))
        {
            ObjHelper.GetNakl.GetNaklSendStatuses(FDocData.FCardCode, FDocData.FormCode, out var send_dpa, out var send_person);
            // Negative statuses returned by the lookup are replaced with 100. For example,
            // send_dpa = -1 is stored as 100, and send_dpa = 3 stays 3.
            _DocInfo.SendDpa = send_dpa < 0 ? 100 : send_dpa;
            _DocInfo.SendPerson = send_person < 0 ? 100 : send_person;
        }
    }

	public virtual void RefreshDocSignImages(DocJournalDS.CARDJOURNALOPERDataTable cardJournal)
	{
        PrintingBase.RefreshDocSignImages(ZvitClientInterface.Client.Globals.Ctx, FDocData, viewVisualDocument, signImageList);
        // In e-form mode the visual report is not redrawn after the sign images are refreshed.
        if (!this.IsEFormMode)
		{
			viewVisualDocument.RedrawReport();
		}
	}

    private void MenuItemRecieveMessage_Click(object sender, EventArgs e)
    {
        ZvitClientInterface.Utils.GetMailer().Receive(false);
    }
	
    /// <summary>
    /// Shows the edit, check, sign and send buttons according to the document's EnableOp flags. For
    /// example, EnableOp = EditDoc | SignDoc shows btEdit and btSign and hides btCheck and btSend.
    /// btShowNotes is always hidden when present.
    /// </summary>
    private void ApplyOperationButtonsVisible()
	{
        if (FDocData == null)
        {
            return;
        }
        IMainWindow mwin = ZvitClientInterface.Client.Globals.MainWindow;
        ButtonTool buttonToolByName = mwin.GetButtonToolByName("btEdit");
        if (buttonToolByName != null)
        {
            buttonToolByName.SharedProps.Visible = (FDocData.EnableOp & DocEditOp.EditDoc) == DocEditOp.EditDoc;
        }
        buttonToolByName = mwin.GetButtonToolByName("btCheck");
        if (buttonToolByName != null)
        {
            buttonToolByName.SharedProps.Visible = (FDocData.EnableOp & DocEditOp.CheckDoc) == DocEditOp.CheckDoc;
        }
        buttonToolByName = mwin.GetButtonToolByName("btSign");
        if (buttonToolByName != null)
        {
            buttonToolByName.SharedProps.Visible = (FDocData.EnableOp & DocEditOp.SignDoc) == DocEditOp.SignDoc;
        }
        buttonToolByName = mwin.GetButtonToolByName("btSend");
        if (buttonToolByName != null)
        {
            buttonToolByName.SharedProps.Visible = (FDocData.EnableOp & DocEditOp.SendDoc) == DocEditOp.SendDoc;
        }
        buttonToolByName = mwin.GetButtonToolByName("btShowNotes");
        if (buttonToolByName != null)
        {
            buttonToolByName.SharedProps.Visible = false;
        }
        // In preview mode, the main window takes over this control's zoom control and shows the
        // current zoom. The zoom toolbar is hidden for e-forms.
        if (_OpenMode == DocOpenMode.Preview)
        {
            ZvitClientInterface.Client.Globals.MainWindow.SetZoomCtrl(ultraTBZoom);
            SetStatusPercent(Zoom);
        }
        if (_OpenMode == DocOpenMode.Preview)
        {
            ZvitClientInterface.Client.Globals.MainWindow.tbZoomVisible = !IsEFormMode;
        }
        // Runs last, so the document's own invisible list overrides any visibility set above.
        DocMakeInVisibleMenuItemsList();
	}

	public void MergeMenuToMain()
	{
        // The merge comes first because ApplyOperationButtonsVisible finds tools by name in the
        // main window.
        ZvitClientInterface.Client.Globals.MainWindow.MergeMenu(this);
        ApplyOperationButtonsVisible();
	}

    public void MergeToolbarToMain()
    {
        ZvitClientInterface.Client.Globals.MainWindow.MergeToolbar(this);
        ApplyOperationButtonsVisible();
    }

    public void RestoreScroll()
    {
        // -1 marks a scroll offset that was never saved, and both offsets must be saved before
        // they are restored. They are written to the properties and then applied together through
        // SetNewScrollPosition.
        if (viewVisualDocument != null && PreVScroll != -1 && PreHScroll != -1)
        {
            viewVisualDocument.VScrollValue = PreVScroll;
            viewVisualDocument.HScrollValue = PreHScroll;
            viewVisualDocument.SetNewScrollPosition(PreVScroll, PreHScroll);
        }
    }
}
