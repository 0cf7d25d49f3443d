/*
 * Queues print tasks, each a list of per-document subtasks, and prints them one task at a time on
 * a single background thread through DocPrint. UI progress goes to a list control and a status-bar
 * control, and each update is passed through Utils.RunInMainThread. The queue, the doc counters
 * and the worker-thread field are shared between callers and the worker and are guarded by the
 * static _sync lock. PrintingPagesRange walks the page numbers of user-chosen ranges, clamped to
 * the report's page count, and runs backwards through any range whose start is past its end.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Threading;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitClientInterface.Printing;
using MELVILIA.Config;
using MELVILIA.Document;

namespace EvreTix.Doc
{
    using Utils = ZvitClientInterface.Utils;

    /// <summary>
    /// Callers call MoveNext, or MoveNextEven or MoveNextOdd, and check Passed before using
    /// PageCur. PageRanges must be set to a non-empty array first, or MoveNext and Count will fail
    /// on it.
    /// </summary>
    class PrintingPagesRange
    {
        bool _Passed = false;
        public MELVILIA.Common.WinApi.PRINTPAGERANGE[] _PageRanges;
        public bool[] _InvertedRanges;
        public int RangeCur = 0;   // індекс поточного діапазону
        private int _ReportPagesCount;

        public MELVILIA.Common.WinApi.PRINTPAGERANGE[] PageRanges
        {
            get
            {
                return _PageRanges;
            }
            set
            {
                if (value != null)
                {
                    _PageRanges = new MELVILIA.Common.WinApi.PRINTPAGERANGE[value.Length];
                    for (int i = 0; i < value.Length; i++)
                    {
                        // Copy page ranges to prevent them from being changed in InitRange
                        _PageRanges[i].nFromPage = value[i].nFromPage;
                        _PageRanges[i].nToPage = value[i].nToPage;
                    }
                    // The inverted flags start false. InitRange only ever sets them, and Reset
                    // leaves them as they are.
                    _InvertedRanges = new bool[value.Length];
                }
                else
                    _PageRanges = null;
            }
        }

        public int CopyCount { get; set; }

        public int PageCur = -1;

        public PrintingPagesRange(int nReportPages, MELVILIA.Common.WinApi.PRINTPAGERANGE[] pageRanges)
        {
            // В конструкторе делаем инициализацию, чтобы после вызова
            // Reset возвращение к первому диапазону работало правильно
            _ReportPagesCount = nReportPages;
            // Assigning through the property makes the private copy and sizes the inverted flags.
            PageRanges = pageRanges;
        }

        // Переходит к следующей странице
        public void MoveNext()
        {
            bool bInvertedRange;
            // A PageCur of -1 marks an enumeration that has not started, so the first range is
            // clamped and entered on this call.
            if (PageCur == -1)
            {
                InitRange();
                bInvertedRange = _InvertedRanges[RangeCur];
            }
            else
            {
                bInvertedRange = _InvertedRanges[RangeCur];
                if (bInvertedRange)
                    PageCur--;
                else
                    PageCur++;
            }


            // Examples with 10 pages: range 2..4 yields 2, 3, 4, and 5 > 4 moves on. Range 5..3 is
            // flagged inverted and yields 5, 4, 3, and 2 < 3 moves on.
            if ((bInvertedRange && PageCur < _PageRanges[RangeCur].nToPage) ||
                (!bInvertedRange && PageCur > _PageRanges[RangeCur].nToPage))
            {
                // Перешли последюю страницу диапазона.
                // Переходим к следующему диаппазону
                RangeCur++;

                if (RangeCur >= _PageRanges.Length)
                {
                    // Перешли диапазоны. Ставим признак, что перечисление закончено
                    _Passed = true;
                    // PageCur is left one past the last range, so it is not a valid page once
                    // Passed is true.
                    return;
                }
                // Отодвинули границу диапазона. Провреим корректность стартовой и конечной границ
                InitRange();
            }
        }

        private void InitRange()
        {
            // Example with 10 pages: a range of 0..15 is clamped to 1..10. If the report has 0
            // pages, both bounds become 0.
            int nStart = Math.Min(Math.Max(_PageRanges[RangeCur].nFromPage, 1), _ReportPagesCount);
            int nStop = Math.Min(Math.Max(_PageRanges[RangeCur].nToPage, 1), _ReportPagesCount);

            if (nStart > nStop)
            {
                //Для рівних значень нічого не робимо. Варто TRUE тільки для інвертованого диапазону
                _InvertedRanges[RangeCur] = true;
            }

            // The clamped bounds are written back, so the end check in MoveNext compares against
            // the clamped nToPage.
            if (nStart != _PageRanges[RangeCur].nFromPage || nStop != _PageRanges[RangeCur].nToPage)
            {
                _PageRanges[RangeCur].nFromPage = nStart;
                _PageRanges[RangeCur].nToPage = nStop;
            }
            // Установливаем номер текущей страницы на начало диапазона
            PageCur = nStart;
        }

        // Переходит на следующую четную страницу
        public void MoveNextEven()
        {
            MoveNext();
            // Example for range 1..5: successive calls give 2, then 4, and the next call finishes
            // with Passed set.
            while (!_Passed && ((PageCur % 2) == 1))
                MoveNext();
        }

        // Переходит на следующую нечетную страницу
        public void MoveNextOdd()
        {
            MoveNext();
            while (!_Passed && ((PageCur % 2) == 0))
                MoveNext();
        }

        // Сброс перечисления. Устанавливает перечисление на первый диапазон
        public void Reset()
        {
            // Only the position is reset; clamped bounds and inverted flags already written stay,
            // so a second pass walks the same pages.
            _Passed = false;
            RangeCur = 0;
            PageCur = -1;
        }

        // Количество страниц из заданных диапазонов
        public int Count
        {
            get
            {
                int nCount = 0;

                for (int i = 0; i < _PageRanges.Length; i++)
                {
                    // Количество страниц в данном диапазоне
                    int nStart = Math.Min(Math.Max(_PageRanges[i].nFromPage, 1), _ReportPagesCount);
                    int nStop = Math.Min(Math.Max(_PageRanges[i].nToPage, 1), _ReportPagesCount);

                    // Abs counts inverted ranges too: 5..3 gives 3 pages. The total is multiplied
                    // by CopyCount, which stays 0 until set, so Count returns 0 before that.
                    nCount += Math.Abs(nStop - nStart) + 1;
                }

                return nCount * CopyCount;
            }
        }

        // Признак, что перечисление закончено
        public bool Passed
        {
            get
            {
                return _Passed;
            }
        }
    }

    public class DocPrintManager
    {
        /// <summary>
        /// One task holds a subtask per document plus print settings shared by all its documents.
        /// </summary>
        public class DocPrintTask
        {
            public List<DocPrintSubTask> SubTasks;
            public SubSystems SubSys;
            public bool PrintOtherDocInfoOnly = false;
            public PrintingPages PagesSelectionKind;
            public PrinterSettings PrinterSettings;
            public MELVILIA.Common.WinApi.PRINTPAGERANGE[] PageRanges;
            public ZvitShared.Helpers.PrintDocAddInfo AddDocInfo;
            public bool CanDisposeDocs;
            public Dictionary<VisualDocument, Dictionary<string, object>> OriginalFieldValues;
            //Collection copies count for each doc
            public Dictionary<VisualDocument, int> CopiesForDocs;
            public DocPrintTask(
                List<ZvitInterface.ZDocumentImplData> docDataList,
                SubSystems subSys,
                PrintingPages pagesSelectionKind,
                PrinterSettings printerSettings,
                MELVILIA.Common.WinApi.PRINTPAGERANGE[] pageRanges,
                ZvitShared.Helpers.PrintDocAddInfo addDocInfo,
                bool canDisposeDocs,
                Dictionary<VisualDocument, Dictionary<string, object>> originalFieldValues,
                Dictionary<VisualDocument, int> copiesForDocs)
            {
                SubTasks = new List<DocPrintSubTask>();
                foreach (ZDocumentImplData docData in docDataList)
                    SubTasks.Add(new DocPrintSubTask(docData));
                SubSys = subSys;
                PagesSelectionKind = pagesSelectionKind;
                PrinterSettings = printerSettings;
                PageRanges = pageRanges;
                AddDocInfo = addDocInfo;
                CanDisposeDocs = canDisposeDocs;
                OriginalFieldValues = originalFieldValues;
                CopiesForDocs = copiesForDocs;
            }
        }

        public class DocPrintSubTask
        {
            public ZvitInterface.ZDocumentImplData DocData;
            /// <summary>
            /// Set by RemoveItem. The page controller reads it to stop printing, and ProcNextTask
            /// reads it to drop the subtask before a task starts.
            /// </summary>
            public bool IsCancelled;
            public DocPrintSubTask(ZvitInterface.ZDocumentImplData docData)
            {
                DocData = docData;
            }
        }

        private static object _sync = new object();

        private static DocPrintManager _Instance;
        private UCPrintProgress _PrintProgressControl;
        private UCStatusProgress _StatusProgressControl;
        private Thread _PrintDocThread;
        /// <summary>
        /// _DocsNumber counts documents queued since the last reset and _PrintedDocs those
        /// finished; both feed the status bar.
        /// </summary>
        private int _DocsNumber;
        private int _PrintedDocs;
        private DocPrintSubTask _CurrSubTask;

        public DocPrintSubTask CurrSubTask
        {
            get
            {
                return _CurrSubTask;
            }
            set
            {
                // Switching to a different subtask removes the previous one from the progress list
                // and counts it printed. Assigning the same subtask again changes nothing, and
                // assigning null after the last one still counts that one.
                if (_CurrSubTask != null && !ReferenceEquals(_CurrSubTask, value))
                {
                    Utils.RunInMainThread(() => _PrintProgressControl.DeleteItem(_CurrSubTask));
                    _PrintedDocs++;
                }

                _CurrSubTask = value;
            }
        }

        public static DocPrintManager Instance
        {
            get
            {
                if (_Instance == null)
                {
                    // Construction, which creates UI controls, is routed through
                    // Utils.RunInMainThread.
                    Utils.RunInMainThread(() =>
                    {
                        _Instance = new DocPrintManager();
                    });
                }

                return _Instance;
            }
        }

        public static UCPrintProgress PrintProgressControl
        {
            get
            {
                return Instance._PrintProgressControl;
            }
        }

        private Queue<DocPrintTask> _PrintTaskQueue = new Queue<DocPrintTask>();

        public DocPrintManager()
        {
            _PrintProgressControl = new UCPrintProgress();
            _StatusProgressControl = new UCStatusProgress();
        }

        public void Add(ZDocumentImplData docData, SubSystems subSys,
            PrintingPages pagesSelectionKind,
            PrinterSettings printerSettings,
            MELVILIA.Common.WinApi.PRINTPAGERANGE[] pageRanges,
            ZvitShared.Helpers.PrintDocAddInfo addInfo,
            bool canDisposeDocs,
            Dictionary<VisualDocument, Dictionary<string, object>> originalFieldValues,
            Dictionary<VisualDocument, int> copiesForDocs)
        {
            // The check covers every queued subtask, including the one being printed, because a
            // task stays at the head of the queue until printing ends.
            if (GetPrintTask(docData.FCardCode) != null)
                throw new InvalidOperationException("Документ вже поміщено в чергу для друку");

            DocPrintTask task = new DocPrintTask(new List<ZDocumentImplData>() { docData }, subSys, pagesSelectionKind, printerSettings, pageRanges, addInfo, canDisposeDocs, originalFieldValues, copiesForDocs);

            // Unlike AddFew, this method does not start the worker thread; the task waits in the
            // queue until a worker is running.
            lock (_sync)
            {
                _PrintProgressControl.AddPrintTask(task);
                _PrintTaskQueue.Enqueue(task);
                _DocsNumber++;
            }
        }

        public void AddFew(List<ZDocumentImplData> docDataList, SubSystems subSys, bool printOtherDocInfoOnly, PrintingPages pagesSelectionKind, PrinterSettings printerSettings, MELVILIA.Common.WinApi.PRINTPAGERANGE[] pageRanges, ZvitShared.Helpers.PrintDocAddInfo addInfo, bool canDisposeDocs, Dictionary<VisualDocument, Dictionary<string, object>> originalFieldValues, Dictionary<VisualDocument, int> copiesForDocs)
        {
            foreach (ZDocumentImplData docData in docDataList)
            {
                // Every document is checked before anything is queued, so a duplicate throws and
                // leaves the queue unchanged.
                if (GetPrintTask(docData.FCardCode) != null)
                    throw new InvalidOperationException("Документ вже поміщено в чергу для друку");
            }
            DocPrintTask task = new DocPrintTask(docDataList, subSys, pagesSelectionKind, printerSettings, pageRanges, addInfo, canDisposeDocs, originalFieldValues, copiesForDocs);
            task.PrintOtherDocInfoOnly = printOtherDocInfoOnly;
            lock (_sync)
            {
                _PrintProgressControl.AddPrintTask(task);
                _PrintTaskQueue.Enqueue(task);
                _DocsNumber += docDataList.Count;
                // The thread is started only when none is running; the worker clears the field
                // when the queue is drained.
                if (_PrintDocThread == null)
                {
                    // A new thread is created only while the field is null; the worker clears the
                    // field once it finds the queue empty.
                    _PrintDocThread = new Thread(PrintDocThread);
                    _PrintDocThread.Start();
                }
            }
        }

        public DocPrintSubTask GetPrintTask(long cardCode)
        {
            lock (_sync)
            {
                // The lock is held for the whole scan, and the first subtask with a matching card
                // code is returned.
                foreach (var t in _PrintTaskQueue.ToArray())
                    foreach (var st in t.SubTasks)
                        if (st.DocData.FCardCode == cardCode)
                            return st;
            }
            return null;
        }

        public void Clear()
        {
            lock (_sync)
            {
                // Only the queue and counters are reset. A task being printed when Clear runs is
                // no longer at the head afterwards, so ProcNextTask will not dequeue in its place.
                _PrintTaskQueue.Clear();
                _DocsNumber = _PrintedDocs = 0;
            }
        }

        public void RemoveItem(DocPrintSubTask subTask)
        {
            lock (_sync)
            {
                // The subtask being printed keeps its progress entry and count; it is only marked
                // cancelled, so the page controller stops it and the CurrSubTask setter removes it
                // later. Any other subtask loses its entry and one queued document now, and
                // ProcNextTask drops it.
                if (!ReferenceEquals(CurrSubTask, subTask))
                {
                    DeleteProgressItem(subTask);
                    if (_DocsNumber > 0)
                    {
                        _DocsNumber--;
                        Utils.RunInMainThread(() =>
                        {
                            _StatusProgressControl.UpdateBar(_DocsNumber, _PrintedDocs);
                        });
                    }
                }
                subTask.IsCancelled = true;
            }
        }

        /// <summary>
        /// Called by the page controller after each page, with the document's page total and pages
        /// printed; a null task is ignored.
        /// </summary>
        public void UpdateProgress(DocPrintSubTask task, int maxVal, int curVal)
        {
            if (task == null)
                return;

            Utils.RunInMainThread(() =>
            {
                Globals.MainWindow.AddCustomControlToModernBar(_StatusProgressControl);
                _PrintProgressControl.UpdatePrintProgress(task, maxVal, curVal);
                _StatusProgressControl.UpdateBar(_DocsNumber, _PrintedDocs);
                if (!_StatusProgressControl.Visible)
                    _StatusProgressControl.Visible = true;
            });
        }

        private void PrintDocThread()
        {
            try
            {
                ProcNextTask();
            }
            catch (Exception ex)
            {
                Logger.LogException(nameof(DocPrint) + "." + nameof(PrintDocThread), ex);
            }
            finally
            {
                lock (_sync)
                {
                    // The field is cleared only if it still names this thread, so a newer worker
                    // started by AddFew is not lost.
                    if (ReferenceEquals(_PrintDocThread, Thread.CurrentThread))
                        _PrintDocThread = null;
                }
            }
        }

        private void StopPrint()
        {
            _PrintedDocs = 0;
            _DocsNumber = 0;
            // The field is written directly, not through the setter, so clearing it neither
            // deletes a progress entry nor counts a printed document.
            _CurrSubTask = null;

            Utils.RunInMainThread(() =>
            {
                _PrintProgressControl.Clear();
                Globals.MainWindow.DeleteCustomControlFromModernBar();
                _StatusProgressControl.HidePopup();
                _StatusProgressControl.Visible = false;
            });
        }

        private void DeleteProgressItem(DocPrintSubTask subTask)
        {
            Utils.RunInMainThread(() =>
            {
                _PrintProgressControl.DeleteItem(subTask);
            });
        }

        public void ProcNextTask()
        {
            DocPrintTask task;

            lock (_sync)
            {
                while (_PrintTaskQueue.Count > 0)
                {
                    task = _PrintTaskQueue.Peek();
                    // Walking backwards keeps RemoveAt from skipping the element after each one
                    // removed.
                    for (int i = task.SubTasks.Count - 1; i >= 0; i--)
                    {
                        if (task.SubTasks[i].IsCancelled)
                            task.SubTasks.RemoveAt(i);
                    }
                    if (task.SubTasks.Count > 0)
                        break;
                    _PrintTaskQueue.Dequeue();
                }

                if (_PrintTaskQueue.Count == 0)
                {
                    // The field is cleared under the same lock as the empty-queue check, so an
                    // AddFew arriving after this point starts a fresh worker.
                    if (ReferenceEquals(_PrintDocThread, Thread.CurrentThread))
                        _PrintDocThread = null;
                    StopPrint();
                    return;
                }

                task = _PrintTaskQueue.Peek();
            }

            // Printing runs outside the lock, so Add, RemoveItem and GetPrintTask can run during
            // it while the task stays at the queue head.
            using (DocPrint dp = new DocPrint())
                dp.DoPrintDocumentList(task);

            lock (_sync)
                if (_PrintTaskQueue.Count > 0 && ReferenceEquals(_PrintTaskQueue.Peek(), task))
                    _PrintTaskQueue.Dequeue();
            // The method calls itself once per printed task, and the chain ends when the queue is
            // found empty.
            ProcNextTask();
        }
    }
}
