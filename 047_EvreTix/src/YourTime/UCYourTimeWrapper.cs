using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Xml;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;

using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.UniCrypt;
using ZvitInterface.Utl;
using ZvitData;

using MELVILIA.Common;
using MELVILIA.Config;


namespace EvreTix.YourTime
{
	/// <summary>
	/// UCYourTimeWrapper
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public class UCYourTimeWrapper : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Its Navigating event is handled by webBrowser_Navigating, which intercepts the custom
		/// link schemes.
		/// </summary>
		private MyWebBrowser webBrowser;
		private const string HOME_URL="http://localhost/uk/Home/Index?miveno=";
    /// <summary>
    /// GoHome loads this remote page after the bundled help page, but only when the browser
    /// engine's major version is above 6.
    /// </summary>
    private const string HOME_Miveno_URL = "https://market.yt.ua/uk/Home/Miveno/";
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Runs only after a successful InitCryptHD. The flag is cleared before the native call, so
		/// even when UniCryptHD_Term throws (the exception is swallowed), the next InitCryptHD
		/// initializes again. Since the state is static, one instance's Dispose terminates the
		/// library for all instances.
		/// </summary>
		public static void Term()
		{
			if (!_Inited) return;

			try
			{
				_Inited = false;
				UniCryptHDWrapper.UniCryptHD_Term();
			}
			catch 
			{
			}
		}

		static UCYourTimeWrapper()
		{
		}

		public UCYourTimeWrapper()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Always starts with the help page beside the executing assembly, then starts a second
		/// navigation to the remote page when the version test and TestAccessibility both pass.
		/// </summary>
		public void GoHome()
		{
			string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			dir = Path.Combine(dir, @"help\yourtime\yourtime.html");
			webBrowser.Navigate(@"file://" + dir);
      
      if ((this.webBrowser.Version.Major > 6) && this.TestAccessibility(HOME_Miveno_URL))
      {
        webBrowser.Navigate(HOME_Miveno_URL);
	  }
    }

    /// <summary>
    /// Reruns GoHome, so content reloads from the start page rather than from the page now shown.
    /// </summary>
    public void RefreshContent()
    {
      GoHome();
    }

		private void InitCryptHD()
		{
			if (_Inited) return;

			string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			int ret = 0;

			_CryptParams = new UniCryptHD_Params();
			// Sz is the marshaled size of the Pack=1 layout, which the native side receives
			// together with the struct.
			_CryptParams.Sz = Marshal.SizeOf(typeof(UniCryptHD_Params));
			_CryptParams.Host = "localhost";
			_CryptParams.Port = 0;
			// webBrowser_Navigating reads PortS back after initialization and appends it only when
			// positive, so a -1 left unchanged appends nothing.
			_CryptParams.PortS = -1;
			_CryptParams.BegPort = 9090;
			_CryptParams.EndPort = 30000;
			_CryptParams.CertPath = null;
			_CryptParams.Log = 0;
			_CryptParams.CryptoIniPath = Path.Combine(dir, @"config\crypt.ini");
			// Storing these instance-bound delegates in a static field keeps them from being
			// garbage-collected while the library may call them. Callbacks reach the instance that
			// performed the initialization.
			_CryptParams.fnUniCryptHD_PARENT_XCHG = UniCryptHD_PARENT_XCHG;
			_CryptParams.fnUniCryptHD_Free = UniCryptHD_Free;

			try
			{
				// Passed by ref so values the library writes into the struct, such as PortS, are
				// visible afterwards.
				ret = UniCryptHDWrapper.UniCryptHD_Init(ref _CryptParams);
			}
			catch 
			{
				_Inited = false;
				throw new Exception("Не вдалося ініціалізіувати бібліотеку UniCryptHD.dll, error: 0x"+ret.ToString("X"));
			}

			if (ret != 0)
			{
				_Inited = false;
				throw new Exception("Не вдалося ініціалізіувати бібліотеку UniCryptHD.dll, error: 0x"+ret.ToString("X"));
			}

			_Inited = true;
		}

