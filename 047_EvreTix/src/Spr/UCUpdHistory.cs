using System;
using System.Data;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface;
using ZvitData;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using TX = TXTextControl;

namespace EvreTix.Spr
{
    /// <summary>
    /// Description of UCUpdHistory.
    /// </summary>
    public partial class UCUpdHistory : System.Windows.Forms.UserControl, ITabUserControl, ITabUserControl2
    {
        private IMainWindow _MainWindow;
        private bool isRowActivate;

        public UCUpdHistory(IMainWindow w)
            : base()
        {
            this._MainWindow = w;
            InitializeComponent();
            // Subscribed after InitializeComponent, since uteCOMMENT does not exist before it.
            // These handlers keep the viewer read-only.
            uteCOMMENT.Click += new EventHandler(DisableRichTextBoxEditing);
            uteCOMMENT.Enter += new EventHandler(DisableRichTextBoxEditing);
            uteCOMMENT.MouseDown += new MouseEventHandler(DisableRichTextBoxEditing);
            uteCOMMENT.KeyDown += new KeyEventHandler(SuppressKeyPress);
            uteCOMMENT.KeyPress += new KeyPressEventHandler(SuppressKeyPress);

            // декор 
            this.panel3.Width = Client.Globals.MainWindow.GetLeftPartWidth();
            Color color = Client.Globals.MainWindow.GetSubSysColor(SubSystems.HELP_SUBSYS);
            this.panel3.BackColor        = color;
            this.ultraLabel1.Appearance.BackColor = color;

            // Runs after the constructor's other setup, so the grid is filled only once the panel
            // is sized and coloured.
            Init();
        }

        /// <summary>
        /// Запуск представления
        /// </summary>
        /// <param name="w">MainWindow</param>
        public static void Run(IMainWindow w)
        {
            UserControl currControl = null;

            // Reuses an open tab, so a main window holds at most one UCUpdHistory.
            foreach (UserControl ic in w.TabUserControls)
            {
                if (ic is UCUpdHistory)
                {
                    currControl = ic;
                    break;
                }
            }

            if (currControl == null)
            {
                currControl = new UCUpdHistory(w);
                w.LinkControl(currControl);
            }

            w.ActivateControl(currControl);
            w.ApplySubSysSubColor(SubSystems.HELP_SUBSYS, currControl);
        }

        private void Init()
        {
            IManageUsersData mngUserData = ObjHelper.GetManageUsersData;
            // Rows arrive without the COMM blob; it is fetched per row on activation.
            bsUpdHistory.DataSource =  mngUserData.GetUpdHistoryWithoutBlob();
        }

        private void uGridUpdHist_AfterRowActivate(object sender, EventArgs e)
        {
            // While set, CloseQuery refuses to close the tab.
            isRowActivate = true;
            var progressBar = Client.Globals.MainWindow.ShowWait("Зачекайте будь ласка...");
            try
            {
                DataRow row = ((DataRowView) bsUpdHistory.Current).Row;

                // ленивая подгрузка
                if (row["COMM"] is DBNull || row["COMM"] == null)
                {
                    // Fetched once per row and stored back, so later activations of that row skip
                    // the server call.
                    long code = Convert.ToInt64(row["CODE"]);
                    IManageUsersData mngUserData = ObjHelper.GetManageUsersData;
                    row.BeginEdit();
                    row["COMM"] = mngUserData.GetUpdHistoryBlob(code);
                    row.EndEdit();
                }

                // Cleared first, so a row with no description shows an empty viewer.
                uteCOMMENT.Clear();

                if (!(row["COMM"] is DBNull) && row["COMM"] != null)
                {

                    byte[] wr = row["COMM"] as byte[];

                    using (var strm = new MemoryStream())
                    {
                      if(wr.Length > 0)
                      {
                        wr = Encoding.GetEncoding(1251).GetBytes(Encoding.GetEncoding(1251).GetString(wr));
                      }
                      if(wr != null) 
                        strm.Write(wr, 0, wr.Length);

                      strm.Seek(0, SeekOrigin.Begin);

                      // Content that fails to load as RTF is shown as plain text.
                      try
                      {
                        uteCOMMENT.LoadFile(strm, RichTextBoxStreamType.RichText);
                      }
                      catch
                      {
                        strm.Seek(0, SeekOrigin.Begin);
                        uteCOMMENT.LoadFile(strm, RichTextBoxStreamType.PlainText);
                      };

                      // Each load starts scrolled to the top.
                      uteCOMMENT.SelectionStart = 0;
                      uteCOMMENT.ScrollToCaret();

                      GC.Collect();
                      GC.WaitForPendingFinalizers();
                      GC.Collect();

                    }
                }
            }
            finally
            {
                // The wait indicator is hidden even when loading throws.
                Client.Globals.MainWindow.HideWait(progressBar);
            }
            isRowActivate = false;
        }

