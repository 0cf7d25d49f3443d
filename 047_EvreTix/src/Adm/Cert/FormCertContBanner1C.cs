namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The certificate contract banner as the client shows it when run from the accounting program (BannersQueue reads
    /// it under this name in that mode): FormCertContBanner itself, whose choice of an invoice it reads.
    /// </summary>
    public class FormCertContBanner1C : FormCertContBanner
    {
    }
}