		/// <summary>
		/// Copies inSz bytes from the native buffer, parses them as XML, and reads the command from
		/// /request/name and the arguments from /request/params. Every reply goes into a new
		/// AllocHGlobal buffer, which the native side must release through UniCryptHD_Free. If even
		/// building the reply fails, the outputs stay IntPtr.Zero and 0.
		/// </summary>
		private void UniCryptHD_PARENT_XCHG(IntPtr inBuf, int inSz, out IntPtr ptrOutBuf, out int ptrOutSz)
		{
			// The not-initialized reply is named UNKNOWN. Once parsing starts, a missing name node
			// sets cmd to null, and the reply then carries an empty name element.
			string cmd = "UNKNOWN";
			ptrOutBuf = IntPtr.Zero;
			ptrOutSz = 0;

			// Replies UnknownError without reading the input buffer.
			if (!_Inited) 
			{
				var ytRes = new YTResult() { Result = YTErrors.UnknownError };
				string ytResXml;
				MakeYTResult(cmd, ytRes, out ytResXml);
				var resXmlBuf = System.Text.Encoding.UTF8.GetBytes(ytResXml);
				ptrOutSz = resXmlBuf.Length;
				ptrOutBuf = Marshal.AllocHGlobal(ptrOutSz);
				Marshal.Copy(resXmlBuf, 0, ptrOutBuf, ptrOutSz);
				return;
			}

			try
			{
				YTResult result;
				try
				{
					var xmlBuf = new byte[inSz];
					Marshal.Copy(inBuf, xmlBuf, 0, inSz);
					var requestXml = XmlUtils.Load(xmlBuf);
					var cmdNode = requestXml.SelectSingleNode("/request/name");
					if ((cmdNode != null) && (cmdNode.FirstChild != null))
					{
						cmd = cmdNode.FirstChild.Value;
					}
					else
					{
						cmd = null;
					}
					var paramsNode = requestXml.SelectSingleNode("/request/params");

					// Control.Invoke runs the procedure on the thread that owns the control, which
					// SelectDirProc needs for its dialog. It blocks until the procedure returns
					// and rethrows the procedure's exceptions here. Matching uses exact string
					// equality, so a lowercase setupkeys falls through to UnknownError.
					if (cmd == YTCommands.SetupKeys)
					{
						result = (YTResult)Invoke(new CommandProcDelegate(SetupKeysProc), new object[] { paramsNode });
					}
					else if (cmd == YTCommands.GetCertList)
					{
						result = (YTResult)Invoke(new CommandProcDelegate(GetCertListProc), new object[] { paramsNode });
					} 
					else if (cmd == YTCommands.GetSKeyPath)
					{
						result = (YTResult)Invoke(new CommandProcDelegate(GetSKeyPathProc), new object[] { paramsNode });
					}
					else if (cmd == YTCommands.SelectDir)
					{
						result = (YTResult)Invoke(new CommandProcDelegate(SelectDirProc), new object[] { paramsNode });
					}
					else if (cmd == YTCommands.GetPhisPersons)
					{
						result = (YTResult)Invoke(new CommandProcDelegate(GetPhisPersonsProc), new object[] { paramsNode });
					}
					else if (cmd == YTCommands.GetOrgCard)
					{
						result = (YTResult)Invoke(new CommandProcDelegate(GetOrgCardProc), new object[] { paramsNode });
					}
					else if (cmd == YTCommands.GetCertBody)
					{
						result = (YTResult)Invoke(new CommandProcDelegate(GetCertBodyProc), new object[] { paramsNode });
					}
					else if (cmd == YTCommands.GetCertListData)
					{
						result = (YTResult)Invoke(new CommandProcDelegate(GetCertListDataProc), new object[] { paramsNode });
					}
					else
					{
						result = new YTResult() { Result = YTErrors.UnknownError };
					}
				}
				catch(Exception procExc)
				{
					// A parse failure or a failing procedure is shown to the user and still
					// produces an UnknownError reply.
					ZvitClientInterface.MsgBox.Show(procExc.ToString());
					result = new YTResult() { Result = YTErrors.UnknownError };
				}

				string ytResXml;
				MakeYTResult(cmd, result, out ytResXml);
				var resXmlBuf = System.Text.Encoding.UTF8.GetBytes(ytResXml);
				ptrOutSz = resXmlBuf.Length;
				ptrOutBuf = Marshal.AllocHGlobal(ptrOutSz);
				Marshal.Copy(resXmlBuf, 0, ptrOutBuf, ptrOutSz);
			}
			catch(Exception exc)
			{
				// Reached only when formatting or allocating the reply fails; the caller then gets
				// a null buffer of size 0.
				ZvitClientInterface.MsgBox.Show(exc.ToString());
			}
		}

		/// <summary>
		/// Releases buffers that UniCryptHD_PARENT_XCHG allocated; the native side calls it once it
		/// has consumed a reply.
		/// </summary>
		private void UniCryptHD_Free(IntPtr p)
		{
			Marshal.FreeHGlobal(p);
		}

