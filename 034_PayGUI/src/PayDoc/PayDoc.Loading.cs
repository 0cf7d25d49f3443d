/*
 * Loads the document-entry grid for a chosen period, sets which of its columns can be edited, and
 * checks row values before calculation or first use. SetPeriod reads the period from the toolbar
 * combo and passes it to LoadDoc. LoadDoc fills and binds ugDocEnter, may split the columns into
 * header groups, and sets each known column's style and editability. SetPeriod then adds the
 * group-sum payment column if needed, stores the period in _ShowPeriod and _showper, and sets the
 * toolbar for a calculation or archive period. The two row checks fill in a missing start, end or
 * day count on the caller's LicVoItem from the other two; GetPercent gives a row's default percent
 * from the payment type's settings.
 */
using Common.UI;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using PayGUI.PayEnv;
using PayGUI.PayLicSchet;
using PayGUI.PayReestr;
using PayGUI.PayTools.Params;
using PayGUI.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface.Client;
using EvreTix;

namespace PayGUI.PayDoc
{
	public partial class PayDoc : UserControl, ITabUserControl2, ITabUserControl
	{
		#region Validate

		/// <summary>
		/// Walks every cell of the grid row and returns true once any recognised column is seen.
		/// Date and DAYS columns count only when the type is periodical and their dates can be
		/// reconciled. Returns false at once if no type is found for _ScView.vo_num, or if a date
		/// or DAYS check fails; that one failure rejects the whole row. Changes to lvi are made
		/// through ref, so the caller's item gets the filled-in dates and day count.
		/// </summary>
		private bool ValidForCalcRow(UltraGridRow row, ref PayInterface.Units.LicVoItem lvi)
		{
			bool bValidRow = false;

			PayInterface.IPayEnvr payEnvr = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
			PayInterface.Envr.VoList vo = payEnvr.GetEnvr(Globals.CurrentFirm)._Vo;
			PayInterface.Envr.VoItem voitem = vo.GetVoByNum(_ScView.vo_num);
			if (voitem == null)
				return false;

			foreach (UltraGridCell cell in row.Cells)
			{
				#region RSUM

				if (cell.Column.Key == "RSUM")
				{
					bValidRow = true;
				}

				#endregion

				#region RPERCENT

				else if (cell.Column.Key == "RPERCENT")
				{
					bValidRow = true;
				}

				#endregion

				#region DT_BEG

				else if ((cell.Column.Key == "DT_BEG") || (cell.Column.Key == "DT_BEGNEXT"))
				{
					// Only a periodical type with a start date is reconciled. A valid end date
					// wins and Days is recomputed, counting both ends: start 1 March and end 10
					// March give Days 10. If there is no usable end, the end is derived from Days.
					// If neither is available the row is rejected.
					if (vo.IsVoPeriodical(voitem.Code) && lvi.Dt_beg != DateTime.MinValue)
					{
						if (lvi.Dt_end != DateTime.MinValue && lvi.Dt_end >= lvi.Dt_beg)
						{
							// The day span is cast to Int16, so the range must fit in that type.
							lvi.Days = (Int16)((lvi.Dt_end - lvi.Dt_beg).Days + 1);
						}
						else if (lvi.Days != 0)
						{
							lvi.Dt_end = lvi.Dt_beg.AddDays(lvi.Days - 1);
						}
						else
							return false;
						bValidRow = true;
					}
				}

				#endregion

				#region DT_END

				else if ((cell.Column.Key == "DT_END") || (cell.Column.Key == "DT_ENDNEXT"))
				{
					// Mirrors the start-date case from the end side: with no usable start, end 10
					// March and Days 5 set the start to 6 March.
					if (vo.IsVoPeriodical(voitem.Code) && lvi.Dt_end != DateTime.MinValue)
					{
						if (lvi.Dt_beg != DateTime.MinValue && lvi.Dt_beg <= lvi.Dt_end)
						{
							lvi.Days = (Int16)((lvi.Dt_end - lvi.Dt_beg).Days + 1);
						}
						else if (lvi.Days != 0)
						{
							lvi.Dt_beg = lvi.Dt_end.AddDays(-1 * (lvi.Days - 1));
						}
						else
							return false;
						bValidRow = true;
					}
				}
				#endregion

				#region DT_UP
				else if (cell.Column.Key == "DT_UP")
				{
					bValidRow = true;
				}
				#endregion

				#region DAYS
				else if (cell.Column.Key == "DAYS")
				{
					// For a periodical type a zero Days rejects the row. If only the end is known,
					// the start is derived backwards from it. If a start is set, it wins and the
					// end is rewritten: start 1 March and Days 3 set the end to 3 March, even if a
					// different end was already there.
					if (vo.IsVoPeriodical(voitem.Code))
					{
						if (lvi.Days == 0)
							return false;
						if (lvi.Dt_beg == DateTime.MinValue)
						{
							if (lvi.Dt_end == DateTime.MinValue)
								return false;
							else
								lvi.Dt_beg = lvi.Dt_end.AddDays(-1 * (lvi.Days - 1));
						}
						else
							lvi.Dt_end = lvi.Dt_beg.AddDays((lvi.Days - 1));
					}
					// For a type that is not periodical, a DAYS column alone is enough to mark the
					// row valid, with no date checks.
					bValidRow = true;
				}
				#endregion

				#region HOURS
				else if (cell.Column.Key == "HOURS")
				{
					bValidRow = true;
				}
				#endregion

				#region NUMMEDCERTIF
				else if (cell.Column.Key == "NUMMEDCERTIF")
				{
					bValidRow = true;
				}
				#endregion


				#region PRIVILAGE
				else if (cell.Column.Key == "PRIVILAGE")
				{
					bValidRow = true;
				}
				#endregion
			}
			return bValidRow;
		}

