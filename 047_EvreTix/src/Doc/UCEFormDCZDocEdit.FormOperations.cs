/*
 * Implements the document form operation interface for this control: row editing follows ReadOnly,
 * the control returns itself as its host control, and disposal releases the designer components
 * before the base control.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace EvreTix.Doc
{
    public partial class UCEFormDCZDocEdit : UserControl, ZvitClientInterface.IDocEFormOperation
    {
        public DialogResult? CloseQuery()
        {
            return null; 
        }
        public void CopyTableRows()
        {

        }
        public bool CanEditTableRow()
        {
            return !ReadOnly;
        }

        public bool ExportDocument()
        {
           
            return false;
        }

        public void ChangeDataDoc()
        {

        }

        public UserControl GetUserControl()
        {
            return this;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on explicit disposal, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
