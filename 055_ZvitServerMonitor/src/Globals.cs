/*
 * Keeps the signed-in user's name, login, password and numeric ID, and the main monitor window, in
 * static fields shared by the whole process. The user service and the server-monitor service are
 * not stored: each property read fetches them again from the current MELVILIA environment's
 * provider.
 */
using ZvitServerMonitorIntf;
using MELVILIA.Config;
using System.Windows.Forms;

namespace ZvitServerMonitor
{
    public static class Globals
    {
        private static string userName;
        private static string userLogin;
        private static string userPwd;
        /// <summary>
        /// Stays 0 until a caller assigns an ID; UpdaterTimer passes this value to
        /// HasNewPatchesDirect.
        /// </summary>
        private static long userID = 0;
        private static IWin32Window mainWindow = null;

        public static string UserName
        {
            get
            {
                return userName;
            }
            set
            {
                userName = value;
            }
        }

        public static string UserLogin
        {
            get
            {
                return userLogin;
            }
            set
            {
                userLogin = value;
            }
        }

        public static string UserPwd
        {
            get
            {
                return userPwd;
            }
            set
            {
                userPwd = value;
            }
        }


        public static long UserID
        {
            get
            {
                return userID;
            }
            set
            {
                userID = value;
            }
        }
                        
        /// <summary>
        /// The `as` cast yields null when the provider returns an object that does not implement
        /// IUser, so callers may get null.
        /// </summary>
        public static IUser UserManager
        {
            get
            {
                return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IUser)) as IUser;
            }
        }

        public static IServerMonitor ResourceManager
        {
            get
            {
                return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IServerMonitor)) as IServerMonitor;
            }
        }

        /// <summary>
        /// UpdaterTimer casts this value to FormServerMonitor and calls Invoke on it, so it must be
        /// set to that form before a patch check finds patches.
        /// </summary>
        public static IWin32Window MainMonitorWindow
        {
            get
            {
                return mainWindow;
            }
            set
            {
                mainWindow = value;
            }
        }
    }
}
