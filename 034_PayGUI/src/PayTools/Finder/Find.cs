/*
 * A modal search dialog that moves a BindingSource's current record to a match, either an employee
 * or a pay type ("VO"). FindPerson and FindVo each build the dialog, hand it the binding source
 * plus a key column or an explorer bar, show it modally and dispose it. The constructor's type
 * sets the labels and field limits, and the OK button runs the search for that type. Each search
 * gets a DataTable from Env.Instance().Unit. No rows shows a message and leaves the dialog open,
 * one row is used directly, and several rows go through FindRes.RunFindRes, whose returned
 * dictionary supplies the values.
 */
using ZvitInterface;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using ZvitClientInterface;
using PayGUI.PayEnv;
using Common.UI;
using PayGUI.PayTools.Vos;


namespace PayGUI.PayTools.Finder
{
    public class Find : FormZBase
    {
        TFindType FindType;
        VoEdit vo_edit;

        /// <summary>
        /// Column searched in _DdBind for the matched CODE. It defaults to IDPERS and FindPerson
        /// overwrites it, while the pay-type search ignores it and searches "CODE".
        /// </summary>
        public string _Key = "IDPERS";
        public BindingSource _DdBind;
        public Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar _Bar;

        private IContainer components;
        private Panel pMain;
        private UltraTextEditor uteTn;
        private UltraLabel ulTn;
        private UltraTextEditor uteName;
        private UltraLabel ulName;
        private UltraPanel ultraPanelOper;
        private SimpleButton btOk;
        private SimpleButton btCancel;

        public Find(TFindType type)
        {
            InitializeComponent();
            vo_edit = new VoEdit();
            FindType = type;
            // Any type other than these two keeps the designer's labels, and btOk_Click then does
            // nothing.
            if (type == TFindType.ftPERSON)
            {
                Text = "Пошук працівника";
            }
            if (type == TFindType.ftVO)
            {
                ulTn.Text = "Символьний код :";
                ulName.Text = "Найменування :";
                // In pay-type mode the first field holds a symbolic code of at most 3 characters,
                // replacing the designer's limit of 100.
                uteTn.MaxLength = 3;
                Text = "Пошук виду оплати";
            }
            // The Cancel button gets the shared style only when the client is not in read-only
            // interop mode.
            if (Client.Globals.InteropMode != PrgInteropMode.ReadOnly)
            {
                CustomControls.SetButtonsStyle(btCancel);
            }
            // Handlers are attached after InitializeComponent so that the controls already exist.
            Load += new EventHandler(Find_Load);
            KeyDown += new KeyEventHandler(Find_KeyDown);
            btOk.Click += new EventHandler(btOk_Click);
            uteTn.KeyDown += new KeyEventHandler(uteTn_KeyDown);
            uteName.KeyDown += new KeyEventHandler(uteName_KeyDown);
        }

        public static void FindPerson(BindingSource bind, string key)
        {
            Find fnd = new Find(TFindType.ftPERSON);
            fnd._DdBind = bind;
            fnd._Key = key;
            // ShowDialog blocks until the form closes, and a form shown modally is not disposed on
            // close, hence the explicit Dispose.
            fnd.ShowDialog();
            fnd.Dispose();
        }

        public static void FindVo(Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar bar, BindingSource bind, TFindType type)
        {
            Find fnd = new Find(type);
            fnd._Bar = bar;
            fnd._DdBind = bind;
            fnd.ShowDialog();
            fnd.Dispose();
        }

        private void Find_Load(object sender, EventArgs e)
        {
            uteTn.Select();
        }

