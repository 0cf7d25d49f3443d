/*
 * Implements the registry of documents in any file format as a tab of the main window. A folder
 * tree (UTree) sits on the left. A master grid (uGrSignFile_M) lists the documents in the active
 * folder, and a detail grid (uGrSignFile_D) lists the files of the active document. A bottom tab
 * strip shows the operation records of that document. Folder and document data come from the
 * ISignFile service: RefreshView and FillTree rebuild the tree from signDS_FOLDER, and activating
 * a node calls LoadData, which refills signDS_FILE, the source of both grids. The toolbar commands
 * import files, export them plain or encrypted, sign, mail and delete documents, and ParseOpBlock
 * strips transport, archive, encryption and signature layers wherever stored bytes must be read.
 * The static folder dictionaries are rebuilt by every FillTree call, and crypto work is wrapped in
 * DocSigner.BeginCryptoTrans with EndCryptoTrans in a finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.UI;
using MELVILIA.Common;
using MELVILIA.Config;
using ICSharpCode.SharpZipLib.Zip;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Doc;
using EvreTix.Mail;
using ZvitInterface;
using MessageParsingData = ZvitInterface.MessageParsingData;
using ZvitInterface.Doc;
using ZvitInterface.ExeCryptor;
using ZvitInterface.Mail;
using ZvitInterface.UniCrypt;
using ZvitShared;
using ZvitShared.Client;
using ZvitShared.Helpers;
using ZvitShared.MailFiltering;
using ZvitShared.Mechanics;
using ZvitShared.MessageParsing;
using ZvitShared.Resource;
using ZvitClientInterface.Client;
using ClientGlobals = ZvitClientInterface.Client.Globals;
using DocSigner = EvreTix.Doc.DocSigner;

namespace EvreTix.Signing
{
    /// <summary>
    /// The main window hosts this control as a tab and reaches it through the implemented
    /// interfaces for caption, refresh, menu state, close and popup handling. Run reuses an
    /// instance it finds among the window's tab controls, so normally one registry tab is shared.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class UCSignFile : UserControl, ITabUserControl2, ITabUserControl, ICustomToolCaption, ITabUserControl5, ITabUserPopUp
    {
        /// <summary>
        /// Maps tool keys to image names. The constructor passes this table to
        /// MenuUtils.ChangeImagesForToolBar, which replaces the images of the tab-strip toolbar
        /// utb.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
        { 
          { "Print", "print" }, 
          { "export", "export_to_word" }};

        #region Инициализация

        /// <summary>
        /// The container owns tmBlink and the toolbar manager utb, because InitializeComponent
        /// creates both with it. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Keeps the saved layout and the filter state of uGrSignFile_M. The view is loaded in
        /// UCSignFile_Load and saved in CloseQuery, and FilterOn or FilterOff are called by the
        /// filter tools. It must be built after InitializeComponent, because the grid it wraps is
        /// created there.
        /// </summary>
        private GridController _GridCtrl = null;
        /// <summary>
        /// Key of the folder that was active before RefreshView rebuilt the tree, so that the same
        /// folder can be selected again afterwards. The root node has no parent and is recorded as
        /// 0.
        /// </summary>
        private long _IdFolder = 0;
        /// <summary>
        /// Blink phase for tmBlink_Tick. It flips at the end of every tick, so the marked image and
        /// the empty image alternate at the timer interval.
        /// </summary>
        private bool _BlinkStageOn;
        private System.Windows.Forms.Panel pnlTop;
        /// <summary>
        /// Shared by add_rec_Execute, which sets an all-files filter and multiselect before each
        /// use.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Tooltip text set on operation tabs whose record has a doctype. tmBlink_Tick treats a tab
        /// whose tooltip equals this text as unread and makes it blink.
        /// </summary>
        private const string NEW_MESS = "Нове повідомлення";
        /// <summary>
        /// Size limit per imported file: 150 * 1024 * 1024 = 157,286,400 bytes. add_rec_Execute
        /// rejects the whole selection if any chosen file is larger; a file of exactly this size is
        /// accepted.
        /// </summary>
        private const long MAX_SIZI_FILE = 150 * 1024 * 1024;
        /// <summary>
        /// Chunk size of 1,048,576 bytes for copying file bytes into the zip stream in
        /// send_Execute. The progress bar is refreshed once per chunk, so a 3 MiB file updates it
        /// three times.
        /// </summary>
        private const int MAX_BUFF = 1024 * 1024;
        /// <summary>
        /// Cast to DocSignState for signers whose certificate type is not manager, accountant or
        /// stamp, so that ShowPropsP7S can still list them with the certificate's own title.
        /// </summary>
        private const int UnknownSignIndex = -1;
        /// <summary>
        /// Empty image shown on unread operation tabs during the off phase of the blink.
        /// </summary>
        private System.Drawing.Bitmap EMPTY16x161_BMP = EvreTix.Properties.Resources.empty16x161;
        /// <summary>
        /// Mark image shown on unread operation tabs during the on phase of the blink.
        /// </summary>
        private System.Drawing.Bitmap MARK_BMP = EvreTix.Properties.Resources.urmark;
        /// <summary>
        /// Subsystem colour read from the main window in the constructor. It is applied to the
        /// toolbar draw filter, the left panel, its label and the top strip.
        /// </summary>
        private System.Drawing.Color _BackColor;
        /// <summary>
        /// panel1 holds the progress overlay (lbCount, progressBar1, lbComm). It is hidden by
        /// default, shown by the import, export, sign and send loops, and hidden again in their
        /// finally blocks.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbCount;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lbComm;
        /// <summary>
        /// Holds one tab per operation record of the active document. The tabs are rebuilt in
        /// uGrSignFile_AfterRowActivate, and their text is used by ExportProps and PrintProps.
        /// </summary>
        private UltraTabControl ulTC_prop;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        /// <summary>
        /// Width of the left navigation panel. The default of 100 is replaced in the constructor by
        /// the main window's left-part width.
        /// </summary>
        private int _Width = 100;

        /// <summary>
        /// Sets up the control in this order: designer controls, then the grid controller that
        /// needs them, then subsystem colours, the stored p7s setting and its menu button, the tree
        /// node image and the toolbar images.
        /// </summary>
        public UCSignFile()
        {
            InitializeComponent();
            _GridCtrl = new GridController(uGrSignFile_M);

            // The timer is created disabled, with an 800 ms interval; while it is enabled, each
            // tick is one blink phase.
            tmBlink.Interval = 800;
            tmBlink.Enabled = false;

            // The colour and the width come from the main window, so this tab matches the other
            // parts of the signing subsystem.
            _BackColor = ClientGlobals.MainWindow.GetSubSysColor(SubSystems.Sign);
            _Width = ClientGlobals.MainWindow.GetLeftPartWidth();
            utb.DrawFilter = new ColorToolbarDrawFilter(_BackColor);
            zvitColorPanel.BackColor = _BackColor;
            zvitColorPanel.Width = _Width;
            zvitColorLabel.Appearance.BackColor = _BackColor;
            pnlTop.BackColor = _BackColor;
            ulTC_prop.DrawFilter = new TabDrawFilter();
            string v;
            // The stored value turns the p7s mode on only when it is exactly "1". Any other value
            // turns it off, and a missing key or an unreadable config leaves the field at its
            // default of false.
            if (GetConfigValue("use_sign_format_p7s", out v))
                use_sign_format_p7s = v == "1" ? true : false;
            // The main-window menu button is shown, enabled and checked to match the loaded
            // setting, so the user sees the mode that sign_reestr2_Execute will use. If no such
            // tool exists, the cast yields null and this step is skipped.
            StateButtonTool b_use_sign_format_p7s = ClientGlobals.MainWindow.GetMenuItemByName("use_sign_format_p7s") as StateButtonTool;
            if (b_use_sign_format_p7s != null)
            {
                b_use_sign_format_p7s.SharedProps.Visible = true;
                b_use_sign_format_p7s.SharedProps.Enabled = true;
                b_use_sign_format_p7s.Checked = use_sign_format_p7s;
            }

            Infragistics.Win.UltraWinTree.Override ovr = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appView = new Infragistics.Win.Appearance();

            ovr.ImageSize = new System.Drawing.Size(16, 16);
            // The node image depends on the interop mode: tax mode uses a 16-pixel bitmap, and any
            // other mode uses an SVG rendered at size 36.
            if (ClientGlobals.InteropMode != PrgInteropMode.Tax)
            {
                appView.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "open", 36);
            }
            else
            {
                appView.Image = Common.UI.ImageHelper.GetBitmap("ToolBar1C", "tree", 16);
            }
            ovr.NodeAppearance = appView;
            UTree.Override = ovr;

            MenuUtils.ChangeImagesForToolBar(utb, _customRes, false);
        }

        /// <summary>
        /// Called before the tab closes. It saves the grid layout and deletes the temporary folder
        /// where uGrSignFile_DoubleClick writes files for viewing. Deletion errors, for example a
        /// file still open in another program, are swallowed, and the method never returns false,
        /// so closing is never vetoed.
        /// </summary>
        public bool CloseQuery()
        {
            _GridCtrl.SaveView(true);
            try
            {
                // The path must match the one built in uGrSignFile_DoubleClick, under
                // DataFolders.AppData\TEMP\SignFiles; otherwise the files opened for viewing would
                // remain on disk.
                string pathTemp = Path.Combine(Path.Combine(DataFolders.AppData, "TEMP"), "SignFiles");
                if (Directory.Exists(pathTemp))
                    Directory.Delete(pathTemp, true);
            }
            catch { }
            return true;
        }
        #endregion

        #region Caption
        /// <summary>
        /// Fixed tab caption; the setter ignores any assigned value.
        /// </summary>
        public string Caption
        {
            get
            {
                return "Реєстр документів довільних форматів";
            }
            set { }
        }

        // Обновить вид
        public void RefreshView()
        {
            // Rebuilds the folder tree and keeps the current folder selected. The active node's
            // key is saved first, with 0 for the root node. After the rebuild, LocateTree selects
            // that key again. If the folder no longer exists, LocateTree returns false, and the
            // root node stays selected because FillTree selected it.
            if (UTree.Nodes.Count != 0)
            {
                UltraTreeNode node = UTree.ActiveNode;
                _IdFolder = node.Parent != null ? Convert.ToInt64(node.Key) : 0;
            }

            // The fresh dataset is merged into signDS_FOLDER after a Clear, so folders deleted on
            // the server vanish from the tree. The temporary set is then disposed.
            SignFileDS ds = iSignFile.GetSignFileFolders(ClientGlobals.CurrentFirm);
            signDS_FOLDER.Clear();
            signDS_FOLDER.Merge(ds);
            FillTree();
            ds.Dispose();

            LocateTree(UTree, _IdFolder);

            // The filter-off tool is disabled first, and ActualizeFilterState then brings the
            // filter tools in line with the actual grid filter.
            ToolBase tl = ClientGlobals.MainWindow.GetMenuItemByName("filter_off");
            if (tl != null)
                tl.SharedProps.Enabled = false;
            _GridCtrl.ActualizeFilterState();
        }

        /// <summary>
        /// Resets the main-window tools for this tab. The tools are looked up by name and
        /// dereferenced without a null check, so every named tool must exist in the main window.
        /// </summary>
        public void UpdateMenu()
        {
            _GridCtrl.ActualizeFilterState();
            ClientGlobals.MainWindow.GetMenuItemByName("add_rec").SharedProps.Enabled = true;
            ClientGlobals.MainWindow.GetMenuItemByName("add").SharedProps.Enabled = true;
            ClientGlobals.MainWindow.GetMenuItemByName("edit").SharedProps.Enabled = true;
            ClientGlobals.MainWindow.GetMenuItemByName("del").SharedProps.Enabled = true;
            ClientGlobals.MainWindow.GetMenuItemByName("refresh").SharedProps.Enabled = true;
            ClientGlobals.MainWindow.GetMenuItemByName("refresh").SharedProps.Visible = true;

            // With an empty document list, the row tools are disabled and the operation tab strip
            // is cleared and hidden, so no tab from an earlier document stays visible.
            if (uGrSignFile_M.Rows.Count == 0)
            {
                stateButton(false);
                panelTab.Visible = false;
                ulTC_prop.Tabs.Clear();
            }
            // A group-by row has index -1 in the grid, so the row tools are enabled only for a
            // real document row.
            if (uGrSignFile_M.ActiveRow != null)
                stateButton(uGrSignFile_M.ActiveRow.Index != -1);
        }

        public static void RunEzvitInfo(IMainWindow _MainWindow)
        {
        }

        /// <summary>
        /// Activates the registry tab and creates it on first use. Each hosted tab control and its
        /// chain of parents are searched for a UCSignFile, so an instance nested inside another tab
        /// control is also found. Only when none exists is a new one created and linked to the
        /// window; either way it is then activated and given the subsystem colour.
        /// </summary>
        public static void Run(IMainWindow _MainWindow)
        {
            UCSignFile ctrl = null;
            IMainWindow MainWindow = ClientGlobals.MainWindow;
            // The do-while loop climbs from each hosted control to its parents until it finds a
            // UCSignFile or reaches the top. The outer loop stops at the first match.
            foreach (UserControl collCtrl in MainWindow.TabUserControls)
            {
                Control control = collCtrl;
                do
                {
                    if (control is UCSignFile)
                    {
                        ctrl = control as UCSignFile;
                        break;
                    }
                    control = control.Parent;

                } while (control != null);

                if (ctrl != null)
                    break;
            }
            if (ctrl == null)
            {
                ctrl = new UCSignFile();
                MainWindow.LinkControl(ctrl);
            }
            MainWindow.ActivateControl(ctrl);
            MainWindow.ApplySubSysSubColor(SubSystems.Sign, ctrl);
        }

        /// <summary>
        /// Folder key to display name. FillTree seeds it with 0 for the root and -1 for incoming
        /// documents, and edit_Execute reads it to prefill the rename dialog. All three
        /// dictionaries are static, so every FillTree call, including the one for the move dialog's
        /// tree, overwrites them for all instances.
        /// </summary>
        private static Dictionary<long, string> dicNames = new Dictionary<long, string>();
        /// <summary>
        /// Folder key to parent key. A folder whose IDPARENT is null maps to 0, -1 maps to 0, and
        /// the root itself has no entry, which is what ends the upward walk in FillTree.
        /// </summary>
        private static Dictionary<long, long> dicParent = new Dictionary<long, long>();
        /// <summary>
        /// Folder key to its document count plus the counts of all its descendant folders. It is
        /// filled by FillTree and appended to node labels; a folder with no entry shows no number.
        /// </summary>
        private static Dictionary<long, int> dicCounts = new Dictionary<long, int>();

        /// <summary>
        /// Resolves the service from the current environment's provider on every access; nothing is
        /// cached in this control.
        /// </summary>
        private ISignFile iSignFile
        {
            get
            {
               return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ISignFile)) as ISignFile;
            }
        }

        /// <summary>
        /// On load the toolbar images are set, the saved grid view is applied and the date column
        /// caption is fixed. The null check recreates the controller if the constructor did not
        /// leave one.
        /// </summary>
        private void UCSignFile_Load(object sender, System.EventArgs e)
        {
            MenuUtils.ChangeImagesForToolBarOld(utb, false);
            if (_GridCtrl == null)
                _GridCtrl = new GridController(uGrSignFile_M);
            _GridCtrl.LoadView();
            UpdateGrid();

        }

        /// <summary>
        /// Groups master rows by document name and document id together, so two documents that
        /// share a name fall into separate groups. For example, "Act" with id 5 is matched against
        /// a group whose value is "Act" and whose tag is "5", both sides becoming "Act-5".
        /// </summary>
        private class FileNameGroupEvaluator : IGroupByEvaluator
        {
            /// <summary>
            /// Builds "name-id" for the row and "value-tag" for the group and compares them. Null
            /// and DBNull become empty strings, so a row with no name and id 7 gives "-7".
            /// </summary>
            public bool DoesGroupContainRow(UltraGridGroupByRow groupByRow, UltraGridRow row)
            {
                object strOne = row.Cells["Name"].Value;
                object idOne = row.Cells["signfile_m_id"].Value;

                object tag = groupByRow.Tag;
                if (strOne == null || strOne == DBNull.Value) strOne = string.Empty;
                if (idOne == null || idOne == DBNull.Value) idOne = string.Empty;
                if (tag == null || tag == DBNull.Value) tag = string.Empty;
                return (strOne.ToString() + "-" + idOne.ToString()) == groupByRow.Value.ToString() + "-" + tag.ToString();
            }

            // Return the row's value that will be compared with the GroupByRow's
            // Value (as returned by the GetGroupByRows method). This method
            // will be called by the control when it needs to evaluate a row
            // for sorting (when the row is added and/or when sorting is dirtied).
            //
            public object GetGroupByValue(UltraGridGroupByRow groupByRow,
                                             UltraGridRow row)
            {
                // Returns only the name as the group value, but also stores the row's id in the
                // group row's Tag, which DoesGroupContainRow reads for the id part of its
                // comparison.
                object strOne = row.Cells["Name"].Value;
                object idOne = row.Cells["signfile_m_id"].Value;

                if (strOne == null || strOne == DBNull.Value) strOne = string.Empty;
                if (idOne == null || idOne == DBNull.Value) idOne = string.Empty;
                groupByRow.Tag = idOne.ToString();
                return strOne.ToString();
            }
        }

        #endregion

        #region ChangeToolsCaption

        /// <summary>
        /// Relabels the shared main-window tools with this tab's folder and record captions from
        /// DocResource.
        /// </summary>
        public void ChangeToolsCaption()
        {
            IMainWindow mainWindow = ClientGlobals.MainWindow;
            mainWindow.SetMenuItemCaption("add", DocResource.AddFolder);
            mainWindow.SetMenuItemCaption("edit", DocResource.EditFolder);
            mainWindow.SetMenuItemCaption("del", DocResource.DelFolder);
            mainWindow.SetMenuItemCaption("add_rec", DocResource.AddRec);
            mainWindow.SetMenuItemCaption("del_rec", DocResource.DelRec);
            mainWindow.SetMenuItemCaption("save", DocResource.Save);
        }

        #endregion

        #region ITabUserPopUp Members

        /// <summary>
        /// All three overloads return Yes without any check, so popup menus are allowed on every
        /// tree, grid and month view of this tab.
        /// </summary>
        public PopupEnabledResult PopUpOn(UltraTree ctrl)
        {
            return PopupEnabledResult.Yes;
        }

        public PopupEnabledResult PopUpOn(UltraGrid ctrl)
        {
            return PopupEnabledResult.Yes;
        }

        public PopupEnabledResult PopUpOn(UltraMonthViewSingle ctrl)
        {
            return PopupEnabledResult.Yes;
        }

        /// <summary>
        /// Enables popup menu items according to which control has focus. The master grid gets the
        /// record tools, and the data tools depend on it having rows. The detail grid gets only
        /// properties and add. The tree gets the folder tools. When none of them is focused,
        /// nothing changes.
        /// </summary>
        public void BeforeDropDownPopup()
        {
            IMainWindow mainWindow = ClientGlobals.MainWindow;
            if (uGrSignFile_M.Focused)
            {
                mainWindow.GetMenuItemByName("add").SharedProps.Enabled = false;
                mainWindow.GetMenuItemByName("edit").SharedProps.Enabled = false;
                mainWindow.GetMenuItemByName("del").SharedProps.Enabled = false;
                mainWindow.GetMenuItemByName("add_rec").SharedProps.Enabled = true;
                // Move, delete, save, encrypted save, send, sign and properties are enabled only
                // when the master grid has at least one row.
                bool recs = uGrSignFile_M.Rows.Count > 0;
                mainWindow.GetMenuItemByName("move").SharedProps.Enabled = recs;
                mainWindow.GetMenuItemByName("del_rec").SharedProps.Enabled = recs;
                mainWindow.GetMenuItemByName("save").SharedProps.Enabled = recs;
                mainWindow.GetMenuItemByName("save_crypt_doc2").SharedProps.Enabled = recs;
                mainWindow.GetMenuItemByName("send").SharedProps.Enabled = recs;
                mainWindow.GetMenuItemByName("sign_reestr2").SharedProps.Enabled = recs;
                mainWindow.GetMenuItemByName("property").SharedProps.Enabled = recs;
            }
            else
                if (uGrSignFile_D.Focused)
                {
                    // For the detail grid only the properties tool (when it has rows) and the
                    // add-record tool stay usable; the document-level tools are turned off.
                    mainWindow.GetMenuItemByName("add").SharedProps.Enabled = false;
                    mainWindow.GetMenuItemByName("edit").SharedProps.Enabled = false;
                    mainWindow.GetMenuItemByName("del").SharedProps.Enabled = false;
                    mainWindow.GetMenuItemByName("move").SharedProps.Enabled = false;
                    mainWindow.GetMenuItemByName("del_rec").SharedProps.Enabled = false;
                    mainWindow.GetMenuItemByName("save").SharedProps.Enabled = false;
                    mainWindow.GetMenuItemByName("save_crypt_doc2").SharedProps.Enabled = false;
                    mainWindow.GetMenuItemByName("send").SharedProps.Enabled = false;
                    mainWindow.GetMenuItemByName("sign_reestr2").SharedProps.Enabled = false;
                    bool recs = uGrSignFile_D.Rows.Count > 0;
                    mainWindow.GetMenuItemByName("property").SharedProps.Enabled = recs;
                    mainWindow.GetMenuItemByName("add_rec").SharedProps.Enabled = true;
                }
                else
                    if (UTree.Focused)
                    {
                        // With the tree focused, the record tools are turned off and the folder
                        // tools for add, rename and delete are turned on. Add-record is disabled
                        // and then enabled again a few lines later, so it ends up enabled.
                        mainWindow.GetMenuItemByName("move").SharedProps.Enabled = false;
                        mainWindow.GetMenuItemByName("add_rec").SharedProps.Enabled = false;
                        mainWindow.GetMenuItemByName("del_rec").SharedProps.Enabled = false;
                        mainWindow.GetMenuItemByName("save").SharedProps.Enabled = false;
                        mainWindow.GetMenuItemByName("save_crypt_doc2").SharedProps.Enabled = false;
                        mainWindow.GetMenuItemByName("send").SharedProps.Enabled = false;
                        mainWindow.GetMenuItemByName("sign_reestr2").SharedProps.Enabled = false;
                        mainWindow.GetMenuItemByName("property").SharedProps.Enabled = false;
                        mainWindow.GetMenuItemByName("add_rec").SharedProps.Enabled = true;
                        mainWindow.GetMenuItemByName("add").SharedProps.Enabled = true;
                        mainWindow.GetMenuItemByName("edit").SharedProps.Enabled = true;
                        mainWindow.GetMenuItemByName("del").SharedProps.Enabled = true;
                    }
        }

        /// <summary>
        /// After the popup closes, UpdateMenu undoes the focus-specific enabling done in
        /// BeforeDropDownPopup.
        /// </summary>
        public void AfterCloseUpPopup()
        {
            UpdateMenu();
        }
        #endregion

        /// <summary>
        /// Reloads the documents of the active folder into signDS_FILE, which both grids use as
        /// their data source. The tree must have an active node, because its Parent is read without
        /// a null check.
        /// </summary>
        private void LoadData()
        {
            UltraTreeNode node = UTree.ActiveNode;
            // The root node has no parent and is sent as a null folder id. Every other node sends
            // its key as a long, so the incoming node sends -1.
            long? id = node.Parent == null ? null : (long?)Convert.ToInt64(node.Key);
            SignFileDS ds = iSignFile.GetSIGNFILE_LOAD(ClientGlobals.CurrentFirm, ClientGlobals.UserID, id);
            signDS_FILE.Clear();
            signDS_FILE.Merge(ds);
            ds.Dispose();
        }

        /// <summary>
        /// Builds a folder tree into the given control in three stages: fill the name and parent
        /// maps from ds, add document counts up through the ancestors, then add nodes in repeated
        /// passes until every folder hangs under its parent. It ends with the root node expanded,
        /// selected and active. A folder CODE of 0 or -1, or a repeated CODE, makes Dictionary.Add
        /// throw.
        /// </summary>
        public static void FillTree(UltraTree tree, SignFileDS ds)
        {
            ISignFile iSignFile = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ISignFile)) as ISignFile;
            dicNames.Clear();
            dicParent.Clear();
            dicCounts.Clear();

            // Two pseudo-folders are added before the real ones: 0 is the root and -1 is the
            // incoming folder placed under it.
            dicNames.Add(0, DocResource.RootName);
            dicNames.Add(-1, DocResource.Incoming);
            dicParent.Add(-1, 0);

            foreach (SignFileDS.SIGNFILE_FOLDERRow row in ds.SIGNFILE_FOLDER)
            {
                dicNames.Add(row.CODE, row.FOLDERNAME);
                if (row["IDPARENT"] == DBNull.Value)
                    dicParent.Add(row.CODE, 0);
                else
                    dicParent.Add(row.CODE, row.IDPARENT);
            }

            // For each folder key, the service returns its own document count. That count is added
            // to the folder and to every ancestor found through dicParent. Example: folder 12
            // under 5 under root 0, with 3 documents in 12 and 2 in 5, gives 12 → 3, 5 → 5 and 0 →
            // 5 plus the root's own count.
            int count = 0;
            long dn;
            foreach (long key in dicNames.Keys)
            {
                count = 0;
                count = iSignFile.GetSignFileFolderCount(key, ClientGlobals.CurrentFirm);
                if (count >= 1)
                {
                    if (dicCounts.ContainsKey(key))
                        dicCounts[key] += count;
                    else
                        dicCounts.Add(key, count);

                    dn = key;
                    // The walk stops at the first key with no parent entry. Only the root lacks
                    // one, so each count ends up added to the root as well.
                    while (dicParent.ContainsKey(dn))
                    {
                        dn = dicParent[dn];
                        if (dicCounts.ContainsKey(dn))
                            dicCounts[dn] += count;
                        else
                            dicCounts.Add(dn, count);
                    }
                }
            }

            // Node creation can run in several passes, because a child can be enumerated before
            // its parent node exists. Such a child is skipped in this pass, and restruct asks for
            // another.
            tree.Nodes.Clear();
            bool restruct;
            do
            {
                restruct = false;
                foreach (long key in dicNames.Keys)
                {
                    if (!tree.Nodes.Exists(key.ToString()))
                    {
                        string name = dicNames[key];
                        // A folder with a count is labelled "name  (n)", with two spaces; a folder
                        // with no entry in dicCounts shows only its name.
                        if (dicCounts.ContainsKey(key))
                            name = string.Format("{0}  ({1})", name, dicCounts[key].ToString());
                        if (key == 0)
                            tree.Nodes.Add(key.ToString(), name);
                        else if (dicParent.ContainsKey(key))
                        {
                            // If the parent node is already in the tree, the child is added under
                            // it. If the parent is a known folder not yet added, another pass is
                            // requested. If the parent key is unknown, the child is attached under
                            // the root, so a folder pointing at a missing parent is still shown.
                            UltraTreeNode findnode = tree.GetNodeByKey(dicParent[key].ToString());
                            if (findnode != null)
                            {
                                if (!findnode.Nodes.Exists(key.ToString()))
                                    findnode.Nodes.Add(key.ToString(), name);
                            }
                            else
                                if (dicNames.ContainsKey(dicParent[key]))
                                    restruct = true;
                                else
                                    tree.Nodes[0].Nodes.Add(key.ToString(), name);
                        }
                        else
                            tree.Nodes[0].Nodes.Add(key.ToString(), name);
                    }
                }

            } while (restruct);

            // The tree is fully expanded, and the root becomes both selected and active, which
            // callers such as RefreshView rely on before they try to restore an earlier folder.
            tree.ExpandAll();
            tree.Nodes[0].Selected = true;
            tree.ActiveNode = tree.Nodes[0];
        }

        /// <summary>
        /// Convenience overload; the numeric key is converted to the string form used as node keys.
        /// </summary>
        public static bool LocateTree(UltraTree tree, long key)
        {
            return LocateTree(tree, Convert.ToString(key));
        }

        /// <summary>
        /// Selects the node with the given key: expands its subtree, clears all other selections,
        /// selects it and makes it active. Returns false and leaves the tree unchanged when no node
        /// has the key.
        /// </summary>
        public static bool LocateTree(UltraTree tree, string key)
        {
            UltraTreeNode finded = tree.GetNodeByKey(key);
            if (finded != null)
            {
                finded.ExpandAll();
                tree.SelectedNodes.Clear();
                finded.Selected = true;
                tree.ActiveNode = finded;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Rebuilds this tab's own tree from the folder data last merged into signDS_FOLDER.
        /// </summary>
        public void FillTree()
        {
            FillTree(UTree, signDS_FOLDER);
        }

        #region Дерево папок

        //Обновить
        private void refresh_Execute(ToolBase tool)
        {
            // The refresh tool reloads the folders and restores the current folder through
            // RefreshView.
            RefreshView();
        }

        //Добавить папку
        private void add_Execute(ToolBase tool)
        {
            // Creates a subfolder under the first selected node with the name from the dialog. The
            // new node is added and located before RefreshView runs, so RefreshView records the
            // new folder's key and reselects it after the tree is rebuilt. The wait screen is
            // hidden in finally even when the dialog is cancelled.
            object wait = null;
            using (UCFolderDlg dlg = new UCFolderDlg(DocResource.NewGoup))
            {
                try
                {
                    Application.DoEvents();
                    wait = ClientGlobals.MainWindow.ShowWaitScreen();
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        long id = Convert.ToInt64(UTree.SelectedNodes[0].Key);
                        long newid = iSignFile.AppendFolder(ClientGlobals.CurrentFirm, id, dlg.FolderName);
                        UTree.SelectedNodes[0].Nodes.Add(Convert.ToString(newid), dlg.FolderName);
                        LocateTree(UTree, newid);
                        SignFileDS ds = iSignFile.GetSignFileFolders(ClientGlobals.CurrentFirm);
                        signDS_FOLDER.Clear();
                        signDS_FOLDER.Merge(ds);
                        ds.Dispose();
                        RefreshView();
                    }
                }
                finally
                {
                    if (wait != null)
                        ClientGlobals.MainWindow.HideWait(wait);
                }
            }
        }

        //Наименование папки
        private void edit_Execute(ToolBase tool)
        {
            // Renames the selected folder. The root (key "0") and the incoming folder (key "-1")
            // are refused with a message. The dialog is prefilled from dicNames, so it shows the
            // name recorded by the last FillTree call.
            if (UTree.SelectedNodes[0] != null)
            {
                if (UTree.ActiveNode.Key == "-1" || UTree.ActiveNode.Key == "0")
                {
                    MsgBox.Show("Заборонено редагувати папку " + UTree.ActiveNode.Text, ClientGlobals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                long id = Convert.ToInt64(UTree.SelectedNodes[0].Key);
                object wait = null;

                using (UCFolderDlg dlg = new UCFolderDlg(dicNames[id]))
                {
                    try
                    {
                        Application.DoEvents();
                        wait = ClientGlobals.MainWindow.ShowWaitScreen();
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            iSignFile.UpdateFolder(id, dlg.FolderName);
                            RefreshView();
                        }
                    }
                    finally
                    {
                        if (wait != null)
                            ClientGlobals.MainWindow.HideWait(wait);
                    }
                }
            }
        }

        //Удалить папку
        private void del_Execute(ToolBase tool)
        {
            // Deletes the selected folder after confirmation, refusing the root and incoming
            // folders. Selection moves to the parent before the node is removed and disposed, so
            // the tree never keeps a disposed node as active; RefreshView then rebuilds the tree
            // from the server.
            if (UTree.ActiveNode.Key == "-1" || UTree.ActiveNode.Key == "0")
            {
                MsgBox.Show("Заборонено видаляти папку " + UTree.ActiveNode.Text, ClientGlobals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MsgBox.Show("Обрану папку буде видалено. Продовжити?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                return;

            UltraTreeNode node = UTree.SelectedNodes[0];
            if (node.Parent != null)
            {
                long id = Convert.ToInt64(node.Key);
                iSignFile.DelFolder(id);
                SignFileDS ds = iSignFile.GetSignFileFolders(ClientGlobals.CurrentFirm);
                signDS_FOLDER.Clear();
                signDS_FOLDER.Merge(ds);
                ds.Dispose();
                UTree.SelectedNodes.Clear();
                node.Parent.Selected = true;
                UTree.ActiveNode = node.Parent;
                node.Parent.Nodes.Remove(node);
                node.Dispose();
            }
            RefreshView();
        }

        //Переместить.
        private void move_Execute(ToolBase tool)
        {
            // Moves documents to another folder. Nothing happens with an empty grid, with no
            // active row, with a group-by row active, or when the active row has no document id.
            if (uGrSignFile_M.Rows.Count == 0) return;
            if (uGrSignFile_M.ActiveRow == null) return;
            if (uGrSignFile_M.ActiveRow.IsGroupByRow) return;
            if (uGrSignFile_M.ActiveRow.Cells["signfile_m_id"].Value == DBNull.Value) return;

            // A separate tree is built for the dialog through the static FillTree, which also
            // rebuilds the shared dictionaries. This tab's own tree is left unchanged until
            // RefreshView runs.
            UltraTree tree = new UltraTree();
            SignFileDS sds = iSignFile.GetSignFileFolders(ClientGlobals.CurrentFirm);
            signDS_FOLDER.Clear();
            signDS_FOLDER.Merge(sds);
            FillTree(tree, sds);
            sds.Dispose();

            using (UCFolderDlg dlg = new UCFolderDlg(tree))
            {
                object wait = null;
                try
                {
                    Application.DoEvents();
                    wait = ClientGlobals.MainWindow.ShowWaitScreen();

                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        UltraTreeNode node = tree.ActiveNode;
                        // In the dialog's tree the root node means no folder and is sent as null;
                        // every other node sends its key.
                        long? id = node.Parent == null ? null : (long?)Convert.ToInt64(node.Key);

                        // Every selected document is moved, not only the active row;
                        // GetSelectedRows gathers rows from selected cells and selected rows.
                        foreach (UltraGridRow row in GetSelectedRows())
                        {
                            int objid = Convert.ToInt32(row.Cells["signfile_m_id"].Value);
                            iSignFile.MoveToFolder(objid, id);
                        }

                        LoadData();
                    }
                }
                finally
                {
                    if (wait != null)
                        ClientGlobals.MainWindow.HideWait(wait);
                }
            }
            // The dialog's tree is disposed here, and the tab's own tree is rebuilt so the
            // document counts in the node labels reflect the move.
            tree.Dispose();
            RefreshView();
        }

        #endregion

        #region Values
        /// <summary>
        /// Chooses the signing format in sign_reestr2_Execute. When true, signatures are stored as
        /// separate p7s records next to the file; when false, the file bytes are replaced by a
        /// signed block. The constructor loads it from the user config.
        /// </summary>
        private bool use_sign_format_p7s;

        /// <summary>
        /// The menu state button sets the mode, and the new value is written at once to the user
        /// config as "1" or "0", matching the test in the constructor.
        /// </summary>
        private void use_sign_format_p7s_Execute(ToolBase tool)
        {
            if (tool is StateButtonTool)
            {
                use_sign_format_p7s = (tool as StateButtonTool).Checked;
                SetConfigValue("use_sign_format_p7s", use_sign_format_p7s ? "1" : "0");
            }
        }

        /// <summary>
        /// Reads one value from the user config section named after this class. Returns true with
        /// the value when the key exists. Returns false with value null when the key is missing or
        /// reading throws, because the exception is swallowed.
        /// </summary>
        private bool GetConfigValue(string paramName, out string value)
        {
            value = null;
            try
            {
                Dictionary<string, string> config = UserConfig.GetConfig(GetType().Name);
                if (config.ContainsKey(paramName))
                {
                    value = config[paramName];
                    return true;
                }
            }
            catch {}
            return false;
        }

        /// <summary>
        /// Adds or replaces the key and saves the whole section again. Any exception is swallowed,
        /// so a failed save leaves the setting in memory only, without notice.
        /// </summary>
        private void SetConfigValue(string paramName, string value)
        {
            try
            {
                Dictionary<string, string> config = UserConfig.GetConfig(GetType().Name);
                if (!config.ContainsKey(paramName))
                    config.Add(paramName, value);
                else
                    config[paramName] = value;
                UserConfig.SaveConfig(GetType().Name, config);
            }
            catch {}
        }

        /// <summary>
        /// Lets the user pick the organisation key for the END_DOC appointment. If no certificate
        /// exists, an error is shown; certSk stays null both then and on cancel, and ParseOpBlock
        /// treats null as an abort.
        /// </summary>
        private void GetOrgKeyInfo(out CertSk certSk)
        {
            certSk = null;
            CertDS.CERTIFDataTable dtCert = ZvitInterface.ObjHelper.GetCert.GetOrgCertReestr(ClientGlobals.CurrentFirm, CertAppointment.END_DOC);
            if (dtCert == null || dtCert.Rows.Count == 0)
            {
                MsgBox.Show(MailResource.ErrNoStampKeys, ClientGlobals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SignInfo signInfo = new SignInfo(DocSignState.Ezvit);
            using (FormSelectCert dlg = new FormSelectCert(signInfo, dtCert))
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    certSk = dlg.CertSk;
        }

        /// <summary>
        /// Strips the wrappers around stored bytes one layer per loop pass and returns the
        /// innermost bytes. Signers, timestamps, the transport header and the first checked CAdES
        /// block are collected into blockInfo. Returns null when the user gives no key for an
        /// encrypted layer or decryption fails. On any nonzero step code, the result is whatever
        /// that step produced.
        /// </summary>
        public byte[] ParseOpBlock(byte[] block, bool is1C, out MessageParsingData.OpInfo blockInfo, bool ignoreBlockInfotext = false)
        {
            byte[] decipherBlock;
            byte[] cryptCert;

            byte[] res = block;
            int retCode = 0;
            VALRERELBuffType valreRelBuffType;
            MessageParsingData.OpSigner signer;
            DateTime timestamp;
            UATSInfo tsInfo;

            // blockInfo is created before any work, so callers can read its Signers list even when
            // the method returns null early.
            blockInfo = new MessageParsingData.OpInfo();

            // Set when a transport header's RCVTYPE is not "WIN". It then selects the 866 decoder
            // instead of windows-1251 for blockInfo.Text.
            bool kep866 = false;

            // Each pass detects the type of the current buffer and removes one wrapper. Example:
            // header → zip → signed → plain data is handled as Win1251Block, then ZipBlock, then
            // SignedType, which adds a signer; the plain data is detected as UnknownType and ends
            // the loop.
            valreRelBuffType = UniCryptWrapper.Buffer_GetType(res);
            while (retCode == 0 && valreRelBuffType != VALRERELBuffType.UnknownType)
            {
                switch (valreRelBuffType)
                {
                    // Every encrypted layer asks for the organisation key again through
                    // GetOrgKeyInfo, so a buffer with two encrypted layers prompts twice. retCode
                    // is still 0 here, so the comparison treats a Decrypt result of 0 as success.
                    case VALRERELBuffType.EncryptedType:
                    case VALRERELBuffType.DecryptedType:
                    case VALRERELBuffType.ZippedWin1251Type:
                    case VALRERELBuffType.CadesEncryptedType:
                        {
                            CertSk certSk;
                            GetOrgKeyInfo(out certSk);
                            if (null == certSk)
                            {
                                return null;
                            }
                            decipherBlock = null;
                            if (retCode == ZvitClientInterface.Utils.GetMailer().Decrypt(res, out decipherBlock, certSk.Cert, certSk.Sk, certSk.Token, certSk.Pwd, MessageTargetSubsystem.SkskiPrg))
                                res = decipherBlock;
                            else
                                res = null;
                            break;
                        }
                    // GetCryptCert takes res by reference and may rewrite it before decryption. A
                    // nonzero code from it ends the loop with the buffer as it stands.
                    case VALRERELBuffType.JsonType:
                        {
                            cryptCert = null;
                            retCode = UniCryptWrapper.GetCryptCert(ref res, ref cryptCert);
                            if (retCode != 0 || cryptCert == null)
                                break;
                            decipherBlock = null;
                            CertSk certSk;
                            GetOrgKeyInfo(out certSk);
                            if (null == certSk)
                            {
                                return null;
                            }
                            if (retCode == ZvitClientInterface.Utils.GetMailer().Decrypt(res, out decipherBlock, certSk.Cert, certSk.Sk, certSk.Token, certSk.Pwd, MessageTargetSubsystem.SkskiPrg))
                                res = decipherBlock;
                            else
                                res = null;
                            break;
                        }
                    // Parses the transport header into blockInfo.TransHeader. The 1C flag passed
                    // in is used only for this header. A failed parse sets code 14, which ends the
                    // loop after res has taken the parser's output.
                    case VALRERELBuffType.Win1251Block:
                        {
                            blockInfo.TransHeader = new MailHeader(false, is1C, 1);   // здесь не важно: кодировка 1251 или 866
                            if (!blockInfo.TransHeader.ParseBlock(res, out decipherBlock))
                                retCode = 14;
                            else
                            {
                                if (blockInfo.TransHeader.GetValue(MailHeader.HeaderKeys.RCVTYPE) != "WIN")
                                    kep866 = true;
                            }
                            res = decipherBlock; 
                            break;
                        }
                    case VALRERELBuffType.ZipBlock:
                        {
                            retCode = DocOpParser.UnpackBlock(res, out decipherBlock);
                            res = decipherBlock;
                            break;
                        }
                    case VALRERELBuffType.ZPostTransBlock:
                        {
                            retCode = DocOpParser.SkipZPostTrans(res, out decipherBlock);
                            res = decipherBlock;
                            break;
                        }
                    // Every timestamp layer is kept in order, so the signature check below can use
                    // the last one seen as its check time.
                    case VALRERELBuffType.TimestampBlock:
                    case VALRERELBuffType.TimestampBlockV2:
                    case VALRERELBuffType.TimestampBlockV3:
                        {
                            retCode = DocOpParser.SkipTimestamp(res, out decipherBlock, out timestamp);
                            if (retCode == 0)
                                blockInfo.TimeStamps.Add(timestamp);
                            res = decipherBlock;
                            break;
                        }
                    // The signature is checked at the most recent timestamp already found, or at
                    // the current time when there is none. On success the signer is kept, and a
                    // timestamp embedded in this signed buffer is appended as well.
                    case VALRERELBuffType.P7SType:
                    case VALRERELBuffType.P7S_F_Type:
                    case VALRERELBuffType.SignedType:
                        {
                            if (blockInfo.TimeStamps.Count > 0)
                                timestamp = blockInfo.TimeStamps[blockInfo.TimeStamps.Count - 1];
                            else
                                timestamp = DateTime.Now;
                            retCode = DocOpParser.SkipSign(res, out decipherBlock, out signer, timestamp, ClientGlobals.SignCheckParams, ClientGlobals.UserID);
                            if (retCode == 0)
                            {
                                blockInfo.Signers.Add(signer);
                                if (UniCryptWrapper.UA1_GetTimestampInfo(res, out tsInfo) == 0)
                                    blockInfo.TimeStamps.Add(tsInfo.GetGenTime);
                            }
                            res = decipherBlock;
                            break;
                        }
                    // SkipCadesSign writes signer data straight into blockInfo. SignedBlock is set
                    // only while it is still null, so it keeps the outermost CAdES buffer that
                    // checked successfully.
                    case VALRERELBuffType.CadesType:
                        {
                            retCode = DocOpParser.SkipCadesSign(res, out decipherBlock, blockInfo, ClientGlobals.SignCheckParams, ClientGlobals.UserID, false, false);
                            if (retCode == 0 && blockInfo.SignedBlock == null)
                                blockInfo.SignedBlock = res;
                            res = decipherBlock;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
                // The buffer is re-detected only after a successful step; a nonzero code ends the
                // loop with that step's output as the result.
                if (retCode == 0)
                    valreRelBuffType = UniCryptWrapper.Buffer_GetType(res);
            }
            // The text is decoded only when the caller wants it and a result exists. Callers that
            // pass true skip the decoding work.
            if (!ignoreBlockInfotext && res != null)
            {
                if (kep866)
                    blockInfo.Text = ZvitInterface.Utl.Encoding866.UkrGetString(res);
                else
                    blockInfo.Text = Encoding.GetEncoding("windows-1251").GetString(res);
            }
            return res;
        }

        /// <summary>
        /// Imports the chosen files as one new document. Steps: reject separate signature files and
        /// oversized or locked files, ask for the document name, create the master record, then for
        /// each file unwrap any transport block, check recipients and decrypt it, store it with its
        /// sibling p7s files, and log an operation. A recipient or decryption failure deletes the
        /// master record and stops the import.
        /// </summary>
        private void add_rec_Execute(ToolBase tool)
        {
          int loadfiles = 0;
          System.Text.StringBuilder message = new System.Text.StringBuilder();
          message.AppendLine("Документ збережено в базу:");

          DateTime loadDate = DateTime.Now;
          openFileDialog1.Filter = "All files (*.*)|*.*";
          openFileDialog1.Multiselect = true;
          DialogResult result = openFileDialog1.ShowDialog();

          // Stays -1 unless a master record is created; at the end only a real id leads to
          // selecting the new document in the grid.
          int idm = -1;
          if (result == DialogResult.OK)
            if (openFileDialog1.FileNames.Length != 0)
            {
              foreach (var file in openFileDialog1.FileNames)
              {
                // Signature files named like "act.pdf.(1).P7S" are refused outright, in any letter
                // case, because they are attached automatically when their main file is imported.
                if (file.ToUpper().EndsWith(").P7S"))
                {
                  MsgBox.Show(@"Файл з розширенням ""(*).P7S"" не може бути доданий.", MessageBoxIcon.Error);
                  return;
                }
              }

              bool maxSize = false;
              foreach (var file in openFileDialog1.FileNames)
              {
                // The lengths of all chosen files are checked before anything is written, so one
                // oversized file cancels the whole selection.
                if ((new FileInfo(file).Length) > MAX_SIZI_FILE)
                  maxSize = true;
              }

              if (maxSize)
              {
                MsgBox.Show("Файл не може перевищувати " + string.Format("{0} мб", 150), MessageBoxIcon.Error);
                return;
              }

              //Перевірка на блокування
              string pathFileName = string.Empty;
              // Each file is opened and read fully to find files locked by another process. An
              // IOException reports the file that failed. Other exceptions, such as missing access
              // rights, are not caught here.
              try
              {
                foreach (var file in openFileDialog1.FileNames)
                {
                  pathFileName = file;
                  using (FileStream fs = new FileStream(pathFileName, FileMode.Open, FileAccess.Read))
                  {
                    byte[] numArray = new byte[fs.Length];
                    fs.Read(numArray, 0, numArray.Length);
                    fs.Close();
                  }
                }
              }
              catch (IOException)
              {
                MsgBox.Show("Файл " + pathFileName + " заблоковано іншим процесом");
                return;
              }

              //Ищем папку в дереве и создаем ID
              UltraTreeNode node = UTree.SelectedNodes[0];
              // The root node gives a null folder id, as in LoadData; the new document goes into
              // the folder that is selected, not necessarily the active one.
              long? id = node.Parent == null ? null : (long?)Convert.ToInt64(node.Key);

              //Имя документа
              FmInputDoc dlg = new FmInputDoc();
              // The name dialog gets the target folder. Cancelling creates nothing, but LoadData
              // and RefreshView below still run.
              dlg.IdFolder = id;
              if (dlg.ShowDialog() == DialogResult.OK)
              {
                // The master record is created before any file is processed, so the failure paths
                // below must delete it with iSignFile.Delete(idm).
                idm = iSignFile.AddFile_M(ClientGlobals.CurrentFirm, dlg.NameDoc, loadDate, id);

                try
                {
                  foreach (var file in openFileDialog1.FileNames)
                  {
                    FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                    byte[] bufFile = new byte[fs.Length];
                    fs.Read(bufFile, 0, bufFile.Length);
                    fs.Close();

                    // The progress overlay shows how many files are already done, for example
                    // "Файл: 2 / 5" while the third of five files is processed.
                    panel1.Visible = true;
                    progressBar1.Maximum = openFileDialog1.FileNames.Length;
                    progressBar1.Value = loadfiles;
                    lbCount.Text = "Файл: " + loadfiles.ToString() + " / " + progressBar1.Maximum.ToString();
                    lbComm.Text = file;
                    panel1.Refresh();

                    // The header object is filled only if the file is a Win1251Block; its values
                    // then feed the operation comment written when crypt is true.
                    MailHeader mh = new MailHeader(false, ClientGlobals.InteropMode == PrgInteropMode.Tax, 1);
                    VALRERELBuffType st = UniCryptWrapper.Buffer_GetType(bufFile);
                    bool crypt = false;
                    // A transport block marks the file as received mail (crypt). The header is
                    // stripped. An LZMA-zipped payload is unpacked, and a failed unpack skips this
                    // file without storing or counting it. Encrypted, signed or JSON payloads go
                    // on to the recipient check and decryption.
                    if (st == VALRERELBuffType.Win1251Block)
                    {
                      crypt = true;
                      byte[] zipBuffer = null;
                      if (mh.ParseBlock(bufFile, out zipBuffer))
                      {
                        byte[] outBuffer = zipBuffer;
                        st = UniCryptWrapper.Buffer_GetType(zipBuffer);
                        if (st == VALRERELBuffType.ZipBlock)
                        {
                          byte[] unpacked = null;
                          ZipPacker.UnpackXmlLZMA(outBuffer, out unpacked);
                          if (unpacked == null) continue;
                          bufFile = unpacked;
                        }
                        // A payload counts as signed for the SignedType, P7SType and P7S_F_Type
                        // types; its signature wrapper is removed before the recipient check, so
                        // the check reads the encrypted content inside.
                        bool signed = st == VALRERELBuffType.SignedType || st == VALRERELBuffType.P7SType || st == VALRERELBuffType.P7S_F_Type ? true : false;
                        if ((st == VALRERELBuffType.ZippedWin1251Type || st == VALRERELBuffType.EncryptedType || st == VALRERELBuffType.DecryptedType || st == VALRERELBuffType.CadesEncryptedType) || signed || (st == VALRERELBuffType.JsonType))
                        {
                          if (st != VALRERELBuffType.JsonType)
                          {
                            if (signed)
                            {
                              byte[] block = null;
                              string subjectName = string.Empty;
                              if (UnwrapUtils.SkipSign(outBuffer, ref zipBuffer, ref subjectName, ref block) == 0)
                                outBuffer = zipBuffer;
                            }
                            List<UACertInfo> uACertInfos;
                            //Проверка файлов на шифрование
                            if (UniCryptWrapper.GetCryptInfo(outBuffer, out uACertInfos) == 0)
                            {
                              // The file is accepted only if one of the resolved recipient
                              // certificates carries the current firm's EDRPOU. Otherwise the user
                              // is told who it is encrypted for, the master record is deleted and
                              // the import ends; files stored earlier in the batch are not stored
                              // again.
                              if (uACertInfos.Count > 0)
                              {
                                bool isFindCert = false;
                                MELVILIAEnvironment.GetObject<ICert>().GetCertByCryptInfo(uACertInfos, out List<byte[]> certs, out List<UACertInfo> certInfo);
                                foreach (var certInfo2 in certInfo)
                                  if (certInfo2.EDRPOU == ClientGlobals.CurrentFirmEDRPOU)
                                    isFindCert = true;

                                if (!isFindCert)
                                {
                                  // If the recipient certificates were found locally, the EDRPOU
                                  // of the first one is shown. If none was found, each recipient
                                  // is listed by issuer and by Serial, or by SN when Serial is
                                  // empty.
                                  if (certInfo.Count > 0)
                                  {
                                    MsgBox.Show($"Файл вже зашифровано на іншого отримувача '{certInfo[0].EDRPOU}' ");
                                  }
                                  else
                                  {
                                    StringBuilder errMsg = new StringBuilder();
                                    foreach (UACertInfo certInfo3 in uACertInfos)
                                    {
                                      if (certInfo3.EDRPOU == ClientGlobals.CurrentFirmEDRPOU)
                                        isFindCert = true;
                                      errMsg.AppendFormat("Ідентифікатор КНЕДП: {0} Серійний номер сертифіката: {1}",
                                          certInfo3.IssuerSN, string.IsNullOrEmpty(certInfo3.Serial) ? certInfo3.SN : certInfo3.Serial);
                                      errMsg.AppendLine();
                                    }

                                    MsgBox.Show("Файл вже зашифровано на інших отримувачів" + Environment.NewLine + errMsg);
                                  }

                                  iSignFile.Delete(idm);
                                  message.Remove(0, message.Length);
                                  loadfiles = 0;
                                  return;
                                }
                              }
                            }
                          }

                          byte[] openBuf = null;
                          bool certVerify;
                          string certInfo1;
                          // GetOpenCryptBuf decrypts the payload and sets JSON mode only for
                          // JsonType. On failure the master record is deleted and the import
                          // stops, as with a foreign recipient.
                          if (EvreTix.Doc.DocManager.GetOpenCryptBuf(st, outBuffer, out openBuf, st == VALRERELBuffType.JsonType, out certVerify, out certInfo1))
                            bufFile = openBuf;
                          else
                          {
                            iSignFile.Delete(idm);
                            message.Remove(0, message.Length);
                            loadfiles = 0;
                            return;
                          }
                        }
                      }
                    }

                    st = UniCryptWrapper.Buffer_GetType(bufFile);
                    MessageParsingData.OpInfo blockInfo;
                    // The bytes are parsed only to learn whether they carry signers; what is
                    // stored is bufFile itself, not the unwrapped result. Any signer sets the
                    // file's sign flag to 1.
                    byte[] decipherBlock = ParseOpBlock(bufFile, false, out blockInfo);
                    int iSign = 0;
                    if (blockInfo.Signers.Count != 0)
                        iSign = 1;


                    // A ".CRF" file, with the extension compared exactly in upper case, is read as
                    // a zip archive, and each entry becomes a separate file of this document. An
                    // entry ending in ").P7S" is attached to the last stored entry (j), so a
                    // signature must follow its main file in the archive; one that comes first is
                    // attached to id 0.
                    if (Path.GetExtension(file) == ".CRF")
                    {
                      using (MemoryStream ms = new MemoryStream(bufFile))
                      using (ZipInputStream s = new ZipInputStream(ms))
                      {
                        int j = 0;
                        byte[] data = null;
                        // The loop ends when GetNextEntry returns null at the end of the archive.
                        while (ms.CanRead)
                        {
                          ZipEntry theEntry = s.GetNextEntry();
                          if (theEntry == null)
                            break;
                          // The buffer is sized from the entry header, and a single Read call
                          // fills it.
                          data = new byte[theEntry.Size];
                          s.Read(data, 0, data.Length);

                          if (theEntry.Name.ToUpper().EndsWith(").P7S"))
                          {
                            iSignFile.UpdateState(j, 1);
                            iSignFile.AddP7S(j, data);
                          }
                          else
                            j = iSignFile.AddFile_D(idm, theEntry.Name, data, 3);
                          s.CloseEntry();
                        }
                      }
                    }
                    else
                    {
                      int fileID = iSignFile.AddFile_D(idm, Path.GetFileName(file), bufFile, iSign);

                      var files = Directory.GetFiles(Path.GetDirectoryName(file), Path.GetFileName(file) + ".(*).P7S");
                      if (files.Length > 0)
                      {
                        iSignFile.UpdateState(fileID, 1);
                        foreach (var p7s in files)
                          iSignFile.AddP7S(fileID, File.ReadAllBytes(p7s));
                      }
                    }

                    // Files that arrived in a transport block get an operation record of type 2,
                    // which the operation tabs show under the type-2 caption. Its text is
                    // DocResource.DocPOST filled from the header fields plus a list of signers.
                    if (crypt)
                    {
                      string comm = string.Format(DocResource.DocPOST, mh.GetValue(MailHeader.HeaderKeys.TOID), mh.GetValue(MailHeader.HeaderKeys.FROMTITLE),
                          mh.GetValue(MailHeader.HeaderKeys.FROMDOC), ClientGlobals.CurrentFirmEDRPOU, ClientGlobals.CurrentFirmName, loadDate.ToShortDateString(),
                          loadDate.ToShortTimeString(), mh.GetValue(MailHeader.HeaderKeys.MESS_ID));

                      StringBuilder signComm = new StringBuilder();

                      if (blockInfo.Signers.Count != 0)
                      {
                        signComm.AppendLine("");
                        signComm.AppendLine("Підписи:");
                        foreach (MessageParsingData.OpSigner signer in blockInfo.Signers)
                        {
                          signComm.AppendLine("- " + signer.Title + " [" + signer.DRFO + "] " + signer.Name);
                        }
                      }

                      iSignFile.AddOper(idm, mh.GetValue(MailHeader.HeaderKeys.MESS_ID), 2, comm + signComm.ToString());
                    }
                    // The file path goes into the import protocol and is counted; skipped files
                    // appear in neither.
                    message.AppendLine(file);
                    loadfiles++;
                  }
                }
                finally
                {
                  panel1.Visible = false;
                }
              }
            }
          // The document list is reloaded even after a cancel, so the grid matches the server.
          LoadData();

          // The protocol window appears only when at least one file was stored; its name carries
          // the current date and time.
          if (loadfiles != 0)
          {
            message.AppendLine("Кількість файлів: " + loadfiles.ToString());
            FormTextPrm.CallFormTextPrm(DateTime.Now.Year, message.ToString(), "Протокол імпорту", string.Format("ImportProtocol[{0}]", DateTime.Now.ToString("dd.MM.yyyy HH-mm")));
          }
          RefreshView();
          // Selects the new master row in the grid, so the user lands on the imported document.
          if (idm != -1)
            SelectedRows(idm);
        }


    /// <summary>
    /// Exports every selected document. The target folder and the signed-or-plain choice are asked
    /// once, before the loop. If no folder was chosen, nothing is written, but the protocol is
    /// still shown with a count of 0.
    /// </summary>
    private void save_Execute(ToolBase tool)
        {
            FolderBrowserDialog FolderSave = new FolderBrowserDialog();
        bool isPath = FolderSave.ShowDialog() == DialogResult.OK;
            bool isSigning = MsgBox.Show("Зберегти файл підписаний?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            message.AppendLine("Документ збережено в файл:");

            int savefiles = 0;
            int savefiles_temp;
            // The export goes through each selected row, and savefiles_temp counts the files
            // written for that document.
            foreach (UltraGridRow gridrow in GetSelectedRows())
            {
                savefiles_temp = 0;
                int objid = Convert.ToInt32(gridrow.Cells["signfile_m_id"].Value);
                if (uGrSignFile_M.Rows.Count != 0)
                {
                    // SaveList returns one row per file of the document, with its name, filename
                    // and signfile_d_id columns.
                    DataTable Files = iSignFile.SaveList(objid);
                    if (isPath)
                    {
                        bool notDec = false;
                        // When state_id is nonzero and the user chose a signed copy, the stored
                        // bytes are written as they are. Otherwise the signature wrapper is
                        // stripped when ParseOpBlock finds signers. state_id is read from each
                        // document's own row.
                        if (Convert.ToInt32(gridrow.Cells["state_id"].Value) != 0)
                        {
                            if (isSigning)
                                notDec = true;
                            else
                                notDec = false;
                        }

                        try
                        {
                            foreach (DataRow rec in Files.Rows)
                            {
                                try
                                {
                                    // The document name becomes a folder name, with ":" replaced
                                    // by "_" and double quotes replaced by single ones; other
                                    // characters are kept.
                                    string nameFolder = rec["name"].ToString();
                                    nameFolder = nameFolder.Replace(":", "_");
                                    nameFolder = nameFolder.Replace("\"", "'");
                                    string filePath=Path.Combine(FolderSave.SelectedPath, nameFolder).Trim();
                                    string idDirectory =filePath;
                                    int i = 1;
                                    // Each file gets its own new directory. The name is made
                                    // unique with a suffix starting at 2, so a document "Act" with
                                    // two files produces "Act" and "Act (2)".
                                    while (Directory.Exists(idDirectory) || File.Exists(idDirectory))
                                    {
                                        i++;
                                        idDirectory = $"{filePath} ({i})";
                                    }
                                    Directory.CreateDirectory(idDirectory);

                                    int id = Convert.ToInt32(rec["signfile_d_id"]);
                                    string fileName = rec["filename"].ToString();
                                    byte[] bFile = iSignFile.LoadByteFile(id);

                                    panel1.Visible = true;
                                    progressBar1.Maximum = Files.Rows.Count;
                                    progressBar1.Value = savefiles_temp;
                                    lbCount.Text = "Файл: " + savefiles_temp.ToString() + " / " + progressBar1.Maximum.ToString();
                                    lbComm.Text = Path.Combine(idDirectory, fileName);
                                    panel1.Refresh();

                                    // When notDec is false, a copy is written without its
                                    // signature wrapper. If ParseOpBlock meets an encrypted layer,
                                    // it asks for the organisation key during this step.
                                    if (!notDec)
                                    {
                                        MessageParsingData.OpInfo blockInfo;
                                        byte[] decipherBlock = ParseOpBlock(bFile, false, out blockInfo);
                                        if (blockInfo.Signers.Count != 0 && decipherBlock != null)
                                            bFile = decipherBlock;
                                    }

                                    // CombineInFolder throws UnauthorizedAccessException if the
                                    // stored file name would land outside the new directory. The
                                    // catch below then stops the remaining files of this document,
                                    // and the export goes on with the next document.
                                    File.WriteAllBytes(CombineInFolder(idDirectory, fileName), bFile);
                                    message.AppendLine(Path.Combine(idDirectory, fileName));
                                    // Any detached signatures of the file are written beside it
                                    // and listed under it in the protocol.
                                    SaveSignP7S(message, idDirectory, fileName, id);
                                    savefiles_temp++;
                                }
                                catch (UnauthorizedAccessException)
                                {
                                    // Access errors show the file name and the access-denied text,
                                    // and the break skips the remaining files of this document.
                                    MsgBox.Show(string.Format(DocEdit.SaveFileErrorMsg, rec["filename"].ToString(), GalsaRix.FileAccessDenied),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }
                            }
                        }
                        finally
                        {
                            panel1.Visible = false;
                        }
                    }
                }
                // The document's count is added to the total reported in the protocol.
                if (savefiles_temp != 0)
                    savefiles += savefiles_temp;
            }

            message.AppendLine("Кількість файлів: " + savefiles.ToString());

            FormTextPrm.CallFormTextPrm(DateTime.Now.Year, message.ToString(), "Протокол експорту", string.Format("ExportProtocol[{0}]", DateTime.Now.ToString("dd.MM.yyyy HH-mm")));
        }

        private void SaveSignP7S(StringBuilder sbMsg, string pathFile, string fileName, int signfile_d_id)
        {
            int id = 1;
            string baseFile = Path.GetFileName(fileName);
            foreach (DataRow row in iSignFile.GetP7S(signfile_d_id).Rows)
            {
                var path = Path.Combine(pathFile, string.Format("{0}.({1}).p7s", baseFile, id++));
                File.WriteAllBytes(path, (byte[])row["SIGNDATA"]);
                sbMsg.AppendLine("  " + path);
            }
        }

        /// <summary>
        /// Resolves fileName inside folder and refuses any result outside it. Both paths are made
        /// absolute, and the result must start with the folder plus a separator, ignoring case.
        /// Example: folder "C:\Out\Act" with "..\x.txt" resolves to "C:\Out\x.txt" and throws
        /// UnauthorizedAccessException; a rooted name such as "D:\x" throws as well, because
        /// Path.Combine returns it unchanged.
        /// </summary>
        private static string CombineInFolder(string folder, string fileName)
        {
            string baseFull = Path.GetFullPath(folder);
            string full = Path.GetFullPath(Path.Combine(baseFull, fileName));
            // The separator is appended only when missing, so a drive root such as "C:\" stays
            // "C:\", and "C:\Out" cannot match a sibling such as "C:\Outside".
            string prefix = baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseFull : baseFull + Path.DirectorySeparatorChar;
            if (!full.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                throw new UnauthorizedAccessException();
            return full;
        }

        public void save_crypt_doc2_Execute(ToolBase tool)
        {
            int savefiles = 0;
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            message.AppendLine("Документ збережено в файл:");

            // The grid must have rows, and the active row is read without a null check.
            if (uGrSignFile_M.Rows.Count != 0)
            {
                int objid = Convert.ToInt32(uGrSignFile_M.ActiveRow.Cells["signfile_m_id"].Value);
                DataTable Files = iSignFile.SaveList(objid);
                FolderBrowserDialog FolderSave = new FolderBrowserDialog();
                if (FolderSave.ShowDialog() == DialogResult.OK)
                {
                    MailAddrType addrType;
                    string edrpou;
                    long id;
                    if (!SelectReceiver(out addrType, out edrpou, out id))
                        return;

                    MailAddrBookDS.ADDRBOOKDataTable addrData = MELVILIAEnvironment.GetObject<IZMail>().GetAddrByCode(id);
                    // Only the first address-book row for the code is used. Its CERTSERIAL, if
                    // present, becomes the TOTITLE header value of every block.
                    MailAddrBookDS.ADDRBOOKRow mailRow = (addrData == null) ? null : addrData[0];

                    string serial = null;
                    if (mailRow != null)
                    {
                        if (!mailRow.IsCERTSERIALNull())
                            serial = mailRow.CERTSERIAL;
                    }

                    byte[] certBuf = null;
                    string name;
                    // The receiver's certificate is looked up by address type. A missing
                    // certificate or empty certificate data ends the command silently.
                    CertDS.CERTIFRow certRow = ZvitShared.Mechanics.Mailer.GetSertByAddr(addrType, mailRow, out name);
                    if (certRow == null)
                        return;
                    certBuf = certRow.CERTDATA;
                    if (certBuf == null || certBuf.Length == 0)
                        return;

                    // Проверить дату окончания действия
                    if (!EvreTix.Doc.DocManager.CertChkDateEnd(certBuf))
                        return;
                    // Верифицировать сертификат
                    if (!EvreTix.Doc.DocManager.CertVerify(certBuf))
                        return;

                    // Opens the crypto transaction that the finally block closes with
                    // EndCryptoTrans, on every exit path including the early returns inside try.
                    DocSigner.BeginCryptoTrans(false);
                    try
                    {
                        DocSigner.CertSKeyInfo certSKeyInfo = null;
                        byte[] SelCertBuffer = null;
                        CertDS.CERTIFDataTable dtCert = ZvitInterface.ObjHelper.GetCert.GetOrgCertReestr(ClientGlobals.CurrentFirm, CertAppointment.END_DOC);
                        if (dtCert == null || dtCert.Rows.Count == 0)
                        {
                            MsgBox.Show(MailResource.ErrNoStampKeys, ClientGlobals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // The key dialog supplies both the private key details and the selected
                        // certificate. Cancelling leaves certSKeyInfo null, and the command ends
                        // before any file is written.
                        if (certSKeyInfo == null)
                        {
                            // выбираем мастер-ключи
                            using (FormSelectCert dlg = new FormSelectCert(new SignInfo(DocSignState.Ezvit), dtCert))
                                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    certSKeyInfo = dlg.CertSKeyInfo;
                                    SelCertBuffer = dlg.SelCertBuffer;
                                }
                        }

                        if (certSKeyInfo == null)
                            return;

                        foreach (DataRow file in Files.Rows)
                        {
                            string nameFolder = file["name"].ToString();
                            nameFolder = nameFolder.Replace(":", "_");
                            nameFolder = nameFolder.Replace("\"", "'");
                            // Unlike save_Execute, all files of a document share one "(Crypt)"
                            // directory, which is reused if it already exists, so files of the
                            // same name are overwritten.
                            string path = Path.Combine(FolderSave.SelectedPath, nameFolder+"(Crypt)");
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }

                            string fileName = file["filename"].ToString();
                            byte[] bFile = iSignFile.LoadByteFile(Convert.ToInt32(file["signfile_d_id"].ToString()));
                            byte[] bufTmp = null;

                            panel1.Visible = true;
                            progressBar1.Maximum = Files.Rows.Count;
                            progressBar1.Value = savefiles;
                            lbCount.Text = "Файл: " + savefiles.ToString() + " / " + progressBar1.Maximum.ToString();
                            lbComm.Text = Path.Combine(path, fileName);
                            panel1.Refresh();

                            if (bFile != null)
                            {
                                // The header names the stored file name as MESS_ID, the firm as
                                // sender and as TOID, and the receiver's serial as TOTITLE, with
                                // the current time formatted yyyyMMddHHmmss.
                                MailHeader mh = new MailHeader(false, ClientGlobals.InteropMode == PrgInteropMode.Tax, 1);
                                mh.Add(MailHeader.HeaderKeys.MESS_ID, fileName);
                                mh.Add(MailHeader.HeaderKeys.FROMID, ClientGlobals.CurrentFirmEDRPOU);
                                mh.Add(MailHeader.HeaderKeys.TOID, ClientGlobals.CurrentFirmEDRPOU);
                                mh.Add(MailHeader.HeaderKeys.FROMTITLE, ClientGlobals.CurrentFirmName);
                                mh.Add(MailHeader.HeaderKeys.TOTITLE, serial);
                                mh.Add(MailHeader.HeaderKeys.MSGDATE, DateTime.Now.ToString("yyyyMMddHHmmss"));
                                // Any USECRYPT entry the header starts with is removed before the
                                // block is built.
                                if (mh.ContainsKey(MailHeader.GetHeaderKeyName(MailHeader.HeaderKeys.USECRYPT)))
                                    mh.Remove(MailHeader.GetHeaderKeyName(MailHeader.HeaderKeys.USECRYPT));
                                // MakeBlock encrypts for the receiver certificate with the chosen
                                // organisation key. A null result shows an error for this file and
                                // skips it, and the remaining files are still processed.
                                bufTmp = MailMsgBlock.MakeBlock(ClientGlobals.UserID, mh, bFile, certBuf, SelCertBuffer, certSKeyInfo.SKeyBuffer, certSKeyInfo.CertSk.Token, certSKeyInfo.SKeyPwd);
                                if (bufTmp == null)
                                {
                                    MsgBox.Show("Під час шифрування виникла помилка,\r\nфайл не буде збережено!\r\nІм'я файлу: " + fileName, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    try
                                    {
                                        File.WriteAllBytes(CombineInFolder(path, fileName), bufTmp);
                                    }
                                    catch (PathTooLongException)
                                    {
                                        MsgBox.Show("Помилка! Шлях для збереження файлу не повинен перевищувати 256 символів!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        continue;
                                    }

                                    message.AppendLine(Path.Combine(path, fileName));
                                    savefiles++;
                                }
                            }
                        }
                    }
                    catch (UnauthorizedAccessException)
                    {
                        MsgBox.Show(String.Format("При збереженні файла виникла помилка: \n{0}", GalsaRix.FileAccessDenied), 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    finally
                    {
                        DocSigner.EndCryptoTrans(null);
                        panel1.Visible = false;
                    }
                }
            }

            // The protocol lists only files that were actually written and appears only when there
            // is at least one.
            if (savefiles != 0)
            {
                message.AppendLine("Кількість файлів: " + savefiles.ToString());
                FormTextPrm.CallFormTextPrm(DateTime.Now.Year, message.ToString(), "Протокол експорту", string.Format("ExportProtocol[{0}]", DateTime.Now.ToString("dd.MM.yyyy HH-mm")));
            }
        }

        /// <summary>
        /// Mails each selected document as a zip of its files and detached signatures. Steps:
        /// choose a receiver; when its address book row requests encryption, check its certificate
        /// and pick an organisation key; check the key medium unless the receiver's e-mail is one
        /// fixed address; ask for subject and body; then per document build, wrap and send the
        /// archive and log an operation.
        /// </summary>
        private void send_Execute(ToolBase tool)
        {
            // Delivery route filled in by SendBlockByMail through ref; it is kept across the
            // documents sent.
            ExchangeMsgWay dlvrWay = default(ExchangeMsgWay);
            if (uGrSignFile_M.Rows.Count != 0)
            {
                MailAddrType addrType;
                string edrpou;
                long addrCode;
                if (!SelectReceiver(out addrType, out edrpou, out addrCode))
                    return;

                IZMail mail = MELVILIAEnvironment.GetObject<IZMail>();
                MailAddrBookDS.ADDRBOOKDataTable addrData = mail.GetAddrByCode(addrCode);
                // addrData?[0] gives null only when no table is returned. Later lines read mailRow
                // without a null check, so sending needs an address book row.
                MailAddrBookDS.ADDRBOOKRow mailRow = addrData?[0];

                // Encryption is used only when the address row exists and has a nonzero USECRYPT.
                // Otherwise the block is built without receiver certificate or key.
                bool useCrypt = mailRow != null && !mailRow.IsUSECRYPTNull() && mailRow.USECRYPT != 0;
                string serial = null;
                if (mailRow != null)
                {
                    if (!mailRow.IsCERTSERIALNull())
                        serial = mailRow.CERTSERIAL;
                }

                byte[] certBuf = null;
                string name;
                // The certificate is looked up even without encryption, because it decides the
                // ISGOV test for extension statistics and is passed to SendParams2.Init.
                CertDS.CERTIFRow certRow = ZvitShared.Mechanics.Mailer.GetSertByAddr(addrType, mailRow, out name);
                if (useCrypt)
                {
                    if (certRow == null)
                    {
                        MsgBox.Show(MailResource.ErrCertNotExists, MessageBoxIcon.Error);
                        return;
                    }

                    certBuf = certRow.CERTDATA;
                    if (certBuf == null || certBuf.Length == 0)
                        return;

                    // Проверить дату окончания действия
                    if (!EvreTix.Doc.DocManager.CertChkDateEnd(certBuf)) return;

                    // Верифицировать сертификат
                    if (!EvreTix.Doc.DocManager.CertVerify(certBuf)) return;
                }

                // для заявок на сертификат проверка ключевого носителя не нужна
                if (mailRow == null || mailRow.IsRCVEMAILNull() || mailRow.RCVEMAIL != "request@certoffice.example")
                {
                    // проверка ключевого носителя
                    if (!CanProcess()) return;
                }

                // The key selection below runs only for encrypted sends; an unencrypted block is
                // built with null certificate and key arguments.
                DocSigner.CertSKeyInfo certSKeyInfo = null;
                byte[] SelCertBuffer = null;
                if (useCrypt)
                {
                    CertDS.CERTIFDataTable dtCert = ZvitInterface.ObjHelper.GetCert.GetOrgCertReestr(ClientGlobals.CurrentFirm, CertAppointment.END_DOC);
                    if (dtCert == null || dtCert.Rows.Count == 0)
                    {
                        MsgBox.Show(MailResource.ErrNoStampKeys, ClientGlobals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (certSKeyInfo == null)
                    {
                        if (useCrypt)
                        {
                            // выбираем мастер-ключи
                            using (FormSelectCert dlg = new FormSelectCert(new SignInfo(DocSignState.Ezvit), dtCert))
                                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    certSKeyInfo = dlg.CertSKeyInfo;
                                    SelCertBuffer = dlg.SelCertBuffer;
                                }
                        }
                    }
                    if (certSKeyInfo == null)
                        return;
                }

                // форма параметров электронного письма
                string mailSubject;
                string mailBody;
                bool bUseVipTemplate;
                // The subject, body and VIP-template choice are asked once for all documents. A
                // false result is only checked inside the loop, after the first document's zip is
                // built, where it ends the command.
                bool paramsOk = FormMsgParams.Run(out mailSubject, out mailBody, out bUseVipTemplate);

                foreach (UltraGridRow gridrow in GetSelectedRows())
                {
                    object wait = null;

                    // Each document gets its own crypto transaction and its own in-memory zip. The
                    // finally block closes the streams, ends the transaction and hides the wait
                    // screen, even after continue or return.
                    DocSigner.BeginCryptoTrans(false);
                    MemoryStream mStream = new MemoryStream();
                    ZipOutputStream zStream = new ZipOutputStream(mStream); 
                    zStream.SetLevel(1); //0-9, 9 being the highest level of compression
                    try
                    {
                        int objid = Convert.ToInt32(gridrow.Cells["signfile_m_id"].Value);
                        string uNmId = gridrow.Cells["UN_NAME_ID"].Value.ToString();
                        string nameDoc = gridrow.Cells["NAME"].Value.ToString();
                        // Before packing, KVYTANTS is cleared and UN_NAME_ID is replaced, both on
                        // the server.
                        iSignFile.UpdateField_M(objid, "KVYTANTS", "");

                        // обновление поля UN_NAME_ID на глобально уникальный идентификатор
                        Guid guidFileName = Guid.NewGuid();
                        // The new id is an upper-case GUID string such as
                        // "3F2504E0-4F89-11D3-9A0C-0305E82C3301". It becomes MESS_ID, the name of
                        // the ".CRF" attachment and the operation's message id, so each send
                        // carries a fresh identifier.
                        uNmId = guidFileName.ToString().ToUpper();
                        iSignFile.UpdateField_M(objid, "UN_NAME_ID", uNmId);

                        DataTable Files = iSignFile.SaveList(objid);

                        int count = 0; // счётчик файлов
                        string filePath;
                        Dictionary<string, int> extCountMap = new Dictionary<string, int>();
                        foreach (DataRow file in Files.Rows)
                        {
                            filePath = file["filename"].ToString();
                            // File extensions are counted only when the receiver has no
                            // certificate or its ISGOV is below 1. Files without an extension are
                            // not counted, so "a.pdf", "b.pdf" and "c.xml" give {".pdf": 2,
                            // ".xml": 1}.
                            if (certRow == null || (certRow != null && certRow.ISGOV < 1))
                            {
                                //подсчитаем статистику
                                string extTmp = Path.GetExtension(filePath);
                                if (!string.IsNullOrEmpty(extTmp))
                                {
                                    if (!extCountMap.ContainsKey(extTmp))
                                    {
                                        extCountMap.Add(extTmp, 1);
                                    }
                                    else
                                    {
                                        extCountMap[extTmp]++;
                                    }
                                }
                            }

                            int id = Convert.ToInt32(file["signfile_d_id"]);
                            byte[] bFile = iSignFile.LoadByteFile(id);
                            if (bFile != null)
                            {
                                // count covers both file and signature entries, so the "n / total"
                                // label can exceed the row count of Files.
                                count++;
                                // Entry names keep the stored file name, and IsUnicodeText marks
                                // them as Unicode in the zip so non-Latin names come through.
                                ZipEntry zEntry = new ZipEntry(filePath) { IsUnicodeText = true };
                                zStream.PutNextEntry(zEntry);

                                using (MemoryStream fileMemory = new MemoryStream(bFile))
                                {
                                    // The file is copied in 1 MiB chunks, and the bar shows
                                    // progress per mille. Example: after the first chunk of a 3
                                    // MiB file, 1000 * 1048576 / 3145728 = 333 in long division.
                                    // An empty file reads 0 at once, so the loop body and its
                                    // division never run.
                                    byte[] blockBuffer = new byte[MAX_BUFF];
                                    int read = 0;

                                    read = fileMemory.Read(blockBuffer, 0, MAX_BUFF);
                                    while (read > 0)
                                    {
                                        panel1.Visible = true;
                                        progressBar1.Maximum = 1000;
                                        progressBar1.Value = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(1000L * fileMemory.Position / fileMemory.Length)));
                                        lbCount.Text = string.Format("Пакування файлів: {0} / {1}", count, Files.Rows.Count);
                                        lbComm.Text = filePath;
                                        panel1.Refresh();

                                        zStream.Write(blockBuffer, 0, read);
                                        read = fileMemory.Read(blockBuffer, 0, MAX_BUFF);
                                    }
                                }

                                zStream.CloseEntry();

                                // P7S
                                DataTable p7s = iSignFile.GetP7S(id);
                                if (p7s != null && p7s.Rows.Count > 0)
                                {
                                    int psId = 1;
                                    string baseFile = Path.GetFileName(filePath);
                                    foreach (DataRow row in p7s.Rows)
                                    {
                                        if (row["SIGNDATA"] == null || row["SIGNDATA"] == DBNull.Value)
                                            continue;
                                        filePath = string.Format("{0}.({1}).p7s", baseFile, psId++);
                                        bFile = (byte[])row["SIGNDATA"];
                                        count++;
                                        zEntry = new ZipEntry(filePath) { IsUnicodeText = true };
                                        zStream.PutNextEntry(zEntry);

                                        using (MemoryStream fileMemory = new MemoryStream(bFile))
                                        {
                                            byte[] blockBuffer = new byte[MAX_BUFF];
                                            int read = 0;

                                            read = fileMemory.Read(blockBuffer, 0, MAX_BUFF);
                                            while (read > 0)
                                            {
                                                panel1.Visible = true;
                                                progressBar1.Maximum = 1000;
                                                progressBar1.Value = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(1000L * fileMemory.Position / fileMemory.Length)));
                                                lbCount.Text = string.Format("Пакування P7S файлів: {0} / {1}", count, p7s.Rows.Count);
                                                lbComm.Text = filePath;
                                                panel1.Refresh();

                                                zStream.Write(blockBuffer, 0, read);
                                                read = fileMemory.Read(blockBuffer, 0, MAX_BUFF);
                                            }
                                        }

                                        zStream.CloseEntry();
                                    }

                                }
                            }
                        }

                        // Each counted extension is reported once, with its count and the firm
                        // code.
                        if (extCountMap.Count > 0)
                        {
                            foreach (KeyValuePair<string, int> kvp in extCountMap)
                            {
                                ZvitInterface.ObjHelper.GetLinckNunber.AddExtStatistics(kvp.Key, (int)ClientGlobals.CurrentFirm, kvp.Value);
                            }
                        }

                        // Finish writes the zip central directory; without it the bytes taken by
                        // ToArray below would not form a complete archive.
                        zStream.Finish();
                        panel1.Visible = false;

                        byte[] block = null;
                        // Same header layout as in save_crypt_doc2_Execute, but MESS_ID is the new
                        // GUID, and DOCINFO is set to the fixed value 1030.
                        var mailHeader = new MailHeader(false, ClientGlobals.InteropMode == PrgInteropMode.Tax, 1);
                        mailHeader.Add(MailHeader.HeaderKeys.MESS_ID, uNmId);
                        mailHeader.Add(MailHeader.HeaderKeys.FROMID, ClientGlobals.CurrentFirmEDRPOU);
                        mailHeader.Add(MailHeader.HeaderKeys.TOID, ClientGlobals.CurrentFirmEDRPOU);
                        mailHeader.Add(MailHeader.HeaderKeys.FROMTITLE, ClientGlobals.CurrentFirmName);
                        mailHeader.Add(MailHeader.HeaderKeys.TOTITLE, serial);
                        mailHeader.Add(MailHeader.HeaderKeys.MSGDATE, DateTime.Now.ToString("yyyyMMddHHmmss"));
                        if (mailHeader.ContainsKey(MailHeader.GetHeaderKeyName(MailHeader.HeaderKeys.USECRYPT)))
                            mailHeader.Remove(MailHeader.GetHeaderKeyName(MailHeader.HeaderKeys.USECRYPT));
                        mailHeader.Add(MailHeader.HeaderKeys.DOCINFO, 1030.ToString());
                        // Contents is the plain zip. It is the payload of the block built below,
                        // and in VIP-template mode it is also what gets mailed.
                        byte[] Contents = mStream.ToArray();
                        // файл будет подписан в П+К
                        if (useCrypt)
                            block = MailMsgBlock.MakeBlock(ClientGlobals.UserID, mailHeader, Contents, certBuf, SelCertBuffer, certSKeyInfo.SKeyBuffer, certSKeyInfo.CertSk?.Token,
                                certSKeyInfo.SKeyPwd);
                        else if (!useCrypt)
                            block = MailMsgBlock.MakeBlock(ClientGlobals.UserID, mailHeader, Contents, null, null, null, null,
                                null, false, true, false);

                        // A failed block build skips this document; its new UN_NAME_ID and cleared
                        // KVYTANTS stay on the server.
                        if (block == null)
                        {
                            continue;
                        }

                        SendParams2 sParams = new SendParams2();
                        wait = ClientGlobals.MainWindow.ShowWait(MailResource.WaitSend);
                        // Any failure from here to the send returns from the whole command, so the
                        // remaining selected documents are not sent and the grid is not reloaded.
                        if (!sParams.Init(wait, MailAddrType.Address, false, false, certRow))
                            return;

                        if (mailRow.IsRCVEMAILNull() || string.IsNullOrEmpty(mailRow.RCVEMAIL))
                        {
                            MsgBox.Show("Для обраного адресата не вказано e-mail. Відправка неможлива.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        if (!paramsOk)
                            return;

                        string toMail = mailRow.RCVEMAIL;
                        {
                            string strErr = string.Empty;
                            if (!sParams.CheckMailSettings())
                                return;

                            ZvitShared.Mechanics.Mailer mailerLocal = new ZvitShared.Mechanics.Mailer(ClientGlobals.Ctx);
                            // Sending needs stored mail settings with authentication and SSL
                            // turned on and a server name for both POP3 and SMTP; otherwise the
                            // error text is set and nothing is sent.
                            if (sParams.MailSettings == null
                                || sParams.MailSettings.POP3_AUTH == 0 || sParams.MailSettings.POP3_SSL == 0 || sParams.MailSettings.POP3_SERVER == null
                                || sParams.MailSettings.SMTP_AUTH == 0 || sParams.MailSettings.SMTP_SSL == 0 || sParams.MailSettings.SMTP_SERVER == null)
                            {
                                strErr = @"Для відправки заявок вкажіть електронну пошту в розділі Параметри системи - Електронна пошта та повторіть спробу.";
                            }

                            if (bUseVipTemplate)
                            {
                                if (string.IsNullOrEmpty(strErr))
                                    mailerLocal.SendBlockByMail(sParams, mail, SpecOpUse.Default, nameDoc + ".ZIP", toMail,
                                        (mailRow.IsWEBSERVICENull()) ? (short)1 : mailRow.WEBSERVICE,
                                        Contents, false, null, ref strErr, ref dlvrWay, mailSubject, mailBody);
                            }
                            else
                                if (string.IsNullOrEmpty(strErr))
                                mailerLocal.SendBlockByMail(sParams, mail, SpecOpUse.Default, uNmId + ".CRF", toMail,
                                    (mailRow.IsWEBSERVICENull()) ? (short)1 : mailRow.WEBSERVICE,
                                    block, false, null, ref strErr, ref dlvrWay, mailSubject, mailBody);
                            // On a send error, two specific public mail hosts get advice on app
                            // passwords and an offer to open the matching help topic. Other hosts
                            // get the raw error. Either way the command ends.
                            if (!string.IsNullOrEmpty(strErr))
                            {
                                bool isMailUkr = (sParams.MailSettings?.POP3_SERVER?.ToLower().Contains("ukr.net") == true || sParams.MailSettings?.SMTP_SERVER?.ToLower().Contains("ukr.net") == true);
                                bool isGmail = (sParams.MailSettings?.POP3_SERVER?.ToLower().Contains("gmail.com") == true || sParams.MailSettings?.SMTP_SERVER?.ToLower().Contains("gmail.com") == true);
                                if (isMailUkr || isGmail)
                                {

                                    // The advice names whichever of the two hosts matched,
                                    // checking the first one first, and the help anchor uses the
                                    // matching suffix.
                                    var textMsg = String.Concat("Переконайтеся, що вказані вірні налаштування електронної пошти.\n",
                                        "Для пошти ", isMailUkr ? @"""ukr.net""" : @"""gmail.com""",
                                        " рекомендовано використовувати \"Паролі для додатків\".\n",
                                        "Детальніше в інструкції налаштування пошти.\n",
                                        "Переглянути інструкцію?");

                                    if (MsgBox.Show(String.Format(MailResource.ChkMailError, textMsg),
                                        ClientGlobals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        Help.ShowHelp(this, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, 
                                            @"help\FormCompanyParams.chm"), @"admcompanyparams_emaile.htm#emaile_" + (isMailUkr ? "ukr" : "gmail"));
                                    }
                                }
                                else
                                {
                                    MsgBox.Show(String.Format(MailResource.ChkMailError, strErr), 
                                        ClientGlobals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                return;
                            }
                        }

                        // DocQUEST is filled with the firm, the receiver serial, name and e-mail,
                        // the send date and time, and either the document name or the GUID,
                        // whichever was used as the attachment name; subject and body are appended
                        // after it.
                        string comm = DocResource.DocQUEST;
                        comm = string.Format(comm, ClientGlobals.CurrentFirmEDRPOU, ClientGlobals.CurrentFirmName, serial,
                                (!mailRow.IsRCVNAMENull()) ? mailRow.RCVNAME : string.Empty, mailRow.RCVEMAIL, DateTime.Now.ToShortDateString(),
                                DateTime.Now.ToShortTimeString(), bUseVipTemplate ? nameDoc : uNmId);
                        comm += $"\r\nТема листа: {mailSubject}\r\nЗміст листа: {mailBody}";

                        StringBuilder signComm = new StringBuilder();
                        // Signer details for the log come from the file that is active in the
                        // detail grid, and the row is read without a null check.
                        int idOper = Convert.ToInt32(uGrSignFile_D.ActiveRow.Cells["signfile_d_id"].Value);
                        byte[] opFile = iSignFile.LoadByteFile(idOper);
                        MessageParsingData.OpInfo blockInfo;
                        byte[] decipherBlock = ParseOpBlock(opFile, false, out blockInfo);
                        
                        if (blockInfo.Signers.Count != 0)
                        {
                            signComm.AppendLine("");
                            signComm.AppendLine("Підписи:");
                            int iTime = 0;
                            foreach (MessageParsingData.OpSigner signer in blockInfo.Signers)
                            {
                                signComm.AppendLine("- " + signer.Title + " [" + signer.DRFO + "] " + signer.Name);
                                // Timestamps are paired with signers by position, and a
                                // DateTime.MinValue stamp is left out.
                                if (iTime < blockInfo.TimeStamps.Count)
                                {
                                    DateTime timestamp = blockInfo.TimeStamps[iTime];
                                    if (timestamp != DateTime.MinValue)
                                    {
                                        signComm.Append("Позначка часу: ");
                                        signComm.AppendLine(timestamp.ToString("dd.MM.yyyy HH:mm"));
                                    }
                                }
                                iTime++;
                            }

                        }
                        // The send is logged as operation type 0 under the GUID, and the document
                        // status is set to 2.
                        iSignFile.AddOper(objid, uNmId, 0, comm + signComm.ToString());                       
                        iSignFile.UpdateStatus(objid, 2);
                    }
                    finally
                    {
                        panel1.Visible = false;
                        zStream.Close();
                        zStream.Dispose();
                        mStream.Close();
                        mStream.Dispose();
                        DocSigner.EndCryptoTrans(null);
                        if (wait != null)
                            ClientGlobals.MainWindow.HideWait(wait);
                    }
                }

                // Reloads the documents so the new status and the operation tabs appear.
                LoadData();
            }
        }

        /// <summary>
        /// After confirmation, deletes every selected document by its id, then reloads the list,
        /// the tree counts and the menu state. With no selection nothing is deleted, but the views
        /// still refresh.
        /// </summary>
        private void del_rec_Execute(ToolBase tool)
        {
            if (MsgBox.Show( "Обрані документи буде видалено. Продовжити?", MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                return;

            if (uGrSignFile_M.Rows.Count != 0)
            {
                foreach (UltraGridRow gridrow in GetSelectedRows())
                {
                    int objid = Convert.ToInt32(gridrow.Cells["signfile_m_id"].Value);
                    iSignFile.Delete(objid);
                }
                LoadData();
            }
            RefreshView();
            UpdateMenu();
        }

        /// <summary>
        /// Signs every file of each selected document with one certificate chosen once. The key
        /// list joins the firm's DOC-appointment certificates with those of a fixed
        /// system-administrator organisation. Each file is signed either as a detached p7s record
        /// or by replacing its bytes with a signed block, depending on use_sign_format_p7s.
        /// </summary>
        public void sign_reestr2_Execute(ToolBase tool)
        {
            List<int> selectedRow = new List<int>();

            // The firm's certificate table is merged with the fixed organisation's table. If the
            // firm has no table, the other is used alone, and an empty result stops the command.
            CertDS.CERTIFDataTable dtCert = ZvitInterface.ObjHelper.GetCert.GetOrgCertReestr(ClientGlobals.CurrentFirm, CertAppointment.DOC);

            //Если подписываем свой документ добавляем ключ офиса
            CertDS.CERTIFDataTable dtOfficeCert = ZvitInterface.ObjHelper.GetCert.GetOrgCertReestr("36865753", DocSignState.SYSADM, CertAppointment.DOC);
            if (dtCert == null)
                dtCert = dtOfficeCert;
            else if (dtOfficeCert != null)
                dtCert.Merge(dtOfficeCert);

            if (dtCert == null || dtCert.Rows.Count == 0)
            {
                MsgBox.Show(MailResource.ErrNoStampKeys, ClientGlobals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (FormSelectCert dlg = new FormSelectCert(new SignInfo(DocSignState.Ezvit), dtCert))
            {
                // The outcome of the certificate dialog is kept. On cancel the rows are still
                // visited and reselected, but nothing is signed.
                bool isCert = dlg.ShowDialog() == DialogResult.OK;

                if (uGrSignFile_M.Rows.Count != 0)
                {
                    foreach (UltraGridRow gridrow in GetSelectedRows())
                    {
                        int number = 0;

                        // When OCSP/TSP use is off, each document asks whether to continue without
                        // a timestamp; choosing Cancel ends the command and leaves the remaining
                        // documents unsigned.
                        if (!ClientGlobals.UseOCSP_TSP)
                        {
                            if (MsgBox.Show("Увага! \r\nПозначку часу не буде встановлено згідно налаштувань у параметрах системи.\r\nПродовжити відправку документа?", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                                return;
                        }

                        int objid = Convert.ToInt32(gridrow.Cells["signfile_m_id"].Value);
                        // The same document id is kept to reselect the row after LoadData.
                        int idm = Convert.ToInt32(gridrow.Cells["signfile_m_id"].Value);
                        DataTable Files = iSignFile.SaveList(objid);

                        // Each document gets its own crypto transaction, closed in finally even
                        // when signing returns early.
                        DocSigner.BeginCryptoTrans(false);
                        try
                        {
                            if (isCert)
                            {
                                // The licence check is skipped only for HSM certificate issuers. A
                                // failed check stops the whole command.
                                if (dlg.CertIssuerType != ACSKType.ACSK_DT_HSM && !ZvitInterface.Utl.IDDSubSys.Check(ClientGlobals.CurrentFirm, SubSystems.Sign, ClientGlobals.InteropMode == PrgInteropMode.Tax))
                                {
                                    MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }


                                // Signing needs the certificate, a key file or token, and a
                                // password; if one is missing, the document is passed over without
                                // a message.
                                if (dlg.SelCertBuffer != null && (dlg.SelSKeyBuffer != null || dlg.TokenId != null) && dlg.SelSKeyPwd != null)
                                {
                                    foreach (DataRow file in Files.Rows)
                                    {
                                        panel1.Visible = true;
                                        progressBar1.Maximum = Files.Rows.Count;
                                        progressBar1.Value = number;
                                        lbCount.Text = string.Format("Файл: {0} / {1}", number.ToString(), progressBar1.Maximum.ToString());
                                        lbComm.Text = file["filename"].ToString();
                                        panel1.Refresh();
                                        number++;

                                        int id = Convert.ToInt32(file["signfile_d_id"]);

                                        // cades is true when the file already has detached
                                        // signature records. bMsg is true when it has none and its
                                        // bytes are already a signed block. Each one conflicts
                                        // with one mode: detached records while the mode is off, a
                                        // signed block while it is on; either conflict shows a
                                        // message and ends the command.
                                        bool cades = iSignFile.GetP7S(id).Rows.Count > 0;
                                        byte[] buf = iSignFile.LoadByteFile(id);
                                        VALRERELBuffType fileType = buf == null ? VALRERELBuffType.UnknownType : UniCryptWrapper.Buffer_GetType(buf);
                                        bool bMsg = !cades && (fileType == VALRERELBuffType.CadesType || fileType == VALRERELBuffType.SignedType || fileType == VALRERELBuffType.P7SType || fileType == VALRERELBuffType.P7S_F_Type);
                                        // Если в параметрах программы выбран формат P7S, а файл уже подписан в ДСТУ или наоборот, то выдаём предупреждение
                                        if ((!use_sign_format_p7s && cades) || (use_sign_format_p7s && bMsg))
                                        {
                                            MsgBox.Show("Неможливо підписати файл у форматі " + (cades ? "CADES" : "P7S") + ".\n"
                                                + "Файл вже підписано в форматі " + (cades ? "P7S" : "CADES") + ".\n"
                                                + "Змінити формат підпису можна в пункті меню «Сервіс - Підписання у форматі p7s»", MessageBoxIcon.Error);
                                            return;
                                        }

                                        if (buf != null)
                                        {
                                            byte[] bufTmp = null;
                                            if (use_sign_format_p7s)
                                            {
                                                // The CAdES result is split by P7SFromCades, and its
                                                // detached p7s output is stored. A TSP or OCSP
                                                // connection error is shown, but nothing is stored
                                                // unless the code is 0.
                                                int retValue = UniCryptWrapper.MakeSign(buf, out bufTmp, dlg.SelSKeyBuffer, dlg.TokenId, dlg.SelCertBuffer,
                                                   dlg.SelSKeyPwd, ClientGlobals.UseOCSP_TSP, ClientGlobals.UserID, true, false, true, ClientGlobals.InteropMode, true, false);
                                                // A TSP or OCSP connection error is shown, but only
                                                // a zero code followed by a successful split stores
                                                // the state and the new p7s record.
                                                if (UniCryptWrapper.IsTSPConnectError(retValue))
                                                    MsgBox.Show(ZvitShared.Properties.Resources.CadesTSPOCSPError, MessageBoxIcon.Error);
                                                byte[] p7s;
                                                List<byte[]> certs;
                                                if (retValue == 0 && UniCryptWrapper.P7SFromCades(bufTmp, out p7s, out certs) == 0 && certs.Count > 0)
                                                {
                                                    iSignFile.UpdateState(Convert.ToInt32(file["signfile_d_id"]), 1);
                                                    iSignFile.AddP7S(Convert.ToInt32(file["signfile_d_id"]), p7s);
                                                }
                                            }
                                            else
                                            {
                                                // The embedded path signs with a timestamp request.
                                                // A nonzero code is shown as a number only when
                                                // InZvit is set, and in every case it ends the
                                                // command.
                                                int retValue = SignHelper.MakeSignWithTSP(ClientGlobals.Ctx, buf, out bufTmp, dlg.SelSKeyBuffer, dlg.TokenId, dlg.SelCertBuffer,
                                                   dlg.SelSKeyPwd, false, ZFormPart.Previous, false, false, ClientGlobals.CurrentFirm, SubSystems.Sign, false, true, false, false, false, null);
                                                if (retValue != 0 && ClientGlobals.InZvit)
                                                {
                                                    MsgBox.Show(retValue.ToString());
                                                }
                                                if (retValue != 0)
                                                    return;

                                                // If the timestamped call succeeds without output, a
                                                // plain MakeSign is tried. Its failure ends the
                                                // command in the same way.
                                                if (bufTmp == null)
                                                {
                                                    retValue = UniCryptWrapper.MakeSign(buf, out bufTmp, dlg.SelSKeyBuffer, dlg.TokenId, dlg.SelCertBuffer, dlg.SelSKeyPwd, ClientGlobals.InteropMode);
                                                    if (retValue != 0 && ClientGlobals.InZvit)
                                                    {
                                                        MsgBox.Show(retValue.ToString());
                                                    }
                                                    if (retValue != 0)
                                                        return;
                                                }
                                                // The signed block replaces the stored file bytes,
                                                // and the file state is set to 1.
                                                iSignFile.UpdateSign(Convert.ToInt32(file["signfile_d_id"].ToString()), bufTmp, 1);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        finally
                        {
                            DocSigner.EndCryptoTrans(null);
                            panel1.Visible = false;
                        }
                        // Ids are collected, and after LoadData each one is selected again; the
                        // last id ends up as the active row.
                        selectedRow.Add(idm);
                    }
                    LoadData();
                    foreach (int idm in selectedRow)
                        SelectedRows(idm);
                }
            }
        }

        /// <summary>
        /// Shows the signatures of the file active in the detail grid. Detached p7s records are
        /// preferred; without them the embedded signatures found by ParseOpBlock are shown, or a
        /// message says there are none. The master row's load date is used as the check date, or
        /// the current time when it is empty.
        /// </summary>
        public void property_Execute(ToolBase tool)
        {
          if (uGrSignFile_M.Rows.Count == 0)
            return;
          if (uGrSignFile_M.ActiveRow == null)
            return;
          if (uGrSignFile_M.ActiveRow.IsGroupByRow)
            return;

            int idOper = Convert.ToInt32(uGrSignFile_D.ActiveRow.Cells["signfile_d_id"].Value);
            byte[] bFile = iSignFile.LoadByteFile(idOper);
            object sd = uGrSignFile_M.ActiveRow.Cells["loaddate"].Value;
            DateTime fileDate;
            if (sd == null || sd == DBNull.Value)
                fileDate = DateTime.Now;
            else
                fileDate = Convert.ToDateTime(sd);
            DataTable p7ss = iSignFile.GetP7S(idOper);
            if (p7ss.Rows.Count > 0)
                ShowPropsP7S(p7ss, bFile, fileDate);
            else
            {
                MessageParsingData.OpInfo blockInfo;
                byte[] decipherBlock = ParseOpBlock(bFile, false, out blockInfo);
                if (blockInfo.Signers.Count != 0)
                    ShowProps(blockInfo.Signers, bFile, fileDate);
                else
                    MsgBox.Show("Відсутні підписи документа", ClientGlobals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Turns the signer list into a table with Title, DRFO, Name and Cert columns for
        /// FmInfoSign, passing the file bytes, the date and any p7s table along. An empty list
        /// opens no dialog.
        /// </summary>
        private void ShowProps(List<MessageParsingData.OpSigner> list, byte[] fileBytes, DateTime fileDate, DataTable p7s = null)
        {
            if (list.Count == 0) return;
            DataTable sTable = new DataTable();

            DataColumn col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "Title";
            sTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "DRFO";
            sTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "Name";
            sTable.Columns.Add(col);

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.Byte[]");
            col.ColumnName = "Cert";
            sTable.Columns.Add(col);

            foreach (MessageParsingData.OpSigner er in list)
            {
                DataRow dr = sTable.NewRow();
                dr["Title"] = er.Title;
                dr["DRFO"] = er.DRFO;
                dr["Name"] = er.Name;
                dr["Cert"] = er.Cert;
                sTable.Rows.Add(dr);
            }

            var ctrl = new FmInfoSign(sTable, fileBytes, fileDate, p7s);
            ctrl.ShowDialog();
        }

        /// <summary>
        /// Checks each detached signature against the file bytes. Only signatures that return 0
        /// become signers, each with the certificate from the check. The certificate type is mapped
        /// to manager, accountant or stamp titles; any other type keeps the certificate's title and
        /// UnknownSignIndex. If no signature verifies, ShowProps opens nothing.
        /// </summary>
        private void ShowPropsP7S(DataTable dtP7S, byte[] fileBytes, DateTime fileDate)
        {
            UACertInfo certInfo = default(UACertInfo);
            List<MessageParsingData.OpSigner> lstSigners = new List<MessageParsingData.OpSigner>();
            foreach (DataRow row in dtP7S.Rows)
            {
                byte[] cert = null;
                if (UniCryptWrapper.SignCheckValidExt(fileBytes, (byte[])row["SIGNDATA"], ref cert) == 0)
                {
                    MessageParsingData.OpSigner signer = new MessageParsingData.OpSigner();
                    signer.Cert = cert;
                    
                    if (UniCryptWrapper.UCL_Cert_GetStructB(cert, ref certInfo) == 0)
                    {
                        switch (certInfo.Type)
                        {
                            case (int)DocSignState.Manager:
                                signer.Title = "Директор";
                                signer.SignState = DocSignState.Manager;
                                break;

                            case (int)DocSignState.Acountant:
                                signer.Title = "Бухгалтер";
                                signer.SignState = DocSignState.Acountant;
                                break;

                            case (int)DocSignState.Stamp:
                                signer.Title = "Печатка";
                                signer.SignState = DocSignState.Stamp;
                                break;

                            default:
                                signer.Title = certInfo.Title;
                                signer.SignState = (DocSignState)(UnknownSignIndex);
                                break;
                        }
                    }
                    else
                    {
                        signer.Title = certInfo.Title;
                        signer.SignState = (DocSignState)(UnknownSignIndex);
                    }

                    signer.DRFO = certInfo.DRFO;
                    signer.Name = certInfo.Name;
                    lstSigners.Add(signer);
                }
            }
            ShowProps(lstSigners, fileBytes, fileDate, dtP7S);
        }

        /// <summary>
        /// Opens the address book limited to enveloped, service and address entries. It returns
        /// false on cancel, on an expired receiver certificate (DTEND at or before now) or on an
        /// RCVTYPE that does not parse as MailAddrType. On success it returns the address type, the
        /// CERTSERIAL value in edrpou (null when absent) and the row's CODE in id.
        /// </summary>
        public static bool SelectReceiver(out MailAddrType addType, out string edrpou, out long id)
        {
            addType = MailAddrType.Address;
            id = 0;
            edrpou = null;
            MailAddrBookDS.ADDRBOOKRow row;
            int maxId = -1;
            int partSubSys = -1;
            row = FormSelAddr.ShowSelAddr(new MailAddrType[] { MailAddrType.Enveloped, MailAddrType.Service, MailAddrType.Address }, maxId, false, partSubSys);
            if (row == null)
                return false;

            if (!row.IsDTENDNull())
            {
                if (DateTime.Parse(row.DTEND.ToString()) <= DateTime.Now)
                {
                    MsgBox.Show("Виконання дії неможливе. Термін дії сертифіката отримувача закінчився", ClientGlobals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            try
            {
                addType = (MailAddrType)Enum.Parse(typeof(MailAddrType), row.RCVTYPE.ToString());
            }
            catch
            {
                return false;
            }

            if (!row.IsCERTSERIALNull())
                edrpou = row.CERTSERIAL;

            id = row.CODE;
            return true;
        }

        /// <summary>
        /// Selects, activates and scrolls to the master row with the given document id, comparing
        /// the ids as strings. In grouped mode only rows one level under the group rows are
        /// searched. Filter rows are skipped, and an unknown id changes nothing.
        /// </summary>
        private void SelectedRows(int id_m)
        {
            if (!uGrSignFile_M.Rows.IsGroupByRows)
            {
                foreach (var row in uGrSignFile_M.Rows)
                {
                    var cl = row.Cells["signfile_m_id"];
                    if (!row.IsFilterRow && cl.Value.ToString() == id_m.ToString())
                    {
                        row.Selected = true;
                        row.Activate();
                        this.uGrSignFile_M.ActiveRowScrollRegion.ScrollRowIntoView(row);
                        return;
                    }
                }
            }
            else
            {
                bool isFind = false;
                foreach (UltraGridGroupByRow groupRow in uGrSignFile_M.Rows)
                {
                    foreach (var row in groupRow.Rows)
                    {
                        var cl = row.Cells["signfile_m_id"];
                        if (!row.IsFilterRow && cl.Value.ToString() == id_m.ToString())
                        {
                            row.Selected = true;
                            row.Activate();
                            this.uGrSignFile_M.ActiveRowScrollRegion.ScrollRowIntoView(row);
                            isFind = true;
                            break;
                        }
                    }

                    if (isFind)
                        return;
                }
            }

        }

        #endregion

        #region GridController

        /// <summary>
        /// Passes the filter tools through to the grid controller.
        /// </summary>
        private void filter_on_Execute(ToolBase tool)
        {
            _GridCtrl.FilterOn();
        }

        private void filter_off_Execute(ToolBase tool)
        {
            _GridCtrl.FilterOff();
        }

        #endregion

        #region Свойста и методы для боковых углоков

        /// <summary>
        /// Animates unread markers. Operation tabs whose tooltip is NEW_MESS are counted, and their
        /// image alternates between mark and empty. In the master grid, rows with a nonzero CountOp
        /// toggle the UREADMARK image, and the active document's CountOp is set to the count of
        /// unread tabs. Every exception is swallowed, and the phase flips either way.
        /// </summary>
        private void tmBlink_Tick(object sender, EventArgs e)
        {
            try
            {
                int idm = 0;
                int countm = 0;
                if (uGrSignFile_M.ActiveRow != null)
                    idm = Convert.ToInt32(uGrSignFile_M.ActiveRow.Cells["signfile_m_id"].Value);

                //Мигает пакет тогда, когда есть НЕ ПРОЧИТАНЫЕ документы.
                foreach (var tab in ulTC_prop.Tabs)
                {
                    // The count covers only the tabs of the active document, so the value written
                    // back into CountOp applies only to the row whose id equals idm.
                    if (tab.ToolTipText == NEW_MESS)
                    {
                        countm++;
                        if (_BlinkStageOn)
                        {
                            tab.Appearance.Image = MARK_BMP;
                        }
                        else
                        {
                            tab.Appearance.Image = EMPTY16x161_BMP;
                        }
                    }
                }

                // The grid pass runs only when the band has a UREADMARK column; IndexOf returns -1
                // otherwise.
                ColumnsCollection c = uGrSignFile_M.DisplayLayout.Bands[0].Columns;

                //Мигает письмо тогда, когда есть НЕ ПРОЧИТАНЫЕ документы.
                int i = c.IndexOf("UREADMARK");
                if (i >= 0)
                {
                    if (!uGrSignFile_M.Rows.IsGroupByRows)
                    {
                        int idxc = c["CountOp"].Index;
                        foreach (UltraGridRow row in uGrSignFile_M.Rows)
                        {
                            if (!row.IsFilterRow)
                            {
                                object val = row.Cells[idxc].Value;
                                if (val != null && val != DBNull.Value && Convert.ToInt32(val) != 0)
                                {
                                    if (int.Parse(row.Cells["signfile_m_id"].Value.ToString()) == idm)
                                        row.Cells["CountOp"].Value = countm;

                                    // In the on phase the cell shows the mark image; in the off
                                    // phase its image is reset.
                                    if (_BlinkStageOn)
                                        row.Cells[i].Appearance.Image = _BlinkStageOn ? EvreTix.Properties.Resources.urmark : EvreTix.Properties.Resources.empty16x16;
                                    else
                                        row.Cells[i].Appearance.ResetImage();
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (UltraGridGroupByRow groupRow in uGrSignFile_M.Rows)
                        {
                            foreach (UltraGridRow row in groupRow.Rows)
                            {
                                if (!row.IsFilterRow)
                                {
                                    object val = row.Cells["CountOp"].Value;
                                    if (val != null && val != DBNull.Value && Convert.ToInt32(val) != 0)
                                    {
                                        if (int.Parse(row.Cells["signfile_m_id"].Value.ToString()) == idm)
                                            row.Cells["CountOp"].Value = countm;

                                        if (_BlinkStageOn)
                                            row.Cells[i].Appearance.Image = _BlinkStageOn ? EvreTix.Properties.Resources.urmark : EvreTix.Properties.Resources.empty16x16;
                                        else
                                            row.Cells[i].Appearance.ResetImage();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }

            _BlinkStageOn = !_BlinkStageOn;
        }

        /// <summary>
        /// Sets the caption of the LOADDATE column again; it is called on load and on each row
        /// activation.
        /// </summary>
        private void UpdateGrid()
        {
            uGrSignFile_M.DisplayLayout.Bands[0].Columns["LOADDATE"].Header.Caption = "Дата та час імпорту";

        }
        #endregion

        #region Синхронизация тулбара с правой частью
        /// <summary>
        /// Событие на двойное нажатие на Датагрид
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uGrSignFile_DoubleClick(object sender, EventArgs e)
        {
            // Opens the file active in the detail grid with its associated program. It is ignored
            // on an empty master grid, with no active row or on a group row.
            if (uGrSignFile_M.Rows.Count == 0) return;
            if (uGrSignFile_M.ActiveRow == null) return;
            if (uGrSignFile_M.ActiveRow.IsGroupByRow) return;

            try
            {
                // A signed file is stripped to its content before writing. The copy goes to the
                // temporary SignFiles folder that CloseQuery deletes, under its stored name, so a
                // later file with the same name overwrites it. Every error, including a name
                // refused by CombineInFolder, is swallowed.
                string fileName = uGrSignFile_D.ActiveRow.Cells["filename"].Value.ToString();
                byte[] fileBody = iSignFile.LoadByteFile(Convert.ToInt32(uGrSignFile_D.ActiveRow.Cells["signfile_d_id"].Value.ToString()));

                MessageParsingData.OpInfo blockInfo;
                byte[] decipherBlock = ParseOpBlock(fileBody, false, out blockInfo);
                if (blockInfo.Signers.Count != 0 && decipherBlock != null)
                    fileBody = decipherBlock;

                string pathTemp = Path.Combine(Path.Combine(DataFolders.AppData, "TEMP"), "SignFiles");
                if (!Directory.Exists(pathTemp))
                    Directory.CreateDirectory(pathTemp);

                string file = CombineInFolder(pathTemp, fileName);
                File.WriteAllBytes(file, fileBody);

                // ShellExecute is called with show mode 1 only after the file exists on disk.
                if (File.Exists(file))
                    WinApi.ShellExecute(IntPtr.Zero, null, file, IntPtr.Zero, IntPtr.Zero, 1);
            }
            catch { }
        }

        /// <summary>
        /// Событие на грид
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uGrSignFile_AfterRowActivate(object sender, EventArgs e)
        {
            // Group rows disable the document tools. For a document row, one tab is built per
            // operation record, and a document without records hides the tab strip; errors while
            // building are swallowed.
            stateButton(!uGrSignFile_M.ActiveRow.IsGroupByRow);

            UpdateGrid();
            try
            {
                if (uGrSignFile_M.ActiveRow.IsGroupByRow)
                {
                    panelTab.Visible = false;
                    ulTC_prop.Tabs.Clear();
                }
                else
                {
                    // Each tab is keyed by OPER_ID, named from MESS_OP (0, 1 or 2, otherwise no
                    // caption) and tagged with GUID_NAME, which ExportProps uses as the default
                    // file name. It holds a read-only multiline editor with TEXT_OP. A record with
                    // doctype gets the NEW_MESS tooltip, which makes it blink.
                    int id = Convert.ToInt32(uGrSignFile_M.ActiveRow.Cells["signfile_m_id"].Value);

                    SignFileDS.SignOperDataTable dt = iSignFile.GetSignOper(id, ClientGlobals.UserID);
                    if (dt.Rows.Count != 0)
                    {
                        panelTab.Visible = true;
                        ulTC_prop.Tabs.Clear();

                        foreach (SignFileDS.SignOperRow row in dt.Rows)
                        {
                            string name;
                            int typeOP = row.IsMESS_OPNull() ? -1 : row.MESS_OP;
                            switch (typeOP)
                            {
                                case 0:
                                    name = "Відправлено";
                                    break;
                                case 1:
                                    name = "Доставлено";
                                    break;
                                case 2:
                                    name = "Отримано";
                                    break;
                                default:
                                    name = string.Empty;
                                    break;
                            }

                            UltraTab tab = ulTC_prop.Tabs.Add(row.OPER_ID.ToString(), name);
                            tab.Tag = row.GUID_NAME.ToString();
                            UltraTextEditor ctrl = new UltraTextEditor();
                            ctrl.Dock = DockStyle.Fill;
                            ctrl.Text = row.TEXT_OP.ToString();
                            ctrl.ReadOnly = true;
                            ctrl.UseAppStyling = true;
                            ctrl.Multiline = true;
                            tab.TabPage.Controls.Add(ctrl);
                            if (!row.IsdoctypeNull())
                                tab.ToolTipText = NEW_MESS;
                        }
                    }
                    else
                    {
                        panelTab.Visible = false;
                        ulTC_prop.Tabs.Clear();
                    }
                }
            }
            catch { }
            // The menu is updated after the tabs are rebuilt, so the tool states match the new
            // active row.
            UpdateMenu();
        }

        /// <summary>
        /// Saves the active tab's text as an RTF file named after the tab's Tag. Nothing happens
        /// without an active tab or an editor on it, and save errors are shown with the file name.
        /// </summary>
        private void ExportProps()
        {
            RichTextBox mess = GetContentRich();
            if (mess == null)
                return;

            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.FileName = ulTC_prop.ActiveTab.Tag.ToString();
                saveFileDialog.Filter = "Word|*.rtf";

                if (saveFileDialog.ShowDialog(this) == DialogResult.OK && saveFileDialog.FileName.Length > 0)
                {
                    try
                    {
                        mess.SaveFile(saveFileDialog.FileName);
                    }
                    catch (Exception ex)
                    {
                        MsgBox.Show(string.Format(DocEdit.SaveFileErrorMsg, saveFileDialog.FileName, ex.Message),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Prints the active tab's text through DogPrint, which is disposed after printing.
        /// </summary>
        private void PrintProps()
        {
            RichTextBox mess = GetContentRich();
            if (mess == null)
                return;

            using (DogPrint msgPrint = new DogPrint(mess))
            {
                msgPrint.Print();
            }
        }

        /// <summary>
        /// Copies the text of the first UltraTextEditor on the active tab into a new RichTextBox.
        /// Returns null when no tab is active or the tab holds no editor.
        /// </summary>
        private RichTextBox GetContentRich()
        {
            if (ulTC_prop.ActiveTab == null)
                return null;

            RichTextBox mess = null;
            foreach (Control c in ulTC_prop.ActiveTab.TabPage.Controls)
            {
                UltraTextEditor ctrl = c as UltraTextEditor;
                if (ctrl != null)
                {
                    mess = new RichTextBox();
                    mess.AppendText(ctrl.Text);
                    break;
                }
            }
            return mess;
        }

        /// <summary>
        /// Enables or disables the seven document-level tools together.
        /// </summary>
        private void stateButton(bool st)
        {
            ClientGlobals.MainWindow.GetMenuItemByName("del_rec").SharedProps.Enabled = st;
            ClientGlobals.MainWindow.GetMenuItemByName("move").SharedProps.Enabled = st;
            ClientGlobals.MainWindow.GetMenuItemByName("property").SharedProps.Enabled = st;
            ClientGlobals.MainWindow.GetMenuItemByName("sign_reestr2").SharedProps.Enabled = st;
            ClientGlobals.MainWindow.GetMenuItemByName("send").SharedProps.Enabled = st;
            ClientGlobals.MainWindow.GetMenuItemByName("save_crypt_doc2").SharedProps.Enabled = st;
            ClientGlobals.MainWindow.GetMenuItemByName("save").SharedProps.Enabled = st;
        }

        /// <summary>
        /// Allows processing at once when IsVALRERELCertReqOffice is set. Otherwise the protection
        /// check must return Ok; any other result shows the licence warning and returns false.
        /// </summary>
        private bool CanProcess()
        {
            if (ClientGlobals.IsVALRERELCertReqOffice)
                return true;

            if (MELVILIAEnvironment.GetObject<IProtect>().CanProcess(ClientGlobals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization) != KeyChkResult.Ok)
            {
                MsgBox.Show(LicenseMessage.GetWarnMessage(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Selecting an operation tab marks that operation as read. The tab key, which is the
        /// OPER_ID, is parsed as an int and widened to long.
        /// </summary>
        private void ulTC_prop_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            ZvitClientInterface.Utils.MarkDocOpReaded(UreadDocType.SignFile, (long)int.Parse(e.Tab.Key), ClientGlobals.UserID, DocSendStt.AllSend);
        }

        /// <summary>
        /// Every key press on the tab control is marked handled, so keyboard input does not reach
        /// the tabs.
        /// </summary>
        private void ulTC_prop_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Receives all correspondence, then refreshes the folder tree and document counts.
        /// </summary>
        private void receive_all_Execute(ToolBase tb)
        {
            receive_All();
            RefreshView();
        }

      /// <summary>
      /// Receives incoming correspondence with one organisation key. StartRcvMail is set for the
      /// duration and cleared in finally. The sign level is that of the last entry in the firm's
      /// sign queue, or Stamp when the queue is empty. If a configured key matches a certificate by
      /// serial, the first match is used; otherwise the user picks one. Errors are shown in a
      /// message box.
      /// </summary>
      public void receive_All()
      {
        ClientGlobals.StartRcvMail = true;
        object wait = null;
        try
        {
          CertDS.CERTIFDataTable certificates = null;
          List<CertSk> certSkKeys = new List<CertSk>();
          var sigInfos = ZvitInterface.DocSignHelper.CreateSignQueueList(ClientGlobals.CurrentFirm, ZFormPartSubSys.None);
          // An empty sign queue falls back to the stamp level, which also decides which
          // certificates may decrypt.
          DocSignState signLevel = sigInfos.Length == 0 ? DocSignState.Stamp : sigInfos[sigInfos.Length - 1].SignState;
          certificates = MailerCommons.GetOrgCertBySignLevelForEncipher(ClientGlobals.Ctx, signLevel, true);
          if (certificates == null || certificates.Rows.Count == 0)
          {
            if (ClientGlobals.MainWindow != null)
              ClientGlobals.MainWindow.ShowGlobalToolTip(String.Empty, MailResource.ErrNoStampKeys);
            return;
          }
          if (sigInfos.Length != 0)
          {
            DocSigner.CertSKeyInfoList keys = DocSigner.GetCertSkInfoListBySignInfo(sigInfos[sigInfos.Length - 1], CertAppointment.END_DOC, null);
            if (keys != null)
            {
              foreach (DocSigner.CertSKeyInfo key in keys)
              {
                if (ZvitShared.Mechanics.Mailer.GetSertBySerial(certificates, key.CertSerial) != null)
                {
                  certSkKeys.Add(key.CertSk);
                  break;
                }
              }
            }
          }
          if (certSkKeys.Count == 0)
          {
            FormSelectCert dlg = new FormSelectCert(signLevel, certificates);
            if (dlg.ShowDialog() == DialogResult.OK)
              certSkKeys.Add(dlg.CertSk);
          }
          if (certSkKeys.Count == 0)
            return;
          // The wait screen appears only after a key is chosen, and the receive protocol is shown
          // only when ReceiveCorrespondence returns one.
          wait = ClientGlobals.MainWindow.ShowWait("Зачекайте, триває отримання квитанцій...");
          MailRcvPrt rcvPrt = ZvitClientInterface.Utils.GetMailer().ReceiveCorrespondence(certSkKeys, false, false, null, MessageCategory.Mess, MessageTargetSubsystem.SkskiPrg, false);
          if (rcvPrt != null)
            FormMailProto.ShowProtoEx(rcvPrt);
        }
        catch (Exception ex)
        {
          MsgBox.Show(ex.Message, ClientGlobals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
        finally
        {
          ClientGlobals.StartRcvMail = false;
          if (wait != null)
            ClientGlobals.MainWindow.HideWait(wait);
        }
      }

      /// <summary>
      /// Handles the two buttons on the tab-strip toolbar by exact key; any other key does nothing.
      /// </summary>
      private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            string toolkey = e.Tool.Key;
            switch (toolkey)
            {
                case "Export":
                    ExportProps();
                    break;
                case "Print":
                    PrintProps();
                    break;
            }
        }

        #region Перенос в папку

        /// <summary>
        /// Activating a folder reloads its documents and updates the tools.
        /// </summary>
        private void UTree_AfterActivate(object sender, NodeEventArgs e)
        {
            LoadData();
            UpdateMenu();
        }

        /// <summary>
        /// Starts a move drag with the selected master rows.
        /// </summary>
        private void uGrSignFile_M_SelectionDrag(object sender, CancelEventArgs e)
        {
            uGrSignFile_M.DoDragDrop(uGrSignFile_M.Selected.Rows, DragDropEffects.Move);
        }

        /// <summary>
        /// Every drag over the tree is accepted as a move; the target is checked only on drop.
        /// </summary>
        private void UTree_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Moves the master grid's active row into the folder under the cursor, whatever rows were
        /// dragged. The root node "0" becomes null, and any other key, including "-1", is sent as
        /// its number. A drop outside any node does nothing.
        /// </summary>
        private void UTree_DragDrop(object sender, DragEventArgs e)
        {
            UltraTreeNode node = UTree.GetNodeFromPoint(UTree.PointToClient(new Point(e.X, e.Y)));
            if (node != null)
            {
                long? id = node.Key != "0" ? (long?)Convert.ToInt64(node.Key) : null;
                int objid = Convert.ToInt32(uGrSignFile_M.ActiveRow.Cells["signfile_m_id"].Value);
                iSignFile.MoveToFolder(objid, id);
                RefreshView();
            }
        }

        /// <summary>
        /// Collects the rows of selected cells and the selected rows, in first-seen order and
        /// without duplicates. An active row that is not selected is not included, so with no
        /// selection the commands that use this list do nothing.
        /// </summary>
        private List<UltraGridRow> GetSelectedRows()
        {
            List<UltraGridRow> rows = new List<UltraGridRow>();
            foreach (UltraGridCell cells in uGrSignFile_M.Selected.Cells)
            {
                UltraGridRow row = cells.Row;
                if (!rows.Contains(row))
                    rows.Add(row);
            }
            foreach (UltraGridRow row in uGrSignFile_M.Selected.Rows)
            {
                if (!rows.Contains(row))
                    rows.Add(row);
            }
            return rows;
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the component container, which owns tmBlink and utb, before the base class
            // disposes the child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The timer drives tmBlink_Tick, created disabled with an 800 ms interval in the
        /// constructor.
        /// </summary>
        private System.Windows.Forms.Timer tmBlink;
        /// <summary>
        /// Bottom panel that holds the operation tab strip and its toolbar; it is hidden when the
        /// active document has no operation records.
        /// </summary>
        private System.Windows.Forms.Panel panelTab;
        private UltraToolbarsDockArea _panelTab_Toolbars_Dock_Area_Left;
        /// <summary>
        /// Toolbar manager of the tab strip, carrying the Export and Print buttons handled in
        /// ultraToolbarsManager1_ToolClick.
        /// </summary>
        private UltraToolbarsManager utb;
        private UltraToolbarsDockArea _panelTab_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _panelTab_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _panelTab_Toolbars_Dock_Area_Top;
        private ZvitColorPanel zvitColorPanel;
        /// <summary>
        /// Folder tree. Node keys are folder codes as strings, with "0" for the root and "-1" for
        /// incoming.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTree UTree;
        /// <summary>
        /// Folder data that FillTree reads; it is replaced by Clear and Merge whenever folders are
        /// reloaded.
        /// </summary>
        private SignFileDS signDS_FOLDER;
        /// <summary>
        /// Document data bound to both grids. uGrSignFile_D is bound to the SIGNFILE_M_SIGNFILE_D
        /// relation, so it shows the files of the master grid's current row.
        /// </summary>
        private SignFileDS signDS_FILE;
        /// <summary>
        /// Master grid of documents. It allows drops and starts drags, and its row activation
        /// rebuilds the operation tabs.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid uGrSignFile_M;
        /// <summary>
        /// Detail grid of the active document's files; a double click opens the active file.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid uGrSignFile_D;
        private System.Windows.Forms.Panel panel3;
        private ZvitColorLabel zvitColorLabel;
        private System.Windows.Forms.Splitter splitter1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbarTab");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand signFileDSylSignFileM = new Infragistics.Win.UltraWinGrid.UltraGridBand("SIGNFILE_M", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGNFILE_M_ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LOADDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UN_NAME_ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FOLDER_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("statename");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CountOp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("state_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGNFILE_M_SIGNFILE_D");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREADMARK", 0);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SIGNFILE_M_SIGNFILE_D", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGNFILE_D_ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGNFILE_M_ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FILENAME");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand signFileDSylSignFileD = new Infragistics.Win.UltraWinGrid.UltraGridBand("SIGNFILE_D", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn78 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGNFILE_D_ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGNFILE_M_ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn80 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FILENAME", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbComm = new System.Windows.Forms.Label();
            this.lbCount = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.ulTC_prop = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tmBlink = new System.Windows.Forms.Timer(this.components);
            this.panelTab = new System.Windows.Forms.Panel();
            this._panelTab_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utb = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._panelTab_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panelTab_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panelTab_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.signDS_FOLDER = new ZvitData.SignFileDS();
            this.signDS_FILE = new ZvitData.SignFileDS();
            this.uGrSignFile_M = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.uGrSignFile_D = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.zvitColorPanel = new ZvitClientInterface.ZvitColorPanel();
            this.UTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.zvitColorLabel = new ZvitClientInterface.ZvitColorLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulTC_prop)).BeginInit();
            this.ulTC_prop.SuspendLayout();
            this.panelTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.signDS_FOLDER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.signDS_FILE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGrSignFile_M)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGrSignFile_D)).BeginInit();
            this.panel3.SuspendLayout();
            this.zvitColorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UTree)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(5, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(747, 5);
            this.pnlTop.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lbComm);
            this.panel1.Controls.Add(this.lbCount);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Location = new System.Drawing.Point(32, 187);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(591, 103);
            this.panel1.TabIndex = 2;
            this.panel1.Visible = false;
            // 
            // lbComm
            // 
            this.lbComm.AutoSize = true;
            this.lbComm.Location = new System.Drawing.Point(14, 73);
            this.lbComm.Name = "lbComm";
            this.lbComm.Size = new System.Drawing.Size(0, 15);
            this.lbComm.TabIndex = 2;
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.Location = new System.Drawing.Point(14, 9);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(0, 15);
            this.lbCount.TabIndex = 1;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(17, 34);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(553, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // ulTC_prop
            // 
            this.ulTC_prop.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ulTC_prop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulTC_prop.Location = new System.Drawing.Point(0, 27);
            this.ulTC_prop.Name = "ulTC_prop";
            this.ulTC_prop.ScrollButtonTypes = Infragistics.Win.UltraWinTabs.ScrollButtonTypes.FirstLast;
            this.ulTC_prop.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ulTC_prop.Size = new System.Drawing.Size(747, 122);
            this.ulTC_prop.TabIndex = 3;
            this.ulTC_prop.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            this.ulTC_prop.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ulTC_prop_SelectedTabChanged);
            this.ulTC_prop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ulTC_prop_KeyDown);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(1, 1);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(743, 95);
            // 
            // tmBlink
            // 
            this.tmBlink.Tick += new System.EventHandler(this.tmBlink_Tick);
            // 
            // panelTab
            // 
            this.panelTab.Controls.Add(this.ulTC_prop);
            this.panelTab.Controls.Add(this._panelTab_Toolbars_Dock_Area_Left);
            this.panelTab.Controls.Add(this._panelTab_Toolbars_Dock_Area_Right);
            this.panelTab.Controls.Add(this._panelTab_Toolbars_Dock_Area_Bottom);
            this.panelTab.Controls.Add(this._panelTab_Toolbars_Dock_Area_Top);
            this.panelTab.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTab.Location = new System.Drawing.Point(5, 351);
            this.panelTab.Name = "panelTab";
            this.panelTab.Size = new System.Drawing.Size(747, 149);
            this.panelTab.TabIndex = 0;
            // 
            // _panelTab_Toolbars_Dock_Area_Left
            // 
            this._panelTab_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelTab_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._panelTab_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._panelTab_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelTab_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._panelTab_Toolbars_Dock_Area_Left.Name = "_panelTab_Toolbars_Dock_Area_Left";
            this._panelTab_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 122);
            this._panelTab_Toolbars_Dock_Area_Left.ToolbarsManager = this.utb;
            // 
            // utb
            // 
            this.utb.DesignerFlags = 1;
            this.utb.DockWithinContainer = this.panelTab;
            this.utb.LockToolbars = true;
            this.utb.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            ultraToolbar1.Text = "UltraToolbarTab";
            this.utb.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.utb.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4});
            this.utb.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _panelTab_Toolbars_Dock_Area_Right
            // 
            this._panelTab_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelTab_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._panelTab_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._panelTab_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelTab_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(747, 27);
            this._panelTab_Toolbars_Dock_Area_Right.Name = "_panelTab_Toolbars_Dock_Area_Right";
            this._panelTab_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 122);
            this._panelTab_Toolbars_Dock_Area_Right.ToolbarsManager = this.utb;
            // 
            // _panelTab_Toolbars_Dock_Area_Bottom
            // 
            this._panelTab_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelTab_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._panelTab_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._panelTab_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelTab_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 149);
            this._panelTab_Toolbars_Dock_Area_Bottom.Name = "_panelTab_Toolbars_Dock_Area_Bottom";
            this._panelTab_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(747, 0);
            this._panelTab_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utb;
            // 
            // _panelTab_Toolbars_Dock_Area_Top
            // 
            this._panelTab_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelTab_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._panelTab_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panelTab_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelTab_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panelTab_Toolbars_Dock_Area_Top.Name = "_panelTab_Toolbars_Dock_Area_Top";
            this._panelTab_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(747, 27);
            this._panelTab_Toolbars_Dock_Area_Top.ToolbarsManager = this.utb;
            // 
            // signDS_FOLDER
            // 
            this.signDS_FOLDER.DataSetName = "SignFileDS";
            this.signDS_FOLDER.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // signDS_FILE
            // 
            this.signDS_FILE.DataSetName = "SignFileDS";
            this.signDS_FILE.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // uGrSignFile_M
            // 
            this.uGrSignFile_M.AllowDrop = true;
            this.uGrSignFile_M.DataMember = "SIGNFILE_M";
            this.uGrSignFile_M.DataSource = this.signDS_FILE;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGrSignFile_M.DisplayLayout.Appearance = appearance6;
            this.uGrSignFile_M.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn53.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn53.Header.VisiblePosition = 0;
            ultraGridColumn53.Hidden = true;
            ultraGridColumn54.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn54.Header.Caption = "Найменування документа";
            ultraGridColumn54.Header.VisiblePosition = 1;
            ultraGridColumn54.Width = 492;
            ultraGridColumn55.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn55.Header.Caption = "Дата та час імпорту";
            ultraGridColumn55.Header.VisiblePosition = 2;
            ultraGridColumn55.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            ultraGridColumn56.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn56.Header.VisiblePosition = 5;
            ultraGridColumn56.Hidden = true;
            ultraGridColumn57.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn57.Header.VisiblePosition = 3;
            ultraGridColumn57.Hidden = true;
            ultraGridColumn58.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn58.Header.Caption = "Стан";
            ultraGridColumn58.Header.VisiblePosition = 4;
            ultraGridColumn58.Width = 137;
            ultraGridColumn59.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn59.Header.VisiblePosition = 6;
            ultraGridColumn59.Hidden = true;
            ultraGridColumn60.Header.VisiblePosition = 7;
            ultraGridColumn60.Hidden = true;
            ultraGridColumn61.Header.VisiblePosition = 9;
            ultraGridColumn62.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn62.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn62.Header.Caption = "";
            ultraGridColumn62.Header.VisiblePosition = 8;
            ultraGridColumn62.Hidden = true;
            ultraGridColumn62.MaxWidth = 16;
            ultraGridColumn62.MinWidth = 16;
            ultraGridColumn62.Width = 16;
            signFileDSylSignFileM.Columns.AddRange(new object[] {
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn58,
            ultraGridColumn59,
            ultraGridColumn60,
            ultraGridColumn61,
            ultraGridColumn62});
            ultraGridColumn71.Header.VisiblePosition = 0;
            ultraGridColumn71.Hidden = true;
            ultraGridColumn72.Header.VisiblePosition = 1;
            ultraGridColumn72.Hidden = true;
            ultraGridColumn73.Header.Caption = "Найменування файлів, які містяться в документі";
            ultraGridColumn73.Header.VisiblePosition = 2;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn71,
            ultraGridColumn72,
            ultraGridColumn73});
            this.uGrSignFile_M.DisplayLayout.BandsSerializer.Add(signFileDSylSignFileM);
            this.uGrSignFile_M.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.uGrSignFile_M.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGrSignFile_M.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance7.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.uGrSignFile_M.DisplayLayout.GroupByBox.Appearance = appearance7;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGrSignFile_M.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
            this.uGrSignFile_M.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGrSignFile_M.DisplayLayout.GroupByBox.Hidden = true;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGrSignFile_M.DisplayLayout.GroupByBox.PromptAppearance = appearance9;
            this.uGrSignFile_M.DisplayLayout.MaxColScrollRegions = 1;
            this.uGrSignFile_M.DisplayLayout.MaxRowScrollRegions = 1;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGrSignFile_M.DisplayLayout.Override.ActiveCellAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Highlight;
            appearance11.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGrSignFile_M.DisplayLayout.Override.ActiveRowAppearance = appearance11;
            this.uGrSignFile_M.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.uGrSignFile_M.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGrSignFile_M.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.uGrSignFile_M.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGrSignFile_M.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            this.uGrSignFile_M.DisplayLayout.Override.CardAreaAppearance = appearance12;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGrSignFile_M.DisplayLayout.Override.CellAppearance = appearance13;
            this.uGrSignFile_M.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGrSignFile_M.DisplayLayout.Override.CellPadding = 0;
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.uGrSignFile_M.DisplayLayout.Override.GroupByRowAppearance = appearance14;
            appearance15.TextHAlignAsString = "Left";
            this.uGrSignFile_M.DisplayLayout.Override.HeaderAppearance = appearance15;
            this.uGrSignFile_M.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGrSignFile_M.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            this.uGrSignFile_M.DisplayLayout.Override.RowAppearance = appearance16;
            this.uGrSignFile_M.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.uGrSignFile_M.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGrSignFile_M.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
            this.uGrSignFile_M.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGrSignFile_M.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGrSignFile_M.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uGrSignFile_M.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.uGrSignFile_M.Dock = System.Windows.Forms.DockStyle.Top;
            this.uGrSignFile_M.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uGrSignFile_M.Location = new System.Drawing.Point(5, 5);
            this.uGrSignFile_M.Name = "uGrSignFile_M";
            this.uGrSignFile_M.Size = new System.Drawing.Size(747, 291);
            this.uGrSignFile_M.TabIndex = 6;
            this.uGrSignFile_M.Text = "ultraGrid1";
            this.uGrSignFile_M.AfterRowActivate += new System.EventHandler(this.uGrSignFile_AfterRowActivate);
            this.uGrSignFile_M.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.uGrSignFile_M_SelectionDrag);
            // 
            // uGrSignFile_D
            // 
            this.uGrSignFile_D.DataMember = "SIGNFILE_M.SIGNFILE_M_SIGNFILE_D";
            this.uGrSignFile_D.DataSource = this.signDS_FILE;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGrSignFile_D.DisplayLayout.Appearance = appearance18;
            this.uGrSignFile_D.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn78.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn78.Header.VisiblePosition = 0;
            ultraGridColumn78.Hidden = true;
            ultraGridColumn79.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn79.Header.VisiblePosition = 1;
            ultraGridColumn79.Hidden = true;
            ultraGridColumn80.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn80.Header.Caption = "Найменування файлів, які містяться в документі";
            ultraGridColumn80.Header.VisiblePosition = 2;
            ultraGridColumn80.Width = 528;
            signFileDSylSignFileD.Columns.AddRange(new object[] {
            ultraGridColumn78,
            ultraGridColumn79,
            ultraGridColumn80});
            this.uGrSignFile_D.DisplayLayout.BandsSerializer.Add(signFileDSylSignFileD);
            this.uGrSignFile_D.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGrSignFile_D.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance19.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.uGrSignFile_D.DisplayLayout.GroupByBox.Appearance = appearance19;
            appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGrSignFile_D.DisplayLayout.GroupByBox.BandLabelAppearance = appearance20;
            this.uGrSignFile_D.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGrSignFile_D.DisplayLayout.GroupByBox.Hidden = true;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance21.BackColor2 = System.Drawing.SystemColors.Control;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGrSignFile_D.DisplayLayout.GroupByBox.PromptAppearance = appearance21;
            this.uGrSignFile_D.DisplayLayout.MaxColScrollRegions = 1;
            this.uGrSignFile_D.DisplayLayout.MaxRowScrollRegions = 1;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGrSignFile_D.DisplayLayout.Override.ActiveCellAppearance = appearance22;
            appearance23.BackColor = System.Drawing.SystemColors.Highlight;
            appearance23.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGrSignFile_D.DisplayLayout.Override.ActiveRowAppearance = appearance23;
            this.uGrSignFile_D.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.uGrSignFile_D.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGrSignFile_D.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.uGrSignFile_D.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGrSignFile_D.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            this.uGrSignFile_D.DisplayLayout.Override.CardAreaAppearance = appearance24;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            appearance25.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGrSignFile_D.DisplayLayout.Override.CellAppearance = appearance25;
            this.uGrSignFile_D.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGrSignFile_D.DisplayLayout.Override.CellPadding = 0;
            appearance26.BackColor = System.Drawing.SystemColors.Control;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.uGrSignFile_D.DisplayLayout.Override.GroupByRowAppearance = appearance26;
            appearance27.TextHAlignAsString = "Left";
            this.uGrSignFile_D.DisplayLayout.Override.HeaderAppearance = appearance27;
            this.uGrSignFile_D.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGrSignFile_D.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.BorderColor = System.Drawing.Color.Silver;
            this.uGrSignFile_D.DisplayLayout.Override.RowAppearance = appearance28;
            this.uGrSignFile_D.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGrSignFile_D.DisplayLayout.Override.TemplateAddRowAppearance = appearance29;
            this.uGrSignFile_D.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGrSignFile_D.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGrSignFile_D.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.uGrSignFile_D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGrSignFile_D.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uGrSignFile_D.Location = new System.Drawing.Point(5, 296);
            this.uGrSignFile_D.Name = "uGrSignFile_D";
            this.uGrSignFile_D.Size = new System.Drawing.Size(747, 52);
            this.uGrSignFile_D.TabIndex = 7;
            this.uGrSignFile_D.Text = "ultraGrid2";
            this.uGrSignFile_D.DoubleClick += new System.EventHandler(this.uGrSignFile_DoubleClick);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uGrSignFile_D);
            this.panel3.Controls.Add(this.splitter1);
            this.panel3.Controls.Add(this.uGrSignFile_M);
            this.panel3.Controls.Add(this.pnlTop);
            this.panel3.Controls.Add(this.panelTab);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(182, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panel3.Size = new System.Drawing.Size(752, 500);
            this.panel3.TabIndex = 6;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(5, 348);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(747, 3);
            this.splitter1.TabIndex = 8;
            this.splitter1.TabStop = false;
            // 
            // zvitColorPanel
            // 
            this.zvitColorPanel.Controls.Add(this.UTree);
            this.zvitColorPanel.Controls.Add(this.zvitColorLabel);
            this.zvitColorPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.zvitColorPanel.Location = new System.Drawing.Point(0, 0);
            this.zvitColorPanel.Name = "zvitColorPanel";
            this.zvitColorPanel.Padding = new System.Windows.Forms.Padding(6);
            this.zvitColorPanel.Size = new System.Drawing.Size(182, 500);
            this.zvitColorPanel.TabIndex = 5;
            // 
            // UTree
            // 
            this.UTree.AllowDrop = true;
            this.UTree.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.UTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UTree.Location = new System.Drawing.Point(6, 29);
            this.UTree.Name = "UTree";
            this.UTree.Size = new System.Drawing.Size(170, 465);
            this.UTree.TabIndex = 0;
            this.UTree.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.UTree_AfterActivate);
            this.UTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.UTree_DragDrop);
            this.UTree.DragOver += new System.Windows.Forms.DragEventHandler(this.UTree_DragOver);
            // 
            // zvitColorLabel
            // 
            appearance30.TextVAlignAsString = "Middle";
            this.zvitColorLabel.Appearance = appearance30;
            this.zvitColorLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zvitColorLabel.Location = new System.Drawing.Point(6, 6);
            this.zvitColorLabel.Name = "zvitColorLabel";
            this.zvitColorLabel.Size = new System.Drawing.Size(170, 23);
            this.zvitColorLabel.TabIndex = 8;
            this.zvitColorLabel.Text = "Навігація";
            // 
            // UCSignFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.zvitColorPanel);
            this.Name = "UCSignFile";
            this.Size = new System.Drawing.Size(934, 500);
            this.Load += new System.EventHandler(this.UCSignFile_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulTC_prop)).EndInit();
            this.ulTC_prop.ResumeLayout(false);
            this.panelTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.signDS_FOLDER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.signDS_FILE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGrSignFile_M)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGrSignFile_D)).EndInit();
            this.panel3.ResumeLayout(false);
            this.zvitColorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UTree)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        }
    }
