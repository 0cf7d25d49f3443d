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
		private bool _LockUpdate;

		public UCActivationSendPDFPlan()
		{
			_Hours.Dock = DockStyle.Fill;
			_Hours.CheckOnClick = true;
			_Hours.MultiColumn = true;
			_Hours.ColumnWidth = 60;
			for (int hour = 0; hour < 24; hour++)
				_Hours.Items.Add((hour < 10 ? "0" : string.Empty) + hour + ":00");
			// The new state is in CheckedIndices only after ItemCheck, so Changed is raised once the check is done.
			_Hours.ItemCheck += delegate
			{
				if (!_LockUpdate)
					BeginInvokeChanged();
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
				if (_Hours.CheckedIndices.Count == 0)
					return null;
				List<int> hours = new List<int>();
				foreach (int hour in _Hours.CheckedIndices)
					hours.Add(hour);
				return hours;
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

		private void BeginInvokeChanged()
		{
			if (IsHandleCreated)
				BeginInvoke(new MethodInvoker(OnChanged));
			else
				OnChanged();
		}

		private void OnChanged()
		{
			if (Changed != null)
				Changed();
		}
	}
}
