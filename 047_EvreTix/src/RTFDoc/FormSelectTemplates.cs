/*
 * A modal dialog for choosing one or more document templates and creating a document from each
 * one. The constructor builds a tree of template groups, or hides the tree when one group id is
 * given. It loads that group's templates into a grid, restores the saved layout and starts with
 * the filter off. Choosing a group in the tree reloads the grid, and the search box hides rows
 * that do not match. When the dialog closes with OK, FormClosing turns the selected rows into
 * entries in CrtPrms. CallSelectTemplates then creates a document for each entry and either opens
 * the first one or asks the caller to refresh.
 */
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;

namespace EvreTix.RTFDoc
{
   using Utils = ZvitClientInterface.Utils;
   public class FormSelectTemplates : FormZBase
   {
      /// <summary>
      /// Критерій вибору шаблонів
      /// </summary>
      public List<RTFDocCrtParam> CrtPrms { get { return crtprms; } }
      /// <summary>
      /// Filled only by FormClosing on an OK close and cleared first, so a close that is cancelled
      /// and then tried again does not add the same templates twice.
      /// </summary>
      private List<RTFDocCrtParam> crtprms = new List<RTFDocCrtParam>();
      
      /// <summary>
      /// Created in the constructor only after Init, so the toolbar handlers that use it must not
      /// run before construction finishes.
      /// </summary>
      private GridController _GridCtrl;

      //We need a filter manager to deal with the button state of the filter manager
      private Utils _FilterMgr;

      //Save user customized config
      private const string WIDTH_TREE = "width-tree";
      /// <summary>
      /// Keys of the per-form user config that SaveView writes and LoadView reads back.
      /// </summary>
      private const string WIDTH_NAME = "width-name";
      private const string WIDTH_CHARCODE = "width-charcode";
      private const string WIDTH_MODDATE = "width-moddate";
      private const string KEY_GRPCODE = "key-grpcode";
      private const string KEY_CHARCODE = "key-charcode";
      /// <summary>
      /// A prefix joined to a tree node key, giving one flag per node, for example
      /// "tree-node-exp@12" for the node with key "12".
      /// </summary>
      private const string TREE_NODE = "tree-node-exp@";

      /// <summary>
      /// Maps toolbar tool keys to image names for the second image pass at the end of the
      /// constructor.
      /// </summary>
      private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
      {
         { "btnFind", "find" },
         { "btnFilterOn", "filter_on" },
         { "btnFilterOff", "filter_off" }
      };

      /// <summary>
      /// Starts true and is overwritten from the checkbox on every OK close; CallSelectTemplates
      /// reads it to choose between opening the first document and returning RstRefresh.
      /// </summary>
      public bool firstOpen = true;

      /// <summary>
      /// Панель вибору
      /// </summary>
      /// <param name="idGrp"></param>
      public FormSelectTemplates(int? idGrp = null)
      {
         // Must run first, because every following line uses controls created here.
         InitializeComponent();
         if (Client.Globals.InteropMode != PrgInteropMode.Standalone)
         {
            Common.UI.CustomControls.SetButtonsStyle(ubtnCancel);
         }
         
         _IdGrp = idGrp;
         pnlTree.BackColor = ZvitColors.BaseColor;
         lblTop.Appearance.BackColor = ZvitColors.BaseColor;

         // The wait indicator is shown only when a main window exists, and the finally block hides
         // it even if loading throws.
         object _ExporterProgress = null;
         if(Client.Globals.MainWindow != null)
            _ExporterProgress = Client.Globals.MainWindow.ShowWait("Зачекайте...");
         try
         {
            _FilterMgr = new Utils(tbManager, "btnFilterOn", "btnFilterOff");
            MenuUtils.ChangeImagesForToolBarOld(tbManager, false);
            Init();
            _GridCtrl = new GridController(ugRep);
            // Puts the filter buttons in the same state as the "filter off" button uses, so the
            // dialog opens with the filter off.
            _FilterMgr.SwitchPanelFilterButtons(true, false);
         }
         finally
         {
            if(Client.Globals.MainWindow != null && _ExporterProgress != null)
               Client.Globals.MainWindow.HideProgress(_ExporterProgress);
         }
         MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);
      }

