using System;
using System.Timers;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitServerMonitorIntf;
using ZvitServerMonitor.Properties;

namespace ZvitServerMonitor
{
    public delegate void RefreshPatchEventHandler(object sender);

    public class UpdaterTimer
    {
        private FormNewPatchesList _FrmPatches = null;
        private static volatile bool _FirstTimeElapsed = false;
        private static UpdaterTimer _UpdaterInstance = null;        
        //час опитування: 1 година в мілісекундах.
        private const int _ExtendTimeInterval = 3600000;
       
        private System.Timers.Timer _Timer;

        private UpdaterTimer()
        {                        
            _Timer = new System.Timers.Timer(_ExtendTimeInterval);
            _Timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            _FrmPatches = new FormNewPatchesList();         
        }

        /// <summary>
        /// Runs on a thread-pool thread, so the form is reached only through Invoke. The lock makes
        /// overlapping ticks wait instead of running the check twice at once.
        /// </summary>
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                bool firstTimeElapsed = false;
                // A tick may come after a short interval set by TimerTick. Each tick resets the
                // interval to one hour, and only on the first tick is the patches form handed to
                // the main window.
                _Timer.Interval =_ExtendTimeInterval;
                if (!_FirstTimeElapsed)
                {
                    //Якщо це перший раз, то зразу ж після завантаження програми відображаємо форму.
                    //Далі - опитуємо сервер кожен годину.
                    _FirstTimeElapsed = true;
                    firstTimeElapsed = true;
                }

                //Запам'ятовуємо поточний стан таймера
                bool oldEnableState = _Timer.Enabled;
                try
                {
                    //Зупиняємо таймер, щоб не мало місце повторного спрацювання поки опрацьовуємо попередню подію  
                    if (oldEnableState == true)
                    {
                        // Stops the timer while the server is queried and the form is refreshed,
                        // so no new tick can queue up behind the lock. The finally block restarts
                        // it only if it was running before.
                        _Timer.Stop();
                    }
                    string HotFixPath;
                    IGlobals gloals = MELVILIAEnvironment.GetObject<IGlobals>();

                    // The patches form is refreshed only when the server reports new patches. With
                    // no patches the form is left as it is.
                    if (Globals.ResourceManager.HasNewPatchesDirect(Globals.UserID, gloals.Is1C, out HotFixPath))
                    {
                        if (firstTimeElapsed == true)
                        {
                            (Globals.MainMonitorWindow as FormServerMonitor).Invoke(new EventHandler(((FormServerMonitor)Globals.MainMonitorWindow).InitUpdateForm), new object[] { _FrmPatches, null });                            
                        }

                        //Обновляємо інформацію на формі.
                        _FrmPatches.Invoke(new RefreshPatchEventHandler(FormNewPatchesList.RefreshData), new object[] { _FrmPatches });                       
                    }
                }
                catch (Exception ex)
                {
                    //В будь якому випадку показуємо повідомлення
                    FormException.ShowException(ex);
                }
                finally
                {
                    //Якщо таймер був включений, відновлюємо його
                    if (oldEnableState == true)
                    {
                        _Timer.Start();                        
                    }
                }
            }
        }

        /// <summary>
        /// The single instance is created lazily and never replaced. Calling this again only
        /// restarts the same timer.
        /// </summary>
        public static void StartCheckForNewPatches()
        {
            if (_UpdaterInstance == null)
            {
                _UpdaterInstance = new UpdaterTimer();
            }

            _UpdaterInstance._Timer.Start();            
        }

        public static void StopCheckForNewPatches()
        {
            if (_UpdaterInstance != null)
            {
                _UpdaterInstance._Timer.Stop();
            }
        }

        public static void TimerTick()
        {
            if (_UpdaterInstance == null)
            {
                StartCheckForNewPatches();
            }

            // Setting a 100 ms interval on a timer that is already running makes the next tick
            // come almost at once. On that tick, timer_Elapsed puts the interval back to one hour.
            _UpdaterInstance._Timer.Interval = 100;
        }
    }
}
