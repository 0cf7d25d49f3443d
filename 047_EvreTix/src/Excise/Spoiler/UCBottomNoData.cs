/*
 * Builds a panel of two formatted labels stacked at the top: a bold centred title and a notice
 * that ends in one link. The constructor styles both labels and keeps the panel exactly as tall as
 * the two of them. It fills their text on Load through RefreshData. A click on the link raises
 * CreateFj1302701 for the owner to handle, and each Paint sets the title's background to the
 * colour of the main window's current subsystem.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using ZvitClientInterface.Client;

namespace EvreTix.Excise.Spoiler
{
	/// <summary>
	/// The excise spoiler's lower panel when no extract of the remaining volume is stored: the notice and the link that
	/// asks for one (the query FJ1305301 that the spoiler creates); the counterpart of UCTopNoData.
	/// </summary>
	public class UCBottomNoData : UserControl
	{
		private readonly UltraFormattedLinkLabel ultraFormattedLinkLabel1;
		private readonly UltraFormattedLinkLabel ultraFormattedLinkLabel2;

		public event EventHandler CreateFj1302701;

		public UCBottomNoData()
		{
			ultraFormattedLinkLabel1 = new UltraFormattedLinkLabel();
			ultraFormattedLinkLabel2 = new UltraFormattedLinkLabel();
			SuspendLayout();
			// Both labels dock to the top, and WinForms places the last-added docked control
			// topmost, so label1 ends up above label2.
			foreach (UltraFormattedLinkLabel label in new[] { ultraFormattedLinkLabel2, ultraFormattedLinkLabel1 })
			{
				label.AutoSize = true;
				label.Dock = DockStyle.Top;
				label.Appearance.FontData.Name = "Verdana";
				label.VisitedLinkAppearance.ForeColor = Color.Blue;
				// A resize of either label recomputes the panel's height from both of them plus 5;
				// for example, labels of 20 and 34 pixels give 59.
				label.Resize += (sender, e) => Height = ultraFormattedLinkLabel1.Height + ultraFormattedLinkLabel2.Height + 5;
				Controls.Add(label);
			}
			ultraFormattedLinkLabel1.UseAppStyling = false;
			ultraFormattedLinkLabel1.Appearance.FontData.SizeInPoints = 9F;
			ultraFormattedLinkLabel2.Appearance.FontData.SizeInPoints = 8.5F;
			// Only the notice's link raises the event; the title label has no click handler.
			ultraFormattedLinkLabel2.LinkClicked += (sender, e) => OnCreateFj1302701();
			Name = "UCBottomNoData";
			Load += (sender, e) => RefreshData();
			// The colour is read again on every Paint, so the title follows the current subsystem
			// at each repaint.
			Paint += (sender, e) => ultraFormattedLinkLabel1.Appearance.BackColor =
				Globals.MainWindow.GetSubSysColor(Globals.MainWindow.CurrentSubSystem());
			ResumeLayout(false);
			PerformLayout();
		}

		public void RefreshData()
		{
			ultraFormattedLinkLabel1.Value = string.Format("<p style=\"text-align:Center;\"><span style=\"font-weight:bold;\">{0}&edsp;</span></p>", "Обсяг залишку за Витягом");
			// Placeholders 1 and 2 form the link's tooltip (the action word, then the quoted query
			// name), and 3 is the visible link text under the notice.
			ultraFormattedLinkLabel2.Value = string.Format("{0} <br/><a title=\"{1} &quot;{2}&quot;\" href=\"\">{3}</a>",
				"Увага! Для отримання інформації необхідно відправити запит щодо обсягу залишку пального або спирту етилового в СЕАРП та СЕ.",
				"Відправити", "Запит щодо обсягу залишку пального або спирту етилового в СЕАРП та СЕ", "Відправити запит");
		}

		protected virtual void OnCreateFj1302701()
		{
			// The handler is copied to a local first, so a handler removed between the null check
			// and the call cannot cause a NullReferenceException.
			EventHandler handler = CreateFj1302701;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}
}
