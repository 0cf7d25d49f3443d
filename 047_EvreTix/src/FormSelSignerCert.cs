/*
 * Shows a dialog for picking certificates for document signing. The constructor copies the
 * matching rows of the given certificate table into a second table, binds the grid to that copy,
 * and enables OK only if at least one row was copied. Rows is read afterwards to get the chosen
 * rows. InitializeRow fills the purpose column from each row's signing and encryption flags.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using static ZvitData.CertDS;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using ZvitInterface;
using System.Data;

namespace EvreTix
{
	public class FormSelSignerCert : ZvitClientInterface.FormZBase
	{
		/// <summary>
		/// Passed with the toolbar to ChangeImagesForToolBar; its one key matches the "add" tool
		/// created in InitializeComponent.
		/// </summary>
		private static Dictionary<string, string> _customRes = new Dictionary<string, string>
		{
			{ "add", "create" },
		};

		private CERTIFDataTable _Certif;
		/// <summary>
		/// Filled with ImportRow copies and bound to the grid, so Rows returns rows of this table,
		/// not of _Certif.
		/// </summary>
		private CERTIFDataTable _FilteredCertif;

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugCert;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.SimpleButton btCancel;
		private DevExpress.XtraEditors.SimpleButton btOK;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbMgr;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelSignerCert_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelSignerCert_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelSignerCert_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelSignerCert_Toolbars_Dock_Area_Bottom;

		public FormSelSignerCert(CERTIFDataTable certif, DocSignState signState)
		{
			_Certif = certif;
			_FilteredCertif = new CERTIFDataTable();
			foreach (CERTIFRow row in _Certif)
			{
				// Only an explicit FORSIGN of 0 excludes a row; a null FORSIGN counts as usable
				// for signing.
				if (!row.IsFORSIGNNull() && row.FORSIGN == 0)
					continue;
				// Besides an exact SIGNLEVEL match, DocSignState.Any also accepts the Decline,
				// Prepared and PreparedConsider levels.
				if (row.SIGNLEVEL == (int)signState || (signState == DocSignState.Any && (row.SIGNLEVEL == (int)DocSignState.Decline || row.SIGNLEVEL == (int)DocSignState.Prepared || row.SIGNLEVEL == (int)DocSignState.PreparedConsider)))
					_FilteredCertif.ImportRow(row);
			}
			InitializeComponent();
			if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.Client)
			{
				Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { btCancel });
			}
			ugCert.DataSource = _FilteredCertif;
			// The designer band has no NEEDSEND column, so it is hidden only when the bound table
			// supplies one.
			if (ugCert.DisplayLayout.Bands[0].Columns.Exists("NEEDSEND"))
				ugCert.DisplayLayout.Bands[0].Columns["NEEDSEND"].Hidden = true;
			UpdateMenu();
			ZvitClientInterface.MenuUtils.ChangeImagesForToolBar(tbMgr, _customRes, false);
		}

		public CERTIFDataTable Certif
		{
			get
			{
				return _Certif;
			}
		}

		public IEnumerable<CERTIFRow> Rows
		{
			get
			{
				List<CERTIFRow> result = new List<CERTIFRow>();
				if (ugCert.Selected.Rows == null)
					return result;
				foreach (UltraGridRow row in ugCert.Selected.Rows)
					result.Add(((DataRowView)row.ListObject).Row as CERTIFRow);
				// With nothing selected but rows present, the first grid row is returned instead
				// of an empty list.
				if (result.Count == 0 && ugCert.Rows.Count > 0)
					result.Add(((DataRowView)ugCert.Rows[0].ListObject).Row as CERTIFRow);
				return result;
			}
		}

		// Оновити меню (кнопки панелі інструментів)
		private void UpdateMenu()
		{
			// With an empty filtered table only Cancel can close the dialog.
			btOK.Enabled = _FilteredCertif.Count > 0;
		}

		private void ugCert_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			if (e.Row.ListObject == null)
				return;
			DataRow row = (e.Row.ListObject as DataRowView).Row;
			// A null flag counts as set, so both null gives "Універсальний"; with both flags 0,
			// CERTAPP is left unchanged.
			bool U1 = (row["FORSIGN"] == DBNull.Value || Convert.ToInt16(row["FORSIGN"]) == 1);
			bool U2 = (row["FORCRYPT"] == DBNull.Value || Convert.ToInt16(row["FORCRYPT"]) == 1);
			if (U2 && U1)
				e.Row.Cells["CERTAPP"].Value = "Універсальний";
			else if (U2)
				e.Row.Cells["CERTAPP"].Value = "Шифрування";
			else if (U1)
				e.Row.Cells["CERTAPP"].Value = "Підписання";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CERTIF", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SERIAL");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CTYPE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISNAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISSUERTYPE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISSUERNAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DTFROM");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DTEND");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DTIMP");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMAIL");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DISABLED");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CERTDATA");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EDRPOU");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID_ORG");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CERTTYPE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGNLEVEL", -1, "ultraDropDown");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODUSER");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODDATE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CERTBLOCK");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CERTINFO");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DRFO");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGNLEVELFORMATED", 0, "ultraDropDown");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SN", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEPT", 2);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISGOV", 3);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORSIGN", 4);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORCRYPT", 5);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CERTAPP", 6);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USEDCRT");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
			ugCert = new Infragistics.Win.UltraWinGrid.UltraGrid();
			panel1 = new System.Windows.Forms.Panel();
			btCancel = new DevExpress.XtraEditors.SimpleButton();
			btOK = new DevExpress.XtraEditors.SimpleButton();
			_FormSelSignerCert_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			tbMgr = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(components);
			_FormSelSignerCert_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_FormSelSignerCert_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_FormSelSignerCert_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(ugCert)).BeginInit();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(tbMgr)).BeginInit();
			SuspendLayout();
			// 
			// ugCert
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			ugCert.DisplayLayout.Appearance = appearance1;
			ugCert.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn2.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn2.Header.VisiblePosition = 3;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn3.Header.VisiblePosition = 10;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn4.Header.VisiblePosition = 11;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn5.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn5.Header.Caption = "Прізвище/Найменування";
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn5.Width = 155;
			ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn6.Header.VisiblePosition = 12;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn7.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn7.Header.Caption = "Видавець";
			ultraGridColumn7.Header.VisiblePosition = 5;
			ultraGridColumn7.Width = 106;
			ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn8.Header.VisiblePosition = 13;
			ultraGridColumn8.Hidden = true;
			ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn9.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
			ultraGridColumn9.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn9.Header.Caption = "Закінчення дії";
			ultraGridColumn9.Header.VisiblePosition = 6;
			ultraGridColumn9.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
			ultraGridColumn9.Width = 101;
			ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn10.Header.VisiblePosition = 14;
			ultraGridColumn10.Hidden = true;
			ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn11.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn11.Header.VisiblePosition = 8;
			ultraGridColumn11.Hidden = true;
			ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn12.Header.VisiblePosition = 15;
			ultraGridColumn12.Hidden = true;
			ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn13.Header.VisiblePosition = 16;
			ultraGridColumn13.Hidden = true;
			ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn14.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn14.Header.Caption = "ЄДРПОУ";
			ultraGridColumn14.Header.VisiblePosition = 1;
			ultraGridColumn14.Width = 76;
			ultraGridColumn15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn15.Header.VisiblePosition = 17;
			ultraGridColumn15.Hidden = true;
			ultraGridColumn16.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn16.Header.VisiblePosition = 18;
			ultraGridColumn16.Hidden = true;
			ultraGridColumn17.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn17.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
			ultraGridColumn17.DefaultCellValue = "-1";
			ultraGridColumn17.Header.Caption = "Тип сертифікату";
			ultraGridColumn17.Header.VisiblePosition = 7;
			ultraGridColumn17.Hidden = true;
			ultraGridColumn17.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			ultraGridColumn17.Width = 113;
			ultraGridColumn18.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn18.Header.VisiblePosition = 19;
			ultraGridColumn18.Hidden = true;
			ultraGridColumn19.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn19.Header.VisiblePosition = 20;
			ultraGridColumn19.Hidden = true;
			ultraGridColumn20.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn20.Header.VisiblePosition = 21;
			ultraGridColumn20.Hidden = true;
			ultraGridColumn21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn21.Header.VisiblePosition = 22;
			ultraGridColumn21.Hidden = true;
			ultraGridColumn22.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn22.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn22.Header.Caption = "ІПН власника";
			ultraGridColumn22.Header.VisiblePosition = 2;
			ultraGridColumn22.Width = 232;
			ultraGridColumn23.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			ultraGridColumn23.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.True;
			ultraGridColumn23.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
			ultraGridColumn23.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn23.Header.VisiblePosition = 9;
			ultraGridColumn23.Hidden = true;
			ultraGridColumn23.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			ultraGridColumn23.SupportDataErrorInfo = Infragistics.Win.DefaultableBoolean.True;
			ultraGridColumn24.Header.Caption = "Серійний номер";
			ultraGridColumn24.Header.VisiblePosition = 23;
			ultraGridColumn24.Hidden = true;
			ultraGridColumn24.Width = 101;
			ultraGridColumn25.Header.Caption = "Код філії";
			ultraGridColumn25.Header.VisiblePosition = 24;
			ultraGridColumn25.Hidden = true;
			ultraGridColumn25.Width = 101;
			ultraGridColumn26.Header.VisiblePosition = 25;
			ultraGridColumn26.Hidden = true;
			ultraGridColumn26.Width = 101;
			ultraGridColumn27.Header.VisiblePosition = 26;
			ultraGridColumn27.Hidden = true;
			ultraGridColumn27.Width = 88;
			ultraGridColumn28.Header.VisiblePosition = 27;
			ultraGridColumn28.Hidden = true;
			ultraGridColumn28.Width = 114;
			ultraGridColumn29.Header.Caption = "Призначення";
			ultraGridColumn29.Header.VisiblePosition = 28;
			ultraGridColumn29.Width = 101;
			ultraGridColumn30.Header.VisiblePosition = 29;
			ultraGridColumn30.Hidden = true;
			ultraGridColumn31.Header.VisiblePosition = 30;
			ultraGridColumn31.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
				ultraGridColumn1,
				ultraGridColumn2,
				ultraGridColumn3,
				ultraGridColumn4,
				ultraGridColumn5,
				ultraGridColumn6,
				ultraGridColumn7,
				ultraGridColumn8,
				ultraGridColumn9,
				ultraGridColumn10,
				ultraGridColumn11,
				ultraGridColumn12,
				ultraGridColumn13,
				ultraGridColumn14,
				ultraGridColumn15,
				ultraGridColumn16,
				ultraGridColumn17,
				ultraGridColumn18,
				ultraGridColumn19,
				ultraGridColumn20,
				ultraGridColumn21,
				ultraGridColumn22,
				ultraGridColumn23,
				ultraGridColumn24,
				ultraGridColumn25,
				ultraGridColumn26,
				ultraGridColumn27,
				ultraGridColumn28,
				ultraGridColumn29,
				ultraGridColumn30,
				ultraGridColumn31});
			ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ugCert.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			ugCert.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			ugCert.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			ugCert.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			ugCert.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			ugCert.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			ugCert.DisplayLayout.GroupByBox.Hidden = true;
			ugCert.DisplayLayout.GroupByBox.Prompt = " ";
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			ugCert.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			ugCert.DisplayLayout.MaxColScrollRegions = 1;
			ugCert.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			ugCert.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			ugCert.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			ugCert.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			ugCert.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			ugCert.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			ugCert.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			ugCert.DisplayLayout.Override.CellAppearance = appearance8;
			ugCert.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			ugCert.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			ugCert.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			ugCert.DisplayLayout.Override.HeaderAppearance = appearance10;
			ugCert.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			ugCert.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			ugCert.DisplayLayout.Override.RowAppearance = appearance11;
			ugCert.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			ugCert.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			ugCert.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			ugCert.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			ugCert.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			ugCert.Dock = System.Windows.Forms.DockStyle.Fill;
			ugCert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			ugCert.Location = new System.Drawing.Point(0, 35);
			ugCert.Name = "ugCert";
			ugCert.Size = new System.Drawing.Size(773, 309);
			ugCert.TabIndex = 18;
			ugCert.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
			ugCert.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(ugCert_InitializeRow);
			// 
			// panel1
			// 
			panel1.Controls.Add(btCancel);
			panel1.Controls.Add(btOK);
			panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			panel1.Location = new System.Drawing.Point(0, 344);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(773, 38);
			panel1.TabIndex = 19;
			// 
			// btCancel
			// 
			btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			btCancel.Appearance.Options.UseFont = true;
			btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btCancel.Location = new System.Drawing.Point(688, 8);
			btCancel.Name = "btCancel";
			btCancel.Size = new System.Drawing.Size(75, 23);
			btCancel.TabIndex = 1;
			btCancel.Text = "Скасувати";
			// 
			// btOK
			// 
			btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			btOK.Location = new System.Drawing.Point(600, 8);
			btOK.Name = "btOK";
			btOK.Size = new System.Drawing.Size(75, 23);
			btOK.TabIndex = 0;
			btOK.Text = "ОК";
			// 
			// _FormSelSignerCert_Toolbars_Dock_Area_Left
			// 
			_FormSelSignerCert_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_FormSelSignerCert_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			_FormSelSignerCert_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			_FormSelSignerCert_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			_FormSelSignerCert_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
			_FormSelSignerCert_Toolbars_Dock_Area_Left.Name = "_FormSelSignerCert_Toolbars_Dock_Area_Left";
			_FormSelSignerCert_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 347);
			_FormSelSignerCert_Toolbars_Dock_Area_Left.ToolbarsManager = tbMgr;
			// 
			// tbMgr
			// 
			tbMgr.DesignerFlags = 1;
			tbMgr.DockWithinContainer = this;
			tbMgr.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			tbMgr.ImageSizeSmall = new System.Drawing.Size(24, 24);
			tbMgr.LockToolbars = true;
			tbMgr.ShowFullMenusDelay = 500;
			tbMgr.ShowQuickCustomizeButton = false;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
				buttonTool1});
			ultraToolbar1.Text = "UltraToolbar1";
			tbMgr.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
				ultraToolbar1});
			buttonTool2.SharedPropsInternal.Caption = "Додати";
			tbMgr.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
				buttonTool2});
			tbMgr.Visible = false;
			// 
			// _FormSelSignerCert_Toolbars_Dock_Area_Right
			// 
			_FormSelSignerCert_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_FormSelSignerCert_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			_FormSelSignerCert_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			_FormSelSignerCert_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			_FormSelSignerCert_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(773, 35);
			_FormSelSignerCert_Toolbars_Dock_Area_Right.Name = "_FormSelSignerCert_Toolbars_Dock_Area_Right";
			_FormSelSignerCert_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 347);
			_FormSelSignerCert_Toolbars_Dock_Area_Right.ToolbarsManager = tbMgr;
			// 
			// _FormSelSignerCert_Toolbars_Dock_Area_Top
			// 
			_FormSelSignerCert_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_FormSelSignerCert_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			_FormSelSignerCert_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			_FormSelSignerCert_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			_FormSelSignerCert_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			_FormSelSignerCert_Toolbars_Dock_Area_Top.Name = "_FormSelSignerCert_Toolbars_Dock_Area_Top";
			_FormSelSignerCert_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(773, 35);
			_FormSelSignerCert_Toolbars_Dock_Area_Top.ToolbarsManager = tbMgr;
			// 
			// _FormSelSignerCert_Toolbars_Dock_Area_Bottom
			// 
			_FormSelSignerCert_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_FormSelSignerCert_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			_FormSelSignerCert_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			_FormSelSignerCert_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			_FormSelSignerCert_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 382);
			_FormSelSignerCert_Toolbars_Dock_Area_Bottom.Name = "_FormSelSignerCert_Toolbars_Dock_Area_Bottom";
			_FormSelSignerCert_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(773, 0);
			_FormSelSignerCert_Toolbars_Dock_Area_Bottom.ToolbarsManager = tbMgr;
			// 
			// FormSelSignerCert
			// 
			AcceptButton = btOK;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = btCancel;
			ClientSize = new System.Drawing.Size(773, 382);
			Controls.Add(ugCert);
			Controls.Add(panel1);
			Controls.Add(_FormSelSignerCert_Toolbars_Dock_Area_Left);
			Controls.Add(_FormSelSignerCert_Toolbars_Dock_Area_Right);
			Controls.Add(_FormSelSignerCert_Toolbars_Dock_Area_Bottom);
			Controls.Add(_FormSelSignerCert_Toolbars_Dock_Area_Top);
			Name = "FormSelSignerCert";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Перелік сертифікатів";
			((System.ComponentModel.ISupportInitialize)(ugCert)).EndInit();
			panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(tbMgr)).EndInit();
			ResumeLayout(false);
		}

	}
}
