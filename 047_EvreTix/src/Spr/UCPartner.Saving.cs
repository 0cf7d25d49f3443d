/*
 * Partner-card editing for the tab control: closing, saving, deleting and validating one partner
 * held in row 0 of PartnerOneDS.HBPARTNERONE. CloseQuery and SaveData first call EndEdit so
 * pending edits reach the dataset, then go through CheckReqFields and DataSetUpdate. DataSetUpdate
 * sends the dataset to the IPartner service, optionally merges the returned copy back, accepts
 * changes and finally calls UpdatePartnerStatus. The isModified and _isNew flags are shared across
 * these methods, and only a successful DataSetUpdate clears them. After a successful save or
 * delete, the first open UCPartnerRst tab is refreshed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using EvreTix.Properties;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitShared;
using ZvitInterface.UniCrypt;
using ZvitInterface.Utl;

namespace EvreTix.Spr
{
	public partial class UCPartner : UserControl, ITabUserControl
	{
    /// <summary>
    /// Keeps the normal image in btn.Tag so the MouseLeave handler can restore it; anything that
    /// later overwrites Tag changes what gets restored. If any argument is null, no handlers are
    /// attached.
    /// </summary>
    private void EnableHoverImageSwap(UltraButton btn, Image normalImg, Image hoverImg)
    {
      if (btn == null || normalImg == null || hoverImg == null)
        return;

      btn.Tag = normalImg;
      btn.MouseEnter += (s, e) => btn.Appearance.Image = hoverImg;
      btn.MouseLeave += (s, e) => btn.Appearance.Image = (Image)btn.Tag;
    }


    private void SetIfrsAuditorTabVisible()
    {
      var protect = MELVILIAEnvironment.GetObject<IProtect>();
      // The navigation item at fixed position 7 is shown only when the protection service allows
      // the RegNezUchIfrs module for the current firm.
      ulvNav.Items[7].Visible = protect.CanRunModule(Globals.CurrentFirm, SubSystems.RegNezUchIfrs);
    }

    /// <summary>
    /// Reuses an open UCPartner tab whose partner code matches; only when none exists does it
    /// create a new control, flag it IsNoSpr and link it. In both cases the tab is then activated.
    /// </summary>
    public static void Run(IMainWindow w, long Code)
    {
      UserControl tabUc = null;
      foreach (UserControl uc in w.TabUserControls)
      {
        if (uc is UCPartner && ((UCPartner)uc).GetPartnerCode == Code)
        {
          tabUc = uc;
          break;
        }
      }
      if (tabUc == null)
      {
        tabUc = new UCPartner(w, Code);
        (tabUc as UCPartner).IsNoSpr = true;
        w.LinkControl(tabUc);
      }
      w.ActivateControl(tabUc);
    }

    /// <summary>
    /// Returns true when the tab may close. After a first successful close, _isClosed makes later
    /// calls skip the prompt. Yes saves, and a failed save keeps the tab open; certificate info is
    /// stored only when its subject key identifier is non-empty. No falls through to CancelData,
    /// and Cancel keeps the tab open.
    /// </summary>
    public bool CloseQuery()
    {

      if (_isClosed)
        return true;

      // Must run before isModified is read, so that edits still held in binding sources or the
      // grid are counted.
      EndEdit();

      if (this.isModified)
      {
        var res = MsgBox.Show("Зберегти дані?", Globals.PrgName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
        if (res == DialogResult.Yes)
        {
          if (!SaveData())
            return false;
          if (!string.IsNullOrEmpty(this.certInfo.subjectKeyIdentifier))
            PartnerUtils.SaveCertInfo(this.certInfo, ObjHelper.GetCert, this.certBuff);
        }
        else
        {
          if (res == DialogResult.Cancel)
            return false;
        }
      }

      CancelData();

      _isClosed = true;

      return true;
    }

    public void EndEdit()
    {
      HBPARTNER_bSource.EndEdit();
      Bnk_bSource.EndEdit();
      Adr_bSource.EndEdit();
      History_bSource.EndEdit();
      // The grid's UpdateData commits a cell that is still being edited before
      // Ext_bSource.EndEdit, so that value reaches the binding source.
      this.ugPartnerExt.UpdateData();
      Ext_bSource.EndEdit();
      Contacts_bSource.EndEdit();

      DataChanged(null, null);
    }

    public bool SaveData()
    {
      // The log event type is picked before DataSetUpdate runs, because a successful update sets
      // _isNew to false.
      LogEnum eventType = this.IsNew ? LogEnum.PartnerAdd : LogEnum.PartnerEditHD;
      // Short-circuit: a modified card skips this check, since DataSetUpdate validates it again.
      // An unmodified card that fails validation gets fldChecked=true and checkRes=false, so
      // DataSetUpdate returns false. An unmodified, valid card returns true without writing
      // anything.
      if (this.isModified || !CheckReqFields(true))
      {
        var dataUpdate = DataSetUpdate(false, !this.isModified, false);
        // A journal entry is written only after the save succeeds.
        if (dataUpdate)
        {
          string eventText = this.GetEventText();
          ObjHelper.GetJournalEvents.CurrentEvent(eventType, eventText, Globals.UserID, Environment.MachineName,
              Globals.CurrentFirm);
        }
        return dataUpdate;
      }
      else
        return true;
    }

    /// <summary>
    /// Acts only on a card that was never saved: it marks the row deleted and pushes the deletion.
    /// Existing cards are left untouched.
    /// </summary>
    public void CancelData()
    {
      if (_isNew)
      {
        PartnerOneDS.HBPARTNERONE.Rows[0].Delete();
        DataSetUpdate(false, false, false);
      }
    }

    public string Caption
    {
      // Caption is built from _EDRPOU; the setter ignores its value.
      get { return $"Картка контрагента {_EDRPOU}"; }
      set { }
    }

    public void RefreshView()
    {
      UpdateMenu();
    }

    public string GetEventText()
    {
      return GetEventText(this.PartnerOneDS);
    }

    /// <summary>
    /// Builds space-separated log text from the group name and code (looked up through IPartner by
    /// IDPARTNERGRP), NUM, NAME and INDTAXNUM, skipping empty values. Example: no group, NUM
    /// "12345678", NAME "Alpha" and empty INDTAXNUM give "Податковий номер контрагента: 12345678
    /// Назва контрагента: Alpha". With a null dataset or no rows it returns an empty string.
    /// </summary>
    public static string GetEventText(PartnerDS ds)
    {
      StringBuilder eventText = new StringBuilder();
      if (ds != null && ds.HBPARTNERONE?.Rows?.Count > 0)
      {
        var data = ds.HBPARTNERONE[0];
        var gId = data["IDPARTNERGRP"];
        if (gId != null && gId != DBNull.Value)
        {
          var partnerGrp = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPartner)) as IPartner;
          var gData = partnerGrp.GetPartnerGrpDT(Convert.ToInt32(gId));
          if (gData?.Rows?.Count > 0)
          {
            if (!string.IsNullOrEmpty(gData.Rows[0]["NAME"].ToString()))
              eventText.Append($"Назва групи: {gData.Rows[0]["NAME"]}");
            if (!string.IsNullOrEmpty(gData.Rows[0]["NUM"].ToString()))
            {
              // A separator is added only after earlier text, so the result never starts with a
              // space.
              if (eventText.Length > 0) eventText.Append(" ");
              eventText.Append($"Код групи: {gData.Rows[0]["NUM"]}");
            }
          }
        }
        if (!string.IsNullOrEmpty((data["NUM"]).ToString()))
        {
          if (eventText.Length > 0) eventText.Append(" ");
          eventText.Append($"Податковий номер контрагента: {data["NUM"]}");
        }
        if (!string.IsNullOrEmpty((data["NAME"]).ToString()))
        {
          if (eventText.Length > 0) eventText.Append(" ");
          eventText.Append($"Назва контрагента: {data["NAME"]}");
        }
        if (!string.IsNullOrEmpty((data["INDTAXNUM"]).ToString()))
        {
          if (eventText.Length > 0) eventText.Append(" ");
          eventText.Append($"ІПН контрагента: {data["INDTAXNUM"]}");
        }
      }
      return eventText.ToString();
    }

    private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
    {
      if (_MainWindow != null)
      {
        // Tab index 3 uses the "data" menu captions and every other tab uses the "record"
        // captions. Captions change only when _MainWindow is set, but UpdateMenu always runs.
        if (this.tabPages.SelectedTab.Index == 3)
        {
          Globals.MainWindow.SetMenuItemCaption("add_rec", Resources.AddData);
          Globals.MainWindow.SetMenuItemCaption("edit_rec", Resources.EditData);
          Globals.MainWindow.SetMenuItemCaption("del_rec", Resources.DelData);
        }
        else
        {
          Globals.MainWindow.SetMenuItemCaption("add_rec", Resources.AddRecord);
          Globals.MainWindow.SetMenuItemCaption("edit_rec", Resources.EditRecord);
          Globals.MainWindow.SetMenuItemCaption("del_rec", Resources.DelRecord);
        }
      }
      UpdateMenu();
    }

    private void DelPartner_toolSB_Click(object sender, EventArgs e)
    {
      if (MsgBox.Show("Картка контрагента буде видалена без можливості повернення.\nВидалити картку?", Globals.PrgName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
        return;

      // The row is marked deleted, so DataSetUpdate skips validation and sends the deletion. If
      // that fails, RejectChanges restores the row and the card stays open.
      this.PartnerOneDS.HBPARTNERONE.Rows[0].Delete();
      if (!DataSetUpdate(false, false, false))
      {
        this.PartnerOneDS.HBPARTNERONE.Rows[0].RejectChanges();
        return;
      }
      if (_MainWindow != null)
      {
        foreach (UserControl uc in _MainWindow.TabUserControls)
        {
          if (uc is UCPartnerRst)
          {
            ((UCPartnerRst)uc).PartnerRefresh();
            break;
          }
        }
        _MainWindow.CloseControl(this);
      }
    }

    /// <summary>
    /// Stops at the first failing rule, selects the tab holding the field and usually focuses it;
    /// message boxes appear only when showErrorMessages is true. As a side effect, it clears the
    /// non-resident code whenever its checkbox is off.
    /// </summary>
    private bool CheckReqFields(bool showErrorMessages = true)
    {
      string numPattern = @"^([а-яА-Я]{2})?\d+$";
      string numNResPattern = @"^([\w\d / -]{1,20})$";
      bool res;
      if (!NUM_NREZ_uce.Checked)
        NUM_NREZ_ultraTextEditor.Text = string.Empty;

      res = false;
      string strINDTAXNUM = INDTAXNUM_ultraTextEditor.Text.Trim();
      string strNumNRes = NUM_NREZ_ultraTextEditor.Text.Trim();
      // res becomes true only when a 12-character trimmed IPN equals one of the
      // NaklConstant.OtherOrgNonResident entries; that lets an empty ЄДРПОУ pass while the
      // non-resident box is off.
      if (strINDTAXNUM.Length == 12)
      {
        string[] strINDTAXNUMStart = NaklConstant.OtherOrgNonResident;
        res = Array.IndexOf(strINDTAXNUMStart, strINDTAXNUM) >= 0;
      }

      // With ЄДРПОУ empty, a checked non-resident box requires a non-resident code, and an
      // unchecked one requires the IPN match above.
      if (String.IsNullOrEmpty(NUM_ultraTextEditor.Text))
      {
        if (NUM_NREZ_uce.Checked)
        {
          if (NUM_NREZ_uce.Checked && string.IsNullOrEmpty(strNumNRes))
          {
            // tab 1
            this.tabPages.SelectedTab = this.tabPages.Tabs[0];
            NUM_NREZ_ultraTextEditor.Focus();
            if (showErrorMessages)
              MsgBox.Show("Не заповнено значення коду нерезидента", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
          }
        }
        else
        {
          if (!res)
          {
            // tab 1
            this.tabPages.SelectedTab = this.tabPages.Tabs[0];
            NUM_ultraTextEditor.Focus();
            if (showErrorMessages)
              MsgBox.Show("Не заповнено значення \"ЄДРПОУ\"", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
          }
        }
      }
      else
      {
        // numPattern allows two optional Cyrillic letters followed by digits: "12345678" and
        // "АБ123456" pass, "12-34" fails.
        if (!Regex.IsMatch(NUM_ultraTextEditor.Text, numPattern))
        {
          // tab 1
          this.tabPages.SelectedTab = this.tabPages.Tabs[0];
          NUM_ultraTextEditor.Focus();
          if (showErrorMessages)
            MsgBox.Show("Введені неправильні символи. Допустимий формат :\n-  XXXXXXXX - восьми-розрядний номер;\n-  XXXXXXXXX - дев'яти-розрядний номер;\n-  XXXXXXXXXX - десяти-розрядний номер;\n-  NNXXXXXX - серія(укр. літери) та номер паспорта.", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return false;
        }
      }
      res = true;
      // The non-resident code must be 1 to 20 characters made of word characters, spaces, slashes
      // or hyphens.
      if (NUM_NREZ_uce.Checked && !string.IsNullOrEmpty(strNumNRes) && !Regex.IsMatch(strNumNRes, numNResPattern))
      {
        // tab 1
        this.tabPages.SelectedTab = this.tabPages.Tabs[0];
        NUM_NREZ_ultraTextEditor.Focus();
        if (showErrorMessages)
          MsgBox.Show("Недопустимий формат коду нерезидента", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return false;
      }
      if (this.NAME_ultraTextEditor.Text.Length == 0)
      {
        // tab 1
        this.tabPages.SelectedTab = this.tabPages.Tabs[0];
        NAME_ultraTextEditor.Focus();
        if (showErrorMessages)
          MsgBox.Show("Не заповнено значення \"Повна назва\"", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return false;
      }
      if (CodeNDS_ultraTextEditor.Text.Length != 0)
      {
        // The VAT certificate number must be 8 to 10 digits or exactly "0"; for example, "1234567"
        // is rejected.
        string numPattern1 = @"^([0-9]{8,10}|0)$";
        if (!Regex.IsMatch(CodeNDS_ultraTextEditor.Text, numPattern1))
        {
          // tab 1
          tabPages.SelectedTab = tabPages.Tabs[0];
          CodeNDS_ultraTextEditor.Focus();
          if (showErrorMessages)
            MsgBox.Show("Необхідно внести мінімум 8 цифр в № свідоцтва платника ПДВ або 0", Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }
      }
      if (INDTAXNUM_ultraTextEditor.Text.Length != 0)
      {
        bool isDigit = false;
        string indTaxNumPattern;
        string strIndTaxNumFull = INDTAXNUM_ultraTextEditor.Text;
        for (int i = 0; i < strIndTaxNumFull.Length; i++)
        {
          // The IPN is pattern-checked only when it contains at least one digit, so text with no
          // digits is never rejected here.
          if (Char.IsDigit(strIndTaxNumFull[i]))
          {
            isDigit = true;
            break;
          }
        }

        // Accepts 9, 10, 11 or 12 digits, a single "0", or two Cyrillic letters followed by six
        // digits such as "АБ123456".
        indTaxNumPattern = @"^([0-9]{9}|[0-9]{10}|[0-9]{12}|[0-9]{11}|0|[а-яА-Я]{2}[0-9]{6})$";
        if (isDigit && !Regex.IsMatch(INDTAXNUM_ultraTextEditor.Text, indTaxNumPattern))
        {
          // tab 1
          this.tabPages.SelectedTab = this.tabPages.Tabs[0];
          INDTAXNUM_ultraTextEditor.Focus();
          if (showErrorMessages)
            MsgBox.Show("Необхідно внести 0, серію та номер паспорта або 9 цифр по договору сумісної діяльності або 10 цифр ІПН контрагента, у випадку фіз. особи, або 11 чи 12 цифр у випадку юридичної.", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }
      }
      // The trimmed branch code is checked against PartnerUtil.DEPT_REGEXP. This rule selects no
      // tab and focuses the field only when messages are shown.
      if (this.utxtDept.Text.Trim().Length > 0 && !PartnerUtil.DEPT_REGEXP.IsMatch(this.utxtDept.Text.Trim()))
      {
        if (showErrorMessages)
        {
          this.utxtDept.Focus();
          MsgBox.Show("Код філії контрагента має складатися лише з цифр та літер.", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        return false;
      }
      // Every data row on the extension grid needs a non-blank DOG_NAME; otherwise tab 4 is
      // selected.
      foreach (UltraGridRow row in this.ugPartnerExt.Rows)
      {
        if (row.IsDataRow && ((row.Cells["DOG_NAME"].Value)).ToString().Trim().Length == 0)
        {
          if (this.tabPages.SelectedTab == null || this.tabPages.SelectedTab.Index != 4)
            this.tabPages.SelectedTab = this.tabPages.Tabs[4];
          if (showErrorMessages)
            MsgBox.Show("Для кожної строки на вкладці «Додатково» має бути заповнене поле «Підстава»!", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Update requests a reload from the dataset the service returns; fldChecked means validation
    /// already ran, and checkRes holds its result. With no row, it clears isModified and returns
    /// false. A deleted row skips all field validation.
    /// </summary>
    private bool DataSetUpdate(bool Update, bool fldChecked, bool checkRes, bool showErrorMessages = true)
    {
			if (PartnerOneDS.HBPARTNERONE.Rows.Count < 1)
			{
				this.isModified = false;
				return false;
			}
			try
			{
				if (PartnerOneDS.HBPARTNERONE.Rows[0].RowState != DataRowState.Deleted)
				{
					if (!fldChecked && !CheckReqFields(showErrorMessages))
						return false;
					if (fldChecked && !checkRes)
						return false;

          if (DRAGMET_ultraTextEditor.Text.Length != 0)
          {
            // The precious-metals licence must be two uppercase Cyrillic letters А–Я followed by
            // six digits, for example "АБ123456".
            string numPattern = @"^([А-Я]{2}[0-9]{6})$";
            if (!Regex.IsMatch(DRAGMET_ultraTextEditor.Text, numPattern))
            {
              tabPages.SelectedTab = tabPages.Tabs[0];
              DRAGMET_ultraTextEditor.Focus();
              if (showErrorMessages)
                MsgBox.Show("Неправильно введено ліцензію по дорог. металам.\nЛіцензія повинна складатися з двох великих букв та шістьох цифр", MessageBoxIcon.Error);
              return false;
            }
          }
        }

        IPartner partner = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPartner)) as IPartner;
        if (partner != null)
        {
          try
          {
            HBPARTNER_bSource.EndEdit();
            Bnk_bSource.EndEdit();
            Adr_bSource.EndEdit();
            History_bSource.EndEdit();
            Ext_bSource.EndEdit();
            Contacts_bSource.EndEdit();
          }
          catch { }

          // The IFRS tab is saved first; if it fails, the method returns before the partner
          // service is called.
          if (PartnerOneDS.HBPARTNERONE[0].RowState != DataRowState.Deleted && !SaveIfrsTab())
            return false;
          // A history event is written only when _DFDeniedOrig is not -1, both CODE and DFDENIED
          // are set, and DFDENIED differs from _DFDeniedOrig. A checked box logs
          // DFDeniedEdRPOUUnbloked; otherwise DFDeniedUnbloked is logged.
          if (PartnerOneDS.HBPARTNERONE[0].RowState != DataRowState.Deleted && !PartnerOneDS.HBPARTNERONE[0].IsCODENull() && this._DFDeniedOrig != -1 && !PartnerOneDS.HBPARTNERONE[0].IsDFDENIEDNull() && PartnerOneDS.HBPARTNERONE[0].DFDENIED != this._DFDeniedOrig)
          {
            PartnerEventKind eventKind = PartnerEventKind.DFDeniedUnbloked;
            if (uceDFDenied.Checked)
              eventKind = PartnerEventKind.DFDeniedEdRPOUUnbloked;
            partner.SavePartnerHistoryEvent(PartnerOneDS.HBPARTNERONE[0].CODE, eventKind);
          }

					// When Globals.LowEDKPriority is set, the row has ETALONDATE and has not been
					// marked ALTERED, the user must confirm; answering No aborts the save.
					if (PartnerOneDS.HBPARTNERONE[0].RowState != DataRowState.Deleted
						&& Globals.LowEDKPriority
						&& !PartnerOneDS.HBPARTNERONE[0].IsETALONDATENull()
					)
					{
						if (PartnerOneDS.HBPARTNERONE[0].IsALTEREDNull() || PartnerOneDS.HBPARTNERONE[0].ALTERED == 0)
						{
							if (MsgBox.Show(this, "Ви бажаєте змінити дані, що були отримані з ЄДК?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=DialogResult.Yes)
								return false;

							// Marks the row altered and, if the stored record is found by
							// _PartnerCode, adds its snapshot as a checkpoint row with CODE -1 and
							// DATEFROM set to ETALONDATE. Update is forced to true so the returned
							// dataset replaces the local one.
							PartnerOneDS.HBPARTNERONE[0].ALTERED = 1;
							PartnerInfo pi = ObjHelper.GetPartner.GetRecordForHistory(this._PartnerCode);
							if (pi != null)
							{
								PartnerDS.HBPARTNER_CHECKPOINTRow gtmp = PartnerOneDS.HBPARTNER_CHECKPOINT.NewHBPARTNER_CHECKPOINTRow();
								gtmp.IDPARTNER = pi.PartnerId;
								gtmp.EDRPOU = pi.EDRPOU;
								gtmp.DEPT = pi.Dept;
								gtmp.INDTAXNUM = pi.IPN;
								gtmp.SHORTNAME = pi[PartnerField.SHORTNAME];
								gtmp.LONGNAME = pi[PartnerField.LONGNAME];
								gtmp.ADDRESS = pi[PartnerField.ADDRESS];
								gtmp.PHONENUM = pi[PartnerField.PHONENUM];
								gtmp.CHECKDATE = pi.UpdateDate.Value;
								gtmp.DATEFROM = PartnerOneDS.HBPARTNERONE[0].ETALONDATE;
								gtmp.CODE = -1;
								PartnerOneDS.HBPARTNER_CHECKPOINT.AddHBPARTNER_CHECKPOINTRow(gtmp);
								Update = true;
							}

						}
					}

					PartnerDS NewPartnerDS = partner.DataSetUpdate(PartnerOneDS);
					// A null result is reported as a duplicate ЄДРПОУ, and nothing is accepted
					// locally.
					if (NewPartnerDS == null)
					{
						this.tabPages.SelectedTab = this.tabPages.Tabs[0];
						NUM_ultraTextEditor.Focus();
						if (showErrorMessages)
							MsgBox.Show(this, "Контрагент з таким значенням ЄДРПОУ вже існує", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
					// Checked before AcceptChanges below, so the list tab is refreshed only when
					// the local dataset had pending changes.
					if (this.PartnerOneDS.HBPARTNERONE.GetChanges() != null)
					{
						if (_MainWindow != null)
						{
							foreach (UserControl uc in _MainWindow.TabUserControls)
							{
								if (uc is UCPartnerRst)
								{
									((UCPartnerRst)uc).PartnerRefresh();
									break;
								}
							}
						}
					}

					// With Update, local data is replaced by the service's copy; otherwise the
					// local rows stay as they are and are only marked unchanged.
					if (Update)
					{
						PartnerOneDS.Clear();
						PartnerOneDS.Merge(NewPartnerDS, true);
					}
					PartnerOneDS.AcceptChanges();

					this.isModified = false;
					this._isNew = false;
				}
			}
			catch (Exception exp)
			{
				// Any exception is logged and returns false, leaving isModified and _isNew as they
				// were.
				Logger.LogException("UCPartner.DataSetUpdate", exp);
				return false;
			}

			UpdatePartnerStatus();
			return true;
		}

		/// <summary>
		/// Syncs the checkbox from DFDENIED == 1. A CERTSTATE of 1 becomes 2 when
		/// CorrectPartnerStatus returns true. Because this runs after AcceptChanges, the row
		/// becomes Modified again, so the change is sent with the next save.
		/// </summary>
		private void UpdatePartnerStatus()
		{
			if (this.PartnerOneDS.HBPARTNERONE.Count > 0 && this.PartnerOneDS.HBPARTNERONE[0].RowState != DataRowState.Deleted)
			{
				PartnerDS.HBPARTNERONERow p = PartnerOneDS.HBPARTNERONE[0];
				this.uceDFDenied.Checked = (!p.IsDFDENIEDNull() && p.DFDENIED == 1);
				if (!p.IsCERTSTATENull() && p.CERTSTATE == 1 && CorrectPartnerStatus())
				{
					p.CERTSTATE = 2;
				}
			}
		}
	}
}
