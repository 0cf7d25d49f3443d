/*
 * Shows an RTF document template, mostly read-only, in several views that are switched by the
 * stage tab strip: the template text in the text control, a mode-oriented view, an
 * operation-planning view, the script editor, a rendered preview, the XSD schema and the
 * template's own properties. ReLoadTmplContent is the entry point. It disposes the templates held
 * so far, fills the header editors, adds the part's system-schema columns to the document class,
 * builds the field tree, loads the RTF into _TxTC and then reapplies the selected stage.
 * _RTFDocTmplDataList keeps the parent template at index 0 and any linked appendix templates after
 * it. _ActiveTmplIndex chooses which entry ActualRtfTmpl and ActualRtfDoc return, and every view
 * reads through those two properties. The field tree, the text fields and the property pane are
 * kept in step by event handlers; these are detached whenever the code itself moves the caret or
 * rebuilds the tree, so those changes do not feed back into the selection logic.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolTip;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using MELVILIA.Document.Script;
using TXTextControl;
using EvreTix.RTFDoc.RTFDsgn.RTFFieldPropsHandlers;
using ZvitShared.TextControl.RTFFieldPropsHandlers;
using SelectedTabChangedEventArgs = Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs;
using Infragistics.Win;
using ZvitShared.TextControl;
using ZvitShared;
using ZvitClientInterface;
using TreeNodeFindHandler = Common.UI.Ultra.TreeNodeFindHandler;
using Infragistics.Win.UltraWinListView;
using MELVILIA.Common;
using EvreTix.RTFDoc.RTFView;
using EvreTix.RTFDoc.RTFView.ControlAdapter;
using MELVILIA.Config;

namespace EvreTix.RTFDoc.RTFDsgn
{
    using Utils = ZvitClientInterface.Utils;
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCRtfGalsaRixDsgn : UserControl
    {
        #region Private fields
        /// <summary>
        /// Holds the loaded templates. Index 0 is the parent template that ReLoadTmplContent passes
        /// in, and LoadLinkedDocs appends each opened appendix template after it. ReLoadTmplContent
        /// disposes every entry together with its document before clearing the list.
        /// </summary>
        private List<ZRTFTemplateImplData> _RTFDocTmplDataList = new List<ZRTFTemplateImplData>();
        /// <summary>
        /// Position in _RTFDocTmplDataList of the template currently shown. ReLoadTmplContent and
        /// LoadTmplContent reset it to 0, and SwitchToDogDod sets it with IndexOf when the user
        /// picks another item in the linked-documents list.
        /// </summary>
        private int _ActiveTmplIndex;
        /// <summary>
        /// The template every view works on. It is null until a template has been loaded, because
        /// the list is empty then.
        /// </summary>
        private ZRTFTemplateImplData ActualRtfTmpl
        {
            get
            {
                // An empty list means nothing has been loaded yet, which happens for example while
                // the constructor builds the child views.
                if (_RTFDocTmplDataList.Count == 0)
                    return null;
                return _RTFDocTmplDataList[_ActiveTmplIndex];
            }
        }
        /// <summary>
        /// Always the first entry, so it stays on the parent template when an appendix is active.
        /// The Dog-part checks and the XSD lookup use it so that they refer to the parent and not
        /// to the appendix being shown.
        /// </summary>
        private ZRTFTemplateImplData ParentRtfTmpl
        {
            get
            {
                if (_RTFDocTmplDataList.Count == 0)
                    return null;
                return _RTFDocTmplDataList[0];
            }
        }
        /// <summary>
        /// The document object of the active template. It is null before the first load, which is
        /// why the constructor hands null to the child views and they get the real document later
        /// through ResetRtfDocData.
        /// </summary>
        public RTFDocument ActualRtfDoc
        {
            get
            {
                if (ActualRtfTmpl == null)
                    return null;
                return ActualRtfTmpl.RtfDocTmpl;
            }
        }
        /// <summary>
        /// Child views that are created once in the constructor, docked into uPanelContainer and
        /// brought to the front one at a time by the SwitchTo methods.
        /// </summary>
        private UCMOriented _UCMOriented;
        private UCRTFXSDSchema _UCRTFXSDSchema;
        private UCOpPlanningDsgn _UCOpPlanning;
        /// <summary>
        /// System fields of the current firm. The table is filled once in the constructor and is
        /// not refreshed on reload. LoadFieldsTree uses its column names to classify a property as
        /// a system field, and LoadSysShemaTree takes values from its first row.
        /// </summary>
        private readonly DataTable _SysFldTable;
        /// <summary>
        /// The MAIN table of the system-field schema for the active template's part.
        /// LoadTmplContent disposes and replaces it, and LoadRtfFields turns its columns into
        /// document properties. It is null until the first load, and SysDocsShema_AfterActivate
        /// checks for that.
        /// </summary>
        private DataTable _RTFSysFldShema;
        /// <summary>
        /// Replaced only when the schema data set contains a DOCROUTE table. Otherwise it keeps the
        /// table from an earlier load, or the empty one created here.
        /// </summary>
        private DataTable _TTNSidesShema = new DataTable();
        /// <summary>
        /// The view currently in front. Each SwitchTo method sets it, and SetInputForNodeProps and
        /// the clause selection read it to decide whether to move the caret in _TxTC or to select a
        /// cell in the mode-oriented view.
        /// </summary>
        private ViewKind _CurrentView;
        /// <summary>
        /// The RTF text last loaded into _TxTC, after old field syntax has been converted.
        /// </summary>
        private string _FormatRtf;
        /// <summary>
        /// Drives the field-property pane. Each selection hands it a new provider through
        /// SetNewPropInfoProvider. While its CancelValidate is true, tree activation is refused and
        /// document properties are not pushed.
        /// </summary>
        private readonly DsgnRtfPropInfoAdapter1 _EditPropHandler;
        /// <summary>
        /// Starts at Stage2. It is afterwards parsed from the Tag of the clicked tab and decides
        /// what SwitchSelectedStage shows.
        /// </summary>
        private Stages _SelectedStage;
        /// <summary>
        /// Height of the tab strip in its collapsed form. It is captured once after
        /// InitializeComponent, and ShowTmplProps restores it after Stage6 has stretched the strip
        /// over the whole control.
        /// </summary>
        private int _TabHeaderHeight;
        /// <summary>
        /// Bind each tree to its search box. They are cleared when the tree content changes and
        /// disposed together with the control.
        /// </summary>
        private TreeNodeFindHandler _DocShemaTreeFindHandler;
        private TreeNodeFindHandler _SysShemaTreeFindHandler;

        /// <summary>
        /// External scroll bars for _TxTC, since the designer turns off the control's own
        /// ScrollBars. ProcessResize recalculates the ranges after each load.
        /// </summary>
        OuterControlScroll _Scroll;
        ScrollControlAdapter _ScrollAdapter;
        #endregion

        #region Constructors
        /// <summary>
        /// Конструктор класу
        /// </summary>
        public UCRtfGalsaRixDsgn()
        {
            // The view and stage are set before the designer code runs, so the first stage switch
            // starts from the template view with Stage2.
            _CurrentView = ViewKind.Template;
            _SelectedStage = Stages.Stage2;
            InitializeComponent();

            // The eighth tab, tagged Stage8 for the XSD view, is shown only when InZvit is set.
            // ReLoadTmplContent applies the same rule again.
            uTabStripStages.Tabs[7].Visible = Client.Globals.InZvit;

            int prDpi, soDpi;
            // Only the first DPI value is used below, as the resolution for the external scroll
            // calculation.
            WinApi.GetSystemDPI(out prDpi, out soDpi);

            _Scroll = new OuterControlScroll(_TxTC, prDpi);
            // Connects the designer's two scroll bars to _TxTC through the scroll model.
            _ScrollAdapter = new ScrollControlAdapter(scrollBarHoriz, scrollBarVert, _Scroll);

            // Read here, after the designer has sized the strip, so ShowTmplProps can shrink it
            // back to exactly this height.
            _TabHeaderHeight = uTabStripStages.Height;
            // The label name passed here is the caption label that the designer places inside
            // uPanelFieldProp.
            _EditPropHandler = new DsgnRtfPropInfoAdapter1(uPanelFieldProp, "ultraLabel5");
            // Loaded once for the firm current at construction. Switching firms does not update
            // it.
            _SysFldTable = ObjHelper.GetReps.FillSysFields(Client.Globals.CurrentFirm);

            uTabStripStages.DrawFilter = new TabDrawFilter();

            // ActualRtfDoc is still null at this point, so the view starts empty. LoadTmplContent
            // later supplies the document through ResetRtfDocData.
            _UCMOriented = new UCMOriented(ActualRtfDoc, UCMOrientedBase.Mode.ReadOnlyMode, false, true);
            _UCMOriented.Dock = DockStyle.Fill;
            _UCMOriented.Parent = uPanelContainer.ClientArea;
            // Each child view is sent to the back as it is added. The SwitchTo methods then decide
            // which one ends up on top.
            _UCMOriented.SendToBack();
            // Lets a click in the mode-oriented view select the matching node in the field tree.
            _UCMOriented.SelectedShemaItemChangedEvent += SelectedShemaItemChanged;

            _UCOpPlanning = new UCOpPlanningDsgn(ActualRtfDoc, DsgnPlanningMode.DsgnReadOnlyMode);
            _UCOpPlanning.Dock = DockStyle.Fill;
            _UCOpPlanning.Parent = uPanelContainer.ClientArea;
            _UCOpPlanning.SendToBack();

            _UCRTFXSDSchema = new UCRTFXSDSchema();
            _UCRTFXSDSchema.Dock = DockStyle.Fill;
            _UCRTFXSDSchema.Parent = uPanelContainer.ClientArea;
            _UCRTFXSDSchema.SendToBack();

            LoadSettings();
            // The system schema tree depends only on the firm fields and the reference-book list,
            // not on a template, so it is built a single time here.
            LoadSysShemaTree();
            // The scroll bars are raised again because the child views were just added on top of
            // them.
            scrollBarHoriz.BringToFront();
            scrollBarVert.BringToFront();

            // Each search box searches only its own tree.
            _DocShemaTreeFindHandler = new TreeNodeFindHandler(trStruct, uTxEdFind);
            _SysShemaTreeFindHandler = new TreeNodeFindHandler(trSysShema, uTxEdFindSys);

            System.Drawing.Image nextImg, nextImgFill;
            // The icon source depends on the interop mode. The first branch uses the same bitmap
            // for the normal and the hover state, while the default branch renders two separate
            // SVG images at size 36.
            switch (Client.Globals.InteropMode)
            {
                case PrgInteropMode.ProgWith1C:
                    nextImg = Common.UI.ImageHelper.GetBitmap("ToolBar1C", "find_next", 16);
                    nextImgFill = Common.UI.ImageHelper.GetBitmap("ToolBar1C", "find_next", 16);
                    break;
                default:
                    nextImg = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "find_next", 36);
                    nextImgFill = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "find_next_Fill", 36);
                    break;
            }
            // "FindNext" is the key of the editor button that the designer adds to both search
            // boxes.
            ZvitUi.InitEditorButtonHover(uTxEdFind, "FindNext", nextImg, nextImgFill);
            ZvitUi.InitEditorButtonHover(uTxEdFindSys, "FindNext", nextImg, nextImgFill);
        }
        #endregion

        #region Private methods
        internal void LoadSettings()
        {
        }

        /// <summary>
        /// Writes the dock manager's pane layout as XML to ConfigFileName, overwriting any existing
        /// file.
        /// </summary>
        internal void SaveSettings()
        {
            string localFilePath = ConfigFileName;
            uDockManagerRst.SaveAsXML(localFilePath);
        }

        private string ConfigFileName
        {
            // Combines the local settings folder with the runtime type name, for example
            // "UCRtfGalsaRixDsgn.config". GetType returns the runtime type, so a derived control
            // would write to its own file.
            get { return Path.Combine(Client.Globals.GetSettingsLocalPath(), this.GetType().Name + ".config"); }
        }

        /// <summary>
        /// Replaces everything shown with the given template. The argument must not be null: with
        /// an empty list ActualRtfTmpl is null, and LoadTmplContent reads its properties straight
        /// away. The order of the steps matters, because the tree must exist before the text is
        /// loaded and highlighted, and the content must exist before the stage is applied.
        /// </summary>
        public void ReLoadTmplContent(ZRTFTemplateImplData rtfDocTmplData)
        {
            // The property pane is cleared first so that no provider is left pointing at the
            // documents disposed below.
            if (_EditPropHandler != null)
                _EditPropHandler.ClearContent();
            // Disposes every held template, appendices included, together with its document.
            foreach (ZRTFTemplateImplData tmplData in _RTFDocTmplDataList)
            {
                if (tmplData.RtfDocTmpl != null)
                    tmplData.RtfDocTmpl.Dispose();
                tmplData.Dispose();
            }
            _RTFDocTmplDataList.Clear();
            // With the list cleared, the template added next lands at index 0 and becomes both the
            // parent and the active template.
            _ActiveTmplIndex = 0;
            LoadTmplContent(rtfDocTmplData);
            // The seventh tab, tagged Stage7 for operation planning, is shown only when the parent
            // template belongs to the Dog part.
            uTabStripStages.Tabs[6].Visible = ParentRtfTmpl.RTFPart == RTFDocPart.Dog;
            // The linked-documents pane is closed on every reload. LoadLinkedDocs is what opens it
            // again.
            ShowHidePane("DogDod", false);
            // Runs after LoadTmplContent because LightFieldsInTree needs the field tree that
            // LoadTmplContent builds.
            LoadTxTextControlContent();
            // Applies the remembered stage again, so the user stays on the same tab with the new
            // content.
            SwitchSelectedStage();
            // With no field selected yet, the pane shows the template's document-level properties.
            SetInputForDocProps();
            LightTxFieldsInDoc(true);
            // The old search position referred to nodes that no longer exist.
            _DocShemaTreeFindHandler.Clear();
            // The fourth tab, tagged Stage4 for the script view, is hidden by the designer and
            // made visible once a template is loaded.
            uTabStripStages.Tabs[3].Visible = true;
            SplitLastTable();
            // The content size has changed, so the external scroll ranges are recomputed.
            _Scroll.ProcessResize();
            uTabStripStages.Tabs[7].Visible = Client.Globals.InZvit;
        }

        /// <summary>
        /// Acts only when the last page holds no text. It then places the caret just before the
        /// start of that page and, if the caret is inside a table that can be split there, splits
        /// the table after that row. The field and caret handlers are detached so that these caret
        /// moves do not select tree nodes or replace the property pane. The finally block
        /// reattaches them even if the split throws.
        /// </summary>
        private void SplitLastTable()
        {
            // Indexing the page collection with its own Count selects the page numbered Count,
            // which is the last page.
            TXTextControl.Page page = _TxTC.GetPages()[_TxTC.GetPages().Count];
            if (page != null && page.Length == 0)
            {
                try
                {
                    _TxTC.TextFieldEntered -= txTC_TextFieldEntered;
                    _TxTC.InputPositionChanged -= txTC_InputPositionChanged;
                    // Steps two positions back from the start of the empty page, so the caret sits
                    // at the end of the content on the previous page.
                    _TxTC.InputPosition = new InputPosition(page.Start - 2);
                    TXTextControl.Table table = _TxTC.Tables.GetItem();
                    if (table != null && table.CanSplit)
                        table.Split(TableAddPosition.After);
                }
                finally
                {
                    _TxTC.TextFieldEntered += txTC_TextFieldEntered;
                    _TxTC.InputPositionChanged += txTC_InputPositionChanged;
                }
            }
        }

        /// <summary>
        /// Releases the active template and its document and blanks every view and header editor.
        /// The document is disposed before the template because it is reached through the template.
        /// </summary>
        public void ClearContent()
        {
            if (ActualRtfDoc != null)
                ActualRtfDoc.Dispose();
            if (ActualRtfTmpl != null)
                ActualRtfTmpl.Dispose();

            _UCMOriented.ClearContent();
            _UCOpPlanning.ClearContent();
            trStruct.Nodes.Clear();
            _EditPropHandler.ClearContent();
            // Scintilla rejects text changes while IsReadOnly is set, so the flag is lifted just
            // long enough to clear the editor.
            VBScriptEditor.IsReadOnly = false;
            VBScriptEditor.Text = string.Empty;
            VBScriptEditor.IsReadOnly = true;
            // Detached so that emptying the text does not raise a caret event that would load
            // document properties. LightTxFieldsInDoc and SplitLastTable attach the handler again
            // in their finally blocks on the next load.
            _TxTC.InputPositionChanged -= txTC_InputPositionChanged;
            _TxTC.Text = string.Empty;

            TXTextDesktopControlAdapter tcAdapter = null;
            // The preview adapter, if any, is a child of the container that SwitchToEditPreview
            // added. Its document data is cleared here, but the adapter is left in place.
            foreach (Control ctrl in uPanelContainer.ClientArea.Controls)
            {
                if (ctrl is TXTextDesktopControlAdapter)
                    tcAdapter = ctrl as TXTextDesktopControlAdapter;
            }
            if (tcAdapter != null && ActualRtfDoc != null)
                FormRTFDsgn.ClearDocData(tcAdapter.Controller.DocImpl);

            edCharCode.Text = string.Empty;
            edCaption.Text = string.Empty;
            edComment.Text = string.Empty;
            edTmplGrp.Text = string.Empty;
            edCrtUser.Text = string.Empty;
            // Setting Value to null leaves the date editors empty instead of showing the
            // designer's default date.
            edCrtDate.Value = null;
            edModUser.Text = string.Empty;
            edModDate.Value = null;
        }

        /// <summary>
        /// A non-null argument appends a new template. ReLoadTmplContent only passes one after
        /// clearing the list, so it is at index 0. A null argument reloads the entry already chosen
        /// by _ActiveTmplIndex, which is how SwitchToDogDod switches between appendices.
        /// </summary>
        private void LoadTmplContent(ZRTFTemplateImplData rtfDocTmplData)
        {
            if (rtfDocTmplData != null)
            {
                _RTFDocTmplDataList.Add(rtfDocTmplData);
                _ActiveTmplIndex = 0;
            }
            edCharCode.Text = ActualRtfTmpl.CharCode;
            edCaption.Text = ActualRtfTmpl.Caption;

            // The part name is found by matching FormPart against every part code. If several rows
            // match, the last one wins; if none matches, PartName keeps its previous value.
            foreach (ZvitData.RTFDocDS.RDPARTRow dsRow in ObjHelper.GetRTFTmpl.GetParts())
            {
                if (dsRow.CODE == ActualRtfTmpl.FormPart)
                    ActualRtfTmpl.PartName = dsRow.NAME;
            }
            edTmplGrp.Text = ActualRtfTmpl.PartName;
            edComment.Text = ActualRtfTmpl.Comment;
            // A negative CrtUser means no creator is recorded, so both the user and the date
            // fields are blanked. When the user lookup returns no rows, the user text is left
            // unchanged.
            if (ActualRtfTmpl.CrtUser >= 0)
            {
                ZvitData.UsersDS.UserDataTable dataTable = ObjHelper.GetUser.GetUserData(ActualRtfTmpl.CrtUser);
                if (dataTable != null && dataTable.Count > 0)
                    edCrtUser.Text = dataTable[0]["FIO"].ToString();
                edCrtDate.Value = ActualRtfTmpl.CrtDate;
            }
            else
            {
                edCrtUser.Text = string.Empty;
                edCrtDate.Value = null;
            }
            // Handled the same way as the creator: a negative ModUser blanks the modifier's user
            // and date fields.
            if (ActualRtfTmpl.ModUser >= 0)
            {
                ZvitData.UsersDS.UserDataTable dataTable = ObjHelper.GetUser.GetUserData(ActualRtfTmpl.ModUser);
                if (dataTable != null && dataTable.Count > 0)
                    edModUser.Text = dataTable[0]["FIO"].ToString();
                edModDate.Value = ActualRtfTmpl.ModDate;
            }
            else
            {
                edModUser.Text = string.Empty;
                edModDate.Value = null;
            }
            // The schema table of the previous load is disposed before it is replaced.
            if (_RTFSysFldShema != null)
                _RTFSysFldShema.Dispose();
            // The schema depends on the template's part. The MAIN table is required, and DOCROUTE
            // is used only if the data set contains it.
            DataSet dataSet = ObjHelper.GetRTFTmpl.GetSysFldShema(ActualRtfTmpl.RTFPart);
            _RTFSysFldShema = dataSet.Tables["MAIN"];
            if (dataSet.Tables.Contains("DOCROUTE"))
                _TTNSidesShema = dataSet.Tables["DOCROUTE"];
            // Must run before LoadFieldsTree, because the tree is built from the document class
            // properties that LoadRtfFields has just added.
            LoadRtfFields();
            trStruct.Nodes.Clear();
            LoadFieldsTree();
            // Both child views are pointed at the document of the newly active template.
            _UCMOriented.ResetRtfDocData(ActualRtfDoc);
            _UCOpPlanning.ResetRtfDocData(ActualRtfDoc);
            // Clears the modified flags so that values set by code do not count as user edits.
            edCharCode.Modified = false;
            edCaption.Modified = false;
            edComment.Modified = false;

            // Activating the first node raises AfterActivate, because LoadFieldsTree has
            // reattached the handler, and so fills the property pane for that node.
            trStruct.ExpandAll();
            if (trStruct.Nodes.Count > 0)
                trStruct.ActiveNode = trStruct.Nodes[0];
            // Puts the caret at the start of the text without a selection.
            _TxTC.Select(0, 0);
        }

        /// <summary>
        /// For a Dog-part parent, fills the linked-documents list: the parent item and its clauses
        /// first, then one item per template link, each followed by its own clauses. Every linked
        /// template is opened and appended to _RTFDocTmplDataList, so it can be disposed later. The
        /// selection handler is detached while the list is rebuilt, so the final selection of the
        /// parent item does not trigger a template switch. For any other part, the tab and the pane
        /// are hidden.
        /// </summary>
        private void LoadLinkedDocs()
        {
            if (ParentRtfTmpl.RTFPart == RTFDocPart.Dog)
            {
                uTabStripStages.Tabs[6].Visible = true;
                ShowHidePane("DogDod", true);

                uListViewDogList.BeginUpdate();
                try
                {
                    uListViewDogList.ItemSelectionChanged -= uListViewDogList_ItemSelectionChanged;
                    uListViewDogList.Items.Clear();
                    var item = new UltraListViewItem(ParentRtfTmpl.Caption, new object[0]);
                    item.Tag = new DogItemData(ParentRtfTmpl);
                    // Random GUID keys keep item keys unique even when two captions are the same.
                    item.Key = Guid.NewGuid().ToString();
                    uListViewDogList.Items.Add(item);

                    RTFDocMain.LoadRtfDocClauses(ParentRtfTmpl, uListViewDogList);

                    // Numbers the linked items from 1. Links with a code of 0 or less are skipped
                    // and take no number, so links with codes 15, 0 and 22 produce items 1 and 2.
                    int i = 1;
                    foreach (ZvitData.RTFTmplDS.RDTMPLLINKSRow dsRow in ParentRtfTmpl.TmplDS.RDTMPLLINKS)
                    {
                        if (dsRow.DSTTMPLCODE > 0)
                        {
                            // Opens the linked template for the current user. This happens for
                            // every link each time the list is built.
                            ZRTFTemplateImplData rtfDocTmplData = ObjHelper.GetRTFTmpl.OpenRTFTemplate(dsRow.DSTTMPLCODE, dsRow.ISUSER, Client.Globals.UserID);
                            _RTFDocTmplDataList.Add(rtfDocTmplData);
                            
                            var childItem = new UltraListViewItem(string.Format("    Додаток{0}", i), new object[0]);
                            childItem.Tag = new DogItemData(rtfDocTmplData);
                            childItem.Key = Guid.NewGuid().ToString();
                            uListViewDogList.Items.Add(childItem);

                            RTFDocMain.LoadRtfDocClauses(rtfDocTmplData, uListViewDogList);
                            
                            i++;
                        }
                    }

                    // Selects the parent item while the handler is still detached, so the active
                    // template stays unchanged.
                    uListViewDogList.SelectedItems.Add(item, true);
                }
                finally
                {
                    uListViewDogList.ItemSelectionChanged += uListViewDogList_ItemSelectionChanged;
                    uListViewDogList.EndUpdate();
                }
            }
            else
            {
                uTabStripStages.Tabs[6].Visible = false;
                ShowHidePane("DogDod", false);
            }
        }

        /// <summary>
        /// Does nothing if no pane has the given key. The keys used here, "FieldProperty" and
        /// "DogDod", are the ones the designer gives the panes.
        /// </summary>
        internal void ShowHidePane(string paneKey, bool val)
        {
            if (uDockManagerRst.ControlPanes.Exists(paneKey))
                uDockManagerRst.ControlPanes[paneKey].Closed = !val;
        }

        private void LoadTxTextControlContent()
        {
            // A template without an RTF schema is treated as empty text, and old field syntax is
            // converted before loading.
            _FormatRtf = ActualRtfDoc.RTFReport.RTFShema ?? string.Empty;
            _FormatRtf = RtfFieldsHelper.ReplaceOldFields(_FormatRtf);
            TxControlSetRtf(_TxTC, _FormatRtf);
            LightFieldsInTree();
        }

        /// <summary>
        /// Задає шаблонну строку TXTC (з тегами)
        /// </summary>
        /// <returns>Повертає чи було успішно встановленно строку</returns>
        private bool TxControlSetRtf(TextControl tc, string rtf)
        {
            // Returns false for an empty string and leaves the control untouched, so the text of
            // the previous template stays in _TxTC.
            if (!string.IsNullOrEmpty(rtf))
            {
                tc.Load(rtf, StringStreamType.RichTextFormat);
                // Table IDs are calculated against the active document only after the RTF has been
                // loaded, because they come from the tables in the loaded text.
                Utils.CalcTableID(new TXTextControlAdapterCommon(tc), ActualRtfDoc);
                FormRTFDsgn.SetTxFieldNameProp(tc);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Makes the tree show only the fields the template uses. First every leaf is hidden and
        /// every group unbolded. Then the names from the mode-oriented view and from the text
        /// fields of _TxTC are merged without duplicates, and BoldTreeField shows the matching leaf
        /// for each name. Finally, any group whose children all stayed hidden is coloured as
        /// unused. For example, a group with three children that are all unused gets i = 3 equal to
        /// Count and is greyed. A group with no children gets 0 = 0 and is greyed as well.
        /// </summary>
        private void LightFieldsInTree()
        {
            using (NodeEnumerator tn = trStruct.Nodes.GetEnumerator())
            {
                while (tn.MoveNext())
                {
                    var dtn = tn.Current as UltraTreeNode;
                    using (NodeEnumerator sn = dtn.Nodes.GetEnumerator())
                    {
                        while (sn.MoveNext())
                        {
                            sn.Current.Visible = false;
                        }
                    }
                    dtn.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.False;
                }
            }
            // Fields used by the mode-oriented view count as used even when they do not appear in
            // the text.
            var fldInfos = _UCMOriented.GetAllPropInfoNameList();

            using (TextFieldCollectionBase.TextFieldEnumerator tf = _TxTC.TextFields.GetEnumerator())
            {
                while (tf.MoveNext())
                {
                    var current = tf.Current as TextField;
                    // Text-field names already in the list are skipped, so each name is looked up
                    // only once.
                    if (!fldInfos.Contains(current.Name))
                        fldInfos.Add(current.Name);
                }
            }
            foreach (var fldInfo in fldInfos)
            {
                // Nameless text fields cannot match a tree node, so they are skipped.
                if (!string.IsNullOrEmpty(fldInfo))
                    BoldTreeField(fldInfo);
            }

            using (NodeEnumerator tn = trStruct.Nodes.GetEnumerator())
            {
                while (tn.MoveNext())
                {
                    var dtn = tn.Current as UltraTreeNode;
                    int i = 0;
                    using (NodeEnumerator sn = dtn.Nodes.GetEnumerator())
                    {
                        while (sn.MoveNext())
                        {
                            if (!sn.Current.Visible)
                                i++;
                        }
                    }
                    // The count compares hidden children with all children. Only groups without a
                    // single visible child are coloured.
                    if (dtn.Nodes.Count == i)
                        dtn.Override.NodeAppearance.ForeColor = ZvitColors.RecNotUsed;
                }
            }
        }

        /// <summary>
        /// With val true, each field's text is replaced by blanks two characters longer than its
        /// name, so a 6-character name becomes 8 spaces, and the field is painted PapayaWhip. With
        /// val false, the text is set back to the name without its side characters, and the normal
        /// text background is restored. Fields in the main text and fields inside text frames are
        /// handled the same way. The field and caret handlers are detached because every Select
        /// call moves the input position.
        /// </summary>
        public void LightTxFieldsInDoc(bool val)
        {
            try
            {
                _TxTC.SuspendLayout();
                _TxTC.TextFieldEntered -= txTC_TextFieldEntered;
                _TxTC.InputPositionChanged -= txTC_InputPositionChanged;

                // Chooses the colour once for every field: PapayaWhip to highlight, or the
                // control's own text background to undo.
                var light = !val ? _TxTC.TextBackColor : System.Drawing.Color.PapayaWhip;
                using (TextFieldCollectionBase.TextFieldEnumerator tf = _TxTC.TextFields.GetEnumerator())
                {
                    while (tf.MoveNext())
                    {
                        var current = tf.Current as TextField;
                        if (!val)
                            current.Text = RtfFieldsHelper.RemoveLeftAndRightCharField(current.Name);
                        else
                        {
                            var spaces = string.Empty;
                            for (int i = 0; i < current.Name.Length + 2; i++)
                                spaces += " ";
                            current.Text = spaces;
                        }
                        // An image field is left with empty text and gets no background. The name
                        // check runs after the text has been set, so the blanks written above are
                        // removed again.
                        if (current.Name.Contains("IMAGEFIELD"))
                        {
                            current.Text = string.Empty;
                            continue;
                        }
                        // The selection starts one character before the field, or at 0 for a field
                        // at the very start, and spans the field's length.
                        _TxTC.Select(current.Start > 0 ? current.Start - 1 : 0, current.Length);
                        if ((_TxTC.Tables.GetItem() != null) && (_TxTC.Tables.GetItem().Cells.GetItem() != null))
                        {
                            var tableCell = _TxTC.Tables.GetItem().Cells.GetItem();
                            // When the field is the only data in its table cell, the whole cell is
                            // coloured; otherwise only the selected text is.
                            if (Utils.HasTableCellSingleDBData(tableCell, current))
                                tableCell.CellFormat.BackColor = light;
                            else
                                _TxTC.Selection.TextBackColor = light;
                        }
                        else
                            _TxTC.Selection.TextBackColor = light;
                    }
                }
                // Text frames have their own field and table collections, so the same colouring is
                // repeated through each frame's own Selection.
                using (FrameBaseCollection.FrameBaseEnumerator frame = _TxTC.TextFrames.GetEnumerator())
                {
                    while (frame.MoveNext())
                    {
                        var currentFrame = frame.Current as TextFrame;
                        using (TextFieldCollectionBase.TextFieldEnumerator tf = currentFrame.TextFields.GetEnumerator())
                        {
                            while (tf.MoveNext())
                            {
                                var current = tf.Current as TextField;

                                if (!val)
                                    current.Text = RtfFieldsHelper.RemoveLeftAndRightCharField(current.Name);
                                else
                                {
                                    var spaces = string.Empty;
                                    for (int i = 0; i < current.Name.Length + 2; i++)
                                        spaces += " ";
                                    current.Text = spaces;
                                }
                                currentFrame.Selection = new Selection(current.Start > 0 ? current.Start - 1 : 0, current.Length);
                                if ((currentFrame.Tables.GetItem() != null) && (currentFrame.Tables.GetItem().Cells.GetItem() != null))
                                {
                                    var tableCell = currentFrame.Tables.GetItem().Cells.GetItem();
                                    if (Utils.HasTableCellSingleDBData(tableCell, current))
                                        tableCell.CellFormat.BackColor = light;
                                    else
                                        currentFrame.Selection.TextBackColor = light;
                                }
                                else
                                    currentFrame.Selection.TextBackColor = light;
                            }
                        }
                    }
                }
                // Removes the last field selection, so the caret ends at the start with nothing
                // selected.
                _TxTC.Select(0, 0);
            }
            finally
            {
                // Reattached in finally so that an exception during colouring does not leave the
                // control without field or caret tracking.
                _TxTC.TextFieldEntered += txTC_TextFieldEntered;
                _TxTC.InputPositionChanged += txTC_InputPositionChanged;
                _TxTC.ResumeLayout();
            }
        }

        /// <summary>
        /// Returns the field name stored in a leaf node's data for the six field kinds, and null
        /// for group nodes, for nodes without RTFTreeNodeData and for a null node. fldKind is
        /// Simplefield when no data is present, and otherwise the node's real kind. A Table group
        /// therefore gives a null name with kind Table, which is the case SetInputForNodeProps
        /// checks first.
        /// </summary>
        private string GetNodePropInfoName(UltraTreeNode node, out RTFTreeNodeKind fldKind)
        {
            fldKind = RTFTreeNodeKind.Simplefield;
            if (node == null)
                return null;
            RTFTreeNodeData tv = node.DataKey as RTFTreeNodeData;
            if (tv == null)
                return null;
            fldKind = tv.Kind;
            switch (tv.Kind)
            {
                case (RTFTreeNodeKind.Simplefield):
                case (RTFTreeNodeKind.Dictitem):
                case (RTFTreeNodeKind.Tablefield):
                case (RTFTreeNodeKind.Customfield):
                case (RTFTreeNodeKind.Sysfield):
                case (RTFTreeNodeKind.Imagefield):
                    return tv.Data.ToString();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the root group node for the given kind and creates it with its resource caption
        /// when it is missing. Dict and Table groups are rejected, because they are identified by
        /// more than their kind (dictionary code and group, or table name) and are built elsewhere.
        /// Any other kind outside the switch gets a node with empty text.
        /// </summary>
        private UltraTreeNode FindCreateNode(RTFTreeNodeKind kind)
        {
            if ((kind == RTFTreeNodeKind.Dict) || (kind == RTFTreeNodeKind.Table))
                throw new Exception("Invalid TreeNodeKind");
            foreach (UltraTreeNode item in trStruct.Nodes)
            {
                RTFTreeNodeData tv = item.DataKey as RTFTreeNodeData;
                if ((tv != null) && (tv.Kind == kind))
                    return item;
            }
            UltraTreeNode ut = trStruct.Nodes.Add();
            switch (kind)
            {
                case RTFTreeNodeKind.Custom:
                    ut.Text = ZvitShared.Resource.RTFDsg.ModuleGroup;
                    break;
                case RTFTreeNodeKind.Simple:
                    ut.Text = ZvitShared.Resource.RTFDsg.SimpleGroup;
                    break;
                case RTFTreeNodeKind.Sys:
                    ut.Text = ZvitShared.Resource.RTFDsg.SysGroup;
                    break;
                case RTFTreeNodeKind.Image:
                    ut.Text = ZvitShared.Resource.RTFDsg.ImageGroup;
                    break;
                default:
                    break;
            }
            ut.Key = Guid.NewGuid().ToString();
            ut.DataKey = new RTFTreeNodeData(kind, null);
            return ut;
        }
        private UltraTreeNode FindCreateTableNode(string tableName)
        {
            // Table groups are matched on their table name with an ordinal, case-sensitive
            // comparison.
            foreach (UltraTreeNode item in trStruct.Nodes)
            {
                RTFTreeNodeData tv = item.DataKey as RTFTreeNodeData;
                if ((tv != null) && (tv.Kind == RTFTreeNodeKind.Table) && (string.CompareOrdinal(tv.Data.ToString(), tableName) == 0))
                    return item;
            }
            // A missing table group is created as a new root node, so calling this method can add
            // a node to the tree.
            UltraTreeNode ut = trStruct.Nodes.Add();
            ut.Key = Guid.NewGuid().ToString();
            ut.Text = string.Format(ZvitShared.Resource.RTFDsg.TableGroup, tableName);
            ut.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.Table, tableName);
            return ut;
        }

        /// <summary>
        /// Builds the field tree from the active document's class properties; the caller clears it
        /// first. Table properties become a table group with one child per column. Dictionary
        /// properties are grouped per dictionary code and group index. Every other property is
        /// classified as a system field (a column of _SysFldTable), a custom field (a column of
        /// _RTFSysFldShema), an image field (a name starting with IMGFIELD) or a simple field, in
        /// that order, so a name found in both tables is filed as a system field. The activation
        /// handlers are detached while nodes are added and reattached in finally.
        /// </summary>
        private void LoadFieldsTree()
        {
            try
            {
                trStruct.AfterActivate -= trStruct_AfterActivate;
                trStruct.BeforeActivate -= trStruct_BeforeActivate;
                var dictTreeNodes = new Dictionary<string, UltraTreeNode>();
                foreach (PropertyXInfo xPropInfo in ActualRtfDoc.Class.Properties)
                {
                    var visible = true;
                    // Properties whose "visible" extended property converts to false are left out
                    // of the tree.
                    if (xPropInfo.ExtendedProperties.Contains("visible"))
                        visible = Convert.ToBoolean(xPropInfo.ExtendedProperties["visible"]);
                    if (!visible)
                        continue;
                    if (xPropInfo.Type == TypeProperty.Table)
                    {
                        UltraTreeNode tableNode = FindCreateTableNode(xPropInfo.Name);
                        foreach (PropertyXInfo tablePi in xPropInfo.PropertyTable)
                        {
                            UltraTreeNode childNode = tableNode.Nodes.Add();
                            childNode.Text = tablePi.Description;
                            childNode.Key = Guid.NewGuid().ToString();
                            childNode.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.Tablefield, tablePi.Name);
                        }
                    }
                    else if (!string.IsNullOrEmpty(xPropInfo.Dictionary))
                    {
                        // The dictionary value must be numeric; Convert.ToInt32 throws for any
                        // other text.
                        int dictParam = Convert.ToInt32(xPropInfo.Dictionary);
                        // The group key joins the code and the group index as strings: dictionary
                        // 12 with group 3 gives "123", and without a group it gives "12".
                        string key = dictParam.ToString();
                        if (xPropInfo.GroupIdx.HasValue)
                            key += xPropInfo.GroupIdx.Value.ToString();

                        UltraTreeNode dictNode;
                        if (!dictTreeNodes.ContainsKey(key))
                        {
                            // This default caption is kept when the dictionary parameters have no
                            // "dictTableName" entry.
                            string nameDictCaption = "Довідник";
                            Dictionary<string, string> par = ObjHelper.GetRefBook.GetDictParamByCode(dictParam);
                            if (par.ContainsKey("dictTableName"))
                                nameDictCaption = ObjHelper.GetRefBook.GetDictCaptionByName(par["dictTableName"]);

                            dictNode = trStruct.Nodes.Add();
                            dictNode.Text = nameDictCaption;
                            dictNode.Key = Guid.NewGuid().ToString();
                            dictNode.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.Dict,
                                                                   new DictionaryInfo(dictParam, xPropInfo.GroupIdx,
                                                                                      nameDictCaption));
                            dictTreeNodes.Add(key, dictNode);
                        }
                        else
                            dictNode = dictTreeNodes[key];
                        if (dictNode != null)
                        {
                            UltraTreeNode childNode = dictNode.Nodes.Add();
                            childNode.Text = xPropInfo.Description;
                            childNode.Key = Guid.NewGuid().ToString();
                            childNode.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.Dictitem, xPropInfo.Name);
                        }
                    }
                    else
                    {
                        RTFTreeNodeKind groupKind = RTFTreeNodeKind.Simple, fieldKind = RTFTreeNodeKind.Simple;
                        if (_SysFldTable.Columns.Contains(xPropInfo.Name))
                        {
                            groupKind = RTFTreeNodeKind.Sys;
                            fieldKind = RTFTreeNodeKind.Sysfield;
                        }
                        else if (_RTFSysFldShema.Columns.Contains(xPropInfo.Name))
                        {
                            groupKind = RTFTreeNodeKind.Custom;
                            fieldKind = RTFTreeNodeKind.Customfield;
                        }
                        else if (xPropInfo.Name.StartsWith("IMGFIELD"))
                        {
                            groupKind = RTFTreeNodeKind.Image;
                            fieldKind = RTFTreeNodeKind.Imagefield;
                        }
                        else
                        {
                            groupKind = RTFTreeNodeKind.Simple;
                            fieldKind = RTFTreeNodeKind.Simplefield;
                        }

                        // FindCreateNode creates the group the first time one of its fields
                        // appears, so groups with no fields never show up.
                        UltraTreeNode childNode = FindCreateNode(groupKind).Nodes.Add();
                        childNode.Text = xPropInfo.Description;
                        childNode.Key = Guid.NewGuid().ToString();
                        childNode.DataKey = new RTFTreeNodeData(fieldKind, xPropInfo.Name);
                    }
                }
            }
            finally
            {
                trStruct.AfterActivate += trStruct_AfterActivate;
                trStruct.BeforeActivate += trStruct_BeforeActivate;
            }
        }

        /// <summary>
        /// Adds every column of the system-field schema that the active document does not already
        /// have as a property of its class. A negative MaxLength, which is DataColumn's default of
        /// -1, is stored as 0. Columns marked with "spr" become dictionary fields. Within one call,
        /// all columns of the same dictionary code share a single group index: the first of them
        /// reads GetMaxGrpIndex, for example 4, and sets group 5, and later columns with that code
        /// reuse 4 and so also get group 5.
        /// </summary>
        private void LoadRtfFields()
        {
            var sprsMap = new Dictionary<int, int>();
            foreach (DataColumn dataColumn in _RTFSysFldShema.Columns)
            {
                if (ActualRtfDoc.GetPropertyInfoByName(dataColumn.ColumnName) == null)
                {
                    var xPropInfo = new PropertyXInfo();
                    xPropInfo.Description = dataColumn.Caption;
                    SetterPropertyInfo.SetParam(xPropInfo, "name", dataColumn.ColumnName);
                    xPropInfo.MaxLength = (short)dataColumn.MaxLength;
                    if (xPropInfo.MaxLength < 0)
                        xPropInfo.MaxLength = 0;
                    TypeProperty key = VisualDocDSConverter.GetPropertyInfoByType(dataColumn.DataType);
                    SetterPropertyInfo.SetParam(xPropInfo, "type", key);
                    // A column with "spr" must also have "sprname", because its ToString is called
                    // below.
                    if (dataColumn.ExtendedProperties.ContainsKey("spr"))
                    {
                        int spr = Convert.ToInt32(dataColumn.ExtendedProperties["spr"]);
                        ZvitSprDesc zvitSprDesc = ObjHelper.GetRefBook.GetZvitSprConfigById(spr);
                        xPropInfo.Note = zvitSprDesc.NameDictionary;
                        xPropInfo.DicType = xPropInfo.Type;
                        // A group index is assigned only when the property does not already have a
                        // non-negative one.
                        if (!(xPropInfo.GroupIdx.HasValue && xPropInfo.GroupIdx.Value >= 0))
                        {
                            int i;
                            if (sprsMap.ContainsKey(spr)) 
                                i = sprsMap[spr];
                            else
                            {
                                i = ActualRtfDoc.GetMaxGrpIndex();
                                sprsMap.Add(spr, i);    
                            }
                            // The same index is stored as prevgrpindx in the extended properties
                            // and as GroupIdx.
                            xPropInfo.ExtendedProperties["prevgrpindx"] = i + 1;
                            xPropInfo.GroupIdx = i + 1;
                        }
                        SetterPropertyInfo.SetParam(xPropInfo, "dictionary", spr.ToString());
                        xPropInfo.DicFieldName = dataColumn.ExtendedProperties["sprname"].ToString();
                    }
                    // The column's visible flag and type are copied into the extended properties,
                    // and "ineform" is given the same value as "visible".
                    xPropInfo.ExtendedProperties.Add("visible", dataColumn.ExtendedProperties["visible"]);
                    xPropInfo.ExtendedProperties.Add("etype", dataColumn.ExtendedProperties["type"]);
                    xPropInfo.ExtendedProperties["ineform"] = xPropInfo.ExtendedProperties["visible"];
                    SetterClassInfo.AddPropertyInfo(ActualRtfDoc.Class, xPropInfo);
                    // Sorting of the class properties is switched off after each addition.
                    SetterClassInfo.SetParam(ActualRtfDoc.Class, "sort", false);
                }
            }
        }

        /// <summary>
        /// Builds the system schema tree in two parts. First, a system group lists the firm's FIRM_
        /// columns except FIRM_YO and FIRM_FO, by caption, each leaf carrying the column name.
        /// Second, there is one root node per reference book, each with a single placeholder child
        /// so that the expand arrow appears. Its real columns are loaded only when the node is
        /// first expanded, in LoadSysSprNodeTree.
        /// </summary>
        private void LoadSysShemaTree()
        {
            var docTable = new DataTable();
            docTable.Columns.Add(new DataColumn("cd", typeof(string)));
            docTable.Columns.Add(new DataColumn("nm", typeof(string)));
            docTable.Columns.Add(new DataColumn("val", typeof(string)));
            // no organisation made yet: the firm's fields are listed (by name) with no values
            DataRow docRow = _SysFldTable.Rows.Count > 0 ? _SysFldTable.Rows[0] : _SysFldTable.NewRow();

            foreach (DataColumn dataColumn in _SysFldTable.Columns)
            {
                // Only firm columns are listed, and the two excluded names are compared exactly.
                if (dataColumn.ColumnName.StartsWith("FIRM_") && (dataColumn.ColumnName != "FIRM_YO") && (dataColumn.ColumnName != "FIRM_FO"))
                    docTable.Rows.Add(dataColumn.ColumnName, dataColumn.Caption, docRow[dataColumn.ColumnName]);
            }
            // The shared helper finds the system group among the schema tree's roots or creates it
            // there.
            UltraTreeNode rootNode = FormRTFDsgn.FindCreateNode(RTFTreeNodeKind.Sys, trSysShema.Nodes);

            foreach (DataRow dr in docTable.Rows)
            {
                UltraTreeNode ut = rootNode.Nodes.Add();
                ut.Text = dr["nm"].ToString();
                ut.Key = Guid.NewGuid().ToString();
                var sd = new SysShemaSysNodeData();
                sd.CollCaption = dr["nm"].ToString();
                sd.CollName = dr["cd"].ToString();
                ut.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.Simplefield, sd);
            }
            rootNode.ExpandAll();
            // The reference-book list comes from the IRefBook service of the current environment.
            // Each entry's key is stored as Dict data and later parsed as an integer code.
            foreach (var zvitSpr in (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook).GetZvitSprList())
            {
                string key = zvitSpr.Key;
                Dictionary<string, string> val = zvitSpr.Value;
                string name = val["name"];

                UltraTreeNode ut = trSysShema.Nodes.Add();
                ut.Text = name;
                ut.Key = Guid.NewGuid().ToString();
                ut.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.Dict, key);
                // The placeholder child has no DataKey; LoadSysSprNodeTree recognises it by
                // exactly that.
                UltraTreeNode ut2 = ut.Nodes.Add();
                ut2.Text = "Пусто";
                ut2.Key = Guid.NewGuid().ToString();
            }
        }
        /// <summary>
        /// Loads the columns of a reference book under its node. A lone child without a DataKey is
        /// the placeholder and is removed. Any other existing children mean the book is already
        /// loaded, and the method returns. A book whose table has no columns ends with zero
        /// children, so it is queried again on every expand. The finally block restores the cursor
        /// even on the early return or when the lookup throws.
        /// </summary>
        private void LoadSysSprNodeTree(UltraTreeNode parentNode, int cd)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if ((parentNode.Nodes.Count == 1) && (parentNode.Nodes[0].DataKey == null))
                    parentNode.Nodes.Clear();
                else if (parentNode.Nodes.Count > 0)
                    return;
                string desc;
                DataTable spr = ObjHelper.GetRefBook.GetSpr(cd, Client.Globals.CurrentFirm, true, false, out desc);
                foreach (DataColumn dataColumn in spr.Columns)
                {
                    UltraTreeNode ut = parentNode.Nodes.Add();
                    ut.Text = dataColumn.Caption;
                    ut.Key = Guid.NewGuid().ToString();
                    var sd = new SysShemaSprNodeData();
                    sd.SprID = cd;
                    sd.SprDesc = desc;
                    sd.CollCaption = dataColumn.Caption;
                    sd.CollName = dataColumn.ColumnName;
                    sd.CollType = dataColumn.DataType;
                    // Each column becomes a Dictitem leaf that carries the book code, its
                    // description and the column's name, caption and type.
                    // SysDocsShema_AfterActivate reads these values back.
                    ut.DataKey = new RTFTreeNodeData(RTFTreeNodeKind.Dictitem, sd);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        private void trStruct_AfterActivate(object sender, NodeEventArgs e)
        {
            // The property pane follows the active node in the field tree.
            SetInputForNodeProps();
        }
        /// <summary>
        /// Shows properties for a system-schema node without changing the document. A temporary
        /// property is built from the node's data and handed to the property pane. Dictitem leaves
        /// become dictionary fields with the book code and column type. Simplefield leaves are firm
        /// columns whose type is read from _SysFldTable. It does nothing before a template has been
        /// loaded, because _RTFSysFldShema is still null then, and it ignores group nodes.
        /// </summary>
        private void SysDocsShema_AfterActivate(object sender, NodeEventArgs e)
        {
            object dataKey = e.TreeNode.DataKey;
            if ((dataKey == null) || (_RTFSysFldShema == null))
                return;
            var tv = dataKey as RTFTreeNodeData;
            if (tv == null)
                return;

            if (tv.Kind == RTFTreeNodeKind.Dictitem)
            {
                var tv2 = tv.Data as SysShemaSprNodeData;
                if (tv2 == null)
                    return;
                var xPropInfo = new PropertyXInfo
                                    {
                                        Description = tv2.CollCaption
                                    };
                SetterPropertyInfo.SetParam(xPropInfo, "name", tv2.CollName);
                xPropInfo.MaxLength = 0;
                TypeProperty type = VisualDocDSConverter.GetPropertyInfoByType(tv2.CollType);
                SetterPropertyInfo.SetParam(xPropInfo, "type", type);
                xPropInfo.DicType = type;
                SetterPropertyInfo.SetParam(xPropInfo, "dictionary", tv2.SprID.ToString());
                xPropInfo.DicFieldName = tv2.CollName;
                var hd = new DsgnRtfPropInfoProvider(xPropInfo, null, e.TreeNode, true, tv.Kind, ActualRtfDoc, ActualRtfTmpl.RTFPart, _RTFSysFldShema, uDockManagerRst.ControlPanes["FieldProperty"]);
                _EditPropHandler.SetNewPropInfoProvider(hd);
            }
            else if (tv.Kind == RTFTreeNodeKind.Simplefield)
            {
                var tv2 = tv.Data as SysShemaSysNodeData;
                if (tv2 == null)
                    return;
                var xPropInfo = new PropertyXInfo();
                xPropInfo.Description = tv2.CollCaption;
                SetterPropertyInfo.SetParam(xPropInfo, "name", tv2.CollName);
                xPropInfo.MaxLength = 0;
                // The firm column's type is looked up by name; the name comes from the node, which
                // was built from _SysFldTable's own columns.
                TypeProperty type = VisualDocDSConverter.GetPropertyInfoByType(_SysFldTable.Columns[xPropInfo.Name].DataType);
                SetterPropertyInfo.SetParam(xPropInfo, "type", type);
                var hd = new DsgnRtfPropInfoProvider(xPropInfo, null, e.TreeNode, true, tv.Kind, ActualRtfDoc, ActualRtfTmpl.RTFPart, _RTFSysFldShema, uDockManagerRst.ControlPanes["FieldProperty"]);
                _EditPropHandler.SetNewPropInfoProvider(hd);
            }
        }

        private void trStruct_BeforeActivate(object sender, CancelableNodeEventArgs e)
        {
            if (_EditPropHandler == null)
                return;
            // Activation of another node is refused while the property pane's CancelValidate is
            // true, so the pane keeps its current provider.
            e.Cancel = _EditPropHandler.CancelValidate;
        }

        /// <summary>
        /// Chooses the property pane's provider for the active node. A table group gets its table
        /// property. A table column is looked up inside its parent table, and any other field in
        /// the class. A group node, or a field that cannot be found, gets the group provider.
        /// Afterwards the bold marking in the two-level tree is reset to the selected node and its
        /// parent. For a leaf, the selection is also mirrored into the visible view: the caret in
        /// the template text, or the cell in the mode-oriented view.
        /// </summary>
        private void SetInputForNodeProps()
        {
            if (_EditPropHandler == null)
                return;
            UltraTreeNode selNode = trStruct.ActiveNode;
            RTFTreeNodeKind kind;
            string propInfoName = GetNodePropInfoName(selNode, out kind);

            DsgnPropProviderBase hd = null;
            // Table groups are handled first because GetNodePropInfoName returns no name for them;
            // the table name is read from the node's data instead.
            if (kind == RTFTreeNodeKind.Table)
            {
                PropertyXInfo tableXPropInfo = ActualRtfDoc.Class.GetPropertyByName((selNode.DataKey as RTFTreeNodeData).Data.ToString()) as PropertyXInfo;
                if (tableXPropInfo != null)
                    hd = new DsgnRtfPropInfoProvider(tableXPropInfo, null, selNode, true, kind, ActualRtfDoc, ActualRtfTmpl.RTFPart, _RTFSysFldShema, uDockManagerRst.ControlPanes["FieldProperty"]);
            }

            if (hd == null)
            {
                if (string.IsNullOrEmpty(propInfoName))
                    hd = new DsgnRtfGrpShemaPropInfoProvider(selNode);
                else
                {
                    PropertyXInfo tableXPropInfo = null;
                    PropertyXInfo xPropInfo;
                    if (kind == RTFTreeNodeKind.Tablefield)
                    {
                        // A table column's parent node holds the table name, and the column is
                        // looked up inside that table property.
                        tableXPropInfo = ActualRtfDoc.Class.GetPropertyByName((selNode.Parent.DataKey as RTFTreeNodeData).Data.ToString()) as PropertyXInfo;
                        xPropInfo = tableXPropInfo == null ? null : tableXPropInfo.GetPropertyByName(propInfoName) as PropertyXInfo;
                    }
                    else
                        xPropInfo = ActualRtfDoc.Class.GetPropertyByName(propInfoName) as PropertyXInfo;

                    if (xPropInfo == null)
                        hd = new DsgnRtfGrpShemaPropInfoProvider(selNode);
                    else
                        hd = new DsgnRtfPropInfoProvider(xPropInfo, tableXPropInfo, selNode, true, kind, ActualRtfDoc, ActualRtfTmpl.RTFPart, _RTFSysFldShema, uDockManagerRst.ControlPanes["FieldProperty"]);
                }
            }
            if (hd != null)
            {
                _EditPropHandler.SetNewPropInfoProvider(hd);
                // The reset covers only roots and their direct children, which matches the depth
                // of the tree LoadFieldsTree builds.
                using (NodeEnumerator tn = trStruct.Nodes.GetEnumerator())
                {
                    while (tn.MoveNext())
                    {
                        var dtn = tn.Current as UltraTreeNode;
                        using (NodeEnumerator sn = dtn.Nodes.GetEnumerator())
                        {
                            while (sn.MoveNext())
                                sn.Current.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.False;
                        }
                        dtn.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.False;
                    }
                }
                selNode.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
                // Only leaves have a parent, so group nodes change nothing in the views.
                if (selNode.Parent != null)
                {
                    selNode.Parent.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
                    if (_CurrentView == ViewKind.Template)
                    {
                        using (TextFieldCollectionBase.TextFieldEnumerator tf = _TxTC.TextFields.GetEnumerator())
                        {
                            while (tf.MoveNext())
                            {
                                var current = tf.Current as TextField;
                                // Every text field with the same name moves the caret, so when a
                                // field appears several times the caret ends at the last one.
                                if (propInfoName == current.Name)
                                    _TxTC.Select(current.Start, 0);
                            }
                        }
                    }
                    else if ((_CurrentView == ViewKind.MOriented) && (hd is DsgnRtfPropInfoProvider))
                    {
                        var tableName = ((hd as DsgnRtfPropInfoProvider).TablePropInfo != null)
                                     ? (hd as DsgnRtfPropInfoProvider).TablePropInfo.Name
                                     : "MAIN";
                        var cellName = (hd as DsgnRtfPropInfoProvider).OldPropInfo.Name;
                        _UCMOriented.SelectPropInfo(tableName, cellName);
                    }
                }
            }
        }
        /// <summary>
        /// Shows the template's document-level properties unless the pane is cancelling validation.
        /// It runs after loading and whenever the caret leaves every text field.
        /// </summary>
        private void SetInputForDocProps()
        {
            if (_EditPropHandler == null)
                return;
            if (!_EditPropHandler.CancelValidate)
            {
                var v = new DsgnRtfDocInfoProvider(ActualRtfTmpl, string.Empty, true, uDockManagerRst.ControlPanes["FieldProperty"]);
                _EditPropHandler.SetNewPropInfoProvider(v);
            }
        }

        /// <summary>
        /// Selects the field node whose stored name equals name, a name that callers have
        /// normalised with GetFieldName. All bold marking is cleared first. Only visible leaves
        /// under visible groups are searched, so fields hidden as unused cannot be selected. The
        /// search stops at the first match. SetTreeParentsBold then marks the matching leaf's group
        /// bold.
        /// </summary>
        private void SelectTreeField(string name)
        {
            bool found;
            using (NodeEnumerator tn = trStruct.Nodes.GetEnumerator())
            {
                while (tn.MoveNext())
                {
                    var dtn = tn.Current as UltraTreeNode;
                    using (NodeEnumerator sn = dtn.Nodes.GetEnumerator())
                    {
                        while (sn.MoveNext())
                            sn.Current.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.False;
                    }
                    dtn.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.False;
                }
            }
            found = false;
            using (NodeEnumerator tn = trStruct.Nodes.GetEnumerator())
            {
                while (tn.MoveNext())
                {
                    var dtn = tn.Current as UltraTreeNode;
                    if (dtn.Visible)
                    {
                        using (NodeEnumerator sn = dtn.Nodes.GetEnumerator())
                        {
                            while (sn.MoveNext())
                            {
                                var tn2 = sn.Current as UltraTreeNode;
                                if (tn2.Visible)
                                {
                                    var tv = tn2.DataKey as RTFTreeNodeData;
                                    if ((tv != null) && (FormRTFDsgn.RTFTreeNodeFields.Contains(tv.Kind)))
                                    {
                                        var s = tv.Data as string;
                                        if ((s != null) && (s == name))
                                        {
                                            // Clearing the selection first keeps a single node
                                            // selected, even though the designer allows extended
                                            // selection.
                                            trStruct.SelectedNodes.Clear();
                                            tn2.Selected = true;
                                            // Setting ActiveNode raises AfterActivate, so the
                                            // property pane and the views follow, unless
                                            // BeforeActivate cancels the change.
                                            trStruct.ActiveNode = tn2;
                                            found = true;
                                            tn2.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // The inner break ends only the child loop, so this second check stops the
                        // loop over the groups.
                        if (found)
                            break;
                    }
                }
            }
            SetTreeParentsBold(null);
        }
        /// <summary>
        /// Makes the leaf matching the normalised name visible again; LightFieldsInTree relies on
        /// this after hiding every leaf. Only the first match is shown, and Bold is not set here.
        /// The closing SetTreeParentsBold recalculates each group's bold state from its children.
        /// </summary>
        private void BoldTreeField(string fldName)
        {
            string b = GetFieldName(fldName);
            bool found = false;
            using (NodeEnumerator tn = trStruct.Nodes.GetEnumerator())
            {
                while (tn.MoveNext())
                {
                    var dtn = tn.Current as UltraTreeNode;
                    using (NodeEnumerator sn = dtn.Nodes.GetEnumerator())
                    {
                        while (sn.MoveNext())
                        {
                            var tn2 = sn.Current as UltraTreeNode;
                            var tv = tn2.DataKey as RTFTreeNodeData;
                            if ((tv != null) && (FormRTFDsgn.RTFTreeNodeFields.Contains(tv.Kind)))
                            {
                                var s = tv.Data as string;
                                if ((s != null) && (s == b))
                                {
                                    tn2.Visible = true;
                                    found = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (found)
                        break;
                }
            }
            SetTreeParentsBold(null);
        }

        /// <summary>
        /// Returns the part of the name after the first dot, prefixed with FieldLeftChar, or the
        /// whole name when there is no dot. So "TBL.AMOUNT" becomes FieldLeftChar followed by
        /// "AMOUNT", and "AMOUNT" stays as it is.
        /// </summary>
        private string GetFieldName(string fldName)
        {
            int ind = fldName.IndexOf('.');
            string b;
            if (ind < 0)
                b = fldName;
            else
                b = RtfFieldsHelper.FieldLeftChar + fldName.Substring(ind + 1);
            return b;
        }

        /// <summary>
        /// With a null root, the method runs for every root node. For a node with children, it
        /// first processes each child and then makes the node bold if at least one child is bold,
        /// so the marking rises through any depth. For children bold, not bold and not bold, the
        /// parent becomes bold; when none is bold, the parent is unbolded. Leaves keep their own
        /// state.
        /// </summary>
        private void SetTreeParentsBold(UltraTreeNode root)
        {
            if (root == null)
            {
                using (NodeEnumerator tn = trStruct.Nodes.GetEnumerator())
                {
                    while (tn.MoveNext())
                    {
                        var dtn = tn.Current as UltraTreeNode;
                        SetTreeParentsBold(dtn);
                    }
                }
                return;
            }
            if (root.Nodes.Count == 0)
                return;

            bool found = false;
            using (NodeEnumerator tn = root.Nodes.GetEnumerator())
            {
                while (tn.MoveNext())
                {
                    var dtn = tn.Current as UltraTreeNode;
                    SetTreeParentsBold(dtn);
                    if (dtn.Override.NodeAppearance.FontData.Bold == DefaultableBoolean.True)
                        found = true;
                }
            }
            root.Override.NodeAppearance.FontData.Bold = found ? DefaultableBoolean.True : DefaultableBoolean.False;
        }

        /// <summary>
        /// Brings the template text to the front. Every child of the container is made visible
        /// again except the preview adapter, which is hidden, has its document data cleared, and is
        /// then disposed and removed. Layout is suspended on the three panels so the switch is laid
        /// out once.
        /// </summary>
        private void SwitchToTemplate()
        {
            _CurrentView = ViewKind.Template;

            TXTextDesktopControlAdapter tcAdapter = null;
            uPanelContainer.ClientArea.SuspendLayout();
            uPanelToolboxAndStruct.ClientArea.SuspendLayout();
            uPanelFieldProp.ClientArea.SuspendLayout();
            VBScriptEditor.SendToBack();
            _UCRTFXSDSchema.SendToBack();
            _UCMOriented.SendToBack();
            _UCOpPlanning.SendToBack();
            // The adapter is only remembered inside the loop and removed after it, because
            // removing a control while enumerating the collection would break the enumeration.
            foreach (Control ctrl in uPanelContainer.ClientArea.Controls)
            {
                if (ctrl is TXTextDesktopControlAdapter)
                {
                    tcAdapter = ctrl as TXTextDesktopControlAdapter;
                    tcAdapter.Visible = false;
                }
                else
                    ctrl.Visible = true;
            }
            if (tcAdapter != null)
            {
                if (ActualRtfDoc != null)
                    FormRTFDsgn.ClearDocData(tcAdapter.Controller.DocImpl);
                tcAdapter.Dispose();
                uPanelContainer.ClientArea.Controls.Remove(tcAdapter);
            }
            // The scroll bars are raised after the text control so that they stay on top of it.
            _TxTC.BringToFront();
            scrollBarHoriz.BringToFront();
            scrollBarVert.BringToFront();
            uPanelFieldProp.ClientArea.ResumeLayout();
            uPanelToolboxAndStruct.ClientArea.ResumeLayout();
            uPanelContainer.ClientArea.ResumeLayout();
        }
        /// <summary>
        /// Shows the document's VB script, or empty text when the document has no VB script. The
        /// five main views are skipped in the hiding loop and layered with SendToBack and
        /// BringToFront instead. Any other child is hidden, apart from the toolbox panel and
        /// ultraPanel3. A preview adapter left from the preview stage is cleared, disposed and
        /// removed.
        /// </summary>
        private void SwitchToScript()
        {
            _CurrentView = ViewKind.Script;

            if ((ActualRtfDoc != null) && (ActualRtfDoc.Script is VBDocumentScript))
            {
                // The editor is read-only for the user, so the flag is lifted only while the text
                // is replaced.
                VBScriptEditor.IsReadOnly = false;
                VBScriptEditor.Text = (ActualRtfDoc.Script as VBDocumentScript).VBScript ?? string.Empty;
                VBScriptEditor.IsReadOnly = true;
            }
            else
            {
                VBScriptEditor.IsReadOnly = false;
                VBScriptEditor.Text = string.Empty;
                VBScriptEditor.IsReadOnly = true;
            }

            TXTextDesktopControlAdapter tcAdapter = null;
            uPanelContainer.ClientArea.SuspendLayout();
            uPanelToolboxAndStruct.ClientArea.SuspendLayout();
            uPanelFieldProp.ClientArea.SuspendLayout();
            _UCMOriented.SendToBack();
            _TxTC.SendToBack();
            _UCOpPlanning.SendToBack();
            _UCRTFXSDSchema.SendToBack();
            foreach (Control ctrl in uPanelContainer.ClientArea.Controls)
            {
                if ((ctrl.Name == VBScriptEditor.Name) || (ctrl.Name == _UCRTFXSDSchema.Name) || (ctrl.Name == _UCMOriented.Name) || (ctrl.Name == _TxTC.Name) || (ctrl.Name == _UCOpPlanning.Name))
                    continue;
                if (ctrl is TXTextDesktopControlAdapter)
                    tcAdapter = ctrl as TXTextDesktopControlAdapter;
                if ((ctrl.Name != uPanelToolboxAndStruct.Name) && (ctrl.Name != ultraPanel3.Name))
                    ctrl.Visible = false;
            }
            if (tcAdapter != null)
            {
                if (ActualRtfDoc != null)
                    FormRTFDsgn.ClearDocData(tcAdapter.Controller.DocImpl);
                tcAdapter.Dispose();
                uPanelContainer.ClientArea.Controls.Remove(tcAdapter);
            }
            VBScriptEditor.BringToFront();
            uPanelFieldProp.ClientArea.ResumeLayout();
            uPanelToolboxAndStruct.ClientArea.ResumeLayout();
            uPanelContainer.ClientArea.ResumeLayout();
        }
        /// <summary>
        /// Renders a preview of the active template. It sets the view kind even when nothing is
        /// loaded and then returns. A fresh document data object and a fresh template built from
        /// the template's data set are used, and the two null-format settings are copied over. A
        /// new adapter is created on every visit, and the previous one is cleared, disposed and
        /// removed after the loop. The scroll bars are rebound to the new adapter using the
        /// adapter's own DPI.
        /// </summary>
        private void SwitchToEditPreview()
        {
            _CurrentView = ViewKind.EditPreview;

            if ((ActualRtfTmpl == null) || (ActualRtfDoc == null))
                return;

            var tmplData = new ZDocumentImplData(ActualRtfDoc);
            // The preview gets its own template object built from the same data set, with the
            // null-value formatting copied, so rendering works on that object.
            tmplData.FTmpl = new ZRTFTemplateImplData(ActualRtfTmpl.TmplDS);
            tmplData.FTmpl.AllNullFormatedValue = ActualRtfTmpl.AllNullFormatedValue;
            tmplData.FTmpl.NullFormatedValue = ActualRtfTmpl.NullFormatedValue;

            uPanelContainer.ClientArea.SuspendLayout();
            uPanelToolboxAndStruct.ClientArea.SuspendLayout();
            uPanelFieldProp.ClientArea.SuspendLayout();
            VBScriptEditor.SendToBack();
            _UCMOriented.SendToBack();
            _UCOpPlanning.SendToBack();
            _UCRTFXSDSchema.SendToBack();

            var tcAdapter = new TXTextDesktopControlAdapter(Client.Globals.Ctx, tmplData);
            TXTextDesktopControlAdapter oldAdapter = null;

            foreach (Control ctrl in uPanelContainer.ClientArea.Controls)
            {
                if ((ctrl.Name == VBScriptEditor.Name) || (ctrl.Name == _UCRTFXSDSchema.Name) 
                    || (ctrl.Name == _UCMOriented.Name) || (ctrl.Name == _TxTC.Name) || (ctrl.Name == _UCOpPlanning.Name)
                    || (ctrl.Name == uPanelToolboxAndStruct.Name) || (ctrl.Name == ultraPanel3.Name))
                    continue;
                if (ctrl is TXTextDesktopControlAdapter)
                    oldAdapter = ctrl as TXTextDesktopControlAdapter;
                // Every remaining child is hidden, the old adapter included, before it is
                // disposed.
                ctrl.Visible = false;
            }
            if (oldAdapter != null)
            {
                FormRTFDsgn.ClearDocData(oldAdapter.Controller.DocImpl);
                oldAdapter.Dispose();
                uPanelContainer.ClientArea.Controls.Remove(oldAdapter);
            }
            uPanelContainer.ClientArea.Controls.Add(tcAdapter);
            // The new adapter takes the container's location and size.
            tcAdapter.Location = uPanelContainer.Location;
            tcAdapter.Size = uPanelContainer.Size;

            var outerControlScroll = new OuterControlScroll(tcAdapter, tcAdapter.Controller.PrDpi);
            var scrollControlAdapter = new ScrollControlAdapter(scrollBarHoriz, scrollBarVert, outerControlScroll);
            
            tcAdapter.Visible = true;
            // The report is built only after the adapter is visible and sized.
            tcAdapter.Controller.BuildReport();
            tcAdapter.Controller.SetInputFocus();
            tcAdapter.BringToFront();
            scrollBarHoriz.BringToFront();
            scrollBarVert.BringToFront();
            uPanelFieldProp.ClientArea.ResumeLayout();
            uPanelToolboxAndStruct.ClientArea.ResumeLayout();
            uPanelContainer.ClientArea.ResumeLayout();
        }
        /// <summary>
        /// Shows the mode-oriented view, after clearing its data when a document is loaded. As with
        /// the other views, a preview adapter left behind is cleared, disposed and removed.
        /// </summary>
        private void SwitchToMOriented()
        {
            _CurrentView = ViewKind.MOriented;
            if (ActualRtfDoc != null)
                _UCMOriented.ClearData();

            TXTextDesktopControlAdapter tcAdapter = null;
            uPanelContainer.ClientArea.SuspendLayout();
            uPanelToolboxAndStruct.ClientArea.SuspendLayout();
            uPanelFieldProp.ClientArea.SuspendLayout();
            VBScriptEditor.SendToBack();
            _TxTC.SendToBack();
            _UCOpPlanning.SendToBack();
            _UCRTFXSDSchema.SendToBack();
            foreach (Control ctrl in uPanelContainer.ClientArea.Controls)
            {
                if ((ctrl.Name == VBScriptEditor.Name) || (ctrl.Name == _UCRTFXSDSchema.Name) || (ctrl.Name == _UCMOriented.Name) || (ctrl.Name == _TxTC.Name) || (ctrl.Name == _UCOpPlanning.Name))
                    continue;
                if (ctrl is TXTextDesktopControlAdapter)
                    tcAdapter = ctrl as TXTextDesktopControlAdapter;
                if ((ctrl.Name != uPanelToolboxAndStruct.Name) && (ctrl.Name != ultraPanel3.Name))
                    ctrl.Visible = false;
            }
            if (tcAdapter != null)
            {
                if (ActualRtfDoc != null)
                    FormRTFDsgn.ClearDocData(tcAdapter.Controller.DocImpl);
                tcAdapter.Dispose();
                uPanelContainer.ClientArea.Controls.Remove(tcAdapter);
            }
            _UCMOriented.BringToFront();
            uPanelFieldProp.ClientArea.ResumeLayout();
            uPanelToolboxAndStruct.ClientArea.ResumeLayout();
            uPanelContainer.ClientArea.ResumeLayout();
        }

        /// <summary>
        /// Shows the XSD schema stored for the parent template, looked up by the CODE of its first
        /// RDTEMPLATE row, so an active appendix shows the parent's schema too. When no schema is
        /// returned, the view shows a message saying the schema will be generated once the template
        /// is saved.
        /// </summary>
        private void SwitchToXSDSchema()
        {
            _CurrentView = ViewKind.XSDSchema;

            TXTextDesktopControlAdapter tcAdapter = null;
            uPanelContainer.ClientArea.SuspendLayout();
            uPanelToolboxAndStruct.ClientArea.SuspendLayout();
            uPanelFieldProp.ClientArea.SuspendLayout();
            VBScriptEditor.SendToBack();
            _UCMOriented.SendToBack();
            _TxTC.SendToBack();
            _UCOpPlanning.SendToBack();
            foreach (Control ctrl in uPanelContainer.ClientArea.Controls)
            {
                if ((ctrl.Name == VBScriptEditor.Name) || (ctrl.Name == _UCRTFXSDSchema.Name) || (ctrl.Name == _UCMOriented.Name) || (ctrl.Name == _TxTC.Name) || (ctrl.Name == _UCOpPlanning.Name))
                    continue;
                if (ctrl is TXTextDesktopControlAdapter)
                    tcAdapter = ctrl as TXTextDesktopControlAdapter;
                if ((ctrl.Name != uPanelToolboxAndStruct.Name) && (ctrl.Name != ultraPanel3.Name))
                    ctrl.Visible = false;
            }
            if (tcAdapter != null)
            {
                if (ActualRtfDoc != null)
                    FormRTFDsgn.ClearDocData(tcAdapter.Controller.DocImpl);
                tcAdapter.Dispose();
                uPanelContainer.ClientArea.Controls.Remove(tcAdapter);
            }
            var rtfXsd = ObjHelper.GetRTFs.GetRTFXSDByCode((long)this.ParentRtfTmpl.TmplDS.RDTEMPLATE[0].CODE);
            if (!string.IsNullOrEmpty(rtfXsd))
                _UCRTFXSDSchema.RTFXSD = rtfXsd;
            else
                _UCRTFXSDSchema.RTFXSD = "XSD-схему буде сформовано після збереження шаблону.";

            _UCRTFXSDSchema.BringToFront();
            uPanelFieldProp.ClientArea.ResumeLayout();
            uPanelToolboxAndStruct.ClientArea.ResumeLayout();
            uPanelContainer.ClientArea.ResumeLayout();
        }

        /// <summary>
        /// Shows the operation-planning view, using the same hiding and adapter clean-up as the
        /// other views.
        /// </summary>
        private void SwitchToDogOperation()
        {
            _CurrentView = ViewKind.Operation;

            TXTextDesktopControlAdapter tcAdapter = null;
            uPanelFieldProp.ClientArea.SuspendLayout();
            uPanelToolboxAndStruct.ClientArea.SuspendLayout();
            uPanelContainer.ClientArea.SuspendLayout();
            _UCMOriented.SendToBack();
            VBScriptEditor.SendToBack();
            _TxTC.SendToBack();
            _UCRTFXSDSchema.SendToBack();
            foreach (Control ctrl in uPanelContainer.ClientArea.Controls)
            {
                if ((ctrl.Name == VBScriptEditor.Name) || (ctrl.Name == _UCRTFXSDSchema.Name) || (ctrl.Name == _UCMOriented.Name) || (ctrl.Name == _TxTC.Name) || (ctrl.Name == _UCOpPlanning.Name))
                    continue;
                if (ctrl is TXTextDesktopControlAdapter)
                    tcAdapter = ctrl as TXTextDesktopControlAdapter;
                if ((ctrl.Name != uPanelToolboxAndStruct.Name) && (ctrl.Name != ultraPanel3.Name))
                    ctrl.Visible = false;
            }
            if (tcAdapter != null)
            {
                if (ActualRtfDoc != null)
                    FormRTFDsgn.ClearDocData(tcAdapter.Controller.DocImpl);
                tcAdapter.Dispose();
                uPanelContainer.ClientArea.Controls.Remove(tcAdapter);
            }
            _UCOpPlanning.BringToFront();
            uPanelFieldProp.ClientArea.ResumeLayout();
            uPanelToolboxAndStruct.ClientArea.ResumeLayout();
            uPanelContainer.ClientArea.ResumeLayout();
        }
        private void txTC_TextFieldEntered(object sender, TextFieldEventArgs e)
        {
            // Field names in the text are normalised the same way as in BoldTreeField before the
            // tree is searched.
            string name = GetFieldName(e.TextField.Name);
            SelectTreeField(name);
        }
        /// <summary>
        /// Makes the chosen template from the linked-documents list active and repeats the loading
        /// steps of ReLoadTmplContent for it. Nothing is disposed and the tab visibility is not
        /// touched, because the list still holds every template.
        /// </summary>
        private void SwitchToDogDod(ZRTFTemplateImplData selTmplData)
        {
            _ActiveTmplIndex = _RTFDocTmplDataList.IndexOf(selTmplData);
            // Passing null reloads the entry now pointed to by _ActiveTmplIndex instead of
            // appending a new one.
            LoadTmplContent(null);
            LoadTxTextControlContent();

            SwitchSelectedStage();
            SetInputForDocProps();
            LightTxFieldsInDoc(true);
            _DocShemaTreeFindHandler.Clear();
        }

        /// <summary>
        /// Applies _SelectedStage. The strip is collapsed first, so every stage except Stage6
        /// starts with the plain tab header. Stage1 shows the template text without side panels.
        /// Stage2 shows it with the panels but with the property pane disabled. Stages 3, 4, 5, 7
        /// and 8 enable the panels and bring their own view to the front. Stage6 only expands the
        /// strip over the current view to show the template header fields. Updates on both panels
        /// are held back until the finally block.
        /// </summary>
        private void SwitchSelectedStage()
        {
            try
            {
                uPanelContainer.BeginUpdate();
                uPanelToolboxAndStruct.BeginUpdate();
                ShowTmplProps(false);
                switch (_SelectedStage)
                {
                    case Stages.Stage1:
                        SwitchToTemplate();
                        uPanelToolboxAndStruct.Visible = false;
                        uPanelFieldProp.Visible = false;
                        break;
                    case Stages.Stage2:
                        SwitchToTemplate();
                        uPanelToolboxAndStruct.Visible = true;
                        uPanelFieldProp.Visible = true;
                        uPanelFieldProp.Enabled = false;
                        break;
                    case Stages.Stage3:
                        uPanelToolboxAndStruct.Visible = true;
                        uPanelFieldProp.Visible = true;
                        uPanelFieldProp.Enabled = true;
                        SwitchToMOriented();
                        break;
                    case Stages.Stage4:
                        uPanelToolboxAndStruct.Visible = true;
                        uPanelFieldProp.Visible = true;
                        uPanelFieldProp.Enabled = true;
                        SwitchToScript();
                        break;
                    case Stages.Stage5:
                        uPanelToolboxAndStruct.Visible = true;
                        uPanelFieldProp.Visible = true;
                        uPanelFieldProp.Enabled = true;
                        SwitchToEditPreview();
                        break;
                    case Stages.Stage6:
                        ShowTmplProps(true);
                        break;
                    case Stages.Stage7:
                        uPanelToolboxAndStruct.Visible = true;
                        uPanelFieldProp.Visible = true;
                        uPanelFieldProp.Enabled = true;
                        SwitchToDogOperation();
                        break;
                    case Stages.Stage8:
                        uPanelToolboxAndStruct.Visible = true;
                        uPanelFieldProp.Visible = true;
                        uPanelFieldProp.Enabled = true;
                        SwitchToXSDSchema();
                        break;
                }
            }
            finally
            {
                uPanelToolboxAndStruct.EndUpdate();
                uPanelContainer.EndUpdate();
            }
        }

        /// <summary>
        /// Stretching the tab strip to the control's full height lets its shared page, with the
        /// template caption panel, cover the content. Collapsing it restores the header height
        /// recorded in the constructor.
        /// </summary>
        private void ShowTmplProps(bool val)
        {
            if (val)
                uTabStripStages.Height = Height;
            else
                uTabStripStages.Height = _TabHeaderHeight;
        }

        /// <summary>
        /// Mirrors a selection from the mode-oriented view in the field tree. Table items that name
        /// a table of the document select that table's group node, but only while the node is
        /// visible. FindCreateTableNode adds a new root node if no such group exists. Any other
        /// item, or a table item the document does not have, is looked up as a field by name.
        /// </summary>
        private void SelectedShemaItemChanged(object sender, UCMOrientedBase.ItemData args)
        {
            if (args.FieldInfo == null)
                return;
            if (args.Kind == UCMOrientedBase.ItemKind.Table)
            {
                if (ActualRtfDoc.GetTable(args.FieldInfo.Name) != null)
                {
                    UltraTreeNode node = FindCreateTableNode(args.FieldInfo.Name);
                    if (node.Visible)
                    {
                        trStruct.SelectedNodes.Clear();
                        node.Selected = true;
                        trStruct.ActiveNode = node;
                    }
                }
                else
                    SelectTreeField(args.FieldInfo.Name);
            }
            else
                SelectTreeField(args.FieldInfo.Name);
        }
        /// <summary>
        /// Shows a balloon tooltip at the given screen point with the field description from
        /// FormRTFDsgn. The field name is kept in tpField.Tag so that later mouse moves over the
        /// same field do not show the tooltip again.
        /// </summary>
        private void ShowTPField(PropertyInfo pi, System.Drawing.Point location)
        {
            string text = FormRTFDsgn.GetTPFieldText(pi);
            tpField.Tag = pi.Name;
            var ultraToolTipInfoField = new UltraToolTipInfo(text, ToolTipImage.Info, ZvitShared.Resource.RTFDsg.TPProps, DefaultableBoolean.True);
            tpMgr.SetUltraToolTip(_TxTC, ultraToolTipInfoField);
            tpMgr.ShowToolTip(_TxTC, location);
        }
        private void HideTPField()
        {
            // Hides the tooltip and clears the remembered name, so the next field that is entered
            // shows its tooltip again.
            tpMgr.HideToolTip();
            tpMgr.Enabled = false;
            tpField.Tag = null;
        }
        #endregion

        #region Event Handlers
        private void uTabStripStages_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // Tabs without a Tag are ignored. A Tag must name a Stages member, or Enum.Parse
            // throws.
            if (e.Tab.Tag == null)
                return;
            _SelectedStage = (Stages)Enum.Parse(typeof(Stages), e.Tab.Tag.ToString());
            SwitchSelectedStage();
        }
        private void edFormula_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
        }
        /// <summary>
        /// Shows the tooltip for the field under the mouse. The property is looked up in the class
        /// first and then replaced by the column of the first document table that has a column with
        /// the same name. The tooltip is shown only when the pointer enters a field other than the
        /// remembered one, so moving inside one field keeps a single tooltip. A nameless field, an
        /// unknown name or empty space hides it.
        /// </summary>
        private void txTC_MouseMove(object sender, MouseEventArgs e)
        {
            TextField tf = Utils.GetTextFieldFromLocation(new TXTextControlAdapterCommon(_TxTC), e.Location);
            if (tf != null)
            {
                string name = tf.Name;
                if (string.IsNullOrEmpty(name))
                {
                    HideTPField();
                    return;
                }
                var pi = ActualRtfDoc.Class.GetPropertyByName(name);
                foreach (PropertyInfo doc in ActualRtfDoc.Class.Properties)
                {
                    if (doc.Type == TypeProperty.Table)
                    {
                        IDocumentTable doct = ActualRtfDoc.GetTable(doc.Name);
                        if (doct != null)
                        {
                            var tablePi = doct.GetPropertyByName(name);
                            if (tablePi != null)
                            {
                                pi = tablePi;
                                break;
                            }
                        }
                    }
                }
                if (pi != null)
                {
                    if ((tpField.Tag == null) || (tpField.Tag.ToString() != name))
                        ShowTPField(pi, _TxTC.PointToScreen(e.Location));
                }
                else
                    HideTPField();
            }
            else
                HideTPField();
        }
        private void txTC_InputPositionChanged(object sender, EventArgs e)
        {
            // When the caret is not inside any text field, the pane falls back to the document's
            // properties.
            if (_TxTC.TextFields.GetItem() == null)
                SetInputForDocProps();
        }
        /// <summary>
        /// Loads a reference book lazily when its node is expanded. Only Dict nodes with non-empty
        /// data qualify, and the data is parsed as the integer book code. The firm group and the
        /// column leaves are ignored.
        /// </summary>
        private void trSysShema_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            if (e.TreeNode.DataKey == null)
                return;
            var tv = e.TreeNode.DataKey as RTFTreeNodeData;
            if (tv == null)
                return;
            if (tv.Kind != RTFTreeNodeKind.Dict)
                return;
            if ((tv.Data == null) || (string.IsNullOrEmpty(tv.Data.ToString())))
                return;
            int n = Convert.ToInt32(tv.Data.ToString());
            LoadSysSprNodeTree(e.TreeNode, n);
        }

        /// <summary>
        /// Reacts to a pick in the linked-documents list. A clause item first switches the active
        /// template if the clause belongs to another one, then selects the clause in the current
        /// view. A plain document item only switches the template. Items without template data are
        /// ignored.
        /// </summary>
        private void uListViewDogList_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            var tmplData = FormRTFDsgn.GetSelectedDogDodTmplData(e.SelectedItems);
            if (tmplData == null || tmplData.TmplImplData == null)
                return;
            if (!string.IsNullOrEmpty(tmplData.ClauseKey))
            {
                // A reference comparison avoids reloading everything when the clause belongs to
                // the template already shown.
                if (ActualRtfTmpl != tmplData.TmplImplData)
                    SwitchToDogDod(tmplData.TmplImplData);
                RTFDocMain.SelectClauseItem(_CurrentView, _TxTC, _UCMOriented.BaseControl, tmplData);
            }
            else
                SwitchToDogDod(tmplData.TmplImplData);
        }

        /// <summary>
        /// Prints the template text using the document's name as the print job name, and does
        /// nothing when no document is loaded.
        /// </summary>
        public void PrintTemplate()
        {
            if (ActualRtfDoc == null)
                return;
            _TxTC.Print(ActualRtfDoc.Name);
        }

        internal void EnableTabs(bool enable)
        {
            // Enables or disables every stage tab together.
            foreach (var tab in uTabStripStages.Tabs)
                tab.Enabled = enable;
        }

        /// <summary>
        /// Changes the Visible state of each pane's hosted control. Unlike ShowHidePane, it does
        /// not open or close the panes themselves.
        /// </summary>
        internal void ShowHideAllPanes(bool val)
        {
            foreach (var p in uDockManagerRst.ControlPanes)
                p.Control.Visible = val;
        }
        #endregion

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            // Unsubscribes from the mode-oriented view's selection event, then disposes both tree
            // search handlers before the base clean-up.
            if (_UCMOriented != null)
                _UCMOriented.SelectedShemaItemChangedEvent -= SelectedShemaItemChanged;
            _DocShemaTreeFindHandler.Dispose();
            _SysShemaTreeFindHandler.Dispose();
            base.Dispose(disposing);
        }
    }
}
