using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Mail;
using ZvitShared;
using ZvitShared.Client;
using ACSKType = ZvitInterface.ACSKType;
using LogEnum = ZvitInterface.LogEnum;


namespace EvreTix.Org.Wizard
{
    /// <summary>
    /// Класс для управления данными организации в мастере.
    /// </summary>
    public class ManageOrgInstance : IDisposable
    {
        /// <summary>
        /// Список квартальных отчетов.
        /// </summary>
        private ZvitData.TmplDS.FORMPACKAGEDataTable formPackageTable;

        /// <summary>
        /// Gets & Sets. Список квартальных отчетов.
        /// </summary>
        public TmplDS.FORMPACKAGEDataTable FormPackageTable
        {
            get { return formPackageTable; }
            set { formPackageTable = value; }
        }

        /// <summary>
        /// Содержит только выбранную строку с именем отчета.
        /// </summary>
        public DataRow OrgRow;

        private string formPartsName;

        public string FormPartsName
        {
            get { return this.formPartsName; }
            set { this.formPartsName = value; }
        }

        /// <summary>
        /// Starts empty and is replaced by a resource message in each constructor;
        /// ManageLawBlanksByLic and ManageOrg overwrite it again, while the other entry points keep
        /// the message set by the org-code constructor.
        /// </summary>
        private string exitstr = String.Empty;

        /// <summary>
        /// Флаг Редактировать текущую компанию (предприятие).
        /// </summary>
        private bool editCurrFirm;

        /// <summary>
        /// Gets. Флаг Редактировать текущую компанию (предприятие).
        /// </summary>
        public bool EditCurrFirm { get { return editCurrFirm; } }

        /// <summary>
        /// Set to true only by the org-code constructor; when true, SaveOrgInstance skips the full
        /// org update and writes only FORMPART and the licence key of the current firm.
        /// </summary>
        private bool onlyBlanks;

        /// <summary>
        /// Gets. Флаг для редактирования только Бланков.
        /// </summary>
        public bool OnlyBlanks { get { return onlyBlanks; } }

        /// <summary>
        /// Assigned by the static entry points: the boolean result of IProtect.GetLicenseParams
        /// when the firm has a licence key, false when it has none, and forced to true in
        /// ManageLawBlanksByLic.
        /// </summary>
        private bool onlyLicAndBlanks;

        /// <summary>
        /// Gets. Флаг для редактирования только Бланков и Лицензии.
        /// </summary>
        public bool OnlyLicAndBlanks { get { return onlyLicAndBlanks; } }

        /// <summary>
        /// Gets & Sets. Строка сообщения при завершении работы.
        /// </summary>
        public string Exitstr
        {
            get { return exitstr; }
            set { exitstr = value; }
        }

        /// <summary>
        /// Gets & Sets. Юр (Предприятие).
        /// </summary>
        public bool IsJur { get; set; }

        /// <summary>
        /// Gets & Sets. Физ (ФОП).
        /// </summary>
        public bool IsFiz { get; set; }

        /// <summary>
        /// Gets & Sets. Неопределенный субъект.
        /// </summary>
        public bool UndefinedSubject { get; set; }

        /// <summary>
        /// Gets & Sets. Тип использования ключей.
        /// </summary>
        public int UsingKeyType
        {
            get { return this._UsingKeyType; }
            set { this._UsingKeyType = value; }
        }

        /// <summary>
        /// Gets & Sets. Флаг, что сертификат с диска был считан на машине, ста
        /// </summary>
        public bool IsFromCert { get; set; }

        /// <summary>
        /// Gets & Sets. Флаг возможности или необходимости сохранения данных на
        /// </summary>
        public bool CanSave
        {
            get { return canSave; }
            set { canSave = value; }
        }

        /// <summary>
        /// Defaults to false, so SaveOrgInstance returns without writing anything until a sheet
        /// sets CanSave to true.
        /// </summary>
        private bool canSave;

        /// <summary>
        /// Gets & Sets. Флаг успешного завершения процесса через Wizard.
        /// </summary>
        public bool WizardFinished
        {
            get { return this._WizardFinished; }
            set { this._WizardFinished = value; }
        }

        private bool _WizardFinished = false;

        /// <summary>
        /// Either created empty by OrgOneDS for a new organization, or replaced in ManageOrg with
        /// the data set loaded for the current firm. SaveOrgInstance reads this field directly and
        /// needs row 0 of ORG to exist on its full save path.
        /// </summary>
        private ZvitData.OrgDS orgOneDS;

        /// <summary>
        /// Gets. Таблица с информацией об организации со структурой таблицы O
        /// </summary>
        private ZvitData.OrgDS OrgOneDS
        {
            get
            {
                // Lazy creation lets OrgDataTable, OrgAdrDataTable and OrgAdrTelDataTable share
                // one data set. Because Dispose clears the field, reading afterwards yields a new
                // empty set.
                if (orgOneDS == null)
                {
                    orgOneDS = new ZvitData.OrgDS();
                }
                return orgOneDS;
            }
        }

        private ZvitData.UsersDS.UserDataTable usersDT;

        /// <summary>
        /// Gets. Таблица пользователей.
        /// </summary>
        public ZvitData.UsersDS.UserDataTable UserDT
        {
            get
            {
                // Created on first read; after Dispose clears the field, the next read returns a
                // new empty table.
                if (usersDT == null)
                {
                    usersDT = new ZvitData.UsersDS.UserDataTable();
                }
                return usersDT;
            }
        }

        private string jurAddr;

        /// <summary>
        /// Gets & Sets. Юридический адрес.
        /// </summary>
        public string JurAddr
        {
            get { return jurAddr; }
            set { jurAddr = value; }
        }

        private string taxInsp;

        /// <summary>
        /// Gets & Sets. Гос. Налоговая Инспектора.
        /// </summary>
        public string TaxInsp
        {
            get { return taxInsp; }
            set { taxInsp = value; }
        }

        private string teldanexCodeName;

        /// <summary>
        /// Gets & Sets. Код и имя ПФУ.
        /// </summary>
        public string TELDANEXCodeName
        {
            get { return teldanexCodeName; }
            set { teldanexCodeName = value; }
        }

        private string payerCat;

        ///<summary>
        ///Gets & Sets. Категории плательщика.
        ///</summary>
        public string PayerCat
        {
            get { return payerCat; }
            set { payerCat = value; }
        }

        private string koatuu;

        /// <summary>
        /// Gets & Sets. КОАТУУ.
        /// </summary>
        public string KOATUU
        {
            get { return koatuu; }
            set { koatuu = value; }
        }

        private string kved;

        /// <summary>
        /// Gets & Sets. КВЕД.
        /// </summary>
        public string KVED
        {
            get { return kved; }
            set { kved = value; }
        }

        private string organDerzReestr;

        /// <summary>
        /// Поле для органа гос. рег.
        /// </summary>
        public string OrganDerzReestr
        {
            get { return organDerzReestr; }
            set { organDerzReestr = value; }
        }

        private bool hasEmail;

        /// <summary>
        /// Gets & Sets. Флаг наличия электронной почты.
        /// </summary>
        public bool HasEmail
        {
            get { return hasEmail; }
            set { hasEmail = value; }
        }

        /// <summary>
        /// Stays null until MailTable is first read; SaveOrgInstance checks for null and for zero
        /// rows before saving mail settings.
        /// </summary>
        private ZvitData.MailAddrBookDS.MAILSERVERSDataTable mailTable;