        private void uteCOMMENT_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Uri uri;
            // Only http and https links are passed to the shell. File URIs and other schemes are
            // ignored.
            if (Uri.TryCreate(e.LinkText, UriKind.Absolute, out uri) && !uri.IsFile)
            {
                if (uri.Scheme == "http" || uri.Scheme == "https")
                {
                    System.Diagnostics.Process.Start(e.LinkText);
                }
            }
        }

        #region INturface ToolBar

        /// <summary>
        /// Сохранение
        /// </summary>
        /// <param name="tool">ToolBase</param>
        public void save_Execute (ToolBase tool)
        {
            if (bsUpdHistory.Count == 0) return;

            // The suggested file name is the row's ENDVER value.
            string fileName = (bsUpdHistory.Current as DataRowView).Row["ENDVER"].ToString();

            // Create SaveFileDialog
            SaveFileDialog fileDlg = new SaveFileDialog();
            fileDlg.Filter = "Документ Word (*.rtf)|*.rtf";
            fileDlg.FileName = fileName;

            // Display SaveFileDialog by calling ShowDialog method
            DialogResult result = fileDlg.ShowDialog();

            if (result == DialogResult.OK)
            {
                // Always written as RTF, even when the content was loaded as plain text.
                uteCOMMENT.SaveFile(fileDlg.FileName, RichTextBoxStreamType.RichText);
            }
        }


        /// <summary>
        /// Печать
        /// </summary>
        /// <param name="tool">ToolBase</param>
        public void print_Execute(ToolBase tool)
        {
            // The printer helper is disposed as soon as printing returns.
            using (var dp = new DogPrint(uteCOMMENT))
            {
                dp.Print();
            }
        }

        /// <summary>
        /// Обновить данные на форме
        /// </summary>
        public void RefreshView()
        {

        }

        #endregion

        #region ITabUserControl

        /// <summary>
        /// Имя контрола для "Бегунка"
        /// </summary>
        public string Caption
        {
            get { return "Журнал історії оновлень"; }
            // The value is ignored; the caption is fixed.
            set { ;}
        }

        /// <summary>
        /// Может ли контрол быть закрыт? Используется при закрытии приложения и вкладки
        /// </summary>
        /// <returns></returns>
        public bool CloseQuery()
        {
            return !isRowActivate;
        }

        #endregion

        /// <summary>
        /// Focus follows the mouse pointer into the viewer.
        /// </summary>
        private void uteCOMMENT_MouseEnter(object sender, EventArgs e)
        {
            if (!uteCOMMENT.Focused)
            {
                uteCOMMENT.Focus();
            }
        }

        /// <summary>
        /// Focus follows the mouse pointer into the grid.
        /// </summary>
        private void uGridUpdHist_MouseEnter(object sender, EventArgs e)
        {
            if (!uGridUpdHist.Focused)
            {
                uGridUpdHist.Focus();
            }
        }

        /// <summary>
        /// Обновление доступных функций меню 
        /// при изменении записи в гриде
        /// </summary>
        public void UpdateMenu()
        {
            // Only disables Save on an empty list; nothing here enables it again.
            if (this.bsUpdHistory.Count == 0)
            {
                ButtonTool btnTool = this._MainWindow.GetButtonToolByName("save");
                if (btnTool != null) btnTool.SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Clears any selection made by a click or on focus.
        /// </summary>
        private void DisableRichTextBoxEditing(object sender, EventArgs e)
        {
            uteCOMMENT.TabStop = false;      // Убираем возможность получить фокус через клавишу TAB
            uteCOMMENT.HideSelection = true; // Скрываем выделение
            uteCOMMENT.SelectionLength = 0;  // Сбрасываем текущее выделение
        }

        private void SuppressKeyPress(object sender, KeyEventArgs e)
        {
            // Blocks every key at KeyDown, including navigation and copy shortcuts.
            e.SuppressKeyPress = true;
            e.Handled = true;
        }

        private void SuppressKeyPress(object sender, KeyPressEventArgs e)
        {
            // Stops character input that reaches KeyPress.
            e.Handled = true;
        }
    }
}
