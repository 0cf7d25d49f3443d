/*
 * Shows and edits the registration-limit details of one NdsRegLimit object. The constructor stores
 * the object, fills the editors through UpdateControls, then stores the sum of the seven editable
 * components in PrevTotalSum so that Modified can compare against it later. The designer wires
 * each editable currency editor, and uceIncomNN, to uce_ValueChanged, which writes the new value
 * back into the object by control name and raises ValueChanged. A separate column shows the
 * tax-service values read-only, and the link label builds, saves, signs and sends a request
 * document.
 */
#region Using directives

using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Report;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Doc;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitShared;
using ZvitShared.Client;
using ZvitShared.Resource;

#endregion

namespace EvreTix.Nakl.RegLimitNds
{
	/// <summary>
	/// Класс для отображения детальной информации о реегистрационном лимите ПНП
	/// </summary>
  public partial class UCDetailRegLimit : UserControl
  {
	  /// <summary>
	  /// The object being shown; edits are written straight into it, so the caller sees them on the
	  /// same instance.
	  /// </summary>
	  private NdsRegLimit _NdsRegLimit;

	  /// <summary>
	  /// Raised on every editor change, including the changes caused when UpdateControls assigns
	  /// values, because those assignments fire the wired handler too.
	  /// </summary>
	  public event EventHandler<EventArgs> ValueChanged;

	  /// <summary>
	  /// The component sum as it stood after loading; Modified compares the current sum against it.
	  /// </summary>
	  public double PrevTotalSum { get; set; }

	  /// <summary>
	  /// Пустой конструктор, инициализирует компоненты и вызывает метод для перекрашивания фона компонентов для таблицы
	  /// </summary>
	  public UCDetailRegLimit()
    {
      InitializeComponent();
			// Runs after InitializeComponent because it walks the controls that method creates.
			R_ColorBorderPanels(Controls);
    }

    /// <summary>
    /// Метод для перекрашивания фона для таблицы с компонентами, которые внутри панелей и тех, которые внутри UltraPanel'ей
    /// </summary>
    /// <param name="coll"> </param>
    private void R_ColorBorderPanels(ControlCollection coll)
    {
      foreach (Control ultrapanel in coll)
      {
        // Depth-first, so nested spacer panels at every level are reached.
        if (ultrapanel.HasChildren)
          R_ColorBorderPanels(ultrapanel.Controls);

        // Only plain Panel spacers take the colour, which makes the gaps between cells look like
        // grid lines; UltraPanel containers and their client areas keep their own background.
        if (!(ultrapanel is UltraPanel) && !(ultrapanel is UltraPanelClientArea) && ultrapanel is Panel)
          (ultrapanel as Panel).BackColor = UCRegNdsLimit.NDSREG_COLOR;
      }
    }
 
    /// <summary>
    /// Конструктор, при котором передаваемый параметр помещается в поле класса и вызывается метод для обновления содержимого окна для отображения информации
    /// </summary>
    /// <param name="regLim"></param>
    public UCDetailRegLimit(NdsRegLimit regLim)
      : this()
    {
      _NdsRegLimit = regLim;
      UpdateControls( );
      // Taken after UpdateControls, so the snapshot includes whatever the editors wrote back while
      // being filled.
      this.PrevTotalSum = NdsLimitParameterSum(_NdsRegLimit);
    }

