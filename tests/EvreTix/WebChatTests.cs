using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.WebChat;
using EvreTix.WebChat.Controls;
using Infragistics.Win.Misc;
using MELVILIA.Config;
using Tests.ZvitServerData;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitPublishedObjects.Server;

namespace Tests.EvreTix
{
    /// <summary>
    /// The support chat from the main window's toolbar (its button, WebChatBanner's, in the tool the chat finds again)
    /// against the server's published IWebSupport (the stand-in of the vendor's service) on the PostgreSQL database of
    /// db/pg/create.sh: the button opens the chat, a question typed and sent shows in the chat, is kept on the server
    /// and read back from it; no consultant being there, the chat offers the call-back phone, and its messages refresh
    /// the button's icon.
    /// </summary>
    public class WebChatTests
    {
        static WebChatTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IWebSupport), typeof(WebSupport).AssemblyQualifiedName, null, null, true);
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IOrg), "ZvitPublishedObjects.Server.Org, ZvitPublishedObjects", null, null, false);
        }

        private static T Field<T>(object form, string name)
        {
            return (T)typeof(FormWebChat).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static).GetValue(form);
        }

        private static void Pump(Func<bool> until, int ms)
        {
            var watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < ms)
                Application.DoEvents();
        }

        [Fact]
        public void TheToolbarsButtonOpensTheChatWhoseQuestionIsKeptOnTheServerAndOffersTheCallBack()
        {
            System.Transactions.Transaction.Current = null;
            string login = Globals.UserLogin;
            long firm = Globals.CurrentFirm;
            Globals.UserLogin = "chat-test";
            FormWebChat chat = null;
            System.Timers.Timer timer = null;
            try
            {
                using (var main = new ezvit.FormMain())
                {
                    main.Show();
                    UltraButton button = WebChatBanner.WebChatButton;
                    Pump(() => button.FindForm() == main && button.Visible, 5000);
                    Assert.Same(main, button.FindForm());
                    Assert.Same(button, main.GetControlContainerToolByName(MenuUtils.BTN_WEB_CHAT).Control);
                    Image icon = WebChatBanner.Image;

                    button.PerformClick();
                    chat = Field<FormWebChat>(null, "form");
                    timer = Field<System.Timers.Timer>(chat, "timer");
                    Pump(() => Field<WebChatParam>(chat, "webChatParam") != null, 20000);
                    Pump(() => false, 500);
                    timer.Stop();
                    Pump(() => false, 300);

                    chat.Controls.Find("utxtInput", true)[0].Text = "Як подати звіт?";
                    ((IButtonControl)chat.Controls.Find("sbSend", true)[0]).PerformClick();

                    var list = (WebChatListView)chat.Controls.Find("webChatListView", true)[0];
                    Assert.Equal("Як подати звіт?", list.Messages.Last().ListViewItem.Message);
                    Assert.True(chat.Controls.Find("ucFeedBackPhone", true)[0].Visible);
                    WebChatItem kept = ObjHelper.GetWebSupport.ChatReceive(Field<int?>(chat, "webChatId").Value, 0).Single();
                    Assert.Equal("Як подати звіт?", kept.Message);
                    Assert.True(kept.IsMyMessage);

                    // the next poll brings the messages, and the chat marks them on its button
                    timer.Interval = 100;
                    timer.Start();
                    Pump(() => WebChatBanner.Image != icon, 6000);
                    timer.Stop();
                    Pump(() => false, 300);
                    Assert.NotSame(icon, WebChatBanner.Image);
                    chat.Close();
                    chat.Dispose();
                    chat = null;
                    timer = null;
                }
            }
            finally
            {
                timer?.Stop();
                chat?.Close();
                chat?.Dispose();
                timer?.Dispose();
                Globals.UserLogin = login;
                Globals.CurrentFirm = firm;
                Dictionary<string, string> history = UserConfig.GetConfig(typeof(FormWebChat).Name);
                history.Remove("chat-test");
                UserConfig.SaveConfig(typeof(FormWebChat).Name, history);
            }
        }
    }
}
