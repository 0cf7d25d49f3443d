namespace ZvitShared.Mechanics
{
    public partial class Mailer
    {
        /// <summary>How the sending of one document ended.</summary>
        public enum SendResult
        {
            SendNo,
            SendOk,
            SendOKMail,
            SendOKPostamt,
            SendOKSODirect,
            SendOKSOInDir,
            SendErr,
            SendErrDuplicate,
            SendErrOldVersion,
            SendNoCiferCert,
            SendTwice,
            NotSend,
            NeedSendHref,
            DocServiceDelaySend,
            DocCategError,
            EncryptOk,
            Duplicate,
            Abort,
            Cancel,
            Error,
            Fail,
            Normal,
            OK,
            Success,
            Sended,
            SendError,
            NoCertificate,
            NoFile,
            SUCCESS,
            Ok,
            WrongSerial,
            FormatNotSupports,
            // the RTF view's failures of a send (a send's error, the send's conditions broken off, the free exchange's
            // limit used up): the next numbers, in the order UCDoc.7 names them
            ErrorSend,
            SendCondInterrupted,
            LimForDemIsOver
        }
    }
}
