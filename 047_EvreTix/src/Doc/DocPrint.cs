using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ZvitShared.Mechanics;
using ZvitShared.Helpers;
using ZvitInterface;

namespace EvreTix.Doc
{
    public class DocPrint : PrintingBase, IDisposable
    {
        /// <summary>
        /// Документ печати
        /// </summary>
        private PrintDocument _PrintDocument;

        /// <summary>
        /// Контроллер печати для которого нужно 
        /// перехватывать номера страниц
        /// </summary>
        private CustomPrintDialog _CustomController;

        /// <summary>
        /// Настройки принтера, при последнем успешном вызове файла параметров
        /// (что-бы был возможным повторный вызов этой печати)
        /// </summary>
        private static PrinterSettings _PrinterSettings;

        /// <summary>
        /// Диапазон страниц
        /// </summary>
        private MELVILIA.Common.WinApi.PRINTPAGERANGE[] _PageRanges;

        /// <summary>
        /// Данные о открытом документе. Для дополнительных параметров
        /// </summary>
        private ZvitInterface.ZDocumentImplData _DocData = null;

        /// <summary>
        /// Окончательное выбранное колличество копий
        /// </summary>
        private int _TotalPageCopy;

        /// <summary>
        /// Выбранное из окна колличество копий
        /// </summary>
        private int _SelectedDocCopies;

        /// <summary>
        /// Колличество копий для одного клиента в списке клиентов выбранное в списке
        /// </summary>
        private int _CopiesInList;

        /// <summary>
        /// Общее колличество страниц объекта &quot;Диапазон страниц&quot;
        /// </summary>
        private int _PagesCount;

        /// <summary>
        /// Диапазоны отображенных и фактических страниц
        /// </summary>
        PrintingPagesRange _Ranges;


        /// <summary>
        /// Какие страницы отображать
        /// </summary>	
        private ZvitClientInterface.Printing.PrintingPages _PrintingPagesKind =
            ZvitClientInterface.Printing.PrintingPages.AllPages;

        /// <summary>
        /// Картинка страницы для печати
        /// </summary>
        private Bitmap _PageImage;

        /// <summary>
        /// Позиции ужимаемых кусков
        /// </summary>
        private Rectangle[] _PagesSize;

        /// <summary>
        /// Позиции ужимаемых кусков при печати
        /// </summary>
        private Margins[] _PagesMargin;

        /// <summary>
        /// Номер текущего куска страницы
        /// </summary>
        private int _CurPage;

        static int _PIDpi = 300;

        PrintDocAddInfo _PrintAddInfo;
        int _CopyCouter = 1; // Если задано паллельное размножение копий, то на случай
        // если копий больше 1 и задано чтоб копии не собирались по страницам

        const int ERROR_CANCELLED = 1223;

        /// <summary>
        /// default constructor
        /// </summary>
        public DocPrint()
            : this(0)
        {
        }

        /// <summary>
        /// Конструктор с инфой
        /// </summary>
        /// <param name="pai"></param>
        public DocPrint(PrintDocAddInfo pai)
            : base(ZvitClientInterface.Client.Globals.Ctx)
        {
            _ViewVisualDoc = null;

            _PrintDocument = new PrintDocument();
            _CustomController = new CustomPrintDialog();
            _PrintDocument.PrintController = _CustomController;
            if (_PrinterSettings != null)
            {
                try
                {
                    // Settings kept from an earlier dialog are reused. Failures while copying them
                    // are ignored and defaults are kept.
                    _PrintDocument.PrinterSettings = _PrinterSettings;
                    _PrintDocument.DefaultPageSettings = _PrinterSettings.DefaultPageSettings;
                    // MaximumPage is raised so that page numbers in the dialog are not limited by
                    // the default range.
                    _PrinterSettings.MaximumPage = 9999;
                }
                catch
                {
                }
            }
            _PrintDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            _PrintAddInfo = pai;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (_PrintDocument != null)
            {
                _PrintDocument.PrintPage -= new PrintPageEventHandler(printDocument_PrintPage);
                _PrintDocument.Dispose();
                _PrintDocument = null;
            }
        }

        /// <summary>
        /// Печатает список документов по шаблону, заменяются только файлы, помеченные в таблице Tmpl.el_changed
        /// </summary>
        /// <param name="docDataList"></param>
        /// <param name="subSystem"></param>
        /// <param name="printOtherDocInfoOnly"></param>
        public Boolean PrintDocumentList(List<ZDocumentImplData> docDataList, SubSystems subSystem, Boolean printOtherDocInfoOnly)
        {
            return PrintDocumentList(docDataList, subSystem, printOtherDocInfoOnly, false, null, null);
        }

