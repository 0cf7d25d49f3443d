using ZvitInterface;
using ZvitInterface.UniCrypt;

namespace ZvitShared.Helpers
{
    /// <summary>
    /// The signing of an electronic waybill (e-TTN) with a time stamp: the signature the other documents get
    /// (SignHelper.MakeSignWithTSP), taken with the same options; the document signer sends e-TTN forms here.
    /// </summary>
    public static class ETtnSigner
    {
        public static int MakeSignWithTSP(Ctx ctx, byte[] data, out byte[] signedData, byte[] sKeyBuffer, UADongleId token, byte[] cert,
            string sKeyPwd, bool addToSigned, ZFormPart formPart, bool ignoreTSP, bool isCertReq, long orgCode, SubSystems subSystem,
            bool remoteSign, bool useCades, bool option1, bool useOcspTsp)
        {
            return SignHelper.MakeSignWithTSP(ctx, data, out signedData, sKeyBuffer, token, cert, sKeyPwd, addToSigned, formPart, ignoreTSP,
                isCertReq, orgCode, subSystem, remoteSign, useCades, option1, useOcspTsp);
        }
    }
}
