/*
 * Hosts the template list view returned by RunView in one tab, routes toolbar clicks by tool key
 * to that view's add, copy and delete methods, and saves the view's changes when the form closes.
 * Run builds the form, calls AttachControl, shows it modally and then disposes it. AttachControl
 * has to run before any toolbar click or close, because every handler works through ctrl.
 */
using System;
using System.Windows.Forms;
using ZvitClientInterface;
using Infragistics.Win.UltraWinToolbars;
using System.Collections.Generic;
using EvreTix;
using PayInterface;

namespace PayGUI.PayDoc
{
    public partial class PayDocViewTools : FormZBase
    {
        /// <summary>
        /// Keys match the toolbar tool keys and map each tool to the image name that
        /// ChangeImagesForToolBar applies.
        /// </summary>
        private static Dictionary<string, string> _customRes =
            new Dictionary<string, string>()
           {
                {"btnDelete","delete_item"},
                {"btnCopy","copy"},
                {"btnAdd","add_item"}
           };

        private UserControl ctrl;
        private bool isChange;

        /// <summary>
        /// Starts false in the constructor and is set true only by the close handler, when the
        /// hosted view reports changes.
        /// </summary>
        public bool IsChange {
            get
            {
                return isChange;
            }
            set
            {
                isChange = value;
            }
        }

        /// <summary>
        /// Ініціалізація класу
        /// </summary>
        public PayDocViewTools()
        {

            InitializeComponent();
            ((System.Windows.Forms.Control)this).Text = "Налаштування шаблонів";
            isChange = false;
            MenuUtils.ChangeImagesForToolBar(tbManager, _customRes,false);
            
        }

        /// <summary>
        /// Відображення форми
        /// </summary>
        public static void Run()
        {
            PayDocViewTools self = new PayDocViewTools();
            // The control must be attached before ShowDialog, since clicks and FormClosed cast
            // ctrl to the view type.
            self.AttachControl();
            self.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            self.Dispose();
        }

        /// <summary>
        /// Створення механізму для загрузки списку документів
        /// </summary>
        public void AttachControl()
        {
            
            ctrl = PayGUI.PayTools.View.View.RunView(Envr.SchemeGroups.PayDoc,false) ;


            // Inserting at index Tabs.Count appends the tab after any existing ones.
            var newTab = (this.utcViewTools).Tabs.Insert((this.utcViewTools).Tabs.Count);
            // The caption is applied only when the control implements ITabUserControl; otherwise
            // the tab keeps its default text.
            if (ctrl is EvreTix.ITabUserControl tabUserControl)
            {
                newTab.Text = tabUserControl.Caption;
                newTab.ToolTipText = tabUserControl.Caption;
                newTab.AllowClosing = Infragistics.Win.DefaultableBoolean.True;
                ctrl.Tag = tabUserControl.Caption;
            }
            ctrl.Parent = newTab.TabPage;
            
            ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrl.Visible = true;
        }


        private void ultraToolbarsManager1_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            // Cancelling stops the toolbar list dropdown from opening.
            e.Cancel = true;
        }

        private void tbManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Keys are distinct, so each click runs at most one action; other keys do nothing.
            if (e.Tool.Key == "btnAdd")
            {
                tsbAdd_Click(sender, e);
            }
            if (e.Tool.Key == "btnCopy")
            {
                tsbCopy_Click(sender, e);
            }
            if (e.Tool.Key == "btnDelete")
            {
                tsbDelete_Click(sender, e);
            }
        }


        /// <summary>
        /// Додати новий шаблон
        /// </summary>
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            (ctrl as PayGUI.PayTools.View.View).add_rec_Execute(null);
        }

        /// <summary>
        /// Копіювати обраний шаблон
        /// </summary>
        private void tsbCopy_Click(object sender, EventArgs e)
        {
            (ctrl as PayGUI.PayTools.View.View).copy_Execute(null);
        }

        /// <summary>
        /// Видалити папку або шаблон
        /// </summary>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            (ctrl as PayGUI.PayTools.View.View).del_rec_Execute(null);
        }

        /// <summary>
        /// Обробка події закриття вікна
        /// </summary>
       
        private void PayDocViewTools_FormClosed(object sender, FormClosedEventArgs e)
        {
            var pdv = (ctrl as PayGUI.PayTools.View.View);
            // SaveChange runs only when the view reports changes, and the static
            // PayDoc.IsChangeSch flag is raised first.
            if (pdv.IsChange)
            {
                this.isChange = true;
                PayDoc.IsChangeSch = true;
                pdv.SaveChange();
            }
        }

       
    }
}
