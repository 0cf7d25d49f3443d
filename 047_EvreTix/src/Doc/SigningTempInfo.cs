/*
 * Holds a signing-key password in memory for the current company and wipes it after five minutes.
 * The static Instance getter rebuilds the single instance whenever the current firm differs from
 * the one it was made for. Pwd reads and writes through that getter, and storing a value starts
 * the clearing timer.
 */
using System;

namespace EvreTix.Doc
{
    public class SigningTempInfo
    {
        private System.Windows.Forms.Timer _ClearingTimer = new System.Windows.Forms.Timer();
        private SigningTempInfo()
        {
            _ClearingTimer.Tick += _ClearingTimer_Tick;
        }

        private static SigningTempInfo _Instance;

        private string _Pwd;
        private int _OrgCode = -1;

        public static SigningTempInfo Instance
        {
            get 
            {
                // On a firm switch the old instance is dropped, so a password stored under one
                // firm is gone even after switching back.
                if (_Instance == null || _Instance._OrgCode == -1 ||
                    _Instance._OrgCode != ZvitClientInterface.Client.Globals.CurrentFirm)
                {
                    _Instance = new SigningTempInfo();
                    _Instance._OrgCode = (int)ZvitClientInterface.Client.Globals.CurrentFirm;
                    // 300000 ms is five minutes from Start to the Tick that clears the password.
                    _Instance._ClearingTimer.Interval = 300000;
                }
                return _Instance;
            }
        }

        private void _ClearingTimer_Tick(object sender, EventArgs e)
        {
            // Clears only this instance, the one whose timer fired, whichever company is current now.
            _Pwd = null;
            _ClearingTimer.Stop();
        }

        public static string Pwd
        {
            get { return Instance._Pwd; }
            set 
            {
                // Storing is skipped when settings forbid it or in TELDANEX mode, so the getter returns
                // null there.
                if (!ZvitClientInterface.Client.Globals.SaveSignKeyPwd || ZvitClientInterface.Client.Globals.TELDANEXArm)
                    return;
                Instance._Pwd = value;
                Instance._ClearingTimer.Start();
            }
        }
    }
}
