/*
 * Builds a layout template from RTF text. The RTF is parsed into a tree and converted into a
 * ContentItem tree plus a list of bitmaps, and the page size and margins are turned from twips
 * into device units at the given resolution. Contextualize then walks the body, headers and
 * footers. On the way it splits text into words, collects data-field bindings, inserts barcode
 * images, marks dynamic table rows with their table number and fades header and footer images.
 * Header and footer rows of vertical tables are then split so that |name| markers become data
 * fields. The template owns the bitmaps in _Images and BarcodeImages and releases them in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Net.Sgoliver.NRtfTree.Core;
using BRATAVEX.RtfToHtml;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.DocEngine;
using MELVILIA.Report;
using MELVILIA.Report.Info;
using Image = MELVILIA.DocEngine.Image;

namespace MELVILIA.DocEngine;

[LightweightSerializable]
public class Template : IDisposable
{
    /// <summary>
    /// Bitmaps filled by the Converter and addressed by Image.BitmapIndex. Header and footer images
    /// only append here or replace an entry in place, so indexes that were already handed out stay
    /// valid.
    /// </summary>
    private readonly List<Bitmap> _Images = new List<Bitmap>();
    /// <summary>
    /// Supplies property metadata, table indexes and extended properties by field name, and the
    /// CharCode and Guid copied in the constructor.
    /// </summary>
    private readonly FormattedValuesProviderBase _DataProvider;

    public ContentItem Root { get; set; }

    public string Charcode { get; set; }

    public string Guid { get; set; }

    public string Uid
    {
        // Falls back to Charcode when Guid is null or empty.
        get
        {
            if (!string.IsNullOrEmpty(Guid))
            {
                return Guid;
            }

            return Charcode;
        }
    }

    public int Resolution { get; }

    /// <summary>
    /// Paper height minus the top and bottom margins, in device units.
    /// </summary>
    public int PaperHeightClear { get; }

    public int PaperWidth { get; }

    public int PaperHeight { get; }

    public Shifts PageMargins { get; }

    /// <summary>
    /// Every table met by Contextualize, including those in headers and footers. A nested table is
    /// added while its outer table's cells are walked, so it comes before the outer table.
    /// </summary>
    public List<Table> Tables { get; } = new List<Table>();

    /// <summary>
    /// Template-level bindings: fields outside tables, plus table-cell fields that the table's own
    /// provider cannot resolve but the main provider can.
    /// </summary>
    public List<DataContext.DataContextItem> DataBindings { get; } = new List<DataContext.DataContextItem>();

    public List<Image> BarcodeImages { get; } = new List<Image>();

    private Template(TextReader reader, FormattedValuesProviderBase dataProvider, int resolution)
    {
        _DataProvider = dataProvider;
        Charcode = _DataProvider.CharCode;
        Guid = _DataProvider.Guid;
        RtfTree val = new RtfTree();
        val.LoadRtfFromReader(reader);
        Root = new ContentItem();
        Root.Style = new Style();
        Root.ChildItems = new List<ContentItem>();

        // The converter must stay alive until headers and footers are contextualized, because they
        // are read from it. Its DocProps values are in twips.
        using (Converter converter = new Converter(val, Root, _Images, forDesigner: false, resolution))
        {
            converter.Convert();
            Resolution = resolution;
            PaperHeightClear = GetPoints(converter.DocProps.PaperHeight - converter.DocProps.MargB - converter.DocProps.MargT);
            PaperWidth = GetPoints(converter.DocProps.PaperWidth);
            PaperHeight = GetPoints(converter.DocProps.PaperHeight);
            PageMargins = new Shifts
            {
                [BorderSide.Left] = GetPoints(converter.DocProps.MargL),
                [BorderSide.Right] = GetPoints(converter.DocProps.MargR),
                [BorderSide.Top] = GetPoints(converter.DocProps.MargT),
                [BorderSide.Bottom] = GetPoints(converter.DocProps.MargB)
            };
            // The body goes first, then headers and footers, which are flagged so that their
            // images get faded.
            Contextualize(Root, DataBindings, false);

            foreach (Header header in converter.Headers)
            {
                Contextualize(header, DataBindings, true);
            }

            foreach (Footer footer in converter.Footers)
            {
                Contextualize(footer, DataBindings, true);
            }
        }

        // Resolves every template-level binding against the main provider. A name it cannot
        // resolve keeps whatever PropInfo it already had, as table-fallback bindings got theirs
        // inside Contextualize.
        foreach (DataContext.DataContextItem dataBinding in DataBindings)
        {
            if (_DataProvider.TryGetProp(dataBinding.TextItem.PropName, out var melviliaPropInfo))
            {
                dataBinding.TextItem.PropInfo = melviliaPropInfo;
            }
        }
    }

    /// <summary>
    /// Disposes and forgets all owned bitmaps and barcode images. Image items still refer to
    /// bitmaps by index, so GetBitmap throws afterwards because the list is empty.
    /// </summary>
    public void Dispose()
    {
        foreach (Bitmap image in _Images)
        {
            image?.Dispose();
        }

        _Images.Clear();
        foreach (Image barcodeImage in BarcodeImages)
        {
            barcodeImage?.Dispose();
        }

        BarcodeImages.Clear();
    }

    /// <summary>
    /// Twips are 1/1440 inch, so 2880 twips at resolution 96 give 192. Integer division truncates
    /// any remainder.
    /// </summary>
    private int GetPoints(int twips)
    {
        return twips * Resolution / 1440;
    }

    public static Template GetInstance(TextReader reader, FormattedValuesProviderBase dataProvider, int resolution)
    {
        return new Template(reader, dataProvider, resolution);
    }

    /// <summary>
    /// Walks tItem's children depth-first and prepares them for filling. Data fields found outside
    /// tables go into bindings. Fields in table cells are first gathered into one list per cell and
    /// then sorted into the table's or the template's bindings. Items inserted into ChildItems
    /// during the walk are stepped over by advancing i.
    /// </summary>
    private void Contextualize(ContentItem tItem, List<DataContext.DataContextItem> bindings, bool isHeaderFooter)
    {
        if (tItem.ChildItems == null)
        {
            return;
        }

        for (int i = 0; i < tItem.ChildItems.Count; i++)
        {
            ContentItem contentItem = tItem.ChildItems[i];
            if (contentItem.Type == ContentItemType.Text)
            {
                TextItem textItem = (TextItem)contentItem;
                if (textItem.Contents == null || textItem.Contents.Count == 0)
                {
                    continue;
                }

                // The text run arrives as one string in its first word. That word list is replaced
                // by the SplitContent result, and any further words are dropped.
                textItem.Contents = TextFormatter.SplitContent(textItem.Contents[0].String);
                if (textItem.IsDataField)
                {
                    bindings.Add(new DataContext.DataContextItem
                    {
                        TextItem = textItem
                    });
                    // The return value is not needed here: a null property info simply means there
                    // is no barcode.
                    _DataProvider.TryGetProp(textItem.PropName, out var melviliaPropInfo);
                    if (melviliaPropInfo != null && melviliaPropInfo.BarcodeType != null)
                    {
                        Image image = new Image();
                        // The barcode image goes just before the field. i++ points back at the
                        // text item, so the recursion below handles the field and the next step
                        // does not revisit the image.
                        tItem.ChildItems.Insert(i, image);
                        i++;
                        image.PropSource = melviliaPropInfo;
                        BarcodeImages.Add(image);
                    }
                }
            }
            else if (contentItem.Type == ContentItemType.Table)
            {
                Table table = (Table)contentItem;
                List<List<DataContext.DataContextItem>> cellBindingLists = new List<List<DataContext.DataContextItem>>();
                // Table number of the dynamic rows. It is assigned, not maximised, so when several
                // rows are dynamic the last one's number is kept.
                int maxVertTabID = 0;
                int firstDynRow = -1;
                int dynRowsCount = 0;

                for (int l = 0; l < table.ChildItems.Count; l++)
                {
                    RowTemplate rowTemplate = (RowTemplate)table.ChildItems[l];
                    if (rowTemplate.RepeatingHeader)
                    {
                        if (table.RepeatingHeaderRowStart < 0)
                        {
                            table.RepeatingHeaderRowStart = l;
                        }

                        table.RepeatingHeaderRowCount++;
                    }

                    // rowTabIndex carries across all cells of the row. Within one cell, only the
                    // first binding whose table index exceeds the current value raises it.
                    int rowTabIndex = 0;
                    for (int m = 0; m < rowTemplate.ChildItems.Count; m++)
                    {
                        Cell cell = (Cell)rowTemplate.ChildItems[m];
                        List<DataContext.DataContextItem> cellBindings = new List<DataContext.DataContextItem>();
                        cellBindingLists.Add(cellBindings);
                        // Each cell gets its own list, so its fields can be matched against the
                        // table's provider instead of going straight into bindings.
                        Contextualize(cell, cellBindings, isHeaderFooter);
                        foreach (DataContext.DataContextItem binding in cellBindings)
                        {
                            int tableIndex = _DataProvider.GetTableIndex(binding.TextItem.PropName);
                            if (rowTabIndex < tableIndex)
                            {
                                rowTabIndex = tableIndex;
                                break;
                            }
                        }
                    }

                    // A row is dynamic when one of its fields belongs to a table with an index
                    // above zero. For example, rows 0 to 3 with table-2 fields only in rows 1 and
                    // 2 give FirstDynRow 1, DynRowsCnt 2 and TabNum 2.
                    if (rowTabIndex > 0)
                    {
                        rowTemplate.IsDynRow = true;
                        maxVertTabID = rowTabIndex;
                        if (firstDynRow == -1)
                        {
                            firstDynRow = l;
                        }

                        dynRowsCount++;
                    }
                }

                table.FirstDynRow = firstDynRow;
                table.DynRowsCnt = dynRowsCount;
                table.TabNum = maxVertTabID;
                // Cell fields are resolved through a table-scoped provider when the table is
                // dynamic; otherwise the main provider is reused.
                FormattedValuesProviderBase tableDataProvider = ((maxVertTabID != 0) ? _DataProvider.CreateForTable(maxVertTabID, 0) : _DataProvider);
                foreach (List<DataContext.DataContextItem> cellBindingList in cellBindingLists)
                {
                    foreach (DataContext.DataContextItem binding in cellBindingList)
                    {
                        // Names the table provider knows become table bindings. In a dynamic
                        // table, names only the main provider knows become template bindings. Any
                        // other name gets no binding at all.
                        if (tableDataProvider.TryGetProp(binding.TextItem.PropName, out var cellPropInfo))
                        {
                            binding.TextItem.PropInfo = cellPropInfo;
                            table.DataBindings.Add(binding);
                        }
                        else if (maxVertTabID > 0 && _DataProvider.TryGetProp(binding.TextItem.PropName, out cellPropInfo))
                        {
                            binding.TextItem.PropInfo = cellPropInfo;
                            DataBindings.Add(binding);
                        }
                    }
                }

                // A null list, not an empty one, marks a table that has no bound fields.
                if (table.DataBindings.Count == 0)
                {
                    table.DataBindings = null;
                }

                if (maxVertTabID > 0)
                {
                    // The table's extended properties are looked up under TAB followed by its
                    // number. Vertical-table settings apply only when vrttab is present.
                    HybridDictionary extProps = _DataProvider.GetExtProps("TAB" + maxVertTabID);
                    if (extProps != null && extProps.Contains("vrttab"))
                    {
                        // Drops the first three characters and parses the rest as the vertical
                        // table number, so a value built like the lookup key, such as TAB3, yields
                        // 3.
                        table.VrtTab = Convert.ToInt16(extProps["vrttab"].ToString().Substring(3));
                        if (extProps.Contains("rowheader"))
                        {
                            // rowheader and rowfooter are one-based in the properties and stored
                            // zero-based, so 2 becomes row index 1.
                            table.VrtHeaderRow = Convert.ToInt32(extProps["rowheader"]) - 1;
                        }

                        if (extProps.Contains("rowfooter"))
                        {
                            table.VrtFooterRow = Convert.ToInt32(extProps["rowfooter"]) - 1;
                        }

                        if (extProps.Contains("grpfldname"))
                        {
                            table.VrtGrpField = extProps["grpfldname"].ToString();
                        }

                        // Header and footer fields are looked up in the vertical table first, then
                        // in the table provider.
                        FormattedValuesProviderBase vrtDataProvider = _DataProvider.CreateForTable(table.VrtTab, 0);
                        ParseVrtFields(table, vrtDataProvider, tableDataProvider);
                    }
                }

                // Tables skip the recursion below, because their cells were already walked above.
                Tables.Add(table);
                continue;
            }
            else if (contentItem.Type == ContentItemType.Section)
            {
                Section section = (Section)contentItem;
                if (section.Headers != null && section.Headers.Count > 0)
                {
                    foreach (Header header in section.Headers)
                    {
                        // Section headers and footers add to the same bindings list as their
                        // section, but with images faded.
                        Contextualize(header, bindings, isHeaderFooter: true);
                    }
                }

                if (section.Footers != null && section.Footers.Count > 0)
                {
                    foreach (Footer footer in section.Footers)
                    {
                        Contextualize(footer, bindings, isHeaderFooter: true);
                    }
                }
            }
            else if (contentItem.Type == ContentItemType.Image)
            {
                Image imageItem = (Image)contentItem;
                // The opaque bitmap is moved to a new slot at the end, and a half-transparent copy
                // takes its old index. Items drawn by BitmapIndex therefore appear faded, while
                // NonTrasparentBitmapIndex still reaches the original.
                if (isHeaderFooter)
                {
                    imageItem.NonTrasparentBitmapIndex = _Images.Count;
                    _Images.Add(_Images[imageItem.BitmapIndex]);
                    _Images[imageItem.BitmapIndex] = ChangeImageOpacity(_Images[imageItem.BitmapIndex], 0.5);
                }
            }

            // All other items are walked for nested children; items without ChildItems return at
            // once.
            if (contentItem != null)
            {
                Contextualize(contentItem, bindings, isHeaderFooter);
            }
        }
    }

    /// <summary>
    /// Returns a 32-bit ARGB bitmap whose alpha is scaled by opacity, without modifying the input.
    /// Indexed-palette images are returned as they are. 32-bit ARGB and PARGB images are cloned,
    /// and any other format is redrawn onto a new ARGB bitmap at the same DPI.
    /// </summary>
    private Bitmap ChangeImageOpacity(Bitmap originalImage, double opacity)
    {
        if ((originalImage.PixelFormat & PixelFormat.Indexed) == PixelFormat.Indexed)
        {
            return originalImage;
        }

        Bitmap bitmap;
        int bytesPerPixel = 4;
        switch (originalImage.PixelFormat)
        {
            case PixelFormat.Format32bppRgb:
            default:
                bitmap = new Bitmap(originalImage.Width, originalImage.Height, PixelFormat.Format32bppArgb);
                bitmap.SetResolution(originalImage.HorizontalResolution, originalImage.VerticalResolution);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.DrawImage(originalImage, 0, 0);
                }
                break;
            case PixelFormat.Format32bppPArgb:
            case PixelFormat.Format32bppArgb:
                bitmap = (Bitmap)originalImage.Clone();
                break;
        }

        PixelFormat format = PixelFormat.Format32bppArgb;
        Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
        // Locked as 32bpp ARGB, each pixel is four bytes in B, G, R, A order and rows have no
        // padding. The whole image is therefore copied as Width*Height*4 bytes.
        BitmapData bitmapData = bitmap.LockBits(rect, ImageLockMode.ReadWrite, format);
        nint scan = bitmapData.Scan0;
        int byteCount = bitmap.Width * bitmap.Height * bytesPerPixel;
        byte[] array = new byte[byteCount];
        Marshal.Copy(scan, array, 0, byteCount);
        for (int i = 0; i < array.Length; i += bytesPerPixel)
        {
            // Offset 3 is alpha. Fully transparent pixels stay 0; others are scaled, so 200 at
            // opacity 0.5 becomes 100.
            if (array[i + bytesPerPixel - 1] != 0)
            {
                int alphaOffset = 0;
                alphaOffset++;
                alphaOffset++;
                alphaOffset++;
                array[i + alphaOffset] = (byte)(array[i + alphaOffset] * opacity);
            }
        }

        Marshal.Copy(array, 0, scan, byteCount);
        bitmap.UnlockBits(bitmapData);
        return bitmap;
    }

    /// <summary>
    /// Splits |name| markers in the vertical header and footer rows. A row whose index is -1 or
    /// less is left untouched.
    /// </summary>
    private void ParseVrtFields(Table table, FormattedValuesProviderBase vrtDataProvider, FormattedValuesProviderBase tableDataProvider)
    {
        if (table.VrtHeaderRow > -1)
        {
            ParseVrtFields(table.ChildItems[table.VrtHeaderRow], vrtDataProvider, tableDataProvider);
        }

        if (table.VrtFooterRow > -1)
        {
            ParseVrtFields(table.ChildItems[table.VrtFooterRow], vrtDataProvider, tableDataProvider);
        }
    }

    /// <summary>
    /// Replaces each non-field text item that contains pipes with a run of new items. Plain words
    /// before a marker word become one item, literal text around markers becomes its own items, and
    /// each |name| becomes a disabled data field. For example, the word Sum|Total|EUR yields Sum,
    /// the field Total, and EUR.
    /// </summary>
    private void ParseVrtFields(ContentItem ci, FormattedValuesProviderBase vrtDataProvider, FormattedValuesProviderBase tableDataProvider)
    {
        if (ci.ChildItems == null)
        {
            return;
        }

        for (int i = 0; i < ci.ChildItems.Count; i++)
        {
            ContentItem contentItem = ci.ChildItems[i];
            if (contentItem.Type == ContentItemType.Text)
            {
                TextItem textItem = (TextItem)contentItem;
                // Existing data fields and items without words are left alone.
                if (textItem.IsDataField || textItem.Contents == null)
                {
                    continue;
                }

                int rangeStart = 0;
                List<ContentItem> newItems = null;
                int wordIndex = 0;
                int textIndex = i;
                for (; wordIndex < textItem.Contents.Count; wordIndex++)
                {
                    Word word = textItem.Contents[wordIndex];
                    if (word.String == null || word.String.IndexOf('|') < 0)
                    {
                        continue;
                    }

                    int pipePos = word.String.IndexOf('|');
                    if (pipePos >= 0)
                    {
                        if (newItems == null)
                        {
                            newItems = new List<ContentItem>();
                        }

                        // Plain words before this marker word that are not yet emitted become one
                        // text item. It shares the original Word objects and style.
                        if (rangeStart < wordIndex)
                        {
                            newItems.Add(new TextItem(ci)
                            {
                                Contents = textItem.Contents.GetRange(rangeStart, wordIndex - rangeStart),
                                Style = textItem.Style
                            });
                        }

                        int fieldEnd = -1;
                        while (pipePos >= 0)
                        {
                            TextItem item;
                            // Literal text between the previous closing pipe, or the word start,
                            // and this opening pipe.
                            if (fieldEnd + 1 < pipePos)
                            {
                                item = new TextItem(ci)
                                {
                                    Contents = new List<Word>
                                    {
                                        new Word
                                        {
                                            String = word.String.Substring(fieldEnd + 1, pipePos - fieldEnd - 1)
                                        }
                                    },
                                    Style = textItem.Style
                                };
                                newItems.Add(item);
                                i++;
                            }

                            // Each field needs a closing pipe in the same word. Without one,
                            // fieldEnd is -1 and the Substring below throws
                            // ArgumentOutOfRangeException.
                            fieldEnd = word.String.IndexOf('|', pipePos + 1);
                            item = new TextItem(ci);
                            item.IsDataField = true;
                            // Fields produced here are forced read-only.
                            item.Disabled = true;
                            item.PropName = word.String.Substring(pipePos + 1, fieldEnd - pipePos - 1);
                            if (vrtDataProvider.TryGetProp(item.PropName, out var melviliaPropInfo))
                            {
                                item.PropInfo = melviliaPropInfo;
                            }
                            else if (tableDataProvider.TryGetProp(item.PropName, out melviliaPropInfo))
                            {
                                item.PropInfo = melviliaPropInfo;
                            }

                            item.Contents = new List<Word>
                            {
                                new Word
                                {
                                    String = item.PropName
                                }
                            };
                            item.Style = textItem.Style;
                            i++;
                            newItems.Add(item);
                            pipePos = word.String.IndexOf('|', fieldEnd + 1);
                        }

                        // Text after the last closing pipe, if any, becomes a trailing literal
                        // item.
                        if (fieldEnd < word.String.Length - 1)
                        {
                            TextItem item = new TextItem(ci)
                            {
                                Contents = new List<Word>
                                {
                                    new Word
                                    {
                                        String = word.String.Substring(fieldEnd + 1, word.String.Length - fieldEnd - 1)
                                    }
                                },
                                Style = textItem.Style
                            };
                            i++;
                            newItems.Add(item);
                        }

                        rangeStart = wordIndex + 1;
                    }
                }

                if (newItems != null)
                {
                    // Adds the words that follow the last marker word.
                    if (rangeStart < wordIndex)
                    {
                        newItems.Add(new TextItem(ci)
                        {
                            Contents = textItem.Contents.GetRange(rangeStart, wordIndex - rangeStart),
                            Style = textItem.Style
                        });
                    }

                    // The original item is swapped for the new run in place. i is reset to the
                    // last inserted item, overriding the increments above, so the loop resumes
                    // after the run.
                    ci.ChildItems.RemoveAt(textIndex);
                    ci.ChildItems.InsertRange(textIndex, newItems);
                    i = textIndex + newItems.Count - 1;
                }

                continue;
            }

            ParseVrtFields(contentItem, vrtDataProvider, tableDataProvider);
        }
    }

    /// <summary>
    /// Decodes pairs of hex digits into bytes; for example, 0f gives 15. Letters are read as
    /// lowercase a to f. An odd-length string throws when the second digit of the last pair is
    /// read.
    /// </summary>
    private byte[] FromHEX(string repr)
    {
        byte[] array = new byte[repr.Length / 2];
        for (int i = 0; i < repr.Length; i += 2)
        {
            if (repr[i] >= '0' && repr[i] <= '9')
            {
                array[i / 2] = (byte)((repr[i] - 48) << 4);
            }
            else
            {
                array[i / 2] = (byte)((repr[i] - 97 + 10) << 4);
            }

            if (repr[i + 1] >= '0' && repr[i + 1] <= '9')
            {
                array[i / 2] |= (byte)(repr[i + 1] - 48);
            }
            else
            {
                array[i / 2] |= (byte)(repr[i + 1] - 97 + 10);
            }
        }

        return array;
    }

    /// <summary>
    /// index is an Image's BitmapIndex or NonTrasparentBitmapIndex. The bitmap stays owned by the
    /// template and is disposed with it.
    /// </summary>
    public Bitmap GetBitmap(int index)
    {
        return _Images[index];
    }
}
