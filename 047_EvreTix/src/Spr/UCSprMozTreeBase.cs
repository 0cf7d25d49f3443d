using MELVILIA.Config;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitDocFlowInterface;
using ZvitInterface;

namespace EvreTix.Spr
{
  using Utils = ZvitClientInterface.Utils;
  using ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle;
  /// <summary>
  /// Базовый класс для классификаторов дерева
  /// </summary>
  public partial class UCSprMozTreeBase : System.Windows.Forms.UserControl, IZvitSprWindow
  {
    #region Поля
    /// <summary>
    /// Index столбца кода узла
    /// </summary>
    private int indexCodeColumn;

    /// <summary>
    /// Index столбца кода родительского узла
    /// </summary>
    private int indexParentCodeColumn;

    /// <summary>
    /// Index столбца позиции в дереве
    /// </summary>
    private int indexRowIndexColumn;

    /// <summary>
    /// Список найденных позиций в дереве
    /// </summary>
    private List<int> searchResultRowNum = new List<int>();
    /// <summary>
    /// Текущее значение условия быстрого поиска
    /// </summary>
    private string findText = string.Empty;

    /// <summary>
    /// Ширина колонки для кода в дереве
    /// </summary>
    private int treeIdWidth = 100;

    /// <summary>
    /// Ширина колонки для наименования узла в дереве
    /// </summary>
    private int treeNameWidth = 409;

    /// <summary>
    /// Максимальное количество раскрываемых узлов, которые относятся к быстрому поиску
    /// </summary>
    private const int MaxExpandSearchResultNode = 50;

    /// <summary>
    /// Menu manager
    /// </summary>
    private Utils _FilterMgr = null;

    /// <summary>
    /// Контроллер адаптации шаблонного под внешний вид дерева
    /// </summary>
    private TreeController _treeController;

    private bool _isMultiSelect = false;

    private int _dictId;

    private string _dictName;

    #region NUM - CODE
    private ArrayList _arrayFilter;

    private List<long> _codeParamList;

    private List<string> _numParamList;

    /// <summary>
    /// Поле ID в OUT параметрах
    /// </summary>
    private string _colNumName = "NUM";
    #endregion NUM - CODE

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.BindingSource bsTree;
    private ZvitData.SprMozTreeDS dsFullTree;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
    private Infragistics.Win.Misc.UltraPanel UCProcedures_Fill_Panel;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Bottom;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Top;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor uTE_Find;
    private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
    private System.Windows.Forms.BindingSource bsGrid;
    private ZvitData.SprMozTreeDS dsTree;
    private ZvitData.SprMozTreeDS dsGrid;
    private Infragistics.Win.UltraWinTree.UltraTree ultraTree1;
    private Infragistics.Win.Misc.UltraLabel ulFilteredCount;
    #endregion

    #region Конструктор
    /// <summary>
    /// Инициализирует новый экземпляр класса
    /// </summary>
    public UCSprMozTreeBase()
    {
      InitializeComponent();

      _FilterMgr = new Utils(tbManager, "tsbtnFilterOn", "tsbtnFilterOff");
      MenuUtils.ChangeImagesForToolBarOld(tbManager);
      MenuUtils.ChangeImagesForToolBar(tbManager, _customRes);
      
      _arrayFilter = new ArrayList();

      // Column positions are read from dsTree's schema and then used on rows of dsFullTree and the
      // grid tables as well, so all SprMozTreeDS instances must share the same column order.
      indexCodeColumn = dsTree.Tables[1].Columns.IndexOf("CODE");
      indexParentCodeColumn = dsTree.Tables[1].Columns.IndexOf("PARENTCODE");
      indexRowIndexColumn = dsTree.Tables[1].Columns.IndexOf("ROWINDEX");

      InitializeGrid();
      InitializeTree();
    }
    #endregion

    #region Initialize
    /// <summary>
    /// Настройка отображения грида
    /// </summary>
    private void InitializeGrid()
    {
      //скрываем грид
      ultraGrid1.Visible = false;

      //отключаем сворачивание области группировки
      ultraGrid1.DisplayLayout.GroupByBox.Hidden = true;
      //настройка отображения колонок грида
      ultraGrid1.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
      ultraGrid1.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
      ultraGrid1.DisplayLayout.Bands[0].Columns["ID_CIET"].Hidden = true;
      ultraGrid1.DisplayLayout.Bands[0].Columns["PARENT_ID_CEIT"].Hidden = true;
      ultraGrid1.DisplayLayout.Bands[0].Columns["PARENTCODE"].Hidden = true;
      ultraGrid1.DisplayLayout.Bands[0].Columns["ROWINDEX"].Hidden = true;
      // The extra 20 pixels line up the grid's ID column with the tree's ID column beneath it.
      ultraGrid1.DisplayLayout.Bands[0].Columns["ID"].Width = treeIdWidth + 20; //значение 20 выбрано на основе визуальной оценки положения границ колонок в гриде и дереве
      ultraGrid1.DisplayLayout.Bands[0].Columns["NAME"].Width = 0;
      ultraGrid1.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;

      //настраиваем шаблон
      ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
      ultraGrid1.DisplayLayout.Override.DefaultRowHeight = 18;

      //настройка высоты грида - одна строка + граница
      ultraGrid1.Size = new System.Drawing.Size(ultraGrid1.Size.Width, ultraGrid1.DisplayLayout.Override.DefaultRowHeight + 2);

      ultraGrid1.DisplayLayout.Bands[0].ColHeadersVisible = false;

      //настройка фильтрации по значению
      ultraGrid1.DisplayLayout.Override.RowFilterAction = RowFilterAction.HideFilteredOutRows;
      ultraGrid1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
      ultraGrid1.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
      ultraGrid1.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
      ultraGrid1.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;
      ultraGrid1.DisplayLayout.Scrollbars = Scrollbars.Automatic; //полоса прокрутки горизонтальная скрыта

    }

