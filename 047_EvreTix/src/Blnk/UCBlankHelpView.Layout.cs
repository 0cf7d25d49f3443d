/*
 * Builds the help view's controls and wires their events to its handlers. WinForms docks the last
 * added control first, so the header takes the top, the blank the left, and the text panel fills
 * the rest.
 */
using System;
using System.Windows.Forms;
using MELVILIA.Designer.Control;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace EvreTix.Blnk
{
	/// <summary>
	/// The layout of the blank's help view (its designer piece is in no file): the header with the whole form's help
	/// button, the field's name and the zoom, the blank on the left and the field's help text (a text editor with its
	/// bar and cut/copy/paste menu) on the right, as the view's own members use them.
	/// </summary>
	public partial class UCBlankHelpView
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.upHeader = new UltraPanel();
			this.ubMainHelp = new UltraButton();
			this.ulFieldName = new UltraLabel();
			this.ultraTBZoom = new UltraTrackBar();
			this.viewVisualDocument = new ViewVisualDocument();
			this.splitter = new System.Windows.Forms.Splitter();
			this.ultraPanel = new UltraPanel();
			this.buttonBar = new TXTextControl.ButtonBar();
			this.textControl = new TXTextControl.TextControl();
			this._contextMenu_Text = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._mnuItem_contextMenu_Text_Cut = new System.Windows.Forms.ToolStripMenuItem();
			this._mnuItem_contextMenu_Text_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this._mnuItem_contextMenu_Text_Paste = new System.Windows.Forms.ToolStripMenuItem();
			this.SuspendLayout();

			this.ubMainHelp.Dock = DockStyle.Left;
			this.ubMainHelp.Text = "Довідка до форми";
			this.ubMainHelp.Width = 140;
			this.ubMainHelp.Click += new EventHandler(this.ubMainHelp_Click);
			this.ultraTBZoom.Dock = DockStyle.Right;
			this.ultraTBZoom.Width = 160;
			this.ultraTBZoom.MinValue = 10;
			this.ultraTBZoom.MaxValue = 400;
			this.ultraTBZoom.Value = 100;
			this.ultraTBZoom.ValueChanged += new EventHandler(this.ultraTBZoom_ValueChanged);
			this.ulFieldName.Dock = DockStyle.Fill;
			this.upHeader.Dock = DockStyle.Top;
			this.upHeader.Height = 28;
			this.upHeader.ClientArea.Controls.Add(this.ulFieldName);
			this.upHeader.ClientArea.Controls.Add(this.ultraTBZoom);
			this.upHeader.ClientArea.Controls.Add(this.ubMainHelp);

			this.viewVisualDocument.Dock = DockStyle.Left;
			this.viewVisualDocument.Width = 480;
			this.viewVisualDocument.Name = "viewVisualDocument";
			this.splitter.Dock = DockStyle.Left;

			this._mnuItem_contextMenu_Text_Cut.Text = "Вирізати";
			this._mnuItem_contextMenu_Text_Cut.Click += new EventHandler(this._mnuItem_contextMenu_Text_Cut_Click);
			this._mnuItem_contextMenu_Text_Copy.Text = "Копіювати";
			this._mnuItem_contextMenu_Text_Copy.Click += new EventHandler(this._mnuItem_contextMenu_Text_Copy_Click);
			this._mnuItem_contextMenu_Text_Paste.Text = "Вставити";
			this._mnuItem_contextMenu_Text_Paste.Click += new EventHandler(this._mnuItem_contextMenu_Text_Paste_Click);
			this._contextMenu_Text.Items.AddRange(new ToolStripItem[] { this._mnuItem_contextMenu_Text_Cut, this._mnuItem_contextMenu_Text_Copy, this._mnuItem_contextMenu_Text_Paste });
			this.buttonBar.Dock = DockStyle.Top;
			this.textControl.Dock = DockStyle.Fill;
			this.textControl.ButtonBar = this.buttonBar;
			this.textControl.ContextMenuStrip = this._contextMenu_Text;
			this.textControl.Changed += new EventHandler(this.textControl_Changed);
			this.ultraPanel.Dock = DockStyle.Fill;
			this.ultraPanel.ClientArea.Controls.Add(this.textControl);
			this.ultraPanel.ClientArea.Controls.Add(this.buttonBar);

			this.Controls.Add(this.ultraPanel);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.viewVisualDocument);
			this.Controls.Add(this.upHeader);
			this.Name = "UCBlankHelpView";
			this.Size = new System.Drawing.Size(900, 600);
			this.Load += new EventHandler(this.UCBlankHelpView_Load);
			this.ResumeLayout(false);
		}
	}
}
