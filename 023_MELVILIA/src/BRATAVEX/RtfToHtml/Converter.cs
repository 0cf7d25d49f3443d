/*
 * Converts a parsed RTF tree into a tree of document-engine content items: sections, paragraphs,
 * text runs, data fields, images, tables, headers and footers. Convert walks the tree through
 * R_Convert. R_Convert keeps the current formatting on a stack of FmtProps, cloning the top frame
 * at each group, and dispatches keywords through MAP to handler methods. The handlers queue
 * pending text, paragraphs, cells, and row and cell definitions in the flat _Items list.
 * Paragraph, row and section ends pop those items back out and write them under the container on
 * top of a ZStack, so the order of RTF keywords decides where each item lands. Font, color and
 * list tables are read into fields and looked up while writing, and every twip measure is turned
 * into pixels at the resolution given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;

using Net.Sgoliver.NRtfTree.Core;

using MELVILIA.DocEngine;

namespace BRATAVEX.RtfToHtml
{
    ///<summary>конвертер RTF-&gt;HTML</summary>
    public class Converter : IDisposable
    {
        /// <summary>
        /// Source RTF tree. Convert reads its root children, its encoding, and its font and color
        /// tables.
        /// </summary>
        private RtfTree _Tree;
        /// <summary>
        /// Code page of the document, taken from the tree in Convert and used by ControlSQuoteProc
        /// to turn each \'hh byte into text.
        /// </summary>
        private Encoding _Enc;
        /// <summary>
        /// Font names indexed by the \f number held in RtfCharProps.FonNum. CharFmt falls back to
        /// entry 0 for an index outside the array.
        /// </summary>
        private string[] _FontNames;
        /// <summary>
        /// Color table indexed by the numbers of \cf, \cb, \clcbpat and \brdrcf. It can be null, so
        /// every lookup goes through IsColorIndex or a null test first.
        /// </summary>
        private Color[] _Colors;
        private bool _ForDesigner;
        /// <summary>
        /// Root container that receives the sections. At the end of Convert its left and right
        /// padding are set from the document margins.
        /// </summary>
        private ContentItem _TemplateRoot;
        /// <summary>
        /// Output list of decoded bitmaps shared with the caller. WriteImage stores each image's
        /// position in this list as its BitmapIndex before appending the bitmap.
        /// </summary>
        private List<Bitmap> _ImageStorage;
        /// <summary>
        /// Target dots per inch. TwipsToPxFl divides by 1440 twips per inch and multiplies by this
        /// value.
        /// </summary>
        private int _Resolution;

        /// <summary>
        /// Border side named by the latest \clbrdr* keyword. A following \brdrw width is applied to
        /// this side. It is reset to None whenever FindCurCellDef creates a new cell definition.
        /// </summary>
        private RtfCellBrdr _CellBorder;
        /// <summary>
        /// List definitions built inside the \listtable group. The field stays null until that
        /// group is met, and GetListItem returns null while it is null.
        /// </summary>
        private ListTable _ListTable;
        /// <summary>
        /// List overrides built inside the \listoverridetable group. It is null before that group,
        /// like _ListTable.
        /// </summary>
        private List<ListOverride> _ListOverrideTable;
        /// <summary>
        /// True from the start of a \listoverride group until R_Convert finishes it. While true,
        /// \listid, \listlevel, \leveltext, \ls and \levelstartat write to the last override
        /// instead of the list table or the paragraph.
        /// </summary>
        private bool _InListOverride;

        //костыль для того, чтобы можно было создавать GDI графику
        private Bitmap _Bmp1x1;
        /// <summary>
        /// The 1×1 bitmap gets _Resolution as its dpi, and the Graphics drawn on it is passed to
        /// GraphicsCache.GetFont when GetFontHeight measures fonts for multiple spacing.
        /// </summary>
        private Graphics _Gfx;

        /// <summary>
        /// Nesting depth of the table being read. \itap sets it and \pard resets it to 1. Text,
        /// cell, row and definition items record it when created, and PopItems treats levels 0 and
        /// 1 alike as the top level.
        /// </summary>
        private int _TableLevel;

        private int _ListLevel;
        private int _ListId;

        /// <summary>
        /// Document-wide page size, margins and header/footer offsets in twips. CloseSection uses
        /// them for any section value left at zero, and header or footer groups use them when no
        /// section item is found.
        /// </summary>
        private RtfDocProps _DocProps = new RtfDocProps();
        /// <summary>
        /// Formatting state. Convert pushes the base frame, and each RTF group pushes a clone of
        /// the top and pops it in a finally block, so keywords inside braces change only that
        /// group. Handlers always read and write the frame returned by Peek.
        /// </summary>
        private Stack<FmtProps> _FmtStack = new Stack<FmtProps>();
        /// <summary>
        /// Reused one-byte buffer that ControlSQuoteProc fills with the \'hh value before decoding
        /// it with _Enc.
        /// </summary>
        private byte[] _OneByte = new byte[1];
        private byte[] _FourByte = new byte[4];
        /// <summary>
        /// Working queue of partly converted items: text runs, html text snapshots, images,
        /// bookmarks, paragraphs inside tables, cells, rows, row and cell definitions, and the
        /// section item. Bookmark and field conversion temporarily swap in a fresh list and restore
        /// the saved one afterwards.
        /// </summary>
        private List<RtfCnvItem> _Items = new List<RtfCnvItem>();
        /// <summary>
        /// Headers met since the last section break. CloseSection copies them into the section and
        /// clears this list, and SectProc replaces it with a new list.
        /// </summary>
        private List<Header> _Headers = new List<Header>();
        private List<Footer> _Footers = new List<Footer>();
        /// <summary>
        /// Running list counters keyed by list id. Each ListValue holds the current number of one
        /// level, as updated by UpdateListValues.
        /// </summary>
        private Dictionary<int, List<ListValue>> _ListValues = new Dictionary<int, List<ListValue>>();

        /// <summary>
        /// Stores the inputs, prepares the GDI context used for font measuring and builds the
        /// keyword map. No conversion happens until Convert is called, and Dispose releases the
        /// bitmap and graphics created here.
        /// </summary>
        public Converter(RtfTree tree, ContentItem templateRoot, List<Bitmap> imageStorage, bool forDesigner, int resolution)
        {
            _Tree = tree;
            _ForDesigner = forDesigner;
            _TemplateRoot = templateRoot;
            _ImageStorage = imageStorage;
            _Resolution = resolution;

            _Bmp1x1 = new Bitmap(1, 1);
            _Bmp1x1.SetResolution(resolution, resolution);
            _Gfx = Graphics.FromImage(_Bmp1x1);

            // MAP has to be filled before Convert, because R_Convert looks up every keyword node
            // in it.
            MakeMap();
        }

        public RtfDocProps DocProps 
        {
            get { return _DocProps; }
        }

        public  List<Header> Headers
        {
            get { return _Headers; }
        }

        public  List<Footer> Footers
        {
            get { return _Footers; }
        }

        private static KeyValuePair<string, KeywordsMapItem> MkMAP(RtfKeyword key, KeywordProc proc)
        {
            return new KeyValuePair<string, KeywordsMapItem>(key.ToString(), new KeywordsMapItem(key, proc));
        }

        private KeywordsMap MAP = new KeywordsMap();

        /// <summary>
        /// Maps each keyword name to its enum value and handler. Keys come from the enum's
        /// ToString, so a node key must equal the enum member name exactly. Keywords missing here
        /// are not dispatched: R_Convert only flushes pending text for them, and any parameter they
        /// carry is ignored. A handler's bool result tells R_Convert's group loop whether to keep
        /// reading the siblings that follow.
        /// </summary>
        private void MakeMap()
        {
            MAP = new KeywordsMap()
            {

                { RtfKeyword.paperw.ToString(), new KeywordsMapItem(RtfKeyword.paperw, DocumentProc) },
                { RtfKeyword.paperh.ToString(), new KeywordsMapItem(RtfKeyword.paperh, DocumentProc) },
                { RtfKeyword.margl.ToString(), new KeywordsMapItem(RtfKeyword.margl, DocumentProc) },
                { RtfKeyword.margt.ToString(), new KeywordsMapItem(RtfKeyword.margt, DocumentProc) },
                { RtfKeyword.margr.ToString(), new KeywordsMapItem(RtfKeyword.margr, DocumentProc) },
                { RtfKeyword.margb.ToString(), new KeywordsMapItem(RtfKeyword.margb, DocumentProc) },

                { RtfKeyword.page.ToString(), new KeywordsMapItem(RtfKeyword.page, DocumentProc) }, //spec /page - разрыв страницы
                { RtfKeyword.fonttbl.ToString(), new KeywordsMapItem(RtfKeyword.fonttbl, DocumentProc) }, //спецобработка таблицы шрифтов
                { RtfKeyword.colortbl.ToString(), new KeywordsMapItem(RtfKeyword.colortbl, DocumentProc) }, //спецобработка таблицы цветов
                { RtfKeyword.stylesheet.ToString(), new KeywordsMapItem(RtfKeyword.stylesheet, DocumentProc) },
                { RtfKeyword.lndscpsxn.ToString(), new KeywordsMapItem(RtfKeyword.lndscpsxn, DocumentProc) },

                { RtfKeyword.line.ToString(), new KeywordsMapItem(RtfKeyword.line, TextProc) }, //можно \n
                { RtfKeyword.u.ToString(), new KeywordsMapItem(RtfKeyword.u, TextProc) }, //spec /u-32768, /u1234* - юникод символ 

                { RtfKeyword.tab.ToString(), new KeywordsMapItem(RtfKeyword.tab, TextProc) }, //'\t'

                { RtfKeyword.sect.ToString(), new KeywordsMapItem(RtfKeyword.sect, SectProc) },
                { RtfKeyword.sbknone.ToString(), new KeywordsMapItem(RtfKeyword.sbknone, FormatPropsProc) },
                { RtfKeyword.sbkcol.ToString(), new KeywordsMapItem(RtfKeyword.sbkcol, FormatPropsProc) },
                { RtfKeyword.sbkpage.ToString(), new KeywordsMapItem(RtfKeyword.sbkpage, FormatPropsProc) },
                { RtfKeyword.sbkeven.ToString(), new KeywordsMapItem(RtfKeyword.sbkeven, FormatPropsProc) },
                { RtfKeyword.sbkodd.ToString(), new KeywordsMapItem(RtfKeyword.sbkodd, FormatPropsProc) },

                { RtfKeyword.marglsxn.ToString(), new KeywordsMapItem(RtfKeyword.marglsxn, FormatPropsProc) },
                { RtfKeyword.margrsxn.ToString(), new KeywordsMapItem(RtfKeyword.margrsxn, FormatPropsProc) },
                { RtfKeyword.margtsxn.ToString(), new KeywordsMapItem(RtfKeyword.margtsxn, FormatPropsProc) },
                { RtfKeyword.margbsxn.ToString(), new KeywordsMapItem(RtfKeyword.margbsxn, FormatPropsProc) },
                { RtfKeyword.cols.ToString(), new KeywordsMapItem(RtfKeyword.cols, FormatPropsProc) },
                { RtfKeyword.colsx.ToString(), new KeywordsMapItem(RtfKeyword.colsx, FormatPropsProc) },
                { RtfKeyword.column.ToString(), new KeywordsMapItem(RtfKeyword.column, ColumnProc) },

                { RtfKeyword.pgwsxn.ToString(), new KeywordsMapItem(RtfKeyword.pgwsxn, FormatPropsProc) },
                { RtfKeyword.pghsxn.ToString(), new KeywordsMapItem(RtfKeyword.pghsxn, FormatPropsProc) },

                { RtfKeyword.pard.ToString(), new KeywordsMapItem(RtfKeyword.pard, FormatPropsProc) }, //паграфные свойства сбросить
                { RtfKeyword.itap.ToString(), new KeywordsMapItem(RtfKeyword.itap, FormatPropsProc) }, //isap(n), 0 - не таблица, 1 - таблица, 2+ - уровень вложенности
                { RtfKeyword.plain.ToString(), new KeywordsMapItem(RtfKeyword.plain, FormatPropsProc) }, //символьные свойства сбросить
                { RtfKeyword.par.ToString(), new KeywordsMapItem(RtfKeyword.par, FormatPropsProc) }, //параграф

                { RtfKeyword.b.ToString(), new KeywordsMapItem(RtfKeyword.b, FormatPropsProc) }, 
                { RtfKeyword.f.ToString(), new KeywordsMapItem(RtfKeyword.f, FormatPropsProc) },
                { RtfKeyword.fs.ToString(), new KeywordsMapItem(RtfKeyword.fs, FormatPropsProc) },
                { RtfKeyword.i.ToString(), new KeywordsMapItem(RtfKeyword.i, FormatPropsProc) },
                { RtfKeyword.ul.ToString(), new KeywordsMapItem(RtfKeyword.ul, FormatPropsProc) },
                { RtfKeyword.strike.ToString(), new KeywordsMapItem(RtfKeyword.strike, FormatPropsProc) },

                { RtfKeyword.intbl.ToString(), new KeywordsMapItem(RtfKeyword.intbl, FormatPropsProc) },

                { RtfKeyword.qc.ToString(), new KeywordsMapItem(RtfKeyword.qc, FormatPropsProc) },
                { RtfKeyword.qj.ToString(), new KeywordsMapItem(RtfKeyword.qj, FormatPropsProc) },
                { RtfKeyword.ql.ToString(), new KeywordsMapItem(RtfKeyword.ql, FormatPropsProc) },
                { RtfKeyword.qr.ToString(), new KeywordsMapItem(RtfKeyword.qr, FormatPropsProc) },
                { RtfKeyword.qd.ToString(), new KeywordsMapItem(RtfKeyword.qd, FormatPropsProc) },

                { RtfKeyword.fi.ToString(), new KeywordsMapItem(RtfKeyword.fi, FormatPropsProc) },
                { RtfKeyword.li.ToString(), new KeywordsMapItem(RtfKeyword.li, FormatPropsProc) },
                { RtfKeyword.ri.ToString(), new KeywordsMapItem(RtfKeyword.ri, FormatPropsProc) },

                { RtfKeyword.cf.ToString(), new KeywordsMapItem(RtfKeyword.cf, FormatPropsProc) },
                { RtfKeyword.cb.ToString(), new KeywordsMapItem(RtfKeyword.cb, FormatPropsProc) },

                { RtfKeyword.headery.ToString(), new KeywordsMapItem(RtfKeyword.headery, FormatPropsProc) },
                { RtfKeyword.footery.ToString(), new KeywordsMapItem(RtfKeyword.footery, FormatPropsProc) },

                { RtfKeyword.smult.ToString(), new KeywordsMapItem(RtfKeyword.smult, FormatPropsProc) },
                { RtfKeyword.sb.ToString(), new KeywordsMapItem(RtfKeyword.sb, FormatPropsProc) },
                { RtfKeyword.sa.ToString(), new KeywordsMapItem(RtfKeyword.sa, FormatPropsProc) },

                { RtfKeyword.cell.ToString(), new KeywordsMapItem(RtfKeyword.cell, TableProc) },
                { RtfKeyword.nestcell.ToString(), new KeywordsMapItem(RtfKeyword.nestcell, TableProc) },
                { RtfKeyword.nestrow.ToString(), new KeywordsMapItem(RtfKeyword.nestrow, TableProc) },
                { RtfKeyword.row.ToString(), new KeywordsMapItem(RtfKeyword.row, TableProc) },
                { RtfKeyword.trleft.ToString(), new KeywordsMapItem(RtfKeyword.trleft, TableProc) },
                { RtfKeyword.trhdr.ToString(), new KeywordsMapItem(RtfKeyword.trhdr, TableProc) },
                { RtfKeyword.lastrow.ToString(), new KeywordsMapItem(RtfKeyword.lastrow, TableProc) },

                { RtfKeyword.brdrnil.ToString(), new KeywordsMapItem(RtfKeyword.brdrnil, TableProc) },
                { RtfKeyword.clbrdrb.ToString(), new KeywordsMapItem(RtfKeyword.clbrdrb, TableProc) },
                { RtfKeyword.clbrdrt.ToString(), new KeywordsMapItem(RtfKeyword.clbrdrt, TableProc) },
                { RtfKeyword.clbrdrl.ToString(), new KeywordsMapItem(RtfKeyword.clbrdrl, TableProc) },
                { RtfKeyword.clbrdrr.ToString(), new KeywordsMapItem(RtfKeyword.clbrdrr, TableProc) },
                { RtfKeyword.brdrw.ToString(), new KeywordsMapItem(RtfKeyword.brdrw, TableProc) },

                { RtfKeyword.trpaddl.ToString(), new KeywordsMapItem(RtfKeyword.trpaddl, TableProc) },
                { RtfKeyword.clpadl.ToString(), new KeywordsMapItem(RtfKeyword.clpadl, TableProc) },
                { RtfKeyword.trpaddr.ToString(), new KeywordsMapItem(RtfKeyword.trpaddr, TableProc) },
                { RtfKeyword.clpadr.ToString(), new KeywordsMapItem(RtfKeyword.clpadr, TableProc) },
                { RtfKeyword.trpaddt.ToString(), new KeywordsMapItem(RtfKeyword.trpaddt, TableProc) },
                { RtfKeyword.clpadt.ToString(), new KeywordsMapItem(RtfKeyword.clpadt, TableProc) },
                { RtfKeyword.trpaddb.ToString(), new KeywordsMapItem(RtfKeyword.trpaddb, TableProc) },
                { RtfKeyword.clpadb.ToString(), new KeywordsMapItem(RtfKeyword.clpadb, TableProc) },

                { RtfKeyword.clcbpat.ToString(), new KeywordsMapItem(RtfKeyword.clcbpat, TableProc) },
                { RtfKeyword.brdrcf.ToString(), new KeywordsMapItem(RtfKeyword.brdrcf, TableProc) },

                { RtfKeyword.cellx.ToString(), new KeywordsMapItem(RtfKeyword.cellx, TableProc) },

                { RtfKeyword.clmgf.ToString(), new KeywordsMapItem(RtfKeyword.clmgf, TableProc) },
                { RtfKeyword.clmrg.ToString(), new KeywordsMapItem(RtfKeyword.clmrg, TableProc) },
                { RtfKeyword.clvmgf.ToString(), new KeywordsMapItem(RtfKeyword.clvmgf, TableProc) },
                { RtfKeyword.clvmrg.ToString(), new KeywordsMapItem(RtfKeyword.clvmrg, TableProc) },

                { RtfKeyword.clvertalt.ToString(), new KeywordsMapItem(RtfKeyword.clvertalt, TableProc) }, //вертикальное выравнивание в ячейке
                { RtfKeyword.clvertalc.ToString(), new KeywordsMapItem(RtfKeyword.clvertalc, TableProc) },
                { RtfKeyword.clvertalb.ToString(), new KeywordsMapItem(RtfKeyword.clvertalb, TableProc) },

                { RtfKeyword.shp.ToString(), new KeywordsMapItem(RtfKeyword.shp, ShapeProc) },

                { RtfKeyword.pict.ToString(), new KeywordsMapItem(RtfKeyword.pict, PictProc) },
                { RtfKeyword.txfielddef.ToString(), new KeywordsMapItem(RtfKeyword.txfielddef, TxFieldProc) },
                { RtfKeyword.field.ToString(), new KeywordsMapItem(RtfKeyword.field, FieldProc) },
            
                { RtfKeyword.listlevel.ToString(), new KeywordsMapItem(RtfKeyword.listlevel, ListProc) },
                { RtfKeyword.levelnumbers.ToString(), new KeywordsMapItem(RtfKeyword.levelnumbers, ListProc) },
                { RtfKeyword.listname.ToString(), new KeywordsMapItem(RtfKeyword.listname, ListProc) },
                { RtfKeyword.levelnfc.ToString(), new KeywordsMapItem(RtfKeyword.levelnfc, ListProc) },
                { RtfKeyword.leveltext.ToString(), new KeywordsMapItem(RtfKeyword.leveltext, ListProc) },

                { RtfKeyword.listoverride.ToString(), new KeywordsMapItem(RtfKeyword.listoverride, ListProc) },
                { RtfKeyword.listid.ToString(), new KeywordsMapItem(RtfKeyword.listid, ListProc) },

                { RtfKeyword.ls.ToString(), new KeywordsMapItem(RtfKeyword.ls, ListProc) },
                { RtfKeyword.listtable.ToString(), new KeywordsMapItem(RtfKeyword.listtable, ListProc) },
                { RtfKeyword.list.ToString(), new KeywordsMapItem(RtfKeyword.list, ListProc) },
                { RtfKeyword.listoverridetable.ToString(), new KeywordsMapItem(RtfKeyword.listoverridetable, ListProc) },
                { RtfKeyword.ilvl.ToString(), new KeywordsMapItem(RtfKeyword.ilvl, ListProc) },
                { RtfKeyword.levelstartat.ToString(), new KeywordsMapItem(RtfKeyword.levelstartat, ListProc) },

            };
        }

        /// <summary>
        /// Releases only the GDI objects made in the constructor. The content tree and the bitmaps
        /// added to the image storage stay with the caller.
        /// </summary>
        public void Dispose()
        {
            _Gfx.Dispose();
            _Gfx = null;
            _Bmp1x1.Dispose();
            _Bmp1x1 = null;
        }

        /// <summary>
        /// Runs the whole conversion into _TemplateRoot. The tables are read first, one section is
        /// opened, every root child goes through R_Convert, and then the last open section is
        /// closed and the document margins are applied.
        /// </summary>
        public void Convert()
        {
            // A tree without a root or root children yields no output, and _TemplateRoot is left
            // untouched.
            if (_Tree.RootNode == null || _Tree.RootNode.ChildNodes == null)
            {
                return;
            }

            _Enc = _Tree.GetEncoding();

            // Base formatting frame. Every later Peek relies on at least this frame being on the
            // stack.
            _FmtStack.Push(new FmtProps());

            // Font and color tables must be loaded before traversal, because CharFmt, ForeColor
            // and BackColor index them while items are written.
            _FontNames  = _Tree.GetFontTable();
            _Colors = _Tree.GetColorTable();

            // Fresh header and footer lists, so a second call to Convert does not keep those of a
            // previous run.
            _Headers = new List<Header>();
            _Footers = new List<Footer>();

            bool dummy = false;

            // Top of this stack is the container that receives written paragraphs, tables and
            // breaks. The template root is at the bottom and the current section above it.
            ZStack<ContentItem> tItemStack = new ZStack<ContentItem>();

            tItemStack.Push(_TemplateRoot);

            // Enter _Items первой секцией...
            _Items = new List<RtfCnvItem>() { new RtfCnvItemSect()};

            // First section. The Sect item at the head of _Items collects the section keywords
            // until \sect or the end of Convert closes it, and the matching Section is pushed so
            // body content is written inside it.
            Section rSect = new Section();
            _TemplateRoot.ChildItems.Add(rSect);
            tItemStack.Push(rSect);

            foreach (RtfTreeNode child in _Tree.RootNode.ChildNodes)
            {
                R_Convert(tItemStack, child, ref dummy);
            }

            //Close sections
            foreach(RtfCnvItem item in _Items.ToList())
            {
                // The list is copied because CloseSection pops items out of _Items. Here it closes
                // the section opened by Convert or by the last \sect, popping that Section off
                // tItemStack.
                if (item.Kind == RtfCnvItemKind.Sect) {
                    this.CloseSection(tItemStack, (RtfCnvItemSect)item);
                }
            }


            // Document margins become padding on the root. CloseSection stores each section's own
            // margins relative to these values.
            _TemplateRoot.Padding[BorderSide.Left] = TwipsToPxFl(_DocProps.MargL);
            _TemplateRoot.Padding[BorderSide.Right] = TwipsToPxFl(_DocProps.MargR);
        }

        /// <summary>
        /// Example: at a resolution of 96, 720 twips is (720 / 1440) × 96 = 48 px, and 1440 twips
        /// is 96 px.
        /// </summary>
        public float TwipsToPxFl(float twips)
        {
            return (twips / 1440) * _Resolution;
        }

        private bool R_Convert(ZStack<ContentItem> tItemStack, RtfTreeNode node, ref bool skipNext)
        {
            bool result = true;

            switch (node.NodeType)
            {
                case RtfNodeType.Root:
                    // A root node ends the current text run.
                    PopText();
                    break;
                case RtfNodeType.Keyword:
                    KeywordsMapItem mapItem;
                    // Known keywords go to their handler and the handler's result is passed back.
                    if (MAP.TryGetValue(node.NodeKey, out mapItem))
                    {
                        if (mapItem.Key != RtfKeyword.u) PopText();

                        result = mapItem.Proc(tItemStack, mapItem.Key, node, ref skipNext);
                    }
                    else
                    {
                        // An unmapped keyword is otherwise ignored but still closes the text run.
                        PopText();
                    }
                    break;
                case RtfNodeType.Control:
                    switch (node.NodeKey[0])
                    {
                        // \* starts a destination group. ControlStarProc decides whether the rest
                        // of the group is read.
                        case '*':
                            PopText();
                            result = ControlStarProc(node); 
                            break;
                        case '\'':
                            if (skipNext) skipNext = false;
                            else result = ControlSQuoteProc(node);
                            break;
                        case '\\':
                            // Escaped \\, \{ and \} are text, not syntax.
                            PushText("\\");
                            break;
                        case '{':
                            PushText("{");
                            break;
                        case '}':
                            PushText("}");
                            break;
                        // The non-breaking space \~ is output as an ordinary space.
                        case '~':
                            PushText(" ");
                            break;
                        default:
                            PopText();
                            break;
                    }

                    break;
                case RtfNodeType.Text:
                    if (skipNext)
                    {
                        PushText(node.NodeKey.Substring(1));
                        skipNext = false;
                    }
                    else
                    {
                        PushText(node.NodeKey);
                    }
                    break;
                case RtfNodeType.Group:
                    // The group's content starts with its own copy of the formatting. The finally
                    // block pops it again, so changes made inside the braces are undone at the
                    // closing brace.
                    PopText();
                    _FmtStack.Push(_FmtStack.Peek().Clone());

                    try
                    {
                        bool isHeaderKw = false;
                        bool isFooterKw = false;
                        bool isListOvrKw = false;
                        bool isListLevelKw = false;

                        skipNext = false;

                        if (node.ChildNodes.Count > 0)
                        {
                            RtfTreeNode mainKeyNode = node.ChildNodes[0];

                            // A group whose first keyword is "operator" is skipped whole. It
                            // returns true, so the outer loop goes on, and finally still pops the
                            // frame.
                            if (mainKeyNode.NodeType == RtfNodeType.Keyword && mainKeyNode.NodeKey == "operator")
                            { 
                                return true;
                            }

                            RtfKeyword keyword;
                            // The group's first keyword names its destination and decides the
                            // special handling below.
                            if (mainKeyNode.NodeType == RtfNodeType.Keyword && mainKeyNode.NodeKey.TryParseEnum(out keyword))
                            {
                                switch (keyword)
                                {
                                    case RtfKeyword.header:
                                    case RtfKeyword.headerl:
                                    case RtfKeyword.headerr:
                                    case RtfKeyword.headerf: 
                                        isHeaderKw = true; 
                                        break;
                                    case RtfKeyword.footer:
                                    case RtfKeyword.footerl:
                                    case RtfKeyword.footerr:
                                    case RtfKeyword.footerf: 
                                        isFooterKw = true; 
                                        break;
                                    case RtfKeyword.listtext:
                                    case RtfKeyword.pntext:
                                    case RtfKeyword.nonesttables:
                                        // These groups are skipped whole: list numbers are
                                        // produced by WriteListNumber, and nested tables are read
                                        // from their main form.
                                        return true;
                                    case RtfKeyword.listoverride:
                                        isListOvrKw = true;
                                        // Set before the children run, so the override keywords
                                        // inside are routed to _ListOverrideTable.
                                        _InListOverride = true;
                                    break;
                                    case RtfKeyword.listlevel:
                                        isListLevelKw = true;
                                        break;
                                }
                            }
                        }

                        // Header content must not go into the body. The local stack is replaced by
                        // one holding only the new Header, and its vertical offset comes from the
                        // open section or, when none is found, from the document.
                        if (isHeaderKw)
                        {
                            Header header = new Header();
                            header.Style = new Style();

                            RtfCnvItemSect curSect = FindCurSectDef();

                            if (curSect != null) header.HeaderY = TwipsToPxFl(curSect.Props.HeaderY);
                            else header.HeaderY = TwipsToPxFl(_DocProps.HeaderY);

                            // Only this call's parameter is reassigned, so the caller's stack is
                            // unchanged once the group ends.
                            tItemStack = new ZStack<ContentItem>();
                            tItemStack.Push(header);

                            _Headers.Add(header);
                        }
                        else if (isFooterKw)
                        {
                            Footer footer = new Footer();
                            footer.Style = new Style();

                            RtfCnvItemSect curSect = FindCurSectDef();

                            if (curSect != null) footer.FooterY = TwipsToPxFl(curSect.Props.FooterY);
                            else footer.FooterY = TwipsToPxFl(_DocProps.FooterY);

                            tItemStack = new ZStack<ContentItem>();
                            tItemStack.Push(footer);

                            _Footers.Add(footer);
                        }

                        // Children are converted in order until one handler returns false, meaning
                        // it has consumed or rejected the rest of the group.
                        foreach (RtfTreeNode childNode in node.ChildNodes)
                        {
                            if (!R_Convert(tItemStack, childNode, ref skipNext))
                            {
                                break;
                            }
                        }

                        skipNext = false;

                        if (isListOvrKw)
                        {
                            // End of a \listoverride group. The override's Level count goes up,
                            // routing switches back to the list table, and the character
                            // formatting left in this group's frame becomes the last level
                            // override's Char.
                            _ListOverrideTable.ZLast().Level++;
                            _InListOverride = false;

                            ListLevel lvlItem = _ListOverrideTable.ZLast().ListLevelOverrides.ZLast();
                            if (lvlItem != null)
                            {
                                lvlItem.Char = _FmtStack.Peek().Char; //можно будет переключить на override
                            }
                        }
                        else if (isListLevelKw)
                        {
                            // End of a \listlevel group. The character formatting set inside it,
                            // such as font and size, is kept as the level's Char for drawing the
                            // number.
                            _ListTable.Lists.ZLast().ListLevels.ZLast().Char = _FmtStack.Peek().Char;
                        }

                    }
                    finally
                    {
                        // Text still pending inside the group is flushed with the group's
                        // formatting before its frame is popped. This runs on the early returns
                        // above too.
                        PopText();

                        _FmtStack.Pop();
                    }

                    break;
                case RtfNodeType.None:
                default:
                    break;
            }



            return result;
        }

        /// <summary>
        /// Builds the list table and override table from their keywords and records paragraph list
        /// membership. It returns false for \leveltext, \levelnumbers and \listname, so the rest of
        /// their group is not read again.
        /// </summary>
        private bool ListProc(ZStack<ContentItem> tItemStack, RtfKeyword key, RtfTreeNode node, ref bool skipNext)
        {

            switch (key)
            {
                case RtfKeyword.list:
                    // Each \list group starts a new definition. Later list keywords fill the last
                    // one through ZLast.
                    _ListTable.Lists.Add(new ListTableItem());
                    break;
                case RtfKeyword.listid:
                    // Inside an override, \listid names the list being overridden. Otherwise it is
                    // the list's own id.
                    if (_InListOverride)
                    {
                        _ListOverrideTable.ZLast().ListId = node.Parameter;
                    }
                    else
                    {
                        _ListTable.Lists.ZLast().Id = node.Parameter;
                    }
                    break;
                case RtfKeyword.levelnfc:
                    if (!_InListOverride)
                    {
                        // The \levelnfc number is cast straight to LevelNumberType. Overrides keep
                        // the number format of the base level.
                        _ListTable.Lists.ZLast().ListLevels.ZLast().Numbering = (LevelNumberType)node.Parameter;
                    }
                    break;
                case RtfKeyword.listlevel:
                    // The level keeps a reference to the current frame, which belongs to the
                    // \listlevel group pushed by R_Convert. The \fi and \li keywords that follow
                    // in the group write into that same object, and WriteListNumber later reads
                    // their values from Props.Para.
                    ListLevel lvlItem = new ListLevel();
                    lvlItem.Props = _FmtStack.Peek();

                    if (_InListOverride)
                    {
                        _ListOverrideTable.ZLast().ListLevelOverrides.Add(lvlItem);
                    }
                    else
                    {
                        _ListTable.Lists.ZLast().ListLevels.Add(lvlItem);
                    }
                    break;
                case RtfKeyword.leveltext:
                    // \leveltext is followed in its group by the template text. Every later
                    // sibling is gathered as RTF source.
                    RtfTreeNode nextNode = node.NextSibling;

                    StringBuilder levelTextRtf = new StringBuilder();

                    //Начиная со следующего
                    for(; nextNode != null; nextNode = nextNode.NextSibling)
                    {
                        if (nextNode.NodeType == RtfNodeType.Keyword && nextNode.NodeKey == "u")
                        {
                            levelTextRtf.Append(Encoding.Unicode.GetString(BitConverter.GetBytes((ushort)nextNode.Parameter)));
                        }
                        else
                        {
                            levelTextRtf.Append(nextNode.Rtf);
                        }
                    }

                    ListNumberTemplate template = new ListNumberTemplate();
                    // Trailing ';' and '?' are trimmed and two spaces appended before
                    // ListNumberTemplate parses the text into a format string and the level
                    // numbers it refers to.
                    template.Parse(levelTextRtf.ToString().TrimEnd(new char[] { ';', '?' }) + "  ");

                    if (_InListOverride)
                    {
                         _ListOverrideTable.ZLast().ListLevelOverrides.ZLast().LevelTemplate = template;
                    }
                    else
                    { 
                        _ListTable.Lists.ZLast().ListLevels.ZLast().LevelTemplate = template;
                    }

                    // The siblings were consumed above, so the group loop must not convert them as
                    // body text.
                    return false;

                case RtfKeyword.listoverride:
                    _ListOverrideTable.Add(new ListOverride());
                    break;
                case RtfKeyword.listtable:
                    _ListTable = new ListTable();
                    break;
                case RtfKeyword.listoverridetable:
                    _ListOverrideTable = new List<ListOverride>();
                    break;
                case RtfKeyword.ls:
                    if (_InListOverride)
                    {
                        _ListOverrideTable.ZLast().Id = node.Parameter;
                    }
                    else
                    {
                        // Outside an override, \ls marks the current paragraph as belonging to
                        // that override number. WritePara uses it to add a number.
                        _FmtStack.Peek().Para.ListOverride = node.Parameter;
                    }
                    break;
                case RtfKeyword.ilvl:
                    // \ilvl gives the paragraph's level within its list, used with the \ls number
                    // to pick the ListLevel.
                    _FmtStack.Peek().Para.ListLvl = node.Parameter;
                    break;
                case RtfKeyword.levelstartat:
                    ListLevel listLevel;

                    if (_InListOverride)
                    {
                        // Inside an override, the start value is also written into the base list
                        // with the matching id, at the level whose index is the number of
                        // overrides so far minus one. Example: with two level overrides,
                        // \levelstartat5 sets the base list's level 1 start to 4.
                        ListOverride over = _ListOverrideTable.ZLast();
                        listLevel = over.ListLevelOverrides.ZLast();

                        foreach(var list in _ListTable.Lists)
                        {
                            if (list.Id == over.ListId)
                            {
                                if (over.ListLevelOverrides.Count > 0 && over.ListLevelOverrides.Count <= list.ListLevels.Count)
                                {
                                    list.ListLevels[over.ListLevelOverrides.Count - 1].StartValue = node.Parameter - 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        listLevel = _ListTable.Lists.ZLast().ListLevels.ZLast();
                    }


                    if (listLevel != null)
                    {
                        // One less than the RTF value is stored because UpdateListValues
                        // increments a counter before showing it. Example: \levelstartat1 stores
                        // 0, and the first paragraph of that level shows 1.
                        listLevel.StartValue = node.Parameter - 1;
                    }

                    break;

                // Their groups are skipped: numbers are taken from the \leveltext template and
                // list names are not used.
                case RtfKeyword.levelnumbers: //пропустим их, используем часть leveltext
                case RtfKeyword.listname: //не нужно
                    return false;
            }


            return true;
        }

        #region Text, Para, Table

        // Вставка нового текстового фрагмента из очереди ввода
        // Если невозможно, попрытаться сохранить всю очередь в
        // одном текстовом узле
        private void PopText()
        {
            // Turns the trailing raw text run into an html text item that snapshots the current
            // character formatting. Nothing happens unless the last queued item is a raw text run.
            // Callers flush before any formatting change so each snapshot matches the text it
            // holds.
            if (_Items.Count == 0 || _Items[_Items.Count - 1].Kind != RtfCnvItemKind.Text) return;

            // Запоминаем значения и очищаем очередь
            RtfCnvItemText rtfText = (RtfCnvItemText)_Items[_Items.Count - 1];
            _Items.RemoveAt(_Items.Count - 1);

            // A plain run with no prebuilt content is appended to the previous html text item when
            // neither is a field or hyperlink and that item's props compare equal to the current
            // character props. This keeps one text item per unchanged formatting span.
            if (rtfText.ContentItem == null  && _Items.Count > 0 && _Items[_Items.Count - 1].Kind == RtfCnvItemKind.HtmlText)
            {
                RtfCnvItemHtmlText html = (RtfCnvItemHtmlText)_Items[_Items.Count - 1];

                if (!rtfText.IsField && !rtfText.IsHyperlink && html.IsField == rtfText.IsField && html.IsHyperlink == rtfText.IsHyperlink && html.Props.CompareTo(_FmtStack.Peek().Char) == 0)
                {
                    html.Text.Append(rtfText.Text);
                    return;
                }
            }
            
            // Otherwise a new html text item takes over the run's text, colors, link and field
            // flags, together with a Clone of the current character props, and it records the
            // current table level.
            RtfCnvItemHtmlText textItem =new RtfCnvItemHtmlText(_TableLevel);
            textItem.ForeColorNum = rtfText.ForeColorNum;
            textItem.BackColorNum = rtfText.BackColorNum;
            textItem.Text = rtfText.Text;
            textItem.HRef = rtfText.HRef;
            textItem.ContentItem = rtfText.ContentItem;
            textItem.IsField = rtfText.IsField;
            textItem.IsHyperlink = rtfText.IsHyperlink;
            textItem.Props = _FmtStack.Peek().Char.Clone();
            _Items.Add(textItem);
        }

        //конкатенирует новый текст с цветом шрифта в фоне
        private void PushText(string text)
        {
            RtfCnvItemText txt;
            int curBackColorNum = _FmtStack.Peek().Char.BackColorNum;
            int curColorNum = _FmtStack.Peek().Char.ColorNum;

            // A new raw run starts when the queue does not end with a raw run or when the back or
            // fore color number differs. Example: "ab" in color 2 then "cd" in color 3 yields two
            // runs, while "ab" then "cd" both in color 2 extend one run.
            if (_Items.Count == 0 || _Items[_Items.Count - 1].Kind != RtfCnvItemKind.Text ||
                ((RtfCnvItemText)_Items[_Items.Count - 1]).BackColorNum != curBackColorNum ||
                ((RtfCnvItemText)_Items[_Items.Count - 1]).ForeColorNum != curColorNum)
            {
                txt = new RtfCnvItemText(_TableLevel);
                _Items.Add(txt);
            }
            else
            {
                txt = (RtfCnvItemText)_Items[_Items.Count - 1];
            }


            txt.BackColorNum = curBackColorNum;
            txt.ForeColorNum = curColorNum;
            txt.Text.Append(text);
        }

        /// <summary>
        /// Removes and returns every queued item whose kind shares a flag with kind, keeping their
        /// order. With checkLevel, an item is taken when it and the current level are both below 2,
        /// or when its level equals the current level. Example at level 2: items of levels 0 and 1
        /// stay, items of level 2 are taken.
        /// </summary>
        private List<RtfCnvItem> PopItems(RtfCnvItemKind kind, bool checkLevel = false)
        {
            List<RtfCnvItem> list = new List<RtfCnvItem>();

            bool wasRemoved = true;

            // Items cannot be removed while the foreach runs, so the scan removes one item and
            // restarts until a pass removes nothing.
            while (wasRemoved)
            {
                wasRemoved = false;
                foreach (RtfCnvItem item in _Items)
                {
                    if ((item.Kind & kind) != 0)
                    {
                        if (!checkLevel || item.Level < 2 && _TableLevel < 2 || item.Level == _TableLevel)
                        {
                            list.Add(item);
                            _Items.Remove(item);
                            wasRemoved = true;
                            break;
                        }
                    }
                    if (wasRemoved) break;
                }
            }

            return list;
        }

        private void PopPara(ZStack<ContentItem> tItemStack)
        {
            // Handles \par. The paragraph takes the paragraph and character props in force at the
            // \par, plus every queued text, image and bookmark item at any level.
            RtfCnvItemPara para = new RtfCnvItemPara();
            RtfParaProps pp = _FmtStack.Peek().Para;

            para.Props = pp.Clone();
            para.CharProps = _FmtStack.Peek().Char.Clone();
            para.Items = PopItems(RtfCnvItemKind.Text | RtfCnvItemKind.HtmlText | RtfCnvItemKind.Image | RtfCnvItemKind.Bookmark);

            // A paragraph inside a table is queued at the table level, so the next \cell or
            // \nestcell can take it into the cell.
            if (para.Props.Intbl)
            {
                para.Level = _TableLevel;
                _Items.Add(para);
                return;
            }

            // Outside a table, finished rows are written as a table first, so a table ending just
            // before this paragraph appears above it.
            WriteItemsBlocks(tItemStack);
            WritePara(tItemStack, para, false);
        }

        private void PushCell()
        {
            // Handles \cell and \nestcell. Queued content of the current level becomes one cell,
            // and the paragraph and character props in force are cloned for it.
            RtfCnvItemCell cell = new RtfCnvItemCell(_TableLevel);
            RtfCnvItemRowDef curRowDef = FindCurRowDef(false);


            // checkLevel keeps the content of an inner nested table out of the outer cell until
            // that inner table is wrapped into a Table item one level up.
            cell.Items = PopItems(RtfCnvItemKind.Text | RtfCnvItemKind.HtmlText | RtfCnvItemKind.Para | RtfCnvItemKind.Image | RtfCnvItemKind.Table, true);
            cell.Props = _FmtStack.Peek().Para.Clone();
            cell.Char = _FmtStack.Peek().Char.Clone();

            _Items.Add(cell);

            if (curRowDef != null)
            {
                // After the first cell of a row is closed, later \cellx and \trleft for the same
                // row are ignored. This stops a definition repeated at the row's end from adding
                // cells twice.
                curRowDef.LockAdd = true;
            }
        }

        private void PushRow(ZStack<ContentItem> tItemStack, bool nested = false)
        {
            // Handles \row and \nestrow. The cells of the current level become one row, and the
            // last row definition found at that level is attached to it.
            RtfCnvItemRow row = new RtfCnvItemRow(_TableLevel);
            RtfCnvItemRowDef curRowDef = FindCurRowDef(false);

            row.Items = PopItems(RtfCnvItemKind.Cell, true);

            // уже в конце ячейки найден определение строки
            List<RtfCnvItem> lst = PopItems(RtfCnvItemKind.RowDef, true);
            if (lst != null && lst.Count > 0)
                row.Def = (RtfCnvItemRowDef)lst[lst.Count - 1];



            _Items.Add(row);

            // \lastrow set on this level's definition marks the end of the table.
            if (curRowDef != null && curRowDef.LastRow)
            {
                if (nested)
                {
                    // A nested table is packed into a Table item one level up. The outer \cell
                    // then collects it as cell content.
                    RtfCnvItemTable table = new RtfCnvItemTable();
                    
                    //насколько же ненадежно!!!
                    //почему комбинация lastRow + nestRow
                    //не означает конец таблицы во внешней таблице
                    table.Level = _TableLevel - 1;
                    List<RtfCnvItem> rows = PopItems(RtfCnvItemKind.Row, true);
                    if (rows != null && rows.Count > 0)
                    {
                        table.Items = rows;
                        _Items.Add(table);
                    }
                }
                else
                {
                    // A finished top-level table is written at once into the current container.
                    WriteItemsBlocks(tItemStack);
                }
            }
        }

        private void PushLastRow()
        {
            // \lastrow is recorded on this level's row definition, which is created when missing.
            RtfCnvItemRowDef def = FindCurRowDef(true);
            def.LastRow = true;
        }

        private void PushRowLeft(int left)
        {
            RtfCnvItemRowDef def = FindCurRowDef(true);
            // The left offset is taken only until the first cell of the row is closed.
            if (!def.LockAdd) def.RowLeft = left;
        }


        private void PushRowHeader()
        {
            // Rows flagged by \trhdr become RepeatingHeader rows in WriteTable.
            RtfCnvItemRowDef def = FindCurRowDef(true);
            def.RepeatingHeader = true;
        }

        private RtfCnvItemSect FindCurSectDef()
        {
            // Returns the first section item in the queue, or null while a bookmark or field swaps
            // in a temporary list. Section keywords met then are dropped, except \headery and
            // \footery, which go to the document props.
            RtfCnvItemSect def = null;
            foreach (RtfCnvItem item in _Items)
            {
                if (item.Kind == RtfCnvItemKind.Sect)
                {
                    def = item as RtfCnvItemSect;
                    break;
                }
            }

            return def;
        }

        private RtfCnvItemCellDef FindCurCellDef(bool addNew = true)
        {
            // Returns the first queued cell definition, creating it when addNew is set. Creating
            // one also resets the remembered border side, so a \brdrw cannot apply to a side set
            // for a previous cell.
            RtfCnvItemCellDef def = null;
            foreach (RtfCnvItem item in _Items)
            {
                if (item.Kind == RtfCnvItemKind.CellDef)
                {
                    def = (RtfCnvItemCellDef)item;
                    break;
                }
            }
            if (def == null & addNew)
            {
                def = new RtfCnvItemCellDef(_TableLevel);
                _CellBorder = RtfCellBrdr.None;
                _Items.Add(def);
            }
            return def;
        }

        private RtfCnvItemRowDef FindCurRowDef(bool addNew = true)
        {
            // Only a definition with the current table level counts, so rows of an outer and inner
            // table keep separate definitions.
            RtfCnvItemRowDef def = null;
            foreach (RtfCnvItem item in _Items)
            {
                if (item.Kind == RtfCnvItemKind.RowDef && ((RtfCnvItemRowDef)item).Level == _TableLevel)
                {
                    def = (RtfCnvItemRowDef)item;
                    break;
                }
            }
            if (def == null & addNew)
            {
                def = new RtfCnvItemRowDef(_TableLevel);
                _Items.Add(def);
            }
            return def;
        }

        /// <summary>
        /// Adds a border side to the pending cell definition and remembers it for \brdrw.
        /// </summary>
        private void PushCellBorder(RtfCellBrdr brdr, RtfTreeNode node)
        {
            RtfKeyword parsedKey;
            RtfTreeNode parameterChild = node.NextSibling;

            // A side followed by \brdrnone is not added, so no border is drawn there.
            if (parameterChild != null && parameterChild.NodeType == RtfNodeType.Keyword && parameterChild.NodeKey.TryParseEnum(out parsedKey) && parsedKey == RtfKeyword.brdrnone)
            {
                return;
            }

            RtfCnvItemCellDef def = FindCurCellDef();
            _CellBorder = brdr;
            // Sides are flags and accumulate. \clbrdrl followed by \clbrdrt gives Left | Top.
            def.Borders |= brdr;
        }

        private void PushCellBorderWidth(int width)
        {
            RtfCnvItemCellDef def = FindCurCellDef();
            // The width goes to the side named last. With no side or a combined value nothing is
            // stored, and CellBorders then keeps the default width for that side.
            switch (_CellBorder)
            {
                case RtfCellBrdr.Left:
                    def.LeftBorderWidth = width;
                    break;
                case RtfCellBrdr.Right:
                    def.RightBorderWidth = width;
                    break;
                case RtfCellBrdr.Top:
                    def.TopBorderWidth = width;
                    break;
                case RtfCellBrdr.Bottom:
                    def.BottomBorderWidth = width;
                    break;
                case RtfCellBrdr.Left | RtfCellBrdr.Right:
                    break;

                default:
                    break; //Brdr_ALL не может существовать
            }
        }

        private void PushCellBackColor(int color)
        {
            RtfCnvItemCellDef def = FindCurCellDef();
            def.BackColorNum = color;
        }

        private void PushCellBorderColor(int color)
        {
            RtfCnvItemCellDef def = FindCurCellDef();
            def.BorderColorNum = color;
        }

        private void PushCellVAlign(CellVertAlign al)
        {
            RtfCnvItemCellDef def = FindCurCellDef();
            def.Valign = al;
        }

        private void PushCellHMergeFirst()
        {
            RtfCnvItemCellDef def = FindCurCellDef();
            def.HMergeFirst = true;
        }

        private void PushCellHMerge()
        {
            RtfCnvItemCellDef def = FindCurCellDef();
            def.HMerge = true;
        }

        private void PushCellVMergeFirst()
        {
            RtfCnvItemCellDef def = FindCurCellDef();
            def.VMergeFirst = true;
        }

        private void PushCellVMerge()
        {
            RtfCnvItemCellDef def = FindCurCellDef();
            def.VMerge = true;
        }

        private void PushCellDef(int cellX)
        {
            // \cellx closes the pending cell definition. Its right edge is stored and it is
            // appended to the row definition, unless that row is locked after its first \cell.
            RtfCnvItemRowDef rdef = FindCurRowDef();
            RtfCnvItemCellDef cdef = FindCurCellDef();
            if (!rdef.LockAdd)
            {
                cdef.CellX = cellX;
                rdef.Items.Add(cdef);
            }
            // The pending definition always leaves the queue, so the next cell's keywords start a
            // new one through FindCurCellDef.
            _Items.Remove(cdef);
        }

        private void WriteItemsBlocks(ZStack<ContentItem> tItemStack)
        {
            // Writes every queued row, whatever its level, as one table. An empty list writes
            // nothing.
            List<RtfCnvItem> rows = PopItems(RtfCnvItemKind.Row);
            WriteTable(tItemStack, rows);
        }

        private void WriteText(ContentItem parent, RtfCharProps cp, RtfCnvItemHtmlText textCnvItem)
        {
            // A field result arrives as a prebuilt container. Its children are spliced into the
            // parent instead of wrapping the item again, and a parent without children takes the
            // same list object.
            if (textCnvItem.ContentItem != null)
            {
                if (parent.ChildItems == null)
                {
                    parent.ChildItems = textCnvItem.ContentItem.ChildItems;
                }
                else
                {
                    parent.ChildItems.AddRange(textCnvItem.ContentItem.ChildItems);
                }
                return;
            }

            // Plain text becomes one TextItem, and the run's back and fore colors are applied over
            // the character formatting.
            ContentItem itm = WriteText(parent, cp, textCnvItem.Text, textCnvItem.IsHyperlink, textCnvItem.HRef);

            BackColor(itm, textCnvItem.BackColorNum);
            ForeColor(itm, textCnvItem.ForeColorNum);
        }


        private void WriteText(ContentItem parent, RtfCharProps cp, RtfCnvItemText textCnvItem)
        {
            // Same splicing as above, for raw runs that never went through PopText, such as
            // FieldProc results.
            if (textCnvItem.ContentItem != null)
            {
                if (parent.ChildItems == null)
                {
                    parent.ChildItems = textCnvItem.ContentItem.ChildItems;
                }
                else
                {
                    parent.ChildItems.AddRange(textCnvItem.ContentItem.ChildItems);
                }
                return;
            }

            ContentItem itm = WriteText(parent, cp, textCnvItem.Text, textCnvItem.IsHyperlink, textCnvItem.HRef);

            BackColor(itm, textCnvItem.BackColorNum);
            ForeColor(itm, textCnvItem.ForeColorNum);
        }


        private ContentItem WriteText(ContentItem parent, RtfCharProps cp, StringBuilder text, bool hyperlink, string href)
        {
            // Creates one TextItem holding the whole run as a single Word. The link goes into both
            // HRef and Link, and both stay null for ordinary text.
            if (parent.ChildItems == null)
            {
                parent.ChildItems = new List<ContentItem>();
            }

            TextItem tText = new TextItem(parent);
            parent.ChildItems.Add(tText);

            CharFmt(tText, cp);

            string content = text.ToString();

            tText.Contents = new List<Word>();
            tText.HRef = href;
            tText.Link = href;
            tText.Contents.Add(new Word() { String = content });

            return  tText;
        }

        private void WriteField(ContentItem parent, RtfCharProps cp, RtfCnvItemText txt, bool intoTable)
        {
            // A prebuilt field result is spliced into the parent, as in WriteText.
            if (txt.ContentItem != null)
            {
                if (parent.ChildItems == null)
                {
                    parent.ChildItems = txt.ContentItem.ChildItems;
                }
                else
                {
                    parent.ChildItems.AddRange(txt.ContentItem.ChildItems);
                }
                return;
            }

            // Otherwise the run's text becomes a data field with the run's colors.
            ContentItem itm = WriteField(parent, cp, txt.Text, intoTable);
            
            BackColor(itm, txt.BackColorNum);
            ForeColor(itm, txt.ForeColorNum);
        }


        private void WriteField(ContentItem parent, RtfCharProps cp, RtfCnvItemHtmlText html, bool intoTable)
        {
            // Same as above for html text items, which carry their own char props.
            if (html.ContentItem != null)
            {
                if (parent.ChildItems == null)
                {
                    parent.ChildItems = html.ContentItem.ChildItems;
                }
                else
                {
                    parent.ChildItems.AddRange(html.ContentItem.ChildItems);
                }
                return;
            }

            ContentItem itm = WriteField(parent, cp, html.Text, intoTable);
            BackColor(itm, html.BackColorNum);
            ForeColor(itm, html.ForeColorNum);
        }


        private ContentItem WriteField(ContentItem parent, RtfCharProps cp, StringBuilder text, bool intoTable)
        {
            // Creates a data-field TextItem whose PropName is the field name as written. Its
            // height is the font size cast to float.
            string tag = text.ToString().ToUpper();

            if (parent.ChildItems == null)
            {
                parent.ChildItems = new List<ContentItem>();
            }

            TextItem tText = new TextItem(parent);
            parent.ChildItems.Add(tText);
            CharFmt(tText, cp);

            tText.Height = (float)cp.FonSize;

            string content = text.ToString();

            tText.Contents = new List<Word>();
            tText.IsDataField = true;
            tText.PropName = content;
            tText.Contents.Add(new Word() { String = content });

            return tText;
        }


        private void WriteImage(ContentItem parent, RtfCnvImage img)
        {
            // Adds one image to the parent and its bitmap to the shared storage.
            if (parent.ChildItems == null)
            {
                parent.ChildItems = new List<ContentItem>();
            }

            MELVILIA.DocEngine.Image tImage = new MELVILIA.DocEngine.Image();
            parent.ChildItems.Add(tImage);
            // Size is the twip goal scaled by a percent. Example: \picwgoal1440 with \picscalex50
            // is 720 twips, which is 48 px at 96 dpi. A zero size leaves the engine default.
            if (img.Width != 0) tImage.Width = TwipsToPxFl(img.Width * img.ScaleWidth / 100.0f);
            if (img.Height != 0) tImage.Height = TwipsToPxFl(img.Height * img.ScaleHeight / 100.0f);

            // Shape offsets in twips become the left and top margins. Plain pictures leave them at
            // zero.
            tImage.Margin[BorderSide.Left] = TwipsToPxFl(img.Left);
            tImage.Margin[BorderSide.Top] = TwipsToPxFl(img.Top);

            tImage.Data = img.Image;
            // The index is taken before the bitmap is appended, so it equals the bitmap's position
            // in _ImageStorage.
            tImage.BitmapIndex = _ImageStorage.Count;

            tImage.Wrap = img.TextWrapType;
            tImage.BelowTheText = img.BelowTheText;
            // Only these wrap values set positioning. Any other value leaves the default.
            switch (img.TextWrapType)
            {
                case ImageTextWrap.None:
                    tImage.Positioning = PositionType.InTextFlow;
                    break;
                case ImageTextWrap.WrapAround:
                case ImageTextWrap.WrapThrough:
                    tImage.Positioning = PositionType.TextWrapping;
                    break;
            }

            _ImageStorage.Add(img.Bitmap);
        }



        private ListLevel GetListItem(int listOverride, int ilvl)
        {
            // List levels run from 0 to 8. Any other level has no definition and yields null.
            if (ilvl > 8 || ilvl < 0) return null;

            if (ilvl < 0) ilvl = 0;

            if (_ListOverrideTable == null || _ListTable == null) return null;

            int listId = -1;
            ListLevel ovrLevelItem = null;

            //найти листоверрайд
            foreach (ListOverride over in _ListOverrideTable)
            {
                // No break here, so when several overrides share the id the last one wins. Its
                // list id and its level override at ilvl are kept.
                if (over.Id == listOverride)
                {
                    listId = over.ListId;
                    if (over.ListLevelOverrides.Count > ilvl)
                    {
                        ovrLevelItem = over.ListLevelOverrides[ilvl];
                    }
                }
            }


            // An unknown override number yields null, and no number is written.
            if (listId < 0) return null;

            ListLevel lvlItem = null;
            // The first list with the override's list id is used. A level beyond its defined
            // levels yields null.
            foreach (ListTableItem item in _ListTable.Lists)
            {
                if (item.Id == listId)
                {
                    if (ilvl < item.ListLevels.Count)
                    {
                        lvlItem = item.ListLevels[ilvl];
                    }
                    break;
                }
            }

            if (lvlItem == null) return null;

            // The shared ListLevel object is tagged with its list id, which UpdateListValues uses
            // as the counter key.
            lvlItem.ListId = listId;

            //переопределение текстового формата
            if (ovrLevelItem != null)
            {
                // The override level is attached to the base level. WriteListNumber then prefers
                // its formatting, indents and template.
                lvlItem.Override = ovrLevelItem;
                ovrLevelItem.ListId = listId;
            }
            return lvlItem;
        }

        private void WritePara(ZStack<ContentItem> tItemStack, RtfCnvItemPara para, bool intoTable)
        {
            // Writes one paragraph under the top container. Text, images and bookmarks are written
            // first, then spacing, list number and alignment are applied.
            ContentItem tPara = new ContentItem() { Type = ContentItemType.Para};
            ContentItem parent = tItemStack.Peek();

            if (parent.ChildItems == null)
            {
                parent.ChildItems = new List<ContentItem>();
            }
            parent.ChildItems.Add(tPara);
            tPara.ChildItems = new List<ContentItem>();

            // An empty paragraph gets a single space in its character formatting, so it still has
            // a font to take a line height from.
            if (para.CharProps != null && para.Items.Count == 0)
            {//если параграф пуст
                TextItem tText = new TextItem(tPara);
                CharFmt(tText, para.CharProps);
                tPara.ChildItems.Add(tText);

                // The placeholder's own style is cloned before underline is switched off, so a
                // blank line does not show an underline.
                tText.Style = tText.Style.Clone();
                tText.Style.Underlined = false;
                tText.Contents = new List<Word>()
                {
                    new Word() { String = " "}
                };
            }

            // First-line, left and right indents are twips and become pixels.
            if (para.Props.First != 0) //абзацный отступ
            {
                if (tPara.Style == null) tPara.Style = new Style();

                tPara.Style.ParagraphIndent = TwipsToPxFl(para.Props.First);
            }

            if (para.Props.Left != 0) //абзацный отступ
            {
                tPara.Margin[BorderSide.Left] = TwipsToPxFl(para.Props.Left);
            }

            if (para.Props.Right != 0) //абзацный отступ
            {
                tPara.Margin[BorderSide.Right] = TwipsToPxFl(para.Props.Right);
            }

            foreach (RtfCnvItem item in para.Items)
            {
                switch (item.Kind)
                {
                    case RtfCnvItemKind.Text:
                    { 
                        RtfCnvItemText cnvItem = (RtfCnvItemText)item;
                        // Raw runs, such as fields from TxFieldProc, are written with the current
                        // character formatting. Html text items use the props snapshotted in
                        // PopText.
                        if (cnvItem.IsField) WriteField(tPara, _FmtStack.Peek().Char, cnvItem, intoTable);
                        else WriteText(tPara, _FmtStack.Peek().Char, cnvItem);
                        break;
                    }
                    case RtfCnvItemKind.HtmlText:
                    {
                        RtfCnvItemHtmlText cnvItem = (RtfCnvItemHtmlText)item;
                        if (cnvItem.IsField) { WriteField(tPara, cnvItem.Props, cnvItem, intoTable); }
                        else { WriteText(tPara, cnvItem.Props, cnvItem); }

                        break;
                    }
                    case RtfCnvItemKind.Image:
                    {
                        RtfCnvImage img = (RtfCnvImage)item;
                        WriteImage(tPara, img);
                        break;
                    }
                    case RtfCnvItemKind.Bookmark:
                        // A bookmark only labels the paragraph. When there are several, the last
                        // one wins.
                        tPara.Bookmark = ((RtfCnvItemBookmark)item).Label;
                        break;

                }
            }

            float fontHeight = -1;

            // With multiple spacing the twip value counts in 240ths of a line. Example: \sb360
            // with \smult1 and a 20 px font gives 360 / 240 × 20 = 30 px. A paragraph without
            // sized text gets no space before.
            if (para.Props.Before != 0) //для выравнивания, может похуже, но тоже пойдет
            {
                if (para.Props.SpacingIsMult)
                {
                    fontHeight = GetFontHeight(tPara);
                    if (fontHeight > 0)
                    {
                        tPara.Margin[BorderSide.Top] = (para.Props.Before / 240.0f) * fontHeight;
                    }
                }
                else
                {
                    tPara.Margin[BorderSide.Top] = TwipsToPxFl(para.Props.Before);
                }
            }

            if (para.Props.After != 0) //для выравнивания, может похуже, но тоже пойдет
            {
                if (para.Props.SpacingIsMult)
                {
                    // The font height is measured once and reused for the space after.
                    if (fontHeight < 0) fontHeight = GetFontHeight(tPara);
                    if (fontHeight > 0)
                    {
                        tPara.Margin[BorderSide.Bottom] = (para.Props.After / 240.0f) * fontHeight;
                    }
                }
                else
                {
                    tPara.Margin[BorderSide.Bottom] = TwipsToPxFl(para.Props.After);
                }
            }
            
            if (para.Props.ListOverride > -1)
            {
                // The number is inserted after measuring, so GetFontHeight sees only the
                // paragraph's own text items.
                WriteListNumber(ref para.Props, tPara);
            }

            // Alignment is applied last so it reaches every child, including the inserted number.
            ParaFmt(tPara, para.Props);
        }

        private float GetFontHeight(ContentItem ci)
        {
            float ret = 0;
            // Returns the tallest font height among direct TextItem children that have a font name
            // and size, or 0 when there are none.
            foreach (ContentItem child in ci.ChildItems)
            {
                TextItem textItem = child as TextItem;
                if (textItem != null && textItem.Style != null && textItem.Style.FontName != null && textItem.Style.FontSize > 0)
                {
                    GraphicsCache.ZFont font = GraphicsCache.GetFont(_Gfx, _Resolution, textItem.Style.FontName, textItem.Style.FontSize, textItem.Style.Bold, textItem.Style.Italic, textItem.Style.Underlined, textItem.Style.Strikeout);
                    if (font.FontHeight > ret) ret = font.FontHeight;
                }
            }
            return ret;
        }

        private void UpdateListValues(RtfParaProps paraProps, List<int> places, object[] args)
        {
            // Fills args with one counter value per level referenced by the number template, and
            // advances the counter of the paragraph's own level.
            int listOverride = paraProps.ListOverride;
            ListLevel listLevel = GetListItem(paraProps.ListOverride, paraProps.ListLvl);

            if (listLevel == null) return;

            List<ListValue> lValues;
            // Counters live per list id, so paragraphs of different overrides on the same list
            // share their numbering.
            if (!_ListValues.TryGetValue(listLevel.ListId, out lValues))
            {
                lValues = new List<ListValue>();
                _ListValues.Add(listLevel.ListId, lValues);
            }

             // For an arabic level, every deeper level's counter goes back to its start value.
             // Example: after 1.1 and 1.2, a new level-0 paragraph resets level 1, and the next
             // level-1 item shows 1 again.
             if (listLevel.Numbering == LevelNumberType.nfcArabic)
            {
                foreach (ListValue val in lValues)
                {
                    if (val.ListLvl > paraProps.ListLvl)
                    {
                        ListLevel valLevel = GetListItem(listOverride, val.ListLvl);
                        if (valLevel != null) val.Value = valLevel.StartValue;
                    }
                }
            }

            for (int i = 0; i < places.Count; i++)
            {
                ListValue lVal = null;
                listLevel = GetListItem(listOverride, places[i]);

                if (listLevel == null)
                {
                    // A referenced level without a definition shows as "#".
                    args[i] = "#";
                    continue;
                }
                
                foreach (ListValue val in lValues)
                {
                    if (val.ListLvl == places[i])
                    {
                        lVal = val;
                        break;
                    }
                }

                if (lVal == null)
                {
                    // A level seen for the first time starts at its StartValue, which is one below
                    // the number it shows first.
                    lVal = new ListValue() {ListLvl = places[i]};
                    lVal.Value = listLevel.StartValue;
                    lValues.Add(lVal);
                }

                if (lVal.ListLvl == paraProps.ListLvl)
                {
                    // Only the paragraph's own level advances. Parent levels keep their value, so
                    // 2.3 is followed by 2.4.
                    lVal.Value++;
                }

                // Values below 1 show as 1. A parent level never used yet, with start 0, shows 1
                // instead of 0.
                args[i] = Math.Max(1, lVal.Value);
            }
        }

        private void WriteListNumber(ref RtfParaProps paraProps, ContentItem tItem)
        {
            // Inserts the list number at the front of a paragraph or cell, using the level's
            // template, formatting and indents.
            ListLevel listLevel = GetListItem(paraProps.ListOverride, paraProps.ListLvl);

            if (listLevel != null)
            {
                // Character formatting is taken from the base level, then from the override level
                // when that has its own.
                RtfCharProps charProps = listLevel.Char;

                if (listLevel.Override != null) listLevel = listLevel.Override;

                if (listLevel.Char != null) charProps = listLevel.Char;

                // The level's first-line and left indents replace the paragraph's. The clone is
                // given back through the ref parameter.
                if (listLevel.Props != null)
                {
                    paraProps = paraProps.Clone();
                    paraProps.First = listLevel.Props.Para.First;
                    paraProps.Left = listLevel.Props.Para.Left;
                }

                StringBuilder numText = new StringBuilder();

                ListNumberTemplate template = listLevel.LevelTemplate;

                // One value per level number named by the template, in template order.
                object[] values = new object[template.LevelNumbers.Count];

                UpdateListValues(paraProps, template.LevelNumbers, values);

                // The values fill the template's composite format string. If FormatString were
                // "{0}.{1}." with values 2 and 3 the text would be "2.3.", then two spaces are
                // added.
                numText.AppendFormat(template.FormatString, values);
                numText.Append("  ");

                TextItem numItem = new TextItem(tItem);
                numItem.Contents = new List<MELVILIA.DocEngine.Word>() { new MELVILIA.DocEngine.Word() { String = numText.ToString() } };
                CharFmt(numItem, charProps);
                if (tItem.ChildItems == null) tItem.ChildItems = new List<ContentItem>();
                // Inserted at index 0 so the number comes before the paragraph text.
                tItem.ChildItems.Insert(0, numItem);
                _ListLevel = paraProps.ListLvl;
                _ListId = listLevel.ListId;

            }
        }

        private void FillTableRowCellPos(List<RtfCnvItem> items, List<int> cellsPos)
        {
            // Merges the \cellx right edges of all rows into one ascending list without
            // duplicates. Example: rows with edges 2000,4000 and 3000,4000 give 2000,3000,4000,
            // because 3000 is inserted before the first larger edge and the repeated 4000 is
            // skipped.
            foreach (RtfCnvItemRow row in items)
            {
                if (row.Def != null)
                {
                    foreach (RtfCnvItemCellDef def in row.Def.Items)
                    {
                        bool added = false;
                        for (int i = 0; i < cellsPos.Count; i++)
                        {
                            int clx = cellsPos[i];
                            if (def.CellX == clx)
                            {
                                added = true;
                                break;
                            }
                            else if (def.CellX < clx)
                            {
                                cellsPos.Insert(i, def.CellX);
                                added = true;
                                break;
                            }
                        }
                        if (!added)
                        {
                            cellsPos.Add(def.CellX);
                        }
                    }
                }
            }
        }

        private void WriteTable(ZStack<ContentItem> tItemStack, List<RtfCnvItem> items)
        {
            // Builds a Table on a grid made of every cell edge of all rows. Cells spanning several
            // grid columns, horizontal merges (\clmgf, \clmrg) and vertical merges (\clvmgf,
            // \clvmrg) become ColSpan, RowSpan and Overridden cells.
            List<int> cellsPos = new List<int>();
            List<int> bordersPX = new List<int>();

            if (items == null || items.Count == 0) return;

            FillTableRowCellPos(items, cellsPos);
            foreach (int c in cellsPos)
            {
                // Edges are rounded up to whole pixels for the table width.
                bordersPX.Add((int)Math.Ceiling(TwipsToPxFl(c)));
            }

            Table table = new Table();
            table.ChildItems = new List<ContentItem>();

            ContentItem parentItem = tItemStack.Peek();
            if (parentItem.ChildItems == null) parentItem.ChildItems = new List<ContentItem>();
            parentItem.ChildItems.Add(table);

            // The table is as wide as its rightmost edge.
            if (bordersPX.Count > 0) table.Width = bordersPX.Last();

            table.ColCount = cellsPos.Count;

            // First cell of each vertical merge, keyed by grid column. It persists across rows so
            // later rows can extend the span.
            Dictionary<int, Cell> mergeFirst = new Dictionary<int, Cell>();

            for (int rowNum = 0; rowNum < items.Count; rowNum++)
            {
                RtfCnvItemRow row = (RtfCnvItemRow)items[rowNum];
                RowTemplate trow = new RowTemplate();
                trow.ChildItems = new List<ContentItem>();
                table.ChildItems.Add(trow);

                if (row.Def != null)
                {
                    // The row's left offset comes from \trleft.
                    trow.RowLeft = TwipsToPxFl(row.Def.RowLeft);
                }

                int colNum = 0;
                List<Cell> prevCells = new List<Cell>();
                Cell cellHorzMergeFirst = null;
                Cell cellVertMerge = null;

                if (row.Def != null)
                {
                    trow.RepeatingHeader = row.Def.RepeatingHeader;

                    // Each cell's width is its right edge minus the previous edge, starting from
                    // the row's left offset.
                    float rowLeft = (row.Def == null) ? 0 : row.Def.RowLeft;

                    for (int pos = 0; pos < cellsPos.Count; pos++)
                    {
                        Cell tCell = new Cell(rowNum, pos);
                        // Example: edges 2000 and 3000 with \trleft 0 give widths of 2000 and 1000
                        // twips, or about 133 and 67 px at 96 dpi.
                        tCell.Width = TwipsToPxFl(cellsPos[pos] - rowLeft);

                        trow.ChildItems.Add(tCell);
                        
                        // A row with fewer definitions than grid columns puts a cell spanning all
                        // remaining columns here. The extra grid cells after it are marked as
                        // overridden by it.
                        if (row.Def.Items.Count <= colNum)
                        {
                            tCell.ColSpan = cellsPos.Count - pos;

                            for (int posFwd = pos + 1; posFwd < cellsPos.Count; posFwd++)
                            {
                                Cell tCellFwd = new Cell(rowNum, posFwd);
                                tCellFwd.Width = TwipsToPxFl(cellsPos[posFwd] - rowLeft);
                                tCellFwd.Overridden = true;
                                tCellFwd.OverriddenBy = tCell;

                                rowLeft = cellsPos[posFwd];
                                trow.ChildItems.Add(tCellFwd);
                            }
                            break;
                        }


                        RtfCnvItemCellDef cellDef = (RtfCnvItemCellDef)row.Def.Items[colNum];

                        // A definition whose edge matches this grid edge ends a cell. When it does
                        // not match, the cell spans further and this grid cell waits in prevCells.
                        if (cellDef.CellX == cellsPos[pos])
                        {
                            // Leaving a horizontal merge clears its tracker, and leaving any merge
                            // clears the vertical tracker.
                            if (!cellDef.HMerge) cellHorzMergeFirst = null;
                            if (!cellDef.HMergeFirst && !cellDef.HMerge) cellVertMerge = null;

                            // The cell began at the first waiting grid cell, which gets the
                            // content, and its span grows by the number of columns skipped.
                            // Example: grid 2000,3000,4000 and a cell with edge 4000 starting at
                            // column 1 gains 2 − 1 = 1 column.
                            if (prevCells.Count > 0)
                            {
                                prevCells.Add(tCell);

                                tCell = prevCells[0];

                                if (cellHorzMergeFirst != null)
                                {
                                    cellHorzMergeFirst.ColSpan += pos - tCell.ICol;
                                }
                                else
                                {
                                    tCell.ColSpan += pos - tCell.ICol;
                                }
                            }

                            if (cellDef.VMergeFirst || cellDef.VMerge)
                            {
                                if (cellDef.VMergeFirst)
                                {
                                    // Only the first cell of a horizontal run starts a vertical
                                    // merge for this column.
                                    if (!cellDef.HMerge || cellDef.HMergeFirst)
                                    {
                                        mergeFirst[pos] = tCell;
                                    }
                                }
                                else
                                {
                                    if (cellHorzMergeFirst == null)
                                    {
                                        Cell c1;
                                        if (mergeFirst.TryGetValue(tCell.ICol, out c1))
                                        {
                                            // A continuation extends the first cell only when it
                                            // directly follows the rows already spanned. If the
                                            // first cell at row 0 has RowSpan 1, row 1 passes 1 +
                                            // 0 == 1 and raises it to 2, and row 2 then needs 2 +
                                            // 0 == 2.
                                            if (c1.RowSpan + c1.IRow == rowNum)
                                            {
                                                c1.RowSpan += 1;
                                                cellVertMerge = c1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A cell inside a horizontal run takes the row span of the
                                        // run's first cell.
                                        tCell.RowSpan = cellHorzMergeFirst.RowSpan;
                                    }
                                }

                                // A cell swallowed by a vertical merge keeps no content of its own
                                // and points to the merge's first cell.
                                if (cellVertMerge != null)
                                {
                                    tCell.Overridden = true;
                                    tCell.OverriddenBy = cellVertMerge;
                                }
                            }
                            else
                            {
                                cellVertMerge = null;
                            }

                            if (cellDef.HMergeFirst)
                            {
                                cellHorzMergeFirst = tCell;
                            }
                            else if (cellDef.HMerge)
                            {
                                // A horizontally merged cell widens the run's first cell by one
                                // column and points to it, unless it already points to a vertical
                                // merge.
                                cellHorzMergeFirst.ColSpan++;
                                tCell.Overridden = true;
                                if (tCell.OverriddenBy == null)
                                {
                                    tCell.OverriddenBy = cellHorzMergeFirst;
                                }
                            }

                            // Vertical alignment goes first because CellVAlign replaces the cell's
                            // Style, which would otherwise wipe the paragraph and character
                            // formatting set below.
                            CellVAlign(tCell, cellDef.Valign);

                            bool withNested;

                            RtfCnvItemCell cell = (RtfCnvItemCell) row.Items[colNum];

                            // The grid cell becomes the current container while its queued content
                            // is written into it.
                            tItemStack.Push(tCell);
                            ConvertCellItems(tItemStack, cell, out withNested);
                            if (withNested) trow.WithNestedTable = true;

                            if (cell.Props != null) ParaFmt(tCell, cell.Props);
                            if (cell.Char != null) CharFmt(tCell, cell.Char);

                            // Cell and row paddings are already in pixels, and the larger one wins
                            // on each side.
                            tCell.Padding[BorderSide.Left] = Math.Max(cellDef.Padding[BorderSide.Left], row.Def.Padding[BorderSide.Left]);
                            tCell.Padding[BorderSide.Right] = Math.Max(cellDef.Padding[BorderSide.Right], row.Def.Padding[BorderSide.Right]);
                            tCell.Padding[BorderSide.Top] = Math.Max(cellDef.Padding[BorderSide.Top], row.Def.Padding[BorderSide.Top]);
                            tCell.Padding[BorderSide.Bottom] = Math.Max(cellDef.Padding[BorderSide.Bottom], row.Def.Padding[BorderSide.Bottom]);

                            // Back color number 0 is not applied to cells.
                            if (cellDef.BackColorNum != 0)
                            {
                                int backColor = cellDef.BackColorNum;
                                BackColor(tCell, backColor);
                            }

                            CellBorders(tCell, cellDef);

                            tItemStack.Pop();

                            colNum++;
                            if (prevCells.Count > 0)
                            {
                                // The first waiting cell became the real cell. The others are
                                // marked overridden by it, or by the cell it is merged into.
                                prevCells.RemoveAt(0);
                                foreach (Cell c in prevCells)
                                {
                                    c.Overridden = true;
                                    if (tCell.OverriddenBy != null)
                                    {
                                        c.OverriddenBy = tCell.OverriddenBy;
                                    }
                                    else
                                    {
                                        c.OverriddenBy = tCell;
                                    }
                                }
                                prevCells.Clear();
                            }
                        }
                        else
                        {
                            prevCells.Add(tCell);
                        }

                        // The next grid cell's width is measured from this edge.
                        rowLeft = cellsPos[pos];
                    }
                }
                else //для таблиц без определений
                {
                    // Without a row definition, one cell per queued cell is made with no widths,
                    // spans or borders.
                    colNum = 0;

                    for (; colNum < row.Items.Count; colNum++)
                    {
                        bool withNested;

                        RtfCnvItemCell trowItems = (RtfCnvItemCell) row.Items[colNum];

                        Cell tCell = new Cell(rowNum, colNum);

                        trow.ChildItems.Add(tCell);

                        tItemStack.Push(tCell);
                        ConvertCellItems(tItemStack, trowItems, out withNested);
                        if (withNested) trow.WithNestedTable = true;
                        tItemStack.Pop();

                    }
                }

            }


            float headHeight = -1;

            // Space around the table uses the paragraph spacing in force when the table is
            // written, computed as in WritePara.
            if (_FmtStack.Peek().Para.Before != 0) //для выравнивания, как в WritePara
            {
                if (_FmtStack.Peek().Para.SpacingIsMult)
                {
                    headHeight = GetFontHeight(table);
                    if (headHeight > 0)
                    {
                        table.Margin[BorderSide.Top] = (_FmtStack.Peek().Para.Before / 240.0f) * headHeight;
                    }
                }
                else
                {
                    table.Margin[BorderSide.Top] = TwipsToPxFl(_FmtStack.Peek().Para.Before);
                }
            }

            if (_FmtStack.Peek().Para.After != 0) //для выравнивания, может похуже, но тоже пойдет
            {
                if (_FmtStack.Peek().Para.SpacingIsMult)
                {
                    if (headHeight < 0) headHeight = GetFontHeight(table);
                    if (headHeight > 0)
                    {
                        table.Margin[BorderSide.Bottom] = (_FmtStack.Peek().Para.After / 240.0f) * headHeight;
                    }
                }
                else
                {
                    table.Margin[BorderSide.Bottom] = TwipsToPxFl(_FmtStack.Peek().Para.After);
                }
            }
        }

        private void ConvertCellItems(ZStack<ContentItem> tItemStack, RtfCnvItemCell cell, out bool withNestedTable)
        {
            // Writes a cell's queued items into the cell on top of the stack. withNestedTable
            // tells the caller a table was written inside.
            withNestedTable = false;

            bool hasContent = false;
            ContentItem tItem = null;
            ContentItem dstItem;

            foreach (RtfCnvItem item in cell.Items)
            {
                switch (item.Kind)
                {
                    case RtfCnvItemKind.Text:
                    case  RtfCnvItemKind.HtmlText:
                    { 
                        // The first run of text goes straight into the cell. Text after a
                        // paragraph, image or table is gathered into a new container, and
                        // consecutive text items share it.
                        if (hasContent) //возможно, и не стоит слишком заморачиваться, но
                        {               //при склейке нескольких хтмлтекстов в одной ячейке (а так и бывает
                                        //нарушается равномерное линейное убывание высоты строки;
                                        //поэтому, будем писать последовательность хтмлтекстов в один параграф **

                            if (tItem != null) dstItem = tItem;
                            else
                            {
                                dstItem = new ContentItem();
                                tItem = dstItem;

                                dstItem.Style = new Style();
                                // Only a container started by an html text item gets paragraph
                                // alignment at creation. All containers get the cell's props at
                                // the end.
                                if (item.Kind == RtfCnvItemKind.HtmlText) ParaFmt(dstItem, _FmtStack.Peek().Para);

                                if (tItemStack.Peek().ChildItems == null) tItemStack.Peek().ChildItems = new List<ContentItem>();
                                tItemStack.Peek().ChildItems.Add(dstItem);
                            }
                        }
                        else dstItem = tItemStack.Peek();

                        if (item.Kind == RtfCnvItemKind.Text)
                        {
                            RtfCnvItemText txt = (RtfCnvItemText)item;
                            if (txt.IsField) WriteField(dstItem, _FmtStack.Peek().Char, txt, true);
                            else WriteText(dstItem, _FmtStack.Peek().Char, txt);
                        }
                        else
                        {
                            RtfCnvItemHtmlText html = (RtfCnvItemHtmlText)item;
                            if (html.IsField) WriteField(dstItem, html.Props, html, true);
                            else WriteText(dstItem, html.Props, html);

                        }

                        break;
                    }
                    case RtfCnvItemKind.Image:
                    {
                        WriteImage(tItemStack.Peek(), (RtfCnvImage)item);
                        break;
                    }
                    case RtfCnvItemKind.Para:
                    {
                        WritePara(tItemStack, (RtfCnvItemPara)item, true);
                        break;
                    }
                    case RtfCnvItemKind.Table:
                    {
                        WriteTable(tItemStack, item.Items);
                        withNestedTable = true;
                            
                        break;
                    }
                }

                // Any non-text item closes the text container, so text after it starts a new one.
                if (item.Kind != RtfCnvItemKind.Text && item.Kind != RtfCnvItemKind.HtmlText)
                {
                    hasContent = true;
                    tItem = null;
                }
            }

            // The last text container takes the cell's paragraph props, such as alignment.
            if (hasContent && tItem != null)
            {
                ParaFmt(tItem, cell.Props);
            }

            // A cell whose props name a list override gets a number at the front, as paragraphs
            // do.
            if (cell.Props.ListOverride > -1)
            {
                WriteListNumber(ref cell.Props, tItemStack.Peek());
            }
        }

        #endregion

        #region Keyword to Item Procs

        private delegate void AttrDelegate(string name, string val);

        private  bool ControlStarProc(RtfTreeNode node)
        {
            // Handles \*. It returns true, so the group is read on, only for shape-instance
            // keywords, whose enum values lie from shpinst to shprslt, and for \nesttableprops.
            // Other destinations return false and are skipped, apart from bookmarks.
            if (node.NextSibling == null) return false;

            RtfKeyword parsedKey;

            if (node.NextSibling.NodeType == RtfNodeType.Keyword && node.NextSibling.NodeKey.TryParseEnum(out parsedKey))
            {
                
                if (parsedKey >= RtfKeyword.shpinst && parsedKey <= RtfKeyword.shprslt || parsedKey == RtfKeyword.nesttableprops)
                { 
                    return true; 
                }
                else if (parsedKey == RtfKeyword.bkmkstart)
                {
                    // A bookmark's name is the text after \bkmkstart. It is converted with its own
                    // item list and formatting frame, so the body queue is not touched.
                    RtfTreeNode cur = node.NextSibling.NextSibling;

                    List<RtfCnvItem> savedItems = _Items;
                    _Items = new List<RtfCnvItem>();

                    _FmtStack.Push(_FmtStack.Peek().Clone());

                    ZStack<ContentItem> tItemStack = new ZStack<ContentItem>();

                    ContentItem tItem = new ContentItem();
                    tItemStack.Push(tItem);

                    bool skipNext = false;

                    for (; cur != null; cur = cur.NextSibling)
                    {
                        R_Convert(tItemStack, cur, ref skipNext);
                    }

                    PopText();

                    // The label is the text of the first item left after the flush, expected to be
                    // the html text made by PopText.
                    RtfCnvItemBookmark cnvItem = new RtfCnvItemBookmark() { Label = ((RtfCnvItemHtmlText)_Items[0]).Text.ToString() };

                    _Items = savedItems;
                    _FmtStack.Pop();

                    _Items.Add(cnvItem);

                    // The bookmark item is queued for the next paragraph, and the rest of the
                    // group is not read again.
                    return false;
                }
            }

            return false;
        }

        private bool ControlSQuoteProc(RtfTreeNode node)
        {
            // The parameter is the byte value of \'hh, decoded with the document's code page.
            _OneByte[0] = (byte)node.Parameter;
            PushText(_Enc.GetString(_OneByte));

            return true;
        }

        private bool DocumentProc(ZStack<ContentItem> tItemStack, RtfKeyword key, RtfTreeNode node, ref bool skipNext)
        {
            // Stores document page size and margins in twips, adds page breaks, and returns false
            // for table groups that other code reads.
            bool result = true;

            switch (key)
            {
                case RtfKeyword.paperw:
                    _DocProps.RtfPaperWidth = node.Parameter;
                    break;
                case RtfKeyword.paperh:
                    _DocProps.RtfPaperHeight = node.Parameter;
                    break;

                case RtfKeyword.margl:
                    _DocProps.MargL = node.Parameter;
                    break;
                case RtfKeyword.margt:
                    _DocProps.MargT = node.Parameter;
                    break;
                case RtfKeyword.margr:
                    _DocProps.MargR = node.Parameter;
                    break;
                case RtfKeyword.margb:
                    _DocProps.MargB = node.Parameter;
                    break;

                case RtfKeyword.fonttbl:
                    // Fonts and colors were read from the tree in Convert, so the rest of these
                    // groups is skipped.
                    result = false; //аттрибуты здесь вектор
                    break;
                case RtfKeyword.colortbl:
                    result = false; //аттрибуты здесь матрица треугольная
                    break;
                case RtfKeyword.stylesheet:
                    result = false;
                    break;

                case RtfKeyword.lndscpsxn:
                    // Landscape is only flagged. Page size still comes from \paperw and \paperh.
                    _DocProps.Landscape = true;
                    break;

                case RtfKeyword.page:
                    // The page break goes straight into the current container. Pending text was
                    // flushed by R_Convert but not yet ended as a paragraph.
                    tItemStack.Peek().ChildItems.Add(new ContentItem() { Type = ContentItemType.PageBreak});
                    break;

            }

            return result;
        }

        private bool TextProc(ZStack<ContentItem> tItemStack, RtfKeyword key, RtfTreeNode node, ref bool skipNext)
        {
            bool result = true;

            switch (key)
            {

                case RtfKeyword.line:
                    PushText("\n");
                    break;
                case RtfKeyword.tab:
                    PushText("\t");
                    break;
                case RtfKeyword.u: //unicode
                    PushText(Encoding.Unicode.GetString(BitConverter.GetBytes((ushort)node.Parameter)));

                    // The next text character or \'hh is the fallback for older readers and is
                    // dropped.
                    skipNext = true;
                    break;
            }

            return result;
        }

        private bool SectProc(ZStack<ContentItem> tItemStack, RtfKeyword key, RtfTreeNode node, ref bool skipNext)
        {
            // Handles \sect. The current section is closed and a new Section is opened under the
            // container below it.
            RtfCnvItemSect cnvItem = null;
            foreach (RtfCnvItem item in _Items)
            {
                if (item.Kind == RtfCnvItemKind.Sect)
                {
                    cnvItem = item as RtfCnvItemSect;
                    break;
                }
            }

            // While a temporary list is active no section item exists. A new one is made and
            // nothing is closed.
            if (cnvItem == null)
            {
                cnvItem = new RtfCnvItemSect();
            }
            else
            {
                CloseSection(tItemStack, cnvItem);
            }

            // The queue is cleared and keeps only the section item. After CloseSection flushed
            // text, anything still queued is dropped.
            _Items.Clear();
            _Items.Add(cnvItem);

            // Headers and footers met after \sect belong to the new section.
            _Headers = new List<Header>();
            _Footers = new List<Footer>();


            Section rSect = new Section();
            rSect.Style = new Style();
            rSect.ChildItems = new List<ContentItem>();
            
            // CloseSection popped the previous Section, so the new one is added beside it.
            tItemStack.Peek().ChildItems.Add(rSect);
            tItemStack.Push(rSect);

            return true;
        }

        private void CloseSection(ZStack<ContentItem> tItemStack, RtfCnvItemSect sect)
        {
            // The top of the stack must be the open Section, or the cast fails.
            Section rSect = (Section)tItemStack.Pop();

            // Zero section values fall back to the document values.
            if (sect.Props.Width == 0) sect.Props.Width = _DocProps.PaperWidth;
            if (sect.Props.Height == 0) sect.Props.Height = _DocProps.PaperHeight;

            if (sect.Props.MarginLeft == 0) sect.Props.MarginLeft = _DocProps.MargL;
            if (sect.Props.MarginRight == 0) sect.Props.MarginRight = _DocProps.MargR;
            if (sect.Props.MarginBottom == 0) sect.Props.MarginBottom = _DocProps.MargB;
            if (sect.Props.MarginTop == 0) sect.Props.MarginTop = _DocProps.MargT;

            // The root already has the document margins as padding, so the section adds only the
            // difference. Example: document margin 1440 and section margin 2880 give 96 px at 96
            // dpi.
            if (sect.Props.MarginLeft != 0) rSect.Margin[BorderSide.Left] = TwipsToPxFl(sect.Props.MarginLeft - _DocProps.MargL);
            if (sect.Props.MarginRight != 0) rSect.Margin[BorderSide.Right] = TwipsToPxFl(sect.Props.MarginRight - _DocProps.MargR);

            // A section narrower than the document paper also gets the width difference as extra
            // right margin.
            rSect.Margin[BorderSide.Right] += TwipsToPxFl(_DocProps.PaperWidth - sect.Props.Width);

            rSect.PaperSize.PaperWidth = TwipsToPxFl(sect.Props.Width);
            rSect.PaperSize.PaperHeight = TwipsToPxFl(sect.Props.Height);

            rSect.PaperSize.MarginBottom = TwipsToPxFl(sect.Props.MarginBottom);
            rSect.PaperSize.MarginTop = TwipsToPxFl(sect.Props.MarginTop);
            rSect.PaperSize.MarginLeft = TwipsToPxFl(sect.Props.MarginLeft);
            rSect.PaperSize.MarginRight = TwipsToPxFl(sect.Props.MarginRight);


            // Columns share the text width equally after the gaps. Example: paper 816 px, margins
            // 96 and 96, gap 48 and 2 columns give (816 − 192 − 48) / 2 = 288 px each, at left 0
            // and 336.
            if (sect.Columns > 1)
            {
                rSect.Columns = new ColumnLayout();

                rSect.DistanceBetweenColumns = TwipsToPxFl(sect.DistanceBetweenColumns);

                float left = 0;
                float width = (rSect.PaperSize.PaperWidth - rSect.PaperSize.MarginLeft - rSect.PaperSize.MarginRight - left - rSect.DistanceBetweenColumns * (sect.Columns - 1)) / sect.Columns;

                for (int i = 0; i < sect.Columns; i++)
                {
                    rSect.Columns.Add(left, width);
                    left += width + rSect.DistanceBetweenColumns;
                }

            }

            // The section gets its own copies of the header and footer lists before they are
            // cleared for the next section.
            rSect.Headers = new List<Header>(_Headers);
            rSect.Footers = new List<Footer>(_Footers);

            _Headers.Clear();
            _Footers.Clear();

            // Text left after the last \par at this level is written straight into the section.
            foreach (RtfCnvItemHtmlText tx in PopItems(RtfCnvItemKind.HtmlText, true))
            {
                if (tx.IsField)
                {
                    WriteField(rSect, tx.Props, tx, true);
                }
                else
                {
                    WriteText(rSect, tx.Props, tx);
                }
            }

            // With \sbkpage the section starts on a new page.
            if (sect.Props.Sbk == RtfSbk.Pg)
            {
                rSect.ChildItems.Insert(0, new ContentItem() { Type = ContentItemType.PageBreak });
            }

            // The same section item is reused for the next section after this reset.
            sect.Reset();
        }


        private bool ColumnProc(ZStack<ContentItem> tItemStack, RtfKeyword key, RtfTreeNode node, ref bool skipNext)
        {
            // \column adds a column break to the current container.
            tItemStack.Peek().ChildItems.Add(new ContentItem() { Type = ContentItemType.ColumnBreak });
            return true;
        }

        private bool FormatPropsProc(ZStack<ContentItem> tItemStack, RtfKeyword key, RtfTreeNode node, ref bool skipNext)
        {
            // Applies section, paragraph and character keywords to the current section item or the
            // top formatting frame. It always returns true.
            bool result = true;

            switch (key)
            {
                case RtfKeyword.sbknone:
                    {
                        // Section-break and section-margin keywords are ignored while no section
                        // item is queued.
                        RtfCnvItemSect cnvItem = FindCurSectDef();
                        if (cnvItem != null) cnvItem.Props.Sbk = RtfSbk.Non;
                        break;
                    }
                case RtfKeyword.sbkcol:
                    {
                        RtfCnvItemSect cnvItem = FindCurSectDef();
                        if (cnvItem != null) cnvItem.Props.Sbk = RtfSbk.Col;
                        break;
                    }
                case RtfKeyword.sbkpage:
                    {
                        RtfCnvItemSect cnvItem = FindCurSectDef();
                        if (cnvItem != null) cnvItem.Props.Sbk = RtfSbk.Pg;
                        break;
                    }
                case RtfKeyword.sbkeven:
                    {
                        RtfCnvItemSect cnvItem = FindCurSectDef();
                        if (cnvItem != null) cnvItem.Props.Sbk = RtfSbk.Evn;
                        break;
                    }
                case RtfKeyword.sbkodd:
                    {
                        RtfCnvItemSect cnvItem = FindCurSectDef();
                        if (cnvItem != null) cnvItem.Props.Sbk = RtfSbk.Odd;
                        break;
                    }

                case RtfKeyword.marglsxn:
                    {
                        RtfCnvItemSect cnvItem = FindCurSectDef();
                        if (cnvItem != null) cnvItem.Props.MarginLeft = node.Parameter;
                        break;
                    }
                case RtfKeyword.margrsxn:
                    {
                        RtfCnvItemSect cnvItem = FindCurSectDef();
                        if (cnvItem != null) cnvItem.Props.MarginRight = node.Parameter;
                        break;
                    }
                case RtfKeyword.margbsxn:
                    {
                        RtfCnvItemSect cnvItem = FindCurSectDef();
                        if (cnvItem != null) cnvItem.Props.MarginBottom = node.Parameter;
                        break;
                    }
                case RtfKeyword.margtsxn:
                    {
                        RtfCnvItemSect cnvItem = FindCurSectDef();
                        if (cnvItem != null) cnvItem.Props.MarginTop = node.Parameter;
                        break;
                    }

                case RtfKeyword.pgwsxn:
                    {
                        RtfCnvItemSect cnvItem = FindCurSectDef();
                        if (cnvItem != null) cnvItem.Props.Width = node.Parameter;
                        break;
                    }
                case RtfKeyword.pghsxn:
                    {
                        RtfCnvItemSect cnvItem = FindCurSectDef();
                        if (cnvItem != null) cnvItem.Props.Height = node.Parameter;
                        break;
                    }

                case RtfKeyword.pard:
                    // Paragraph props go back to defaults, and the table level becomes 1 until
                    // \itap or \intbl says otherwise.
                    _FmtStack.Peek().Para.Reset(); //без обработки стилей и пр.
                    _TableLevel = 1;
                    break;
                case RtfKeyword.plain:
                    _FmtStack.Peek().Char.Reset();
                    break;
                case RtfKeyword.par:
                    // \par ends the paragraph with the formatting in force at this point.
                    PopPara(tItemStack);
                    break;
                case RtfKeyword.b:
                    _FmtStack.Peek().Char.Bold = !node.HasParameter;
                    break;
                case RtfKeyword.f:
                    _FmtStack.Peek().Char.FonNum = node.Parameter;
                    break;
                case RtfKeyword.fs:
                    // \fs counts half-points. Example: \fs24 gives 12.0.
                    _FmtStack.Peek().Char.FonSize = node.Parameter / 2.0;
                    break;
                case RtfKeyword.i:
                    _FmtStack.Peek().Char.Italic = !node.HasParameter;
                    break;
                case RtfKeyword.ul:
                    _FmtStack.Peek().Char.Underline = !node.HasParameter;
                    break;
                case RtfKeyword.strike:
                    _FmtStack.Peek().Char.Strikeout = !node.HasParameter;
                    break;
                case RtfKeyword.cf:
                    _FmtStack.Peek().Char.ColorNum = node.Parameter;
                    break;
                case RtfKeyword.cb:
                    // \cb sets the background on both the paragraph and the character props.
                    _FmtStack.Peek().Para.BackColorNum = node.Parameter;
                    _FmtStack.Peek().Char.BackColorNum = node.Parameter;
                    break;
                case RtfKeyword.intbl:
                    // \intbl makes PopPara queue the paragraph for a table cell instead of writing
                    // it.
                    _FmtStack.Peek().Para.Intbl = true;
                    break;
                case RtfKeyword.qc:
                    _FmtStack.Peek().Para.Just = RtfJust.justC;
                    break;
                case RtfKeyword.qj:
                    _FmtStack.Peek().Para.Just = RtfJust.justF;
                    break;
                case RtfKeyword.ql:
                    _FmtStack.Peek().Para.Just = RtfJust.justL;
                    break;
                case RtfKeyword.qr:
                    _FmtStack.Peek().Para.Just = RtfJust.justR;
                    break;
                case RtfKeyword.qd:
                    // \qd is treated like \qj, as justified.
                    _FmtStack.Peek().Para.Just = RtfJust.justF;
                    break;
                case RtfKeyword.fi:
                    // Indents are kept in twips and converted when the paragraph is written.
                    _FmtStack.Peek().Para.First = node.Parameter;
                    break;
                case RtfKeyword.li:
                    _FmtStack.Peek().Para.Left = node.Parameter;
                    break;
                case RtfKeyword.ri:
                    _FmtStack.Peek().Para.Right = node.Parameter;
                    break;
                case RtfKeyword.headery:
                    {
                        RtfCnvItemSect cnvItem = FindCurSectDef();
                        // Header and footer offsets go to the current section, or to the document
                        // when none is queued.
                        if (cnvItem != null) cnvItem.Props.HeaderY = node.Parameter;
                        else _DocProps.HeaderY = node.Parameter;
                        break;
                    }
                case RtfKeyword.footery:
                    {
                        RtfCnvItemSect cnvItem = FindCurSectDef();
                        if (cnvItem != null) cnvItem.Props.FooterY = node.Parameter;
                        else _DocProps.FooterY = node.Parameter;
                        break;
                    }
                case RtfKeyword.sb:
                    _FmtStack.Peek().Para.Before = node.Parameter;
                    break;
                case RtfKeyword.sa:
                    _FmtStack.Peek().Para.After = node.Parameter;
                    break;
                case RtfKeyword.smult:
                    // Only \smult1 turns multiple spacing on. Any other value turns it off.
                    _FmtStack.Peek().Para.SpacingIsMult = node.Parameter == 1;
                    break;
                case RtfKeyword.cols:
                {
                    RtfCnvItemSect cnvItem = FindCurSectDef();
                    if (cnvItem != null) cnvItem.Columns = node.Parameter;
                    break;
                }
                case RtfKeyword.colsx:
                {
                    RtfCnvItemSect cnvItem = FindCurSectDef();
                    if (cnvItem != null) cnvItem.DistanceBetweenColumns = node.Parameter;
                    break;
                }
                case RtfKeyword.itap:
                    // \itap gives the nesting depth directly: 1 for a table and 2 or more for
                    // nested tables.
                    _TableLevel = node.Parameter;
                    break;


            }

            return result;

        }

        private bool TableProc(ZStack<ContentItem> tItemStack, RtfKeyword key, RtfTreeNode node, ref bool skipNext)
        {
            // Turns table keywords into queued cells, rows and pending row and cell definitions.
            // It always returns true.
            bool result = true;

            switch (key)
            {
                case RtfKeyword.cell:
                    PushCell();
                    break;
                case RtfKeyword.nestcell:
                    PushCell();
                    break;
                case RtfKeyword.row:
                    PushRow(tItemStack);
                    break;
                case RtfKeyword.nestrow:
                    PushRow(tItemStack, true);
                    break;
                case RtfKeyword.trleft:
                    PushRowLeft(node.Parameter);
                    break;
                case RtfKeyword.lastrow:
                    PushLastRow();
                    break;
                case RtfKeyword.brdrnil:
                    PushCellBorder(RtfCellBrdr.None, node);
                    break;
                case RtfKeyword.clbrdrb:
                    PushCellBorder(RtfCellBrdr.Bottom, node);
                    break;
                case RtfKeyword.clbrdrt:
                    PushCellBorder(RtfCellBrdr.Top, node);
                    break;
                case RtfKeyword.clbrdrl:
                    PushCellBorder(RtfCellBrdr.Left, node);
                    break;
                case RtfKeyword.clbrdrr:
                    PushCellBorder(RtfCellBrdr.Right, node);
                    break;
                case RtfKeyword.brdrw:
                    PushCellBorderWidth(node.Parameter);
                    break;
                case RtfKeyword.cellx:
                    PushCellDef(node.Parameter);
                    break;
                case RtfKeyword.clmgf:
                    PushCellHMergeFirst();
                    break;
                case RtfKeyword.clmrg:
                    PushCellHMerge();
                    break;
                case RtfKeyword.clvmgf:
                    PushCellVMergeFirst();
                    break;
                case RtfKeyword.clvmrg:
                    PushCellVMerge();
                    break;
                case RtfKeyword.clvertalt:
                    PushCellVAlign(CellVertAlign.Top);
                    break;
                case RtfKeyword.clvertalc:
                    PushCellVAlign(CellVertAlign.Center);
                    break;
                case RtfKeyword.clvertalb:
                    PushCellVAlign(CellVertAlign.Bottom);
                    break;
                case RtfKeyword.clcbpat:
                    PushCellBackColor(node.Parameter);
                    break;
                case RtfKeyword.brdrcf:
                    PushCellBorderColor(node.Parameter);
                    break;
                case RtfKeyword.trpaddl:
                    // \trpadd* gives row-wide padding and \clpad* padding for one cell. WriteTable
                    // uses the larger of the two on each side.
                    PushRowDefCellTopPadding(BorderSide.Left, node.Parameter);
                    break;
                case RtfKeyword.clpadl:
                    PushCellPadding(BorderSide.Left, node.Parameter);
                    break;
                case RtfKeyword.trpaddr:
                    PushRowDefCellTopPadding(BorderSide.Right, node.Parameter);
                    break;
                case RtfKeyword.clpadr:
                    PushCellPadding(BorderSide.Right, node.Parameter);
                    break;
                case RtfKeyword.trpaddt:
                    PushRowDefCellTopPadding(BorderSide.Top, node.Parameter);
                    break;
                case RtfKeyword.clpadt:
                    PushCellPadding(BorderSide.Top, node.Parameter);
                    break;
                case RtfKeyword.trpaddb:
                    PushRowDefCellTopPadding(BorderSide.Bottom, node.Parameter);
                    break;
                case RtfKeyword.clpadb:
                    PushCellPadding(BorderSide.Bottom, node.Parameter);
                    break;
                case RtfKeyword.trhdr:
                    PushRowHeader();
                    break;
                    
                    
                //известные пропуски
                case RtfKeyword.nesttableprops:
                // These keywords do nothing here.
                case RtfKeyword.nonesttables:
                case RtfKeyword.itap:
                case RtfKeyword.acf:
                case RtfKeyword.sect:
                case RtfKeyword.listname:
                case RtfKeyword.fldinst:
                case RtfKeyword.fldrslt:
                    break;

            }
            return result;
        }

        private void PushCellPadding(BorderSide borderSide, int val)
        {
            // Padding is converted to pixels when stored. WriteTable compares it with row padding,
            // which is also in pixels.
            RtfCnvItemCellDef def = FindCurCellDef();
            def.Padding[borderSide] = TwipsToPxFl(val);
        }

        private void PushRowDefCellTopPadding(BorderSide borderSide, int val)
        {
            RtfCnvItemRowDef def = FindCurRowDef();
            def.Padding[borderSide] = TwipsToPxFl(val);
        }

        private Bitmap MetafileToBitmap(Metafile mf)
        {
            // Draws a metafile on a white bitmap scaled by DpiX over the resolution. DpiX cancels
            // out, so the bitmap is Width × 100 / resolution pixels wide. Example: Width 960 at 96
            // dpi gives 1000 px.
            MetafileHeader h_mf = mf.GetMetafileHeader();
            float k = h_mf.DpiX / _Resolution;
            Bitmap bm = new Bitmap((int)((k * mf.Width / h_mf.DpiX) * 100), (int)((k * mf.Height / h_mf.DpiY) * 100));
            using (Graphics g = Graphics.FromImage(bm))
            {
                g.Clear(Color.White);
                g.ScaleTransform(k, k);
                g.DrawImage(mf, 0, 0);
            }
            return bm;
        }

        private void R_FindShapeCoords(RtfTreeNode node, ref int? left, ref int? top, 
            ref int? right, ref int? bottom, ref bool belowTheText, ref int wrap, ref int? wrapKind, ref ZImageFormat ift)
        {
            // Scans a shape group and its nested groups for shape bounds, wrap settings and the
            // picture's blip format. Values found later overwrite earlier ones.
            if (node == null || node.ChildNodes == null) return;

            //видимо, в ряде случаев, координаты задаются во вложенных родительских узлах?
            foreach (RtfTreeNode curChild in node.ChildNodes)
            {
                if (curChild.NodeType == RtfNodeType.Group)
                {
                    if (curChild.FirstChild != null)
                        R_FindShapeCoords(curChild, ref left, ref top, ref right, ref bottom, ref belowTheText, ref wrap, ref wrapKind, ref ift);
                }
                else
                {
                    RtfKeyword key;
                    if (curChild.NodeKey.TryParseEnum(out key))
                    {
                        switch (key)
                        {
                            // Shape bounds are in twips and stay null when absent, so sizes from
                            // the picture itself are used instead.
                            case RtfKeyword.shpleft:
                                left = curChild.Parameter;
                                break;
                            case RtfKeyword.shptop:
                                top = curChild.Parameter;
                                break;
                            case RtfKeyword.shpbottom:
                                bottom = curChild.Parameter;
                                break;
                            case RtfKeyword.shpright:
                                right = curChild.Parameter;
                                break;
                            case RtfKeyword.shpfblwtxt:
                                // Only \shpfblwtxt1 puts the shape behind the text.
                                belowTheText = curChild.Parameter == 1;
                                break;
                            case RtfKeyword.shpwr:
                                wrap = curChild.Parameter;
                                break;
                            case RtfKeyword.shpwrk:
                                wrapKind = curChild.Parameter;
                                break;
                            // The blip keyword picks the decoder. DIB data needs ImageProcessing,
                            // and other formats go through Image.FromStream.
                            case RtfKeyword.pngblip:
                                ift = ZImageFormat.Png;
                                break;
                            case RtfKeyword.jpegblip:
                                ift = ZImageFormat.Jpeg;
                                break;
                            case RtfKeyword.dibitmap:
                                ift = ZImageFormat.DIB;
                                break;
                        }
                    }
                }
            }
        }

        /*Обработка фигур, внедренных в текст*/
        private bool ShapeProc(ZStack<ContentItem> tItemStack, RtfKeyword key, RtfTreeNode node, ref bool skipNext)
        {
            // Handles \shp. It finds the {\*\shpinst} sibling, reads bounds and wrap from it, and
            // finds the \pict inside the shape property named "pib". It decodes that picture and
            // queues it, and returns false because the shape group has been read.
            RtfTreeNode shpInstNode = null, pictNode = null;
            int? left = null, top = null, right = null, bottom = null;
            bool belowTheText = false;
            int wrap = 3;
            int? wrapKind = null;
            ZImageFormat ift = ZImageFormat.Other;
            // The instance group is the sibling whose first child is \* and whose second is
            // \shpinst.
            foreach (RtfTreeNode child in node.ParentNode.ChildNodes)
            {
                if (child.NodeType == RtfNodeType.Group && child.FirstChild != null &&
                    child.FirstChild.NodeType == RtfNodeType.Control && child.FirstChild.NodeKey == "*" &&
                    child.ChildNodes.Count > 1 && child.ChildNodes[1].NodeKey == RtfKeyword.shpinst.ToString())
                {
                    shpInstNode = child;
                    break;
                }
            }

            // A shape without an instance group is skipped with the rest of its group.
            if (shpInstNode == null) return false;

            R_FindShapeCoords(shpInstNode, ref left, ref top, ref right, ref bottom, ref belowTheText, ref wrap, ref wrapKind, ref ift);

            // Properties are groups of {\sp {\sn name}{\sv value}}. The name is kept while
            // scanning the \sp children, so a \sv after {\sn pib} is searched for the \pict.
            foreach (RtfTreeNode curChild in shpInstNode.ChildNodes)
            {
                if (curChild.NodeType == RtfNodeType.Group && curChild.FirstChild != null && curChild.FirstChild.NodeKey == RtfKeyword.sp.ToString())
                {
                    string shpPrName = null;
                    foreach (RtfTreeNode child in curChild.ChildNodes)
                    {
                        if (child.NodeType == RtfNodeType.Group && child.FirstChild != null && child.FirstChild.NodeKey == RtfKeyword.sn.ToString())
                        {
                            foreach (RtfTreeNode gc in child.ChildNodes)
                            {
                                if (gc.NodeType == RtfNodeType.Text)
                                {
                                    shpPrName = gc.NodeKey;
                                    break;
                                }
                            }
                        }

                        if (shpPrName == RtfKeyword.pib.ToString() && child.NodeType == RtfNodeType.Group && child.FirstChild != null && child.FirstChild.NodeKey == RtfKeyword.sv.ToString())
                        {
                            foreach (RtfTreeNode gc in child.ChildNodes)
                            {
                                if (gc.NodeType == RtfNodeType.Group && gc.FirstChild != null && gc.FirstChild.NodeKey == RtfKeyword.pict.ToString())
                                {
                                    pictNode = gc;
                                    break;
                                }
                            }
                            if (pictNode != null) break;
                        }
                        if (pictNode != null) break;
                    }
                    if (pictNode != null) break;
                }
            }

            if (pictNode != null)
            {
                RtfCnvImage img = new RtfCnvImage();

                // Shape bounds win over picture goals. Width is right − left and height is bottom
                // − top, in twips.
                if (left != null) img.Left = left.Value;
                if (left != null && right != null) img.Width = right.Value - left.Value;
                if (top != null && bottom != null) img.Height = bottom.Value - top.Value;
                if (top != null) img.Top = top.Value;
                img.BelowTheText = belowTheText;
                img.TextWrapType = (ImageTextWrap)wrap;
                img.WrapKind = wrapKind;
                img.Level = _TableLevel;
                foreach (RtfTreeNode cChild in pictNode.ChildNodes)
                {
                    if (cChild.NodeType == RtfNodeType.Keyword)
                    {
                        RtfKeyword cKey;
                        if (!cChild.NodeKey.TryParseEnum(out cKey)) continue;
                        switch (cKey)
                        {
                            case RtfKeyword.pichgoal:
                                // Picture goals and scales are used only when the shape bounds for
                                // that axis are missing.
                                if (top.HasValue && bottom.HasValue) continue;
                                img.Height = cChild.Parameter;
                                break;
                            case RtfKeyword.picscaley:
                                if (top.HasValue && bottom.HasValue) continue;
                                img.ScaleHeight = cChild.Parameter;
                                break;
                            case RtfKeyword.picwgoal:
                                if (left.HasValue && right.HasValue) continue;
                                img.Width = cChild.Parameter;
                                break;
                            case RtfKeyword.picscalex:
                                if (left.HasValue && right.HasValue) continue;
                                img.ScaleWidth = cChild.Parameter;
                                break;
                        }
                    }
                    else if (cChild.NodeType == RtfNodeType.Text)
                    {
                        // Hex text is decoded two digits per byte, high digit first. Example: "a3"
                        // gives 0xA3, which is 163.
                        char[] Chars = new char[2];
                        byte[] val = new byte[cChild.NodeKey.Length / 2];
                        int j = 0;
                        using (TextReader tr = new StringReader(cChild.NodeKey))
                        {
                            while (tr.Read(Chars, 0, 2) != 0)
                            {
                                byte res;
                                Chars[0] = char.ToLowerInvariant(Chars[0]);
                                Chars[1] = char.ToLowerInvariant(Chars[1]);
                                if (Chars[1] >= 'a') res = (byte)(10 + Chars[1] - 'a');
                                else res = (byte)(Chars[1] - '0');

                                if (Chars[0] >= 'a') res |= (byte)((10 + Chars[0] - 'a') << 4);
                                else res |= (byte)(((byte)Chars[0] - '0') << 4);

                                val[j] = res;
                                j++;
                            }
                        }

                        try
                        {

                            if (ift == ZImageFormat.DIB)
                            {
                                img.Bitmap = ImageProcessing.DIBToBitmap(val);
                            }
                            else
                            {
                                System.Drawing.Image objImage = System.Drawing.Image.FromStream(new MemoryStream(val));
                                // A metafile is rasterised by MetafileToBitmap and then disposed.
                                // Other formats keep the loaded bitmap.
                                img.Bitmap = objImage is Metafile ? MetafileToBitmap(objImage as Metafile) : objImage as Bitmap;
                                if (objImage is Metafile) objImage.Dispose();
                            }


                            // The raw picture bytes are kept with the bitmap and later written as
                            // the image data.
                            img.Image = val;


                            _Items.Add(img);
                        }
                        catch (ArgumentException)
                        {
                            // Data the platform cannot load becomes a red placeholder of the
                            // shape's size with a text line drawn on it, and the item is still
                            // queued.
                            img.Bitmap = new Bitmap((int)TwipsToPxFl(img.Width), (int)TwipsToPxFl(img.Height));
                            img.Bitmap.SetResolution(_Resolution, _Resolution);

                            using (Graphics g = Graphics.FromImage(img.Bitmap))
                            {
                                g.FillRectangle(Brushes.Red, new Rectangle(0, 0, (int)TwipsToPxFl(img.Width), (int)TwipsToPxFl(img.Height)));

                                using (System.Drawing.Font fnt = new System.Drawing.Font("Arial", 12))
                                {
                                    g.DrawString("Формат зображення не підтримується!", fnt, Brushes.Black, new PointF(0, 0));
                                }

                            }

                            img.Image = val;
                            _Items.Add(img);
                        }
                    }
                }
            }
            return false;
        }

        /*Обработка внедрённых изображений*/
        private bool PictProc(ZStack<ContentItem> tItemStack, RtfKeyword key, RtfTreeNode node, ref bool skipNext)
        {
            // Handles \pict outside shapes. Size, scale and the DIB flag come from the group's
            // keywords, and each hex text node is decoded into the same image object and queued.
            // It returns false so the data is not read again as text.
            RtfTreeNode parent = node.ParentNode;

            RtfCnvImage img = new RtfCnvImage();
            ZImageFormat ift = ZImageFormat.Other;
            if (parent == null) return false;
            // The DIB flag has to come before the hex text to take effect. Size keywords change
            // the same object wherever they appear.
            foreach (RtfTreeNode child in parent.ChildNodes)
            {
                if (child.NodeType == RtfNodeType.Keyword)
                {
                    RtfKeyword cKey;
                    if (!child.NodeKey.TryParseEnum(out cKey)) continue;
                    switch (cKey)
                    {
                        case RtfKeyword.pichgoal:
                            img.Height = child.Parameter;
                            break;
                        case RtfKeyword.picscaley:
                            img.ScaleHeight = child.Parameter;
                            break;
                        case RtfKeyword.picwgoal:
                            img.Width = child.Parameter;
                            break;
                        case RtfKeyword.picscalex:
                            img.ScaleWidth = child.Parameter;
                            break;
                        case RtfKeyword.dibitmap:
                            ift = ZImageFormat.DIB;
                            break;
                    }
                }
                else if (child.NodeType == RtfNodeType.Text)
                {
                    char[] Chars = new char[2];
                    byte[] val = new byte[child.NodeKey.Length / 2];
                    int j = 0;
                    using (TextReader tr = new StringReader(child.NodeKey))
                    {
                        while (tr.Read(Chars, 0, 2) != 0)
                        {
                            byte res;
                            Chars[0] = char.ToLowerInvariant(Chars[0]);
                            Chars[1] = char.ToLowerInvariant(Chars[1]);
                            if (Chars[1] >= 'a') res = (byte)(10 + Chars[1] - 'a');
                            else res = (byte)(Chars[1] - '0');

                            if (Chars[0] >= 'a') res |= (byte)((10 + Chars[0] - 'a') << 4);
                            else res |= (byte)(((byte)Chars[0] - '0') << 4);

                            val[j] = res;
                            j++;
                        }
                    }
                    try
                    {
                        if (ift == ZImageFormat.DIB)
                        {
                            img.Bitmap = ImageProcessing.DIBToBitmap(val);
                        }
                        else
                        {
                            System.Drawing.Image objImage = System.Drawing.Image.FromStream(new MemoryStream(val));
                            img.Bitmap = objImage is Metafile ? MetafileToBitmap(objImage as Metafile) : objImage as Bitmap;
                            if (objImage is Metafile) objImage.Dispose();
                        }
                    }
                    catch (ArgumentException)
                    {
                        // Picture data that cannot be loaded is skipped without a placeholder.
                        continue;
                    }
                    img.Image = val;
                    _Items.Add(img);
                }
            }
            return false;
        }

        /// <summary>
        /// Turns the text of a \txfielddef group into data-field items and follows nested \field
        /// groups and \* destinations inside it. It returns false so the text is not also written
        /// as body text.
        /// </summary>
        private bool TxFieldProc(ZStack<ContentItem> tItemStack, RtfKeyword key, RtfTreeNode node, ref bool skipNext) //свойство тега dataField
        {
            foreach (RtfTreeNode child in node.ParentNode.ChildNodes)
            {
                if (child.NodeType == RtfNodeType.Text && !string.IsNullOrEmpty(child.NodeKey))
                {
                    // The field name lies between '[' and ']', or runs from the start or to the
                    // end when a bracket is missing. "[AB]" gives 3 − 0 = 3 and yields "AB", and
                    // plain "AB" gives 2 − (−1) = 3 and yields "AB". "[A]" gives 2 and is skipped.
                    int strt = child.NodeKey.IndexOf('[');
                    int end = child.NodeKey.IndexOf(']');
                    if (strt < 0) strt = -1;
                    if (end < 0) end = child.NodeKey.Length;

                    if (end - strt > 2) // минимум одна буква
                    {
                        RtfCnvItemText itm = new RtfCnvItemText(_TableLevel);
                        itm.IsField = true;
                        itm.Text.Append(child.NodeKey.Substring(strt + 1, end - strt - 1));
                        itm.ForeColorNum = _FmtStack.Peek().Char.ColorNum;
                        itm.BackColorNum = _FmtStack.Peek().Char.BackColorNum;
                        _Items.Add(itm);
                    }
                }
                else if (child.NodeType == RtfNodeType.Group)
                {
                    foreach (RtfTreeNode y in  child.ChildNodes)
                    {
                        if (y.NodeType == RtfNodeType.Keyword && y.NodeKey == "field")
                        {
                            bool dummy = false;
                            FieldProc(tItemStack, RtfKeyword.field, y, ref dummy);
                            break;
                        }
                        else if (y.NodeType == RtfNodeType.Control && y.NodeKey == "*")
                        {
                            ControlStarProc(y);
                        }
                    }
                }

            }
            return false;
        }


        private bool FieldProc(ZStack<ContentItem> tItemStack, RtfKeyword key, RtfTreeNode node, ref bool skipNext)
        {
            string href = null;
            ContentItem cnt = null;

            // Handles \field. The first subgroup that yields content through R_FindField, whether
            // the result text or a page placeholder, becomes one queued text item. A link found in
            // the instructions is attached to it.
            foreach (RtfTreeNode child in node.ParentNode.ChildNodes)
            {
                if (child.NodeType == RtfNodeType.Group)
                {
                    R_FindField(child, ref href, ref cnt);
                    if (cnt != null) break;
                }
            }

            if (cnt != null)
            {
                RtfCnvItemText itm = new RtfCnvItemText(_TableLevel);
                if (!string.IsNullOrEmpty(href))
                {
                    itm.IsHyperlink = true;
                    itm.HRef = href;
                }

                itm.ContentItem = cnt;

                // A result whose first child is a data field makes the whole item a field.
                if (cnt.ChildItems != null && cnt.ChildItems.Count > 0 && cnt.ChildItems[0].Type == ContentItemType.Text)
                {
                    TextItem txt = (TextItem)cnt.ChildItems[0];
                    if (txt.IsDataField) itm.IsField = true;

                    txt.HRef = href;
                }

                _Items.Add(itm);
            }

            return false;
        }

        private void R_FindField(RtfTreeNode node, ref string href, ref ContentItem textItem)
        {
            // Searches a field group depth-first. \fldinst may set href or make a page-number
            // placeholder, and \fldrslt converts the visible result. Either of these ends the
            // search.
            foreach (RtfTreeNode childNode in node.ChildNodes)
            {
                if (childNode.NodeType == RtfNodeType.Group)
                {
                    R_FindField(childNode, ref href, ref textItem);
                }
                else if (childNode.NodeType == RtfNodeType.Keyword)
                {
                    RtfKeyword keyFld;
                    if (!childNode.NodeKey.TryParseEnum(out keyFld)) continue;


                    switch (keyFld)
                    {
                        case RtfKeyword.fldrslt:
                        {
                            // The result is converted with a temporary item list, formatting frame
                            // and container, so the body queue stays as it was.
                            _FmtStack.Push(_FmtStack.Peek().Clone());

                            bool dummy = false;
                            List<RtfCnvItem> savedItems = _Items;
                            _Items = new List<RtfCnvItem>();
                            textItem = new ContentItem() { Type = ContentItemType.Text};
                            textItem.ChildItems = new List<ContentItem>();
                            textItem.Style = new Style();

                            // The result container takes the alignment in force at the field.
                            ParaFmt(textItem, _FmtStack.Peek().Para);

                            ZStack<ContentItem> tmpStack = new ZStack<ContentItem>();
                            tmpStack.Push(textItem);

                            for (RtfTreeNode rtfResult = childNode.NextSibling; rtfResult != null; rtfResult = rtfResult.NextSibling)
                            {
                                R_Convert(tmpStack, rtfResult, ref dummy);
                            }

                            PopText();

                            //можно ли тоже сделать интерфейс IHTMLText и также применять выравнивание в ячейках таблицы?
                            foreach (RtfCnvItem rtfItem in _Items)
                            {
                                // Only text items are written into the result. Other kinds
                                // collected in the temporary list are left out.
                                if (rtfItem.Kind == RtfCnvItemKind.Text)
                                {
                                    RtfCnvItemText itm = (RtfCnvItemText) rtfItem;
                                    WriteText(textItem, _FmtStack.Peek().Char, itm);
                                }
                                else if (rtfItem.Kind == RtfCnvItemKind.HtmlText)
                                {
                                    RtfCnvItemHtmlText itm = (RtfCnvItemHtmlText) rtfItem;
                                    WriteText(textItem, itm.Props, itm);
                                }
                            }

                            tmpStack.Pop();

                            // Restores the saved queue and formatting, whatever the result
                            // contained.
                            _Items = savedItems;
                            _FmtStack.Pop();

                            return;
                        }

                        case RtfKeyword.fldinst:
                        {
                            // The instruction text is in the group after \fldinst. Its text nodes
                            // are checked one by one.
                            if (childNode.NextSibling != null && childNode.NextSibling.NodeType == RtfNodeType.Group)
                            {
                                bool pageFld = false;
                                bool numPagesFld = false;

                                foreach (RtfTreeNode fldInstProp in childNode.NextSibling.ChildNodes)
                                {
                                    if (fldInstProp.NodeType == RtfNodeType.Text)
                                    {
                                        string prop = fldInstProp.NodeKey.Trim();
                                        switch (prop)
                                        {
                                            // PAGE and NUMPAGES become page-number and page-count
                                            // placeholders below.
                                            case "PAGE":
                                                pageFld = true;
                                                break;

                                            case "NUMPAGES":
                                                numPagesFld = true;
                                                break;

                                            case "HYPERLINK":
                                            {
                                                // When HYPERLINK stands alone, the link is the text
                                                // of the nodes after it, converted with a temporary
                                                // queue. The text of the first item left is taken.
                                                RtfTreeNode curNode = fldInstProp.NextSibling;

                                                List<RtfCnvItem> savedItems = _Items;
                                                _Items = new List<RtfCnvItem>();

                                                _FmtStack.Push(_FmtStack.Peek().Clone());
                                                ContentItem tItem = new ContentItem();

                                                ZStack<ContentItem> tItemStack = new ZStack<ContentItem>();
                                                tItemStack.Push(tItem);

                                                bool skipNext = false;

                                                for (; curNode != null; curNode = curNode.NextSibling)
                                                {
                                                    R_Convert(tItemStack, curNode, ref skipNext);
                                                }

                                                PopText();

                                                href = ((RtfCnvItemHtmlText) _Items[0]).Text.ToString();

                                                _FmtStack.Pop();
                                                _Items = savedItems;

                                                break;
                                            }
                                            default:
                                            {
                                                // A quoted target in the same text node becomes the
                                                // link. Example: HYPERLINK "x.y" has its first quote
                                                // at index 10, so start is 11; the closing quote is
                                                // at 14, so end is 13, and the link is Substring(11,
                                                // 3), which is "x.y".
                                                if (prop.StartsWith("HYPERLINK"))
                                                {
                                                    int start = prop.IndexOf('\"');
                                                    start++;

                                                    if (start > 0 && start < prop.Length - 1)
                                                    {
                                                        int end = prop.IndexOf('\"', start + 1);
                                                        end--;
                                                        if (end > 0 && end > start)
                                                        {
                                                            href = prop.Substring(start, end - start + 1);

                                                            // The remaining instruction nodes are run through
                                                            // the converter with a temporary queue and frame, so
                                                            // their text does not reach the body.
                                                            RtfTreeNode curNode = fldInstProp.NextSibling;

                                                            List<RtfCnvItem> savedItems = _Items;
                                                            _Items = new List<RtfCnvItem>();

                                                            _FmtStack.Push(_FmtStack.Peek().Clone());
                                                            ContentItem tItem = new ContentItem();

                                                            ZStack<ContentItem> tItemStack = new ZStack<ContentItem>();
                                                            tItemStack.Push(tItem);

                                                            bool skipNext = false;

                                                            for (; curNode != null; curNode = curNode.NextSibling)
                                                            {
                                                                R_Convert(tItemStack, curNode, ref skipNext);
                                                            }

                                                            PopText();

                                                            _FmtStack.Pop();
                                                            _Items = savedItems;
                                                        }
                                                    }
                                                }
                                            }
                                        break;
                                        }
                                    }
                                }

                                // The page field becomes a data field whose text is replaced when
                                // pages are laid out. The two flags say which count to show.
                                if (pageFld | numPagesFld) //page number 
                                {
                                    textItem = new ContentItem();
                                        TextItem tText = new TextItem(textItem);
                                        textItem.ChildItems = new List<ContentItem>() {tText};
                                        CharFmt(tText, _FmtStack.Peek().Char);
                                        tText.IsDataField = true;
                                        tText.PropName = "-"; //какое-то мусорное значение
                                        tText.Contents = new List<Word>()
                                            {new Word() {String = "-"}}; //какое-то мусорное значение
                                        tText.IsPageNumberField = pageFld;
                                    tText.IsPageCountField = numPagesFld;

                                    return;
                                }


                            }
                            break;
                        }
                    }
                }
            }
        }

        private void CharFmt(ContentItem tText, RtfCharProps cp)
        {
            // Applies the font, size, bold, italic, underline, strikeout and text color of the
            // char props to the item's style, creating the style when missing.
            if (tText.Style == null)
            {
                tText.Style = new Style();
            }

            // A font number outside the table uses the first font.
            if (cp.FonNum < 0 || cp.FonNum >= _FontNames.Length)
            {
                tText.Style.FontName = _FontNames[0]; //ошибочный шрифт, ставим по умолчанию (в первом)
            }
            else
            {
                tText.Style.FontName = _FontNames[cp.FonNum];
            }
            tText.Style.FontSize = (float)cp.FonSize;
            tText.Style.Bold = cp.Bold;
            tText.Style.Underlined = cp.Underline;
            tText.Style.Strikeout = cp.Strikeout;
            tText.Style.Italic = cp.Italic;

            // Color 0 leaves the fore color unchanged.
            if (_Colors != null && cp.ColorNum > 0 && cp.ColorNum < _Colors.Length)
            {
                tText.Style.ForeColor = _Colors[cp.ColorNum];
            }
        }

        private void ForeColor(ContentItem tItem, int colorNum)
        {
            if (tItem.Style == null)
            {
                tItem.Style = new Style();
            }

            // Invalid indexes and pure black (0,0,0) leave the style as it is.
            if (!IsColorIndex(colorNum)) return;

            if (_Colors[colorNum].R == 0 && _Colors[colorNum].G == 0 && _Colors[colorNum].B == 0) return;
            tItem.Style.ForeColor =  _Colors[colorNum];
        }

        private void BackColor(ContentItem tItem, int colorNum)
        {
            if (tItem.Style == null)
            {
                tItem.Style = new Style();
            }

            if (!IsColorIndex(colorNum)) return;

            if (_Colors[colorNum].R == 0 && _Colors[colorNum].G == 0 && _Colors[colorNum].B == 0) return;
            tItem.Style.BackColor =  _Colors[colorNum];
        }

        private void BorderColor(ContentItem tItem, int colorNum)
        {
            if (!IsColorIndex(colorNum)) return;

            tItem.Borders.Color = _Colors[colorNum];
        }

        private bool IsColorIndex(int colorNum)
        {
            // True only when the color table exists and the index lies within it.
            return _Colors != null && colorNum >= 0 && colorNum < _Colors.Length;
        }


        private void ParaFmt(ContentItem tItem, RtfParaProps pp)
        {
            if (tItem.Style == null)
            {
                tItem.Style = new Style();
            }

            // Alignment values other than these four leave the style's alignment unchanged.
            switch (pp.Just)
            {
                case RtfJust.justC:
                    tItem.Style.HorisontalAlignment = Alignment.Center;
                    break;
                case RtfJust.justF:
                    tItem.Style.HorisontalAlignment = Alignment.Justify;
                    break;
                case RtfJust.justL:
                    tItem.Style.HorisontalAlignment = Alignment.Left;
                    break;
                case RtfJust.justR:
                    tItem.Style.HorisontalAlignment = Alignment.Right;
                    break;
            }

            // Children that already have a style get the same alignment, so text added before this
            // call lines up with its container.
            if (tItem.ChildItems != null) 
            {
                foreach (ContentItem child in tItem.ChildItems)
                {
                    if (child.Style != null)
                    {
                        child.Style.HorisontalAlignment = tItem.Style.HorisontalAlignment;
                    }
                }
            }

        }


        private void CellBorders(ContentItem cell, RtfCnvItemCellDef colDef)
        {
            // Each side flag from \clbrdr* turns the border on. A width from \brdrw is converted
            // when one was given, and otherwise the engine default stays.
            if ((colDef.Borders & RtfCellBrdr.Left) != 0)
            {
                cell.Borders[BorderSide.Left] = true;

                if (colDef.LeftBorderWidth > 0)
                {
                    cell.BorderWidths[BorderSide.Left] = TwipsToPxFl(colDef.LeftBorderWidth);
                }
            }
            if ((colDef.Borders & RtfCellBrdr.Right) != 0)
            {
                cell.Borders[BorderSide.Right] = true;
                if (colDef.RightBorderWidth > 0)
                {
                    cell.BorderWidths[BorderSide.Right] = TwipsToPxFl(colDef.RightBorderWidth);
                }
            }
            if ((colDef.Borders & RtfCellBrdr.Top) != 0)
            {
                cell.Borders[BorderSide.Top] = true;
                if (colDef.TopBorderWidth > 0)
                {
                    cell.BorderWidths[BorderSide.Top] = TwipsToPxFl(colDef.TopBorderWidth);
                }
            }
            if ((colDef.Borders & RtfCellBrdr.Bottom) != 0)
            {
                cell.Borders[BorderSide.Bottom] = true;
                if (colDef.BottomBorderWidth > 0)
                {
                    cell.BorderWidths[BorderSide.Bottom] = TwipsToPxFl(colDef.BottomBorderWidth);
                }
            }
            // Border color 0 is not applied, and an index outside the table is ignored.
            if (colDef.BorderColorNum != 0)
            {
                BorderColor(cell, colDef.BorderColorNum);
            }
        }

        private void CellVAlign(Cell c, CellVertAlign al)
        {
            // The cell's style is replaced, so this has to run before any other formatting of the
            // cell.
            c.Style = new Style();

            switch (al)
            {
                case CellVertAlign.Bottom:
                    c.Style.VerticalAlignment = Alignment.Bottom;
                    break;
                case CellVertAlign.Center:
                    c.Style.VerticalAlignment = Alignment.Middle;
                    break;
                case CellVertAlign.Top:
                    c.Style.VerticalAlignment = Alignment.Top;
                    break;
            }
        }


        #endregion

        #region Context Classes

        /// <summary>
        /// One formatting frame: character props and paragraph props, cloned as a pair when a group
        /// starts.
        /// </summary>
        public class FmtProps
        {
            public RtfCharProps Char = new RtfCharProps();
            public RtfParaProps Para = new RtfParaProps();

            /// <summary>
            /// Both parts are cloned, so changes inside a group do not reach the outer frame.
            /// </summary>
            public FmtProps Clone()
            {
                FmtProps ps = new FmtProps();
                ps.Char = Char.Clone();
                ps.Para = Para.Clone();
                return ps;
            }
        }
        #endregion
    }
}