      #region Custom methods
      /// <summary>
      /// Builds either the group tree (no group id) or the hidden-tree single-group mode, then
      /// fills the grid, sets up its columns and applies the saved layout, in that order.
      /// </summary>
      private void Init()
      {
         if(_IdGrp == null)
         {
            grpTbl = ObjHelper.GetRTFTmpl.GetTmplGroups(Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU);
            uTreeTemplates.Nodes.Clear();
            // Default width, which LoadView may replace with the saved width.
            uTreeTemplates.Size = new Size(140, uTreeTemplates.Size.Height);
            // The key "-1" is the same value the constructor passes to ShowGrpTmpl for the first
            // load, and AfterActivate converts it back to -1 when this root is chosen.
            var allNode = new UltraTreeNode("-1", "Всі");
            uTreeTemplates.Nodes.Add(allNode);
            allNode.Expanded = true;

            // Rows are handled in table order. A row whose parent has not been added yet is placed
            // at the top level, beside "Всі" and not under it. Rows with no parent go under "Всі".
            foreach(RTFTmplDS.RDTMPLGRPRow r in grpTbl.Rows)
            {
               UltraTreeNode n = new UltraTreeNode(r.CODE.ToString(), r.NAME);
               
               if(!r.IsPARENTNull())
               {
                  var parent = uTreeTemplates.GetNodeByKey(r.PARENT.ToString());
                  if(parent != null)
                  {
                     parent.Nodes.Add(n);
                     // The parent is collapsed again each time a child is added; LoadView may
                     // expand it later.
                     parent.Expanded = false;
                  }
                  else
                     uTreeTemplates.Nodes.Add(n);
               }
               else
               {
                  allNode.Nodes.Add(n);
               }
            }
         }
         else
         {
            pnlTree.Visible = false;
            // An empty group table makes the left join in ShowGrpTmpl give an empty GRPNAME for
            // every row.
            grpTbl = new RTFTmplDS.RDTMPLGRPDataTable();
         }

         ShowGrpTmpl(_IdGrp != null ? (int)_IdGrp : -1);

         InitGridColumns();
         // Runs after InitGridColumns so that saved widths override the defaults. Setting the
         // saved active node raises AfterActivate, which reloads the grid for that group.
         LoadView();
      }

      /// <summary>
      /// The counter gives visible positions 0, 1 and 2 to CHARCODE, NAME and MODDATE, in the order
      /// of the list.
      /// </summary>
      private void InitGridColumns()
      {
         int i = 0;
         var cols = new List<string> { "CHARCODE", "NAME", "MODDATE" };

         UltraGridColumn col = ugRep.DisplayLayout.Bands[0].Columns[cols[i]];
         col.Header.Caption = "Код";
         col.Header.VisiblePosition = i++;
         col.CellActivation = Activation.NoEdit;
         col.MinWidth = 50;
         col.Width = 60;
         
         col = ugRep.DisplayLayout.Bands[0].Columns[cols[i]];
         col.Header.Caption = "Найменування";
         col.Header.VisiblePosition = i++;
         col.CellActivation = Activation.NoEdit;
         col.MinWidth = 150;
         
         col = ugRep.DisplayLayout.Bands[0].Columns[cols[i]];
         col.Header.Caption = "Дата модифікації";
         col.Header.VisiblePosition = i++;
         col.CellActivation = Activation.NoEdit;
         col.MinWidth = 50;
         col.Width = 60;
         
         // Hides every other column, including GRPNAME, GUID and OWNEREDRPOU, which stay in the
         // row data for searching and for building the create parameters.
         foreach(UltraGridColumn c in ugRep.DisplayLayout.Bands[0].Columns)
         {
            c.Hidden = !cols.Contains(c.Key);
         }

         // The count summary is added only when the band has none, so a second call does not add a
         // second "Бланків" footer.
         if(ugRep.DisplayLayout.Bands[0].Summaries.Count == 0)
         {
            ugRep.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.False;
            ugRep.DisplayLayout.Override.SummaryFooterCaptionVisible = DefaultableBoolean.False;
            ugRep.DisplayLayout.Override.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed;
            ugRep.DisplayLayout.Override.SummaryFooterAppearance.FontData.SizeInPoints = 10;

            ugRep.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Count, ugRep.DisplayLayout.Bands[0].Columns["CHARCODE"], SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "Бланків: {0}";
         }
      }

      /// <summary>
      /// Метод відображає всі документи пов'язані із групою в таблиці для відбору
      /// </summary>
      /// <param name="idgrp"></param>
      private void ShowGrpTmpl(int idgrp)
      {
         // Fetches the templates of the group that the user may access, joins each one to its
         // group name and copies the result into a new table that becomes the grid's data source.
         var dt2 = ObjHelper.GetRTFTmpl.GetTemplatesWithAccessCheck((int)Client.Globals.CurrentFirm, RTFDocPart.OWN, (int)Client.Globals.UserID, idgrp, Client.Globals.CurrentFirmEDRPOU);

         var dt = new DataTable();
         dt.Columns.Add("CODE", typeof(long));
         dt.Columns.Add("CHARCODE", typeof(string));
         dt.Columns.Add("GUID", typeof(string));
         dt.Columns.Add("NAME", typeof(string));
         dt.Columns.Add("OWNEREDRPOU", typeof(string));
         dt.Columns.Add("MODDATE", typeof(DateTime));
         dt.Columns.Add("IDGRP", typeof(long));
         dt.Columns.Add("GRPNAME", typeof(string));
         
         if(dt2.Rows.Count > 0)
         {
            // A left join, so a template whose IDGRP has no matching group row still appears, with
            // an empty GRPNAME. Rows with SDOCTYPE 10138 or CHARCODE "ZERODOC" are left out.
            foreach(var row in
               from table1 in dt2.AsEnumerable()
               join table2 in grpTbl.AsEnumerable()
                  on table1.IDGRP equals table2.CODE into lj
               from r in lj.DefaultIfEmpty()
               where table1.SDOCTYPE != 10138 && table1.CHARCODE != "ZERODOC"
               select new
               {
                  CODE = table1.CODE,
                  CHARCODE = table1.IsCHARCODENull() ? (object)DBNull.Value : table1.CHARCODE,
                  GUID = table1.IsGUIDNull() ? (object)DBNull.Value : table1.GUID,
                  NAME = table1.IsNAMENull() ? (object)DBNull.Value : table1.NAME,
                  OWNEREDRPOU = table1.IsOWNEREDRPOUNull() ? (object)DBNull.Value : table1.OWNEREDRPOU,
                  MODDATE = table1.IsMODDATENull() ? DateTime.MinValue : table1.MODDATE,
                  IDGRP = table1.IDGRP,
                  GRPNAME = (r == null ? String.Empty : r.NAME)
               })
            {
               dt.LoadDataRow(new object[]{row.CODE, row.CHARCODE, row.GUID, row.NAME, row.OWNEREDRPOU, row.MODDATE, row.IDGRP, row.GRPNAME}, false);
            }
         }

         // Replacing the data source rebinds the grid to the new rows, and any earlier hidden or
         // active row state is lost.
         bindingSource1.DataSource = dt;
         
         // Applies the current search text to the new rows, so switching groups keeps the search.
         tbFind_ValueChanged(null, null);
      }
      #endregion

