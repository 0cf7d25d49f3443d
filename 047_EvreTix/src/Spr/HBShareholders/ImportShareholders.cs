using MELVILIA.Config;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.DBF;

namespace EvreTix.Spr.HBShareholders
{
    /// <summary>
    /// Імпорт засновників з dbf.
    /// </summary>
    internal class ImportShareholders
    {
        /// <summary>
        /// Буфер для протоколу імпорту.
        /// </summary>
        private StringBuilder sb;
        private object wait;

        /// <summary>
        /// Інтерфейс-посередник для ресурсів даних.
        /// </summary>        
        private IPersonSpr iPers
        {
            // The provider is queried on every access, so each use may obtain a new object.
            get
            {
                return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPersonSpr)) as IPersonSpr;
            }            
        }

        /// <summary>
        /// Імпорт засновників або інших осіб з dbf в базу даних з відображенням протоколу імпорту.
        /// </summary>
        /// <param name="info">Реквізити для імпорту з dbf.</param>
        public void ImportDBF(ImpShareholdersInfo info)
        {
            // Стартуємо таймер для імпорту.
            Stopwatch sw = Stopwatch.StartNew();
            // Ініціюємо протокол імпорту.
            sb = new StringBuilder();
            // Імпорт таблиці.            
            ImportDBFTables(info, ref sb);

            // Зупиняємо таймер.
            sw.Stop();

            // Формуємо протокол.
            if (sb.Length == 0)
            {
                sb.Append("Імпорт виконано вдало.");
            }
            // Each Insert at position 0 goes before the previous one, so the header lines are
            // inserted in reverse order of how they appear.
            sb.Insert(0, DateTime.Now.ToString() + " Початок імпорту даних" + Environment.NewLine + Environment.NewLine);
            sb.Insert(0, "===============================" + Environment.NewLine + Environment.NewLine);
            sb.Insert(0, "Протокол імпорту даних" + Environment.NewLine);
            sb.Insert(0, "===============================" + Environment.NewLine);
            // Integer division truncates, for example 2999 ms gives 2 seconds.
            sb.Append(string.Format(Environment.NewLine + "Тривалiсть iмпорту: {0} сек.", sw.ElapsedMilliseconds / 1000L));

            // Відображаємо протокол.
            FormTextPrm.CallFormTextPrm(DateTime.Now.Year, sb.ToString(), "Протокол імпорту даних");
        }

        /// <summary>
        /// Імпорт таблиці dbf у фоновому режимі з відображенням прогресу.
        /// </summary>
        /// <param name="info">Реквізити для імпорту з dbf.</param>
        /// <param name="sb">Протокол імпорту таблиць.</param>
        private void ImportDBFTables(ImpShareholdersInfo info, ref StringBuilder sb)
        {
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.WorkerReportsProgress = true;
            bgw.DoWork += new DoWorkEventHandler(bgw_DoWork);
            bgw.ProgressChanged += new ProgressChangedEventHandler(bgw_ProgressChanged);
            bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgw_RunWorkerCompleted);

            // The indicator range is 100, matching the single ReportProgress(100) in Import, so
            // the bar jumps from empty to full once the import finishes.
            wait = Client.Globals.MainWindow.ShowProgress("Зачекайте...", 100);
            try
            {
                (wait as UserControl).Refresh();
                bgw.RunWorkerAsync(info);
                // The UI thread pumps messages here instead of blocking, so ProgressChanged and
                // RunWorkerCompleted can run; both are raised on this thread and must finish
                // before the loop ends, so sb is complete when this method returns.
                while (bgw.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            finally
            {
                // The indicator is hidden even if RunWorkerAsync or a message handler throws.
                Client.Globals.MainWindow.HideProgress(wait);
            }

            // A blank line separates the counts from the duration line appended later.
            if (sb.Length > 0)
            {
                sb.Append(Environment.NewLine);
            }
        }

        /// <summary>
        /// Процедура, що викликається по завершеню роботи BackgroundWorker-а.
        /// </summary>
        /// <param name="sender">BackgroundWorker.</param>
        /// <param name="e">Аргументи для цієї події.</param>
        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork arrives here rather than propagating, so its message
            // becomes the protocol text; reading e.Result would rethrow it, so the result is
            // read only when Error is not set.
            if (e.Error != null)
            {
                sb.Append(e.Error.Message);
            }
            else if (e.Result != null)
            {
                ImpPersInfoResult ret = e.Result as ImpPersInfoResult;
                if (ret != null)
                {
                    // Zero counts are omitted; if all are zero and no error occurred, the protocol
                    // reports success.
                    if (ret.AddCnt > 0)
                    {
                        sb.AppendFormat("Додано - {0}", ret.AddCnt);
                        sb.AppendLine();
                    }

                    if (ret.ReplaceCnt > 0)
                    {
                        sb.AppendFormat("Замінено - {0}", ret.ReplaceCnt);
                        sb.AppendLine();
                    }

                    if (ret.ErrorCnt > 0)
                    {
                        sb.AppendFormat("Помилкових або дублюючих - {0}", ret.ErrorCnt);
                        sb.AppendLine();
                    }
                }
            }
        }


        private void bgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Globals.MainWindow.UpdateProgress(wait, 100, e.ProgressPercentage);
        }
        /// <summary>
        /// Процедура однієї ітерації BackgroundWorker-а.
        /// </summary>
        /// <param name="sender">BackgroundWorker.</param>
        /// <param name="e">Аргументи для цієї події.</param>
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            ImpShareholdersInfo info = (ImpShareholdersInfo)e.Argument;

            e.Result = Import(info, worker);
        }

        public ImpPersInfoResult Import(ImpShareholdersInfo info, BackgroundWorker bgw)
        {
            ImpPersInfoResult ret = new ImpPersInfoResult();
            int nErrCount = 0, nAddCount = 0, nReplaceCount = 0;
            var table = TDBFImport.GetDataTable(info.Path, info.codePage);
            // An IDORG column is added when the file lacks it; the import call receives the
            // current firm separately.
            if (!table.Columns.Contains("IDORG"))
                table.Columns.Add("IDORG", typeof(long));
            // In Update mode the existing list for the current firm is deleted once the file has
            // been read, so a file that cannot be read leaves the old list in place.
            if (info.ImpType == ImpShareholdersType.Update)
            {
                if (info.personsType == PersonsType.Shareholders)
                {
                    // Any other person type is neither deleted nor imported, giving an empty
                    // result.
                    iPers.DeleteShareholdersByIdOrg(Client.Globals.CurrentFirm);
                }
                else if (info.personsType == PersonsType.OtherPersons)
                {
                    iPers.DeleteOtherPersonsByIdOrg(Client.Globals.CurrentFirm);
                }
            }
            if (info.personsType == PersonsType.Shareholders)
            {
                iPers.ImportShareholders(table, Client.Globals.CurrentFirm, info.ImpType, ref nErrCount, ref nAddCount, ref nReplaceCount);
            }
            else if (info.personsType == PersonsType.OtherPersons)
            {
                iPers.ImportOtherPersons(table, Client.Globals.CurrentFirm, info.ImpType, ref nErrCount, ref nAddCount, ref nReplaceCount);
            }
            bgw.ReportProgress(100);
            ret.AddCnt = nAddCount;
            ret.ErrorCnt = nErrCount;
            ret.ReplaceCnt = nReplaceCount;
            return ret;
        }
    }
}
