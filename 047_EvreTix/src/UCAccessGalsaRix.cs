/*
 * A WinForms user control showing seven document-permission check boxes inside a titled group box,
 * each tagged with a CtrlUsing attribute naming a SettingsType. The constructor builds the layout,
 * relabels the export box in Docflow interop mode and subscribes to the base class's
 * MethodSetChBsCall to check or clear every box at once. Two CheckedChanged handlers keep editing
 * from being granted without viewing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;

using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;

using ZvitClientInterface.Client;
using ZvitInterface.Adm;


namespace EvreTix
{
  public class UCAccessGalsaRix : CommonClass
  {
    private IContainer components;
    private UltraGroupBox ctrlTitle;
    [CtrlUsing(SettingsType.DocExport)]
    public UltraCheckEditor CbExport;
    [CtrlUsing(SettingsType.DocEdit)]
    public UltraCheckEditor CbEditDocument;
    [CtrlUsing(SettingsType.DocDelete)]
    public UltraCheckEditor CbDeleteDocument;
    [CtrlUsing(SettingsType.DocDelFromTrash)]
    public UltraCheckEditor CbDelFromTrash;
    [CtrlUsing(SettingsType.DocView)]
    public UltraCheckEditor CbViewDocument;
    [CtrlUsing(SettingsType.DocPrint)]
    public UltraCheckEditor CbPring;
    [CtrlUsing(SettingsType.DocRestoreFromTrash)]
    public UltraCheckEditor CbRestoreFromTrash;

    public UCAccessGalsaRix()
    {
      InitializeComponent();

      // This must run after InitializeComponent, which would otherwise overwrite the Docflow label
      // with the default export text.
      if (Globals.InteropMode == ZvitInterface.PrgInteropMode.Docflow)
      {
        CbExport.Text = "Відправка (експорт, підписати, відправити)";
      }

      MethodSetChBsCall += UCAccessGalsaRix_MethodSetCBsCall;
    }

    public override string TitleText
    {
      get { return ctrlTitle.Text; }
      set { ctrlTitle.Text = value; }
    }

    /// <summary>
    /// Together with the edit handler this keeps "edit implies view". Recursion stops because each
    /// handler acts only in one direction: clearing view clears edit, and clearing edit changes
    /// nothing further.
    /// </summary>
    private void CbViewDocument_CheckedChanged(object sender, EventArgs e)
    {
      if (!CbViewDocument.Checked)
      {
        CbEditDocument.Checked = false;
      }
    }

    private void CbEditDocument_CheckedChanged(object sender, EventArgs e)
    {
      if (CbEditDocument.Checked)
      {
        CbViewDocument.Checked = true;
      }
    }

    /// <summary>
    /// Only direct children of the group box are visited. Each assignment raises CheckedChanged, so
    /// the view/edit coupling runs again during a bulk set.
    /// </summary>
    private void UCAccessGalsaRix_MethodSetCBsCall(bool check)
    {
      foreach (var item in ctrlTitle.Controls)
      {
        if (item is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
        {
          (item as Infragistics.Win.UltraWinEditors.UltraCheckEditor).Checked = check;
        }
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

    private void InitializeComponent()
    {
      this.ctrlTitle = new UltraGroupBox();
      this.CbViewDocument = new UltraCheckEditor();
      this.CbPring = new UltraCheckEditor();
      this.CbRestoreFromTrash = new UltraCheckEditor();
      this.CbDelFromTrash = new UltraCheckEditor();
      this.CbExport = new UltraCheckEditor();
      this.CbEditDocument = new UltraCheckEditor();
      this.CbDeleteDocument = new UltraCheckEditor();
      ((ISupportInitialize)(this.ctrlTitle)).BeginInit();
      this.ctrlTitle.SuspendLayout();
      ((ISupportInitialize)(this.CbViewDocument)).BeginInit();
      ((ISupportInitialize)(this.CbPring)).BeginInit();
      ((ISupportInitialize)(this.CbRestoreFromTrash)).BeginInit();
      ((ISupportInitialize)(this.CbDelFromTrash)).BeginInit();
      ((ISupportInitialize)(this.CbExport)).BeginInit();
      ((ISupportInitialize)(this.CbEditDocument)).BeginInit();
      ((ISupportInitialize)(this.CbDeleteDocument)).BeginInit();
      this.SuspendLayout();
      //
      // ctrlTitle
      //
      this.ctrlTitle.Controls.Add(this.CbViewDocument);
      this.ctrlTitle.Controls.Add(this.CbPring);
      this.ctrlTitle.Controls.Add(this.CbRestoreFromTrash);
      this.ctrlTitle.Controls.Add(this.CbDelFromTrash);
      this.ctrlTitle.Controls.Add(this.CbExport);
      this.ctrlTitle.Controls.Add(this.CbEditDocument);
      this.ctrlTitle.Controls.Add(this.CbDeleteDocument);
      this.ctrlTitle.Dock = DockStyle.Fill;
      this.ctrlTitle.Location = new Point(0, 0);
      this.ctrlTitle.Name = "ctrlTitle";
      this.ctrlTitle.Size = new Size(469, 302);
      this.ctrlTitle.TabIndex = 1;
      this.ctrlTitle.Text = "Заголовок элемента управления:";
      //
      // CbViewDocument
      //
      this.CbViewDocument.AutoSize = true;
      this.CbViewDocument.Location = new Point(10, 23);
      this.CbViewDocument.Name = "CbViewDocument";
      this.CbViewDocument.Size = new Size(72, 17);
      this.CbViewDocument.TabIndex = 20;
      this.CbViewDocument.Text = "Перегляд";
      this.CbViewDocument.CheckedChanged += new EventHandler(this.CbViewDocument_CheckedChanged);
      //
      // CbPring
      //
      this.CbPring.AutoSize = true;
      this.CbPring.Location = new Point(10, 153);
      this.CbPring.Name = "CbPring";
      this.CbPring.Size = new Size(48, 17);
      this.CbPring.TabIndex = 19;
      this.CbPring.Text = "Друк";
      //
      // CbRestoreFromTrash
      //
      this.CbRestoreFromTrash.AutoSize = true;
      this.CbRestoreFromTrash.Location = new Point(10, 127);
      this.CbRestoreFromTrash.Name = "CbRestoreFromTrash";
      this.CbRestoreFromTrash.Size = new Size(143, 17);
      this.CbRestoreFromTrash.TabIndex = 18;
      this.CbRestoreFromTrash.Text = "Відновлення з корзини";
      //
      // CbDelFromTrash
      //
      this.CbDelFromTrash.AutoSize = true;
      this.CbDelFromTrash.Location = new Point(10, 101);
      this.CbDelFromTrash.Name = "CbDelFromTrash";
      this.CbDelFromTrash.Size = new Size(134, 17);
      this.CbDelFromTrash.TabIndex = 17;
      this.CbDelFromTrash.Text = "Видалення з корзини";
      //
      // CbExport
      //
      this.CbExport.AutoSize = true;
      this.CbExport.Location = new Point(10, 178);
      this.CbExport.Name = "CbExport";
      this.CbExport.Size = new Size(328, 17);
      this.CbExport.TabIndex = 16;
      this.CbExport.Text = "Відправка (експорт, відправка, зашифрувати та зберегти)";
      //
      // CbEditDocument
      //
      this.CbEditDocument.AutoSize = true;
      this.CbEditDocument.Location = new Point(10, 49);
      this.CbEditDocument.Name = "CbEditDocument";
      this.CbEditDocument.Size = new Size(323, 17);
      this.CbEditDocument.TabIndex = 13;
      this.CbEditDocument.Text = "Створення (створення, редагування, імпорт, копіювання)";
      this.CbEditDocument.CheckedChanged += new EventHandler(this.CbEditDocument_CheckedChanged);
      //
      // CbDeleteDocument
      //
      this.CbDeleteDocument.AutoSize = true;
      this.CbDeleteDocument.Location = new Point(10, 75);
      this.CbDeleteDocument.Name = "CbDeleteDocument";
      this.CbDeleteDocument.Size = new Size(79, 17);
      this.CbDeleteDocument.TabIndex = 14;
      this.CbDeleteDocument.Text = "Видалення";
      //
      // UCAccessGalsaRix
      //
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.ctrlTitle);
      this.Name = "UCAccessGalsaRix";
      this.Size = new Size(469, 302);
      ((ISupportInitialize)(this.ctrlTitle)).EndInit();
      this.ctrlTitle.ResumeLayout(false);
      this.ctrlTitle.PerformLayout();
      ((ISupportInitialize)(this.CbViewDocument)).EndInit();
      ((ISupportInitialize)(this.CbPring)).EndInit();
      ((ISupportInitialize)(this.CbRestoreFromTrash)).EndInit();
      ((ISupportInitialize)(this.CbDelFromTrash)).EndInit();
      ((ISupportInitialize)(this.CbExport)).EndInit();
      ((ISupportInitialize)(this.CbEditDocument)).EndInit();
      ((ISupportInitialize)(this.CbDeleteDocument)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
