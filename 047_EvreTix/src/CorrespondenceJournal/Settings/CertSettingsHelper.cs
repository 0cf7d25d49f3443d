using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using static ZvitData.CertDS;
using EvreTix.Doc;
using EvreTix.Properties;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitInterface.UniCrypt;
using ZvitInterface.Utl;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using CertDS = ZvitData.CertDS;

namespace EvreTix.CorrespondenceJournal.Settings
{
    /// <summary>
    /// Отвечает за дополнительных действия при попытки подписания или отправки на подписание документа
    /// </summary>
    public class CertSettingsHelper
    {
        /// <summary>
        /// Список подсистем, которые будут обрабатываться
        /// </summary>
        private Dictionary<LogEnum, List<ZFormPartSubSys>> _ProcessingItems;
        /// <summary>
        /// Успешно ли выполнена инициализация
        /// </summary>
        public bool InitRes { get; set; }
        /// <summary>
        /// Содержит ли список стадий подписания несколько сертификатов
        /// </summary>
        public bool NeedQueryChoise { get; set; }
        /// <summary>
        /// Выбранные текущим пользователем сертификаты для стадий подписания
        /// </summary>
        public CERTIFDataTable CertifVar
        {
            get { return _CertifVar; }
        }
        /// <summary>
        /// Количество подписей в последнем комплекте для подсистемы
        /// </summary>
        public Dictionary<ZFormPartSubSys, int> LastSignsInCmpl
        {
            get { return _LastSignsInCmpl; }
            set { _LastSignsInCmpl = value; }
        }
        /// <summary>
        /// Словарь уникальных подписантов
        /// </summary>
        private Dictionary<CheckedSigner, bool> _UniqueSigners;
        /// <summary>
        /// Все сертификаты подписантов
        /// </summary>
        private CERTIFDataTable _CertifAll;
        /// <summary>
        /// Результирующий набор выбранных сертификатов
        /// </summary>
        private CERTIFDataTable _CertifVar;
        /// <summary>
        /// Выбранные пользователями сертификаты
        /// </summary>
        private List<long> _UserSelectedCerts;

        /// <summary>
        /// Стадии подписания, описывают подписанта и его состояние в подписании
        /// </summary>
        private List<SubSysSignStage> _SignStages = new List<SubSysSignStage>();

        /// <summary>
        /// Количество подписей в последнем комплекте
        /// для подсистемы, ключ - тип подсистемы
        /// ЕСЛИ в ней есть подписи, которых не должно быть, то их быть не должно при отправке документа на подпись.
        /// </summary>
        private Dictionary<ZFormPartSubSys, int> _LastSignsInCmpl;

        /// <summary>
        /// Конструктор с заполнением списка процессов автопроцессинга и информацией о подписавших документы, чтобы избежать дублирования диалогов
        /// </summary>
        /// <param name="autoprocItems"> Список подсистем, документы которых будут подписаны в течение выполнения процесса </param>
        /// <param name="lastSignsInCmpl"> Количество подписей в последнем комплекте, выбранном пользователем для отправки на подпись </param>
        public CertSettingsHelper(Dictionary<LogEnum, List<ZFormPartSubSys>> autoprocItems, Dictionary<ZFormPartSubSys, int> lastSignsInCmpl)
        {
            // An empty map ends construction here with InitRes true and _CertifAll left null,
            // which Check later reads as "nothing to sign, succeed".
            _ProcessingItems = autoprocItems;
            if (_ProcessingItems.Count == 0)
            {
                InitRes = true;
                return;
            }

            // Init calls TryGetValue on this map, so it must not be null when there is anything to
            // process.
            _LastSignsInCmpl = lastSignsInCmpl;
            InitRes = Init();
        }

