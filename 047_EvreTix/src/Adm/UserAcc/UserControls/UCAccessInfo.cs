using System.ComponentModel;
using System.Windows.Forms;
using EvreTix.Adm.UserAcc.Library.Interfaces;

namespace EvreTix.Adm.UserAcc.UserControls
{
    /// <summary>
    /// The default panel of the roles' tree (UCRolesSubTree, for a node whose module has no panel of its own): the
    /// module has no settings beyond its access, which the node's tick gives and the panel shows (Access).
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class UCAccessInfo : CommonClass
    {
        private readonly Label _Info = new Label { Dock = DockStyle.Top, Height = 40, Padding = new Padding(8) };
        private bool _Access;

        public UCAccessInfo()
        {
            Controls.Add(_Info);
            Access = false;
        }

        /// <summary>Whether the role has access to the module.</summary>
        public bool Access
        {
            get { return _Access; }
            set
            {
                _Access = value;
                _Info.Text = value ? "Доступ до модуля надано. Інших налаштувань модуль не має." : "Доступ до модуля заборонено.";
            }
        }
    }
}
