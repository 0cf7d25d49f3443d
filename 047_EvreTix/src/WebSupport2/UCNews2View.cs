/*
 * Shows one news item read-only in a rich-text tab, fetching its text on demand and routing clicks
 * on its links. RefreshView fetches missing text on a worker thread, then LoadFromDBItem escapes
 * link targets through PrepareHTML, loads the HTML and puts a bold centred title in front of it. A
 * clicked link is un-escaped, matched against stored news by its last URL segment, and opened in a
 * tab through Run, or else in the browser. Printing and PDF export work on a copy from
 * CreateControlCopyForPrint, which adds a logo header and a dated footer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using TXTextControl;
using MELVILIA.Config;
using MELVILIA.DocEngine;
using ZvitInterface;
using ZvitShared.TextControl;
using ZvitClientInterface;
using ZvitClientInterface.Client;

//Поки-що просто перехоплюємо посилання, і якщо посилання веде у свій блок новин, 

namespace EvreTix.WebSupport2
{
    /// <summary>
    /// One tab per news item, identified by DBItem.Code; Run reuses an open tab with the same code
    /// rather than opening a second.
    /// </summary>
    public class UCNews2View : UserControl, ITabUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private UltraLabel lblTitle;
        private TXTextControl.TextControl textControl;

        public MeNewsDBItem DBItem { get; set; }
        public string Caption
        {
            get { return DBItem.Title; }
            // Assignments are ignored, so the tab caption always follows DBItem.Title.
            set { }
        }

        /// <summary>
        /// DBItem must be set before anything reads it; no content is loaded until OnLoad or
        /// RefreshView runs.
        /// </summary>
        public UCNews2View(MeNewsDBItem dbItem)
        {
            DBItem = dbItem;
            this.InitializeComponent();
        }

        public bool CloseQuery()
        {
            // The view holds nothing to save, so the tab may always close.
            return true;
        }

        public void RefreshView()
        {
            lblTitle.Text = DBItem.Title;
            if (string.IsNullOrEmpty(DBItem.Text))
            {
                //Уносим в поток, так как сайт может подвиснуть
                System.Threading.Thread thr = new System.Threading.Thread(() =>
                {
                    try
                    {
                        IWebSupport webSupp = MELVILIAEnvironment.GetObject<IWebSupport>();
                        DBItem.Text = webSupp.GetNewsItemText(DBItem, Client.Globals.UserID);
                    }
                    catch
                    {
                        //На нет и суда нет
                    }
                });
                thr.Start();
                // Polls the worker every 10 ms while DoEvents keeps the window painting, so
                // RefreshView returns only after the fetch has ended and DBItem.Text is settled.
                while (!thr.Join(10))
                {
                    Application.DoEvents();
                }
            }

            // Before the control's handle exists, loading is left to OnLoad.
            if (textControl.Created)
            {
                LoadFromDBItem();
            }
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            LoadFromDBItem();
        }

        private void LoadFromDBItem()
        {
            if (!string.IsNullOrEmpty(DBItem.Text))
            {
                string prepText = PrepareHTML(DBItem.Text);
                textControl.Load(
                    prepText,
                    StringStreamType.HTMLFormat,
                    new TXTextControl.LoadSettings() { LoadHypertextLinks = true, LoadSubTextParts = true, ValidateFormat = true });

                textControl.Select(0, 0);
                if (DBItem.Title != null)
                {
                    // Inserts the title, two line breaks and a space at position 0, ahead of the
                    // loaded body; only the title's own characters are then selected for
                    // formatting, e.g. "News" selects 0 to 4.
                    textControl.Selection.Text = DBItem.Title + Environment.NewLine + Environment.NewLine + " ";
                    textControl.Select(0, DBItem.Title.Length);
                    textControl.Selection.Bold = true;
                    textControl.Selection.FontSize = 280;
                    textControl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
                    textControl.Select(0, 0);
                }
            }
            else
            {
                // Reached when the text is null or empty, including after a failed fetch.
                textControl.Text = "Помилка завантаження новин";
            }
        }

        //Перевіряємо посилання та замінюємо - шукаємо у базарі
        private void textControl_HypertextLinkClicked(object sender, HypertextLinkEventArgs e)
        {
            IWebSupport webSupp = MELVILIAEnvironment.GetObject<IWebSupport>();

            MeNewsDBItem newsDBItem = null;
            // HTML loading turns "&amp;" back into "&", so the target holds "&num;" and "&quest;";
            // these are restored here to the original "#" and "?".
            string url = e.HypertextLink.Target.Replace("&num;", "#").Replace("&quest;", "?"); 
            if (url.ToLower().StartsWith("https://miveno.ua/uk/blog/") || url.ToLower().StartsWith("https://www.miveno.ua/uk/blog/"))
            {
                // The last segment is the post's local key, e.g. ".../uk/blog/some-post" gives
                // "some-post"; a trailing slash stays on the segment, giving "some-post/".
                string[] segments = (new Uri(url)).Segments;
                //Треба пробувати пошукати в таблиці - вдруге майже не буде інтернету
                newsDBItem = webSupp.GetNewsItemByLocalUrlFromDb(segments[segments.Length - 1]);
            }

            // A stored match opens as a tab; otherwise only http, https and mailto links go to the
            // browser, and any other target is ignored.
            if (newsDBItem != null)
            {
                Run(newsDBItem);
            }
            else if (IsWebLink(url))
            {
                ZvitShared.TextControl.Utils.GetBrowserProcessObject(url).Start();
            }
        }

        private static bool IsWebLink(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
                return false;
            return uri.Scheme == Uri.UriSchemeHttp
                || uri.Scheme == Uri.UriSchemeHttps
                || uri.Scheme == Uri.UriSchemeMailto;
        }

        private TXTextControl.TextControl CreateControlCopyForPrint()
        {
			// The copy goes through the internal binary format, so the header and footer added
			// below never reach the displayed document.
			TXTextControl.TextControl txt = new TXTextControl.TextControl();
			txt.CreateControl();
			byte[] data;
			this.textControl.Save(out data, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
			txt.Load(data, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
            //Добавляем лого в колонтитулы
            TXTextControl.Section sec =txt.Sections.GetItem();
            sec.HeadersAndFooters.Add(HeaderFooterType.Header);
            HeaderFooter header = sec.HeadersAndFooters.GetItem(HeaderFooterType.Header);
            header.Images.Add(new TXTextControl.Image(Properties.Resources.WebNewsLogo), sec.Start);
            sec.HeadersAndFooters.Add(HeaderFooterType.Footer);
            header = sec.HeadersAndFooters.GetItem(HeaderFooterType.Footer);
            // The footer is always added, but gets centred text with the year only when the item
            // has a date.
            if (this.DBItem != null)
				if (this.DBItem.Date.HasValue)
				{
					header.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
					header.Selection.Text = String.Format("MiveNo - Блог бухгалтера - " + this.DBItem.Date.Value.ToString("yyyy"));
				}
            return txt;
        }

        public static void Run(MeNewsDBItem newsDBItem)
        {
            IMainWindow mainWindow = Client.Globals.MainWindow;

            //Находим в таблице уже открытую вкладку (или вкладки - если наш контрол вложен в другой)            
            UCNews2View newsView = null;
            // Walks each tab control and its parent chain, because a news view may be nested
            // inside another control; the first view with the same Code is kept.
            foreach (UserControl uc in mainWindow.TabUserControls)
            {
                Control ctrl = uc;
                while (ctrl != null)
                {
                    if (ctrl is UCNews2View)
                    {
                        newsView = ctrl as UCNews2View;
                        if (newsView.DBItem.Code == newsDBItem.Code)
                            break;
                        else
                            newsView = null;
                    }
                    ctrl = ctrl.Parent;
                }
                if (newsView != null)
                    break;
            }
            if (newsView == null)
            {
                // Only a newly opened view is linked and counted in the stats; an existing one is
                // just activated.
                newsView = new UCNews2View(newsDBItem);
                mainWindow.LinkControl(newsView);
                UCNews2Main.UpdateStats(newsDBItem.Code, true);
            }
            mainWindow.ActivateControl(newsView);
        }

        private void print_Execute(ToolBase tool)
        {
            // The temporary copy is disposed once printing returns.
            using (TXTextControl.TextControl txt = CreateControlCopyForPrint())
                txt.Print(string.Empty);
        }

		private void exportPDF_Execute(ToolBase tool)
		{
			using (TXTextControl.TextControl txt = this.CreateControlCopyForPrint())
			txt.Save(StreamType.AdobePDF);            
		}

        /// <summary>
        /// функція екранує символи #, ? та &amp; у гіперлінках
        /// </summary>
        private string PrepareHTML(string text)
        {                                           
            // Matches double-quoted href values only, non-greedily, so each match ends at the
            // first closing quote.
            string pattern = "href=[\"]([^\"]+?)[\"]";
            foreach (Match match in Regex.Matches(text, pattern))
            {
                // "&" must be replaced last so the entities just inserted are escaped too:
                // href="a?b#c" becomes href="a&amp;quest;b&amp;num;c".
                string tmp = match.Value.Replace("&amp;", "&").Replace("#", "&num;").Replace("?", "&quest;").Replace("&","&amp;");
                // Replace rewrites every identical href in the text at once, so a link repeated in
                // the HTML is escaped in one pass.
                text = text.Replace(match.Value, tmp);
            }
            return text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes the designer's component container, which holds any non-visual
                // components.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
            this.textControl = new TXTextControl.TextControl();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Drawing.Size(8, 8);
            this.lblTitle.Size = new System.Drawing.Size(668, 30);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "ultraLabel1";
            this.lblTitle.Visible = false;
            // 
            // textControl
            // 
            this.textControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textControl.EditMode = TXTextControl.EditMode.ReadOnly;
            this.textControl.Font = new System.Drawing.Font("Arial", 10F);
            this.textControl.Location = new System.Drawing.Point(0, 30);
            this.textControl.Name = "textControl";
            this.textControl.Size = new System.Drawing.Size(668, 505);
            this.textControl.TabIndex = 1;
            this.textControl.HypertextLinkClicked += new TXTextControl.HypertextLinkEventHandler(this.textControl_HypertextLinkClicked);
            // 
            // UCNews2View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textControl);
            this.Controls.Add(this.lblTitle);
            this.Name = "UCNews2View";
            this.Size = new System.Drawing.Size(668, 535);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
