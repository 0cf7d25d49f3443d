using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitDocFlowGUI.V2.HelperForms;
using ZvitInterface;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The state page of the incoming bank documents' filter panel: its choice is kept in the user's settings, comes
    /// back on the next panel, and gives the register's conditions (the bin, or one sending state outside it).
    /// </summary>
    public class OptionsPageTests : IDisposable
    {
        // The main window as the panel asks it (the colour of its subsystem), answered with the type's default.
        private sealed class QuietMainWindow : RealProxy
        {
            public QuietMainWindow() : base(typeof(IMainWindow)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Type returns = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                object value = returns.IsValueType && returns != typeof(void) ? Activator.CreateInstance(returns) : null;
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        private const long Org = 910000002;
        private readonly long _SavedUserId = Globals.UserID;
        private readonly IMainWindow _SavedMainWindow = Globals.MainWindow;

        public OptionsPageTests()
        {
            Globals.UserID = -Environment.TickCount & 0x7FFFFFFF;
            Globals.MainWindow = (IMainWindow)new QuietMainWindow().GetTransparentProxy();
        }

        public void Dispose()
        {
            string dir = Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString());
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Globals.UserID = _SavedUserId;
            Globals.MainWindow = _SavedMainWindow;
        }

        private static AllControlsController Restore(UCAllControlsBankInc panel)
        {
            var controller = new AllControlsController(panel, SubSystems.RSTDOCFLOW);
            controller.Init(Org, Globals.UserID);
            controller.RestoreConfig();
            return controller;
        }

        [Fact]
        public void TheBankPagesChoiceIsSavedAndGivesItsConditions()
        {
            var panel = new UCAllControlsBankInc();
            string file = "AllControlsController@" + SubSystems.RSTDOCFLOW + "@" + panel.RstType + "@" + Org + "@" + Globals.UserID;
            int error = (int)DocSendStt.SENDSTT_ERROR;
            UserConfig.SaveConfig(file, new Dictionary<string, string> { { "SENDSTT@VAL", error.ToString() } });
            AllControlsController controller = Restore(panel);
            Assert.False(panel.IsIntrash);
            Assert.True(controller.GatherAllConditions());
            Assert.Equal(0, Convert.ToInt32(controller.Conditions["INTRASH"].Value));
            Assert.Equal(error, Convert.ToInt32(controller.Conditions["SENDSTT"].Value));

            // The bin (the page's last choice), saved by the controller and read back by a new panel.
            UserConfig.SaveConfig(file, new Dictionary<string, string> { { "SENDSTT@VAL", "-2" } });
            controller = Restore(panel = new UCAllControlsBankInc());
            controller.SaveConfig();
            var again = new UCAllControlsBankInc();
            controller = Restore(again);
            Assert.True(again.IsIntrash);
            Assert.True(controller.GatherAllConditions());
            Assert.Equal(1, Convert.ToInt32(controller.Conditions["INTRASH"].Value));
            Assert.Null(controller.Conditions["SENDSTT"]);
        }
    }
}