        #region Методы проверки
        /// <summary>
        /// Инициализация
        /// </summary>
        /// <returns></returns>
        private bool Init()
        {
            // Each Init call rebuilds the signer and selection collections from scratch.
            _UniqueSigners = new Dictionary<CheckedSigner, bool>();
            _UserSelectedCerts = new List<long>();
            Dictionary<ZFormPartSubSys, SignInfo[]> subSysTypesFromDB = new Dictionary<ZFormPartSubSys, SignInfo[]>();
            IRTFSignSettings rtfSignSettings = ObjHelper.SignSettings;
            rtfSignSettings = MELVILIAEnvironment.GetObject<IRTFSignSettings>();
            foreach (KeyValuePair<LogEnum, List<ZFormPartSubSys>> varKeyValuePair in _ProcessingItems)
                foreach (ZFormPartSubSys zFormPartSubSys in varKeyValuePair.Value)
            {
                    // A subsystem listed under several log kinds is read once; the route of the
                    // first log kind that lists it wins.
                    if (!subSysTypesFromDB.ContainsKey(zFormPartSubSys))
                    {
                        // Log kinds other than the two below fall back to the incoming route.
                        RTFDocRoute route = RTFDocRoute.Incoming;
                        switch (varKeyValuePair.Key)
                        {
                            case LogEnum.SendingDocSend:
                                route = RTFDocRoute.Outgoing;
                                break;
                            case LogEnum.InnerDocSend:
                                route = RTFDocRoute.Internal;
                                break;
                        }
                        //Выбранные в инициализации сертификаты
                        SignInfo[] settingsItems = rtfSignSettings.GetDocSignSettingsForAutoProc(Globals.CurrentFirm, zFormPartSubSys, route);
                        // A subsystem with no sign settings stops the whole initialisation with an
                        // error, so the helper is never half-built for it.
                        if (settingsItems == null || settingsItems.Length == 0)
                        {
                            //Нет документов на подпись
                            MsgBox.Show(string.Format(Resources.CmplEmpty, DocSignHelper.GetSignCmplName(zFormPartSubSys)), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        subSysTypesFromDB.Add(zFormPartSubSys, settingsItems);
                        int countItemsInCmpl = 0;
                        // A missing key leaves lastSignsInCmpl at 0, which turns off the tail-only
                        // filter below.
                        _LastSignsInCmpl.TryGetValue(zFormPartSubSys, out int lastSignsInCmpl);
                        foreach (SignInfo settingsItem in settingsItems)
                        {
                            // True when the item has settings and the auto flag matching its state
                            // is off: AutoVisa for ApplyForProj items, AutoSign for all other
                            // states.
                            bool setAutoSign = settingsItem.SettingsItem != null && ((!settingsItem.SettingsItem.AutoVisa && (settingsItem.SignState == DocSignState.ApplyForProj)) ||
                                (!settingsItem.SettingsItem.AutoSign && !(settingsItem.SignState == DocSignState.ApplyForProj)));
                            // When lastSignsInCmpl is positive, only the last lastSignsInCmpl
                            // items are kept. For 5 items and lastSignsInCmpl 2, the remaining
                            // counts are 5, 4 and 3, all above 2, so items 0 to 2 are skipped and
                            // items 3 and 4 become stages. The counter still rises for a skipped
                            // item, so SignNum stays the item's position in the settings array.
                            if (((lastSignsInCmpl > 0 && settingsItems.Length - countItemsInCmpl > lastSignsInCmpl) || settingsItem.SendEmail) | setAutoSign)
                            {
                                countItemsInCmpl++;
                                continue;
                            }
                            string[] signers = settingsItem.Signers;
                            //NOTE: Получить информацию о выбранных сертификатах -
                            //NOTE: Необходимо только для информации о подписантах для Хозяйственного журнала и входящих документов
                            //NOTE: для исходящих документов при первой стадии подписания должен быть указан оригинал
                            if (signers == null)
                            {
                                // Only reached when the settings give no explicit signers; the
                                // signer codes are then taken from the organisation certificates
                                // that fit this item.
                                CertDS.CERTIFDataTable certTable = DocSigner.GetOrgCertBySignInfo(settingsItem, true, CertAppointment.Sign, Globals.CurrentFirmEDRPOU);
                                List<string> signerList = new List<string>();
                                if (((certTable != null)))
                                {
                                    foreach (CERTIFRow certRow in certTable)
                                    {
                                        // A certificate without DRFO is identified by its EDRPOU
                                        // instead.
                                        string data = certRow.IsDRFONull() ? certRow.EDRPOU : certRow.DRFO;
                                        // BinarySearch is only valid on a sorted list, so the list
                                        // is re-sorted after each add; together they keep the
                                        // codes unique and ordered.
                                        if (signerList.BinarySearch(data) < 0)
                                        {
                                            signerList.Add(data);
                                            signerList.Sort();
                                        }
                                    }
                                }
                                signers = signerList.ToArray();
                            }

                            if (signers != null)
                            {
                                foreach (string signerDrfo in signers)
                                {
                                    // Empty signer codes give no stage and no entry in the signer
                                    // map.
                                    if (string.IsNullOrEmpty(signerDrfo))
                                        continue;
                                    CheckedSigner checkedSigner = new CheckedSigner { SignState = settingsItem.SignState, Drfo = signerDrfo };
                                    if (!_UniqueSigners.ContainsKey(checkedSigner))
                                    {
                                        _UniqueSigners.Add(checkedSigner, false);
                                    }

                                    // One stage per signer. Several signers under the same SignNum
                                    // are alternatives for one position in the set, and Check
                                    // accepts the position if any one of them has a loaded key.
                                    _SignStages.Add(new SubSysSignStage
                                    {
                                        SubSys = zFormPartSubSys,
                                        SignNum = countItemsInCmpl,
                                        SignerDrfo = signerDrfo,
                                        SignState = settingsItem.SignState,
                                        SettingsName = settingsItem.SettingsItem?.Name
                                    });
                                }
                            }

                            countItemsInCmpl++;
                        }
                    }
            }

            _CertifAll = ObjHelper.GetCert.GetCertForSigners(Globals.CurrentFirmEDRPOU, _UniqueSigners, CertAppointment.Sign);
            //Remove sign stages without certs
            for (int i = _SignStages.Count - 1; _CertifAll != null && i >= 0; i--)
            {
                SubSysSignStage subSysSignStage = _SignStages[i];
                bool needLookForCert = false;
                // Single quotes are doubled so the code can sit inside a quoted literal of a
                // DataTable.Select filter.
                string escapedDrfo = subSysSignStage.SignerDrfo.Replace("'", "''");
                // Ordinary stages need a certificate with exactly their own sign level.
                if (subSysSignStage.SignState != DocSignState.ComliteFromCompl && subSysSignStage.SignState != DocSignState.ApplyForProj)
                {
                    if (_CertifAll.Select(string.Format("DRFO = '{0}' AND SIGNLEVEL = {1}", escapedDrfo, (int)subSysSignStage.SignState)).Length == 0)
                    {
                        needLookForCert = true;
                    }
                }
                else
                {
                    // ComliteFromCompl and ApplyForProj stages accept a certificate of any of
                    // these three levels.
                    if (_CertifAll.Select(string.Format("DRFO = '{0}' AND SIGNLEVEL in ( {1}, {2}, {3} )",
                        escapedDrfo, (int)DocSignState.Comliting, (int)DocSignState.Comlite, (int)DocSignState.ComlitingFromCompl)).Length == 0)
                    {
                        needLookForCert = true;
                    }
                }
                if (needLookForCert)
                {
                    // A stage with no fitting certificate is dropped, together with every earlier
                    // stage that has the same state and signer.
                    _SignStages.RemoveAt(i);
                    for (int j = i - 1; j >= 0; j--)
                        if (_SignStages[j].SignState == subSysSignStage.SignState && string.Compare(_SignStages[j].SignerDrfo, subSysSignStage.SignerDrfo, StringComparison.Ordinal) == 0)
                        {
                            _SignStages.RemoveAt(j);
                            // Removing an earlier entry shifts the indices, so the scan restarts
                            // from the new end of the list.
                            i = _SignStages.Count - 1;
                        }
                }

            }

            _CertifVar = new CERTIFDataTable();
            Dictionary<string, List<DataRow>> tmp = new Dictionary<string, List<DataRow>>();
            // With no certificates at all initialisation fails, and Check will report every stage
            // as unselected.
            if (_CertifAll == null ||
                 _CertifAll.Count == 0)
            {
                //Нет сертификатов
                return false;
            }
            foreach (CERTIFRow row in _CertifAll)
            {
                DocSignState signState = (DocSignState)row.SIGNLEVEL;
                string signerDrfo = row.DRFO; 
                foreach (SubSysSignStage subSysSignStage in _SignStages)
                {
                    //Подписант по степени подписания и ДРФО пользователя
                    if (subSysSignStage.SignState == signState || 
                        ((subSysSignStage.SignState == DocSignState.ComliteFromCompl || subSysSignStage.SignState == DocSignState.ApplyForProj)
                        && (signState == DocSignState.Comliting || (int)signState == 0 || signState == DocSignState.ComlitingFromCompl       
                    )))
                    {
                        // Candidates are grouped per set position and subsystem. For example,
                        // position 1 of one subsystem gets its own list of fitting certificates.
                        string key = subSysSignStage.SignNum + "@" + subSysSignStage.SubSys;
                        if (!tmp.TryGetValue(key, out List<DataRow> rowList))
                        {
                            rowList = new List<DataRow>();
                            tmp.Add(key, rowList);
                        }

                        rowList.Add(row);
                    }
                }
            }

            foreach (List<DataRow> dataRows in tmp.Values)
            {
                // A position with one fitting certificate needs no choice. Only positions with two
                // or more candidates put their certificates into _CertifVar and _UserSelectedCerts
                // and ask for a choice.
                if (dataRows.Count > 1)
                {
                    foreach (DataRow dataRow in dataRows)
                    {
                        long certCode = Convert.ToInt64(dataRow["CODE"]);
                        _UserSelectedCerts.Add(certCode);
                        // The same certificate can fit several positions; it is imported into
                        // _CertifVar once.
                        if (_CertifVar.Select(string.Format("CODE={0}", certCode)).Length == 0)
                            _CertifVar.ImportRow(dataRow);
                    }

                    NeedQueryChoise = true;
                }
            }

            return true;
        }

        /// <summary>
        /// Класс, описывающий стадию подписания по типу документа, описанный в этой стадии документ единого комплекта подписей помечается
        /// определенным типом подсистемы.
        /// </summary>
        private class SubSysSignStage
        {
            /// <summary>
            /// Номер условного комплекта подписей, ели подписи идут друг за другом, то в терминологии они - один комплект подписей
            /// </summary>
            public int SignNum;
            /// <summary>
            /// Тип подсистемы документа
            /// </summary>
            public ZFormPartSubSys SubSys;
            /// <summary>
            /// Состояния выполнения подписания при окончании комплекта
            /// </summary>
            public DocSignState SignState;
            /// <summary>
            /// ДРФО подписанта
            /// </summary>
            public string SignerDrfo;
            /// <summary>
            /// Имя документа
            /// </summary>
            public string SettingsName;
        }
        #endregion
        #region Методы подписания
        /// <summary>
        /// Метод подписания уже созданного документа
        /// </summary>
        /// <param name="checkedCertificates">
        /// Список выбранных сертификатов, если не null и не пуст, то используются только эти сертификаты,
        /// если null то выбор сертификатов осуществляется стандартным образом
        /// </param>
        /// <returns></returns>
        public bool Check(List<long> checkedCertificates)
        {
            //Признак что класс был создан, но стадий подписания нет, например когда отправляется на подпись один документ Единого комплекта подписей,
            //но его подписантов нет в списке тех, кто будет подписывать документ ЕКП в этом процессе                
            if (_CertifAll == null && InitRes)
                return true;

            //Список стадий без выбранных сертификатов
            ZFormPartSubSysSignStageList notCompleteStageList = new ZFormPartSubSysSignStageList();
            // The stages are copied, so removals during the check leave _SignStages intact for the
            // key check at the end.
            notCompleteStageList.AddRange(_SignStages);
            List<SignComplectItem> checkCertificateSigners = new List<SignComplectItem>();
            List<CERTIFRow> checkedRows = new List<CERTIFRow>();
            foreach (CERTIFRow row in _CertifAll)
            {
                // A certificate counts when it never needed a choice, when no choice list was
                // given, or when the user chose it.
                if (!_UserSelectedCerts.Contains(row.CODE) || checkedCertificates == null || checkedCertificates.Contains(row.CODE))
                {
                    DocSignState signState = (DocSignState)row.SIGNLEVEL;
                    string signerDrfo = row.DRFO;
                    // Removing a stage clears its whole position, so one certificate satisfies
                    // every alternative signer of that position.
                    notCompleteStageList.RemoveItems(signState, signerDrfo);
                    checkedRows.Add(row);
                }
            }
            //Если остались не выбранные сертификаты, то сообщить об этом, и не подписывать
            if (notCompleteStageList.Count > 0 || checkedRows.Count == 0)
            {
                StringBuilder message = new StringBuilder("Не обрано необхідні сертифікати для підписання наступних типів документів:\n");
                // Set names and custom setting names are each listed once, however many stages
                // share them.
                List<string> signCmplNameAdded = new List<string>();
                StringBuilder createCustomSignSettingMessage =
                    new StringBuilder("Та в наступних користувацьких комплектах підписів:\n");
                List<string> createCustomSignSettingsAdded = new List<string>();
                foreach (SubSysSignStage subSysSignStage in notCompleteStageList)
                {
                    if (!string.IsNullOrEmpty(subSysSignStage.SettingsName) &&
                        !createCustomSignSettingsAdded.Contains(subSysSignStage.SettingsName))
                    {
                        createCustomSignSettingsAdded.Add(subSysSignStage.SettingsName);
                        createCustomSignSettingMessage.AppendLine("\"" + subSysSignStage.SettingsName + "\"");
                    }

                    string signCmplName = DocSignHelper.GetSignCmplName(subSysSignStage.SubSys);
                    if (!string.IsNullOrEmpty(signCmplName) && !signCmplNameAdded.Contains(signCmplName))
                    {
                        signCmplNameAdded.Add(signCmplName);
                        message.AppendLine(signCmplName);
                    }
                }

                string text = message.ToString();
                if (createCustomSignSettingsAdded.Any())
                {
                    text += createCustomSignSettingMessage.ToString();
                }

                MsgBox.Show(text
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //Необходимы особые условия подписания - подписания по запросу, подписание МЭДО из журнала канцелярии
            ICert certIntf = ObjHelper.GetCert;
            //сначала те, на которых подписать не запрашивается паспорт
            checkedRows.Sort(delegate(CERTIFRow x, CERTIFRow y)
            {
                if (x.SIGNLEVEL != (int)DocSignState.AskNoVisa)
                {
                    if (y.SIGNLEVEL != (int)DocSignState.AskNoVisa)
                    {
                        // Rows that are both not AskNoVisa keep the order they had in the list.
                        return checkedRows.IndexOf(x).CompareTo(checkedRows.IndexOf(y));
                    }

                    return -1;
                }

                if (y.SIGNLEVEL != (int)DocSignState.AskNoVisa)
                {
                    return 1;
                }

                return 0;
            });
            foreach (CERTIFRow row in checkedRows)
            {
                CERTIFDataTable tempTable = new CERTIFDataTable();
                tempTable.ImportRow(row);
                // A key already known for this serial is reused without a dialog.
                DocSigner.CertSKeyInfo certKeyInfo = DocSigner.GetCertKeyInfoBySerial(tempTable[0].SERIAL);
                if (certKeyInfo == null)
                {
                    // The row is a copy, so loading the certificate data here leaves _CertifAll
                    // unchanged.
                    tempTable[0].CERTDATA = certIntf.GetCertData(row.CODE);
                    using (FormSelectCert form = new FormSelectCert((DocSignState)tempTable[0].SIGNLEVEL, tempTable))
                    {
                        // A cancelled dialog only skips this certificate; its position is then
                        // reported as having no loaded key in the final check.
                        if (form.ShowDialog() != DialogResult.OK)
                            continue;
                        //Проверяем лицензию только сертификату (сертификатам из таблицы?) выбранному
                        //если это не АЦСК - то сообщаем пользователю, что работать не разрешено
                        if (!IDDSubSys.Check(Globals.CurrentFirm, SubSystems.Korrespondenciya | SubSystems.EledocRTF_V2, Globals.InteropMode == PrgInteropMode.Client) && UniCryptWrapper.GetCertACSK(form.SelCertBuffer) != 9)
                        {
                            MsgBox.Show(LicenseMessage.GetWarnMessageACSK(),
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        // The chosen key info is stored, so a later lookup by serial can find it
                        // without a dialog.
                        DocSigner.SaveCertKeyInfoBySignInfo(form.CertSKeyInfo);
                        checkCertificateSigners.Add(new SignComplectItem
                        {
                            SignerDRFO = form.CertSKeyInfo.DRFO,
                            SignState = form.CertSKeyInfo.SignState
                        });
                    }
                }
                else
                {
                    checkCertificateSigners.Add(new SignComplectItem
                    {
                        SignerDRFO = certKeyInfo.DRFO,
                        SignState = certKeyInfo.SignState
                    });
                }
                tempTable.Dispose();
                tempTable = null;
            }
            //Проверяем, загружен ли сертификат пользователя, чтобы документ был подписан всеми подписантами
            //Выбор сертификатов из формы выбора сертификата будет происходить, если документ еще не подписан - таблица из БД

            IEnumerable<IGrouping<string, SubSysSignStage>> subSysSignStages = _SignStages.GroupBy(p => (( int ) p.SubSys).ToString() + "|" + p.SignNum);
            foreach (IGrouping<string, SubSysSignStage> subSysSignStageKeyValuePair in subSysSignStages)
            {
                //доступ по типу подписи, и типу подсистемы
                SubSysSignStage subSysSignStage = null;
                bool isOk = false;
                foreach (SubSysSignStage stage in subSysSignStageKeyValuePair)
                {
                    subSysSignStage = stage;
                    // Contains compares items through SignComplectItem.Equals, so ComliteFromCompl
                    // and ApplyForProj stages match on DRFO alone.
                    if (checkCertificateSigners.Contains(new SignComplectItem
                    {
                        SignerDRFO = stage.SignerDrfo,
                        SignState = stage.SignState
                    }))
                    {
                        isOk = true;
                        break;
                    }
                }
                //не были установлены подписанты
                if (!isOk)
                {
                    // The message names the stage last looked at in the group, using its custom
                    // setting name when it has one.
                    MsgBox.Show(string.IsNullOrEmpty(subSysSignStage.SettingsName) ? "Не було завантажено секретний ключ для комплекту підписів "
                        + DocSignHelper.GetSignCmplName(subSysSignStage.SubSys) :
                        "Не було завантажено секретний ключ для користувацького комплекту підписів \"" + subSysSignStage.SettingsName + "\"");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Класс, описывающий ключ подписанта, нужен для использования подписания когда известен ключ подписанта
        /// </summary>
        private class ZFormPartSubSysSignStageList : List<SubSysSignStage>
        {
            /// <summary>
            /// Метод, удаляющий пометку о том, что подписант выбрал сертификат для подписания стадии, определенного типа подсистемы (DocType),
            /// и определенной степени подписания (SignState)
            /// </summary>
            /// <param name="signState"> Степень подписания </param>
            /// <param name="signerDrfo"> ДРФО подписанта </param>
            public void RemoveItems(DocSignState signState, string signerDrfo)
            {
                // Uses the same level pairing as Init, so ComliteFromCompl and ApplyForProj stages
                // are cleared by a certificate at any of the listed levels.
                for (int i = Count - 1; i >= 0; i--)
                    if (signState == this[i].SignState || 
                        ((this[i].SignState == DocSignState.ComliteFromCompl || this[i].SignState == DocSignState.ApplyForProj) &&
                        (signState == DocSignState.Comliting || (int) signState == 0 || signState == DocSignState.ComlitingFromCompl)))
                    {
                        ZFormPartSubSys subSys = this[i].SubSys;
                        int signNum = this[i].SignNum;
                        RemoveAt(i);
                        // All other stages at the same subsystem and SignNum are removed too,
                        // because one certificate completes the whole position.
                        for (int j = Count - 1; j >= 0; j--)
                            if (subSys == this[j].SubSys && signNum == this[j].SignNum)
                            {
                                RemoveAt(j);
                                // Setting i to Count makes the outer loop start again at the new
                                // end after the list has shrunk.
                                i = Count;
                            }
                    }
            }
        }

        /// <summary>
        /// Класс, описывающий метод подписания комплекта подписей и подписанта, а значит и его сертификат в списке подписавшихся
        /// </summary>
        private class SignComplectItem
        {
            public DocSignState SignState;

            public string SignerDRFO;

            public override int GetHashCode()
            {
                // Equal items always share state and DRFO here, so they get the same hash.
                return (int)SignState ^ (SignerDRFO == null ? 0 : SignerDRFO.GetHashCode());
            }

            public override bool Equals(object obj)
            {
                SignComplectItem item = obj as SignComplectItem;
                // The branch depends on the argument's state. For ComliteFromCompl and
                // ApplyForProj only the DRFO is compared; for all other states both the state and
                // the DRFO are compared.
                if (item.SignState == DocSignState.ComliteFromCompl || item.SignState == DocSignState.ApplyForProj)
                {
                    return SignerDRFO == item.SignerDRFO;
                }
                return SignState == item.SignState && SignerDRFO == item.SignerDRFO;
            }
        }
        #endregion
    }

}