        /// <summary>
        /// Gets. таблица почтовых настроек.
        /// </summary>
        public ZvitData.MailAddrBookDS.MAILSERVERSDataTable MailTable
        {
            get
            {
                if (mailTable == null)
                {
                    mailTable = new ZvitData.MailAddrBookDS.MAILSERVERSDataTable();
                }
                return mailTable;
            }
        }

        /// <summary>
        /// Created in the constructor, merged with registry certificates in ManageOrg and saved by
        /// SaveOrgInstance when is_save_cert is true; CertTable has no setter, so sheets change its
        /// rows in place.
        /// </summary>
        private ZvitData.CertDS.CERTIFDataTable certTable;

        public string CertPath
        {
            get { return certPath; }
            set { certPath = value; }
        }

        public string LoadEDRPOUINN
        {
            get { return loadEDRPOUINN; }
            set { loadEDRPOUINN = value; }
        }

        /// <summary>
        /// Gets. доступ к таблице ORG организаций.
        /// </summary>
        public ZvitData.OrgDS.ORGDataTable OrgDataTable
        {
            // Each of the three table properties goes through OrgOneDS, so reading any of them
            // creates the shared data set if it does not exist yet.
            get { return OrgOneDS.ORG; }
        }

        /// <summary>
        /// Gets. доступ к таблице ORGADR организаций.
        /// </summary>
        public ZvitData.OrgDS.ORGADRDataTable OrgAdrDataTable
        {
            get { return OrgOneDS.ORGADR; }
        }

        /// <summary>
        /// Gets. доступ к таблице ORGADRTEL организаций.
        /// </summary>
        public ZvitData.OrgDS.ORGADRTELDataTable OrgAdrTelDataTable
        {
            get { return OrgOneDS.ORGADRTEL; }
        }

        /// <summary>
        /// Gets. доступ к таблице сертификатов.
        /// </summary>
        public ZvitData.CertDS.CERTIFDataTable CertTable
        {
            // Returns null once Dispose has run.
            get { return certTable; }
        }

        /// <summary>
        /// Created empty with the instance and exposed only through a getter, so callers add and
        /// remove items on this same list.
        /// </summary>
        private List<ZvitInterface.ACSKType> _SignKeyTypeList = new List<ZvitInterface.ACSKType>();

        /// <summary>
        /// Gets. Список доступных типов ключей.
        /// </summary>
        public List<ZvitInterface.ACSKType> SignKeyTypeList { get { return this._SignKeyTypeList; } }

        #region Вспомогательные функции

        /// <summary>
        /// Creates the certificate and responsible-person tables and the group dictionary, then
        /// copies the answer and query rows into tables that this instance owns and that Dispose
        /// later releases. FormPackageTable stays null, and the entry points read that null as a
        /// sign that the package still has to be loaded.
        /// </summary>
        public ManageOrgInstance()
        {
            certTable = new ZvitData.CertDS.CERTIFDataTable();

            formPRTUserTable = new TmplDS.FORMPRTUSRDataTable();
            quGroupCodeList = new Dictionary<int, List<string>>();


            //введено в 16.6.90
            ZvitData.TmplDS ds = RepManagerInst.GetFormAnsAndQu();
            FormAnsTable = new TmplDS.FORMANSDataTable();
            FormQuTable = new TmplDS.FORMQUDataTable();

            // Merge copies the rows from the service's data set into this instance's own tables,
            // so later changes here do not touch ds.
            FormAnsTable.Merge(ds.FORMANS);
            FormQuTable.Merge(ds.FORMQU);

            exitstr = Properties.Resources.ExitStrOrgManageMess1;
        }

        /// <summary>
        /// Runs the default constructor first, then reloads the responsible-person rows for
        /// Client.Globals.CurrentFirm and turns onlyBlanks on, so a later SaveOrgInstance takes the
        /// short update path.
        /// </summary>
        public ManageOrgInstance(long org_code) : this()
        {
            FormPRTUserTable.Clear();
            FormPRTUserTable.Merge(RepManagerInst.GetFormPrtUsrByOrg(Client.Globals.CurrentFirm));
            exitstr = Properties.Resources.ExitStrOrgManageMess2;
            onlyBlanks = true;
        }

        /// <summary>
        /// Builds an instance for the current firm without showing a window: reads the stored
        /// licence key, sets the subject flags, derives onlyLicAndBlanks from the licence and puts
        /// the firm's configured package row into FormPackageTable.
        /// </summary>
        public static ManageOrgInstance LoadCurFirm()
        {
            ManageOrgInstance manageOrgInstance = new ManageOrgInstance(Client.Globals.CurrentFirm);
            IOrg ibl = ObjHelper.GetOrg;
            OrgType orgType;
            object[] orgFields = ibl.GetOrgFieldsByCode(Client.Globals.CurrentFirm, "\"KEY\"");
            string org_lic_key;
            // Only the first returned field is used; a null array, a null element or DBNull each
            // leave the key null, which then skips the licence check.
            if (orgFields != null && orgFields[0] != null && orgFields[0] != DBNull.Value)
            {
                org_lic_key = orgFields[0].ToString();
            }
            else
            {
                org_lic_key = null;
            }
            manageOrgInstance.IsJur = Client.Globals.IsCurrFirmJur;
            manageOrgInstance.IsFiz = !Client.Globals.IsCurrFirmJur;
            if (!String.IsNullOrEmpty(org_lic_key))
            {
                DateTime licFisDate, licJurDate;
                bool Lic_OrgNeedCertSign;
                int Lic_Period;
                ZvitInterface.ExeCryptor.IProtect protect = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
                // Only the boolean return value is kept; the two dates, the signing flag and the
                // period from the out parameters are discarded.
                manageOrgInstance.onlyLicAndBlanks = protect.GetLicenseParams(
                    Client.Globals.CurrentFirmEDRPOU, Client.Globals.CurrentFirmDept,
                    org_lic_key, Client.Globals.InteropMode == PrgInteropMode.Schedule,
                    ResourceLifeTimeManager.IsNetRealization, out licFisDate, out licJurDate,
                    out Lic_OrgNeedCertSign, out Lic_Period);
            }
            else
            {
                manageOrgInstance.onlyLicAndBlanks = false;
            }
            if (manageOrgInstance.IsJur)
            {
                orgType = OrgType.Jur;
            }
            // IsFiz is set from the current firm, so orgType ends up Fiz for an individual entrepreneur.
            if (manageOrgInstance.IsFiz)
            {
                orgType = OrgType.Fiz;
            }
            else
            {
                // IsFiz was set as the negation of IsJur, so this if/else alone decides the
                // result: Fiz when the current firm is not a legal entity, Jur otherwise.
                orgType = OrgType.Jur;
            }

            // FormPackageTable is always null on the instance just built, so this block always
            // runs; when the configured code is not found, the table is left empty rather than
            // null.
            if (manageOrgInstance.FormPackageTable == null)
            {
                // GetFormParts returns the packages for the subject type, and FindByCODE looks up
                // the row whose key equals Client.Globals.OrgFormPackage, giving null when there
                // is none.
                ZvitData.TmplDS.FORMPACKAGERow formPackage = ibl.GetFormParts(orgType).FindByCODE(Client.Globals.OrgFormPackage);
                manageOrgInstance.FormPackageTable = new TmplDS.FORMPACKAGEDataTable();
                if (formPackage != null)
                {
                    // ImportRow copies the row, with its values and row state, into the new table
                    // and leaves the source table unchanged.
                    manageOrgInstance.FormPackageTable.ImportRow(formPackage);
                }
            }

            return manageOrgInstance;
        }


