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
    /// The search parameters of the V2 registers: a filter panel's editors under their controller, which keeps each
    /// editor's visibility in the user's settings of the organisation, and gathers conditions only from shown editors.
    /// </summary>
    public class FilterPanelTests : IDisposable
    {
        // The main window as the panel asks it (the colour of its subsystem), each answered with the type's default.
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

        private readonly long _SavedUserId = Globals.UserID;
        private readonly IMainWindow _SavedMainWindow = Globals.MainWindow;

        public FilterPanelTests()
        {
            // A user of its own, so that the test's settings stay apart from any real ones.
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

        private static AllControlsController Restore(UCAllControlsMin panel)
        {
            var controller = new AllControlsController(panel, SubSystems.RSTDOCFLOW);
            controller.Init(910000001, Globals.UserID);
            controller.RestoreConfig();
            return controller;
        }

        [Fact]
        public void TheDateEditorIsShownByDefaultAndAHiddenOneStaysHiddenAndAddsNoCondition()
        {
            var panel = new UCAllControlsMin();
            AllControlsController controller = Restore(panel);
            // Enabled by default, so shown without saved settings; its period gives the register's date condition.
            Assert.True(controller.GatherAllConditions());
            Assert.Contains(controller.Conditions, c => c.Name == "DOCDATE");

            // Hidden through the settings: saved, and a new panel of the same organisation and user comes up so.
            string file = "AllControlsController@" + SubSystems.RSTDOCFLOW + "@" + panel.RstType + "@910000001@" + Globals.UserID;
            UserConfig.SaveConfig(file, new Dictionary<string, string> { { "DOCDATE@VISIBLE", "False" } });
            var again = new UCAllControlsMin();
            controller = Restore(again);
            Assert.True(controller.GatherAllConditions());
            Assert.Empty(controller.Conditions);
        }
    }
}
