/*
 * Defines the node kinds of the intermediate tree that an RTF conversion builds; each node records
 * its kind and its table nesting level. Paragraphs, sections, cells, rows and row definitions
 * start with an empty Items list. Text, HTML text, cell definitions, tables, images and bookmarks
 * leave Items null, so code walking the tree must check for null before descending. Text nodes
 * collect characters in a StringBuilder and may carry field, hyperlink and color data. Paragraph,
 * cell and HTML text nodes hold the RtfParaProps or RtfCharProps in effect.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace BRATAVEX.RtfToHtml
{
    class RtfCnvItem
    {
        public RtfCnvItemKind Kind;

        /// <summary>
        /// Null after the base constructor; only the subclasses that hold children replace it with
        /// a list.
        /// </summary>
        public List<RtfCnvItem> Items;

        /// <summary>
        /// Уровень вложенности таблиц в элемент
        /// </summary>
        public int Level;

        public RtfCnvItem(RtfCnvItemKind kind) { Items = null; Kind = kind; }
    }

    class RtfCnvItemText : RtfCnvItem
    {
        public StringBuilder Text = new StringBuilder();
        //---
        public bool IsField;
        public bool IsHyperlink;
        public string HRef;
        public MELVILIA.DocEngine.ContentItem ContentItem;
        public int BackColorNum;
        public int ForeColorNum;
        /// <summary>
        /// Only the text, cell and row kinds take a level argument; paragraphs, sections, tables,
        /// images and bookmarks keep Level at zero unless it is assigned afterwards.
        /// </summary>
        public RtfCnvItemText(int level) : base(RtfCnvItemKind.Text) { Level = level; }
    }

    class RtfCnvItemHtmlText : RtfCnvItem
    {
        public RtfCharProps Props;
        //---
        public StringBuilder Text = new StringBuilder();
        //---
        public bool IsField;
        public bool IsHyperlink;
        public string HRef;
        public MELVILIA.DocEngine.ContentItem ContentItem;
        public int ForeColorNum;
        public int BackColorNum;
        public RtfCnvItemHtmlText(int level) : base(RtfCnvItemKind.HtmlText) { Level = level; }
    }

    class RtfCnvItemPara : RtfCnvItem
    {
        public RtfParaProps Props;
        public RtfCharProps CharProps;
        public RtfCnvItemPara() : base(RtfCnvItemKind.Para) { Items = new List<RtfCnvItem>(); }
    }

    class RtfCnvItemSect : RtfCnvItem
    {
        public RtfSectProps Props;
        public int Columns;
        public int DistanceBetweenColumns;

        /// <summary>
        /// Props is created here, so Reset can be called on a fresh section without a null check.
        /// </summary>
        public RtfCnvItemSect() : base(RtfCnvItemKind.Sect) { Items = new List<RtfCnvItem>(); Props = new RtfSectProps(); }

        /// <summary>
        /// Only the section properties go through RtfSectProps.Reset; Columns,
        /// DistanceBetweenColumns and Items keep their values.
        /// </summary>
        public void Reset()
        {
            Props.Reset();
        }
    }

    class RtfCnvItemCell : RtfCnvItem
    {
        public RtfParaProps Props;
        public RtfCharProps Char;

        public RtfCnvItemCell(int level) : base(RtfCnvItemKind.Cell) { Items = new List<RtfCnvItem>(); Level = level; }
    }

    class RtfCnvItemRow : RtfCnvItem
    {
        public RtfCnvItemRowDef Def;
        public MELVILIA.Document.MetaInfo.PropertyXInfo Table;
        public RtfCnvItemRow(int level) : base(RtfCnvItemKind.Row) { Items = new List<RtfCnvItem>(); Level = level; }
    }

    class RtfCnvItemCellDef: RtfCnvItem
    {
        public MELVILIA.DocEngine.Shifts Padding = new MELVILIA.DocEngine.Shifts();
        public RtfCellBrdr Borders;
        public int BorderColorNum;
        public int CellX; // -1 - cell not defined
        public bool HMergeFirst;
        public bool HMerge;
        public bool VMergeFirst;
        public bool VMerge;
        public CellVertAlign Valign;
        public int BackColorNum;
        public int LeftBorderWidth;
        public int RightBorderWidth;
        public int TopBorderWidth;
        public int BottomBorderWidth;
        public RtfCnvItemCellDef(int level) : base(RtfCnvItemKind.CellDef) { Level = level; }
    }

    class RtfCnvItemRowDef : RtfCnvItem
    {
        public MELVILIA.DocEngine.Shifts Padding = new MELVILIA.DocEngine.Shifts();
        public bool LockAdd;
        public int RowLeft;
        public bool LastRow;
        public bool RepeatingHeader;

        /// <summary>
        /// Unlike the cell definition, a row definition owns an Items list from the start.
        /// </summary>
        public RtfCnvItemRowDef(int level): base(RtfCnvItemKind.RowDef) { Items = new List<RtfCnvItem>(); Level = level; }
    }


    class RtfCnvItemTable : RtfCnvItem
    {
        public RtfCnvItemTable() : base(RtfCnvItemKind.Table) { }
    }

    class RtfCnvImage : RtfCnvItem
    {
        public byte[] Image;
        public int Left; // -1 - not defined
        public int Width;
        public int ScaleWidth;
        public int Height;
        public int ScaleHeight;
        public System.Drawing.Bitmap Bitmap;
        public bool BelowTheText;
        public ImageTextWrap TextWrapType;
        public int? WrapKind;

        /// <summary>
        /// Левый верхний угол, если начало листа = 0,0
        /// </summary>
        public int Top;

        /// <summary>
        /// Left starts at -1 to mark an unset position, and both scale values start at 100; Width,
        /// Height and Top start at zero.
        /// </summary>
        public RtfCnvImage() : base(RtfCnvItemKind.Image) { Left = -1; ScaleWidth = 100; ScaleHeight = 100; }
    }

    class RtfCnvItemBookmark : RtfCnvItem
    {
        public string Label;
        public RtfCnvItemBookmark() : base(RtfCnvItemKind.Bookmark) { }
    }
}