        private void FindUnit()
        { 
            // Without a binding source there is nothing to position, so OK does nothing and the
            // dialog stays open.
            if(_DdBind==null) return;

            DataTable nTable = Env.Instance().Unit.FindPerson(_DdBind, uteTn.Text, uteName.Text, _Key);

            if (nTable.Rows.Count == 0)
            {
                MsgBox.Show(Properties.Resources.MsgFindPersonEmpty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (nTable.Rows.Count == 1)
            {
                // Example: a single row with CODE 1234 gives Find(_Key, 1234). If that returns
                // index 7, Position becomes 7, and if it returns -1 the position is unchanged but
                // the dialog still closes with OK.
                long nCode = long.Parse(nTable.Rows[0]["CODE"].ToString());
                int nPos = _DdBind.Find(_Key, nCode);
                if (nPos > -1)
                {
                    _DdBind.Position = nPos;
                }
            }
            else
            {
                // TryGetValue overwrites this initial value. If the dictionary is empty or lacks
                // CODE, no record is moved, yet the dialog still closes with OK.
                object nRes = new object();
                Dictionary<string, object> FindedPerson = FindRes.RunFindRes(nTable); 
                if (FindedPerson.Count > 0 && FindedPerson.TryGetValue("CODE",out nRes))
                {
                    // The chosen CODE is parsed as long, as in the single-match branch.
                    long nCode = long.Parse(nRes.ToString());
                    int nPos = _DdBind.Find(_Key, nCode);
                    if (nPos > -1)
                    {
                        _DdBind.Position = nPos;
                    }
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void FindVo()
        {
            // The pay-type search needs the bar, while _DdBind may be null; in that case the group
            // still switches but no row is selected.
            if (_Bar == null)
            {
                return;
            }
            // The bar's active group narrows the search and is passed back to SetActiveGroup
            // together with the found CODEGROUP.
            PayInterface.Envr.VO_TYPE nGroup = vo_edit.GetActiveGroup(_Bar);
            DataTable nTable = Env.Instance().Unit.FindVo(_DdBind, uteTn.Text, uteName.Text, nGroup);

            if (nTable.Rows.Count == 0)
            {
              MsgBox.Show(Properties.Resources.MsgFindVoEmpty, MessageBoxButtons.OK, MessageBoxIcon.Information);
              return;
            }

            // Both values start at 0. If the dictionary from the multi-row path is empty or lacks
            // a key, 0 goes on to SetActiveGroup or Find("CODE", 0).
            long nPgr=0, nCode=0;

            if (nTable.Rows.Count == 1)
            {
              nPgr=long.Parse( nTable.Rows[0]["CODEGROUP"].ToString() );
              nCode=long.Parse(nTable.Rows[0]["CODE"].ToString() );
              
            }
            else
            {
                object nRes = new object();
                Dictionary<string, object> nVoInfo = FindRes.RunFindRes(nTable);
                if (nVoInfo.Count > 0)
                {                    
                    if(nVoInfo.TryGetValue("CODEGROUP",out nRes))
                    nPgr = long.Parse(nRes.ToString());
                    if(nVoInfo.TryGetValue("CODE", out nRes))
                    nCode = long.Parse(nRes.ToString());
                }
            }
            // The bar is switched to the found pay group before the row is located by CODE in
            // _DdBind.
            vo_edit.SetActiveGroup(_Bar, nGroup, nPgr);
            if (_DdBind != null)
            {
                int nPos = _DdBind.Find("CODE", nCode);
                    if (nPos > -1)
                    {
                        _DdBind.Position = nPos;
                    }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // Dispatches on the type fixed in the constructor.
            switch (FindType) 
            {
                case TFindType.ftPERSON:
                    {
                        FindUnit();
                        break;
                    }
                case TFindType.ftVO:
                    {
                        FindVo();
                        break;
                    }
            }
        }

        /// <summary>
        /// Enter moves focus from the code field to the name field and then, in uteName_KeyDown, to
        /// the search button.
        /// </summary>
        private void uteTn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                uteName.Focus();
            }
        }

        private void uteName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btOk.Focus();
            }
        }

        private void Find_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the dialog with Cancel, the same result as the Cancel button's
            // DialogResult.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Find));
            this.pMain = new Panel();
            this.uteTn = new UltraTextEditor();
            this.ulTn = new UltraLabel();
            this.uteName = new UltraTextEditor();
            this.ulName = new UltraLabel();
            this.ultraPanelOper = new UltraPanel();
            this.btOk = new SimpleButton();
            this.btCancel = new SimpleButton();
            this.pMain.SuspendLayout();
            ((ISupportInitialize)(this.uteTn)).BeginInit();
            ((ISupportInitialize)(this.uteName)).BeginInit();
            this.ultraPanelOper.ClientArea.SuspendLayout();
            this.ultraPanelOper.SuspendLayout();
            this.SuspendLayout();
            // 
            // pMain
            // 
            this.pMain.Controls.Add(this.uteTn);
            this.pMain.Controls.Add(this.ulTn);
            this.pMain.Controls.Add(this.uteName);
            this.pMain.Controls.Add(this.ulName);
            this.pMain.Dock = DockStyle.Fill;
            this.pMain.Location = new Point(0, 0);
            this.pMain.Name = "pMain";
            this.pMain.Size = new Size(466, 73);
            this.pMain.TabIndex = 132;
            // 
            // uteTn
            // 
            this.uteTn.Location = new Point(175, 13);
            this.uteTn.MaxLength = 100;
            this.uteTn.Name = "uteTn";
            this.uteTn.Size = new Size(86, 21);
            this.uteTn.TabIndex = 0;
            // 
            // ulTn
            // 
            this.ulTn.Location = new Point(12, 17);
            this.ulTn.Name = "ulTn";
            this.ulTn.Size = new Size(170, 23);
            this.ulTn.TabIndex = 131;
            this.ulTn.Text = "Табельний номер :";
            // 
            // uteName
            // 
            this.uteName.Location = new Point(175, 42);
            this.uteName.MaxLength = 24;
            this.uteName.Name = "uteName";
            this.uteName.Size = new Size(280, 21);
            this.uteName.TabIndex = 1;
            // 
            // ulName
            // 
            this.ulName.Location = new Point(12, 46);
            this.ulName.Name = "ulName";
            this.ulName.Size = new Size(170, 23);
            this.ulName.TabIndex = 129;
            this.ulName.Text = "Прізвище :";
            // 
            // ultraPanelOper
            // 
            this.ultraPanelOper.BorderStyle = UIElementBorderStyle.Solid;
            this.ultraPanelOper.ClientArea.Controls.Add(this.btOk);
            this.ultraPanelOper.ClientArea.Controls.Add(this.btCancel);
            this.ultraPanelOper.Dock = DockStyle.Bottom;
            this.ultraPanelOper.Location = new Point(0, 73);
            this.ultraPanelOper.Name = "ultraPanelOper";
            this.ultraPanelOper.Size = new Size(466, 34);
            this.ultraPanelOper.TabIndex = 131;
            this.ultraPanelOper.TabStop = false;
            // 
            // btOk
            // 
            this.btOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOk.Appearance.Font = new Font("Segoe UI", 9F);
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.AutoWidthInLayoutControl = true;
            this.btOk.ImeMode = ImeMode.NoControl;
            this.btOk.Location = new Point(289, 5);
            this.btOk.Name = "btOk";
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.Size = new Size(83, 23);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "Пошук";
            // 
            // btCancel
            // 
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.Appearance.Font = new Font("Segoe UI", 9F);
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.ImeMode = ImeMode.NoControl;
            this.btCancel.Location = new Point(378, 5);
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 12;
            this.btCancel.Text = "Скасувати";
            // 
            // Find
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(466, 107);
            this.Controls.Add(this.pMain);
            this.Controls.Add(this.ultraPanelOper);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(482, 146);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(482, 146);
            this.Name = "Find";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Пошук працівника";
            this.pMain.ResumeLayout(false);
            this.pMain.PerformLayout();
            ((ISupportInitialize)(this.uteTn)).EndInit();
            ((ISupportInitialize)(this.uteName)).EndInit();
            this.ultraPanelOper.ClientArea.ResumeLayout(false);
            this.ultraPanelOper.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
