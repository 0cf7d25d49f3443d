/*
 * Dialog for editing a single name. The constructor fills the editor with the given text and can
 * make it read-only, and ClauseName reads the current text back at any time. When the user closes
 * with OK, the FormClosing handler runs CheckValues and cancels the close while the text is empty.
 * So the dialog only returns OK once the name is non-empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Common.UI;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared.Resource;
using DevExpress.XtraEditors;

namespace EvreTix.RTFDoc.RTFDsgn
{
  public partial class FormEditClauseName : FormZBase
  {
    public FormEditClauseName(string clauseName, bool readOnly)
    {
      InitializeComponent();
      
      if (Globals.InteropMode != ZvitInterface.PrgInteropMode.Console)
        CustomControls.SetButtonsStyle(btCancel);

      this.edName.Text = clauseName;

      if (readOnly)
        SetReadOnly();
    }

    public string ClauseName
    {
      get { return this.edName.Text; }
    }

    private bool CheckValues()
    {
      if (string.IsNullOrEmpty(this.edName.Text))
      {
        this.edName.Select();
        MsgBox.Show(RTFDsg.NeedValue, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return false;
      }

      return true;
    }

    private void FormEditClauseName_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Closing with Cancel or the window's close box skips this check, so an empty name is
      // rejected only on OK.
      if (this.DialogResult == DialogResult.OK)
        e.Cancel = !CheckValues();
    }

    private void SetReadOnly()
    {
      this.edName.ReadOnly = true;
    }

  }
}