		/// <summary>
		/// Produces a responce root holding name, result and the data. The result is the enum's
		/// integer, for example SKAbsent gives 2 and UnknownError gives -1. Data is written raw,
		/// without escaping, so it must already be a well-formed fragment; every procedure builds
		/// it from a parsed node's OuterXml.
		/// </summary>
		private void MakeYTResult(string cmd, YTResult result, out string ytResult)
		{
			using (var ms = new System.IO.MemoryStream())
			using (var xtw = new XmlTextWriter(ms, System.Text.Encoding.UTF8))
			{
				xtw.WriteStartDocument();
				xtw.WriteStartElement("responce");
				xtw.WriteElementString("name", cmd);
				xtw.WriteElementString("result", ((int)result.Result).ToString());
				if (!string.IsNullOrEmpty(result.Data))
				{
					xtw.WriteRaw(result.Data);
				}
				xtw.WriteEndElement();
				xtw.WriteEndDocument();
				xtw.Flush();
				ytResult = System.Text.Encoding.UTF8.GetString(ms.ToArray());
			}
		}

		/// <summary>
		/// Frees the previous buffers, then copies cert and sk into new unmanaged buffers whose
		/// addresses are kept as ints in _Keys. These buffers live until the next SetupKeys call.
		/// The password is Base64 of its Windows-1251 bytes, for example "abc" gives bytes 61 62 63
		/// and "YWJj".
		/// </summary>
		private void SetupKeys(byte[] cert, byte[] sk, string pwd)
		{
			ClearKeys();

			_Keys.sz = Marshal.SizeOf<UniCryptHD_Keys>(_Keys);

			var ptr = Marshal.AllocHGlobal(cert.Length);
			Marshal.Copy(cert, 0, ptr, cert.Length);
			
			_Keys.cert = ptr.ToInt32();
			_Keys.certSz = cert.Length;

			ptr = Marshal.AllocHGlobal(sk.Length);
			Marshal.Copy(sk, 0, ptr, sk.Length);

			_Keys.sk = ptr.ToInt32();
			_Keys.skSz = sk.Length;
			_Keys.pwd = Convert.ToBase64String(Encoding.GetEncoding(1251).GetBytes(pwd));
		}

		/// <summary>
		/// Frees each buffer only when its field is nonzero and zeroes it afterwards, so a second
		/// call frees nothing twice. The sizes and pwd are left as they were.
		/// </summary>
		private void ClearKeys()
		{
			if (_Keys.cert != 0)
			{
				Marshal.FreeHGlobal(new System.IntPtr(_Keys.cert));
				_Keys.cert = 0;
			}
			if (_Keys.sk != 0)
			{
				Marshal.FreeHGlobal(new System.IntPtr(_Keys.sk));
				_Keys.sk = 0;
			}
		}

		/// <summary>
		/// Loads the certificate by code, then checks every *.sk file and, if none matches, every
		/// *.zs2 file in skeyPath against it. The first candidate for which CheckSKMatchCert
		/// returns 0 wins. A result of 8 sets hasInvalidPassword but scanning continues, so a later
		/// match still returns true. The thread init and term calls bracket all checks.
		/// </summary>
		private bool FindSK(long certCode, string skeyPath, string pwd, out byte[] cert, out byte[] sk, out bool hasInvalidPassword)
		{
			var certi = MELVILIAEnvironment.GetObject<ICert>();
			var zvitDirInfo = new ZvitDirInfo(skeyPath);
			string[] skPatterns = new string[] { "*.sk", "*.zs2" };

			sk = null;
			hasInvalidPassword = false;
			cert = certi.GetCertData(certCode);

			UniCryptWrapper.Crypt_ThrdInit();

			try
			{
				foreach (string skPattern in skPatterns)
				{
					FileInfo[] skKeys;
					try
					{
						// A pattern whose listing throws is skipped, not reported.
						skKeys = zvitDirInfo.GetFiles(skPattern);
					}
					catch
					{
						continue;
					}

					foreach (FileInfo skKey in skKeys)
					{
						// A read failure is not caught here; it propagates after the finally block
						// and becomes UnknownError in the callback.
						var skBody = File.ReadAllBytes(skKey.FullName);
						var certCheckRes = UniCryptWrapper.CheckSKMatchCert(skBody, cert, pwd);
						if (certCheckRes == 0)
						{
							sk = skBody;
							break;
						}
						if (certCheckRes == 8)
						{
							hasInvalidPassword = true;
						}
					}

					// Skips the remaining pattern once a key has matched.
					if (!(sk is null))
					{
						break;
					}
				}
			}
			finally
			{
				UniCryptWrapper.Crypt_ThrdTerm();
			}

			return (sk != null);
		}