		/// <summary>
		/// Same date rules as the grid-cell check, but it looks at which columns exist on the row's
		/// table rather than at grid cells. It uses _ScView.cdvo as the type code. A type that is
		/// not periodical passes at once, so the periodical tests inside the blocks below always
		/// hold when they are reached. The blocks run in a fixed order: start, then end, then DAYS.
		/// If end is before start, the start block rewrites the end from Days, and the DAYS block
		/// then rewrites it again from the start.
		/// </summary>
		private bool ValidInitRow(DataRow row, ref PayInterface.Units.LicVoItem lvi)
		{
			bool bValidRow = false;

			PayInterface.IPayEnvr payEnvr = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
			PayInterface.Envr.VoList vo = payEnvr.GetEnvr(Globals.CurrentFirm)._Vo;
			if (!vo.IsVoPeriodical(_ScView.cdvo))
				return true;

			#region RPERCENT
			// RPERCENT makes the row valid only when the percent is zero and a sum is present. A
			// later date or DAYS failure still returns false.
			if (row.Table.Columns.Contains("RPERCENT"))
			{
				if (lvi.Percent == 0 && lvi.Rsum != 0)
					bValidRow = true;
			}
			#endregion


			#region DT_BEG
			if ((row.Table.Columns.Contains("DT_BEG")) || (row.Table.Columns.Contains("DT_BEGNEXT")))
			{
				if (vo.IsVoPeriodical(_ScView.cdvo) && lvi.Dt_beg != DateTime.MinValue)
				{
					if (lvi.Dt_end != DateTime.MinValue && lvi.Dt_end >= lvi.Dt_beg)
					{
						lvi.Days = (Int16)((lvi.Dt_end - lvi.Dt_beg).Days + 1);
					}
					else if (lvi.Days != 0)
					{
						// As in the grid-cell check, Days counts both ends, so start 1 March
						// with Days 5 sets the end to 5 March.
						lvi.Dt_end = lvi.Dt_beg.AddDays(lvi.Days - 1);
					}
					else
						return false;
					bValidRow = true;
				}
			}
			#endregion

			#region DT_END
			if ((row.Table.Columns.Contains("DT_END")) || (row.Table.Columns.Contains("DT_ENDNEXT")))
			{
				if (vo.IsVoPeriodical(_ScView.cdvo) && lvi.Dt_end != DateTime.MinValue)
				{
					if (lvi.Dt_beg != DateTime.MinValue && lvi.Dt_beg <= lvi.Dt_end)
					{
						lvi.Days = (Int16)((lvi.Dt_end - lvi.Dt_beg).Days + 1);
					}
					else if (lvi.Days != 0)
					{
						// As in the grid-cell check, Days counts both ends, so end 10 March
						// with Days 5 sets the start to 6 March.
						lvi.Dt_beg = lvi.Dt_end.AddDays(-1 * (lvi.Days - 1));
					}
					else
						return false;
					bValidRow = true;;
				}
			}
			#endregion

			#region DAYS
			if (row.Table.Columns.Contains("DAYS"))
			{
				if (vo.IsVoPeriodical(_ScView.cdvo))
				{
					if (lvi.Days == 0)
						return false;
					if (lvi.Dt_beg == DateTime.MinValue)
					{
						if (lvi.Dt_end == DateTime.MinValue)
							return false;
						else
							lvi.Dt_beg = lvi.Dt_end.AddDays(-1 * (lvi.Days - 1));
					}
					else
						lvi.Dt_end = lvi.Dt_beg.AddDays(lvi.Days - 1);
					bValidRow = true;
				}
			}
			#endregion

			return bValidRow;
		}

