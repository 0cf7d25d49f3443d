/*
 * Builds and handles a right-click popup menu for the document control. The actions offered come
 * from the anchor tags in `_PossibleActions`; each becomes a button tool with an icon, and all are
 * grouped under a popup keyed "ContextMenu". A right mouse-up on the control, or on wired picture
 * or text children, shows that popup. The toolbar manager's ToolClick handler then saves editor
 * text, checks the signer or the stored send status where the key needs it, and runs the matching
 * document operation. The rest of the file loads a document and its versions into the version
 * grid, stores text-editor data, adjusts file names and appendix changes reported by the
 * properties viewer, and hands the document's info to an export routine.
 */
using Common.UI;
using MELVILIA.Document;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using static ZvitData.RTFDocDS;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared;
using ZvitShared.Helpers;
using static ZvitInterface.RTFDoc.RTFExtFilesDef;


namespace EvreTix.RTFDoc.RTFView
{
    public partial class UCDoc : UserControl, ITabUserControl2, ITabUserControl, ITabUserControl4, ITabUserClose, ITabPropsDocEditAdapter, ITabUserPopUp
    {
        /// <summary>
        /// Rebuilds the whole toolbar manager on every call, so it has to be called again whenever
        /// `_PossibleActions` changes, as the Revoke branch does. In ribbon interop mode it returns
        /// at once and leaves `_TBManager` untouched.
        /// </summary>
        private void SetContextMenu()
        {
            if (Client.Globals.InteropMode == PrgInteropMode.Ribbon) return;
            // The old manager is unsubscribed before it is disposed, so a replaced manager cannot
            // raise ToolClick into this control and the handler is never attached twice.
            if (_TBManager != null)
            {
                _TBManager.ToolClick -= TbManager_ToolClick;
                _TBManager.Dispose();
            }
            _TBManager = new UltraToolbarsManager();
            _TBManager.ToolClick += TbManager_ToolClick;
            _TBManager.DockWithinContainer = this;
            _TBManager.MenuSettings.PopupStyle = PopupStyle.Flat;
            _TBManager.Style = ToolbarStyle.Office2013;            
            _TBManager.UseOsThemes = DefaultableBoolean.True;
            // The ribbon is hidden and docking, floating, hiding and customizing are all disabled,
            // so the manager only hosts the popup menu and its button tools rather than showing a
            // toolbar.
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
            // Both image sizes are 36×36, matching the 36-pixel size at which the SVG icons are
            // rendered below, so icons look the same whether the small or the large appearance is
            // used.
            _TBManager.ImageSizeLarge = new Size(36, 36);
            _TBManager.ImageSizeSmall = new Size(36, 36);
            // The font is disposed when the method ends; only its name and size are copied into
            // the appearances, so no appearance keeps a reference to the font object.
            using var bigFont = new Font("Verdana", 12F, FontStyle.Regular);
            var fontColor = Color.Black;
            var backColor = Color.White;
            // Основний стиль елементів тулбара
            _TBManager.Appearance.FontData.Name = bigFont.Name;
            _TBManager.Appearance.FontData.SizeInPoints = bigFont.Size;
            _TBManager.Appearance.ForeColor = fontColor;
            _TBManager.Appearance.BackColor = backColor;
            _TBManager.MenuSettings.Appearance.FontData.Name = bigFont.Name;
            _TBManager.MenuSettings.Appearance.FontData.SizeInPoints = bigFont.Size;
            _TBManager.MenuSettings.Appearance.ForeColor = fontColor;
            _TBManager.MenuSettings.Appearance.BackColor = backColor;
            _TBManager.MenuSettings.HotTrackAppearance.ForeColor = fontColor;
            _TBManager.MenuSettings.UseLargeImages = DefaultableBoolean.True;

            // Створення списку элементів меню
            var menu = new List<(string Key, string Caption)>();

            // When `_PossibleActions` is null or empty, the list stays empty and the popup is
            // created with no tools; ShowContextMenuAt then shows nothing.
            if (!string.IsNullOrEmpty(_PossibleActions))
            {
                // The key is the double-quoted href value, and the caption is the shortest text up
                // to the next closing anchor tag, matched case-insensitively; for example `<a
                // href=" Send ">Send &amp; close</a>` yields key "Send" after trimming and caption
                // "Send & close". Because `.` does not match a newline here, an anchor whose text
                // spans a line break is not matched.
                var regex = new System.Text.RegularExpressions.Regex(
                @"<a\s+href\s*=\s*""(?<key>[^""]+)"".*?>(?<caption>.*?)<\/a>",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                foreach (System.Text.RegularExpressions.Match m in regex.Matches(_PossibleActions))
                {
                    string actionKey = m.Groups["key"].Value.Trim();
                    // The caption is HTML-decoded so entities such as &amp; show as plain
                    // characters in the menu; entries with an empty key or caption are dropped.
                    string caption = System.Web.HttpUtility.HtmlDecode(m.Groups["caption"].Value.Trim());
                    if (!string.IsNullOrEmpty(actionKey) && !string.IsNullOrEmpty(caption))
                    {
                        menu.Add((actionKey, caption));
                    }
                }
            }

            // Create buttoms
            foreach (var item in menu)
            {
                // Keys repeated in the action string produce only one tool, from their first
                // occurrence. Keys are also the action keys compared in TbManager_ToolClick, and
                // that comparison is case-sensitive, so they must match the case labels exactly.
                if (!_TBManager.Tools.Exists(item.Key))
                {
                    var btnActionMoveDocToTop = new ButtonTool(item.Key);
                    btnActionMoveDocToTop.SharedProps.Caption = item.Caption;
                    btnActionMoveDocToTop.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
                    // ToolBar
                    var imgPath = item.Key.ToLowerInvariant();
                    if (imgPath == "sendagain") imgPath = "resend";
                    else if(imgPath == "movetotrash") imgPath = "del";
                    else if(imgPath == "check") imgPath = "check_doc";
                    var image = ImageHelper.GetBitmapFromSvgOrNull("ToolBar", imgPath, 36);
                    // When no icon is found the button keeps no image and shows only its caption.
                    if (image != null)
                    {
                        btnActionMoveDocToTop.SharedProps.AppearancesSmall.Appearance.Image = image;
                    }

                    btnActionMoveDocToTop.SharedProps.ToolTipText = item.Caption;
                    btnActionMoveDocToTop.SharedProps.AppearancesSmall.Appearance.FontData.Name = bigFont.Name;
                    btnActionMoveDocToTop.SharedProps.AppearancesSmall.Appearance.FontData.SizeInPoints = bigFont.Size;
                    btnActionMoveDocToTop.SharedProps.AppearancesLarge.Appearance.FontData.Name = bigFont.Name;
                    btnActionMoveDocToTop.SharedProps.AppearancesLarge.Appearance.FontData.SizeInPoints = bigFont.Size;
                    btnActionMoveDocToTop.SharedProps.AppearancesSmall.Appearance.ForeColor = fontColor;
                    btnActionMoveDocToTop.SharedProps.AppearancesSmall.Appearance.BackColor = backColor;

                    _TBManager.Tools.Add(btnActionMoveDocToTop);
                }
            }

            // Головне контекстне меню
            var ctxMenu = new PopupMenuTool("ContextMenu");
            ctxMenu.ForceApplyResources = "SharedPropsInternal";
            ctxMenu.SharedProps.AppearancesSmall.Appearance.FontData.Name = bigFont.Name;
            ctxMenu.SharedProps.AppearancesSmall.Appearance.FontData.SizeInPoints = bigFont.Size;
            ctxMenu.SharedProps.AppearancesLarge.Appearance.FontData.Name = bigFont.Name;
            ctxMenu.SharedProps.AppearancesLarge.Appearance.FontData.SizeInPoints = bigFont.Size;
            ctxMenu.SharedProps.AppearancesSmall.Appearance.ForeColor = fontColor;
            ctxMenu.SharedProps.AppearancesSmall.Appearance.BackColor = backColor;
            // The popup is added to the manager's root tools, after all button tools, because
            // AddTool below creates each menu entry by looking up a key among the manager's root
            // tools.
            _TBManager.Tools.Add(ctxMenu);

            // Create popup menus
            foreach (var menuItem in menu)
            {
                // Skips a key already in the popup so each action appears once.
                if (!ctxMenu.Tools.Exists(menuItem.Key))
                {
                    ctxMenu.Tools.AddTool(menuItem.Key);
                }
            }
        }
        /// <summary>
        /// Handles a right-click on the control's own surface; clicks that land on child controls
        /// reach Child_MouseUp instead, once WireContextMenuToAllChildren has been called.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (e.Button == MouseButtons.Right)
            {
                ShowContextMenuAt(e.Location);
            }
        }

