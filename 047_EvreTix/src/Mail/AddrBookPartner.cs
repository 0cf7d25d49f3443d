/*
 * Reads and edits the address-book entry of a partner in the current firm through the mail service
 * from the environment provider. ShowAddrEditor loads the partner's rows through GetAddr, then
 * edits the first row or adds a new one, and shows the record form on it. When the form is
 * confirmed, it saves the whole table through the service; otherwise it reloads the table from the
 * service.
 */
using MELVILIA.Config;
using System;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;

namespace EvreTix.Mail
{
    public static class AddrBookPartner
    {

        public static MailAddrBookDS.ADDRBOOKDataTable GetAddr(string partnerId)
        {
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZMail)) as IZMail).GetAddrListByType(MailAddrType.Partner, Globals.CurrentFirm, partnerId);

        }


        public static MailAddrBookDS.ADDRBOOKDataTable ShowAddrEditor(string partnerId)
        {
            IZMail zZMail = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZMail)) as IZMail);
            
            MailAddrBookDS.ADDRBOOKDataTable tblAddr = GetAddr(partnerId);
            MailAddrBookDS.ADDRBOOKRow row;

            // When several rows exist, only the first is edited.
            if (tblAddr.Rows.Count != 0)
            {
                row = tblAddr.Rows[0] as MailAddrBookDS.ADDRBOOKRow;

            }
            else
            {
                row = tblAddr.NewRow() as MailAddrBookDS.ADDRBOOKRow;
                row.RCVTYPE = Convert.ToInt32(MailAddrType.Partner);
                row.CODE = 0;
                row.RCVORG = Globals.CurrentFirm;
                row.RCVPARENT = partnerId;
                // Adding the new row to the table lets it be saved with the table.
                tblAddr.Rows.Add(row);
            }
            try
            {
                if (FormAddrBookRec.ShowForm(Globals.MainForm, row, false))
                {
                    tblAddr = zZMail.SaveAddrList(tblAddr, MailAddrType.Partner, Globals.CurrentFirm, partnerId, 0, false);
                }
                else
                {
                    // Reloading replaces the in-memory table, dropping the added or changed row.
                    tblAddr = GetAddr(partnerId);
                }
            }
            catch (Exception ex)
            {
                tblAddr = GetAddr(partnerId);
                throw ex;
            }
            return tblAddr;
        }
    }
}
