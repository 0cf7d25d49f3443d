/*
 * A tab that shows an XBRL document file in an embedded WebView2 browser. Run reuses an open tab
 * with the same FilePath, or it creates, links and activates a new one. The constructor points the
 * browser's data folder at DataFolders.AppData and starts navigation without waiting for it.
 * Closing the tab deletes the file at FilePath.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Doc
{
    public partial class UCXBRLDocEdit : UserControl, ITabUserControl2
    {
        private IMainWindow mainWindow;

        public UCXBRLDocEdit(IMainWindow w, string filePath, string fileName, byte[] xbrlDoc)
        {
            InitializeComponent();

            var folderPath = DataFolders.AppData;
            // Creation properties must be set before the WebView2 core is initialized, so this
            // comes before NavigateToFile.
            webBrowser.CreationProperties =
                new Microsoft.Web.WebView2.WinForms.CoreWebView2CreationProperties()
                {
                    UserDataFolder = folderPath
                };

            this.Caption = fileName;
            this.FilePath = filePath;
            this.XbrlDoc = xbrlDoc;

            mainWindow = w;

            NavigateToFile(filePath);
        }

        private async void NavigateToFile(string filePath)
        {
            // The constructor returns at this await, so the page loads after construction.
            await webBrowser.EnsureCoreWebView2Async(null, null);
            webBrowser.CoreWebView2.Navigate(filePath);
        }

        /// <summary>
        /// Запуск
        /// </summary>
        /// <param name="w"></param>
        public static void Run(IMainWindow w, string filePath, string fileName, byte[] xbrlDoc)
        {
            var items = w.TabUserControls.OfType<UCXBRLDocEdit>();
            UserControl uc = null;
            foreach (var item in items)
            {
                // The paths must match exactly. A reused tab does not receive the fileName or
                // xbrlDoc passed in.
                if (item.FilePath == filePath)
                {
                    uc = item;
                    break;
                }
            }

            if (uc == null)
            {
                uc = new UCXBRLDocEdit(w, filePath, fileName, xbrlDoc);
                w.LinkControl(uc);
            }
            w.ActivateControl(uc);
        }

        #region ITabUserControl2 Members

        public string Caption { get; set; }

        public string FilePath { get; set; }

        public byte[] XbrlDoc { get; set; }

        public bool CloseQuery()
        {
            try
            {
                File.Delete(this.FilePath);
            }
            catch (Exception ex)
            {
                MELVILIA.Config.Logger.LogException(ex);
            }

            // Always returns true, so closing goes ahead even when the deletion fails and is only
            // logged.
            return true;
        }

        public void RefreshView()
        {
        }

        public void UpdateMenu()
        {
        }

        #endregion

        public void print_Execute(ToolBase t)
        {
            // Does nothing until the browser core is initialized; after that it opens the system
            // print dialog.
            webBrowser.CoreWebView2?.ShowPrintUI(Microsoft.Web.WebView2.Core.CoreWebView2PrintDialogKind.System);
        }
    }
}
