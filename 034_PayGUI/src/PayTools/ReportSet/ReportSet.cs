/*
 * Shows the payroll report catalogue as a tab with a two-band grid, where band 0 holds groups from
 * ReportEdit.tabGroup and band 1 holds reports from tabZvit, beside a group list that switches
 * between that grid and a FormSet page. Load binds the grid to the DataSet from
 * ReportEdit.GetReports and builds the group list and the FormSet page, then SetValueList and
 * SetGrid format the grid. Add, copy, edit and delete change rows in memory and mark each one in
 * ISCHANGE: 1 for added, 2 for modified and 3 for deleted. They also set _isChange, which
 * UpdateMenu turns into the save button's state. SaveReports passes the pending work to
 * ReportEdit.SaveReports. Ctrl+Alt+D toggles a debug mode in which system reports (ZRPNOTDELETED
 * 1) can also be edited and deleted.
 */
namespace PayGUI.PayTools.ReportSet
{
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Data;
   using System.Drawing;
   using System.Linq;
   using System.Windows.Forms;

   using Infragistics.Win;
   using Infragistics.Win.Misc;
   using Infragistics.Win.UltraWinGrid;
   using Infragistics.Win.UltraWinListView;
   using Infragistics.Win.UltraWinTabControl;
   using Infragistics.Win.UltraWinToolbars;

   using PayGUI.PayEnv;
   using PayGUI.Properties;
   using Resources = PayGUI.Properties.Resources;

   using ZvitClientInterface;
   using ZvitClientInterface.Client;

   using EvreTix;
using static PayData.Reports;

   /// <summary>
   /// Main-window toolbar commands reach this control through the *_Execute methods and UpdateMenu;
   /// the grid and list events drive everything else.
   /// </summary>
   public class ReportSet : UserControl, ITabUserControl2
   {
      #region --ITabUserControl

      /// <summary>
      /// Returns true whatever _isChange holds, so the tab can close with unsaved report changes
      /// still pending.
      /// </summary>
      public bool CloseQuery()
      {
         return true;
      }

      /// <summary>
      /// The caption is fixed text, and the setter discards any value assigned to it.
      /// </summary>
      public string Caption
      {
         get
         {
            return "Звіти";

         }

         set
         {

         }
      }

      public void RefreshView()
      {

      }

      #endregion

      #region -- ITabUserControl2

      /// <summary>
      /// Pushes the flags worked out for the active row and tab onto the main window's shared
      /// tools. Each tool is looked up by name and skipped when it isn't found. Add and the
      /// default-load tool are always enabled, and save follows _isChange.
      /// </summary>
      public void UpdateMenu()
      {
         ButtonTool tool = Globals.MainWindow.GetButtonToolByName("add_rec");
         if (tool != null)
         {
            tool.SharedProps.Enabled = true;
         }

         tool = Globals.MainWindow.GetButtonToolByName("edit_rec");
         if (tool != null)
         {
            tool.SharedProps.Enabled = _isVisibleToolEdit;
         }

         tool = Globals.MainWindow.GetButtonToolByName("del_rec");
         if (tool != null)
         {
            tool.SharedProps.Enabled = _isVisibleToolDel;
         }

         tool = Globals.MainWindow.GetButtonToolByName("copy");
         if (tool != null)
         {
            tool.SharedProps.Enabled = _isVisibleToolCopy;
         }

         tool = Globals.MainWindow.GetButtonToolByName("save");
         if (tool != null)
         {
            tool.SharedProps.Enabled = _isChange;
         }

         tool = Globals.MainWindow.GetButtonToolByName("filter_on");
         if (tool != null)
         {
            tool.SharedProps.Enabled = isVisibleOther;
         }

         tool = Globals.MainWindow.GetButtonToolByName("filter_off");
         if (tool != null)
         {
            tool.SharedProps.Enabled = isVisibleOther;
         }

         tool = Globals.MainWindow.GetButtonToolByName("find");
         if (tool != null)
         {
            tool.SharedProps.Enabled = isVisibleOther;
         }

         tool = Globals.MainWindow.GetButtonToolByName("Завантажити за замовчуванням");
         if (tool != null)
         {
            tool.SharedProps.Enabled = true;
         }
      }

      #endregion

      /// <summary>
      /// Unlike SetChange, assigning this property does not refresh the save tool; a call to
      /// UpdateMenu is needed for that.
      /// </summary>
      public bool IsChange { get { return _isChange; } set { _isChange = value; } }

      /// <summary>
      /// Guards AfterRowActivate so that ugReports_AfterRowActivate is subscribed at most once.
      /// </summary>
      private bool _bAfterRowActivate;
      /// <summary>
      /// True only in debug mode. It lets edit and delete act on system reports, and the RepEdit
      /// dialog receives it as well.
      /// </summary>
      private bool _sysRepEdit;
      /// <summary>
      /// The edit, copy and delete flags are recomputed by ugReports_AfterRowActivate from the
      /// active row, and the group list overrides the delete flag. UpdateMenu reads all three.
      /// </summary>
      private bool _isVisibleToolEdit;
      private bool _isVisibleToolCopy;
      private bool _isVisibleToolDel;
      private bool isVisibleOther;

      /// <summary>
      /// Maps list-item keys to captions. ulvGroup_ItemActivated matches the activated key here and
      /// then picks the tab by comparing the caption with the resource strings.
      /// </summary>
      private Dictionary<string, string> Group;

      bool isBlockReportEdit = true; // если FALSE, то доступно редактирование системных отчетов

      /// <summary>
      /// Owns the tabGroup and tabZvit tables, the lookups for codes, names and templates, and
      /// persistence. Every grid column name is taken from its tabZvit.
      /// </summary>
      private ReportEdit RepEdit;

      /// <summary>
      /// Wraps the DataSet returned by GetReports. ugReports_ClickCell casts its DataSource back to
      /// DataSet to reach the table behind a band.
      /// </summary>
      private BindingSource dtbindRep;

      private bool _isChange;