        /// <summary>
        /// Returns a package table of at most one row for the current firm: the package with code
        /// OrgFormPackage when it exists, otherwise the first row whose TBLNAME is FormPrt, and an
        /// empty table when neither is found.
        /// </summary>
        public static TmplDS.FORMPACKAGEDataTable GetOrgPrtTable()
        {
            IOrg ibl = ObjHelper.GetOrg;
            OrgType orgType;
            if (Client.Globals.IsCurrFirmJur)
            {
                orgType = OrgType.Jur;
            }
            else
            {
                orgType = OrgType.Fiz;
            }
            ZvitData.TmplDS.FORMPACKAGEDataTable formParts = ibl.GetFormParts(orgType);
            ZvitData.TmplDS.FORMPACKAGERow f;
            ZvitData.TmplDS.FORMPACKAGEDataTable f1 = new TmplDS.FORMPACKAGEDataTable();
            f = formParts.FindByCODE(Client.Globals.OrgFormPackage);
            if (f != null)
            {
                f1.ImportRow(f);
            }
            else
            {
                //для подстраховки из случае, если не будет найден отчет по данному коду 
                //найдем первый попавшийся из формы 115
                DataRow[] drs = formParts.Select("TBLNAME='FormPrt'");
                // Select gives an empty array when nothing matches, so in practice the Length test
                // decides whether the fallback row is imported.
                if (drs != null && drs.Length > 0)
                {
                    f1.ImportRow(drs[0]);
                }
            }
            return f1;
        }

        /// <summary>
        /// Resolved from the environment's service provider on every access; the as cast yields
        /// null when the provider's object is not an IReps.
        /// </summary>
        private IReps RepManagerInst
        {
            get
            {
                return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
            }
        }

        /// <summary>
        /// Also resolved on every access, in the same way as RepManagerInst.
        /// </summary>
        public IRefBook RefBookManagerInst
        {
            get
            {
                return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
            }
        }

        private string certPath = String.Empty;

        private string loadEDRPOUINN = String.Empty;

        /// <summary>
        /// Starts at -1, and UsingKeyType returns this value until a sheet assigns a key type.
        /// </summary>
        private int _UsingKeyType = -1;

        /// <summary>
        /// Null until a sheet assigns it; SaveOrgInstance sends it only when the org update
        /// returned a positive code and the table has rows.
        /// </summary>
        private ZvitData.SignSetDS.AllSettingsDataTable singSett;

        public ZvitData.SignSetDS.AllSettingsDataTable SingSett
        {
            get { return this.singSett; }

            set { this.singSett = value; }
        }

        #endregion

        #region Юр работа с бланками учета строк.
        /// <summary>
        /// Управление бланками учета строк для юр лиц/ФЛП
        /// </summary>
        /// <param name="w"></param>
        /// <returns></returns>
        public static DialogResult ManageLawBlanks(IMainWindow w = null)
        {
            // Opens the blanks sheet for the current firm in a modal window. It prepares the
            // instance the same way LoadCurFirm does, and then passes the Org write/data-edit
            // access check to SetVisibleOperation.
            FormSheetMain f = new FormSheetMain();
            IOrg ibl = ObjHelper.GetOrg;
            object[] orgFields = ibl.GetOrgFieldsByCode(Client.Globals.CurrentFirm, "\"KEY\"");
            string org_lic_key;
            if (orgFields != null && orgFields[0] != null && orgFields[0] != DBNull.Value)
            {
                org_lic_key = orgFields[0].ToString();
            }
            else
            {
                org_lic_key = null;
            }
            f.Text = Properties.Resources.ManageOrgBlanks;
            // The org-code constructor turns onlyBlanks on, so a save from this window updates
            // only FORMPART, the licence key and the responsible persons of the current firm.
            f.OrgInstance = new ManageOrgInstance(Client.Globals.CurrentFirm);
            f.OrgInstance.IsJur = Client.Globals.IsCurrFirmJur;
            f.OrgInstance.IsFiz = !Client.Globals.IsCurrFirmJur;
            if (!String.IsNullOrEmpty(org_lic_key))
            {
                DateTime licFisDate, licJurDate;
                bool Lic_OrgNeedCertSign;
                int Lic_Period;

                ZvitInterface.ExeCryptor.IProtect protect = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
                f.OrgInstance.onlyLicAndBlanks = protect.GetLicenseParams(
                    Client.Globals.CurrentFirmEDRPOU, Client.Globals.CurrentFirmDept,
                    org_lic_key, Client.Globals.InteropMode == PrgInteropMode.Schedule,
                    ResourceLifeTimeManager.IsNetRealization, out licFisDate, out licJurDate,
                    out Lic_OrgNeedCertSign, out Lic_Period);
            }
            else
            {
                f.OrgInstance.onlyLicAndBlanks = false;
            }

            ISheetSink sheet = null;

            // Starts as Jur and is then overridden by the flags; IsFiz is the negation of IsJur,
            // so the result is Fiz exactly when the firm is not a legal entity.
            OrgType orgType = OrgType.Jur;
            if (f.OrgInstance.IsJur)
            {
                orgType = OrgType.Jur;
            }
            if (f.OrgInstance.IsFiz)
            {
                orgType = OrgType.Fiz;
            }
            // Fetched before the null check, although it is used only inside that block.
            ZvitData.TmplDS.FORMPACKAGEDataTable formParts = ibl.GetFormParts(orgType);

            // Always null on the new instance, so the row for OrgFormPackage is imported when
            // found and the table stays empty otherwise.
            if (f.OrgInstance.FormPackageTable == null)
            {
                f.OrgInstance.FormPackageTable = new TmplDS.FORMPACKAGEDataTable();

                int fp = Client.Globals.OrgFormPackage;
                ZvitData.TmplDS.FORMPACKAGERow r = formParts.FindByCODE(fp);
                if (r != null)
                {
                    f.OrgInstance.FormPackageTable.ImportRow(r);
                }
            }

            // CreateSheetSink receives the instance, so the sheet edits the same tables that a
            // later save reads; the cast requires the returned sink to be a UCWOLawBlanks2.
            UCWOLawBlanks2 cont = (UCWOLawBlanks2)new UCWOLawBlanks2().CreateSheetSink(f.OrgInstance);

            cont.ShowCaptionPanel = false;

            sheet = cont;

            if (sheet != null)
            {
                // The sheet is attached to the window before Activate is called with that same
                // window.
                f.CurrentSheet = sheet;
                sheet.Activate(f);
            }


            // Access to the Org subsystem together with write and data-edit operations becomes the
            // first argument of SetVisibleOperation.
            bool acc = SubSystemAccess.IsAccess(
                            SubSystems.Org | SubSystems.WriteOp |
                            SubSystems.DataEditOp, SettingsType.Subsystem, false);

            f.SetVisibleOperation(acc, false);
            DialogResult result = f.ShowDialog();
            // The dialog result is read before Dispose, so callers still receive it after the
            // window is released.
            f.Dispose();
            return result;
        }
        #endregion

