using Newtonsoft.Json;

namespace RestApiInterface.JsonClass
{
	/// <summary>
	/// Запрос на вход
	/// </summary>
	public class LoginRequest
	{
		/// <summary>
		/// Логин
		/// </summary>
		[JsonProperty("login")]
		public string Login { get; set; }

		/// <summary>
		/// Пароль
		/// </summary>
		[JsonProperty("password")]
		public string Password { get; set; }
	}
}