      public ReportSet()
      {
         InitializeComponent();
         RepEdit = new ReportEdit();
         this.dtbindRep = new BindingSource();

         // Keys "0" and "1" replace the designer's list items once InitGroup runs.
         this.Group = new Dictionary<string, string> {
            {"0" , Resources.NameRepBuh },
            { "1" , Resources.NameRepForm }
         };

         // AfterRowActivate is not subscribed here. The public AfterRowActivate method adds it
         // when called.
         ugReports.KeyDown += this.ugReports_KeyDown;
         ugReports.ClickCell += this.ugReports_ClickCell;
         ugReports.DoubleClickCell += this.ugReports_DoubleClickCell;
         ugReports.AfterCellListCloseUp += this.ugReports_AfterCellListCloseUp;

         // One subsystem colour paints the active and selected states of both the group list and
         // the grid, at layout level and on band 0.
         var c = Globals.MainWindow.GetSubSysSubColor(ZvitInterface.SubSystems.Pay_NormativJournals);
         ulvGroup.ItemSettings.ActiveAppearance.BackColor = c;
         ulvGroup.ItemSettings.ActiveAppearance.BackColor2 = c;
         ulvGroup.DrawFilter = new ZvitColorSelection(ulvGroup);

         ugReports.DisplayLayout.Override.ActiveRowAppearance.BackColor = c;
         ugReports.DisplayLayout.Override.SelectedRowAppearance.BackColor = c;
         ugReports.DisplayLayout.Bands[0].Override.ActiveRowAppearance.BackColor = c;
         ugReports.DisplayLayout.Bands[0].Override.SelectedRowAppearance.BackColor = c;
         ugReports.DrawFilter = new ZvitColorSelection(ugReports);

         _sysRepEdit = false;
         ulReports.Text = "Звіти";

         // Nothing is bound yet, so there is no active row and the call returns before UpdateMenu.
         // The tool flags stay false until a row is activated.
         ugReports_AfterRowActivate(ugReports, null);
      }

      void ReportSet_Load(object sender, EventArgs e)
      {
         // The DataSet must be bound before anything below runs, because SetViewGrid, SetValueList
         // and SetGrid all reach Bands[1], which exists only after binding. Band 0 is configured
         // from tabGroup and band 1 from tabZvit.
         dtbindRep.DataSource = RepEdit.GetReports(RepSubSystem.ALL, true, true, true, true);

         ugReports.DataSource = dtbindRep;

         InitGroup(Group, ulvGroup);
         InitTabForm();

         ugReports.DisplayLayout.Bands[0].ColHeadersVisible = false;
         Env.Instance().EnvView.SetPropGrid(ugReports, true);
         Env.Instance().EnvView.SetViewGrid(ugReports, RepEdit.tabGroup, 0);
         Env.Instance().EnvView.SetViewGrid(ugReports, RepEdit.tabZvit, 1);

         SetValueList();
         SetGrid();
      }

      /// <summary>
      /// Formats every group row and its reports, and can reselect a report. Groups are expanded
      /// and made bold. Reports marked ISCHANGE 3 are hidden. User reports (ZRPNOTDELETED 0) are
      /// coloured. The ZVITZRP code is turned into its name in ZVITZRP_STR. A code of 0 means no
      /// reselection.
      /// </summary>
      void SetGrid(int code, int column)
      {
         foreach (var e in ugReports.Rows)
         {
            if (e.Band.Index == 0)
            {
               e.Expanded = true;
               e.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

               if (e.ChildBands.HasChildRows)
               {
                  foreach (var row in e.ChildBands[0].Rows)
                  {
                     // The casts to short need these cells to hold a short; DBNull would fail to
                     // unbox here.
                     if ((short)row.Cells[RepEdit.tabZvit.ISCHANGEColumn.ColumnName].Value == 3)
                     {
                        row.Hidden = true;
                     }
                     else
                     {
                        // The report whose CODE matches becomes active only when the grid has no
                        // active row. For example, SetGrid(17, 3) makes report 17 active and
                        // activates its cell 3, but leaves an existing selection alone.
                        if (code != 0 && (int)row.Cells[RepEdit.tabZvit.CODEColumn.ColumnName].Value == code)
                        {
                           if (ugReports.ActiveRow == null)
                           {
                              ugReports.ActiveRow = row;

                              if (column != 0)
                              {
                                 if (ugReports.ActiveCell == null)
                                 {
                                    ugReports.ActiveCell = (row).Cells[column];
                                 }
                              }
                           }
                        }
                     }

                     if ((short)row.Cells[RepEdit.tabZvit.ZRPNOTDELETEDColumn.ColumnName].Value == 0)
                     {
                        Env.Instance().Unit.SetColorNonSystemNode(row);
                     }

                     // An empty ZVITZRP, which is what DBNull gives through ToString, is skipped.
                     // A value such as "1" is parsed, cast to RepSubSystem and replaced by the
                     // name GetNameSubSystem returns.
                     if (!string.IsNullOrEmpty(row.Cells[RepEdit.tabZvit.ZVITZRPColumn.ColumnName].Value.ToString()))
                     {
                        row.Cells[RepEdit.tabZvit.ZVITZRP_STRColumn.ColumnName].Value =
                            RepEdit.GetNameSubSystem((RepSubSystem)short.Parse(row.Cells[RepEdit.tabZvit.ZVITZRPColumn.ColumnName].Value.ToString()));
                     }
                  }
               }
            }
            else
            {
               // Handles a band-1 row met directly in the walk, with the same colouring and
               // subsystem-name steps as the child loop above.
               if (e.Band.Index == 1)
               {
                  if ((short)e.Cells[RepEdit.tabZvit.ZRPNOTDELETEDColumn.ColumnName].Value == 0)
                  {
                     Env.Instance().Unit.SetColorNonSystemNode(e);
                  }

                  if (!string.IsNullOrEmpty(e.Cells[RepEdit.tabZvit.ZVITZRPColumn.ColumnName].Value.ToString()))
                  {
                     e.Cells[RepEdit.tabZvit.ZVITZRP_STRColumn.ColumnName].Value =
                         RepEdit.GetNameSubSystem((RepSubSystem)short.Parse(e.Cells[RepEdit.tabZvit.ZVITZRPColumn.ColumnName].Value.ToString()));
                  }
               }
            }
         }

         ugReports.DisplayLayout.Bands[1].Columns[RepEdit.tabZvit.PARAM1Column.ColumnName].Width = 50;
      }

      /// <summary>
      /// Formats the grid without selecting any report, because code 0 never matches in the loop.
      /// </summary>
      void SetGrid()
      {
         SetGrid(0, 0);
      }

      /// <summary>
      /// Builds a list named "ValueList" with three report-kind names and turns ZVITZRP_STR into a
      /// drop-down over it. A choice made there is mapped back to a code in
      /// ugReports_AfterCellListCloseUp. Adding "ValueList" again would repeat the name, and Load
      /// calls this once.
      /// </summary>
      void SetValueList()
      {
         ugReports.DisplayLayout.ValueLists.Add("ValueList");
         ugReports.DisplayLayout.ValueLists["ValueList"].ValueListItems.Add(Resources.NameRepBuh);
         ugReports.DisplayLayout.ValueLists["ValueList"].ValueListItems.Add(Resources.NameRepDoc);
         ugReports.DisplayLayout.ValueLists["ValueList"].ValueListItems.Add(Resources.NameRepLic);
         ugReports.DisplayLayout.Bands[1].Columns[RepEdit.tabZvit.ZVITZRP_STRColumn.ColumnName].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
         ugReports.DisplayLayout.Bands[1].Columns[RepEdit.tabZvit.ZVITZRP_STRColumn.ColumnName].ValueList = ugReports.DisplayLayout.ValueLists["ValueList"];
         // The drop-down editor is cast to EditorWithCombo so it can keep its three most recent
         // picks at the top.
         var editor = (Infragistics.Win.EditorWithCombo)ugReports.DisplayLayout.Bands[1].Columns[RepEdit.tabZvit.ZVITZRP_STRColumn.ColumnName].Editor;
         editor.HasMRUList = true;
         editor.MaxMRUItems = 3;
      }