        /// <summary>
        /// Печатает список документов по шаблону, заменяются только файлы, помеченные в таблице Tmpl.el_changed
        /// </summary>
        /// <param name="docDataList"></param>
        /// <param name="subSystem"></param>
        /// <param name="printOtherDocInfoOnly"></param>
        /// <param name="canDisposeDocs"></param>
        public Boolean PrintDocumentList(List<ZDocumentImplData> docDataList, SubSystems subSystem, Boolean printOtherDocInfoOnly, Boolean canDisposeDocs, Dictionary<MELVILIA.Document.VisualDocument, Dictionary<String, Object>> originalFieldValues, Dictionary<MELVILIA.Document.VisualDocument, int> copiesForDocs)
        {
            try
            {
                if (!QueryPrintSettings())
                {
                    return false;
                }
                EvreTix.Doc.DocPrintManager.Instance.AddFew(docDataList, subSystem, printOtherDocInfoOnly, _PrintingPagesKind, _PrinterSettings, _PageRanges, _PrintAddInfo, canDisposeDocs, originalFieldValues, copiesForDocs);
            }
            catch (InvalidOperationException ex)
            {
                ZvitClientInterface.MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            return true;
        }

        bool QueryPrintSettings()
        {
            bool ret = false;
            ZvitClientInterface.Utils.RunInMainThread(delegate
            {
                ZvitClientInterface.Printing.PrintDlgEx _PrintDialog =
                    new ZvitClientInterface.Printing.PrintDlgEx(_PrintDocument, ZvitClientInterface.Client.Globals.MainWindow.Win32Window.Handle);
                _PrintDialog.AllowCurrentPage = true;
                _PrintDialog.AllowSomePages = true;

                ret = _PrintDialog.ShowDialog();

                _PrintingPagesKind = _PrintDialog.PrintingPagesKind;
                _PrinterSettings = _PrintDocument.PrinterSettings;

                _PageRanges = _PrintDialog.PageRanges;
            });

            return ret;
        }

        /// <summary>
        /// Выполняет подзадачу печати.
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public Boolean DoPrintDocumentList(DocPrintManager.DocPrintTask task)
        {
            MELVILIA.Config.ClassConfig.IObjectProvider provider = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            IOrg _Org = (IOrg)provider.GetObject(typeof(IOrg));
            ZvitData.OrgDS dist = _Org.GetOrgByCode(ZvitClientInterface.Client.Globals.CurrentFirm);
            if (dist.ORG.Rows.Count < 1) return false;

            // Printer settings are asked for only when none have been kept from an earlier dialog
            // in this process, since the field is static. If the dialog is cancelled, the batch
            // stops unless only the extra document info is being printed.
            if (_PrinterSettings == null && !QueryPrintSettings() && !task.PrintOtherDocInfoOnly)
            {
                return false;
            }
            _PrintDocument.PrinterSettings = task.PrinterSettings;
            _PrintAddInfo = task.AddDocInfo;
            _PageRanges = task.PageRanges;
            _PrintingPagesKind = task.PagesSelectionKind;
            // The Copies value in the task is the count per client chosen for the list. It is used
            // in PrintVisualDocument when a document has no count of its own.
            _CopiesInList = task.PrinterSettings.Copies;
            SubSystems subSystem = task.SubSys;

            List<Int64> printedCards = new List<Int64>();
            try
            {
                using (_ViewVisualDoc = new MELVILIA.Designer.Control.ViewVisualDocument())
                {
                    bool firstIter = true;
                    ZvitClientInterface.DogPrint dogPrint = null;
                    if (_PrintAddInfo != PrintDocAddInfo.None)
                    {
                        dogPrint = new ZvitClientInterface.DogPrint(null, _PrintDocument.PrinterSettings);
                    }

                    try
                    {
                    foreach (DocPrintManager.DocPrintSubTask subTask in task.SubTasks)
                    {
                        if (subTask.IsCancelled) continue;

                        ZDocumentImplData docData = subTask.DocData;
                        _CustomController.Task = subTask;
                        DocPrintManager.Instance.CurrSubTask = subTask;
                        if (!task.PrintOtherDocInfoOnly)
                        {
                            MELVILIA.Document.VisualDocument vDoc = docData.GetDocumentInstance();
                            // A document missing from CopiesForDocs gets 0, which means "use the
                            // list or dialog count".
                            if (task.CopiesForDocs == null || !task.CopiesForDocs.TryGetValue(vDoc, out _SelectedDocCopies))
                            {
                                _SelectedDocCopies = 0;
                            }
                            vDoc.GlobalVar = docData.GlobalVar;

                            // Скрывать служебные поля в отчётах
                            if (docData.FTmpl.FormPart == 0 || // Основной
                                docData.FTmpl.FormPart == 1 || // Додаток
                                docData.FTmpl.FormPart == 24 || // Дополнительный раздел основного шаблона декларации
                                docData.FTmpl.FormPart == 29) // Додаток декларации
                            {
                                vDoc.SetAttribute("hide_repks", true.ToString());
                            }
                            else
                            {
                                vDoc.SetAttribute("hide_repks", false.ToString());
                            }

                            SetDocInfoQR(ZvitClientInterface.Client.Globals.Ctx, docData, vDoc);

                            // Проставляем подписи
                            FillSigners(ZvitClientInterface.Client.Globals.Ctx, false, docData, null, true);


                            _ViewVisualDoc.VisualDocument = vDoc;
                            _ViewVisualDoc.UmDigit = Convert.ToInt32(vDoc.GetAttribute("um_digit"));
                            if (!String.IsNullOrEmpty(docData.FTmpl.NullFormatedValue))
                                _ViewVisualDoc.NullFormatedValue = docData.FTmpl.NullFormatedValue;
                            _ViewVisualDoc.AllNullFormatedValue = docData.FTmpl.AllNullFormatedValue;
                            _ViewVisualDoc.UserShortCurrencyFormat = ZvitClientInterface.Client.Globals.UseShortCurrency;
                            _ViewVisualDoc.AllowNegativeValue = !docData.FTmpl.DisableNegativeValues;
                            if (docData.FTmpl.FormPart == 6)
                            {
                                _ViewVisualDoc.PrintDocRek = ZvitClientInterface.Client.Globals.PrintDocRek;
                            }
                            else
                            {
                                _ViewVisualDoc.PrintDocRek = null;
                            }
                            PlaceSigns(docData);

                            if (PrintStampImages)
                            {
                                RefreshStatusStamps(docData);
                            }

                            // The first document builds the report view; later ones only rebuild
                            // it, reusing the same view.
                            if (firstIter)
                            {
                                _ViewVisualDoc.ViewReport(true);
                                firstIter = false;
                            }
                            else
                                _ViewVisualDoc.RebuildReport();
                            // Save page numbers printing settings
                            Boolean oldPageNumbersOnPrint = _ViewVisualDoc.Report.PageNumbersOnPrint;
                            Boolean oldPrintFirstPageNumber = _ViewVisualDoc.Report.PrintFirstPageNumber;

                            _ViewVisualDoc.Report.PageNumbersOnPrint = base.PrintPageNums;
                            _ViewVisualDoc.Report.PrintFirstPageNumber = base.PrintFirstPageNum;
                            _ViewVisualDoc.Report.PrintSignImages = base.PrintSignImages;
                            _ViewVisualDoc.Report.PrintImageStamp = PrintStampImages;

                            if (subSystem == SubSystems.REPORTS)
                            {
                                if (!CompareDocEDRPOUAndFirmEDRPOU(vDoc, _ViewVisualDoc.Report.Shema.OrgEDRPOU))
                                    vDoc.Report.Key = null;
                            }
                            _PrintDocument.DocumentName = docData.FDocumentName;
                            PrintVisualDocument(_PrintDocument.PrinterSettings, subSystem, _PageRanges);

                            _ViewVisualDoc.Report.PageNumbersOnPrint = oldPageNumbersOnPrint;
                            _ViewVisualDoc.Report.PrintFirstPageNumber = oldPrintFirstPageNumber;
                            _ViewVisualDoc.PrintDocRek = null;
                            _ViewVisualDoc.NullFormatedValue = " -";
                        }
                        if (dogPrint != null)
                        {
                            // The extra document info is printed once per card, even when several
                            // documents share the same card code.
                            if (printedCards.IndexOf(docData.FCardCode) == -1)
                            {
                                dogPrint.PrintOtherDocInfo(false, docData.FCardCode, _PrintAddInfo, docData.IsArchivedDoc);
                            }
                        }

                        printedCards.Add(docData.FCardCode);
                        ZvitClientInterface.Client.Globals.CurrentEvent(LogEnum.eADVertify,
                            PeriodInfo.GetPeriodAnsiName(docData.FCardData.PERDATE, (EPeriodType)docData.FCardData.PERTYPE, true) + " " + docData.FTmpl.FTmplData.CHARCODE + " " + docData.FDocumentName);
                        // The documents are either released or have the field values put back that
                        // were overwritten for printing. Scripts are switched off during the
                        // restore so setting those values does not trigger recalculation; the old
                        // flag is restored even on error.
                        if (task.CanDisposeDocs)
                        {
                            subTask.DocData.Dispose();
                            subTask.DocData = null;
                        }
                        else
                        {
                            // найдем документ в списке документов и установим начальные значения тем полям, которые мы затирали информационными полями
                            if (task.OriginalFieldValues != null)
                            {
                                MELVILIA.Document.VisualDocument vDoc = subTask.DocData.GetDocumentInstance();
                                Dictionary<string, object> orgFldValues;
                                if (task.OriginalFieldValues.TryGetValue(vDoc, out orgFldValues))
                                {
                                    Boolean oldIsScriptAllow = vDoc.Script.isScriptAllow;
                                    try
                                    {

                                        vDoc.Script.isScriptAllow = false;


                                        foreach (KeyValuePair<String, Object> item in orgFldValues)
                                        {
                                            MELVILIA.Document.MetaInfo.PropertyInfo propertyInfo = vDoc.GetPropertyInfoByName(item.Key);
                                            if (propertyInfo != null)
                                            {
                                                vDoc.SetValue(propertyInfo, item.Value);
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        vDoc.Script.isScriptAllow = oldIsScriptAllow;
                                    }
                                }
                            }
                        }
                    }
                    }
                    finally
                    {
                        if (dogPrint != null)
                        {
                            dogPrint.Dispose();
                            dogPrint = null;
                        }
                    }

                }
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                ZvitClientInterface.MsgBox.Show(String.Format("Помилка друку (0x{0:X08}):\r\n{1}", e.NativeErrorCode, e.Message), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                MELVILIA.Config.Logger.LogError(String.Format("Помилка друку (0x{0:X08}): {1}", e.NativeErrorCode, e.Message));
            }
            catch (Exception ex)
            {
                ZvitClientInterface.MsgBox.Show("Принтер не доступний для друку.\r\n" + ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                MELVILIA.Config.Logger.LogError(String.Format("Помилка друку: {0}", ex.Message));
            }
            finally
            {
                // A full collection runs twice with finalizers in between so the large page
                // bitmaps and report objects are freed before the next job.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
            // This returns true even when an exception was shown to the user. Only a missing
            // organisation or a cancelled dialog returns false.
            return true;
        }

        /// <summary>
        /// сравнивает ЕДРПОУ формы документа с ЕДРПОУ
        /// </summary>
        /// <param name="visualDoc"></param>
        /// <param name="EDRPOU"></param>
        /// <returns></returns>
        public bool CompareDocEDRPOUAndFirmEDRPOU(MELVILIA.Document.VisualDocument visualDoc, String EDRPOU)
        {
            bool ret = true;
            MELVILIA.Document.MetaInfo.PropertyInfo _PropertyInfo = visualDoc.GetPropertyInfoByName("FIRM_EDRPOU");
            if (_PropertyInfo != null)
            {
                String _edrpou = String.Empty;
                object obj = visualDoc.GetValue(_PropertyInfo);
                if (obj != null)
                {
                    _edrpou = obj.ToString();
                }
                // A document also matches when its code carries the "БК" prefix before the firm's
                // code. A missing field value counts as an empty string and does not match. A form
                // without the FIRM_EDRPOU field always counts as matching.
                if (!_edrpou.Equals(EDRPOU) && !_edrpou.Equals("БК" + EDRPOU))
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Печатает один перекрваемый документ 
        /// </summary>
        /// <param name="docImplData"></param>
        /// <param name="viewVisDoc"></param>
        /// <param name="subSystem"></param>
        public bool PrintDocument(ZDocumentImplData docImplData, MELVILIA.Designer.Control.ViewVisualDocument viewVisDoc, SubSystems subSystem)
        {
            MELVILIA.Config.ClassConfig.IObjectProvider provider = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            IOrg _Org = (IOrg)provider.GetObject(typeof(IOrg));
            ZvitData.OrgDS dist = _Org.GetOrgByCode(ZvitClientInterface.Client.Globals.CurrentFirm);
            if (subSystem == SubSystems.REPORTS)
            {
                if (docImplData != null)
                {
                    if (!CompareDocEDRPOUAndFirmEDRPOU(docImplData.GetDocumentInstance(), viewVisDoc.Report.Shema.OrgEDRPOU))
                        docImplData.GetDocumentInstance().Report.Key = null;
                }
            }
            // Unlike the batch path, the firm code check and key clearing above run before the
            // organisation check.
            if (dist.ORG.Rows.Count < 1) return false;

            ZvitClientInterface.PrintNaklDocType combDoc = ZvitClientInterface.PrintNaklDocType.Basic;
            Boolean oldPageNumbersOnPrint = false;
            Boolean oldPrintFirstPageNumber = false;
            Boolean settingsSaved = false;

            try
            {
                ZvitClientInterface.Printing.PrintDlgEx _PrintDialog =
                    new ZvitClientInterface.Printing.PrintDlgEx(_PrintDocument, ZvitClientInterface.Client.Globals.MainWindow.Win32Window.Handle);
                _PrintDialog.AllowCurrentPage = true;
                _PrintDialog.AllowSomePages = true;
                if (!_PrintDialog.ShowDialog()) return false;

                _PrintingPagesKind = _PrintDialog.PrintingPagesKind;
                _PrinterSettings = _PrintDocument.PrinterSettings;
                _ViewVisualDoc = viewVisDoc;

                _PrintDocument.DocumentName = (docImplData == null ? string.Empty : docImplData.FDocumentName);
                _DocData = docImplData;

                // Save page numbers printing settings
                oldPageNumbersOnPrint = _ViewVisualDoc.Report.PageNumbersOnPrint;
                oldPrintFirstPageNumber = _ViewVisualDoc.Report.PrintFirstPageNumber;
                settingsSaved = true;

                _ViewVisualDoc.Report.PageNumbersOnPrint = base.PrintPageNums;
                _ViewVisualDoc.Report.PrintFirstPageNumber = base.PrintFirstPageNum;
                _ViewVisualDoc.Report.PrintSignImages = base.PrintSignImages;
                _ViewVisualDoc.Report.PrintImageStamp = PrintStampImages;

                PrintVisualDocument(_PrintDocument.PrinterSettings, subSystem, _PrintDialog.PageRanges);

                if (docImplData != null)
                {
                    ZvitClientInterface.Client.Globals.CurrentEvent(LogEnum.eADVertify,
                        PeriodInfo.GetPeriodAnsiName(docImplData.FCardData.PERDATE, (EPeriodType)docImplData.FCardData.PERTYPE, true) + " " + docImplData.FTmpl.FTmplData.CHARCODE + " " + docImplData.FDocumentName);
                }

                // combDoc is fixed to Basic, so this second print with the Page1 flag does not run
                // as written.
                if ((combDoc & ZvitClientInterface.PrintNaklDocType.Basic) == ZvitClientInterface.PrintNaklDocType.Basic &&
                    (combDoc & ZvitClientInterface.PrintNaklDocType.Page1) == ZvitClientInterface.PrintNaklDocType.Page1)
                {
                    PrintVisualDocument(_PrintDocument.PrinterSettings, subSystem, _PrintDialog.PageRanges);
                    ZvitClientInterface.Client.Globals.CurrentEvent(LogEnum.eADVertify,
                        PeriodInfo.GetPeriodAnsiName(docImplData.FCardData.PERDATE, (EPeriodType)docImplData.FCardData.PERTYPE, true) + " " + docImplData.FTmpl.FTmplData.CHARCODE + " " + docImplData.FDocumentName);
                }
                _ViewVisualDoc.Report.PageNumbersOnPrint = oldPageNumbersOnPrint;
                _ViewVisualDoc.Report.PrintFirstPageNumber = oldPrintFirstPageNumber;
            }
            catch (Exception ex)
            {
                if (settingsSaved)
                {
                    viewVisDoc.Report.PageNumbersOnPrint = oldPageNumbersOnPrint;
                    viewVisDoc.Report.PrintFirstPageNumber = oldPrintFirstPageNumber;
                }
                ZvitClientInterface.MsgBox.Show("Принтер не доступний для друку.\r\n" +
                    (ZvitClientInterface.Client.Globals.InZvit ? ex.ToString() : String.Empty), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                MELVILIA.Config.Logger.LogError(String.Format("Помилка друку: {0}", ex.Message));
                return false;
            }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                // The borrowed view is cleared so this instance keeps no reference to the caller's
                // view.
                _ViewVisualDoc = null;
            }
            return true;
        }

        /// <summary>
        /// Подготовить накладную для печати
        /// </summary>
        /// <param name="propertyInfoPrintActions"></param>
        /// <param name="vDoc"></param>
        /// <param name="originalFieldValues"></param>
        internal static void PrepareNaklDocForPrint(Dictionary<string, PropertyInfoPrintAction> propertyInfoPrintActions, MELVILIA.Document.VisualDocument vDoc, Dictionary<MELVILIA.Document.VisualDocument, Dictionary<String, Object>> originalFieldValues)
        {
            // Each field's current value is stored into the action and into originalFieldValues so
            // DoPrintDocumentList can restore it later. Per document, the first value stored stays
            // only until the same key is written again.
            Boolean oldIsScriptAllow = vDoc.Script.isScriptAllow;
            vDoc.Script.isScriptAllow = false;
            MELVILIA.Document.MetaInfo.PropertyInfo _PropertyInfo = null;
            Dictionary<String, Object> origFieldValues = null;
            foreach (KeyValuePair<String, PropertyInfoPrintAction> item in propertyInfoPrintActions)
            {
                _PropertyInfo = vDoc.GetPropertyInfoByName(item.Key);
                if (_PropertyInfo != null)
                {
                    Object _OrgCurValue = vDoc.GetValue(_PropertyInfo);
                    item.Value.Value = _OrgCurValue;
                    // заполним orgFieldValues
                    if (originalFieldValues != null)
                    {
                        if (origFieldValues == null)
                        {
                            if (!originalFieldValues.TryGetValue(vDoc, out origFieldValues))
                            {
                                origFieldValues = new Dictionary<String, Object>();
                                originalFieldValues.Add(vDoc, origFieldValues);
                            }
                        }
                        origFieldValues[item.Key] = _OrgCurValue;
                    }
                    switch (item.Value.PropertyInfoAction)
                    {
                        // Accept marks the field with "X", Disabled clears it, and any other
                        // action leaves the value as it is.
                        case FieldDocAction.Accept:
                            vDoc.SetValue(_PropertyInfo, "X");
                            break;
                        case FieldDocAction.Disabled:
                            vDoc.SetValue(_PropertyInfo, null);
                            break;
                        default:
                            break;
                    }

                }
            }

            // This restore is not in a finally block, so an exception in the loop leaves scripts
            // switched off.
            vDoc.Script.isScriptAllow = oldIsScriptAllow;
        }

        string ClearPrinterName(string name)
        {
            StringBuilder newName = new StringBuilder();
            foreach (Char ch in name)
            {
                if (Char.IsDigit(ch) || Char.IsLetter(ch))
                    newName.Append(ch);
            }
            return newName.ToString();
        }

        static int Inch100ToPt(float inch100, float dpi)
        {
            return (int)Math.Floor(inch100 * dpi / 100d);
        }

        static int PtToInch100(float pt, float dpi)
        {
            return (int)Math.Floor(pt * 100d / dpi);
        }

        static int InchToPt(float inch, float dpi)
        {
            return (int)Math.Floor((inch * dpi));
        }

        static int PtToPi(int pt, float dpi)
        {
            return (int)Math.Floor(((float)pt / dpi * _PIDpi));
        }

        static float PtToInch(float pt, float dpi)
        {
            return pt / dpi;
        }

        public static float GetPrinter1pxInInch(System.Drawing.Printing.PageSettings pSett)
        {
            if (pSett == null || pSett.PrinterResolution == null)
                return -1;
            // The result is the size of one printer dot in inches, based on the finer axis. It is
            // -1 when the resolution is unknown or not positive, for example the negative preset
            // qualities that PrinterResolution can hold.
            if (pSett.PrinterResolution.X > 0 && pSett.PrinterResolution.Y > 0)
                if (pSett.PrinterResolution.X > pSett.PrinterResolution.Y)
                    return (1f / pSett.PrinterResolution.Y);
                else
                    return (1f / pSett.PrinterResolution.X);
            return -1;
        }



        /// <summary>
        /// Проверяет размер страницы для печати и если надо обновляет
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        private void CheckPageImage(int width, int height)
        {
            // The bitmap is reused while its size is unchanged and replaced, with the old one
            // disposed, when the size changes. It is 32bpp at _PIDpi dots per inch.
            if (_PageImage == null || width != _PageImage.Width || height != _PageImage.Height)
            {
                if (_PageImage != null)
                    _PageImage.Dispose();
                _PageImage = new Bitmap(width, height,
                    System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                _PageImage.SetResolution(_PIDpi, _PIDpi);
            }
        }

        void MakeNewPage(PrintPageEventArgs e, MELVILIA.Report.ReportShema schema, int pageIndex)
        {
            // A page is rendered only once and then cut into tiles. While tiles remain in
            // _PagesSize, this returns and the next tile is drawn from the cached image. _CurPage
            // is reset to 0 only after a new render.
            if (_PagesSize != null && _CurPage < _PagesSize.Length) return;

            float savedLeft, savedTop;
            savedLeft = ((MELVILIA.Report.Control.ReportView)_ViewVisualDoc).Report.Shema.Margin.Left;
            savedTop = ((MELVILIA.Report.Control.ReportView)_ViewVisualDoc).Report.Shema.Margin.Top;

            Rectangle printArea;
            Rectangle pageRect;
            SizeF pageInch = new SizeF();
            Margins printMargins = new Margins(
                InchToPt(((MELVILIA.Report.Control.ReportView)_ViewVisualDoc).Report.Shema.Margin.Left, e.Graphics.DpiX) +
                Inch100ToPt(e.PageSettings.HardMarginX, e.Graphics.DpiX),
                InchToPt(((MELVILIA.Report.Control.ReportView)_ViewVisualDoc).Report.Shema.Margin.Right, e.Graphics.DpiX),
                InchToPt(((MELVILIA.Report.Control.ReportView)_ViewVisualDoc).Report.Shema.Margin.Top, e.Graphics.DpiY) +
                Inch100ToPt(e.PageSettings.HardMarginY, e.Graphics.DpiY),
                InchToPt(((MELVILIA.Report.Control.ReportView)_ViewVisualDoc).Report.Shema.Margin.Bottom, e.Graphics.DpiY));


            // MarginBounds and HardMargin come in hundredths of an inch, so they are turned into
            // device points. For example, 850 at 300 dpi gives 850*300/100 = 2550.
            printArea = new Rectangle(
                Inch100ToPt(e.MarginBounds.Left, e.Graphics.DpiX),
                Inch100ToPt(e.MarginBounds.Top, e.Graphics.DpiY),
                Inch100ToPt(e.MarginBounds.Width, e.Graphics.DpiX),
                Inch100ToPt(e.MarginBounds.Height, e.Graphics.DpiY));
            try
            {
                pageInch = schema.PageSize[pageIndex];
            }
            catch (IndexOutOfRangeException)
            {
                ZvitClientInterface.MsgBox.Show("(" + schema.PageSize.Count.ToString() + ")pageIndex = " + pageIndex.ToString());
                _PagesMargin = new Margins[0];
                _PagesSize = new Rectangle[0];
                return;
            }

            pageRect = new Rectangle(
                InchToPt(0, e.Graphics.DpiX),
                InchToPt(0, e.Graphics.DpiY),
                InchToPt(pageInch.Width, e.Graphics.DpiX) + Inch100ToPt(e.PageSettings.HardMarginX, e.Graphics.DpiX),
                InchToPt(pageInch.Height, e.Graphics.DpiY) + Inch100ToPt(e.PageSettings.HardMarginY, e.Graphics.DpiY));

            // When the page is wider than the printable area, the overflow is first taken out of
            // the left margin so the page can fit on one sheet. Only a cut smaller than both
            // margins together is tried; if the overflow exceeds the left margin, the left margin
            // shrinks to 2 points, or to 0 if it is already 2 or less.
            if (printArea.Width < pageRect.Width)
            {
                int toor = pageRect.Width - printArea.Width;
                if (toor < (printMargins.Left + printMargins.Right))
                {
                    if (toor > printMargins.Left)
                    {
                        if (printMargins.Left > 2)
                        {
                            toor = printMargins.Left - 2;
                            ((MELVILIA.Report.Control.ReportView)_ViewVisualDoc).Report.Shema.Margin.Left =
                                PtToInch(2, e.Graphics.DpiX);
                        }
                        else
                        {
                            toor = printMargins.Left;
                            ((MELVILIA.Report.Control.ReportView)_ViewVisualDoc).Report.Shema.Margin.Left = 0;
                        }
                    }
                    else
                        ((MELVILIA.Report.Control.ReportView)_ViewVisualDoc).Report.Shema.Margin.Left -=
                            PtToInch(toor, e.Graphics.DpiX);
                    // The same overflow amount is taken from the margin and from the page width,
                    // so the content keeps its position relative to the page's right edge.
                    printMargins.Left -= toor;
                    pageRect.Width -= toor;
                }
            }
            // The same margin trimming as for the width, applied to the height through the top
            // margin.
            if (printArea.Height < pageRect.Height)
            {
                int toor = pageRect.Height - printArea.Height;
                if (toor < (printMargins.Top + printMargins.Bottom))
                {
                    if (toor > printMargins.Top)
                    {
                        if (printMargins.Top > 2)
                        {
                            toor = printMargins.Top - 2;
                            ((MELVILIA.Report.Control.ReportView)_ViewVisualDoc).Report.Shema.Margin.Top =
                                PtToInch(2, e.Graphics.DpiY);
                        }
                        else
                        {
                            toor = printMargins.Top;
                            ((MELVILIA.Report.Control.ReportView)_ViewVisualDoc).Report.Shema.Margin.Top = 0;
                        }
                    }
                    else
                        ((MELVILIA.Report.Control.ReportView)_ViewVisualDoc).Report.Shema.Margin.Top -=
                            PtToInch(toor, e.Graphics.DpiY);
                    printMargins.Top -= toor;
                    pageRect.Height -= toor;
                }
            }
            // If the rest of the overflow fits inside the right margin, the page is clipped to the
            // print area and the right margin's blank space is dropped instead of starting a
            // second tile.
            if ((printArea.Width < pageRect.Width) &&
                ((printArea.Width + printMargins.Right) >= pageRect.Width))
                pageRect.Width = printArea.Width;
            if ((printArea.Height < pageRect.Height) &&
                ((printArea.Height + printMargins.Bottom) >= pageRect.Height))
                pageRect.Height = printArea.Height;

            // When the page fits, a single tile covering the whole print area is used with no
            // overlap margins.
            if (printArea.Width >= pageRect.Width && printArea.Height >= pageRect.Height)
            {
                _PagesSize = new Rectangle[] { new Rectangle(0, 0,
                    PtToPi(printArea.Width, e.Graphics.DpiX),
                    PtToPi(printArea.Height, e.Graphics.DpiY)) };
                _PagesMargin = new Margins[] { new Margins(0, 0, 0, 0) };
                CheckPageImage(_PagesSize[0].Width, _PagesSize[0].Height);
            }
            else
            {
                int curPos = 0, posTop;
                List<Rectangle> pages = new List<Rectangle>();
                List<Margins> margins = new List<Margins>();

                // Otherwise the page is cut into a column-major grid of tiles, all columns top to
                // bottom. Inner edges keep the report margins, so neighboring tiles overlap. Each
                // step moves forward by the area minus those margins, which stays positive only
                // while the margins together are smaller than the print area.
                while (curPos < pageRect.Width)
                {
                    Margins margin = new Margins(0, 0, 0, 0);
                    posTop = 0;
                    if (curPos > 0)
                        margin.Left = printMargins.Left;
                    if ((curPos + printArea.Width) < pageRect.Width)
                        margin.Right = printMargins.Right;
                    while (posTop < pageRect.Height)
                    {
                        if (posTop > 0)
                            margin.Top = printMargins.Top;
                        if ((posTop + printArea.Height) < pageRect.Height)
                            margin.Bottom = printMargins.Bottom;
                        else
                            margin.Bottom = 0;
                        // Tile rectangles are in image pixels at _PIDpi (300), because _PageImage
                        // is created at that resolution. PtToPi rescales device points; for
                        // example, 600 points at 600 dpi gives 300 pixels.
                        pages.Add(new Rectangle(
                            PtToPi(curPos, e.Graphics.DpiX),
                            PtToPi(posTop, e.Graphics.DpiY),
                            PtToPi(printArea.Width - margin.Right - margin.Left, e.Graphics.DpiX),
                            PtToPi(printArea.Height - margin.Bottom - margin.Top, e.Graphics.DpiY)));
                        // The margin is cloned because the same Margins object is changed on later
                        // rows and columns; storing the reference would make every tile share the
                        // last values.
                        margins.Add((Margins)margin.Clone());
                        posTop += printArea.Height - margin.Bottom - margin.Top;
                    }
                    curPos += printArea.Width - margin.Right - margin.Left;
                }
                _PagesSize = pages.ToArray();
                _PagesMargin = margins.ToArray();
                CheckPageImage(PtToPi(pageRect.Width, e.Graphics.DpiX),
                    PtToPi(pageRect.Height, e.Graphics.DpiY));
            }

            using (Graphics _Gr = Graphics.FromImage(_PageImage))
            {
                _Gr.Clear(((MELVILIA.Report.Control.ReportView)_ViewVisualDoc).Report.Shema.Background);

                _Gr.PageUnit = GraphicsUnit.Inch;

                _Gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;

                ((MELVILIA.Report.Control.ReportView)_ViewVisualDoc).PrintPage(_Ranges.PageCur, _Gr, 0, 0, GetPrinter1pxInInch(e.PageSettings));
            }

            ((MELVILIA.Report.Control.ReportView)_ViewVisualDoc).Report.Shema.Margin.Left = savedLeft;
            ((MELVILIA.Report.Control.ReportView)_ViewVisualDoc).Report.Shema.Margin.Top = savedTop;

            _CurPage = 0;
        }

        void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (e.Cancel)
            {
                return;
            }

            // Collation is forced on whenever copies were chosen per document, so each such copy
            // comes out as a whole set 1 2 3, 1 2 3; the printer's own Collate flag only decides
            // the case with no per-document count.
            Boolean collatePage = _SelectedDocCopies > 0 || e.PageSettings.PrinterSettings.Collate; // true - Страницы 1 2 3  1 2 3  1 2 3,  false - Страницы 1 1 1 2 2 2  3 3 3
            MakeNewPage(e, _ViewVisualDoc.Report.Shema, _Ranges.PageCur - 1);

            float pLeft, pTop;
            switch (e.Graphics.PageUnit)
            {
                case GraphicsUnit.World:
                    throw new Exception("Printer PageUnit is World!");
                case GraphicsUnit.Millimeter:
                    throw new Exception("Printer PageUnit is Millimeter!");
                case GraphicsUnit.Display:
                    // The tile margins are in device points. Here they are converted into the
                    // Graphics unit in use, e.g. Display uses 1/100 inch, so 60 points at 600 dpi
                    // gives 10.
                    pLeft = _PagesMargin[_CurPage].Left * 100.0f / e.Graphics.DpiX;
                    pTop = _PagesMargin[_CurPage].Top * 100.0f / e.Graphics.DpiY;
                    break;
                case GraphicsUnit.Point:
                    pLeft = _PagesMargin[_CurPage].Left * 72.0f / e.Graphics.DpiX;
                    pTop = _PagesMargin[_CurPage].Top * 72.0f / e.Graphics.DpiY;
                    break;
                case GraphicsUnit.Inch:
                    pLeft = _PagesMargin[_CurPage].Left / e.Graphics.DpiX;
                    pTop = _PagesMargin[_CurPage].Top / e.Graphics.DpiY;
                    break;
                case GraphicsUnit.Document:
                    pLeft = _PagesMargin[_CurPage].Left * 300.0f / e.Graphics.DpiX;
                    pTop = _PagesMargin[_CurPage].Top * 300.0f / e.Graphics.DpiY;
                    break;
                default:
                    pLeft = _PagesMargin[_CurPage].Left;
                    pTop = _PagesMargin[_CurPage].Top;
                    break;
            }
            // The printable height is taken from the side that matches orientation because
            // PrintableArea is reported for portrait.
            float pageHeight = (!e.PageSettings.Landscape) ?
                e.PageSettings.PrintableArea.Height : e.PageSettings.PrintableArea.Width;
            float pageWidth = e.MarginBounds.Width;

            e.Graphics.DrawImage(_PageImage,
                new RectangleF(pLeft, pTop, pageWidth - pLeft, pageHeight - pTop),
                new RectangleF(_PagesSize[_CurPage].X, _PagesSize[_CurPage].Y,
                _PagesSize[_CurPage].Width, _PagesSize[_CurPage].Height), GraphicsUnit.Pixel);
            // After the last tile, the next page is chosen. In collated mode all pages run once
            // per copy, then the range is reset. In uncollated mode the same page repeats
            // _TotalPageCopy times before moving on.
            _CurPage++;
            if (_CurPage < _PagesSize.Length)
            {
                e.HasMorePages = true;
            }
            else
            {
                if (collatePage)
                {
                    MoveNext();
                    if (!_Ranges.Passed)
                    {
                        e.HasMorePages = true;
                        e.PageSettings.Landscape = _ViewVisualDoc.IsPageLandscape(_Ranges.PageCur);
                    }
                    else
                    {
                        if (_CopyCouter < _TotalPageCopy)
                        {
                            _CopyCouter++;

                            _Ranges.Reset();
                            MoveNext();

                            e.HasMorePages = true;
                            e.PageSettings.Landscape = _ViewVisualDoc.IsPageLandscape(_Ranges.PageCur);
                        }
                        else
                        {
                            // The copy counter is reset to 1 so the next document in a batch
                            // starts its own copy count.
                            _CopyCouter = 1;
                            e.HasMorePages = false;
                        }
                    }
                }
                else
                {
                    if (_CopyCouter < _TotalPageCopy)
                    {
                        _CopyCouter++;
                        e.HasMorePages = true;
                    }
                    else
                    {
                        _CopyCouter = 1;
                        // Orientation for the next sheet is read before MoveNext using PageCur+1,
                        // which matches the following page only when pages advance by one
                        // (AllPages).
                        e.PageSettings.Landscape = _ViewVisualDoc.IsPageLandscape(_Ranges.PageCur + 1);
                        MoveNext();
                        e.HasMorePages = !_Ranges.Passed;
                    }
                }
            }
        }

        void MoveNext()
        {
            // Any other page kind leaves the cursor where it is.
            if (_PrintingPagesKind == ZvitClientInterface.Printing.PrintingPages.AllPages)
            {
                _Ranges.MoveNext();
            }
            else if (_PrintingPagesKind == ZvitClientInterface.Printing.PrintingPages.Even)
            {
                _Ranges.MoveNextEven();
            }
            else if (_PrintingPagesKind == ZvitClientInterface.Printing.PrintingPages.Odd)
            {
                _Ranges.MoveNextOdd();
            }

        }

        /// <summary>
        /// Печатает документ
        /// </summary>
        /// <param name="printer_sett"></param>
        /// <param name="subSystem"></param>
        /// <param name="pageRanges"></param>
        void PrintVisualDocument(PrinterSettings printer_sett, SubSystems subSystem,
            MELVILIA.Common.WinApi.PRINTPAGERANGE[] pageRanges)
        {
            SizeF pageInch;

            Object _HiddenRows = null;
            Int16 copies = printer_sett.Copies;
            try
            {
                // печать подписей
                #region печать подписей

                if (_DocData != null)
                {
                    PlaceSigns(_DocData);
                    if (PrintStampImages)
                    {
                        RefreshStatusStamps(_DocData);
                    }
                }
                #endregion

                // Печать скрытых полей
                if (_ViewVisualDoc.VisualDocument.GlobalVar != null)
                {
                    _HiddenRows = _ViewVisualDoc.VisualDocument.GlobalVar["HIDDENROWS"];
                }
                // Hidden rows are shown on print only when GlobalVar holds "1". The flag is
                // removed and the report rebuilt in the finally block, so the view is restored
                // even after an error.
                if (_HiddenRows != null && _HiddenRows.ToString() == "1")
                {
                    _ViewVisualDoc.VisualDocument.GlobalVar["HIDDENROWS_FORPRINT"] = "1";
                    _ViewVisualDoc.RebuildReport();
                }

                pageInch = _ViewVisualDoc.Report.Shema.DefPageSize;
                _CopyCouter = 1;

                _PagesSize = null;
                _PagesMargin = null;
                _CurPage = 0;
                _ViewVisualDoc.Report.SubSystem = (UInt32)subSystem;
                _TotalPageCopy = _SelectedDocCopies;
                if (_SelectedDocCopies == 0)
                {
                    if (_CopiesInList == 0)
                    {
                        _TotalPageCopy = printer_sett.Copies;
                    }
                    else
                    {
                        _TotalPageCopy = _CopiesInList;
                    }
                }
                // Copy count priority: per-document count from the task, then the count chosen for
                // the list, then the dialog's Copies. A value of zero at each level means "not
                // set" and falls through to the next.
                // The printer is told to make one copy because copies are produced here by
                // repeating pages in PrintPage; leaving the driver count in place would multiply
                // them, e.g. 3 copies would print 9. The original value is put back in the finally
                // block.
                printer_sett.Copies = 1;
                _PageImage = null;
                _Ranges = new PrintingPagesRange(_ViewVisualDoc.Report.PrintPageCount, pageRanges);
                _Ranges.CopyCount = _TotalPageCopy;

                System.Drawing.Printing.PrintRange pr = printer_sett.PrintRange;
                switch (pr)
                {
                    case System.Drawing.Printing.PrintRange.AllPages:
                        _Ranges.PageRanges = new MELVILIA.Common.WinApi.PRINTPAGERANGE[] { 
                            new MELVILIA.Common.WinApi.PRINTPAGERANGE { nFromPage = 1, nToPage = _ViewVisualDoc.Report.PrintPageCount }};
                        break;
                    case System.Drawing.Printing.PrintRange.CurrentPage:
                        _Ranges.PageRanges = new MELVILIA.Common.WinApi.PRINTPAGERANGE[] { 
                            new MELVILIA.Common.WinApi.PRINTPAGERANGE { 
                                nFromPage = _ViewVisualDoc.CurrPageIndex, 
                                nToPage = _ViewVisualDoc.CurrPageIndex } };
                        break;
                    // In SomePages mode the ranges passed to the PrintingPagesRange constructor
                    // are used as they are.
                    case System.Drawing.Printing.PrintRange.SomePages:
                        // это уже был создан программно
                        break;
                    default:
                        break;
                }
                if (pageInch.Width > pageInch.Height)
                {
                    _PrintDocument.DefaultPageSettings.Landscape = true;
                }
                else
                {
                    _PrintDocument.DefaultPageSettings.Landscape = false;
                }
                // The range cursor starts before the first page, so MoveNext must run once to land
                // on the first page that passes the all/even/odd filter. If nothing passes (e.g.
                // "even" on a one-page report), Passed is already true and nothing is printed.
                MoveNext();
                if (!_Ranges.Passed)
                {

                    // Orientation is set from the first page that will actually print, replacing
                    // the guess made from the default page size just above. Later pages set their
                    // own orientation in PrintPage.
                    _PrintDocument.DefaultPageSettings.Landscape = _ViewVisualDoc.IsPageLandscape(_Ranges.PageCur);
                    // Margins are zeroed because MakeNewPage computes the report margins itself
                    // from the schema and the hard margins.
                    _PrintDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                    _PagesCount = _Ranges.Count;
                    _CustomController.PagesCount = _PagesCount;
                    try
                    {
                        _PrintDocument.Print();
                    }
                    catch (System.ComponentModel.Win32Exception ex)
                    {
                        // Only this one error code is swallowed and treated as a stop of printing;
                        // any other Win32 error is rethrown to the caller.
                        if (ex.NativeErrorCode != ERROR_CANCELLED)
                            throw;
                        _CustomController.IsStopPrinting = true;
                    }
                    if (_PageImage != null)
                    {
                        _PageImage.Dispose();
                        _PageImage = null;
                    }
                }
            }
            finally
            {
                if (_HiddenRows != null && _HiddenRows.ToString() == "1")
                {
                    _ViewVisualDoc.VisualDocument.GlobalVar.Remove("HIDDENROWS_FORPRINT");
                    _ViewVisualDoc.RebuildReport();
                }
                printer_sett.Copies = copies;
            }
        }

    }
}
