/*
 * Shows a modal list of excise report forms for a subsystem and period and returns the form code
 * of the chosen row. Run shows a wait screen, hides it when the dialog first appears, and reads
 * FormCode only if the dialog closes with OK. Load turns the subsystem into a group number and
 * binds the grid to the forms that match it. Double-clicking a row or pressing Create closes the
 * dialog with OK.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

using DevExpress.XtraEditors;

using ZvitInterface;

using ZvitClientInterface.Client;
using static ZvitInterface.ObjHelper;
using Common.UI;

namespace EvreTix.Blnk
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	public partial class FormSelectReportExcise : ZvitClientInterface.FormZBase
	{
		private SubSystems _SubSys;
		private DateTime _PerDate;

		/// <summary>
		/// Gives an empty string when no row is active.
		/// </summary>
		public string GRPCode
		{
			get
			{
				string v = string.Empty;
				if (ugRep3.ActiveRow != null)
				{
					v = Convert.ToString(ugRep3.ActiveRow.Cells["GRPCODE"].Value);
				}
				return v;
			}
		}

		/// <summary>
		/// Gives 0 when no row is active, so Run also returns 0 if OK is pressed with nothing
		/// selected.
		/// </summary>
		public long FormCode
		{
			get
			{
				long v = 0;
				if (ugRep3.ActiveRow != null)
				{
					v = Convert.ToInt64(ugRep3.ActiveRow.Cells["FORMCODE"].Value);
				}
				return v;
			}
		}

		public FormSelectReportExcise (SubSystems subSys, DateTime perDate)
		{
			InitializeComponent();
			if (Globals.InteropMode != PrgInteropMode.ti_automation)
			{
				CustomControls.SetButtonsStyle(ubtnCancel);
			}
			_SubSys = subSys;
			_PerDate = perDate;
		}

		public static long Run(SubSystems subSys, DateTime perDate)
		{
			long v = 0;
			object waitForm = null;
			using (FormSelectReportExcise frmSelType = new FormSelectReportExcise(subSys, perDate))
			{
				try
				{
					Application.DoEvents();
					waitForm = Globals.MainWindow.ShowWaitScreen();
					// Clearing waitForm after hiding it stops the finally block from hiding the
					// wait screen a second time.
					frmSelType.Shown += delegate
					{
						if (waitForm != null)
						{
							Globals.MainWindow.HideWait(waitForm);
							waitForm = null;
						}
					};

					if (frmSelType.ShowDialog(Globals.MainWindow.Win32Window) == DialogResult.OK)
					{
						v = frmSelType.FormCode;
					}
				}
				finally
				{
					// This covers the case where ShowDialog throws before Shown fires.
					if (waitForm != null)
					{
						Globals.MainWindow.HideWait(waitForm);
					}
				}
			}
			return v;
		}

		private void FormSelectReportExcise_Load (object sender, EventArgs e)
		{
			// A subsystem not listed below keeps group 0. For example, PodatDoc gives group 2.
			int group = 0;
			switch (_SubSys)
			{
				case SubSystems.AkcizLabel:
					group = 1;
					break;
				case SubSystems.PodatDoc:
					group = 2;
					break;
				case SubSystems.Price:
					group = 3;
					break;
				case SubSystems.MarginalPrice:
					group = 4;
					break;
				case SubSystems.DispPrice:
					group = 5;
					break;
			}
			ugRep3.DataSource = ObjHelper.GetReps.GetExciseForms(Globals.IsCurrFirmJur, group, _PerDate);
		}

		private void ugRep3_DoubleClick (object sender, EventArgs e)
		{
			// Setting DialogResult on a modal form closes it, so a double-click acts the same as
			// Create.
			this.DialogResult = DialogResult.OK;
		}
	}
}
