/*
 * Drives the calculation steps of a wizard dialog that picks and calculates one pay type, either a
 * charge or a deduction, for one person. Choosing a pay type switches between the two groups and
 * shows the matching category group in the category bar. The calculation steps fill the day, hour,
 * average and sum editors from a CALCPERIOD table. Each editor's foreground colour marks a
 * hand-entered value, and its Tag holds the last calculated value. A system-payment combo is
 * filled from the person's charges and is shown only when it offers more than one choice.
 * DoExecute runs the calculation through the environment's calculator when a calculation sheet is
 * open; otherwise it only records the chosen code, and in both cases the dialog then closes with
 * OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using Infragistics.Win.UltraWinEditors;
using PayInterface;
using PayInterface.Envr;
using PayData;
using ZvitClientInterface.Client;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using static PayData.Vos;
using static PayData.Calculate;
using MELVILIA.Config;
using Infragistics.Win.UltraWinListView;
using System.Data.Common;
using Infragistics.Win.UltraWinGrid;
using PayInterface.Units;
using PayGUI.PayEnv;
using static PayData.LicSchet;

namespace PayGUI.PayCalcPaper
{
	public partial class VoChoice : FormZBase
	{
		#region Визначення дій для режиму перегляду
		/// <summary>
		/// Виставляє режим роботи з формою
		/// </summary>
		private void SetRegEdit()
		{
			// Editing stays enabled unless the form is in view mode and already holds a charge or
			// deduction code. In that case the group, list and period panels and both group
			// toolbar tools are locked, so the chosen pay type cannot be changed.
			bool flag = true;
			if (_ViewParams)
			{
				if (this.charge.Cdvo != 0 || this.deducate.Cdvo != 0)
				{
					flag = false;
				}
			}

			this.upGroup.Enabled = flag;
			this.ugVo.Enabled = flag;
			this.upPeriod.Enabled = flag;
			this.tbManager.Toolbars["tbSpr"].Tools["tsbGroup"].SharedProps.Enabled = flag;
			this.tbManager.Toolbars["tbSpr"].Tools["lbGroup"].SharedProps.Enabled = flag;
		}
		#endregion

		#region Обробники подій елементів управління вкладки "Перелік видів оплат"
		/// <summary>
		/// Змінює групу видів оплат на початковому кроці 
		/// </summary>
		private void ChangeVoGroup()
		{
			// Toggles between charges and deductions, and the toolbar button caption names the
			// group that becomes active.
			if (this._ActiveGroup == VO_TYPE.Nachisl)
			{
				_ActiveGroup = VO_TYPE.Utrimannja;
				(this.tbManager.Toolbars["tbSpr"].Tools["tsbGroup"].SharedProps).Caption = Properties.Resources.NameDeducate + "...";
			}
			else
			{
				_ActiveGroup = VO_TYPE.Nachisl;
				(this.tbManager.Toolbars["tbSpr"].Tools["tsbGroup"].SharedProps).Caption = Properties.Resources.NameCharge + "...";
			}
		}
		#endregion

		#region Методи для розрахункового кроку

		/// <summary>
		/// Fills the calculation editors without overwriting the day count on the tab at index 7.
		/// </summary>
		private void SetCalcRes(CALCPERIODDataTable tab, double midsum)
		{
			this.SetCalcRes(tab, midsum, false);
		}

		/// <summary>
		/// Writes the totals of tab and the average midsum into the editors of the selected
		/// parameter tab, index 4 or 7; any other tab leaves the editors untouched. The hand flags
		/// are read as arguments before each setSum call runs. Because of that, a hand-entered
		/// editor keeps its marked colour even though setSum clears the colour first.
		/// </summary>
		private void SetCalcRes(CALCPERIODDataTable tab, double midsum, bool setdays)
		{
			int days;
			double hours;
			double calcsum;
			getCalcSum(tab, out days, out hours, out calcsum);
			// On tab 4, days and hours are always refreshed from the table and reset to the
			// calculated colour.
			if (this.utcParams.SelectedTab.Index == 4)
			{
				setSum(this.nudDays5, days, true);
				setSum(this.nudHours5, hours, true);

				// With no table and a hand-entered sum, only the sum editor is refilled, with
				// midsum, and it stays marked as hand-entered. The average editor and the
				// remembered values are left alone.
				if (getHandSum(this.nudSum5) && tab == null)
				{
					setSum(this.nudSum5, midsum, true, getHandSum(this.nudSum5), false);
					return;
				}
				
				setSum(this.nudAvg5, midsum, true, getHandMidSum(this.nudAvg5));
				setSum(this.nudSum5, calcsum, true, getHandSum(this.nudSum5));

				// The computed pair is remembered in hadidSum and didSum only while the average is
				// not hand-entered, so a manual average never replaces the last calculated values.
				if (!getHandMidSum(this.nudAvg5))
				{
					hadidSum = midsum;
					didSum = calcsum;
				}

				return;
			}
			
			if (this.utcParams.SelectedTab.Index == 7)
			{
				// Unlike tab 4, days here are refreshed only when setdays is true, and hours are
				// not set at all.
				if (setdays)
				{
					setSum(this.nudDays8, days, true);
				}
				
				if (getHandSum(this.nudSum8) && tab == null)
				{
					setSum(this.nudSum8, midsum, true, getHandSum(this.nudSum8), false);
					return;
				}

				setSum(this.nudAvg8, midsum, true, getHandMidSum(this.nudAvg8));
				setSum(this.nudSum8, calcsum, true, getHandSum(this.nudSum8));

				if (!getHandMidSum(this.nudAvg8))
				{
					hadidSum = midsum;
					didSum = calcsum;
				}
			}
		}

		private void getCalcSum(CALCPERIODDataTable tab, out int days, out double hours, out double calcsum)
		{
			// Sums DAYS, HOURS and RSUM over all rows, treating DBNull as 0; a null table yields
			// three zeros. Example: two rows with RSUM 150.5 and DBNull give calcsum 150.5.
			days = 0;
			hours = 0.0;
			calcsum = 0.0;
			if (tab != null)
			{
				foreach (CALCPERIODRow calcrow in tab.Rows)
				{
					days += ((DataRow)calcrow)[tab.DAYSColumn.ColumnName] == DBNull.Value ? 0 : calcrow.DAYS;
					hours += ((DataRow)calcrow)[tab.HOURSColumn.ColumnName] == DBNull.Value ? 0 : calcrow.HOURS;
					calcsum += ((DataRow)calcrow)[tab.RSUMColumn.ColumnName] == DBNull.Value ? 0 : calcrow.RSUM;
				}
			}
		}

		private void setCalcVal()
		{
			// Resets the calculation grid and the average and sum editors of both tabs to zero,
			// with no Tag and the default colour. This drops every hand mark, so the next setSum
			// stores a fresh calculated value as the Tag.
			ugCalcPeriods.DataSource = null;
			nudAvg5.Value = 0;
			nudAvg5.Tag = null;
			nudSum5.Value = 0;
			nudSum5.Tag = null;
			nudAvg5.ForeColor = SystemColors.WindowText;
			nudSum5.ForeColor = SystemColors.WindowText;

			nudAvg8.Value = 0;
			nudAvg8.Tag = null;
			nudSum8.Value = 0;
			nudSum8.Tag = null;
			nudAvg8.ForeColor = SystemColors.WindowText;
			nudSum8.ForeColor = SystemColors.WindowText;
		}

		private void SetStatusVo(int cdvo, int graphic)
		{
			// A graphic of 0 means none was passed, so the current board's graphic is used when a
			// calculation sheet exists. A type result of 0 shows the by-hours message; any other
			// result shows the by-days message.
			if (graphic == 0 && this._CalcPaper != null)
			{
				graphic = this._CalcPaper.GetBoard().Graphic;
			}
			ulMsg.Text = Env.Instance().Unit.GetTypeCalcVo(this.envr, cdvo, graphic) == 0 ? Properties.Resources.MsgCalcVoByHours : Properties.Resources.MsgCalcVoByDays;
		}

		private bool getHandSum(UltraNumericEditor nud)
		{
			// The result depends only on whether the editor's foreground colour differs from
			// SystemColors.WindowText, which is how setSum marks hand-entered values. The selected
			// tab does not change the outcome.
			bool retval = false;
			if (this.utcParams.SelectedTab.Index == 4)
			{
				if (nud.ForeColor != SystemColors.WindowText)
				{
					retval = true;
				}
			}
			else if (this.utcParams.SelectedTab.Index == 7)
			{
				if (nud.ForeColor != SystemColors.WindowText)
				{
					retval = true;
				}
			}
			else
			{
				if (nud.ForeColor != SystemColors.WindowText)
				{
					retval = true;
				}
			}
			return retval;
		}

		private bool getHandMidSum(UltraNumericEditor nud)
		{
			// Uses the same colour test as getHandSum and is applied to the average editors.
			bool retval = false;
			if (this.utcParams.SelectedTab.Index == 4)
			{
				if (nud.ForeColor != SystemColors.WindowText)
				{
					retval = true;
				}
			}
			else if (this.utcParams.SelectedTab.Index == 7)
			{
				if (nud.ForeColor != SystemColors.WindowText)
				{
					retval = true;
				}
			}
			else
			{
				if (nud.ForeColor != SystemColors.WindowText)
				{
					retval = true;
				}
			}
			return retval;
		}

		/// <summary>
		/// Stores rsum in the editor and keeps the colour convention. The Tag holds the calculated
		/// value, and the editor gets the non-system colour when it is hand-marked or its value
		/// differs from the Tag. With clear, the Tag and colour reset first, so the new value
		/// becomes the calculated one, and hand then re-marks it. Example: with Tag 100, a call
		/// with rsum 120 and no clear gives the non-system colour; a later call with 100 restores
		/// WindowText.
		/// </summary>
		private void setSum(UltraNumericEditor nud, double rsum, bool clear, bool hand = false, bool fl = false)
		{
			// Only the first six characters are compared below, so any editor whose name starts
			// with nudSum matches.
			string TAG_NAME = "nudSum";
			nud.Value = (decimal)rsum;
			if (clear)
			{
				nud.Tag = null;
				nud.ForeColor = SystemColors.WindowText;
			}

			if (hand)
			{
				nud.ForeColor = Env.Instance().Unit.GetColorNonSystem();
			}

			if (nud.Tag == null)
			{
				nud.Tag = rsum;

				// When fl is set, an average editor takes the remembered hadidSum as its Tag, and
				// the sum editor of the same tab is restored to didSum in the default colour.
				if (fl && nud.Name == "nudAvg8")
				{
					nud.Tag = this.hadidSum;
					this.nudSum8.Value = this.didSum;
					this.nudSum8.ForeColor = SystemColors.WindowText;
				}

				if (fl && nud.Name == "nudAvg5")
				{
					nud.Tag = this.hadidSum;
					this.nudSum5.Value = this.didSum;
					this.nudSum5.ForeColor = SystemColors.WindowText;
				}

				if (fl && nud.Name.Substring(0, 6) == TAG_NAME.Substring(0, 6))
				{
					nud.Tag = this.didSum;
				}
			}
			else
			{
				// An existing Tag means a calculated value is known, and the colour shows whether
				// the new value still matches it.
				nud.ForeColor = Convert.ToDouble(nud.Tag) == Convert.ToDouble(nud.Value) ? SystemColors.WindowText : Env.Instance().Unit.GetColorNonSystem();
			}
		}

		/// <summary>
		/// Sets a value without clearing, so the colour is recomputed against the existing Tag.
		/// </summary>
		private void setSum(UltraNumericEditor nud, double rsum)
		{
			this.setSum(nud, rsum, false, false, false);
		}

		#endregion

		#region Методи для системного платежу у кроці "Перелік видів оплат"
		private void setViewSPCombo(int cdvo, int syspay, int graphic)
		{
			// Without a calculation sheet, or without overtime norms for cdvo, the system-payment
			// controls are hidden. Every later branch therefore runs with _CalcPaper present.
			List<NORM_HOUR> nmList = new List<NORM_HOUR>();
			if (_CalcPaper != null)
			{
				nmList = _CalcPaper.GetVoOvertime(cdvo);
			}
			if (nmList.Count == 0)
			{
				setViewSysPayment(false, false);
				return;
			}
			// The combo is filled only while it is empty, so a different syspay passed later does
			// not refill it.
			if (uсSPName1.Items.Count == 0)
			{
				fillSysPaymentCombo(syspay);
			}
			// A choice is offered only when there are two or more payments. With syspay 0 the
			// controls are editable and the person's default CDVO code is preselected; a given
			// syspay is shown read-only with its entry selected.
			if (uсSPName1.Items.Count > 1)
			{
				if (syspay == 0)
				{
					setViewSysPayment(true, true);
					int defcode = int.Parse(_CalcPaper.GetValue(Env.Instance().Unit.ZrpLicSchet.CDVOColumn.ColumnName));
					foreach (var item in _SysPayments)
					{
						if (defcode == item.Value.Code)
						{
							uсSPName1.SelectedIndex = item.Key;
							break;
						}
					}
				}
				else
				{
					setViewSysPayment(true, false);
					foreach (var item in _SysPayments)
					{
						if (syspay == item.Value.Code)
						{
							uсSPName1.SelectedIndex = item.Key;
							break;
						}
					}
					SetStatusVo(cdvo, 0);
				}
				// The status message is refreshed with the passed graphic after either selection.
				SetStatusVo(cdvo, graphic);
			}
			else
			{
				setViewSysPayment(false, false);
			}
		}

		private void setViewSysPayment(bool visible, bool enable)
		{
			ulSP1.Visible = visible;
			uteSPCode1.Visible = visible;
			uсSPName1.Visible = visible;

			ulSP1.Enabled = enable;
			uteSPCode1.Enabled = enable;
			uсSPName1.Enabled = enable;
		}

		private void fillSysPaymentCombo(int syspay)
		{
			int dvocode;
			int index;

			// sel stays -1 when no entry matches, which leaves the combo with no selection.
			int sel = -1;

			// The person's default CDVO code is the entry to select unless a non-zero syspay
			// overrides it.
			dvocode = int.Parse(_CalcPaper.GetValue(Env.Instance().Unit.ZrpLicSchet.CDVOColumn.ColumnName));
			Dictionary<int, LicChargeItem> licdvocode = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetPersonCharge((Globals.CurrentFirm), this._IdPers, dvocode);
			uсSPName1.Items.Clear();
			_SysPayments.Clear();
			if (syspay != 0)
			{
				dvocode = syspay;
			}
			// Only charges whose pay-type parameter 300 is set and that resolve to a VoItem are
			// added. Each copy is keyed by its combo index, which is also stored in Method, so
			// getSysPayment can map the selected index back to a code.
			foreach (var lic in licdvocode)
			{
				if (ParamVo.GetParamAsBool(lic.Key, 300))
				{
					VoItem dvorow = ParamVo.GetVo(lic.Key);
					if (dvorow != null)
					{
						index = uсSPName1.Items.Add(dvorow.Name);
						VoItem vo = new VoItem() { Code = dvorow.Code, Charcode = dvorow.Charcode, Name = dvorow.Name, Method = index };
						_SysPayments.Add(index, vo);
						if (dvorow.Code == dvocode)
						{
							sel = index;
						}
					}
				}
			}
			uсSPName1.SelectedIndex = sel;
		}

		private int getSysPayment()
		{
			// Returns the selected code only when more than one payment is listed, matching the
			// rule that shows the combo. Otherwise, or when the selection is not in the map, it
			// returns 0.
			if (_SysPayments.Count > 1 && _SysPayments.ContainsKey(uсSPName1.SelectedIndex))
			{
				return _SysPayments[uсSPName1.SelectedIndex].Code;
			}
			else
			{
				return 0;
			}
		}

		#endregion

		#region Методи для кроків "Обрахунок плати за ..."

		private JobsItem loadJobs(long code)
		{
			return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetJobs(Globals.CurrentFirm, code);
		}

		private void SetVoType()
		{
			// For charges, group 0 is shown and the following group is hidden. For deductions,
			// group 0 is hidden and the group at getGroupIndex is shown if it exists. When the
			// category bar is enabled, several things follow. The list view in the active group
			// selects the edited pay type's category, or its first item, and the binding source
			// moves to that pay type's CODE row. The dialog title then switches between its add
			// and edit forms.
			bool flag = false;
			string str = string.Empty;
			int num = 0;
			int groupIndex = getGroupIndex();
			switch (this._ActiveGroup)
			{
				case VO_TYPE.Nachisl:
				{
					this.ulMsg.Text = Wizards.WizardRes.MsgLetVoCharge;
					if (groupIndex < this.uebCategory.Groups.Count - 1)
					{
						this.uebCategory.Groups[groupIndex + 1].Visible = false;
					}
					this.uebCategory.Groups[groupIndex].Visible = true;
					if (this.uebCategory.Enabled)
					{
						this.uebCategory.ActiveGroup = this.uebCategory.Groups[groupIndex];
						if (this.charge.Cdvo != 0)
						{
							VoItem vo = ParamVo.GetVo(this.charge.Cdvo);
							if (vo != null)
							{
								// The list view items are keyed by the pay type's Cd_group as a
								// string. If the key is missing, num stays 0 and the title keeps
								// its add form.
								if ((((UltraListView)((Control)this.uebCategory.ActiveGroup.Container).Controls[0]).Items).Exists(vo.Cd_group.ToString()))
								{
									num = (((UltraListView)((Control)this.uebCategory.ActiveGroup.Container).Controls[0]).Items)[vo.Cd_group.ToString()].Index;
									str = vo.Charcode + " " + vo.Name;
									flag = true;
								}
							}
						}
						((UltraListView)((Control)this.uebCategory.ActiveGroup.Container).Controls[0]).ActiveItem = ((UltraListView)((Control)this.uebCategory.ActiveGroup.Container).Controls[0]).Items[num];
						((UltraListView)((Control)this.uebCategory.ActiveGroup.Container).Controls[0]).SelectedItems.Add(((UltraListView)((Control)this.uebCategory.ActiveGroup.Container).Controls[0]).Items[num], true);
						if (flag)
						{
							// Find returns a negative index when no CODE row matches, and the
							// position is then left unchanged.
							num = this.dtbindingSrc.Find("CODE", this.charge.Cdvo);
							if (num >= 0)
							{
								this.dtbindingSrc.Position = num;
							}
						}
						if (string.IsNullOrEmpty(str))
						{
							this.Text = Wizards.WizardRes.ChargeAdd;
							return;
						}
						else
						{
							this.Text = Wizards.WizardRes.ChargeEdit + " " + str;
							return;
						}
					}
					else
					{
						// With the category bar disabled, only the group visibility and the
						// message change.
						return;
					}
				}
				case VO_TYPE.Utrimannja:
				{
					this.ulMsg.Text = Wizards.WizardRes.MsgLetVoDeducate;
					this.uebCategory.Groups[0].Visible = false;

					if (groupIndex <= this.uebCategory.Groups.Count - 1)
					{
						this.uebCategory.Groups[groupIndex].Visible = true;
						if (this.uebCategory.Enabled)
						{
							this.uebCategory.ActiveGroup = this.uebCategory.Groups[groupIndex];
							if (this.deducate.Cdvo != 0)
							{
								VoItem vo = ParamVo.GetVo(this.deducate.Cdvo);
								if (vo != null)
								{
									if ((((UltraListView)((Control)this.uebCategory.ActiveGroup.Container).Controls[0]).Items).Exists(vo.Cd_group.ToString()))
									{
										num = (((UltraListView)((Control)this.uebCategory.ActiveGroup.Container).Controls[0]).Items)[vo.Cd_group.ToString()].Index;
										str = vo.Charcode + " " + vo.Name;
										flag = true;
									}
								}
							}
							((UltraListView)((Control)this.uebCategory.ActiveGroup.Container).Controls[0]).ActiveItem = ((UltraListView)((Control)this.uebCategory.ActiveGroup.Container).Controls[0]).Items[num];
							((UltraListView)((Control)this.uebCategory.ActiveGroup.Container).Controls[0]).SelectedItems.Add(((UltraListView)((Control)this.uebCategory.ActiveGroup.Container).Controls[0]).Items[num], true);
							if (flag)
							{
								num = this.dtbindingSrc.Find("CODE", this.deducate.Cdvo);
								if (num >= 0)
								{
									this.dtbindingSrc.Position = num;
								}
							}
							if (string.IsNullOrEmpty(str))
							{
								this.Text = Wizards.WizardRes.DeducateAdd;
							}
							else
							{
								this.Text = Wizards.WizardRes.DeducateEdit + " " + str;
							}
						}
					}
					break;
				}
			}
			return;
		}

		private int getGroupIndex()
		{
			// Charges map to category group 0, and every other group type maps to 1.
			int retval = 0;
			if (this._ActiveGroup == VO_TYPE.Nachisl)
			{
				retval = 0;
			}
			else
			{
				retval = 1;
			}
			return retval;
		}

		private void PersonChoice(int idpers)
		{
			// Offers the other people of the current personal account list: a copy of TN, NAME and
			// CODE is made, and the row of the person being edited is removed. AcceptChanges takes
			// the deleted row out of Rows, so the loop must break before the changed collection is
			// iterated again.
			string[] cols = { "TN", "NAME", "CODE" };
			DataTable newtab = ((DataRowView)Env.Instance().Unit.BindSrcLS.Current).DataView.ToTable("TabLS", false, cols);
			foreach (DataRow irow in newtab.Rows)
			{
				if (irow["CODE"] != DBNull.Value)
				{
					if (int.Parse(irow["CODE"].ToString()) == this._IdPers)
					{
						irow.Delete();
						newtab.AcceptChanges();
						break;
					}
				}
			}
			// The table is marked read-only for the handbook picker, with TN and NAME read-only
			// and CODE hidden.
			newtab.ExtendedProperties.Add("dtreadonly", 1);
			newtab.Columns["TN"].ExtendedProperties.Clear();
			newtab.Columns["NAME"].ExtendedProperties.Clear();
			newtab.Columns["CODE"].ExtendedProperties.Clear();
			newtab.Columns["TN"].ExtendedProperties.Add("readonly", 1);
			newtab.Columns["NAME"].ExtendedProperties.Clear();
			newtab.Columns["NAME"].ExtendedProperties.Add("readonly", 1);
			newtab.Columns["CODE"].ExtendedProperties.Add("invisible", 1);

			Dictionary<string, object> retvals = PayTools.HandBook.HandBookEdit.GetRecord(newtab, idpers, "Довідник співробітників", true, false);
			// A result with one entry or fewer is treated as no choice. CODE, TN and NAME must
			// each be present, or nothing is changed.
			if (retvals.Count > 1)
			{
				object val;
				if (!retvals.TryGetValue("CODE", out val))
				{
					return;
				}
				long pcode = Convert.ToInt64(val);
				if (!retvals.TryGetValue("TN", out val))
				{
					return;
				}
				int tn = Convert.ToInt32(val);
				if (!retvals.TryGetValue("NAME", out val))
				{
					return;
				}
				string pname = val.ToString();
				utePersonCD15.Text = tn.ToString();
				// The person code is kept in the Tag, while the text shows the TN.
				utePersonCD15.Tag = pcode;
				utePerson15.Text = pname;
				// Recalculates only when the sum is not hand-entered, both the type and person
				// codes are filled, and hours or days are non-zero.
				if (!getHandSum(nudSum15))
				{
					if (!string.IsNullOrEmpty(uteSchetCD15.Text) && !string.IsNullOrEmpty(utePersonCD15.Text))
					{
						if (Convert.ToDouble(nudHours15.Value) != 0 || Convert.ToDouble(nudDays15.Value) != 0)
						{
							CalculateExplan(false);
						}
					}
				}
			}
		}

		private void TypeCalcChoice(int code)
		{
			DataRow nrow;
			// Builds a read-only CODE/NAME table from vo_edit.GetTypeCalc for the handbook picker,
			// then writes the chosen code and name into the type fields.
			DataTable newtab = new DataTable();
			newtab.ExtendedProperties.Add("dtreadonly", 1);
			Env.Instance().Unit.AddColumn(newtab, "CODE", Type.GetType("System.Int32"), "Код  ", 0, true, false, false, false);
			Env.Instance().Unit.AddColumn(newtab, "NAME", Type.GetType("System.String"), "Найменування", null, true, false, false, false);
			foreach (KeyValuePair<int, string> item in vo_edit.GetTypeCalc())
			{
				nrow = newtab.NewRow();
				nrow["CODE"] = item.Key;
				nrow["NAME"] = item.Value;
				nrow.Table.Rows.Add(nrow);
				nrow.AcceptChanges();
			}
			Dictionary<string, object> retvals = PayTools.HandBook.HandBookEdit.GetRecord(newtab, code, "Довідник видів заміщення", true, false);
			if (retvals.Count > 1)
			{
				object val;
				if (!retvals.TryGetValue("CODE", out val))
				{
					return;
				}
				// tn holds the chosen type code here.
				int tn = Convert.ToInt32(val);
				if (!retvals.TryGetValue("NAME", out val))
				{
					return;
				}
				string pname = val.ToString();
				uteSchetCD15.Text = tn.ToString();
				uteSchet15.Text = pname;
				// Uses the same recalculation rule as PersonChoice.
				if (!getHandSum(nudSum15))
				{
					if (!string.IsNullOrEmpty(uteSchetCD15.Text) && !string.IsNullOrEmpty(utePersonCD15.Text))
					{
						if (Convert.ToDouble(nudHours15.Value) != 0 || Convert.ToDouble(nudDays15.Value) != 0)
						{
							CalculateExplan(false);
						}
					}
				}
			}
		}
		#endregion

		#region Метод для виконання кроку "Виконати розрахунок"
		/// <summary>
		/// Виконує розрахунок у залежності від контексту виконання
		/// </summary>
		private void DoExecute()
		{
			// With a calculation sheet open, the active page's pay item is checked, adjusted
			// through a series of prompts and then calculated. IsEnabledVo returning true, or any
			// prompt answered No, returns without closing the dialog. Without a sheet, only the
			// chosen pay-type code is kept in _CdVo. The protocol text accumulates from
			// CalculateVo and CalculateUnit.
			string resVoProtocol = null; //Повідомлення про помилку розрахунку по певному виду оплати
			if (this._CalcPaper != null)
			{
				long codedoc = 0;
				LicVoItem lvi = GetActivePage();
				if (IsEnabledVo(lvi.Cdvo))
				{
					return;
				}
				VoItem vi = Env.Instance().Unit.GetEnvr()._Vo.GetVoByNum(8);
				// For pay types with the p_mpokinidovcalc method, a confirmation is asked before
				// paying in one case. That case is an entered document that differs from the
				// charcode of pay type number 8 and has no document code in its Tag.
				if (Env.Instance().Handbooks.IsVoCalcMethod(ConstParams.p_mpokinidovcalc, lvi.Cdvo))
				{
					if (!string.IsNullOrEmpty(uteDoc4.Text))
					{
						if (vi.Charcode != uteDoc4.Text)
						{
							if (uteDoc4.Tag != null)
							{
								codedoc = long.Parse(uteDoc4.Tag.ToString());
							}
							if (codedoc == 0)
							{
								if (MsgBox.Show("Виконання  виплати  в  міжрозрахунковий  період  бажано\nпов`язувати з конкретним документом щоб мати можливість\nпрацювати з ним у реестрі документів. Виконати виплату?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
								{
									return;
								}
							}
						}
					}
				}

				// Pay types dated before the current period with Cd_group below 4 only show a
				// reminder, and the calculation still runs.
				if (lvi.Dt_up < this._Period)
				{
					if (Env.Instance().Unit.GetEnvr()._Vo.GetVo(lvi.Cdvo).Cd_group < 4)
					{
						MsgBox.Show("Додано вид оплат за минулий період.  " + 
							"При необхідності вкажіть «Код типу нарахувань» для коректного відображення даних у таблиці 6 звіту ЕСВ." + Environment.NewLine + 
							"Налаштування – Види оплат – Додаткові показники – Код типу нарахувань");
					}
				}
				// For Cd_group 3, next-period dates that are unset (DateTime.MinValue) default to
				// the selected period.
				if (Env.Instance().Unit.GetEnvr()._Vo.GetVo(lvi.Cdvo).Cd_group == 3)
				{
					if(lvi.Dt_begnext == DateTime.MinValue)
						lvi.Dt_begnext = this.GetSelPeriod();
					if(lvi.Dt_endnext == DateTime.MinValue)
						lvi.Dt_endnext = this.GetSelPeriod();
				}

				lvi.GroupContinue = Env.Instance().Unit.IsContinueVo(this._IdPers, lvi.Cdvo, lvi.Dt_beg);

				if (Env.Instance().Handbooks.IsVoCalcMethod(ConstParams.p_middlesaldo, lvi.Cdvo))
				{
					// For middle-saldo pay types with an entered start sum or sum, a Yes answer is
					// stored as Percent 1 and anything else as 0.
					if (lvi.Startsum != 0 || lvi.Rsum != 0)
					{
						DialogResult dr = MsgBox.Show("Внесене значення вважати розрахованим по середній?", "Увага!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						lvi.Percent = dr == DialogResult.Yes ? 1 : 0;
					}
				}
				if (Env.Instance().Handbooks.IsVoCalcMethod(ConstParams.p_cdvovolist, lvi.Cdvo))
				{
					MsgBox.Show("Якщо даний виконавчий лист використовується для утримання аліментів, то, його бажано додавати через постійні утримання особового рахунку працівника. При додаванні аліментів через особовий рахунок, для нього можна задати ідентифікаційний номер та прізвище, ім'я та по-батькові отримувача аліментів, для його відображення у 140 виді доходу форми 1ДФ. Якщо додавати аліменти вручну в розрахунковий лист, то відображення цих даних у формі 1ДФ буде неможливим.", "Попередження", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				// CalculateVo takes a one-entry dictionary keyed by the pay code and returns the
				// protocol text and the resulting items. The returned dictionary replaces the
				// local one, so CodeRec below is read from the calculated record.
				Dictionary<int, LicVoItem> vo = new Dictionary<int, LicVoItem> { { lvi.Cdvo, lvi } };
				LICSCHETRow pers = this._CalcPaper.GetPerson();
				(string, Dictionary<int, LicVoItem>) retVoParams = Env.Instance().EnvCalc.CalculateVo(
					pers,
					this._Period,
					ref vo
				);
				resVoProtocol += retVoParams.Item1;
				vo = retVoParams.Item2;
				IPayCalculate payCalc = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate;
				// With a linked document, the next group code from GetGroupPayNext is applied both
				// to the record's old group and to the document.
				if (codedoc != 0)
				{
					long olddocgroup = vo[lvi.Cdvo].CodeRec;
					long newdocgroup = payCalc.GetGroupPayNext(Globals.CurrentFirm);
					payCalc.SetGroupPayCD(olddocgroup, newdocgroup);
					payCalc.SetGroupPayCDs(codedoc, newdocgroup);
				}
				// Periodical pay types rebuild the boards for their begin-to-end date range.
				if (Env.Instance().Unit.GetEnvr()._Vo.IsVoPeriodical(lvi.Cdvo))
				{
					_CalcPaper.SetBoards();
					_CalcPaper.RebuildBoardsByPeriod(lvi.Dt_beg, lvi.Dt_end);
				}

				if (!string.IsNullOrEmpty(uteOrderNum.Text))
				{
					payCalc.SetNUMMEDCERTIFByCode(vo[lvi.Cdvo].CodeRec, uteOrderNum.Text);
				}
				// The whole unit is recalculated after the single item, and isRefreshBrd is set
				// afterwards.
				resVoProtocol += Env.Instance().EnvCalc.CalculateUnit(this._CalcPaper.GetPerson(), this._Period);
				isRefreshBrd = true;
			}
			else
			{
				VOSRow vr = this.getActiveVo();
				if (vr != null)
				{
					VOSDataTable vt = vr.Table as VOSDataTable;
					// A DBNull CODE gives 0.
					this._CdVo = vr[vt.CODEColumn.ColumnName] == DBNull.Value ? 0 : vr.CODE;
				}
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
			// The protocol is shown after this dialog closes, on a separate STA thread, so closing does
			// not wait for it.
			if (!string.IsNullOrEmpty(resVoProtocol))
			{
				System.Threading.Thread protocolThread = new System.Threading.Thread(() =>
					new FormTextPrm(resVoProtocol, "Протокол розрахунку:").ShowDialog()
				);
				protocolThread.SetApartmentState(System.Threading.ApartmentState.STA);
				protocolThread.Start();
			}
		}
		#endregion

		#region Обробники подій кроку "Розрахунки які розраховуються сумарно"
		/// <summary>
		/// Визначення переходу на попередню сторінку
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraBtPrevious_Click(object sender, EventArgs e)
		{
			// Leaving the last tab restores the Next caption. At tab 1 nothing happens, and
			// stepping back from tab 2 hides the Previous button. Example: at tab 3, Previous
			// stays visible and tab 2 becomes selected.
			if (this.utcWizard.ActiveTab.Index == this.utcWizard.Tabs.Count - 1)
			{
				this.ultraBtNext.Text = Wizards.WizardRes.ButtonNext;
			}
			if (utcWizard.ActiveTab.Index != 1)
			{
				this.ultraBtPrevious.Visible = !(utcWizard.ActiveTab.Index == 2);
				this.utcWizard.SelectedTab = this.utcWizard.Tabs[this.utcWizard.ActiveTab.Index - 1];
			}
		}
		#endregion

	}
}
