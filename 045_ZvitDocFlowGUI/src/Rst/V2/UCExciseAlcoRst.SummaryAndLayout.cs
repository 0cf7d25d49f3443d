/*
 * Lists excise alcohol documents in a grid and creates new documents from the context menu. One
 * handler derives follow-up documents from the selected rows through transfer settings that the
 * user picks. The other builds an excise report from a template chosen for the period date. After
 * any successful creation, both set _DelayUpdating so the list refreshes later rather than during
 * creation. The designer layout docks the parameter panel on the left and the document grid beside
 * it. A custom summary calculator fills grid totals from counts computed elsewhere.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;
using ZvitClientInterface;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Blnk;
using EvreTix.RTFDoc;
using static EvreTix.RTFDoc.PDRstUtils;
using EvreTix.Doc.DocProps;
using ZvitDocFlowGUI.V2.HelperForms;
using ZvitDocFlowInterface.Rst.V2;
using ZvitDocFlowInterface;

namespace ZvitDocFlowGUI.Rst.V2
{
	public partial class UCExciseAlcoRst : UserControl, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabUserControl5, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlPopupOnly, ITabUserPopUp
	{
		/// <summary>
		/// Static, so the value is shared by every instance of this control.
		/// </summary>
		private static long _IdOrg = 0L;

		private static readonly string DEPT_GRP_CAPTION = "Філія";

		#region **==================================Контекстное меню для создания документов============
		/// <summary>
		/// Creates follow-up documents from the selected rows, one per selected row for each chosen
		/// transfer-settings record; every selected document must share the first one's char code
		/// and owner EDRPOU.
		/// </summary>
		private void addpruserset_Execute(ToolBase tool)
		{
			// One link helper serves every creation call in the loops below.
			RTFDocLinks aRTFDocLinks = new RTFDocLinks();
			// An empty selection ends the method silently, without any message.
			List<DocInfo> aDocSelectionSettingsForRST = GetDocInfoList();
			if (aDocSelectionSettingsForRST.Count == 0)
			{
				return;
			}

			string aCharCode = null;
			string aOwnerEDRPOU = null;

			foreach (DocInfo aDocInfo in aDocSelectionSettingsForRST)
			{
				// The first document with a non-empty char code sets the reference pair; any later
				// mismatch aborts before anything is created.
				if (string.IsNullOrEmpty(aCharCode))
				{
					aCharCode = aDocInfo.CharCode;
					aOwnerEDRPOU = aDocInfo.OwnerEDRPOU;
				}
				else if (aCharCode != aDocInfo.CharCode ||
						 aOwnerEDRPOU != aDocInfo.OwnerEDRPOU)
				{
					MsgBox.Show("Оберіть документи одного чаркоду");
					return;
				}
			}

			PrimaryDocsSettings TransferOwnFldsType;
			// The settings type falls back to NotPersonal without access to the primary-docs
			// settings, otherwise Common or Personal depending on the RST sub-system flag.
			if (!IsUserAccessible(SettingsType.PrimaryDocsParam))
			{
				TransferOwnFldsType = PrimaryDocsSettings.NotPersonal;
			}
			else if (SubSystemAccess.IsAccess(SubSystems.RST, SettingsType.PrimaryDocsParam, false))
			{
				TransferOwnFldsType = PrimaryDocsSettings.Common;
			}
			else
			{
				TransferOwnFldsType = PrimaryDocsSettings.Personal;
			}

			// The child settings are looked up by the reference char code and EDRPOU taken from
			// the selected documents.
			DataTable dtTransferSownflds = ObjHelper.GetRTFTmpl.GetFldTransferSettinsgChildsEx(aCharCode, aOwnerEDRPOU, TransferOwnFldsType);

			#region Фільтрую для додаткової можливості вказати що відповідальним по акцизу  може бути як пакети, як і файли
			// Rows with a null CHILDNAME are dropped; CopyToDataTable throws on an empty sequence,
			// so the empty case clears the rows instead.
			var enumerableTransfer = dtTransferSownflds?.AsEnumerable().Where(x => (!x.IsNull("CHILDNAME")));

			if (enumerableTransfer != null && enumerableTransfer.Any())
			{
				dtTransferSownflds = enumerableTransfer.CopyToDataTable();
			}
			else
			{
				dtTransferSownflds?.Rows.Clear();
			}
			#endregion

			if (dtTransferSownflds == null || dtTransferSownflds.Rows.Count == 0)
			{
				MsgBox.Show("Відсутні налаштування");
				return;
			}
			#region Налаштоуємо таблицю для вибору чаркоду
			// Columns are hidden or captioned only for the picker; CHILDTGR stays in the rows
			// because it is read back from each chosen record.
			dtTransferSownflds.Columns["CODE"].ExtendedProperties.Add("invisible", 1);
			dtTransferSownflds.Columns["MAINCHARCODE"].ExtendedProperties.Add("invisible", 1);
			dtTransferSownflds.Columns["MAINOWNEDRPOU"].ExtendedProperties.Add("invisible", 1);
			dtTransferSownflds.Columns["MAINTGR"].ExtendedProperties.Add("invisible", 1);
			dtTransferSownflds.Columns["CHILDOWNEDRPOU"].ExtendedProperties.Add("invisible", 1);
			dtTransferSownflds.Columns["CHILDTGR"].ExtendedProperties.Add("invisible", 1);
			dtTransferSownflds.Columns["CHILDCHARCODE"].Caption = "Код";
			dtTransferSownflds.Columns["CHILDNAME"].Caption = "Назва";
			dtTransferSownflds.Columns["CHILDMODDATE"].Caption = "Дата модифікації";
			dtTransferSownflds.Columns["CHILDTYPE"].Caption = "Тип";
			dtTransferSownflds.ExtendedProperties.Add("dtreadonly", true);
			dtTransferSownflds.ExtendedProperties.Add("norecmessage", "Не вибраний жоден чаркод");
			// The picker returns the chosen rows as dictionaries keyed by column name, and
			// CHILDCHARCODE with CHILDOWNEDRPOU are passed as its key columns. A null or empty
			// result means nothing was chosen, so no document is created.
			List<Dictionary<string, object>> records = FormZvitSpr.GetRecords(dtTransferSownflds, new List<string> { "CHILDCHARCODE", "CHILDOWNEDRPOU" });
			#endregion
			if (records != null && records.Count > 0)
			{
				#region Создаємо докумети
				bool TrueGRP = false;
				string charCode = null;
				string OwnerEdrpou = null;

				foreach (Dictionary<string, object> rec in records)
				{
					charCode = rec["CHILDCHARCODE"].ToString();
					OwnerEdrpou = rec["CHILDOWNEDRPOU"].ToString();
					// The group flag is true only when CHILDTGR equals 1, so a value of 0 or 2
					// gives false.
					TrueGRP = Convert.ToInt32(rec["CHILDTGR"]) == 1;

					// Each chosen record runs over every selected document, so 2 records and 3
					// documents create up to 6 documents.
					for (int i = 0; i < aDocSelectionSettingsForRST.Count; i++)
					{
						// Each new document is derived from the selected document's CardCode under
						// the chosen child char code and EDRPOU. Autocalculation is enabled
						// according to that child char code. A non-positive result counts as a
						// failed creation and is skipped without a message.
						long rtfDocCodeNew = aRTFDocLinks.CreateRtfDocOnRtfDoc(aDocSelectionSettingsForRST[i].CardCode, _InitUser, TrueGRP, charCode, OwnerEdrpou, PDRstUtils.IsAutocalcEnabled(charCode));

						if (rtfDocCodeNew > 0)
						{
							// A parent is linked only when the lookup returns a positive code.
							long IdParentCardCode = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long> { rtfDocCodeNew }, Client.Globals.MainAndChildOrgCodes);

							if (IdParentCardCode > 0)
							{
								ObjHelper.GetReps.SetIdParentByCardCode(rtfDocCodeNew, IdParentCardCode);
							}

							//Сразу открываем созданный пакет
							if (i == 0)
							{
								DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(rtfDocCodeNew), this.GetSubSystem());
							}

							// Set after any successful creation so the list refreshes later rather
							// than in the middle of the loop.
							_DelayUpdating = true;
						}
					}
				}
				#endregion
			}
		}

		/// <summary>
		/// Creates an excise report from the template chosen for the current period date and opens
		/// it.
		/// </summary>
		private void addnewexcise_Execute(ToolBase tool)
		{
			var subSystem = this.GetSubSystem();
			// The same period date both filters the template choice and is passed as the date of
			// the new report.
			DateTime dtperEndDate = ParamsControl.PerDate;

			#region Open Select Form
			long repCode = FormSelectReportExcise.Run(subSystem, dtperEndDate);
			#endregion

			// A non-positive code means nothing was chosen.
			if (repCode <= 0)
				return;

			#region CreateRepAndOpenForm

			// The new report is built from the chosen template code and the period date within the
			// current sub-system.
			long newRepCode = PDRstUtils.AddExciseWithGrpCode(repCode, dtperEndDate, subSystem);

			PDRstUtils.OpenDocView(newRepCode, true, true, Client.Globals.CurrentFirm, false, true, subSystem);

			// The opened code is remembered only when creation returned a positive code.
			if (newRepCode > 0)
			{
				this._PrevOpenedCardCode = newRepCode;
				this._DelayUpdating = true;
			}

			#endregion
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// The props viewer is disposed only together with the designer components.
			if (disposing && components != null)
			{
				components.Dispose();
				if (_PropsTabViewer != null)
				{
					((IDisposable)(object)_PropsTabViewer).Dispose();
					_PropsTabViewer = null;
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Docking follows the Controls order. The last-added control docks first, so pnlProps
		/// takes the bottom edge and splProps sits above it. panelTop, panelFilterConditions and
		/// upNaklSwitchInfo then stack down from the top, and ugDocs fills what remains.
		/// ulLb_infGrid is not docked and is placed over the grid. At the outer level,
		/// ParamsControl docks left at width 330 and panel2 fills the other 541 pixels.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCExciseAlcoRst));
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ulLb_infGrid = new Infragistics.Win.Misc.UltraLabel();
			this.ugDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.bsDocs = new System.Windows.Forms.BindingSource(this.components);
			this.upNaklSwitchInfo = new Infragistics.Win.Misc.UltraPanel();
			this.lblSwitchRoute = new Infragistics.Win.Misc.UltraLabel();
			this.ubCloseNaklInfo = new Infragistics.Win.Misc.UltraButton();
			this.panelFilterConditions = new System.Windows.Forms.Panel();
			this.lblFilterCond = new Infragistics.Win.Misc.UltraLabel();
			this.panelTop = new System.Windows.Forms.Panel();
			this.splProps = new System.Windows.Forms.Splitter();
			this.pnlProps = new System.Windows.Forms.Panel();
			this.ParamsControl = new ZvitDocFlowGUI.V2.HelperForms.UCSetParamValues();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugDocs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsDocs)).BeginInit();
			this.upNaklSwitchInfo.ClientArea.SuspendLayout();
			this.upNaklSwitchInfo.SuspendLayout();
			this.panelFilterConditions.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.ulLb_infGrid);
			this.panel2.Controls.Add(this.ugDocs);
			this.panel2.Controls.Add(this.upNaklSwitchInfo);
			this.panel2.Controls.Add(this.panelFilterConditions);
			this.panel2.Controls.Add(this.panelTop);
			this.panel2.Controls.Add(this.splProps);
			this.panel2.Controls.Add(this.pnlProps);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(330, 0);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.panel2.Size = new System.Drawing.Size(541, 626);
			this.panel2.TabIndex = 1;
			this.panel2.SizeChanged += new System.EventHandler(this.panel2_SizeChanged);
			// 
			// ulLb_infGrid
			// 
			appearance.TextHAlignAsString = "Center";
			this.ulLb_infGrid.Appearance = appearance;
			this.ulLb_infGrid.Enabled = false;
			this.ulLb_infGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ulLb_infGrid.Location = new System.Drawing.Point(82, 308);
			this.ulLb_infGrid.Name = "ulLb_infGrid";
			this.ulLb_infGrid.Size = new System.Drawing.Size(441, 37);
			this.ulLb_infGrid.TabIndex = 26;
			this.ulLb_infGrid.Text = "За вказаними параметрами пошуку жодного документа не знайдено. Змініть параметри Фільтра та спробуйте знов.";
			this.ulLb_infGrid.Visible = false;
			// 
			// ugDocs
			// 
			this.ugDocs.DataSource = this.bsDocs;
			this.ugDocs.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugDocs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ugDocs.Location = new System.Drawing.Point(6, 98);
			this.ugDocs.Name = "ugDocs";
			this.ugDocs.Size = new System.Drawing.Size(535, 504);
			this.ugDocs.TabIndex = 7;
			this.ugDocs.Text = "ultraGrid1";
			this.ugDocs.AfterRowActivate += new System.EventHandler(this.ugDocs_AfterRowActivate);
			this.ugDocs.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugDocs_DoubleClickCell);
			this.ugDocs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugDocs_KeyDown);
			this.ugDocs.Resize += new System.EventHandler(this.ugDocs_Resize);
			// 
			// bsDocs
			// 
			this.bsDocs.AllowNew = false;
			// 
			// upNaklSwitchInfo
			// 
			this.upNaklSwitchInfo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			// 
			// upNaklSwitchInfo.ClientArea
			// 
			this.upNaklSwitchInfo.ClientArea.Controls.Add(this.lblSwitchRoute);
			this.upNaklSwitchInfo.ClientArea.Controls.Add(this.ubCloseNaklInfo);
			this.upNaklSwitchInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.upNaklSwitchInfo.Location = new System.Drawing.Point(6, 35);
			this.upNaklSwitchInfo.Name = "upNaklSwitchInfo";
			this.upNaklSwitchInfo.Size = new System.Drawing.Size(535, 63);
			this.upNaklSwitchInfo.TabIndex = 28;
			this.upNaklSwitchInfo.Visible = false;
			// 
			// lblSwitchRoute
			// 
			appearance2.ForeColor = System.Drawing.Color.Red;
			appearance2.TextVAlignAsString = "Middle";
			this.lblSwitchRoute.Appearance = appearance2;
			this.lblSwitchRoute.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSwitchRoute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblSwitchRoute.Location = new System.Drawing.Point(22, 0);
			this.lblSwitchRoute.Name = "lblSwitchRoute";
			this.lblSwitchRoute.Padding = new System.Drawing.Size(5, 5);
			this.lblSwitchRoute.Size = new System.Drawing.Size(513, 63);
			this.lblSwitchRoute.TabIndex = 0;
			this.lblSwitchRoute.Text = resources.GetString("lblSwitchRoute.Text");
			// 
			// ubCloseNaklInfo
			// 
			appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.ubCloseNaklInfo.Appearance = appearance3;
			this.ubCloseNaklInfo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
			this.ubCloseNaklInfo.Dock = System.Windows.Forms.DockStyle.Left;
			this.ubCloseNaklInfo.Location = new System.Drawing.Point(0, 0);
			this.ubCloseNaklInfo.Name = "ubCloseNaklInfo";
			this.ubCloseNaklInfo.Size = new System.Drawing.Size(22, 63);
			this.ubCloseNaklInfo.TabIndex = 1;
			this.ubCloseNaklInfo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ubCloseNaklInfo.Click += new System.EventHandler(this.ubCloseNaklInfo_Click);
			// 
			// panelFilterConditions
			// 
			this.panelFilterConditions.Controls.Add(this.lblFilterCond);
			this.panelFilterConditions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFilterConditions.Location = new System.Drawing.Point(6, 6);
			this.panelFilterConditions.Name = "panelFilterConditions";
			this.panelFilterConditions.Size = new System.Drawing.Size(535, 29);
			this.panelFilterConditions.TabIndex = 27;
			this.panelFilterConditions.Visible = false;
			// 
			// lblFilterCond
			// 
			appearance4.FontData.SizeInPoints = 10F;
			appearance4.TextVAlignAsString = "Middle";
			this.lblFilterCond.Appearance = appearance4;
			this.lblFilterCond.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFilterCond.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblFilterCond.Location = new System.Drawing.Point(0, 0);
			this.lblFilterCond.Name = "lblFilterCond";
			this.lblFilterCond.Size = new System.Drawing.Size(535, 29);
			this.lblFilterCond.TabIndex = 0;
			this.lblFilterCond.Text = "filter_conditions";
			// 
			// panelTop
			// 
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(6, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(535, 6);
			this.panelTop.TabIndex = 1;
			// 
			// splProps
			// 
			this.splProps.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splProps.Location = new System.Drawing.Point(6, 602);
			this.splProps.Name = "splProps";
			this.splProps.Size = new System.Drawing.Size(535, 3);
			this.splProps.TabIndex = 5;
			this.splProps.TabStop = false;
			// 
			// pnlProps
			// 
			this.pnlProps.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlProps.Location = new System.Drawing.Point(6, 605);
			this.pnlProps.Name = "pnlProps";
			this.pnlProps.Size = new System.Drawing.Size(535, 21);
			this.pnlProps.TabIndex = 6;
			// 
			// ParamsControl
			// 
			this.ParamsControl.AllowedRoute = ZvitInterface.RTFDoc.RTFDocRoute.None;
			this.ParamsControl.BackColor = System.Drawing.Color.Transparent;
			this.ParamsControl.Caption = null;
			this.ParamsControl.ConditionName = null;
			this.ParamsControl.ConditionsProvider = null;
			this.ParamsControl.Dock = System.Windows.Forms.DockStyle.Left;
			this.ParamsControl.FilterHidden = false;
			this.ParamsControl.Location = new System.Drawing.Point(0, 0);
			this.ParamsControl.Name = "ParamsControl";
			this.ParamsControl.Size = new System.Drawing.Size(330, 626);
			this.ParamsControl.SubSystem = ZvitInterface.SubSystems.RST;
			this.ParamsControl.TabIndex = 32;
			this.ParamsControl.VisibleButtonParams = true;
			// 
			// UCExciseAlcoRst
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.ParamsControl);
			this.Name = "UCExciseAlcoRst";
			this.Size = new System.Drawing.Size(871, 626);
			this.Load += new System.EventHandler(this.UCExciseAlcoRst_Load);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugDocs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsDocs)).EndInit();
			this.upNaklSwitchInfo.ClientArea.ResumeLayout(false);
			this.upNaklSwitchInfo.ResumeLayout(false);
			this.panelFilterConditions.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private delegate void InvokeDelegate(bool loadDataOnly);

		/// <summary>
		/// Groups the seek parameters and a data set so they can be passed as a single object.
		/// </summary>
		private class LoadThParams
		{
			public DFDocSeekRstParams SeekRstParams;
			public DataSet GalsaRixDS;
		}

		/// <summary>
		/// Totals come precomputed in Summaries rather than from the grid rows, so the aggregate
		/// callbacks do nothing.
		/// </summary>
		public class ExciseRstSummaryCalcResult : ICustomSummaryCalculator
		{
			/// <summary>
			/// Must be assigned before the grid requests a summary, because EndCustomSummary reads
			/// it without a null check.
			/// </summary>
			public DFRstSummaries Summaries;

			public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
			{
			}

			public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
			{
			}

			public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
			{
				// The value is chosen by the summary's source column key, not by the rows passed
				// in.
				switch (summarySettings.SourceColumn.Key)
				{
					// The document count is shown under the DOCDATE column.
					case "DOCDATE":
						return this.Summaries.Count;
					case "AMOUNT_L":
						return this.Summaries.AmountL;
					case "AMOUNT_KG":
						return this.Summaries.AmountKG;
					// Any other column gets no summary value.
					default:
						return null;
				}
			}
		}
	}
}