        /// <summary>
        /// The popup is shown only when a manager exists, the "ContextMenu" tool is a popup menu
        /// and it holds at least one entry. If SetContextMenu never built a manager, as in ribbon
        /// mode, or no actions were parsed, the right-click does nothing.
        /// </summary>
        private void ShowContextMenuAt(Point clientPoint)
        {
            if (_TBManager != null && _TBManager.Tools["ContextMenu"] is PopupMenuTool menuTool && menuTool.Tools.Count > 0)
            {
                _TBManager.ShowPopup("ContextMenu");
            }
        }
        /// <summary>
        /// Handles clicks in four stages: a signer pre-check for signing and sending keys, a
        /// stored-status check for send-type keys, a switch that runs the action, and finally a
        /// print-query step for keys the switch does not list. A key matched by none of these does
        /// nothing.
        /// </summary>
        void TbManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            
                if (this.RTFSignerChecker != null)
                {
                    // Keys are compared both as literals and as the names of DocActions enum
                    // members, so "SignHref", "ApproveHref" and "SendDocForTheFirstSignHref" also
                    // pass this check.
                    if (e.Tool.Key == "ToSign" ||
                        e.Tool.Key == DocActions.SignHref.ToString() ||
                        e.Tool.Key == DocActions.ApproveHref.ToString() ||
                        e.Tool.Key == DocActions.SendDocForTheFirstSignHref.ToString() ||
                        e.Tool.Key == "SendAny"
                        )
                    {
                        // Editor content is stored first so the signer check and the operation
                        // that follows work on the text as currently edited.
                        PostDocumentData();
                        // The signer name is checked only in the DocOrg, DocSig and DocAppPro
                        // states. A failed check highlights errors and abandons the click;
                        // otherwise HighlightError is still called and handling goes on.
                        if(this._CurrNav.NavDocData.FDocState == DocState.DocOrg || this._CurrNav.NavDocData.FDocState == DocState.DocSig ||  this._CurrNav.NavDocData.FDocState == DocState.DocAppPro)
                        {
                            if (!SignerChecker.CheckRTFSignerName(RTFSignerChecker,MainNav.NavDocData, Client.Globals.UserID))
                            {
                                HighlightError();
                                return;
                            }
                        }                        
                        HighlightError();
                    }
                }
                if (e.Tool.Key == "Send" || 
                    e.Tool.Key == "SendAgain" || 
                    e.Tool.Key == "Revoke"||
                    e.Tool.Key == "SendDocUrl")
                {
                    // The send status is re-read from the store by card code rather than taken
                    // from the in-memory navigation data. If it is ManPassedToPartner, ManCanceled
                    // or SendStatusAvliable, an error box is shown and the action does not run.
                    var docSttAfterUpdate = ObjHelper.GetReps.GetCardSendSTT(_CurrNav.CardCode);
                    switch (docSttAfterUpdate)
                    {
                        case DocSendStt.ManPassedToPartner:
                        case DocSendStt.ManCanceled:
                        case DocSendStt.SendStatusAvliable:

                               MsgBox.Show("Операція неможлива. Дані оновлено.",MessageBoxButtons.OK,MessageBoxIcon.Error);
                              
                                    return;
                    }
                }
                // Dispatch is by exact, case-sensitive key; a key that has no case label falls
                // through to the print-query check below.
                switch (e.Tool.Key)
                {
                    case "Edit":
                        // After editing, UpdateMenu is called through the explicit
                        // ITabUserControl2 implementation so the menus reflect the new edit state.
                        RtfOp_2_Execute(null);
                        ((ITabUserControl2)this).UpdateMenu();
                        break;
                    case "ToSign":
                        // ToSign and Sign first call UpdateToNormalDoc with the key, then run
                        // their own operation.
                        RtfRstManager.UpdateToNormalDoc(_CurrNav.CardCode, e.Tool.Key);
                        RtfOp_1_Execute(null);
                        break;
                    case "Sign":
                        RtfRstManager.UpdateToNormalDoc(_CurrNav.CardCode, e.Tool.Key);
                        RtfOp_3_Execute(null);
                        ((ITabUserControl2)this).UpdateMenu();
                        break;
                    case "Approve":
                        // Here UpdateToNormalDoc runs only while the send status is still None,
                        // and it takes the card code from NavDocData rather than from the
                        // navigation object.
                        if (this._CurrNav.NavDocData.FDocSendStt == DocSendStt.None)
                        {
                            RtfRstManager.UpdateToNormalDoc(_CurrNav.NavDocData.FCardCode, e.Tool.Key);
                        }

                        // Approve accepts as the last approver (stopAfterApprove) an incoming document
                        // awaiting approval or already sent, or an outgoing one whose signature status
                        // is available; in every other case it runs the ordinary sign operation.
                        if (this._CurrNav.Route == RTFDocRoute.Incoming && (
                            this._CurrNav.NavDocData.FDocSendStt == DocSendStt.SendedStatusAvliable ||
                            this._CurrNav.NavDocData.FDocSendStt == DocSendStt.ApproveStatusAvliable) ||
                            this._CurrNav.Route == RTFDocRoute.Outgoing &&
                            this._CurrNav.NavDocData.FDocSendStt == DocSendStt.SignStatusAvliable)
                        {

                            this.AcceptIncomingDoc(stopAfterApprove: true);
                        }
                        else
                        {
                            RtfOp_3_Execute(null);
                        }

                        break;

                    case "SignHref":
                        if (this._CurrNav.NavDocData.FDocSendStt == DocSendStt.None)
                        {
                            RtfRstManager.UpdateToNormalDoc(_CurrNav.CardCode, e.Tool.Key);
                        }
                        // SignHref and ApproveHref share SignHRef_Execute and differ only in the
                        // status passed: FirstSignerSending for signing, SendersApproveSending for
                        // approving.
                        SignHRef_Execute(null, DocSendStt.FirstSignerSending);

                        break;
                    case "ApproveHref":
                        if (this._CurrNav.NavDocData.FDocSendStt == DocSendStt.None)
                        {
                            RtfRstManager.UpdateToNormalDoc(_CurrNav.NavDocData.FCardCode, e.Tool.Key);
                        }
                        SignHRef_Execute(null, DocSendStt.SendersApproveSending);
                        break;
                    case "SendDocForTheFirstSign":
                        // These two keys only show a message box containing the key itself.
                        MessageBox.Show("SendDocForTheFirstSign");
                        break;
                    case "SendDocForTheFirstSignAction":
                        MessageBox.Show("SendDocForTheFirstSignAction");
                        break;
                    // "sendFS" and "SendDocForTheFirstSignHref" share one Send_internal call with
                    // the flags true and false.
                    case "sendFS":
                    case "SendDocForTheFirstSignHref":

                        this.Send_internal(null, true,false);
                        break;
                    case "Send":
                        RtfRstManager.UpdateToNormalDoc(_CurrNav.CardCode, e.Tool.Key);
                        // Plain Send sets side-sign value 1 on the current navigation object
                        // before sending with Send_internal's default flags.
                        RtfRstManager.SetSideSignInCurrNav(_CurrNav, 1);
                        this.Send_internal(null);
                        break;
                    case "SendAgain":
                        // For a resend, the first flag passed to Send_internal is whether the
                        // document is a first signature to the counterparty; the second flag is
                        // always true.
                        bool isRepeatFst= ZvitShared.Mechanics.RtfDocManagerShared.IsFirstSignToCounterparty(_CurrNav.CardCode);
                        this.Send_internal(null, isRepeatFst, true);
                        break;
                    case "SendAny":
                        // SendAny calls Send directly with the PartnerCanPublished status and
                        // unprocessable set to true.
                        Send(_CurrNav, DocSendStt.PartnerCanPublished, unprocessable: true);
                        break;
                    case "SetEditForReSent":
                        SetEditForReSend();
                        break;
                    case "Accept":
                        // Documents with char code "SEVOVV" use their own accept routine; the
                        // break inside the if keeps AcceptIncomingDoc from also running.
                        if(this._CurrNav.CharCode == "SEVOVV")
                        {
                            accept_sevovv_Execute(null);
                            break;
                        }
                        AcceptIncomingDoc();
                        break;
                    case "Archive":
                        RtfOp_6_Execute(null);
                        break;
                    case "Discuss":
                        // As with Accept, "SEVOVV" documents use their own reject routine instead
                        // of RtfOp_7_Execute.
                        if (this._CurrNav.CharCode == "SEVOVV")
                        {
                            reject_sevovv_Execute(null);
                            break;
                        }
                        RtfOp_7_Execute(null);
                        break;
                    case "Cancel":
                        Cancel_Execute(null);
                        break;

                    case "SetExecuted":
                        this.SetExecuted();
                        break;
                    case "SetRevoked":
                        this.SetRevoked();
                        break;
                    case "SetTerminated":
                        this.SetTerminated();
                        break;
                    case "CheckMail":
                        ZvitClientInterface.Utils.GetMailer().Receive();
                        break;
                    case "MoveToTrash":
                        this.MoveToTrash();
                        break;
                    case "RestoreFromTrash":
                        this.RestoreFromTrash();
                        break;
                    case "MoveDocToArchive":
                        MoveToArchiveAction();
                        break;
                    case "sendKvtAgain":
                        PDRstUtils.SendKvtAgain(new List<long> { this.MainNav.CardCode });
                        break;
                    case "Check":
                        Check();
                        break;
                    case "Revoke":
                        // Only a successful revoke refreshes the view. The possible actions are
                        // re-read from the new send status, the popup is rebuilt from them, the
                        // journal and images are updated and the "send" status item is hidden.
                        if (PDRstUtils.Revoke(new PDRstUtils.DocInfoList {
                            PDRstUtils.GetDocInfo(_CurrNav.CardCode, ObjHelper.GetRTFs.GetSDocType(this._CurrNav.CardCode))
                        }))
                        {
                            _PossibleActions = _CurrNav.RefreshDocSendStt(_PropsTabViewer, _DocOperFilter);
                            SetContextMenu();
                            _PropsTabViewer.UpdateCardJournal();
                            UpdateImages();
                            RTFDocMenus.UpdateMenuStatusVisible(false, new[] { "send" });

                        }
                        break;
                    case "SendDocUrl":
                        // After publishing, the card journal and images are refreshed so the new
                        // publication state shows.
                        OnlinePublishManager.PublishDocuments(new List<long> { _CurrNav.CardCode });
                        _PropsTabViewer.UpdateCardJournal();
                        UpdateImages();

                        break;
                    case "CreateAnswerSev":
                        createAnswer_Execute(null);
                        // CreateAnswerSev returns here, so it skips the print-query check below;
                        // every other case breaks and still reaches it.
                        return;
                }

