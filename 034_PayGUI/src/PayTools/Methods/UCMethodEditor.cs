/*
 * Shows one method's script in a VBScript editor tab and saves it back. When type is 0 the script
 * is the item's Prg; any other type uses its Postprg. Run reuses an open tab with the same method
 * code and script part, or creates and links a new one, then activates it. The editor's Modified
 * flag decides whether CloseQuery prompts and whether save does anything. Saving writes the text
 * into the method item, puts that item into a new MethodList and sends the list to the pay
 * environment for the current firm.
 */
using System.Linq;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win.UltraWinToolbars;
using PayInterface;
using PayInterface.Envr;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix;

namespace PayGUI.PayTools.Methods
{
    public partial class UCMethodEditor : UserControl, ITabUserControl2
    {
        private IMainWindow MainWindow;
        /// <summary>
        /// Taken from the item at construction; Run finds existing tabs by comparing it.
        /// </summary>
        private int MethodCode;
        private MethodItem methodItem;        
        public bool IsReadOnly;
        /// <summary>
        /// Compared in Run only as zero or non-zero, so types 1 and 2 both match the same Postprg
        /// tab.
        /// </summary>
        short type;
        
        public UCMethodEditor(IMainWindow w, MethodItem methodItem, short type, bool IsReadOnly)
        {
            InitializeComponent();

            MainWindow = w;
            MethodCode = methodItem.Code;
            Caption = methodItem.Name;

            this.methodItem = methodItem;
            this.type = type;
            VBScriptEditor.Text = (type == 0) ? methodItem.Prg : methodItem.Postprg;

            // Clears undo history and the Modified flag after the text is loaded, so the loaded
            // script is the baseline. Only later edits make CloseQuery prompt or let save_Execute
            // save.
            VBScriptEditor.UndoRedo.EmptyUndoBuffer();
            VBScriptEditor.Modified = false;
            this.VBScriptEditor.IsReadOnly = IsReadOnly;
            this.IsReadOnly = IsReadOnly;
        }

        public static void Run(IMainWindow w, MethodItem methodItem, short type, bool IsReadOnly)
        {
            var list = w.TabUserControls.OfType<UCMethodEditor>();            

            UserControl uc = null;

            foreach (UCMethodEditor fwin in list)
            {
                // A tab is matched by method code and script part; only the read-only flag is
                // updated, and RefreshView passes it to the editor.
                if (fwin.MethodCode == methodItem.Code && (fwin.type == 0) == (type == 0))
                {
                    fwin.IsReadOnly = IsReadOnly;
                    uc = fwin;
                }
            }

            if (uc == null)
            {
                uc = new UCMethodEditor(w, methodItem, type, IsReadOnly);

                w.LinkControl(uc);
            }

            // Runs for both a reused tab and a new one, so the requested method is always brought
            // forward.
            w.ActivateControl(uc);
        }

        #region ITabUserControl2 Members

        public string Caption { get; set; }        

        /// <summary>
        /// Returns false only on Cancel, which keeps the tab open. Yes saves and then closes, No
        /// closes without saving, and an unmodified editor closes with no prompt.
        /// </summary>
        public bool CloseQuery()
        {
            if (VBScriptEditor.Modified)            
            { 
                DialogResult res = MsgBox.Show("Метод розрахунку було змінено. Зберегти зміни?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    saveMethod();                    
                }
                else if (res == DialogResult.Cancel)
                {
                    return false;
                }
            }                        
            return true;
        }

        public void RefreshView()
        {
            this.VBScriptEditor.IsReadOnly = IsReadOnly;
        }

        /// <summary>
        /// Enables only the save tool and disables the others listed here. Any tool the main window
        /// does not return is skipped.
        /// </summary>
        public void UpdateMenu()
        {
            ButtonTool tool;

            tool = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
            if (tool != null) tool.SharedProps.Enabled = false;

            tool = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (tool != null) tool.SharedProps.Enabled = false;

            tool = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
            if (tool != null) tool.SharedProps.Enabled = false;

            tool = Client.Globals.MainWindow.GetButtonToolByName("copy");
            if (tool != null) tool.SharedProps.Enabled = false;

            tool = Client.Globals.MainWindow.GetButtonToolByName("save");
            if (tool != null) tool.SharedProps.Enabled = true;

            tool = Client.Globals.MainWindow.GetButtonToolByName("filter_on");
            if (tool != null) tool.SharedProps.Enabled = false;

            tool = Client.Globals.MainWindow.GetButtonToolByName("filter_off");
            if (tool != null) tool.SharedProps.Enabled = false;

            tool = Client.Globals.MainWindow.GetButtonToolByName("find");
            if (tool != null) tool.SharedProps.Enabled = false;
        }

        /// <summary>
        /// Does nothing when the editor has no unsaved changes.
        /// </summary>
        public void save_Execute(ToolBase tool)
        {
            if (VBScriptEditor.Modified)
            {
                saveMethod();
            }
        }

        /// <summary>
        /// Uses the same type test as the constructor, so the text goes back into the field it was
        /// loaded from.
        /// </summary>
        private void saveMethod()
        {
            MethodList lst = new MethodList();

            if (type == 0)
                methodItem.Prg = VBScriptEditor.Text;
            else
                methodItem.Postprg = VBScriptEditor.Text;

            lst.AddItem(methodItem);

            lst.ZrpMethods[methodItem.Code].Ischange = 2;

            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).SetMethods(Client.Globals.CurrentFirm, lst);

            // Cleared only after SetMethods returns. If that call throws, the editor stays
            // modified and closing will ask again.
            VBScriptEditor.Modified = false;
        }
                
        #endregion
    }
}
