/*
 * Builds a panel with a formatted title above a read-only grid. The title carries a link and the
 * date it is given, and the grid shows the rows of the table it is given. The constructor keeps
 * both values in fields and shows them on Load through RefreshData, which an owner can call again
 * with new values. FitHeight sizes the grid to its rows and the panel to the title plus the grid.
 * A click on the link raises OpenLastFj1402701, and each Paint sets the title's background to the
 * current subsystem's colour.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using ZvitClientInterface.Client;

namespace EvreTix.Excise.Spoiler
{
	/// <summary>
	/// The excise spoiler's lower panel when an extract of the remaining volume (FJ1405301) is stored: its title with the
	/// link to the extract and the date, and the volumes it lists (the extract's detail table); the counterpart of
	/// UCTopWithData, which shows the extract of the tax sum.
	/// </summary>
	public class UCBottomWithData : UserControl
	{
		private readonly UltraFormattedLinkLabel ultraFormattedLinkLabel1;
		private readonly DataGridView gridVolumes;
		/// <summary>
		/// These fields hold the last values given, either to the constructor or to RefreshData, so
		/// that Load shows the latest pair.
		/// </summary>
		private DateTime? docData;
		private DataTable volumeDetail;

		public event EventHandler OpenLastFj1402701;

		public UCBottomWithData(DateTime? docData, DataTable volumeDetail)
		{
			this.docData = docData;
			this.volumeDetail = volumeDetail;
			ultraFormattedLinkLabel1 = new UltraFormattedLinkLabel();
			gridVolumes = new DataGridView();
			SuspendLayout();
			ultraFormattedLinkLabel1.AutoSize = true;
			ultraFormattedLinkLabel1.Dock = DockStyle.Top;
			ultraFormattedLinkLabel1.Appearance.FontData.Name = "Verdana";
			ultraFormattedLinkLabel1.Appearance.FontData.SizeInPoints = 9F;
			ultraFormattedLinkLabel1.UseAppStyling = false;
			ultraFormattedLinkLabel1.VisitedLinkAppearance.ForeColor = Color.Blue;
			ultraFormattedLinkLabel1.LinkClicked += (sender, e) => OnOpenLastFj1402701();
			// A change in the title's height, for example when new text wraps, refits the whole
			// panel.
			ultraFormattedLinkLabel1.Resize += (sender, e) => FitHeight();
			gridVolumes.Dock = DockStyle.Top;
			gridVolumes.ReadOnly = true;
			gridVolumes.AllowUserToAddRows = false;
			gridVolumes.AllowUserToDeleteRows = false;
			gridVolumes.RowHeadersVisible = false;
			gridVolumes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			// The grid is added before the label, so the label, added last, docks above it.
			Controls.Add(gridVolumes);
			Controls.Add(ultraFormattedLinkLabel1);
			Name = "UCBottomWithData";
			// Load reads the fields rather than the constructor's arguments, so a RefreshData call
			// made before the panel loads is not undone.
			Load += (sender, e) => RefreshData(this.docData, this.volumeDetail);
			Paint += (sender, e) => ultraFormattedLinkLabel1.Appearance.BackColor =
				Globals.MainWindow.GetSubSysColor(Globals.MainWindow.CurrentSubSystem());
			ResumeLayout(false);
			PerformLayout();
		}

		public void RefreshData(DateTime? docData, DataTable volumeDetail)
		{
			this.docData = docData;
			this.volumeDetail = volumeDetail;
			ultraFormattedLinkLabel1.Value = string.Format("<p style=\"text-align:Center;\"><span style=\"font-weight:bold;\">{0} <a title=\"{1}\" href=\"\">{2}</a> {3} {4}</span></p>",
				"Обсяг залишку за", "Витяг щодо обсягу залишку пального або спирту етилового в СЕАРП та СЕ", "Витягом", "станом на",
				!docData.HasValue ? string.Empty : docData.Value.ToString("dd.MM.yyyy"));
			gridVolumes.DataSource = volumeDetail;
			// A null or empty table hides the grid, and FitHeight then gives it no height at all.
			gridVolumes.Visible = volumeDetail != null && volumeDetail.Rows.Count > 0;
			FitHeight();
		}

		private void FitHeight()
		{
			// Column headers plus visible rows plus 2: for example, headers of 23 and three rows
			// of 22 give 91, and the panel becomes the title's height plus 91 plus 5.
			int gridHeight = gridVolumes.Visible ? gridVolumes.ColumnHeadersHeight + gridVolumes.Rows.GetRowsHeight(DataGridViewElementStates.Visible) + 2 : 0;
			gridVolumes.Height = gridHeight;
			Height = ultraFormattedLinkLabel1.Height + gridHeight + 5;
		}

		protected virtual void OnOpenLastFj1402701()
		{
			// Copying the handler to a local keeps a concurrent unsubscribe from turning the call
			// into a NullReferenceException.
			EventHandler handler = OpenLastFj1402701;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}
}
