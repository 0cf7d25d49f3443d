/*
 * Shows a caption over a multi-select combo whose rows come from one of several reference lists
 * chosen by SprName and RstType, and turns the checked rows into a list filter condition. The
 * constructor builds the backing table with CODE, CHECKED, VCODE and NAME columns and binds it to
 * the combo. DataBind clears and refills that table for the current SprName; only the CHECKRRO
 * list carries earlier check states over. A RowChanged handler keeps the row with code -15 ("all")
 * exclusive of the other rows and rechecks it when nothing is left checked. SprName, RstType and,
 * for CHECKRRO, SetSelectedValuesBySpr must be set before DataBind.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitInterface.Utl;

namespace ZvitDocFlowGUI.V2.HelperForms
{
	public partial class UCSprComboVert : UCSettingsBase
	{
		public UCSprComboVert()
		{
			InitializeComponent();

			// Pressing Enter inside the combo runs Execute.
			ucOptions.KeyDown += new KeyEventHandler(udte_KeyDown);

			// The column names must match the designer band columns and the cells read by name
			// below; CHECKED is the combo's CheckStateMember, so ticking an item writes into this
			// column.
			_SprDataTable = new System.Data.DataTable();
			_SprDataTable.Columns.Add("CODE", typeof(int));
			_SprDataTable.Columns.Add("CHECKED", typeof(bool));
			_SprDataTable.Columns.Add("VCODE", typeof(string));
			_SprDataTable.Columns.Add("NAME", typeof(string));
			// Subscribed before any data is loaded, so each Rows.Add in DataBind also runs the
			// handler, which can check the -15 row when no row is checked.
			_SprDataTable.RowChanged += _SprDataTable_RowChanged;




			ucOptions.DataSource = _SprDataTable;

			// Lets up to 150 rows show in the drop-down before it scrolls.
			ucOptions.MaxDropDownItems = 150;
		}

		public string SprName { get; set; }

		/// <summary>
		/// If SprName matches no branch the table is left empty. Column captions, widths and hidden
		/// flags set by a branch are not reset here, so they persist across later rebinds.
		/// </summary>
		public override void DataBind()
		{
			// Only the branches that call GetSprValues use this object.
			IDFDocParams doc = MELVILIA.Config.MELVILIAEnvironment.GetObject<IDFDocParams>();

			// Merge copies both schema and rows into the snapshot before the clear; the CHECKRRO
			// branch looks up old check states in it by CODE.
			DataTable tmpTbl = new DataTable();
			tmpTbl.Merge(_SprDataTable);
			_SprDataTable.Rows.Clear();

			// For OVV a fixed list of send states is used, with the same text in VCODE and NAME;
			// for every other RstType the list comes from StatusNames and is filtered below.
			if (SprName == "SENDSTT")
			{
				// A row with CODE -15 is the "all" entry: GetSelectedValues returns null when it
				// is checked, and the RowChanged handler unchecks the other rows.
				_SprDataTable.Rows.Add(new object[] { -15, false, "Всі", "Всі" });
				if (RstType == GalsaRixTypes.OVV)
				{
					_SprDataTable.Rows.Add(new object[] { Convert.ToInt32(DocSendStt.ssUncnInStl), false, ShRTFDocRes.SevOvvSendSttName0, ShRTFDocRes.SevOvvSendSttName0 });
					_SprDataTable.Rows.Add(new object[] { Convert.ToInt32(DocSendStt.ssStlNotTimeoutNotAllKat), false, ShRTFDocRes.SevOvvSendSttName1, ShRTFDocRes.SevOvvSendSttName1 });
					_SprDataTable.Rows.Add(new object[] { Convert.ToInt32(DocSendStt.ssStlNotTimeoutAllKat), false, ShRTFDocRes.SevOvvSendSttName2, ShRTFDocRes.SevOvvSendSttName2 });
					_SprDataTable.Rows.Add(new object[] { Convert.ToInt32(DocSendStt.ssStlTimeoutNotAllKat), false, ShRTFDocRes.SevOvvSendSttName3, ShRTFDocRes.SevOvvSendSttName3 });
					_SprDataTable.Rows.Add(new object[] { Convert.ToInt32(DocSendStt.ssStlTimeoutAllKat), false, ShRTFDocRes.SevOvvSendSttName4, ShRTFDocRes.SevOvvSendSttName4 });
					_SprDataTable.Rows.Add(new object[] { Convert.ToInt32(DocSendStt.ssStlNotTimeoutAllKat_Cancel), false, ShRTFDocRes.SevOvvSendSttName12, ShRTFDocRes.SevOvvSendSttName12 });
					_SprDataTable.Rows.Add(new object[] { Convert.ToInt32(DocSendStt.ssStlTimeoutAllKat_Cancel), false, ShRTFDocRes.SevOvvSendSttName14, ShRTFDocRes.SevOvvSendSttName14 });
					_SprDataTable.Rows.Add(new object[] { 161, false, ShRTFDocRes.SevOvvSendSttName16_Status1, ShRTFDocRes.SevOvvSendSttName16_Status1 });
					_SprDataTable.Rows.Add(new object[] { 164, false, ShRTFDocRes.SevOvvSendSttName16_Status4, ShRTFDocRes.SevOvvSendSttName16_Status4 });
					_SprDataTable.Rows.Add(new object[] { Convert.ToInt32(DocSendStt.ssChangeRegNumInRF), false, ShRTFDocRes.SevOvvSendSttName19, ShRTFDocRes.SevOvvSendSttName19 });
					_SprDataTable.Rows.Add(new object[] { 201, false, ShRTFDocRes.SevOvvSendSttName20_Status1, ShRTFDocRes.SevOvvSendSttName20_Status1 });
					_SprDataTable.Rows.Add(new object[] { 204, false, ShRTFDocRes.SevOvvSendSttName20_Status4, ShRTFDocRes.SevOvvSendSttName20_Status4 });
				}
				else
				{
					// Each status passes through the checks in order and any match skips it. For
					// example RDS_ExciseRegPending survives only for PD or PR, and
					// RDS_TaxObligGrntPending only for ALL.
					foreach (var kvp in ObjHelper.GetRTFs.StatusNames)
					{
						RDStatus status = (RDStatus)kvp.Key;
						RDStatusDescr rtfDesc = kvp.Value;

						// The four statuses IsFirstSignatureRDStatus accepts are listed only when
						// RstType is KO.
						if (IsFirstSignatureRDStatus((RDStatus)status) && RstType != GalsaRixTypes.KO)
							continue;


						if (status == RDStatus.RDS_BuyerResign
							 || status == RDStatus.RDS_BuyerResignCancel
							 || status == RDStatus.RDS_Annul)
							continue;


						if (status == RDStatus.RDS_TaxObligGrntPending
							&& RstType != GalsaRixTypes.ALL)
							continue;

						if (status == RDStatus.RDS_SendSetRecipientVerif
							&& RstType != GalsaRixTypes.ALL)
							continue;

						if (status == RDStatus.RDS_ExciseRegPending
							&& RstType != GalsaRixTypes.PD
							&& RstType != GalsaRixTypes.PR)
							continue;

						if ((status == RDStatus.RDS_FM_RegIsRejectedCheck || status == RDStatus.RDS_FM_RegIsRejectedCheckFailed)
							 && (RstType != GalsaRixTypes.RWB))
							continue;


						if ((RstType == GalsaRixTypes.RWB)
							 && (status == RDStatus.RDS_BuyerResignAdvice
								  || status == RDStatus.RDS_BuyerResignAdviceCancel
								  || status == RDStatus.RDS_Debug))
							continue;

						// KO, the RWB/PD/PR group and all other types each drop a further set of
						// statuses on top of the checks above.
						if (RstType == GalsaRixTypes.KO)
						{
							if ((status == RDStatus.RDS_SendSetVerifCancel)
							   || (status == RDStatus.RDS_FM_SuppSigned)
							   || (status == RDStatus.RDS_OVV_CanceledForRetaiNRO)
							   || (status == RDStatus.RDS_OVV_Annulled)
							   || (status == RDStatus.RDS_TaxObligGrntPending)
							   || (status == RDStatus.RDS_LinkedInvoiceEditTry)
							   || (status == RDStatus.RDS_AdditionalReceivedMustBeResend)
							   || (status == RDStatus.RDS_BuyerResign)
							   || (status == RDStatus.RDS_BuyerResignCancel)
							   || (status == RDStatus.RDS_BuyerRejected)
							   || (status == RDStatus.RDS_BuyerResignAdvice)
							   || (status == RDStatus.RDS_ExciseRegPending)
							   || (status == RDStatus.RDS_SendSetRecipientVerif)
							   || (status == RDStatus.RDS_RegistrationSuspended)
							   || (status == RDStatus.RDS_FM_RegIsRejectedCheckFailed)
							   || (status == RDStatus.RDS_FM_RegIsRejectedCheck)
							   || (status == RDStatus.RDS_RROProducedCrt)
							   || (status == RDStatus.RDS_RROFiscalNumGettingCrt)
							   || (status == RDStatus.RDS_RROConfirmetSaleMode))
								continue;
						}
						else if (RstType == GalsaRixTypes.RWB ||
						         RstType == GalsaRixTypes.PD ||
						         RstType == GalsaRixTypes.PR)
						{
							if ((status == RDStatus.RDS_RROProducedCrt)
							    || (status == RDStatus.RDS_RROFiscalNumGettingCrt)
							    || (status == RDStatus.RDS_TaxpayerIsNoResPrep)
							    || (status == RDStatus.RDS_TaxpayerIsNoResPrepAdviseSearching)
							    || (status == RDStatus.RDS_RROWaitingSaleMode)
							    || (status == RDStatus.RDS_RROConfirmetSaleMode)
							    || (status == RDStatus.RDS_RROWaitingReturnGoodMode))
								continue;
						}
						else
						{
							if ((status == RDStatus.RDS_TaxpayerIsNoResPrep)
							    || (status == RDStatus.RDS_TaxpayerIsNoResPrepAdviseSearching)
							    || (status == RDStatus.RDS_RROWaitingSaleMode)
							    || (status == RDStatus.RDS_RROConfirmetSaleMode)
							    || (status == RDStatus.RDS_RROWaitingReturnGoodMode))
								continue;
						}

						// The short status name SName goes to the shown VCODE column and the full
						// Name to NAME.
						_SprDataTable.Rows.Add(new object[] {(int)(status), false, rtfDesc.SName, rtfDesc.Name });
					}
				}
			}
			else if (SprName == "SDOCTYPE" || SprName == "SDOCTYPE_E")
			{
				// For ALL only the ВидНакладная and ВидДод2 kinds are kept, with fixed short
				// labels, and a fixed row with code 10090 is appended after them.
				if (RstType == GalsaRixTypes.ALL)
				{
					ZvitData.RTFTmplDS.HBSDOCDataTable tbl = ObjHelper.GetRTFTmpl.GetHBSDOCSpr();

					_SprDataTable.Rows.Add(new object[] { -15, false, "Всі", "Всі" });


					foreach (var r in tbl)
					{
						var val = (SDoc)r.CODE;
						string vc = null;
						switch (val)
						{
							case SDoc.ВидНакладная:
								vc = "ПН";
								break;
							case SDoc.ВидДод2:
								vc = "Дод2";
								break;
							default:
								// Inside the switch, continue moves on to the next table row, so
								// unknown kinds are never added.
								continue;
						}

						_SprDataTable.Rows.Add(new object[] { r.CODE, false, vc, r.NAME });
					}

					_SprDataTable.Rows.Add(new object[] { 10090, false, "РизикиПДВ", "Контроль ризиків з ПДВ" });
				}
				else
				{
					// For the other types ЗРО is always dropped, then the RstType branch keeps or
					// drops each kind via the PDRstUtils checks.
					ZvitData.RTFTmplDS.HBSDOCDataTable tbl = ObjHelper.GetRTFTmpl.GetHBSDOCSpr();

					_SprDataTable.Rows.Add(new object[] { -15, false, "Всі", "Всі" });
					foreach (var r in tbl)
					{
						var val = (SDoc)r.CODE;

						if (val == SDoc.ЗРО)
							continue;

						if (RstType == GalsaRixTypes.PD)
						{
							if (!PDRstUtils.IsFuelExciseDoc((SDoc)r.CODE))
								continue;
						}
						else if (RstType == GalsaRixTypes.PR)
						{
							if (!PDRstUtils.IsAlcoExciseDoc((SDoc)r.CODE))
								continue;
						}
						else if (RstType == GalsaRixTypes.ALL)
						{
							if (PDRstUtils.IsExciseDoc((SDoc)r.CODE))
								continue;
							if (PDRstUtils.IsWayBillDoc((SDoc)r.CODE))
								continue;
							if (PDRstUtils.IsAlcoExciseDoc((SDoc)r.CODE))
								continue;
						}
						else if (RstType == GalsaRixTypes.KO)
						{
							if (PDRstUtils.IsExciseDoc((SDoc)r.CODE))
								continue;
							if (PDRstUtils.IsWayBillDoc((SDoc)r.CODE))
								continue;
							if (PDRstUtils.IsAlcoExciseDoc((SDoc)r.CODE))
								continue;
							if (PDRstUtils.IsNaklDoc((SDoc)r.CODE))
								continue;
							if (r.CODE == 10090)
								continue;
						}
						else if (RstType == GalsaRixTypes.RWB)
						{
							// RWB keeps waybill documents plus the single document with CODE
							// 10106.
							if (!PDRstUtils.IsWayBillDoc((SDoc)r.CODE))
								if (r.CODE != 10106) 
									continue;
						}

						// Known kinds get fixed short labels; any other kind shows its NUM column
						// value.
						string vc = null;
						switch (val)
						{
							case SDoc.ВидНакладная:
								vc = "ПН";
								break;
							case SDoc.ВидДод2:
								vc = "Дод2";
								break;
							case SDoc.ВидАкт:
								vc = "Акт";
								break;
							case SDoc.ВидРахунок:
								vc = "Рах.";
								break;
							case SDoc.ВидДоручення:
								vc = "Довір.";
								break;
							case SDoc.ВидІнша:
								vc = "Інш.";
								break;
							default:
								vc = r.NUM;
								break;
						}

						_SprDataTable.Rows.Add(new object[] { r.CODE, false, vc, r.NAME });
					}

					// PD and PR get a wider NAME column.
					if (RstType == GalsaRixTypes.PD || RstType == GalsaRixTypes.PR)
						ucOptions.DisplayLayout.Bands[0].Columns["NAME"].Width = 250;
				}

			}
			else if (SprName == "IUSER" || SprName == "USERS" || SprName == "USER")
			{
				// Values are '~'-separated; "abc~Full Name" yields VCODE "abc" and NAME "Full
				// Name". Because empty parts are removed, "~x" gives one part and is skipped.
				foreach (var r in doc.GetSprValues("IUSER", (int)Client.Globals.CurrentFirmResolved))
				{
					var strs = r.Value.Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries);
					if (strs.Length >= 2)
					{
						_SprDataTable.Rows.Add(new object[] { r.Key, false, strs[0], strs[1].ToString() });
					}
				}

				ucOptions.DisplayLayout.Bands[0].Columns["VCODE"].Header.Caption = "Логін";
				ucOptions.DisplayLayout.Bands[0].Columns["NAME"].Header.Caption = "ПІБ";
			}
			else if (SprName == "UKTZED")
			{
				string err;

				// The returned rows' CODE, NUM and NAME fill CODE, VCODE and NAME.
				var dt = ObjHelper.GetRefBook.GetSpr(2021, Client.Globals.CurrentFirm, true, false, out err);

				_SprDataTable.Rows.Add(new object[] { -15, false, "Всі", "Всі" });

				foreach (var r in dt.Rows.Cast<DataRow>())
				{
					_SprDataTable.Rows.Add(new object[] { Convert.ToInt64(r["CODE"]), false, r["NUM"].ToString(), r["NAME"].ToString() });
				}

				// Columns are stretched to fill a 700-pixel drop-down.
				ucOptions.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
				ucOptions.DropDownWidth = 700;
			}
			else if (SprName == "PGROUP")
			{
				foreach (var r in doc.GetSprValues("HBPARTNERGRP", (int)Client.Globals.CurrentFirmResolved))
				{
					string strName = r.Value;
					// Only the text before the first '~' is kept, so "Grp~x" shows "Grp".
					if (strName.IndexOf("~") >= 0) strName = strName.Remove(strName.IndexOf("~"));
					_SprDataTable.Rows.Add(new object[] { r.Key, false, strName, strName });
				}

				ucOptions.DisplayLayout.Bands[0].Columns["VCODE"].Hidden = true;

			}
			else if (SprName == "RROGRP")
			{
				_SprDataTable.Rows.Add(new object[] { -15, false, "Всі", "Всі" });
				foreach (var r in ObjHelper.GetReps.GetRROGrp().Rows.Cast<DataRow>())
				{
					string name = r["NAME"].ToString();
					// The text before the first space becomes VCODE, or the whole NAME when it
					// has no space. "A B" gives "A".
					string code = name.IndexOf(" ") >= 0 ? name.Substring(0, name.IndexOf(" ")) : name;
					_SprDataTable.Rows.Add(new object[] { Convert.ToInt32(r["CODE"]), false, code, name });
				}

				ucOptions.DisplayLayout.Bands[0].Columns["VCODE"].Hidden = true;
			}
			else if (SprName == "HBPURPDOC")
			{
				// Same '~' truncation as PGROUP, but GetSprValues receives null in place of the
				// current firm.
				foreach (var r in doc.GetSprValues("HBPURPDOC", null))
				{
					string strName = r.Value;
					if (strName.IndexOf("~") >= 0) strName = strName.Remove(strName.IndexOf("~"));
					_SprDataTable.Rows.Add(new object[] { r.Key, false, strName, strName });
				}

				ucOptions.DisplayLayout.Bands[0].Columns["VCODE"].Hidden = true;

			}
			else if (SprName == "HBVO")
			{
				foreach (var r in doc.GetSprValues("HBVO", (int)Client.Globals.CurrentFirmResolved))
				{
					string strName = r.Value;
					_SprDataTable.Rows.Add(new object[] { r.Key, false, strName, strName });
				}

				ucOptions.DisplayLayout.Bands[0].Columns["VCODE"].Hidden = true;

			}
			else if (SprName == "HBFILTERDO")
			{
				foreach (var r in doc.GetSprValues("HBFILTERDO", null))
				{
					string strName = r.Value;
					_SprDataTable.Rows.Add(new object[] { r.Key, false, strName, strName });
				}

				ucOptions.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
				ucOptions.DisplayLayout.Bands[0].Columns["VCODE"].Hidden = true;
				ucOptions.DisplayLayout.Bands[0].Columns["NAME"].Width = 250;
			}
			else if (SprName == "CHECKGO" || SprName == "CHECKRRO")
			{
				// Each RRO row gets an MD5 of its POINTNM and POINTADDR, each prefixed with "|||"
				// and with null or DBNull read as empty; name "N" and address "A" hash the text
				// "|||N|||A".
				List<string> fields = new List<string> { "POINTNM", "POINTADDR" };

				var dt = ObjHelper.Check.GetRRO(Client.Globals.CurrentFirm);
				// The MD5 column is added to the fetched table only, not to the combo's table.
				dt.Columns.Add("MD5");

				_SprDataTable.Rows.Add(new object[] { -15, false, "Всі", null });
				foreach (DataRow dr in dt.Rows)
				{
					string strVal = "";
					foreach (string strField in fields)
					{
						var val = dr[strField];
						if (val == null || val == DBNull.Value)
							val = "";
						strVal += "|||" + val.ToString();
					}

					string md5 = ZvitMD5.ComputeHashString(Encoding.UTF8.GetBytes(strVal));
					dr["MD5"] = md5;
				}

				if (SprName == "CHECKGO")
				{
					// CHECKGO keeps one row per distinct point (the first row for each hash),
					// showing POINTNM in VCODE and the hash in NAME; GetSelectedValues then
					// returns the point names.
					var groups = dt.AsEnumerable()
					   .GroupBy(r => r["MD5"])
					   .Select(g => g.First()).ToList();

					foreach (var dr in groups)
					{
						_SprDataTable.Rows.Add(new object[] { Convert.ToInt64(dr["CODE"]), false, dr["POINTNM"], dr["MD5"].ToString() });
					}
					ucOptions.DisplayLayout.Bands[0].Columns["VCODE"].Header.Caption = "Назва";
				}
				else
				{
					// CHECKRRO shows one row per fiscal number and restores each row's CHECKED
					// from the snapshot by CODE, so ticks survive a rebind.
					bool check = false;
					if (_ListVal != null && _ListVal.Count > 0)
					{
						// Builds a quoted list for DataTable.Select with single quotes doubled;
						// values a and b give "POINTNM in ('a','b')".
						StringBuilder sb = new StringBuilder();
						foreach (string val in (System.Collections.Generic.List<string>)_ListVal)
						{
							if (sb.Length != 0)
								sb.Append(",");

							sb.Append("'");
							sb.Append(val?.Replace("'", "''"));
							sb.Append("'");
						}

						foreach (var dr in dt.Select("POINTNM in (" + sb.ToString() + ")"))
						{
							check = false;
							// When the snapshot has a row with this CODE, its CHECKED value is
							// reused; otherwise the row starts unchecked.
							if (Convert.ToBoolean(tmpTbl.Select(string.Format("CODE = {0}", dr["CODE"])).Any()))
								check = Convert.ToBoolean(tmpTbl.Select(string.Format("CODE = {0}", dr["CODE"]))?[0]["CHECKED"]);

							_SprDataTable.Rows.Add(new object[] { Convert.ToInt64(dr["CODE"]), check, dr["NUMFISCAL"], dr["NUMFISCAL"].ToString() });
						}
					}
					else
					{
						foreach (var dr in dt.Rows.Cast<DataRow>())
						{
							check = false;
							if (Convert.ToBoolean(tmpTbl.Select(string.Format("CODE = {0}", dr["CODE"])).Any()))
								check = Convert.ToBoolean(tmpTbl.Select(string.Format("CODE = {0}", dr["CODE"]))?[0]["CHECKED"]);

							_SprDataTable.Rows.Add(new object[] { Convert.ToInt64(dr["CODE"]), check, dr["NUMFISCAL"], dr["NUMFISCAL"].ToString() });
						}
					}

					ucOptions.DisplayLayout.Bands[0].Columns["VCODE"].Header.Caption = "Номер";
				}

				// Both RRO lists show only VCODE, widened to 250.
				ucOptions.DisplayLayout.Bands[0].Columns["NAME"].Hidden = true;
				ucOptions.DisplayLayout.Bands[0].Columns["VCODE"].Width = 250;
			}


		}

		/// <summary>
		/// Matches the four statuses that the non-OVV SENDSTT list keeps only for KO.
		/// </summary>
		private bool IsFirstSignatureRDStatus(RDStatus status)
		{

			return status == RDStatus.RDS_SendSetVerif
					 || status == RDStatus.RDS_SendSetCorrect
					 || status == RDStatus.RDS_SendSetBuyerVerif
					 || status == RDStatus.RDS_FM_SuppPendingSign;
		}

		/// <summary>
		/// Backing table for the combo's DataSource; its rows are replaced on every DataBind.
		/// </summary>
		private System.Data.DataTable _SprDataTable = null;

		/// <summary>
		/// Keeps the -15 row and the other rows exclusive: checking a normal row clears "all",
		/// checking "all" clears the rest, and clearing the last checked row rechecks "all". The
		/// handler detaches itself while it edits cells so its own writes do not re-enter it, and
		/// finally reattaches it even on an exception. ViewUpdated runs after every row change.
		/// </summary>
		void _SprDataTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
		{
			if (Convert.ToBoolean(e.Row["CHECKED"]))
			{
				try
				{
					_SprDataTable.RowChanged -= _SprDataTable_RowChanged;
					if (Convert.ToInt32(e.Row["CODE"]) == -15)
					{
						// BeginUpdate and EndUpdate batch the cell changes into one repaint.
						this.ucOptions.BeginUpdate();
						foreach (UltraGridRow ug in this.ucOptions.Rows)
						{
							if (Convert.ToInt32(ug.Cells["CODE"].Value) != -15)
								ug.Cells["CHECKED"].Value = false;
						}
						this.ucOptions.EndUpdate();
					}
					else
					{
						this.ucOptions.BeginUpdate();
						foreach (UltraGridRow ug in this.ucOptions.Rows)
						{
							if (Convert.ToInt32(ug.Cells["CODE"].Value) == -15)
								ug.Cells["CHECKED"].Value = false;
						}
						this.ucOptions.EndUpdate();
					}
				}
				finally
				{
					_SprDataTable.RowChanged += _SprDataTable_RowChanged;
				}
			}
			else
			{
				// Looks for any row still checked; only if none is found is the "all" row
				// rechecked.
				bool check = true;
				foreach (UltraGridRow ug in this.ucOptions.Rows)
				{
					if (Convert.ToBoolean(ug.Cells["CHECKED"].Value))
					{
						check = false;
						break;
					}
				}

				if (check)
				{
					try
					{
						_SprDataTable.RowChanged -= _SprDataTable_RowChanged;

						this.ucOptions.BeginUpdate();
						foreach (UltraGridRow ug in this.ucOptions.Rows)
						{
							if (Convert.ToInt32(ug.Cells["CODE"].Value) == -15)
							{
								ug.Cells["CHECKED"].Value = true;
								break;
							}
						}
						this.ucOptions.EndUpdate();
					}
					finally
					{
						_SprDataTable.RowChanged += _SprDataTable_RowChanged;
					}
				}
			}

			ViewUpdated();
		}

		/// <summary>
		/// Check states are saved and restored through the base-class helpers working on the
		/// combo's grid rows.
		/// </summary>
		public override void SaveOwnPartOfConditions(Dictionary<string, string> cfg)
		{
			SaveConfigFromGrid(cfg, this.ucOptions.Rows);
		}

		public override void RestoreOwnPartOfConditions(Dictionary<string, string> cfg)
		{
			RestoreConfigToGrid(cfg, this.ucOptions.Rows);
		}

		/// <summary>
		/// Returns null as soon as the -15 row is found checked, discarding anything collected so
		/// far. It returns an empty list when nothing is checked, VCODE strings for UKTZED, HBVO,
		/// CHECKGO and CHECKRRO, and CODE integers for every other list.
		/// </summary>
		public IList GetSelectedValues()
		{
			List<int> lVal = null;
			List<string> lValStr = null;

			if (SprName == "UKTZED" || SprName == "HBVO" || SprName == "CHECKGO" || SprName == "CHECKRRO")
				lValStr = new List<string>();
			else
				lVal = new List<int>();
			foreach (var ug in ucOptions.Rows)
			{
				int code = Convert.ToInt32(ug.Cells["CODE"].Value);

				if (Convert.ToBoolean(ug.Cells["CHECKED"].Value))
				{
					if (code != -15)
					{
						if (SprName == "UKTZED" || SprName == "HBVO" || SprName == "CHECKGO" || SprName == "CHECKRRO")
							lValStr.Add(ug.Cells["VCODE"].Value.ToString());
						else
							lVal.Add(code);
					}
					else
						return null;
				}
			}
			// Exactly one of the two lists is non-null, chosen by SprName above.
			return (IList)lValStr ?? (IList)lVal;
		}

		/// <summary>
		/// The stored list is used only by the next DataBind of CHECKRRO to filter rows by POINTNM.
		/// It is cast to List&lt;string&gt; there, so it must be one.
		/// </summary>
		public void SetSelectedValuesBySpr(string sprName, IList listVal)
		{
			_ListVal = listVal;
		}

		/// <summary>
		/// Adds at most one List condition and none when "all" is checked or nothing is. String
		/// selections give DataType string and the rest short; Substitution is true only for
		/// SENDSTT.
		/// </summary>
		protected override List<Condition> PrepareOwnConditions()
		{
			List<Condition> conds = new List<Condition>();

			var lVal = GetSelectedValues();

			if (lVal != null && lVal.Count > 0)
			{
				conds.Add(new Condition
				{
					Name = this.ConditionName,
					DataType = (lVal is List<string>) ? typeof(string) : typeof(short),
					Type = ConditionType.List,
					Value = lVal,
					Substitution = (SprName == "SENDSTT")
				});
			}

			return conds;
		}

		private void udte_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				Execute();
			}
		}

		public override string Caption
		{
			get
			{
				return this.lblCpt.Text;
			}
			set
			{
				this.lblCpt.Text = value;
			}
		}

		/// <summary>
		/// Checks the -15 row, and the RowChanged handler then clears the others. Lists without
		/// that row (IUSER, PGROUP, HBPURPDOC, HBVO, HBFILTERDO) are left unchanged.
		/// </summary>
		public override void Clear()
		{
			foreach (var ug in ucOptions.Rows)
			{
				int code = Convert.ToInt32(ug.Cells["CODE"].Value);

				if (code == -15)
				{
					ug.Cells["CHECKED"].Value = true;
					break;
				}
			}
		}

		/// <summary>
		/// Set by SetSelectedValuesBySpr and read only in the CHECKRRO branch of DataBind.
		/// </summary>
		private IList _ListVal;
	}
}
