/*
 * Finds the private signing keys for a firm's certificates and puts them into the context's key
 * cache. The constructor picks a per-firm folder under a base path. If the global config does not
 * allow stored keys, it deletes the .sk files there; otherwise it reads a serial-to-password map
 * from that folder's metadata file. LoadAllAvailable works from the auto-processing sign settings:
 * it maps each required (sign state, signer DRFO) pair to the sign slots needing it, matches the
 * firm's certificate registry against that map, and then tries a cached key, a smart-ID
 * depository, a hardware token or a local .sk file for each matched certificate. It throws when a
 * required slot has no certificate, or, unless PreloadKeys is set, no loaded key. GetSk runs the
 * same key search over a given certificate table, and PasswordsFile reads, migrates and saves the
 * LZMA-packed password metadata.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MELVILIA.Config;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitInterface.UniCrypt;
using ZvitData;

namespace ZvitShared.Helpers
{
    public class SkLoader
    {
        /// <summary>
        /// Firm context: supplies EDRPOU, department, firm code and name, and the KeysCache that
        /// both loading methods read from and, unless preloading, write to.
        /// </summary>
        Ctx _Ctx;
        /// <summary>
        /// Replaced with a new list at the start of every LoadAllAvailable and GetSk call, so it
        /// only describes the most recent call: matched registry rows and the serials whose keys
        /// were found.
        /// </summary>
        ZvitInterface.ProposedCertList _PreloadedCerts;
        /// <summary>
        /// When false, the password map is never consulted, so only keys already in the cache are
        /// found; smart-ID, token and .sk file lookups are all skipped.
        /// </summary>
        bool _LookForLocalKeys = false;
        /// <summary>
        /// When true, LoadAllAvailable returns before the loaded-key check and before caching, and
        /// GetSk does not put found keys into the cache; found serials are still recorded.
        /// </summary>
        bool _PreloadKeys = false;
        /// <summary>
        /// Set only when the per-firm folder exists; while null, the .sk file branch in both
        /// loaders is skipped.
        /// </summary>
        string _LocalKeyPath = null;
        /// <summary>
        /// Maps a certificate serial to its password string; for token keys the value can be the
        /// token password and key password joined by CRLF, as built by PasswordsFile.Read. Stays
        /// empty unless the constructor reads the metadata file.
        /// </summary>
        Dictionary<string /*cert serial*/, string> _SerialsToPasswords = new Dictionary<string, string>();
        public bool LookForLocalKeys
        {
            set { _LookForLocalKeys = value; }
            get { return _LookForLocalKeys; }
        }
        public bool PreloadKeys
        {
            set { _PreloadKeys = value; }
            get { return _PreloadKeys; }
        }
        public ProposedCertList PreloadedCerts
        {
            get { return _PreloadedCerts; }
        }
        /// <summary>
        /// A null or empty path leaves the loader with no local folder and no passwords, so only
        /// cached keys can be used.
        /// </summary>
        public SkLoader(Ctx context, string path)
        {
            _Ctx = context;
            if (string.IsNullOrEmpty(path))
                return;

            // Example: base "keys", EDRPOU "12345678", department "01" gives "keys/12345678-01";
            // with no department it is "keys/12345678".
            if (string.IsNullOrEmpty(_Ctx.FirmDept))
                path = Path.Combine(path, _Ctx.FirmEDRPOU);
            else
                path = Path.Combine(path, _Ctx.FirmEDRPOU + "-" + _Ctx.FirmDept);
            // Read before the folder check; it decides whether the .sk files found below are kept
            // and whether passwords are loaded.
            bool storekeys = ZvitInterface.ObjHelper.GetGlobalConfig.ApStoreKeys;
            List<string> keyfiles = new List<string>();

            if (!Directory.Exists(path))
                return;

            // Assigned before the file enumeration, so the .sk branch stays enabled even if the
            // enumeration fails and the constructor returns with an empty password map.
            _LocalKeyPath = path;
            try
            {
                // The search includes subfolders, so deletion covers them too, while the key
                // lookups only open "<serial>.sk" directly in this folder.
                keyfiles.AddRange(Directory.GetFiles(path, "*.sk", SearchOption.AllDirectories));
            }
            catch
            {
                // Any enumeration error leaves the password map empty; no passwords are read.
                return;
            }
            // With key storage off, every .sk file found is deleted, each failure is ignored, and
            // no passwords are read. With it on, only the password map is loaded here; key files
            // are read later on demand.
            if (!storekeys)
                foreach (string f in keyfiles)
                    try
                    {
                        File.Delete(f);
                    }
                    catch { }
            else
                _SerialsToPasswords = PasswordsFile.Read(path);
        }
        /// <summary>
        /// Requirement key: sign state plus signer DRFO, which is null for a slot that lists no
        /// signers. It is compared by value in dictionaries, and LoadAllAvailable reuses one
        /// mutable instance as a lookup probe that is never inserted.
        /// </summary>
        class SignComplectItem
        {
            public DocSignState SignState;
            public string SignerDRFO;
            public SignComplectItem()
            { }
            public SignComplectItem(DocSignState signState, string signerDRFO)
            {
                this.SignState = signState;
                this.SignerDRFO = signerDRFO;
            }
            public override int GetHashCode()
            {
                // Equal items share both fields and therefore hash alike; a null DRFO contributes
                // 0.
                return (int)SignState ^ (SignerDRFO == null ? 0 : SignerDRFO.GetHashCode());
            }
            public override bool Equals(object obj)
            {
                SignComplectItem item = obj as SignComplectItem;
                return SignState == item.SignState && SignerDRFO == item.SignerDRFO;
            }
        }
        /// <summary>
        /// Identifies one sign slot: its index in a subsystem's SignInfo array plus the subsystem.
        /// Used as the key that records which slots are covered.
        /// </summary>
        class SignComplectItemAppearance
        {
            public int SignNum;
            public ZvitInterface.ZFormPartSubSys SubSys;
            public SignComplectItemAppearance()
            { }
            public SignComplectItemAppearance(int signNum, ZvitInterface.ZFormPartSubSys subSys)
            {
                this.SignNum = signNum;
                this.SubSys = subSys;
            }
            public override int GetHashCode()
            {
                // The XOR of index and enum value can collide for different slots; Equals settles
                // collisions.
                return SignNum ^ (int)SubSys;
            }
            public override bool Equals(object obj)
            {
                SignComplectItemAppearance item = obj as SignComplectItemAppearance;
                return item.SignNum == SignNum && item.SubSys == SubSys;
            }
        }
        /// <summary>
        /// needs maps a log event to the subsystems to prepare; firstSignNums gives, per subsystem,
        /// the index of the last sign already applied, and slots up to it are not checked. Phases
        /// run in order: build the slot map, match registry certs, check certs per slot, find keys,
        /// and check keys per slot (skipped when PreloadKeys is set). The final phase caches the
        /// new keys.
        /// </summary>
        public void LoadAllAvailable(Dictionary<LogEnum, List<ZFormPartSubSys>> needs, Dictionary<ZFormPartSubSys, int> firstSignNums)
        {
            UAExtCertInfo certExtInfo = default(UAExtCertInfo);
            var signSettings = ZvitInterface.ObjHelper.SignSettings;
            IRTFSignSettings signSettings2 = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.RTFDoc.IRTFSignSettings>();
            Dictionary<ZvitInterface.ZFormPartSubSys, ZvitInterface.SignInfo[]> subSysSignSettings = new Dictionary<ZvitInterface.ZFormPartSubSys, ZvitInterface.SignInfo[]>();
            Dictionary<SkLoader.SignComplectItem, List<SkLoader.SignComplectItemAppearance>> signItemAppearances = new Dictionary<SkLoader.SignComplectItem, List<SkLoader.SignComplectItemAppearance>>();
            Dictionary<SkLoader.SignComplectItemAppearance, bool> neededKeysSigns;

            foreach (var need in needs)
                foreach (var subSys in need.Value)
                    if (!subSysSignSettings.ContainsKey(subSys))
                    {
                        // Stays the zero value for any log event other than the two mapped below.
                        RTFDocRoute route = (RTFDocRoute)0;
                        switch (need.Key)
                        {
                            case LogEnum.FormChanged:
                                route = RTFDocRoute.DocFlow;
                                break;
                            case LogEnum.InformFromUser:
                                route = RTFDocRoute.EMailToRecipient;
                                break;
                        }
                        SignInfo[] settings = signSettings2.GetDocSignSettingsForAutoProc(_Ctx.FirmCode, subSys, route);
                        // A subsystem without settings is tolerated only if firstSignNums marks at
                        // least one sign as already done. In that case it is left out of
                        // subSysSignSettings, so the later checks ignore it.
                        if (settings == null || settings.Length == 0)
                        {
                            if (firstSignNums != null && firstSignNums.ContainsKey(subSys) && firstSignNums[subSys] >= 1)
                                continue;
                            throw new FormattedException("Не налаштований комплект підписів {0}, підприємства {1}{2} «{3}»",
                                ZvitInterface.DocSignHelper.GetSignCmplName(subSys), _Ctx.FirmEDRPOU, string.IsNullOrEmpty(_Ctx.FirmDept) ? null : "-" + _Ctx.FirmDept, _Ctx.FirmName);
                        }
                        subSysSignSettings.Add(subSys, settings);
                        // A slot needs a key only if it is not an e-mail slot, not a visa slot
                        // with AutoVisa off, and not a non-visa slot with AutoSign off. Slots
                        // without a SettingsItem pass the last two tests.
                        for (int k = 0; k < settings.Length; k++)
                            if (!settings[k].SendEmail && (!(settings[k].SettingsItem != null && !settings[k].SettingsItem.AutoVisa && settings[k].SignState == DocSignState.Visa) && !(settings[k].SettingsItem != null && !settings[k].SettingsItem.AutoSign && settings[k].SignState != DocSignState.Visa)))
                            {
                                List<SkLoader.SignComplectItem> signerKeys = new List<SkLoader.SignComplectItem>();
                                // A slot with no signer list is registered under a null DRFO; a
                                // slot with signers gets one key per DRFO.
                                if (settings[k].Signers == null)
                                    signerKeys.Add(new SkLoader.SignComplectItem(settings[k].SignState, null));
                                else
                                    foreach (string drfo in settings[k].Signers)
                                        signerKeys.Add(new SkLoader.SignComplectItem(settings[k].SignState, drfo));
                                foreach (SkLoader.SignComplectItem item in signerKeys)
                                {
                                    List<SkLoader.SignComplectItemAppearance> appearances;
                                    if (!signItemAppearances.TryGetValue(item, out appearances))
                                    {
                                        appearances = new List<SkLoader.SignComplectItemAppearance>();
                                        signItemAppearances.Add(item, appearances);
                                    }
                                    // The same signer and state can serve several slots and
                                    // subsystems; each slot is added as a separate appearance.
                                    appearances.Add(new SkLoader.SignComplectItemAppearance(k, subSys));
                                }
                            }
                    }
            // All EDS certificates registered for the firm's EDRPOU; the department is not part of
            // this query.
            ZvitData.CertDS.CERTIFDataTable certif = ZvitInterface.ObjHelper.GetCert.GetOrgCertReestr(_Ctx.FirmEDRPOU, CertAppointment.EDS);
            // Single probe key whose fields are overwritten before each lookup.
            SkLoader.SignComplectItem sci = new SkLoader.SignComplectItem();
            List<CertSk> keysFound = new List<CertSk>();
            _PreloadedCerts = new ProposedCertList();
            neededKeysSigns = new Dictionary<SkLoader.SignComplectItemAppearance, bool>();
            foreach (ZvitData.CertDS.CERTIFRow row in certif)
            {
                // The registry's SIGNLEVEL is cast directly to DocSignState.
                sci.SignState = (ZvitInterface.DocSignState)row.SIGNLEVEL;
                sci.SignerDRFO = row.DRFO;
                List<SkLoader.SignComplectItemAppearance> sciAppearances = null;
                bool isNeededKey = false;
                if (signItemAppearances.TryGetValue(sci, out sciAppearances))
                {
                    isNeededKey = true;
                    foreach (var sciAppearance in sciAppearances)
                        neededKeysSigns[sciAppearance] = true;
                }
                // A certificate whose level is not Signed is also tried as ManagerSigned and as
                // Visa. For example, level Visa with DRFO X probes (Visa,X), (ManagerSigned,X) and
                // (Visa,X) again. A Signed certificate only matches Signed slots.
                if (sci.SignState != DocSignState.Signed)
                {
                    sci.SignState = ZvitInterface.DocSignState.ManagerSigned;
                    if (signItemAppearances.TryGetValue(sci, out sciAppearances))
                    {
                        isNeededKey = true;
                        foreach (var sciAppearance in sciAppearances)
                            neededKeysSigns[sciAppearance] = true;
                    }

                    sci.SignState = ZvitInterface.DocSignState.Visa;
                    if (signItemAppearances.TryGetValue(sci, out sciAppearances))
                    {
                        isNeededKey = true;
                        foreach (var sciAppearance in sciAppearances)
                            neededKeysSigns[sciAppearance] = true;
                    }
                }

                // Only certificates that match at least one slot become key candidates and are
                // exposed through PreloadedCerts.
                if (isNeededKey)
                {
                    keysFound.Add(new CertSk(row));
                    _PreloadedCerts.Add(row);
                }
            }
            // Reused probe for slot lookups in both per-slot checks.
            SkLoader.SignComplectItemAppearance sciAr = new SkLoader.SignComplectItemAppearance();
            foreach (var subSys in subSysSignSettings)
            {
                ZvitInterface.SignInfo[] settings = subSys.Value;
                int k = 0;
                // Checking starts after the already-applied signs: firstSignNums[s] = 1 starts at
                // index 2.
                if (firstSignNums != null && firstSignNums.ContainsKey(subSys.Key))
                    k = firstSignNums[subSys.Key] + 1;
                for (; k < settings.Length; k++)
                {
                    ZvitInterface.SignInfo inf = settings[k];
                    sciAr.SignNum = k;
                    sciAr.SubSys = subSys.Key;
                    // isAutoSign is true exactly for the manual visa and manual signature slots
                    // that were left out when the slot map was built.
                    bool isAutoSign = inf.SettingsItem != null && (!inf.SettingsItem.AutoVisa && inf.SignState == ZvitInterface.DocSignState.Visa || !inf.SettingsItem.AutoSign && !(inf.SignState == ZvitInterface.DocSignState.Visa));
                    // Slots with no signer list, e-mail slots and those manual slots are not
                    // required. The first remaining slot with no matching certificate throws,
                    // naming the user sign set if there is one, or the subsystem's sign-set name.
                    if (inf.Signers == null || inf.SendEmail || neededKeysSigns.ContainsKey(sciAr) || isAutoSign)
                        continue;
                    string msg = string.Empty;
                    if (inf.SettingsItem != null)
                        msg = $"В базі відсутні сертифікати з комплекту підписів \"{inf.SettingsItem.Name}\" в Користувацьких налаштуваннях, підприємства {_Ctx.FirmEDRPOU + (string.IsNullOrEmpty(_Ctx.FirmDept) ? null : "-" + _Ctx.FirmDept)} «{_Ctx.FirmName}»";
                    else
                        msg = $"В базі відсутні сертифікати для налаштованого комплекту \"{ZvitInterface.DocSignHelper.GetSignCmplName(subSys.Key)}\", підприємства {_Ctx.FirmEDRPOU + (string.IsNullOrEmpty(_Ctx.FirmDept) ? null : "-" + _Ctx.FirmDept)} «{_Ctx.FirmName}";
                    throw new FormattedException(msg);
                }
            }
            // Cleared and refilled so that, from here on, it marks slots that have a usable key
            // rather than just a certificate.
            neededKeysSigns.Clear();
            foreach (CertSk cs in keysFound)
            {
                bool fillKeys = false;
                // A cache hit for either EDS or Crypt counts as loaded, with no device or file
                // access.
                if (_Ctx.KeysCache.Get(cs.Serial, CertAppointment.EDS | CertAppointment.Crypt) != null)
                    fillKeys = true;
                else
                {
                    string sPwd;
                    if (_LookForLocalKeys && _SerialsToPasswords.TryGetValue(cs.Serial, out sPwd))
                    {
                        // Smart-ID keys are checked against a depository token; a CheckSKMatchCert
                        // result of 0 means the key matches, and the token and password are kept
                        // on the CertSk.
                        if (cs.IsSmartID)
                        {
                            UADongleId token = new UADongleId()
                            {
                                IsDepository = true
                            };
                            if (UniCryptWrapper.CheckSKMatchCert(token, cs.Cert, sPwd) == 0)
                            {
                                fillKeys = true;
                                cs.Pwd = sPwd;
                                cs.Token = token;
                            }
                        }
                        else if (cs.IsKeyOnDevice)
                        {
                            UADonglesTokenInfo[] tokens;
                            // The token search needs a successful token enumeration and the
                            // certificate's subject key identifier from its extension structure.
                            if (UniCryptWrapper.Dongles_EnumTokens(out tokens) == 0 && tokens != null && UniCryptWrapper.UCL_Cert_GetExtStructB(cs.Cert, ref certExtInfo) == 0)
                            {
                                foreach (UADonglesTokenInfo token in tokens)
                                {
                                    UADongleId tokenID = UADongleId.FromInfo(token);
                                    // On tokens with named keys, a certificate matches when a key
                                    // named by its subject key identifier exists.
                                    if (token.UseNamedKeys())
                                    {
                                        if (!UniCryptWrapper.Dongles_NamedKeyExists(tokenID, certExtInfo.subjectKeyIdentifier))
                                            continue;
                                        fillKeys = true;
                                        cs.Pwd = sPwd;
                                        cs.Token = UADongleId.FromInfo(token);
                                        break;
                                    }
                                    else
                                    {
                                        // Other tokens have their keys listed, and a key whose
                                        // keyId equals the subject key identifier is a match; the
                                        // break leaves only the key loop, so the token scan
                                        // continues.
                                        UADonglesKeyInfo[] keys = null;
                                        if (UniCryptWrapper.Dongles_EnumTokenKeys(tokenID, out keys) == 0 && keys != null)
                                        {
                                            foreach (UADonglesKeyInfo key in keys)
                                            {
                                                if (key.keyId == certExtInfo.subjectKeyIdentifier)
                                                {
                                                    fillKeys = true;
                                                    cs.Pwd = sPwd;
                                                    cs.Token = UADongleId.FromInfo(token);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (_LocalKeyPath != null)
                        {
                            // Local keys are read from "<serial>.sk" in the firm folder and
                            // accepted when CheckSKMatchCert returns 0; the raw bytes are kept in
                            // Sk.
                            string spath = Path.Combine(_LocalKeyPath, cs.Serial + ".sk");
                            if (File.Exists(spath))
                            {
                                byte[] skdata = File.ReadAllBytes(spath);
                                if (UniCryptWrapper.CheckSKMatchCert(skdata, cs.Cert, sPwd) == 0)
                                {
                                    fillKeys = true;
                                    cs.Sk = skdata;
                                    cs.Pwd = sPwd;
                                }
                            }
                        }
                    }
                }
                if (fillKeys)
                {
                    // The serial is recorded, then slots are marked as covered with the same
                    // three-probe rule as for certificates, using the certificate's own DRFO and
                    // sign state.
                    PreloadedCerts.SavedCertSerials.Add(cs.Serial);
                    sci.SignerDRFO = cs.CertDRFO;
                    sci.SignState = cs.SignState;
                    List<SkLoader.SignComplectItemAppearance> sciAppearances = null;
                    if (signItemAppearances.TryGetValue(sci, out sciAppearances))
                        foreach (var sciAppearance in sciAppearances)
                            neededKeysSigns[sciAppearance] = true;
                    if (sci.SignState == DocSignState.Signed)
                        continue;
                    sci.SignState = DocSignState.ManagerSigned;
                    if (signItemAppearances.TryGetValue(sci, out sciAppearances))
                        foreach (var sciAppearance in sciAppearances)
                            neededKeysSigns[sciAppearance] = true;
                    sci.SignState = DocSignState.Visa;
                    if (signItemAppearances.TryGetValue(sci, out sciAppearances))
                        foreach (var sciAppearance in sciAppearances)
                            neededKeysSigns[sciAppearance] = true;
                }
            }
            // In preload mode the loaded-key check and caching are skipped; found serials stay in
            // PreloadedCerts.SavedCertSerials.
            if (_PreloadKeys)
                return;
            // Same slot walk as the certificate check, now against slots with a loaded key; the
            // first uncovered required slot throws.
            foreach (var subSys in subSysSignSettings)
            {
                int k = 0;
                if (firstSignNums != null && firstSignNums.ContainsKey(subSys.Key))
                    k = firstSignNums[subSys.Key] + 1;
                for (; k < subSys.Value.Length; k++)
                {
                    ZvitInterface.SignInfo inf = subSys.Value[k];
                    sciAr.SignNum = k;
                    sciAr.SubSys = subSys.Key;
                    bool isAutoSign = inf.SettingsItem != null && (!inf.SettingsItem.AutoVisa && inf.SignState == ZvitInterface.DocSignState.Visa || !inf.SettingsItem.AutoSign && !(inf.SignState == ZvitInterface.DocSignState.Visa));
                    if (inf.Signers == null || inf.SendEmail || neededKeysSigns.ContainsKey(sciAr) || isAutoSign)
                        continue;
                    string msg = string.Empty;
                    if (subSys.Value[k].SettingsItem != null)
                        msg = $"Не було завантажено секретний ключ з комплекту підписів \"{subSys.Value[k].SettingsItem.Name}\" в Користувацьких налаштуваннях, підприємства {_Ctx.FirmEDRPOU + (string.IsNullOrEmpty(_Ctx.FirmDept) ? null : "-" + _Ctx.FirmDept)} «{_Ctx.FirmName}»";
                    else
                        msg = $"Не було завантажено секретний ключ для комплекту підписів \"{ZvitInterface.DocSignHelper.GetSignCmplName(subSys.Key)}\", підприємства {_Ctx.FirmEDRPOU + (string.IsNullOrEmpty(_Ctx.FirmDept) ? null : "-" + _Ctx.FirmDept)} «{_Ctx.FirmName}";
                    throw new FormattedException(msg);
                }
            }
            // Only entries that received file bytes or a token are stored in the cache.
            foreach (CertSk cs in keysFound)
            {
                if ((cs.Sk != null || cs.Token != null))
                    _Ctx.KeysCache.Put(cs);
            }
        }
        /// <summary>
        /// Walks the given certificate table. With stopAtFirstFound it returns the first cached or
        /// newly verified key; otherwise it records every found serial in PreloadedCerts and
        /// returns null. Null also means nothing was found.
        /// </summary>
        public CertSk GetSk(ZvitData.CertDS.CERTIFDataTable certif, bool stopAtFirstFound)
        {
            UAExtCertInfo certExtInfo = default(UAExtCertInfo);
            UADonglesKeyInfo[] keyInfos = null;
            List<TokenKeys> tokenKeys = null;
            _PreloadedCerts = new ProposedCertList();
            foreach (ZvitData.CertDS.CERTIFRow row in certif)
            {
                MELVILIA.Config.Logger.LogTrace("GetSk", $"processing {row.SERIAL}");
                // Missing certificate bytes are fetched by the row's CODE and written back into
                // the row; an empty result throws.
                if (row.IsCERTDATANull())
                {
                    byte[] cert = ZvitInterface.ObjHelper.GetCert.GetCertData(row.CODE);
                    if (cert == null || cert.Length == 0)
                        throw new FormattedException("Certificate with serial {0} has been corrupted in the database: data block is empty", row.SERIAL);
                    row.CERTDATA = cert;
                }
                // The cache is checked before any local lookup, and a hit is returned or recorded
                // directly.
                CertSk cs = _Ctx.KeysCache.Get(row.SERIAL, CertAppointment.EDS | CertAppointment.Crypt);
                if (cs != null)
                {
                    if (stopAtFirstFound)
                        return cs;
                    _PreloadedCerts.SavedCertSerials.Add(cs.Serial);
                }
                else
                {
                    string sPwd;
                    MELVILIA.Config.Logger.LogTrace("GetSk", $"SerialsToPasswords has value - {_SerialsToPasswords.TryGetValue(row.SERIAL, out sPwd)}");
                    if (_LookForLocalKeys && _SerialsToPasswords.TryGetValue(row.SERIAL, out sPwd))
                    {
                        bool fillKeys = false;
                        // A non-zero ISSMARTID routes the row to the depository check; otherwise
                        // ISKEYINDEVICE selects the token search, and failing both, the .sk file.
                        if (!row.IsISSMARTIDNull() && row.ISSMARTID != 0)
                        {
                            MELVILIA.Config.Logger.LogTrace("GetSk", "!ISSMARTIDNull && ISSMARTID != 0");
                            UADongleId token = new UADongleId()
                            {
                                IsDepository = true
                            };
                            int i = UniCryptWrapper.CheckSKMatchCert(token, row.CERTDATA, sPwd);
                            string mes = $"Метод CheckSKMatchCert. Серійний номер: {row.SERIAL}  token priveder name: {token.ProviderName}  token serial: {token.TokenSerialNumber}  Результат: {i}";
                            MELVILIA.Config.Logger.LogTrace("GetSk", mes);
                            if (i == 0)
                            {
                                cs = new CertSk(row, token, sPwd);
                                fillKeys = true;
                            }
                        }
                        else if (!row.IsISKEYINDEVICENull() && row.ISKEYINDEVICE != 0)
                        {
                            MELVILIA.Config.Logger.LogTrace("GetSk", "!IsISKEYINDEVICENull && ISKEYINDEVICE != 0");
                            // A certificate whose extension structure cannot be read is skipped.
                            if (UniCryptWrapper.UCL_Cert_GetExtStructB(row.CERTDATA, ref certExtInfo) != 0)
                                continue;
                            // Tokens are listed once per call and reused for later rows; if
                            // listing fails, tokenKeys stays null and listing is retried on the
                            // next token row.
                            if (tokenKeys == null)
                            {
                                UADonglesTokenInfo[] tokens;
                                if (UniCryptWrapper.Dongles_EnumTokens(out tokens) != 0 || tokens == null || tokens.Length == 0)
                                    continue;
                                tokenKeys = (from t in tokens select new TokenKeys() { Token = t }).ToList();
                            }
                            foreach (TokenKeys tk in tokenKeys)
                            {
                                var tokenID = UADongleId.FromInfo(tk.Token);
                                // For named keys, fillKeys takes the result of the existence check
                                // for this token.
                                if (tk.Token.UseNamedKeys())
                                {
                                    fillKeys = UniCryptWrapper.Dongles_NamedKeyExists(tokenID, certExtInfo.subjectKeyIdentifier);
                                }
                                else
                                {
                                    // Each token's key list is fetched once and kept in tk.Keys; a
                                    // token whose keys cannot be listed is skipped.
                                    if (tk.Keys == null)
                                    {
                                        if (UniCryptWrapper.Dongles_EnumTokenKeys(tokenID, out keyInfos) != 0 || keyInfos == null)
                                            continue;
                                        tk.Keys = keyInfos;
                                    }
                                    foreach (UADonglesKeyInfo key in tk.Keys)
                                    {
                                        int i = UniCryptWrapper.CheckSKMatchCert(tokenID, row.CERTDATA, sPwd);
                                        string mes = $"Метод CheckSKMatchCert. Серійний номер: {row.SERIAL}   Результат: {i}";
                                        MELVILIA.Config.Logger.LogTrace("GetSk", mes);
                                        // A key matches when its keyId equals the subject key
                                        // identifier, ignoring case, and the password check
                                        // returned 0.
                                        if (string.Compare(key.keyId, certExtInfo.subjectKeyIdentifier, true) == 0 && i == 0)
                                        {
                                            fillKeys = true;
                                            break;
                                        }
                                    }
                                }
                                // The first token with a match supplies the CertSk and ends the
                                // token scan.
                                if (fillKeys)
                                {
                                    cs = new CertSk(row, tokenID, sPwd);
                                    break;
                                }
                            }
                        }
                        else if (_LocalKeyPath != null)
                        {
                            // Same file rule as LoadAllAvailable: "<serial>.sk" in the firm
                            // folder, checked with the stored password.
                            string spath = Path.Combine(_LocalKeyPath, row.SERIAL + ".sk");
                            if (File.Exists(spath))
                            {
                                byte[] skdata = File.ReadAllBytes(spath);
                                int i = UniCryptWrapper.CheckSKMatchCert(skdata, row.CERTDATA, sPwd);
                                string mes = $"Метод CheckSKMatchCert. Серійний номер: {row.SERIAL}  Шлях до ключа: {spath}  Результат: {i}";
                                MELVILIA.Config.Logger.LogTrace("GetSk", mes);

                                if (i == 0)
                                {
                                    cs = new CertSk(row, skdata, sPwd);
                                    fillKeys = true;
                                }
                            }
                        }
                        if (fillKeys)
                        {
                            // Outside preload mode each verified key goes into the cache before it
                            // is returned or recorded.
                            if (!_PreloadKeys)
                                _Ctx.KeysCache.Put(cs);
                            if (stopAtFirstFound)
                                return cs;
                            _PreloadedCerts.SavedCertSerials.Add(cs.Serial);
                        }
                    }
                }
            }
            // Reached when stopAtFirstFound found nothing, and always when it is false.
            return null;
        }
        /// <summary>
        /// Passwords live in the key folder: "metainfo2.dat" holds LZMA-packed UTF-8 JSON with a
        /// list of keyIdentifier, keyPass and optional tokenPass. "metainfo.dat" is the legacy
        /// name. The new name is preferred when both exist.
        /// </summary>
        public static class PasswordsFile
        {
            /// <summary>
            /// Legacy text entries are separated by CR/LF in the old file and by NUL characters in
            /// text content found under the new name.
            /// </summary>
            private static readonly char[] OldDelimiters = new char[] { '\r', '\n' };
            private static readonly char[] NewDelimiters = new char[] { '\u0000' };
            private const string OldMetaInfo = "metainfo.dat";
            private const string NewMetaInfo = "metainfo2.dat";
            public class Key
            {
                public string keyIdentifier { set; get; }
                public string keyPass { set; get; }

                /// <summary>
                /// tokenPass may be missing from the JSON; Read then uses keyPass alone.
                /// </summary>
                [Newtonsoft.Json.JsonPropertyAttribute(Required = Newtonsoft.Json.Required.Default)]
                public string tokenPass { set; get; }
            }
            public class MetaInfo
            {
                public List<Key> keys { set; get; }
            }
            /// <summary>
            /// Parses the legacy text form. Each entry is "id=password", split on '=' and spaces,
            /// and only entries giving exactly two parts count. With NUL separators a value can
            /// span two lines: "A=t1\r\nk1" becomes tokenPass t1 and keyPass k1, while the returned
            /// map keeps the raw "t1\r\nk1". The JSON file is always rewritten, even when unpacking
            /// failed and the key list is empty.
            /// </summary>
            public static Dictionary<string, string> ReadAndRewriteOldMetainfo(string path)
            {
                Dictionary<string, string> pswds = new Dictionary<string, string>();
                string metaInfo = Path.Combine(path, NewMetaInfo);
                char[] delimiters;
                if (File.Exists(metaInfo))
                    delimiters = NewDelimiters;
                else
                {
                    metaInfo = Path.Combine(path, OldMetaInfo);
                    if (File.Exists(metaInfo))
                        delimiters = OldDelimiters;
                    else
                        return pswds;
                }
                byte[] data = File.ReadAllBytes(metaInfo);
                byte[] decompressed;
                List<Key> keys = new List<Key>();
                if (ZipPacker.UnpackXmlLZMA(data, out decompressed))
                {
                    string[] lines = Encoding.UTF8.GetString(decompressed).Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string l in lines)
                    {
                        string[] pair = l.Split(new char[] { '=', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (pair.Length == 2)
                        {
                            pswds[pair[0]] = pair[1];
                            int keyCount = pair[1].Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
                            if (keyCount == 1)
                                keys.Add(new Key()
                                {
                                    keyIdentifier = pair[0],
                                    keyPass = pair[1]
                                });
                            else if (keyCount == 2)
                            {
                                string[] keyPass = pair[1].Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                                keys.Add(new Key()
                                {
                                    keyIdentifier = pair[0],
                                    tokenPass = keyPass[0],
                                    keyPass = keyPass[1]
                                });
                            }
                        }
                    }
                }
                string strnew = Newtonsoft.Json.JsonConvert.SerializeObject(new MetaInfo() { keys = keys });
                decompressed = Encoding.UTF8.GetBytes(strnew);
                ZipPacker.PackXmlLZMA(decompressed, out decompressed);
                File.WriteAllBytes(Path.Combine(path, NewMetaInfo), decompressed);
                return pswds;
            }
            /// <summary>
            /// Returns serial to password. A tokenPass is joined before keyPass with CRLF, matching
            /// the two-line shape the legacy parser reads. Any failure while unpacking or parsing
            /// falls back to the legacy parser, which also rewrites the file; an unpack that simply
            /// returns false gives an empty map.
            /// </summary>
            public static Dictionary<string, string> Read(string path)
            {
                Dictionary<string, string> pswds = new Dictionary<string, string>();
                string metaInfo = Path.Combine(path, NewMetaInfo);
                if (!File.Exists(metaInfo))
                {
                    metaInfo = Path.Combine(path, OldMetaInfo);
                    if (!File.Exists(metaInfo))
                        return pswds;
                }
                byte[] data = File.ReadAllBytes(metaInfo);
                try
                {
                    byte[] decompressed;
                    if (ZipPacker.UnpackXmlLZMA(data, out decompressed))
                    {
                        MetaInfo storedMetaInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<MetaInfo>(Encoding.UTF8.GetString(decompressed));
                        foreach (Key kv in storedMetaInfo.keys)
                        {
                            string pwd = kv.keyPass;
                            if (!string.IsNullOrEmpty(kv.tokenPass))
                                pwd = kv.tokenPass + "\r\n" + pwd;
                            pswds[kv.keyIdentifier] = pwd;
                        }
                    }
                }
                catch
                {
                    return ReadAndRewriteOldMetainfo(path);
                }
                return pswds;
            }
            /// <summary>
            /// pswds maps a key folder path to keys to store there. Each folder's existing entries
            /// are merged with the new ones, written as JSON under the new name, and the legacy
            /// file is then deleted. Content that is not JSON is migrated first and then read
            /// again.
            /// </summary>
            public static void Save(Dictionary<string, List<SkLoader.PasswordsFile.Key>> pswds)
            {
                foreach (var pw in pswds)
                {
                    List<Key> keys = new List<Key>();
                    byte[] prevmetainf;
                    string metainf = Path.Combine(pw.Key, NewMetaInfo);
                    if (!File.Exists(metainf))
                    {
                        metainf = Path.Combine(pw.Key, OldMetaInfo);
                        if (!File.Exists(metainf))
                            metainf = null;
                    }
                    if (!string.IsNullOrEmpty(metainf) && ZipPacker.UnpackXmlLZMA(File.ReadAllBytes(metainf), out prevmetainf))
                    {
                        MetaInfo storedMetaInfo;
                        try
                        {
                            storedMetaInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<MetaInfo>(Encoding.UTF8.GetString(prevmetainf));
                        }
                        catch
                        {
                            ReadAndRewriteOldMetainfo(pw.Key);
                            ZipPacker.UnpackXmlLZMA(File.ReadAllBytes(Path.Combine(pw.Key, NewMetaInfo)), out prevmetainf);
                            storedMetaInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<MetaInfo>(Encoding.UTF8.GetString(prevmetainf));
                        }
                        foreach (Key kv in storedMetaInfo.keys)
                            keys.Add(kv);
                    }
                    foreach (Key k in pw.Value)
                    {
                        // An entry with the same keyIdentifier is replaced, so for duplicates in
                        // the input the last one wins.
                        keys.RemoveAll(x => k.keyIdentifier == x.keyIdentifier);
                        keys.Add(k);
                    }
                    string strnew = Newtonsoft.Json.JsonConvert.SerializeObject(new MetaInfo() { keys = keys });
                    prevmetainf = Encoding.UTF8.GetBytes(strnew);
                    ZipPacker.PackXmlLZMA(prevmetainf, out prevmetainf);
                    File.WriteAllBytes(Path.Combine(pw.Key, NewMetaInfo), prevmetainf);
                    metainf = Path.Combine(pw.Key, OldMetaInfo);
                    if (File.Exists(metainf))
                        File.Delete(metainf);
                }
            }
        }
        /// <summary>
        /// Per-call pairing of a token with its lazily listed keys, so GetSk lists each token's
        /// keys at most once.
        /// </summary>
        class TokenKeys
        {
            public UADonglesTokenInfo Token { set; get; }
            public UADonglesKeyInfo[] Keys { set; get; }
        }
    }
}