      #region Static methods
      /// <summary>
      /// Returns -1 when the dialog is cancelled or yields no entries. It returns 0 as soon as
      /// creating any document fails, and documents created before that stay. Otherwise it returns
      /// the id of the first created document. For example, if three templates give ids 55, 56 and
      /// 57, it returns 55 and opens it when the checkbox was checked.
      /// </summary>
      public static long CallSelectTemplates(out bool RstRefresh, int? grpId = null, SubSystems subSystem = SubSystems.ZV)
      {
         //Перезавантаження глобального списку шаблонів
         ObjHelper.GetRTFTmpl.RefreshGlobalTemplateList(Client.Globals.UserID, true);

         RstRefresh = false;
         using(var form = new FormSelectTemplates(grpId))
         {
            if(form.ShowDialog() == DialogResult.OK && form.CrtPrms.Count > 0)
            {
               long found_row_id = 0;
               string s_CHARCODE = null;
               foreach(var crtParam in form.CrtPrms)
               {
                  long rc = 0;
                  // The user id and organisation set in FormClosing are set again here, and
                  // GenGUID is turned on for each document.
                  crtParam.CrtUserId = Client.Globals.UserID;
                  crtParam.GenGUID = true;
                  crtParam.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;

                  rc = ObjHelper.GetRtfDoc.CreateRTFDocument(crtParam, true);
                  // Any result below 1 stops the loop, so the remaining selected templates are not
                  // created.
                  if(rc < 1)
                  {
                     MsgBox.Show(@"Неможливо завантажити шаблон, перевірте з’єднання з платформою ПТАХ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                     return 0;
                  }

                  // Keeps the id and char code of the first document created, for opening or for
                  // the return value.
                  if(rc > 0 && found_row_id == 0)
                  {
                     found_row_id = rc;
                     s_CHARCODE = crtParam.CharCode;
                  }
               }

               // When the checkbox was unchecked, nothing is opened and the caller is told to
               // refresh instead.
               if(form.firstOpen)
                  PDRstUtils.OpenDocView(found_row_id, false, true, s_CHARCODE, Client.Globals.CurrentFirmResolved, false, true, subSystem);
               else
                  RstRefresh = true;

               return found_row_id;
            }
         }
         return -1;
      }
      #endregion
      
      #region Handlers
      private void uTreeTemplates_AfterActivate(object sender, NodeEventArgs e)
      {
         // Tree keys are group CODE values or "-1", so the conversion gives the group id that
         // ShowGrpTmpl expects.
         ShowGrpTmpl(Convert.ToInt32(e.TreeNode.Key));
         
      }

      /// <summary>
      /// The two filter buttons switch the button pair in opposite directions, so only one of them
      /// is active at a time.
      /// </summary>
      private void tbManager_ToolClick(object sender, ToolClickEventArgs e)
      {
         if(e.Tool.Key == "btnFilterOn")
         {
            _FilterMgr.SwitchPanelFilterButtons(false, true);
            SetUGFilterOn();
         }

         if(e.Tool.Key == "btnFilterOff")
         {
            _FilterMgr.SwitchPanelFilterButtons(true, false);
            SetUGFilterOff();
         }

         if (e.Tool.Key == "btnFind")
         {
            _GridCtrl.Search();
         }
      }

      private void SetUGFilterOff()
      {
         _GridCtrl.FilterOff(true);
      }

      private void SetUGFilterOn()
      {
         _GridCtrl.FilterOn(true);
      }

      /// <summary>
      /// SaveView runs on every close, including Cancel, while the selection is only checked on an
      /// OK close.
      /// </summary>
      private void FormSelectTemplates_FormClosing(object sender, FormClosingEventArgs e)
      {
         SaveView();
         if(DialogResult != DialogResult.OK)
            return;// нехай закривається

         firstOpen = ChBox_ViewDoc.Checked;
         
         crtprms.Clear();

         // An empty selection cancels the close, so the dialog stays open until the user picks a
         // row or cancels.
         var rows = GridController.GetSelectedRows(ugRep, false);
         if(rows == null || rows.Length == 0)
         {
            e.Cancel = true;
            return;
         }

         foreach(UltraGridRow row in rows)
         {
            // Rows that are not data rows (for example group-by rows) are skipped. If only such
            // rows are selected, the check below keeps the dialog open.
            if(!row.IsDataRow)
               continue;

            RTFDocCrtParam crtParam = new RTFDocCrtParam();
            crtParam.IsUserTmpl = true;
            crtParam.Name = row.Cells["NAME"].Value.ToString();
            crtParam.CharCode = row.Cells["CHARCODE"].Value.ToString();
            crtParam.Guid = row.Cells["GUID"].Value == null ? "" : row.Cells["GUID"].Value.ToString();
            crtParam.IDOrg = Client.Globals.CurrentFirm;
            crtParam.GlobalEdrpou = row.Cells["OWNEREDRPOU"].Value == null ? "" : row.Cells["OWNEREDRPOU"].Value.ToString();
            crtParam.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            crtParam.CrtUserId = Client.Globals.UserID;
            crtParam._RtfDocPart = RTFDocPart.OWN; // документ створюється із користувацьких
            crtprms.Add(crtParam);
         }

         if(crtprms.Count == 0)
            e.Cancel = true;
      }

      /// <summary>
      /// Double-clicking a data row acts like the OK button: Close goes through FormClosing, which
      /// builds CrtPrms.
      /// </summary>
      private void ugRep_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
      {
         if(!e.Row.IsDataRow)
            return;
         this.DialogResult = DialogResult.OK;
         this.Close();
      }

      /// <summary>
      /// Saves only in tree mode. Any exception is swallowed, so a failed save never stops the
      /// dialog from closing.
      /// </summary>
      private void SaveView()
      {
         if(_IdGrp != null)
            return;

         try
         {
            var cfg = UserConfig.GetConfig(this.GetType().Name);
            UserConfig.SetParam(cfg, WIDTH_TREE, uTreeTemplates.Size.Width);
            UserConfig.SetParam(cfg, WIDTH_NAME, ugRep.DisplayLayout.Bands[0].Columns["NAME"].Width);
            UserConfig.SetParam(cfg, WIDTH_CHARCODE, ugRep.DisplayLayout.Bands[0].Columns["CHARCODE"].Width);
            UserConfig.SetParam(cfg, WIDTH_MODDATE, ugRep.DisplayLayout.Bands[0].Columns["MODDATE"].Width);
            UserConfig.SetParam(cfg, KEY_GRPCODE, uTreeTemplates.SelectedNodes.Count > 0 ? uTreeTemplates.SelectedNodes[0].Key : "-1");
            // With no active row this stores null for the char code.
            UserConfig.SetParam(cfg, KEY_CHARCODE, ugRep.ActiveRow?.Cells["CHARCODE"]?.Text);
            // Only the top two levels of the tree are stored, and LoadView restores the same two
            // levels.
            foreach(var node in uTreeTemplates.Nodes)
            {
               UserConfig.SetParam(cfg, TREE_NODE + node.Key, node.Expanded);
               foreach(var node2 in node.Nodes)
               {
                  UserConfig.SetParam(cfg, TREE_NODE + node2.Key, node2.Expanded);
               }
            }
            UserConfig.SaveConfig(this.GetType().Name, cfg);
         }
         catch
         {
            // не дали зберегти - нехай буде як було
         }
      }
      /// <summary>
      /// Mirrors SaveView in single-group mode as well and returns early there. Values that are
      /// missing or cannot be parsed leave the defaults in place.
      /// </summary>
      private void LoadView()
      {
         if(_IdGrp != null)
            return;

         var cfg = UserConfig.GetConfig(this.GetType().Name);
         if(UserConfig.GetParam(cfg, WIDTH_TREE, out string str) && int.TryParse(str, out int width))
            uTreeTemplates.Size = new Size(width, uTreeTemplates.Size.Height);
         if(UserConfig.GetParam(cfg, WIDTH_NAME, out str) && int.TryParse(str, out width))
            ugRep.DisplayLayout.Bands[0].Columns["NAME"].Width = width;
         if(UserConfig.GetParam(cfg, WIDTH_CHARCODE, out str) && int.TryParse(str, out width))
            ugRep.DisplayLayout.Bands[0].Columns["CHARCODE"].Width = width;
         if(UserConfig.GetParam(cfg, WIDTH_MODDATE, out str) && int.TryParse(str, out width))
            ugRep.DisplayLayout.Bands[0].Columns["MODDATE"].Width = width;
         if(UserConfig.GetParam(cfg, KEY_GRPCODE, out str))
         {
            var node = uTreeTemplates.GetNodeByKey(str);
            if(node != null && uTreeTemplates.ActiveNode != node)
            {
               uTreeTemplates.SelectedNodes.Clear();
               uTreeTemplates.ActiveNode = node;
            }
         }
         // This runs after the group reload caused by ActiveNode, so the saved char code is looked
         // for among the rows of the restored group.
         if(UserConfig.GetParam(cfg, KEY_CHARCODE, out str))
         {
            foreach(UltraGridRow row in ugRep.Rows)
            {
               if(row.Cells["CHARCODE"].Value.ToString() == str)
               {
                  ugRep.Selected.Rows.Clear();
                  ugRep.ActiveRow = row;
                  ugRep.ActiveRowScrollRegion.FirstRow = row;
                  // After the row is made the first visible one, scrolling up one line leaves a
                  // row of context above it.
                  ugRep.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
                  break;
               }
            }
         }
         foreach(var node in uTreeTemplates.Nodes)
         {
            if(UserConfig.GetParam(cfg, TREE_NODE + node.Key, out str))
               node.Expanded = bool.Parse(str);
            foreach(var node2 in node.Nodes)
            {
               if(UserConfig.GetParam(cfg, TREE_NODE + node2.Key, out str))
                  node2.Expanded = bool.Parse(str);
            }
         }
      }

      /// <summary>
      /// Relabels the dialog for another use. The hidden checkbox keeps its checked value, which
      /// FormClosing still copies into firstOpen.
      /// </summary>
      public void ChangeNamesForButtons()
      {
         Text = @"Вибір звіту";
         ChBox_ViewDoc.Visible = false;
         ubtnCancel.Text =  @"Додати";
      }
      #endregion

      #region Search

      /// <summary>
      /// Shows every row, then hides rows that Find rejects when the text is not empty. When some
      /// rows are hidden, the first visible one becomes active and selected; when none are hidden,
      /// no row stays active.
      /// </summary>
      private void tbFind_ValueChanged(object sender, EventArgs e)
      {
         ugRep.ActiveRow = null;
         string findText = tbFind.Text.ToLower();
         foreach(var row in ugRep.Rows)
         {
            row.Hidden = false;

            if (!string.IsNullOrEmpty(findText))
               row.Hidden = !Find(findText, row);
         }

         if (ugRep.Rows.VisibleRowCount != ugRep.Rows.Count && ugRep.Rows.Count > 0)
         {
            ugRep.ActiveRow = ugRep.Rows.GetRowAtVisibleIndex(0);
            if (ugRep.ActiveRow != null) ugRep.ActiveRow.Selected = true;
         }
      }

      /// <summary>
      /// A case-insensitive substring match over char code, name, group name and the date text. For
      /// example, "звіт" keeps a row whose name contains "Звіт". The date is matched as its default
      /// string form, so part of a date can be typed.
      /// </summary>
      bool Find(string findText, UltraGridRow row)
      {
         return row.Cells["CHARCODE"].Value.ToString().ToLower().Contains(findText) 
            || row.Cells["NAME"].Value.ToString().ToLower().Contains(findText) 
            || row.Cells["GRPNAME"].Value.ToString().ToLower().Contains(findText)
            || row.Cells["MODDATE"].Value.ToString().ToLower().Contains(findText);
      }
      #endregion

      #region Properties
      // список груп шаблонів
      private RTFTmplDS.RDTMPLGRPDataTable grpTbl;

      // для єдиного виклику і відображення документів групи (не для загального списку)
      private int? _IdGrp;
      #endregion

      #region Designer
      private System.ComponentModel.IContainer components;
      private Infragistics.Win.Misc.UltraPanel upUCDoc;
      private Infragistics.Win.UltraWinTree.UltraTree uTreeTemplates;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Left;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Right;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Bottom;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Top;
      private System.Windows.Forms.Splitter splitter1;
      public Infragistics.Win.UltraWinGrid.UltraGrid ugRep;
      private System.Windows.Forms.BindingSource bindingSource1;
      private Infragistics.Win.UltraWinEditors.UltraCheckEditor ChBox_ViewDoc;
      private ZvitClientInterface.ZvitColorPanel pnlTree;
      private System.Windows.Forms.Panel panel1;
      private ZvitClientInterface.ZvitColorLabel lblTop;
      private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFind;
      private Infragistics.Win.Misc.UltraLabel ultraLabel1;
      public DevExpress.XtraEditors.SimpleButton ubtnCreate;
      private DevExpress.XtraEditors.SimpleButton ubtnCancel;

      protected override void Dispose(bool disposing)
      {
         if(disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Lays out the controls and wires the handlers used above. The Створити button carries
      /// DialogResult.OK and is the AcceptButton, so both Enter and a click close through
      /// FormClosing with OK, while Скасувати carries Cancel. The checkbox starts checked, so
      /// firstOpen stays true unless the user clears it.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFind");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOn");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOff");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOn");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOff");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFind");
         Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("RDTEMPLATE", -1);
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRPCODE");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RTFDOC");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISUSER");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGCODE");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTCODE");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRTUSER");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRTDATE");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODUSER");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODDATE");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COMMENT");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATE");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SDOCTYPE");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PCTTYPE");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OPTYPE");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDGRP");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GUID");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GB_ACCESS");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FAVORITES");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PUBLISHED");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OWNEREDRPOU");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ARCH_VER");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RTFXSD");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RTFPDF");
         Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
         this.upUCDoc = new Infragistics.Win.Misc.UltraPanel();
         this.ubtnCreate = new DevExpress.XtraEditors.SimpleButton();
         this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
         this.ChBox_ViewDoc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.uTreeTemplates = new Infragistics.Win.UltraWinTree.UltraTree();
         this._UCSelectReport_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
         this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
         this._UCSelectReport_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
         this._UCSelectReport_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
         this._UCSelectReport_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
         this.splitter1 = new System.Windows.Forms.Splitter();
         this.ugRep = new Infragistics.Win.UltraWinGrid.UltraGrid();
         this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
         this.pnlTree = new ZvitClientInterface.ZvitColorPanel();
         this.lblTop = new ZvitClientInterface.ZvitColorLabel();
         this.panel1 = new System.Windows.Forms.Panel();
         this.tbFind = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
         this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
         this.upUCDoc.ClientArea.SuspendLayout();
         this.upUCDoc.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ChBox_ViewDoc)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.uTreeTemplates)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.ugRep)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
         this.pnlTree.SuspendLayout();
         this.panel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.tbFind)).BeginInit();
         this.SuspendLayout();
         // 
         // upUCDoc
         // 
         this.upUCDoc.ClientArea.Controls.Add(this.ubtnCreate);
         this.upUCDoc.ClientArea.Controls.Add(this.ubtnCancel);
         this.upUCDoc.ClientArea.Controls.Add(this.ChBox_ViewDoc);
         this.upUCDoc.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.upUCDoc.Location = new System.Drawing.Point(0, 457);
         this.upUCDoc.Name = "upUCDoc";
         this.upUCDoc.Size = new System.Drawing.Size(648, 39);
         this.upUCDoc.TabIndex = 10;
         // 
         // ubtnCreate
         // 
         this.ubtnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.ubtnCreate.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
         this.ubtnCreate.Appearance.Options.UseFont = true;
         this.ubtnCreate.AutoWidthInLayoutControl = true;
         this.ubtnCreate.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.ubtnCreate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.ubtnCreate.Location = new System.Drawing.Point(561, 8);
         this.ubtnCreate.Name = "ubtnCreate";
         this.ubtnCreate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
         this.ubtnCreate.Size = new System.Drawing.Size(75, 23);
         this.ubtnCreate.TabIndex = 13;
         this.ubtnCreate.Text = "Створити";
         // 
         // ubtnCancel
         // 
         this.ubtnCancel.AllowFocus = false;
         this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
         this.ubtnCancel.Appearance.Options.UseFont = true;
         this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.ubtnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.ubtnCancel.Location = new System.Drawing.Point(480, 8);
         this.ubtnCancel.Name = "ubtnCancel";
         this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
         this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
         this.ubtnCancel.TabIndex = 14;
         this.ubtnCancel.Text = "Скасувати";
         // 
         // ChBox_ViewDoc
         // 
         this.ChBox_ViewDoc.Checked = true;
         this.ChBox_ViewDoc.CheckState = System.Windows.Forms.CheckState.Checked;
         this.ChBox_ViewDoc.Location = new System.Drawing.Point(12, 10);
         this.ChBox_ViewDoc.Name = "ChBox_ViewDoc";
         this.ChBox_ViewDoc.Size = new System.Drawing.Size(370, 20);
         this.ChBox_ViewDoc.TabIndex = 16;
         this.ChBox_ViewDoc.Text = "Відкривати перший створений документ";
         // 
         // uTreeTemplates
         // 
         this.uTreeTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
         this.uTreeTemplates.HideSelection = false;
         this.uTreeTemplates.ImageTransparentColor = System.Drawing.Color.Transparent;
         this.uTreeTemplates.Location = new System.Drawing.Point(6, 6);
         this.uTreeTemplates.Name = "uTreeTemplates";
         this.uTreeTemplates.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
         this.uTreeTemplates.Size = new System.Drawing.Size(188, 410);
         this.uTreeTemplates.TabIndex = 11;
         this.uTreeTemplates.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.uTreeTemplates_AfterActivate);
         // 
         // _UCSelectReport_Toolbars_Dock_Area_Top
         // 
         this._UCSelectReport_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
         this._UCSelectReport_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
         this._UCSelectReport_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
         this._UCSelectReport_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
         this._UCSelectReport_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
         this._UCSelectReport_Toolbars_Dock_Area_Top.Name = "_UCSelectReport_Toolbars_Dock_Area_Top";
         this._UCSelectReport_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(648, 35);
         this._UCSelectReport_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
         // 
         // tbManager
         // 
         this.tbManager.DesignerFlags = 1;
         this.tbManager.DockWithinContainer = this;
         this.tbManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
         this.tbManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
         this.tbManager.LockToolbars = true;
         this.tbManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
         this.tbManager.ShowFullMenusDelay = 500;
         this.tbManager.ShowQuickCustomizeButton = false;
         ultraToolbar1.DockedColumn = 0;
         ultraToolbar1.DockedRow = 0;
         ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
         ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
         ultraToolbar1.Text = "UltraToolbar1";
         this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
         this.tbManager.ToolbarSettings.ToolSpacing = 8;
         buttonTool4.SharedPropsInternal.Caption = "Встановити фільтр";
         buttonTool4.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
         buttonTool5.SharedPropsInternal.Caption = "Зняти фільтр";
         buttonTool6.SharedPropsInternal.Caption = "Пошук";
         buttonTool6.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
         buttonTool6.SharedPropsInternal.Visible = false;
         this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6});
         this.tbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbManager_ToolClick);
         // 
         // _UCSelectReport_Toolbars_Dock_Area_Bottom
         // 
         this._UCSelectReport_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
         this._UCSelectReport_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
         this._UCSelectReport_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
         this._UCSelectReport_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
         this._UCSelectReport_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 496);
         this._UCSelectReport_Toolbars_Dock_Area_Bottom.Name = "_UCSelectReport_Toolbars_Dock_Area_Bottom";
         this._UCSelectReport_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(648, 0);
         this._UCSelectReport_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
         // 
         // _UCSelectReport_Toolbars_Dock_Area_Left
         // 
         this._UCSelectReport_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
         this._UCSelectReport_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
         this._UCSelectReport_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
         this._UCSelectReport_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
         this._UCSelectReport_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
         this._UCSelectReport_Toolbars_Dock_Area_Left.Name = "_UCSelectReport_Toolbars_Dock_Area_Left";
         this._UCSelectReport_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 461);
         this._UCSelectReport_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
         // 
         // _UCSelectReport_Toolbars_Dock_Area_Right
         // 
         this._UCSelectReport_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
         this._UCSelectReport_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
         this._UCSelectReport_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
         this._UCSelectReport_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
         this._UCSelectReport_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(648, 35);
         this._UCSelectReport_Toolbars_Dock_Area_Right.Name = "_UCSelectReport_Toolbars_Dock_Area_Right";
         this._UCSelectReport_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 461);
         this._UCSelectReport_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
         // 
         // splitter1
         // 
         this.splitter1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
         this.splitter1.Location = new System.Drawing.Point(200, 35);
         this.splitter1.Name = "splitter1";
         this.splitter1.Size = new System.Drawing.Size(3, 422);
         this.splitter1.TabIndex = 43;
         this.splitter1.TabStop = false;
         // 
         // ugRep
         // 
         this.ugRep.DataSource = this.bindingSource1;
         appearance1.BackColor = System.Drawing.SystemColors.Window;
         appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
         this.ugRep.DisplayLayout.Appearance = appearance1;
         this.ugRep.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
         ultraGridColumn1.Header.VisiblePosition = 0;
         ultraGridColumn1.Width = 14;
         ultraGridColumn2.Header.VisiblePosition = 1;
         ultraGridColumn2.Hidden = true;
         ultraGridColumn2.Width = 14;
         ultraGridColumn3.Header.VisiblePosition = 2;
         ultraGridColumn3.Width = 14;
         ultraGridColumn4.Header.VisiblePosition = 3;
         ultraGridColumn4.Width = 14;
         ultraGridColumn5.Header.VisiblePosition = 4;
         ultraGridColumn5.Width = 14;
         ultraGridColumn6.Header.VisiblePosition = 5;
         ultraGridColumn6.Width = 23;
         ultraGridColumn7.Header.VisiblePosition = 6;
         ultraGridColumn7.Width = 14;
         ultraGridColumn8.Header.VisiblePosition = 7;
         ultraGridColumn8.Width = 14;
         ultraGridColumn9.Header.VisiblePosition = 8;
         ultraGridColumn9.Width = 14;
         ultraGridColumn10.Header.VisiblePosition = 9;
         ultraGridColumn10.Width = 23;
         ultraGridColumn11.Header.VisiblePosition = 10;
         ultraGridColumn11.Width = 14;
         ultraGridColumn12.Header.VisiblePosition = 11;
         ultraGridColumn12.Width = 23;
         ultraGridColumn13.Header.VisiblePosition = 12;
         ultraGridColumn13.Width = 14;
         ultraGridColumn14.Header.VisiblePosition = 13;
         ultraGridColumn14.Width = 14;
         ultraGridColumn15.Header.VisiblePosition = 14;
         ultraGridColumn15.Width = 14;
         ultraGridColumn16.Header.VisiblePosition = 15;
         ultraGridColumn16.Width = 14;
         ultraGridColumn17.Header.VisiblePosition = 16;
         ultraGridColumn17.Width = 14;
         ultraGridColumn18.Header.VisiblePosition = 17;
         ultraGridColumn18.Width = 14;
         ultraGridColumn19.Header.VisiblePosition = 18;
         ultraGridColumn19.Width = 14;
         ultraGridColumn20.Header.VisiblePosition = 19;
         ultraGridColumn20.Width = 14;
         ultraGridColumn21.Header.VisiblePosition = 20;
         ultraGridColumn21.Width = 14;
         ultraGridColumn22.Header.VisiblePosition = 21;
         ultraGridColumn22.Width = 23;
         ultraGridColumn23.Header.VisiblePosition = 22;
         ultraGridColumn23.Width = 24;
         ultraGridColumn24.Header.VisiblePosition = 23;
         ultraGridColumn24.Width = 18;
         ultraGridColumn25.Header.VisiblePosition = 24;
         ultraGridColumn25.Width = 37;
         ultraGridColumn26.Header.VisiblePosition = 25;
         ultraGridColumn26.Width = 37;
         ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26});
         this.ugRep.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
         this.ugRep.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
         this.ugRep.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
         appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
         appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
         appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
         appearance2.BorderColor = System.Drawing.SystemColors.Window;
         this.ugRep.DisplayLayout.GroupByBox.Appearance = appearance2;
         appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
         this.ugRep.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
         this.ugRep.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
         appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
         appearance4.BackColor2 = System.Drawing.SystemColors.Control;
         appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
         appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
         this.ugRep.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
         this.ugRep.DisplayLayout.MaxColScrollRegions = 1;
         this.ugRep.DisplayLayout.MaxRowScrollRegions = 1;
         appearance5.BackColor = System.Drawing.SystemColors.Window;
         appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
         this.ugRep.DisplayLayout.Override.ActiveCellAppearance = appearance5;
         appearance6.BackColor = System.Drawing.SystemColors.Highlight;
         appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
         this.ugRep.DisplayLayout.Override.ActiveRowAppearance = appearance6;
         this.ugRep.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
         this.ugRep.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
         appearance7.BackColor = System.Drawing.SystemColors.Window;
         this.ugRep.DisplayLayout.Override.CardAreaAppearance = appearance7;
         appearance8.BorderColor = System.Drawing.Color.Silver;
         appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         this.ugRep.DisplayLayout.Override.CellAppearance = appearance8;
         this.ugRep.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
         this.ugRep.DisplayLayout.Override.CellPadding = 0;
         appearance9.BackColor = System.Drawing.SystemColors.Control;
         appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
         appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
         appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
         appearance9.BorderColor = System.Drawing.SystemColors.Window;
         this.ugRep.DisplayLayout.Override.GroupByRowAppearance = appearance9;
         appearance10.TextHAlignAsString = "Left";
         this.ugRep.DisplayLayout.Override.HeaderAppearance = appearance10;
         this.ugRep.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
         this.ugRep.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
         appearance11.BackColor = System.Drawing.SystemColors.Window;
         appearance11.BorderColor = System.Drawing.Color.Silver;
         this.ugRep.DisplayLayout.Override.RowAppearance = appearance11;
         this.ugRep.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
         appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
         this.ugRep.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
         this.ugRep.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
         this.ugRep.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
         this.ugRep.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ugRep.Location = new System.Drawing.Point(0, 0);
         this.ugRep.Name = "ugRep";
         this.ugRep.Size = new System.Drawing.Size(448, 422);
         this.ugRep.TabIndex = 44;
         this.ugRep.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugRep_DoubleClickRow);
         // 
         // bindingSource1
         // 
         this.bindingSource1.DataSource = typeof(ZvitData.RTFTmplDS.RDTEMPLATEDataTable);
         // 
         // pnlTree
         // 
         this.pnlTree.Controls.Add(this.uTreeTemplates);
         this.pnlTree.Dock = System.Windows.Forms.DockStyle.Left;
         this.pnlTree.Location = new System.Drawing.Point(0, 35);
         this.pnlTree.Name = "pnlTree";
         this.pnlTree.Padding = new System.Windows.Forms.Padding(6);
         this.pnlTree.Size = new System.Drawing.Size(200, 422);
         this.pnlTree.TabIndex = 49;
         // 
         // lblTop
         // 
         appearance13.TextVAlignAsString = "Middle";
         this.lblTop.Appearance = appearance13;
         this.lblTop.Dock = System.Windows.Forms.DockStyle.Top;
         this.lblTop.Location = new System.Drawing.Point(0, 0);
         this.lblTop.Name = "lblTop";
         this.lblTop.Size = new System.Drawing.Size(448, 6);
         this.lblTop.TabIndex = 50;
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.lblTop);
         this.panel1.Controls.Add(this.ugRep);
         this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panel1.Location = new System.Drawing.Point(200, 35);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(448, 422);
         this.panel1.TabIndex = 51;
         // 
         // tbFind
         // 
         this.tbFind.Location = new System.Drawing.Point(105, 8);
         this.tbFind.Name = "tbFind";
         this.tbFind.Size = new System.Drawing.Size(241, 21);
         this.tbFind.TabIndex = 56;
         this.tbFind.ValueChanged += new System.EventHandler(this.tbFind_ValueChanged);
         // 
         // ultraLabel1
         // 
         appearance14.TextVAlignAsString = "Middle";
         this.ultraLabel1.Appearance = appearance14;
         this.ultraLabel1.Location = new System.Drawing.Point(40, 8);
         this.ultraLabel1.Name = "ultraLabel1";
         this.ultraLabel1.Size = new System.Drawing.Size(59, 21);
         this.ultraLabel1.TabIndex = 61;
         this.ultraLabel1.Text = "Пошук";
         // 
         // FormSelectTemplates
         // 
         this.AcceptButton = this.ubtnCreate;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(648, 496);
         this.Controls.Add(this.ultraLabel1);
         this.Controls.Add(this.tbFind);
         this.Controls.Add(this.splitter1);
         this.Controls.Add(this.panel1);
         this.Controls.Add(this.pnlTree);
         this.Controls.Add(this.upUCDoc);
         this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Left);
         this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Right);
         this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Bottom);
         this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Top);
         this.Name = "FormSelectTemplates";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Створення документа";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectTemplates_FormClosing);
         this.upUCDoc.ClientArea.ResumeLayout(false);
         this.upUCDoc.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.ChBox_ViewDoc)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.uTreeTemplates)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.ugRep)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
         this.pnlTree.ResumeLayout(false);
         this.panel1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.tbFind)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
