using System;
using ZvitInterface.UniCrypt;
using System.Windows.Forms;
using ZvitInterface;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// Settings carried into a certificate request. Every property starts null or default, so
    /// callers set only what their operation needs.
    /// </summary>
    public class CreateReqOption
    {
        public string Pswd { get; set; }                               // пароль на захищений контейнер ключа підпису ЦСК
        public CertReqOper CertReqOper { get; set; }                   // операція із сертифікатом каналу зв'язку
        public string Parol { get; set; }                              // пароль на генерацію; для передачі в UniCrypt.GenReq.ParolGen в деяких методах
        public string SKDstDir { get; set; }                           // shared директорія для збереження SK
        /// <summary>
        /// Nullable: null means no cloud-signature token was chosen, so a value is only present
        /// when that path is taken.
        /// </summary>
        public UADonglesTokenInfo? Token { get; set; }                 // Інформація про токен для хмарного ЕП // 22.09.2025  ПДВ-29091
        public string NamedTokenUser { get; set; }   // Безпосередній користувач, де працює застосунок // 22.09.2025  ПДВ-29091
        public string NamedTokenPswd { get; set; }   // Пароль цього настільного користувача // 22.09.2025  ПДВ-29091

        public CreateReqOption()
        {
        }
    };

    /// <summary>
    /// Options handed to the key generation manager. Several fields apply to only one token type or
    /// form, as the inline notes say, and are ignored elsewhere.
    /// </summary>
    public class KeyGenOption            // передавання даних менеджеру генерації ключів
    {
        public bool parolExists { get; set; }             // тільки для UkeyToken, false - показати вікно вводу
        public string reqTypeStr { get; set; }            // тільки UkeyToken
        public CertReqOper certReqOper { get; set; }
        public int curReqNum { get; set; }                // тільки FormCrtCert3026 і 7S125-3-2-2018
        public int reqCount { get; set; }                 // тільки FormCrtCert3026 і 7S125-3-2-2018
        public string EDRPOU { get; set; }               // ІЗ КОН ЗАМІСТЬ setup
        public string DRFO { get; set; }                 // ІЗ КОН ЗАМІСТЬ setup
        public DateTime DTEND { get; set; }              // Дата закінчення дії старого сертифіката  Із кон замість setup  (для UkeyToken, якщо оновлення, то інформується про ризик блокування корпоративної банки)
        public bool dontShowTokenWarning { get; set; }   // для UkeyToken, якщо запитано оновлення і старий сертифікат перейшов розділ "недійсні сертифікати" (т.б. просто подовження) 
        public SmartIdMoneyCheckResult SmartIdMoney { get; set; }   // спеціальні опції для Id-Card - при повторенні через нестачу коштів
        /// <summary>
        /// Defaults to false, so existing callers keep their behaviour unless they opt in.
        /// </summary>
        public bool OnlySmartId { get; set; } = false; // спеціальна опція для хмарного провайдера ПДВ-29091 // 22.09.2025
    };

}