        #region  юр работа с бланк учета - режим Api
        /// <summary>
        /// Управление бланками учета строк для юр лиц/ФЛП - режим Api
        /// </summary>
        /// <param name="w"></param>
        /// <returns></returns>
        public static DialogResult ManageLawBlanks2(IMainWindow w)
        {
            // Same preparation as ManageLawBlanks; the difference is that operation visibility is
            // not tied to a subsystem access check.
            FormSheetMain f = new FormSheetMain();
            IOrg ibl = ObjHelper.GetOrg;
            object[] orgFields = ibl.GetOrgFieldsByCode(Client.Globals.CurrentFirm, "\"KEY\"");
            string org_lic_key;
            if (orgFields != null && orgFields[0] != null && orgFields[0] != DBNull.Value)
            {
                org_lic_key = orgFields[0].ToString();
            }
            else
            {
                org_lic_key = null;
            }
            f.Text = Properties.Resources.ManageOrgBlanks;
            f.OrgInstance = new ManageOrgInstance(Client.Globals.CurrentFirm);
            f.OrgInstance.IsJur = Client.Globals.IsCurrFirmJur;
            f.OrgInstance.IsFiz = !Client.Globals.IsCurrFirmJur;
            if (!String.IsNullOrEmpty(org_lic_key))
            {
                DateTime licFisDate, licJurDate;
                bool Lic_OrgNeedCertSign;
                int Lic_Period;

                ZvitInterface.ExeCryptor.IProtect protect = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
                f.OrgInstance.onlyLicAndBlanks = protect.GetLicenseParams(
                    Client.Globals.CurrentFirmEDRPOU, Client.Globals.CurrentFirmDept,
                    org_lic_key, Client.Globals.InteropMode == PrgInteropMode.Schedule,
                    ResourceLifeTimeManager.IsNetRealization, out licFisDate, out licJurDate,
                    out Lic_OrgNeedCertSign, out Lic_Period);
            }
            else
            {
                f.OrgInstance.onlyLicAndBlanks = false;
            }

            ISheetSink sheet = null;

            OrgType orgType = OrgType.Jur;
            if (f.OrgInstance.IsJur)
            {
                orgType = OrgType.Jur;
            }
            if (f.OrgInstance.IsFiz)
            {
                orgType = OrgType.Fiz;
            }
            ZvitData.TmplDS.FORMPACKAGEDataTable formParts = ibl.GetFormParts(orgType);

            if (f.OrgInstance.FormPackageTable == null)
            {
                f.OrgInstance.FormPackageTable = new TmplDS.FORMPACKAGEDataTable();

                int fp = Client.Globals.OrgFormPackage;
                ZvitData.TmplDS.FORMPACKAGERow r = formParts.FindByCODE(fp);
                if (r != null)
                {
                    f.OrgInstance.FormPackageTable.ImportRow(r);
                }
            }

            UCWOLawBlanks2 cont = (UCWOLawBlanks2)new UCWOLawBlanks2().CreateSheetSink(f.OrgInstance);

            cont.ShowCaptionPanel = false;

            sheet = cont;

            if (sheet != null)
            {
                f.CurrentSheet = sheet;
                sheet.Activate(f);
            }

            // No access check in this mode: the first argument is always true.
            f.SetVisibleOperation(true, false);

            DialogResult result = f.ShowDialog();
            f.Dispose();
            return result;
        }
        #endregion

        #region юр лиц ф. работа с лицензией
        /// <summary>
        /// Работа с лицензией(юр лица и ФЛП)
        /// </summary>
        /// <param name="w">главное окно</param>
        /// <param name="skipFirstWnd">признак того, нужно ли показывать окно с первым информацией о лицензии</param>
        /// <param name="orgKey">Строка с ключом лицензии организации</param>
        /// <param name="skipBlankWnd">признак того, нужно ли показывать окно с бланками учета</param>
        /// <returns></returns>
        public static DialogResult ManageLawBlanksByLic(IMainWindow w,
            bool skipFirstWnd, string orgKey, bool skipBlankWnd = false)
        {
            // Opens the licence workflow. Here onlyLicAndBlanks is forced on instead of being
            // derived from the licence, and OrgLicKey is filled either from orgKey or from the
            // firm's stored KEY field.
            IOrg ibl = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
            FormSheetMain f = new FormSheetMain();
            f.Text = Properties.Resources.ManageOrgBlanks;
            f.OrgInstance = new ManageOrgInstance(Client.Globals.CurrentFirm);
            f.OrgInstance.IsJur = Client.Globals.IsCurrFirmJur;
            // IsFiz is only ever set to true here; for a legal entity it keeps its default value
            // of false.
            if (!f.OrgInstance.IsJur)
            {
                f.OrgInstance.IsFiz = true;
            }
            f.OrgInstance.onlyLicAndBlanks = true;
            f.OrgInstance.exitstr = Properties.Resources.ExitStrOrgManageMess5;
            // When the blanks window is skipped, the title and the closing message switch to the
            // licence-only resources.
            if (skipBlankWnd)
            {
                f.Text = Properties.Resources.ManageOrgLic;
                f.OrgInstance.exitstr = Properties.Resources.ExitStrOrgManageMess6;
            }

            ISheetSink sheet = null;

            // With orgKey null the stored key is read, and ToString is called on the first element
            // directly, so the returned array must have a non-null first element.
            if (orgKey == null)
            {
                object t = ibl.GetOrgFieldsByCode(Client.Globals.CurrentFirm, "\"KEY\"")[0];
                f.OrgInstance.OrgLicKey = t.ToString();
            }
            else
            {
                f.OrgInstance.OrgLicKey = orgKey;
            }
            // In TELDANEX workstation mode the blanks sheet gets an empty package table, so no package
            // is preselected. Otherwise the licence sheet is shown.
            if (Client.Globals.TELDANEXArm)
            {
                f.OrgInstance.FormPackageTable = new TmplDS.FORMPACKAGEDataTable(); ;
                sheet = new UCWOLawBlanks2().CreateSheetSink(f.OrgInstance);
            }
            else
            {
                // skipBlankWnd is passed on to the licence sheet's constructor.
                sheet = new UCWOLic(skipBlankWnd).CreateSheetSink(f.OrgInstance);
            }


            if (sheet != null)
            {
                f.CurrentSheet = sheet;
                sheet.Activate(f);

                // With skipFirstWnd, PerformBtClickOperation is called with NextButton after
                // activation, and SetEnableOperation(true, false) follows, so the dialog opens
                // past the first page.
                if (skipFirstWnd)
                {
                    f.PerformBtClickOperation(EMainSheetBt.NextButton, false);
                    f.SetEnableOperation(true, false);
                }
            }

            DialogResult result = f.ShowDialog();

            f.Dispose();
            return result;
        }
        #endregion

