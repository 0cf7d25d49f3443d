/*
 * Holds web API server settings kept in WebAPI.Config.json. Load returns defaults when no file is
 * found or reading fails, and Save writes every property not marked JsonIgnore. The certificate
 * password is stored encoded in ServerCertPwd, and ServerCertPwdEdit converts it through EncSsl
 * and DecSsl on each access.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Text;

namespace RestApiInterface.JsonConfig
{
	public class WebAPIConfig
	{
		private const string _FileName = "WebAPI.Config.json";

		public bool AutoStart { get; set; }

		public string ServerUrl { get; set; } = "http://localhost:63777";
		public bool UseAPIKey { get; set; }

		public long APIKeyLT { get; set; } = 24L; //в годинах

		/// <summary>
		/// Skipped by JSON, so only the encoded form is saved; setting null or empty stores just
		/// the marker, which reads back as null.
		/// </summary>
		[JsonIgnore]
		public string ServerCertPwdEdit
		{
			get { return DecSsl(ServerCertPwd); }
			set { ServerCertPwd = EncSsl(value); }
		}

		public string ServerCertSSL { get; set; }
		public string ServerCertPwd { get; set; }

		public string RemoteServer { get; set; } = "localhost:63000";

		#region Config file
		public void Save()
		{
			File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", _FileName), JsonConvert.SerializeObject(this));
		}

		/// <summary>
		/// Tries config under the base directory, then ../config; any exception is swallowed and
		/// the default instance is returned.
		/// </summary>
		public static WebAPIConfig Load()
		{
			WebAPIConfig config = new WebAPIConfig();
			try
			{
				string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", _FileName);
				if (File.Exists(configPath))
				{
					config = JsonConvert.DeserializeObject<WebAPIConfig>(File.ReadAllText(configPath));
				}
				else
				{
					configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../config", _FileName);
					if (File.Exists(configPath))
					{
						config = JsonConvert.DeserializeObject<WebAPIConfig>(File.ReadAllText(configPath));
					}
				}
			}
			catch
			{
			}

			return config;
		}

		/// <summary>
		/// Writes a fixed four-byte marker, XORs each following byte with a constant, then
		/// Base64-encodes; the marker stays unmasked for DecSsl to detect.
		/// </summary>
		string EncSsl(string val)
		{
			byte[] msg = !string.IsNullOrEmpty(val) ? Encoding.UTF8.GetBytes(val) : null;
			using (var ms = new System.IO.MemoryStream())
			{
				ms.WriteByte(11);
				ms.WriteByte(14);
				ms.WriteByte(14);
				ms.WriteByte(15);
				if (msg != null) ms.Write(msg, 0, msg.Length);

				msg = ms.ToArray();
				for (int i = 4; i < msg.Length; i++) msg[i] = (byte)(msg[i] ^ 105); //ксорим
			}

			return Convert.ToBase64String(msg);
		}

		/// <summary>
		/// Input that is not Base64 or lacks the marker comes back unchanged; a null input throws
		/// inside the try and null is returned.
		/// </summary>
		string DecSsl(string val)
		{
			try
			{
				byte[] msg = Convert.FromBase64String(val);
				if (msg.Length >= 4 && msg[0] == 11 && msg[1] == 14 && msg[2] == 14 && msg[3] == 15)
				{
					if (msg.Length == 4) return null;

					for (int i = 4; i < msg.Length; i++) msg[i] = (byte)(msg[i] ^ 105); //ксорим
					return Encoding.UTF8.GetString(msg, 4, msg.Length - 4);
				}
			}
			catch
			{
			}

			return val;
		}
		#endregion
	}
}