		/// <summary>
		/// Reads serial, path and pwd from the child text of paramsNode. A missing or unparsable
		/// serial becomes 0, and a missing path or pwd becomes empty. A null paramsNode throws here
		/// and is answered with UnknownError by the caller. On success the reply data is the
		/// certificate's serial element.
		/// </summary>
		private YTResult SetupKeysProc(XmlNode paramsNode)
		{
			const string GetAgentMsg = "Для продовження роботи необхідно встановити агента шифрування 'UniCryptHD'";
			var resYTResult = new YTResult();
			UACertInfo certInfo = new UACertInfo();
			byte[] cert_, sk_;
			bool hasInvalidPassword;

			var serialNode = paramsNode.SelectSingleNode("serial");
			long cert;
			if (!((serialNode != null)
				&& (serialNode.FirstChild != null)
				&& long.TryParse(serialNode.FirstChild.Value, out cert)))
			{
				cert = 0;
			}
			var skPathNode = paramsNode.SelectSingleNode("path");
			var skPath = (skPathNode != null) && (skPathNode.FirstChild != null) ? skPathNode.FirstChild.Value : string.Empty;
			var skPwdNode = paramsNode.SelectSingleNode("pwd");
			var skPwd = (skPwdNode != null) && (skPwdNode.FirstChild != null) ? skPwdNode.FirstChild.Value : string.Empty;

			if (!FindSK(cert, skPath, skPwd, out cert_, out sk_, out hasInvalidPassword))
			{
				// If no key matched but any candidate reported a wrong password, the reply is
				// SKInvalidPassword (3); otherwise it is SKAbsent (2).
				resYTResult.Result = hasInvalidPassword ? YTErrors.SKInvalidPassword : YTErrors.SKAbsent;
				return resYTResult;
			}

			SetupKeys(cert_, sk_, skPwd);
			var res = UniCryptHDWrapper.UniCryptHD_SetupKeys(ref _Keys);
			if (res != 0)
			{
				ZvitClientInterface.MsgBox.Show(GetAgentMsg + ": " + res.ToString());
				resYTResult.Result = YTErrors.UnknownError;
				return resYTResult;
			}

      // A separate thread init and term pair surrounds the certificate parsing, because FindSK
      // already ended its own.
      UniCryptWrapper.Crypt_ThrdInit();

			try
			{
				res = UniCryptWrapper.UCL_Cert_GetStructB(cert_, ref certInfo);
				if (res == 0)
				{
					using (var ms = new MemoryStream())
					using (var dbtw = new DBXmlTextWriter(ms))
					{
						dbtw.WriteStartDocument();
						dbtw.WriteElementString("serial", certInfo.SerialVALREREL);
						dbtw.WriteEndDocument();
						dbtw.Flush();
						// The stream is rewound and reparsed so that the root's OuterXml yields
						// the element without the XML declaration, which MakeYTResult can embed
						// raw.
						ms.Position = 0;
						var doc = XmlUtils.Load(ms);
						resYTResult.Data = doc.SelectSingleNode("/serial").OuterXml;
					}
					resYTResult.Result = YTErrors.OK;
				} 
				else 
				{
					ZvitClientInterface.MsgBox.Show(GetAgentMsg + ": " + res.ToString());
					resYTResult.Result = YTErrors.UnknownError;
				}
			}
			finally
			{
				UniCryptWrapper.Crypt_ThrdTerm();
			}

			return resYTResult;
		}

		/// <summary>
		/// Ignores paramsNode and writes one cert element per registry row returned for the current
		/// firm's EDRPOU. EDRPOU and OrgNm come from Globals rather than from the row. WriteDBAttr
		/// omits null columns, so attributes can vary between rows, and an empty registry gives an
		/// empty data element.
		/// </summary>
		private YTResult GetCertListProc(XmlNode paramsNode)
		{
			var resYTResult = new YTResult();
			var certi = MELVILIAEnvironment.GetObject<ICert>();
			CertDS certs = certi.GetSertReestr(2, Globals.CurrentFirmEDRPOU);

			
			using (var ms = new MemoryStream())
			using (var dbtw = new DBXmlTextWriter(ms))
			{
				dbtw.WriteStartDocument();
				dbtw.WriteStartElement("data");
				foreach (CertDS.CERTIFRow row in certs.CERTIF)
				{
					dbtw.WriteStartElement("cert");
					dbtw.WriteDBAttr("DRFO", row["DRFO"]);
					dbtw.WriteDBAttr("EDRPOU", Globals.CurrentFirmEDRPOU);
					dbtw.WriteDBAttr("Name", row["ISNAME"]);
					dbtw.WriteDBAttr("OrgNm", Globals.CurrentFirmName);
					dbtw.WriteDBAttr("Type", row["SIGNLEVEL"]);
					dbtw.WriteDBAttr("Serial", row["CODE"]);
					dbtw.WriteDBAttr("datebeg", row["DTFROM"]);
					dbtw.WriteDBAttr("DateEnd", row["DTEND"]);
					dbtw.WriteEndElement();
				}
				dbtw.WriteEndElement();
				dbtw.WriteEndDocument();
				dbtw.Flush();
				ms.Position = 0;
				var doc = XmlUtils.Load(ms);
				resYTResult.Data = doc.SelectSingleNode("/data").OuterXml;
			}

			resYTResult.Result = YTErrors.OK;
			return resYTResult;
		}

