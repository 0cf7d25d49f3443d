/*
 * Drives a three-page tab control that holds a list of integration options, a contact request
 * form, and RTF detail pages whose action button changes with the context. Click handlers move
 * between pages through ToMainTab, ToSendTab and ToRtfTab. The last two store a key in the shared
 * task field, and that key later decides what ubRtfAction_Click does and what ubSend_Click
 * submits. The form checks the name, the phone and an optional e-mail, then posts the firm
 * identifiers and a Base64 comment through the web support service. CreateInvoice gets invoice
 * data from the server, or builds it locally when the reply is empty, and passes the dealer list
 * on to a document generator.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using ZvitInterface;
using ZvitInterface.ExeCryptor;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using System.Diagnostics;
using ZvitShared.TextControl;
using System.IO;
using EvreTix.RTFDoc;
using Infragistics.Win.UltraWinTabControl;
using EvreTix.Org;
using Properties = EvreTix.Properties;

namespace EvreTix.IntegratonSystems
{
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.DesignTimeVisible(false)]
    public partial class UCIntegrationSystems : UserControl, ITabUserControl
    {
        /// <summary>
        /// Holds the key set by ToSendTab or ToRtfTab. It is null until one of them runs, and
        /// ubSend_Click sends whatever value it holds at that moment.
        /// </summary>
        string task;
        public UCIntegrationSystems()
        {
            InitializeComponent();
        }

        public string Caption { get; set; }

        /// <summary>
        /// Always returns true, so the tab never blocks closing.
        /// </summary>
        public bool CloseQuery()
        {
            return true;
        }

        /// <summary>
        /// A refresh returns to the main page but keeps any text already typed into the form.
        /// </summary>
        public void RefreshView()
        {
            ToMainTab();
        }

        private void ubBack_Click(object sender, EventArgs e)
        {
            ToMainTab();
        }

        /// <summary>
        /// The request buttons open the form page directly. The detail buttons show an RTF page
        /// first, and its action button can lead on to the form.
        /// </summary>
        private void ubReqSAP_Click(object sender, EventArgs e)
        {
            ToSendTab("SAP");
        }

        private void ubReqISPRO_Click(object sender, EventArgs e)
        {
            ToSendTab("ISPRO");
        }

        private void ubReqOther_Click(object sender, EventArgs e)
        {
            ToSendTab("OTHER");
        }

        private void ubDet1C_Click(object sender, EventArgs e)
        {
            ToRtfTab("1C");
        }

        private void ubSend_Click(object sender, EventArgs e)
        {
            // Trimming rejects names made only of spaces.
            if (String.IsNullOrEmpty(uteFIO.Text) || uteFIO.Text.Trim().Length < 1)
            {
                uteFIO.Focus();
                MsgBox.Show("Заповніть, будь ласка, обов'язкові поля");
                return;
            }
            // The minimum length of 7 counts the "+" prefix, so the default "+38" (3 characters)
            // fails, while "+380441" passes this check.
            if (String.IsNullOrEmpty(utePhone.Text) || utePhone.Text.Length < 7)
            {
                utePhone.Focus();
                MsgBox.Show("Заповніть, будь ласка, обов'язкові поля");
                return;
            }
            // Allows one optional leading plus followed only by digits. Text pasted into the box
            // skips the KeyPress filter and is caught here.
            if (!Regex.IsMatch(utePhone.Text, @"^\+?[0-9]+$"))
            {
                utePhone.Focus();
                MsgBox.Show("Неправильний формат номеру телефона");
                return;
            }
            // The e-mail is optional and is checked only when it is not empty.
            if (!string.IsNullOrEmpty(uteMail.Text) && !OrgFunc.EMailCheck(uteMail.Text))
            {
                uteMail.Focus();
                MsgBox.Show(Properties.Resources.WrongEmailConfig);
                return;
            }

            Dictionary<string, string> _inputParams = new Dictionary<string, string>();
            _inputParams.Add("edrpou", Globals.CurrentFirmEDRPOU);
            _inputParams.Add("name", Globals.CurrentFirmName);
            _inputParams.Add("phone", utePhone.Text);
            _inputParams.Add("email", uteMail.Text);
            _inputParams.Add("task", task);
            // Name, phone and comment are joined with ", " and encoded as UTF-8 and then Base64;
            // for example "N, +380441234567, hi" is sent encoded.
            _inputParams.Add("comment", Convert.ToBase64String(Encoding.UTF8.GetBytes(uteFIO.Text + ", " + utePhone.Text + ", " + uteComment.Text)));

            // On success the control returns to the main page and resets the fields, with the
            // phone set back to its prefix. On failure the fields are kept so the user can retry.
            if (ObjHelper.GetWebSupport.SendToIsProIntegration(Globals.UserID, _inputParams))
            {
                MsgBox.Show("Ваша заявка успішно відправлена. Очікуйте дзвінка нашого менеджера");
                ToMainTab();
                uteFIO.Text = string.Empty;
                utePhone.Text = "+38";
                uteMail.Text = string.Empty;
                uteComment.Text = string.Empty;
            }
            else
            {
                MsgBox.Show("Помилка відправки запиту. Перевірте налаштування з'єднання");
            }
        }

        private void ToMainTab()
        {
            // Sets both the active and the selected tab, then puts focus on the top panel of the
            // main page.
            ultraTabControl1.ActiveTab = ultraTabControl1.Tabs["main"];
            ultraTabControl1.SelectedTab = ultraTabControl1.Tabs["main"];
            panelTop.Focus();
        }
        private void ToSendTab(string pTask)
        {
            task = pTask;
            ultraTabControl1.ActiveTab = ultraTabControl1.Tabs["sendform"];
            ultraTabControl1.SelectedTab = ultraTabControl1.Tabs["sendform"];
        }
        private void ToRtfTab(string pTask)
        {
            task = pTask;
            ultraTabControl1.ActiveTab = ultraTabControl1.Tabs["rtf"];
            ultraTabControl1.SelectedTab = ultraTabControl1.Tabs["rtf"];
            // The three action buttons share one location and one handler, so each case shows
            // exactly one of them and loads the matching RTF resource. The default case loads
            // nothing, so the previous document stays on screen.
            switch (task)
            {
                case "1C":
                    // With the module available, the download button is shown; otherwise the
                    // purchase button is shown and the purchase text is loaded.
                    if (isCom)
                    {
                        ubRtfSell.Visible = false;
                        ubRtfDownLoad.Visible = true;
                        ubRtfReq.Visible = false;

                        richEditControl.LoadDocument(Resource.onecdow, DevExpress.XtraRichEdit.DocumentFormat.Rtf);
                    }
                    else
                    {
                        ubRtfSell.Visible = true;
                        ubRtfDownLoad.Visible = false;
                        ubRtfReq.Visible = false;

                        richEditControl.LoadDocument(Resource.onecbuy, DevExpress.XtraRichEdit.DocumentFormat.Rtf);
                    }
                    break;
                case "SAP":
                    ubRtfSell.Visible = false;
                    ubRtfDownLoad.Visible = false;
                    ubRtfReq.Visible = true;

                    richEditControl.LoadDocument(Resource.sap, DevExpress.XtraRichEdit.DocumentFormat.Rtf);
                    break;
                case "ISPRO":
                    ubRtfSell.Visible = false;
                    ubRtfDownLoad.Visible = false;
                    ubRtfReq.Visible = true;

                    richEditControl.LoadDocument(Resource.ispro, DevExpress.XtraRichEdit.DocumentFormat.Rtf);
                    break;
                case "COM":
                    ubRtfSell.Visible = true;
                    ubRtfDownLoad.Visible = false;
                    ubRtfReq.Visible = false;

                    richEditControl.LoadDocument(Resource.com, DevExpress.XtraRichEdit.DocumentFormat.Rtf);
                    break;
                default:
                    ubRtfSell.Visible = false;
                    ubRtfDownLoad.Visible = false;
                    ubRtfReq.Visible = true;
                    break;
            }
            richEditControl.Focus();
        }

        /// <summary>
        /// Queries the protection object again on every read. The result is false when there is no
        /// IProtect, when the app is in demo mode, or when the module cannot run for the current
        /// firm. It stores the result and the firm in the fields below but returns the freshly
        /// computed value.
        /// </summary>
        private bool isCom
        {
            get
            {
                IProtect _p = MELVILIA.Config.MELVILIAEnvironment.GetObject<IProtect>();
                _isCom = (_p != null && !Client.Globals.DemoMode && _p.CanRunModule(Client.Globals.CurrentFirm, SubSystems.ApiCOM_IntegrationSystem));
                _CurrentFirm = Client.Globals.CurrentFirm;
                return _isCom.Value;
            }
        }

        private void sell_Click(object sender, EventArgs e)
        {
            CreateInvoice();
        }
        private void utePhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A plus is accepted only in an empty box. Because the box starts as "+38", the user
            // must clear it first.
            if (string.IsNullOrEmpty(utePhone.Text) && (e.KeyChar == '+'))
            {
                // Valid + at start.
                return;
            }
            // Control keys such as backspace and digits pass through; any other key is swallowed
            // by setting Handled.
            if (!(char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Written by isCom, these hold -1 and null until its first read.
        /// </summary>
        long _CurrentFirm = -1;
        bool? _isCom = null;

        /// <summary>
        /// Any exception from the server call is swallowed, so both a failure and an empty reply
        /// fall through to the locally built data.
        /// </summary>
        public static void CreateInvoice()
        {
            string _info = string.Empty;
            try
            {
                _info = ObjHelper.GetWebSupport.GetSpecifiedLicInvoiceInfo(Client.Globals.CurrentFirmEDRPOU, Client.Globals.UserID, 243);
            }
            catch
            { }
            if (string.IsNullOrEmpty(_info))
            {
                // Builds one dealer with one license and serializes it with GetActionText.
                // GetActionParams then parses it, so both paths go through the same parser.
                License _lic = new License { ID = 243, NumCode = 391086, Nomenclature = "Надання права використання примірника та пакетів\nоновлень (компонентів)  комп’ютерної програми «MiveNo»  з правом використання на рік (Модуль «Інтеграція з обліковими системами»)", Price = 1502 };
                Dealer _dealer = new Dealer { EDRPOU = "12345678", Name = "ТОВ «Приклад»", Adress = "00000, м.Київ, вул.Прикладна, 1", Phone = "(000)000-00-00", NameBank = "АТ \"ОТП Банк\"", IBAN = "UA000000000000000000000000000", FIO = "Іваненко І.І.", TaxSystem = "Платник єдиного податку 3 група за ставкою 5%, не платник ПДВ", Licenses = new List<License> { _lic } };
                LicenseActionParams _l = new LicenseActionParams { Dealers = new DealersList { _dealer } };
                _info = WebSupportActionHelper.GetActionText(_l);
            }
            LicenseActionParams _p1 = WebSupportActionHelper.GetActionParams(_info);
            // A reply that cannot be parsed is reported as a lost connection.
            if (_p1 == null)
            {
                MsgBox.Show("Відсутній звязок з сервером. Спробуйте пізніше");
                return;
            }

            // When there is no dealer, or the first dealer has no EDRPOU, the support text from
            // the parsed reply is shown instead of the document.
            if (_p1 == null || _p1.Dealers == null || _p1.Dealers.Count == 0 || string.IsNullOrEmpty(_p1.Dealers[0].EDRPOU))
            {
                MsgBox.Show(_p1.Support.Text);
                return;
            }
            PDRstUtils.CreatePD01(_p1.Dealers, "PD010125", false);
        }

        /// <summary>
        /// Only external interop mode is checked; every other mode returns true. In external mode,
        /// demo mode or a missing module offers a purchase and returns false whatever the user
        /// answers.
        /// </summary>
        public static bool CanRunModuleCOM()
        {
            var _p = MELVILIA.Config.MELVILIAEnvironment.GetObject<IProtect>();
            if (Client.Globals.InteropMode == PrgInteropMode.External)
            {
                if (Client.Globals.DemoMode || !_p.CanRunModule(Client.Globals.CurrentFirm, SubSystems.ApiCOM_IntegrationSystem))
                {
                    if (MsgBox.Show("Не підключено можливість передачі даних між MiveNo та Вашою обліковою системою.\nЗ умовами підключення можливо ознайомитись у розділі «Інтеграція» в MiveNo.\nПридбати одразу ? ", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                    {
                        CreateInvoice();
                    }
                    return false;
                }
            }
            return true;
        }

        private void ubDetCom_Click(object sender, EventArgs e)
        {
            ToRtfTab("COM");
        }

        private void ubDetIsPro_Click(object sender, EventArgs e)
        {
            ToRtfTab("ISPRO");
        }

        private void ubDetSap_Click(object sender, EventArgs e)
        {
            ToRtfTab("SAP");
        }

        /// <summary>
        /// Shared by the three RTF action buttons. It branches on task, not on which button was
        /// clicked. With the module available it opens a web page, otherwise it creates an invoice;
        /// unlisted keys reopen the form and keep the same task.
        /// </summary>
        private void ubRtfAction_Click(object sender, EventArgs e)
        {
            switch (task)
            {
                case "1C":
                    if (isCom)
                    {
                        ZvitShared.TextControl.Utils.GetBrowserProcessObject("https://vendor.example/uk/integration").Start();
                        break;
                    }
                    else
                    {
                        CreateInvoice();
                        break;
                    }
                case "COM":
                    CreateInvoice();
                    break;
                default:
                    ToSendTab(task);
                    break;
            }
        }

        private void ubInstr1C_Click(object sender, EventArgs e)
        {
            ZvitShared.TextControl.Utils.GetBrowserProcessObject("https://vendor.example/uk/integration").Start();
        }

        private void ubInstrUni_Click(object sender, EventArgs e)
        {
            // The path is resolved from the application base directory, not from the working
            // directory.
            string _path = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "help\\manuals\\Інструкція по COM-об’єктам.pdf");
            if (System.IO.File.Exists(_path))
            {
                try
                {
                    // Starting a file path opens it in the program associated with its type, and
                    // any failure is reported as a missing PDF viewer.
                    System.Diagnostics.Process.Start(_path);
                }
                catch
                {
                    MsgBox.Show("Неможливо відкрити файл \"" + _path + "\". Не знайдено програмного забезпечення для відкриття файлу інструкції у форматі *.pdf");
                }
            }
            else
            {
                MsgBox.Show("Відсутній файл \"" + _path + "\"");
            }
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // A page wider than 1320 stretches the panel to the page width minus 18; for example,
            // a page of 1500 gives a panel of 1482. At or below 1320, a panel wider than 1320 is
            // clamped to 1302, so a page of 1200 with a panel of 1482 ends at 1302. The height is
            // never changed.
            if (ultraTabPageControl_Main.Size.Width > 1320)
            {
                meNewsSelectablePanel1.Size = new System.Drawing.Size(ultraTabPageControl_Main.Size.Width - 18, meNewsSelectablePanel1.Size.Height);
            }
            else
            {
                if (meNewsSelectablePanel1.Size.Width > 1320)
                {
                    meNewsSelectablePanel1.Size = new System.Drawing.Size(1302, meNewsSelectablePanel1.Size.Height);
                }
            }
        }
    }
}
