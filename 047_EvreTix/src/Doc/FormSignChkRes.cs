/*
 * Shows a block of text in a modal, read-only formatted editor, with a toolbar to save it to a
 * file or print it. The static Show builds the form, whose constructor turns the plain text into
 * editor markup, then opens it modally over the main window while a wait-screen token is held and
 * released afterwards. Toolbar clicks are routed by tool key to Save or Print, and each of them
 * reports failures in a message box instead of throwing.
 */
namespace EvreTix.Doc
{
    using DevExpress.XtraEditors;
    using Infragistics.Win.FormattedLinkLabel;
    using Infragistics.Win.UltraWinToolbars;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using ZvitClientInterface;
    using ZvitClientInterface.Client;

    public class FormSignChkRes : FormZBase
    {
        /// <summary>
        /// Owns tbManager, so disposing it in Dispose also releases the toolbar manager.
        /// </summary>
        private IContainer components;
        private Panel panel1;
        private UltraToolbarsManager tbManager;
        private UltraToolbarsDockArea _FormSignChkRes_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _FormSignChkRes_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _FormSignChkRes_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _FormSignChkRes_Toolbars_Dock_Area_Top;
        private Panel panel2;
        private UltraFormattedTextEditor edText;
        private SimpleButton btOK;

        public FormSignChkRes(string text)
        {
            this.InitializeComponent();
            MenuUtils.ChangeImagesForToolBarOld(this.tbManager, false);
            // Must run after InitializeComponent, because edText is created there.
            this.SetTextValue(text);
        }

        public static void Show(string text)
        {
            using (FormSignChkRes res = new FormSignChkRes(text))
            {
                // Stays null if ShowWaitScreen throws, so the finally block calls HideWait only
                // for a wait screen that was actually shown.
                object token = null;
                try
                {
                    Application.DoEvents();
                    token = ZvitClientInterface.Client.Globals.MainWindow.ShowWaitScreen();
                    res.ShowDialog(ZvitClientInterface.Client.Globals.MainWindow.Win32Window);
                }
                finally
                {
                    if (token != null)
                    {
                        ZvitClientInterface.Client.Globals.MainWindow.HideWait(token);
                    }
                }
            }
        }

        private void SetTextValue(string text)
        {
            StringBuilder sb = new StringBuilder();
            // On null the editor keeps the empty Value set in InitializeComponent.
            if (text == null)
            {
                return;
            }
            foreach (char ch in text)
            {
                // A newline becomes a line-break tag. The '\n' itself then fails the next check
                // and is dropped, as are '\r', '\t' and every other character below space; for
                // example "a\r\nb" becomes "a<br/>b".
                if (ch == '\n')
                {
                    sb.Append("<br/>");
                }
                if (ch >= ' ')
                {
                    // '&', '<' and '>' are escaped so they show as plain text in the formatted
                    // editor's markup.
                    if (ch == '&')
                    {
                        sb.Append("&amp;");
                    }
                    else if (ch == '<')
                    {
                        sb.Append("&lt;");
                    }
                    else if (ch == '>')
                    {
                        sb.Append("&gt;");
                    }
                    else
                    {
                        sb.Append(ch);
                    }
                }
            }
            this.edText.Value = sb.ToString();
        }