    /// <summary>
    /// Настройка отображения дерева иерархии
    /// </summary>
    private void InitializeTree()
    {
        _treeController = new TreeController(ultraTree1);
        _treeController.SetTypicalOverride();
        
        ultraTree1.ColumnSettings.LabelPosition = NodeLayoutLabelPosition.None;
        ultraTree1.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;//границы невидимой колонки CODE остаются от прежних настроек. поэтому принудительно меняем
      
      // HideSelection is forced off so the selected node stays highlighted when focus moves to the
      // search box or the grid.
      ultraTree1.HideSelection = false;//для одиночного выбора записи это свойство будет потом выключено. поэтому нужно включить принудительно
      List<string> arlevels = new List<string>();
      arlevels.Add("LEVEL00");
      arlevels.Add("LEVEL00_LEVEL01");
      arlevels.Add("LEVEL01_LEVEL01");
      foreach (string level in arlevels)
      {
        UltraTreeColumnSet colSet = ultraTree1.ColumnSettings.ColumnSets[level];
        colSet.Columns["CODE"].Visible = false;
        colSet.Columns["ID_CIET"].Visible = false;
        colSet.Columns["PARENT_ID_CEIT"].Visible = false;
        colSet.Columns["PARENTCODE"].Visible = false;
        colSet.Columns["ROWINDEX"].Visible = false;
        colSet.Columns["ID"].LayoutInfo.PreferredCellSize = new System.Drawing.Size(treeIdWidth, 22);
        colSet.Columns["ID"].LayoutInfo.PreferredLabelSize = new System.Drawing.Size(treeIdWidth, 26);
        colSet.Columns["NAME"].LayoutInfo.PreferredCellSize = new System.Drawing.Size(treeNameWidth, 22);
        //уменьшаем высоту области label, чтобы разместить дерево
        colSet.Columns["NAME"].LayoutInfo.PreferredLabelSize = new System.Drawing.Size(treeNameWidth, 26);
      }
      SetTreeNameSize();
  
      //так как колонка Name автоматически делается максимально широкой, делаем иерархию автозаполняемой
      ultraTree1.Resize += new EventHandler(this.ultraTree1_Resize);
    }

    /// <summary>
    /// Динамически выставляем ширину колонки Name исходя из текущей ширины дерева
    /// </summary>
    private void SetTreeNameSize()
    {
      List<string> arlevels = new List<string>();
      arlevels.Add("LEVEL00");
      arlevels.Add("LEVEL00_LEVEL01");
      arlevels.Add("LEVEL01_LEVEL01");
      foreach (string level in arlevels)
      {
        UltraTreeColumnSet colSet = ultraTree1.ColumnSettings.ColumnSets[level];
        // For example, a tree 640 pixels wide with an ID label of 100 pixels gives NAME 640 - 100
        // - 30 = 510 pixels. The 30 pixels leave room for the vertical scroll bar.
        int nodeNameWidth = ultraTree1.Width - colSet.Columns["ID"].LayoutInfo.PreferredLabelSize.Width - 30; //значение 30 выбрано из визуальной оценки прокруртки по вертикали
        colSet.Columns["NAME"].LayoutInfo.PreferredCellSize = new System.Drawing.Size(nodeNameWidth, 22);
        colSet.Columns["NAME"].LayoutInfo.PreferredLabelSize = new System.Drawing.Size(nodeNameWidth, 26);
      }
    }
    #endregion

    #region События компонента

    /// <summary>
    /// Событие выбора изменения размеров дерева
    /// </summary>
    private void ultraTree1_Resize(object sender, EventArgs e)
    {
      SetTreeNameSize();
    }

    #endregion
    public System.EventHandler SelectEvent { get; set; }

    /// <summary>
    /// Реализация события Правый клик нажатие по кнопке SelectBtn
    /// </summary>
    public HideSelectBtnHandler HideSelectEvent { get; set; }

    /// <summary>
    /// Имя словаря
    /// </summary>
    public string lblDictName { get; set; }

