/*
 * Hosts the editing form for one document and binds its dataset tables to two grids and to the
 * main-field editors. Build it through CreateEForm, which stores the document data, the visual
 * document and the dataset, then binds and configures both grids. It then adds two-decimal sum
 * summaries to six TAB1 columns and initialises the main-field bindings and helper tables. After
 * that it calls AutoSaveIfTotals, which copies those grid sums into the matching totals fields and
 * saves if any of them changed. The MAIN, TAB1 and TAB2 properties read from docDS, so they only
 * work after CreateEForm has assigned it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Report.Control;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using ZvitClientInterface;
using EvreTix.Properties;
using ZvitInterface;
using ZvitInterface.Utl;
using ZvitShared;

namespace EvreTix.Esv1Df.EForms
{
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public partial class UCEsv1DfDod4EForm : DocEFormOperationEx, ICustomToolCaption
	{
		#region Контроллер на GridController для роботи таблицею
		/// <summary> Контроллер для роботи таблицею показників, зв'язана з uGridDocTable </summary>
		private GridController _CtrlGrid;
		/// <summary> Контроллер для роботи таблицею показників, додаткової, зв'язана з uGridDocTable2 </summary>
		private GridController _CtrlGrid2;

		#endregion

		DataTable pilgTable;
		private ReportOperationEnabledEventHandler selectionChangedEventHandler;
		private bool readOnly;

		private ZDocumentImplData FDocData;
		private VisualDocument visualDoc;
		private DataSet docDS;

		private const string UPFOOTERHEIGHT = "upfooterheight";

		/// <summary> Маска флагів документа, що дозволяють перевірку контрольних сум </summary>
		private const int ControlTotalsFlags = 576;

		private Dictionary<int, IDocumentRow> _TableMapDic;
		private Dictionary<int, IDocumentRow> _TableMapDic2;

		#region Елементи форми
		private IContainer components;
		private UltraPanel uPBody;
		private UltraPanel uPFooter;
		private UltraTextEditor edPS;
		private UltraLabel ultraLabel2;
		private UltraTextEditor edPSH;
		private UltraLabel ultraLabel1;
		private InputGrid uGridDocTable;
		private UltraTextEditor uTextEditorOZ;
		private UltraTextEditor uTextEditorOP;
		private UltraTextEditor uTextEditorOD;
		private BindingSource mainDSBS;
		private GroupBox groupBox2;
		private UltraLabel ultraLabel6;
		private UltraTextEditor uTextEditorRowCount;
		private UltraLabel ultraLabel5;
		private UltraTextEditor uTextEditorFizNum;
		private UltraLabel ultraLabel4;
		private UltraTextEditor uTextEditorPageNum;
		private GroupBox gbPartII;
		private UltraMaskedEdit umeTA4_4;
		private UltraMaskedEdit umeTA41_4;
		private UltraMaskedEdit umeTA3_4;
		private UltraMaskedEdit umeTA31_4;
		private UltraMaskedEdit umeTA4_3;
		private UltraMaskedEdit umeTA41_3;
		private UltraMaskedEdit umeTA3_3;
		private UltraMaskedEdit umeTA31_3;
		private UltraMaskedEdit umeTA4_2;
		private UltraMaskedEdit umeTA41_2;
		private UltraMaskedEdit umeTA31_2;
		private UltraMaskedEdit umeTA4_1;
		private UltraMaskedEdit umeTA41_1;
		private UltraMaskedEdit umeTA31_1;
		private UltraLabel ultraLabel27;
		private UltraLabel ultraLabel20;
		private UltraLabel ultraLabel21;
		private UltraLabel ultraLabel22;
		private UltraLabel ultraLabel23;
		private UltraMaskedEdit umeTA4_6;
		private UltraMaskedEdit umeTA41_6;
		private UltraMaskedEdit umeTA3_6;
		private UltraMaskedEdit umeTA31_6;
		private UltraMaskedEdit umeTA4_5;
		private UltraMaskedEdit umeTA41_5;
		private UltraMaskedEdit umeTA3_5;
		private UltraMaskedEdit umeTA31_5;
		private UltraLabel ultraLabel30;
		private UltraLabel ultraLabel31;
		private UltraLabel ultraLabel32;
		private UltraLabel ultraLabel33;
		private TableLayoutPanel tableLayoutPanel1;
		private TableLayoutPanel tableLayoutPanel2;
		private UltraLabel ultraLabel9;
		private UltraLabel ultraLabel8;
		private UltraLabel ultraLabel7;
		private UltraLabel ultraLabel3;
		private UltraLabel ultraLabel16;
		private UltraLabel ultraLabel14;
		private UltraLabel ultraLabel13;
		private UltraLabel ultraLabel12;
		private UltraLabel ultraLabel11;
		private UltraLabel ultraLabel10;
		private UltraMaskedEdit umeTA51_1;
		private UltraMaskedEdit umeTA51_2;
		private UltraMaskedEdit umeTA51_5;
		private UltraMaskedEdit umeTA51_6;
		private UltraMaskedEdit umeTA51_3;
		private UltraMaskedEdit umeTA51_4;
		private UltraMaskedEdit umeTA5_1;
		private UltraMaskedEdit umeTA5_2;
		private UltraMaskedEdit umeTA5_5;
		private UltraMaskedEdit umeTA5_6;
		private UltraMaskedEdit umeTA5_3;
		private UltraMaskedEdit umeTA5_4;
		private TableLayoutPanel uPHeader;
		private UltraLabel ultraLabel18;
		private UltraLabel ultraLabel17;
		private UltraMaskedEdit edNMonthKv;
		private UltraMaskedEdit edPNum;
		private UltraTabControl tcView;
		private UltraTabPageControl ultraTabPageControl1;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private UltraTabPageControl ultraTabPageControl2;
		private InputGrid uGridDocTable2;
		private UltraPanel ultraPanel1;
		private Splitter r2Splitter;
		private UltraLabel ultraLabel15;
		private UltraMaskedEdit umeTA31_8;
		private UltraMaskedEdit umeTA41_7;
		private UltraMaskedEdit umeTA51_7;
		private UltraMaskedEdit umeTA5_7;
		private UltraMaskedEdit umeTA31_7;
		private UltraMaskedEdit umeTA4_7;
		private UltraMaskedEdit umeTA3_7;
		private UltraLabel ultraLabel19;
		private UltraMaskedEdit umeTA4_8;
		private UltraMaskedEdit umeTA3_8;
		private UltraMaskedEdit umeTA5_8;
		private UltraMaskedEdit umeTA41_8;
		private UltraMaskedEdit umeTA51_8;
		#endregion

		#region Змінні для контролю заповнення показників
		private DataTable dtKekv;
		private DataTable dtp4;
		/// <summary>
		/// Matches either 5 to 10 digits, or two uppercase Cyrillic letters from the listed set
		/// followed by exactly six digits: "12345" and "АБ123456" match, while "1234" and "АБ12345"
		/// do not.
		/// </summary>
		private readonly string regexPatternINN = @"^([0-9]{5,10}|[АБВГДЕЄЖЗИІКЛМНОПРСТУФХЦЧШЩЮЯ]{2}[0-9]{6})$";
		private List<long> Dod1OznTypesGroup1 = new List<long>() { 1, 2, 3, 10, 11, 12, 13, 14, 19, 25, 27, 28, 29, 30, 32, 36, 41, 46, 47, 48, 49, 66, 69, 75, 76, 77, 78, 79, 80};
		private List<long> Dod1OznTypesGroup2 = new List<long>() { 26, 38, 64, 71, 82, 83 };
		private List<long> Dod1OznTypesGroup3 = new List<long>() { 42, 43, 44, 45, 50};
		private List<long> Dod1OznTypesGroup4 = new List<long>() { 31, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 67, 68, 73, 74, 81};
		private List<long> Dod1CorrectPayTpValues = new List<long>() { 0, 1, 2, 3, 6, 7, 8, 9, 10, 11, 12, 15 };
		private List<long> Dod1AddNegativePayTpValues = new List<long>() { 3, 7, 9, 12 };
		
		
		#endregion

		public UCEsv1DfDod4EForm()
		{
			// InitializeComponent must run first, because the two GridController instances below
			// wrap grid objects that it creates.
			InitializeComponent();

			_CtrlGrid = new GridController(uGridDocTable);
			_CtrlGrid2 = new GridController(uGridDocTable2);

			// The physical pixel width is divided by the WPF primary screen width in
			// device-independent units, which gives the display scaling as a percentage. For
			// example, 3840 / 1920 gives 200, so the footer is enlarged, while 2880 / 1920 gives
			// exactly 150, so the footer keeps its designer height.
			if ((Screen.PrimaryScreen.Bounds.Width * 100 / System.Windows.SystemParameters.PrimaryScreenWidth) > 150)
			{
				// The footer is given a fixed height of 200, and AutoScrollMinSize makes it scroll
				// rather than clip its editors when scaled content does not fit.
				this.uPFooter.Height = 200;
				this.uPFooter.AutoScrollMinSize = new Size(10,200);
			}

		}

		/// <summary> Главная таблица документа </summary>
		public DataTable MAIN { get { return this.docDS.Tables["MAIN"]; } }

		/// <summary> Вспомогательная таблица документа </summary>
		public DataTable TAB1 { get { return this.docDS.Tables["TAB1"]; } }

		/// <summary> Вспомогательная таблица 2 документа </summary>
		public DataTable TAB2 { get { return this.docDS.Tables["TAB2"]; } }

		/// <summary> Количество страниц, возвращаемое из 1ДФ</summary>
		public override int SetPageCount
		{
			set
			{
				// Records whether MAIN already had pending changes before KA is written. If it had
				// none, the AcceptChanges below clears the change just made, so setting the page
				// count alone does not mark the document as modified.
				bool IsMainDataChanged = (MAIN.GetChanges() != null);
				SetMainFieldData("KA", value);
				// Commits the bound edit on the main binding source, so the new KA value reaches
				// the DataTable before the changes are accepted.
				this.mainDSBS.EndEdit();

				// The value is written both to the dataset and to the visual document, so that the
				// two stores agree on KA.
				this.visualDoc.SetValue("KA", value);
				if (!IsMainDataChanged)
					MAIN.AcceptChanges();
			}
		}

		//---------------------------------------------


		public static UCEsv1DfDod4EForm CreateEForm(ZDocumentImplData doc_data)
		{
			UCEsv1DfDod4EForm res = new UCEsv1DfDod4EForm();
			res.FDocData = doc_data;
			// The visual document is taken before the dataset, because the TAB1 scan below reads
			// rows through the visual document API, not through docDS.
			res.visualDoc = doc_data.GetDocumentInstance();

			IDocumentTable tbl_TAB1 = res.visualDoc.GetTable("TAB1");
			int rowCount1 = tbl_TAB1.GetRowCount();
			bool firstApply = false;
			if (rowCount1 != 0)
			{
				// Scripts are switched off only while rows are read, and the finally block
				// restores the previous setting even if a read throws.
				bool scriptAllow = res.visualDoc.Script.isScriptAllow;
				try
				{
					res.visualDoc.Script.isScriptAllow = false;
					for (int i = 0; i < rowCount1; i++)
					{
						IDocumentRow row = tbl_TAB1.GetRow(i);
						// firstApply becomes true if any TAB1 row has an empty TAB1_A1. Once it is
						// set, the short-circuit skips the string read for the remaining rows, but
						// the loop still runs to the end.
						if (!firstApply && string.IsNullOrEmpty(row.GetStringValue("TAB1_A1")))
							firstApply = true;
					}
				}
				finally
				{
					res.visualDoc.Script.isScriptAllow = scriptAllow;
				}
			}

			// docDS must be set here, before the MAIN, TAB1 and TAB2 properties are used, because
			// each of them indexes this dataset.
			res.docDS = doc_data.GetDocumentDS();
			res.MAIN.RowChanged += delegate(object s, DataRowChangeEventArgs e)
			{

			};

			// Биндим данные в грид 1
			res.uGridDocTable.DataSource = res.TAB1;
			// DataBind builds the band columns from the TAB1 schema, so the column loop below only
			// sees columns after this call.
			res.uGridDocTable.DataBind();
			// Регулируем видимость колонок
			foreach (UltraGridColumn column in res.uGridDocTable.DisplayLayout.Bands[0].Columns)
			{
				// The service columns CARDCODE, RECNO and CODE are hidden in both grids. The A1
				// column is disabled, so users cannot type into it.
				if(column.Key == "CARDCODE" || column.Key == "RECNO" || column.Key == "CODE") column.Hidden = true;
				// Only TAB1_OZNAKA gets the row-summary option on this band.
				if (column.Key == "TAB1_OZNAKA") column.AllowRowSummaries = AllowRowSummaries.True;
				if (column.Key == "TAB1_A1") column.CellActivation = Activation.Disabled;

				column.ShowInkButton = ShowInkButton.Never;
			}

			// Биндим данные в грид 2
			res.uGridDocTable2.DataSource = res.TAB2;
			res.uGridDocTable2.DataBind();
			// Регулируем видимость колонок
			foreach (UltraGridColumn column in res.uGridDocTable2.DisplayLayout.Bands[0].Columns)
			{
				if (column.Key == "CARDCODE" || column.Key == "RECNO" || column.Key == "CODE") column.Hidden = true;
				if (column.Key == "TAB2_A1") column.CellActivation = Activation.Disabled;

				column.ShowInkButton = ShowInkButton.Never;
			}
			

			// When FLAGS has a value but none of the ControlTotalsFlags bits are set, TAB1_OZNAKA
			// becomes read-only. When FLAGS is null, this step leaves the column as it is.
			if (!res.FDocData.FCardData.IsFLAGSNull() && ((res.FDocData.FCardData.FLAGS & ControlTotalsFlags) == 0))
				//Если не было флага про проверку контрольных сумм, то нельзя проверять
				res.uGridDocTable.DisplayLayout.Bands[0].Columns["TAB1_OZNAKA"].CellActivation = Activation.NoEdit;



			// Clearing the summaries first removes any summaries defined in the layout, so the
			// keys added below are not duplicated.
			UltraGridBand mainBand = res.uGridDocTable.DisplayLayout.Bands[0];


			// Добавляем/переопределяем итоговые строки 1 таблицы
			mainBand.Summaries.Clear();
			
			
			// These summary keys are the strings AutoSaveIfTotals passes to GetSumValue. Renaming
			// a key here without changing it there breaks the totals comparison.
			SummarySettings sumInfo0 = mainBand.Summaries.Add("TAB1_A3SUM", // key for summary column
					SummaryType.Sum, // the type of summary to perform
					null,             // summary reference column
					mainBand.Columns["TAB1_A3"], // source column for summary
					SummaryPosition.Right, // position of result
					mainBand.Columns["TAB1_A3"]); // column the result will be parented to
			// The display format only controls how the total is shown; rounding for storage
			// happens separately in AutoSaveIfTotals.
			sumInfo0.DisplayFormat = "{0:0.00}";
			sumInfo0.ToolTipText = "Сумма виплаченого доходу";
			SummarySettings sumInfo1 = mainBand.Summaries.Add("TAB1_A31SUM", SummaryType.Sum, null, mainBand.Columns["TAB1_A31"], SummaryPosition.Right, mainBand.Columns["TAB1_A31"]);
			sumInfo1.DisplayFormat = "{0:0.00}";
			sumInfo1.ToolTipText = "Сумма нарахованого доходу";
			SummarySettings sumInfo2 = mainBand.Summaries.Add("TAB1_A4SUM", // key for summary column
				SummaryType.Sum, // the type of summary to perform
				null,             // summary reference column
				mainBand.Columns["TAB1_A4"], // source column for summary
				SummaryPosition.Right, // position of result
				mainBand.Columns["TAB1_A4"]); // column the result will be parented to
			sumInfo2.DisplayFormat = "{0:0.00}";
			sumInfo2.ToolTipText = "Сумма утриманого перерахованого податку";
			SummarySettings sumInfo3 = mainBand.Summaries.Add("TAB1_A41SUM", // key for summary column
				SummaryType.Sum, // the type of summary to perform
				null,             // summary reference column
				mainBand.Columns["TAB1_A41"], // source column for summary
				SummaryPosition.Right, // position of result
				mainBand.Columns["TAB1_A41"]); // column the result will be parented to
			sumInfo3.DisplayFormat = "{0:0.00}";
			sumInfo3.ToolTipText = "Сумма утриманого нарахованого податку";
			SummarySettings sumInfo4 = mainBand.Summaries.Add("TAB1_A051SUM", // key for summary column
				SummaryType.Sum, // the type of summary to perform
				null,             // summary reference column
				mainBand.Columns["TAB1_A051"], // source column for summary
				SummaryPosition.Right, // position of result
				mainBand.Columns["TAB1_A051"]); // column the result will be parented to
			sumInfo4.DisplayFormat = "{0:0.00}";
			sumInfo4.ToolTipText = "Сумма нарахованого військового збору";
			SummarySettings sumInfo5 = mainBand.Summaries.Add("TAB1_A05SUM", // key for summary column
				SummaryType.Sum, // the type of summary to perform
				null,             // summary reference column
				mainBand.Columns["TAB1_A05"], // source column for summary
				SummaryPosition.Right, // position of result
				mainBand.Columns["TAB1_A05"]); // column the result will be parented to
			sumInfo5.DisplayFormat = "{0:0.00}";
			sumInfo5.ToolTipText = "Сумма перерахованого військового збору";

			// The main data is stored before it is bound, and the helper table is set up after
			// both steps.
			res.StoreMainTableData();
			res.BindMainTableData();
			res.InitOznPilgTable();

			DocFlags curDocFlags = res.CurDocFlags;

			// The editability of the OZNAKA field depends on the same ControlTotalsFlags mask,
			// this time tested against the current document flags.
			res.EnableOznakaField(((int)curDocFlags & ControlTotalsFlags) != 0);

			// When CHARCODE ends in "09", only the section II group caption and the TAB2_A81
			// header caption change; the data and columns stay the same.
			if (res.FDocData.FCardData.CHARCODE.EndsWith("09"))
			{
				res.gbPartII.Text = "Розділ ІІ. Зведені дані про оподаткування процентів, виграшів (призів) у лотерею";
				res.uGridDocTable2.DisplayLayout.Bands[0].Groups["TAB2_A81"].Header.Caption = "Сума гранта згідно договору";
			}
			
			// For PERTYPE 0 the period-number and month/quarter editors are hidden, and NMONTHKV
			// in the first MAIN row is set to 3. When MAIN has no rows, nothing is written.
			if (res.FDocData.FCardData != null && res.FDocData.FCardData.PERTYPE == 0)
			{
				res.HideControls();
				if (res.MAIN != null && res.MAIN.Rows.Count > 0)
					res.MAIN.Rows[0]["NMONTHKV"] = 3;
			}

			// This runs after the summaries exist and the data is bound, so that GetSumValue reads
			// totals over the loaded rows.
			res.AutoSaveIfTotals();

			// curDocFlags is passed by reference, so StoreDocFlags can change the local copy.
			res.StoreDocFlags(ref curDocFlags);
			if (firstApply)
			{
            	// The recalculation runs only when the earlier scan found an empty A1. Accepting
            	// the changes afterwards keeps recalculated values from appearing as user edits;
            	// the null-conditional call skips TAB2 if the dataset has no such table.
            	res.RecalcRows();
				res.TAB1.AcceptChanges();
				res.TAB2?.AcceptChanges();
			}
			return res;
		}

		/// <summary> Скрывает некоторые контролы для ежемесячных форм </summary>
		private void HideControls()
		{
			// The chained assignment sets all four controls, two labels and two editors, to
			// invisible.
			ultraLabel32.Visible = edPNum.Visible = ultraLabel33.Visible = edNMonthKv.Visible = false;
		}
		
		/// <summary> Если сумма полей в главной таблице <> значений контрольных сумм, то обновляем контрольные суммы</summary>
		private void AutoSaveIfTotals()
		{
			// autoSave becomes true when at least one of the six totals below differs from its
			// stored value.
			bool autoSave = false;
			// Nothing is compared or written when either the form or the document data is
			// read-only.
			if (ReadOnly || FDocData.ReadOnly) return;

			// Convert.ToDecimal turns a null object into 0, so a missing summary value counts as
			// zero.
			decimal A3Sum = Convert.ToDecimal(GetSumValue("TAB1_A3SUM"));
			decimal A31Sum = Convert.ToDecimal(GetSumValue("TAB1_A31SUM"));
			decimal A4Sum = Convert.ToDecimal(GetSumValue("TAB1_A4SUM"));
			decimal A41Sum = Convert.ToDecimal(GetSumValue("TAB1_A41SUM"));
			decimal A05Sum = Convert.ToDecimal(GetSumValue("TAB1_A05SUM"));
			decimal A051Sum = Convert.ToDecimal(GetSumValue("TAB1_A051SUM"));

			// Sums are rounded to two decimals, with midpoints away from zero, before comparison:
			// 10.005 becomes 10.01, where the default banker's rounding would give 10.00. This
			// keeps the stored totals in step with the two-decimal grid display.
			decimal tmpVal = Math.Round(A3Sum, 2, MidpointRounding.AwayFromZero);
			if (visualDoc.GetDecimalValue("TA3") != tmpVal)
			{
				// A differing total is written both to the dataset and to the visual document,
				// just as SetPageCount does for KA.
				SetMainFieldData("TA3", tmpVal);
				visualDoc.SetValue("TA3", tmpVal);
				autoSave = true;
			}

			// The same compare-and-write step repeats for A31, A4, A41, A05 and A051. Each TA
			// field is paired with the summary of its own TAB1 column.
			tmpVal = Math.Round(A31Sum, 2, MidpointRounding.AwayFromZero);
			if (visualDoc.GetDecimalValue("TA31") != tmpVal)
			{
				SetMainFieldData("TA31", tmpVal);
				visualDoc.SetValue("TA31", tmpVal);
				autoSave = true;
			}

			tmpVal = Math.Round(A4Sum, 2, MidpointRounding.AwayFromZero);
			if (visualDoc.GetDecimalValue("TA4") != tmpVal)
			{
				SetMainFieldData("TA4", tmpVal);
				visualDoc.SetValue("TA4", tmpVal);
				autoSave = true;
			}

			tmpVal = Math.Round(A41Sum, 2, MidpointRounding.AwayFromZero);
			if (visualDoc.GetDecimalValue("TA41") != tmpVal)
			{
				SetMainFieldData("TA41", tmpVal);
				visualDoc.SetValue("TA41", tmpVal);
				autoSave = true;
			}

			tmpVal = Math.Round(A05Sum, 2, MidpointRounding.AwayFromZero);
			if (visualDoc.GetDecimalValue("TA05") != tmpVal)
			{
				SetMainFieldData("TA05", tmpVal);
				visualDoc.SetValue("TA05", tmpVal);
				autoSave = true;
			}

			tmpVal = Math.Round(A051Sum, 2, MidpointRounding.AwayFromZero);
			if (visualDoc.GetDecimalValue("TA051") != tmpVal)
			{
				SetMainFieldData("TA051", tmpVal);
				visualDoc.SetValue("TA051", tmpVal);
				autoSave = true;
			}

			if (autoSave) {
				// The checksum is computed after all six totals are updated, so it covers the
				// final values. The document is then saved once, and only if at least one total
				// was changed.
				FDocData.FCtrlSum = (decimal)CRC32VD.ComputeDocumentCheckSum(visualDoc);
				ObjHelper.GetReps.Save(FDocData, false);
			}
		}
	}
}