      /// <summary>
      /// Decides which tools apply to the active row from its ZRPNOTDELETED value. A user report
      /// (0) allows everything. A system report (1) allows copy, and allows edit only in debug
      /// mode. A group row or no cell (-1) leaves only copy enabled, and copyReport then ignores
      /// group rows.
      /// </summary>
      void ugReports_AfterRowActivate(object sender, EventArgs e)
      {
         var ug = sender as UltraGrid;
         if (ug == null)
         {
            return;
         }

         if (ug.ActiveRow == null)
         {
            return;
         }

         // Only Cells[0] is passed, but the helper reads the whole row through cell.Row.
         int notDeleted = GetNotDeletedFromCell(ug.ActiveRow.Cells[0]);
         switch (notDeleted)
         {
            case 0:
               _isVisibleToolCopy = true;
               _isVisibleToolEdit = true;
               _isVisibleToolDel = true;
               break;
            case 1:
               _isVisibleToolCopy = true;
               _isVisibleToolEdit = _sysRepEdit;
               _isVisibleToolDel = false;
               break;
            default:
               _isVisibleToolCopy = true;
               _isVisibleToolEdit = false;
               _isVisibleToolDel = false;
               break;
         }

         UpdateMenu();
      }

      void ugReports_DoubleClickCell(object sender, EventArgs e)
      {
         EditReport();
      }

      /// <summary>
      /// Returns ZRPNOTDELETED for a report row, and -1 for a null cell or a group row. The switch
      /// in ugReports_AfterRowActivate treats -1 like any other unknown value.
      /// </summary>
      int GetNotDeletedFromCell(UltraGridCell cell)
      {
         if (cell == null)
         {
            return -1;
         }
         else
         {
            if (cell.Row.Band.Index == 1)
            {
               return (short)cell.Row.Cells[RepEdit.tabZvit.ZRPNOTDELETEDColumn.ColumnName].Value;
            }
            else
            {
               return -1;
            }
         }
      }




      /// <summary>
      /// Debug mode is sent the negated flag before the flag flips. From the start value true, the
      /// first Ctrl+Alt+D calls SetDebug(false), which turns debug on, and stores false; the next
      /// press turns it off again.
      /// </summary>
      void ugReports_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.Alt && e.Control && e.KeyCode == Keys.D)
         {
            SetDebug(!isBlockReportEdit);
            isBlockReportEdit = !isBlockReportEdit;
         }

         if (e.Alt && e.Control && e.KeyCode == Keys.S)
         {
            SetSystemRep();
         }

