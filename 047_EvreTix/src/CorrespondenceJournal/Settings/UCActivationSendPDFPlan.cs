using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvreTix.CorrespondenceJournal.Settings
{
	/// <summary>
	/// The hours of the day at which the sending of PDF documents by mail runs: each of the 24 hours is ticked or not.
	/// </summary>
	public class UCActivationSendPDFPlan : UserControl
	{
		private readonly CheckedListBox _Hours = new CheckedListBox();
		/// <summary>The hours ticked; ItemCheck comes before the list box's own state changes, so the hours are kept here.</summary>
		private readonly List<int> _SelectedHours = new List<int>();
		private bool _LockUpdate;

		public UCActivationSendPDFPlan()
		{
			_Hours.Dock = DockStyle.Fill;
			_Hours.CheckOnClick = true;
			_Hours.MultiColumn = true;
			_Hours.ColumnWidth = 60;
			for (int hour = 0; hour < 24; hour++)
				_Hours.Items.Add((hour < 10 ? "0" : string.Empty) + hour + ":00");
			_Hours.ItemCheck += delegate(object sender, ItemCheckEventArgs e)
			{
				_SelectedHours.Remove(e.Index);
				if (e.NewValue == CheckState.Checked)
					_SelectedHours.Add(e.Index);
				_SelectedHours.Sort();
				if (!_LockUpdate)
					OnChanged();
			};
			Controls.Add(_Hours);
		}

		/// <summary>Raised when the hours ticked change.</summary>
		public event MethodInvoker Changed;

		/// <summary>The hours ticked, in order; null when none is.</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<int> SelectedHours
		{
			get
			{
				return _SelectedHours.Count == 0 ? null : new List<int>(_SelectedHours);
			}
			set
			{
				_LockUpdate = true;
				try
				{
					for (int hour = 0; hour < 24; hour++)
						_Hours.SetItemChecked(hour, value != null && value.Contains(hour));
				}
				finally
				{
					_LockUpdate = false;
				}
				OnChanged();
			}
		}

		private void OnChanged()
		{
			if (Changed != null)
				Changed();
		}
	}
}
