/*
 * Runs one support chat window that talks to a web support service through a polling background
 * timer. Run creates or restores the single shared instance. Each timer tick does three things in
 * turn: it creates a server chat if there is no chat Id, opens the chat once to read timeouts and
 * popular questions and restore the saved history, then fetches messages newer than lastId and
 * appends the ones not already shown. The timer thread reaches the controls only through Invoke,
 * usually paired with an AutoResetEvent. Sending text or attachments calls the service on the UI
 * thread. On close, the shown history is encrypted into the user config and the server chat is
 * closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Common.UI;
using Infragistics.Win.UltraWinToolbars;
using DevExpress.XtraEditors;
using MELVILIA.Config;
using ZvitInterface;
using ZvitInterface.Utl;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitClientInterface.Controls;
using ZvitDocFlowInterface;

namespace EvreTix.WebChat
{
    public partial class FormWebChat : FormZBase
    {
        /// <summary>
        /// The one shared window: Run builds a new form only while this is null, and
        /// FormWebChat_FormClosed and sbClose_Click set it back to null, so the next Run starts a
        /// fresh chat.
        /// </summary>
        private static FormWebChat form;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, so Timer_Elapsed must use
        /// Invoke for every control access. FormWebChat_FormClosed disposes it and sets it to null,
        /// which is why every use checks it for null first.
        /// </summary>
        private System.Timers.Timer timer;

        /// <summary>
        /// Milliseconds; replaced by the server's value from the chat-open result only when that
        /// value is above 100.
        /// </summary>
        private double FirstMessageTimeOut = 10000; //Время ожидания первого ответа
        private double DefaultTimeOut = 3000; //Время ожидания сообщений

        /// <summary>
        /// Filled from the chat-open result and handed to ucQuestionsWizard; when it is non-empty,
        /// the wizard is shown instead of the message list.
        /// </summary>
        private Popularquestion[] _PopularQuestions;
        /// <summary>
        /// Null until CreateWebChat returns an Id, and null again after closeByFeedBack or close;
        /// SendChatMessage and ubSendAttachment_Click make no server calls while it is null.
        /// </summary>
        private int? webChatId;
        /// <summary>
        /// Non-null means the chat has been opened. It is set only from
        /// ChatOpen/ChatOpenWithQuestionId and never reset here, so a null open result makes the
        /// next tick try to open again.
        /// </summary>
        private WebChatParam webChatParam;
        /// <summary>
        /// Highest server message Id already seen that is not the user's own; ChatReceive uses it
        /// to ask only for newer messages, and local notices take lastId + 1 or + 2 as their Id.
        /// </summary>
        private int lastId = -1;
        /// <summary>
        /// Set by Run when a question Id is given; while it is non-null the chat is opened with
        /// ChatOpenWithQuestionId instead of ChatOpen.
        /// </summary>
        private int? openedQuestionId;

        /// <summary>
        /// Конструктор формы
        /// </summary>
        public FormWebChat()
        {
            //Инициализация формы
            InitializeComponent();

            //Настройки
            webChatListView.Visible = false;
            // Both start hidden, so the questions wizard fills the window until a chat message or
            // notice swaps the views.
            ultraPanelChat.Visible = false;

            //Таймер
            timer = new System.Timers.Timer(100);
            // The timer is not started here; Run (without a question Id), OnResize or SendKvt
            // starts it.
            timer.Elapsed += Timer_Elapsed;

            // The shared button style is applied to the close button only outside web interop
            // mode.
            if (Client.Globals.InteropMode != PrgInteropMode.Web)
            {
                Common.UI.CustomControls.SetButtonsStyle(new SimpleButton[] { sbClose });
            }

            // The attachment button shows only an icon, with a transparent background in its
            // normal, hovered and pressed states.
            sbSendAttachment.ImageOptions.SvgImage = Common.UI.ImageHelper.GetImage("FormWebChat", "attach");
            sbSendAttachment.Appearance.BackColor = Color.Transparent;
            sbSendAttachment.AppearanceHovered.BackColor = Color.Transparent;
            sbSendAttachment.AppearancePressed.BackColor = Color.Transparent;
            sbSendAttachment.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
        }

        /// <summary>
        /// Scroll offset saved when the form is deactivated and restored when it is activated
        /// again.
        /// </summary>
        private Point scrollPoint;
        /// <summary>
        /// WinForms returns AutoScrollPosition as negative offsets. Example: a panel scrolled 120
        /// px down returns (0, -120), and that value is stored unchanged in scrollPoint.
        /// </summary>
        public Point GetPanelScrollPosition()
        {
            scrollPoint = ultraPanelChat.AutoScrollPosition;
            return ultraPanelChat.AutoScrollPosition;
        }
        public void SetPanelScrollPosition(Point scrollPosition)
        {
            // The setter takes positive offsets, so the stored negative values are negated.
            // Example: (0, -120) becomes (0, 120), which scrolls back to the same place.
            ultraPanelChat.AutoScrollPosition = new Point(-scrollPosition.X, -scrollPosition.Y);
        }

        /// <summary>
        /// Обработчик таймера
        /// </summary>
        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopped first so that a slow network call cannot overlap the next tick; the timer is
            // restarted only at the end of the method.
            timer?.Stop();
            // Set only on the tick that opens the chat, so the final interval step keeps
            // FirstMessageTimeOut instead of DefaultTimeOut.
            var justOpened = false;

            //Если чат не имеет Id
            if (!webChatId.HasValue)
            {
                //Передать данные для идентификации пользователя
                webChatId = ObjHelper.GetWebSupport.CreateWebChat(Client.Globals.UserID, Client.Globals.UserLogin, Client.Globals.CurrentFirmEDRPOU, Client.Globals.CurrentFirmDept, Client.Globals.CurrentFirmName);

                //Отобразить новый чат
                try
                {
                    // A failure is logged and rethrown, which leaves the tick before the timer is
                    // restarted.
                    ObjHelper.GetWebSupport.ConnectChat(webChatId.Value);
                }
                catch (Exception er)
                {
                    Logger.LogException(er);
                    throw;
                }
            }

            //Если чат не открыт
            if (webChatId.HasValue && webChatParam == null)
            {
                // One event serves several Invoke blocks. Each delegate ends with Set, followed by
                // WaitOne on this thread, so every Set must stay paired with its WaitOne.
                using (var invokeEvt = new AutoResetEvent(false))
                {
                    Invoke(new ThreadStart(() =>
                    {
                        // The catch inside the delegate keeps Set reachable even when a control
                        // call throws; without it WaitOne below would block this thread for good.
                        try
                        {
                            // Earlier items are cleared and replaced by a single
                            // waiting-for-operator notice while the chat is being opened.
                            webChatListView.ClearItems();

                            if (!webChatListView.Visible)
                            {
                                ultraPanelChat.Visible = true;
                                webChatListView.Visible = true;
                                ucQuestionsWizard.Visible = false;
                            }

                            // On a new form lastId is -1, so this notice gets Id 0. The duplicate
                            // check in the receive step compares only Ids above 0, so the notice
                            // never hides a server message.
                            webChatListView.AppendItem(new WebChatItem()
                            {
                                Id = lastId + 1,
                                DisplayName = "Сервер",
                                Message = "Зачекайте будь ласка, йде з‘єднання з оператором."
                            });

                            // EndScroll calls Application.DoEvents, so pending UI messages are
                            // pumped here on the UI thread while this thread waits.
                            EndScroll();
                        }
                        catch (Exception er)
                        {
                            Logger.LogException(er);
                        }

                        invokeEvt.Set();
                    }));

                    invokeEvt.WaitOne();

                    try
                    {
                        // The question Id given to Run decides which open call is used; the result
                        // holds the timeouts and popular questions.
                        webChatParam = openedQuestionId == null
                            ? ObjHelper.GetWebSupport.ChatOpen(webChatId.Value)
                            : ObjHelper.GetWebSupport.ChatOpenWithQuestionId(webChatId.Value, openedQuestionId.Value);

                    }
                    catch (WebException er)
                    {
                        // A connection failure shows a no-connection notice with Id lastId + 2, so
                        // it differs from the waiting notice at lastId + 1.
                        Invoke(new ThreadStart(() =>
                        {
                            try
                            {
                                if (!webChatListView.Visible)
                                {
                                    ultraPanelChat.Visible = true;
                                    webChatListView.Visible = true;
                                    ucQuestionsWizard.Visible = false;
                                }
                                webChatListView.AppendItem(new WebChatItem()
                                {
                                    Id = lastId + 2,
                                    DisplayName = "Сервер",
                                    Message = "Відсутнє з'єднання з сервером"
                                });

                                EndScroll();
                            }
                            catch (Exception en)
                            {
                                Logger.LogException(en);
                            }

                            invokeEvt.Set();
                        }));

                        invokeEvt.WaitOne();

                        Logger.LogException(er);
                        // Returns without restarting the timer and with webChatParam still null.
                        return;
                    }
                    catch (Exception er)
                    {
                        Logger.LogException(er);
                        // Any other failure is logged and rethrown.
                        throw;
                    }

                    // The waiting notice is removed once the open call has returned, before the
                    // popular questions and the saved history are shown.
                    Invoke(new ThreadStart(() =>
                    {
                        try
                        {
                            webChatListView.ClearItems();
                        }
                        catch (Exception er)
                        {
                            Logger.LogException(er);
                        }

                        invokeEvt.Set();
                    }));

                    invokeEvt.WaitOne();

                    // A null open result skips settings and history. The interval below is still
                    // set, and the next tick tries to open again.
                    if (webChatParam != null)
                    {
                        // Values of 100 or below are ignored. Example: a server
                        // FirstMessageTimeOut of 0 keeps the default 10000, while 15000 replaces
                        // it.
                        if (webChatParam.FirstMessageTimeOut > 100)
                        {
                            FirstMessageTimeOut = webChatParam.FirstMessageTimeOut;
                        }
                        if (webChatParam.DefaultTimeOut > 100)
                        {
                            DefaultTimeOut = webChatParam.DefaultTimeOut;
                        }
                        _PopularQuestions = webChatParam.PopularQuestions;

                        // The wizard receives the questions on the UI thread even when the array
                        // is null or empty.
                        Invoke(new ThreadStart(() => ucQuestionsWizard.SetPopularQuestions(_PopularQuestions)));

                        // With at least one popular question the wizard replaces the message list;
                        // the next message or notice shown swaps the list back in.
                        if (_PopularQuestions != null && _PopularQuestions.Length > 0)
                        {
                            Invoke(new ThreadStart(() =>
                            {
                                try
                                {
                                    ultraPanelChat.Visible = false;
                                    webChatListView.Visible = false;
                                    ucQuestionsWizard.Visible = true;
                                }
                                catch (Exception er)
                                {
                                    Logger.LogException(er);
                                }

                                invokeEvt.Set();
                            }));

                            invokeEvt.WaitOne();
                        }

                        // The saved history is stored under the user's login in a config section
                        // named after this type, as Base64 of AES-encrypted XML. It must be read
                        // exactly the way FormWebChat_FormClosed writes it.
                        if (GetConfigValue(Client.Globals.UserLogin, out var value))
                        {
                            try
                            {
                                // GetKey is used as both key and IV, as in FormWebChat_FormClosed;
                                // a different login or base directory gives a different key, and
                                // decryption then fails.
                                var key = GetKey();
                                var decryptedChatText = ZvitAes.DecryptStringFromBytes(System.Convert.FromBase64String(value), key, key);
                                XmlSerializer xs = new XmlSerializer(typeof(List<WebChatItem>));
                                var reader = new StringReader(decryptedChatText);
                                // A failure in decoding, decryption or deserialization falls into
                                // the empty catch below, so an unreadable history is simply not
                                // shown.
                                var items = (List<WebChatItem>)xs.Deserialize(reader);
                                Invoke(new ThreadStart(() =>
                                {
                                    webChatListView.AppendItems(items);
                                }));
                                // lastId is raised to the highest server message Id in the restored
                                // history so the next ChatReceive does not fetch those messages again.
                                foreach (var item in items)
                                {
                                    if (lastId < item.Id && !item.IsMyMessage)
                                    {
                                        lastId = item.Id;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }

                    }
                    // The first poll after opening the chat waits FirstMessageTimeOut; the end of
                    // this tick keeps that interval unless messages already arrived.
                    if (timer != null) timer.Interval = FirstMessageTimeOut;
                    // Makes the closing step of this tick keep the FirstMessageTimeOut interval.
                    justOpened = true;
                }
            }

            //Если чат открыт
            if (webChatId.HasValue)
            {
                // Stays null when ChatReceive throws a WebException, so the tick only reschedules
                // the timer.
                List<WebChatItem> items = null;

                try
                {
                    // Asks only for messages newer than lastId.
                    items = ObjHelper.GetWebSupport.ChatReceive(webChatId.Value, lastId);
                }
                catch (WebException er)
                {
                    Logger.LogException(er);
                }
                catch (Exception er)
                {
                    // A failure other than WebException is logged and rethrown, so the timer is
                    // not restarted.
                    Logger.LogException(er);
                    throw;
                }

                if (items != null && items.Count > 0)
                {
                    Invoke(new ThreadStart(() =>
                    {
                        try
                        {
                            // Positions in items whose positive Id is already shown in the list;
                            // these are dropped before appending so restored or already shown
                            // messages are not doubled.
                            var ind = new List<int>();

                            for (int i = 0; i < items.Count; i++)
                            {
                                // Compares each received item with every shown message, so the
                                // cost grows with items times shown messages.
                                foreach (var message in webChatListView.Messages.ToList())
                                {
                                    if (items[i].Id > 0
                                        && message.ListViewItem.Id == items[i].Id)
                                    {
                                        ind.Add(i);
                                        break;
                                    }
                                }
                                // lastId is raised even by items that turn out to be duplicates,
                                // and never by the user's own messages.
                                if (items[i].Id > lastId && !items[i].IsMyMessage) lastId = items[i].Id;
                            }

                            // Removal goes from the highest position down so that earlier
                            // positions stay valid. Example: ind {1, 3} removes 3 and then 1;
                            // ascending order would shift the item at 3 to position 2 first.
                            foreach (var c in ind.OrderByDescending(x => x))
                                items.RemoveAt(c);




                            // Incoming messages always switch from the wizard to the message list.
                            if (!webChatListView.Visible)
                            {
                                ultraPanelChat.Visible = true;
                                webChatListView.Visible = true;
                                ucQuestionsWizard.Visible = false;
                            }

                            // Only the remaining new items are added to the list.
                            webChatListView.AppendItems(items);

                            EndScroll();

                            // Passing false shows the unread icon unless this form is the active
                            // one.
                            AnimateIcon(false);
                        }
                        catch
                        {
                            // bypass
                            timer.Interval = DefaultTimeOut;
                            // On an error inside the UI work, the catch sets DefaultTimeOut and
                            // restarts the timer there; the step after this block also sets the
                            // interval.
                            timer.Start();
                        }
                    }));

                    // This Invoke has no wait handle, so the UI delegate runs synchronously on the
                    // UI thread before this line; once items arrived the interval stays at
                    // DefaultTimeOut.
                    if (timer != null) timer.Interval = DefaultTimeOut;
                }
            }

            // Null once the form has closed, so a tick that finishes after closing does not
            // restart a disposed timer.
            if (timer != null)
            {
                // A tick that did not open the chat always ends with DefaultTimeOut.
                if (!justOpened) timer.Interval = DefaultTimeOut;
                timer.Start();
            }
        }

        /// <summary>
        /// Chooses the plain chat icons when reset is true or this form is active, otherwise the
        /// unread-message icons. They are assigned to WebChatBanner only when the toolbar tool
        /// named BTN_WEB_CHAT exists and the normal image loaded.
        /// </summary>
        private void AnimateIcon(bool reset)
        {
            var chatToolBarBase = Client.Globals.MainWindow.GetControlContainerToolByName(MenuUtils.BTN_WEB_CHAT);
            var image = this == Form.ActiveForm || reset
                ? ImageHelper.GetBitmapFromSvg("ToolBar", "chat", true)
                : ImageHelper.GetBitmapFromSvg("ToolBar", "chat_have_msg", true);
            var imageHover = this == Form.ActiveForm || reset
                ? ImageHelper.GetBitmapFromSvg("ToolBar", "chat_Fill", true)
                : ImageHelper.GetBitmapFromSvg("ToolBar", "chat_have_msg_Fill", true);

            if (chatToolBarBase != null)
            {
                if (image != null)
                {
                    WebChatBanner.Image = image;
                    WebChatBanner.HoverImage = imageHover;
                }
            }
        }

        /// <summary>
        /// Opens or restores the one chat window. A question Id is only stored and the timer is not
        /// started; without one, the timer starts polling.
        /// </summary>
        public static void Run(int? questionId = null)
        {
            if (form == null)
            {
                form = new FormWebChat();
                form.Show(Client.Globals.MainForm);
                // Places the window in the bottom-right corner of the main form. Example: a main
                // form at Top 100 with Height 800 and a chat form 600 high gives Top 300.
                form.Top = Client.Globals.MainForm.Top + Client.Globals.MainForm.Height - form.Height;
                form.Left = Client.Globals.MainForm.Left + Client.Globals.MainForm.Width - form.Width;
            }
            else
            {
                // An existing minimized window is restored; a window that is already showing is
                // left as it is.
                if (form.WindowState == FormWindowState.Minimized)
                {
                    form.WindowState = FormWindowState.Normal;
                }
            }

            if (questionId != null)
            {
                form.openedQuestionId = questionId;
            }
            else
                form.timer?.Start();
        }

        /// <summary>
        /// Returns true when there is no chat window or the user confirms, and the window is then
        /// closed; Cancel returns false so the caller can stop its own closing.
        /// </summary>
        public static bool FormClose()
        {
            var result = true;
            if (form != null)
            {
                result = false;
                if (MsgBox.Show("Увага! Чат буде завершений", Globals.PrgName
                    , MessageBoxButtons.OKCancel, MessageBoxIcon.Information)
                    == DialogResult.OK)
                {
                    result = true;
                    form.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Saves the history, closes the server chat, then clears the shared state. The order
        /// matters because webChatId and the timer are cleared at the end.
        /// </summary>
        private void FormWebChat_FormClosed(object sender, FormClosedEventArgs e)
        {
            var items = webChatListView.GetActualItems();
            // When the list is empty nothing is written, so a history saved earlier stays in the
            // config.
            if (items.Count > 0)
            {
                var key = GetKey();
                XmlSerializer xs = new XmlSerializer(typeof(List<WebChatItem>));
                var writer = new StringWriter();
                xs.Serialize(writer, items);

                // Base64 turns the AES bytes into text for the string-based user config;
                // GetConfigValue's reader in Timer_Elapsed and SendKvt reverses these steps.
                var serializedChat =System.Convert.ToBase64String( ZvitAes.EncryptStringToBytes(writer.ToString(), key, key));

                SetConfigValue(Client.Globals.UserLogin, serializedChat);
            }

            //Завершение чата
            if (webChatId.HasValue)
            {
                try
                {
                    int? questionId = null;

                    // The wizard's question Id is sent only when its answer is positive, otherwise
                    // null.
                    if (ucQuestionsWizard.GetAnswerPositive())
                        questionId = ucQuestionsWizard.GetQuestionId();

                    // A failure here is only logged, and the rest of the cleanup still runs.
                    ObjHelper.GetWebSupport.CloseChat(webChatId.Value, questionId);
                }
                catch (Exception er)
                {
                    Logger.LogException(er);
                }
            }

            //Очистка полей
            form = null;
            // A cleared Id means any later send skips the server calls.
            webChatId = null;

            // The timer is stopped, disposed and set to null, which the null checks in
            // Timer_Elapsed rely on when a tick is still running.
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
                timer = null;
            }
        }

        /// <summary>
        /// Derives the history key from the login and the application base directory, so history
        /// saved under another login or install folder cannot be decrypted; callers use the same
        /// bytes as key and IV.
        /// </summary>
        public byte[] GetKey()
        {
            return ZvitMD5.ComputeHash(Client.Globals.UserLogin + AppDomain.CurrentDomain.BaseDirectory);
        }
        /// <summary>
        /// Reads the whole section dictionary, adds or replaces the entry and saves it back; any
        /// error is swallowed, so a failed save loses the history quietly.
        /// </summary>
        private void SetConfigValue(string paramName, string value)
        {
            try
            {
                Dictionary<string, string> config = UserConfig.GetConfig(GetType().Name);
                if (!config.ContainsKey(paramName))
                {
                    config.Add(paramName, value);
                }
                else
                {
                    config[paramName] = value;
                }
                UserConfig.SaveConfig(GetType().Name, config);
            }
            catch { }
        }
        /// <summary>
        /// Returns true with the stored text only when the key exists; a missing key or any config
        /// error gives false and null.
        /// </summary>
        private bool GetConfigValue(string paramName, out string value)
        {
            value = null;
            try
            {
                Dictionary<string, string> config = UserConfig.GetConfig(GetType().Name);
                if (config.ContainsKey(paramName))
                {
                    value = config[paramName];
                    return true;
                }
            }
            catch { }

            return false;
        }

        #region Внутренние процедуры

        /// <summary>
        /// Enter sends, while Shift+Enter falls through and inserts a new line in the multiline
        /// editor.
        /// </summary>
        private void utxtInput_KeyDown(object sender, KeyEventArgs e)
        {
            //Отправка сообщения
            if (e.KeyCode == Keys.Return && !e.Shift)
            {
                // Suppressing the key press keeps the Enter character out of the text being sent.
                e.SuppressKeyPress = true;
                SendChatMessage();
            }
            //Ctrl + A
            else if(e.Control && e.KeyCode == Keys.A)
            {
                // Ctrl+A selects all the text in the input box.
                e.SuppressKeyPress = true;
                utxtInput.SelectAll();
            }
        }

        /// <summary>
        /// Отправить текст чата
        /// </summary>
        private void SendChatMessage()
        {
            //Ничего не делать если поле ввода пустое
            if (string.IsNullOrEmpty(utxtInput.Text) || utxtInput.Text.Length > 4096)
            {
                // The 4096 limit matches the editor's MaxLength.
                return;
            }

            // After the first send the hint text is removed for good, unless SetInputNullText sets
            // it again.
            utxtInput.NullText = string.Empty;

            // Without a chat Id nothing is sent, and the text stays in the box.
            if (webChatId.HasValue)
            {
                try
                {
                    // Если открыт блок с телефоном и отзывом    
                    if (ucFeedBackPhone.Visible == true)
                    {
                        // While the phone panel is visible, the next send becomes a callback
                        // request and not a chat message.
                        closeByFeedBack();
                    }
                    else
                    {
                        // Ответ сервера
                        var result = ObjHelper.GetWebSupport.ChatSend(webChatId.Value, utxtInput.Text, ucQuestionsWizard.GetQuestionId());

                        if (result != null)
                        {
                            if (!webChatListView.Visible)
                            {
                                ultraPanelChat.Visible = true;
                                webChatListView.Visible = true;
                                ucQuestionsWizard.Visible = false;
                            }

                            // если в сервере нет консультанта
                            if (result.NoConsultant)
                            {
                                // When no consultant is available, the phone panel appears and the
                                // chat panel shrinks by its height. The typed text stays in the
                                // box so it can be sent as the request text.
                                ucFeedBackPhone.Visible = true;
                                ucFeedBackPhone.Field.Focus();
                                ultraPanelChat.Height -= ucFeedBackPhone.Height;

                                // A reply without a positive Id gets the next local Id. Example:
                                // lastId 41 gives 42.
                                if (result.Id < 1) result.Id = lastId + 1;

                                webChatListView.AppendItem(result);

                                EndScroll();
                            }
                            else
                            {
                                webChatListView.AppendItem(result);
                                EndScroll();

                                // The input is cleared only on a normal reply, not when no
                                // consultant is available.
                                utxtInput.Text = string.Empty;
                                utxtInput.Focus();
                            }
                        }
                    }

                }
                catch (WebException er)
                {
                    // This runs on the UI thread already, so Invoke runs the delegate at once.
                    Invoke(new ThreadStart(() =>
                    {
                        try
                        {
                            if (!webChatListView.Visible)
                            {
                                ultraPanelChat.Visible = true;
                                webChatListView.Visible = true;
                                ucQuestionsWizard.Visible = false;
                            }
                            webChatListView.AppendItem(new WebChatItem()
                            {
                                Id = lastId + 1,
                                DisplayName = "Сервер",
                                Message = "Відсутнє з'єднання з сервером"
                            });

                            EndScroll();
                        }
                        catch (Exception en)
                        {
                            Logger.LogException(en);
                        }
                    }));

                    Logger.LogException(er);
                }
                catch (Exception er)
                {
                    Logger.LogException(er);
                    // A failure other than WebException is logged and rethrown to the event
                    // handler's caller.
                    throw;
                }
            }
        }
        /// <summary>
        /// Lets other code replace the hint shown while the input box is empty.
        /// </summary>
        public void SetInputNullText(string value)
        {
            utxtInput.NullText = value;
        }

        /// <summary>
        /// Автоматическая прокрутка вниз
        /// </summary>
        private void EndScroll()
        {
            // The first DoEvents lets newly added items lay out so the scroll Maximum is up to
            // date. The last one paints the new position. Both pump pending messages, so other
            // handlers can run inside this call.
            Application.DoEvents();
            ultraPanelChat.VerticalScroll.Value = ultraPanelChat.VerticalScroll.Maximum;
            ultraPanelChat.PerformLayout();
            Application.DoEvents();
        }

        /// <summary>
        /// Отправка сообщения
        /// </summary>
        private void uButton_Send_Click(object sender, EventArgs e)
        {
            SendChatMessage();
        }

        private void uButton_Close_Click(object sender, EventArgs e)
        {
            AnimateIcon(true);
            Close();
            form = null;
        }



        /// <summary>
        /// Отправить телефон клиента и прочитанное обращение
        /// </summary>
        private void closeByFeedBack()
        {
            // With an invalid phone the panel signals an error and keeps focus, and nothing is
            // sent or cleared.
            if (ucFeedBackPhone.IsValid == false)
            {
                ucFeedBackPhone.AnimateError();
                ucFeedBackPhone.Field.Focus();

                return;
            }
            // This close call carries the phone, the typed text and the wizard question Id.
            ObjHelper.GetWebSupport.CloseChat(webChatId.Value, ucFeedBackPhone.Phone, utxtInput.Text,
                    ucQuestionsWizard.GetQuestionId());

            // The item is marked as the user's own message, so restoring the saved history never
            // raises lastId from its int.MaxValue Id.
            webChatListView.AppendItem(new WebChatItem()
            {
                Id = int.MaxValue,
                DisplayName = "+" + ucFeedBackPhone.Phone,
                IsMyMessage = true,
                Message = "Заявка відправлена:" + Environment.NewLine + utxtInput.Text
            });

            //Скрыть кнопку отправить,обратный звонок-текстбокс,очистка поля ввода текста
            utxtInput.Text = string.Empty;
            // Hiding Send, stopping the timer and clearing the chat Id end the chat on this side;
            // Enter still calls SendChatMessage, but it does nothing without an Id.
            sbSend.Visible = false;
            ucFeedBackPhone.Visible = false;
            timer?.Stop();
            webChatId = null;

            EndScroll();
        }
        #endregion

        /// <summary>
        /// Whenever the window is shown at normal or maximized size and the timer still exists, it
        /// scrolls to the end and resets the icon. It also starts polling when the chat is not open
        /// yet and the timer is stopped.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            if (WindowState != FormWindowState.Minimized)
            {
                if (timer != null)
                {
                    EndScroll();
                    AnimateIcon(true);
                    if (webChatParam == null && timer != null && !timer.Enabled)
                    {
                        timer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick several files, checks each one and sends each valid file as a
        /// separate attachment.
        /// </summary>
        private void ubSendAttachment_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Image Files (*.jpeg;*.jpg;*.png;*.doc;*.docx;*.pdf)|*.jpeg;*.jpg;*.png;*.doc;*.docx;*.pdf";
                openFileDialog.Multiselect = true; // Разрешение на выбор нескольких файлов

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Перебор всех выбранных файлов
                    foreach (string filePath in openFileDialog.FileNames)
                    {
                        FileInfo fileInfo = new FileInfo(filePath);
                        string extension = fileInfo.Extension.ToLower();

                        // The extension is checked again because the dialog filter can be bypassed
                        // by typing a name; ToLower makes ".PDF" match ".pdf".
                        if (!new[] { ".jpeg", ".jpg", ".png", ".doc", ".docx", ".pdf" }.Contains(extension))
                        {
                            MessageBox.Show($"Файл {fileInfo.Name} має недозволений формат.", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }

                        // Empty files are rejected with a message, and the loop goes on with the
                        // next file.
                        if (fileInfo.Length == 0)
                        {
                            MessageBox.Show($"Файл {fileInfo.Name} має розмір 0 байт.", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }

                        // 10485760 bytes is 10 × 1024 × 1024; a larger file is rejected.
                        if (fileInfo.Length > 10485760) // Преобразование 10 MB в байты
                        {
                            MessageBox.Show($"Файл {fileInfo.Name} перевищує максимально допустимий розмір 10 МБ.", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }

                        // Without a chat Id a file that passed the checks is skipped without any
                        // message.
                        if (webChatId.HasValue)
                        {
                            string attachmentBase64String = null;
                            try
                            {
                                // The whole file is read into memory and Base64 makes it about a
                                // third larger: a 10 MB file gives about 13.3 MB of text.
                                byte[] fileBytes = File.ReadAllBytes(filePath);
                                attachmentBase64String = System.Convert.ToBase64String(fileBytes);
                            }
                            catch (IOException)
                            {
                                // A locked or unreadable file is reported, and the loop goes on
                                // with the next file.
                                MsgBox.Show($"Файл {fileInfo.Name} використовується іншим процесом.", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                continue;
                            }
                            catch (Exception ex)
                            {
                                
                                MsgBox.Show($"Сталася помилка при обробці файлу {fileInfo.Name}:\n{ex.Message}", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                continue;
                            }
                            // Each file makes its own service call and reply item.
                            SendAttachment(attachmentBase64String);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like SendChatMessage but sends a Base64 file, and the question Id defaults to null
        /// instead of the wizard's. webChatId must have a value, since .Value is read directly.
        /// </summary>
        private void SendAttachment(string fileBase64, int? questionId = null)
        {
            try
            {
                // Если открыт блок с телефоном и отзывом    
                if (ucFeedBackPhone.Visible == true)
                {
                    // While the phone panel is visible, the attachment is not sent; the typed text
                    // goes out as the callback request.
                    closeByFeedBack();
                }
                else
                {
                    // Ответ сервера
                    var result = ObjHelper.GetWebSupport.ChatSendAttachment(webChatId.Value, fileBase64, questionId);

                    if (result != null)
                    {
                        if (!webChatListView.Visible)
                        {
                            ultraPanelChat.Visible = true;
                            webChatListView.Visible = true;
                            ucQuestionsWizard.Visible = false;
                        }

                        // если в сервере нет консультанта
                        if (result.NoConsultant)
                        {                            
                            ucFeedBackPhone.Visible = true;
                            ucFeedBackPhone.Field.Focus();
                            ultraPanelChat.Height -= ucFeedBackPhone.Height;

                            // A reply without a positive Id gets the next local Id, as in
                            // SendChatMessage.
                            if (result.Id < 1) result.Id = lastId + 1;

                            webChatListView.AppendItem(result);

                            EndScroll();
                        }
                        else
                        {
                            webChatListView.AppendItem(result);
                            EndScroll();

                            // The input box is cleared and focused after a normal attachment
                            // reply, as after a text message.
                            utxtInput.Text = string.Empty;
                            utxtInput.Focus();
                        }
                    }
                }

            }
            catch (WebException er)
            {
                // This runs on the UI thread when called from the button handler, so Invoke runs
                // the delegate at once.
                Invoke(new ThreadStart(() =>
                {
                    try
                    {
                        if (!webChatListView.Visible)
                        {
                            ultraPanelChat.Visible = true;
                            webChatListView.Visible = true;
                            ucQuestionsWizard.Visible = false;
                        }
                        webChatListView.AppendItem(new WebChatItem()
                        {
                            Id = lastId + 1,
                            DisplayName = "Сервер",
                            Message = "Відсутнє з'єднання з сервером"
                        });

                        EndScroll();
                    }
                    catch (Exception en)
                    {
                        Logger.LogException(en);
                    }
                }));

                Logger.LogException(er);
            }
            catch (Exception er)
            {
                Logger.LogException(er);
                throw;
            }

            // The list scrolls to the end even after a connection failure, so the notice is
            // visible.
            EndScroll();
        }

        /// <summary>
        /// Opens the window through Run with question Id 300. It then repeats the create and open
        /// steps of Timer_Elapsed on the caller's thread and sends the given Base64 file with that
        /// question Id. Unlike a tick, it resumes polling with DefaultTimeOut.
        /// </summary>
        public static void SendKvt(string fileBase64)
        {
            Run(300);

            // Stopping the timer first keeps a tick from creating or opening the chat at the same
            // time.
            form.timer?.Stop();

            //Если чат не имеет Id
            if (!form.webChatId.HasValue)
            {
                //Передать данные для идентификации пользователя
                form.webChatId = ObjHelper.GetWebSupport.CreateWebChat(Client.Globals.UserID, Client.Globals.UserLogin, Client.Globals.CurrentFirmEDRPOU, Client.Globals.CurrentFirmDept, Client.Globals.CurrentFirmName);

                //Отобразить новый чат
                try
                {
                    ObjHelper.GetWebSupport.ConnectChat(form.webChatId.Value);
                }
                catch (Exception er)
                {
                    Logger.LogException(er);
                    throw;
                }
            }

            //Если чат не открыт
            if (form.webChatId.HasValue && form.webChatParam == null)
            {
                using (var invokeEvt = new AutoResetEvent(false))
                {
                    form.Invoke(new ThreadStart(() =>
                    {
                        try
                        {
                            form.webChatListView.ClearItems();

                            if (!form.webChatListView.Visible)
                            {
                                form.ultraPanelChat.Visible = true;
                                form.webChatListView.Visible = true;
                                form.ucQuestionsWizard.Visible = false;
                            }

                            form.webChatListView.AppendItem(new WebChatItem()
                            {
                                Id = form.lastId + 1,
                                DisplayName = "Сервер",
                                Message = "Зачекайте будь ласка, йде з‘єднання з оператором."
                            });

                            form.EndScroll();
                        }
                        catch (Exception er)
                        {
                            Logger.LogException(er);
                        }

                        invokeEvt.Set();
                    }));

                    // When called on the UI thread, form.Invoke runs the delegate inline, so Set
                    // happens before WaitOne and the wait returns at once.
                    invokeEvt.WaitOne();

                    try
                    {
                        form.webChatParam = form.openedQuestionId == null
                            ? ObjHelper.GetWebSupport.ChatOpen(form.webChatId.Value)
                            : ObjHelper.GetWebSupport.ChatOpenWithQuestionId(form.webChatId.Value, form.openedQuestionId.Value);

                    }
                    catch (WebException er)
                    {
                        form.Invoke(new ThreadStart(() =>
                        {
                            try
                            {
                                if (!form.webChatListView.Visible)
                                {
                                    form.ultraPanelChat.Visible = true;
                                    form.webChatListView.Visible = true;
                                    form.ucQuestionsWizard.Visible = false;
                                }
                                form.webChatListView.AppendItem(new WebChatItem()
                                {
                                    Id = form.lastId + 2,
                                    DisplayName = "Сервер",
                                    Message = "Відсутнє з'єднання з сервером"
                                });

                                form.EndScroll();
                            }
                            catch (Exception en)
                            {
                                Logger.LogException(en);
                            }

                            invokeEvt.Set();
                        }));

                        invokeEvt.WaitOne();

                        Logger.LogException(er);
                        // After a connection failure the method returns before the attachment is
                        // sent and without restarting the timer.
                        return;
                    }
                    catch (Exception er)
                    {
                        Logger.LogException(er);
                        throw;
                    }

                    form.Invoke(new ThreadStart(() =>
                    {
                        try
                        {
                            form.webChatListView.ClearItems();
                        }
                        catch (Exception er)
                        {
                            Logger.LogException(er);
                        }

                        invokeEvt.Set();
                    }));

                    invokeEvt.WaitOne();

                    if (form.webChatParam != null)
                    {
                        if (form.webChatParam.FirstMessageTimeOut > 100)
                        {
                            form.FirstMessageTimeOut = form.webChatParam.FirstMessageTimeOut;
                        }
                        if (form.webChatParam.DefaultTimeOut > 100)
                        {
                            form.DefaultTimeOut = form.webChatParam.DefaultTimeOut;
                        }
                        form._PopularQuestions = form.webChatParam.PopularQuestions;

                        // Called directly, not through Invoke, so this line runs on the caller's
                        // thread.
                        form.ucQuestionsWizard.SetPopularQuestions(form._PopularQuestions);

                        if (form._PopularQuestions != null && form._PopularQuestions.Length > 0)
                        {
                            form.Invoke(new ThreadStart(() =>
                            {
                                try
                                {
                                    form.ultraPanelChat.Visible = false;
                                    form.webChatListView.Visible = false;
                                    form.ucQuestionsWizard.Visible = true;
                                }
                                catch (Exception er)
                                {
                                    Logger.LogException(er);
                                }

                                invokeEvt.Set();
                            }));

                            invokeEvt.WaitOne();
                        }

                        if (form.GetConfigValue(Client.Globals.UserLogin, out var value))
                        {
                            try
                            {
                                var key = form.GetKey();
                                var decryptedChatText = ZvitAes.DecryptStringFromBytes(System.Convert.FromBase64String(value), key, key);
                                XmlSerializer xs = new XmlSerializer(typeof(List<WebChatItem>));
                                var reader = new StringReader(decryptedChatText);
                                var items = (List<WebChatItem>)xs.Deserialize(reader);
                                form.Invoke(new ThreadStart(() =>
                                {
                                    form.webChatListView.AppendItems(items);
                                }));
                                foreach (var item in items)
                                {
                                    if (form.lastId < item.Id && !item.IsMyMessage)
                                    {
                                        form.lastId = item.Id;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }

                    }
                    // Polling resumes with DefaultTimeOut, not FirstMessageTimeOut.
                    if (form.timer != null)
                    {
                        form.timer.Interval = form.DefaultTimeOut;
                        form.timer.Start();
                    }
                }
            }

            // Reached directly when the chat was already open; question Id 300 goes with the
            // attachment.
            form.SendAttachment(fileBase64, 300);

            if (form.timer != null)
            {
                form.timer.Interval = form.DefaultTimeOut;
                form.timer.Start();
            }
        }

        /// <summary>
        /// Restores the scroll offset saved on Deactivate; GetPanelScrollPosition handles the sign
        /// change.
        /// </summary>
        private void FormWebChat_Activated(object sender, EventArgs e)
        {
            SetPanelScrollPosition(scrollPoint);
        }

        /// <summary>
        /// Called only to store the current offset in scrollPoint; its return value is not used.
        /// </summary>
        private void FormWebChat_Deactivate(object sender, EventArgs e)
        {
            GetPanelScrollPosition();
        }

        /// <summary>
        /// Resets the toolbar icon before closing. Close raises FormClosed, which saves the history
        /// and closes the server chat.
        /// </summary>
        private void sbClose_Click(object sender, EventArgs e)
        {
            AnimateIcon(true);
            Close();
            form = null;
        }
    }


}