        #region юр лиц ф. работа с бланками учета строк - опции для экспорта
        /// <summary>
        /// Управочление бланками учета строк - вызов ее из Опций для экспорта
        /// </summary>
        /// <param name="w"></param>
        /// <returns></returns>
        public static DialogResult ManageLawBlanksExportOptions(IMainWindow w)
        {
            // Same preparation as ManageLawBlanks, but shows UCWOLawBlanksExportOptions under the
            // export-options title and hides the help button.
            FormSheetMain f = new FormSheetMain();
            IOrg ibl = ObjHelper.GetOrg;
            object[] orgFields = ibl.GetOrgFieldsByCode(Client.Globals.CurrentFirm, "\"KEY\"");
            string org_lic_key;
            if (orgFields != null && orgFields[0] != null && orgFields[0] != DBNull.Value)
            {
                org_lic_key = orgFields[0].ToString();
            }
            else
            {
                org_lic_key = null;
            }
            f.Text = Properties.Resources.ManageOrgBlanksExportOptions;
            f.OrgInstance = new ManageOrgInstance(Client.Globals.CurrentFirm);
            f.OrgInstance.IsJur = Client.Globals.IsCurrFirmJur;
            f.OrgInstance.IsFiz = !Client.Globals.IsCurrFirmJur;
            if (!String.IsNullOrEmpty(org_lic_key))
            {
                DateTime licFisDate, licJurDate;
                bool Lic_OrgNeedCertSign;
                int Lic_Period;
                ZvitInterface.ExeCryptor.IProtect protect = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
                f.OrgInstance.onlyLicAndBlanks = protect.GetLicenseParams(
                    Client.Globals.CurrentFirmEDRPOU, Client.Globals.CurrentFirmDept,
                    org_lic_key, Client.Globals.InteropMode == PrgInteropMode.Schedule,
                    ResourceLifeTimeManager.IsNetRealization, out licFisDate, out licJurDate,
                    out Lic_OrgNeedCertSign, out Lic_Period);
            }
            else
            {
                f.OrgInstance.onlyLicAndBlanks = false;
            }

            ISheetSink sheet = null;

            OrgType orgType = OrgType.Jur;
            if (f.OrgInstance.IsJur)
            {
                orgType = OrgType.Jur;
            }
            if (f.OrgInstance.IsFiz)
            {
                orgType = OrgType.Fiz;
            }
            ZvitData.TmplDS.FORMPACKAGEDataTable formParts = ibl.GetFormParts(orgType);

            if (f.OrgInstance.FormPackageTable == null)
            {
                f.OrgInstance.FormPackageTable = new TmplDS.FORMPACKAGEDataTable();

                int fp = Client.Globals.OrgFormPackage;
                ZvitData.TmplDS.FORMPACKAGERow r = formParts.FindByCODE(fp);
                if (r != null)
                {
                    f.OrgInstance.FormPackageTable.ImportRow(r);
                }
            }

            UCWOLawBlanksExportOptions cont = (UCWOLawBlanksExportOptions)new UCWOLawBlanksExportOptions().CreateSheetSink(f.OrgInstance);

            cont.ShowCaptionPanel = false;

            sheet = cont;

            if (sheet != null)
            {
                f.CurrentSheet = sheet;
                f.HideHelpButton(); // вызов этого метода должен быть ПОСЛЕ f.CurrentSheet = sheet;
                sheet.Activate(f);
            }

            bool acc = SubSystemAccess.IsAccess(
                            SubSystems.Org | SubSystems.WriteOp |
                            SubSystems.DataEditOp, SettingsType.Subsystem, false);

            f.SetVisibleOperation(acc, false);

            DialogResult result = f.ShowDialog();

            f.Dispose();
            return result;
        }
        #endregion

        #region работа с сертификатом
        /// <summary>
        /// Opens the certificate workflow for editing the current firm. It loads the firm's org
        /// data set into the instance, sets editCurrFirm, derives the subject from the JUR column,
        /// and picks the first sheet according to whether the certificate registry already holds
        /// certificates for the firm's EDRPOU.
        /// </summary>
        public static DialogResult ManageOrg(IMainWindow w)
        {
            bool isTELDANEX = true;
            Int64 currentFirmCode = ZvitClientInterface.Client.Globals.CurrentFirm;
            FormSheetMain f = new FormSheetMain();
            // The default constructor is used, so onlyBlanks stays false and a save from this
            // window takes the full org update path; the responsible-person rows are loaded
            // explicitly in the next lines.
            f.OrgInstance = new ManageOrgInstance();
            f.OrgInstance.FormPRTUserTable.Clear();
            //введено в 16.6.90
            f.OrgInstance.FormPRTUserTable.Merge(f.OrgInstance.RepManagerInst.GetFormPrtUsrByOrg(currentFirmCode));
            f.OrgInstance.exitstr = Properties.Resources.ExitStrOrgManageMess4;
            
            IOrg ibl = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
            ICert icert = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ICert)) as ICert;
            // Replaces the lazily created data set; row 0 of ORG must exist, because it is read
            // immediately after.
            f.OrgInstance.orgOneDS = ibl.GetOrgByCode(currentFirmCode);
            f.OrgInstance.editCurrFirm = true;
            ZvitData.OrgDS.ORGRow r = f.OrgInstance.orgOneDS.ORG[0];
            // A null JUR or a value below 1 means not a legal entity: for example, JUR = 0 gives
            // IsJur false and IsFiz true, while JUR = 1 gives IsJur true and IsFiz false.
            f.OrgInstance.IsJur = (r.IsJURNull() || (r.JUR < 1)) ? false : true;
            f.OrgInstance.IsFiz = !f.OrgInstance.IsJur;
            string edrpouCode = r.EDRPOU;

            OrgType orgType = OrgType.Jur;
            if (f.OrgInstance.IsJur)
            {
                orgType = OrgType.Jur;
            }
            if (f.OrgInstance.IsFiz)
            {
                orgType = OrgType.Fiz;
            }
            ZvitData.TmplDS.FORMPACKAGEDataTable formParts = ibl.GetFormParts(orgType);

            // FormPackageTable is null on the new instance, so this block always runs.
            if (f.OrgInstance.FormPackageTable == null)
            {
                f.OrgInstance.FormPackageTable = new TmplDS.FORMPACKAGEDataTable();
                // isTELDANEX is always true, so FORMPART is always overwritten with 12 on the loaded
                // row, and the null-to-zero branch is never reached.
                if (isTELDANEX)
                {
                    r.FORMPART = 12;
                }
                else if (r.IsFORMPARTNull())
                {
                    r.FORMPART = 0;
                }
                // FORMPART was changed on the loaded row itself; if no package matches,
                // FormPackageTable stays empty, and a later SaveOrgInstance then keeps this
                // FORMPART value instead of overwriting it.
                ZvitData.TmplDS.FORMPACKAGERow formPackageRow = formParts.FindByCODE(Convert.ToInt32(r.FORMPART));
                if (formPackageRow != null)
                {
                    f.OrgInstance.FormPackageTable.ImportRow(formPackageRow);
                }
            }
            // Registry certificates for the firm are merged in, and AcceptChanges leaves the
            // merged rows in the Unchanged state, so they do not count as added rows when the
            // table is saved later.
            f.OrgInstance.certTable.Merge(icert.GetSertReestr(2, edrpouCode).CERTIF);
            f.OrgInstance.certTable.AcceptChanges();
            // At least one registry certificate selects the load-from-disc sheet; none selects the
            // certificate query sheet.
            bool isFromCert = f.OrgInstance.certTable.Count > 0;
            f.OrgInstance.IsFromCert = isFromCert;

            ISheetSink sink = null;

            if (!isFromCert)
            {
                UCWOCertQuery cc = new UCWOCertQuery();
                sink = cc.CreateSheetSink(f.OrgInstance);
            }
            else
            {
                UCWOCertLoadFromDisc cc = new UCWOCertLoadFromDisc();
                sink = cc.CreateSheetSink(f.OrgInstance);
            }

            f.CurrentSheet = sink;
            sink.Activate(f);

