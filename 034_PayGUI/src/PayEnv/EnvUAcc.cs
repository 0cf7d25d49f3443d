/*
 * Connects this workstation to the current firm's user-account service and passes account queries,
 * blocking requests and messages through to it. The user ID is the machine name. ConnectUser
 * registers two callbacks, IsUserEd and SendMsg. They let the service ask whether open tabs hold
 * unsaved changes and show a message with buttons chosen by type. IsUserEd inspects the main
 * window kept from the first non-null ConnectUser call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitClientInterface;
using MELVILIA.Config;
using PayData;
using static PayData.Params;
using PayInterface;
using PayInterface.Calculate;
using PayGUI.PayBoard;
using PayGUI.PayCalcPaper;
using PayGUI.PayDoc;
using PayGUI.PayLicSchet;
using PayGUI.PayReestr;
using PayGUI.PayReport;
using PayGUI.PayTools;

namespace PayGUI.PayEnv
{
	public class EnvUAcc
	{
        /// <summary>
        /// Kept from the first ConnectUser call that passes a non-null window and not replaced
        /// afterwards; while it is null, IsUserEd answers false.
        /// </summary>
        private IMainWindow _MainWindow;

        /// <summary>
        /// The machine name, so two sessions on one machine share an ID.
        /// </summary>
        public string _UserID { get { return getUserID(); } }

		#region >>Конструктор и деструктор

		public EnvUAcc()
		{
            _MainWindow = null;
        }
		#endregion

        #region >>Работа с экземпляром прогрмиы

        /// <summary>
        /// Returns the current firm's accounts except excludeID, with ExtendedProperties flags
        /// added. NAME is marked readonly and summary, STATUSNAME readonly, and STATUS readonly and
        /// invisible.
        /// </summary>
        public UACCDataTable GetUserAccounts(string excludeID)
        {
            UACCDataTable tabUAcc = new UACCDataTable();

            tabUAcc = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).
                GetUserAccounts(ZvitClientInterface.Client.Globals.CurrentFirm, excludeID);

            tabUAcc.NAMEColumn.ExtendedProperties.Add("readonly", 1);
            tabUAcc.NAMEColumn.ExtendedProperties.Add("summary", 1);
            tabUAcc.STATUSNAMEColumn.ExtendedProperties.Add("readonly", 1);
            tabUAcc.STATUSColumn.ExtendedProperties.Add("readonly", 1);
            tabUAcc.STATUSColumn.ExtendedProperties.Add("invisible", 1);

            return tabUAcc;
        }

        /// <summary>
        /// Every call registers the callbacks with the service again, even when the window is
        /// already set.
        /// </summary>
        public void ConnectUser(IMainWindow w)
        {
            if (_MainWindow == null)
            {
                _MainWindow = w;
            }
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).
                GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._UserAccount.ConnectUAcc(_UserID, IsUserEd, SendMsg);
        }

        /// <summary>
        /// Uses the same machine-name ID as ConnectUser.
        /// </summary>
        public void DisConnectUser()
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).
                GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._UserAccount.DisConnectUAcc(_UserID);
        }

        /// <summary>
        /// Asks the firm's account service whether the named user has an active connection.
        /// </summary>
        public bool IsConnectActive(string name)
        {
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).
                GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._UserAccount.IsActive(name);
        }
        #endregion

        #region >>Управление доступом специалистов

        /// <summary>
        /// The result comes straight from the service for the current firm.
        /// </summary>
        public bool IsBlock(string userID, string part, List<string> items)
        {
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).IsBlockUAcc(
                ZvitClientInterface.Client.Globals.CurrentFirm, userID, part, items);
        }

        /// <summary>
        /// The service returns the changed account, which is then written back with SetUserAccount.
        /// Returns true whenever no exception is thrown.
        /// </summary>
        public bool SetBlock(string userID, string part, List<string> items)
        {
            IPayEnvr payEnv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            UserAccount ua        = payEnv.SetBlockUAcc(ZvitClientInterface.Client.Globals.CurrentFirm, userID, part, items);
            payEnv.SetUserAccount(ZvitClientInterface.Client.Globals.CurrentFirm, ua);
            return true;
        }

        /// <summary>
        /// Unlike SetBlock, the result comes straight from the service.
        /// </summary>
        public bool DelBlock(string userID, string part, List<string> items)
        {
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).DelBlockUAcc(
                ZvitClientInterface.Client.Globals.CurrentFirm, userID, part, items);
        }

        #endregion
        
        #region >>Утилиты

        public bool IsConnectActive()
        {
            return IsConnectActive(_UserID);
        }

        /// <summary>
        /// Single-user and multi-user variants both go through the firm's account service.
        /// </summary>
        public void SendMessage(string user, string message)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).
                GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._UserAccount.SendMsg(user, message);
        }

        public void SendMessage(List<string> users, string message)
        {
            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).
                GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._UserAccount.SendMsg(users, message);
        }

        /// <summary>
        /// Проверка любого активного компонента на изменния в данных
        /// </summary>
        /// <returns></returns>
        public bool IsUserEd()
        {
            if (_MainWindow == null)
                return false;

            // Stops at the first changed tab. Only Board, LicSchet and PayTools tabs are asked;
            // the other listed types fall into empty branches and count as unchanged.
            foreach (UserControl uc in _MainWindow.TabUserControls)
            {
                if (uc is PayBoards)
                {
                }
                else if (uc is Board)
                {
                    if ((uc as Board).IsChange())
                        return true;
                }
                else if (uc is PayCalcPapers || uc is CalcPaperMng ||
                    uc is PayDoc.PayDoc ||
                    uc is PayLicSchets)
                {
                }
                else if (uc is PayLicSchet.LicSchet)
                {
                    if ((uc as PayLicSchet.LicSchet).IsChange())
                        return true;
                }
                else if (uc is ReestrStatement || uc is PayReports)
                {
                }
                else if (uc is PayTools.PayTools)
                {
                    if ((uc as PayTools.PayTools).IsChange())
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Type 0 shows OK with an information icon, 1 shows Yes/No with a question icon, and 2 and
        /// 3 show OK/Cancel and Yes/No/Cancel with an exclamation icon. Any other type keeps OK
        /// with the information icon. An empty message with type 0 is replaced by a standard text
        /// that names the user asking to close the current calculation period.
        /// </summary>
        public DialogResult SendMsg(string user, string message, int type)
        {
            MessageBoxButtons btns = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Asterisk;

            string mess = string.Empty;
            if(string.IsNullOrEmpty(message) && type == 0)
            {
                mess += "Отримано запит на закриття поточного розрахункового періоду" + "\n" +
                        "від користувача " + user + "." + "\n" + "Для підтвердження збережіть дані та завершіть редагування...";
            }
            else
            {
                mess = message;
            }

            switch (type)
            {
                case 0:
                {
                    btns = MessageBoxButtons.OK;
                    icon = MessageBoxIcon.Asterisk;
                }
                break;
                case 1:
                {
                    btns = MessageBoxButtons.YesNo;
                    icon = MessageBoxIcon.Question;
                }
                break;
                case 2:
                {
                    btns = MessageBoxButtons.OKCancel;
                    icon = MessageBoxIcon.Exclamation;
                }
                break;
                case 3:
                {
                    btns = MessageBoxButtons.YesNoCancel;
                    icon = MessageBoxIcon.Exclamation;
                }
                break;
            }

            return ZvitClientInterface.MsgBox.Show(mess, btns, icon);
        }



        /// <summary>
        /// Environment.MachineName only, so the ID does not depend on the logged-in user.
        /// </summary>
        private string getUserID()
        {
            return Environment.MachineName;
        }
        #endregion

    }
}
