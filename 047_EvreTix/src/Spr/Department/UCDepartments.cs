/*
 * Shows the current firm's departments as a lazily loaded tree, with adding, editing, deleting,
 * filtering by name, DBF import and export, and use as a picker for dictionary selection.
 * RefreshTree loads the top level, and each node's children are fetched by RefreshChildNode just
 * before it expands; an empty placeholder child makes the expand indicator appear. Each add, edit
 * or delete sends the row's table to IDepartment.UpdateDept, stores a "=key=parent=...=" path in
 * KeyPath, then rebuilds the tree and re-expands along that path. The active node decides, through
 * HideMenuItems, which record tools are enabled. The fields _FilteringEanbled, _FilterVal and
 * _FilterCond decide which nodes are visible.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using MELVILIA.Config;

using ZvitInterface;
using ZvitData;
using ZvitShared;

using HBDEPARTDataTable = ZvitData.DepartmentDS.HBDEPARTDataTable;

namespace EvreTix.Spr.Department
{
  public partial class UCDepartments : UserControl, ITabUserControl2, IZvitSprWindow, ICustomToolCaption
  {
    /// <summary>
    /// Set only by the constructor that takes a main window. The parameterless constructor leaves
    /// it null, and then HideMenuItems updates only the local tools.
    /// </summary>
    private ZvitClientInterface.IMainWindow _MainWindow = null;

    /// <summary>
    /// Upper-cased filter text from the last applied filter, matched against upper-cased NAME
    /// cells.
    /// </summary>
    private string _FilterVal = null;
    /// <summary>
    /// True while the filter panel is shown. It gates the text and condition handlers and the tree
    /// height computed on resize.
    /// </summary>
    private bool _FilteringEanbled = false;
    /// <summary>
    /// With StartsWith a name matches only when the filter text is found at index 0; otherwise a
    /// match at any position counts.
    /// </summary>
    private NodeFilterCondition _FilterCond = NodeFilterCondition.StartsWith;
    
    /// <summary>
    /// Maps local tool keys to the image names passed to MenuUtils.ChangeImagesForToolBar.
    /// </summary>
    private static Dictionary<string, string> _customRes =
        new Dictionary<string, string>
    {
        {"del_rec", "del"},
        {"add", "create"},
        {"edit_rec", "open"},
    };

    // Для позиціювання
    private string keyPath;

    /// <summary>
    /// Invoked on a double-click in the tree; the caller sets it through SelectEvent.
    /// </summary>
    private EventHandler selectEvent;
    /// <summary>
    /// Called with isemptydict after every tree rebuild and every node activation.
    /// </summary>
    private HideSelectBtnHandler hideSelectEvent;
    // Змінна для визначення чи являється довідник порожнім
    private bool isemptydict = false;

    /// <summary>
    /// Resolved from MELVILIAEnvironment on each access; nothing is cached in this control.
    /// </summary>
    private ZvitInterface.IDepartment iDepartment
    {
      get { return MELVILIAEnvironment.GetObject<ZvitInterface.IDepartment>(); }
    }

    /// <summary>
    /// Keys run from the active node up to the root. RefreshTree reads them in reverse to restore
    /// expansion and the active node.
    /// </summary>
    private string KeyPath
    {
      get { return keyPath; }
      set { keyPath = value; }
    }

    /// <summary>
    /// No main window is given here, so the filter and resize handlers are not wired and the colour
    /// strip stays hidden.
    /// </summary>
    public UCDepartments()
    {
      InitializeComponent();

      // всегда
      ZvitClientInterface.MenuUtils.ChangeImagesForToolBarOld(utManager, false);

      // всегда
      utManager.Visible = true;
      zvitColorLabel1.Visible = false;
    }

    /// <summary>
    /// Constructor used by Run. It wires the filter and resize handlers and colours the strip with
    /// the dictionary subsystem colour.
    /// </summary>
    public UCDepartments(ZvitClientInterface.IMainWindow w)
    {
      InitializeComponent();

      // всегда
      ZvitClientInterface.MenuUtils.ChangeImagesForToolBarOld(utManager, false);
      ZvitClientInterface.MenuUtils.ChangeImagesForToolBar(utManager, _customRes, false);

      _MainWindow = w;
      // Set before ValueChanged is subscribed below, so this initial selection does not run
      // uceCondition_ValueChanged.
      uceCondition.SelectedIndex = 0;

      SizeChanged += new EventHandler(UCDepartments_SizeChanged);
      uceCondition.ValueChanged += new EventHandler(uceCondition_ValueChanged);
      uteFilter.TextChanged += new EventHandler(uteFilter_TextChanged);

      // всегда
      zvitColorLabel1.Visible = true;
      zvitColorLabel1.Appearance.BackColor = ZvitClientInterface.Client.Globals.MainWindow.GetSubSysColor(ZvitInterface.SubSystems.DICT);
    }

    private void UCDepartments_SizeChanged(object sender, EventArgs e)
    {
      // The tree gives up the panel's height only while filtering. For example, a height of 325
      // with the 35-pixel panel shown gives the tree 290.
      uTree.Height = Height - (_FilteringEanbled ? panelFilter.Height : 0);
    }

    private void uteFilter_TextChanged(object sender, EventArgs e)
    {
      if (_FilteringEanbled)
      {
        // Empty text restores every node through DisableFilter instead of running a match.
        RefreshFilter(uteFilter.Text.Length == 0);
      }
    }

    private void uceCondition_ValueChanged(object sender, EventArgs e)
    {
      if (_FilteringEanbled)
      {
        // The selected item's DataValue ("1" or "2") is converted to short and cast to the
        // condition. RefreshFilter then reads it again itself.
        _FilterCond = (NodeFilterCondition)Convert.ToInt16(uceCondition.SelectedItem.DataValue);
        RefreshFilter(false);
      }
    }

    /// <summary>
    /// Reuses a UCDepartments tab already linked to the window and creates and links one only if
    /// none exists. Either way the tab is activated and coloured.
    /// </summary>
    public static void Run(ZvitClientInterface.IMainWindow w)
    {
      UserControl ctrl = null;
      foreach (UserControl uc in w.TabUserControls)
      {
        if (uc is UCDepartments) 
        {
          ctrl = uc;
          break;
        }
      }

      if (ctrl == null)
      {
        ctrl = new UCDepartments(w);
        w.LinkControl(ctrl);
      }
      w.ActivateControl(ctrl);

      w.ApplySubSysSubColor(ZvitInterface.SubSystems.DICT, ctrl);
    }

    /// <summary>
    /// Shows the main window's department add items and hides its generic "add" item. The record
    /// items are then enabled only when the active node carries a data row.
    /// </summary>
    public void UpdateMenu()
    {
      ToolBase t;
      t = _MainWindow.GetMenuItemByName("add");
      if (t != null) { t.SharedProps.Visible = false; }
      t = _MainWindow.GetMenuItemByName("addDept");
      if (t != null)
      {
        t.SharedProps.Visible = true;
        t.SharedProps.Enabled = true;
      }
      t = _MainWindow.GetMenuItemByName("addDeptCurr");
      if (t != null) { t.SharedProps.Visible = true; }
      t = _MainWindow.GetMenuItemByName("addDeptDown");
      if (t != null) { t.SharedProps.Visible = true; }

      if (uTree.ActiveNode == null || uTree.ActiveNode.DataKey == null)
      {
        // A false argument disables the add-child, delete and edit items; true enables them.
        HideMenuItems(false);
      }
      else
      {
        HideMenuItems(true);
      }

      ZvitClientInterface.GridController.SetActiveFilterOperation(true, false);
    }

    /// <summary>
    /// Shows the panel, takes its height from the tree, then applies the current text and
    /// condition.
    /// </summary>
    private void filter_on_Execute(ToolBase tool)
    {
      ZvitClientInterface.GridController.SetActiveFilterOperation(false, true);
      _FilteringEanbled = true;

      panelFilter.Visible = true;
      uTree.Height -= panelFilter.Height;

      RefreshFilter(false);
    }

    /// <summary>
    /// Reverses filter_on_Execute: hides the panel, gives its height back to the tree and makes
    /// every node visible again.
    /// </summary>
    private void filter_off_Execute(ToolBase tool)
    {
      ZvitClientInterface.GridController.SetActiveFilterOperation(true, false);
      _FilteringEanbled = false;

      panelFilter.Visible = false;
      uTree.Height += panelFilter.Height;

      RefreshFilter(true);
    }

    /// <summary>
    /// Passing true makes all nodes visible. Otherwise the filter is applied only when the main
    /// window's "filter_off" item exists and is enabled and a condition is selected.
    /// </summary>
    private void RefreshFilter(bool filterDisabling)
    {
      if (filterDisabling)
      {
        DisableFilter(uTree.Nodes);
      }
      else
      {
        ToolBase t;
        t = _MainWindow.GetMenuItemByName("filter_off");
        if ((t != null) && (t.SharedProps.Enabled) && (uceCondition.SelectedItem.DataValue != null))
        {
          _FilterVal = uteFilter.Text.ToUpper();
          _FilterCond = (NodeFilterCondition)Convert.ToInt16(uceCondition.SelectedItem.DataValue);
          ApplyFilter(uTree.Nodes);
        }
      }
    }

    /// <summary>
    /// Returns whether any node in the collection ended up visible. A node is visible if its own
    /// name matches or any descendant is visible. Nodes whose NAME cell is null, such as expand
    /// placeholders, are skipped and keep their visibility. So a node whose only child is a
    /// placeholder returns true from the recursive call and stays visible whatever the filter is.
    /// Example with filter "ВІД": the name "Бухгалтерія" does not match, but it stays visible if
    /// one of its children is named "Відділ".
    /// </summary>
    private bool ApplyFilter(TreeNodesCollection nodes)
    {
      bool result = true;
      bool anyVisible = false;
      foreach (UltraTreeNode node in nodes)
      {
        if (node.Cells["NAME"].Value != null)
        {
          int nameIndex = node.Cells["NAME"].Value.ToString().ToUpper().IndexOf(_FilterVal);
          bool isHidden = ((nameIndex == -1) ||
            ((_FilterCond == NodeFilterCondition.StartsWith) && (nameIndex > 0)));

          bool isParent = false;
          if ((node.Nodes != null) && (node.Nodes.Count > 0))
          {
            isParent = ApplyFilter(node.Nodes);
          }

          bool isVisible = (!isHidden || isParent);
          node.Visible = isVisible;
          anyVisible = anyVisible || isVisible;
          result = anyVisible;

          // With a non-empty filter each visible node is fully expanded, so the matches beneath it
          // can be seen.
          if (isVisible == true && !string.IsNullOrEmpty(_FilterVal)) // Нужно развернуть дерево, если фильтр установлен
          {
            node.ExpandAll();
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Recursively sets every node visible again. Empty or null collections end the recursion.
    /// </summary>
    private void DisableFilter(TreeNodesCollection nodes)
    {
      if ((nodes == null) || (nodes.Count == 0)) return;

      foreach (var node in nodes.OfType<UltraTreeNode>())
      {
        node.Visible = true;
        DisableFilter(node.Nodes);
      }
    }

    public bool CloseQuery()
    {
      return true;
    }

    public string Caption
    {
      get { return "Підрозділи"; }
      set { }
    }

    public void RefreshView()
    {
      RefreshTree(); 
    }

    /// <summary>
    /// Called with null for the top level and with a node's key for that node's children. Results
    /// are always for Globals.CurrentFirm.
    /// </summary>
    private HBDEPARTDataTable GetDepartmentByDepCode(long? DepCode)
    {
      return iDepartment.GetDepartmentsByIDOrgAndDepCode(ZvitClientInterface.Client.Globals.CurrentFirm, DepCode);
    }

    private void UCDepartments_Load(object sender, EventArgs e)
    {
    }

    private void uTree_BeforeExpand(object sender, CancelableNodeEventArgs e)
    {
      RefreshChildNode(e.TreeNode);
    }

    /// <summary>
    /// Runs on every expand. Clearing first removes the placeholder and any previously loaded
    /// children, so children are always reloaded from the service.
    /// </summary>
    private void RefreshChildNode(UltraTreeNode node)
    {
      // The node's key is the department CODE, so it must convert to Int64.
      HBDEPARTDataTable dt = GetDepartmentByDepCode(Convert.ToInt64(node.Key));
      node.Nodes.Clear();
      foreach (DataRow row in dt.Rows)
      {
        UltraTreeNode n = node.Nodes.Add(row["CODE"].ToString(), row["NAME"].ToString());
        n.Cells["NUM"].Value = row["NUM"];
        n.Cells["NAME"].Value = row["NAME"];
        n.DataKey = row;
        // A non-null EXS adds an empty placeholder child so the node shows an expand indicator;
        // its real children load when it expands.
        if (row["EXS"] != DBNull.Value)
        {
          n.Nodes.Add();
        }
      }
    }

    /// <summary>
    /// FormDepartment edits the row in place. Only when it returns true is the whole table holding
    /// the row sent to UpdateDept, after which the tree is rebuilt at the same node.
    /// </summary>
    private void edit_rec_Execute(ToolBase tool)
    {
      if (uTree.ActiveNode == null || uTree.ActiveNode.DataKey == null) return;
      DataRow row = uTree.ActiveNode.DataKey as DataRow;
      if (FormDepartment.CallFormDepartment(row))
      {
        iDepartment.UpdateDept((row.Table as HBDEPARTDataTable));
        KeyPath = this.GetKeyPath();
        RefreshTree();
      }
    }

    /// <summary>
    /// Exports the "HBDEPART" table to DBF files in the chosen folder. The wait window is hidden on
    /// both the success and the error path before a message appears.
    /// </summary>
    private void export_Execute(ToolBase tool)
    {
      using (FolderBrowserDialog fbd = new FolderBrowserDialog())
      {
        fbd.ShowNewFolderButton = true;
        if (fbd.ShowDialog(this) != DialogResult.OK) return;
        object r = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(EvreTix.Properties.Resources.WaitExport);
        // Lets the wait window paint before the export blocks the UI thread.
        Application.DoEvents();
        try
        {
          int countSucces, countError;
          Spr.Export.FormExportSpr.ExportToDBF(fbd.SelectedPath, "HBDEPART", true, out countSucces, out countError);
          ZvitClientInterface.Client.Globals.MainWindow.HideWait(r);
          ZvitClientInterface.MsgBox.Show(string.Format(
            "Експортовано - {0} записів {1}",
            countSucces,
            (countError > 0 ? Environment.NewLine + "Не вдалося експортувати - " + countError.ToString() + " записів" : string.Empty)));
        }
        catch (Exception ex)
        {
          ZvitClientInterface.Client.Globals.MainWindow.HideWait(r);
          ZvitClientInterface.MsgBox.Show(
            "Не вдалося виконати експорт довідника." + Environment.NewLine + ex.Message,
            MessageBoxIcon.Error);
        }
      }
    }

    /// <summary>
    /// Imports one chosen DBF file into the current firm's departments and then reports how many
    /// records were imported and how many failed.
    /// </summary>
    private void import_Execute(ToolBase tool)
    {
      using (OpenFileDialog ofd = new OpenFileDialog())
      {
        ofd.Filter = "Файли DBF|*.dbf";
        ofd.DefaultExt = ".DBF";
        ofd.Multiselect = false;
        if (ofd.ShowDialog(this) != DialogResult.OK) return;
        Object r = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(EvreTix.Properties.MonthPers.Waiting);
        Application.DoEvents();
        try
        {
          int countAllRecords, countFail;
          MELVILIAEnvironment.GetObject<ZvitInterface.IRefBook>().ImportHBDEPARTFromDBF(EvreTix.Spr.Import.FormImportSpr.GetDBFTable(ofd.FileName), ZvitClientInterface.Client.Globals.CurrentFirm, out countAllRecords, out countFail);
          ZvitClientInterface.Client.Globals.MainWindow.HideWait(r);
          ZvitClientInterface.MsgBox.Show(string.Format(
            "Імпортовано - {0} записів {1}",
            countAllRecords,
            (countFail > 0 ? Environment.NewLine + "Не вдалося імпортувати - " + countFail.ToString() + " записів" : string.Empty)));
        }
        catch (Exception ex)
        {
          ZvitClientInterface.Client.Globals.MainWindow.HideWait(r);
          ZvitClientInterface.MsgBox.Show(
              "Не вдалося виконати імпорт довідника." + Environment.NewLine + ex.Message,
              MessageBoxIcon.Error);
        }
        finally { RefreshView(); }
      }
    }

    /// <summary>
    /// Path of the active node, for example "=7=3=1=" for node 7 under 3 under root 1. It is empty
    /// when no node is active.
    /// </summary>
    private string GetKeyPath()
    {
      StringBuilder current = new StringBuilder();
      GetKeysFullPath(uTree.ActiveNode, ref current);
      return current.ToString();
    }

    /// <summary>
    /// Puts a new key in front of the path of its future parent. With key 9 and active node 7 under
    /// 3: as a child this gives "=9=7=3=", as a sibling "=9=3=". As a sibling of a top-level node
    /// it gives "=9=", because Parent is null. An empty key falls back to the active node's own
    /// path.
    /// </summary>
    private string GetKeyPath(string key, bool isChild)
    {
      if (!string.IsNullOrEmpty(key))
      {
        StringBuilder current = new StringBuilder();
        current.Append("=");
        current.Append(key);
        current.Append("=");
        if (isChild)
        {
          GetKeysFullPath(uTree.ActiveNode, ref current);
        }
        else
        {
          GetKeysFullPath(uTree.ActiveNode.Parent, ref current);
        }
        return current.ToString();
      }
      else
      {
        return GetKeyPath();
      }
    }

    /// <summary>
    /// Walks up to the root and writes each key followed by "=". A leading "=" is added only when
    /// the builder starts empty.
    /// </summary>
    private void GetKeysFullPath(UltraTreeNode node, ref StringBuilder path)
    {
      if (node != null)
      {
        if (path.Length == 0)
        {
          path.Append("=");
        }
        path.Append(Convert.ToString(node.Key));
        path.Append("=");
        if (node.Parent != null)
        {
          GetKeysFullPath(node.Parent, ref path);
        }      
      }
    }

    /// <summary>
    /// Rebuilds the whole tree from the top-level rows and discards all loaded children. It then
    /// restores the stored path and recomputes isemptydict and tool enablement.
    /// </summary>
    private void RefreshTree()
    {
      // Получаем таблицу подразделений
      HBDEPARTDataTable t = GetDepartmentByDepCode(null);
      // Удаляем все узлы
      uTree.Nodes.Clear();

      // Основной цикл работы
      string code, name;
      // Uses typed row access (t[i].NAME, IsEXSNull) on the strongly typed department table.
      int n = t.Rows.Count;
      for (int i = 0; i < n; i++)
      {
        name = t[i].NAME;
        code = t[i].CODE.ToString();
        UltraTreeNode node = uTree.Nodes.Add(code, name);
        node.Cells["NUM"].Value = t[i].NUM;
        node.Cells["NAME"].Value = t[i].NAME;
        node.DataKey = t[i];
        
        // Для отображения "+" возле узла
        if (!t[i].IsEXSNull())
          node.Nodes.Add();
      }

      // Разворачивание
      if (!string.IsNullOrEmpty(KeyPath))
      {
        // Example: "=7=3=1=" splits into ["7","3","1"], and the loop expands 1, then 3, then 7,
        // leaving 7 active. Going root-first matters, because expanding a node runs BeforeExpand,
        // which loads the children the next GetNodeByKey must find. Keys that no longer exist,
        // such as a deleted node, are skipped. The deepest node that was found stays active.
        string[] keys = KeyPath.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = keys.Length - 1; i >= 0; i--)
        {
          UltraTreeNode childNode = uTree.GetNodeByKey(keys[i]);
          if (childNode != null)
          {
            childNode.Expanded = true;
            uTree.ActiveNode = childNode;
          }              
        }
      }

      // The dictionary counts as empty when no node is active or the active node has no data row.
      if (uTree.ActiveNode == null || uTree.ActiveNode.DataKey == null)
      {
        isemptydict = true;
      }
      else
      {
        isemptydict = false;
      }

      HideMenuItems(!isemptydict);

      if (hideSelectEvent != null) hideSelectEvent(isemptydict);
    }

    /// <summary>
    /// After confirmation the row is marked deleted and its table is sent to UpdateDept. The stored
    /// path still begins with the deleted key, which is skipped on rebuild, so the parent becomes
    /// active.
    /// </summary>
    private void del_rec_Execute(ToolBase tool)
    {
      if (uTree.ActiveNode == null || uTree.ActiveNode.DataKey == null) return;
      if (ZvitClientInterface.MsgBox.Show(
        Depart.delDep,
        MessageBoxButtons.YesNo, MessageBoxIcon.Question
      ) == DialogResult.Yes)
      {
        DataRow row = uTree.ActiveNode.DataKey as DataRow;
        row.Delete();
        iDepartment.UpdateDept((row.Table as HBDEPARTDataTable));
        KeyPath = this.GetKeyPath();
        RefreshTree();
      }      
    }

    /// <summary>
    /// Adds a department at the active node's level. With no active row, a fresh table is made and
    /// the row goes to the top level (DEPCODE null). Otherwise the row joins the active row's
    /// table, and DEPCODE is the parent's key, or DBNull at the top level. The row joins its table
    /// only if the form returns true.
    /// </summary>
    private void addDeptCurr_Execute(ToolBase tool)
    {
      if (uTree.ActiveNode == null || uTree.ActiveNode.DataKey == null)
      {
        HBDEPARTDataTable t = new HBDEPARTDataTable();
        DataRow row = t.NewRow();
        row["IDORG"] = ZvitClientInterface.Client.Globals.CurrentFirm;
        row["DEPCODE"] = DBNull.Value;
        if (FormDepartment.CallFormDepartment(row))
        {
          t.Rows.Add(row);
          iDepartment.UpdateDept(t);
          KeyPath = this.GetKeyPath();
          RefreshTree();
        }
      }
      else
      {
        DataRow row = (uTree.ActiveNode.DataKey as DataRow).Table.NewRow();
        row["IDORG"] = ZvitClientInterface.Client.Globals.CurrentFirm;
        if (uTree.ActiveNode.Parent == null)
        {
          row["DEPCODE"] = DBNull.Value;
        }
        else
        {
          row["DEPCODE"] = uTree.ActiveNode.Parent.Key;
        }
        if (FormDepartment.CallFormDepartment(row))
        {
          row.Table.Rows.Add(row);
          iDepartment.UpdateDept((row.Table as HBDEPARTDataTable));
          KeyPath = this.GetKeyPath(row["CODE"].ToString(), false);
          RefreshTree();
        }
      }      
    }

    /// <summary>
    /// Adds a department beneath the active node, with DEPCODE set to that node's key. It does
    /// nothing when no node with a data row is active.
    /// </summary>
    private void addDeptDown_Execute(ToolBase tool)
    {
      if (uTree.ActiveNode == null || uTree.ActiveNode.DataKey == null) return;
      {
        DataRow row = (uTree.ActiveNode.DataKey as DataRow).Table.NewRow();
        row["IDORG"] = ZvitClientInterface.Client.Globals.CurrentFirm;
        row["DEPCODE"] = uTree.ActiveNode.Key;
        if (FormDepartment.CallFormDepartment(row))
        {
          row.Table.Rows.Add(row);
          iDepartment.UpdateDept((row.Table as HBDEPARTDataTable));
          KeyPath = this.GetKeyPath(row["CODE"].ToString(), true);
          RefreshTree();
        }
      }
    }

    /// <summary>
    /// Before the context menu opens, the node under the mouse text becomes active and the only
    /// selected node, so menu commands act on the node that was right-clicked.
    /// </summary>
    private void utManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
    {
      UltraTree ctrl = e.SourceControl as UltraTree;
      if (ctrl == null) return;
      Point localPoint = ctrl.PointToClient(System.Windows.Forms.Control.MousePosition);
      UIElement elem = ctrl.UIElement.ElementFromPoint(localPoint);
      if (elem != null)
      {
        UIElement node = elem.GetAncestor(typeof(NodeTextUIElement));
        UltraTreeNode lv = null;
        if (node != null) lv = node.GetContext(typeof(UltraTreeNode)) as UltraTreeNode;
        if (lv != null && lv != ctrl.ActiveNode) ctrl.ActiveNode = lv;
        if (ctrl.ActiveNode == null) return;
        if (!ctrl.ActiveNode.Selected)
        {
          foreach (UltraTreeNode n in ctrl.SelectedNodes)
          {
            n.Selected = false;
          }
          ctrl.ActiveNode.Selected = true;
        }
      }
      e.Cancel = false;
    }

    /// <summary>
    /// Routes local tool keys to their handlers. Other keys, including the "add" popup itself, do
    /// nothing here.
    /// </summary>
    private void utManager_ToolClick(object sender, ToolClickEventArgs e)
    {
      switch (e.Tool.Key)
      {
        case "del_rec":
          del_rec_Execute(null);
          break;
        case "btnAddCurr":
          addDeptCurr_Execute(null);
          break;
        case "btnAddChild":
          addDeptDown_Execute(null);
          break;
        case "edit_rec":
          edit_rec_Execute(null);
          break;
      }
    }

    /// <summary>
    /// Passes a null EventArgs to the caller's handler.
    /// </summary>
    private void uTree_DoubleClick(object sender, EventArgs e)
    {
      if (this.selectEvent != null)
        this.selectEvent(this, null);
    }

    //+++++++++++++++++++++++++++
    // Інтерфейс для вибору з довідників
    //===========================

    public void InitSpr(Dictionary<string, object> dictParam)
    {
      // Parameters are ignored; the tree is simply rebuilt.
      this.RefreshView();
    }

    /// <summary>
    /// Maps each column name to the active row's value. The result is empty when no node is active.
    /// </summary>
    public Dictionary<string, object> GetSprRecord()
    {
      Dictionary<string, object> retDict = new Dictionary<string, object>();
      if (uTree.ActiveNode != null)
      {
        DataRow r = uTree.ActiveNode.DataKey as DataRow;
        int count = r.Table.Columns.Count;
        for (int i = 0; i < count; i++)
          retDict.Add(r.Table.Columns[i].ColumnName, r[i]);
      }
      return retDict;
    }

    /// <summary>
    /// Builds one column-name-to-value dictionary for each selected node that carries a data row;
    /// nodes without a row, such as placeholders, are skipped.
    /// </summary>
    public List<Dictionary<string, object>> GetSprRecords()
    {
        List<Dictionary<string, object>> records = new List<Dictionary<string, object>>();

        foreach (UltraTreeNode node in this.uTree.SelectedNodes)
        {
            DataRow row = node.DataKey as DataRow;
            if (row == null)
                continue;

            Dictionary<string, object> retDict = new Dictionary<string, object>();
            int count = row.Table.Columns.Count;
            for (int i = 0; i < count; i++)
                retDict.Add(row.Table.Columns[i].ColumnName, row[i]);
                        
            records.Add(retDict);
        }

        return records;
    }

    public EventHandler SelectEvent
    {
      set { this.selectEvent = value; }
    }

    public HideSelectBtnHandler HideSelectEvent
    {
      set { this.hideSelectEvent = value; }
    }

    public string lblDictName
    {
      get { return "Підрозділи"; }
    }

    public bool isEmptyDict
    {
      get { return isemptydict; }
    }

    /// <summary>
    /// Returns null when no node is active or the active node is a placeholder without a row.
    /// </summary>
    public DataRow GetCurrentRow()
    {
      if (this.uTree.ActiveNode != null) return this.uTree.ActiveNode.DataKey as DataRow;
      return null;
    }
    public bool IsFind()
    {
      return false;
    }

    /// <summary>
    /// Does the same empty check and tool update as the end of RefreshTree, but for the node that
    /// was just activated.
    /// </summary>
    private void uTree_AfterActivate(object sender, NodeEventArgs e)
    {
      if (e.TreeNode == null || e.TreeNode.DataKey == null)
      {
        isemptydict = true;
      }
      else
      {
        isemptydict = false;
      }

      HideMenuItems(!isemptydict);

      if (hideSelectEvent != null) hideSelectEvent(isemptydict);
    }

    /// <summary>
    /// A true argument enables the add-child, delete and edit tools, both in the main window (when
    /// one is set) and on the local toolbar; false disables them.
    /// </summary>
    private void HideMenuItems(bool isEmpty)
    {
      if (this._MainWindow != null)
      {
        ToolBase t;
        t = _MainWindow.GetMenuItemByName("addDeptDown");
        if (t != null) { t.SharedProps.Enabled = isEmpty; }
        t = _MainWindow.GetMenuItemByName("del_rec");
        if (t != null) { t.SharedProps.Enabled = isEmpty; }
        t = _MainWindow.GetMenuItemByName("edit_rec");
        if (t != null) { t.SharedProps.Enabled = isEmpty; }
      }
      // локальные
      utManager.Tools["del_rec"].SharedProps.Enabled = isEmpty;
      utManager.Tools["btnAddChild"].SharedProps.Enabled = isEmpty;
      utManager.Tools["edit_rec"].SharedProps.Enabled = isEmpty;
    }

    // Змінювання зовнішнього вигляду кнопок інструментів
    public void ChangeToolsCaption()
    {
      // Captions are set on the main window's menu items and on the tools of the first local
      // toolbar.
      ZvitClientInterface.IMainWindow mw = ZvitClientInterface.Client.Globals.MainWindow;
      mw.SetMenuItemCaption("edit_rec", Properties.Resources.EditDepartment);
      mw.SetMenuItemCaption("del_rec", Properties.Resources.DelDepartment);
      utManager.Toolbars[0].Tools["add"].SharedProps.Caption = Properties.Resources.AddDepartment;
      utManager.Toolbars[0].Tools["edit_rec"].SharedProps.Caption = Properties.Resources.EditDepartment;
      utManager.Toolbars[0].Tools["del_rec"].SharedProps.Caption = Properties.Resources.DelDepartment;
    }
  }
}