		/// <summary>
		/// Same as GetCertListProc, but it also fetches each row's certificate body and adds it as
		/// Base64 in certbody. Rows without a stored body simply lack that attribute.
		/// </summary>
		private YTResult GetCertListDataProc(XmlNode paramsNode)
		{
			var resYTResult = new YTResult();
			var certi = MELVILIAEnvironment.GetObject<ICert>();
			CertDS certs = certi.GetSertReestr(2, Globals.CurrentFirmEDRPOU);


			using (var ms = new MemoryStream())
			using (var dbtw = new DBXmlTextWriter(ms))
			{
				dbtw.WriteStartDocument();
				dbtw.WriteStartElement("data");
				foreach (CertDS.CERTIFRow row in certs.CERTIF)
				{
					dbtw.WriteStartElement("cert");
					dbtw.WriteDBAttr("DRFO", row["DRFO"]);
					dbtw.WriteDBAttr("EDRPOU", Globals.CurrentFirmEDRPOU);
					dbtw.WriteDBAttr("Name", row["ISNAME"]);
					dbtw.WriteDBAttr("OrgNm", Globals.CurrentFirmName);
					dbtw.WriteDBAttr("Type", row["SIGNLEVEL"]);
					dbtw.WriteDBAttr("Serial", row["CODE"]);
					dbtw.WriteDBAttr("datebeg", row["DTFROM"]);
					dbtw.WriteDBAttr("DateEnd", row["DTEND"]);
					var body = certi.GetCertData(row.CODE);
					if (body != null)
					{
						dbtw.WriteDBAttr("certbody", Convert.ToBase64String(body));
					}
					dbtw.WriteEndElement();
				}
				dbtw.WriteEndElement();
				dbtw.WriteEndDocument();
				dbtw.Flush();
				ms.Position = 0;
				var doc = XmlUtils.Load(ms);
				resYTResult.Data = doc.SelectSingleNode("/data").OuterXml;
			}

			resYTResult.Result = YTErrors.OK;
			return resYTResult;
		}
		
		/// <summary>
		/// Ignores paramsNode, which lets SelectDirProc call it with null. It returns a path
		/// element whose value attribute is the current key directory.
		/// </summary>
		private YTResult GetSKeyPathProc(XmlNode paramsNode)
		{
			var result = new YTResult();
			result.Result = YTErrors.OK;

			using (var ms = new MemoryStream())
			using (var dbtw = new DBXmlTextWriter(ms))
			{
				dbtw.WriteStartDocument();
				dbtw.WriteStartElement("path");
				dbtw.WriteAttributeString("value", Globals.SkeyPath);
				dbtw.WriteEndElement();
				dbtw.WriteEndDocument();
				dbtw.Flush();
				ms.Position = 0;
				var doc = XmlUtils.Load(ms);
				result.Data = doc.SelectSingleNode("/path").OuterXml;
			}
			
			return result;
		}

		/// <summary>
		/// Shows a folder dialog owned by the main window, preset to the current key directory when
		/// one is set. OK stores the choice in Globals.SkeyPath and replies like GETSKEYPATH; any
		/// other outcome replies Cancel (1) with no data.
		/// </summary>
		private YTResult SelectDirProc(XmlNode paramsNode)
		{
			YTResult result = new YTResult();
			using (var fd = new FolderBrowserDialog())
			{
				if (!string.IsNullOrEmpty(Globals.SkeyPath))
				{
					fd.SelectedPath = Globals.SkeyPath;
				}
				if (fd.ShowDialog(Globals.MainWindow.Win32Window) == DialogResult.OK)
				{
					Globals.SkeyPath = fd.SelectedPath;
					result = GetSKeyPathProc(null);
				}
				else
				{
					result.Result = YTErrors.Cancel;
				}
			}

			return result;
		}
		
		/// <summary>
		/// Writes one p element per row of the first table returned for the current firm, renaming
		/// columns, for example NUM becomes drfo and MOBTEL becomes tel.
		/// </summary>
		private YTResult GetPhisPersonsProc(XmlNode paramsNode)
		{
			var result = new YTResult();
			
			var ds = MELVILIAEnvironment.GetObject<IReps>().PhisPers(Globals.CurrentFirm);
			
			using (var ms = new MemoryStream())
			using (var dbtw = new DBXmlTextWriter(ms))
			{
				dbtw.WriteStartDocument();
				dbtw.WriteStartElement("data");
				foreach (DataRow row in ds.Tables[0].Rows)
				{
					dbtw.WriteStartElement("p");
					dbtw.WriteDBAttr("drfo", row["NUM"]);
					dbtw.WriteDBAttr("birthdate", row["BIRTHDATE"]);
					dbtw.WriteDBAttr("email", row["EMAIL"]);
					dbtw.WriteDBAttr("tel", row["MOBTEL"]);
					dbtw.WriteDBAttr("lastname", row["LASTNAME"]);
					dbtw.WriteDBAttr("firstname", row["FIRSTNAME"]);
					dbtw.WriteDBAttr("middlename", row["MIDDLENAME"]);
					dbtw.WriteDBAttr("DOCCODE", row["DOCCODE"]);
					dbtw.WriteDBAttr("SERDOC", row["SERDOC"]);
					dbtw.WriteDBAttr("NUMDOC", row["NUMDOC"]);
					dbtw.WriteEndElement();
				}
				dbtw.WriteEndElement();
				dbtw.WriteEndDocument();
				dbtw.Flush();
				ms.Position = 0;
				var doc = XmlUtils.Load(ms);
				result.Data = doc.SelectSingleNode("/data").OuterXml;
			}

			result.Result = YTErrors.OK;
			return result;
		}

