namespace EvreTix
{
    public partial class UCDocEdit2
    {
        /// <summary>
        /// The document taken back to editing for the registers' "to prepared": queryDeleteFromDocSign asks the user
        /// before its signatures are dropped (as SetDocPrepared); unless forseSetNoSignState, a document already new and
        /// not sent is left as it is.
        /// </summary>
        public void SetDocPreparedEx(bool queryDeleteFromDocSign, bool forseSetNoSignState)
        {
            if (!forseSetNoSignState && FDocData.FStatus == ZvitInterface.DocStatus.dsNew && FDocData.FDocSendStt == ZvitInterface.DocSendStt.None)
                return;
            SetDocPrepared(queryDeleteFromDocSign);
        }
    }
}
