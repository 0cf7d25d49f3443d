using System.Windows.Forms;
using FastReport.Data.ConnectionEditors;

namespace PayGUI.PayTools.ReportSet
{
    /// <summary>
    /// The report designer's editor of the payroll's data connection (FRConnection.GetEditor): the connection takes no
    /// connection string (the payroll server answers its queries), so there is nothing to set; it says so.
    /// </summary>
    public class WinConnection : ConnectionEditorBase
    {
        public WinConnection()
        {
            Controls.Add(new Label
            {
                Text = "Дані звітів надає сервер заробітної плати: підключення не потребує налаштувань.",
                Dock = DockStyle.Fill
            });
        }
    }
}
