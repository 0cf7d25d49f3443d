/*
 * Drives the actions of a pay-type selection wizard form: moving through and cancelling its tabs,
 * showing a validation message, reading a typed day.month.year period, matching dates against a
 * holiday calendar, working out a calculation explanation for the active pay type, and adding,
 * editing, copying, deleting and finding pay types. Next checks that a bound row and its charcode
 * and name exist before advancing, and calls DoExecute on the last tab. CalculateExplan sends a
 * one-entry dictionary keyed by the active item's code to the environment calculator, puts the
 * result into the control of the selected parameter tab, and can then open a ViewExplan dialog.
 * Add, Edit and Copy reload vo_edit, regroup it and select the returned code with InitVo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common.UI;
using static PayGUI.PayTools.Vos.VoEdit;
using Infragistics.Win;
using Infragistics.Win.Misc;
using DevExpress.XtraEditors;
using static PayData.Vos;
using PayGUI.PayEnv;
using PayGUI.PayTools.Finder;
using PayGUI.PayTools.Params;
using PayGUI.PayTools.Vos;
using PayGUI.Wizards;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using ZvitClientInterface;
using Infragistics.Win.UltraWinToolbars;
using static PayInterface.Envr.VoList;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using MELVILIA.Document;
using PayData;
using static PayData.Calculate;

namespace PayGUI.PayCalcPaper
{
	/// <summary>
	/// Вибір виду оплати.
	/// </summary>
	public partial class VoChoice : FormZBase
    {
		private void ultraBtNext_Click(object sender, EventArgs e)
		{
			// Only a SimpleButton sender goes on, because its caption is rewritten below.
			SimpleButton spb = sender as SimpleButton;
			if (spb == null) return;

			//Перевірка введеності обов"язкових даних.
			bool flag = true;

			// Any failed check (no data source, current row not a DataRowView, empty charcode or
			// name) shows message number 1 instead of advancing.
			if (dtbindingSrc.DataSource == null)
				flag = false;
			else if (!(dtbindingSrc.Current is DataRowView))
				flag = false;
			else if (String.IsNullOrEmpty(tbCharcode.Text) || String.IsNullOrEmpty(tbName.Text))
				flag = false;

			if (!flag)
				StartMsg();
			else
			{
				//Якщо activetab не в кінці, то переключаємося на наступну вкладку. Інакше - заповнюємо й виходимо.
				if (utcWizard.Tabs.Count == 1)
					DoExecute();
				else
				{
					// Previous is shown once the user has moved past the first tab.
					if (!this.ultraBtPrevious.Visible)
						this.ultraBtPrevious.Visible = true;

					// ActiveTab.Index is zero-based, so the last tab has index Tabs.Count - 1;
					// there the wizard executes instead of advancing.
					if (utcWizard.ActiveTab.Index != utcWizard.Tabs.Count - 1)
					{
						// The caption becomes End when the tab being opened is the last one; with
						// three tabs, leaving index 0 shows Next and leaving index 1 shows End.
						spb.Text = ((utcWizard.ActiveTab.Index + 1 == utcWizard.Tabs.Count - 1) ? WizardRes.ButtonEnd : WizardRes.ButtonNext);
						utcWizard.SelectedTab = utcWizard.Tabs[utcWizard.ActiveTab.Index + 1];
					}
					else
						DoExecute();
				}
			}
		}

		private void ultraBtCancel_Click(object sender, EventArgs e)
		{
			// A single-tab form closes at once, while a multi-tab wizard asks for confirmation
			// first.
			if (utcWizard.Tabs.Count == 1)
			{
				Close();
			}
			else if (MsgBox.Show(WizardRes.WizardTerminate,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Close();
			}
		}

		/// <summary>
		/// Stores the label's current colour in _colorMsg, hides the label while its text is
		/// replaced by the message for this number and the active group, then resets _blinkCount
		/// and starts timer1 at _blinkFrequency.
		/// </summary>
		private void StartMsg(int num)
		{
			//Зберігаємо поточний колір ".ulMsg" й вставляємо новий. 
			_colorMsg = ulMsg.Appearance.ForeColor;
			ulMsg.Visible = false;
			ulMsg.Appearance.ForeColor = Color.Red;

			ulMsg.Text = vo_edit.GetMsg(num, _ActiveGroup);

			ulMsg.Visible = true;

			//Мигаємо текстом.
			_blinkCount = 0;
			timer1.Interval = _blinkFrequency;
			timer1.Start();
		}

		/// <summary>
		/// Message 1 is the one used by the Next validation.
		/// </summary>
		private void StartMsg()
		{
			StartMsg(1);
		}
		
		private void timer1_Tick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Splits the text at dots, skipping spaces, into day, month and year; a missing or
		/// unparsable month or year is taken from CalcPeriod, while a missing or invalid day gives
		/// DateTime.MinValue; for "15. ." the day is 15 and month and year come from CalcPeriod.
		/// </summary>
		private DateTime getPeriod(Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mtb)
		{
			DateTime result = DateTime.MinValue;

			if (!IsEmptyPeriod(mtb))
			{
				//первое число, месяц, год.
				int n1, n2, n3;
				string st_n1, st_n2, st_n3;

				//0 - парсим первое число; 1 - начинаем парсить месяц; 2 - начинаем парсить год.
				int ipoint = 0;

				string text = mtb.Text;

				st_n1 = st_n2 = st_n3 = string.Empty;

				// Characters after a third dot are dropped, since ipoint 3 matches no branch.
				foreach (char cr in text)
				{
					if (cr != ' ')
					{
						if (cr == '.')
						{
							ipoint++;
							continue;
						}

						if (ipoint == 0)
							st_n1 += cr;
						else if (ipoint == 1)
							st_n2 += cr;
						else if (ipoint == 2)
							st_n3 += cr;
					}
				}

				if (String.IsNullOrEmpty(st_n3))
					n3 = PayTools.Params.Params.Param.CalcPeriod.Year;
				else
					try
					{
						n3 = int.Parse(st_n3);
					}
					catch
					{
						n3 = PayTools.Params.Params.Param.CalcPeriod.Year;
					}

				if (String.IsNullOrEmpty(st_n2))
					n2 = PayTools.Params.Params.Param.CalcPeriod.Month;
				else
					try
					{
						n2 = int.Parse(st_n2);
					}
					catch
					{
						n2 = PayTools.Params.Params.Param.CalcPeriod.Month;
					}

				if (String.IsNullOrEmpty(st_n1))
					return result;

				try
				{
					n1 = int.Parse(st_n1);
					// DaysInMonth throws for a month outside 1 to 12, and the catch turns that
					// into MinValue as well; "31.02" fails the range check because February never
					// has 31 days.
					if (n1 < 1 || n1 > DateTime.DaysInMonth(n3, n2))
						return DateTime.MinValue;
				}
				catch
				{
					return DateTime.MinValue;
				}

				result = new DateTime(n3, n2, n1);

				// A valid date is written back to the control in normalised short-date form.
				mtb.Value = result;
				mtb.Text = result.ToShortDateString();
			}

			return result;
		}


		private bool IsEmptyPeriod(Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mtb)
		{
			// The text counts as empty when it is blank or is only the mask's two dots after
			// trimming; "1.." is not empty.
			if ((mtb.Text.Trim() == ".." || String.IsNullOrEmpty(mtb.Text)) == false) return false;
			return true;
		}

		/// <summary>
		/// Returns true, after telling the user the calculation will come in later versions, when
		/// the code belongs to the social payment, leave or sick payment methods; callers stop when
		/// it returns true.
		/// </summary>
		private bool IsEnabledVo(long cdvo)
		{
			List<VO_NUM> test = new List<VO_NUM>();

			test.Add(VO_NUM.SocPayment);
			test.Add(VO_NUM.EnLeave);
			test.Add(VO_NUM.SickPayment);

			foreach (VO_NUM nvo in test)
			{
				if (envr._Vo.GetVoByMethod(nvo, envr._Methods.GetVOMethods(nvo)).Contains((int)cdvo))
				{
					MsgBox.Show("Розрахунок заданого виду оплати буде реалізовано у наступних версіях", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// A row with HOLIDAYCONST 0 matches only its exact DT_BEG; a constant row matches the same
		/// day and month on or after DT_BEG, and not after DT_END when that is set, so one row
		/// covers every later year.
		/// </summary>
		public bool IsHolidayDate(DateTime dt_beg, DataTable dt_holiday)
		{
			foreach (DataRow dr in dt_holiday.Rows)
			{
				DateTime dt1 = dr["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(dr["DT_BEG"].ToString());

				int i = dr["HOLIDAYCONST"] == DBNull.Value ? 0 : int.Parse(dr["HOLIDAYCONST"].ToString());

				//Для свят-констант (HOLIDAYCONST != 0) перевіряються число й місяць з урахуванням DT_END.
				if (i == 0)
				{
					if (dt_beg == dt1)
						return true;
					continue;
				}
				else
				{							
					if (dr["DT_END"] != DBNull.Value)
					{
						DateTime dt2 = DateTime.Parse(dr["DT_END"].ToString());

						if (dt_beg > dt2)
							continue;
					}

					if (dt_beg >= dt1 && dt_beg.Day == dt1.Day && dt_beg.Month == dt1.Month)
						return true;
				}
			}
			return false;
		}

		//Загрузить календарь.
		public DataTable GetHoliday()
		{
			// These columns are requested from ZRPHBHOLIDAY with an empty filter dictionary.
			List<string> colck = new List<string>
			{
				//Код.
				"CODE",
				//Период с даты.
				"DT_BEG",
				//Период по дату.
				"DT_END",
				//Название.				
				"NAME",
				//Константа?
				"HOLIDAYCONST"
			};

			IZrpInit ziris = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit;
			return ziris.GetHB("ZRPHBHOLIDAY", colck, new Dictionary<string, string>());
		}

		private void CalculateExplan(bool afterview)
		{
			if (_CalcPaper == null)
				return;

			string strres = string.Empty;

			VO_TYPE vt = vo_edit.GetActiveGroup(uebCategory);
			VOSRow vr = getActiveVo();
			if (vr == null) return;

			VOSDataTable vt1 = vr.Table as VOSDataTable;

			LicVoItem lvi = GetActivePage();
			if (lvi == null) return;

			// Blocked pay types end the calculation here.
			if (IsEnabledVo(lvi.Cdvo)) return;

			// The dictionary is passed by ref and replaced by Item2, so results are read from the
			// returned copy, not from lvi.
			Dictionary<int, LicVoItem> tabvo = new Dictionary<int, LicVoItem>() { { lvi.Cdvo, lvi } };

			var explan = PayEnv.Env.Instance().EnvCalc.CalculateExplan(_CalcPaper.GetPerson(), _Period, ref tabvo);
			strres = explan.Item1;
			tabvo = explan.Item2;
			
			// The selected parameter tab decides where the result goes; sums are written only when
			// IsHandSum is false, so a sum entered by hand is kept, and tabs 1 to 3 and any other
			// index do nothing.
			switch (utcParams.SelectedTab.Index)
			{
				//Pay
				case 0:
					if (tabvo[lvi.Cdvo].IsHandSum == false)
						setSum(nudSum1, tabvo[lvi.Cdvo].Result, true, false, false);
					break;
				//Additional1
				case 4:
				//Additional2
				case 7:
					vo_edit.SetGridCalcPer(dtbindCalcPer, tabvo[lvi.Cdvo].TabVo, ugCalcPeriods, DateTime.MinValue);

					// When parameter 101 of the pay type is true, SetCalcRes gets the extra true
					// argument.
					if (ParamVo.GetParamAsBool(lvi.Cdvo, 101))
						SetCalcRes(tabvo[lvi.Cdvo].TabVo, tabvo[lvi.Cdvo].Result, true);
					else
						SetCalcRes(tabvo[lvi.Cdvo].TabVo, tabvo[lvi.Cdvo].Result);
					break;
				//Additional4
				case 5:
					if (tabvo[lvi.Cdvo].IsHandSum == false)
						setSum(nudSum6, tabvo[lvi.Cdvo].Result, true, false, false);
					break;
				//Additional5
				case 6:
					if (tabvo[lvi.Cdvo].IsHandSum == false)
						setSum(nudSum7, tabvo[lvi.Cdvo].Result, true, false, false);
					break;
				//Additional10
				case 11:
					if (tabvo[lvi.Cdvo].IsHandSum == false)
						setSum(nudSum12, tabvo[lvi.Cdvo].Result, true, false, false);
					break;
				//Additional13
				case 14:
					if (tabvo[lvi.Cdvo].IsHandSum == false)
						setSum(nudSum15, tabvo[lvi.Cdvo].Result, true, false, false);
					break;
				//Премии
				case 2:
				//Районный коэффициент
				case 3:
				//Соцвыплаты (меню доп. история)
				case 1:
					break;
			}

			// The explanation dialog opens only when afterview is true.
			if (!afterview) return;
			
			long cdch = 0, cded = 0;

			CALCPAPEREXTRow cle_row = null;
			
			CALCPAPEREXTDataTable cht = new CALCPAPEREXTDataTable();
			CALCPAPEREXTDataTable cdt = new CALCPAPEREXTDataTable();

			// A charge row goes into cht and any other group into cdt; the other table stays empty
			// and its active code stays 0.
			if (vt == VO_TYPE.Charge)
			{
				cdch = lvi.Cdvo;

				cle_row = cht.NewRow() as CALCPAPEREXTRow;
				cle_row.CODE = cdch;

				// DBNull is checked before the typed properties, because a typed dataset property
				// throws when its column holds DBNull.
				cle_row.CHARCODE = (vr[vt1.CHARCODEColumn.ColumnName] == DBNull.Value) ? String.Empty : vr.CHARCODE;
				cle_row.NAME = (vr[vt1.NAMEColumn.ColumnName] == DBNull.Value) ? String.Empty : vr.NAME;

				cle_row.HAND = true;

				cle_row.EXPLAN = strres;
				cle_row.Table.Rows.Add(cle_row);
				// AcceptChanges marks the new row as unchanged before the table is passed to the
				// dialog.
				cle_row.Table.AcceptChanges();
			}
			else
			{
				cded = lvi.Cdvo;

				cle_row = cdt.NewRow() as CALCPAPEREXTRow;
				cle_row.CODE = cded;

				cle_row.CHARCODE = (vr[vt1.CHARCODEColumn.ColumnName] == DBNull.Value) ? String.Empty : vr.CHARCODE;
				cle_row.NAME = (vr[vt1.NAMEColumn.ColumnName] == DBNull.Value) ? String.Empty : vr.NAME;

				cle_row.HAND = true;

				cle_row.EXPLAN = strres;
				cle_row.Table.Rows.Add(cle_row);
				cle_row.Table.AcceptChanges();
			}

			//Відображення усіх розрахункових параметрів.
			ViewExplan f = new ViewExplan();

			f._ActiveCh = (int)cdch;
			f._ActiveDed = (int)cded;
			f._ActiveGrp = vt;

			f._Period = PayEnv.Env.Instance().Utils.GetPeriodName(_Period);			
			f._PersonName = _CalcPaper.GetValue(PayEnv.Env.Instance().Unit.ZrpLicSchet.NAMEColumn.ColumnName);
			f._Tn = _CalcPaper.GetValue(PayEnv.Env.Instance().Unit.ZrpLicSchet.TNColumn.ColumnName);

			f.tab_charge = cht;
			f.tab_deducate = cdt;

			// The dialog is modal and is disposed as soon as it closes.
			f.ShowDialog();
			f.Dispose();
		}

		private void Wizard()
		{
			MsgBox.Show("Майстер розрахунку виду оплати", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void AddVo()
		{
			//Новый код вида для группы _ActualGroup.
			long pcdvo = VoModif.Run(vo_edit.GetActiveGroup(uebCategory), vo_edit.GetActiveGroupCD(uebCategory), 0, false);

			if (pcdvo != 0)
			{
				// The list is reloaded and regrouped before InitVo selects the new code, so the
				// code is present when it is selected.
				vo_edit.Init(ParamVo, (List<int>)null, PayTools.Params.Params.Param.CalcPeriod);
				vo_edit.GroupByVo();

				InitVo(pcdvo);
			}
		}

		private void EditVo()
		{
			long pcdvo = 0;
				
			VOSRow vr = getActiveVo();
			// With no active row or a DBNull code the code stays 0 and nothing is edited.
			if (vr != null) pcdvo = vr["CODE"] == DBNull.Value ? 0 : vr.CODE;

			if (pcdvo != 0)
			{
				pcdvo = VoModif.Run(vo_edit.GetActiveGroup(uebCategory), vo_edit.GetActiveGroupCD(uebCategory), pcdvo, false);
				if (pcdvo != 0)
				{
					vo_edit.Init(ParamVo, (List<int>)null, PayTools.Params.Params.Param.CalcPeriod);
					vo_edit.GroupByVo();

					InitVo(pcdvo);
				}
			}
		}

		/// <summary>
		/// Копировать вид оплаты.
		/// </summary>
		private void CopyVo()
		{
			long pcdvo = 0;
				
			VOSRow vr = getActiveVo();
			if (vr != null) pcdvo = vr["CODE"] == DBNull.Value ? 0 : vr.CODE;

			if (pcdvo != 0)
			{
				// The true flag is the only difference from the edit call above and makes VoModif
				// copy the pay type.
				pcdvo = VoModif.Run(vo_edit.GetActiveGroup(uebCategory), vo_edit.GetActiveGroupCD(uebCategory), pcdvo, true);

				if (pcdvo != 0)
				{
					vo_edit.Init(ParamVo, (List<int>)null, PayTools.Params.Params.Param.CalcPeriod);
					vo_edit.GroupByVo();

					InitVo(pcdvo);
				}
			}
		}

		private void DelVo()
		{
			// The active row is passed as is, even when getActiveVo returns null.
			vo_edit.DelVo(getActiveVo());
		}

		/// <summary>
		/// Пошук вида оплати.
		/// </summary>
		private void FindVo()
		{
			// Searches pay types within the current category through the form's binding source.
			Find.FindVo(uebCategory, dtbindingSrc, TFindType.ftVO);			
		}

		/// <summary>
		/// Освободить ресурсы, занимаемые компонентами формы.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer's components container is released only on an explicit dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
