using Newtonsoft.Json;
using System;

namespace RestApiInterface.JsonClass
{
	/// <summary>
	/// Сертификат и ключ
	/// </summary>
	[Serializable]
	public class CertKeyGroup
	{
		/// <summary>
		/// Сертификат
		/// </summary>
		[JsonProperty("Cert")]
		public byte[] Cert { get; set; }

		/// <summary>
		/// Ключ
		/// </summary>		
		[JsonProperty("Key")]
		public byte[] Key { get; set; }

		/// <summary>
		/// Пароль на ключ        
		/// </summary>		
		[JsonProperty("Password")]
		public string Password { get; set; }

		/// <summary>
		/// Токен
		/// </summary>
		[JsonProperty("Token")]
		public CryptoTokenId Token { get; set; }
	}
}
