using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using EvreTix.WebChat;
using EvreTix.WebChat.Controls;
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
    /// The support chat (FormWebChat, as the toolbar's chat button runs it) against the server's published IWebSupport
    /// (the stand-in of the vendor's service) on the PostgreSQL database of db/pg/create.sh: the chat opens, a question
    /// typed and sent shows in the chat, is kept on the server and read back from it; no consultant being there, the
    /// chat offers the call-back phone.
    /// </summary>
    public class WebChatTests
    {
        private sealed class MainWindow : RealProxy
        {
            public MainWindow() : base(typeof(IMainWindow)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                if (call.MethodName != "GetControlContainerToolByName")
                    return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
            }
        }

        static WebChatTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IWebSupport), typeof(WebSupport).AssemblyQualifiedName, null, null, true);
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
        public void AQuestionSentIsKeptOnTheServerAndOffersTheCallBack()
        {
            System.Transactions.Transaction.Current = null;
            IMainWindow mainWindow = Globals.MainWindow;
            Form mainForm = Globals.MainForm;
            string login = Globals.UserLogin;
            Globals.MainWindow = (IMainWindow)new MainWindow().GetTransparentProxy();
            Globals.UserLogin = "chat-test";
            using (Globals.MainForm = new Form())
            {
                FormWebChat.Run();
                var chat = Field<FormWebChat>(null, "form");
                var timer = Field<System.Timers.Timer>(chat, "timer");
                try
                {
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
                }
                finally
                {
                    timer.Stop();
                    Pump(() => false, 300);
                    chat.Close();
                    chat.Dispose();
                    timer.Dispose();
                    Globals.MainWindow = mainWindow;
                    Globals.UserLogin = login;
                }
            }
            Globals.MainForm = mainForm;
        }
    }
}
