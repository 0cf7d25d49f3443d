/*
 * Turns a report schema plus a bound document into a flat, paged list of data rows that a viewer
 * or printer draws. Assigning Document subscribes to its field changes and calls BuildReport,
 * which numbers fragment groups, expands schema rows into data rows (BuildFirst), paginates them
 * (CalckPage) and then shrinks text-cell fonts so static text fits its cell. Pagination measures
 * each bound cell's formatted value with GDI+, grows row heights, backtracks at page breaks so
 * fragment headers travel with their rows, and inserts repeated page headers, footers, the main
 * footer and the REP_KS footer before recording PagesFirstRow. Optional flag rows loaded from
 * embedded resources can prepend a non-printable first page, and a QR signer row can be appended
 * last. DocCharCode selects the build strategy and how empty values are shown.
 */
using System.Runtime.InteropServices;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.Serialization;
using System.Drawing;
using System.Collections.Generic;
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Data;
using System.Drawing.Text;
using System.Drawing.Printing;
using MELVILIA.Config;
using MELVILIA.Report.Control;
using MELVILIA.Report.Document;
using Infragistics.Win;
using MELVILIA.Report.Info;
using System.Globalization;
using MELVILIA.Report.Properties;
using Resources = MELVILIA.Report.Properties.Resources;