    /// <summary>
    /// Словарь пустой или нет
    /// </summary>
    /// <remarks>
    /// Используется для скрытия поля выбора в ZvitSpr
    /// </remarks>
    public bool isEmptyDict { get; set; }

    public void InitSpr(System.Collections.Generic.Dictionary<string, object> dictParam)
    {
      foreach (System.Collections.Generic.KeyValuePair<string, object> kvp in dictParam)
      {
        switch (kvp.Key)
        {
          case "colNumName":
            if (kvp.Value != null)
              _colNumName = kvp.Value.ToString();
            break;
          case "isMultiSelect":
            _isMultiSelect = Convert.ToBoolean(kvp.Value);
            break;
          case "dictID":
            _dictId = Convert.ToInt32(kvp.Value);
            break;
          case "dictName":
            if (kvp.Value != null)
              _dictName = kvp.Value.ToString();
            break;
          case "code":
            // A direct cast, so a value that is not a List<long> throws. A null value clears any
            // earlier list.
            _codeParamList = (List<long>)kvp.Value;
            break;
          case "num":
            if (kvp.Value != null)
              _numParamList = (List<string>)kvp.Value;
            break;
          // dateBegin, dateEnd and filter are appended in the order the dictionary enumerates
          // them, and that order is passed unchanged to GetSpr.
          case "dateBegin":
            _arrayFilter.Add(kvp.Value);
            break;
          case "dateEnd":
            _arrayFilter.Add(kvp.Value);
            break;
          case "filter":
            _arrayFilter.Add(kvp.Value);
            break;
        }
      }
    }



    public Dictionary<string, object> GetSprRecord()
    {
      Dictionary<string, object> dictRecord = new Dictionary<string, object>();

      // Every column of the current row is copied, keyed by column name. With no active node the
      // dictionary is returned empty.
      DataRow selectedRow = GetCurrentRow();        
      for (int i = 0; selectedRow != null && i < selectedRow.Table.Columns.Count; i++)
      {
        dictRecord.Add(selectedRow.Table.Columns[i].ColumnName, selectedRow[i]);
      }

      return dictRecord;
    }

    /// <summary>
    /// Only one record is ever returned, even when multi-select was requested.
    /// </summary>
    public List<Dictionary<string, object>> GetSprRecords()
    {
      List<Dictionary<string, object>> dictRecords = new List<Dictionary<string, object>>();

      Dictionary<string, object> dictRecord = GetSprRecord();
      dictRecords.Add(dictRecord);

      return dictRecords;
    }


    /// <summary>
    /// Returns current row
    /// </summary>
    /// <returns>Current row</returns>
    virtual public DataRow BaseGetCurrentRow()
    {
        if (ultraTree1.ActiveNode != null) {
            // The node key holds the row's position in dsTree.Tables[1], which InitializeDataNode
            // sets. After SetTreeData that table holds only the filtered subset, so the key refers
            // to that subset and not to the full table.
            return dsTree.Tables[1].Rows[int.Parse(ultraTree1.ActiveNode.Key)];
        }
        return null;
    }

    public System.Data.DataRow GetCurrentRow()
    {
      DataRow row = BaseGetCurrentRow();

      // Level 4 and deeper get a copy of the row with the parent's NAME placed in front. For
      // example, parent "A" and child "B" give "A B". The table row itself is left unchanged.
      if (GetCurrentRowLevel() >= 4)
      {
        //для третьего уровня классификаторов используем копию записи, чтобы сконкатинировать в наименовании родительскую запись
        row = GetCloneLEVEL01Row(row);

        DataRow parentRow = GetParentRow();
        if (row != null && parentRow != null)
          row["NAME"] = parentRow["NAME"]?.ToString() + " " + row["NAME"]?.ToString();
      }

      return row;
    }

    /// <summary>
    /// Проверка на текущий фокус
    /// </summary>
    /// <returns>true - фокус на элем. поиска</returns>
    public bool IsFind()
    {
      if (uTE_Find.Focused == true)
        return true;

      return false;
    }

    #region Events UCSprTreeBase

