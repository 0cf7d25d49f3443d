/*
 * Opens the automatic-processing journal for one subsystem, reusing a matching open tab when one
 * exists. The subsystem comes from the "subsystem" parameter, the main window's tabs are then
 * searched, and only when none matches is a new journal created, given an OpenCloseAutoprocRunner
 * and linked before activation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BrineLorDoc.AccOpenClose
{
    public class AutoProcJrn
    {
        /// <summary>
        /// Відкрити журнал автоматичної обробки
        /// </summary>
        public static void Run(ZvitClientInterface.IMainWindow _MainWindow, Dictionary<string, object> prms)
        {
            EvreTix.CorrespondenceJournal.UCGlobalAutoProcJournal uc = null;
            var wnd = ZvitClientInterface.Client.Globals.MainWindow;

            ZvitInterface.SubSystems subs;
            // A null value, a name outside the enum or any other parse failure falls back to
            // BANKD, just like a missing key.
            try
            {
                object tmp;
                if (prms.TryGetValue("subsystem", out tmp))
                {
                    subs = (ZvitInterface.SubSystems)Enum.Parse(typeof(ZvitInterface.SubSystems), tmp.ToString());
                }
                else
                {
                    subs = ZvitInterface.SubSystems.BANKD;
                }
            }
            catch
            {
                subs = ZvitInterface.SubSystems.BANKD;
            }

            foreach (UserControl _uc in wnd.TabUserControls)
            {
                Control _ctrl = _uc;

                // Checks the tab control and then each of its parents, discarding journals of
                // another subsystem so the walk continues.
                do
                {
                    uc = _ctrl as EvreTix.CorrespondenceJournal.UCGlobalAutoProcJournal;
                    if (uc != null)
                    {
                        if (uc.SubSystem == subs)
                            break;
                        else
                            uc = null;
                    }
                    _ctrl = _ctrl.Parent;
                }
                while (_ctrl != null);

                // A match from the inner walk also ends the loop over tabs.
                if (uc != null)
                    break;
            }
            if (uc == null)
            {
                uc = new EvreTix.CorrespondenceJournal.UCGlobalAutoProcJournal(subs, true, null, false);
                uc.AutoProcRunner = new OpenCloseAutoprocRunner(uc, uc, uc.LogNumTable, subs);
                wnd.LinkControl(uc);
            }
            wnd.ActivateControl(uc);
        }
    }
}