                // The print-query keys have no switch case and are handled only here. Each of them
                // sends the query with the print status read from the store and cast to PrnQryStt,
                // then refreshes the journal.
                if (e.Tool.Key == PrintDocQueryAction.PQSnd.ToString() ||
                    e.Tool.Key == PrintDocQueryAction.PQStt.ToString() ||
                    e.Tool.Key == PrintDocQueryAction.PQSndAgain.ToString() )
                {
                    PDRstUtils.SendPrintDocQuery(MainNav.CardCode, false, (PrnQryStt)ObjHelper.GetRTFs.GetDocPrnStt(MainNav.CardCode));
                    _PropsTabViewer.UpdateCardJournal();
                }
        }

        /// <summary>
        /// Recursively subscribes Child_MouseUp to every descendant that exists at the time of the
        /// call. Controls added later are not wired, and calling it twice on the same tree attaches
        /// the handler twice. It does nothing in ribbon mode.
        /// </summary>
        private void WireContextMenuToAllChildren(Control root)
        {
            if (Client.Globals.InteropMode == PrgInteropMode.Ribbon) return;
            foreach (Control child in root.Controls)
            {
                child.MouseUp += Child_MouseUp;
                if (child.HasChildren)
                {
                    WireContextMenuToAllChildren(child);
                }
            }
        }
        private void Child_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {                    
                // Only controls whose runtime type name is exactly "ZPictBox" or "UCRtfView" open
                // the menu; right-clicks on any other child are ignored.
                if( sender.GetType().Name=="ZPictBox"|| sender.GetType().Name == "UCRtfView"){   
                    
                    Control ctrl = sender as Control;
                    // Converts the click from the child's coordinates through screen coordinates
                    // into this control's coordinates. For example, a child placed at (10, 20)
                    // inside this control, clicked at (5, 5), gives (15, 25).
                    Point converted = this.PointToClient(ctrl.PointToScreen(e.Location));
                    var tag = ((Control)sender).Tag;
                    if (tag != null)
                    {
                        // The Tag is inspected by reflection. When it has a property named
                        // "MatchedField" with a non-null value the menu is suppressed; a tag
                        // without that property yields null through `?.`, and the menu still
                        // opens.
                        var matchedField = tag.GetType().GetProperty("MatchedField")
                                       ?.GetValue(tag, null);
                        if (matchedField != null)
                            return; // ✋ MatchInfo -> вихід
                    }
                    ShowContextMenuAt(converted);

                }
            }
        }
        /// <summary>
        /// Loads the document through AddDoc, then sets the view mode and pane visibility and fills
        /// the version grid with one row per version, each row tagged with its navigation object.
        /// AfterRowActivate is detached first so that adding rows does not trigger the grid's
        /// row-activation handling.
        /// </summary>
        private void AddTabForTheActiveRow(long cardCode, ZDocumentImplData docImplData, bool readOnlyMode, bool isArchive, bool disableSendPartner)
        {
            // For the counterparty part, the view mode is taken from NextNavViewMode before the
            // document is loaded.
            if (_RtfPartMode == RTFDocPart.CounterParty)
                _CurrDocViewMode = NextNavViewMode;

            ugVersions.AfterRowActivate -= ugVersions_AfterRowActivate;

            AddDoc(cardCode, docImplData, readOnlyMode, isArchive, disableSendPartner);
            // AddDoc is expected to set MainNav. When it stays null the method throws a
            // DocOperationException with the DocumentNotFound code, and no version rows are added.
            if (MainNav==null)
            {
                // Цей документ не знайдено, можливо його було видалено.
                throw new DocOperationException("Документ було видалено іншим користувачем. Будь ласка, оновіть реєстр.")
                {
                    OperErrorCode = DocOperError.DocumentNotFound
                };
            }
            // A document that has an e-form view always opens in EForm mode, overriding the mode
            // chosen above.
            HasEFormView = RTFDocEForm.HasEFormView(MainNav.NavDocData);

            if (MainNav?.NavDocData != null && HasEFormView)
            {
                _CurrDocViewMode = RTFDocNavEnum.EForm;
            }
            if(MainNav != null)
            {
                // The "DogContent" pane is closed when IsDog is null or false, and only if the
                // pane exists; when IsDog is true the pane is left as it is.
                if(MainNav.IsDog == null || MainNav.IsDog.Value== false)
                {
                    if (uDockManager.ControlPanes.Exists("DogContent"))
                    {
                        uDockManager.ControlPanes["DogContent"].Closed = true;
                    }
                }
            }

            var client = ObjHelper.GetRTFs;

            // Archived documents skip the version lookup. A null or empty result produces a single
            // grid row for MainNav and returns.
            var versionDocs = !isArchive ? client.GetVersionDocs(cardCode) : null;

            if (versionDocs is null || versionDocs.Count == 0)
            {

                var row = uDSVersions.Rows.Add(false, CreateVersionListItem(MainNav));
                row.Tag = MainNav;

                // Relies on the grid showing the uDSVersions rows in insertion order, so the row
                // just added is the grid's last row.
                MainNav.DocVersiontGrdRow = ugVersions.Rows[ugVersions.Rows.Count - 1];
                return;
            }


            foreach (RDCARDRow item in versionDocs)
            {
                RTFDocNav? navDocVersion = null;

                // The version whose card code equals the main card reuses MainNav. Every other
                // version is loaded through AddDoc and taken as the last entry in `_DocNavList`.
                if (_MainCardCode == item.CARDCODE)
                    navDocVersion = MainNav;
                else
                {
                    bool version_readOnlyMode = false;
                    string version_charCode = item["CHARCODE"].ToString();

                    // A true result from CheckIsTemplateReadOnly opens that version read-only; the
                    // archive and partner-send flags are passed on unchanged, and no
                    // implementation data is supplied.
                    bool editRights = client.CheckIsTemplateReadOnly(Client.Globals.UserID, version_charCode);
                    if (editRights)
                        version_readOnlyMode = true;

                    AddDoc(item.CARDCODE, null, version_readOnlyMode, isArchive, disableSendPartner);
                    navDocVersion = _DocNavList[_DocNavList.Count - 1];
                }

                var grdRow = uDSVersions.Rows.Add(false, CreateVersionListItem(navDocVersion));
                grdRow.Tag = navDocVersion;

                if (navDocVersion != null)
                    navDocVersion.DocVersiontGrdRow = ugVersions.Rows[ugVersions.Rows.Count - 1];
            }
        }

        private void _PropsTabViewer_PostDocumentData(object sender, EventArgs e)
        {
            PostDocumentData();
        }

        private void PostDocumentData()
        {
            // Nothing is stored for a read-only document.
            if (MainNav.NavDocData.ReadOnly) return;

            // Stops at the first RTF entry. Its data is stored only when its adapter is a
            // TxTextControlAdapter; any other adapter type ends the loop without storing.
            foreach (KeyValuePair<RTFDocNavEnum, ControlAdapter.IRTFDocNavVisualControl> dicItem in CurrNavControl.DicDocNavControl)
            {
                if (dicItem.Key == RTFDocNavEnum.RTF)
                {
                    if (!(dicItem.Value is ControlAdapter.TxTextControlAdapter))
                        break;

                    ControlAdapter.TxTextControlAdapter? txTextControlAdapter = dicItem.Value as ControlAdapter.TxTextControlAdapter;
                    if (txTextControlAdapter is null)
                        break;

                    txTextControlAdapter.StoreData();

                    break;
                }
            }
        }

        private void _PropsTabViewer_EndContentBuild(object sender, BuildContentEventArgs e)
        {
            // For each protocol entry in SendedStatusAvliable status, the file name becomes OUTID
            // plus ".XML" in upper case, so "ab12" gives "AB12.XML". A missing or empty OUTID
            // leaves the name unchanged.
            foreach (var item in e.ProtoData)
            {
                if (item.Status == DocSendStt.SendedStatusAvliable)
                {
                    string outId = this._PropsTabViewer.DocData.GetDocumentInstance().GetStringValue("OUTID") ?? string.Empty;

                    if (!string.IsNullOrEmpty(outId))
                        item.FileName = (outId + ".XML").ToUpper();
                }
            }
        }

        private void _PropsTabViewer_AppendixTabChanged(IList<RtfAppendixe> appendixItems)
        {
            // Appendix changes are forwarded only when the current navigation has an EForm
            // control; otherwise they are ignored.
            if (CurrNavControl.DicDocNavControl.TryGetValue(RTFDocNavEnum.EForm, out var visualControl))
            {
                visualControl.AppendixChanged(appendixItems);
            }
        }

        public void send_to_1C_Execute(ToolBase tool)
        {
            // Returns without action when there is no main document or data, when SDOCTYPE is
            // DBNull or zero, or when no document info is found. Otherwise it passes a one-item
            // list to the PDRstUtils routine of the same name.
            if (this.MainNav == null || this.MainNav.NavDocData == null)
                return;

            var dicData = ObjHelper.GetRTFs.GetRDCardFieldsData(this.MainNav.NavDocData.FCardCode, new[] { "SDOCTYPE" });

            if (dicData["SDOCTYPE"] == DBNull.Value)
                return;

            // Convert.ToInt16 throws an OverflowException for a stored value outside the 16-bit
            // range, before the zero check is reached.
            var crSdoc = Convert.ToInt16(dicData["SDOCTYPE"]);

            if (crSdoc == 0)
                return;

            var docInfo = PDRstUtils.GetDocInfo(this.MainNav.NavDocData.FCardCode, (SDoc)crSdoc);

            if (docInfo == null)
                return;

            PDRstUtils.send_to_1C_Execute(new PDRstUtils.DocInfoList
            {
                docInfo
            });
        }
    }
}
