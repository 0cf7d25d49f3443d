/*
 * Declares a disposable form contract whose Show takes an owner window and returns one of four
 * results, Cancel being zero, beside an invoice-kind property.
 */
using System;
using System.Windows.Forms;
using ZvitInterface.Cert;

namespace EvreTix.Adm.Cert.SmartIdBanners
{
    public interface ISmartIdBannerForm : IDisposable
    {
        SmartIdBannerFormResult Show(IWin32Window owner);
        CertExtInfoDefaultInvoice InvoiceKind { get; }
    }

    public enum SmartIdBannerFormResult
    {
        Cancel,
        CreateFullInvoice,
        CreateAddInvoice,
        CreateCertRequest
    }
}
