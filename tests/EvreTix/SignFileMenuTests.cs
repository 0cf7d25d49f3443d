using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ezvit;
using EvreTix.Signing;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace Tests.EvreTix
{
    /// <summary>
    /// Підсистеми → Підписання файлів (mnuSignFile) past the licence check, in the main window over the server's objects:
    /// its tool Підписувати у форматі P7S is a state button that the user turns on and off, and the choice is kept; its tab
    /// comes back over an empty list with its operations' panel hidden, and the main window shows none of that panel's tools.
    /// </summary>
    public class SignFileMenuTests
    {
        [Fact]
        public void TheP7SFormatIsKeptAndTheHiddenOperationsToolsStayHidden()
        {
            IMainWindow mainWindow = Globals.MainWindow;
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            UserConfig.SaveConfig("UCSignFile", new Dictionary<string, string>());
            try
            {
                using (OrgWizardTests.ServerObjects())
                using (var main = new FormMain())
                {
                    Globals.MainWindow = main;
                    Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = Globals.CurrentFirm };
                    main.Show();
                    UCSignFile.Run(main);
                    Assert.IsType<UCSignFile>(main.TabUserControls.Single());
                    main.GetMenuItemByName("use_sign_format_p7s").PerformClick();
                    Assert.Equal("1", UserConfig.GetConfig("UCSignFile")["use_sign_format_p7s"]);
                    main.GetMenuItemByName("use_sign_format_p7s").PerformClick();
                    Assert.Equal("0", UserConfig.GetConfig("UCSignFile")["use_sign_format_p7s"]);

                    Application.DoEvents(); // the view's strips are built
                    main.LinkControl(new UserControl());
                    main.ActivateControl(main.TabUserControls.OfType<UCSignFile>().Single());
                    Application.DoEvents();
                    Assert.Empty(((ToolStrip)typeof(FormMain).GetField("_ViewStrip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).Items);
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
            }
        }
    }
}
