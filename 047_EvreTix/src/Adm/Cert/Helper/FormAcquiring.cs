/*
 * Shows an online payment page for a certificate order inside an embedded WebView2 browser. The
 * constructor sets up the browser's profile folder and its init-failure handler, then packs the
 * order fields into OnlinePaymentParams. On Load, those parameters are posted as JSON through the
 * user's configured proxy, and the returned HTML, or an error text, is rendered in the browser.
 * The form starts fully transparent and is made opaque only once Load has finished, whatever the
 * outcome.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Utl;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace EvreTix.Adm.Cert.Helper
{
    public class FormAcquiring : FormZBase
    {
        /// <summary>
        /// User id, used only to look up the proxy settings in Load.
        /// </summary>
        private long _userID;

        private IContainer components;
        private WebView2 wBrowser;
        private UltraButton btnCancel;

        /// <summary>
        /// Built once in the constructor and serialized as the request body in Load.
        /// </summary>
        private OnlinePaymentParams OnlinePaymentParams { get; set; } 

        public FormAcquiring(string edrpou, string name, int org_type, int amount, int stamp, int period, int cloudKey, int reissue, int type_cert, int time_cert, long userId, string sn)
        {
            InitializeComponent();

            string userDataFolder = DataFolders.AppData;
            // Creation properties take effect only if set before the CoreWebView2 is created,
            // which happens when Load calls EnsureCoreWebView2Async.
            wBrowser.CreationProperties = new CoreWebView2CreationProperties { UserDataFolder = userDataFolder };

            // A failure here is ignored, because the form works without it.
            try
            {
                MELVILIA.Common.WinApi.ExplorerDontDing();
            } catch
            {

            }


            // If the browser cannot start, for example when the profile folder is not writable,
            // the user sees a message and the dialog closes with Abort.
            wBrowser.CoreWebView2InitializationCompleted += (sender, args) =>
            {
                if (!args.IsSuccess)
                {
                    var ex = args.InitializationException;
                    MsgBox.Show($"Неможливо відобразити вміст через відсутність прав на запис у {userDataFolder}\r\nЗверніться до системного адміністратора для налаштування доступу.");
                    DialogResult = DialogResult.Abort;
                    return;
                }
            };

            _userID = userId;

            // Overrides the designer height (client 761) and button position (y 704) with 900 and
            // 800.
            Size = new Size(Size.Width, 900);
            btnCancel.Location = new Point(btnCancel.Location.X, 800);

            // SN is sent only when both reissue and cloudKey are 1; for example, reissue=1 and
            // cloudKey=0 gives null.
            OnlinePaymentParams = new OnlinePaymentParams
            {
                Edrpou = edrpou,
                Name = name,
                Org_type = org_type,
                Amount = amount,
                Stamp = stamp,
                Period = period,
                CloudKey = cloudKey,
                Reissue = reissue,
                SN = reissue == 1 && cloudKey == 1 ? sn : null,
                Type_cert = type_cert,
                Time_cert = time_cert
            };
        }

        private async void FormAcquiring_Load(object sender, EventArgs e)
        {
            Uri url = new Uri(@"https://uakey.com.ua/sales/ecp/payment/online");

            string json = JsonConvert.SerializeObject(OnlinePaymentParams);

            HttpClientHandler httpClientHandler = new HttpClientHandler();

            string err;
            // The web client serves only to resolve the proxy. If that proxy is not a WebProxy,
            // the cast leaves the handler's proxy null.
            using (ZvitWebClient webClient = new ZvitWebClient())
            {
                ProxyConfigurator.SetProxy(webClient, @"https://uakey.com.ua/sales/ecp/payment/online", _userID, false, out err);

                httpClientHandler.Proxy = webClient.Proxy as WebProxy;
            }

            using (HttpClient client = new HttpClient(httpClientHandler))
            {
                StringContent data = new StringContent(json, Encoding.UTF8, "application/json");
                client.DefaultRequestHeaders.Add("User-Agent", WebUtl.GetUserAgent());
                // If the 30-second limit is exceeded, PostAsync throws, and the catch below
                // handles it.
                client.Timeout = TimeSpan.FromSeconds(30);
                try
                {
                    // Awaiting keeps the UI thread responsive for up to the 30-second timeout.
                    using (var resp = await client.PostAsync(Convert.ToString(url), data))
                    {

                        // Throws on any non-success status, so those responses end in the catch
                        // block.
                        resp.EnsureSuccessStatusCode();

                        if (resp.IsSuccessStatusCode)
                        {
                            string htmlContent = await resp.Content.ReadAsStringAsync();
                            // CoreWebView2 is null until initialized, so each branch awaits
                            // initialization before navigating.
                            await wBrowser.EnsureCoreWebView2Async();
                            wBrowser.CoreWebView2.NavigateToString(htmlContent);
                        }
                        else
                        {
                            Logger.LogError(nameof(FormAcquiring_Load), $"ErrorCode: {resp.StatusCode}");

                            await wBrowser.EnsureCoreWebView2Async();
                            wBrowser.CoreWebView2.NavigateToString("Помилка виконання запиту: " + resp.StatusCode);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(nameof(FormAcquiring_Load), ex);

                    await wBrowser.EnsureCoreWebView2Async();
                    wBrowser.CoreWebView2.NavigateToString("Помилка з'єднання з сервісом оплати");
                }
            }
            // Reveals the form after the page or the error text has been loaded.
            Opacity = 100;
        }

        /// <summary>
        /// Escape closes the dialog with Cancel before normal key processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
         }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the browser fills the form, the button starts hidden, and the form
        /// starts with opacity 0 until Load ends.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.wBrowser = new WebView2();
            this.btnCancel = new UltraButton();
            this.SuspendLayout();
            // 
            // wBrowser
            // 
            this.wBrowser.Dock = DockStyle.Fill;
            this.wBrowser.Location = new Point(0, 0);
            this.wBrowser.MinimumSize = new Size(20, 20);
            this.wBrowser.Name = "wBrowser";
            this.wBrowser.Size = new Size(669, 761);
            this.wBrowser.TabIndex = 0;
            // 
            // btnCancel
            // 
            appearance1.ForeColor = Color.White;
            appearance1.Image = global::EvreTix.Properties.Resources.liqpayBack;
            this.btnCancel.Appearance = appearance1;
            this.btnCancel.ButtonStyle = UIElementButtonStyle.Borderless;
            this.btnCancel.DialogResult = DialogResult.OK;
            this.btnCancel.ImageSize = new Size(311, 45);
            this.btnCancel.Location = new Point(187, 704);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRect = false;
            this.btnCancel.ShowOutline = false;
            this.btnCancel.Size = new Size(311, 45);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Обрати тип оплати";
            this.btnCancel.UseAppStyling = false;
            this.btnCancel.UseFlatMode = DefaultableBoolean.True;
            this.btnCancel.UseOsThemes = DefaultableBoolean.False;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormAcquiring
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(669, 761);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.wBrowser);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAcquiring";
            this.Opacity = 0D;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Оплата онлайн";
            this.Load += new EventHandler(this.FormAcquiring_Load);
            this.ResumeLayout(false);
        }
    }
}
