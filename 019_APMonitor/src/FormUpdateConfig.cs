/*
 * Dialog shown when the automatic service's state was changed by another user. A status banner
 * shows the supplied user info, and the user picks between reloading settings from the server and
 * saving the local ones. A creation filter moves each option's radio mark to the right of its
 * text.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using ZvitInterface;

namespace APMonitor {
    public partial class FormUpdateConfig : ZvitClientInterface.FormZBase {
        public FormUpdateConfig()
            : this(null) { }
        public FormUpdateConfig(OperationInitiator userInfo)
            : base() {
            InitializeComponent();
            CenterToParent();
            
            // In the designer, the global program name and the banner update are skipped.
            if (!this.DesignMode) {
                Text = ZvitClientInterface.Client.Globals.PrgName;
                this.ucStatus.Update(userInfo);
            }

            // The filter runs whenever the option set builds its button elements, so the alignment
            // survives redraws.
            uosSaveOptions.CreationFilter = new UltraOptionSetCreationFilter();
           
        }

        /// <summary>
        /// The value is true only when the second item, "save", is checked. The default index 0
        /// (reload) gives false.
        /// </summary>
        public bool SaveOptions { 
            get { return uosSaveOptions.CheckedIndex == 1; } 
        }
    }

    public class UltraOptionSetCreationFilter : IUIElementCreationFilter {
        public void AfterCreateChildElements(UIElement parent) {
        }

        public bool BeforeCreateChildElements(UIElement parent) {
            OptionSetOptionButtonUIElement buttonElement = parent as OptionSetOptionButtonUIElement;
            
            if (buttonElement != null) {
                buttonElement.CheckAlign = ContentAlignment.MiddleRight;
            }

            // Returning false lets the control build the child elements itself, using the changed
            // alignment.
            return false;
        }
    }
}
