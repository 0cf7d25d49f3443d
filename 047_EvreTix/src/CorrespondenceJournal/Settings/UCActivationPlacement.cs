/*
 * Shows a button that opens a popup holding the activation plan, plus a label that summarises the
 * plan's chosen days and hours. Each time the plan raises Changed, the chosen days are split by
 * the current month's length into days that exist and days that do not. Each group is compressed
 * into ranges. When the button autosizes, the label is moved to start at the button's right edge
 * and fill the remaining width.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Linq;
using System.Text;

using Infragistics.Win.Misc;

namespace EvreTix.CorrespondenceJournal.Settings
{
  public partial class UCActivationPlacement : UserControl
  {
    public UCActivationPlacement()
    {
      InitializeComponent();
      if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.OfficeDevExpressMode) 
      { 
         Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { ubCalendar });
      }

      this.activationPlan.Changed += new MethodInvoker(activationPlan_Changed);
      // Clears the designer placeholder so the label stays empty until the plan first changes.
      this.ulWorkDays.Text = "";

      this.ubCalendar.SizeChanged += new EventHandler(ubCalendar_SizeChanged);
    }

    void ubCalendar_SizeChanged(object sender, EventArgs e)
    {
      // Without autosize the designer layout is kept; with it, the label follows the button's
      // right edge.
      if (ubCalendar.AutoSize)
      {         
        ulWorkDays.Location = new System.Drawing.Point(ubCalendar.Bounds.Right, ulWorkDays.Location.Y);
        ulWorkDays.Width = this.Width - ubCalendar .Bounds.Right;        
      }
    }

    public string ButtonCaption
    {
      set { this.ubCalendar.Text = value; }
    }

    void activationPlan_Changed()
    {
      if (activationPlan.SelectedDays!=null)
      { 
        List<int> down = new List<int>();
        List<int> up = new List<int>();
        // A day above this month's length, such as 31 in a 30-day month, goes to the absent list.
        int countDays = DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month);

        foreach (int val in activationPlan.SelectedDays)
          if (val > countDays)
            up.Add(val);
          else
            down.Add(val);

        up.Sort();
        down.Sort();

        if (down.Count > 0)
        {
          ulWorkDays.Text = "Дні роботи: " + this.CreateRange(down);

          if (up.Count > 0)
            ulWorkDays.Text += "; у місяці відсутні налаштовані дні: " + this.CreateRange(up);
        }
        else
          ulWorkDays.Text = "У місяці відсутні налаштовані дні: " + this.CreateRange(up);
      }
      else
        ulWorkDays.Text = string.Empty;

      // A missing start shows as 00:00 and a missing end as 23:59, so a 09:00 start with no end
      // gives "09:00 - 23:59".
      if (activationPlan.ActivationStartTime.HasValue || activationPlan.AvtivationEndTime.HasValue)
      {
        if(!string.IsNullOrEmpty(ulWorkDays.Text))
          ulWorkDays.Text += "; ";

        ulWorkDays.Text += "Години роботи: ";
                
        if (activationPlan.ActivationStartTime.HasValue)
          ulWorkDays.Text += activationPlan.ActivationStartTime.Value.ToString("HH:mm");
        else
          ulWorkDays.Text += "00:00";

        ulWorkDays.Text += " - ";

        if (activationPlan.AvtivationEndTime.HasValue)
            ulWorkDays.Text += activationPlan.AvtivationEndTime.Value.ToString("HH:mm");
        else
          ulWorkDays.Text += "23:59";

      }
    }

    /// <summary>
    /// Sorts a copy of the list and joins consecutive runs, writing two-day runs with a comma; for
    /// example, 1,2,3,5,7,8 gives "1 - 3, 5, 7, 8".
    /// </summary>
    private string CreateRange(List<int> days)
    {
      if (days == null || days.Count == 0)
        return string.Empty;

      if (days.Count == 1)
        return days[0].ToString();

      var ints = new List<int>(days);
      ints.Sort();
      StringBuilder builder = new StringBuilder();
      var first = ints[0];
      for (int i = 1; i < ints.Count; i++)
      {
        if (ints[i] != ints[i - 1] + 1)
        {
          if(builder.Length > 0) builder.Append(", ");

          var ind = i - 1;
          if (ints[ind] - first == 0)
            builder.Append(first);
          else if (ints[ind] - first == 1)
            builder.AppendFormat("{0}, {1}", first, ints[ind]);
          else
            builder.AppendFormat("{0} - {1}", first, ints[ind]);

          first = ints[i];
        }
      }

      // The loop writes a run only when a gap ends it, so the last run is written here.
      if (builder.Length > 0) builder.Append(", ");
      if (ints[ints.Count - 1] - first == 0)
        builder.Append(first);
      else if (ints[ints.Count - 1] - first == 1)
        builder.AppendFormat("{0}, {1}", first, ints[ints.Count - 1]);
      else
        builder.AppendFormat("{0} - {1}", first, ints[ints.Count - 1]);
      return builder.ToString();
    }

    public DevExpress.XtraEditors.SimpleButton ButtonOpenCalendar
    {
      get { return ubCalendar; }
    }

    public UCActivationPlan Calendar
    {
      get { return activationPlan; }
    }

    private void ubCalendar_Click(object sender, EventArgs e)
    {
      // Opens the popup whose content is the activation plan control.
      pc.Show();
    }

    public bool AutoSizeButton
    {
      get { return this.ubCalendar.AutoSize; }
      set 
      {
        this.ubCalendar.AutoSize = value;
        // Re-aligns the label at once, since setting AutoSize may not change the size and fire
        // SizeChanged.
        this.ubCalendar_SizeChanged(null, null);
      }
    }
  }
}
