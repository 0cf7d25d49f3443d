/*
 * Shows a caller-supplied tree in a dialog and, when OK is clicked with a node selected, stores
 * the active node's data as text in FieldName. Both buttons close the dialog through their
 * DialogResult values, so callers read FieldName after an OK result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;

namespace EvreTix.RTFDoc.RTFDsgn
{
	public class FormChooseRTFField : FormZBase
	{
		public string FieldName { get; private set; }

		private UltraTree _Tree;
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraPanel upTree;
		private Infragistics.Win.Misc.UltraPanel ultraPanel2;
		private DevExpress.XtraEditors.SimpleButton utOK;
		private DevExpress.XtraEditors.SimpleButton utCancel;

		public FormChooseRTFField(UltraTree tree)
		{
			InitializeComponent();

			if (Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Native)
			{
				Common.UI.CustomControls.SetButtonsStyle(utCancel);
			}
			_Tree = tree;
			// Adding the tree here moves it out of whatever control held it before.
			upTree.ClientArea.Controls.Add(tree);
			tree.Dock = DockStyle.Fill;
		}

		private void utOK_Click(object sender, EventArgs e)
		{
			// With nothing selected, FieldName keeps its earlier value (null on a new form), yet
			// the dialog still returns OK.
			if (_Tree.SelectedNodes.Count > 0)
            {
				FieldName = ((RTFTreeNodeData)_Tree.ActiveNode.DataKey).Data.ToString();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.upTree = new Infragistics.Win.Misc.UltraPanel();
			this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
			this.utOK = new DevExpress.XtraEditors.SimpleButton();
			this.utCancel = new DevExpress.XtraEditors.SimpleButton();
			this.upTree.SuspendLayout();
			this.ultraPanel2.ClientArea.SuspendLayout();
			this.ultraPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// upTree
			// 
			this.upTree.Dock = System.Windows.Forms.DockStyle.Top;
			this.upTree.Location = new System.Drawing.Point(0, 0);
			this.upTree.Name = "upTree";
			this.upTree.Size = new System.Drawing.Size(453, 255);
			this.upTree.TabIndex = 0;
			// 
			// ultraPanel2
			// 
			// 
			// ultraPanel2.ClientArea
			// 
			this.ultraPanel2.ClientArea.Controls.Add(this.utOK);
			this.ultraPanel2.ClientArea.Controls.Add(this.utCancel);
			this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraPanel2.Location = new System.Drawing.Point(0, 255);
			this.ultraPanel2.Name = "ultraPanel2";
			this.ultraPanel2.Size = new System.Drawing.Size(453, 34);
			this.ultraPanel2.TabIndex = 1;
			// 
			// utOK
			// 
			this.utOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.utOK.Appearance.Options.UseFont = true;
			this.utOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.utOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.utOK.Location = new System.Drawing.Point(285, 6);
			this.utOK.Name = "utOK";
			this.utOK.Size = new System.Drawing.Size(75, 23);
			this.utOK.TabIndex = 0;
			this.utOK.Text = "OK";
			this.utOK.Click += new System.EventHandler(this.utOK_Click);
			// 
			// utCancel
			// 
			this.utCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.utCancel.Appearance.Options.UseFont = true;
			this.utCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.utCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.utCancel.Location = new System.Drawing.Point(366, 6);
			this.utCancel.Name = "utCancel";
			this.utCancel.Size = new System.Drawing.Size(75, 23);
			this.utCancel.TabIndex = 0;
			this.utCancel.Text = "Скасувати";
			// 
			// FormChooseRTFField
			// 
			this.AcceptButton = this.utOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(453, 289);
			this.Controls.Add(this.ultraPanel2);
			this.Controls.Add(this.upTree);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormChooseRTFField";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Обрати поле";
			this.upTree.ResumeLayout(false);
			this.ultraPanel2.ClientArea.ResumeLayout(false);
			this.ultraPanel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
