/*
 * An empty form titled FormStart with no controls or handlers; its component container is created
 * but holds nothing.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace station
{
	public class FormStart : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		public FormStart()
		{
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Text = "FormStart";
		}
	}
}