        private void Save()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Текстові файли (*.txt)|*.txt|Усі файли (*.*)|*.*";
                dialog.DefaultExt = "txt";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    if (File.Exists(dialog.FileName))
                    {
                        File.Delete(dialog.FileName);
                    }
                    // Writes the editor's Text using a fixed code page rather than the UTF-8 that
                    // File uses by default, so any reader of the file must use the same encoding.
                    File.WriteAllBytes(dialog.FileName, Encoding.GetEncoding(0x4e3).GetBytes(this.edText.Text));
                }
                catch (Exception exception)
                {
                    MsgBox.Show("Помилка збереження файлу:" + exception.Message);
                }
            }
        }

        private void Print()
        {
            try
            {
                // The text is copied into a temporary RichTextBox because the print helper is
                // built from that control. Both objects are disposed once printing finishes.
                using (RichTextBox resultFile = new RichTextBox())
                {
                    resultFile.Text = this.edText.Text;
                    using (ZvitClientInterface.DogPrint print = new ZvitClientInterface.DogPrint(resultFile))
                    {
                        print.Print();
                    }
                }
            }
            catch (Exception exception)
            {
                MsgBox.Show("Помилка друку:" + exception.Message);
            }
        }

        private void tbManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            string key = e.Tool.Key;
            // Only the keys ubtnSave and ubtnPrint trigger an action; any other key returns
            // without doing anything.
            if (!(key == "ubtnSave"))
            {
                if (!(key == "ubtnPrint"))
                {
                    return;
                }
            }
            else
            {
                this.Save();
                return;
            }
            this.Print();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tool1 and tool2 on the toolbar share their keys with tool3 and tool4 in the manager's
        /// Tools collection, which carry the captions and images. Renaming a key means changing
        /// both places and the strings matched in tbManager_ToolClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            UltraToolbar toolbar1 = new UltraToolbar("UltraToolbar1");
            ButtonTool tool1 = new ButtonTool("ubtnSave");
            ButtonTool tool2 = new ButtonTool("ubtnPrint");
            ButtonTool tool3 = new ButtonTool("ubtnSave");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSignChkRes));
            ButtonTool tool4 = new ButtonTool("ubtnPrint");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.panel1 = new Panel();
            this.btOK = new SimpleButton();
            this._FormSignChkRes_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this.tbManager = new UltraToolbarsManager(this.components);
            this._FormSignChkRes_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._FormSignChkRes_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._FormSignChkRes_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this.panel2 = new Panel();
            this.edText = new UltraFormattedTextEditor();
            this.panel1.SuspendLayout();
            this.tbManager.BeginInit();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.btOK);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 0x188);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(570, 0x25);
            this.panel1.TabIndex = 0;
            this.btOK.Appearance.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xcc);
            this.btOK.Appearance.Options.UseFont = true;
            this.btOK.AutoWidthInLayoutControl = true;
            this.btOK.DialogResult = DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(0x1e8, 8);
            this.btOK.Name = "btOK";
            this.btOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOK.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "ОК";
            this._FormSignChkRes_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._FormSignChkRes_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._FormSignChkRes_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._FormSignChkRes_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormSignChkRes_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0x23);
            this._FormSignChkRes_Toolbars_Dock_Area_Left.Name = "_FormSignChkRes_Toolbars_Dock_Area_Left";
            this._FormSignChkRes_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 0x18a);
            this._FormSignChkRes_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
            this.tbManager.DesignerFlags = 1;
            this.tbManager.DockWithinContainer = this;
            this.tbManager.DockWithinContainerBaseType = typeof(Form);
            this.tbManager.ImageSizeSmall = new System.Drawing.Size(0x18, 0x18);
            this.tbManager.LockToolbars = true;
            this.tbManager.ShowFullMenusDelay = 500;
            this.tbManager.ShowQuickCustomizeButton = false;
            toolbar1.DockedColumn = 0;
            toolbar1.DockedRow = 0;
            toolbar1.NonInheritedTools.AddRange(new ToolBase[] { tool1, tool2 });
            toolbar1.Text = "UltraToolbar1";
            this.tbManager.Toolbars.AddRange(new UltraToolbar[] { toolbar1 });
            appearance1.Image = resources.GetObject("appearance2.Image");
            tool3.SharedProps.AppearancesSmall.Appearance = appearance1;
            tool3.SharedPropsInternal.Caption = "Зберегти";
            appearance2.Image = resources.GetObject("appearance3.Image");
            tool4.SharedProps.AppearancesSmall.Appearance = appearance2;
            tool4.SharedPropsInternal.Caption = "Друкувати";
            this.tbManager.Tools.AddRange(new ToolBase[] { tool3, tool4 });
            this.tbManager.ToolClick += new ToolClickEventHandler(this.tbManager_ToolClick);
            this._FormSignChkRes_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._FormSignChkRes_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._FormSignChkRes_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._FormSignChkRes_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormSignChkRes_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(570, 0x23);
            this._FormSignChkRes_Toolbars_Dock_Area_Right.Name = "_FormSignChkRes_Toolbars_Dock_Area_Right";
            this._FormSignChkRes_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 0x18a);
            this._FormSignChkRes_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            this._FormSignChkRes_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._FormSignChkRes_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._FormSignChkRes_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._FormSignChkRes_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormSignChkRes_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormSignChkRes_Toolbars_Dock_Area_Top.Name = "_FormSignChkRes_Toolbars_Dock_Area_Top";
            this._FormSignChkRes_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(570, 0x23);
            this._FormSignChkRes_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
            this._FormSignChkRes_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._FormSignChkRes_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._FormSignChkRes_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._FormSignChkRes_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormSignChkRes_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 0x1ad);
            this._FormSignChkRes_Toolbars_Dock_Area_Bottom.Name = "_FormSignChkRes_Toolbars_Dock_Area_Bottom";
            this._FormSignChkRes_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(570, 0);
            this._FormSignChkRes_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
            this.panel2.Controls.Add(this.edText);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0x23);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(8);
            this.panel2.Size = new System.Drawing.Size(570, 0x165);
            this.panel2.TabIndex = 5;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            this.edText.Appearance = appearance3;
            this.edText.Dock = DockStyle.Fill;
            this.edText.Location = new System.Drawing.Point(8, 8);
            this.edText.Name = "edText";
            this.edText.ReadOnly = true;
            this.edText.Size = new System.Drawing.Size(0x22a, 0x155);
            this.edText.TabIndex = 0;
            this.edText.Value = "";
            this.edText.WrapText = false;
            base.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(570, 0x1ad);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this._FormSignChkRes_Toolbars_Dock_Area_Left);
            base.Controls.Add(this._FormSignChkRes_Toolbars_Dock_Area_Right);
            base.Controls.Add(this._FormSignChkRes_Toolbars_Dock_Area_Bottom);
            base.Controls.Add(this._FormSignChkRes_Toolbars_Dock_Area_Top);
            base.Name = "FormSignChkRes";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Перевірка підписів";
            this.panel1.ResumeLayout(false);
            this.tbManager.EndInit();
            this.panel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