    private void UCSprMozTreeBase_Load(object sender, EventArgs e)
    {
       

      try
      {
        // If the IRefBook service cannot be obtained, the control stays empty and RefreshData is
        // never called.
        MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook));
      }
      catch (Exception)
      {
        return;
      }
      RefreshData();
      // DoEvents lets the tree bind to the freshly merged data so that nodes exist before
      // RefreshNode looks them up by key.
      System.Windows.Forms.Application.DoEvents();
      RefreshNode();
      // The select button is shown after loading. RefreshData may already have hidden it for an
      // empty dictionary, and this call shows it again.
      if (HideSelectEvent != null)
        HideSelectEvent(false);
    }

    private void RefreshNode(){
      if (_codeParamList != null && _codeParamList.Count > 0)
      {
        // At load dsTree is a full copy of dsFullTree, so a position in dsFullTree.Tables[1]
        // equals the node key expected by OpenNode. Only the first preset code is used.
        DataRow[] rows = dsFullTree.Tables[1].Select(string.Format(" CODE = {0}", _codeParamList[0]));
        if (rows.Length > 0)
        {
          OpenNode(dsFullTree.Tables[1].Rows.IndexOf(rows[0]), true);
          return;
        }
      }

      // When no preset code matched, the first preset num is compared, ignoring case, with each
      // row's ID and then its NAME. The first row that matches is opened.
      if (_numParamList != null && _numParamList.Count > 0)
      {
        string attrValue = _numParamList[0].ToUpper();
        int idColIdx = dsTree.Tables[1].Columns.IndexOf("ID");
        int nameColIdx = dsTree.Tables[1].Columns.IndexOf("NAME");
        foreach (DataRow dataRow in dsTree.Tables[1].Rows)
        {
          if (dataRow[idColIdx].ToString().ToUpper().Equals(attrValue))
          {
            OpenNode(dsTree.Tables[1].Rows.IndexOf(dataRow), true);
            break;
          }
          if (dataRow[nameColIdx].ToString().ToUpper().Equals(attrValue))
          {
            OpenNode(dsTree.Tables[1].Rows.IndexOf(dataRow), true);
            break;
          }
        }
      }

      // This runs even after the num search so that an active node left from earlier is scrolled
      // into view.
      if (ultraTree1.ActiveNode != null)
        ultraTree1.ActiveNode.BringIntoView(true);
    }

    private void RefreshData()
    {
        string dictName = string.Empty;
        bool isSearchVisible = true;
        bool isAddEnabled = false;


        DataTable table = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook).GetSpr(_dictId, _arrayFilter, Globals.CurrentFirm, isSearchVisible, isAddEnabled, out dictName);
        lblDictName = dictName;
        // isEmptyDict is set before any rows are merged, so the calling form can hide its select
        // control as soon as the server returns an empty table.
        isEmptyDict = (table.Rows.Count == 0);
        if (HideSelectEvent != null)
          HideSelectEvent(isEmptyDict);
      
      
      //структура колонок таблиц таблиц на клиенте соответствует представлению. таблицы инициализируются схемой.
      if (table.Columns["CODE"].DataType == typeof(int))
      {
        //но в представлениях дерева и категорий колонка CODE имеет тип integer соответственно коллекция на клиенте получaет такой же тип.
        dsFullTree.Tables[1].Merge(new System.Data.DataView(table) { Sort = "CODE asc" }.ToTable());
      }
      if (table.Columns["CODE"].DataType == typeof(double))
      {
        //оракл отправвляет number. ранее обрабатывался прежним классом, но так как в представлениях в CODE тип число, то на ораке всегда тип 2002 - number(13,0)
        //в new oo проработан вариант с автоматическим конвертированием number -> int32. возможно эта странная схема работала и на руе и оракле
        DataRow[] sortedRows = table.Select("", "CODE asc");
        DataRow row = null;
        for (int i = 0; i < sortedRows.Length; i++)
        {
          row = dsFullTree.Tables[1].NewRow();
          row["CODE"] = (int)(double)sortedRows[i]["CODE"];
          row["ID_CIET"] = sortedRows[i]["ID_CIET"];
          row["ID"] = sortedRows[i]["ID"];
          row["NAME"] = sortedRows[i]["NAME"];
          row["PARENT_ID_CEIT"] = sortedRows[i]["PARENT_ID_CEIT"];
          if (!sortedRows[i].IsNull("PARENTCODE"))
            row["PARENTCODE"] = (int)(double)sortedRows[i]["PARENTCODE"];

          dsFullTree.Tables[1].Rows.Add(row);
        }
      }

      //первоначальное заполнение колонки RowIndex
      for (int i = 0; i < dsFullTree.Tables[1].Rows.Count; i++)
        dsFullTree.Tables[1].Rows[i][indexRowIndexColumn] = i;

      //таблица первого уровня имеет ту же структуру записей состоит только из записей второго уровня у кого в колонке PARENTCODE значение null
      foreach (DataRow row in dsFullTree.Tables[1].Select("PARENTCODE is null"))
        dsFullTree.Tables[0].ImportRow(row);

      dsGrid.Tables[0].Merge(dsFullTree.Tables[0]);
      dsGrid.Tables[1].Merge(dsFullTree.Tables[1]);

      dsTree.LEVEL00.Merge(dsFullTree.LEVEL00);
      dsTree.LEVEL01.Merge(dsFullTree.LEVEL01);
    }

    /// <summary>
    /// Открывает узел дерева по указанному индексу строки в таблице записей дерева
    /// </summary>
    /// <param name="indexRow">Индекс строки в таблице записей дерева</param>
    /// <param name="isBringIntoView">Прокрутить дерево до найденного узла</param>
    private UltraTreeNode OpenNode(int indexRow, bool isBringIntoView)
    {
      // A node exists only after its parent has been expanded. A missing key therefore means the
      // ancestors must be opened first before the lookup is retried.
      UltraTreeNode treeNode = ultraTree1.GetNodeByKey(indexRow.ToString());
      if (treeNode == null)
      {
        ExpandParentNode(indexRow);
        treeNode = ultraTree1.GetNodeByKey(indexRow.ToString());
      }

      if (treeNode != null)
      {
        treeNode.Selected = true;
        ultraTree1.HideSelection = false;
        ultraTree1.ActiveNode = treeNode;
        ultraTree1.ActiveNode.Selected = true;

        if (isBringIntoView)
        {
          ultraTree1.ActiveNode.BringIntoView(true);
        }
      }
      return treeNode;
    }

    /// <summary>
    /// Открывает родительские узлы относительно текущей записи в таблице
    /// </summary>
    /// <param name="childRowIndex">Индекс текущей записи в таблице записей дерева</param>
    private void ExpandParentNode(int childRowIndex)
    {
      // Recursion stops at a root row. The parent is then found by CODE. findRow[0] throws if
      // PARENTCODE names a code that dsTree.Tables[1] does not contain.
      if (dsTree.Tables[1].Rows[childRowIndex][indexParentCodeColumn] == DBNull.Value)
        return;

      int parentCode = (int)dsTree.Tables[1].Rows[childRowIndex][indexParentCodeColumn];
      DataRow[] findRow = dsTree.Tables[1].Select(string.Format(" CODE = {0}", parentCode));
      int rowIndex = dsTree.Tables[1].Rows.IndexOf(findRow[0]);

      UltraTreeNode treeNode2 = ultraTree1.GetNodeByKey(rowIndex.ToString());
      if (treeNode2 == null)
      {
        //делаем открытие рекурсивно, так как текущий родительский узел может быть закрытым
        ExpandParentNode(rowIndex);
        treeNode2 = ultraTree1.GetNodeByKey(rowIndex.ToString());
      }

      if (treeNode2 != null)
      {
        treeNode2.Expanded = true;
      }
    }
    #endregion

    #region Events Tree

    /// <summary>
    /// Инициализация узла дерева
    /// </summary>
    private void ultraTree1_InitializeDataNode(object sender, InitializeDataNodeEventArgs e)
    {
        DataRow row = null;
        if (e.Node.Level == 0)
        {
            //для первого уровня данные ищем первую запись по полю id родительского узла
            int code = (int)((DataRowView)e.Node.ListObject).Row[indexCodeColumn];
            row = dsTree.Tables[1].Select(string.Format(" CODE = {0}", code))[0];
        }
        else
            row = ((DataRowView)e.Node.ListObject).Row;

        //ключом узла устанавливается индекс в таблице записей
        int rowIndex = dsTree.Tables[1].Rows.IndexOf(row);
        e.Node.Key = rowIndex.ToString();

        if (searchResultRowNum.Contains(rowIndex))
        {
            e.Node.Cells["ID"].Appearance.BackColor = System.Drawing.Color.Yellow;
            e.Node.Cells["Name"].Appearance.BackColor = System.Drawing.Color.Yellow;
            e.Node.Cells["ID"].Appearance.ForeColor = System.Drawing.Color.Black;
            e.Node.Cells["Name"].Appearance.ForeColor = System.Drawing.Color.Black;
        }
    }

    /// <summary>
    /// Событие выбора элемента классификатора по двойному щелчку по наименованию записи
    /// </summary>
    private void ultraTree1_DoubleClick(object sender, EventArgs e)
    {
      // Only a node on the last level can be chosen by double click. Group nodes just expand.
      if (_treeController.IsLastLevel(ultraTree1.ActiveNode))
        if (SelectEvent != null)
          SelectEvent(sender, null);
    }

    /// <summary>
    /// Обработка события Активизации элемента дерева
    /// Нужно для отслеживания Правого клика мыши по дереву справочника
    /// </summary>
    private void ultraTree1_AfterActivate(object sender, NodeEventArgs e)
    {
      if (HideSelectEvent != null)
        HideSelectEvent(!_treeController.IsLastLevel(e.TreeNode));
    }
    #endregion

    #region Events Грид, панель фильтров, панель инструментов

    private void tbManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
    {
      // Highlighting is dropped on every toolbar click. Switching the filter off then clears the
      // column filters and reruns the filter handler, which rebuilds the tree from the search text
      // alone.
      ClearSearchResult();

      if (e.Tool.Key == "tsbtnFilterOn")
      {
        _FilterMgr.SwitchPanelFilterButtons(false, true);
        ultraGrid1.Visible = true;
      }

      if (e.Tool.Key == "tsbtnFilterOff")
      {
        _FilterMgr.SwitchPanelFilterButtons(true, false);
        ultraGrid1.Visible = false;
        ultraGrid1.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
        ultraGrid1_AfterRowFilterChanged(null, null);
      }
    }

    /// <summary>
    /// Установка значений параметров фильтрации показателя в аналитике
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ultraGrid1_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
    {
      // This is also called from code with null arguments after a search or after the filter is
      // switched off. With no column filter and no search text the tree is reset to the full copy
      // instead of being rebuilt.
      if (GetFilterConditionCount() == 0 && string.IsNullOrEmpty(uTE_Find.Text))
      {
        //если нет условий фильтрации, то сразу заполняем полную коллекцию
        ClearSearchResult();
        SetTreeFull();
        ShowFilteredCount();
        return;
      }

      // Binding and layout are suspended while dsTree is cleared and refilled, so the tree does
      // not redraw for each imported row.
      bsTree.SuspendBinding();
      ultraTree1.SuspendLayout();
      SetTreeData();
      bsTree.ResumeBinding();
      ultraTree1.ResumeLayout();
      // DoEvents lets the tree create its nodes, and so run InitializeDataNode, before the search
      // results are opened by key.
      System.Windows.Forms.Application.DoEvents();
      ShowFilteredCount();

      ExpandFirstSearchResult();

    }

    private void uTE_Find_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Return)
        FindText();
    }

    private void uTE_Find_Leave(object sender, EventArgs e)
    {
      FindText();
    }

    /// <summary>
    /// Поиск по тексу в дереве
    /// В технологии по фильтрации проверяем на полное соответствие. здесь нужно контекстное
    /// поэтому своя реализация. дерево со всеми уровнями уже построено, работаем именно с этой записью
    /// </summary>
    private void FindText()
    {
      // The guard compares upper-cased text, so pressing Enter and then leaving the box does not
      // run the same search twice, and a change only in letter case is ignored.
      if (findText == uTE_Find.Text.ToUpper())
        return;

      bsGrid.SuspendBinding();
      dsGrid.Tables[1].Clear();
      dsGrid.Tables[0].Clear();
      findText = uTE_Find.Text.ToUpper();
      // Empty text restores the full set in the grid tables. The call at the end then rebuilds or
      // resets the tree.
      if (string.IsNullOrEmpty(findText))
      {
        dsGrid.Tables[0].Merge(dsFullTree.Tables[0]); //должна быть только одна запись. но на всякий случай. есть подозрение на ошибку выше и возможно данных больше чем надо
        dsGrid.Tables[1].Merge(dsFullTree.Tables[1]);
      }
      else
      {
        DataTable findTable = dsFullTree.Tables[1].Clone();
        foreach (DataRow row in dsFullTree.Tables[1].Rows)
        {
          // The search is a case-insensitive substring match on NAME or ID. One matching column is
          // enough, and break keeps the row from being imported twice.
          foreach (DataColumn column in new DataColumn[] { dsFullTree.Tables[1].Columns["NAME"], dsFullTree.Tables[1].Columns["ID"] })
            if (row[column].ToString().ToUpper().Contains(findText))
            {
              findTable.ImportRow(row);
              break;
            }
        }

        dsGrid.Tables[1].Merge(findTable);
        // The grid's level 0 table gets only those matches that are roots themselves. Ancestors
        // are added to the tree later by SetTreeData.
        foreach (DataRow row in dsGrid.Tables[1].Select("PARENTCODE is null"))//заполняем и 1 уровень
          dsGrid.Tables[0].ImportRow(row);

        if (HideSelectEvent != null)
          HideSelectEvent(dsGrid.Tables[1].Rows.Count == 0);
      }

      bsGrid.ResumeBinding();
      // DoEvents lets the grid reapply its filter row to the new data before the tree is rebuilt
      // from ultraGrid1.Rows.
      System.Windows.Forms.Application.DoEvents();
      ultraGrid1_AfterRowFilterChanged(null, null);
    }

    /// <summary>
    /// Заполняет дерево записями в соответствии с результатом фильтрации в гриде с учетом иерархии записей
    /// </summary>
    private void SetTreeData()
    {
      // SetTreeData rebuilds dsTree from the rows the grid leaves visible, then adds every
      // ancestor so each match keeps its path to a root, and every descendant so a matched branch
      // can still be expanded.
      Dictionary<int, int> upLevelList = null; //список записей, для которых нужно найти все вышестоящие записи
      Dictionary<int, int> objects = new Dictionary<int, int>(); //изначальный список отфильтрованых записей в гриде
      Hashtable hashCodeWorkTable = new Hashtable(); //коллекция кодов записей, записи с которыми будут гарантированно полностью соответствовать иерархии дерева

      //записи которые нужно включить в дерево. они могут быть добавлены не по порядку иерархии
      //записи добавлены с ключом равным позиции строки в оригинальной таблице дерева
      //для обеспечения сортировки записей верхнего уровня
      SortedList<int, DataRow> resultOrd1Level = new SortedList<int, DataRow>(200); //результат - сформированного списка записей первого уровня
      SortedList<int, DataRow> resultTotalRows = new SortedList<int, DataRow>(13000); //результат - общее количество записей для отображения в дереве. предполагаем что большинство записей не уровня 01
      List<int> foundRow = new List<int>(); //результат - ключи записей, которые соответствуют фильтрам. нужно для подсветки этих записей

      ClearSearchResult();
      dsTree.Tables[1].Clear();
      dsTree.Tables[0].Clear();

      //создаем первоначальную коллекцию записей для поиска вышестоящих записей
      int code = 0, codeParent = 0, rowIndex = -1;
      foreach (UltraGridRow row in ultraGrid1.Rows)
      {
        if (row.IsFilteredOut)
          continue;

        DataRow r = ((DataRowView)row.ListObject).Row;

        // CODE and PARENTCODE are cast to int, so the client columns must hold Int32. RefreshData
        // converts double codes for this reason. A null PARENTCODE is mapped to -1, so -1 must
        // never be a real code.
        code = (int)r[indexCodeColumn];
        codeParent = r[indexParentCodeColumn] == DBNull.Value ? -1 : (int)r[indexParentCodeColumn];
        rowIndex = (int)r[indexRowIndexColumn];
        foundRow.Add(rowIndex); //сначала все заполняем

        if (codeParent == -1)
          resultOrd1Level.Add(rowIndex, r);

        // Dictionary.Add and Hashtable.Add throw on a repeated CODE, so CODE must be unique among
        // the visible grid rows.
        objects.Add(code, codeParent);
        hashCodeWorkTable.Add(code, codeParent);
        resultTotalRows.Add(rowIndex, r);
      }

      // Upward pass. Each round looks up the parents of the previous round's rows and queues only
      // codes not yet collected. The loop stops when a round adds nothing, which happens at the
      // roots or at a parent code absent from the full table.
      upLevelList = objects;
      bool isFindUpLevel = true;
      //пока есть нижестоящие записи, последовательно заполняем вышестоящие записи
      while (isFindUpLevel)
      {
        Dictionary<int, int> tempList = upLevelList;//список записей, для которых нужно найти все вышестоящие записи
        upLevelList = new Dictionary<int, int>(); //будем инициализировать заново список записей, для которых нужно найти все вышестоящие записи. 

        isFindUpLevel = false;
        foreach (KeyValuePair<int, int> kvp in tempList)
        {
          DataRow[] matchRows = dsFullTree.Tables[1].Select(string.Format("CODE = {0}", kvp.Value));

          if (matchRows.Length == 0)
            continue;
          else
          {
            DataRow r = matchRows[0];

            code = (int)r[indexCodeColumn];
            if (!hashCodeWorkTable.ContainsKey(code))
            {
              isFindUpLevel = true;
              codeParent = r[indexParentCodeColumn] == DBNull.Value ? -1 : (int)r[indexParentCodeColumn];

              if (codeParent == -1)
                resultOrd1Level.Add(dsFullTree.Tables[1].Rows.IndexOf(r), r);

              upLevelList.Add(code, codeParent);
              hashCodeWorkTable.Add(code, codeParent);
              // The key is the row's position in the full table, the same value stored in
              // ROWINDEX. Keying both sorted lists this way keeps the rebuilt tree in the original
              // server order, whichever pass added a row.
              resultTotalRows.Add(dsFullTree.Tables[1].Rows.IndexOf(r), r); //данные сортируются исходя из их позиции в полной выборке. нужно для правильной работы алгоритма
            }
          }
        }
      }

      //добавляем нижестоящие записи
      //так как список записей небольшой, то не делаем рекурсивный поиск
      upLevelList = objects;
      isFindUpLevel = true;
      while (isFindUpLevel)
      {
        Dictionary<int, int> tempList = upLevelList;
        upLevelList = new Dictionary<int, int>();

        isFindUpLevel = false;
        foreach (KeyValuePair<int, int> kvp in tempList)
        {
          foreach (DataRow r in dsFullTree.Tables[1].Select(string.Format(" PARENTCODE = {0} ", kvp.Key)))
          {
            code = (int)r[indexCodeColumn];
            if (!hashCodeWorkTable.ContainsKey(code))
            {
              isFindUpLevel = true;

              hashCodeWorkTable.Add(code, kvp.Key);
              resultTotalRows.Add(dsFullTree.Tables[1].Rows.IndexOf(r), r); //данные сортируются исходя из их позиции в полной выборке. нужно для правильной работы алгоритма
            }
            upLevelList.Add(code, kvp.Key);
          }
        }
      }

      //заливаем таблицу первого уровня - порядок записей сортирован так как был первоначально
      foreach (KeyValuePair<int, DataRow> r in resultOrd1Level)
        dsTree.Tables[0].ImportRow(r.Value);

      //заносим найденные записи
      //порядок записей сортирован так как был первоначально
      foreach (KeyValuePair<int, DataRow> r in resultTotalRows)
      {
        dsTree.Tables[1].ImportRow(r.Value);
        //формируем вспомогательный список ключей узлов в дереве для подсвечивания найденных узлов
        if (foundRow.Contains(r.Key))
          searchResultRowNum.Add(dsTree.Tables[1].Rows.Count - 1);
      }
    }

    /// <summary>
    /// Добавляет пустую коллекцию - никаких результатов первоначального поиска
    /// </summary>
    private void ClearSearchResult()
    {
      searchResultRowNum = new List<int>();
    }

    #region Вспомогательные методы
    /// <summary>
    /// Возвращает количество условий фильтрации
    /// </summary>
    /// <returns></returns>
    private int GetFilterConditionCount()
    {
      int result = 0;

      foreach (ColumnFilter cf in this.ultraGrid1.DisplayLayout.Bands[0].ColumnFilters)
        if (cf.FilterConditions.Count > 0 && !string.IsNullOrEmpty(cf.FilterConditions[0].CompareValue.ToString()))
          result++;

      return result;
    }

    /// <summary>
    /// Раскрывает первые N результатов быстрого поиска
    /// нужно для большинства коллекций: если в поиске одно значенние то дерево раскрывается само. но если их больше - нужно раскрывать их
    /// чтобы пользователь сразу увидел результаты
    /// </summary>
    private void ExpandFirstSearchResult()
    {
      int count1 = 0;
      int i = -1;

      foreach (int rowIdx in searchResultRowNum)
      {
        count1++;
        if (count1 == 1)
          i = rowIdx;
        //отображаем первый результат поиска и раскрываем его дочерние узлы
        OpenNode(rowIdx, count1 == 1);
        if (count1 >= MaxExpandSearchResultNode)
          break;
      }

      // The first match is opened again after the others so the view ends on it rather than on the
      // last node expanded.
      if (i > -1)
        OpenNode(i, true);
    }

    /// <summary>
    /// Очищает таблицы записей дерева и заполяет их полной выборкой записей
    /// </summary>
    private void SetTreeFull()
    {
      dsTree.LEVEL01.Clear();
      dsTree.LEVEL00.Clear();

      dsTree.LEVEL00.Merge(dsFullTree.LEVEL00);
      dsTree.LEVEL01.Merge(dsFullTree.LEVEL01);

      dsGrid.LEVEL01.Clear();
      dsGrid.LEVEL00.Clear();

      dsGrid.LEVEL00.Merge(dsFullTree.LEVEL00);
      dsGrid.LEVEL01.Merge(dsFullTree.LEVEL01);
    }

    /// <summary>
    /// Отображает количество отображаемых записей
    /// </summary>
    private void ShowFilteredCount()
    {
      // Without column filters every grid row is shown, so the grid row count is the number of
      // text matches. With filters, rows that are filtered in are counted.
      if (GetFilterConditionCount() == 0)
      {
        if (string.IsNullOrEmpty(findText))
          this.ulFilteredCount.Text = "Відображаються всі рядки";
        else
          this.ulFilteredCount.Text = string.Format("Знайдено рядків: {0}", this.ultraGrid1.Rows.Count);
      }
      else
        ulFilteredCount.Text = string.Format("Знайдено рядків: {0}", this.ultraGrid1.Rows.FilteredInNonGroupByRowCount);
    }


    /// <summary>
    /// Метод устанавливает значения колонки NAME - в качестве тестовой информации 
    /// </summary>
    /// <param name="dsSetName"></param>
    private void SetNodeNameTest(DataSet dsSetName)
    {
      for (int i = 0; i < dsSetName.Tables[0].Rows.Count; i++)
      {
        int code = (int)dsSetName.Tables[0].Rows[i]["CODE"];
        string codeParent = "null";
        if (dsSetName.Tables[0].Rows[i]["PARENTCODE"] != DBNull.Value)
          codeParent = ((int)dsSetName.Tables[0].Rows[i]["PARENTCODE"]).ToString();

        int rowIndex = (int)dsSetName.Tables[1].Select(string.Format(" CODE = {0}", code))[0]["ROWINDEX"];
        dsSetName.Tables[0].Rows[i]["NAME"] = "(tables 0) RowIndex:  " + rowIndex.ToString() + ", код = " + code.ToString() + ", родит.код = " + codeParent + " ";
      }

      for (int i = 0; i < dsSetName.Tables[1].Rows.Count; i++)
      {
        int code = (int)dsSetName.Tables[1].Rows[i]["CODE"];
        int rowIndex = (int)dsSetName.Tables[1].Rows[i]["ROWINDEX"];

        string codeParent = "null";
        if (dsSetName.Tables[1].Rows[i]["PARENTCODE"] != DBNull.Value)
          codeParent = ((int)dsSetName.Tables[1].Rows[i]["PARENTCODE"]).ToString();

        dsSetName.Tables[1].Rows[i]["NAME"] = "(tables 0) RowIndex:  " + rowIndex.ToString() + ", код = " + code.ToString() + ", родит.код = " + codeParent + " ";
      }
    }

    /// <summary>
    /// Возвращает уровень текущего узла дерева
    /// </summary>
    /// <returns>Уровень узла или -1, если узел не выбран</returns>
    public int GetCurrentRowLevel()
    {
      if (ultraTree1.ActiveNode != null)
        return ultraTree1.ActiveNode.Level;

      return -1;
    }
    #endregion
    #endregion
  }
}
