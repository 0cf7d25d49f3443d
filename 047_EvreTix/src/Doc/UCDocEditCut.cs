/*
 * Hosts one UCDocEdit2 editor for a document inside a tab. OpenDocViewCut first searches the main
 * window's tabs for one already showing the same card code. If none is found, it asks about
 * blocked documents, then builds and links a new tab. In both cases it activates the tab and
 * returns the editor. The constructor places the editor in the panel and runs its startup calls.
 * The caption properties pass through to that editor, and CloseQuery always allows closing.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace EvreTix.Doc
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public partial class UCDocEditCut : UserControl, ITabUserControl3, ITabUserControl2, ITabUserControl
    {
        /// <summary>
        /// The hosted editor; every forwarding member below reads it.
        /// </summary>
        public UCDocEdit2 CurDoc;

        public UCDocEditCut(ZvitInterface.ZDocumentImplData pDoc, ZvitInterface.SubSystems subSystem)
        {
            InitializeComponent();

            this.CurDoc = null;
            if (pDoc != null)
            {
                UCDocEdit2 NewDoc = new UCDocEdit2(pDoc, 0, false, null, null, subSystem, DocOpenMode.Edit);
                if (this.CurDoc == null)
                {
                    this.CurDoc = NewDoc;
                }
            }

            // The editor is sized to this control while undocked and kept hidden. Only after it is
            // parented and its menu merged is it docked to Fill. It becomes visible at the Show
            // call below.
            if (CurDoc.Parent != Panel_Doc.ClientArea)
            {
                CurDoc.Dock = DockStyle.None;
                CurDoc.Left = 0;
                CurDoc.Top = 0;
                CurDoc.Width = this.Width;
                CurDoc.Height = this.Height;
                CurDoc.Visible = false;
                CurDoc.Parent = Panel_Doc.ClientArea;
                CurDoc.MergeMenuToMain();
                CurDoc.Dock = DockStyle.Fill;
            }
            // Startup order: control state, show, menu, document refresh, report rebuild, then
            // focus.
            CurDoc.RefreshControlStateOperation();
            CurDoc.Show();
            CurDoc.UpdateMenu();
            CurDoc.RefreshDocument();
            CurDoc.RebuildReport();
            CurDoc.SetFocus();
        }

        public long CurrentCardCode
        {
            get
            {
                // Returns 0 when there is no editor or it has no document, so such a tab matches
                // only a document whose FCardCode is 0.
                if (CurDoc != null && CurDoc.Doc != null) return CurDoc.Doc.FCardCode;
                return 0;
            }
        }

        public static UCDocEdit2 OpenDocViewCut(ZvitInterface.ZDocumentImplData Doc, ZvitInterface.SubSystems subSystem)
        {
            return OpenDocViewCut(Doc, null, subSystem);
        }

        public static UCDocEdit2 OpenDocViewCut(ZvitInterface.ZDocumentImplData Doc, string ShowMsgOnOpen, ZvitInterface.SubSystems subSystem)
        {
            // A document in DS data mode has its dataset cleared before any tab is looked up or
            // created.
            if (Doc.IsDSDataMode && Doc.vDocumentDS != null)
                Doc.SetDocumentDS(null);

            UCDocEditCut NewWindow = null;
            ZvitClientInterface.IMainWindow mainWindow = ZvitClientInterface.Client.Globals.MainWindow;

            // Проверяем, есть ли документ с текущим CardCode среди вкладок
            foreach (UserControl tab in mainWindow.TabUserControls)
            {
                // Each tab is checked itself and then through its parent chain, so a match is
                // found when the tab is a UCDocEditCut or sits inside one. The first match ends
                // both loops.
                Control control = tab;
                while (control != null)
                {
                    if (control is UCDocEditCut)
                    {
                        var tabUserControl = control as UCDocEditCut;
                        if (tabUserControl.CurrentCardCode == Doc.FCardCode)
                        {
                            NewWindow = tabUserControl;
                            break;
                        }
                    }
                    control = control.Parent;
                }
                if (NewWindow != null)
                    break;
            }

            if (NewWindow == null)
            {
                // Blocked documents are asked about only when a new tab is needed. Yes opens it
                // read-only; No returns null and creates nothing.
                if (Doc.IsBlocked)
                {
                    if (ZvitClientInterface.MsgBox.Show(ZvitInterface.Doc.DocEdit.BlockDocMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        Doc.ReadOnly = true;
                    else
                        return null;
                }

                NewWindow = new UCDocEditCut(Doc, subSystem);
                // With a message to show, the new tab is linked through LinkControlBeforeThis
                // instead of LinkControl.
                if (!string.IsNullOrEmpty(ShowMsgOnOpen))
                    mainWindow.LinkControlBeforeThis(NewWindow);
                else
                    mainWindow.LinkControl(NewWindow);
            }

            mainWindow.ActivateControl(NewWindow);
            // The warning appears after activation, whether the tab is new or reused.
            if (!string.IsNullOrEmpty(ShowMsgOnOpen))
                ZvitClientInterface.MsgBox.Show(ShowMsgOnOpen, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            NewWindow.BringToFront();

            // Callers get the editor, not the hosting tab.
            return NewWindow.CurDoc;
        }

        public string CustomCaption
        {
            get
            {
                // Null when no editor is hosted; the setter then does nothing.
                if (CurDoc != null) return CurDoc.CustomCaption;
                return null;
            }
            set
            {
                if (CurDoc != null) CurDoc.CustomCaption = value;
            }
        }

        public void UpdateMenu()
        {
        }

        public bool CloseQuery()
        {
            return true;
        }

        public string Caption
        {
            get
            {
                if (CurDoc != null) return CurDoc.Caption;
                return null;
            }
            set
            {
                if (CurDoc != null) CurDoc.Caption = value;
            }
        }

        public void RefreshView()
        {
            CurDoc.RefreshDocument();
        }

        private void print_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            this.CurDoc.PrintDocument();
        }
    }
}