		/// <summary>
		/// Reads the first ORG row, so an empty result throws and is answered with UnknownError.
		/// All values are attributes of a single data element. The address comes from the first row
		/// with a nonzero JUR, the tel from that address's first matching phone, and the bank from
		/// the first row with a nonzero MAIN. For example, with JUR values 0 and 1, the second
		/// address is used.
		/// </summary>
		private YTResult GetOrgCardProc(XmlNode paramsNode)
		{
			var result = new YTResult();
			var ds = MELVILIAEnvironment.GetObject<IOrg>().GetOrgByCode(Globals.CurrentFirm);

			using (var ms = new MemoryStream())
			using (var dbtw = new DBXmlTextWriter(ms))
			{
				dbtw.WriteStartDocument();
				dbtw.WriteStartElement("data");
				dbtw.WriteDBAttr("name", ds.ORG[0]["NAME"]);
				dbtw.WriteDBAttr("edrpou", ds.ORG[0]["EDRPOU"]);
				dbtw.WriteDBAttr("codends", ds.ORG[0]["CODENDS"]);
				dbtw.WriteDBAttr("indtaxnum", ds.ORG[0]["INDTAXNUM"]);
				dbtw.WriteDBAttr("leadfio", ds.ORG[0]["LEADFIO"]);
				foreach (ZvitData.OrgDS.ORGADRRow orgAdrRow in ds.ORGADR)
				{
					if (!orgAdrRow.IsJURNull() && orgAdrRow.JUR != 0)
					{
						dbtw.WriteDBAttr("adr", orgAdrRow["FULLORGADR"]);
						dbtw.WriteDBAttr("email", orgAdrRow["EMAIL"]);
						foreach (ZvitData.OrgDS.ORGADRTELRow telRow in ds.ORGADRTEL)
						{
							if (telRow.ORGADR == orgAdrRow.CODE)
							{
								dbtw.WriteDBAttr("tel", telRow["TELNUM"]);
								break;
							}
						}
						break;
					}
				}
				foreach (ZvitData.OrgDS.ORGBNKRow bnkRow in ds.ORGBNK)
				{
					if (!bnkRow.IsMAINNull() && bnkRow.MAIN != 0)
					{
						dbtw.WriteDBAttr("bankname", bnkRow["BANKNAME"]);
						dbtw.WriteDBAttr("mfo", bnkRow["BANK"]);
						dbtw.WriteDBAttr("accnum", bnkRow["ACCNUM"]);
						break;
					}
				}
				dbtw.WriteEndElement();
				dbtw.WriteEndDocument();
				dbtw.Flush();
				ms.Position = 0;
				var doc = XmlUtils.Load(ms);
				result.Data = doc.SelectSingleNode("/data").OuterXml;
			}

			result.Result = YTErrors.OK;
			return result;
		}

		/// <summary>
		/// The cd parameter must parse as a long, or the reply is InvalidParam (5). A code with no
		/// stored body replies CertNotFound (6); otherwise the body is returned as Base64 in
		/// certbody.
		/// </summary>
		private YTResult GetCertBodyProc(XmlNode paramsNode)
		{
			YTResult result = new YTResult();
			var certi = MELVILIAEnvironment.GetObject<ICert>();
			long cert = 0;
			XmlNode certNode = null;
			certNode = paramsNode.SelectSingleNode("cd");
			if (!((certNode != null) && (certNode.FirstChild != null) && long.TryParse(certNode.FirstChild.Value, out cert)))
			{
				result.Result = YTErrors.InvalidParam;
				return result;
			}

			var body = certi.GetCertData(cert);
			if (body == null)
			{
				result.Result = YTErrors.CertNotFound;
				return result;
			}

			using (var ms = new MemoryStream())
			using (var dbtw = new DBXmlTextWriter(ms))
			{
				dbtw.WriteStartDocument();
				dbtw.WriteStartElement("data");
				dbtw.WriteDBAttr("certbody", Convert.ToBase64String(body));
				dbtw.WriteEndElement();
				dbtw.WriteEndDocument();
				dbtw.Flush();
				ms.Position = 0;
				var doc = XmlUtils.Load(ms);
				result.Data = doc.SelectSingleNode("/data").OuterXml;
			}

			result.Result = YTErrors.OK;
			return result;
		}

