namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The texts of the certificates and their requests that the callers read. The first commit holds none of
    /// them: each is the plain wording its name and its place of use give.
    /// </summary>
    internal static class CertReqRes
    {
        public static string CertUniversal
        {
            get { return "загальний (для ЕЦП та ЕЗП)"; }
        }

        public static string CertIsForCrypt
        {
            get { return "для шифрування (ЕЗП)"; }
        }

        public static string CertIsForSign
        {
            get { return "для підпису (ЕЦП)"; }
        }

        public static string ExpWOP10
        {
            get { return "Запит на сертифікат ще не сформовано: документ без запиту не експортується."; }
        }

        public static string ExpWOP10Crypt
        {
            get { return "Запит на сертифікат ще не сформовано: документ без запиту не шифрується."; }
        }

        public static string ExpWOP10ExportPDF
        {
            get { return "Запит на сертифікат ще не сформовано: документ без запиту не експортується в PDF."; }
        }

        public static string NoPrintDoc
        {
            get { return "Запит на сертифікат ще не сформовано: документ без запиту не друкується."; }
        }

        public static string PrintWarnGen
        {
            get { return "Не для всіх обраних запитів сформовано документи: їх не надруковано."; }
        }

        public static string FirmNameLong
        {
            get { return "Найменування підприємства довше, ніж вміщує запит на сертифікат: його буде скорочено."; }
        }

        public static string FizDirName
        {
            get { return "Фізична особа-підприємець"; }
        }
    }
}
