/*
 * Fetches an organization's certificates on a worker thread while showing progress, then hands
 * control to the disc-load page. Activate swaps this control into the wizard form, disables its
 * buttons, starts the worker and a 200 ms UI timer. The worker asks ICert for certificates from
 * the internet, then adds stored certificate rows into orgInstance.CertTable, and marshals each
 * progress step to the UI thread. The timer watches the worker and either presses Next when it
 * ends or aborts it at the deadline. CreateSheetSink must run before Activate, because the worker
 * reads orgInstance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinProgressBar;
using ZvitClientInterface;
using ZvitInterface;
using ZvitData;
using EvreTix.Properties;
using ZvitClientInterface.Client;
using MELVILIA.Config;
using System.Threading;

namespace EvreTix.Org.Wizard
{
	[ToolboxItem(false), DesignTimeVisible(false)]
	public partial class UCWOCertLoad : UserControl, ISheetSinkProvider, ISheetSink
	{
		private DateTime endThreadExecutionDate;
		private System.Windows.Forms.Timer timer;
		private Thread _loadThreadAction = null;

		private ISheetSink previousSheet = null;
		private ManageOrgInstance orgInstance = null;

		public UCWOCertLoad()
		{
			InitializeComponent();
			timer = new System.Windows.Forms.Timer();
			timer.Tick += new EventHandler(timer_Tick);
			// The deadline is counted from construction, not from Activate, so time before the
			// page is shown shortens the 45-second window.
			endThreadExecutionDate = DateTime.Now.AddSeconds(45);
			timer.Interval = 200;
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			// Finishing re-enables the wizard buttons and presses Next on the
			// user's behalf.
			if (!_loadThreadAction.IsAlive)
			{
				timer.Stop();
				(this.Parent as FormSheetMain).SetEnableOperation(true, true);
				(this.Parent as FormSheetMain).PerformBtClickOperation(EMainSheetBt.NextButton, true);
			}
			else
			{
				if(DateTime.Now > endThreadExecutionDate)
				{
					_loadThreadAction.Abort();

					timer.Stop();
					// Pulls the bar back by 100 to undo the progress shown so far.
					this.ultraProgressBar.IncrementValue(-100);

					(this.Parent as FormSheetMain).SetEnableOperation(false, true);
				}
			}
		}

		/// <summary>
		/// Only stores the organization and the back-link, then returns this same instance as the
		/// sink.
		/// </summary>
		ISheetSink ISheetSinkProvider.CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
		{
			previousSheet = prev_sheet;
			orgInstance = org_instance;
			return this;
		}

		void ISheetSink.NextSheet()
		{
			if (orgInstance == null)
			{
				return;
			}
			timer.Stop();
			timer.Dispose();
			// The next page is created fresh and flagged as following an internet load.
			ISheetSink sheet_sink = ((ISheetSinkProvider)(new UCWOCertLoadFromDisc())).CreateSheetSink(orgInstance, previousSheet);
			(sheet_sink as UCWOCertLoadFromDisc).LoadFromInternet = true;
			sheet_sink.Activate((this.Parent as FormSheetMain));
		}

		void ISheetSink.PreviousSheet()
		{
			if (previousSheet == null)
			{
				return;
			}
			previousSheet.Activate((this.Parent as FormSheetMain));
		}

		void ISheetSink.Activate(FormSheetMain parent_form)
		{
			// Detaches the first ISheetSink control found on the form, skipping UltraPanels, so
			// only the current page is removed.
			foreach (Control ctrl in parent_form.Controls)
			{
				if (ctrl is UltraPanel)
				{
					continue;
				}
				if (ctrl is ISheetSink)
				{
					ctrl.Parent = null;
					break;
				}
			}
			this.Parent = parent_form;
			this.Dock = DockStyle.Fill;
			parent_form.SetEnableOperation(false, false);
			this.Show();
			// Each activation starts a new worker thread, and the timer then polls that thread.
			_loadThreadAction = new Thread(LoadCertFromInternetAction);
			_loadThreadAction.CurrentCulture = MELVILIAEnvironment.AppCulture;
			_loadThreadAction.CurrentUICulture = MELVILIAEnvironment.AppCulture;
			_loadThreadAction.IsBackground = true;
			_loadThreadAction.Start(this);
			timer.Start();
		}

		private void RefreshPanel(object sender, EventArgs arg)
		{
			// Each call adds 25: once at start, once per certificate, and once at the end.
			this.ultraProgressBar.IncrementValue(25);	
			this.ultraProgressBar.Refresh();
			this.ultraPanel1.Refresh();
			this.ultraPanel2.Refresh();
		}

		private void LoadCertFromInternetAction(object sender)
		{
			EventHandler refreshProgressHandler = new EventHandler(RefreshPanel);
			// Invoke blocks the worker until the UI thread has run RefreshPanel.
			this.Invoke(refreshProgressHandler);


			ICert oper = MELVILIAEnvironment.GetObject<ICert>();
			List<byte[]> newCertBinaryList;
      LoadCertResult result = oper.LoadCertFromInternet(
				Globals.UserID,
				orgInstance.LoadEDRPOUINN,
				out newCertBinaryList,
				false);

			if (result == LoadCertResult.Success)
			{
				// A successful result with a null list is treated as zero certificates.
				if (newCertBinaryList == null)
				{
					newCertBinaryList = new List<byte[]>();
				}
				foreach (byte[] _binContent in newCertBinaryList)
				{
					// rowNumber is reset for each certificate, and the value written back is not
					// read.
					int rowNumber = 0;
					UCWOCertLoadFromDisc.SetNewCertRow(orgInstance.CertTable, _binContent, ref rowNumber);
					this.Invoke(refreshProgressHandler);
				}
			}
			else
			{
				// On failure a message is shown, but the stored certificates below are still
				// loaded.
				if (result == LoadCertResult.NotFoundInACSK)
				{
					MsgBox.Show(String.Format(Resources.LoadCertErrorNotFoundInACSK), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else if (result == LoadCertResult.FailedToConnectedToACSK)
				{
					MsgBox.Show(String.Format(Resources.LoadCertErrorConnectACSK), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}

			// Runs whatever the internet result was, so stored certificates are added in every
			// case.
			var sertData = oper.GetSertData(orgInstance.LoadEDRPOUINN);

			foreach (CertDS.CERTIFRow crow in sertData.CERTIF.Rows)
			{
				int rowNumber = 0;
				UCWOCertLoadFromDisc.SetNewCertRow(orgInstance.CertTable, crow.CERTDATA, ref rowNumber);
				this.Invoke(refreshProgressHandler);
			}

			this.Invoke(refreshProgressHandler);
		}

		ISheetSink ISheetSinkProvider.PreviousSheet
		{
			get
			{
				return previousSheet;
			}
		}

		/// <summary>
		/// Stops the timer, aborts any running worker, drops the wizard references and disposes the
		/// control.
		/// </summary>
		public void ReleaseResource()
		{
			if (timer != null)
			{
				timer.Stop();
				timer.Dispose();
			}

			if (_loadThreadAction != null)
			{
                _loadThreadAction.Abort();
				_loadThreadAction = null;
			}

			previousSheet = null;
			orgInstance = null;
			base.Dispose();
		}
	}
}
