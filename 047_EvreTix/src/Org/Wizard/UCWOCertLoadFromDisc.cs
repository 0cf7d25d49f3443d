/*
 * Wizard page that collects certificate files, shows them in a grid where the user assigns each a
 * signature role, and turns the chosen certificates into the organization's name, director,
 * accountant and address data. CreateSheetSink stores the previous page and the shared
 * ManageOrgInstance, and for an existing firm preloads its certificates. Activate hosts the
 * control in the parent form and loads certificates once, either from orgInstance or from a folder
 * scan. Each file, or each certificate inside a .jks container, becomes a CERTIF row through
 * SetNewCertRow. NextSheet validates the roles, copies certDS into orgInstance.CertTable, fills
 * the ORG and ORGADR rows through ParceCertData, and then opens the payer page or the e-mail page.
 * All steps share certDS (shown through certBS), orgInstance and previousSheet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using ZvitClientInterface;
using MELVILIA.Config;
using ZvitInterface;
using ZvitInterface.UniCrypt;
using ZvitData;

namespace EvreTix.Org.Wizard
{
    /// <summary>
    /// Kept out of the designer toolbox. The same instance acts as both the page factory
    /// (ISheetSinkProvider) and the page itself (ISheetSink), because CreateSheetSink returns this.
    /// </summary>
    [ToolboxItem( false )]
    [DesignTimeVisible( false )]
    public class UCWOCertLoadFromDisc : UserControl, ISheetSinkProvider, ISheetSink
    {
        /// <summary>
        /// When true, Activate copies certificates already present in orgInstance.CertTable instead
        /// of scanning orgInstance.CertPath on disk.
        /// </summary>
        private bool _loadFromInternet = false;
        /// <summary>
        /// Set after the first folder scan in Activate. A later Activate on the same instance skips
        /// the scan, so rows the user removed are not reloaded from disk.
        /// </summary>
        private bool _FirstTime = false;

        /// <summary>
        /// Ознака того, що завантаження з інтернету
        /// </summary>
        public bool LoadFromInternet
        {
            get { return _loadFromInternet; }
            set { _loadFromInternet = value; }
        }

        /// <summary>
        /// Ссылка на предыдущую страницу
        /// </summary>
        ISheetSink previousSheet = null;
        /// <summary>
        /// Орг. объект
        /// </summary>
        ManageOrgInstance orgInstance = null;

        /// <summary>
        /// Holds designer components such as certBS and ultraDataSource; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        /// <summary>
        /// Binds certDS.CERTIF to the grid. Its List holds only the rows that pass the EDRPOU
        /// filter set in CreateSheetSink, and NextSheet and SetEnableNextAction read that list
        /// rather than the table.
        /// </summary>
        private System.Windows.Forms.BindingSource certBS;
        /// <summary>
        /// Working copy of the certificate rows for this page. It reaches orgInstance.CertTable
        /// only when NextSheet succeeds.
        /// </summary>
        private ZvitData.CertDS certDS;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridCert;
        /// <summary>
        /// Lookup for the SIGNLEVEL grid column. It maps stored numeric levels to the display names
        /// defined in InitializeComponent.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraDropDown ultraDropDown;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource;
        private DevExpress.XtraEditors.SimpleButton ultraBtAddCert;
        private DevExpress.XtraEditors.SimpleButton ultraBtDelCert;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.HelpProvider hpCertQry;
        private System.Windows.Forms.Panel panelCertView;

        #region Constraints and Filters
        /// <summary>
        /// Compared against the upper-cased district text in ParceCertData to spot the two cities
        /// whose addresses carry no region.
        /// </summary>
        readonly string kyivStr = "КИЇВ";
        readonly string sevastopolStr = "СЕВАСТОПОЛЬ";
        private string edrpouFilter = string.Empty;
        #endregion

        /// <summary>
        /// Конструктор
        /// </summary>
        public UCWOCertLoadFromDisc()
        {
            // Must run first, because the lines below use the grid, buttons and help provider that
            // it creates.
            InitializeComponent();

            // Shared button styling is applied in every interop mode except MELVILIAStandAlone.
            if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.MELVILIAStandAlone)
            {
                Common.UI.CustomControls.SetButtonsStyle(new SimpleButton[] { ultraBtAddCert, ultraBtDelCert });
            }
            ultraGridCert.DrawFilter = new GridSelectionDrawFilter(); //подсветка выделенного

            // The help file path is built from the application base folder. Topic id "53" is bound
            // to the control, so F1 on this page opens that topic.
            hpCertQry.HelpNamespace = AppDomain.CurrentDomain.BaseDirectory + "help\\Help1.CHM";
            hpCertQry.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            hpCertQry.SetHelpKeyword(this, "53");
        }

        #region ISheetSinkProvider Members

        /// <summary>
        /// Создание листа приемника
        /// </summary>
        ISheetSink ISheetSinkProvider.CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
        {
            // Both references are kept for later: previousSheet serves backward navigation, and
            // orgInstance is the shared target that every later step reads and fills.
            previousSheet = prev_sheet;
            orgInstance = org_instance;

            // When an existing firm is being edited, its stored certificates are merged into the
            // working set. The view is then limited to rows of the firm's first EDRPOU; for
            // example, 12345678 gives the filter EDRPOU='12345678'.
            if (orgInstance.EditCurrFirm)
            {
                certDS.CERTIF.Merge( orgInstance.CertTable );
                if( org_instance.OrgDataTable.Count > 0 )
                {
                    certBS.Filter = string.Format( "EDRPOU='{0}'", org_instance.OrgDataTable[0].EDRPOU );
                }
            }

            // The caller receives this control and is expected to call Activate on it next.
            return this;
        }

        #endregion

        #region ISheetSink Members

        /// <summary>
        /// Следующий лист.
        /// </summary>
        void ISheetSink.NextSheet()
        {
            // Without an org instance (CreateSheetSink not yet called) there is nothing to
            // validate or fill, so the step does nothing.
            if (orgInstance == null)
                return;

            StringBuilder errBuff = new StringBuilder();
            // Starts true and becomes false as soon as one listed certificate has a level other
            // than 6. An empty list therefore also keeps it true and blocks the step. For example,
            // levels {6,6} are refused, while {6,2} pass this check.
            bool certsForPhysIsUsed = true;

            #region Проверка - не выбраны ли все сертификаты для физ. лица
            // Walks certBS.List rather than the table, so rows hidden by the EDRPOU filter are not
            // checked.
            foreach( object item in certBS.List )
            {
                CertDS.CERTIFRow crow = ((DataRowView)item).Row as CertDS.CERTIFRow;
                if (crow != null)
                {
                    // A level of -1 means no role was chosen, which is the "Не визначено" entry of
                    // the dropdown. The first such row stops the step with a warning that names
                    // its DRFO.
                    if( crow.SIGNLEVEL == -1 )
                    {
                        MsgBox.Show( string.Format( "Вкажіть тип підпису для сертифіката з ДРФО \"{0}\"", crow.DRFO ),
                            Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                        return;
                    }
                    if( crow.SIGNLEVEL != 6 )
                        certsForPhysIsUsed = false;

                    // A negative CERTTYPE means no known issuer type was found for the
                    // certificate. Such rows are only collected here and reported together after
                    // the role checks. The display name falls back from NAME to ISNAME to empty.
                    if (crow.CERTTYPE < 0)
                    {
                        string name = !crow.IsNAMENull() ? crow.NAME : crow.IsISNAMENull() ? string.Empty : crow.ISNAME;
                        errBuff.AppendLine(name + " " + (crow.IsDRFONull() ? string.Empty : crow.DRFO) + " Невідомий сертифікат");
                    }
                }
            }

            if( certsForPhysIsUsed )
            {
                MsgBox.Show( Properties.Resources.CertForPhysRefused, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return;
            }
            #endregion Проверка - не выбраны ли все сертификаты для физ. лица

            // Any collected unknown certificate blocks the step; the whole list is shown in a
            // single text window.
            if (errBuff.ToString().Length > 0)
            {
                FormTextPrm.CallFormTextPrm(0, "Обраний(і) сертифікат(и) не пройшли перевірку кореневими сертифікатами і не можуть бути додані в програму: \n" + errBuff.ToString(), "Виявлено помилки");
                return;
            }

            #region Разбор данных сертификата и попытка определения ЕДRPОУ, EMAIL, адреса.

            // The org table is cleared before the merge so that it mirrors certDS.CERTIF, instead
            // of piling up rows from earlier Next attempts after going back.
            orgInstance.CertTable.Clear();
            orgInstance.CertTable.Merge( certDS.CERTIF );

            // ParceCertData has a single return, true, so this block runs whenever parsing
            // finishes without an exception.
            if( ParceCertData() )
            {
                // Rebuilt as the distinct set of CERTTYPE values of the copied rows. For example,
                // types 3, 3 and 9 give the list [3, 9].
                orgInstance.SignKeyTypeList.Clear();
                foreach( CertDS.CERTIFRow cert in orgInstance.CertTable )
                {
                    if (!cert.IsCERTTYPENull())
                    {
                        ACSKType certTyp = (ACSKType)cert.CERTTYPE;
                        if (!orgInstance.SignKeyTypeList.Contains(certTyp))
                            orgInstance.SignKeyTypeList.Add(certTyp);
                    }
                    
                }

                orgInstance.LoadEDRPOUINN = string.Empty;

                orgInstance.UsingKeyType = 9;

                Org.Wizard.ISheetSink next_sheet = null;
                // UndefinedSubject is set by ParceCertData for a 9-character EDRPOU, and it sends
                // the wizard to the new-payer page; all other cases go to the e-mail page. Both
                // pages receive this control as their previous sheet.
                if (orgInstance.UndefinedSubject)
                {
                    ISheetSinkProvider payer = new UCWONewPayer();
                    next_sheet = payer.CreateSheetSink(orgInstance, this);
                }
                else
                {
                    ISheetSinkProvider email = new UCWOEMail();
                    next_sheet = email.CreateSheetSink(orgInstance, this);
                }


                // Activating the next page detaches this control from the parent form, because
                // each page's Activate removes the first hosted ISheetSink.
                if (next_sheet != null)
                    next_sheet.Activate(this.Parent as FormSheetMain);
            }

            #endregion Разбор данных сертификата и попытка определения ЕДRPОУ, EMAIL, адреса.
        }

        /// <summary>
        /// Walks every live row of certDS.CERTIF and decodes its certificate. The first decodable
        /// certificate decides whether the organization is a legal or a physical person. The org's
        /// identity and address come from the seal certificate (level 2) of a legal entity, the
        /// director certificate (level 0) of a physical person, or a level 7 certificate. Remaining
        /// director and accountant certificates fill only the leader and accountant fields. Only
        /// the first ORG and ORGADR rows of orgInstance are filled, so later certificates overwrite
        /// fields set by earlier ones.
        /// </summary>
        private bool ParceCertData()
        {
            OrgDS.ORGRow orgRow = null;
            OrgDS.ORGADRRow orgAdrRow = null;
            // Makes sure the legal/physical decision is taken only once, from the first
            // certificate that decodes.
            bool IsJurFlag = false;
            foreach (CertDS.CERTIFRow certRow in certDS.CERTIF)
            {
                // Rows removed in the grid stay in the table in the Deleted state, and reading
                // their fields would throw, so they are skipped.
                if (certRow.RowState == DataRowState.Deleted)
                    continue;

                int cert_type = certRow.CERTTYPE;
                int signLevel = certRow.SIGNLEVEL;
                UAExtCertInfo cert_info = new UAExtCertInfo();
                // A certificate that cannot be decoded is skipped without any message.
                if (UniCryptWrapper.UCL_Cert_GetExtStructB(certRow.CERTDATA, ref cert_info) != 0)
                    continue;

                #region Определение физика или юрика
                if (!IsJurFlag)
                {
                    // A trimmed EDRPOU shorter than 10 characters that is not passport-like means
                    // a legal entity; anything else means a physical person. For example,
                    // "12345678" gives IsJur, a 10-digit tax number gives IsFiz, and a 9-character
                    // code gives IsJur and also marks the subject undefined.
                    if (cert_info.EDRPOU.Trim().Length < 10 && OrgHelper.IsPassport(cert_info.EDRPOU.Trim()) == false)
                    {
                        if (cert_info.EDRPOU.Trim().Length == 9)
                        {
                            orgInstance.UndefinedSubject = true;
                        }


                        orgInstance.IsJur = true;
                        orgInstance.IsFiz = false;

                    }
                    else
                    {
                        orgInstance.IsFiz = true;
                        orgInstance.IsJur = false;
                    }
                    IsJurFlag = true;
                }
                #endregion

                // For levels 0, 1, 2 and 7 the org and address rows are resolved first, reusing
                // row 0 or adding a new row, because every branch below writes into them. For
                // other levels both stay as they were left by an earlier certificate, or null.
                if ((signLevel >= 0 && signLevel <= 2) || signLevel == 7)
                {
                    if (orgInstance.OrgDataTable.Count == 0)
                    {
                        orgRow = orgInstance.OrgDataTable.NewORGRow();
                        orgInstance.OrgDataTable.AddORGRow(orgRow);
                    }
                    else
                    {
                        orgRow = orgInstance.OrgDataTable[0];
                    }
                    if (orgInstance.OrgAdrDataTable.Count == 0)
                    {
                        orgAdrRow = orgInstance.OrgAdrDataTable.NewORGADRRow();
                        // A new address row is linked to the org through its CODE, which is read
                        // right after the org row was added.
                        orgAdrRow.ORG = orgRow.CODE;
                        orgInstance.OrgAdrDataTable.AddORGADRRow(orgAdrRow);
                    }
                    else
                    {
                        orgAdrRow = orgInstance.OrgAdrDataTable[0];
                    }
                }

                // Selects the certificate that supplies identity and address. A director
                // certificate of a legal entity fails this test and falls to the level 0 branch
                // below. A seal certificate of a physical person matches no branch and only
                // creates the rows.
                if ((signLevel == 2 && orgInstance.IsJur) || (signLevel == 0 && !orgInstance.IsJur) || signLevel == 7)
                {
                    // Level 7 takes the EDRPOU from DRFO and leaves the leader fields untouched;
                    // the other selected levels take EDRPOU and name straight from the
                    // certificate.
                    if (signLevel != 7)
                    {
                        orgRow.EDRPOU = cert_info.EDRPOU;
                        orgRow.NAME = cert_info.Name;
                        orgRow.SHORTNAME = cert_info.Name;
                        orgRow.SHORTLAT = ZvitInterface.Utl.TextUtil.ConvertCyrillicToLatin(cert_info.Name);

                        // For a physical person the same director certificate also fills the
                        // leader fields, since the level 0 branch below is never reached for it.
                        if (!orgInstance.IsJur)
                        {
                            StringBuilder leadFIO = GetFullNameFromCertif(cert_info);

                            orgRow.LEADFIO = leadFIO.ToString();
                            orgRow.LEADLASTNAME = cert_info.Surname;

                            if (!string.IsNullOrEmpty(cert_info.GivenName.Trim()))
                            {
                                // Splitting on spaces and dots turns both "Given Patronymic" and
                                // "G.P." into two tokens; the first becomes the name and the
                                // second, if present, the patronymic.
                                string[] fio = cert_info.GivenName.Trim().Split(new char[] { ' ', '.' }, StringSplitOptions.RemoveEmptyEntries);
                                orgRow.LEADNAME = fio[0];
                                if (fio.Length > 1)
                                    orgRow.LEADPATRONYM = fio[1];
                            }

                            orgRow.LEADINDTAX = cert_info.DRFO;
                            orgRow.LEADPOS = string.IsNullOrEmpty(cert_info.Title) ? "Керівник" : cert_info.Title;
                        }

                        // The department is recorded only when the unit name differs from the
                        // EDRPOU, ignoring case. The stored DEPT is empty when the unit name is
                        // longer than 4 characters; for example, "12" is kept, while "Відділ"
                        // gives an empty DEPT. ISDEPT becomes 1 in both cases.
                        if (!string.IsNullOrEmpty(cert_info.OrganizationalUnitName) && cert_info.OrganizationalUnitName.ToUpper() != cert_info.EDRPOU.ToUpper())
                        {
                            orgRow.DEPT = !string.IsNullOrEmpty(cert_info.OrganizationalUnitName) && cert_info.OrganizationalUnitName.Length > 4 ? string.Empty : cert_info.OrganizationalUnitName;
                            orgRow.ISDEPT = 1;
                        }
                    }
                    else
                    {
                        orgRow.NAME = cert_info.Name;
                        orgRow.EDRPOU = cert_info.DRFO;
                        orgRow.SHORTLAT = ZvitInterface.Utl.TextUtil.ConvertCyrillicToLatin(cert_info.Name);
                    }

                    // An empty certificate e-mail leaves any address e-mail already present.
                    if (!string.IsNullOrEmpty(cert_info.Email))
                    {
                        orgAdrRow.EMAIL = cert_info.Email;
                    }

                    //Установим по умолчанию Украину

                    Dictionary<string, string> countryRow = orgInstance.RefBookManagerInst.GetSprRowByName("УКРАЇНА", "HBCOUNTRY");
                    // The country code is stored as a double parsed from the reference row, and
                    // each field is set only when the lookup found a row containing that key.
                    if (countryRow != null && countryRow.Keys.Count > 0)
                    {
                        if (countryRow.ContainsKey("CODE"))
                            orgAdrRow.COUNTRY = Convert.ToDouble(countryRow["CODE"]);
                        if (countryRow.ContainsKey("NAME"))
                            orgAdrRow.COUNTRYNAME = countryRow["NAME"];
                    }


                    if (!string.IsNullOrEmpty(cert_info.PostalCode))
                    {
                        orgAdrRow.ZIP = cert_info.PostalCode;
                    }


                    // Set for the Kyiv and Sevastopol city forms. Such addresses get their region
                    // fields cleared and skip the region lookup below.
                    bool adrCityFlag = false;

                    if (!string.IsNullOrEmpty(cert_info.Rayon))
                    {
                        //обработка 2х типов - СЕВАСТОПОЛЬ и м.СЕВАСТОПОЛь -как и для Киева

                        if (cert_info.Rayon.ToUpper().Equals(kyivStr))
                        {
                            // A bare city name is prefixed so that all forms are handled alike.
                            // After spaces are removed, "м. Київ", "м.Київ" and "місто Київ" all
                            // match one of the branches below.
                            cert_info.Rayon = "м. " + this.kyivStr;
                            adrCityFlag = true;
                        }
                        else if (cert_info.Rayon.Replace(" ", "").ToUpper().Equals("М." + kyivStr.ToUpper()))
                        {
                            adrCityFlag = true;
                        }
                        else if (cert_info.Rayon.Replace(" ", "").ToUpper().Equals("МІСТО" + kyivStr.ToUpper()))
                        {
                            adrCityFlag = true;
                        }

                        // Same three forms as for Kyiv; the two checks are independent, so both
                        // run for every district text.
                        if (cert_info.Rayon.ToUpper().Equals(sevastopolStr))
                        {
                            cert_info.Rayon = "м. " + this.sevastopolStr;

                            adrCityFlag = true;
                        }
                        else if (cert_info.Rayon.Replace(" ", "").ToUpper().Equals("М." + sevastopolStr.ToUpper()))
                        {
                            adrCityFlag = true;
                        }
                        else if (cert_info.Rayon.Replace(" ", "").ToUpper().Equals("МІСТО" + sevastopolStr.ToUpper()))
                        {
                            adrCityFlag = true;
                        }

                        // Reduces the district text to a bare upper-case name. Spaces become $,
                        // the prefixes МІСТО, СЕЛО, С. and М. also become $, outer $ are trimmed
                        // and inner ones turn back into spaces. For example, "м. Київ" gives
                        // "М.$КИЇВ", then "$$КИЇВ", then "КИЇВ", while "Біла Церква" gives "БІЛА
                        // ЦЕРКВА".
                        StringBuilder builder = new StringBuilder(cert_info.Rayon.ToUpper());
                        builder.Replace(" ", "$");
                        builder.Replace("МІСТО", "$");
                        builder.Replace("СЕЛО", "$");
                        builder.Replace("С.", "$");
                        builder.Replace("М.", "$");
                        cert_info.Rayon = builder.ToString().Trim('$').Replace( '$', ' ');
                        builder.Length = 0;


                        // The name-only lookup runs first. For the Kyiv city form it is replaced
                        // by a lookup narrowed by C_KOATU; the comparison uses "КИЇВ", which is
                        // what the normalization above yields for every Kyiv form.
                        Dictionary<string, string> curRow = orgInstance.RefBookManagerInst.GetSprRowByName(cert_info.Rayon, "HBLOCALITY");
                        if (adrCityFlag && cert_info.Rayon == "КИЇВ") //этот город нужно искать по КОАТУУ
                        {
                            curRow = orgInstance.RefBookManagerInst.GetSprRowByName(cert_info.Rayon, "HBLOCALITY", "C_KOATU", "8000000000");
                        }
                        if (curRow != null && curRow.Keys.Count > 0)
                        {
                            if (curRow.ContainsKey("CODE"))
                                orgAdrRow.LOCALITY = Convert.ToDouble(curRow["CODE"]);
                            if (curRow.ContainsKey("NAME"))
                                orgAdrRow.LOCALITYNAME = curRow["NAME"];
                            if (curRow.ContainsKey("C_KOATU"))
                            {
                                string c_koatu = curRow["C_KOATU"];
                                // The locality's KOATUU record supplies the settlement type. A
                                // result with more than one field is taken as found; an empty
                                // NUM_CT defaults to "1", and the type name is read from
                                // HB_CITYTYPE by that number.
                                Dictionary<string, object> koatuRow = FormZvitSpr.GetSprRecord("HBKOATUU", c_koatu, null, null, c_koatu);
                                if (koatuRow.Count > 1)
                                {
                                    string num = koatuRow["NUM_CT"].ToString();

                                    if( string.IsNullOrEmpty( num ) )
                                        num = "1";

                                    orgAdrRow.CITYTYPE = num;

                                    Dictionary<string, object> citytypeRow = ZvitInterface.ObjHelper.GetRefBook.GetRecordDirect("HB_CITYTYPE", "NUM", num);
                                    orgAdrRow.CITYTYPENAME = citytypeRow["NAME"].ToString();
                                }
                            }
                        }
                    }

                    // Region fields are nulled for the two cities so that a region left by an
                    // earlier certificate, or by a stored address, does not remain.
                    if (adrCityFlag)
                    {
                        orgAdrRow.SetREGIONNull();
                        orgAdrRow.SetREGIONNAMENull();
                        orgAdrRow.SetREGIONNUMNull();
                    }

                    // Region lookup by the certificate's oblast text, used only for addresses that
                    // are not city forms.
                    if (!string.IsNullOrEmpty(cert_info.Obl) && !adrCityFlag)
                    {
                        Dictionary<string, string> curRow = orgInstance.RefBookManagerInst.GetSprRowByName(cert_info.Obl, "HBREGION");
                        if (curRow != null && curRow.Keys.Count > 0)
                        {
                            if (curRow.ContainsKey("CODE"))
                                orgAdrRow.REGION = Convert.ToDouble(curRow["CODE"]);
                            if (curRow.ContainsKey("NAME"))
                                orgAdrRow.REGIONNAME = curRow["NAME"];
                            if (curRow.ContainsKey("NUM"))
                                orgAdrRow.REGIONNUM = curRow["NUM"];
                        }

                        // Once both region and locality are known, the locality is looked up again
                        // by name within that region. When that lookup finds a row, it replaces
                        // the name-only match made above, along with its city type.
                        if (!orgAdrRow.IsREGIONNull() && !orgAdrRow.IsLOCALITYNull())
                        {
                            Dictionary<string, string> localityRow = orgInstance.RefBookManagerInst.GetSprRowByName(cert_info.Rayon, "HBLOCALITY", "REGION", orgAdrRow.REGION.ToString());
                            if (localityRow != null && localityRow.Keys.Count > 0)
                            {
                                if (localityRow.ContainsKey("CODE"))
                                    orgAdrRow.LOCALITY = Convert.ToDouble(localityRow["CODE"]);
                                if (localityRow.ContainsKey("NAME"))
                                    orgAdrRow.LOCALITYNAME = localityRow["NAME"];
                                if (localityRow.ContainsKey("C_KOATU"))
                                {
                                    string c_koatu = localityRow["C_KOATU"];

                                    Dictionary<string, object> koatuRow = FormZvitSpr.GetSprRecord("HBKOATUU", c_koatu, null, null, c_koatu);
                                    if (koatuRow.Count > 1)
                                    {
                                        string num = koatuRow["NUM_CT"].ToString();

                                        if (string.IsNullOrEmpty(num))
                                            num = "1";

                                        orgAdrRow.CITYTYPE = num;

                                        Dictionary<string, object> citytypeRow = ZvitInterface.ObjHelper.GetRefBook.GetRecordDirect("HB_CITYTYPE", "NUM", num);
                                        orgAdrRow.CITYTYPENAME = citytypeRow["NAME"].ToString();
                                    }
                                }
                            }
                        }
                    }

                    // The address is marked JUR = 1 and linked again to the current org row's
                    // CODE.
                    orgAdrRow.JUR = 1;

                    orgAdrRow.ORG = orgRow.CODE;

                    // The address is split on commas and read by position: part 0 is the street,
                    // part 1 the building, parts 2 and 3 the building block or apartment, and
                    // later parts are ignored. For example, "вул. Хрещатик, буд. 22/А, кв. 5"
                    // gives street category "вул", street "Хрещатик", building "22", letter "А",
                    // apartment type квартира and apartment number "5".
                    string[] arrAdres = cert_info.Adres.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    for (int i = 0; i < arrAdres.Length; i++)
                    {
                        if (i == 0)
                        {
                            string streetCat = arrAdres[i];
                            string catName = string.Empty;
                            string streetName = string.Empty;

                            int findIdx = streetCat.IndexOf('.');
                            if (findIdx > 0)
                            {
                                catName = streetCat.Substring(0, findIdx);
                                streetName = streetCat.Replace(catName + ".", "").Trim();
                            }
                            else
                            {
                                findIdx = streetCat.IndexOf(' ');
                                if (findIdx > 0)
                                {
                                    catName = streetCat.Substring(0, findIdx);
                                    streetName = streetCat.Replace(catName, "").Trim();
                                }
                                else
                                {
                                    streetName = streetCat;
                                }
                            }

                            if (catName != string.Empty)
                            {
                                Dictionary<string, string> curRow = orgInstance.RefBookManagerInst.GetSprRowByName(catName, "HBSTREETCAT");
                                if (curRow != null && curRow.Keys.Count > 0)
                                {
                                    if (curRow.ContainsKey("CODE"))
                                        orgAdrRow.STREETCAT = Convert.ToDouble(curRow["CODE"]);
                                    if (curRow.ContainsKey("NAME"))
                                        orgAdrRow.STREETCATNAME = curRow["NAME"];
                                }
                            }
                            if (streetName != string.Empty)
                            {
                                Dictionary<string, string> curRow = orgInstance.RefBookManagerInst.GetSprRowByName(streetName, "HBSTREET");
                                // A street missing from the reference book is inserted into the
                                // table with the fixed id 29, using CODE -1 as a placeholder and
                                // the parsed name. The code returned by InsertRow is then used as
                                // if it had been found.
                                if (curRow == null || curRow.Keys.Count == 0)
                                {
                                    IRefBook refBookInstance = MELVILIAEnvironment.GetObject<IRefBook>();
                                    DataTable streetDT = refBookInstance.GetSprTableSchema(29);
                                    DataRow rowStreet = streetDT.NewRow();
                                    if (streetDT.Columns.Contains("CODE"))
                                        rowStreet["CODE"] = -1;
                                    if (streetDT.Columns.Contains("NAME"))
                                        rowStreet["NAME"] = streetName;
                                    streetDT.Rows.Add(rowStreet);
                                    long newCode = refBookInstance.InsertRow(29, streetDT, 0);
                                    curRow = new Dictionary<string, string>();
                                    curRow.Add("CODE", newCode.ToString());
                                    curRow.Add("NAME", streetName);
                                    streetDT.Dispose();
                                    streetDT = null;
                                }
                                if (curRow != null && curRow.Keys.Count > 0)
                                {
                                    if (curRow.ContainsKey("CODE"))
                                        orgAdrRow.STREET = Convert.ToDouble(curRow["CODE"]);
                                    if (curRow.ContainsKey("NAME"))
                                        orgAdrRow.STREETNAME = curRow["NAME"];
                                }
                            }
                        }
                        else if (i == 1)
                        {
                            string adrNum = arrAdres[i];
                            string bldNum = string.Empty;
                            string blStr = string.Empty;

                            int findIdx = adrNum.IndexOf('.');
                            int findIdx2 = adrNum.IndexOf('/');

                            // The building is read only when a dot follows the first character;
                            // the text after the dot is taken, and a slash splits number from
                            // letter. A part with no dot, such as " 22", leaves BUILDNUM
                            // unchanged.
                            if (findIdx > 0)
                            {
                                string num = adrNum.Substring(findIdx + 1, adrNum.Length - findIdx - 1);
                                if (findIdx2 > 0)
                                {
                                    string[] tokens = num.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                                    bldNum = tokens[0];
                                    if (tokens.Length > 1)
                                        blStr = tokens[1];
                                }
                                else
                                {
                                    bldNum = num;
                                }
                            }

                            if (bldNum != string.Empty)
                                orgAdrRow.BUILDNUM = bldNum.Trim();

                            if (blStr != string.Empty)
                                orgAdrRow.BUILDLETTER = blStr.Trim();
                        }
                        else if (i == 2 || i == 3)
                        {
                            string adrNum = arrAdres[i];
                            // A part containing "корп" (which also covers "корпус") sets the block
                            // number from the text after its first dot, and is not also read as an
                            // apartment.
                            if (adrNum.Contains("корп") || adrNum.Contains("корпус"))
                            {
                                string korpNum = string.Empty;
                                int findIdx = adrNum.IndexOf('.');
                                if (findIdx > 0)
                                {
                                    korpNum = adrNum.Substring(findIdx + 1, adrNum.Length - findIdx - 1);
                                    if (korpNum != string.Empty)
                                        orgAdrRow.CORPSNUM = korpNum;
                                }
                            }
                            else
                            {
                                string aprtNum = string.Empty;

                                int findIdx = adrNum.IndexOf('.');

                                // The apartment type markers are tested one after another, so when
                                // several are present the last match decides. The number is always
                                // the text after the first dot, whether or not a marker matched.
                                if (findIdx > 0)
                                {
                                    if (adrNum.Contains("оф."))
                                    {
                                        Dictionary<string, string> curRow = orgInstance.RefBookManagerInst.GetSprRowByName("офіс", "HBDMAINO_KVTYPE");
                                        if (curRow != null && curRow.Keys.Count > 0)
                                        {
                                            if (curRow.ContainsKey("CODE"))
                                                orgAdrRow.APARTTYPE = Convert.ToInt32(curRow["NUM"]);
                                            if (curRow.ContainsKey("NAME"))
                                                orgAdrRow.APARTTYPENAME = curRow["NAME"];
                                        }
                                    }

                                    if (adrNum.Contains("кв."))
                                    {
                                        Dictionary<string, string> curRow = orgInstance.RefBookManagerInst.GetSprRowByName("квартира", "HBDMAINO_KVTYPE");
                                        if (curRow != null && curRow.Keys.Count > 0)
                                        {
                                            if (curRow.ContainsKey("CODE"))
                                                orgAdrRow.APARTTYPE = Convert.ToInt32(curRow["NUM"]);
                                            if (curRow.ContainsKey("NAME"))
                                                orgAdrRow.APARTTYPENAME = curRow["NAME"];
                                        }
                                    }

                                    if (adrNum.Contains("к."))
                                    {
                                        Dictionary<string, string> curRow = orgInstance.RefBookManagerInst.GetSprRowByName("кімната", "HBDMAINO_KVTYPE");
                                        if (curRow != null && curRow.Keys.Count > 0)
                                        {
                                            if (curRow.ContainsKey("CODE"))
                                                orgAdrRow.APARTTYPE = Convert.ToInt32(curRow["NUM"]);
                                            if (curRow.ContainsKey("NAME"))
                                                orgAdrRow.APARTTYPENAME = curRow["NAME"];
                                        }
                                    }
                                    aprtNum = adrNum.Substring(findIdx + 1, adrNum.Length - findIdx - 1);
                                    if (aprtNum != string.Empty)
                                        orgAdrRow.APARTNUM = aprtNum.Trim();
                                }
                            }
                        }
                    }
                    // The full address text is rebuilt from the filled row, so it reflects every
                    // field set above.
                    orgAdrRow.FULLORGADR = ZvitClientInterface.Utils.GetAddress(orgAdrRow);
                }
                else if (signLevel == 0) //ФИО Директора
                {

                    if (orgRow.IsEDRPOUNull())
                        orgRow.EDRPOU = cert_info.EDRPOU;

                    StringBuilder leadFIO = GetFullNameFromCertif(cert_info);

                    orgRow.LEADFIO = leadFIO.ToString();
                    orgRow.LEADLASTNAME = cert_info.Surname;

                    if (!string.IsNullOrEmpty(cert_info.GivenName.Trim()))
                    {
                        string[] fio = cert_info.GivenName.Trim().Split(new char[] { ' ', '.' }, StringSplitOptions.RemoveEmptyEntries);
                        orgRow.LEADNAME = fio[0];
                        if (fio.Length > 1)
                            orgRow.LEADPATRONYM = fio[1];
                    }

                    orgRow.LEADINDTAX = cert_info.DRFO;
                    orgRow.LEADPOS = string.IsNullOrEmpty(cert_info.Title) ? "Керівник" : cert_info.Title;
                    if (!string.IsNullOrEmpty(cert_info.Tel))
                    {
                        //ограничим до размера
                        int maxLen = orgRow.Table.Columns["LEADTELW"].MaxLength;
                        // A column with a MaxLength keeps at most MaxLength-1 characters; for
                        // example, a limit of 20 cuts a 25-character phone number to 19. A
                        // MaxLength of 0 or less means no cut. The same number is used for both
                        // the work and home phone.
                        string ltel = maxLen > 0 && cert_info.Tel.Length > maxLen - 1 ? cert_info.Tel.Substring(0, maxLen - 1) : cert_info.Tel;
                        orgRow.LEADTELW = ltel;
                        orgRow.LEADTELH = ltel;

                    }
                }
                else if (signLevel == 1) //гл. бух
                {
                    if (orgRow.IsEDRPOUNull())
                        orgRow.EDRPOU = cert_info.EDRPOU;

                    StringBuilder leadFIO = GetFullNameFromCertif(cert_info);

                    orgRow.CHIEFACCFIO = leadFIO.ToString();
                    orgRow.CHIEFACCLASTNAME = cert_info.Surname;

                    if (!string.IsNullOrEmpty(cert_info.GivenName.Trim()))
                    {
                        string[] fio = cert_info.GivenName.Trim().Split(new char[] { ' ', '.' }, StringSplitOptions.RemoveEmptyEntries);
                        orgRow.CHIEFACCNAME = fio[0];
                        if (fio.Length > 1)
                            orgRow.CHIEFACCPATRONYM = fio[1];
                    }

                    orgRow.CHIEFACCINDTAX = cert_info.DRFO;
                    orgRow.CHIEFACCPOS = string.IsNullOrEmpty(cert_info.Title) ? "Головний бухгалтер" : cert_info.Title;
                    if (!string.IsNullOrEmpty(cert_info.Tel))
                    {
                        //ограничим до размера
                        int maxLen = orgRow.Table.Columns["CHIEFACCTELW"].MaxLength;
                        string ltel = maxLen > 0 && cert_info.Tel.Length > maxLen - 1 ? cert_info.Tel.Substring(0, maxLen - 1) : cert_info.Tel;
                        orgRow.CHIEFACCTELW = ltel;
                        orgRow.CHIEFACCTELH = ltel;
                    }
                }
            }
            return true;
        }



        /// <summary>
        /// Предыдущий лист.
        /// </summary>
        void ISheetSink.PreviousSheet()
        {
            // Going back discards this page's certificates in both certDS and the org table.
            // _FirstTime is not reset, so a later Activate of this instance does not rescan the
            // folder.
            if (previousSheet == null)
                return;

            certDS.Clear();
            orgInstance.CertTable.Clear();
            previousSheet.Activate(this.Parent as FormSheetMain);
        }

        /// <summary>
        /// Активизировать лист.
        /// </summary>
        void ISheetSink.Activate(FormSheetMain parent_form)
        {
            // Removes the first hosted page (any ISheetSink child that is not the UltraPanel) from
            // the parent form, so that only one page is shown at a time.
            foreach (Control item in parent_form.Controls)
            {
                if (item is Infragistics.Win.Misc.UltraPanel)
                    continue;

                if (item is ISheetSink)
                {
                    item.Parent = null;
                    break;
                }
            }

            this.Parent = parent_form;
            this.Dock = DockStyle.Fill;

            // Operations are switched off first. SetEnableNextAction switches them back on once
            // the certificate list is known.
            parent_form.SetEnableOperation(false, true);
            this.Show();

            // In internet mode the rows already in orgInstance.CertTable are shown. Otherwise
            // .cer, .crt and .jks files are collected from CertPath and all its subfolders.
            if (_loadFromInternet)
            {
                certDS.Merge( orgInstance.CertTable );
            }
            else
            {
                // Without a folder there is nothing to scan; only the Next state is refreshed, and
                // it stays off while the grid is empty.
                if (string.IsNullOrEmpty(orgInstance.CertPath))
                {
                    SetEnableNextAction();
                    return;
                }

                ZvitInterface.Utl.ZvitDirInfo dirInfo = new ZvitInterface.Utl.ZvitDirInfo(orgInstance.CertPath);

                List<FileInfo> fileList = new List<FileInfo>();
                fileList.AddRange(dirInfo.GetFiles("*.cer", SearchOption.AllDirectories));
                fileList.AddRange(dirInfo.GetFiles("*.crt", SearchOption.AllDirectories));
                fileList.AddRange(dirInfo.GetFiles("*.jks", SearchOption.AllDirectories));

                // Only the first activation loads files, which keeps user deletions when the page
                // is shown again.
                if( !_FirstTime )
                {
                    LoadCertFromFileList( fileList );
                    _FirstTime = true;
                }
            }

            SetEnableNextAction();
        }

        private void SetEnableNextAction()
        {
            // Without a parent form there is nothing to enable. Next is enabled only when the
            // filtered, visible list has at least one row.
            if (this.Parent == null)
                return;

            bool enb = (certBS.List.Count > 0);
            (this.Parent as FormSheetMain).SetEnableOperation(enb, true);
        }

        /// <summary>
        /// Reads each file whole. A .jks file is opened as a container and each certificate it
        /// holds is passed to SetNewCertRow separately; other files are passed as a single
        /// certificate. Rejected certificates are dropped without a message. An exception on any
        /// file stops the loop and shows its message, while rows added before it stay.
        /// </summary>
        private void LoadCertFromFileList(List<FileInfo> f_list)
        {
            try
            {
                int invalidEDRPOUCount = 0;
                StringBuilder errBuff = new StringBuilder();
                foreach (FileInfo item in f_list)
                {
                    byte[] cert_buff = File.ReadAllBytes(item.FullName);
                    if (Path.GetExtension(item.FullName).ToUpper() == ".JKS")
                    {
                        byte[][] jsonCertData = null;
                        if (UniCryptWrapper.GetCertsFromPBContainer(cert_buff, ref jsonCertData, true) == 0)
                        {
                            if (jsonCertData != null)
                            {
                                foreach (byte[] single in jsonCertData)
                                {
                                    if (SetNewCertRow(certDS.CERTIF, single, ref invalidEDRPOUCount) == false)
                                        continue;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (SetNewCertRow(certDS.CERTIF, cert_buff, ref invalidEDRPOUCount) == false)
                            continue;
                    }
                }
                if (errBuff.ToString().Length > 0)
                    FormTextPrm.CallFormTextPrmNoModal(errBuff.ToString(), "Виявлено помилки", "CertVerify");
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Decodes one certificate and adds it to the given table. It returns false, adding
        /// nothing, when decoding fails, when the verification call returns non-zero, when a row
        /// with the same SERIAL exists, or when Type is 5 and the issuer type is 0. Otherwise it
        /// adds a row and returns true.
        /// </summary>
        public static bool SetNewCertRow(CertDS.CERTIFDataTable CERTIF, byte[] cert_buff, ref int invalid_edrpou_count)
        {
            UAExtCertInfo cert_info = new UAExtCertInfo();
            if (UniCryptWrapper.UCL_Cert_GetExtStructB(cert_buff, ref cert_info) != 0)
                return false;

            //Проверка на корректность

            bool verifyStatus = false;
            // The row is rejected only when the verification call itself returns a non-zero code.
            int resultVerify = UniCryptWrapper.CertVerify(cert_buff, ref verifyStatus);

            if (resultVerify != 0) //ошибка при проверке
            {
                return false;
            }

            string keyID = cert_info.subjectKeyIdentifier;
            //Проверка на дубликацию
            DataRow[] oldCert = CERTIF.Select(string.Format("SERIAL='{0}'", keyID));
            if (oldCert != null && oldCert.Length != 0)
            {
                return false;
            }

            int certAcskType = UniCryptWrapper.GetCertACSK(cert_info.iUserSerialNumber);
            if (cert_info.Type == 5 && certAcskType == 0)
            {
                return false;
            }

            CertDS.CERTIFRow newRow = null;
            newRow = CERTIF.NewCERTIFRow();
            // The row is added to the table before its fields are filled, so the table holds it
            // even while those assignments run.
            newRow.CERTBLOCK = 0;

            CERTIF.AddCERTIFRow(newRow);

            newRow.SERIAL = cert_info.subjectKeyIdentifier;
            newRow.CERTDATA = cert_buff;
            newRow.DTFROM = cert_info.GetDateBeg;
            newRow.DTEND = cert_info.GetDateEnd;
            newRow.DTIMP = DateTime.Now.Date;
            newRow.EDRPOU = cert_info.EDRPOU;

            // Any bit of the mask 56 (8|16|32) sets FORCRYPT, and bit 128 sets FORSIGN. For
            // example, KeyUsage 192 gives 192&56 = 0, so FORCRYPT is 0, and 192&128 = 128, so
            // FORSIGN is 1.
            if (((int)cert_info.KeyUsage & 56) != 0)
            {
                newRow.FORCRYPT = 1;
            }
            else
            {
                newRow.FORCRYPT = 0;
            }
            if (((int)cert_info.KeyUsage & 128) != 0)
            {
                newRow.FORSIGN = 1;
            }
            else
            {
                newRow.FORSIGN = 0;
            }

            // An empty DRFO is replaced by the EDRPOU in both the row and cert_info. The DRFO ==
            // EDRPOU test below then assigns level 2 unless an earlier branch applies.
            if (string.IsNullOrEmpty(cert_info.DRFO))
            {
                newRow.DRFO = cert_info.EDRPOU;
                cert_info.DRFO = cert_info.EDRPOU;
            }
            else
                newRow.DRFO = cert_info.DRFO;

            StringBuilder builder = GetFullNameFromCertif(cert_info);
            newRow.ISNAME = builder.ToString();

            newRow.ISSUERNAME = cert_info.issuer;
            newRow.EMAIL = cert_info.Email;
            newRow.CERTTYPE = certAcskType;

            // Stays -1 when no branch below applies, which forces the user to pick a role before
            // NextSheet lets the wizard go on.
            newRow.SIGNLEVEL = -1;

            newRow.SN = cert_info.serialNumber;
            newRow.DEPT = !string.IsNullOrEmpty(cert_info.OrganizationalUnitName) && cert_info.OrganizationalUnitName.Length > 4 ? string.Empty : cert_info.OrganizationalUnitName;

            // For issuer types 0 and 9 the level comes directly from the certificate Type.
            // Otherwise a 9-character EDRPOU gives 0 when both given name and surname are present
            // and 2 when they are not. A DRFO equal to the EDRPOU also gives 2.
            if (certAcskType == 0 || certAcskType == 9) //це узгоджений сертифікат
            {
                newRow.SIGNLEVEL = cert_info.Type;
            }

            else if (!string.IsNullOrEmpty(cert_info.EDRPOU) && cert_info.EDRPOU.Length == 9)
            {
                if (!string.IsNullOrEmpty(cert_info.GivenName) && !string.IsNullOrEmpty(cert_info.Surname))
                    newRow.SIGNLEVEL = 0;
                else
                    newRow.SIGNLEVEL = 2;
            }
            else if (cert_info.DRFO == cert_info.EDRPOU)
            {
                newRow.SIGNLEVEL = 2;
            }
            else
            {
                newRow.SIGNLEVEL = -1;
            }

            // Both key location flags are stored as 0 or 1 shorts.
            newRow.ISKEYINDEVICE = (short)(cert_info.isKeyInDevice == 1 ? 1 : 0);
            newRow.ISSMARTID = (short)(cert_info.IsKeyOnSmartId ? 1 : 0);

            return true;
        }

        /// <summary>
        /// Returns "Surname GivenName" when both parts are present and the surname has no space. A
        /// surname containing a space is used on its own. When either part is missing, Name is
        /// used; for example, Surname "Surname" and GivenName "Given Middle" give "Surname Given
        /// Middle".
        /// </summary>
        private static StringBuilder GetFullNameFromCertif( UAExtCertInfo cert_info )
        {
            StringBuilder builder = new StringBuilder();
            if( !string.IsNullOrEmpty( cert_info.Surname ) && !string.IsNullOrEmpty( cert_info.GivenName ) )
            {
                if (!cert_info.Surname.Contains(" "))
                {
                    builder.Append(cert_info.Surname);
                    builder.Append(" ");
                    builder.Append(cert_info.GivenName);
                }
                else //В случае, когда фамилия уже содержит полное ФИО
                    builder.Append(cert_info.Surname);

                
            }
            else
            {
                builder.Append( cert_info.Name );
            }
            return builder;
        }
        #endregion

        /// <summary>
        /// The selected rows are deleted after the control's own confirmation; Delete(false)
        /// suppresses the grid's own prompt. The first remaining row becomes active, and Next is
        /// re-evaluated because the list may now be empty.
        /// </summary>
        private void ultraBtDelCert_Click(object sender, EventArgs e)
        {
            object[] rowList = GridController.GetSelectedRows(ultraGridCert, false);
            if (rowList == null || rowList.Length == 0)
                return;
            if (MsgBox.Show("Ви дійсно бажаєте видалити запис(и)?", Client.Globals.PrgName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                foreach (object item in rowList)
                {
                    ((UltraGridRow)item).Delete(false);
                }
                if (ultraGridCert.Rows.Count > 0)
                {
                    ultraGridCert.ActiveRow = ultraGridCert.Rows[0];
                }
                SetEnableNextAction();
            }
        }

        /// <summary>
        /// Several files can be chosen at once. On cancel the list stays empty, so loading adds
        /// nothing, and only the Next state is refreshed.
        /// </summary>
        private void ultraBtAddCert_Click(object sender, EventArgs e)
        {
            OpenFileDialog file_dialog = new OpenFileDialog();
            file_dialog.Filter = "Файли сертифікатів (*.crt;*.cer;*.jks)|*.crt;*.cer;*.jks";
            file_dialog.FilterIndex = 2;
            file_dialog.Multiselect = true;
            file_dialog.DereferenceLinks = true;
            List<FileInfo> fileList = new List<FileInfo>();

            if (file_dialog.ShowDialog() == DialogResult.OK)
            {
                foreach (string fileName in file_dialog.FileNames)
                {
                    fileList.Add(new FileInfo(fileName));
                }
            }
            LoadCertFromFileList(fileList);
            SetEnableNextAction();
        }


        #region ISheetSinkProvider Members

        ISheetSink ISheetSinkProvider.PreviousSheet
        {
            get { return previousSheet; }
        }

        #endregion

        /// <summary>
        /// Drops the references to the previous page and the org instance, then disposes this
        /// control.
        /// </summary>
        public void ReleaseResource()
        {
            previousSheet = null;
            orgInstance = null;
            this.Dispose();
        }

        /// <summary>
        /// Colours a row as an error when its DTEND is today or earlier. It also fills CERTAPP from
        /// the usage flags, where a null flag counts as set. For example, FORSIGN 1 and FORCRYPT 0
        /// give "Підписання", both null give "Універсальний", and both 0 leave CERTAPP unchanged.
        /// </summary>
        private void ultraGridCert_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow row = e.Row;

            object dte = row.Cells["DTEND"].Value;
            if (dte != null && dte != DBNull.Value)
            {
                DateTime dt = Convert.ToDateTime(dte);
                if (dt <= DateTime.Today)
                {
                    row.Appearance.ForeColor = ZvitColors.RecError;
                }
            }


            bool forSign = row.Cells["FORSIGN"].Value == DBNull.Value || Convert.ToInt16(row.Cells["FORSIGN"].Value) == 1;
            bool forCrypt = row.Cells["FORCRYPT"].Value == DBNull.Value || Convert.ToInt16(row.Cells["FORCRYPT"].Value) == 1;

            if (forCrypt && forSign)
                row.Cells["CERTAPP"].Value = "Універсальний";
            else if (forCrypt)
                row.Cells["CERTAPP"].Value = "Шифрування";
            else if (forSign)
                row.Cells["CERTAPP"].Value = "Підписання";
            
        }

        /// <summary>
        /// Keeps the delete button usable only while the visible list has rows.
        /// </summary>
        private void certBS_ListChanged(object sender, ListChangedEventArgs e)
        {
            ultraBtDelCert.Enabled = certBS.List.Count == 0 ? false : true;
        }

        /// <summary>
        /// Освобождение ресурсов.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, then lets the base class
            // release the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. The SIGNLEVEL column is edited through ultraDropDown with a default of
        /// -1, and the dropdown's rows map levels -1, 0, 1, 2, 3 and 7 to their display names. The
        /// grid is bound to certBS, and the InitializeRow, ListChanged and button Click handlers
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWOCertLoadFromDisc));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CERTIF", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SERIAL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISSUERTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISSUERNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DTFROM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DTEND");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DTIMP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMAIL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DISABLED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CERTDATA");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID_ORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CERTTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGNLEVEL", -1, "ultraDropDown");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODUSER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CERTBLOCK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CERTINFO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DRFO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEPT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISGOV");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORSIGN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORCRYPT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NEEDSEND");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISKEYINDEVICE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISSMARTID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USEDCRT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGNLEVELFORMATED", 0, "ultraDropDown");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CERTAPP", 1);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGNLEVEL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIGNNAME", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SIGNLEVEL");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SIGNNAME");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.certBS = new System.Windows.Forms.BindingSource(this.components);
            this.certDS = new ZvitData.CertDS();
            this.ultraGridCert = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDropDown = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.ultraDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraBtAddCert = new DevExpress.XtraEditors.SimpleButton();
            this.ultraBtDelCert = new DevExpress.XtraEditors.SimpleButton();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.hpCertQry = new System.Windows.Forms.HelpProvider();
            this.panelCertView = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.certBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.certDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridCert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDropDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.panelCertView.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            this.hpCertQry.SetShowHelp(this.ultraLabel5, ((bool)(resources.GetObject("ultraLabel5.ShowHelp"))));
            // 
            // certBS
            // 
            this.certBS.DataMember = "CERTIF";
            this.certBS.DataSource = this.certDS;
            this.certBS.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.certBS_ListChanged);
            // 
            // certDS
            // 
            this.certDS.DataSetName = "CertDS";
            this.certDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraGridCert
            // 
            resources.ApplyResources(this.ultraGridCert, "ultraGridCert");
            this.ultraGridCert.DataSource = this.certBS;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGridCert.DisplayLayout.Appearance = appearance1;
            ultraGridColumn27.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn27.Header.VisiblePosition = 0;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn28.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn28.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn28.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn28.Header.VisiblePosition = 3;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn29.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn29.Header.VisiblePosition = 10;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn30.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn30.Header.VisiblePosition = 11;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn31.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn31.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn31.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            resources.ApplyResources(ultraGridColumn31.Header, "ultraGridColumn31.Header");
            ultraGridColumn31.Header.VisiblePosition = 5;
            ultraGridColumn31.Width = 201;
            ultraGridColumn31.ForceApplyResources = "Header";
            ultraGridColumn32.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn32.Header.VisiblePosition = 12;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn33.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn33.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn33.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            resources.ApplyResources(ultraGridColumn33.Header, "ultraGridColumn33.Header");
            ultraGridColumn33.Header.VisiblePosition = 6;
            ultraGridColumn33.Width = 78;
            ultraGridColumn33.ForceApplyResources = "Header";
            ultraGridColumn34.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn34.Header.VisiblePosition = 13;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn35.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn35.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn35.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            ultraGridColumn35.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            resources.ApplyResources(ultraGridColumn35.Header, "ultraGridColumn35.Header");
            ultraGridColumn35.Header.VisiblePosition = 7;
            ultraGridColumn35.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            ultraGridColumn35.Width = 144;
            ultraGridColumn35.ForceApplyResources = "Header";
            ultraGridColumn36.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn36.Header.VisiblePosition = 14;
            ultraGridColumn36.Hidden = true;
            ultraGridColumn37.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn37.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn37.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn37.Header.VisiblePosition = 8;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn38.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn38.Header.VisiblePosition = 15;
            ultraGridColumn38.Hidden = true;
            ultraGridColumn39.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn39.Header.VisiblePosition = 16;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn40.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn40.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn40.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            resources.ApplyResources(ultraGridColumn40.Header, "ultraGridColumn40.Header");
            ultraGridColumn40.Header.VisiblePosition = 1;
            ultraGridColumn40.Width = 77;
            ultraGridColumn40.ForceApplyResources = "Header";
            ultraGridColumn41.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn41.Header.VisiblePosition = 17;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn42.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn42.Header.VisiblePosition = 18;
            ultraGridColumn42.Hidden = true;
            ultraGridColumn43.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn43.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn43.DefaultCellValue = "-1";
            resources.ApplyResources(ultraGridColumn43.Header, "ultraGridColumn43.Header");
            ultraGridColumn43.Header.VisiblePosition = 28;
            ultraGridColumn43.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            ultraGridColumn43.Width = 121;
            ultraGridColumn43.ForceApplyResources = "Header";
            ultraGridColumn44.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn44.Header.VisiblePosition = 19;
            ultraGridColumn44.Hidden = true;
            ultraGridColumn45.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn45.Header.VisiblePosition = 20;
            ultraGridColumn45.Hidden = true;
            ultraGridColumn46.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn46.Header.VisiblePosition = 21;
            ultraGridColumn46.Hidden = true;
            ultraGridColumn47.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn47.Header.VisiblePosition = 22;
            ultraGridColumn47.Hidden = true;
            ultraGridColumn48.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn48.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn48.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            resources.ApplyResources(ultraGridColumn48.Header, "ultraGridColumn48.Header");
            ultraGridColumn48.Header.VisiblePosition = 4;
            ultraGridColumn48.Width = 112;
            ultraGridColumn48.ForceApplyResources = "Header";
            ultraGridColumn49.Header.VisiblePosition = 23;
            ultraGridColumn49.Hidden = true;
            ultraGridColumn49.Width = 77;
            resources.ApplyResources(ultraGridColumn50.Header, "ultraGridColumn50.Header");
            ultraGridColumn50.Header.VisiblePosition = 2;
            ultraGridColumn50.Width = 57;
            ultraGridColumn50.ForceApplyResources = "Header";
            ultraGridColumn51.Header.VisiblePosition = 24;
            ultraGridColumn51.Hidden = true;
            ultraGridColumn51.Width = 54;
            ultraGridColumn52.Header.VisiblePosition = 25;
            ultraGridColumn52.Hidden = true;
            ultraGridColumn52.Width = 60;
            ultraGridColumn53.Header.VisiblePosition = 26;
            ultraGridColumn53.Hidden = true;
            ultraGridColumn53.Width = 74;
            ultraGridColumn54.Header.VisiblePosition = 27;
            ultraGridColumn54.Hidden = true;
            ultraGridColumn54.Width = 76;
            ultraGridColumn55.Header.VisiblePosition = 29;
            ultraGridColumn55.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn56.Header.VisiblePosition = 30;
            ultraGridColumn56.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn57.Header.VisiblePosition = 32;
            ultraGridColumn57.Hidden = true;
            ultraGridColumn58.Header.VisiblePosition = 33;
            ultraGridColumn58.Hidden = true;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn2.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn2.Header.VisiblePosition = 9;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            ultraGridColumn2.SupportDataErrorInfo = Infragistics.Win.DefaultableBoolean.True;
            resources.ApplyResources(ultraGridColumn3.Header, "ultraGridColumn3.Header");
            ultraGridColumn3.Header.VisiblePosition = 31;
            ultraGridColumn3.Width = 116;
            ultraGridColumn3.ForceApplyResources = "Header";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn58,
            ultraGridColumn2,
            ultraGridColumn3});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGridCert.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridCert.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridCert.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridCert.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridCert.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraGridCert.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridCert.DisplayLayout.GroupByBox.Hidden = true;
            this.ultraGridCert.DisplayLayout.GroupByBox.Prompt = resources.GetString("ultraGridCert.DisplayLayout.GroupByBox.Prompt");
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridCert.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraGridCert.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridCert.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGridCert.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGridCert.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraGridCert.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridCert.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridCert.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGridCert.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGridCert.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraGridCert.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGridCert.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridCert.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            resources.ApplyResources(appearance10, "appearance10");
            this.ultraGridCert.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraGridCert.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridCert.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ultraGridCert.DisplayLayout.Override.RowAppearance = appearance11;
            this.ultraGridCert.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGridCert.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ultraGridCert.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridCert.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridCert.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGridCert.Name = "ultraGridCert";
            this.hpCertQry.SetShowHelp(this.ultraGridCert, ((bool)(resources.GetObject("ultraGridCert.ShowHelp"))));
            this.ultraGridCert.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            this.ultraGridCert.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGridCert_InitializeRow);
            // 
            // ultraDropDown
            // 
            this.ultraDropDown.DataMember = "Band 0";
            this.ultraDropDown.DataSource = this.ultraDataSource;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraDropDown.DisplayLayout.Appearance = appearance13;
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridColumn59.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn59.Header.Enabled = false;
            ultraGridColumn59.Header.VisiblePosition = 0;
            ultraGridColumn59.Hidden = true;
            ultraGridColumn60.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn60.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn60.Header.Enabled = false;
            ultraGridColumn60.Header.VisiblePosition = 1;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn59,
            ultraGridColumn60});
            ultraGridBand2.Header.Caption = resources.GetString("resource.Caption");
            ultraGridBand2.Header.Enabled = false;
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            this.ultraDropDown.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ultraDropDown.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraDropDown.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDropDown.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraDropDown.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.ultraDropDown.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraDropDown.DisplayLayout.GroupByBox.Hidden = true;
            this.ultraDropDown.DisplayLayout.GroupByBox.Prompt = resources.GetString("ultraDropDown.DisplayLayout.GroupByBox.Prompt");
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraDropDown.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.ultraDropDown.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraDropDown.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraDropDown.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraDropDown.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.ultraDropDown.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraDropDown.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraDropDown.DisplayLayout.Override.CellAppearance = appearance20;
            this.ultraDropDown.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraDropDown.DisplayLayout.Override.CellPadding = 0;
            this.ultraDropDown.DisplayLayout.Override.ColumnSizingArea = Infragistics.Win.UltraWinGrid.ColumnSizingArea.EntireColumn;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraDropDown.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            resources.ApplyResources(appearance22, "appearance22");
            this.ultraDropDown.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.ultraDropDown.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraDropDown.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.ultraDropDown.DisplayLayout.Override.RowAppearance = appearance23;
            this.ultraDropDown.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraDropDown.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.ultraDropDown.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraDropDown.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraDropDown.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraDropDown.DisplayMember = "SIGNNAME";
            resources.ApplyResources(this.ultraDropDown, "ultraDropDown");
            this.ultraDropDown.Name = "ultraDropDown";
            this.hpCertQry.SetShowHelp(this.ultraDropDown, ((bool)(resources.GetObject("ultraDropDown.ShowHelp"))));
            this.ultraDropDown.ValueMember = "SIGNLEVEL";
            // 
            // ultraDataSource
            // 
            ultraDataColumn1.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
            ultraDataColumn1.DataType = typeof(int);
            ultraDataColumn2.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            this.ultraDataSource.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "SIGNLEVEL",
                        -1,
                        "SIGNNAME",
                        "Не визначено"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "SIGNLEVEL",
                        0,
                        "SIGNNAME",
                        "Директор"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "SIGNLEVEL",
                        1,
                        "SIGNNAME",
                        "Бухгалтер"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "SIGNLEVEL",
                        2,
                        "SIGNNAME",
                        "Печатка"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "SIGNLEVEL",
                        3,
                        "SIGNNAME",
                        "Співробітник"}),
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "SIGNLEVEL",
                        7,
                        "SIGNNAME",
                        "Фізична особа"})});
            // 
            // ultraBtAddCert
            // 
            this.ultraBtAddCert.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ultraBtAddCert.Appearance.Font")));
            this.ultraBtAddCert.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ultraBtAddCert, "ultraBtAddCert");
            this.ultraBtAddCert.Name = "ultraBtAddCert";
            this.ultraBtAddCert.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.hpCertQry.SetShowHelp(this.ultraBtAddCert, ((bool)(resources.GetObject("ultraBtAddCert.ShowHelp"))));
            this.ultraBtAddCert.Click += new System.EventHandler(this.ultraBtAddCert_Click);
            // 
            // ultraBtDelCert
            // 
            this.ultraBtDelCert.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ultraBtDelCert.Appearance.Font")));
            this.ultraBtDelCert.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ultraBtDelCert, "ultraBtDelCert");
            this.ultraBtDelCert.Name = "ultraBtDelCert";
            this.ultraBtDelCert.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.hpCertQry.SetShowHelp(this.ultraBtDelCert, ((bool)(resources.GetObject("ultraBtDelCert.ShowHelp"))));
            this.ultraBtDelCert.Click += new System.EventHandler(this.ultraBtDelCert_Click);
            // 
            // ultraPanel1
            // 
            appearance25.BackColor = System.Drawing.Color.White;
            this.ultraPanel1.Appearance = appearance25;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.hpCertQry.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            this.hpCertQry.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
            // 
            // ultraLabel1
            // 
            appearance26.BackColor = System.Drawing.Color.White;
            appearance26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.ultraLabel1.Appearance = appearance26;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.hpCertQry.SetShowHelp(this.ultraLabel1, ((bool)(resources.GetObject("ultraLabel1.ShowHelp"))));
            // 
            // hpCertQry
            // 
            resources.ApplyResources(this.hpCertQry, "hpCertQry");
            // 
            // panelCertView
            // 
            this.panelCertView.Controls.Add(this.ultraBtDelCert);
            this.panelCertView.Controls.Add(this.ultraGridCert);
            this.panelCertView.Controls.Add(this.ultraBtAddCert);
            resources.ApplyResources(this.panelCertView, "panelCertView");
            this.panelCertView.Name = "panelCertView";
            // 
            // UCWOCertLoadFromDisc
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.panelCertView);
            this.Controls.Add(this.ultraDropDown);
            this.Name = "UCWOCertLoadFromDisc";
            this.hpCertQry.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.certBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.certDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridCert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDropDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.panelCertView.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
