/*
 * Dialog for editing the Description of a PropertyXInfo. The constructor shows the object's
 * Description in the editor, and the FormClosing handler blocks an OK close while the text is
 * empty. GetProperty writes the text back into that same object and returns it, so the caller's
 * instance is changed in place.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared.Resource;
using MELVILIA.Document.MetaInfo;
using Common.UI;
using DevExpress.XtraEditors;

namespace EvreTix.RTFDoc.RTFDsgn
{
  public partial class FormEditTableName : FormZBase
  {
    private PropertyXInfo _PropInfo;

    public FormEditTableName(PropertyXInfo pInfo, bool readOnly)
    {
      // A null argument is replaced by a new PropertyXInfo, so _PropInfo and its Description can
      // always be read.
      if (pInfo == null)
        _PropInfo = new PropertyXInfo();
      else
        _PropInfo = pInfo;

      InitializeComponent();

      if (Globals.InteropMode != ZvitInterface.PrgInteropMode.Console)
        CustomControls.SetButtonsStyle(btCancel);
      
      this.edName.Text = _PropInfo.Description;

      if (readOnly)
        SetReadOnly();
    }

    /// <summary>
    /// Edits are copied into the object only here; until this is called, it keeps its original
    /// Description.
    /// </summary>
    public PropertyXInfo GetProperty()
    {
      ToProperty();
      return _PropInfo;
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

    private void ToProperty()
    {
      _PropInfo.Description = this.edName.Text;
    }
    
    private void FormEditTableName_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (this.DialogResult == DialogResult.OK)
        e.Cancel = !CheckValues();
    }

    private void SetReadOnly()
    {
      this.edName.ReadOnly = true;
    }
  }
}