		#endregion

		#region GetPercent

		/// <summary>
		/// Starts from 0 when the type has PRCNULL set, otherwise from 100. Only types with
		/// SENIORITY change it further. If DATEADD is on or before the period, a medical type with
		/// PRIVCHRN above zero gets 100. Otherwise the handbook computes the percent from the
		/// seniority table loaded for the row's CODE and CDVO.
		/// </summary>
		private double GetPercent(PayData.LicSchet.LICSCHETRow rowls, DateTime period)
		{
			double percent;

			PayInterface.IPayEnvr payEnvr = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
			PayInterface.Envr.VoList vo = payEnvr.GetEnvr(Globals.CurrentFirm)._Vo;

			if (vo.GetParamAsBool(_ScView.cdvo, PayInterface.Params.ParamMethod.PRCNULL))
				percent = 0;
			else
				percent = 100;

			if (vo.GetParamAsBool(_ScView.cdvo, PayInterface.Params.ParamMethod.SENIORITY))
			{
				// Null CDVO, CODE and PRIVCHRN are read as 0. A null DATEADD becomes
				// DateTime.MaxValue, so the comparison fails and the row falls into the
				// fixed-percent branch below.
				int cdvo = (rowls[Env.Instance().Unit.ZrpLicSchet.CDVOColumn] == DBNull.Value) ? 0 : rowls.CDVO;
				if ((rowls[Env.Instance().Unit.ZrpLicSchet.DATEADDColumn] == DBNull.Value ? DateTime.MaxValue : rowls.DATEADD) <= period)
				{
					// A zero PRIVCHRN (or a null one, read as 0) skips the medical 100 percent
					// case.
					int privchrn = (rowls[Env.Instance().Unit.ZrpLicSchet.PRIVCHRNColumn] != DBNull.Value) ? rowls.PRIVCHRN : 0;
					if (Env.Instance().Handbooks.IsMedVo(_ScView.cdvo) && privchrn > 0)
						percent = 100;
					else
					{
						long code = (rowls[Env.Instance().Unit.ZrpLicSchet.CODEColumn] == DBNull.Value) ? 0 : rowls.CODE;
						PayData.LicSchet.LICSENIORITYDataTable dt = payEnvr.GetUnits(Globals.CurrentFirm, code, cdvo,
							PayInterface.Units.UNITITEM.LS_SENIORITY_P1) as PayData.LicSchet.LICSENIORITYDataTable;
						percent = Env.Instance().Handbooks.GetPrcSeniority(code, 1, period, dt); 
					}

				}
				else
					percent = _ShowPeriod >= new DateTime(2015, 1, 1) ? 50 : 60;
			}

			return percent;
		}

		#endregion

		#region ChangePeriod