            DialogResult result = f.ShowDialog();
            f.Dispose();
            return result;
        }
        #endregion

        #region "Сохдание Подписки на уведомления"
        /// <summary>
        /// Looks up the org info table by code and delegates to the table overload, which returns
        /// at once when the table is empty.
        /// </summary>
        public static void SendRequestSubscribeNotification(long orgCode)
        {
            IOrg ibl = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
            OrgDS.ORGDataTable firmTable = ibl.GetOrgInfo(orgCode, null);
            SendRequestSubscribeNotification(firmTable);
        }

        /// <summary>
        /// Uses only row 0. It writes one NAME element for the leader and one for the chief
        /// accountant, each only when that person's additional phone is non-empty. CHARCODE
        /// elements follow only if at least one NAME was written, and without a NAME nothing is
        /// registered, signed or sent.
        /// </summary>
        public static void SendRequestSubscribeNotification(OrgDS.ORGDataTable orgTable)
        {
            if (orgTable.Count == 0)
            {
                return;
            }

            IReps irep = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
            OrgDS.ORGRow orgRow = orgTable[0];

            // получаем все остальные телефоны
            DataTable dtTelephones = irep.GetFormatedFormPrtUsrByOrg(orgRow.CODE);


            // --- Формируем документ с подпиской  на уведомления---
            string tinsp = orgRow.TAXINSPNUM.PadLeft(4, '0');
            // TAXINSPNUM is left-padded with zeros to four characters and split into two halves:
            // "315" becomes "0315", giving C_REG "03" and C_RAJ "15". A longer value keeps its
            // length, so only its first four characters are used.
            string tinspC_REG = tinsp.Substring(0, 2);
            string tinspC_RAJ = tinsp.Substring(2, 2);

            MemoryStream ms = new MemoryStream();
            // The writer encodes text as windows-1251, and WriteStartDocument then declares that
            // encoding in the XML header.
            XmlTextWriter xm = new XmlTextWriter(ms,Encoding.GetEncoding("windows-1251"));


            xm.Formatting = Formatting.Indented;
            xm.Indentation = 2;

            xm.WriteStartDocument();

            xm.WriteStartElement("DECLAR");

            xm.WriteStartElement("DECLARHEAD");
            xm.WriteElementString("TIN", orgRow.EDRPOU);
            xm.WriteElementString("C_REG", tinspC_REG);
            xm.WriteElementString("C_RAJ", tinspC_RAJ);
            // Eight digits with no separators: two for the day, two for the month and four for the
            // year.
            xm.WriteElementString("D_FILL", DateTime.Now.ToString("ddMMyyyy"));
            xm.WriteEndElement();
            

            xm.WriteStartElement("DECLARBODY");
            // Records whether any NAME element was written; it controls both the CHARCODE list and
            // whether the document is registered and sent.
            bool hastel = false;
            // Each NAME element is ended before the next block, so the NAME and CHARCODE elements
            // are siblings inside DECLARBODY. The two WriteEndElement calls below close
            // DECLARBODY and DECLAR.
            if (!String.IsNullOrEmpty(orgRow.LEADTELADD))
            {
                xm.WriteStartElement("NAME");
                xm.WriteAttributeString("POS", orgRow.LEADPOS);
                xm.WriteAttributeString("TEL", orgRow.LEADTELADD);
                // The person's full name becomes the element text, with the position and the phone
                // as attributes.
                xm.WriteValue(orgRow.LEADFIO);
                xm.WriteEndElement();
                hastel = true;
            }
            if (!String.IsNullOrEmpty(orgRow.CHIEFACCTELADD))
            {
                xm.WriteStartElement("NAME");
                xm.WriteAttributeString("POS", orgRow.CHIEFACCPOS);
                xm.WriteAttributeString("TEL", orgRow.CHIEFACCTELADD);
                xm.WriteValue(orgRow.CHIEFACCFIO);
                xm.WriteEndElement();
                hastel = true;
            }

            if (hastel)
            {
                // Each row of the formatted responsible-person table adds one CHARCODE element
                // holding that row's CHARCODE value.
                foreach (DataRow r in dtTelephones.Rows)
                {
                    xm.WriteElementString("CHARCODE", r["CHARCODE"].ToString());
                }
            }

            xm.WriteEndElement();

            
            xm.WriteEndElement();

            xm.WriteEndDocument();
            // Closing the writer flushes the XML into the stream; MemoryStream.ToArray still works
            // after Close, so the bytes are read after both objects are closed.
            xm.Close();
            ms.Close();

            byte[] messBytes = ms.ToArray();

            if (hastel)
            {
                // An uppercase new GUID with the .QLS extension gives each request its own file
                // name.
                string fileName = Guid.NewGuid().ToString().ToUpper() + ".QLS";
                // The document goes into the signing register first; the CODE of the returned row
                // is what the signer, the mailer and the cleanup calls use.
                RepDS.DOCSIGNDataTable docsigndt = irep.SetDocumentToSigningReestr(0, messBytes, fileName, 0);

                RepDS.DOCSIGNRow r = null;
                if (docsigndt.Count > 0)
                {
                    r = docsigndt[0];
                }
                if (r != null)
                {
                    // The signer is created for the register row; the result of MakeDocSign
                    // decides whether the document is mailed or removed from the register.
                    EvreTix.Doc.DocSigner dc = EvreTix.Doc.DocSigner.CreateInstance(r, ZFormPartSubSys.None, SubSystems.TELDANEXMaster);
                    // A null SIGNNUM counts as zero existing signatures.
                    int signCount = r.IsSIGNNUMNull() ? 0 : r.SIGNNUM;
                    bool copied = dc.MakeDocSign(new SignInfo(DocSignState.Prepared), true, signCount, false, SubSystems.TELDANEXMaster, true, true, true, null);
                    if (copied)
                    {
                        // посылаем сообщение
                        bool sent;
                        // Any exception from the mailer is treated the same as a false result from
                        // Send.
                        try
                        {
                            sent = ZvitClientInterface.Utils.GetMailer().Send(r.CODE, null, ZvitInterface.MailAddrType.From, (0).ToString());
                        }
                        catch
                        {
                            sent = false;
                        }
                        // A failed send removes the register entry so that no unsent document
                        // stays in the register; a false result from signing leads to the same
                        // removal below.
                        if (!sent)
                        {
                            irep.DeleteFromDocSigningReestr(r.CODE);
                        }
                    }
                    else
                    {
                        irep.DeleteFromDocSigningReestr(r.CODE);
                    }
                }

            }

        }


        #endregion

        #region Перенесено в 16.6.90

        /// <summary>
        /// Points every responsible-person row at the given org code, so rows created before the
        /// org had a code, or carrying another org's code, are saved under it; rows that already
        /// hold the code are not assigned.
        /// </summary>
        private void SetFormPrtUsrOrg(long code)
        {
            foreach (ZvitData.TmplDS.FORMPRTUSRRow row in FormPRTUserTable)
            {
                if (row.IsIDORGNull())
                {
                    row.IDORG = code;
                }
                else if (row.IDORG != code)
                {
                    row.IDORG = code;
                }
            }
        }

        /// <summary>
        /// Словарь прав для Роли с кодом 100 (Ждём отчеты от орг-и)

        /// Ключ - код отчета, значение - список групп, разрешённых к просмотру этим отчёт

        /// </summary>
        private Dictionary<int, List<string>> quGroupCodeList;

        /// <summary>
        /// Gets & Sets. Словарь прав для Роли с кодом 100 (Ждём отчеты от орг-и)

        /// </summary>
        public Dictionary<int, List<string>> QuGroupCodeList
        {
            get { return this.quGroupCodeList; }
            set { this.quGroupCodeList = value; }
        }

        /// <summary>
        /// Gets. Отдает список Различных групп.

        /// </summary>
        public List<string> DistinctGroupList
        {
            // Built anew on each read by walking every report's group list in enumeration order
            // and keeping the first occurrence of each group: for example, {1: [A, B], 2: [B, C]}
            // gives [A, B, C]. Dispose sets the dictionary to null, so this must not be read after
            // Dispose.
            get
            {
                List<string> groups = new List<string>();

                foreach (int repCode in quGroupCodeList.Keys)
                {
                    foreach (string roleGroup in quGroupCodeList[repCode])
                    {
                        if (!groups.Contains(roleGroup))
                        {
                            groups.Add(roleGroup);
                        }
                    }
                }

                return groups;
            }
        }

        /// <summary>
        /// Created in the constructor, refilled by the org-code constructor and by ManageOrg,
        /// re-pointed to the saved org code by SetFormPrtUsrOrg, and saved through
        /// IReps.SaveFormPRTUser.
        /// </summary>
        private ZvitData.TmplDS.FORMPRTUSRDataTable formPRTUserTable;

        /// <summary>
        /// Gets & Sets. Таблица со списком ответственных лиц по квартальным отч

        /// </summary>
        public ZvitData.TmplDS.FORMPRTUSRDataTable FormPRTUserTable
        {
            get { return formPRTUserTable; }
            set { formPRTUserTable = value; }
        }

        /// <summary>
        /// Gets & Sets. Таблица со списком доступных ответов.
        /// </summary>
        public ZvitData.TmplDS.FORMANSDataTable FormAnsTable { get; set; }

        /// <summary>
        /// Gets & Sets. Таблица со списком доступных запросов.
        /// </summary>
        public ZvitData.TmplDS.FORMQUDataTable FormQuTable { get; set; }


        /// <summary>
        /// Written to the KEY column by SaveOrgInstance only when non-empty, so an empty value
        /// never replaces a stored key.
        /// </summary>
        private string _OrgLicKey;

        /// <summary>
        /// Gets & Sets. Ключ лицензии организации.
        /// </summary>
        public string OrgLicKey
        {
            get { return this._OrgLicKey; }
            set { this._OrgLicKey = value; }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes each owned table and data set and clears its field; every step checks for null
        /// first, so a second call does nothing. Lazily created members come back empty when read
        /// again, but SaveOrgInstance uses fields directly and must not run after Dispose.
        /// </summary>
        public void Dispose()
        {

            if (orgOneDS != null)
            {
                orgOneDS.Dispose();
                orgOneDS = null;
            }
            if (usersDT != null)
            {
                usersDT.Dispose();
                usersDT = null;
            }
            if (certTable != null)
            {
                certTable.Dispose(); ;
                certTable = null;
            }

            // The dictionary holds nothing disposable, so its field is only cleared.
            if (quGroupCodeList != null)
            {
                quGroupCodeList = null;
            }
            if (formPRTUserTable != null)
            {
                formPRTUserTable.Dispose(); ;
                formPRTUserTable = null;
            }
            if (FormAnsTable != null)
            {
                FormAnsTable.Dispose(); ;
                FormAnsTable = null;
            }
            if (FormQuTable != null)
            {
                FormQuTable.Dispose(); ;
                FormQuTable = null;
            }


            if (mailTable != null)
            {
                mailTable.Dispose();
                mailTable = null;
            }
            if (formPackageTable != null)
            {
                formPackageTable.Dispose(); ;
                formPackageTable = null;
            }
        }
        #endregion

        #region Новые функции для сохранения данных ICA:55. Идея нужна, от чего не охота избавляться
        /// <summary>
        /// Сохраняет данные поля, открытые в визарде ручного входа/редактирования предприятия
        /// </summary>
        /// <param name="is_save_cert">cохранять ли информацию из сертификата, загруженного с УОС</param>
        public void SaveOrgInstance(bool is_save_cert)
        {
            // Nothing is saved unless a sheet has set CanSave to true.
            if (!canSave)
                return;
            // Stays 0 on the full path when UpdateOrg returns no positive code, which skips every
            // later step guarded by code > 0.
            long code = 0;

            IOrg inst = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;

            // Full path for a new or edited org; the else branch is the blanks-only path set up by
            // the org-code constructor.
            if (!onlyBlanks)
            {
                if (IsJur)
                {
                    orgOneDS.ORG[0].JUR = 1;
                }
                else
                {
                    orgOneDS.ORG[0].JUR = 0;
                }
                // DATEBEG is set to the first day of the current year on every full save,
                // including edits of an existing firm.
                orgOneDS.ORG[0].DATEBEG = new DateTime(DateTime.Now.Year, 1, 1);

                if (!String.IsNullOrEmpty(OrgLicKey))
                {
                    orgOneDS.ORG[0].KEY = OrgLicKey;
                }

                // formPackageTable must be non-null here; an empty table leaves FORMPART at its
                // current value, otherwise the chosen package code replaces it.
                if (formPackageTable.Count > 0)
                {
                    int fp = Convert.ToInt32(formPackageTable[0].CODE);
                    orgOneDS.ORG[0].FORMPART = fp;
                }

                //Сохраняем основные данные организации
                code = inst.UpdateOrg(orgOneDS);

                //Если организация была успешно обновлена, то сохраняем параметры
                if (code > 0)
                {
                    // Runs after every update that returns a positive code, edits included, but
                    // logs only when both EDRPOU and NAME are set; IsFromCert chooses which of the
                    // two source texts goes into the message.
                    if (!orgOneDS.ORG[0].IsEDRPOUNull() && !orgOneDS.ORG[0].IsNAMENull())
                    {
                        string unioCode = string.Empty;
                        string orgName = string.Empty;
                        unioCode = orgOneDS.ORG[0]["EDRPOU"]?.ToString();
                        orgName = orgOneDS.ORG[0]["NAME"]?.ToString();
                        string dataSource = string.Empty;
                        dataSource = this.IsFromCert ? "на основі даних із сертифікату" : "дані введено вручну";
                        ZvitClientInterface.Client.Globals.CurrentEvent(LogEnum.CreateOrg, 
                            "Створено підприємство \"" + orgName + "\" ЕДРПОУ:" + unioCode + " (" + dataSource + ")");
                    }
                    //выписываем данные должностных лиц
                    IPersonSpr pinst = MELVILIAEnvironment.GetObject<IPersonSpr>();
                    //ибо они не нужны, если есть существующие
                    if (!pinst.ExistsPersonsByOrg(code))
                    {
                        // Persons are created only for an org that has none yet. The leader and
                        // the chief accountant each get a row when their tax number is non-empty,
                        // with NAME taken from the matching FIO column and NUM from the tax
                        // number.
                        ZvitData.PersonDS.PHYSPERSONSDataTable persTable = new ZvitData.PersonDS.PHYSPERSONSDataTable();
                        ZvitData.PersonDS.PHYSPERSONSRow persRow = null;
                        //руководитель
                        if (!orgOneDS.ORG[0].IsLEADINDTAXNull() && orgOneDS.ORG[0].LEADINDTAX.Length > 0)
                        {
                            // The new row gets fixed defaults: IDORG is the saved code, the flag
                            // columns are 0 except UKR_GROMAD, which is 1, and DATEADD is today.
                            persRow = persTable.NewPHYSPERSONSRow();
                            persRow.IDORG = code;
                            persRow.NOTUSED = 0;
                            persRow.SPD = 0;
                            persRow.SPFU = 0;
                            persRow.WORKBOOK = 0;
                            persRow.WOFEE = 0;
                            persRow.UKR_GROMAD = 1;
                            persRow.NAME = orgOneDS.ORG[0].LEADFIO;
                            persRow.NUM = orgOneDS.ORG[0].LEADINDTAX;
                            persRow.DATEADD = DateTime.Today;
                            persTable.AddPHYSPERSONSRow(persRow);
                        }
                        //гл бухгалтер
                        if (!orgOneDS.ORG[0].IsCHIEFACCINDTAXNull() && orgOneDS.ORG[0].CHIEFACCINDTAX.Length > 0)
                        {
                            persRow = persTable.NewPHYSPERSONSRow();
                            persRow.IDORG = code;
                            persRow.NOTUSED = 0;
                            persRow.SPD = 0;
                            persRow.SPFU = 0;
                            persRow.WORKBOOK = 0;
                            persRow.WOFEE = 0;
                            persRow.UKR_GROMAD = 1;
                            persRow.NAME = orgOneDS.ORG[0].CHIEFACCFIO;
                            persRow.NUM = orgOneDS.ORG[0].CHIEFACCINDTAX;
                            persRow.DATEADD = DateTime.Today;
                            persTable.AddPHYSPERSONSRow(persRow);
                        }

                        // Called even when neither person qualified, in which case the table is
                        // empty.
                        pinst.UpdatePersons(persTable);
                    }
                    //сохраняем параметры  
                    Dictionary<string, object> col = new Dictionary<string, object>();
                    // Each BZ image column is sent when it has a value or when its counterpart
                    // without BZ is null. So when both are null the BZ entry is still added with
                    // DBNull, and it is left out only when the BZ value is null while the other
                    // column has one.
                    if (!orgOneDS.ORG[0].IsNull("IMGBUHSIGNBZ") || orgOneDS.ORG[0].IsNull("IMGBUHSIGN"))
                    {
                        col.Add("IMGBUHSIGNBZ", orgOneDS.ORG[0]["IMGBUHSIGNBZ"]);
                    }
                    if (!orgOneDS.ORG[0].IsNull("IMGDIRSIGNBZ") || orgOneDS.ORG[0].IsNull("IMGDIRSIGN"))
                    {
                        col.Add("IMGDIRSIGNBZ", orgOneDS.ORG[0]["IMGDIRSIGNBZ"]);
                    }
                    if (!orgOneDS.ORG[0].IsNull("IMGPREDSTAMPBZ") || orgOneDS.ORG[0].IsNull("IMGPREDSTAMP"))
                    {
                        col.Add("IMGPREDSTAMPBZ", orgOneDS.ORG[0]["IMGPREDSTAMPBZ"]);
                    }
                    //logo
                    if (!orgOneDS.ORG[0].IsNull("IMGCOMPLOGO"))
                    {
                        // The logo is sent only when it has a value.
                        col.Add("IMGCOMPLOGO", orgOneDS.ORG[0]["IMGCOMPLOGO"]);
                    }


                    // Called even when no entry was added to col.
                    inst.UpdateOrgParams(col, code);

                    //акция 55 добавляется юзеру организация с правами роли
                    ZvitInterface.IUser iuser = MELVILIAEnvironment.GetObject<ZvitInterface.IUser>();
                    long userCode = Client.Globals.UserID;
                    // Administrators are skipped; any other user gets the new org added once per
                    // row of their existing user-role-org relations, with the role taken from that
                    // row.
                    if (!iuser.CheckUserAdministrator(userCode))
                    {
                        IManageRolesData imInst = MELVILIAEnvironment.GetObject<IManageRolesData>();
                        ZvitData.ManageRolesDS.rel_user_role_orgDataTable roleorgTable = imInst.GetRelUserRoleOrgs(userCode);
                        foreach (ZvitData.ManageRolesDS.rel_user_role_orgRow r in roleorgTable.Rows)
                        {
                            imInst.AddOrgInRoleInUser(userCode, r.idrole, code);
                        }
                    }
                }

                // This block is outside the code > 0 check, so certificates are saved whenever
                // is_save_cert is true on the full path.
                if (is_save_cert)
                {
                    ICert iCert = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ICert)) as ICert;
                    //мы не первый раз туда сохраняем при "Выбрать другой токен" и будут дубликаты
                    foreach (ZvitData.CertDS.CERTIFRow c in certTable)
                    {
                        // Rows with CERTTYPE below 1 get AcceptChanges and so are in the Unchanged
                        // state when the table is passed to SaveCertReestr.
                        if (c.CERTTYPE < 1)
                        {
                            c.AcceptChanges();
                        }
                    }

                    iCert.SaveCertReestr(certTable);
                }

                //сохраняем данные почты
                ZvitInterface.IZMail mc = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IZMail)) as ZvitInterface.IZMail;
                // The first mail settings row receives the current value of code, which is 0 when
                // the org update did not succeed.
                if (mailTable != null && mailTable.Rows.Count > 0)
                {
                    mailTable.Rows[0]["IDORG"] = code;
                    mc.SaveMailSettings(this.mailTable);
                }


                // Signing settings need a positive org code and at least one settings row.
                if (code > 0 && this.singSett != null && this.singSett.Rows.Count > 0)
                {
                    ZvitInterface.ISignSettings isb = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ISignSettings>();
                    isb.UpdateAllSettings(code, this.singSett, false);
                }

                if (code > 0)
                {
                    // After a successful update, SIGNKEYTYPE is set to ACSKType.UnDefined whatever
                    // it held before.
                    inst.SetColValueByOrgID("SIGNKEYTYPE", code, ACSKType.UnDefined);
                }
            }
            else
            {
                // Blanks-only path: the current firm's code is used directly, so whether the code
                // > 0 block below runs depends only on Client.Globals.CurrentFirm.
                code = ZvitClientInterface.Client.Globals.CurrentFirm;
                if (formPackageTable.Count > 0)
                {
                    int fp = Convert.ToInt32(formPackageTable[0].CODE);

                    // Only the FORMPART column is written; an empty package table leaves the
                    // stored value unchanged.
                    inst.SetColValueByOrgID("FORMPART", code, fp);//ICA 44


                }
                if (!String.IsNullOrEmpty(OrgLicKey))
                {
                    // The column name is passed in quotes, as in the GetOrgFieldsByCode calls that
                    // read it.
                    inst.SetColValueByOrgID("\"KEY\"", code, OrgLicKey);
                }
            }
            //Если организация была сохранена, то сохраняем ответственных лиц за
            //квартальные отчеты.
            if (code > 0)
            {
                // Rows are re-pointed to code before saving, because rows added before the org
                // existed may carry no IDORG or a different one.
                SetFormPrtUsrOrg(code);
                RepManagerInst.SaveFormPRTUser(formPRTUserTable, code);

                OrgDS.ORGDataTable orgTable = null;
                // orgOneDS is not filled on the blanks-only path, so the org row is fetched from
                // the store; on the full path the in-memory ORG table is used.
                if (onlyBlanks)
                {
                    orgTable = inst.GetOrgInfo(ZvitClientInterface.Client.Globals.CurrentFirm, null);
                }
                else
                {
                    orgTable = orgOneDS.ORG;
                }

                IPartner part = ObjHelper.GetPartner;
                // The partner group is created only when an org row is present.
                if (orgTable.Rows.Count > 0)
                {
                    part.CreateNewOrganizationPartnerGrp(code);
                }
            }
        }
        #endregion
    }

}
