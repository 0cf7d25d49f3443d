using System;
using System.Drawing;

namespace MELVILIA.DocEngine
{
	/// <summary>Horizontal or vertical alignment of document item.</summary>
    public enum Alignment
    {
        /// <summary>Item should be aligned to its container on the left.</summary>
        Left,
		/// <summary>Item should be aligned to its container on the right.</summary>
		Right,
		/// <summary>Lines within a paragraph should be evenly distributed between left and right container boundaries.
		/// </summary>
		Justify,
		/// <summary>Items should be aligned to its container in the middle.</summary>
		Center,
		/// <summary>Item in table&nbsp;cell should be aligned vertically in the middle.</summary>
		Middle,
        /// <summary>Item in table&nbsp;cell should be aligned to its container at the top.</summary>
        Top,
		/// <summary>Item in table&nbsp;cell should be aligned to its container at the bottom.</summary>
		Bottom
	};

	/// <summary>Style of a border used to draw border of paragraphs and cells.</summary>
	public enum BorderStyle
	{
		/// <summary>Border isn't shown.</summary>
		Absent = 1,
		/// <summary>Border is solid.</summary>
		Single,
		/// <summary>Border is duplicated line.</summary>
		Double,
		/// <summary>Border is dotted line.</summary>
		Dotted
	}

	/// <summary>Sub-entity of table, box or paragraph.</summary>
	public enum BorderSide
	{
		/// <summary>Enumerates all borders of table, box or paragraph in Borders collection.</summary>
		All = 0,
		/// <summary>Left border of table, box or paragraph.</summary>
		Left,
		/// <summary>Right border of table, box or paragraph.</summary>
		Right,
		/// <summary>Top border of table, box or paragraph.</summary>
		Top,
		/// <summary>Bottom border of table, box or paragraph.</summary>
		Bottom
	};

	/// <summary>Positioning of box to page content.</summary>
	public enum PositionType
	{
		/// <summary>Box is positioned on its own line.</summary>
		Block = 0,
		/// <summary>Box is positioned like to Block, but its position (X, Y) is relative to the top-left corner of
		/// nested document area.</summary>
		Relative,
		/// <summary>Box is positioned to the left edge of document area. Some text can be arranged in flow to the right
		/// side</summary>
		Float,
		/// <summary>Box is positioned by coordinates (X, Y) relative to top-left corner of nested document area.
		/// </summary>
		Absolute,
		/// <summary>Box can be positioned in any part of text.</summary>
		InTextFlow,
		/// <summary>Box will break text as in Html.</summary>
		TextWrapping
	}
	/// <summary>
	/// Image encodings the engine tells apart; anything that is neither PNG, JPEG nor a
	/// device-independent bitmap falls under Other.
	/// </summary>
	public enum ZImageFormat { Png, Jpeg, DIB, Other }
	/// <summary>Type of document item related to service attribute "type".</summary>
	public enum ContentItemType
	{
		/// <summary>Paragraph type, service attribute value "para".</summary>
		Para = 0,
		/// <summary>Table type, service attribute value "table".</summary>
		Table,
		/// <summary>Image type, service attribute value "image".</summary>
		Image,
		/// <summary>Text type, service attribute value "text" or "value".</summary>
		Text,
		/// <summary>Table cell type, service attribute value "cell".</summary>
		Cell,
		/// <summary>Yet unknown type which will be defined when table row instance is placed.</summary>
		RowInstance,
		/// <summary>
		/// Page header content, kept apart from the body flow.
		/// </summary>
		Header,
		Footer,
		/// <summary>
		/// The remaining kinds have no service attribute value documented here; new kinds should be
		/// appended so the numbering of the existing ones is kept.
		/// </summary>
		Section,
		PageBreak,
		ColumnBreak,
		RowTemplate
	};
    /// <summary>
    /// Values match the biCompression field of a Windows BITMAPINFOHEADER, so the numbers must not
    /// change; the uint base matches that field's width.
    /// </summary>
    public enum BitmapCompressionMode : uint
    {
        BI_RGB = 0,
        BI_RLE8 = 1,
        BI_RLE4 = 2,
        BI_BITFIELDS = 3,
        BI_JPEG = 4,
        BI_PNG = 5
    }

	/// <summary>DocEngine uses only properties of this interface for export to PDF</summary>
	public interface IStylable
	{
		/// <summary>
		/// Style and Borders are the only members PDF export reads, so formatting kept anywhere
		/// else on an item is not exported.
		/// </summary>
		Style Style { get; set; }
		Borders Borders { get; }
	}
	/// <summary>
	/// Turns raw string values of document properties into display text, with separate paths for
	/// null values and floating-point values.
	/// </summary>
	public interface IDocValueFormatter
	{
		bool Export { set; get; }
		string GetFormattedValue(Document.MetaInfo.PropertyXInfo pInfo, string val);
		string GetAllNullFormatedValue(Document.MetaInfo.PropertyInfo pInfo);
        /// <summary>
        /// The digits argument and enableFloatFrmt together control how many fraction digits a
        /// float value keeps.
        /// </summary>
        string GetFloatFormatedValue(string null_formated_value, int global_um_digit,
            Document.MetaInfo.PropertyXInfo pXInfo, string fieldValue, bool enableFloatFrmt);
        /// <summary>
        /// Trims a numeric string around the separator given in c_sep.
        /// </summary>
        string TrimFloatValue(string value, char c_sep);
		string GetNullFormatedValue(string fldFormatedValue);
		string GetNumWithSeparator(string s, char sep);
    }
	/// <summary>
	/// Signals a change of a data field; tabNum and rowIndex locate the table row that holds it.
	/// </summary>
	public delegate void DataFieldChanged(string propName, int tabNum, int rowIndex);
	public delegate int GetTableIndexDelegate(string propName);
}
