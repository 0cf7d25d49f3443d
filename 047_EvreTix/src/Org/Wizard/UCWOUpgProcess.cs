using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using ZvitInterface;

namespace EvreTix.Org.Wizard
{
    /// <summary>
    /// The wizard's page that loads the data of an earlier program: its database folder or file (UCWOUpgSelect)
    /// or a backup of the corporate program (UCWOBackRestSelect, FormSheetMain), in the upgrade's mode. The
    /// server publishes no loading of such a source (IUpgFromPrev holds only the superuser check and the upload
    /// of single tables), so the page goes straight on to the final page with the reason. Written from its
    /// callers; laid out in code.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class UCWOUpgProcess : UserControl, ISheetSinkProvider, ISheetSink
    {
        private readonly string _Source;
        private readonly UpgMode _Mode;
        private ISheetSink _PreviousSheet;
        private ManageOrgInstance _OrgInstance;

        public UCWOUpgProcess(string source, UpgMode mode)
        {
            _Source = source;
            _Mode = mode;
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 60, Text = String.Format("Завантаження даних з {0}", source) });
        }

        public ISheetSink CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
        {
            _OrgInstance = org_instance;
            _PreviousSheet = prev_sheet;
            return this;
        }

        ISheetSink ISheetSinkProvider.PreviousSheet
        {
            get { return _PreviousSheet; }
        }

        public void Activate(FormSheetMain parent_form)
        {
            foreach (Control ctrl in parent_form.Controls)
            {
                if (!(ctrl is UltraPanel) && ctrl is ISheetSink)
                {
                    parent_form.Controls.Remove(ctrl);
                    break;
                }
            }
            parent_form.OnlyBackupMode = true;
            Parent = parent_form;
            Dock = DockStyle.Fill;
            Show();
            string error = String.Format("Завантаження даних ({0}) з {1} не виконується цим сервером.", _Mode, _Source);
            new UCWOFinal(error).CreateSheetSink(_OrgInstance ?? parent_form.OrgInstance, this).Activate(parent_form);
        }

        public void NextSheet()
        {
        }

        public void PreviousSheet()
        {
            if (_PreviousSheet != null)
                _PreviousSheet.Activate(Parent as FormSheetMain);
        }

        public void ReleaseResource()
        {
            _PreviousSheet = null;
            _OrgInstance = null;
            Dispose();
        }
    }
}
