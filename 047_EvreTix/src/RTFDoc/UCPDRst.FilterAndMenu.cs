/*
 * Turns the register grid's column filters into filter conditions and a state/status selection,
 * sets which toolbar and menu commands show from user permissions, and gathers selected grid rows
 * for bulk document commands. The filter handler rebuilds _FilterConditionList and
 * _MultiCoveringItem on every filter change. When _NotUseFilterationByGrid is set, it then runs
 * PerformFilterStage3 while detached from its own event. UpdateMenuStatusEnabled checks each named
 * tool against a permission and recomputes the parent menu of its command group. GetDocInfoList
 * feeds the document commands and also stores the card codes of the rows next to the selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.DocFlow;
using ZvitInterface.RTFDoc;

using EvreTix.Doc.DocProps;


using ZvitClientInterface;
using Infragistics.Win.UltraWinTree;
using ZvitData;
using static ZvitData.RTFDocDS;
using ZvitDocFlowInterface;
using System.Linq;

namespace EvreTix.RTFDoc
{
  public partial class UCPDRst : UserControl, IRTFGalsaRix, ITabUserControl, ITabUserControl4, ITabUserControl2, ITabPropsDocEditAdapter, ITabUserClose
  {
    /// <summary>
    /// Runs before the grid applies a filter change and rebuilds the filter conditions from all
    /// band-0 column filters, taking the incoming filter for the column being edited.
    /// </summary>
    private void ugRst_BeforeRowFilterChanged(object sender, BeforeRowFilterChangedEventArgs e)
    {
      // Both collections are rebuilt from scratch, so conditions from earlier filter states never
      // carry over.
      _FilterConditionList.Clear();
      _MultiCoveringItem.Clear();
      ColumnFiltersCollection filterCol = ugRst.DisplayLayout.Bands[0].ColumnFilters;
      PDRstNavParams filterItems = null;
      foreach (ColumnFilter clmFltr in filterCol)
      {
        ColumnFilter curFilter = null;
        // The grid has not applied the new filter yet, so the edited column's conditions come from
        // the event arguments, not from the column's filter collection.
        if (clmFltr.Column.Key == e.NewColumnFilter.Column.Key)
          curFilter = e.NewColumnFilter;
        else
          curFilter = clmFltr;
        if (curFilter.FilterConditions != null)
        {
          bool stateprocessed = false;
          bool statusprocessed = false;
          bool naklProcessed = false;

          foreach (FilterCondition tn in curFilter.FilterConditions)
          {
            // The grid operator is converted to the custom operator through its name; operators
            // with no custom counterpart are screened out further down before any generic
            // condition is added.
            var enumType = typeof(FilterComparisionOperator);
            var comprator = (CustomFilterComparisionOperator)Enum.Parse(enumType,
              tn.ComparisionOperator.ToString());
            if (clmFltr.Column.DataType == typeof(DateTime) && tn.CompareValue != null)
            {
              //если реализуется поиск по дате
              DateTime dt;
              if (DateTime.TryParse(tn.CompareValue.ToString(), out dt))
              {
                // A value with no time of day is taken to mean a whole calendar day rather than
                // one instant.
                if (dt.Hour == 0 && dt.Minute == 0 && dt.Second == 0)
                {// если время в дате отсекается
                  if (tn.ComparisionOperator == FilterComparisionOperator.Equals)
                  {
                    // Equals on a midnight value D becomes two conditions, D <= value and value <
                    // D plus one day, so every time within that day matches.
                    _FilterConditionList.Add(new PrimaryDocsFilterCondition() { CompareName = tn.Column.Key, 
                      CompareOperator = CustomFilterComparisionOperator.GreaterThanOrEqualTo, CompareValue = dt });
                    _FilterConditionList.Add(new PrimaryDocsFilterCondition() { CompareName = tn.Column.Key, 
                      CompareOperator = CustomFilterComparisionOperator.LessThan, CompareValue = dt.AddDays(1) });

                    // The column's own grid filter is replaced with the same day range and the
                    // event is cancelled, so the grid shows the range instead of an exact match on
                    // midnight.
                    clmFltr.FilterConditions.Clear();
                    clmFltr.FilterConditions.Add(new FilterCondition(FilterComparisionOperator.GreaterThanOrEqualTo,
                      dt));
                    clmFltr.FilterConditions.Add(new FilterCondition(FilterComparisionOperator.LessThan,
                      dt.AddDays(1)));
                    e.Cancel = true;
                    continue;
                  }
                  else if (tn.ComparisionOperator == FilterComparisionOperator.NotEquals)
                  {
                    // NotEquals on a midnight value D becomes value < D and value >= D plus one
                    // day, the two sides outside that day.
                    _FilterConditionList.Add(new PrimaryDocsFilterCondition() { CompareName = tn.Column.Key, 
                      CompareOperator = CustomFilterComparisionOperator.LessThan, CompareValue = dt });
                    _FilterConditionList.Add(new PrimaryDocsFilterCondition() { CompareName = tn.Column.Key, 
                      CompareOperator = CustomFilterComparisionOperator.GreaterThanOrEqualTo, CompareValue = dt.AddDays(1) });

                    clmFltr.FilterConditions.Clear();
                    clmFltr.FilterConditions.Add(new FilterCondition(FilterComparisionOperator.LessThan,
                      dt));
                    clmFltr.FilterConditions.Add(new FilterCondition(FilterComparisionOperator.GreaterThanOrEqualTo,
                      dt.AddDays(1)));
                    e.Cancel = true;
                    continue;
                  }
                }
              }
            }

            // Text operators get asterisk wildcards, for example Contains with abc gives *abc*;
            // the EndsWith and StartsWith pairs get a single asterisk on the side the code adds.
            string compString = tn.CompareValue?.ToString();
            if (comprator == CustomFilterComparisionOperator.EndsWith || comprator == CustomFilterComparisionOperator.NotEndsWith)
              compString = string.Format("{0}*", tn.CompareValue);
            else if (comprator == CustomFilterComparisionOperator.StartsWith || comprator == CustomFilterComparisionOperator.NotStartsWith)
              compString = string.Format("*{0}", tn.CompareValue);
            else if (comprator == CustomFilterComparisionOperator.Contains || comprator == CustomFilterComparisionOperator.DoesNotContain)
              compString = string.Format("*{0}*", tn.CompareValue);


            // A null compare value skips the document type and state handling and goes straight to
            // the generic condition below.
            if (tn.CompareValue != null)
            {
              if (tn.Column.Key == "DOCTYPE")
              {
                //тип 
                TreeNodesCollection nodes = tvParts.Nodes;
                int iNode = 0;
                // Finds the first top-level tree node whose text contains the typed value,
                // ignoring case; for example, typing "akt" matches a node whose text contains
                // "AKT".
                while (iNode < nodes.Count && nodes[iNode].Text.ToUpper().IndexOf(tn.CompareValue.ToString().ToUpper()) == -1)
                  iNode++;
                // The node key holds the numeric document type; when no node matches, -255 is used
                // as the SDOCTYPE value.
                int iType = iNode < nodes.Count ? Convert.ToInt32(nodes[iNode].Key) : -255;
                _FilterConditionList.Add(new PrimaryDocsFilterCondition() { CompareName = "SDOCTYPE", 
                  CompareOperator = CustomFilterComparisionOperator.Equals, CompareValue = iType });
                continue;
              }
              else if (tn.Column.Key == "STAN")
              {
                // The state column only becomes a condition when grid-side filtering is switched
                // off; otherwise it is dropped here.
                if (!_NotUseFilterationByGrid) continue;
                //Стан обробки
                if (filterItems == null) filterItems = CurNavParams;
                // Each navigation entry whose NameOne contains the typed text adds its states,
                // statuses and invoice statuses to _MultiCoveringItem.
                foreach (KeyValuePair<PDRstFilter, PDNavFltrItem> ds in filterItems)
                {
                  string sv = tn.CompareValue.ToString().ToUpper();
                  if (ds.Value.NameOne.ToUpper().Contains(sv))
                  {
                    // Once one matching entry has a null list, that category is cleared and its
                    // flag is set, so later matches add nothing to it. For example, if the first
                    // match adds states and the second has null States, the states end up empty.
                    if (ds.Value.States != null && !stateprocessed)
                    {
                      foreach (DocSendStt v in ds.Value.States)
                        _MultiCoveringItem.AddState(v);
                    }
                    else
                    {
                      _MultiCoveringItem.ClearStates();
                      stateprocessed = true;
                    }

                    if (ds.Value.Statuses != null && !statusprocessed)
                      foreach (DocStatus stt in ds.Value.Statuses)
                        _MultiCoveringItem.AddStatus(stt);
                    else
                    {
                      _MultiCoveringItem.ClearStatuses();
                      statusprocessed = true;
                    }

                    if (ds.Value.NaklSendDpaStatuses != null && !naklProcessed)
                      foreach (NaklSendDpaStatus stt in ds.Value.NaklSendDpaStatuses)
                        _MultiCoveringItem.AddNaklStatus(stt);
                    else
                    {
                      _MultiCoveringItem.ClearNaklStts();
                      naklProcessed = true;
                    }
                  }
                }
                // The state column never goes through as a plain text condition.
                continue;
              }
            }

            // NNSTAN is never sent as a condition, and operators whose numeric value is not
            // defined in the custom operator type are skipped.
            if (tn.Column.Key != "NNSTAN" && 
              Enum.IsDefined(typeof(CustomFilterComparisionOperator), (int)tn.ComparisionOperator))
            {
              _FilterConditionList.Add(new PrimaryDocsFilterCondition() {  CompareName = tn.Column.Key,
                CompareOperator = comprator, CompareValue = compString });
            }
          }
        }
      }
      try
      {
        // The handler detaches itself while the filter stage runs, so filter changes made during
        // that stage do not re-enter it.
        ugRst.BeforeRowFilterChanged -= new BeforeRowFilterChangedEventHandler(ugRst_BeforeRowFilterChanged);
        if (_NotUseFilterationByGrid)
          PerformFilterStage3(true);
      }
      finally
      {
        // Reattached in finally so that an exception in the filter stage does not leave the grid
        // without this handler.
        ugRst.BeforeRowFilterChanged += new BeforeRowFilterChangedEventHandler(ugRst_BeforeRowFilterChanged);
      }
    }

    /// <summary>
    /// Shows or hides and enables or disables each named tool, following b unless a permission
    /// check for that tool fails. The parent menus of the send and add groups are kept visible only
    /// while one of their buttons is usable.
    /// </summary>
    public virtual void UpdateMenuStatusEnabled(bool b, params string[] menuItems)
    {
      // In auto-processing mode the menus are left as they are.
      if (_IsAutoProc) return;

      ToolBase tool = null;
      // In each array, the first key is the parent menu and the rest are the buttons under it.
      var orderByCommonGroups = new string[] { "sendPrimary", "sendPartner", "sendDPA" };
      var orderByCommonGroupsAdd = new string[] { "addprimarydoc", "addprnakl", "addprdodnakl", "addpr", "adduscdog" };

      foreach (string str in menuItems)
      {
        // A name is looked up as a menu item first and as a button tool if no menu item is found.
        ToolBase menuI = Client.Globals.MainWindow.GetMenuItemByName(str);
        if (menuI == null) menuI = Client.Globals.MainWindow.GetButtonToolByName(str);
        tool = menuI;
        if (tool != null)
        {
          // Null means no permission applies, so the tool simply follows b; true or false is the
          // result of the permission check.
          bool? UserAccessible = null;
          switch (str)
          {
            case "sendPartner": // Надіслати контрагенту
            case "send": // Надіслати документ контрагенту
              UserAccessible = IsUserAccessible(SettingsType.S_SEND_TO_COLLEAGUE);
              break;
            case "sendDPA": // "Надіслати до ДПС"
            case "NaklOp_5":
              UserAccessible = IsUserAccessible(SettingsType.S_SEND_TO_DPA);
              break;
            case "addprnakl": //Додати накладну + документи + ПД
            case "addprimarydoc": //Додати накладну + документи + ПД
              UserAccessible = IsUserAccessible(SettingsType.DOC_NA_ADD);
              break;
            case "addprdodnakl": //Додати первинний документ з накладної
              UserAccessible = IsUserAccessible(SettingsType.DOC_NA_ADD);
              break;
            case "addprdodonnakl":
              UserAccessible = IsUserAccessible(SettingsType.DOC_NA_ADD);
              break;
            case "addpr": // Додати первинний документ
              // In AEdit interop mode this button is hidden, and the rest of the loop body is
              // skipped for it, including the group recompute.
              if (Client.Globals.InteropMode == PrgInteropMode.AEdit)
              {
                tool.SharedProps.Visible = false;
                continue;
              }
              UserAccessible = IsUserAccessible(SettingsType.DOC_NA_ADD);
              break;
            case "copy": // Копiювати
              UserAccessible = IsUserAccessible(SettingsType.DOC_NA_ADD);
              break;
            case "edit": // Редагувати
              // With no current row there is no permission check, so edit follows b.
              if ((bsRst.Current == null)) break;

              RDRSTRow rSrt = (bsRst.Current as DataRowView).Row as RDRSTRow;

              if (IsNaklDoc(rSrt))
              {
                if (rSrt.SDOCTYPE == 10100)
                  UserAccessible = IsUserAccessible(SettingsType.DOC_NA_ADD);
                else
                  UserAccessible = IsUserAccessible(SettingsType.DOC_NA_ADD);
                break;
              }

              UserAccessible = IsUserAccessible(SettingsType.DOC_NA_ADD);
              break;
            case "del":// Видалити
              // Inside the recycle bin the delete permission applies; elsewhere the permission to
              // move to deleted applies.
              if (CurStateFilter.InRecycle)
                UserAccessible = IsUserAccessible(SettingsType.DOC_DEL);
              else
                UserAccessible = IsUserAccessible(SettingsType.DOC_MOVEDELETED);
              break;
            case "save_crypt_doc":
            case "export":
            case "save_crypt_doc2": //Сохранить документ для отправки
              UserAccessible = IsUserAccessible(SettingsType.DOC_EXPORT);
              break;
            case "importXMLPCKZVBZDI":
              UserAccessible = IsUserAccessible(SettingsType.DOC_IMPORT);
              break;
            case "print":// Печатать текущий документ
              UserAccessible = IsUserAccessible(SettingsType.DOC_PRINT);
               break;
            case "check_doc":
              if (bsRst.Current != null)
              {
                RDRSTRow rst = (bsRst.Current as DataRowView).Row as RDRSTRow;
                // Received documents need the value-sending permission; all other routes need the
                // logical-test permission.
                if (rst.ROUTE == (int)ISDocRoute.Recipient)
                  UserAccessible = IsUserAccessible(SettingsType.DOC_SENDSVALUE);
                else
                  UserAccessible = IsUserAccessible(SettingsType.DOC_SENDGETLOGICALTEST);
              }
              break;
            default: // Доступ пользователю разрешен
              break;
          }
          // A tool counts as part of a group when its owner is the group's parent key or its own
          // key is in the group array.
          ToolBase branch = tool.Owner as ToolBase;

          if ((branch != null && branch.Key == orderByCommonGroups[0]) ||
            Array.IndexOf(orderByCommonGroups, tool.Key) >= 0)
          {
            bool set = false;
            // The parent stays visible if any sibling button is visible, except that the tool
            // being processed does not count when it was just denied. For example, with
            // sendPartner hidden and sendDPA denied, set stays false and sendPrimary is hidden.
            for (int i = 1; i < orderByCommonGroups.Length; i++)
            {
              ToolBase toolTmp = Client.Globals.MainWindow.GetButtonToolByName(orderByCommonGroups[i]);
              if ((toolTmp != null) && toolTmp.SharedProps.Visible)
              {
                if (!(orderByCommonGroups[i] == str) || (!UserAccessible.HasValue) || (UserAccessible.Value))
                {
                  set = true;
                  break;
                }
              }
            }

            // The sibling visibility read above comes from before this tool's own visibility is
            // updated below.
            ToolBase tt = Client.Globals.MainWindow.GetMenuItemByName(orderByCommonGroups[0]);
            if (tt != null)
              tt.SharedProps.Visible = set;
          }
          else if ((branch != null && branch.Key == orderByCommonGroupsAdd[0]) ||
            (Array.IndexOf(orderByCommonGroupsAdd, tool.Key) >= 0))
          {
            bool set = false;
            for (int i = 1; i < orderByCommonGroupsAdd.Length; i++)
            {
              ToolBase toolTmp = Client.Globals.MainWindow.GetButtonToolByName(orderByCommonGroupsAdd[i]);
              if ((toolTmp != null) && toolTmp.SharedProps.Visible)
              {
                if (!(orderByCommonGroupsAdd[i] == str) || (!UserAccessible.HasValue) || (UserAccessible.Value))
                {
                  set = true;
                  break;
                }
              }
            }

            ToolBase tt = Client.Globals.MainWindow.GetMenuItemByName(orderByCommonGroupsAdd[0]);
            if (tt != null)
              tt.SharedProps.Visible = set;
          }
          // A failed permission check hides and disables the tool whatever b is.
          if (UserAccessible.HasValue && !UserAccessible.Value)
          {
            tool.SharedProps.Enabled = false;
            tool.SharedProps.Visible = false;
          }
          else
          {
            // Properties are written only when one of them differs from b.
            if (tool.SharedProps.Enabled != b || tool.SharedProps.Visible != b)
            {
              tool.SharedProps.Enabled = b;
              tool.SharedProps.Visible = b;
            }
          }
        }
      }
    }

    /// <summary>
    /// Recurses through nested group-by rows. A data row is collected when one of its cells is
    /// selected or active, or when it is the active row.
    /// </summary>
    void AddSelectedRows(UltraGridRow row, UltraGrid ug, List<UltraGridRow> lst)
    {
      // Only the first child band is searched. Nested group-by rows are recursed into, and data
      // rows are added in display order.
      if (row.ChildBands != null && (row.ChildBands[0].Rows.Count > 0))
        for (int v1 = 0; v1 < row.ChildBands[0].Rows.Count; v1++)
          if (row.ChildBands[0].Rows[v1].IsGroupByRow)
            AddSelectedRows(row.ChildBands[0].Rows[v1], ug, lst);
          else
            for (int v2 = 0; v2 < row.ChildBands[0].Rows[v1].Cells.Count; v2++)
              if (row.ChildBands[0].Rows[v1].Cells[v2].Selected || row.ChildBands[0].Rows[v1] == ug.ActiveRow || row.ChildBands[0].Rows[v1].Cells[v2] == ug.ActiveCell)
              {
                // The break adds the row once even when several of its cells are selected.
                lst.Add(row.ChildBands[0].Rows[v1]);
                break;
              }
    }

    /// <summary>
    /// Returns the selected or active data rows in display order. At top level a row also counts
    /// when the row itself is selected; inside groups only a selected cell, the active row or the
    /// active cell counts.
    /// </summary>
    private List<UltraGridRow> GetSelectedRows(UltraGrid ug)
    {
      List<UltraGridRow> lst = new List<UltraGridRow>();
      if (ug.Rows.Count > 0)
        for (int v1 = 0; v1 < ug.Rows.Count; v1++)
          if (ug.Rows[v1].IsGroupByRow)
            AddSelectedRows(ug.Rows[v1], ug, lst);
          else
            for (int v2 = 0; v2 < ug.Rows[v1].Cells.Count; v2++)
              if (ug.Rows[v1].Cells[v2].Selected || ug.Rows[v1].Selected || ug.Rows[v1] == ug.ActiveRow || ug.Rows[v1].Cells[v2] == ug.ActiveCell)
              {
                lst.Add(ug.Rows[v1]);
                break;
              }
      return lst;
    }

    protected virtual bool IsUserAccessible(SettingsType settType)
    {
      // Checks the permission against this control's AccessSettings.
      return PDRstUtils.IsUserAccessible(settType, AccessSettings);
    }

    protected virtual bool IsUserAccessible(SettingsType settType, bool showMsg)
    {
      // Same check, with showMsg and a fixed false passed to the utility.
      return PDRstUtils.IsUserAccessible(settType, AccessSettings, showMsg, false);
    }

    #region Формирование пакетов для ДПА

    public void send_to_1C_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      // Hands the selected documents to the utility's export routine.
      PDRstUtils.send_to_1C_Execute(GetDocInfoList());
    }

    #endregion

    #region Операции над документами

    public void groupby_action_Execute(ToolBase tool)
    {
      // A checked state button shows the group-by box. Unchecking it hides the box and clears the
      // sort indicators.
      bool f = (tool as StateButtonTool).Checked;
      ugRst.DisplayLayout.GroupByBox.Hidden = !f;
      if (!f)
      {
        UltraGridBand band = ugRst.DisplayLayout.Bands[0];
        // The loop relies on each reset removing that column from SortedColumns; otherwise it
        // would never end.
        while (band.SortedColumns.Count > 0)
          band.SortedColumns[0].SortIndicator = SortIndicator.None;
      }
    }

    public void check_doc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
    {
      // Without document subsystem access for DOC_SGL the check stops here; true is passed as the
      // third argument of the access call.
      if (!SubSystemAccess.IsAccess(SubSystems.Document,
        ZvitInterface.Adm.SettingsType.DOC_SGL, true))
        return;
      // The check is run for the year of the period date in _params.
      PDRstUtils.check_doc_Execute(GetDocInfoList(), _params.PerDate.Year, false);
    }

    #region Обработка выбранных документов

    /// <summary>
    /// Builds a DocInfo for each selected row that is backed by an RDRSTRow. It also stores the
    /// card codes of the rows just before and just after the selected block.
    /// </summary>
    private PDRstUtils.DocInfoList GetDocInfoList()
    {
      PDRstUtils.DocInfoList res = new PDRstUtils.DocInfoList();
      List<UltraGridRow> lst = SelectedGridRows;
      // Sentinels: the lowest index starts at int.MaxValue, the highest at 0, and the card codes
      // at -1 for "no neighbour".
      _RowBeforeDelSet = int.MaxValue;
      _RowAfterDelSet = 0;
      _CardCodeADS = -1;
      _CardCodeBDS = -1;
      if (lst != null)
        foreach (UltraGridRow row in lst)
        {
          if (row.ListObject != null)
          {
            RDRSTRow rw = ((DataRowView)row.ListObject).Row as RDRSTRow;
            if (rw != null)
            {
              // Row.Index is the position within the row's parent collection, which is why the
              // neighbours are looked up in that same collection below.
              if (row.Index > _RowAfterDelSet)
                _RowAfterDelSet = row.Index;
              if (row.Index < _RowBeforeDelSet)
                _RowBeforeDelSet = row.Index;
              res.Add(GetDocInfo(rw));
            }
          }
        }
      // With no usable rows, the index and card code fields keep their sentinel values.
      if (res.Count == 0)
        return res;
      // Moves one step out from each end of the block; for example, selected indices 3 and 5 give
      // neighbours at 2 and 6.
      _RowBeforeDelSet--;
      _RowAfterDelSet++;
      UltraGridGroupByRow grRow = null;
      if (lst.Count > 0)
      {
        UltraGridRow rr = lst[0];
        // Walks up from the first selected row to its nearest group-by ancestor, if there is one.
        while (rr.ParentRow != null)
        {
          if (rr is UltraGridGroupByRow)
            break;
          else
            rr = rr.ParentRow;
        }
        grRow = rr as UltraGridGroupByRow;
      }
      // Inside a grouped view the neighbours come from the group's rows, otherwise from the
      // top-level grid rows.
      RowsCollection rows = grRow != null ? grRow.Rows : ugRst.Rows;
      RDRSTRow rr1;
      // A block starting at index 0 gives -1 here, so no "before" card code is recorded.
      if ((_RowBeforeDelSet >= 0) && (rows[_RowBeforeDelSet].ListObject != null))
      {
        rr1 = (rows[_RowBeforeDelSet].ListObject as DataRowView).Row as RDRSTRow;
        if ((rr1 != null) && (!rr1.IsCARDCODENull()))
          _CardCodeBDS = rr1.CARDCODE;
      }
      // A block ending at the last row gives an index equal to rows.Count, so no "after" card code
      // is recorded.
      if ((_RowAfterDelSet < rows.Count) &&
        (rows[_RowAfterDelSet].ListObject != null))
      {
        rr1 = (rows[_RowAfterDelSet].ListObject as DataRowView).Row as RDRSTRow;
        if ((rr1 != null) && (!rr1.IsCARDCODENull()))
          _CardCodeADS = rr1.CARDCODE;
      }
      return res; 
    }

    /// <summary>
    /// Maps one register row to the positional DocInfo used by the document utilities, and returns
    /// null for a null row.
    /// </summary>
    PDRstUtils.DocInfo GetDocInfo(RTFDocDS.RDRSTRow rw)
    {
      bool inRecycle = false;
      if (rw == null) return null;
      if (CurStateFilter != null)
        inRecycle = CurStateFilter.InRecycle;
      long cardCode = rw.CARDCODE;
      // These cells are passed as raw objects and may hold DBNull.
      object num = rw["NUM"];
      object docName = rw["DOCNAME"];
      object sendSttValue = rw["SENDSTT"];
      object statusValue = rw["STATUS"];
      int docType = rw.SDOCTYPE;
      int route = rw.ROUTE;
      object sendPersonValue = rw["SENDPERSON"];
      object sendDPAValue = rw["SENDDPA"];
      bool inDecline = inRecycle;
      bool propsByStamp = false;
      bool propsByEmail = false;
      // Null columns get defaults: a sum of 0, DateTime.MinValue for the date, null for the tax
      // numbers, and a null exchange code.
      var sum = rw.IsSUMPDVNull() ? 0D : rw.SUMPDV;
      var docDate = rw.IsDOCDATENull() ? DateTime.MinValue : rw.DOCDATE;
      var firmInn = rw.IsFIRM_INNNull() ? null : rw.FIRM_INN;
      var partnerINN = rw.IsPARTNER_INNNull() ? null : rw.PARTNER_INN;
      DFXchgCode? xchgCode;
      if (!rw.IsXCHGCODENull())
        xchgCode = (DFXchgCode)rw.XCHGCODE;
      else
        xchgCode = default(DFXchgCode?);
      // The in-decline flag is the recycle-bin flag, the current firm comes from client globals,
      // and the remaining positional arguments are fixed nulls and constants.
      return new PDRstUtils.DocInfo(cardCode, num, docName, sendSttValue, statusValue, docType, route,
        sendPersonValue, sendDPAValue, inDecline, null, null,
        propsByStamp, propsByEmail, sum, docDate, firmInn, partnerINN, null, xchgCode, 0, -1,
        ZvitClientInterface.Client.Globals.CurrentFirm,
        rw.IsPEDRPOUNull() ? null : rw.PEDRPOU, null, null, -1,
        null, null, 1);
    }
    #endregion

    /// <summary>
    /// Refreshes on the first document's card code, or with null when the list is empty.
    /// </summary>
    private void RefreshView(PDRstUtils.DocInfoList docsInfo)
    {
      if (docsInfo != null && docsInfo.Count > 0)
        RefreshViewOnCard(docsInfo[0].CardCode);
      else
        RefreshViewOnCard(null);
    }

    #region Отсылка документов повторно

    public void sendAgain_Execute(ToolBase tool)
    {
      if (!IsUserAccessible(SettingsType.S_SEND_TO_COLLEAGUE))
        return;

      var docsInfo = GetDocInfoList();
      if (docsInfo == null || docsInfo.Count == 0)
        return;

      // Grid reloads are blocked while the confirmation and the resend run; the counter supports
      // nesting.
      _lockReloadGrid++;
      try
      {
        if (MsgBox.Show("Обрані документи будуть відправлені повторно. Продовжити?",
          MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
          PDRstUtils.SendAgain(docsInfo, null, null, null);
      }
      finally
      {
        // Decremented in finally so that an exception during the resend does not leave reloads
        // blocked.
        _lockReloadGrid--;
      }

      // The refresh runs after the lock is released, even when the user cancelled.
      RefreshView(docsInfo);
    }
    #endregion

    #endregion

    /// <summary>
    /// Disposes the components container when disposing, then lets the base control release its own
    /// resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
