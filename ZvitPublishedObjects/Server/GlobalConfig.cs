/*
 * Serves the installation's settings by asking ZvitConfig for the global configuration of the
 * application's base directory on every read and writing one value back on every set, so nothing
 * is cached and a value set by one call is seen by the next. Typed helpers turn the stored text
 * into flags, numbers and enum kinds, each falling back to false, 0 or the enum's zero value when
 * the item is missing or cannot be parsed. Booleans are stored as "1" or "0" and enums by name, so
 * values written through Set read back through Flag and Kind.
 */
using System;
using System.IO;
using System.Xml;
using MELVILIA.Config;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The installation's global settings, published for IGlobalConfig: each is the item of its name in the server's
	/// config/global.xml (its value attribute), read at each call and written back there; an item that is missing
	/// gives the setting's default. The database's kind and the network mode are those of ConnectionType and MODE.
	/// </summary>
	public class GlobalConfig : MarshalByRefObject, IGlobalConfig
	{
		private static string Dir
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}

		/// <summary>
		/// Each call fetches the configuration afresh; the callers below treat a null result as a
		/// missing item.
		/// </summary>
		private static string Value(string name)
		{
			return ZvitConfig.GetGblValue(ZvitConfig.GetGblConfig(Dir), name);
		}

		private static bool Flag(string name)
		{
			string value = Value(name);
			// Only "1" or "true" in any letter case count as set; "yes", "0", an empty string or a
			// missing item all give false.
			return value != null && (value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase));
		}

		private static int Number(string name)
		{
			int value;
			// An absent or non-numeric item, e.g. "abc" or "", yields 0, so CMPPort and
			// ContragentRequestCount read 0 when unset.
			return int.TryParse(Value(name), out value) ? value : 0;
		}

		private static T Kind<T>(string name) where T : struct
		{
			T value;
			// Parsing ignores case and also accepts numeric strings; a missing or unknown name
			// gives default(T), the enum's zero value.
			return Enum.TryParse(Value(name), true, out value) ? value : default(T);
		}

		private static void Set(string name, object value)
		{
			// A bool becomes "1" or "0" so Flag reads it back; an enum goes through
			// Convert.ToString as its name, which Kind parses back; strings such as "NET" or "FB"
			// are stored as given.
			ZvitConfig.SetGblValue(Dir, name, value is bool ? ((bool)value ? "1" : "0") : Convert.ToString(value));
		}

		public string SDOCertInn { get { return Value("SDOCertInn"); } set { Set("SDOCertInn", value); } }
		public string SDOEMail { get { return Value("SDOEMail"); } set { Set("SDOEMail", value); } }
		public string PrgName { get { return Value("PrgName") ?? "MIVENO"; } }
		public bool SaveDuplicatesForArchivedNakl { get { return Flag("SaveDuplicatesForArchivedNakl"); } set { Set("SaveDuplicatesForArchivedNakl", value); } }
		public bool UseOcspTsp { get { return Flag("UseOcspTsp"); } set { Set("UseOcspTsp", value); } }
		public bool ApStoreKeys { get { return Flag("ApStoreKeys"); } set { Set("ApStoreKeys", value); } }
		public string BratavexUrl { get { return Value("BratavexUrl"); } set { Set("BratavexUrl", value); } }
		public bool CheckPartnerBeforeSendPrimaryDoc { get { return Flag("CheckPartnerBeforeSendPrimaryDoc"); } set { Set("CheckPartnerBeforeSendPrimaryDoc", value); } }
		public PrgInteropMode InteropMode { get { return Kind<PrgInteropMode>("InteropMode"); } set { Set("InteropMode", value); } }
		/// <summary>
		/// Unlike the other kinds, a missing MailLogLvl gives Error; a present but unparsable one
		/// still falls to default(TMLogLvl).
		/// </summary>
		public TMLogLvl MailLogLvl { get { return Value("MailLogLvl") == null ? TMLogLvl.Error : Kind<TMLogLvl>("MailLogLvl"); } set { Set("MailLogLvl", value); } }
		public bool MailTestMode { get { return Flag("MailTestMode"); } set { Set("MailTestMode", value); } }
		public string MailTestRcvAddr { get { return Value("MailTestRcvAddr"); } set { Set("MailTestRcvAddr", value); } }
		public bool MergedDocumentsEditAllow { get { return Flag("MergedDocumentsEditAllow"); } set { Set("MergedDocumentsEditAllow", value); } }
		public bool ModernView { get { return Flag("ModernView"); } set { Set("ModernView", value); } }
		public bool NewDocExchangeRules { get { return Flag("NewDocExchangeRules"); } set { Set("NewDocExchangeRules", value); } }
		public bool NewSignSetting { get { return Flag("NewSignSetting"); } set { Set("NewSignSetting", value); } }
		public GlobalCfgPrgSubType PrgSubType { get { return Kind<GlobalCfgPrgSubType>("PrgSubType"); } set { Set("PrgSubType", value); } }
		public bool RetPrimaryDocToWideRoute { get { return Flag("RetPrimaryDocToWideRoute"); } set { Set("RetPrimaryDocToWideRoute", value); } }
		public string ServiceName { get { return Value("ServiceName") ?? "APService"; } set { Set("ServiceName", value); } }
		public bool UseDirectConnection { get { return Flag("UseDirectConnection"); } set { Set("UseDirectConnection", value); } }
		public bool UsePostConnection { get { return Flag("UsePostConnection"); } set { Set("UsePostConnection", value); } }
		public string AppData { get { return Value("APPDATA"); } }
		public string SDOAddr { get { return Value("SDOAddr"); } }
		public string CMPHost { get { return Value("CMPHost"); } }
		public int CMPPort { get { return Number("CMPPort"); } }
		public bool TELDANEXArm { get { return Flag("TELDANEXArm"); } }
		public string PostamtAddr { get { return Value("PostamtAddr"); } }
		public string SmartIdUrl { get { return Value("SmartIdUrl"); } }
		public string VersionRaw { get { return Value("VERSION"); } }

		/// <summary>The network version: MODE is NET (else the local one).</summary>
		public bool IsNetVersion
		{
			// Any MODE other than NET, including a missing one, counts as the local version; the
			// setter writes NET or LOCAL.
			get { return string.Equals(Value("MODE"), "NET", StringComparison.OrdinalIgnoreCase); }
			set { Set("MODE", value ? "NET" : "LOCAL"); }
		}

		public bool IsFB
		{
			// Any ConnectionType other than FB reads as false; setting false writes PG.
			get { return string.Equals(Value("ConnectionType"), "FB", StringComparison.OrdinalIgnoreCase); }
			set { Set("ConnectionType", value ? "FB" : "PG"); }
		}

		/// <summary>Firebird's embedded engine: a Firebird connection string of server type 1.</summary>
		public bool IsEmbeddedFB
		{
			// Spaces are stripped before the search, so "ServerType = 1" matches too; the setter
			// does nothing, the value following only from the connection string.
			get { return IsFB && (Value("ConnectionString") ?? "").Replace(" ", "").IndexOf("ServerType=1", StringComparison.OrdinalIgnoreCase) >= 0; }
			set { }
		}

		public bool CheckEDKDisabled()
		{
			return Flag("EDKDisabled");
		}

		/// <summary>The database's kind and connection string of a global.xml given as its bytes; false when it names none.</summary>
		public bool GetConnectionSettings(byte[] data, out string dbms, out string connection_str)
		{
			dbms = null;
			connection_str = null;
			// Null or empty bytes return false with both outputs null, without parsing anything.
			if (data == null || data.Length == 0)
				return false;
			XmlDocument doc = new XmlDocument();
			using (MemoryStream ms = new MemoryStream(data))
				doc.Load(ms);
			dbms = ZvitConfig.GetGblValue(doc, "ConnectionType");
			connection_str = ZvitConfig.GetGblValue(doc, "ConnectionString");
			// True only when both items are non-empty; when just one is present, the outputs still
			// carry what was read.
			return !string.IsNullOrEmpty(dbms) && !string.IsNullOrEmpty(connection_str);
		}

		public int GetContragentRequestCount()
		{
			return Number("ContragentRequestCount");
		}

		public bool GetLim1CUsr()
		{
			return Flag("Lim1CUsr");
		}

		public void SaveLim1CUsr(object @checked)
		{
			// Convert.ToBoolean takes a bool or a "True"/"False" string; a null argument gives
			// false, stored as "0".
			Set("Lim1CUsr", Convert.ToBoolean(@checked));
		}

		/// <summary>A file of the forms' templates (the server's TMPL folder, where IReps.SaveOvlFile keeps them) by its name; null when there is none.</summary>
		public byte[] GetOvlFile(string fileNameExt)
		{
			// Path.GetFileName keeps only the last part of the given name, so "sub/x.ovl" reads
			// TMPL/x.ovl; a null name becomes empty and yields null.
			string path = Path.Combine(Dir, "TMPL", Path.GetFileName(fileNameExt ?? ""));
			return File.Exists(path) ? File.ReadAllBytes(path) : null;
		}

		public string GetValue(string p1)
		{
			return Value(p1);
		}

		public bool GovIgnoreTspError(object idUser)
		{
			return Flag("GovIgnoreTspError");
		}

		public void SaveSdo2(object p1)
		{
			Set("Sdo2", Convert.ToBoolean(p1));
		}

		public void SaveUseDirectConnection(object @checked, object p2, MailAddrType ma2)
		{
			Set("UseDirectConnection", Convert.ToBoolean(@checked));
			Set("UsePostConnection", Convert.ToBoolean(p2));
		}
	}
}
