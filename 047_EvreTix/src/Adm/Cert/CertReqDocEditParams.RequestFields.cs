using MELVILIA.Document;
using ZvitInterface.UniCrypt;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The request's document and registration details that the smart-id request of CertReqDocEditParams.SmartId.cs
    /// (GetCertInfoSmartId, CreateRequest) reads as the class's own; the first commit declares them in no piece.
    /// </summary>
    partial class CertReqDocEditParams
    {
        private VisualDocument vDoc;
        private UAReqInfo _regInfo;
    }
}