		/// <summary>
		/// Обновление элементов детального окна РЛ 
		/// </summary>
	  public void UpdateControls(bool onlySumNN=false)
    {
      // The two NN sums are always refreshed; with onlySumNN true the seven user-entered fields
      // are left alone, so values being edited are not overwritten.
      uceIncomNN.Value = (decimal)_NdsRegLimit.IncomingNNSumNds;
      uceOutgoingNN.Value = (decimal)_NdsRegLimit.OutgoingNNSumNds;

      if (!onlySumNN)
      {
        uceCustoms.Value = (decimal)_NdsRegLimit.CustomsSum;
        uceExcess.Value = (decimal)_NdsRegLimit.Excess;
        uceError.Value = (decimal)_NdsRegLimit.ErrorSum;
        uceIncrement.Value = (decimal)_NdsRegLimit.Increment;
        uceMonthAverage.Value = (decimal)_NdsRegLimit.MonthAverageSum;
        uceRefill.Value = (decimal)_NdsRegLimit.Refill;
        uceCompensation.Value = (decimal)_NdsRegLimit.Compensation;
      }

      // Медок
      this.lblDate.Text = string.Format(Properties.Resources.NdsLimitStan, _NdsRegLimit.ModDate.ToString());

			// ДПС
			if (_NdsRegLimit.DfsRegInfo != null)
			{
				// Both panels are docked to fill the same area, so exactly one of them is made
				// visible.
				pnlDFSEmpty.Visible = false;
				pnlDFSParams.Visible = true;

				// Each value is read by its key and shown in the matching disabled editor.
				if (_NdsRegLimit.DfsRegInfo.Values != null)
				{
					uceDFS_A3_3.Value =  (decimal)_NdsRegLimit.DfsRegInfo.Values["A3_3"];
					uceDFS_A4_3.Value =  (decimal)_NdsRegLimit.DfsRegInfo.Values["A4_3"];
					uceDFS_A5_3.Value =  (decimal)_NdsRegLimit.DfsRegInfo.Values["A5_3"];
					uceDFS_A6_3.Value =  (decimal)_NdsRegLimit.DfsRegInfo.Values["A6_3"];
					uceDFS_A7_3.Value =  (decimal)_NdsRegLimit.DfsRegInfo.Values["A7_3"];
					uceDFS_A8_3.Value =  (decimal)_NdsRegLimit.DfsRegInfo.Values["A8_3"];
					uceDFS_A9_3.Value =  (decimal)_NdsRegLimit.DfsRegInfo.Values["A9_3"];
					uceDFS_A10_3.Value = (decimal)_NdsRegLimit.DfsRegInfo.Values["A10_3"];
					uceDFS_A11_3.Value = (decimal)_NdsRegLimit.DfsRegInfo.Values["A11_3"];
				}

				this.lblDfsDate.Text = string.Format(Properties.Resources.NdsLimitStan, _NdsRegLimit.DfsRegInfo.Date.ToString());
				lblTotalDfsSum.Text = string.Format(Properties.Resources.NdsLimitSum, _NdsRegLimit.DfsRegInfo.Sum);

				// With no document name, the label keeps its designer text.
				if (!string.IsNullOrEmpty(_NdsRegLimit.DfsRegInfo.DocName))
				  lblDocLink.Text = _NdsRegLimit.DfsRegInfo.DocName;
			}
			else
			{
				pnlDFSEmpty.Visible = true;
				pnlDFSParams.Visible = false;
			}

		  this.SetTotalSum();
    }

		/// <summary>
		/// Установка суммы в детальном окне РЛ
		/// </summary>
		private void SetTotalSum()
    {
      // Shows the total held by the object; this control does not add the components itself.
      this.lblTotalSum.Text = string.Format(Properties.Resources.NdsLimitSum, _NdsRegLimit.TotalNNSum);
    }

		/// <summary>
		/// Обработчик изменений в поле ввода суммы
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uce_ValueChanged(object sender, EventArgs e)
    {
      UltraCurrencyEditor uce = (sender as UltraCurrencyEditor);
      var val = Convert.ToDouble(uce.Value);
      // The switch matches on the control's Name. A name outside this list, such as uceIncomNN,
      // changes nothing in the object but still raises ValueChanged below.
      switch (uce.Name)
      {
        case "uceCustoms":
          _NdsRegLimit.CustomsSum = val;
          break;
        case "uceExcess":
          _NdsRegLimit.Excess = val;
          break;
        case "uceError":
          _NdsRegLimit.ErrorSum = val;
          break;
        case "uceIncrement":
          _NdsRegLimit.Increment = val;
          break;
        case "uceMonthAverage":
          _NdsRegLimit.MonthAverageSum = val;
          break;
        case "uceRefill":
          _NdsRegLimit.Refill = val;
          break;
        case "uceCompensation":
          _NdsRegLimit.Compensation = val;
          break;
      }

      // An emptied editor is set back to an explicit zero so that it shows 0 rather than a blank.
      if (val == 0)
        uce.Value = 0.0M;

      if (ValueChanged != null)
        ValueChanged(this, new EventArgs());
    }

		/// <summary>
		/// Обработка нажатия клавиш для панели
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uce_KeyDown(object sender, KeyEventArgs e)
    {
      // Arrow keys are swallowed, so they have no effect inside the editor.
      if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
        e.Handled = true;

      // Return and Tab both move focus to the next tab stop and wrap around at the end. The
      // disabled tax-service editors have TabStop false, so they are skipped.
      if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
        this.SelectNextControl((sender as Control), true, true, true, true);
    }

		/// <summary>
		///  Обработка щелчков мыши для панели
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uce_MouseDown(object sender, MouseEventArgs e)
    {
      (sender as UltraCurrencyEditor).SelectAll();
    }

		/// <summary>
		/// Обработка лейбла выхода из поля
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uce_Leave(object sender, EventArgs e)
    {
      // The total label is refreshed only when focus leaves an editor, not on every change.
      this.SetTotalSum();
    }

		/// <summary>
		/// Обработка перехода по гиперссылке
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void linkHttp_Click(object sender, EventArgs e)
    {
      // Opens the fixed address through the shell. A Win32Exception is reported only for one
      // specific error code; other Win32 errors pass silently.
      var link = "http://sfs.gov.ua/nk/rozdil-xx--perehidni-polojen/";
      try
      {
        System.Diagnostics.Process.Start(link);  
      }
      catch (Win32Exception ex)
      {
        if (ex.ErrorCode == -2147467259)
          MsgBox.Show(ex.Message);
      }
      catch (Exception ex)
      {
        MsgBox.Show(ex.Message);
      }
    }

