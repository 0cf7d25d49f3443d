namespace PayGUI.PayTools.Methods
{
    partial class UCMethodEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.VBScriptEditor = new ScintillaNet.Scintilla();
            ((System.ComponentModel.ISupportInitialize)(this.VBScriptEditor)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(604, 23);
            this.ultraPanel1.TabIndex = 6;
            // 
            // ultraLabel2
            // 
            appearance3.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance3.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance3.FontData.SizeInPoints = 10F;
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(604, 23);
            this.ultraLabel2.TabIndex = 6;
            this.ultraLabel2.Text = "";
            this.ultraLabel2.UseAppStyling = false;
            // 
            // VBScriptEditor
            // 
            this.VBScriptEditor.CallTip.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.ConfigurationManager.Language = "vbscript";
            this.VBScriptEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VBScriptEditor.Folding.Flags = ScintillaNet.FoldFlag.Box;
            this.VBScriptEditor.IsCustomPaintingEnabled = false;
            this.VBScriptEditor.Lexing.Lexer = ScintillaNet.Lexer.Vbscript;
            this.VBScriptEditor.Lexing.LexerName = "vbscript";
            this.VBScriptEditor.Lexing.LineCommentPrefix = "";
            this.VBScriptEditor.Lexing.StreamCommentPrefix = "";
            this.VBScriptEditor.Lexing.StreamCommentSufix = "";
            this.VBScriptEditor.LineWrap.VisualFlags = ScintillaNet.WrapVisualFlag.End | ScintillaNet.WrapVisualFlag.Start;
            this.VBScriptEditor.Location = new System.Drawing.Point(262, 0);
            this.VBScriptEditor.LongLines.EdgeMode = ScintillaNet.EdgeMode.Line;
            this.VBScriptEditor.Name = "VBScriptEditor";
            this.VBScriptEditor.Size = new System.Drawing.Size(425, 463);
            this.VBScriptEditor.Styles.BraceBad.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.BraceBad.FontName = "Microsoft Sans Serif";
            this.VBScriptEditor.Styles.BraceLight.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.BraceLight.FontName = "Microsoft Sans Serif";
            this.VBScriptEditor.Styles.CallTip.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.ControlChar.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.ControlChar.FontName = "Microsoft Sans Serif";
            this.VBScriptEditor.Styles.Default.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.Default.FontName = "Microsoft Sans Serif";
            this.VBScriptEditor.Styles.IndentGuide.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.IndentGuide.FontName = "Microsoft Sans Serif";
            this.VBScriptEditor.Styles.LastPredefined.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.LastPredefined.FontName = "Microsoft Sans Serif";
            this.VBScriptEditor.Styles.LineNumber.FontName = "Microsoft Sans Serif";
            this.VBScriptEditor.Styles.Max.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.Max.FontName = "Microsoft Sans Serif";
            this.VBScriptEditor.TabIndex = 0;
            // 
            // UCMethodEditor
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.VBScriptEditor);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "UCMethodEditor";
            this.Size = new System.Drawing.Size(604, 472);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.VBScriptEditor)).EndInit();
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ScintillaNet.Scintilla VBScriptEditor;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;

    }
}