         if (e.Alt && e.Control && e.KeyCode == Keys.U)
         {
            RepEdit.UploadOnDisk();
         }
      }

      /// <summary>
      /// Both branches rerun ugReports_AfterRowActivate so that the edit tool follows the new mode
      /// on the current row at once, and the header label shows which mode is active.
      /// </summary>
      void SetDebug(bool blockReportDebug)
      {
         if (blockReportDebug)
         {
            _sysRepEdit = false;
            ulReports.Text = "Звіти";
            ugReports_AfterRowActivate(ugReports, null);
         }
         else
         {
            _sysRepEdit = true;
            ulReports.Text = "Звіти (режим налагодження системних звітів)";
            ugReports_AfterRowActivate(ugReports, null);
         }
      }

      /// <summary>
      /// For a user report in the active cell, reads every stored field and passes it to
      /// RepEdit.SetReport, then blanks the template in the grid and through SetTmpl. System rows
      /// and group cells are skipped.
      /// </summary>
      void SetSystemRep()
      {

         if (ugReports.ActiveCell == null)
         {
            return;
         }

         if (ugReports.ActiveCell.Band.Index != 1)
         {
            return;
         }

         int cd = (int)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.CODEColumn.ColumnName].Value;
         string part = ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.PARTColumn.ColumnName].Value.ToString();
         string tmpl = ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.TMPLColumn.ColumnName].Value.ToString();

         string name = ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NAMEColumn.ColumnName].Value.ToString();
         string charcode = ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.CHARCODEColumn.ColumnName].Value.ToString();
         bool param1 = (bool)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.PARAM1Column.ColumnName].Value;
         bool needCalcs = (bool)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NEEDCALCULATIONSColumn.ColumnName].Value;
         bool needFunds = (bool)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NEEDFONDSColumn.ColumnName].Value;
         bool needPostIngs = (bool)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NEEDPOSTINGSColumn.ColumnName].Value;
         short param2 = (short)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.PARAM2Column.ColumnName].Value;
         short zvitZrp = (short)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.ZVITZRPColumn.ColumnName].Value;
         short notDeleted = (short)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.ZRPNOTDELETEDColumn.ColumnName].Value;
         short Expanded = (short)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.EXPANDEDColumn.ColumnName].Value;

         if (notDeleted == 1)
         {
            return;
         }

         // SetReport receives the template before it is blanked below, so the blanking cannot
         // affect what is passed here.
         RepEdit.SetReport(charcode, name, param1, param2, zvitZrp, notDeleted, needCalcs, needFunds, needPostIngs, Expanded, part, tmpl);

         ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.TMPLColumn.ColumnName].Value = string.Empty;
         RepEdit.SetTmpl(cd, string.Empty);
      }

      /// <summary>
      /// Toggles PARAM1 on a report row when its cell is clicked. The new value is written straight
      /// into the DataSet row with the same CODE rather than through the grid cell.
      /// </summary>
      void ugReports_ClickCell(object sender, ClickCellEventArgs e)
      {
         if (e.Cell.Column.Key != RepEdit.tabZvit.PARAM1Column.ColumnName)
         {
            return;
         }

         if (e.Cell.Row.Band.Index != 1)
         {
            return;
         }

         bool param1 = bool.Parse(e.Cell.Row.Cells[RepEdit.tabZvit.PARAM1Column.ColumnName].Value.ToString());
         long code = long.Parse(e.Cell.Row.Cells[RepEdit.tabZvit.CODEColumn.ColumnName].Value.ToString());

         // Takes the DataSet table at the band's index, which relies on table order matching band
         // order with reports at index 1.
         DataTable tab = (this.dtbindRep.DataSource as DataSet).Tables[e.Cell.Row.Band.Index];

         if (tab.Columns.Contains(RepEdit.tabZvit.CODEColumn.ColumnName))
         {
            // A row whose CODE is DBNull is compared as 0. Only the first row with a matching CODE
            // is flipped, because the loop breaks after it.
            foreach (DataRow row in tab.Rows.Cast<DataRow>()
                                            .Select(row => new
                                            {
                                               row,
                                               cd = row[RepEdit.tabZvit.CODEColumn.ColumnName] == DBNull.Value ? 0
                                                               : long.Parse(row[RepEdit.tabZvit.CODEColumn.ColumnName].ToString())
                                            })
                                            .Where(c => c.cd == code)
                                            .Where(c => tab.Columns.Contains(RepEdit.tabZvit.PARAM1Column.ColumnName))
                                            .Select(c => c.row))
            {
               row[RepEdit.tabZvit.PARAM1Column.ColumnName] = !param1;
               // AcceptChanges leaves the DataRow unchanged-looking, so the pending change is
               // tracked only by the ISCHANGE mark below.
               tab.AcceptChanges();
               break;
            }
         }

         // Only an untouched row (0) becomes modified (2). A row already marked 1 stays 1, so a
         // new report is still saved as added.
         if ((short)e.Cell.Row.Cells[RepEdit.tabZvit.ISCHANGEColumn.ColumnName].Value == 0)
         {
            e.Cell.Row.Cells[RepEdit.tabZvit.ISCHANGEColumn.ColumnName].Value = (short)2;
            _isChange = true;
         }

         this.UpdateMenu();
      }

      /// <summary>
      /// Maps the subsystem name picked in the drop-down back to a code with GetCDSubSystem and
      /// stores it in ZVITZRP. Picking the current value changes nothing and does not mark the row.
      /// </summary>
      void ugReports_AfterCellListCloseUp(object sender, CellEventArgs e)
      {
         if (e.Cell.Column.Key != RepEdit.tabZvit.ZVITZRP_STRColumn.ColumnName)
         {
            return;
         }

         if (e.Cell.Row.Band.Index != 1)
         {
            return;
         }

         if (string.IsNullOrEmpty(e.Cell.Row.Cells[RepEdit.tabZvit.ZVITZRP_STRColumn.ColumnName].Value.ToString()))
         {
            return;
         }

         short zrp = short.Parse(e.Cell.Row.Cells[RepEdit.tabZvit.ZVITZRPColumn.ColumnName].Value.ToString());
         short zrpStr = RepEdit.GetCDSubSystem(e.Cell.Row.Cells[RepEdit.tabZvit.ZVITZRP_STRColumn.ColumnName].Value.ToString());

         if (zrp == zrpStr)
         {
            return;
         }

         e.Cell.Row.Cells[RepEdit.tabZvit.ZVITZRPColumn.ColumnName].Value = zrpStr;
         if ((short)e.Cell.Row.Cells[RepEdit.tabZvit.ISCHANGEColumn.ColumnName].Value == 0)
         {
            e.Cell.Row.Cells[RepEdit.tabZvit.ISCHANGEColumn.ColumnName].Value = (short)2;
            _isChange = true;
         }

         UpdateMenu();
      }

      /// <summary>
      /// Lets the host subscribe row-activation tracking after construction. Repeated calls add no
      /// further handlers.
      /// </summary>
      public void AfterRowActivate()
      {
         if (_bAfterRowActivate)
         {
            return;
         }

         ugReports.AfterRowActivate += ugReports_AfterRowActivate;

         // Назначаем флаг, чтобы не получилось больше одного обработчика
         _bAfterRowActivate = true;
      }

      /// <summary>
      /// Clears any existing items, including the designer's keys "0" and "2", and adds one item
      /// per dictionary entry, using its key and caption. The first item is then activated, so
      /// groups needs at least one entry.
      /// </summary>
      public void InitGroup(Dictionary<string, string> groups, UltraListView ulv)
      {
         ulv.Items.Clear();
         ulv.Dock = DockStyle.Fill;
         ulv.ViewSettingsList.MultiColumn = false;
         ulv.ItemSettings.SelectionType = SelectionType.Single;
         ulv.View = UltraListViewStyle.List;
         ulv.ItemSettings.HideSelection = false;
         ulv.ItemActivated += ulvGroup_ItemActivated;
         ulv.ViewSettingsList.ImageSize = new Size(0, 0);
         ulv.SubItemColumns.Add("MainCol");
         ulv.SubItemColumns[0].Sorting = Sorting.None;
         ulv.BorderStyle = UIElementBorderStyle.None;

         foreach (var item in groups)
         {
            ulv.Items.Add(item.Key, item.Value);
         }

         ulv.ActiveItem = ulv.Items[0];
      }

      /// <summary>
      /// The key finds the Group entry, and the caption picks the tab. The bookkeeping caption
      /// shows the grid with delete disabled; the form caption shows the FormSet page with delete
      /// enabled. This overrides whatever the active row had set for delete.
      /// </summary>
      void ulvGroup_ItemActivated(object sender, ItemActivatedEventArgs e)
      {
         foreach (var q in this.Group)
         {
            if (e.Item.Key == q.Key)
            {
               if (q.Value == Resources.NameRepBuh)
               {
                  utcTools.SelectedTab = utcTools.Tabs[0];
                  _isVisibleToolDel = false;
                  UpdateMenu();
               }
               else
               {
                  if (q.Value == Resources.NameRepForm)
                  {
                     utcTools.SelectedTab = utcTools.Tabs[1];
                     _isVisibleToolDel = true;
                     UpdateMenu();
                  }
               }
            }
         }
      }

      /// <summary>
      /// Puts one FormSet on the second tab page, where ModifTabForm looks for it.
      /// </summary>
      void InitTabForm()
      {
         var uc = new FormSet();

         uc.Dock = DockStyle.Fill;
         uc.Visible = true;

         this.ultraTabPageControl2.Controls.Add(uc);
      }

      /// <summary>
      /// Passes 0 (add) or 1 (delete) to every FormSet on the second tab page. Any other value does
      /// nothing.
      /// </summary>
      void ModifTabForm(int oper)
      {
         foreach (UserControl uc in this.ultraTabPageControl2.Controls)
         {
            if (uc is FormSet)
            {
               switch (oper)
               {
                  case 0:
                     (uc as FormSet).AddRepTool();
                     break;
                  case 1:
                     (uc as FormSet).DelRepTool();
                     break;
               }
            }
         }
      }

      /// <summary>
      /// Keeps _isChange and the save tool in step. Every grid edit ends here with true, and a save
      /// ends here with false.
      /// </summary>
      void SetChange(bool val)
      {
         _isChange = val;
         UpdateMenu();
      }

      /// <summary>
      /// Tab 0 adds a report row to the grid; tab 1 forwards the request to FormSet. With no
      /// selected tab, nothing happens.
      /// </summary>
      public void AddReport()
      {
         if (utcTools.SelectedTab == null)
         {
            return;
         }

         switch (utcTools.SelectedTab.Index)
         {
            case 0:
               this.addReport();
               break;
            case 1:
               this.ModifTabForm(0);
               break;
         }
      }

      /// <summary>
      /// Dispatches by tab in the same way as AddReport: the grid on tab 0, FormSet on tab 1.
      /// </summary>
      public void DeleteReport()
      {
         if (utcTools.SelectedTab == null)
         {
            return;
         }

         switch (utcTools.SelectedTab.Index)
         {
            case 0:
               this.deleteReport();
               break;
            case 1:
               this.ModifTabForm(1);
               break;
         }
      }

      public void CopyReport()
      {
         this.copyReport();
      }

      public void EditReport()
      {
         this.editReport();
      }

      /// <summary>
      /// Opens the RepEdit dialog with a fresh name and charcode from ReportEdit. If a report cell
      /// is active, its PART is offered as the default. Only on OK is a new tabZvit row built and
      /// added.
      /// </summary>
      void addReport()
      {
         string part = string.Empty;
         string tmpl = string.Empty;
         string repName = this.RepEdit.GetNewName();
         string charcode = this.RepEdit.GetNewCharcode();

         // Создаем новый отчет
         if (ugReports.ActiveCell != null)
         {
            if (ugReports.ActiveCell.Row.Band.Index == 1)
            {
               part = ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.PARTColumn.ColumnName].Value.ToString();
            }
         }

         RepEdit f = new RepEdit(repName, RepEdit.tabGroup, _sysRepEdit);
         f.Charcode = charcode;
         f.Part = part;
         f.Tmpl = tmpl;
         f.RepName = repName;

         if (f.ShowDialog() == DialogResult.OK)
         {
            // CODE is the temporary one NewRow hands out, as for a copy. ISCHANGE 1 marks the row as
            // added, and ZRPNOTDELETED 0 makes it a user report.
            ZRPZVITRow newRow = RepEdit.tabZvit.NewRow() as ZRPZVITRow;
            newRow.CHARCODE = f.Charcode;
            newRow.NAME = f.RepName;
            // The remaining fields start at fixed defaults: PARAM1 on, PARAM2, REPTYPE, ZVITZRP
            // and EXPANDED at 0.
            newRow.PARAM1 = true;
            newRow.PARAM2 = (short)0;
            newRow.REPTYPE = (short)0;
            newRow.ZVITZRP = (short)0;
            newRow.ZRPNOTDELETED = (short)0;
            newRow.NEEDCALCULATIONS = f.Needcalcs;
            newRow.NEEDFONDS = f.Needfunds;
            newRow.NEEDPOSTINGS = f.Needpostings;
            newRow.TMPL = f.Tmpl;
            newRow.PART = f.Part;
            newRow.EXPANDED = (short)0;
            newRow.ISCHANGE = (short)1;

            newRow.Table.Rows.Add(newRow);
            // Accepting changes straight after the add leaves the DataRow state plain, and the
            // ISCHANGE value of 1 is what identifies it as added. SetGrid then colours the new row
            // as a user report.
            newRow.Table.AcceptChanges();

            SetGrid();

            SetChange(true);
         }
      }

      /// <summary>
      /// Duplicates the active report row in memory. Missing PART and EXPANDED fall back to an
      /// empty string and 0, while the flag and short fields are cast as they stand. Nothing is
      /// sent to ReportEdit until SaveReports.
      /// </summary>
      void copyReport()
      {
         if (ugReports.ActiveCell == null)
         {
            return;
         }

         if (ugReports.ActiveCell.Band.Index != 1)
         {
            return;
         }

         // Параметры копируемого отчета
         string part = string.Empty;
         string tmpl = ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.TMPLColumn.ColumnName].Value.ToString();
         string name = ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NAMEColumn.ColumnName].Value.ToString();
         short expanded = 0;
         short notDeleted = (short)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.ZRPNOTDELETEDColumn.ColumnName].Value;

         if (ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.PARTColumn.ColumnName].Value != null && ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.PARTColumn.ColumnName].Value != DBNull.Value)
         {
            part = ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.PARTColumn.ColumnName].Value.ToString();
         }

         if (ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.EXPANDEDColumn.ColumnName].Value != null && ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.EXPANDEDColumn.ColumnName].Value != DBNull.Value)
         {
            expanded = (short)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.EXPANDEDColumn.ColumnName].Value;
         }

         string charcode = ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.CHARCODEColumn.ColumnName].Value.ToString();

         // User reports are looked up under the current firm and system reports under -1. The
         // template read from the grid above is then replaced by the one GetTmpl returns for that
         // id.
         long cd = (int)this.RepEdit.GetRepCD(notDeleted == 0 ? Globals.CurrentFirm : -1, charcode);
         tmpl = this.RepEdit.GetTmpl(cd);

         // Создаем новый отчет
         ZRPZVITRow newRow = RepEdit.tabZvit.NewRow() as ZRPZVITRow;
         // The copy keeps the temporary CODE that NewRow hands out (-1, -2, ...), so each unsaved
         // report has a code of its own until SaveReports writes the server's. It gets a new charcode
         // and name, and ZRPNOTDELETED 0, so copying a system report yields an editable, deletable
         // user report.
         newRow.CHARCODE = RepEdit.GetNewCharcode();
         newRow.NAME = RepEdit.GetNewNameCp(name);
         newRow.PARAM1 = (bool)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.PARAM1Column.ColumnName].Value;
         newRow.PARAM2 = (short)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.PARAM2Column.ColumnName].Value;
         newRow.REPTYPE = (short)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.REPTYPEColumn.ColumnName].Value;
         newRow.ZVITZRP = (short)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.ZVITZRPColumn.ColumnName].Value;
         newRow.ZRPNOTDELETED = 0;
         newRow.NEEDCALCULATIONS = (bool)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NEEDCALCULATIONSColumn.ColumnName].Value;
         newRow.NEEDFONDS = (bool)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NEEDFONDSColumn.ColumnName].Value;
         newRow.NEEDPOSTINGS = (bool)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NEEDPOSTINGSColumn.ColumnName].Value;
         newRow.TMPL = tmpl;
         newRow.PART = part;
         newRow.EXPANDED = expanded;
         newRow.ISCHANGE = (short)1;

         newRow.Table.Rows.Add(newRow);
         newRow.Table.AcceptChanges();

         SetGrid();

         SetChange(true);
      }

      /// <summary>
      /// Opens the RepEdit dialog on the active report and copies back each field that differs.
      /// System reports are refused unless debug mode is on.
      /// </summary>
      void editReport()
      {
         if (ugReports.ActiveCell == null)
         {
            return;
         }

         if (ugReports.ActiveCell.Band.Index != 1)
         {
            return;
         }

         // Параметры редактируемого отчета
         string part = string.Empty;
         string tmpl = ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.TMPLColumn.ColumnName].Value.ToString();
         string name = ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NAMEColumn.ColumnName].Value.ToString();
         string charcode = ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.CHARCODEColumn.ColumnName].Value.ToString();
         int cd = (int)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.CODEColumn.ColumnName].Value;
         short notDeleted = (short)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.ZRPNOTDELETEDColumn.ColumnName].Value;

         if (ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.PARTColumn.ColumnName].Value != null && ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.PARTColumn.ColumnName].Value != DBNull.Value)
         {
            part = ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.PARTColumn.ColumnName].Value.ToString();
         }

         if (notDeleted == 1 && !_sysRepEdit)
         {
            return;
         }

         // The dialog's Code is this id from GetRepCD, not the row's CODE. When the lookup returns
         // 0, the template read from the grid is kept.
         cd = (int)this.RepEdit.GetRepCD(notDeleted == 0 ? Globals.CurrentFirm : -1, charcode);
         if (cd != 0)
         {
            tmpl = this.RepEdit.GetTmpl(cd);
         }

         RepEdit f = new RepEdit(name, RepEdit.tabGroup, _sysRepEdit)
         {
            Code = cd,
            Charcode = charcode,
            Part = part,
            Tmpl = tmpl,
            RepName = name,
            Needcalcs = (bool)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NEEDCALCULATIONSColumn.ColumnName].Value,
            Needfunds = (bool)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NEEDFONDSColumn.ColumnName].Value,
            Needpostings = (bool)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NEEDPOSTINGSColumn.ColumnName].Value,
         };

         if (f.ShowDialog() == DialogResult.OK)
         {
            bool isChange = false; // Были ли изменения?
            bool isPartChange = false;

            // For user reports the new template is written into the grid row.
            if (notDeleted == 0 && ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.TMPLColumn.ColumnName].Value.ToString() != f.Tmpl)
            {
               ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.TMPLColumn.ColumnName].Value = f.Tmpl;
               isChange = true;
            }

            if (ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NAMEColumn.ColumnName].Value.ToString() != f.RepName)
            {
               ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NAMEColumn.ColumnName].Value = f.RepName;
               isChange = true;
            }

            if (ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.CHARCODEColumn.ColumnName].Value.ToString() != f.Charcode)
            {
               ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.CHARCODEColumn.ColumnName].Value = f.Charcode;
               isChange = true;
            }

            if (ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.PARTColumn.ColumnName].Value.ToString() != f.Part)
            {
               ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.PARTColumn.ColumnName].Value = f.Part;
               isPartChange = true;
               isChange = true;
            }

            if ((bool)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NEEDCALCULATIONSColumn.ColumnName].Value != f.Needcalcs)
            {
               ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NEEDCALCULATIONSColumn.ColumnName].Value = f.Needcalcs;
               isChange = true;
            }

            if ((bool)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NEEDFONDSColumn.ColumnName].Value != f.Needfunds)
            {
               ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NEEDFONDSColumn.ColumnName].Value = f.Needfunds;
               isChange = true;
            }

            if ((bool)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NEEDPOSTINGSColumn.ColumnName].Value != f.Needpostings)
            {
               ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.NEEDPOSTINGSColumn.ColumnName].Value = f.Needpostings;
               isChange = true;
            }

            // Because a user report's cell already holds f.Tmpl by this point, this branch fires
            // only for a system report edited in debug mode. Its template goes through SetTmpl
            // under the looked-up id and does not mark the row changed.
            if (ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.TMPLColumn.ColumnName].Value.ToString() != f.Tmpl)
            {
               this.RepEdit.SetTmpl(cd, f.Tmpl);
            }

            if (isChange)
            {
               if ((short)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.ISCHANGEColumn.ColumnName].Value == 0)
               {
                  ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.ISCHANGEColumn.ColumnName].Value = (short)2;
               }

               // A new PART is also written to the ReportEdit row found by the grid's own CODE and
               // accepted. SetGrid then runs with that code and the current column index, so the
               // report is reselected if the grid no longer has an active row.
               if (isPartChange)
               {
                  cd = (int)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.CODEColumn.ColumnName].Value;
                  var pattern = this.RepEdit.GetReport(cd);
                  if (pattern != null)
                  {
                     int column = ugReports.ActiveCell.Column.Index;
                     pattern.PART = f.Part;
                     pattern.Table.AcceptChanges();
                     SetGrid(cd, column);
                  }
               }

               SetChange(true);
            }
         }
      }

      /// <summary>
      /// Marks the active report as deleted (ISCHANGE 3) instead of removing it, so the row stays
      /// in the table for the save. System rows are refused outside debug mode.
      /// </summary>
      void deleteReport()
      {
         if (ugReports.ActiveCell == null)
         {
            return;
         }

         if (ugReports.ActiveCell.Band.Index != 1)
         {
            return;
         }

         if ((short)ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.ZRPNOTDELETEDColumn.ColumnName].Value == 1 && !_sysRepEdit)
         {
            return;
         }

         ugReports.ActiveCell.Row.Cells[RepEdit.tabZvit.ISCHANGEColumn.ColumnName].Value = (short)3;

         // The next sibling is preferred, then the previous one, so that a row stays active in the
         // same column. If the report is alone in its group, it stays visible until a later
         // SetGrid hides it by its ISCHANGE 3.
         var n = ugReports.ActiveCell.Row.GetSibling(SiblingRow.Next);
         if (n == null)
         {
            n = ugReports.ActiveCell.Row.GetSibling(SiblingRow.Previous);
         }

         if (n != null)
         {
            int column = ugReports.ActiveCell.Column.Index;

            ugReports.ActiveCell.Row.Hidden = true;
            ugReports.ActiveRow = n;
            ugReports.ActiveCell = n.Cells[column];
         }

         SetChange(true);
      }

      /// <summary>
      /// Does nothing without pending changes. The flag is cleared only after RepEdit.SaveReports
      /// returns, so an exception leaves it set.
      /// </summary>
      public void SaveReports()
      {
         if (_isChange)
         {
            this.RepEdit.SaveReports();
            this.SetChange(false);
         }
      }

      #region Panel's Toolbar

      private void tsbAdd_Click(object sender, EventArgs e)
      {
         AddReport();
      }

      private void tsbCopy_Click(object sender, EventArgs e)
      {
         CopyReport();
      }

      private void tsbUpdate_Click(object sender, EventArgs e)
      {
         EditReport();
      }

      private void tsbDelete_Click(object sender, EventArgs e)
      {
         DeleteReport();
      }

      private void tsbSave_Click(object sender, EventArgs e)
      {
         SaveReports();
      }

      #endregion

      /// <summary>
      /// Main-window toolbar commands enter here and reuse the panel handlers, which ignore the
      /// null sender and arguments.
      /// </summary>
      public void add_rec_Execute(ToolBase tool)
      {
         tsbAdd_Click(null, null);
      }

      public void copy_Execute(ToolBase tool)
      {
         tsbCopy_Click(null, null);
      }

      public void edit_Execute(ToolBase tool)
      {
         tsbUpdate_Click(null, null);
      }

      public void del_rec_Execute(ToolBase tool)
      {
         tsbDelete_Click(null, null);
      }

      public void save_Execute(ToolBase tool)
      {
         tsbSave_Click(null, null);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
         }

         base.Dispose(disposing);
      }

      #region Component Designer generated code

      private IContainer components;

      /// <summary>
      /// Layout: the group panel is docked left, a splitter follows, and the right panel holds the
      /// header label and a two-tab control. Tab 1 carries ugReports, and tab 2 is filled at
      /// runtime by InitTabForm.
      /// </summary>
      private UltraPanel upGroup;
      private UltraLabel ulCategory;
      private UltraListView ulvGroup;
      private Splitter splitter1;
      private UltraPanel upRepTools;
      private UltraTabControl utcTools;
      private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
      private UltraTabPageControl ultraTabPageControl1;
      private UltraGrid ugReports;
      private UltraTabPageControl ultraTabPageControl2;
      private UltraLabel ulReports;

      /// <summary>
      /// The two list items created here are replaced by InitGroup on Load. Per-row colours, value
      /// lists and column widths are applied later in code rather than here.
      /// </summary>
      private void InitializeComponent()
      {
         var listviewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Бухгалтерські", null, null);
         var listviewItem2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Документи", null, null);
         var ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
         var ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
         var appearance25 = new Infragistics.Win.Appearance();
         var appearance26 = new Infragistics.Win.Appearance();
         var appearance27 = new Infragistics.Win.Appearance();
         var appearance28 = new Infragistics.Win.Appearance();
         var appearance29 = new Infragistics.Win.Appearance();
         var appearance33 = new Infragistics.Win.Appearance();
         var appearance34 = new Infragistics.Win.Appearance();
         var appearance35 = new Infragistics.Win.Appearance();
         var appearance36 = new Infragistics.Win.Appearance();
         var appearance37 = new Infragistics.Win.Appearance();
         var appearance43 = new Infragistics.Win.Appearance();
         var appearance39 = new Infragistics.Win.Appearance();
         var appearance40 = new Infragistics.Win.Appearance();
         var appearance42 = new Infragistics.Win.Appearance();
         var appearance41 = new Infragistics.Win.Appearance();
         var appearance38 = new Infragistics.Win.Appearance();

         this.upGroup = new Infragistics.Win.Misc.UltraPanel();
         this.ulvGroup = new Infragistics.Win.UltraWinListView.UltraListView();
         this.ulCategory = new Infragistics.Win.Misc.UltraLabel();
         this.splitter1 = new System.Windows.Forms.Splitter();
         this.upRepTools = new Infragistics.Win.Misc.UltraPanel();
         this.utcTools = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
         this.utcTools.DrawFilter = new ZvitClientInterface.TabDrawFilter();
         this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
         this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
         this.ugReports = new Infragistics.Win.UltraWinGrid.UltraGrid();
         this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
         this.ulReports = new Infragistics.Win.Misc.UltraLabel();
         this.upGroup.ClientArea.SuspendLayout();
         this.upGroup.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ulvGroup)).BeginInit();
         this.upRepTools.ClientArea.SuspendLayout();
         this.upRepTools.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.utcTools)).BeginInit();
         this.utcTools.SuspendLayout();
         this.ultraTabPageControl1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ugReports)).BeginInit();
         this.SuspendLayout();
         // 
         // upGroup.ClientArea
         // 
         this.upGroup.ClientArea.Controls.Add(this.ulvGroup);
         this.upGroup.ClientArea.Controls.Add(this.ulCategory);
         this.upGroup.Dock = System.Windows.Forms.DockStyle.Left;
         this.upGroup.Location = new System.Drawing.Point(0, 0);
         this.upGroup.Name = "upGroup";
         this.upGroup.Size = new System.Drawing.Size(96, 400);
         this.upGroup.TabIndex = 0;
         // 
         // ulvGroup
         // 
         this.ulvGroup.Dock = System.Windows.Forms.DockStyle.Fill;
         listviewItem1.Key = "0";
         listviewItem2.Key = "2";
         this.ulvGroup.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            listviewItem1,
            listviewItem2});
         this.ulvGroup.Location = new System.Drawing.Point(0, 22);
         this.ulvGroup.Name = "ulvGroup";
         this.ulvGroup.Size = new System.Drawing.Size(96, 378);
         this.ulvGroup.TabIndex = 2;
         this.ulvGroup.Text = "ultraListView1";
         this.ulvGroup.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
         this.ulvGroup.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
         // 
         // ulCategory
         // 
         appearance34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
         appearance34.BorderColor3DBase = System.Drawing.SystemColors.Control;
         appearance34.FontData.SizeInPoints = 10F;
         this.ulCategory.Appearance = appearance34;
         this.ulCategory.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
         this.ulCategory.Dock = System.Windows.Forms.DockStyle.Top;
         this.ulCategory.Location = new System.Drawing.Point(0, 0);
         this.ulCategory.Name = "ulCategory";
         this.ulCategory.Size = new System.Drawing.Size(96, 22);
         this.ulCategory.TabIndex = 1;
         this.ulCategory.Text = "Групи";
         this.ulCategory.UseAppStyling = false;
         // 
         // splitter1
         // 
         this.splitter1.Location = new System.Drawing.Point(96, 0);
         this.splitter1.Name = "splitter1";
         this.splitter1.Size = new System.Drawing.Size(3, 400);
         this.splitter1.TabIndex = 1;
         this.splitter1.TabStop = false;
         // 
         // upRepTools.ClientArea
         // 
         this.upRepTools.ClientArea.Controls.Add(this.utcTools);
         this.upRepTools.ClientArea.Controls.Add(this.ulReports);
         this.upRepTools.Dock = System.Windows.Forms.DockStyle.Fill;
         this.upRepTools.Location = new System.Drawing.Point(99, 0);
         this.upRepTools.Name = "upRepTools";
         this.upRepTools.Size = new System.Drawing.Size(651, 400);
         this.upRepTools.TabIndex = 4;
         // 
         // utcTools
         // 
         appearance35.BackColor = System.Drawing.SystemColors.AppWorkspace;
         this.utcTools.Appearance = appearance35;
         this.utcTools.Controls.Add(this.ultraTabSharedControlsPage1);
         this.utcTools.Controls.Add(this.ultraTabPageControl1);
         this.utcTools.Controls.Add(this.ultraTabPageControl2);
         this.utcTools.Dock = System.Windows.Forms.DockStyle.Fill;
         this.utcTools.Location = new System.Drawing.Point(0, 23);
         this.utcTools.Name = "utcTools";
         this.utcTools.SharedControlsPage = this.ultraTabSharedControlsPage1;
         this.utcTools.Size = new System.Drawing.Size(651, 377);
         this.utcTools.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
         appearance36.BackColor = System.Drawing.SystemColors.AppWorkspace;
         this.utcTools.TabHeaderAreaAppearance = appearance36;
         this.utcTools.TabIndex = 2;
         ultraTab1.TabPage = this.ultraTabPageControl1;
         ultraTab1.Text = "tab1";
         ultraTab2.TabPage = this.ultraTabPageControl2;
         ultraTab2.Text = "tab2";
         this.utcTools.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});

         this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
         this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
         this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(651, 377);
         // 
         // ultraTabPageControl1
         // 
         this.ultraTabPageControl1.Controls.Add(this.ugReports);
         this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
         this.ultraTabPageControl1.Name = "ultraTabPageControl1";
         this.ultraTabPageControl1.Size = new System.Drawing.Size(651, 377);
         // 
         // ugReports
         // 
         appearance37.BackColor = System.Drawing.SystemColors.Window;
         appearance37.BorderColor = System.Drawing.SystemColors.ButtonFace;
         this.ugReports.DisplayLayout.Appearance = appearance37;
         this.ugReports.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
         this.ugReports.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
         appearance43.BackColor = System.Drawing.SystemColors.ActiveBorder;
         appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
         appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
         appearance43.BorderColor = System.Drawing.SystemColors.Window;
         this.ugReports.DisplayLayout.GroupByBox.Appearance = appearance43;
         appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
         this.ugReports.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
         this.ugReports.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
         this.ugReports.DisplayLayout.GroupByBox.Hidden = true;
         appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
         appearance40.BackColor2 = System.Drawing.SystemColors.Control;
         appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
         appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
         this.ugReports.DisplayLayout.GroupByBox.PromptAppearance = appearance40;
         this.ugReports.DisplayLayout.MaxColScrollRegions = 1;
         this.ugReports.DisplayLayout.MaxRowScrollRegions = 1;
         appearance42.BackColor = System.Drawing.SystemColors.Window;
         appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
         this.ugReports.DisplayLayout.Override.ActiveCellAppearance = appearance42;
         appearance41.BackColor = System.Drawing.SystemColors.Highlight;
         appearance41.ForeColor = System.Drawing.SystemColors.HighlightText;
         this.ugReports.DisplayLayout.Override.ActiveRowAppearance = appearance41;
         this.ugReports.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
         this.ugReports.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
         appearance38.BackColor = System.Drawing.SystemColors.Window;
         this.ugReports.DisplayLayout.Override.CardAreaAppearance = appearance38;
         appearance25.BorderColor = System.Drawing.Color.Silver;
         appearance25.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         this.ugReports.DisplayLayout.Override.CellAppearance = appearance25;
         this.ugReports.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
         this.ugReports.DisplayLayout.Override.CellPadding = 0;
         appearance26.BackColor = System.Drawing.SystemColors.Control;
         appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
         appearance26.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
         appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
         appearance26.BorderColor = System.Drawing.SystemColors.Window;
         this.ugReports.DisplayLayout.Override.GroupByRowAppearance = appearance26;
         appearance27.TextHAlignAsString = "Left";
         this.ugReports.DisplayLayout.Override.HeaderAppearance = appearance27;
         this.ugReports.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
         this.ugReports.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
         this.ugReports.DisplayLayout.Override.MaxSelectedCells = 0;
         this.ugReports.DisplayLayout.Override.MaxSelectedRows = 1;
         appearance28.BackColor = System.Drawing.SystemColors.Window;
         appearance28.BorderColor = System.Drawing.Color.Silver;
         this.ugReports.DisplayLayout.Override.RowAppearance = appearance28;
         this.ugReports.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
         this.ugReports.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
         this.ugReports.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
         appearance29.BackColor = System.Drawing.SystemColors.ControlLight;
         this.ugReports.DisplayLayout.Override.TemplateAddRowAppearance = appearance29;
         this.ugReports.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
         this.ugReports.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
         this.ugReports.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
         this.ugReports.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ugReports.Location = new System.Drawing.Point(0, 0);
         this.ugReports.Name = "ugReports";
         this.ugReports.Size = new System.Drawing.Size(651, 377);
         this.ugReports.TabIndex = 0;
         this.ugReports.Text = "ultraGrid1";
         // 
         // ultraTabPageControl2
         // 
         this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
         this.ultraTabPageControl2.Name = "ultraTabPageControl2";
         this.ultraTabPageControl2.Size = new System.Drawing.Size(404, 377);
         // 
         // ulReports
         // 
         appearance33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
         appearance33.BorderColor3DBase = System.Drawing.SystemColors.Control;
         appearance33.FontData.SizeInPoints = 10F;
         this.ulReports.Appearance = appearance33;
         this.ulReports.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
         this.ulReports.Dock = System.Windows.Forms.DockStyle.Top;
         this.ulReports.Location = new System.Drawing.Point(0, 0);
         this.ulReports.Name = "ulReports";
         this.ulReports.Size = new System.Drawing.Size(651, 23);
         this.ulReports.TabIndex = 0;
         this.ulReports.Text = "Звіти";
         this.ulReports.UseAppStyling = false;
         //
         // ReportSet
         //
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.AutoScroll = true;
         this.Controls.Add(this.upRepTools);
         this.Controls.Add(this.splitter1);
         this.Controls.Add(this.upGroup);
         this.Name = "ReportSet";
         this.Size = new System.Drawing.Size(750, 400);
         this.Load += new System.EventHandler(this.ReportSet_Load);
         this.upGroup.ClientArea.ResumeLayout(false);
         this.upGroup.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.ulvGroup)).EndInit();
         this.upRepTools.ClientArea.ResumeLayout(false);
         this.upRepTools.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.utcTools)).EndInit();
         this.utcTools.ResumeLayout(false);
         this.ultraTabPageControl1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.ugReports)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion
   }
}
