/*
 * Restarts a list of Windows services one after another behind a small modal wait window, then
 * closes it and reports every failure in one message box. ShowForm builds the list, putting the
 * Firebird service first when its name is given. The work runs in OnShown on the UI thread, after
 * the window has been painted.
 */
using System;
using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;

namespace ConnectionSetup
{
  /// <summary>
  /// Restarts the program's services (Firebird first, when named) while the user waits.
  /// </summary>
  class FormWaiting : Form
  {
    readonly string[] _Services;

    FormWaiting(string[] services)
    {
      _Services = services;
      Text = "Зачекайте";
      ClientSize = new Size(320, 60);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      ControlBox = false;
      Controls.Add(new Label { Text = "Перезапуск служб...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
    }

    public static void ShowForm(string fbServiceName, string serviceName)
    {
      // A null or empty Firebird name gives a one-item list, so only the main service is
      // restarted.
      using (FormWaiting form = new FormWaiting(string.IsNullOrEmpty(fbServiceName) ? new[] { serviceName } : new[] { fbServiceName, serviceName }))
        form.ShowDialog();
    }

    protected override void OnShown(EventArgs e)
    {
      base.OnShown(e);
      // Refresh paints the wait label before the blocking service calls begin, because no messages
      // are handled while they run.
      Refresh();
      string error = null;
      foreach (string name in _Services)
      {
        try
        {
          using (ServiceController service = new ServiceController(name))
          {
            // A stopped service is only started; a service in any other state is stopped first,
            // with up to one minute to stop.
            if (service.Status != ServiceControllerStatus.Stopped)
            {
              service.Stop();
              service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromMinutes(1));
            }
            service.Start();
            service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromMinutes(1));
          }
        }
        catch (Exception ex)
        {
          // Each failure is added on its own line and the loop goes on, so one failing service
          // does not keep the rest from being tried.
          error = (error == null ? string.Empty : error + Environment.NewLine) + name + ": " + ex.Message;
        }
      }
      Close();
      if (error != null)
        ZvitClientInterface.MsgBox.Show("Не вдалося перезапустити служби:" + Environment.NewLine + error, "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
  }
}
