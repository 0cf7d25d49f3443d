/*
 * Builds per-document font subsets for PDF output from font files embedded as resources. The first
 * use of the class runs a static initializer that writes each embedded font to a temp folder and
 * loads it twice: as a WPF GlyphTypeface, used for subsetting, and as a full SKTypeface, used for
 * measuring. The RegisterFontWithCustomName overloads collect the text to be drawn for each
 * embedded resource key. RegisterFonts then turns each collected string into a glyph subset
 * through CreateSubSet and loads the result into the instance's SKTypeface cache. GetUserFont
 * picks the full embedded face for measuring, the registered subset for drawing, or a SkiaSharp
 * family lookup when neither is cached, and all cache building shares one lock.
 */
using SkiaSharp;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Media;
using MELVILIA.Config;
using MELVILIA.Report.Properties;
using MELVILIA.Report.Control;

namespace MELVILIA.Report
{
    /// <summary>
    /// создание подмножеств с встроенным шрифтом
    /// </summary>
    public class SkiaSharpFonts
    {
        /// <summary>
        /// Регистрация файлов встроенных шрифтов с расширенным именем
        /// </summary>
        static int SkiaSharpFontsInit()
        {
            //проверку делаем без блокировки
            if (_fontsGlyphTypeface.Count() == 0)
                lock (_lock)
                {
                    // The count is checked again inside the lock, so only the first thread to
                    // enter does the loading and threads that waited on the lock find the cache
                    // filled.
                    if (_fontsGlyphTypeface.Count() == 0)
                    {
                        // Removes leftover folders under the shared base directory before this
                        // process writes into its own GUID folder.
                        DeleteTempFiles(_fontTempDirBase);

                        // Both caches are keyed by the resource key (font.Value), not by the
                        // family name, because later lookups go through GetFontResName.
                        foreach (var font in _embFontNames)
                            try
                            {
                                // If the resource is missing, the cast yields null and a later
                                // step throws; the catch logs it and only that font is skipped.
                                var bytes = (byte[])(Resources.ResourceManager.GetObject(font.Value));
                                var filePath = GetFontTempFileName(font.Value);
                                // GetFontTempFileName already creates this folder, so this branch
                                // normally finds it in place.
                                if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                                    Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                                // An existing file with this name is reused as it is.
                                if (!File.Exists(filePath))
                                    File.WriteAllBytes(filePath, bytes);

                                // GlyphTypeface loads from a file URI, which is why the bytes must
                                // be written to disk first, while the SKTypeface on the next line
                                // is built from an in-memory copy.
                                _fontsGlyphTypeface.TryAdd(font.Value, new GlyphTypeface(new Uri(filePath)));
                                _embededFonts.TryAdd(font.Value, SKTypeface.FromData(SKData.CreateCopy(bytes)));
                            }
                            catch (Exception ex)
                            {
                                // The log names the family (font.Key), and the loop goes on with
                                // the remaining fonts.
                                Logger.LogError("SkiaSharpFonts.SkiaSharpFontsInit", font.Key + ", " + ex.Message);
                            }
                    }
                }

            // The return value exists only so that the static field _init can run this method.
            return 1;
        }
        /// <summary>
        /// чистим временные файлы
        /// </summary>
        static void DeleteTempFiles(string dir)
        {
            // Every error is swallowed, so temp cleanup can never stop initialization.
            try
            {
                if (!Directory.Exists(dir))
                    return;
                // Only subfolders are examined; files lying directly in dir are left alone.
                var folders = new DirectoryInfo(dir).GetDirectories();
                foreach (var folder in folders)
                {
                    // Folders younger than 30 seconds are kept, for example one just created by
                    // another process that shares the same base path.
                    if (folder.CreationTime.AddSeconds(30) <= DateTime.Now)
                    {
                        // Recurses first, so nested folders are emptied before this folder is
                        // checked for emptiness.
                        DeleteTempFiles(folder.FullName);
                        // Only .ttf files are deleted, so any other file keeps its folder alive
                        // under the check below.
                        foreach (var fnt in folder.GetFiles("*.ttf"))
                        {
                            try
                            {
                                // A file still held open by another process fails to delete and is
                                // skipped silently.
                                File.Delete(fnt.FullName);
                            }
                            catch (Exception) { }
                        }
                        // The folder is removed only when nothing is left in it.
                        if (folder.GetFiles().Length == 0)
                            try
                            {
                                Directory.Delete(folder.FullName);
                            }
                            catch (Exception) { }
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Регистрация файлов встроенных шрифтов с расширенным именем
        /// </summary>
        internal void RegisterFontWithCustomName(PageViewCollWrapper pages, int page_start, int page_end)
        {
            // Maps each embedded resource key to the concatenated text of every cell drawn with
            // that font over the page range.
            var usedFonts = new Dictionary<string, string>();
            // Page numbers are 1-based: page i reads pages[i - 1] and PagesFirstRow[i - 1], so
            // page_start 2 to page_end 3 uses indexes 1 and 2.
            for (int i = page_start; i <= page_end; i++)
            {
                var page = pages[i - 1].PageView;
                int start_row = page.Report.PagesFirstRow[i - 1];
                // A page ends where the next page starts, and the last page ends at DataRow.Count;
                // with PagesFirstRow = [0, 40, 75] and 90 rows, page 2 covers rows 40–74 and page
                // 3 covers rows 75–89.
                int end_row = page.Report.PagesFirstRow.Count == i ? page.Report.DataRow.Count : page.Report.PagesFirstRow[i];
                for (int row = start_row; row < end_row; row++)
                {
                    ReportDataRow dataRow = page.Report.DataRow[row];
                    ReportRow templateRow = dataRow.RowTemplate;
                    // Cells and fonts come from the template row the data row points to, not from
                    // the data row itself.
                    var count_cell = templateRow.Cells.Count;
                    for (int cell = 0; cell < count_cell; cell++)
                    {
                        ReportCell templateCell = templateRow.Cells[cell];
                        //обрабатываем только текстовые ячейки
                        if (templateCell is ReportTextCell)
                        {
                            var text_cell = (ReportTextCell)templateCell;
                            string fontName = text_cell.Font.FontFamily.Name;
                            // Appends the style suffix in the key form of _embFontNames, so a bold
                            // italic family "X" becomes "X Bold Italic".
                            if (text_cell.Font.Italic && text_cell.Font.Bold)
                                fontName = fontName + " Bold Italic";
                            else if (text_cell.Font.Italic && !text_cell.Font.Bold)
                                fontName = fontName + " Italic";
                            else if (!text_cell.Font.Italic && text_cell.Font.Bold)
                                fontName = fontName + " Bold";
                            //имя шрифта в ресурсах без пробелов
                            string fntResName = GetFontResName(Regex.Replace(Regex.Replace(fontName, "cyr", "", RegexOptions.IgnoreCase), @"\s+", " ").Trim());

                            //фактический текст ячейки
                            string txt = text_cell.GetText();
                            // txt is passed by ref, and the collected text is what it holds after
                            // this call, so the subset is built from the value as drawn for this
                            // page and row rather than from the raw template text.
                            PageView.PdfDrawCell(EnumDrawType.Value, page.Report, i, dataRow, templateCell, ref txt);

                            // Appending repeated characters is harmless because CreateSubSet keeps
                            // each character only once.
                            if (!usedFonts.ContainsKey(fntResName))
                                usedFonts.Add(fntResName, txt);
                            else
                                usedFonts[fntResName] += txt;
                        }
                    }
                }
            }
            // RegisterFonts clears earlier subsets, so only the pages covered by the latest call
            // have glyphs registered.
            RegisterFonts(usedFonts);
        }
        /// <summary>
        /// Регистрация файлов встроенных шрифтов с расширенным именем
        /// </summary>
        public void RegisterFontWithCustomName(MELVILIA.Report.Report report, int page_start, int page_end)
        {
            // Same collection as the page-view overload, but rows and page boundaries are read
            // straight from the given report.
            var usedFonts = new Dictionary<string, string>();
            for (int i = page_start; i <= page_end; i++)
            {
                int start_row = report.PagesFirstRow[i - 1];
                // Same page-end rule as above: the next page's first row, or DataRow.Count for the
                // last page.
                int end_row = report.PagesFirstRow.Count == i ? report.DataRow.Count : report.PagesFirstRow[i];
                for (int row = start_row; row < end_row; row++)
                {
                    ReportDataRow dataRow = report.DataRow[row];
                    ReportRow templateRow = dataRow.RowTemplate;
                    var count_cell = templateRow.Cells.Count;
                    for (int cell = 0; cell < count_cell; cell++)
                    {
                        ReportCell templateCell = templateRow.Cells[cell];
                        //обрабатываем только текстовые ячейки
                        if (templateCell is ReportTextCell)
                        {
                            var text_cell = (ReportTextCell)templateCell;
                            string fontName = text_cell.Font.FontFamily.Name;
                            if (text_cell.Font.Italic && text_cell.Font.Bold)
                                fontName = fontName + " Bold Italic";
                            else if (text_cell.Font.Italic && !text_cell.Font.Bold)
                                fontName = fontName + " Italic";
                            else if (!text_cell.Font.Italic && text_cell.Font.Bold)
                                fontName = fontName + " Bold";
                            //имя шрифта в ресурсах без пробелов
                            string fntResName = SkiaSharpFonts.GetFontResName(Regex.Replace(Regex.Replace(fontName, "cyr", "", RegexOptions.IgnoreCase), @"\s+", " ").Trim());

                            //фактический текст ячейки
                            string txt = text_cell.GetText();
                            // As above, the text after this by-ref call is what gets collected.
                            PageView.PdfDrawCell(EnumDrawType.Value, report, i, dataRow, templateCell, ref txt);

                            if (!usedFonts.ContainsKey(fntResName))
                                usedFonts.Add(fntResName, txt);
                            else
                                usedFonts[fntResName] += txt;
                        }
                    }
                }
            }
            // Replaces all previously registered subsets with the ones built from this report
            // range.
            RegisterFonts(usedFonts);
        }
        /// <summary>
        /// Регистрация файлов встроенных шрифтов с расширенным именем
        /// </summary>
        public void RegisterFontWithCustomName(string text, string fntName, bool bold, bool italic)
        {
            var usedFonts = new Dictionary<string, string>();
            // Unlike the other overloads, this name is neither stripped of "cyr" nor
            // whitespace-normalized, so fntName must already be in the key form of _embFontNames
            // to match exactly.
            string fontName = fntName;
            if (italic && bold)
                fontName = fontName + " Bold Italic";
            else if (italic && !bold)
                fontName = fontName + " Italic";
            else if (!italic && bold)
                fontName = fontName + " Bold";
            //имя шрифта в ресурсах без пробелов
            string fntResName = GetFontResName(fontName);

            // The dictionary was just created, so this always takes the Add branch.
            if (!usedFonts.ContainsKey(fntResName))
                usedFonts.Add(fntResName, text);
            else
                usedFonts[fntResName] += text;

            // Leaves only this font plus the two keys RegisterFonts always adds.
            RegisterFonts(usedFonts);
        }
        /// <summary>
        /// Регистрация файлов встроенных шрифтов с расширенным именем
        /// </summary>
        public void RegisterFontWithCustomName(Dictionary<string, string> usedFonts)
        {
            // Input keys are family names with style suffixes; several of them can map to one
            // resource key (any unknown bold name falls to the bold fallback), and their texts are
            // then merged.
            var usedFonts_res = new Dictionary<string, string>();
            foreach (var font in usedFonts)
            {
                //имя шрифта в ресурсах без пробелов
                string fntResName = GetFontResName(Regex.Replace(Regex.Replace(font.Key, "cyr", "", RegexOptions.IgnoreCase), @"\s+", " ").Trim());
                if (!usedFonts_res.ContainsKey(fntResName))
                    usedFonts_res.Add(fntResName, font.Value);
                else
                    usedFonts_res[fntResName] += font.Value;
            }
            // Like the other overloads, this discards subsets registered by earlier calls.
            RegisterFonts(usedFonts_res);
        }
        /// <summary>
        /// Выбрать файл шрифта по имени и признакам курсива и жирности
        /// </summary>
        /// <param name="forMeasure">используется ли ресурс для измерения текста или для рисования</param>
        public SKTypeface GetUserFont(string fontName, bool bold, bool italic, bool forMeasure)
        {
            /*Если используется ресурс для измерения, то используется встроенный шрифт. 
             Иначе, если шрифт зарегистрирован, используется шрифт из реестра,
             иначе используется шрифт SkiaSharp.SKTypeface.FromFamilyName*/

            fontName = Regex.Replace(fontName, "cyr", "", RegexOptions.IgnoreCase);
            // Normalizes the name: "Foo Cyr  Bold" loses "Cyr" and collapses its spaces to become
            // "Foo Bold".
            fontName = Regex.Replace(fontName, @"\s+", " ").Trim();

            // A suffix is added only if the name lacks it, so "Foo Bold" with bold set stays "Foo
            // Bold"; Bold comes before Italic to match the "Bold Italic" key form.
            string fontName_bi = fontName;
            if (bold && !fontName.Contains("Bold"))
                fontName_bi = fontName_bi + " Bold";
            if (italic && !fontName.Contains("Italic"))
                fontName_bi = fontName_bi + " Italic";

            // A styled name not found in the embedded map is replaced by the fallback family with
            // the same style, and all four of those entries are in the map, so fntResName is
            // always an embedded resource key.
            if (!_embFontNames.ContainsKey(fontName_bi))
            {
                fontName_bi = "Arial";
                if (bold)
                    fontName_bi = fontName_bi + " Bold";
                if (italic)
                    fontName_bi = fontName_bi + " Italic";
            }
            //имя шрифта в ресурсах без пробелов
            string fntResName = GetFontResName(fontName_bi);
            // Measuring uses the full embedded face loaded at startup, so widths do not depend on
            // which subset is registered.
            if (forMeasure)
            {
                // Without an embedded face, SkiaSharp resolves the normalized name (fontName, not
                // the fallback name), taking weight and slant from the flags.
                if (_embededFonts.ContainsKey(fntResName))
                    return _embededFonts[fntResName];
                else
                    return SKTypeface.FromFamilyName(fontName,
                                                 bold ? SKFontStyleWeight.Bold : SKFontStyleWeight.Normal,
                                                 SKFontStyleWidth.Normal,
                                                 italic ? SKFontStyleSlant.Italic : SKFontStyleSlant.Upright);
            }
            else
            {
                // Drawing uses the subset from the latest RegisterFonts call, which holds only the
                // glyphs of the text collected then, so the text to be drawn must go through a
                // RegisterFontWithCustomName overload first.
                if (_registeredFonts.ContainsKey(fntResName))
                    return _registeredFonts[fntResName];
                else
                    return SKTypeface.FromFamilyName(fontName,
                                                     bold ? SKFontStyleWeight.Bold : SKFontStyleWeight.Normal,
                                                     SKFontStyleWidth.Normal,
                                                     italic ? SKFontStyleSlant.Italic : SKFontStyleSlant.Upright);
            }
        }
        /// <summary>
        /// Создание файла подмножества символов для встроенного шрифта
        /// </summary>
        private byte[] CreateSubSet(string sourceText, string fontResName)
        {
            // Null or empty text gives null, and RegisterFonts then adds no entry for that key.
            if (string.IsNullOrEmpty(sourceText))
                return null;
            /*Подмножества используются как сегментация шрифтов. 
             Вместо внедрения полного набора символов шрифта, в сгенерированный PDF-документ встраивается подмножество символов, которое используется в документе.
            Подмножества не оказывают влияния на внешний вид документа и ограничивают размер сгенерированного PDF-файла.
            Подмножества воссоздаются после каждой операции экспорта. Например, после экспорта результатов Вашего запроса Вы можете отредактировать запрос,
             отобразить больше строк и экспортировать их снова. Дескриптор PDF-шрифта, использованного при экспорте, будет содержать подмножество, состоящее из новых и старых полученных символов.
            */
            byte[] resBytes = null;
            // This is the same lock that RegisterFonts already holds when it calls here; C# lock
            // is re-entrant on the same thread.
            lock (_lock)
            {
                // Any failure, including a typeface that could not be loaded, ends with a null
                // result.
                try
                {
                    // Removes line breaks and turns tabs into spaces, so no control characters go
                    // into the glyph list.
                    sourceText = Regex.Replace(sourceText, "[\n\r]", "").Replace("\t", " ");
                    // A font missing from the startup cache is loaded here from resources, using
                    // the same temp-path scheme.
                    if (!_fontsGlyphTypeface.TryGetValue(fontResName, out GlyphTypeface gTypeface))
                    {
                        var filePath = GetFontTempFileName(fontResName);
                        try
                        {
                            if (!File.Exists(filePath))
                            {
                                using (var fs = File.Create(filePath))
                                {
                                    // A missing resource makes bytes null and Write throws; the
                                    // catch below logs the path and gTypeface stays null.
                                    var bytes = (byte[])(Resources.ResourceManager.GetObject(fontResName));
                                    fs.Write(bytes, 0, bytes.Length);
                                    fs.Flush();
                                    fs.Dispose();
                                }
                            }
                            // Reads the entry back so gTypeface is set even if another entry was
                            // already stored under the key.
                            _fontsGlyphTypeface.TryAdd(fontResName, new GlyphTypeface(new Uri(filePath)));
                            _fontsGlyphTypeface.TryGetValue(fontResName, out gTypeface);
                        }
                        catch (Exception ex)
                        {
                            Logger.LogError("SkiaSharpFonts.CreateSubSet", "Файл " + filePath + ", " + ex.Message);
                        }
                    }

                    List<ushort> shortGlyphList = new List<ushort>();

                    // The UTF-16 round trip returns the same characters, and Distinct keeps each
                    // once, so "aab" yields 'a' and 'b'.
                    var sourceTextBytes = System.Text.Encoding.Unicode.GetBytes(sourceText);
                    var distinctCharacters = System.Text.Encoding.Unicode.GetChars(sourceTextBytes).Distinct().ToArray();
                    for (int i = 0; i < distinctCharacters.Length; i++)
                    {
                        try
                        {
                            // The UTF-16 code value is used as the key into the font's character
                            // map.
                            int unicode = Convert.ToInt32(distinctCharacters[i]);
                            // A character absent from the font throws here, the empty catch skips
                            // it, and the subset simply lacks that glyph.
                            var hex = ushort.Parse(gTypeface.CharacterToGlyphMap[unicode].ToString());
                            shortGlyphList.Add(hex);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // ComputeSubset returns font bytes that contain only the listed glyph indices.
                    resBytes = gTypeface.ComputeSubset(shortGlyphList);
                }
                catch (Exception)
                {
                }
            }

            return resBytes;
        }
        /// <summary>
        /// получить имя шрифта, который будет регистрироваться
        /// </summary>
        static string GetFontResName(string fontName)
        {
            // Unknown names fall back by substring: a name containing both "Bold" and "Italic"
            // gives "arialbi", one containing only "Italic" gives "ariali", only "Bold" gives
            // "arialbd", and anything else gives "arial".
            string fontRes = "arial";
            if (_embFontNames.ContainsKey(fontName))
                fontRes = _embFontNames[fontName];
            else if (fontName.Contains("Bold") && fontName.Contains("Italic"))
                fontRes = "arialbi";
            else if (fontName.Contains("Italic"))
                fontRes = "ariali";
            else if (fontName.Contains("Bold"))
                fontRes = "arialbd";
            return fontRes;
        }
        /// <summary>
        /// получить имя временного файла шрифта
        /// </summary>
        static string GetFontTempFileName(string fontResName)
        {
            // Adds the extension only once, so "times" and "times.ttf" give the same name.
            if (!fontResName.EndsWith(".ttf"))
                fontResName = fontResName + ".ttf";
            // Prefixes the process id and managed thread id, and puts each file in a folder of the
            // same name under this run's GUID folder: pid 1234, thread 5 and key "times" give
            // <temp>/TheFonts/<guid>/1234_5_times.ttf/1234_5_times.ttf.
            var filename = System.Diagnostics.Process.GetCurrentProcess().Id + "_" + Environment.CurrentManagedThreadId + "_" + fontResName;
            //каждый поток создает свою коллекцию
            var dir = Path.Combine(_fontTempDir, filename);
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            return Path.Combine(dir, filename);
        }
        /// <summary>
        /// Subset typefaces for drawing, keyed by resource key; only RegisterFonts fills this cache
        /// and only GetUserFont reads it.
        /// </summary>
        private ConcurrentDictionary<string, SKTypeface> _registeredFonts = new ConcurrentDictionary<string, SKTypeface>();
        /// <summary>
        /// регистрация подмножеств используемых шрифтов
        /// </summary>
        private void RegisterFonts(Dictionary<string, string> dicFnt)
        {
            lock (_lock)
            {
                // These two keys are added to the caller's dictionary with digits, so every
                // registration builds digit subsets for them even when no cell used them.
                if (!dicFnt.ContainsKey("times"))
                    dicFnt.Add("times", "1234567890");
                if (!dicFnt.ContainsKey("timesbd"))
                    dicFnt.Add("timesbd", "1234567890");

                // The cache is rebuilt from scratch; a key whose subset fails to build has no
                // entry, and GetUserFont then uses the family lookup.
                _registeredFonts.Clear();
                foreach (var sr in dicFnt)
                {
                    byte[] usedInPdfFont = null;
                    // Digits are appended again for these two keys, so they stay in the subset
                    // even when the caller supplied other text.
                    if (sr.Key == "times" || sr.Key == "timesbd")
                        usedInPdfFont = CreateSubSet(sr.Value + "1234567890", sr.Key);
                    else
                        usedInPdfFont = CreateSubSet(sr.Value, sr.Key);
                    // A null or empty result from CreateSubSet registers nothing for that key.
                    if (usedInPdfFont != null && usedInPdfFont.Length != 0)
                        using (var ms = new MemoryStream(usedInPdfFont))
                        using (SKData data = SKData.Create(ms))
                        {
                            // Probes face indexes 0 to 255 and stops at the first null; TryAdd
                            // keeps only the first face per key, so index 0 is the face used.
                            foreach (int j in Enumerable.Range(0, 256))
                            {
                                SKTypeface tmp = SKTypeface.FromData(data, j);
                                if (tmp == null)
                                    break;
                                _registeredFonts.TryAdd(sr.Key, tmp);
                            }
                        }
                }
            }
        }

        public class Fonts
        {
            public const string Arial = "Arial";
            public const string Calibri = "Calibri";
            public const string Cambria = "Cambria";
            public const string Candara = "Candara";
            public const string ComicSans = "Comic Sans MS";
            public const string Consolas = "Consolas";
            public const string Corbel = "Corbel";
            public const string Courier = "Courier";
            public const string CourierNew = "Courier New";
            public const string Georgia = "Georgia";
            public const string Impact = "Impact";
            public const string Lato = "Lato";
            public const string LucidaConsole = "Lucida Console";
            public const string SegoeSD = "Segoe SD";
            public const string SegoeUI = "Segoe UI";
            public const string Tahoma = "Tahoma";
            public const string TimesNewRoman = "Times New Roman";
            public const string TimesNewRomanBold = "Times New Roman Bold";
            public const string TimesRoman = "Times Roman";
            public const string Trebuchet = "Trebuchet MS";
            public const string Verdana = "Verdana";
        }

        /// <summary>
        /// встроенные файлы шрифтов
        /// </summary>
        static readonly Dictionary<string, string> _embFontNames = new Dictionary<string, string>() {
        { "Arial", "arial" },
        { "Arial Bold", "arialbd" },
        { "Arial Bold Italic", "arialbi" },
        { "Arial Italic", "ariali" },
        { "Courier New", "cour" },
        { "Courier New Bold", "courbd" },
        { "Courier New Bold Italic", "courbi" },
        { "Courier New Italic", "couri" },
        { "Times New Roman", "times" },
        { "Times New Roman Bold", "timesbd" },
        { "Times New Roman Bold Italic", "timesbi" },
        { "Times New Roman Italic", "timesi" },
        { "Symbol", "symbol" }
        };
        /// <summary>
        /// Full embedded faces keyed by resource key, filled once at startup and used for
        /// measuring.
        /// </summary>
        static ConcurrentDictionary<string, SKTypeface> _embededFonts = new ConcurrentDictionary<string, SKTypeface>();

        /// <summary>
        /// Glyph typefaces for subsetting, filled at startup and, for fonts missing then, later by
        /// CreateSubSet.
        /// </summary>
        static ConcurrentDictionary<string, GlyphTypeface> _fontsGlyphTypeface = new ConcurrentDictionary<string, GlyphTypeface>();

        /// <summary>
        /// Base folder shared by all processes and runs, and cleaned at startup.
        /// </summary>
        static readonly string _fontTempDirBase = Path.Combine(Path.GetTempPath(), "TheFonts");
        /// <summary>
        /// Gets a new GUID each time the static fields are initialized, so files of this run do not
        /// collide with those of others.
        /// </summary>
        static readonly string _fontTempDir = Path.Combine(_fontTempDirBase, System.Guid.NewGuid().ToString());

        static readonly object _lock = new object();
        /// <summary>
        /// Static initializers run in textual order, so placing this field last ensures every field
        /// above, including the dictionaries and the lock, exists before SkiaSharpFontsInit runs.
        /// </summary>
        static readonly int _init = SkiaSharpFontsInit();
    }
}
