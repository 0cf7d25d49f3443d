using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZvitData;
using System.Data;
using ZvitClientInterface;
using ZvitInterface;
using EvreTix.Doc;
using EvreTix.VALRERELDoc;
using ZvitClientInterface.Client;
using DevExpress.XtraEditors;
using System.IO;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinListView;
using ZvitInterface.UniCrypt;
using System.Globalization;
using Infragistics.Shared;
using ZvitInterface.Utl;
using ZvitShared;
using ZvitInterface.RTFDoc;
using MELVILIA.Document.Data;
using ZvitInterface.Doc;
using ZvitInterface.Cert;


namespace EvreTix.Adm.Cert
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class UCCertReest : UserControl, ITabUserControl2, ISubSysFilter, IMenuProc
    {
        private ZvitData.CertDS _CertDS;

        private UCAsignCert _UCAsignCert;
        private bool _UCAsignCertNotUseGridFiltering;
        private UCAsignCertReq _UCCertReq;
        private UCCertExtReq _UCCertExtReq;
        private SelectMode _SelectMode = SelectMode.ForEdrpou;
        private String _SelectInn = null;
        private DocSignState _SignState = DocSignState.EDoc;

        public UserControl PrevItem
        {
            get { return _PrevItem; }
        }

        public ITabUserControlBackPage BackPageIface
        {
            get { return _UCCertReq; }
        }

        public ITabUserControlBackPage ITUCBP
        {
            get { return _UCCertReq; }
        }

        private UCAsignCertPRRO _UCAsignCertPRRO;
        private UCAsignCertReqPRRO _UCCertReqPRRO;
        private UserControl _PrevItem = null;

        bool applyColor;

        public UCCertReest(IMainWindow w) : this()
        {
            applyColor = true;
            if (Client.Globals.MainWindow != null)
            {
                Color color = Client.Globals.MainWindow.GetSubSysColor(SubSystems.CertManagement);
                ColorComponents(color);
            }
        }

        List<string> _AddingCertDescriptions = new List<string>();

        /// <summary>
        /// Инициализация объекта
        /// </summary>
        public UCCertReest()
        {
            InitializeComponent();
            if (Client.Globals.MainWindow != null)
            {
                this.zvitClrPnlLeft.Width= Client.Globals.MainWindow.GetLeftPartWidth();
            }
            ColorComponents(ZvitColors.BaseColor);
            _CertDS = new ZvitData.CertDS();
            CheckAccess();
        }

        private void ColorComponents(Color clr)
        {
            this.zvitClrPnlLeft.BackColor = clr;
            ultraLabel1.Appearance.BackColor = clr;
            if (applyColor)
            {
                zvitColorLabel1.Visible=true;
                zvitColorLabel1.Appearance.BackColor = clr;
            }
            else
            {
                zvitColorLabel1.Visible=false;
            }
        }
        /// <summary>
        /// Проверка доступности меню сертификаты
        /// </summary>
        private void CheckAccess()
        {
            if (!SubSystemAccess.IsAccess(SubSystems.CertManagement))
            {
                uLViewItems.Items["ACTIVECERT"].Visible = false;
            }
        }

        /// <summary>
        /// Объект-обертка для работы с хранилищем сертификатов
        /// </summary>
        public ICert CertManager
        {
            get
            {
                return MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ICert)) as ICert;
            }
        }

        /// <summary>
        /// Установка параметров страницы менеджера сертификатов
        /// </summary>
        public void Init(SelectMode selMode, IMainWindow mainWnd, String filterInn, Boolean visible_toolbar, String positionInn, ShowOnlyCertType sct)
        {
            Init(selMode, mainWnd, filterInn, visible_toolbar, positionInn, false, DocSignState.EDoc, true, sct);
        }

        public void Init(SelectMode selMode, IMainWindow mainWnd, String filterInn, Boolean visible_toolbar, String positionInn)
        {
            Init(selMode, mainWnd, filterInn, visible_toolbar, positionInn, false);
        }

        public void Init(SelectMode selMode, IMainWindow mainWnd, String filterInn, Boolean visible_toolbar, String positionInn, Boolean isPhysPers)
        {
            Init(selMode, mainWnd, filterInn, visible_toolbar, positionInn, isPhysPers, DocSignState.EDoc, true, ShowOnlyCertType.showAll);
        }
        
        public void Init(SelectMode selMode, IMainWindow mainWnd, String filterInn, Boolean visible_toolbar, String positionInn, Boolean isPhysPers, DocSignState signState, bool showCertReq, ShowOnlyCertType sct)
        {
            _SelectMode = selMode;
            if (selMode == SelectMode.ForEdrpouByCript || selMode == SelectMode.ForEdrpouBySign || selMode == SelectMode.Personal || selMode == SelectMode.Persons)
            {
                _SelectMode = SelectMode.ForEdrpou;
            }
            _SelectInn = filterInn;
            _SignState = signState;

            if (!(_SelectMode == SelectMode.ForEdrpou && showCertReq))
            {
                zvitClrPnlLeft.Visible = false;
            }

            if (_SelectMode == SelectMode.ForEdrpou && showCertReq)
            {
                RefreshCertReqData();

                _UCCertReq = new UCAsignCertReq(this, Client.Globals.MainWindow, isPhysPers);
                _UCCertReq.Size = panel1.Size;
                _UCCertReq.Parent = panel1;
                _UCCertReq.Dock = DockStyle.Fill;
                _UCCertReq.BringToFront();
                _UCCertReq.RefreshView();
                uLViewItems.Items["CERTREQ"].Tag = _UCCertReq;

                if (Client.Globals.IsVALRERELCertReqOffice)
                {
                    _UCCertExtReq = new UCCertExtReq(this);
                    _UCCertExtReq.Size = panel1.Size;
                    _UCCertExtReq.Parent = panel1;
                    _UCCertExtReq.Dock = DockStyle.Fill;
                    _UCCertExtReq.BringToFront();
                    uLViewItems.Items["CERTREQEX"].Visible = true;
                    uLViewItems.Items["CERTREQEX"].Tag = _UCCertExtReq;

                    sct = ShowOnlyCertType.assignCertReq;
                }

                _UCCertReqPRRO = new UCAsignCertReqPRRO(this, Client.Globals.MainWindow, isPhysPers);
                _UCCertReqPRRO.Size = panel1.Size;
                _UCCertReqPRRO.Parent = panel1;
                _UCCertReqPRRO.Dock = DockStyle.Fill;
                _UCCertReqPRRO.BringToFront();
                _UCCertReqPRRO.RefreshView();
                uLViewItems.Items["CERTREQPRRO"].Tag = _UCCertReqPRRO;
            }


            _UCAsignCert = new UCAsignCert(this, mainWnd, selMode, filterInn, visible_toolbar, positionInn, isPhysPers, signState, showCertReq);
            _UCAsignCert.Size = panel1.Size;
            _UCAsignCert.Parent = panel1;
            _UCAsignCert.Dock = DockStyle.Fill;
            if (_UCAsignCertNotUseGridFiltering)
                _UCAsignCert.SetNotUseGridFilering();
            uLViewItems.Items["ACTIVECERT"].Tag = _UCAsignCert;

            _UCAsignCertPRRO = new UCAsignCertPRRO(this, mainWnd, SelectMode.ForEdrpouPRRO, filterInn, visible_toolbar, positionInn, isPhysPers, signState, showCertReq);
            _UCAsignCertPRRO.Size = panel1.Size;
            _UCAsignCertPRRO.Parent = panel1;
            _UCAsignCertPRRO.Dock = DockStyle.Fill;
            if (_UCAsignCertNotUseGridFiltering)
                _UCAsignCertPRRO.SetNotUseGridFilering();
            uLViewItems.Items["ACTIVECERTPRRO"].Tag = _UCAsignCertPRRO;
            
            ActiveTab(sct);
        }

        public static void ImportKvt()
        {
            DocManager.ImportKvt(true);
        }
        public static void ReceiveMailForAdmReg()
        {
            Client.Globals.StartRcvMail = true;
            Object wf = null;
            try
            {                
                wf = Client.Globals.MainWindow.ShowWait("Зачекайте, триває отримання квитанцій...");
                ZvitShared.Mechanics.MailRcvPrt rp = ZvitClientInterface.Utils.GetMailer().ReceiveCorrespondence(null, false, false, null
                    , MessageCategory.Notary, MessageTargetSubsystem.CertificateManagement, true);
                
                if (rp != null)
                {
                    EvreTix.Mail.FormMailProto.ShowProtoEx(rp);
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Client.Globals.StartRcvMail = false;
                if (wf != null)
                {
                    Client.Globals.MainWindow.HideWait(wf);
                }
                Client.Globals.MainWindow.RefreshView(true);
            }
        }
        /// <summary>
        /// Установка активной закладки
        /// </summary>
        public void ActiveTab(ShowOnlyCertType sct)
        {
            UltraListViewItem item = null;
            switch (sct)
            {
                case ShowOnlyCertType.showAll:
                    item = uLViewItems.Items["ACTIVECERT"];
                    break;
                case ShowOnlyCertType.assignCert:
                    item = uLViewItems.Items["ACTIVECERT"];
                    break;
                case ShowOnlyCertType.assignCertReq:
                    item = uLViewItems.Items["CERTREQ"];
                    break;
                case ShowOnlyCertType.assignCertPRRO:
                    item = uLViewItems.Items["ACTIVECERTPRRO"];
                    break;
                case ShowOnlyCertType.assignCertReqPRRO:
                    item = uLViewItems.Items["CERTREQPRRO"];
                    break;
                default:
                    item = uLViewItems.Items["ACTIVECERT"];
                    break;
            }
            uLViewItems.SelectedItems.Clear();
            uLViewItems.SelectedItems.Add(item);
            uLViewItems.ActiveItem = item;
        }

        /// <summary>
        /// Вызывается перед сменой закладки
        /// </summary>
        public bool MainTabChanging()
        {
            return true;
        }

        /// <summary>
        /// Делегат вызывающийся при двойном щелчке не грид
        /// </summary>
        public UCAsignCert.CertGridDblClickHandler OnGridDblClick
        {
            get { return _UCAsignCert.OnGridDblClick; }
            set { _UCAsignCert.OnGridDblClick = value; }
        }

        /// <summary>
        /// Текущая строка сертификата
        /// </summary>
        public CertDS.CERTIFRow CurRow
        {
            get
            {
                return _UCAsignCert.CurRow;
            }
        }

        /// <summary>
        /// Текущие строки сертификата
        /// </summary>
        public IEnumerable<CertDS.CERTIFRow> CurRows
        {
            get
            {
                return _UCAsignCert.CurRows;
            }
        }

        public bool CloseQuery()
        {
            if (_UCCertReq != null)
            {
                UCAsignCertReq uc = _UCCertReq;
                _UCCertReq = null;
                uc.CloseQuery();
            }

            if (_UCAsignCert != null)
            {
                UCAsignCert uc = _UCAsignCert;
                _UCAsignCert = null;
                uc.CloseQuery();
            }

            if (_UCCertExtReq != null)
            {
                UCCertExtReq uc = _UCCertExtReq;
                _UCCertExtReq = null;
                uc.CloseQuery();
            }

            if (_UCAsignCertPRRO != null)
            {
                UCAsignCertPRRO uc = _UCAsignCertPRRO;
                _UCAsignCertPRRO = null;
                uc.CloseQuery();
            }

            if (_UCCertReqPRRO != null)
            {
                UCAsignCertReqPRRO uc = _UCCertReqPRRO;
                _UCCertReqPRRO = null;
                uc.CloseQuery();
            }

            _CertDS.Dispose();
            return true;
        }

        public bool HasCertData
        {
            get
            {
                return (_CertDS.CERTIF).Rows.Count > 0;
            }
        }

        public bool HasCertReqData
        {
            get
            {
                return (_CertDS.CERTREQ).Rows.Count > 0;
            }
        }

        public CertDS.CERTIFDataTable GetCertData
        {
            get
            {
                return _CertDS.CERTIF;
            }
        }

        public CertDS.CERTREQDataTable GetCertReqData
        {
            get
            {
                return _CertDS.CERTREQ;
            }
        }

        #region IMainWindowUserControl Members

        public string Caption
        {
            get
            {
                return "Сертифікати";
            }
            set
            {
               
            }
        }

        #endregion

        /// <summary>
        /// Запуск модуля управления сертификатами на основных страницах
        /// </summary>
        /// <param name="w">менеджер основных страниц</param>
        public static void Run1(IMainWindow w)
        {
            UCCertReest ctrl = new UCCertReest();
            w.LinkControl(ctrl);
            ctrl.Init(SelectMode.ForEdrpou, Client.Globals.MainWindow, Client.Globals.CurrentFirmEDRPOU, false, Client.Globals.CurrentFirmEDRPOU,ShowOnlyCertType.assignCertPRRO);
            w.ActivateControl(ctrl);
            w.ApplySubSysSubColor(SubSystems.CertManagement, ctrl);
        }
        /// <summary>
        /// Запуск модуля управления сертификатами на основных страницах
        /// </summary>
        /// <param name="w">менеджер основных страниц</param>
        public static void Run2(IMainWindow w)
        {
            UCCertReest ctrl = new UCCertReest();
            w.LinkControl(ctrl);
            ctrl.Init(SelectMode.ForEdrpou, Client.Globals.MainWindow, Client.Globals.CurrentFirmEDRPOU, false, Client.Globals.CurrentFirmEDRPOU, ShowOnlyCertType.assignCertReq);
            w.ActivateControl(ctrl);
        }
        /// <summary>
        /// Запуск модуля управления сертификатами на основных страницах
        /// </summary>
        /// <param name="w">менеджер основных страниц</param>
        public static void Run(IMainWindow w)
        {
            UserControl hasControl = null;
            UCCertReest hasCertControl = null;
            foreach (UserControl item in w.TabUserControls)
            {
                UCAsignCert aCert = item as UCAsignCert;
                if (aCert != null)
                {
                    hasCertControl = aCert.CertReesrtCtrl;
                    hasControl = item;
                    break;
                }
                UCAsignCertReq aReq = item as UCAsignCertReq;
                if (aReq != null)
                {
                    hasCertControl = aReq.CertReesrtCtrl;
                    hasControl = item;
                    break;
                }
                UCCertExtReq aExtReq = item as UCCertExtReq;
                if (aExtReq != null)
                {
                    hasCertControl = aExtReq.CertReesrtCtrl;
                    hasControl = item;
                    break;
                }
            }
            if (hasControl != null && hasCertControl != null)
            {
                w.ActivateControl(hasControl);
                hasCertControl.ActiveTab(ShowOnlyCertType.assignCert);
                return;
            }
            UCCertReest ctrl = new UCCertReest(w);
            w.LinkControl(ctrl);

            ctrl.Init(SelectMode.ForEdrpou, Client.Globals.MainWindow, Client.Globals.CurrentFirmEDRPOU, false, Client.Globals.CurrentFirmEDRPOU);
            w.ActivateControl(ctrl);
            w.ApplySubSysSubColor(SubSystems.CertManagement, ctrl);
        }

        /// <summary>
        /// Сохранить информацию о сертификатах
        /// </summary>
        /// <returns>серийный номер последнего выбранного сертификата</returns>
        public string SaveCert()
        {            
            CertDS.CERTIFDataTable changed_table = GetCertData.GetChanges(DataRowState.Added | DataRowState.Deleted | DataRowState.Modified) as CertDS.CERTIFDataTable;
            if (changed_table == null) //если изменений нет, то выходим
                return null;

            if (changed_table.Rows.Count == 0) //если изменений нет, то выходим
                return null;

            string serial_num =null;
            foreach (CertDS.CERTIFRow row in changed_table)
            {
                if ((row.RowState == DataRowState.Added) || (row.RowState == DataRowState.Modified))
                {
                    if (!row.IsSERIALNull())
                    {
                        serial_num = row.SERIAL;
                        break;
                    }
                }
            }            

            CertDS.CERTIFDataTable loaded_changed_table = CertManager.SaveCertReestr(changed_table);

            DataRow[] rows = GetCertData.Select("CODE<0");
            List<decimal> list = new List<decimal>();
            foreach (DataRow row in rows)
            {
                list.Add(Convert.ToDecimal(row["CODE"]));
            }

            foreach (decimal item in list)
            {
                GetCertData.FindByCODE((long)item).Delete();
            }
            _CertDS.CERTIF.Merge(loaded_changed_table);           
            GetCertData.AcceptChanges();

            foreach(string descr in _AddingCertDescriptions)
            {
                if (!string.IsNullOrEmpty(descr))
                {
                    ZvitClientInterface.Client.Globals.CurrentEvent(LogEnum.CERTIFIATE_MANAGEMENT, "Сертифікати: завантажено сертифікат " + descr);
                }
            }
            _AddingCertDescriptions.Clear();
            
            return serial_num;
        }
        public bool SetNewCertRow(byte[] cert_buff, ref int invalid_edrpou_count, ref bool isCurrEdrpou, out bool breakCertAdding, ref bool fizCertPassed,ref StringBuilder sb)
        {
            UAExtCertInfo certInfo=new UAExtCertInfo();
            ICert cm = (ICert)MELVILIA.Config.MELVILIAEnvironment.GetObject<ICert>();
            int res = UniCryptWrapper.UCL_Cert_GetExtStructB(cert_buff, ref certInfo);
            breakCertAdding = false;
            if (res != 0)
                return false;            

            StringBuilder err = new StringBuilder();

            if (ZvitShared.MessageParsing.DocSignStatusProc.CheckCertValid(cert_buff, new ZvitInterface.SignCheckParams(), DateTime.Now, Globals.UserID, err) != 0 || err.Length > 0)
            {
                string certDescr = string.Format("{0} {1} {2}", certInfo.Name, certInfo.DRFO, CertUtils.TypeToStr(certInfo.Type,"Невідомий сертифікат"));
                sb.AppendLine(certDescr);
                ZvitClientInterface.Client.Globals.CurrentEvent(LogEnum.CERTIFIATE_MANAGEMENT, "Обраний сертифікат не пройшов перевірку кореневими сертифікатами і не може бути доданий в програму " + certDescr);
                return false;
            }
             
           
            int certType = UniCryptWrapper.GetCertACSK(certInfo.iUserSerialNumber);
            try
            {
                long serialLong;
                if (long.TryParse(certInfo.serialNumber, System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out serialLong))
                {
                    if (((certType == 0) && (serialLong >= 313181382) && (serialLong <= 313184821)) ||  //КНЕДП печатки
                       ((certType == 9) && (serialLong >= 6907402) && (serialLong <= 8938499)))  //бухгалтерская печать
                    {
                        if (RevokedCertListParser.IsCertRevoked(certInfo.serialNumber, (ACSKType)certType))
                            return false;
                    }
                }
            }
            catch
            {
#if DEBUG
                throw;
#endif
            }
            if(certInfo.EDRPOU.Trim()==Client.Globals.CurrentFirmEDRPOU.Trim())
            {
                isCurrEdrpou = true;
            }
            if (_SelectMode == SelectMode.ForEdrpou && certInfo.EDRPOU.Trim() != Client.Globals.CurrentFirmEDRPOU.Trim() && certInfo.Type != 5) //5 - это обслуживание организации (подписывать документ только ключом КНЄДП)
            {
                if ((certType != 0) || (certInfo.Type != 5))
                {
                    invalid_edrpou_count++;
                    return false;
                }
            }                        
            
            DataRow[] existRows = _CertDS.CERTIF.Select(string.Format("EDRPOU='{0}' AND DRFO='{1}' AND SIGNLEVEL={2}", certInfo.EDRPOU, certInfo.DRFO, certInfo.Type));            
            CertDS.CERTIFRow certRow= null;
            foreach (DataRow existRow in existRows)
            {
                object objSN = existRow["SERIAL"];
                if (objSN != null && objSN != DBNull.Value)
                {
                    string strSN = objSN.ToString();
                    int len = certInfo.subjectKeyIdentifier == null ? 0 : certInfo.subjectKeyIdentifier.Length;
                    if (string.Compare(certInfo.subjectKeyIdentifier, 0, strSN, 0, Math.Min(len, strSN.Length), StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        certRow = existRow as CertDS.CERTIFRow;
                        break;
                    }
                }
            }
            if (certRow == null)
            {
                certRow = _CertDS.CERTIF.NewCERTIFRow();
                certRow.CERTBLOCK = 0;
                _CertDS.CERTIF.AddCERTIFRow(certRow);
            }         

            certRow.SERIAL = certInfo.subjectKeyIdentifier;
            certRow.CERTDATA = cert_buff;
            certRow.DTFROM = certInfo.GetDateBeg;
            certRow.DTEND = certInfo.GetDateEnd;
            certRow.DTIMP = DateTime.Now.Date;
            certRow.EDRPOU = certInfo.EDRPOU;
            certRow.DRFO = certInfo.DRFO;
            certRow.ISNAME = certInfo.Name;
            certRow.ISSUERNAME = certInfo.issuer;
            certRow.CERTTYPE = certType;
            certRow.EMAIL =certInfo.Email;
            certRow.SIGNLEVEL = -1;
            certRow.SN = certInfo.serialNumber;
            certRow.ISKEYINDEVICE = (short)(certInfo.isKeyInDevice == 1 ? 1 : 0);
            certRow.ISSMARTID = (short)(certInfo.IsKeyOnSmartId ? 1 : 0);

            certRow.DEPT = string.IsNullOrEmpty(certInfo.OrganizationalUnitName) || certInfo.OrganizationalUnitName.Length<=4 ? string.Empty : certInfo.OrganizationalUnitName;
            certRow.NAME = certInfo.OrganizationName;

            if ((certInfo.KeyUsage & (KeyUsageCrypt.DataEncipherment|KeyUsageCrypt.KeyAgreement|KeyUsageCrypt.KeyEncipherment)) != 0)
            {
                certRow.FORCRYPT = 1;
            }
            else
            {
                certRow.FORCRYPT = 0;
            }

            if ((certInfo.KeyUsage & KeyUsageCrypt.DigitalSignature) != 0)
            {
                certRow.FORSIGN = 1;                
            }
            else
            {
                certRow.FORSIGN = 0;
            }

            if (certRow.FORSIGN == 0 && certRow.FORCRYPT == 1)
            {
                isCurrEdrpou = false;
            }
            if ((certType == 0 || certType == 9) && certInfo.Type != -1) //это приватный центр сертификации или КНЄДП и тип сертификата указан правильный
            {
                certRow.SIGNLEVEL = certInfo.Type;
            }
            else
            {                    
                if (certInfo.EDRPOU.Length == 9)    //если длина ЕДРПОУ 9 это человек
                {
                    if (!string.IsNullOrEmpty(certInfo.GivenName) && !string.IsNullOrEmpty(certInfo.Surname))
                    {
                        FormChooseSignLevel formChooseLevel = new FormChooseSignLevel();
                        formChooseLevel.SetInfo(certInfo.DRFO, certInfo.Name, certInfo.issuer);
                        if (formChooseLevel.ShowDialog() == DialogResult.OK)
                        {
                            certRow.SIGNLEVEL = formChooseLevel.ChousenLevel;
                        }
                    }
                    else
                    {
                        certRow.SIGNLEVEL = 2;
                    }                        
                }
                else//если организация
                {
                    if ((certInfo.DRFO == certInfo.EDRPOU) && certInfo.EDRPOU.Length < 10 && char.IsDigit(certInfo.EDRPOU[0])) //этот человек, ИПН равно ЕДРПОУ, и в ЕДРПОУ первый символ цифра, а длина ЕДРПОУ 8 (сделано для старых сертификатов где в ЕДРПОУ не записывался ИНН для людей)
                    {
                        certRow.SIGNLEVEL = 2;
                    }
                    else
                    {
                        FormChooseSignLevel formChooseLevel = null;
                        
                        if (certInfo.EDRPOU.Length < 10 && certInfo.DRFO != certInfo.EDRPOU)
                        {
                            formChooseLevel = new FormChooseSignLevel();
                        }
                        else
                        {
                            formChooseLevel = new FormChooseSignLevel(true);
                        }                            
                        formChooseLevel.SetInfo(certInfo.DRFO, certInfo.Name, certInfo.issuer);                            
                        if (formChooseLevel.ShowDialog() == DialogResult.OK)
                        {
                            certRow.SIGNLEVEL = formChooseLevel.ChousenLevel;
                        }
                    }
               }
            }             
            if (string.IsNullOrEmpty(certRow.ISNAME))
            {
                if (certRow.SIGNLEVEL == 2)
                    certRow.ISNAME = certInfo.OrganizationName;
                if (string.IsNullOrEmpty(certRow.ISNAME))
                {
                    certRow.ISNAME = "-";
                }
            }

            if (certInfo.Type==21 || certInfo.Type == 22 || certInfo.Type == 23)
            {
                certRow.NEEDSEND = 0;
            }
            certRow.USEDCRT = 0;

            _AddingCertDescriptions.Add(ZvitInterface.DocSignHelper.GetCertDescr(certRow));

            return true;
        }

        public bool SetNewCertRow(byte[] cert_buff, ref int invalid_edrpou_count, ref bool isCurrEdrpou, out bool breakCertAdding, ref bool fizCertPassed, ref StringBuilder sb, out string protoDescr)
        {
            UAExtCertInfo certInfo = new UAExtCertInfo();
            ICert cm = (ICert)MELVILIA.Config.MELVILIAEnvironment.GetObject<ICert>();
            protoDescr = string.Empty;
            int res = UniCryptWrapper.UCL_Cert_GetExtStructB(cert_buff, ref certInfo);
            breakCertAdding = false;
            if (res != 0)
                return false;            

            StringBuilder err = new StringBuilder();

            if (ZvitShared.MessageParsing.DocSignStatusProc.CheckCertValid(cert_buff, new ZvitInterface.SignCheckParams(), DateTime.Now, Globals.UserID, err) != 0 || err.Length > 0)
            {
                string certDescr = string.Format("{0} {1} {2}", certInfo.Name, certInfo.DRFO, CertUtils.TypeToStr(certInfo.Type, "Невідомий сертифікат"));
                sb.AppendLine(certDescr);
                ZvitClientInterface.Client.Globals.CurrentEvent(LogEnum.CERTIFIATE_MANAGEMENT, "Обраний сертифікат не пройшов перевірку кореневими сертифікатами і не може бути доданий в програму " + certDescr);
                return false;
            }

            
            int certType = UniCryptWrapper.GetCertACSK(certInfo.iUserSerialNumber);
            try
            {
                long serialLong;
                if (long.TryParse(certInfo.serialNumber, System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out serialLong))
                {
                    if (((certType == 0) && (serialLong >= 313181382) && (serialLong <= 313184821)) ||  //КНЕДП печатки
                       ((certType == 9) && (serialLong >= 6907402) && (serialLong <= 8938499)))  //бухгалтерская печать
                    {
                        if (RevokedCertListParser.IsCertRevoked(certInfo.serialNumber, (ACSKType)certType))
                            return false;
                    }
                }
            }
            catch
            {
#if DEBUG
                throw;
#endif
            }
            if (certInfo.EDRPOU.Trim() == Client.Globals.CurrentFirmEDRPOU.Trim())
            {
                isCurrEdrpou = true;
            }
            if (_SelectMode == SelectMode.ForEdrpou && certInfo.EDRPOU.Trim() != Client.Globals.CurrentFirmEDRPOU.Trim() && certInfo.Type != 5) //5 - это обслуживание организации (подписывать документ только ключом КНЄДП)
            {
                if ((certType != 0) || (certInfo.Type != 5))
                {
                    invalid_edrpou_count++;
                    return false;
                }
            }

            DataRow[] existRows = _CertDS.CERTIF.Select(string.Format("EDRPOU='{0}' AND DRFO='{1}' AND SIGNLEVEL={2}", certInfo.EDRPOU, certInfo.DRFO, certInfo.Type));
            CertDS.CERTIFRow certRow = null;
            foreach (DataRow existRow in existRows)
            {
                object objSN = existRow["SERIAL"];
                if (objSN != null && objSN != DBNull.Value)
                {
                    string strSN = objSN.ToString();
                    int len = certInfo.subjectKeyIdentifier == null ? 0 : certInfo.subjectKeyIdentifier.Length;
                    if (string.Compare(certInfo.subjectKeyIdentifier, 0, strSN, 0, Math.Min(len, strSN.Length), StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        certRow = existRow as CertDS.CERTIFRow;
                        break;
                    }
                }
            }
            if (certRow == null)
            {
                certRow = _CertDS.CERTIF.NewCERTIFRow();
                certRow.CERTBLOCK = 0;
                _CertDS.CERTIF.AddCERTIFRow(certRow);
            }

            certRow.SERIAL = certInfo.subjectKeyIdentifier;
            certRow.CERTDATA = cert_buff;
            certRow.DTFROM = certInfo.GetDateBeg;
            certRow.DTEND = certInfo.GetDateEnd;
            certRow.DTIMP = DateTime.Now.Date;
            certRow.EDRPOU = certInfo.EDRPOU;
            certRow.DRFO = certInfo.DRFO;
            certRow.ISNAME = certInfo.Name;
            certRow.ISSUERNAME = certInfo.issuer;
            certRow.CERTTYPE = certType;
            certRow.EMAIL = certInfo.Email;
            certRow.SIGNLEVEL = -1;
            certRow.SN = certInfo.serialNumber;
            certRow.ISKEYINDEVICE = (short)(certInfo.isKeyInDevice == 1 ? 1 : 0);
            certRow.ISSMARTID = (short)(certInfo.IsKeyOnSmartId ? 1 : 0);

            certRow.DEPT = string.IsNullOrEmpty(certInfo.OrganizationalUnitName) || certInfo.OrganizationalUnitName.Length <= 4 ? string.Empty : certInfo.OrganizationalUnitName;
            certRow.NAME = certInfo.OrganizationName;

            if ((certInfo.KeyUsage & (KeyUsageCrypt.DataEncipherment | KeyUsageCrypt.KeyAgreement | KeyUsageCrypt.KeyEncipherment)) != 0)
            {
                certRow.FORCRYPT = 1;
            }
            else
            {
                certRow.FORCRYPT = 0;
            }

            if ((certInfo.KeyUsage & KeyUsageCrypt.DigitalSignature) != 0)
            {
                certRow.FORSIGN = 1;
            }
            else
            {
                certRow.FORSIGN = 0;
            }

            if (certRow.FORSIGN == 0 && certRow.FORCRYPT == 1)
            {
                isCurrEdrpou = false;
            }
            if ((certType == 0 || certType == 9) && certInfo.Type != -1) //это приватный центр сертификации или КНЄДП и тип сертификата указан правильный
            {
                certRow.SIGNLEVEL = certInfo.Type;
            }
            else
            {
                if (certInfo.EDRPOU.Length == 9)    //если длина ЕДРПОУ 9 это человек
                {
                    if (!string.IsNullOrEmpty(certInfo.GivenName) && !string.IsNullOrEmpty(certInfo.Surname))
                    {
                        FormChooseSignLevel formChooseLevel = new FormChooseSignLevel();
                        formChooseLevel.SetInfo(certInfo.DRFO, certInfo.Name, certInfo.issuer);
                        if (formChooseLevel.ShowDialog() == DialogResult.OK)
                        {
                            certRow.SIGNLEVEL = formChooseLevel.ChousenLevel;
                        }
                    }
                    else
                    {
                        certRow.SIGNLEVEL = 2;
                    }
                }
                else//если организация
                {
                    if ((certInfo.DRFO == certInfo.EDRPOU) && certInfo.EDRPOU.Length < 10 && char.IsDigit(certInfo.EDRPOU[0])) //этот человек, ИПН равно ЕДРПОУ, и в ЕДРПОУ первый символ цифра, а длина ЕДРПОУ 8 (сделано для старых сертификатов где в ЕДРПОУ не записывался ИНН для людей)
                    {
                        certRow.SIGNLEVEL = 2;
                    }
                    else
                    {
                        FormChooseSignLevel formChooseLevel = null;

                        if (certInfo.EDRPOU.Length < 10 && certInfo.DRFO != certInfo.EDRPOU)
                        {
                            formChooseLevel = new FormChooseSignLevel();
                        }
                        else
                        {
                            formChooseLevel = new FormChooseSignLevel(true);
                        }
                        formChooseLevel.SetInfo(certInfo.DRFO, certInfo.Name, certInfo.issuer);
                        if (formChooseLevel.ShowDialog() == DialogResult.OK)
                        {
                            certRow.SIGNLEVEL = formChooseLevel.ChousenLevel;
                        }
                    }
                }
            }
            if (string.IsNullOrEmpty(certRow.ISNAME))
            {
                if (certRow.SIGNLEVEL == 2)
                    certRow.ISNAME = certInfo.OrganizationName;
                if (string.IsNullOrEmpty(certRow.ISNAME))
                {
                    certRow.ISNAME = "-";
                }
            }

            if (certInfo.Type == 21 || certInfo.Type == 22 || certInfo.Type == 23)
            {
                certRow.NEEDSEND = 0;
            }
            certRow.USEDCRT = 0;

            _AddingCertDescriptions.Add(ZvitInterface.DocSignHelper.GetCertDescr(certRow));
            protoDescr = certRow.EDRPOU + " - " + certRow.ISNAME + " - " + ZvitInterface.DocSignHelper.GetCertDescr(certRow);
            return true;
        }
        /// <summary>
        /// Сменить пароль секретного ключа
        /// </summary>
        public void ChangeSKPwd(byte[] certBuff, CertDS.CERTIFRow certRow)
        {
            FolderBrowserDialog selFolderDlg = new FolderBrowserDialog();
            string SkPath = Client.Globals.SkeyPath ?? string.Empty;
            if (!string.IsNullOrEmpty(SkPath) && Directory.Exists(SkPath))
            {
                selFolderDlg.SelectedPath = SkPath;
            }
            selFolderDlg.Description = CertReqDocEditAction.OpenFileDlgTitle;
            if (selFolderDlg.ShowDialog() == DialogResult.OK)
            {
                ShowFormChangePWD(selFolderDlg.SelectedPath, certBuff, certRow, false, false);
            }
        }
        /// <summary>
        /// Показывает диалоговое окно для смены пароля
        /// </summary>
        /// <param name="selectedpass"></param>
        /// <param name="certBuff"></param>
        /// <param name="certRow"></param>
        /// <param name="pwdTooSimple"></param>
        /// <param name="showReason"></param>
        /// <returns></returns>
        public static bool ShowFormChangePWD(string selectedpass, byte[] certBuff, CertDS.CERTIFRow certRow, bool pwdTooSimple, bool showReason)
        {
            using (FormEnterNewSkPswd formPwd = new FormEnterNewSkPswd())
            {
                formPwd.PwdTooSimple = pwdTooSimple;
                formPwd.CertCode = certRow.CODE;
                formPwd.ShowReason = showReason;
                DialogResult dlgRes = formPwd.ShowDialog();
                bool isOk = false;
                if (dlgRes == DialogResult.OK)
                {
                    if (ChangePwd(selectedpass, certBuff, formPwd.OldSKPwd, formPwd.NewSKPwd))
                    {
                        isOk = true;
                        ObjHelper.GetCert.RefreshPassDateChange(certRow.CODE);
                        Client.Globals.CurrentEvent(LogEnum.CERTIFIATE_PASSWORD_CHANGE, "Сертифікати: змінено пароль секретного ключа до сертифікату " + ZvitInterface.DocSignHelper.GetCertDescr(certRow)); 
                    }
                }
                return isOk;
            }
        }

        private static bool ChangePwd(string selectedpass, byte[] certBuff, string OldSKPwd, string NewSKPwd)
        {
            byte[] certSKBuff;
            

            ZvitDirInfo zdir = new ZvitDirInfo(selectedpass);
            #region Проверка доступа на запись
            try
            {
                using (File.Create(Path.Combine(zdir.BaseDirectoryInfo.FullName, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose)) { }
            }
            catch
            {
                MsgBox.Show("Недостатньо прав для запису. Зверніться до особи з відповідними правами", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            #endregion
            FileInfo[] fileNames = zdir.GetFiles("*.zs2");
            if (fileNames == null || fileNames.Length == 0)
                fileNames = zdir.GetFiles("*.sk");
            if (fileNames == null || fileNames.Length == 0)
            {
                MsgBox.Show(ZvitInterface.Doc.DocSigner.BadPath, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            int skfound = 0;
            string duplFiles = string.Empty;
            foreach (FileInfo fileName in fileNames)
            {
                certSKBuff = File.ReadAllBytes(fileName.FullName);
                if (UniCryptWrapper.CheckSKMatchCert(certSKBuff, certBuff) == 0)
                {
                    duplFiles += fileName.FullName + "\n";
                    skfound++;
                }
            }
            if (skfound == 0)
            {
                MsgBox.Show(ZvitInterface.Doc.DocSigner.SignError, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (skfound > 1)
            {
                MsgBox.Show(CertResource.FindSKDublWarning + "\n" + duplFiles, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            string skFile = string.Empty;
            int badPwdFlag=0;
            foreach (FileInfo filePath in fileNames)
            {
                certSKBuff = File.ReadAllBytes(filePath.FullName);
                int rv = UniCryptWrapper.CheckSKMatchCert(certSKBuff, certBuff, OldSKPwd);

                if (rv == 0)
                {
                    skFile = filePath.FullName;
                    break;
                }
                else if (rv == 8)
                {
                    badPwdFlag = 8;
                }
            }
            if (string.IsNullOrEmpty(skFile))
            {
                if (badPwdFlag == 0)
                {
                    MsgBox.Show(ZvitInterface.Doc.DocSigner.SignError, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MsgBox.Show(ZvitInterface.Doc.DocSigner.BadPwd, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }
            if (File.Exists(skFile))
            {
                byte[] sk = File.ReadAllBytes(skFile);
                byte[] newSk = null;
                string oldSkPwd = OldSKPwd;
                string newSKPwd = NewSKPwd;
                if (UniCryptWrapper.ChangeKeyPassword(oldSkPwd, sk, newSKPwd, ref newSk) == 0)
                {
                    try
                    {
                        File.WriteAllBytes(skFile, newSk);
                        MsgBox.Show(string.Format(CertReqDocEditAction.ChangeSKPwdMsg, skFile));
                        return true;
                    }
                    catch
                    {
                        MsgBox.Show(string.Format(CertReqDocEditAction.ErrWriteFile, skFile), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Ищет файл секретного ключа относящегося к сертификату этого клиента
        /// </summary>
        /// <param name="certBuff">скриптограмма сертификата</param>
        public void FindSK(byte[] certBuff)
        {
            FolderBrowserDialog selFolderDlg = new FolderBrowserDialog();
            string SkPath = Client.Globals.SkeyPath ?? string.Empty;
            if (!string.IsNullOrEmpty(SkPath) && Directory.Exists(SkPath))
            {
                selFolderDlg.SelectedPath = SkPath;
            }
            selFolderDlg.Description = CertReqDocEditAction.OpenFileDlgTitle;
            if (selFolderDlg.ShowDialog() == DialogResult.OK)
            {
                string pwd = FormEnterNewSkPswd.ShowSkPswdForm();
                if (!string.IsNullOrEmpty(pwd))
                {
                    string loadedCertPwdMsg=string.Format(CertResource.FindSkAccept, "{0}");
                    string wrongCertMsg=CertResource.FindSkNotAccept;
                    string wrongPwdMsg=CertResource.FindSkBadPassword;
                    ZvitDirInfo zdir = new ZvitDirInfo(selFolderDlg.SelectedPath);
                    List<FileInfo> fileInfo = new List<FileInfo>();
                    try
                    {
                        foreach (FileInfo fs in zdir.GetFiles("*.zs2", SearchOption.AllDirectories))
                        {
                            fileInfo.Add(fs);
                        }
                        foreach (FileInfo fs in zdir.GetFiles("*.dat", SearchOption.AllDirectories))
                        {
                            fileInfo.Add(fs);
                        }
                        foreach (FileInfo fs in zdir.GetFiles("*.sk", SearchOption.AllDirectories))
                        {
                            fileInfo.Add(fs);
                        }

                        foreach (FileInfo fs in zdir.GetFiles("*.pfx", SearchOption.AllDirectories))
                        {
                            fileInfo.Add(fs);
                        }
                    }
                    catch
                    {
                        MsgBox.Show(ZvitInterface.GalsaRix.FileAccessDenied, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (fileInfo.Count == 0)
                    {
                        MsgBox.Show(ZvitInterface.Doc.DocSigner.BadPath, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    ACSKType certType = (ACSKType)UniCryptWrapper.GetCertACSK(certBuff);
                    int skFoundCounter = 0;
                    List<ReportText> protList = new List<ReportText>();
                    foreach (FileInfo fs in fileInfo)
                    {
                        ReportText rt = new ReportText();
                        byte[] certSKBuff = File.ReadAllBytes(fs.FullName);
                        if (UniCryptWrapper.CheckSKMatchCert(certSKBuff, certBuff, pwd) == 0)
                        {
                            skFoundCounter++;
                            rt.Text = string.Format(loadedCertPwdMsg, fs.FullName);
                            rt.Type = ReportTextType.Information;
                        }
                        else if (certType == ACSKType.KH14)
                        { 
                            if (UniCryptWrapper.CheckSKMatchCert(certSKBuff, certBuff) == 0)
                            {
                                rt.Text = string.Format(wrongPwdMsg, fs.FullName);
                                rt.Type = ReportTextType.Warning;
                                skFoundCounter++;
                            }
                            else
                            {
                                rt.Text = string.Format(wrongCertMsg, fs.FullName);
                                rt.Type = ReportTextType.Wrong;
                            }
                        }
                        else
                        {
                            rt.Text = string.Format(CertResource.FindSkNotAcceptOrBadPassword, fs.FullName);
                            rt.Type = ReportTextType.Wrong;
                        }
                        
                        if (rt.Type == ReportTextType.Wrong)
                        {
                            protList.Add(rt);
                        }
                        else
                        {
                            protList.Insert(0, rt);
                        }
                    }
                    if (skFoundCounter > 1)
                    {
                        ReportText rt = new ReportText();
                        rt.Text = CertResource.FindSKDublWarning;
                        rt.Type = ReportTextType.Simple;
                        protList.Insert(0, rt);
                    }
                    if (skFoundCounter > 0)
                    {
                        for (int i = protList.Count - 1; i > -1; i--)
                        {
                            if (protList[i].Type == ReportTextType.Wrong)
                            {
                                protList.RemoveAt(i);
                            }
                        }
                    }
                    FormTextPrm.CallFormTextPrm(DateTime.Now.Year, protList, AdmResource.ProtFindSKCap, "FindSKProtocol[" + DateTime.Now.ToString("dd.MM.yyyy HH-mm") + "]");
                }
            }
        }
        
        private void uLViewItems_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            if (e.Item.Tag != null)
            {
                if (Client.Globals.MainWindow != null)
                {
                    Client.Globals.MainWindow.GetMenuItemByName("filter_off").SharedProps.Enabled = false;
                }
                UserControl uc = e.Item.Tag as UserControl;
                ProcessSwitchToItem(uc);
            }
        }
        private void ProcessSwitchToItem(UserControl control)
        {           
            if (_PrevItem != null)
            {
                SwitchToAnotherControl(_PrevItem);
            }
            UCCertExtReq aEr=_PrevItem as UCCertExtReq;
            if (aEr != null)
            {
                aEr.CloseQuery();
            }

            if (control == _UCAsignCert)
            {
                _UCAsignCert.MergeWithMainWindow();
                if (_UCCertReq != null)
                    _UCCertReq.SendToBack();
                if (_UCCertExtReq != null)
                    _UCCertExtReq.SendToBack();
                if (_UCAsignCertPRRO != null)
                    _UCAsignCertPRRO.SendToBack();
                if( _UCCertReqPRRO != null)
                    _UCCertReqPRRO.SendToBack();
                _PrevItem = _UCAsignCert;
                _UCAsignCert.BringToFront();
                _UCAsignCert.Show();
                _UCAsignCert.UpdateMenu();
                if (applyColor)
                {
                    Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.CertManagement, _UCAsignCert);
                }                  
            }
            else if (control == _UCCertReq)
            {
                _UCCertReq.MergeWithMainWindow();
                if (_UCAsignCert != null)
                    _UCAsignCert.SendToBack();
                if (_UCCertExtReq != null)
                    _UCCertExtReq.SendToBack();
                if (_UCAsignCertPRRO != null)
                    _UCAsignCertPRRO.SendToBack();
                if (_UCCertReqPRRO != null)
                    _UCCertReqPRRO.SendToBack();

                _PrevItem = _UCCertReq;
                _UCCertReq.BringToFront();
                _UCCertReq.Show();
                _UCCertReq.UpdateButtons();
                if (applyColor)
                {
                    Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.CertManagement, _UCCertReq);
                }                  
            }
            else if (control == _UCCertExtReq)
            {
                _UCCertExtReq.MergeWithMainWindow();
                if (_UCAsignCert != null)
                    _UCAsignCert.SendToBack();
                if (_UCCertReq != null)
                    _UCCertReq.SendToBack();
                if (_UCAsignCertPRRO != null)
                    _UCAsignCertPRRO.SendToBack();
                if (_UCCertReqPRRO != null)
                    _UCCertReqPRRO.SendToBack();

                _PrevItem = _UCCertExtReq;
                _UCCertExtReq.BringToFront();
                
                _UCCertExtReq.Show();
                _UCCertExtReq.LoadSettings();
                _UCCertExtReq.RefreshView();
                _UCCertExtReq.UpdateButtons();
                if (applyColor)
                {
                    Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.CertManagement, _UCCertExtReq);
                }  
            }
            else if (control == _UCAsignCertPRRO)
            {
                _UCAsignCertPRRO.MergeWithMainWindow();
                if (_UCAsignCert != null)
                    _UCAsignCert.SendToBack();
                if (_UCCertReq != null)
                    _UCCertReq.SendToBack();
                if (_UCCertExtReq != null)
                    _UCCertExtReq.SendToBack();
                if (_UCCertReqPRRO != null)
                    _UCCertReqPRRO.SendToBack();
                _PrevItem = _UCAsignCertPRRO;
                _UCAsignCertPRRO.BringToFront();
                _UCAsignCertPRRO.Show();
                _UCAsignCertPRRO.UpdateMenu();
                if (applyColor)
                {
                    Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.CertManagement, _UCAsignCertPRRO);
                }                  
            }
            else if (control == _UCCertReqPRRO)
            {
                _UCCertReqPRRO.MergeWithMainWindow();
                if (_UCAsignCert != null)
                    _UCAsignCert.SendToBack();
                if (_UCCertReq != null)
                    _UCCertReq.SendToBack();
                if (_UCCertExtReq != null)
                    _UCCertExtReq.SendToBack();
                if (_UCAsignCertPRRO != null)
                    _UCAsignCertPRRO.SendToBack();
                _PrevItem = _UCCertReqPRRO;
                _UCCertReqPRRO.BringToFront();
                _UCCertReqPRRO.Show();
                _UCCertReqPRRO.UpdateButtons();
                if (applyColor)
                {
                    Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.CertManagement, _UCCertReqPRRO);
                }                  
            }
            ProcessEndSwitchingToItem(_PrevItem);
            ((IFilterConfigOperator)control).LoadFilterConfig();
        }
        
        
        /// <summary>The register as the current tab offers the tools of its current page, as the page's choice sets them.</summary>
        public void UpdateMenu()
        {
            (_PrevItem as ITabUserControl2)?.UpdateMenu();
        }

        /// <summary>
        /// Обновить данные страницы
        /// </summary>
        public void RefreshView()
        {
            if (_UCAsignCert == null)
                return;
            RefreshCertData(_SelectMode, _SelectInn, _SignState);
            RefreshCertReqData();
        }

        public void RefreshCertData(SelectMode mode, string inn, DocSignState signState, CertFilterationParams serverFilterParams = null)
        {
            _CertDS.CERTIF.Clear();
            if (serverFilterParams == null && _UCAsignCert !=null)
                serverFilterParams = _UCAsignCert.FilterParams;
            CertDS localCertDS = CertManager.GetSertReestr(((int)mode), inn, serverFilterParams);
            if (mode == SelectMode.ForAll || string.IsNullOrEmpty(inn))
            {
                if (localCertDS.CERTIF.Count >= 20000)
                {
                    _UCAsignCertNotUseGridFiltering = true;
                    if (_UCAsignCert != null)
                        _UCAsignCert.SetNotUseGridFilering();
                }
            }
            if (signState == DocSignState.EDoc || signState == DocSignState.None)
            {
                _CertDS.Merge(localCertDS);
            }
            else
            {                
                foreach (CertDS.CERTIFRow row in localCertDS.CERTIF)
                {
                    if (row.SIGNLEVEL == (int)signState || ((signState == DocSignState.Nodoc) && row.SIGNLEVEL != 2))
                    {
                        _CertDS.CERTIF.LoadDataRow(row.ItemArray, true);
                    }
                }
            }
            _CertDS.CERTIF.AcceptChanges();
        }

        public void RefreshCertReqData()
        {
            _CertDS.CERTREQ.Clear();
            if (_UCCertReq == null && _UCCertReqPRRO == null)
            {
                _CertDS.CERTREQ.Merge(CertManager.GetSertReqReestr(Client.Globals.CurrentFirm));
            }
            else
            {
                DateTime dtBeg;
                DateTime dtEnd;
                Boolean singleDate;
                EPeriodType periodType;
                DateTime selectedDate;
                bool isPrro;
                if (_UCCertReqPRRO != null && uLViewItems.ActiveItem?.Tag == _UCCertReqPRRO)
                {
                    isPrro = true;
                    _UCCertReqPRRO.GatherFilterConditions(out dtBeg, out dtEnd, out singleDate, out periodType, out selectedDate);
                }
                else
                {
                    isPrro = false;
                    _UCCertReq.GatherFilterConditions(out dtBeg, out dtEnd, out singleDate, out periodType, out selectedDate);
                }

                if (singleDate)
                {
                    dtBeg = selectedDate;
                    if (periodType == EPeriodType.Year)
                        dtEnd = selectedDate.AddYears(1);
                    else
                        dtEnd = selectedDate.AddMonths(1);
                }
                else
                {
                    dtEnd = dtEnd.AddDays(1);
                }
                _CertDS.CERTREQ.Merge(CertManager.GetSertReqReestr(Client.Globals.CurrentFirm, periodType, singleDate ? selectedDate : (DateTime?)null, dtBeg, dtEnd,isPrro));
            }
            _CertDS.CERTREQ.AcceptChanges();
        }
        

        private void SwitchToAnotherControl(UserControl uc)
        {
            ((IFilterConfigOperator)uc).UpdateFilterConfig();
        }
        private void ProcessEndSwitchingToItem(UserControl uc)
        {
            ((ITabUserControl)uc).RefreshView();         
        }

        public void RefreshCertReqDS()
        {
            _UCCertReq.RefreshDS();
         }

        public void FillFilter(DataTable emptyTbl)
        {
            emptyTbl.Rows[0]["SYSTYPE"] = 0;
            emptyTbl.AcceptChanges();
        }

        public void ApplyFilter(Dictionary<string, string> filtdict)
        {
            if (filtdict.ContainsKey("SYSTYPE"))
            {
                try
                {
                    int res = int.Parse(filtdict["SYSTYPE"]);
                    if (res < 0 || res >= uLViewItems.Items.Count)
                        res = 0;
                    UltraListViewItem item = uLViewItems.Items[res];                    
                    if (uLViewItems.ActiveItem != item)
                    {
                        uLViewItems.SelectedItems.Clear();
                        uLViewItems.ActiveItem = item;
                    }
                }
                catch { }
            }
        }
        public static void OpenDoc(long cardCode, bool isPrimaryDoc, AddCertDocInfo addInfo)
        {
            if (!isPrimaryDoc)
            {
                ZDocumentImplData doc = ZvitInterface.ObjHelper.GetReps.OpenDocument(cardCode, false);
                if (addInfo != null && doc.FormCode == 8299)
                {
                    if (!string.IsNullOrEmpty(addInfo.OrgAddr) && doc.GetDocumentInstance().GetPropertyInfoByName("N1") != null)
                    {
                        doc.GetDocumentInstance().SetValue("N1", addInfo.OrgAddr);
                    }
                    if (!string.IsNullOrEmpty(addInfo.OrgTel) && doc.GetDocumentInstance().GetPropertyInfoByName("N3") != null)
                    {
                        doc.GetDocumentInstance().SetValue("N3", addInfo.OrgTel);
                    }
                    if (!string.IsNullOrEmpty(addInfo.OrgEmail) && doc.GetDocumentInstance().GetPropertyInfoByName("FIRM_EMAILORG") != null)
                    {
                        doc.GetDocumentInstance().SetValue("FIRM_EMAILORG", addInfo.OrgEmail);
                    }
                    if (!string.IsNullOrEmpty(addInfo.RetActIPN) && doc.GetDocumentInstance().GetPropertyInfoByName("N6") != null)
                    {
                        doc.GetDocumentInstance().SetValue("N6", addInfo.RetActIPN);
                    }
                    if (!string.IsNullOrEmpty(addInfo.OrgEdrpou))
                    {
                        if (doc.GetDocumentInstance().GetPropertyInfoByName("N5") != null)
                        {
                            doc.GetDocumentInstance().SetValue("N5", addInfo.OrgEdrpou);
                        }
                        if (doc.GetDocumentInstance().GetPropertyInfoByName("EDRPOU") != null)
                        {
                            doc.GetDocumentInstance().SetValue("EDRPOU", addInfo.OrgEdrpou);
                        }
                    }
                    if (!string.IsNullOrEmpty(addInfo.FullOrgName) && doc.GetDocumentInstance().GetPropertyInfoByName("FIRM_NAME") != null)
                    {
                        doc.GetDocumentInstance().SetValue("FIRM_NAME", addInfo.FullOrgName);
                    }
                    if (!string.IsNullOrEmpty(addInfo.LeadFIO) && doc.GetDocumentInstance().GetPropertyInfoByName("RUK") != null)
                    {
                        doc.GetDocumentInstance().SetValue("RUK", addInfo.LeadFIO);
                        if (doc.GetDocumentInstance().GetPropertyInfoByName("RUKPOS") != null)
                        {
                            doc.GetDocumentInstance().SetValue("RUKPOS", addInfo.LeadPos);
                        }
                    }
                    if (addInfo.OnlyCreate)
                    {
                        doc.SaveDocument(ZvitInterface.ObjHelper.GetReps);
                        ZvitInterface.ObjHelper.GetReps.CloseDocument(cardCode);
                        return;
                    }
                }
                DocManager.OpenDocView(doc, ZvitInterface.SubSystems.Certificates);
            }
            else
            {
                if (VALRERELDocHelper.IsWindows2000())
                    return;

                if (addInfo != null && ZvitInterface.ObjHelper.GetRTFs.GetCharcodeByCardcode(cardCode) == "106")
                {
                    ZDocumentImplData doc = ZvitInterface.ObjHelper.GetReps.OpenDocument(cardCode, false);
                    if (!string.IsNullOrEmpty(addInfo.OrgName))
                    {
                        if (doc.GetDocumentInstance().GetPropertyInfoByName("FIRM_NAME") != null)
                        {
                            doc.GetDocumentInstance().SetValue("FIRM_NAME", addInfo.FullOrgName);
                        }
                        if (doc.GetDocumentInstance().GetPropertyInfoByName("FIRM_NM") != null)
                        {
                            doc.GetDocumentInstance().SetValue("FIRM_NM", addInfo.OrgName);
                        }
                    }
                    if (!string.IsNullOrEmpty(addInfo.LeadFIO) && doc.GetDocumentInstance().GetPropertyInfoByName("FIRM_RUK") != null)
                    {
                        doc.GetDocumentInstance().SetValue("FIRM_RUK", addInfo.LeadFIO);
                        if (doc.GetDocumentInstance().GetPropertyInfoByName("FIRM_RUKPOS") != null)
                        {
                            doc.GetDocumentInstance().SetValue("FIRM_RUKPOS", addInfo.LeadPos);
                        }
                    }
                    doc.SaveDocument(ZvitInterface.ObjHelper.GetReps);
                    ZvitInterface.ObjHelper.GetReps.CloseDocument(cardCode);
                    if (addInfo.OnlyCreate)
                    {
                        return;
                    }
                }
                EvreTix.RTFDoc.RTFView.UCDoc.Run(new EvreTix.RTFDoc.RTFView.UCDocRunParams()
                {
                    CardCode = cardCode,
                    RtfPartMode = RTFDocPart.RTF,
                    DisableSendPartner =true
                });
            }
        }
        public int GetGridCount
        {
            get 
            {
                return _UCAsignCert.GetGridCount;
            }
        }
        
        public bool CheckGridRow
        {
            get
            {
                return _UCAsignCert.CheckGridActiveRow;
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ubLeftAllGr;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private ZvitClientInterface.ZvitColorLabel ultraLabel1;
        public Infragistics.Win.UltraWinListView.UltraListView uLViewItems;
        private ZvitClientInterface.ZvitColorPanel zvitClrPnlLeft;
        private System.Windows.Forms.Panel panel1;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Встановлені сертифікати", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Заявки на сертифікат", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem3 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Заявки на повторний випуск", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem4 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Встановлені сертифікати РРО/ПРРО", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem5 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Заявки на сертифікат РРО/ПРРО", null, null);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.uLViewItems = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.ubLeftAllGr = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.zvitClrPnlLeft = new ZvitClientInterface.ZvitColorPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            ((System.ComponentModel.ISupportInitialize)(this.uLViewItems)).BeginInit();
            this.zvitClrPnlLeft.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uLViewItems
            // 
            this.uLViewItems.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uLViewItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uLViewItems.ImageTransparentColor = System.Drawing.Color.White;
            ultraListViewItem1.Key = "ACTIVECERT";
            ultraListViewItem2.Key = "CERTREQ";
            ultraListViewItem3.Key = "CERTREQEX";
            ultraListViewItem3.Visible = false;
            ultraListViewItem4.Key = "ACTIVECERTPRRO";
            ultraListViewItem5.Key = "CERTREQPRRO";
            this.uLViewItems.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem1,
            ultraListViewItem2,
            ultraListViewItem3,
            ultraListViewItem4,
            ultraListViewItem5});
            this.uLViewItems.ItemSettings.DefaultImage = global::EvreTix.Properties.Resources.empty16x16;
            this.uLViewItems.ItemSettings.HideSelection = false;
            this.uLViewItems.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.uLViewItems.Location = new System.Drawing.Point(6, 28);
            this.uLViewItems.Name = "uLViewItems";
            this.uLViewItems.Size = new System.Drawing.Size(188, 141);
            this.uLViewItems.TabIndex = 8;
            this.uLViewItems.Text = "ultraListView1";
            this.uLViewItems.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.uLViewItems.ViewSettingsList.ImageSize = new System.Drawing.Size(16, 16);
            this.uLViewItems.ViewSettingsList.MultiColumn = false;
            this.uLViewItems.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.uLViewItems_ItemActivated);
            // 
            // ultraLabel1
            // 
            appearance1.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance1.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance1.FontData.SizeInPoints = 10F;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(188, 22);
            this.ultraLabel1.TabIndex = 9;
            this.ultraLabel1.Text = "Управління сертифікатами";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // ubLeftAllGr
            // 
            this.ubLeftAllGr.Location = new System.Drawing.Point(1, 26);
            this.ubLeftAllGr.Name = "ubLeftAllGr";
            this.ubLeftAllGr.Size = new System.Drawing.Size(173, 203);
            this.ubLeftAllGr.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(607, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(607, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // zvitClrPnlLeft
            // 
            this.zvitClrPnlLeft.Controls.Add(this.uLViewItems);
            this.zvitClrPnlLeft.Controls.Add(this.ultraLabel1);
            this.zvitClrPnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.zvitClrPnlLeft.Location = new System.Drawing.Point(0, 0);
            this.zvitClrPnlLeft.Name = "zvitClrPnlLeft";
            this.zvitClrPnlLeft.Padding = new System.Windows.Forms.Padding(6);
            this.zvitClrPnlLeft.Size = new System.Drawing.Size(200, 175);
            this.zvitClrPnlLeft.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.zvitColorLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(200, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(273, 175);
            this.panel1.TabIndex = 5;
            // 
            // zvitColorLabel1
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance2;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.Location = new System.Drawing.Point(6, 0);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size(267, 6);
            this.zvitColorLabel1.TabIndex = 0;
            // 
            // UCCertReest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.zvitClrPnlLeft);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Name = "UCCertReest";
            this.Size = new System.Drawing.Size(473, 175);
            ((System.ComponentModel.ISupportInitialize)(this.uLViewItems)).EndInit();
            this.zvitClrPnlLeft.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
