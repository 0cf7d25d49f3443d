namespace ZvitClientInterface
{
    /// <summary>
    /// The client's side of the shared mechanics' message box: once created, their messages (the automatic
    /// processing's that runs in this program, the mail's, ...) show through the client's <see cref="MsgBox"/>, on
    /// the main form's thread, captioned with the program's name.
    /// </summary>
    public static class MsgBoxClient
    {
        public static void Create()
        {
            ZvitShared.GUIDispatchers.MsgBox.Host = (text, caption, buttons, icon) => MsgBox.SafeMsgBox(text, caption, buttons, icon);
        }
    }
}
