/*
 * Edits the list of payment kinds, the VOSRow records bound through dtbindingSource, together with
 * the postings, parameters and entry trees attached to each one. Toolbar buttons, menu items and
 * ToolBase commands all lead to AddVo, CopyVo, DeleteVo and SaveVos. The detail editors write back
 * into the current row through MethodValidating and GroupValidating, which mark the row
 * REC_STATUS.Changed, recolour the grid and call ValueChanged. The flags
 * posting.IsChangeVoPosting, isChPrmGlb and tabentr.IsChangeVoTE decide which sub-tables SaveVos
 * passes to IPayEnvr.SetVos, and the others go as null. InitForm only stores starting values, and
 * StartInForm applies them later and does nothing unless InitForm ran first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using MELVILIA.Config;
using EvreTix;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ICSharpCode.SharpZipLib.Zip;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinListView;
using PayInterface;
using PayInterface.Envr;
using PayData;
using static PayData.Vos;
using static PayData.Posting;
using PayGUI.PayEnv;
using PayGUI.PayTools.Params;
using PayGUI.PayTools.Vos;
using PayGUI.PayTools.HandBook;
using PayGUI.Properties;

namespace PayGUI.PayTools.Vos
{
  public partial class Vos : UserControl, ITabUserControl2
  {
    /// <summary>
    /// Subscribes the editor's change event to On_ValueChanged only while the editor has focus.
    /// Changes made to an unfocused editor, such as filling fields from the current row, do not
    /// reach On_ValueChanged through this path. Only CheckBox, UltraTextEditor and UltraMaskedEdit
    /// senders are handled; any other sender is ignored.
    /// </summary>
    private void On_Enter(object sender, EventArgs e)
    {
      if (sender is CheckBox)
      {
        ((CheckBox)sender).CheckedChanged += new EventHandler(On_ValueChanged);
        return;
      }
      if (sender is UltraTextEditor)
      {
        ((UltraTextEditor)sender).ValueChanged += new EventHandler(On_ValueChanged);
        return;
      }
      if (sender is UltraMaskedEdit)
      {
        ((UltraMaskedEdit)sender).ValueChanged += new EventHandler(On_ValueChanged);
        return;
      }
    }

    /// <summary>
    /// Undoes the subscription made in On_Enter. Removing a newly built delegate works because
    /// delegates with the same target and method compare equal. Enter and Leave must stay paired,
    /// or the handler would be attached more than once.
    /// </summary>
    private void On_Leave(object sender, EventArgs e)
    {
      if (sender is CheckBox)
      {
        ((CheckBox)sender).CheckedChanged -= new EventHandler(On_ValueChanged);
        return;
      }
      if (sender is UltraTextEditor)
      {
        ((UltraTextEditor)sender).ValueChanged -= new EventHandler(On_ValueChanged);
        return;
      }
      if (sender is UltraMaskedEdit)
      {
        ((UltraMaskedEdit)sender).ValueChanged -= new EventHandler(On_ValueChanged);
        return;
      }
    }

    #region Функції реалізації інтерфейсу

    /// <summary>
    /// Only records the arguments; StartInForm applies them. An item of 0 means a new record is
    /// added, and iscopy asks for the located item to be copied.
    /// </summary>
    public void InitForm(VO_TYPE votype, long group, long item, bool iscopy)
    {
      IsInitForm = true;
      vo_type = votype;
      initGroup = group;
      initItem = item;
      isCopy = iscopy;
    }

    /// <summary>
    /// Активувати стартові значення
    /// </summary>
    private void StartInForm()
    {
      if (!IsInitForm) return;

      // The group is activated first because AddVo reads the active group and its active list
      // item.
      vo_edit.SetActiveGroup(uebCategory, vo_type, initGroup);
      // With no item to open, a new record is added and isCopy is not consulted.
      if (initItem == 0)
      {
        AddVo();

        return;
      }

      if (dtbindingSource != null)
      {
        // Find returns -1 when no row has CODE equal to initItem; the position then stays where it
        // was, and a requested copy works on that current row.
        int index = dtbindingSource.Find("CODE", initItem);
        if (index > -1)
          dtbindingSource.Position = index;
      }

      if (isCopy)
        CopyVo();
    }

    /// <summary>
    /// Each group named by a key in Group must hold an UltraListView as its first container
    /// control; otherwise the "as" cast yields null and the subscription throws. Calling this twice
    /// attaches the handler twice.
    /// </summary>
    private void setGroupEvent()
    {
      foreach (KeyValuePair<string, string> kvp in Group)
      {
        ((uebCategory.Groups[kvp.Key].Container.Controls[0]) as UltraListView).ItemActivated += new ItemActivatedEventHandler(ulv_ItemActivated);
      }
    }
    #endregion

    #region Функції обробки кнопок панелі
    private void AddToolStripMenuItem_Click(object sender, EventArgs e)
    {
      AddVo();
    }
    private void tsbAdd_Click(object sender, EventArgs e)
    {
      AddVo();
    }
    private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
    {
      CopyVo();
    }
    private void tsbCopy_Click(object sender, EventArgs e)
    {
      CopyVo();
    }
    private void UpdateToolStripMenuItem1_Click(object sender, EventArgs e)
    {
    }
    private void tsbUpdate_Click(object sender, EventArgs e)
    {
    }
    private void tsbDelete_Click(object sender, EventArgs e)
    {
      DeleteVo();
    }
    private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
    {
      DeleteVo();
    }

    private void tsbSave_Click(object sender, EventArgs e)
    {
      SaveVos();
    }
    private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
    {
      SaveVos();
    }

    #endregion


    // ADD/MOD/DEL/SAVEE

    #region Функції управління ToolBar

    public void add_rec_Execute(ToolBase tool)
    {
      // Null sender and arguments are passed because the click handlers ignore them; the same
      // holds for the copy, delete and save commands below.
      tsbAdd_Click(null, null);
    }

    public void copy_Execute(ToolBase tool)
    {
      tsbCopy_Click(null, null);
    }

    public void del_rec_Execute(ToolBase tool)
    {
      tsbDelete_Click(null, null);
    }

    public void save_Execute(ToolBase tool)
    {
      tsbSave_Click(null, null);
    }

    #endregion

    // ADD/MOD/DEL/SAVEE

    #region Функції роботи зі списком

    /// <summary>
    /// Додати вид оплати
    /// </summary>
    public void AddVo()
    {
      // Adding needs both an active group and an active item in that group's list view; otherwise
      // nothing happens.
      if (uebCategory.ActiveGroup == null) return;
      UltraListView ulv = (uebCategory.ActiveGroup.Container.Controls[0]) as UltraListView;
      if (ulv.ActiveItem == null) return;

      // The group key and item key must be numeric strings, or Parse throws FormatException.
      short gr = short.Parse(uebCategory.ActiveGroup.Key);
      int sortcode = int.Parse(ulv.ActiveItem.Key);
      int newMethod = method.GetCodeByNum(0, (int)METHOD_CODE.Method_51);  // спосіб 51 за замовчуванням
      // The code and the number both come from GetCode, told apart only by the flag.
      int newCode = vo_edit.GetCode(false);
      int newNum = vo_edit.GetCode(true);
      string newCharcode = vo_edit.GetCharcode("???");
      string newName = vo_edit.MakeAddName();
      // The new record gets the TYPE_POSTING.t_Tabel posting type, the current calculation period
      // as its begin date and DateTime.MinValue as its end date, which MethodValidating also uses
      // for an empty end date.
      vo_edit.AddVoRec(dtbindingSource, newCode, newCharcode, newName, newMethod, 1, gr, sortcode,
                       newNum, 0, 0, 0, 0, 0, (short)TYPE_POSTING.t_Tabel, 1, Params.Params.Param.CalcPeriod, DateTime.MinValue, 1);
      // Called by hand so the detail editors show the newly added row.
      dtbindingSource_PositionChanged(null, null);
      SetGridColor();
      // Unlike CopyVo, this sets the flag directly and does not refresh the menu through
      // ValueChanged.
      isChange = true;
      uteCharCode.Focus();
    }

    /// <summary>
    /// Копіювати вид оплати
    /// </summary>
    public void CopyVo()
    {
      // Copying needs a current VOSRow in a VOSDataTable; any failed check returns without
      // changes.
      if (dtbindingSource.Current == null) return;
      DataRowView drv = dtbindingSource.Current as DataRowView;
      if (drv == null) return;
      VOSRow drvo = drv.Row as VOSRow;
      if (drvo == null) return;
      VOSDataTable tab = dtbindingSource.DataSource as VOSDataTable;
      if (tab == null) return;

      // The maximum code is read from ZRPVO on every copy, so a code already saved by another
      // session is not reused. An empty table gives 0, which the service returns for no value.
      long maxCode = long.Parse((MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayService)) as IPayService).ExecNonQueryRetVal("SELECT MAX(CODE) FROM ZRPVO").ToString());

      // The candidate code is one above the stored maximum.
      maxCode++;
      long newCode = vo_edit.GetCode(false);
      // The larger of the stored candidate and the code from GetCode wins.
      if (maxCode > newCode) newCode = maxCode;
      // Local rows are scanned as well, so unsaved rows are not collided with. The result always
      // exceeds every code in the table. For example, with a stored maximum of 120 and GetCode
      // giving 118, the candidate is 121; local rows 121 and 122 then push it to 122 and then 123.
      foreach (VOSRow row in tab.Rows)
      {
        if (row.CODE >= newCode) newCode = row.CODE + 1;
      }
      int newNum = vo_edit.GetCode(true);
      string newCharcode = vo_edit.GetCharcode(drvo.CHARCODE);
      string newName = vo_edit.MakeCopyName(drvo.NAME);
      // A null begin date becomes the current calculation period and a null end date becomes
      // DateTime.MinValue, the same defaults AddVo uses.
      DateTime dt_beg = drvo[tab.DT_BEGColumn.ColumnName] == DBNull.Value ? Params.Params.Param.CalcPeriod : drvo.DT_BEG;
      DateTime dt_end = drvo[tab.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : drvo.DT_END;

      // Копіювання для проведення
      POSTINGNAMEDataTable postTab = dtbindingSourcePost.DataSource as POSTINGNAMEDataTable;
      // Every row of the posting list bound to dtbindingSourcePost gets a link to the new code
      // with step DefaultStep_3.
      if (postTab != null)
      {
        foreach (PayData.Posting.POSTINGNAMERow index in postTab.Rows)
          posting.AddPostingRec(posting.TabVoPostings, (int)newCode, index.CODE, (short)TYPE_DOCPOSTING.DefaultStep_3);
      }
      // The flag is set even when no posting was copied, so SaveVos sends TabVoPostings.
      posting.IsChangeVoPosting = true;

      // Копіювання для параметрів
      vo_edit.CopyParams(drvo.CODE, (int)newCode);
      // This makes SaveVos run SetParams and send ZrpVosParam.
      isChPrmGlb = true;

      // Копіювання для надходень
      CopyTETreeByVo(drvo.CODE, (int)newCode);
      tabentr.IsChangeVoTE = true;

      // The long code is narrowed to int. The new record takes the source row's method, type,
      // group, sort code, PARAM1 to PARAM4, MAKEFUTURE, posting type and USECLASS8, with the dates
      // normalized above.
      vo_edit.AddVoRec(dtbindingSource, (int)newCode, newCharcode, newName, drvo.METHOD, drvo.CODE, drvo.VO_TYPE, drvo.CD_GROUP, drvo.SORTCODE,
                      drvo.PARAM1, drvo.PARAM2, drvo.PARAM3, drvo.PARAM4, drvo.MAKEFUTURE, drvo.TYPEPOSTING, drvo.USECLASS8, dt_beg, dt_end, 1);

      dtbindingSource_PositionChanged(null, null);
      SetGridColor();
      // Goes through ValueChanged, so the menu is refreshed as well as isChange being set.
      ValueChanged();
      uteCharCode.Focus();
    }

    /// <summary>
    /// Видалити вид оплати
    /// </summary>
    public void DeleteVo()
    {
      // The same guards as CopyVo apply, except that the data source is only type-checked.
      if (dtbindingSource.Current == null) return;
      DataRowView drv = dtbindingSource.Current as DataRowView;
      if (drv == null) return;
      VOSRow drvo = drv.Row as VOSRow;
      if (drvo == null) return;
      if (!(dtbindingSource.DataSource is VOSDataTable)) return;

      // Проверка возможности удаления
      if (MsgBox.Show("Ви дійсно бажаєте видалити вид оплати \n\"" + drvo.NAME + "\"?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.No) return;
      // A payment kind already used in calculations for the current firm cannot be deleted.
      if (vo_edit.CheckVoCalc(Globals.CurrentFirm, drvo.CODE))
      {
        MsgBox.Show("Даний вид оплати приймав участь у розрахунках. Видалення неможливе!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      // Use in document template schemes is checked by NUM rather than by CODE.
      if (vo_edit.ContainsVOInScheme(Globals.CurrentFirm, drvo.NUM))
      {
        MsgBox.Show("Даний вид оплати використовується в налаштуваннях шаблону документів. Видалення неможливе!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }

      // Проведення
      posting.DelCodePosting(drvo.CODE, 0, false);
      // The posting, entry and parameter removals only change local tables; their flags make
      // SaveVos send them.
      posting.IsChangeVoPosting = true;

      // Надходження
      DelTETreeByVo(drvo.CODE);
      tabentr.IsChangeVoTE = true;

      // Параметри
      vo_edit.DelParam(drvo.CODE);
      isChPrmGlb = true;

      // Віевий вигляд
      if (drvo.ISCHANGE == 1)
        drvo.Delete();
      else
        drvo.ISCHANGE = (int)REC_STATUS.Deleted;
      // A row whose ISCHANGE is 1 is removed outright, since AcceptChanges finalizes the Delete.
      // Any other row stays in the table marked REC_STATUS.Deleted. AcceptChanges resets the
      // DataRow states, so edits are tracked by the ISCHANGE column and not by the DataTable.
      drv.Row.Table.AcceptChanges();
      ValueChanged();
    }

    /// <summary>
    /// Записати зміни в БД
    /// </summary>
    public void SaveVos()
    {
      // Grid painting is suspended during the save, and the finally block resumes it even when
      // SetVos throws.
      ugVo.BeginUpdate();
      try
      {
        // Parameters of the current payment kind are applied first, so ZrpVosParam holds them
        // before it is sent.
        if (isChPrmGlb) SetParams(_CdVo);
        IPayEnvr envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
        // The table returned by the service replaces ZrpVos. A sub-table whose flag is not set is
        // passed as null.
        vo_edit.ZrpVos = envr.SetVos(Globals.CurrentFirm, vo_edit.ZrpVos,
                                        posting.IsChangeVoPosting ? posting.TabVoPostings : null,
                                        isChPrmGlb ? vo_edit.ZrpVosParam : null,
                                        tabentr.IsChangeVoTE ? tabentr.TabEntrVo : null,
                                        Env.Instance().EnvUAcc._UserID);
        // The grid is rebound to the refreshed table before the detail and profile views are
        // rebuilt.
        vo_edit.SetGrid(dtbindingSource, vo_edit.ZrpVos, ugVo, AutoFitStyle.ExtendLastColumn, true);
        SetDetail();
        SetProfil();
        // Only isChange and isChPrmGlb are cleared here; the posting and entry flags are left as
        // they are.
        isChange = isChPrmGlb = false;
        UpdateMenu();
      }
      finally
      {
        ugVo.EndUpdate();
      }
    }

    /// <summary>
    /// Returns 0 when there is no current row, when the row is not a VOSRow, or when its CODE is
    /// null.
    /// </summary>
    public long GetActiveVo()
    {
      if (dtbindingSource.Current == null) return 0;
      DataRowView drv = dtbindingSource.Current as DataRowView;
      if (drv == null) return 0;
      VOSRow drvo = drv.Row as VOSRow;
      if (drvo == null) return 0;
      VOSDataTable tab = dtbindingSource.DataSource as VOSDataTable;
      if (tab == null) return 0;
      return drvo[tab.CODEColumn.ColumnName] == DBNull.Value ? 0 : drvo.CODE;
    }
    #endregion

    #region Події датамінесу
    /// <summary>
    /// Обробка зміни групи
    /// </summary>
    private void GroupValidating()
    {
      if (dtbindingSource.Current == null) return;
      DataRowView drv = dtbindingSource.Current as DataRowView;
      if (drv == null) return;
      VOSRow drvo = drv.Row as VOSRow;
      if (drvo == null) return;
      bool IsChange = false;

      // GetActivGroupCombo gives -1 with no selection, which the condition below rejects.
      int iCurCd_Gr = GetActivGroupCombo();
      // The group is only rewritten when Params.Params.Profil is nonzero and the selected group
      // differs from the row's group.
      if (Params.Params.Profil != 0 && drvo.CD_GROUP != iCurCd_Gr && iCurCd_Gr > 0)
      {
        drvo.CD_GROUP = iCurCd_Gr;
        IsChange = true;
      }
      if (IsChange)
      {
        // ISCHANGE is raised to Changed only from 0, so any other status, such as 1, is kept.
        if (drvo.ISCHANGE == 0) drvo.ISCHANGE = (int)REC_STATUS.Changed;
        drvo.Table.AcceptChanges();
        // Rows whose ISCHANGE text equals Changed get the editing colour. Otherwise, rows whose
        // CM_SYS text is not "0" get the non-system colour, and the rest keep their colour.
        foreach (UltraGridRow index in ugVo.Rows)
        {
          if (index.Cells[vo_edit.ZrpVos.ISCHANGEColumn.Ordinal].Text == ((int)REC_STATUS.Changed).ToString())
            SetColorNonSystemEditingNode(index);
          else if (index.Cells[vo_edit.ZrpVos.CM_SYSColumn.Ordinal].Text != "0")
            SetColorNonSystemNode(index);
        }
        ValueChanged();
      }
    }

    /// <summary>
    /// Обробка зміни способу розрахунку
    /// </summary>
    private void MethodValidating()
    {
      // Nothing is written back while isSetDetail is true.
      if (dtbindingSource.Current == null || isSetDetail) return;
      DataRowView drv = dtbindingSource.Current as DataRowView;
      if (drv == null) return;
      VOSRow drvo = drv.Row as VOSRow;
      if (drvo == null) return;
      VOSDataTable tab = dtbindingSource.DataSource as VOSDataTable;
      if (tab == null) return;
      bool IsChange = false;

      // Для всіх
      if (drvo.CHARCODE != uteCharCode.Text)
      {
        IsChange = true;
        // A rejected char code restores the stored text and returns early, so none of the other
        // fields are checked in this pass.
        if (!vo_edit.CheckCharcode(uteCharCode.Text))
        {
          MsgBox.Show(Properties.Resources.VoCharcodeExist, MessageBoxButtons.OK, MessageBoxIcon.Information);
          uteCharCode.Text = drvo.CHARCODE;
          uteCharCode.Focus();
          return;
        }
        // An empty char code is never stored; the editor gets focus and the remaining fields are
        // skipped.
        if (string.IsNullOrEmpty(uteCharCode.Text))
        {
          uteCharCode.Focus();
          return;
        }
        else
          drvo.CHARCODE = uteCharCode.Text;
        IsChange = true;
      }

      if (drvo.NAME != uteName.Text)
      {
        // An empty name is not stored; focus moves to the editor and checking goes on.
        if (string.IsNullOrEmpty(uteName.Text))
          uteName.Focus();
        else
          drvo.NAME = uteName.Text;
        IsChange = true;
      }

      // Dates are compared as short date strings, with a null column and the editor text ".." both
      // treated as empty. For example, a null DT_BEG with ".." in the editor gives "" on both
      // sides, so nothing changes.
      string dt_beg = drvo[tab.DT_BEGColumn.ColumnName] == DBNull.Value ? "" : drvo.DT_BEG.ToShortDateString();
      string newValue = umeDTBegin.Text == ".." ? "" : umeDTBegin.Text;
      if (dt_beg != newValue)
      {
        try
        {
          // An empty begin date becomes the calculation period. Text that cannot be parsed is
          // ignored and leaves the row unchanged.
          drvo.DT_BEG = string.IsNullOrEmpty(newValue) ? Params.Params.Param.CalcPeriod : DateTime.Parse(newValue);
          IsChange = true;
        }
        catch { }
      }

      string dt_end = drvo[tab.DT_ENDColumn.ColumnName] == DBNull.Value ? "" : drvo.DT_END.ToShortDateString();
      newValue = umeDTEnd.Text == ".." ? "" : umeDTEnd.Text;
      if (dt_end != newValue)
      {
        try
        {
          // An empty end date is stored as DateTime.MinValue.
          drvo.DT_END = string.IsNullOrEmpty(newValue) ? DateTime.MinValue : DateTime.Parse(newValue);
          IsChange = true;
        }
        catch { }
      }

      // These checkboxes map to short columns where 0 is unchecked and any nonzero value is
      // checked.
      if (drvo.PARAM3 != 0 && !cbNotUsed.Checked || drvo.PARAM3 == 0 && cbNotUsed.Checked)
      {
        drvo.PARAM3 = (short)(cbNotUsed.Checked ? 1 : 0);
        IsChange = true;
      }
      if (drvo.PARAM1 != 0 && !cbCalcAll.Checked || drvo.PARAM1 == 0 && cbCalcAll.Checked)
      {
        if (cbCalcAll.Checked)
        {
          // Checking cbCalcAll for a row outside group 1 shows a notice before PARAM1 becomes Yes;
          // the wording depends on whether VO_TYPE is Donarah.
          if (drvo.CD_GROUP != 1)
            MsgBox.Show("Даний вид оплати буде доданий в список постійних " + ((drvo.VO_TYPE == (short)VO_TYPE.Donarah) ? "нарахувань." : "утримань."));
          drvo.PARAM1 = (short)YesNo.Yes;
        }
        else
          drvo.PARAM1 = (short)YesNo.No;
        IsChange = true;
      }

      // проведення
      int typeposting = 0;
      // TYPEPOSTING is 0 when rbPostTab is checked and 1 otherwise.
      if (!rbPostTab.Checked)
        typeposting = 1;
      if (drvo.TYPEPOSTING != typeposting)
      {
        drvo.TYPEPOSTING = (short)typeposting;
        IsChange = true;
      }
      if (drvo.USECLASS8 != (cbClass8.Checked ? 1 : 0))
      {
        drvo.USECLASS8 = (short)(cbClass8.Checked ? 1 : 0);
        IsChange = true;
      }

      // обробка способу
      int newMethod = GetActivMethodCombo();
      // With no method selected, GetActivMethodCombo gives -1 and that value is stored.
      if (drvo.METHOD != newMethod)
      {
        drvo.METHOD = newMethod;
        IsChange = true;
      }
      if (IsChange)
      {
        if (drvo.ISCHANGE == 0) drvo.ISCHANGE = (int)REC_STATUS.Changed;
        drvo.Table.AcceptChanges();
        foreach (UltraGridRow index in ugVo.Rows)
        {
          if (index.Cells[vo_edit.ZrpVos.ISCHANGEColumn.Ordinal].Text == ((int)REC_STATUS.Changed).ToString())
            SetColorNonSystemEditingNode(index);

          else if (index.Cells[vo_edit.ZrpVos.CM_SYSColumn.Ordinal].Text != "0")
            SetColorNonSystemNode(index);
        }
        ValueChanged();
      }
    }
    #endregion

    #region Функції роботи зі списками для комбобоксів
    //========================================  РАБОТА СО СВОЙСТВАМИ UltraCombo

    private void ultraPanel3_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
    }

    /// <summary>
    /// Marks the form as changed and refreshes the menu.
    /// </summary>
    private void ValueChanged()
    {
      isChange = true;
      UpdateMenu();
    }

    /// <summary>
    /// Заполнение списка - способы расчета
    /// </summary>
    private void FillMethodCombo()
    {
      // Each item shows the method name and keeps the method code in Tag; the Set and Get helpers
      // match on Tag.
      uceMethod.Items.Clear();
      foreach (KeyValuePair<int, MethodItem> kvp in method.ZrpMethods)
      {
        ValueListItem item = new ValueListItem();
        item.DataValue = kvp.Value.Name;
        item.Tag = kvp.Value.Code;
        item.DisplayText = kvp.Value.Name;
        uceMethod.Items.Add(item);
      }
    }

    /// <summary>
    /// Заполнение списка - БС
    /// </summary>
    private void FillDefaultVoCombo(string sVo_type)
    {
      uceDefaultVo.Items.Clear();
      // The type string must be numeric, or Convert.ToInt16 throws. Prognoz rows and rows of any
      // other type are left out.
      Int16 vo_type = Convert.ToInt16(sVo_type);
      foreach (VOSRow drvo in tabDefaultVo.Rows)
      {
        // додаються тільки портрібного типу нарахування або утримання
        // віссевочна оплата нікому не потрібна
        if (drvo.VO_TYPE == (short)VO_TYPE.Prognoz || drvo.VO_TYPE != vo_type) continue;

        ValueListItem item = new ValueListItem();
        item.DataValue = drvo.NAME;
        item.Tag = drvo.CODE;
        item.DisplayText = drvo.NAME;
        uceDefaultVo.Items.Add(item);
      }
    }

    /// <summary>
    /// Заполнение списка - группы видов оплат и проведений
    /// </summary>
    private void FillGroupCombo()
    {
      // Each group item keeps the group CODE in Tag, matching SetActivGroupCombo and
      // GetActivGroupCombo.
      uceGroup.Items.Clear();
      foreach (VOGROUPRow drvo_group in vo_edit.ZrpVosGroup.Rows)
      {
        ValueListItem item = new ValueListItem();
        item.DataValue = drvo_group.NAME;
        item.Tag = drvo_group.CODE;
        item.DisplayText = drvo_group.NAME;
        uceGroup.Items.Add(item);
      }
    }

    /// <summary>
    /// Устанавливает активную строку в комбобоксе - метод расчета
    /// </summary>
    /// <param name="code">Код способа расчета</param>
    private void SetActivMethodCombo(int code)
    {
      try
      {
        // The selection is cleared first, so a code missing from the list leaves nothing selected.
        // Any Parse error is swallowed.
        uceMethod.SelectedIndex = -1;
        foreach (ValueListItem item in uceMethod.Items)
        {
          if (item.Tag != null && int.Parse(item.Tag.ToString()) == code)
          {
            if (uceMethod.SelectedItem != item) uceMethod.SelectedItem = item;
            break;
          }
        }
      }
      catch { }
    }

    /// <summary>
    /// Устанавливает активную строку в комбобоксе - БС
    /// </summary>
    /// <param name="num">Номер БС</param>
    private void SetActivDefaultVoCombo(int num, int cm_sys)
    {
      try
      {
        // Resolves in two steps. A nonzero cm_sys replaces num with the NUM of the ZrpVos row
        // whose CODE equals cm_sys. The NUM is then mapped to a CODE in tabDefaultVo, and that
        // CODE is selected by Tag. For example, cm_sys 7 with ZrpVos CODE 7 and NUM 15, and
        // tabDefaultVo NUM 15 with CODE 3, selects the item tagged 3.
        uceDefaultVo.SelectedIndex = -1;
        // КБО може змінитись, найдемо його в списку БС, а потім знайдемо його в ZrpVo
        if (cm_sys != 0)
        {
          foreach (VOSRow drvo in vo_edit.ZrpVos)
          {
            if (drvo.VO_TYPE == (short)VO_TYPE.Prognoz) continue;
            if (drvo.CODE == cm_sys)
            {
              num = drvo.NUM;
              break;
            }
          }
        }

        // Знайдемо КБО по його Номеру
        int code = 0;
        // When no row matches, code stays 0, and an item is selected only if one is tagged 0.
        foreach (VOSRow drvo in tabDefaultVo.Rows)
        {
          if (drvo.VO_TYPE == (short)VO_TYPE.Prognoz) continue;
          if (drvo.NUM == num)
          {
            code = drvo.CODE;
            break;
          }
        }
        foreach (ValueListItem item in uceDefaultVo.Items)
        {
          if (item.Tag != null && int.Parse(item.Tag.ToString()) == code)
          {
            if (uceDefaultVo.SelectedItem != item) uceDefaultVo.SelectedItem = item;
            break;
          }
        }
      }
      catch { }
    }

    /// <summary>
    /// Устанавливает активную строку в комбобоксе - группа видов оплат и проведений
    /// </summary>
    /// <param name="code">Код групы оплаты</param>
    private void SetActivGroupCombo(int code)
    {
      try
      {
        // A code missing from the list leaves nothing selected.
        uceGroup.SelectedIndex = -1;
        foreach (ValueListItem item in uceGroup.Items)
        {
          if (item.Tag != null && int.Parse(item.Tag.ToString()) == code)
          {
            uceGroup.SelectedItem = item;
            break;
          }
        }
      }
      catch { }
    }

    /// <summary>
    /// Получает код способа для активной строки комбобокса
    /// </summary>
    private int GetActivMethodCombo()
    {
      // Returns -1 for no selection, a null Tag or a Tag that cannot be parsed; the two getters
      // below do the same.
      int return_code = -1;
      try
      {
        ValueListItem item = uceMethod.SelectedItem;
        if (item == null) return return_code;
        if (item.Tag == null) return return_code;

        return_code = int.Parse(item.Tag.ToString());
      }
      catch { }
      return return_code;
    }

    /// <summary>
    /// Получает код БС для активной строки комбобокса
    /// </summary>
    private int GetActivDefaultVoCombo()
    {
      int return_code = -1;
      try
      {
        ValueListItem item = uceDefaultVo.SelectedItem;
        if (item == null) return return_code;
        if (item.Tag == null) return return_code;

        return_code = int.Parse(item.Tag.ToString());
      }
      catch { }
      return return_code;
    }

    /// <summary>
    /// Получает код группы для активной строки комбобокса
    /// </summary>
    private int GetActivGroupCombo()
    {
      int return_code = -1;
      try
      {
        ValueListItem item = uceGroup.SelectedItem;
        if (item == null) return return_code;
        if (item.Tag == null) return return_code;

        return_code = int.Parse(item.Tag.ToString());
      }
      catch { }
      return return_code;
    }

    // змінився спосіб
    private void uceMethod_ValueChanged(object sender, EventArgs e)
    {
      ValueListItem item = uceMethod.SelectedItem;
      if (item == null) return;
      if (item.Tag == null) return;

      MethodItem mi = method.GetItem(int.Parse(item.Tag.ToString()));
      // The explanation text is replaced by the method's own unless _methodHaveCustomExplain is
      // set.
      if (mi != null && !_methodHaveCustomExplain)
        ufteDetail.Text = mi.Explan;
      MethodValidating();
    }

    // змінилась група
    private void uceGroup_ValueChanged(object sender, EventArgs e)
    {
      ValueListItem item = uceGroup.SelectedItem;
      if (item == null) return;
      if (item.Tag == null) return;

      // Only a selected item with a Tag reaches validation.
      GroupValidating();
    }

    #endregion

    #region підтаблиця для проведення

    private void tsbAddPosting_Click(object sender, EventArgs e)
    {
      // The code of the current posting, or 0 when there is none, is passed to
      // HandBookEdit.GetRecord.
      long current = 0;
      DataRowView currentDrv;
      bool isAdd;

      DataRowView drv = dtbindingSource.Current as DataRowView;
      if (drv == null) return;
      VOSRow drvo = drv.Row as VOSRow;
      if (drvo == null) return;

      if (dtbindingSourcePost.Current != null)
      {
        currentDrv = dtbindingSourcePost.Current as DataRowView;
        if (currentDrv != null)
        {
          PayData.Posting.POSTINGNAMERow rowIndex = currentDrv.Row as PayData.Posting.POSTINGNAMERow;
          if (rowIndex != null) current = rowIndex.CODE;
        }
      }

      // отримуємо рекорд
      Dictionary<string, object> dict = new Dictionary<string, object>();
      dict = HandBookEdit.GetRecord((int)HandBookList.Posting, current);
      PayData.Posting.POSTINGNAMEDataTable tab = dtbindingSourcePost.DataSource as PayData.Posting.POSTINGNAMEDataTable;
      // A result without a CODE entry adds nothing. The table must be a POSTINGNAMEDataTable, or
      // the CODEColumn access throws.
      if (!dict.TryGetValue(tab.CODEColumn.ColumnName, out object code)) return;

      int posting_code = Convert.ToInt32(code);
      isAdd = false;
      // A posting already in the list is not added twice.
      foreach (object index in tab.Rows)
      {
        if (((PayData.Posting.POSTINGNAMERow)index).CODE == posting_code)
        {
          isAdd = true;
          break;
        }
      }
      if (isAdd) return;

      // The debit name, credit name and posting name must all be present in the result; a missing
      // key returns.
      if (!dict.TryGetValue("DEBETNAME", out object debet)) return;
      string debStr = debet.ToString();
      if (!dict.TryGetValue("KREDITNAME", out object kredit)) return;
      string creStr = kredit.ToString();
      if (!dict.TryGetValue(tab.NAMEColumn.ColumnName, out object name)) return;
      string namStr = name.ToString();

      // додаємо проведення у вигляд
      if (!string.IsNullOrEmpty(debStr) && !string.IsNullOrEmpty(creStr) && !string.IsNullOrEmpty(namStr))
      {
        // додаємо рекорд в ZrpVoPostingMini та ZrpVoPostignName
        posting.AddPostingRec(posting.TabVoPostings, drvo.CODE, posting_code, (short)TYPE_DOCPOSTING.DefaultStep_3);
        // The posting goes both into TabVoPostings for saving and into the visible list through
        // AddNew.
        posting.AddPostingRec(dtbindingSourcePost.AddNew() as DataRowView, posting_code, debStr, creStr, namStr);
        posting.IsChangeVoPosting = true;
      }
      // This runs even when an empty field meant nothing was added.
      ValueChanged();
    }

    private void tsbDelPosting_Click(object sender, EventArgs e)
    {
      // Deleting needs both a current payment kind and a current posting, plus the user's
      // confirmation.
      if (dtbindingSourcePost.Current == null) return;
      DataRowView drv = dtbindingSource.Current as DataRowView;
      if (drv == null) return;
      VOSRow drvo = drv.Row as VOSRow;
      if (drvo == null) return;
      DataRowView drv2 = dtbindingSourcePost.Current as DataRowView;
      if (drv2 == null) return;
      PayData.Posting.POSTINGNAMERow drvp = drv2.Row as PayData.Posting.POSTINGNAMERow;
      if (drvp == null) return;
      if (MsgBox.Show(Properties.Resources.AskDelPosting, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

      // відаляємо з вигляду
      posting.DelCodePosting(drvo.CODE, drvp.CODE, false);
      drv2.Delete();
      // AcceptChanges finalizes the deletion, so the row leaves the visible list at once.
      drv2.Row.Table.AcceptChanges();
      posting.IsChangeVoPosting = true;
      ValueChanged();
    }

    private void rbPostTab_CheckedChanged(object sender, EventArgs e)
    {
      RadioButton rb = (RadioButton)sender;
      if (rb == null) return;

      // Tabs[0] holds the table-based postings and Tabs[1] the other kind.
      utscPosting.SelectedTab = rb.Checked ? utscPosting.Tabs[0] : utscPosting.Tabs[1];

      // MethodValidating then stores TYPEPOSTING from the state of rbPostTab.
      MethodValidating();
    }

    private void rbPostPrg_CheckedChanged(object sender, EventArgs e)
    {
      RadioButton rb = (RadioButton)sender;
      if (rb == null) return;

      // The tab choice mirrors rbPostTab_CheckedChanged, and TYPEPOSTING is again taken from
      // rbPostTab.
      utscPosting.SelectedTab = rb.Checked ? utscPosting.Tabs[1] : utscPosting.Tabs[0];

      MethodValidating();
    }

    #endregion
  }
}
