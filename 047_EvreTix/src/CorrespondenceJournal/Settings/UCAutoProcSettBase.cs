/*
 * Base user control for an automatic-processing item's settings editor. It holds the settings
 * object passed to the constructor and the subsystem access settings, which are loaded on first
 * read and raise AccessSettChanged when assigned. RestoreActivationPlan pushes the stored
 * activation plan into a calendar and its button, keeps both, and subscribes to the calendar's
 * Changed event. After that, every calendar change runs ReadActivationPlan, which writes the plan
 * back into the settings and updates the button's check mark and boldness.
 */
using System;
using ZvitInterface;
using static ZvitInterface.ObjHelper;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using ZvitClientInterface.Client;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZvitShared;
using ZvitShared.AutomaticProcessing.Settings;

namespace EvreTix.CorrespondenceJournal.Settings
{
	public class UCAutoProcSettBase : UserControl
	{
		protected ZvitInterface.Adm.SubSystemSettingsCollection _AccessSettings;
		protected AutoProcItemSettBase _Sett;

		private UCActivationPlan _activationPlanCtrl;
		private SimpleButton _BntShowPlan;

		#region Events

		/// <summary>
		/// Key for this event in the control's Events handler list.
		/// </summary>
		object _AccessSettChangedEventKey = new object();
		public event EventHandler AccessSettChanged
		{
			add
			{
				this.Events.AddHandler(_AccessSettChangedEventKey, value);
			}
			remove
			{
				this.Events.RemoveHandler(_AccessSettChangedEventKey, value);
			}
		}

		#endregion Events

		/// <summary>
		/// Private parameterless constructor that chains with no settings object.
		/// </summary>
		UCAutoProcSettBase() : this(null) { }

		public UCAutoProcSettBase(AutoProcItemSettBase sett)
        {
			this._Sett = sett;
        }

		/// <summary>
		/// Invokes every attached handler through DynamicInvoke with the same sender and args, and
		/// does nothing when no handler is attached.
		/// </summary>
		protected virtual void OnAccessSettChanged(object sender, EventArgs args)
		{
			if (this.Events[_AccessSettChangedEventKey] != null)
			{
				this.Events[_AccessSettChangedEventKey].DynamicInvoke(new object[] { sender, args });
			}
		}

		/// <summary>
		/// The base version always throws, so each derived editor must override it.
		/// </summary>
		public virtual void DataBind()
		{
			throw new System.NotSupportedException("Need to override in derived class");
		}

		/// <summary>
		/// Marks the settings as no longer in their initial state before returning them. The cast
		/// throws if the stored settings are not of type T.
		/// </summary>
		protected T GetSett<T>() where T : AutoProcItemSettBase
        {
			_Sett.IsInInitialState = false;
			return (T)_Sett;
		}

		public virtual ZvitInterface.Adm.SubSystemSettingsCollection AccessSettings
		{
			get
			{
				// Loading is skipped in the designer. A null result is not cached, so the next
				// read tries to load again.
				if (_AccessSettings == null && !this.DesignMode)
				{
					_AccessSettings = GetManageRolesData.GetSubSystemSettingsByUserId(Globals.UserID, Globals.CurrentFirm, 28675L);
				}
				return _AccessSettings;
			}
			set
			{
				// The event is raised on every assignment, even when the same value is assigned
				// again.
				_AccessSettings = value;
				OnAccessSettChanged(this, new EventArgs());
			}
		}

		#region System Methods 

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// UCAutoProcSettBase
			// 
			this.AutoSize = true;
			this.Name = "UCAutoProcSettBase";
			this.ResumeLayout(false);

		}

		protected override void Dispose(bool disposing)
		{
			_Sett = null;

			base.Dispose(disposing);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
		}

		#region Validation

		/// <summary>
		/// Returns false for empty text or a directory that does not exist, and shows a warning
		/// only when asked to.
		/// </summary>
		protected bool CheckPath(UltraTextEditor ed, bool showMessage)
		{
			if (ed.Text.Length == 0|| !Directory.Exists(ed.Text))
				{
					if (showMessage)
					{
						MsgBox.Show("Оберіть шлях до існуючого каталога!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					return false;
				}
			return true;
		}

		public virtual bool CheckIsStartPossible(bool showMessage)
		{
			return true;
		}

		public virtual bool ValidateControls(bool showMessage)
		{
			return true;
		}
		#endregion Validation

		#endregion System Methods 


		/// <summary>
		/// Relies on RestoreActivationPlan having stored the button first. A non-null day selection
		/// marks the button, so "Plan" becomes "✔Plan", and the StartsWith check stops a second
		/// mark from being added.
		/// </summary>
		protected void ReadActivationPlan(UCActivationPlan ctrl)
		{
			_Sett.ActivationDays = ctrl.SelectedDays;
			
			if (ctrl.SelectedDays != null)
			{
				_BntShowPlan.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
				if (!_BntShowPlan.Text.StartsWith("✔"))
				{
					_BntShowPlan.Text = "✔" + _BntShowPlan.Text;
				}
				_Sett.ActivationStart = ctrl.ActivationStartTime;
				_Sett.ActivationEnd = ctrl.AvtivationEndTime;
			}
			else
			{
				_BntShowPlan.Appearance.FontStyleDelta = System.Drawing.FontStyle.Regular;
				// TrimStart removes every leading mark, not just one.
				_BntShowPlan.Text = _BntShowPlan.Text.TrimStart(new char[] { '✔' });
				_Sett.ActivationStart = null;
				_Sett.ActivationEnd = null;
			}
		}

		protected void RestoreActivationPlan(UCActivationPlacement activationPlacement)
		{
			if (_Sett.ActivationDays != null)
			{
				activationPlacement.ButtonOpenCalendar.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
				if (!activationPlacement.ButtonOpenCalendar.Text.StartsWith("✔"))
				{
					activationPlacement.ButtonOpenCalendar.Text = "✔" + activationPlacement.ButtonOpenCalendar.Text;
				}
				activationPlacement.Calendar.ActivationStartTime = this._Sett.ActivationStart;
				activationPlacement.Calendar.AvtivationEndTime = this._Sett.ActivationEnd;
			}
			else
			{
				activationPlacement.ButtonOpenCalendar.Appearance.FontStyleDelta = System.Drawing.FontStyle.Regular;
				activationPlacement.ButtonOpenCalendar.Text = activationPlacement.ButtonOpenCalendar.Text.TrimStart(new char[] { '✔' });
				activationPlacement.Calendar.ActivationStartTime = null;
				activationPlacement.Calendar.AvtivationEndTime = null;
			}
			
			
			// The Changed handler is attached only after these assignments, so on a first call
			// they cannot run ReadActivationPlan.
			activationPlacement.Calendar.SelectedDays = _Sett.ActivationDays;
			this._activationPlanCtrl = activationPlacement.Calendar;
			this._BntShowPlan = activationPlacement.ButtonOpenCalendar;

			// Removing the handler before adding it keeps a single subscription when this method
			// is called more than once.
			activationPlacement.Calendar.Changed -= ctrl_Changed;
			activationPlacement.Calendar.Changed += ctrl_Changed;
		}

		void ctrl_Changed()
		{
			ReadActivationPlan(_activationPlanCtrl);
		}

		/// <summary>
		/// Does nothing until RestoreActivationPlan has stored a button.
		/// </summary>
		public void FocusOnCalendar()
		{
			if (_BntShowPlan != null)
				_BntShowPlan.Focus();
		}
	}
}
