/*
 * A fixed-size dialog with five check boxes and OK and Cancel buttons that close it with their
 * DialogResult and also answer to Enter and Escape. The constructor builds the designer layout
 * first, then restyles the cancel button and every check box.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Common.UI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;

namespace ZvitDocFlowGUI.Rst.V2;
public class FormGroupingSummariesPicker : FormZBase
{
	private IContainer components;

	private UltraCheckEditor ultraCheckEditor0;

	private SimpleButton ultraButton2;

	private SimpleButton ultraButton1;

	private UltraCheckEditor ultraCheckEditor1;

	private UltraCheckEditor ultraCheckEditor2;

	private UltraCheckEditor ultraCheckEditor3;

	private UltraCheckEditor ultraCheckEditor4;

	public FormGroupingSummariesPicker()
	{
		InitializeComponent();
		CustomControls.SetButtonsStyle(new SimpleButton[] { ultraButton2 });
		StyleUltraCheck(ultraCheckEditor0);
		StyleUltraCheck(ultraCheckEditor1);
		StyleUltraCheck(ultraCheckEditor2);
		StyleUltraCheck(ultraCheckEditor3);
		StyleUltraCheck(ultraCheckEditor4);
	}

	/// <summary>
	/// Runs after InitializeComponent, so these settings override the designer's; for example, the
	/// UseOsThemes value of True given to three editors ends up False.
	/// </summary>
	private void StyleUltraCheck(UltraCheckEditor chk)
	{
		chk.Style = EditCheckStyle.Default;
		chk.UseOsThemes = DefaultableBoolean.False;
		chk.Font = new Font("Segoe UI", 9f);
		chk.AutoSize = true;
		chk.Padding = new Padding(6, 4, 6, 4);
		chk.CheckAlign = ContentAlignment.MiddleLeft;
		chk.Appearance.ForeColor = Color.FromArgb(32, 32, 32);
		chk.Appearance.BackColor = Color.Transparent;
		chk.Appearance.TextVAlign = VAlign.Middle;
		chk.BorderStyle = UIElementBorderStyle.None;
	}

	protected override void Dispose(bool disposing)
	{
		// Disposes the designer container only on explicit disposal, not when called from
		// finalization.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(FormGroupingSummariesPicker));
		ultraCheckEditor0 = new UltraCheckEditor();
		ultraButton2 = new SimpleButton();
		ultraButton1 = new SimpleButton();
		ultraCheckEditor1 = new UltraCheckEditor();
		ultraCheckEditor2 = new UltraCheckEditor();
		ultraCheckEditor3 = new UltraCheckEditor();
		ultraCheckEditor4 = new UltraCheckEditor();
		((ISupportInitialize)ultraCheckEditor0).BeginInit();
		((ISupportInitialize)ultraCheckEditor1).BeginInit();
		((ISupportInitialize)ultraCheckEditor2).BeginInit();
		((ISupportInitialize)ultraCheckEditor3).BeginInit();
		((ISupportInitialize)ultraCheckEditor4).BeginInit();
		SuspendLayout();
		resources.ApplyResources(ultraCheckEditor0, "ultraCheckEditor0");
		ultraCheckEditor0.Name = "ultraCheckEditor0";
		ultraCheckEditor0.TextRenderingMode = TextRenderingMode.GDIPlus;
		ultraCheckEditor0.UseFlatMode = DefaultableBoolean.True;
		ultraCheckEditor0.UseOsThemes = DefaultableBoolean.True;
		resources.ApplyResources(ultraButton2, "ultraButton2");
		ultraButton2.DialogResult = DialogResult.Cancel;
		ultraButton2.Name = "ultraButton2";
		resources.ApplyResources(ultraButton1, "ultraButton1");
		ultraButton1.Appearance.Options.UseFont = true;
		ultraButton1.AutoWidthInLayoutControl = true;
		ultraButton1.DialogResult = DialogResult.OK;
		ultraButton1.Name = "ultraButton1";
		ultraButton1.ShowFocusRectangle = DefaultBoolean.False;
		resources.ApplyResources(ultraCheckEditor1, "ultraCheckEditor1");
		ultraCheckEditor1.Name = "ultraCheckEditor1";
		resources.ApplyResources(ultraCheckEditor2, "ultraCheckEditor2");
		ultraCheckEditor2.Name = "ultraCheckEditor2";
		resources.ApplyResources(ultraCheckEditor3, "ultraCheckEditor3");
		ultraCheckEditor3.Name = "ultraCheckEditor3";
		ultraCheckEditor3.TextRenderingMode = TextRenderingMode.GDI;
		ultraCheckEditor3.UseFlatMode = DefaultableBoolean.True;
		ultraCheckEditor3.UseOsThemes = DefaultableBoolean.True;
		resources.ApplyResources(ultraCheckEditor4, "ultraCheckEditor4");
		ultraCheckEditor4.Name = "ultraCheckEditor4";
		ultraCheckEditor4.TextRenderingMode = TextRenderingMode.GDI;
		ultraCheckEditor4.UseFlatMode = DefaultableBoolean.True;
		ultraCheckEditor4.UseOsThemes = DefaultableBoolean.True;
		AcceptButton = ultraButton1;
		resources.ApplyResources(this, "$this");
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = ultraButton2;
		Controls.Add(ultraCheckEditor4);
		Controls.Add(ultraCheckEditor3);
		Controls.Add(ultraCheckEditor2);
		Controls.Add(ultraCheckEditor1);
		Controls.Add(ultraCheckEditor0);
		Controls.Add(ultraButton2);
		Controls.Add(ultraButton1);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "FormGroupingSummariesPicker";
		ShowInTaskbar = false;
		((ISupportInitialize)ultraCheckEditor0).EndInit();
		((ISupportInitialize)ultraCheckEditor1).EndInit();
		((ISupportInitialize)ultraCheckEditor2).EndInit();
		((ISupportInitialize)ultraCheckEditor3).EndInit();
		((ISupportInitialize)ultraCheckEditor4).EndInit();
		ResumeLayout(false);
	}
}
