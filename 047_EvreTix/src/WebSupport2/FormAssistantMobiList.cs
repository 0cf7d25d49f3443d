/*
 * Runs a modal dialog that lists the mobile phones registered for the current user and firm, and
 * lets the user add a phone or delete the selected one. Every server request follows one order:
 * fetch the server certificate (GetApiCert), have the user choose a signing key (SelectKey), get
 * the bytes to sign from the web-support service, then sign and encrypt them in MakeSignedData
 * before sending. The certificate and the chosen key are kept in fields once obtained, so later
 * requests on the same form reuse them without asking again. The list is loaded when the form is
 * shown and reloaded after each successful add or delete. A nested draw filter paints grey hint
 * text into empty editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.UI;
using DevExpress.XtraEditors;
using MELVILIA.Config;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.UniCrypt;

namespace EvreTix.WebSupport2
{
    /// <summary>
    /// Форма для підключення мобільного додатку MobiAccess
    /// </summary>
    public class FormAssistantMobiList : ZvitClientInterface.FormZBase
    {
        #region Attributes
        /// <summary>
        /// Server certificate from MobiAccessGetCert, used as the encryption recipient in
        /// MakeSignedData; stays null until a fetch succeeds.
        /// </summary>
        private byte[] _ApiCert;
        /// <summary>
        /// Key chosen in the selection dialog; while it is null, SelectKey shows the dialog again
        /// on the next request.
        /// </summary>
        private CertSk _CertSk;

        /// <summary>
        /// Passed to MenuUtils.ChangeImagesForToolBar; its single entry uses the same key as the
        /// toolbar's delete button tool.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>() { { "del", "del" } };
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinListView.UltraListView lvPhones;
        private Infragistics.Win.Misc.UltraLabel lblTitle;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Panel pnlToolbar;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlToolbar_Toolbars_Dock_Area_Top;
        private DevExpress.XtraEditors.SimpleButton btClose;
        private DevExpress.XtraEditors.SimpleButton ultraButton1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edPhone;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        #endregion

        #region Constructor 
        /// <summary>
        /// конструктор
        /// </summary>
        public FormAssistantMobiList()
        {
            IUser _user = MELVILIAEnvironment.GetObject<IUser>();

            InitializeComponent();
            
            // Button styling is applied only outside Smeta interop mode.
            if (Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Smeta)
            {
                // Кнопки
                SimpleButton[] validatedButtons = new SimpleButton[] { btClose };
                CustomControls.SetButtonsStyle(validatedButtons);
            }

            // Default name is the FIO of the first user row when present and non-empty, otherwise
            // the login; AddPhone uses the same fallback when the name field is left blank.
            string name;
            var users = _user.GetUserData((int)Client.Globals.UserID);
            if (users != null && users.Count > 0 && !users[0].IsFIONull() && !String.IsNullOrEmpty(users[0].FIO))
                name = users[0].FIO;
            else
                name = Client.Globals.UserLogin;

            // The filters only paint hint text while the editors are empty; they never set the
            // editors' Text.
            edPhone.DrawFilter = new PhoneDrawFilter("+380 55 555 55 55");
            edName.DrawFilter = new PhoneDrawFilter(name);

            MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);
        }
        #endregion

        /// <summary>
        /// Отображение формы
        /// </summary>
        public static void ShowForm()
        {
            // The using block disposes the form after the modal dialog returns.
            using (FormAssistantMobiList _form = new FormAssistantMobiList())
            {
                _form.ShowDialog(Client.Globals.MainForm);
            }
        }

        #region Assistance Functions
        /// <summary>
        /// Disables the list, toolbar and footer, including the Add and Close buttons, while
        /// LoadList talks to the server.
        /// </summary>
        void SetEnabled(bool enabled)
        {
            lblTitle.Enabled = enabled;
            tbManager.Enabled = enabled;
            lvPhones.Enabled = enabled;
            pnlFooter.Enabled = enabled;    
        }

        /// <summary>
        /// canClose true makes every failure or "no phones" answer set DialogResult to Cancel,
        /// which closes the modal dialog; with false the dialog stays open. The list is cleared
        /// first, so after any early return it stays empty.
        /// </summary>
        private void LoadList(bool canClose)
        {
            SetEnabled(false);
            try
            {
                IWebSupport _webSupport = MELVILIAEnvironment.GetObject<IWebSupport>();

                lvPhones.Items.Clear();
                // When the server reports no phones, nothing is signed or requested.
                if (!_webSupport.MobiAccessHasPhones(Client.Globals.UserID, Client.Globals.CurrentFirmEDRPOU, Client.Globals.CurrentFirmDept))
                {
                    if (canClose)
                        DialogResult = DialogResult.Cancel;
                    return;
                }

                // Подпись
                if (!GetApiCert())
                {
                    if (canClose)
                        DialogResult = DialogResult.Cancel;
                    return;
                }
                    
                if (!SelectKey())
                {
                    if (canClose)
                        DialogResult = DialogResult.Cancel;
                    return;
                }

                // List sign data is built from EDRPOU and department; a null result from
                // MakeSignedData has already shown its own message.
                byte[] _signedData = MakeSignedData(_webSupport.MobiAccessGetListSignData(Client.Globals.CurrentFirmEDRPOU, Client.Globals.CurrentFirmDept));
                if (_signedData == null)
                {
                    if (canClose)
                        DialogResult = DialogResult.Cancel;
                    return;
                }

                // Получение информации
                List<MobiAccessPhone> _list = _webSupport.MobiAccessGetList(Client.Globals.UserID, _signedData);
                if (_list != null)
                {
                    // Each row shows the phone as main text, with name and date (dd.MM.yyyy, or
                    // empty when unset) as the two sub-item columns.
                    foreach (MobiAccessPhone _ph in _list)
                        lvPhones.Items.Add(new UltraListViewItem(_ph.Phone, new object[] { _ph.PhoneName, _ph.RegisterDate.HasValue ? _ph.RegisterDate.Value.ToString("dd.MM.yyyy") : string.Empty }));
                }
            }
            finally
            {
                // Runs on every early return and on exceptions, so the form never stays disabled.
                SetEnabled(true);
            }
        }

        private bool SelectKey()
        {
            // Выбор ключа для подписи
            if (_CertSk == null)
            {
                // The current firm's certificate registry is passed to the selection form with the
                // NeedStat sign state.
                var _dsCert = MELVILIAEnvironment.GetObject<ICert>().GetOrgCertReestr(Client.Globals.CurrentFirm);

                using (Doc.FormSelectCert _form = new EvreTix.Doc.FormSelectCert("Підпис відповідальної особи", _dsCert, DocSignState.NeedStat))
                {
                    if (_form.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                        return false;
                    _CertSk = _form.CertSk;
                }
            }
            // Also false when the dialog returned OK but left CertSk null.
            return _CertSk != null;
        }

        /// <summary>
        /// получение открытого ключа для обмена с администратором
        /// </summary>
        private bool GetApiCert()
        {
            // A failed fetch shows an error and leaves the field null, so the next request retries
            // it.
            if (_ApiCert == null)
            {
                IWebSupport _webSupport = MELVILIAEnvironment.GetObject<IWebSupport>();
                _ApiCert = _webSupport.MobiAccessGetCert(Client.Globals.UserID);
                if (_ApiCert == null)
                    MsgBox.Show("Помилка обміну з сервером");
            }
            return _ApiCert != null;
        }

        /// <summary>
        /// Keeps only digits and reformats them as "+### ## ### ## ##". Example: "+38 (055)
        /// 555-55-55" gives digits 380555555555, formatted "380 55 555 55 55", 16 characters like
        /// the pattern, so "+380 55 555 55 55" is returned. A 13-digit number widens the first
        /// group and yields null.
        /// </summary>
        private string FormatPhone(string phone)
        {
            // Удаление форматирования
            StringBuilder _cleanSb = new StringBuilder();
            if (phone == null)
                return null;
            else
            {
                foreach (char _c in phone)
                {
                    if (_c >= '0' && _c <= '9')
                        _cleanSb.Append(_c);
                }

                // Input with no digits at all returns null.
                if (_cleanSb.Length == 0)
                    return null;

                long _phone;
                // TryParse fails for digit strings beyond the range of long. Leading zeros are
                // lost here, which changes the formatted length.
                if (!long.TryParse(_cleanSb.ToString(), out _phone))
                    return null;
              
                phone = _phone.ToString("### ## ### ## ##");
                if (phone.Length == "### ## ### ## ##".Length)
                    return "+" + phone;
                return null;
            }
        }

        private bool ValidatePhone(string phone)
        {
            // FormatPhone returns either null or a "+"-prefixed string, so this test rejects every
            // input it could not normalise.
            if (phone == null || !phone.StartsWith("+"))
            {
                MsgBox.Show("Вкажіть номер телефону у форматі: +380 55 555 55 55");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Добавление телефона
        /// </summary>
        private bool AddPhone()
        {
            IWebSupport _webSupport = MELVILIAEnvironment.GetObject<IWebSupport>();
            byte[] _buf;
            // Normalised before validation; null here means the entered text had no usable
            // 12-digit form.
            string _phone = FormatPhone(edPhone.Text);
            IUser _user = MELVILIAEnvironment.GetObject<IUser>();

            if (!ValidatePhone(_phone))
                return false;

            // Подпись
            if (!GetApiCert())
                return false;
            if (!SelectKey())
                return false;

            // Имя пользователя
            string _userName = (edName.Text ?? string.Empty).Trim();
            if (string.IsNullOrEmpty(_userName))
            {
                var users = _user.GetUserData((int)Client.Globals.UserID);
                if (users != null && users.Count > 0 && !users[0].IsFIONull() && !String.IsNullOrEmpty(users[0].FIO))
                    _userName = users[0].FIO;
                else
                    _userName = Client.Globals.UserLogin;
            }

            // Add sign data uses CurrentFirm, while the list and delete requests use EDRPOU and
            // department.
            _buf = _webSupport.MobiAccessAddPhoneSignData(_phone, _userName, Client.Globals.CurrentFirm);
            _buf = MakeSignedData(_buf);
            if (_buf == null)
                return false;

            // Получение информации
            if (!_webSupport.MobiAccessAddPhone(Client.Globals.UserID, _buf))
            {
                MsgBox.Show("Помилка обміну з сервером");
                return false;
            }

            // Fields are cleared only after the server accepts the phone; LoadList(false) keeps
            // the dialog open even if the refresh fails.
            edPhone.Clear();
            edName.Clear();
            LoadList(false);

            return true;
        }

        /// <summary>
        /// Удаление телефона
        /// </summary>
        private bool DelPhone()
        {
            // Получение информации
            IWebSupport _webSupport = MELVILIAEnvironment.GetObject<IWebSupport>();

            // Selection type is Single, so index 0 is the only selected item.
            if (lvPhones.SelectedItems == null || lvPhones.SelectedItems.Count == 0)
                return false;

            // The item's Value is the phone string given as main text in LoadList.
            if (MsgBox.Show("Видалити мобільний телефон " + lvPhones.SelectedItems[0].Value.ToString() + "?", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return false;

            // Подпись
            if (!GetApiCert())
                return false;
            if (!SelectKey())
                return false;

            byte[] _buf = _webSupport.MobiAccessDelPhoneSignData(lvPhones.SelectedItems[0].Value.ToString(), Client.Globals.CurrentFirmEDRPOU, Client.Globals.CurrentFirmDept);
            _buf = MakeSignedData(_buf);
            if (_buf == null)
                return false;

            // Returns true even when the server call fails. LoadList(true) closes the dialog if
            // the server then reports no phones, for example after the last one is deleted.
            if (!_webSupport.MobiAccessDelPhone(Client.Globals.UserID, _buf))
                MsgBox.Show("Помилка обміну з сервером");
            else
                LoadList(true);

            return true;
        }
        #endregion
        #region Functions

        /// <summary>
        /// Подписание данных для обмена
        /// </summary>
        private byte[] MakeSignedData(byte[] inBuf)
        {
            // Needs _ApiCert and _CertSk to be set, which callers do through GetApiCert and
            // SelectKey first. The data is signed with the user's key, then the signed result is
            // encrypted for the server certificate; a non-zero return from either call means
            // failure.
            if (inBuf == null)
                return null;

            if (_ApiCert == null)
                return null;

            if (_CertSk == null)
                return null;

            byte[] _outBuf;
            if (UniCryptWrapper.MakeSign(inBuf, out _outBuf, _CertSk.Sk, _CertSk.Token, _CertSk.Cert, _CertSk.Pwd, false, Client.Globals.UserID, true, false, true, Client.Globals.InteropMode, false) != 0)
            {
                MsgBox.Show("Помилка роботи з криптографічною бібліотекою");
                return null;
            }
            // The signed output becomes the input of the encryption, and _outBuf is reused as its
            // ref output.
            inBuf = _outBuf;

            if (UniCryptWrapper.CryptEncrypt(Client.Globals.UserID, inBuf, ref _outBuf, _ApiCert, _CertSk.Cert, _CertSk.Sk, _CertSk.Token, _CertSk.Pwd, true) != 0)
            {
                MsgBox.Show("Помилка роботи з криптографічною бібліотекою");
                return null;
            }

            return _outBuf;

        }
        #endregion

        #region Events
        /// <summary>
        /// При инициализации формы
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        /// <summary>
        /// Also triggered by Enter, because this button is the form's AcceptButton.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            AddPhone();
        }

        /// <summary>
        /// Every tool click deletes; the toolbar holds only the "del" tool.
        /// </summary>
        private void tbManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            DelPhone();    
        }

        /// <summary>
        /// The load, including any certificate or key prompt, runs once the form is visible; with
        /// canClose true any failure closes it.
        /// </summary>
        private void FormAssistantMobiList_Shown(object sender, EventArgs e)
        {
            LoadList(true);
        }


        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// buttonTool1 (placed on the toolbar) and buttonTool2 (registered with the manager,
        /// carrying the caption) share the key "del".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 0");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 1");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.lvPhones = new Infragistics.Win.UltraWinListView.UltraListView();
            this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btClose = new DevExpress.XtraEditors.SimpleButton();
            this.ultraButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.edName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edPhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this._pnlToolbar_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlToolbar_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlToolbar_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlToolbar_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lvPhones)).BeginInit();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPhone)).BeginInit();
            this.pnlToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
            this.SuspendLayout();
            // 
            // lvPhones
            // 
            this.lvPhones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPhones.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.lvPhones.ItemSettings.HideSelection = false;
            this.lvPhones.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvPhones.Location = new System.Drawing.Point(8, 96);
            this.lvPhones.MainColumn.Text = "№ мобільного телефону";
            this.lvPhones.Name = "lvPhones";
            this.lvPhones.Size = new System.Drawing.Size(572, 181);
            ultraListViewSubItemColumn1.Key = "SubItemColumn 0";
            ultraListViewSubItemColumn1.Text = "Користувач";
            ultraListViewSubItemColumn2.Key = "SubItemColumn 1";
            ultraListViewSubItemColumn2.Text = "Дата підключення";
            this.lvPhones.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2});
            this.lvPhones.TabIndex = 0;
            this.lvPhones.Text = "ultraListView1";
            this.lvPhones.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvPhones.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.lvPhones.ViewSettingsDetails.ColumnAutoSizeMode = ((Infragistics.Win.UltraWinListView.ColumnAutoSizeMode)((Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.Header | Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItems)));
            this.lvPhones.ViewSettingsDetails.ColumnsShowSortIndicators = false;
            this.lvPhones.ViewSettingsDetails.FullRowSelect = true;
            this.lvPhones.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, -1);
            // 
            // lblTitle
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.lblTitle.Appearance = appearance1;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(572, 40);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Підключені мобільні телефони";
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.ultraLabel1);
            this.pnlFooter.Controls.Add(this.btClose);
            this.pnlFooter.Controls.Add(this.ultraButton1);
            this.pnlFooter.Controls.Add(this.edName);
            this.pnlFooter.Controls.Add(this.edPhone);
            this.pnlFooter.Controls.Add(this.ultraLabel2);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(8, 277);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(572, 96);
            this.pnlFooter.TabIndex = 2;
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Location = new System.Drawing.Point(496, 73);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 23);
            this.btClose.TabIndex = 4;
            this.btClose.Text = "Закрити";
            // 
            // ultraButton1
            // 
            this.ultraButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButton1.Location = new System.Drawing.Point(496, 16);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(75, 23);
            this.ultraButton1.TabIndex = 3;
            this.ultraButton1.Text = "Додати";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // edName
            // 
            this.edName.Location = new System.Drawing.Point(240, 48);
            this.edName.Name = "edName";
            this.edName.Size = new System.Drawing.Size(224, 21);
            this.edName.TabIndex = 2;
            // 
            // edPhone
            // 
            appearance2.BackColor = System.Drawing.Color.Cornsilk;
            this.edPhone.Appearance = appearance2;
            this.edPhone.BackColor = System.Drawing.Color.Cornsilk;
            this.edPhone.Location = new System.Drawing.Point(240, 16);
            this.edPhone.Name = "edPhone";
            this.edPhone.Size = new System.Drawing.Size(224, 21);
            this.edPhone.TabIndex = 1;
            // 
            // ultraLabel2
            // 
            appearance3.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.Location = new System.Drawing.Point(0, 16);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(224, 14);
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "Підключити мобільний телефон:";
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Left);
            this.pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Right);
            this.pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Bottom);
            this.pnlToolbar.Controls.Add(this._pnlToolbar_Toolbars_Dock_Area_Top);
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolbar.Location = new System.Drawing.Point(8, 48);
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Size = new System.Drawing.Size(572, 48);
            this.pnlToolbar.TabIndex = 3;
            // 
            // _pnlToolbar_Toolbars_Dock_Area_Left
            // 
            this._pnlToolbar_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbar_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._pnlToolbar_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlToolbar_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbar_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._pnlToolbar_Toolbars_Dock_Area_Left.Name = "_pnlToolbar_Toolbars_Dock_Area_Left";
            this._pnlToolbar_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 13);
            this._pnlToolbar_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
            // 
            // tbManager
            // 
            this.tbManager.DesignerFlags = 1;
            this.tbManager.DockWithinContainer = this.pnlToolbar;
            this.tbManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.tbManager.LockToolbars = true;
            this.tbManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.tbManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool2.SharedPropsInternal.Caption = "Видалити";
            this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2});
            this.tbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbManager_ToolClick);
            // 
            // _pnlToolbar_Toolbars_Dock_Area_Right
            // 
            this._pnlToolbar_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbar_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._pnlToolbar_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlToolbar_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbar_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(572, 35);
            this._pnlToolbar_Toolbars_Dock_Area_Right.Name = "_pnlToolbar_Toolbars_Dock_Area_Right";
            this._pnlToolbar_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 13);
            this._pnlToolbar_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            // 
            // _pnlToolbar_Toolbars_Dock_Area_Bottom
            // 
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 48);
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.Name = "_pnlToolbar_Toolbars_Dock_Area_Bottom";
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(572, 0);
            this._pnlToolbar_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
            // 
            // _pnlToolbar_Toolbars_Dock_Area_Top
            // 
            this._pnlToolbar_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlToolbar_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._pnlToolbar_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlToolbar_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlToolbar_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlToolbar_Toolbars_Dock_Area_Top.Name = "_pnlToolbar_Toolbars_Dock_Area_Top";
            this._pnlToolbar_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(572, 35);
            this._pnlToolbar_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
            // 
            // ultraLabel1
            // 
            appearance4.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 48);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(224, 14);
            this.ultraLabel1.TabIndex = 5;
            this.ultraLabel1.Text = "Ім'я користувача:";
            // 
            // FormAssistantMobiList
            // 
            this.AcceptButton = this.ultraButton1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(588, 381);
            this.Controls.Add(this.lvPhones);
            this.Controls.Add(this.pnlToolbar);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAssistantMobiList";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Підключення мобільного додатку";
            this.Shown += new System.EventHandler(this.FormAssistantMobiList_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.lvPhones)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPhone)).EndInit();
            this.pnlToolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Доп классы

        /// <summary>
        /// Draws Text as grey hint text inside an empty UltraTextEditor without changing its value.
        /// </summary>
        class PhoneDrawFilter : Infragistics.Win.IUIElementDrawFilter
        {
            /// <summary>
            /// Текст, подсказка на фоне 
            /// </summary>
            public string Text { get; set; }

            public PhoneDrawFilter(string text)
            {
                this.Text = text;
            }

            /// <summary>
            /// Отрисовываем
            /// </summary>
            public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
            {
                // Elements not belonging to an UltraTextEditor are left to default drawing.
                UltraTextEditor _txt = drawParams.Element.Control as UltraTextEditor;
                    if (_txt == null)
                        return false;

                    // Hint is drawn only while the editor text is blank after trimming.
                    if (string.IsNullOrEmpty(_txt.Text.Trim()))
                    {
                        using (Brush _brush = new SolidBrush(Color.Gray))
                        {
                            Rectangle _rect = drawParams.ControlElement.Control.ClientRectangle;
                            // A 4-pixel left inset keeps the hint off the border; width shrinks by
                            // the same amount.
                            _rect.X = _rect.X + 4;
                            _rect.Width = _rect.Width - 4;

                            drawParams.Graphics.DrawString(this.Text, drawParams.Font, _brush, _rect, new StringFormat() { LineAlignment = StringAlignment.Center });
                        }
                    }

                    // Returning false lets the normal foreground drawing continue after the hint.
                    return false;      
            }

            public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
            {
                // Filters only the phase before the foreground, so the hint lies under any editor
                // text.
                return DrawPhase.BeforeDrawForeground;
            }
        }
        #endregion
    }
}