		/// <summary>
		/// Reloads the grid only if the period has changed or load is true; a call with the same
		/// period and load false does nothing. LoadDoc runs first because it rebinds the grid and
		/// clears its groups. Only after that can the payment cell be added, and _ShowPeriod
		/// updated, which GetPercent later reads.
		/// </summary>
		private void SetPeriod(bool load)
		{
			DateTime period = Env.Instance().Unit.GetPeriod(utbmDocMain.Toolbars[0].Tools["cbPeriod"] as Infragistics.Win.UltraWinToolbars.ComboBoxTool);
			if (period == _ShowPeriod && !load) return;
			LoadDoc(period);

			// When AddGroupSum reports a group sum for this period, a payment cell is added to the
			// freshly bound grid and the PAYMENT column's view is set.
			if (_docEdit.AddGroupSum(period))
			{
				_docEdit.AddCellPay(ugDocEnter);
				Env.Instance().EnvView.SetViewGridCol(ugDocEnter, Env.Instance().Unit.ZrpDoc.Columns["PAYMENT"], 0);
			}

			_ShowPeriod = period;
			_showper = _ShowPeriod;
			SetPeriodEnvr(period);
		}

		/// <summary>
		/// Only a period equal to CalcPeriod enables the btPay menu and gets the calculation
		/// caption. Every other period is shown as archive with btPay disabled.
		/// </summary>
		private void SetPeriodEnvr(DateTime period)
		{
			if (period == PayTools.Params.Params.Param.CalcPeriod)
			{
				(utbmDocMain.Tools["lbPeriodType"] as Infragistics.Win.UltraWinToolbars.LabelTool).SharedProps.Caption =
					ResourceReestr.PeriodCalc;
				(utbmDocMain.Tools["btPay"] as Infragistics.Win.UltraWinToolbars.PopupMenuTool).SharedProps.Enabled = true;
			}
			else
			{
				(utbmDocMain.Tools["lbPeriodType"] as Infragistics.Win.UltraWinToolbars.LabelTool).SharedProps.Caption =
					ResourceReestr.PeriodArh;
				(utbmDocMain.Tools["btPay"] as Infragistics.Win.UltraWinToolbars.PopupMenuTool).SharedProps.Enabled = false;
			}
		}
		#endregion

		#region DocView