		/// <summary>
		/// Определяет, были ли какие либо изменения в РЛ
		/// </summary>
		public bool Modified
    {
      // False when no object is loaded. Otherwise it is an exact comparison of the double sums, so
      // any edit that changes the total counts as a modification.
      get { return _NdsRegLimit != null && NdsLimitParameterSum(_NdsRegLimit) != this.PrevTotalSum; }
    }

    /// <summary>
    /// Enter and MouseDown both select the whole text, so typing replaces the value.
    /// </summary>
    private void uce_Enter(object sender, EventArgs e)
    {
      (sender as UltraCurrencyEditor).SelectAll();
    }

		/// <summary>
		/// Подсчет поля с параметром
		/// </summary>
		/// <param name="ndsRegLimit"></param>
		public static double NdsLimitParameterSum(NdsRegLimit ndsRegLimit)
    {
      // Adds only the seven user-editable components; the NN sums are excluded. Example:
      // Compensation 100, CustomsSum 50 and the rest 0 give 150.
      return ndsRegLimit.Compensation + ndsRegLimit.CustomsSum + ndsRegLimit.ErrorSum + ndsRegLimit.Excess + ndsRegLimit.Increment + ndsRegLimit.MonthAverageSum + ndsRegLimit.Refill;
    }

		/// <summary>
		/// Обработка щелчка по ссылке
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblDocLink_Click(object sender, EventArgs e)
    {
      // The document opens only when the tax-service record has a positive card code.
      if (_NdsRegLimit != null && _NdsRegLimit.DfsRegInfo.CardCode > 0)
        DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(_NdsRegLimit.DfsRegInfo.CardCode, true), SubSystems.Zvit);
    }

		/// <summary>
		/// Обработка клика по ссылке
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
	  private void ultraFormattedLinkLabel1_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
    {
      object waitForm = null;
      try
      {
        // The finally block hides the wait form on every exit, including the early returns.
        waitForm = Client.Globals.MainWindow.ShowWait(NaklResource.Waiting);
        (waitForm as UserControl).Refresh();
        // The form code depends on whether the current firm is a legal entity.
        int formCode = Client.Globals.IsCurrFirmJur ? 12394 : 12521;
        // The period is the first day of the current month, with a monthly period type.
        var docPrm = new DocCrtParam
        {
          FormCode = formCode,
          PerDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1),
          PerType = EPeriodType.Month,
          IDOrg = Client.Globals.CurrentFirm,
          CrtUserId = Client.Globals.UserID                    
        };

        string firmNum = (string)ObjHelper.GetOrg.GetColValueByOrgID("INDTAXNUM", docPrm.IDOrg);
        // Stops before anything is created if the firm has no individual tax number.
        if (string.IsNullOrEmpty(firmNum))
        {
          MsgBox.Show("Не визначений індивідуальний податковий номер платника ПДВ. Заповніть, будь ласка, поле \"Номер платника ПДВ\" в картці підприємства.");
          return;
        }
        
        // The document is created and saved before the licence check. Only a failed sign-and-send
        // deletes it later.
        long docCode = ObjHelper.GetReps.CreateDocument(docPrm);

        string docName;
        string cardCharCode=null;
        // The opened document is disposed when the using block ends, after its name and character
        // code have been copied out.
        using (ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(docCode,false))
        {
          docName = doc.FDocumentName;
          cardCharCode = doc.FCardData.CHARCODE;
          doc.SaveDocument(ObjHelper.GetReps);
          // Records a query entry tied to the new document and its form code.
          ObjHelper.GetGovQry.InsertQry((int)Client.Globals.CurrentFirm,
                              ZFormPart.FullCard,
                              DateTime.Now,
                              DateTime.Now,
                              null, null,
                              docCode, null,
                              (long)docPrm.FormCode);

          // If the licence check does not return Ok, a warning is shown and nothing is signed or
          // sent.
          if (MELVILIAEnvironment.GetObject<IProtect>().CanProcessDocDate(Client.Globals.CurrentFirm, doc.FTmpl.FTmplData.CHARCODE,
                                                     doc.FCardData.PERDATE, doc.FCardData.PERTYPE,
                                                     ResourceLifeTimeManager.IsNetRealization,
                                                     SubSystems.Nakl, Client.Globals.InteropMode == PrgInteropMode.Interop) != KeyChkResult.Ok)
          {
            MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
          }
        }

        List<long> list = new List<long> {docCode};
        // Signing and sending take a list, so the single document is wrapped in one.
        bool res = DocManager.SignAndSendNNRequest(list, SubSystems.Nakl);
        if (!res)
        {
          ObjHelper.GetReps.DeleteDocument(docCode);
          return;
        }

        //запись события в журнал безопасности 
        Client.Globals.CurrentEvent(LogEnum.LWork, PeriodInfo.GetPeriodAnsiName(docPrm.PerDate, docPrm.PerType, true) + " " + cardCharCode + " " + docName);
      }
      finally
      {
        // Stays null if ShowWait throws, and in that case there is nothing to hide.
        if (waitForm != null)
          Client.Globals.MainWindow.HideWait(waitForm);
      }
    }
	}
}