		private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			string protocol = "yourtime://";
			string linkProtocol = "yourtimelink://";
			var fileProtocol = "file://";
			if (e.Url.ToString().ToLower().StartsWith(fileProtocol)) return;

			if (e.Url.ToString().ToLower().StartsWith(protocol))
			{
				e.Cancel = true;
				int port;
				try
				{
					// A failed initialization is not reported here; the link still opens, only
					// without a port.
					InitCryptHD();
					port = _CryptParams.PortS;
				}
				catch
				{
					port = 0;
				}
				// Only warns; the link is opened whether or not the agent is detected.
				CheckUniCryptH();
				WinApi.ShellExecute(IntPtr.Zero, "open", "https://" + e.Url.ToString().Substring(protocol.Length) + (port > 0 ? port.ToString() : ""), IntPtr.Zero, IntPtr.Zero, 3);
			}
			if (e.Url.ToString().ToLower().StartsWith(linkProtocol))
			{
				e.Cancel = true;
				WinApi.ShellExecute(IntPtr.Zero, "open", "https://" + e.Url.ToString().Substring(linkProtocol.Length), IntPtr.Zero, IntPtr.Zero, 3);
			}
		}
		
		/// <summary>
		/// Treats the existence of the named mutex as the sign that the crypto agent is running,
		/// and disposes the handle at once. Only the cannot-be-opened exception is caught.
		/// </summary>
		private void CheckUniCryptH()
		{
			bool installed = false;
			try
			{
				using (System.Threading.Mutex.OpenExisting("M21875313-5CDF-4599-A88A-F0214D0CBC3C"))
				{
					installed = true;
				}
			}
			catch(System.Threading.WaitHandleCannotBeOpenedException )
			{
			}

			if (!installed)
			{
				ZvitClientInterface.MsgBox.Show("Встановіть криптопровайдер");
			}
		}

    /// <summary>
    /// Returns true for any address, so GoHome's remote navigation depends only on the engine
    /// version.
    /// </summary>
    private bool TestAccessibility(string url)
    {
      return true;
    }
    
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				Term();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.webBrowser = new MyWebBrowser();
      this.SuspendLayout();
      // 
      // webBrowser
      // 
      this.webBrowser.AllowWebBrowserDrop = false;
      this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
      this.webBrowser.IsWebBrowserContextMenuEnabled = false;
      this.webBrowser.Location = new System.Drawing.Point(0, 0);
      this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
      this.webBrowser.Name = "webBrowser";
      this.webBrowser.ScrollBarsEnabled = false;
      this.webBrowser.Size = new System.Drawing.Size(150, 150);
      this.webBrowser.TabIndex = 0;
      this.webBrowser.WebBrowserShortcutsEnabled = false;
      this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
      // 
      // UCYourTimeWrapper
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.webBrowser);
      this.Name = "UCYourTimeWrapper";
      this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Used by every DllImport in UniCryptHDWrapper.
    /// </summary>
    private const string UniCryptHD_Dll = "UniCryptHD.dll";

		/// <summary>
		/// Static fields are shared by every instance: the parameters keep the callback delegates
		/// reachable, _Keys owns the unmanaged key buffers, and _Inited guards both initialization
		/// and callbacks.
		/// </summary>
		private static UniCryptHD_Params _CryptParams;
		private static UniCryptHD_Keys _Keys;
		private static bool _Inited;

		/// <summary>
		/// StdCall with ANSI marshaling; the signatures must match what the library calls through
		/// the function pointers in UniCryptHD_Params.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
		private delegate void UniCryptHD_PARENT_XCHG_Delegate(IntPtr inBuf, int inSz, out IntPtr ptrOutBuf, out int ptrOutSz);
		[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
		private delegate void UniCryptHD_Free_Delegate(IntPtr p);

		/// <summary>
		/// Compared exactly against the text of /request/name in UniCryptHD_PARENT_XCHG.
		/// </summary>
		private class YTCommands
		{
			public const string Unknown = "UNKNOWN";
			public const string SetupKeys = "SETUPKEYS";
			public const string GetCertList = "GETCERTLIST";
			public const string SelectDir = "SELECTDIR";
			public const string GetSKeyPath = "GETSKEYPATH";
			public const string GetPhisPersons = "GETPHISPERSONS";
			public const string GetOrgCard = "GETORGCARD";
			public const string GetCertBody = "GETCERTBODY";
			public const string GetCertListData = "GETCERTLISTDATA";
		}

		/// <summary>
		/// These integers are what MakeYTResult writes into the result element, so changing a value
		/// changes the reply sent back.
		/// </summary>
		private enum YTErrors : int
		{
			OK = 0,
			Cancel = 1,
			SKAbsent = 2,
			SKInvalidPassword = 3,
			SKInvalidOrg = 4,
			InvalidParam = 5,
			CertNotFound = 6,
			UnknownError = -1
		}

		/// <summary>
		/// The sequential, Pack=1 layout fixes field order and sizes for the native side, so
		/// reordering or retyping a field changes what the library reads. Strings are passed as
		/// ANSI char pointers and delegates as function pointers.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct UniCryptHD_Params
		{
			public int Sz;
			[MarshalAs(UnmanagedType.LPStr)]
			public string Host;
			public int Port;
			public int PortS;
			public int BegPort;
			public int EndPort;
			[MarshalAs(UnmanagedType.LPStr)]
			public string CertPath;
			public int Log;
			[MarshalAs(UnmanagedType.LPStr)]
			public string CryptoIniPath;
			public UniCryptHD_PARENT_XCHG_Delegate fnUniCryptHD_PARENT_XCHG;
			public UniCryptHD_Free_Delegate fnUniCryptHD_Free;
		}

		/// <summary>
		/// cert and sk hold buffer addresses and certSz and skSz their byte lengths, all filled by
		/// SetupKeys.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		private struct UniCryptHD_Keys
		{
			public int sz;
			public int cert;
			public int certSz;
			public int sk;
			public int skSz;
			[MarshalAs(UnmanagedType.LPStr)]
			public string pwd;
		}

		private static class UniCryptHDWrapper
		{
			[DllImport(UniCryptHD_Dll, CharSet = CharSet.Ansi)]
			public static extern int UniCryptHD_Init(ref UniCryptHD_Params param);
			[DllImport(UniCryptHD_Dll, CharSet = CharSet.Ansi)]
			public static extern int UniCryptHD_Term();
			[DllImport(UniCryptHD_Dll, CharSet = CharSet.Ansi)]
			public static extern int UniCryptHD_SetupKeys(ref UniCryptHD_Keys keys);
		}

		/// <summary>
		/// Data is an optional, already-serialized XML fragment that MakeYTResult embeds raw.
		/// </summary>
		private class YTResult
		{
			public YTErrors Result;
			public string Data;
		}

		private delegate YTResult CommandProcDelegate(XmlNode paramsNode);

		/// <summary>
		/// A UTF-8 XmlTextWriter whose helpers skip values that are null, DBNull or of unsupported
		/// types, so absent columns produce no element or attribute.
		/// </summary>
		private class DBXmlTextWriter : XmlTextWriter
		{
			public DBXmlTextWriter(Stream w)
				: base(w, System.Text.Encoding.UTF8)
			{
			}

			public void WriteDBVal(string name, object val)
			{
				var valStr = DBValToString(val);
				if (valStr == null) return;

				this.WriteElementString(name, valStr);
			}

			public void WriteDBAttr(string name, object val)
			{
				var valStr = DBValToString(val);
				if (valStr == null) return;

				this.WriteAttributeString(name, valStr);
			}

			/// <summary>
			/// Object-typed values such as byte arrays return null and are therefore omitted.
			/// Floating-point and decimal values use the invariant culture, so 1.5 stays "1.5" in
			/// any locale. A DateTime keeps only the date, as two-digit day, two-digit month and
			/// four-digit year separated by literal dots; the time part is dropped.
			/// </summary>
			private string DBValToString(object val)
			{
				if ((val == null) || (val == DBNull.Value)) return null;

				switch (Type.GetTypeCode(val.GetType()))
				{
					case TypeCode.Empty:
					case TypeCode.Object:
					case TypeCode.DBNull:
						return null;

					case TypeCode.Boolean:
						return ((bool)val) ? "true" : "false";

					case TypeCode.Char:
					case TypeCode.SByte:
					case TypeCode.Byte:
					case TypeCode.Int16:
					case TypeCode.UInt16:
					case TypeCode.Int32:
					case TypeCode.UInt32:
					case TypeCode.Int64:
					case TypeCode.UInt64:
					case TypeCode.String:
						return val.ToString();

					case TypeCode.Single:
					case TypeCode.Double:
						return ((IFormattable)val).ToString(null, System.Globalization.CultureInfo.InvariantCulture);

					case TypeCode.Decimal:
						return ((decimal)val).ToString(System.Globalization.CultureInfo.InvariantCulture);

					case TypeCode.DateTime:
						return ((DateTime)val).ToString("dd\\.MM\\.yyyy");

					default:
						return null;
				}
			}
		}
	}
}