		/// <summary>
		/// Grouping is reset first, with _isgroup false and the band groups cleared, so each reload
		/// builds its layout from scratch. The loop fixes the width of the CHECK column by setting
		/// its minimum and maximum to the current width. It also sets pp or ss when any column key
		/// contains DAYS, HOURS or RSUM followed by _PP or _SS.
		/// </summary>
		private void LoadDoc(DateTime period)
		{
			Env.Instance().Unit.LoadDoc(period, _ScView);
			Env.Instance().EnvView.SetViewGrid(ugDocEnter, Env.Instance().Unit.ZrpDoc, 0, 3, AutoFitStyle.None);
			_isgroup = false;
			ugDocEnter.DisplayLayout.Bands[0].Groups.Clear();
			bool pp = false;
			bool ss = false;
			List<string> cfgps = new List<string> { "DAYS", "HOURS", "RSUM" };
			foreach (UltraGridColumn col in ugDocEnter.DisplayLayout.Bands[0].Columns)
			{
				#region ColumnInformation Check

				if (col.Key == "CHECK")
				{
					col.MaxWidth = col.Width;
					col.MinWidth = col.Width;
				}

				#endregion
				foreach (string cfgp in cfgps)
				{
					// This is a substring match, so a key such as "RSUM_PP" or any key containing
					// it sets pp.
					if (col.Key.IndexOf(cfgp + "_PP") != -1)
					{
						pp = true;
					}
					if (col.Key.IndexOf(cfgp + "_SS") != -1)
					{
						ss = true;
					}
				}
			}

			PayInterface.IPayEnvr payEnvr = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
			// Groups are built only when at least one such column exists and the type belongs to
			// ListNfPDFO. Each column then goes into exactly one group. Keys containing "_PP" go
			// to LIC_PP, checked first; other keys containing "_SS" go to LIC_SS; everything else
			// goes to LIC. This second test matches any _PP or _SS key, so a group can also be
			// created lazily here.
			if ((pp | ss) &&  payEnvr.IsVo(Globals.CurrentFirm,_ScView.cdvo, PayInterface.Envr.VO_NUM.ListNfPDFO))
			{
				_isgroup = true;
				ugDocEnter.DisplayLayout.Bands[0].Groups.Add("LIC", Properties.Resources.CaptLic);
				if (pp)
					ugDocEnter.DisplayLayout.Bands[0].Groups.Add("LIC_PP", Properties.Resources.CaptLicPP);
				if (ss)
					ugDocEnter.DisplayLayout.Bands[0].Groups.Add("LIC_SS", Properties.Resources.CaptLicSS);
				foreach (UltraGridColumn col in ugDocEnter.DisplayLayout.Bands[0].Columns)
				{
					if (col.Key.IndexOf("_PP") != -1)
					{
						if (!ugDocEnter.DisplayLayout.Bands[0].Groups.Exists("LIC_PP"))
							ugDocEnter.DisplayLayout.Bands[0].Groups.Add("LIC_PP", Properties.Resources.CaptLicPP);
						ugDocEnter.DisplayLayout.Bands[0].Groups["LIC_PP"].Columns.Add(col);
					}
					else if (col.Key.IndexOf("_SS") != -1)
					{
						if (!ugDocEnter.DisplayLayout.Bands[0].Groups.Exists("LIC_SS"))
							ugDocEnter.DisplayLayout.Bands[0].Groups.Add("LIC_SS", Properties.Resources.CaptLicSS);
						ugDocEnter.DisplayLayout.Bands[0].Groups["LIC_SS"].Columns.Add(col);
					}
					else
						ugDocEnter.DisplayLayout.Bands[0].Groups["LIC"].Columns.Add(col);
				}
			}

			#region NAME

			// NAME, VOCODE and VONAME get an edit button with the dots image. ActivateOnly lets
			// the cell be activated so its button can be used, but not typed into.
			if (ugDocEnter.DisplayLayout.Bands[0].Columns.Exists("NAME"))
			{
				ugDocEnter.DisplayLayout.Bands[0].Columns["NAME"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
				ugDocEnter.DisplayLayout.Bands[0].Columns["NAME"].CellActivation = Activation.ActivateOnly;
				ugDocEnter.DisplayLayout.Bands[0].Columns["NAME"].CellButtonAppearance.ImageBackground = ResourceLS.Dots;
			}

			#endregion

			#region VOCODE

			if (ugDocEnter.DisplayLayout.Bands[0].Columns.Exists("VOCODE"))
			{
				ugDocEnter.DisplayLayout.Bands[0].Columns["VOCODE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
				ugDocEnter.DisplayLayout.Bands[0].Columns["VOCODE"].CellActivation = Activation.ActivateOnly;
				ugDocEnter.DisplayLayout.Bands[0].Columns["VOCODE"].CellButtonAppearance.ImageBackground = ResourceLS.Dots;
			}

			#endregion

			#region VONAME

			if (ugDocEnter.DisplayLayout.Bands[0].Columns.Exists("VONAME"))
			{
				ugDocEnter.DisplayLayout.Bands[0].Columns["VONAME"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
				ugDocEnter.DisplayLayout.Bands[0].Columns["VONAME"].CellActivation = Activation.ActivateOnly;
				ugDocEnter.DisplayLayout.Bands[0].Columns["VONAME"].CellButtonAppearance.ImageBackground = ResourceLS.Dots;
			}

			#endregion

			#region RPERCENT

			// RPERCENT, RSUM1, the four date columns and DAYS follow one rule. They can be edited
			// only when the period shown equals CalcPeriod; any archive period makes them
			// read-only.
			if (ugDocEnter.DisplayLayout.Bands[0].Columns.Exists("RPERCENT"))
			{
                if (PayTools.Params.Params.Param.CalcPeriod != period)
                    ugDocEnter.DisplayLayout.Bands[0].Columns["RPERCENT"].CellActivation =
                        Activation.NoEdit;
                else
                    ugDocEnter.DisplayLayout.Bands[0].Columns["RPERCENT"].CellActivation =
                        Activation.AllowEdit;
                ugDocEnter.DisplayLayout.Bands[0].Columns["RPERCENT"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
			}

			#endregion

			#region RSUM

			if (ugDocEnter.DisplayLayout.Bands[0].Columns.Exists("RSUM"))
			{
				// GetVo may return null. The null-conditional makes both group tests false in that
				// case, so only the period decides.
				PayInterface.Envr.VoItem voRsum = payEnvr.GetEnvr(Globals.CurrentFirm)._Vo.GetVo(_ScView.cdvo);
				// Groups 4 and 5 keep RSUM read-only whatever the period. Otherwise it is
				// editable only in the current calculation period.
				if (voRsum?.Cd_group == 4 || voRsum?.Cd_group == 5 || PayTools.Params.Params.Param.CalcPeriod != period)
					ugDocEnter.DisplayLayout.Bands[0].Columns["RSUM"].CellActivation = Activation.NoEdit;
				else
					ugDocEnter.DisplayLayout.Bands[0].Columns["RSUM"].CellActivation = Activation.AllowEdit;
				ugDocEnter.DisplayLayout.Bands[0].Columns["RSUM"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
			}

			#endregion

			#region RSUM1

			if (ugDocEnter.DisplayLayout.Bands[0].Columns.Exists("RSUM1"))
			{
                if (PayTools.Params.Params.Param.CalcPeriod != period)
                    ugDocEnter.DisplayLayout.Bands[0].Columns["RSUM1"].CellActivation =
                        Activation.NoEdit;
                else
                    ugDocEnter.DisplayLayout.Bands[0].Columns["RSUM1"].CellActivation =
                        Activation.AllowEdit;
                ugDocEnter.DisplayLayout.Bands[0].Columns["RSUM1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
			}

			#endregion

			#region DT_BEG

			if (ugDocEnter.DisplayLayout.Bands[0].Columns.Exists("DT_BEG"))
			{
                if (PayTools.Params.Params.Param.CalcPeriod != period)
                    ugDocEnter.DisplayLayout.Bands[0].Columns["DT_BEG"].CellActivation =
                        Activation.NoEdit;
                else
                    ugDocEnter.DisplayLayout.Bands[0].Columns["DT_BEG"].CellActivation =
                        Activation.AllowEdit;
                ugDocEnter.DisplayLayout.Bands[0].Columns["DT_BEG"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
			}

			#endregion

			#region DT_END

			if (ugDocEnter.DisplayLayout.Bands[0].Columns.Exists("DT_END"))
			{
                if (PayTools.Params.Params.Param.CalcPeriod != period)
                    ugDocEnter.DisplayLayout.Bands[0].Columns["DT_END"].CellActivation =
                        Activation.NoEdit;
                else
                    ugDocEnter.DisplayLayout.Bands[0].Columns["DT_END"].CellActivation =
                        Activation.AllowEdit;
                ugDocEnter.DisplayLayout.Bands[0].Columns["DT_END"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
			}

			#endregion

			#region DT_BEGNEXT

			if (ugDocEnter.DisplayLayout.Bands[0].Columns.Exists("DT_BEGNEXT"))
			{
                if (PayTools.Params.Params.Param.CalcPeriod != period)
                    ugDocEnter.DisplayLayout.Bands[0].Columns["DT_BEGNEXT"].CellActivation =
                        Activation.NoEdit;
                else
                    ugDocEnter.DisplayLayout.Bands[0].Columns["DT_BEGNEXT"].CellActivation =
                        Activation.AllowEdit;
                ugDocEnter.DisplayLayout.Bands[0].Columns["DT_BEGNEXT"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
			}

			#endregion

			#region DT_ENDNEXT

			if (ugDocEnter.DisplayLayout.Bands[0].Columns.Exists("DT_ENDNEXT"))
			{
                if (PayTools.Params.Params.Param.CalcPeriod != period)
                    ugDocEnter.DisplayLayout.Bands[0].Columns["DT_ENDNEXT"].CellActivation =
                        Activation.NoEdit;
                else
                    ugDocEnter.DisplayLayout.Bands[0].Columns["DT_ENDNEXT"].CellActivation =
                        Activation.AllowEdit;
                ugDocEnter.DisplayLayout.Bands[0].Columns["DT_ENDNEXT"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
			}

			#endregion

			#region DAYS

			if (ugDocEnter.DisplayLayout.Bands[0].Columns.Exists("DAYS"))
			{
                if (PayTools.Params.Params.Param.CalcPeriod != period)
                    ugDocEnter.DisplayLayout.Bands[0].Columns["DAYS"].CellActivation =
                        Activation.NoEdit;
                else
                    ugDocEnter.DisplayLayout.Bands[0].Columns["DAYS"].CellActivation =
                        Activation.AllowEdit;
				ugDocEnter.DisplayLayout.Bands[0].Columns["DAYS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerWithSpin;
			}

			#endregion

			#region HOURS

			// Unlike DAYS, HOURS and NUMMEDCERTIF stay editable in every period, archive periods
			// included.
			if (ugDocEnter.DisplayLayout.Bands[0].Columns.Exists("HOURS"))
			{
				ugDocEnter.DisplayLayout.Bands[0].Columns["HOURS"].CellActivation = Activation.AllowEdit;
				ugDocEnter.DisplayLayout.Bands[0].Columns["HOURS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Integer;
			}

			#endregion

			#region NUMMEDCERTIF

			if (ugDocEnter.DisplayLayout.Bands[0].Columns.Exists("NUMMEDCERTIF"))
				ugDocEnter.DisplayLayout.Bands[0].Columns["NUMMEDCERTIF"].CellActivation = Activation.AllowEdit;

			#endregion

			#region PRIVILAGE

			// PRIVILAGE shows a button, but its cell is NoEdit, so its value cannot be typed in.
			if (ugDocEnter.DisplayLayout.Bands[0].Columns.Exists("PRIVILAGE"))
			{
				ugDocEnter.DisplayLayout.Bands[0].Columns["PRIVILAGE"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
				ugDocEnter.DisplayLayout.Bands[0].Columns["PRIVILAGE"].CellActivation = Activation.NoEdit;
				ugDocEnter.DisplayLayout.Bands[0].Columns["PRIVILAGE"].CellButtonAppearance.ImageBackground = ResourceLS.Dots;
			}

			#endregion

			#region PAYMENT

			// PAYMENT is set read-only only if the column is already bound here; a payment cell
			// added later by SetPeriod is configured there.
			if (ugDocEnter.DisplayLayout.Bands[0].Columns.Exists("PAYMENT"))
			{
				ugDocEnter.DisplayLayout.Bands[0].Columns["PAYMENT"].CellActivation = Activation.NoEdit;
			}
			#endregion

			// The type is looked up in the _Vo field, not through payEnvr. For the PaySalary and
			// AddSalary methods, RSUMPDFO_SS and RSUMVZB_SS become editable double columns
			// whatever the period, after any grouping has been done.
			PayInterface.Envr.VoItem voitem = _Vo.GetVo(_ScView.cdvo);
			if (voitem != null)
			{
				if (voitem.Method == PayInterface.Envr.Method.PaySalary ||
					 voitem.Method == PayInterface.Envr.Method.AddSalary)
				{

					if (ugDocEnter.DisplayLayout.Bands[0].Columns.Exists("RSUMPDFO_SS"))
					{
						ugDocEnter.DisplayLayout.Bands[0].Columns["RSUMPDFO_SS"].CellActivation = Activation.AllowEdit;
						ugDocEnter.DisplayLayout.Bands[0].Columns["RSUMPDFO_SS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
					}

					if (ugDocEnter.DisplayLayout.Bands[0].Columns.Exists("RSUMVZB_SS"))
					{
						ugDocEnter.DisplayLayout.Bands[0].Columns["RSUMVZB_SS"].CellActivation = Activation.AllowEdit;
						ugDocEnter.DisplayLayout.Bands[0].Columns["RSUMVZB_SS"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
					}
				}
			}
		}

        #endregion
    }
}