namespace MELVILIA.Report
{
	// ------------------------------------------------------------
	/// <summary>
	/// предоставляет возможность обращаться из библиотек DX, 
	/// находящихся в Client,SubSystem,RobPlace к методам 
	///библиотеки MELVILIA.Report
	/// </summary>
	[Serializable, ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class Report : ISerializable, IDisposable, IReport, IReportInfoSupport
	{

		/// <summary>
		/// Cached DPI; null until PrDpi is first read, then fixed for the life of this instance.
		/// </summary>
		int? prDpi = null;

		/// <summary>
		/// Cell sizes in report units are multiplied by this value to get pixel widths for
		/// MeasureString, and measured pixel heights are divided by it to get back to report units.
		/// It is read once from a 1x1 bitmap's Graphics, so it reflects the DPI that GDI+ reports
		/// for an in-memory bitmap.
		/// </summary>
		public int PrDpi
		{
			get
			{
				if (!prDpi.HasValue)
				{
					Bitmap bmp = new Bitmap(1, 1);
					Graphics pointF = Graphics.FromImage(bmp);
					prDpi = (int)pointF.DpiX;
					pointF.Dispose();
					bmp.Dispose();
				}
				return prDpi.Value;
			}
		}

		public const int doublePrecision = 15;
		public const int int32Precision = 10;
		public const int int64Precision = 19;

		/// <summary>
		/// Compared against FieldInfo.FieldType after ToUpper, so this constant must stay
		/// upper-case to match.
		/// </summary>
		private const string DECIMAL_AS_TEXT = "DECIMAL_AS_TEXT";

		// настройки печати строк фрагмента
		private const int every_page = 0;
		/// <summary>
		/// Codes stored in ReportRow.PrintSett. In BuildFirst, header and footer rows marked
		/// every_page or next_page become repeated page rows, and Summary rows are kept only for
		/// every_page, first_page, last_page or not_printed, so a next_page summary is dropped.
		/// </summary>
		private const int first_page = 1;
		private const int last_page = 2;
		private const int next_page = 3;
		private const int not_printed = 4;

		// ---------------------------------------
		string docCharCode = string.Empty;
		public string DocCharCode
		{
			get { return docCharCode; }
			set
			{
				docCharCode = value;

				// For the listed codes the empty-value text becomes "" and is locked:
				// _NullFormatForDocType is never cleared again, so assigning a different code
				// later does not restore the " -" default or unlock the NullFormatedValue setter.
				if (docCharCode == "Z0100101" ||
					docCharCode == "Z0100102" ||
					docCharCode == "Z0200102" ||
					docCharCode == "Z0200104" ||
					docCharCode == "Z0200101" ||
					docCharCode == "Z0200105" ||
					docCharCode == "Z0200106")
				{
					this.nullFormatedValue = string.Empty;
					this._NullFormatForDocType = true;
				}
			}
		}
		DateTime docPerDate = new DateTime();
		public DateTime DocPerDate
		{
			get { return docPerDate; }
			set { docPerDate = value; }
		}
		// ---------------------------------------
		// штамп статуса документа ЭТ
		Image statusStamp = null;
		public Image StatusStamp
		{
			get { return statusStamp; }
			set { statusStamp = value; }
		}
		// штамп статуса документа ЭТ
		Image statusStampPerson = null;
		public Image StatusStampPerson
		{
			get { return statusStampPerson; }
			set { statusStampPerson = value; }
		}
		// штамп статуса документа ЭТ
		Image statusTrash = null;
		public Image StatusTrash
		{
			get { return statusTrash; }
			set { statusTrash = value; }
		}
		/// <summary>
		/// Signature images grouped by stamp kind; null until a caller assigns a dictionary.
		/// </summary>
		Dictionary<StampKind, List<Image>> _SignerImages = null;
		public Dictionary<StampKind, List<Image>> SignerImages
		{
			get { return _SignerImages; }
			set { _SignerImages = value; }
		}
		public Boolean PrintSignImages { get; set; }

		public Boolean PrintImageStamp { get; set; }
		// -------------------------------- IReportShema Interface --
		public string OrgEDRPOU { get { return prShema.OrgEDRPOU; } }
		/// <summary>
		/// These members read straight through prShema, so they need the schema given to the
		/// constructor and throw a NullReferenceException after Dispose has set it to null.
		/// </summary>
		public string OrgDEPT { get { return prShema.OrgDEPT; } }
		public string Key { get { return prShema.Key; } }
		public byte[] FirmData { get { return prShema.FirmData; } }
		public string CharCode { get { return prShema.CharCode; } }
		public int IsNet { get { return prShema.IsNet; } }
		public int[] FormCmpl { get { return prShema.FormCmpl; } }
		// ---------------------------------------

		Boolean _PageNumbersOnPrint = false;
		public Boolean PageNumbersOnPrint
		{
			get { return _PageNumbersOnPrint; }
			set { _PageNumbersOnPrint = value; }
		}

		/// <summary>
		/// Defaults to true, unlike PageNumbersOnPrint, which defaults to false.
		/// </summary>
		Boolean _PrintFirstPageNumber = true;
		public Boolean PrintFirstPageNumber
		{
			get { return _PrintFirstPageNumber; }
			set { _PrintFirstPageNumber = value; }
		}
		// --------------------Reporter Fields ----------------------
		public int[] HWKeys
		{
			// Stored on the schema rather than on this object, so it is serialized with the schema
			// and shared by every report built on it.
			get { return prShema.HWKeys; }
			set { prShema.HWKeys = value; }
		}

		public uint SubSystem { get; set; }

		public bool IsMiveNoOnLine
		{
			get
			{
				// Looks up the environment-registered IReportInfoSupport on each read and reports
				// false when none is registered.
				var reportInfo = MELVILIAEnvironment.GetObject<IReportInfoSupport>();
				if (reportInfo != null)
				{
					return reportInfo.IsMiveNoOnLine;
				}
				return false;
			}
		}

		public bool IsFreeOnlineForm(string edrpou, string dept, string charcode)
		{
			// Delegates to the environment-registered IReportInfoSupport; with none registered
			// every form is treated as not free.
			var reportInfo = MELVILIAEnvironment.GetObject<IReportInfoSupport>();
			if (reportInfo != null)
			{
				return reportInfo.IsFreeOnlineForm(edrpou, dept, charcode);
			}
			return false;
		}

		/// <summary>
		/// Default digit count for amounts; CalckPage and NeedRebuildReport use it when a cell's
		/// Digits is negative and pass it to the float formatter.
		/// </summary>
		int umDigit = 2;
		public int UmDigit
		{
			get { return umDigit; }
			set { umDigit = value; }
		}

		string nullFormatedValue = null;
		/// <summary>
		/// When the document type has locked the value, a null stored value reads as "". Otherwise
		/// null or "" reads as " -". CalckPage and NeedRebuildReport pass the raw field
		/// nullFormatedValue, not this property, so the " -" default never reaches their
		/// formatting.
		/// </summary>
		public string NullFormatedValue
		{
			get
			{
				if (_NullFormatForDocType)
				{
					return nullFormatedValue ?? string.Empty;
				}

				if (string.IsNullOrEmpty(nullFormatedValue))
				{
					return " -";
				}
				return nullFormatedValue;
			}
			set
			{
				// Writes are ignored once DocCharCode has locked the empty-value text.
				if (_NullFormatForDocType)
				{
					return;
				}
				nullFormatedValue = value;
			}
		}

		/// <summary>
		/// Set only by the DocCharCode setter.
		/// </summary>
		Boolean _NullFormatForDocType = false;

		string allNullFormatedValue = null;
		public string AllNullFormatedValue
		{
			get { return allNullFormatedValue; }
			set { allNullFormatedValue = value; }
		}

		/// <summary>
		/// Passed to ReportView.GetFloatFormatedValue as its group-separator switch.
		/// </summary>
		internal Boolean includeFloatSep = true;

		/// <summary>
		/// Replaced by a new list on each BuildReport and set to null by Dispose.
		/// </summary>
		List<int> changedPageList = new List<int>();
		public List<int> ChangedPageList
		{
			get { return changedPageList; }
		}

		// знак десятичного разделителя
		private string _CurrentDecimalSeparator = null;
		/// <summary>
		/// Only the first character of the current culture's decimal separator is kept. It is
		/// cached on first read, so a later culture change on the thread is not picked up.
		/// </summary>
		public string CurrentDecimalSeparator
		{
			get
			{
				if (_CurrentDecimalSeparator == null)
					_CurrentDecimalSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0].ToString();
				return _CurrentDecimalSeparator;
			}
		}

		// знак разделителя разрядов
		private string _FloatSep = null;
		/// <summary>
		/// The group separator is cached from the current culture on first read. Only its first
		/// character is returned, and "" is returned when the culture defines none, which in turn
		/// disables the separator stripping in the number-to-string paths.
		/// </summary>
		public string FloatSep
		{
			get
			{
				if (_FloatSep == null)
					_FloatSep = NumberFormatInfo.CurrentInfo.NumberGroupSeparator;
				if (!string.IsNullOrEmpty(_FloatSep))
					return _FloatSep[0].ToString();
				return "";
			}
		}

		Boolean _UserShortCurrencyFormat = false;
		public Boolean UserShortCurrencyFormat
		{
			get { return _UserShortCurrencyFormat; }
			set { _UserShortCurrencyFormat = value; }
		}

		public void AddChangedDataPage(string table, int row, string field_name)
		{
		}

		//--------------------------------------------------------------			
		public event ReportPageRefresh PageRefresh;

		/// <summary>
		/// The bound document; it supplies field values, field metadata and table row counts for
		/// layout.
		/// </summary>
		IDocumentReport prDocument;
		ReportShema prShema = null;

		/// <summary>
		/// Set to null by Dispose.
		/// </summary>
		internal Dictionary<string, int> docFieldSplitCells = new Dictionary<string, int>();

		/// <summary>
		/// Default zoom of 1, exposed as decimal through ReportZoom and as float through RepZoom.
		/// </summary>
		decimal prReportZoom = 1.0M;

		/// <summary>
		/// Assigning a document rebuilds the whole layout. Handlers are removed from the previous
		/// document first, so re-assigning the same instance still leaves exactly one subscription.
		/// A null value would fail at the subscription step.
		/// </summary>
		public IDocumentReport Document
		{
			get
			{
				return prDocument;
			}
			set
			{
				if (prDocument != null)
				{
					prDocument.FieldChange -= new EventDocumentReportField(prDocument_FieldChange);
					prDocument.TableChange -= new EventDocumentReportTable(prDocument_TableChange);
				}

				prDocument = value;
				prDocument.FieldChange += new EventDocumentReportField(prDocument_FieldChange);
				prDocument.TableChange += new EventDocumentReportTable(prDocument_TableChange);

				BuildReport();
			}
		}


		/// <summary>
		/// Laid-out rows in drawing order. After CalckPage each row carries Page (1-based, or 0 for
		/// a row not yet placed), PageRow (position within its page), Y and Height in report units.
		/// </summary>
		List<ReportDataRow> prListDataRow = new List<ReportDataRow>();

		/// <summary>
		/// The row holding a REP_KS field; CalckPage clones it at the bottom of every page except
		/// the last unless RepKSRowHiden is set.
		/// </summary>
		ReportDataRow _RepKSFooterPageRow = null;

		/// <summary>
		/// When true, BuildFirst skips repeated footer rows that contain REP_KS, removes the REP_KS
		/// row from the list, and CalckPage does not repeat it.
		/// </summary>
		Boolean _RepKSRowHiden;
		public Boolean RepKSRowHiden
		{
			get { return _RepKSRowHiden; }
			set { _RepKSRowHiden = value; }
		}

		/// <summary>
		/// Total template height of the trailing repeated footer rows; CalckPage reserves this much
		/// space on every page and inserts clones of _MainFooterRows at each page change.
		/// </summary>
		float _MainFooterHeight = 0;
		List<ReportDataRow> _MainFooterRows = new List<ReportDataRow>();

		/// <summary>
		/// Cached result of the schema scan; it is never reset, so it keeps its first value for the
		/// life of this instance even if Document changes.
		/// </summary>
		Boolean? _IsGroupDetailsReport = null;
		/// <summary>
		/// Keys come from pageFooterRows, which are GrpID values, while GetFooterHeight looks them
		/// up by the number parsed from a "TABn" table name, so a footer group's GrpID is expected
		/// to equal its table number.
		/// </summary>
		Dictionary<int, Single> footersHeight;
		/// <summary>
		/// Per-CalckPage cache of table row counts keyed by table number. It is seeded with 0 → 1
		/// so MAIN never queries the document.
		/// </summary>
		Dictionary<int, int> tableRowCountList = new Dictionary<int, int>();

		/// <summary>
		/// The fixed code list always forces group-detail mode. Otherwise every DB cell in the
		/// schema is checked until one whose field has IsGrpDetails set to true is found. Document
		/// must be assigned, because each cell's field info is fetched from it.
		/// </summary>
		public Boolean IsGroupDetailsReport
		{
			get
			{
				if (IsGroupDetailBlank)
				{
					return true;
				}

				if (!_IsGroupDetailsReport.HasValue)
				{
					//  Проверяем есть ли в отчёте шрифт с группировочной детализацией.
					//  Если есть, то детализация формуляра происходит по группировочной детализации.
					//  Иначе - детализация по основному форумляру.

					foreach (ReportRow rr in this.Shema.Rows)
					{
						foreach (ReportCell cell in rr.Cells)
						{
							if (cell is ReportDBCell)
							{
								ReportDBCell rc = cell as ReportDBCell;
								FieldInfo fi = this.Document.GetTableFieldInfo(rc.Table, rc.FieldName, rc.IsSummary);
								if (fi.IsGrpDetails.HasValue && fi.IsGrpDetails.Value)
								{
									_IsGroupDetailsReport = true;
									break;
								}
							}
						}

						if (_IsGroupDetailsReport.HasValue && _IsGroupDetailsReport.Value == true)
						{
							break;
						}
					}

					if (_IsGroupDetailsReport == null)
					{
						_IsGroupDetailsReport = false;
					}
				}

				return _IsGroupDetailsReport.Value;
			}
		}

		/// <summary>
		/// Order matters. Fragment indexes must exist before BuildFirst, because CalckPage and
		/// GetFragmentHeight read FragmentGrpIndex. Font shrinking runs last, and since CalckPage
		/// measures only DB cells, shrunk text-cell fonts never change row heights.
		/// </summary>
		public void BuildReport()
		{
			this.changedPageList = new List<int>();

			BuidFragmentGrpIndexes();
			BuildFirst(false);
			RecalcTextCellsFont();
		}

		/// <summary>
		/// Numbers consecutive runs of schema rows that share FragmentType and GrpID, starting at
		/// 1. Example: rows typed Header/g1, Header/g1, Detailed/g1, Detailed/g2 get 1, 1, 2, 3. A
		/// run that recurs later gets a new number, and GetFragmentHeight treats index 1, the first
		/// run, as having no fragment.
		/// </summary>
		private void BuidFragmentGrpIndexes()
		{
			if (this.Shema.Rows.Count == 0)
			{
				return;
			}

			// вычислим индексы фрагментов
			FragRowType prevType = this.Shema.Rows[0].FragmentType;
			int prevGrpID = this.Shema.Rows[0].GrpID;
			int lastGrpIndex = 1;
			foreach (ReportRow row in this.Shema.Rows)
			{
				if (prevType == row.FragmentType && prevGrpID == row.GrpID)
				{
					row.FragmentGrpIndex = lastGrpIndex;
				}
				else
				{
					prevType = row.FragmentType;
					prevGrpID = row.GrpID;
					lastGrpIndex++;
					row.FragmentGrpIndex = lastGrpIndex;
				}
			}
		}

		/// <summary>
		/// For each non-blank text cell, except vertical text in fixed-height rows, the font is
		/// shrunk by 1% per step until the measured text height exceeds the cell's inner height by
		/// no more than half a line. Example: inner height 100 px with a 20 px line; a height of
		/// 115 px triggers shrinking (10 px tolerance), while 108 px stops it.
		/// </summary>
		private void RecalcTextCellsFont()
		{
			Bitmap pointF = new Bitmap(1, 1);
			Graphics graph = Graphics.FromImage(pointF);
			try
			{
				graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
				foreach (ReportRow dataRow in this.Shema.Rows)
				{
					foreach (ReportCell cell in dataRow.Cells)
					{
						ReportTextCell repCell = cell as ReportTextCell;
						if (repCell != null && !string.IsNullOrEmpty(repCell.Text) && !string.IsNullOrEmpty(repCell.Text.Trim()))
						{
							if (!(repCell.VerticalDirection && dataRow.FixedHeight))
							{
								float h = 0; // измеренная высота
								float one_lineHeight = 0;

								// получим точные размеры ячейки в которой будет отрисована строка
								int allowed_width = (Int32)Math.Floor(System.Convert.ToDecimal((repCell.Width - repCell.MarginLeft - repCell.MarginRight) * PrDpi));
								int allowed_height = (Int32)Math.Floor(System.Convert.ToDecimal((repCell.Height - repCell.MarginTop - repCell.MarginBottom) * PrDpi));
								StringFormat fmt = repCell.Format;
								Font font = repCell.Font;
								Boolean changed = false;

								while (true)
								{
									// Height of the first character alone approximates one line
									// and sets the tolerance; the full text is measured wrapped at
									// the cell's inner width.
									one_lineHeight = graph.MeasureString(repCell.Text[0].ToString(), font, allowed_width, fmt).Height;
									h = graph.MeasureString(repCell.Text, font, allowed_width, fmt).Height;
									if (allowed_height < h && Math.Abs(allowed_height - h) > (one_lineHeight / 2))
									{
										// Example: a 10 pt font becomes 9.9, then 9.801, and so
										// on. Intermediate fonts created here are disposed, but
										// the cell's own font is not, because changed is still
										// false on the first pass.
										Single fl = font.Size - (font.Size / 100);
										Font shrunk = new Font(font.FontFamily, fl, font.Style, font.Unit);
										if (changed)
											font.Dispose();
										font = shrunk;
										changed = true;
									}
									else
									{
										break;
									}
								}

								if (changed)
								{
									// Only the resulting font data is stored on the cell; the
									// temporary Font object is then released.
									repCell.SetFontData(font.FontFamily.Name, font.Size, font.Style, font.Unit);
									font.Dispose();
								}
							}
						}
					}
				}
			}
			catch
			{
				return;
			}
			finally
			{
				graph.Dispose();
				pointF.Dispose();
			}
		}

		private void prDocument_TableChange(object sender, DocumentReportTableChangeEventArgs args)
		{
			throw new Exception("The method or operation is not implemented.");

		}

		/// <summary>
		/// Raises PageRefresh once for each distinct page that holds a data row with the changed
		/// table row index and a DB cell bound to the changed table and field. The dictionary
		/// suppresses repeats when several rows or cells on one page match. Rows created from
		/// schema templates and MAIN rows have TableRowIndex 0.
		/// </summary>
		private void prDocument_FieldChange(object sender, DocumentReportFieldChangeEventArgs args)
		{
			// вызов события о том, что необходимо обновить страницу 
			// в месте отображения информации (данной странице) 
			// в этот момент должна происходить перерисовка страницы с новой 
			//информацией из объекта Document_Report


			if (PageRefresh == null)
				return;
			// With no subscribers the method returns before this scan, so nothing is computed.
			Dictionary<int, Boolean> pages = new Dictionary<int, Boolean>();
			for (int i = 0; i < this.DataRow.Count; i++)
			{
				ReportDataRow dr = (ReportDataRow)DataRow[i];
				if (dr.TableRowIndex == args.Row)
				{
					for (int j = 0; j < dr.RowTemplate.Cells.Count; j++)
					{
						ReportDBCell cell = dr.RowTemplate.Cells[j] as ReportDBCell;
						if (cell != null && cell.Table == args.Table && cell.FieldName == args.Field)
						{
							if (!pages.ContainsKey(dr.Page))
							{
								pages[dr.Page] = true;
								EventReportPageArgs eventReportP = new EventReportPageArgs(dr.Page);
								PageRefresh(this, eventReportP);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Assigns Page, PageRow, Y and Height to every row in prListDataRow, inserting page header
		/// and footer clones as it goes. It then adds the main footer and REP_KS footer at page
		/// changes and rebuilds PagesFirstRow. Shema.PageSize ends up with one entry per page, each
		/// appended when a page starts.
		/// </summary>
		private void CalckPage(Dictionary<int, List<ReportDataRow>> pageHeaderRows,
							Dictionary<int, List<ReportDataRow>> pageFooterRows,
							bool view_as_blank)
		{
			// Вычислить высоту всех футеров
			if (footersHeight == null)
			{
				footersHeight = new Dictionary<int, Single>();
			}
			else
			{
				footersHeight.Clear();
			}

			foreach (int tableInd in pageFooterRows.Keys)
			{
				foreach (ReportDataRow footer in pageFooterRows[tableInd])
				{
					if (footersHeight.ContainsKey(tableInd))
					{
						footersHeight[tableInd] += footer.RowTemplate.Height;
					}
					else
					{
						footersHeight.Add(tableInd, footer.RowTemplate.Height);
					}
				}
			}

			// вставить Футеры и хедеры постранично
			tableRowCountList.Clear();
			// MAIN's count is preset to 1 here; InsertPageHeaderRow and InsertPageFooterRow
			// consult the count only for non-MAIN tables.
			tableRowCountList.Add(0, 1); // протупок для основной таблицы отчета (для main)

			Bitmap pointF = new Bitmap(1, 1);
			Graphics graph = Graphics.FromImage(pointF);

			// Page geometry restarts from a single default-size page; each new page appends its
			// own size, so PageSize[pageNumber - 1] is always the current page.
			this.PagesFirstRow.Clear();
			float rowBottom = this.Shema.Margin.Top;
			int pageNumber = 1;
			int pageCounterPrev = 0;
			int pageCounterCurr = 0;
			this.prShema.PageSize.Clear();
			this.prShema.PageSize.Add(this.prShema.DefPageSize);

			// A local count that InsertFooterAndHeader updates by ref when it inserts rows, so the
			// loop also walks the inserted header clones and lays them out.
			int list_data_row_count = this.prListDataRow.Count;
			for (int rowIndex = 0; rowIndex < list_data_row_count; rowIndex++)
			{
				ReportDataRow dr = this.prListDataRow[rowIndex];

				// установить страницу и положение строки
				dr.PageRow = pageCounterCurr;
				dr.Y = rowBottom;

				float reportRowHeight = 0;
				// Without a document, rows keep their template heights.
				if (this.Document != null)
				{
					graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
					foreach (ReportCell cell in dr.RowTemplate.Cells)
					{
						ReportDBCell dbCell = cell as ReportDBCell;
						// Cells split across several character cells are not measured; their row
						// keeps the template height unless another cell is taller.
						if (dbCell != null && dbCell.SplitToCells == 0)
						{
							string FieldValue;
							String dictName;
							Int32 dig;
							// MAIN fields are always read from row 0; table fields use the data
							// row's own table row index.
							FieldInfo fi = this.Document.GetTableFieldAllInfo(dbCell.Table, dbCell.Table == "MAIN" ? 0 : dr.TableRowIndex,
																dbCell.FieldName, dbCell.IsSummary, out FieldValue, out dictName, out dig);
							// In blank-view mode the upper-cased field name stands in for the
							// value, and all value formatting below is skipped, so heights reflect
							// the names.
							if (view_as_blank)
								FieldValue = fi.FieldName.ToUpper().Trim();

							string fieldType = fi.FieldType.ToUpper();
							if (!string.IsNullOrEmpty(FieldValue))
							{
								if (fieldType == "STRING" || fieldType == "VBDICTIONARY" || fieldType == "FLOAT" || fieldType == "LONG"
									|| fieldType == DECIMAL_AS_TEXT)
								{
									Boolean one_symbol_per_column = false;
									if (!view_as_blank)
									{
										if (fieldType == "FLOAT" || (fieldType == "VBDICTIONARY" && fi.DicType == "FLOAT"))
										{
											// Values of one or two characters are left
											// unformatted.
											if (FieldValue.Length > 2)
												FieldValue = ReportView.GetFloatFormatedValue(this.nullFormatedValue, this.umDigit, this.includeFloatSep,
																							  dbCell, FieldValue, dig, CurrentDecimalSeparator, FloatSep,
																							  fi.ZeroNotNull);
										}
										// Prepares the value for UkrCurrency.Str: group separators
										// are removed and parentheses become a leading minus.
										// Example with a space separator: "(1 234,50)" becomes
										// "(1234,50)" and then "-1234,50". Double.TryParse then
										// uses the current culture, so the decimal separator must
										// match it, or the value stays as formatted.
										if (dbCell.IsNumStr)
										{
											string num_str = FieldValue;
											if (FloatSep.Length > 0 && num_str.Contains(FloatSep))
												num_str = num_str.Replace(FloatSep, "");
											if (num_str.Contains("(") && num_str.Contains(")"))
												num_str = num_str.Replace("(", "-").Replace(")", "");
											double f_val;
											if (Double.TryParse(num_str, out f_val))
											{
												Boolean nostr_without_curr = dbCell.IsNumStrWithOutCurr;
												string charcode = this.DocCharCode;
												// For these codes the currency part is forced off
												// regardless of the cell's IsNumStrWithOutCurr
												// setting.
												if (charcode == "J0700202" || charcode == "F0700202" || charcode == "J0700205" || charcode == "F0700205" || charcode == "S2870202")
												{
													nostr_without_curr = true;
												}
												int digits = dbCell.Digits >= 0 ? dbCell.Digits : this.UmDigit;
												FieldValue = UkrCurrency.Str(f_val, !nostr_without_curr, digits, this.UserShortCurrencyFormat, "ua");
											}
										}

										// Fields with a maximum length of 1–4 that are not number
										// strings are drawn one symbol per column, so they are not
										// measured and never grow the row.
										if (fi.MaxLength >= 1 && fi.MaxLength < 5 && !dbCell.IsNumStr)
											one_symbol_per_column = true;
									}
									if (!one_symbol_per_column)
									{
										float needHeight = 0;
										int allowed_width = (Int32)Math.Floor(System.Convert.ToDecimal((dbCell.Width - dbCell.MarginLeft - dbCell.MarginRight) * PrDpi));
										StringFormat fmt = dbCell.Format;
										// Assigning FormatFlags replaces every other flag on the
										// cell's format with NoClip before measuring.
										fmt.FormatFlags = StringFormatFlags.NoClip;

										if (!view_as_blank)
										{
											// Values over 32000 characters are not measured. They
											// are charged three quarters of the page height,
											// except in the memo case tested below, which
											// contributes no height.
											if (FieldValue.Length > 32000)
											{
												if (!(fi.IsMemo && fi.Dictionary == "2305" && FieldValue.StartsWith("<body")))
												{
													needHeight = Shema.PageSize[pageNumber - 1].Height / 4 * 3;
												}
											}
											else
											{
												// The pixel height is converted back to report units
												// and capped at three quarters of the current page
												// height. Example: an 11.69-high page caps a row at
												// about 8.77, so a single row can never exceed a
												// page.
												needHeight = graph.MeasureString(FieldValue, dbCell.Font, allowed_width, fmt).Height / this.PrDpi;
												float tmp = needHeight;
												if (tmp > Shema.PageSize[pageNumber - 1].Height / 4 * 3)
												{
													needHeight = Shema.PageSize[pageNumber - 1].Height / 4 * 3;
												}
											}

											reportRowHeight = Math.Max(reportRowHeight, needHeight);
										}
									}
								}
							}
						}
					}
				}

				// установить высоту строки
				dr.Height = dr.RowTemplate.FixedHeight ? dr.RowTemplate.Height : Math.Max(dr.RowTemplate.Height, reportRowHeight);
				rowBottom += dr.Height;
				pageCounterCurr++;
				if (pageCounterPrev != pageNumber)
				{
					pageCounterPrev = pageNumber;
				}

				// пометить строку страницей
				dr.Page = pageNumber;

				// проверить необходимость разрыва страницы
				float pageFooterHeight = this.GetFooterHeight(rowIndex) + _MainFooterHeight;

				float pageBottom = rowBottom + pageFooterHeight;
				// дошли до конца страницы
				if (pageBottom >= this.Shema.PageSize[pageNumber - 1].Height - this.Shema.Margin.Bottom)
				{
					int CURFRAGMENTGRPIndex = this.prListDataRow[rowIndex].RowTemplate.FragmentGrpIndex;
					Boolean HDR_OVN_Moved = false;
					float SUMMDH_OVN_firstrow = 0;

					// перепишем содержимое прошлой страницы для переопределения разрыва
					for (int indexer = rowIndex; indexer > 0; indexer--)
					{
						// When the previous row is already on an earlier page, this row is the
						// first on the current page and the page ends after it. A page therefore
						// always keeps at least one row, even when that row alone overflows, which
						// keeps the walk-back from looping.
						if (this.prListDataRow[indexer - 1].Page < pageNumber)
						{
							rowIndex = indexer;
							InsertFooterAndHeader(ref rowIndex, ref list_data_row_count, pageHeaderRows, pageFooterRows);
							pageNumber = pageNumber + 1;
							pageCounterCurr = 0;
							rowBottom = this.Shema.Margin.Top;
							this.prShema.PageSize.Add(this.prShema.PageSize[this.prShema.PageSize.Count - 1]);
							break;
						}
						ReportDataRow testDataRow = this.prListDataRow[indexer];
						pageBottom = testDataRow.Y + testDataRow.Height + pageFooterHeight;
						if (pageBottom < this.Shema.PageSize[pageNumber - 1].Height - this.Shema.Margin.Bottom)
						{
							// перепишем заголовок фрагмента
							if ((testDataRow.RowTemplate.FragmentGrpIndex == CURFRAGMENTGRPIndex) &&
								(testDataRow.RowTemplate.FragmentType == FragRowType.PageHeader))
							{
								this.prListDataRow[indexer].Page = 0;
								this.prListDataRow[indexer].PageRow = 0;
								SUMMDH_OVN_firstrow = this.prListDataRow[indexer].Height;
								this.prListDataRow[indexer].Height = 0;
								this.prListDataRow[indexer].Y = 0;
								HDR_OVN_Moved = true;
								continue;
							}
							else
							{
								if (HDR_OVN_Moved) HDR_OVN_Moved = false;

								// проверяем, чтобы не выдавался разрыв на разных таблицах, номерах строк и омн-шапками которые не были перенесены
								if (testDataRow.RowTemplate.Table == "MAIN" ||
									testDataRow.RowTemplate.Table != prListDataRow[indexer + 1].RowTemplate.Table ||
									testDataRow.TableRowIndex != prListDataRow[indexer + 1].TableRowIndex)
								{
									// для обычного случая (разделение MAIN или с одного фрагмента на другой) разделяем, только если вылазим за страницу не больше, чем на четверть
									// или если строка не keepPrevious
									if ((testDataRow.RowTemplate.Table == "MAIN" &&
											testDataRow.RowTemplate.KeepPrevious && GetFragmentHeight(indexer) + SUMMDH_OVN_firstrow + pageFooterHeight <
											(Shema.PageSize[pageNumber - 1].Height - this.Shema.Margin.Bottom) / 4 * 3) ||
										(prListDataRow[indexer].RowTemplate.Table == "MAIN" &&
											prListDataRow[indexer + 1].RowTemplate.Table != "MAIN" &&
											GetFragmentHeight(indexer) + SUMMDH_OVN_firstrow + pageFooterHeight <
											(Shema.PageSize[pageNumber - 1].Height - this.Shema.Margin.Bottom) / 4 * 3))
									{
										// Only the MAIN-before-table case retargets the fragment
										// index, so that earlier fragment's header rows can move
										// as well.
										if (!(testDataRow.RowTemplate.Table == "MAIN" &&
											testDataRow.RowTemplate.KeepPrevious && GetFragmentHeight(indexer) + SUMMDH_OVN_firstrow + pageFooterHeight <
											(Shema.PageSize[pageNumber - 1].Height - this.Shema.Margin.Bottom) / 4 * 3))
										{
											CURFRAGMENTGRPIndex = prListDataRow[indexer].RowTemplate.FragmentGrpIndex;
										}
									}
									else
									{
										rowIndex = indexer;
										// InsertFooterAndHeader moves rowIndex to just before the
										// first reset row, so the loop's increment resumes layout
										// there on the new page.
										InsertFooterAndHeader(ref rowIndex, ref list_data_row_count, pageHeaderRows, pageFooterRows);
										pageNumber++;
										pageCounterCurr = 0;
										rowBottom = this.Shema.Margin.Top;
										this.prShema.PageSize.Add(this.prShema.PageSize[this.prShema.PageSize.Count - 1]);
										break;
									}
								}
							}
						}
						prListDataRow[indexer].Page = 0;
						prListDataRow[indexer].PageRow = 0;
						SUMMDH_OVN_firstrow = this.prListDataRow[indexer].Height;
						prListDataRow[indexer].Height = 0;
						prListDataRow[indexer].Y = 0;
					}
				}

				// если после разрыва начнется новый фрагмент
				if (this.prListDataRow.Count > rowIndex + 1 && this.prListDataRow[rowIndex + 1].RowTemplate.StartFromNewPage)
				{
					pageNumber++;
					pageCounterCurr = 0;
					rowBottom = this.Shema.Margin.Top;
					if (this.prListDataRow[rowIndex + 1].RowTemplate.PortraitPageFormat)
					{
						SizeF tmpsz = this.prShema.PageSize.Count == 0
										? this.prShema.DefPageSize
										: this.prShema.PageSize[this.prShema.PageSize.Count - 1];
						this.prShema.PageSize.Add(new SizeF(tmpsz.Height, tmpsz.Width));
					}
					else
					{
						this.prShema.PageSize.Add(this.prShema.PageSize[this.prShema.PageSize.Count - 1]);
					}
				}
			}
			graph.Dispose();
			pointF.Dispose();

			// вставить пользовательский основной футер, если он есть
			if (this._MainFooterHeight > 0)
			{
				int currFooterPageIndex = this.prListDataRow[0].Page;
				for (int i = 0; i < this.prListDataRow.Count; i++)
				{
					ReportDataRow dataRow = this.prListDataRow[i];
					if (dataRow.Page != currFooterPageIndex)
					{
						currFooterPageIndex = dataRow.Page;
						foreach (ReportDataRow footerRowTempl in this._MainFooterRows)
						{
							ReportDataRow prevRow = this.prListDataRow[i - 1];
							ReportDataRow mainFooterRow = footerRowTempl.Clone() as ReportDataRow;

							mainFooterRow.Page = prevRow.Page;
							mainFooterRow.PageRow = prevRow.PageRow + 1;
							mainFooterRow.Y = prevRow.Y + prevRow.Height;
							mainFooterRow.Height = mainFooterRow.RowTemplate.Height;
							mainFooterRow.pageHeader = false;
							mainFooterRow.pageFooter = true;
							this.prListDataRow.Insert(i, mainFooterRow);
							i++;
						}
						// обновит к-во заново, так как добавилось несколько футеров
						list_data_row_count = this.prListDataRow.Count;
					}
				}
			}
			// вставить строку РЕЕС_НОМ
			if (this._RepKSFooterPageRow != null && !this._RepKSRowHiden)
			{
				int currFooterPageIndex = this.prListDataRow[0].Page;
				for (int i = 0; i < this.prListDataRow.Count; i++)
				{
					ReportDataRow dataRow = this.prListDataRow[i];
					if (dataRow.Page != currFooterPageIndex)
					{
						ReportDataRow prevRow = this.prListDataRow[i - 1];

						ReportDataRow footer_row_ks = _RepKSFooterPageRow.Clone() as ReportDataRow;
						footer_row_ks.Page = prevRow.Page;
						footer_row_ks.PageRow = prevRow.PageRow + 1;
						footer_row_ks.Y = this.Shema.PageSize[prevRow.Page - 1].Height - this.Shema.Margin.Bottom;
						if (footer_row_ks.Y < prevRow.Y + prevRow.Height)
							footer_row_ks.Y = prevRow.Y + prevRow.Height;

						footer_row_ks.pageHeader = false;
						footer_row_ks.pageFooter = true;

						this.prListDataRow.Insert(i, footer_row_ks);
						currFooterPageIndex = dataRow.Page;
						// обновит к-во заново, так как добавилась новая строка
						list_data_row_count = this.prListDataRow.Count;
						// Steps past the inserted row so the same page change is not handled
						// twice.
						i++;
					}
				}
			}
			// PagesFirstRow — индексы первых строк всех страниц
			pageCounterPrev = 0;
			list_data_row_count = this.prListDataRow.Count;
			for (int i = 0; i < list_data_row_count; i++)
			{
				ReportDataRow dataRow = this.prListDataRow[i];
				if ((dataRow.Page > 0) && (pageCounterPrev != dataRow.Page))
				{
					this.PagesFirstRow.Add(i);
					pageCounterPrev = dataRow.Page;
				}
			}
		}

		/// <summary>
		/// Получить высоту строк текущего фрагмента
		/// </summary>
		/// <param name="fromRowInd"></param>
		/// <returns></returns>
		private float GetFragmentHeight(int fromRowInd)
		{
			// Sums the heights of consecutive rows ending at fromRowInd that share its fragment
			// group index. Row 0 is never counted. Example: rows 4–6 in group 3 and row 3 in group
			// 2 give the heights of rows 4, 5 and 6 for fromRowInd 6.
			int currentFragmentGrpID = prListDataRow[fromRowInd].RowTemplate.FragmentGrpIndex;
			float result = 0;

			// Group index 1 is the first run of the schema, which is never treated as a movable
			// fragment, so it counts as zero height.
			if (currentFragmentGrpID < 2)
			{
				return result;
			}

			for (int i = fromRowInd; i > 0; i--)
			{
				ReportDataRow currDataRow = this.prListDataRow[i];
				if (currDataRow.RowTemplate.FragmentGrpIndex != currentFragmentGrpID)
				{
					break;
				}
				result += currDataRow.Height;
			}
			return result;
		}

		/// <summary>
		/// Получить высоту всех футеров строки rowInd
		/// </summary>
		/// <param name="rowInd">Строка таблицы основного отчёта</param>
		/// <returns></returns>
		private float GetFooterHeight(int fromRowInd)
		{
			string tableName = string.Empty;
			int tableInd = 0;

			float result = 0;
			tableName = prListDataRow[fromRowInd].RowTemplate.Table;
			// "MAIN" maps to 0 and "TAB3" to 3; any other table name makes Convert.ToInt32 throw a
			// FormatException.
			tableInd = tableName == "MAIN" ? 0 : Convert.ToInt32(tableName.Replace("TAB", ""));
			if (footersHeight.ContainsKey(tableInd))
			{
				result = footersHeight[tableInd];
			}
			return result;
		}

		private void InsertFooterAndHeader(ref int index, ref int list_data_row_count,
											Dictionary<int, List<ReportDataRow>> pageHeaderRows,
											Dictionary<int, List<ReportDataRow>> pageFooterRows)
		{
			// Inserts the table's footer clones after the row at index, then its header clones
			// after them. It then points index one before the first row still on page 0, so the
			// caller's loop increment lands there. Example: with index 10, two footers and one
			// header, the footers go to 11 and 12 and the header to 13; the scan finds 13 and
			// index becomes 12.
			int pos = index;
			string tableName = prListDataRow[index].RowTemplate.Table;
			int tableInd = tableName == "MAIN" ? 0 : Convert.ToInt32(tableName.Replace("TAB", ""));
			int tableRowCount = 0;
			if (!tableRowCountList.ContainsKey(tableInd))
			{
				// Row counts are fetched from the document once per table per CalckPage run and
				// cached in tableRowCountList.
				tableRowCount = this.Document.GetTableRowCount(tableName);
				tableRowCountList.Add(tableInd, tableRowCount);
			}
			else
			{
				tableRowCount = tableRowCountList[tableInd];
			}

			List<ReportDataRow> pageFooterRow = pageFooterRows.ContainsKey(tableInd) ? pageFooterRows[tableInd] : null;
			List<ReportDataRow> pageHeaderRow = pageHeaderRows.ContainsKey(tableInd) ? pageHeaderRows[tableInd] : null;

			InsertPageFooterRow(index, ref list_data_row_count, pageFooterRow, tableName, tableRowCount);
			// Headers go after the footers, so the footers close the current page and the headers
			// open the next one.
			index = pageFooterRow != null ? index + pageFooterRow.Count : index;

			InsertPageHeaderRow(index, ref list_data_row_count, pageHeaderRow, tableName, tableRowCount);

			// The scan starts one row before the original index. If no unplaced row exists, index
			// stays just after the inserted footers.
			for (int i = pos - 1; i < list_data_row_count; i++)
			{
				if (prListDataRow[i].Page == 0)
				{
					index = i - 1; // чтобы поймать строки таблиц с одним РК
					return;
				}
			}
		}

		/// <summary>
		/// Вставка хедеров в заданной позиции
		/// </summary>
		/// <param name="i"></param>
		/// <param name="list_data_row_count"></param>
		/// <param name="pageHeaderRows"></param>
		/// <param name="table_name"></param>
		/// <param name="table_row_count"></param>
		private void InsertPageHeaderRow(int i, ref int list_data_row_count, List<ReportDataRow> pageHeaderRows, string table_name, int table_row_count)
		{
			if (pageHeaderRows == null) return;
			if (!(pageHeaderRows.Count > 0)) return;
			// Clones are inserted after the row at i, in template order.
			int pos = i + 1;

			// No header is repeated after the last row of a non-MAIN table, since none of that
			// table follows.
			if (table_name != "MAIN" && (prListDataRow[i] as ReportDataRow).TableRowIndex >= table_row_count - 1)
			{
				return;
			}

			foreach (ReportDataRow dataRow in pageHeaderRows)
			{
				// Clones start unplaced (page 0, zero geometry), so CalckPage lays them out as the
				// first rows of the next page.
				ReportDataRow pageHeaderRow = dataRow.Clone() as ReportDataRow;
				pageHeaderRow.Page = 0;
				pageHeaderRow.Height = 0;
				pageHeaderRow.PageRow = 0;
				pageHeaderRow.Y = 0;
				pageHeaderRow.pageHeader = true;
				pageHeaderRow.pageFooter = false;

				prListDataRow.Insert(pos, pageHeaderRow);
				pos++;
			}
			// размеры заполнятся после RebuildPage - необходимо обновить к-во
			list_data_row_count = prListDataRow.Count;
		}

		/// <summary>
		/// Вычисление высоты футера страницы
		/// </summary>
		/// <param name="pageFooterRows">Строки, которые будут отрисованы в футере страницы</param>
		/// <returns>Высота всех строк футера, в единицах высоты отчёта</returns>
		private Single GetFooterHeight(List<ReportDataRow> pageFooterRows)
		{
			// Sums template heights, not laid-out heights; null gives 0.
			Single result = 0;
			if (pageFooterRows == null)
				return result;

			foreach (ReportDataRow dataRow in pageFooterRows)
			{
				result += dataRow.RowTemplate.Height;
			}
			return result;
		}

		/// <summary>
		/// Вставка фуетров в заданной позиции
		/// </summary>
		/// <param name="i">Позиция</param>
		/// <param name="list_data_row_count"></param>
		/// <param name="pageFooterRows">Футер для тек. таблицы, 
		///  null - нет футерров для неё</param>
		/// <param name="table_name"></param>
		/// <param name="table_row_count"></param>
		private void InsertPageFooterRow(int i, ref int list_data_row_count, List<ReportDataRow> pageFooterRows, string table_name, int table_row_count)
		{
			if (pageFooterRows == null) return;
			if (!(pageFooterRows.Count > 0)) return;
			int pos = i + 1;

			// As for headers, no footer is added after the last row of a non-MAIN table.
			if (table_name != "MAIN" && (prListDataRow[i] as ReportDataRow).TableRowIndex >= table_row_count - 1)
			{
				return;
			}

			foreach (ReportDataRow dataRow in pageFooterRows)
			{
				// Each clone goes on the same page directly below the row before it. prevRow is
				// re-read every pass, so successive footer rows stack: a row at Y 9.0 with height
				// 0.5 puts the first footer at 9.5.
				ReportDataRow prevRow = prListDataRow[pos - 1];
				ReportDataRow pageFooterRow = dataRow.Clone() as ReportDataRow;
				pageFooterRow.Page = prevRow.Page;
				pageFooterRow.PageRow = prevRow.PageRow + 1;
				pageFooterRow.Y = prevRow.Y + prevRow.Height;
				pageFooterRow.Height = pageFooterRow.RowTemplate.Height;
				pageFooterRow.pageHeader = false;
				pageFooterRow.pageFooter = true;

				prListDataRow.Insert(pos, pageFooterRow);
				pos++;
			}
			list_data_row_count = prListDataRow.Count;
		}

		// PagesFirstRow — индексы первых строк всех страниц
		private List<int> _PagesFirstRow = new List<Int32>();
		/// <summary>
		/// Index in DataRow of each page's first placed row, in page order.
		/// </summary>
		public List<int> PagesFirstRow
		{
			get { return _PagesFirstRow; }
		}

		/// <summary>
		/// The same list object as PagesFirstRow, exposed non-generically; additions through either
		/// are seen by both.
		/// </summary>
		public System.Collections.IList PagesFirstRowList
		{
			get
			{
				return _PagesFirstRow;
			}
		}

		/// <summary>
		/// Runs only when the schema defines flag groups and none of them already occurs in the
		/// schema. It then builds up to three flag rows from resource templates, puts them on a
		/// new, non-printable page 1, and shifts every existing row one page later.
		/// </summary>
		private void AddSpecPageFlagsIfNeeded()
		{
			if (this.Shema.FlagsConstItems == null)
			{
				return;
			}

			string[] flagConstData = new string[this.Shema.FlagsConstItems.Length];
			bool[] existAddConstIndex = new bool[this.Shema.FlagsConstItems.Length];
			int ind = 0;
			foreach (string[] temp in this.Shema.FlagsConstItems)
			{
				// exist_add_const is true when the group does not occur in the schema, so the AND
				// below means every group must be absent for the method to continue.
				bool exist_add_const = !this.Shema.HasAnyOccurrenceInReportShema(temp);
				existAddConstIndex[ind] = exist_add_const;
				ind++;
			}
			Boolean exist_any = true;
			foreach (Boolean test in existAddConstIndex)
				exist_any &= test;
			if (!exist_any)
				return;

			for (int index = 0; index < flagConstData.Length; index++)
			{
				flagConstData[index] = this.Shema.FlagsConstItems[index][0];
				// The first entry of each group is registered on MAIN as a check-box property
				// named after it.
				Document.AddDocCheckBoxPropertyInfo("MAIN", flagConstData[index], typeof(string));
			}

			Boolean exist = true;
			ReportRow rowN1;
			// Each template row is deserialized from an embedded resource through ReportRow's
			// serialization constructor.
			using (MemoryStream stream = new MemoryStream(Resources.N1_BIN))
			{
				using (SerializationContext sc = new SerializationContext(stream))
				{
					StreamingContext context = new StreamingContext(StreamingContextStates.All, sc);
					rowN1 = new ReportRow(null, context);
				}
			}

			foreach (ReportCell cell in rowN1.Cells)
			{
				SetTimesNewRoman(cell);
				ReportDBCell dbCell = cell as ReportDBCell;
				if (dbCell != null)
				{
					// An empty flag name marks the row as absent. Flag names at indexes 1 and 2
					// are read for the second and third rows whenever those templates contain a DB
					// cell.
					if (string.IsNullOrEmpty(flagConstData[0]))
					{
						exist = false;
						break;
					}
					else
						dbCell.FieldName = flagConstData[0];
				}
			}


			// Moves cell 1 to cell 0's position and widens it to fill the usable width left of
			// cells 3 and 4, which are placed right after it. The template must have at least five
			// cells.
			rowN1.Cells[1].OffsetX = rowN1.Cells[0].OffsetX;

			float width = Shema.DefPageSize.Width - this.Shema.Margin.Left - this.Shema.Margin.Right - rowN1.Cells[3].Width - rowN1.Cells[4].Width;
			if (rowN1.Cells[1] is ReportTextCell)
				(rowN1.Cells[1] as ReportTextCell).Text = string.Empty;
			rowN1.Cells[1].Width = width;
			rowN1.Cells[1].BorderLeftWidth = 1;
			rowN1.Cells[1].BorderRigthWidth = 1;
			rowN1.Cells[3].OffsetX = rowN1.Cells[1].OffsetX + width;
			rowN1.Cells[4].OffsetX = rowN1.Cells[1].OffsetX + width + rowN1.Cells[3].Width;

			// to remove from RowList
			rowN1.Cells.Remove(rowN1.Cells[0]);
			rowN1.Cells.Remove(rowN1.Cells[1]);

			Boolean exist_n2 = true;
			ReportRow rowN2;
			using (MemoryStream stream = new MemoryStream(Resources.N2_BIN))
			{
				using (SerializationContext sc = new SerializationContext(stream))
				{
					StreamingContext context = new StreamingContext(StreamingContextStates.All, sc);
					rowN2 = new ReportRow(null, context);
				}
			}

			foreach (ReportCell cell in rowN2.Cells)
			{
				SetTimesNewRoman(cell);
				ReportDBCell dbCell = cell as ReportDBCell;
				if (dbCell != null)
				{
					if (string.IsNullOrEmpty(flagConstData[1]))
					{
						exist_n2 = false;
						break;
					}
					else
						dbCell.FieldName = flagConstData[1];
				}
			}

			rowN2.Cells[1].OffsetX = rowN2.Cells[0].OffsetX;
			width = Shema.DefPageSize.Width - this.Shema.Margin.Left - this.Shema.Margin.Right - rowN2.Cells[3].Width - rowN2.Cells[4].Width;
			if (rowN2.Cells[1] is ReportTextCell)
				(rowN2.Cells[1] as ReportTextCell).Text = string.Empty;
			rowN2.Cells[1].Width = width;
			rowN2.Cells[1].BorderLeftWidth = 1;
			rowN2.Cells[1].BorderRigthWidth = 1;
			rowN2.Cells[3].OffsetX = rowN2.Cells[1].OffsetX + width;
			rowN2.Cells[4].OffsetX = rowN2.Cells[1].OffsetX + width + rowN2.Cells[3].Width;

			// to remove from RowList
			rowN2.Cells.Remove(rowN2.Cells[0]);
			rowN2.Cells.Remove(rowN2.Cells[1]);

			Boolean exist_n3 = true;
			ReportRow rowN3;
			using (MemoryStream stream = new MemoryStream(Resources.N3_BIN))
			{
				using (SerializationContext sc = new SerializationContext(stream))
				{
					StreamingContext context = new StreamingContext(StreamingContextStates.All, sc);
					rowN3 = new ReportRow(null, context);
				}
			}

			foreach (ReportCell cell in rowN3.Cells)
			{
				SetTimesNewRoman(cell);
				ReportDBCell dbCell = cell as ReportDBCell;
				if (dbCell != null)
				{
					if (string.IsNullOrEmpty(flagConstData[2]))
					{
						exist_n3 = false;
						break;
					}
					else
						dbCell.FieldName = flagConstData[2];
				}
			}

			rowN3.Cells[1].OffsetX = rowN3.Cells[0].OffsetX;
			width = Shema.DefPageSize.Width - this.Shema.Margin.Left - this.Shema.Margin.Right - rowN3.Cells[3].Width - rowN3.Cells[4].Width;
			if (rowN3.Cells[1] is ReportTextCell)
				(rowN3.Cells[1] as ReportTextCell).Text = string.Empty;
			rowN3.Cells[1].Width = width;
			rowN3.Cells[1].BorderLeftWidth = 1;
			rowN3.Cells[1].BorderRigthWidth = 1;
			rowN3.Cells[3].OffsetX = rowN3.Cells[1].OffsetX + width;
			rowN3.Cells[4].OffsetX = rowN3.Cells[1].OffsetX + width + rowN3.Cells[3].Width;

			// to remove from RowList
			rowN3.Cells.Remove(rowN3.Cells[0]);
			rowN3.Cells.Remove(rowN3.Cells[1]);

			// The rows are stacked from the top margin; rowBottom advances only for rows that will
			// be inserted. The third row's height is added separately when sizing the page.
			float rowBottom = this.Shema.Margin.Top;
			ReportDataRow dataRowN1 = new ReportDataRow();
			dataRowN1.Height = rowN1.Height;
			dataRowN1.Page = 1;
			dataRowN1.TableRowIndex = 0;
			dataRowN1.Y = rowBottom;
			dataRowN1.RowTemplate = rowN1;
			if (exist)
				rowBottom += rowN1.Height;
			ReportDataRow dataRowN2 = new ReportDataRow();
			dataRowN2.Height = rowN2.Height;
			dataRowN2.Page = 1;
			dataRowN2.TableRowIndex = 0;
			dataRowN2.Y = rowBottom;

			dataRowN2.RowTemplate = rowN2;
			if (exist_n2)
				rowBottom += rowN2.Height;

			ReportDataRow dataRowN3 = new ReportDataRow();
			dataRowN3.Height = rowN3.Height;
			dataRowN3.Page = 1;
			dataRowN3.TableRowIndex = 0;
			dataRowN3.Y = rowBottom;

			dataRowN3.RowTemplate = rowN3;

			if (exist || exist_n2 || exist_n3)
			{
				List<ReportDataRow> listInsertPages = new List<ReportDataRow>();

				//   Добавление дополнительных строк: признак первой страницы и его расшифровки
				foreach (ReportDataRow temp_data_row in this.prListDataRow)
				{
					// Every existing row moves one page later, making room for the flag page as
					// page 1.
					int temp_page = temp_data_row.Page;
					temp_data_row.Page = temp_page + 1;
				}
				int index = 0;
				if (exist_n3)
				{
					// index is still 0 for both the third and the second row, so every inserted
					// flag row ends up non-printable; PageFlagsEnabled and PrintPageCount rely on
					// that.
					if (index == 0)
					{
						dataRowN3.Printable = false;
					}
					dataRowN3.PageRow = index;
					this.prListDataRow.Insert(0, dataRowN3);
					listInsertPages.Insert(0, dataRowN3);
				}

				if (exist_n2)
				{
					if (index == 0)
					{
						dataRowN2.Printable = false;
					}
					dataRowN2.PageRow = index;
					this.prListDataRow.Insert(0, dataRowN2);
					listInsertPages.Insert(0, dataRowN2);
					index++;
				}

				if (exist)
				{
					dataRowN1.PageRow = index;
					dataRowN1.Printable = false;
					this.prListDataRow.Insert(0, dataRowN1);
					listInsertPages.Insert(0, dataRowN1);
					index++;
				}
				// Inserting at the front reverses the order, so PageRow values are renumbered from
				// the top.
				for (int k = 0; k < listInsertPages.Count; k++)
					listInsertPages[k].PageRow = k;

				// The first and last flag rows get outer borders so the block is framed.
				foreach (ReportCell cell in listInsertPages[0].RowTemplate.Cells)
				{
					cell.BorderTopWidth = 1;
				}

				ReportDataRow lastDr = listInsertPages[listInsertPages.Count - 1];
				foreach (ReportCell cell in lastDr.RowTemplate.Cells)
				{
					cell.BorderBottomWidth = 1;
				}
				// The flag page is sized to its content: default width, and a height of a
				// twentieth of the bottom margin plus the stacked rows, plus the third row when
				// present.
				this.Shema.PageSize.Insert(0, new SizeF(this.Shema.DefPageSize.Width, this.Shema.Margin.Bottom / 20 + rowBottom + (exist_n3 ? lastDr.Height : 0)));

				// Page numbers shifted, so the first-row index of every page is rebuilt from
				// scratch.
				this.PagesFirstRow.Clear();
				int currFooterPageIndex = 0;
				int iListDataRowCount = this.prListDataRow.Count;
				for (int i = 0; i < iListDataRowCount; i++)
				{
					ReportDataRow dataRow = this.prListDataRow[i];
					if (currFooterPageIndex != dataRow.Page)
					{
						this.PagesFirstRow.Add(i);

						currFooterPageIndex = dataRow.Page;
					}
				}
			}
		}

		/// <summary>
		/// Установить для Times New Roman.
		/// </summary>
		/// <param name="cell"></param>
		private static void SetTimesNewRoman(ReportCell cell)
		{
			ReportTextCell textCell = cell as ReportTextCell;
			if (textCell != null)
			{
				Font font = textCell.Font;
				// Only the family changes; size, style and unit are kept.
				textCell.SetFontData("Times New Roman", font.Size, font.Style, font.Unit);
			}
		}

		/// <summary>
		/// Expands the schema into data rows using one of three strategies, then paginates, adds
		/// the optional flag page and adds the QR signer row, in that order, so the QR row lands on
		/// the final last page. The editable-cell cache is cleared because the row set changes.
		/// </summary>
		internal void BuildFirst(Boolean view_as_blank)
		{
			prListDataRow.Clear();
			this._HasOnlyOneEditedCell = null;


			Dictionary<int, List<ReportDataRow>> pageHeaderRows = new Dictionary<int, List<ReportDataRow>>();
			Dictionary<int, List<ReportDataRow>> pageFooterRows = new Dictionary<int, List<ReportDataRow>>();


			// Вычислить список страниц по отдельным операторам if
 			if (IsPagesBlank)
			{
				// Paged documents are built entirely by ReportBuilder, with no repeated headers or
				// footers, so both header and footer maps stay empty.
				prListDataRow = null;
				prListDataRow = ReportBuilder.BuildPagedReport(this.Document, prShema, DocCharCode);
			}
			else if (IsGroupDetailsReport)
			{
				prListDataRow = null;
				// The group-detail builder fills the header and footer maps and sets the REP_KS
				// row itself.
				prListDataRow = ReportBuilder.BuildGroupDetailReport(this.Document, prShema, ref pageHeaderRows, ref pageFooterRows, this._RepKSRowHiden, ref this._RepKSFooterPageRow);
			}
			else
			{
				int startTableIndex = 0;
				int endTableIndex = -1;
				int j = -1;
				foreach (ReportRow dataTable in prShema.Rows)
				{
					j++;

					// если строка скрыта - не обрабатываем её
					if (ReportBuilder.IsHiddenRow(this.Document, dataTable))
						continue;

					ReportDataRow dataRow = new ReportDataRow();
					dataRow.RowTemplate = prShema.Rows[j];

					// Repeated header rows are collected by GrpID. Only every_page rows also
					// appear in place, so next_page headers show up only as clones from page 2 on.
					// The continue also keeps these rows out of the table-row expansion.
					if (dataRow.RowTemplate.FragmentType == FragRowType.PageHeader)
					{
						if ((dataRow.RowTemplate.PrintSett == next_page) || (dataRow.RowTemplate.PrintSett == every_page))
						{
							if (!pageHeaderRows.ContainsKey(dataRow.RowTemplate.GrpID))
							{
								pageHeaderRows.Add(dataRow.RowTemplate.GrpID, new List<ReportDataRow>());
							}

							pageHeaderRows[dataRow.RowTemplate.GrpID].Add(dataRow);

							if (dataRow.RowTemplate.PrintSett == every_page)
							{
								prListDataRow.Add(dataRow);
							}
							continue;
						}
					}
					else if (dataRow.RowTemplate.FragmentType == FragRowType.PageFooter)
					{
						if ((dataRow.RowTemplate.PrintSett == next_page) || (dataRow.RowTemplate.PrintSett == every_page))
						{
							// Skip row with REP_KS field.
							if (this._RepKSRowHiden)
							{
								bool has_rep_ks = false;
								for (int ii = 0; ii < dataRow.RowTemplate.Cells.Count; ii++)
								{
									ReportDBCell db_cell = dataRow.RowTemplate.Cells[ii] as ReportDBCell;
									if (db_cell == null)
										continue;
									if (db_cell.FieldName == "REP_KS")
									{
										has_rep_ks = true;
										break;
									}
								}
								if (has_rep_ks)
								{
									continue;
								}
							}
							// Footers with GrpID 0 are not registered per table; if marked
							// every_page they stay in the list and can later become main footer
							// rows.
							if (dataRow.RowTemplate.GrpID > 0 && !pageFooterRows.ContainsKey(dataRow.RowTemplate.GrpID))
							{
								pageFooterRows.Add(dataRow.RowTemplate.GrpID, new List<ReportDataRow>());
							}
							if (dataRow.RowTemplate.GrpID > 0)
							{
								pageFooterRows[dataRow.RowTemplate.GrpID].Add(dataRow);
							}

							if (dataRow.RowTemplate.PrintSett == every_page)
							{
								prListDataRow.Add(dataRow);
							}
							continue;
						}
					}

					if (dataRow.RowTemplate.FragmentType == FragRowType.Summary)
					{
						int prs = dataRow.RowTemplate.PrintSett;
						if (prs != every_page && prs != first_page && prs != last_page && prs != not_printed)
							continue;
						prListDataRow.Add(dataRow);
					}
					else
					{
						prListDataRow.Add(dataRow);
					}

					// startTableIndex and endTableIndex bound the current run of consecutive
					// schema rows bound to one table.
					if (j > 0 && prShema.Rows[j - 1].Table != dataRow.RowTemplate.Table)
					{
						startTableIndex = j;
					}
					if (j == prShema.Rows.Count - 1 || prShema.Rows[j + 1].Table != dataRow.RowTemplate.Table)
					{
						endTableIndex = j;
					}
					if (this.Document != null)
					{
						// When the run's last row has just been added, the whole run is appended
						// again for each table row from 1 up, while row 0 comes from the templates
						// themselves. Example: schema rows 5–6 on a table with 3 rows give r5(0),
						// r6(0), r5(1), r6(1), r5(2), r6(2).
						for (int indexTableRow = 1; indexTableRow < Document.GetTableRowCount(dataRow.RowTemplate.Table); indexTableRow++)
						{
							for (int indexTable = startTableIndex; indexTable <= endTableIndex; indexTable++)
							{
								ReportDataRow newDr = new ReportDataRow();
								newDr.TableRowIndex = indexTableRow;
								newDr.RowTemplate = prShema.Rows[indexTable];
								prListDataRow.Add(newDr);
							}
						}
						// Resets the run after it has been expanded; before the run ends
						// endTableIndex is -1, so the copy loop above adds nothing.
						if (startTableIndex <= endTableIndex)
						{
							startTableIndex = j + 1;
							endTableIndex = -1;
						}
					}
				}

                // The trailing block of repeated footer rows becomes the main footer. Those rows
                // stay at the end of the list and are cloned at every other page change by
                // CalckPage.
                _MainFooterRows.Clear();
				_MainFooterHeight = 0;
				for (int i = prListDataRow.Count - 1; i >= 0; i--)
				{
					ReportDataRow dr = prListDataRow[i];
					if (dr.RowTemplate.FragmentType == FragRowType.PageFooter && (dr.RowTemplate.PrintSett == next_page || dr.RowTemplate.PrintSett == every_page))
					{
						_MainFooterRows.Insert(0, dr);
						_MainFooterHeight += dr.RowTemplate.Height;
					}
					else
						break;
				}

				// The last row with a REP_KS cell becomes the per-page REP_KS footer. It is taken
				// out of the main footer so it is not repeated twice, and removed from the list
				// entirely when hidden.
				this._RepKSFooterPageRow = null;
				for (int i = prListDataRow.Count - 1; i >= 0; i--)
				{
					if (_RepKSFooterPageRow != null)
					{
						break;
					}
					ReportDataRow dr = prListDataRow[i];
					ReportRow template = dr.RowTemplate;
					for (int cellIndex = 0; cellIndex < template.Cells.Count; cellIndex++)
					{
						ReportDBCell cell = template.Cells[cellIndex] as ReportDBCell;
						if (cell != null)
						{
							if (cell.FieldName == "REP_KS")
							{
								dr.pageFooter = dr.RowTemplate.FragmentType == FragRowType.PageFooter;
								this._RepKSFooterPageRow = dr;
								if (this._RepKSRowHiden)
								{
									prListDataRow.Remove(dr);
								}
								_MainFooterRows.Remove(dr);
								break;
							}
						}
					}
				}

			if (DocCharCode == "J0500102" || DocCharCode == "J0500103" ||
					DocCharCode == "F0500103" || DocCharCode == "J0500104" ||
					DocCharCode == "F0500104" || DocCharCode == "J0500105" ||
					DocCharCode == "F0500105")
				{

                    // For these codes the REP_KS row is not repeated on each page.
                    _RepKSFooterPageRow = null;
				}
			}

			//  Вычислить высоту страниц и пересчитать количество страниц.
			CalckPage(pageHeaderRows, pageFooterRows, view_as_blank);

			AddSpecPageFlagsIfNeeded();

			SetDocInfoQR();
		}

		private void SetDocInfoQR()
		{
			// Runs only when the schema has a QR image, signers text, and a SIGNERINFO cell to
			// copy styling from. The list must not be empty, since its last row anchors the new
			// rows.
			if (this.prShema != null && this.prShema.QrSignerInfoImage != null && !string.IsNullOrEmpty(this.prShema.SignersText))
			{
				ReportTextCell textCell = this.FindSignerInfoCell();
				if (textCell == null)
				{
					return;
				}

				// Image pixels are converted to report units at 96 per unit.
				Single dpi = 96;

				var pageWitdh = this.prShema.DefPageSize.Width;
				var pageHeight = this.prShema.DefPageSize.Height;

				// Adds a spacer that fills the page below the last row, then the QR row anchored
				// to the bottom margin. Example: page height 11.69, bottom margin 0.39 and a
				// 96-pixel-high image give a 1-unit row at Y 10.30.
				var last = prListDataRow[prListDataRow.Count - 1];
				var repRow = new ReportDataRow
				{
					pageFooter = false,
					pageHeader = false,
					Height = this.prShema.QrSignerInfoImage.Height / dpi,

					Y = pageHeight - (this.prShema.QrSignerInfoImage.Height / dpi) - this.prShema.Margin.Bottom,
					PageRow = last.PageRow + 2,
					Page = last.Page,

					Printable = true,
					RowTemplate = new ReportRow()
				};

				textCell.Text = this.prShema.SignersText;
				textCell.OffsetX = 0;
				// The text cell takes the usable width left of the image, and the image cell is
				// placed right after it.
				textCell.Width = pageWitdh - this.prShema.Margin.Left - this.prShema.Margin.Right - (this.prShema.QrSignerInfoImage.Width / dpi);
				textCell.Height = this.prShema.QrSignerInfoImage.Height / dpi;
				textCell.isPrinted = true;
				textCell.CellIndex = 0;
				repRow.RowTemplate.CellList.Add(textCell);

				repRow.RowTemplate.FragmentType = FragRowType.Detailed;
				repRow.RowTemplate.FixedHeight = true;

				byte[] buffer = null;
				using (var memoryStream = new MemoryStream())
				{
					// The image is stored as PNG bytes in the image cell's buffer.
					this.prShema.QrSignerInfoImage.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
					buffer = memoryStream.ToArray();
					memoryStream.Seek(0, SeekOrigin.Begin);
				}

				var imageCell = new ReportImageCell
				{
					OffsetX = pageWitdh - this.prShema.Margin.Left - this.prShema.Margin.Right - (this.prShema.QrSignerInfoImage.Width / dpi),
					CellIndex = 1,

					CanDraw = true,
					FileBuff = buffer,
					FileName = "QR_SIGNERINFO.PNG",
					isFixed = true,

					Width = this.prShema.QrSignerInfoImage.Width / dpi,
					Height = this.prShema.QrSignerInfoImage.Height / dpi,
					isPrinted = true
				};
				repRow.RowTemplate.CellList.Add(imageCell);

				var repRowSpacer = new ReportDataRow
				{
					pageFooter = false,
					pageHeader = false,
					Height = pageHeight - last.Y - last.Height - repRow.Height - this.prShema.Margin.Bottom,

					Y = 0,
					PageRow = last.PageRow + 1,
					Page = last.Page,

					Printable = true,
					RowTemplate = new ReportRow()
				};

				// Не влезает на страницу. Добавляем страницу
				if (last.Y + last.Height + repRow.Height + this.prShema.Margin.Bottom > pageHeight)
				{
					this.prShema.PageSize.Add(new SizeF(pageWitdh, pageHeight));
					// The spacer is added just after this, at index Count, so Count here
					// points at the first row of the new page.
					this.PagesFirstRowList.Add(this.prListDataRow.Count);

					repRow.Page = last.Page + 1;
					repRow.Y = pageHeight - repRow.Height - this.prShema.Margin.Bottom;

					repRowSpacer.Page = repRow.Page;
					repRowSpacer.Height = pageHeight - this.prShema.Margin.Top - repRow.Height - this.prShema.Margin.Bottom;
				}

				this.prListDataRow.Add(repRowSpacer);
				this.prListDataRow.Add(repRow);
			}
		}

		private ReportTextCell FindSignerInfoCell()
		{
			// Returns a new, empty text cell styled like the first SIGNERINFO DB cell in schema
			// order, bottom-aligned vertically, or null when there is none.
			ReportTextCell textCell = null;
			Boolean found = false;
			foreach (ReportRow row in this.prShema.RowList)
			{
				if (found)
				{
					break;
				}

				foreach (ReportCell cell in row.Cells)
				{
					if (cell is ReportDBCell)
					{
						ReportDBCell dbCell = cell as ReportDBCell;
						if (dbCell.FieldName == "SIGNERINFO")
						{
							textCell = new ReportTextCell();
							textCell.SetFontData(dbCell.Font.Name, dbCell.Font.Size, dbCell.Font.Style, dbCell.Font.Unit);
							textCell.CellIndex = 0;
							textCell.BackColor = dbCell.BackColor;
							textCell.BrushColor = dbCell.BrushColor;
							textCell.Format = new StringFormat() { LineAlignment = StringAlignment.Far };
							found = true;
							break;
						}
					}
				}
			}
			return textCell;
		}

		/// <summary>
		/// Documents with these codes are built by ReportBuilder.BuildPagedReport instead of the
		/// row expansion in BuildFirst.
		/// </summary>
		internal Boolean IsPagesBlank => (docCharCode == "ФПЕН5")
										|| (docCharCode == "ФПЕН6")
										|| (docCharCode == "СП_ПІД_П")
										|| (docCharCode == "СП")
										|| (docCharCode == "P0303001")
										|| (docCharCode == "P0304001")
										|| (docCharCode == "P0410B01")
										|| (docCharCode == "P0409B01")
										|| (docCharCode == "P0408B01")
										|| (docCharCode == "P0407B01")
										|| (docCharCode == "P0406B01")
										|| (docCharCode == "P0405B01")
										|| (docCharCode == "E0409C01")
										|| (docCharCode == "E0408C01")
										|| (docCharCode == "E0407C01")
										|| (docCharCode == "E0406C01")
										|| (docCharCode == "E0405C01")
										|| (docCharCode == "E0409D01")
										|| (docCharCode == "E0408D01")
										|| (docCharCode == "E0407D01")
										|| (docCharCode == "E0406D01")
										|| (docCharCode == "E0405D01")
										|| (docCharCode == "P0801B01")
										|| (docCharCode == "E0409F01")
										|| (docCharCode == "E0408F01")
										|| (docCharCode == "E0407F01")
										|| (docCharCode == "E0406F01")
										|| (docCharCode == "E0405F01")
										|| (docCharCode == "E0409G01")
										|| (docCharCode == "E0408G01")
										|| (docCharCode == "E0407G01")
										|| (docCharCode == "E0406G01")
										|| (docCharCode == "E0405G01")
										|| (docCharCode == "E0409H01")
										|| (docCharCode == "E0408H01")
										|| (docCharCode == "E0407H01")
										|| (docCharCode == "E0406H01")
										|| (docCharCode == "E0405H01")
										|| (docCharCode == "E0409I01")
										|| (docCharCode == "E0408I01")
										|| (docCharCode == "E0407I01")
										|| (docCharCode == "E0406I01")
										|| (docCharCode == "E0405I01")
										|| (docCharCode == "J3040508")
										|| (docCharCode == "J3040608")
										|| (docCharCode == "J3040708")
										|| (docCharCode == "J3040808")
										|| (docCharCode == "J3040908")
										|| (docCharCode == "F3040508")
										|| (docCharCode == "F3040608")
										|| (docCharCode == "F3040708")
										|| (docCharCode == "F3040808")
										|| (docCharCode == "F3040908");

		/// <summary>
		/// These codes force group-detail building regardless of field metadata.
		/// </summary>
		internal Boolean IsGroupDetailBlank
		{
			get
			{
				return (docCharCode == "S0400111")
						|| (docCharCode == "S0400113")
						|| (docCharCode == "S0400114")
						|| (docCharCode == "S0400115")
						|| (docCharCode == "S0400116")
						|| (docCharCode == "S0400117")
						|| (docCharCode == "S0400118")
						|| (docCharCode == "S1101210")
						|| (docCharCode == "S1101211")
						|| (docCharCode == "S0400119")
						|| (docCharCode == "S0400120")
						|| (docCharCode == "MFBZF101")
						|| (docCharCode == "MFBZF102")
						|| (docCharCode == "DM030101")
						|| (docCharCode == "DMC30101")
						|| (docCharCode == "DMI30101")
						|| (docCharCode == "DMK30101")
						|| (docCharCode == "MK886001")
						|| (docCharCode == "MK886101")
						|| (docCharCode == "MK886201")
						|| (docCharCode == "MK887001")
						|| (docCharCode == "MK887101")
						|| (docCharCode == "MK887201")
						|| (docCharCode == "MKP11001")
						|| (docCharCode == "UOP40114")
						|| (docCharCode == "PD030303");
			}
		}


		Boolean? _IsRnnDoc = null;
		/// <summary>
		/// Resolved once from the registered IReportDictionary, or from the fixed list when none is
		/// registered. The cached result ignores later changes to DocCharCode.
		/// </summary>
		internal Boolean IsRnnDoc
		{
			get
			{
				if (!_IsRnnDoc.HasValue)
				{
					_IsRnnDoc = false;
					IReportDictionary provider =
						MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReportDictionary)) as IReportDictionary;
					if (provider != null)
					{
						_IsRnnDoc = provider.IsRnnDoc(this.DocCharCode);
					}
					else
					{
						List<string> list = new List<string>()
					{ 
						"J1201501", "J1201502", "F1201502",
						"J1200802",
						"J1202402", 
						"J1202002", "F1202002",
						"J1209001","J1209401",
						"J1201503", "F1201503",
						"J1200803",
						"J1209002",
						"J1200804",
						"J1201504","J1209402",
						"J1209003",
						"F1201504",
						"J1201505", 
						"J1200805",
						"J1209005", "J1209405",
						"F1201505",
						"J1201506", 
						"J1200806",
						"J1209006", "J1209406",
						"F1201506",
						"J1201507", 
						"J1200807",
						"J1209007", "J1209407",
						"F1201507"
					};

						_IsRnnDoc = list.Contains(this.DocCharCode);
					}
				}

				return _IsRnnDoc.Value;
			}
		}

		Boolean? _IsNewRnnDoc = null;
		/// <summary>
		/// Same lookup and caching as IsRnnDoc; the fallback list is a subset of that one.
		/// </summary>
		internal Boolean IsNewRnnDoc
		{
			get
			{
				if (!_IsNewRnnDoc.HasValue)
				{
					_IsNewRnnDoc = false;
					IReportDictionary provider =
						MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReportDictionary)) as IReportDictionary;
					if (provider != null)
					{
						_IsNewRnnDoc = provider.IsNewRnnDoc(this.DocCharCode);
					}
					else
					{
						List<string> list = new List<string>()
					{
						"J1201505", 
						"J1200805",
						"J1209005", 
						"J1209405",
						"F1201505",
						"J1201506", 
						"J1200806",
						"J1209006", 
						"J1209406",
						"F1201506",
						"J1201507", 
						"J1200807",
						"J1209007", 
						"J1209407",
						"F1201507"
					};

						_IsNewRnnDoc = list.Contains(this.DocCharCode);
					}
				}

				return _IsNewRnnDoc.Value;
			}
		}


		Dictionary<string, string> _RnnFieldList = null;
		/// <summary>
		/// Built once with four fixed field-name pairs and shared through later reads, so changes
		/// by callers persist.
		/// </summary>
		public Dictionary<string, string> RnnFieldList
		{
			get
			{
				if (_RnnFieldList == null)
				{
					_RnnFieldList = new Dictionary<string, string>();
					_RnnFieldList.Add("TAB1_A8", "TAB1_A7");
					_RnnFieldList.Add("TAB1_A10", "TAB1_A9");
					_RnnFieldList.Add("TAB1_A12", "TAB1_A11");
					_RnnFieldList.Add("TAB1_A14", "TAB1_A13");
				}
				return _RnnFieldList;
			}
		}

		public decimal ReportZoom
		{
			get { return prReportZoom; }
			set { prReportZoom = value; }
		}

		public float RepZoom
		{
			get { return (float)this.ReportZoom; }
		}

		public ReportShema Shema
		{
			get { return prShema; }
		}

		public IReportShema ShemaIntf
		{
			get { return this.prShema; }
		}

		/// <summary>
		/// Reads the page of the last row, which relies on rows being ordered by page; an empty
		/// list gives 0.
		/// </summary>
		public int AllPageCount
		{
			get
			{
				if (prListDataRow.Count != 0)
				{
					return prListDataRow[prListDataRow.Count - 1].Page;
				}
				return 0;
			}
		}

		/// <summary>
		/// The non-printable flag page is excluded from the printed count.
		/// </summary>
		public int PrintPageCount
		{
			get
			{
				if (this.PageFlagsEnabled)
					return this.AllPageCount - 1;
				else
					return this.AllPageCount;
			}
		}
		public List<ReportDataRow> DataRow
		{
			get
			{
				return prListDataRow;
			}
		}

		public System.Collections.IList DataRowList
		{
			get
			{
				return prListDataRow;
			}
		}

		Boolean? _HasOnlyOneEditedCell = null;
		/// <summary>
		/// Counts DB cells that are editable both by view rules and by the document, stopping once
		/// the count passes 2. Zero or one gives true. BuildFirst clears the cache, so each rebuild
		/// recounts on the next read.
		/// </summary>
		internal Boolean HasOnlyOneEditedCell
		{
			get
			{
				if (!_HasOnlyOneEditedCell.HasValue)
				{
					int listDataRowCount = this.DataRow.Count;
					int countEditableCell = 0;
					for (int i = 0; i < listDataRowCount; i++)
					{
						if (countEditableCell > 2)
						{
							break;
						}

						ReportDataRow row = this.DataRow[i];

						int count = row.RowTemplate.Cells.Count;
						for (int z = 0; z < count; z++)
						{
							if (countEditableCell > 2)
							{
								break;
							}

							ReportDBCell cell = row.RowTemplate.Cells[z] as ReportDBCell;
							if (cell != null
								&& !ReportView.FieldNotEditable(cell, this.Document)
								&& this.Document.GetTableFieldEditable(cell.Table, this.DataRow[i].TableRowIndex, cell.FieldName))
							{
								countEditableCell++;
							}
						}
					}

					_HasOnlyOneEditedCell = countEditableCell <= 1;
				}
				return _HasOnlyOneEditedCell.Value;
			}
		}

		/// <summary>
		/// True when the first page starts with a non-printable row, which AddSpecPageFlagsIfNeeded
		/// produces.
		/// </summary>
		public Boolean PageFlagsEnabled
		{
			get
			{
				if (this.PagesFirstRow.Count == 0)
					return false;
				return !(this.prListDataRow[this.PagesFirstRow[0]] as ReportDataRow).Printable;
			}
		}

		Boolean? _HasDifferencePageOrientation;
		/// <summary>
		/// Compares widths of consecutive page sizes and needs at least one entry in PageSize. The
		/// result is cached once and not recomputed after later rebuilds.
		/// </summary>
		public bool HasDifferencePageOrientation
		{
			get
			{
				if (!_HasDifferencePageOrientation.HasValue)
				{
					SizeF prevSize = this.Shema.PageSize[0];
					foreach (SizeF size in this.Shema.PageSize)
					{
						if (prevSize.Width != size.Width)
						{
							_HasDifferencePageOrientation = true;
							break;
						}
						prevSize = size;
					}

					if (!_HasDifferencePageOrientation.HasValue)
					{
						_HasDifferencePageOrientation = false;
					}
				}
				return _HasDifferencePageOrientation.Value;
			}
		}

		public Boolean Incoming => prShema.Incoming;

		public Report(ReportShema shema)
		{
			prShema = shema;
		}

		/// <summary>
		/// Only the schema is restored; the document and layout are not serialized, so Document
		/// must be assigned again to rebuild.
		/// </summary>
		public Report(SerializationInfo info, StreamingContext context)
		{
			prShema = info.GetValue("shema", typeof(ReportShema)) as ReportShema;
		}

		/// <summary>
		/// Writes the schema under the same "shema" key that the serialization constructor reads.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("shema", this.Shema);
		}

		/// <summary>
		/// Disposes every laid-out row and clears references; afterwards members that read the row
		/// list or schema throw. Document event subscriptions are removed only by
		/// RemoveEventHandlers.
		/// </summary>
		public void Dispose()
		{
			this._PagesFirstRow = null;
			this.docFieldSplitCells = null;
			this.changedPageList = null;
			this._RepKSFooterPageRow = null;

			foreach (ReportDataRow rr in prListDataRow)
			{
				rr.Dispose();
			}

			prListDataRow = null;

			prShema = null;
			prDocument = null;
		}

		/// <summary>
		/// Decides whether editing a cell needs a full rebuild: true when the new value's wrapped
		/// height differs from the previous value's by more than half a line. Example: a one-line
		/// height of 15 px with a previous height of 15 and a new height of 30 differs by 15 &gt;
		/// 7.5, so it returns true.
		/// </summary>
		internal Boolean NeedRebuildReport(ReportDBCell dbCell, int row_index, string prev_value)
		{
			Boolean result = false;
			Bitmap bmp = new Bitmap(1, 1);
			Graphics graph = Graphics.FromImage(bmp);
			graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			if (dbCell != null && dbCell.SplitToCells == 0)
			{
				string FieldValue;
				int dig;
				string dictName;
				FieldInfo fi = this.Document.GetTableFieldAllInfo(dbCell.Table, dbCell.Table == "MAIN" ? 0 : this.prListDataRow[row_index].TableRowIndex,
																	dbCell.FieldName, dbCell.IsSummary, out FieldValue, out dictName, out dig);
				// Memo values over 32000 characters on either side always force a rebuild,
				// matching the capped height CalckPage gives them; prev_value must be non-null
				// here.
				if (fi.IsMemo && (FieldValue.Length > 32000 || prev_value.Length > 32000))
				{
					graph.Dispose();
					bmp.Dispose();
					return true;
				}
				string fieldType = fi.FieldType.ToUpper();

				// Unlike CalckPage, this also formats DECIMAL_AS_TEXT, skips LONG fields and
				// formats floats of any length; prev_value is measured as passed.
				if (fieldType == "STRING" || fieldType == "VBDICTIONARY" || fieldType == "FLOAT" || fieldType == DECIMAL_AS_TEXT)
				{
					if (fieldType == "FLOAT" || (fieldType == "VBDICTIONARY" && fi.DicType == "FLOAT") ||
						fieldType == DECIMAL_AS_TEXT)
					{
						FieldValue = ReportView.GetFloatFormatedValue(this.nullFormatedValue, this.umDigit, includeFloatSep, dbCell, FieldValue, dig, CurrentDecimalSeparator, FloatSep, fi.ZeroNotNull);
					}
					if (dbCell.IsNumStr)
					{
						double f_val;
						string num_str = FieldValue;
						if (FloatSep.Length > 0 && num_str.Contains(FloatSep))
							num_str = num_str.Replace(FloatSep, "");
						if (num_str.Contains("(") && num_str.Contains(")"))
							num_str = num_str.Replace("(", "-").Replace(")", "");
						if (Double.TryParse(num_str, out f_val))
						{
							Boolean nostr_without_curr = dbCell.IsNumStrWithOutCurr;
							string charcode = this.DocCharCode;
							if (charcode == "J0700202" || charcode == "F0700202" || charcode == "J0700205" || charcode == "F0700205" || charcode == "S2870202")
							{
								nostr_without_curr = true;
							}
							int digits = dbCell.Digits >= 0 ? dbCell.Digits : this.UmDigit;
							FieldValue = UkrCurrency.Str(f_val, !nostr_without_curr, digits, this.UserShortCurrencyFormat, "ua");
						}
					}
					float h = 0f;
					float prev_h = 0f;
					int allowed_width = (Int32)Math.Floor(System.Convert.ToDecimal((dbCell.Width - dbCell.MarginLeft - dbCell.MarginRight) * PrDpi));
					StringFormat fmt = dbCell.Format;

					float one_lineHeight = graph.MeasureString("A", dbCell.Font, allowed_width, fmt).Height;
					// Empty values count as one line, so clearing a one-line field does not
					// trigger a rebuild.
					if (string.IsNullOrEmpty(FieldValue))
						h = one_lineHeight;
					else
						h = graph.MeasureString(FieldValue, dbCell.Font, allowed_width, fmt).Height;

					if (string.IsNullOrEmpty(prev_value))
						prev_h = one_lineHeight;
					else
						prev_h = graph.MeasureString(prev_value, dbCell.Font, allowed_width, fmt).Height;

					if (Math.Abs(prev_h - h) > one_lineHeight / 2)
					{
						result = true;
					}
				}
			}
			graph.Dispose();
			bmp.Dispose();

			return result;
		}

		public void RemoveEventHandlers()
		{
			// A new delegate instance removes the existing subscription, because delegates compare
			// by target and method.
			if (prDocument != null)
			{
				prDocument.FieldChange -= new EventDocumentReportField(prDocument_FieldChange);
				prDocument.TableChange -= new EventDocumentReportTable(prDocument_TableChange);
			}
		}
	}
}
