/*
 * A numeric range filter in which one box gives an inclusive lower decimal bound and the other an
 * inclusive upper bound. Each bound becomes its own condition only when its text parses. Leaving
 * either box raises ViewUpdated, Return calls Execute, and KeyPress rejects characters that cannot
 * form a signed decimal. Both texts are saved and restored under TXT1 and TXT2, and OnLayout keeps
 * the dash label centred between the boxes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ZvitInterface.RstCommon;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public partial class UCME2 : UCSettingsBase
    {
        private const string SETK_TXT1 = "TXT1";
        private const string SETK_TXT2 = "TXT2";

        public UCME2()
        {
            InitializeComponent();
            uteVal1.Leave += EdLeave;
            uteVal2.Leave += EdLeave;

            uteVal1.KeyDown += udte_KeyDown;
            uteVal2.KeyDown += udte_KeyDown;

            uteVal1.KeyPress += udte_KeyPress;
            uteVal2.KeyPress += udte_KeyPress;
        }

        /// <summary>
        /// The view is updated only when focus leaves a box, not on every keystroke.
        /// </summary>
        private void EdLeave(object sender, EventArgs e)
        {
            ViewUpdated();
        }

        public override void    SaveOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            AddParam(cfg, SETK_TXT1, uteVal1.Text);
            AddParam(cfg, SETK_TXT2, uteVal2.Text);
        }

        public override void RestoreOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            uteVal1.Text = GetParam(cfg, SETK_TXT1);
            uteVal2.Text = GetParam(cfg, SETK_TXT2);
        }
        
        /// <summary>
        /// Each box is trimmed and its commas are turned into dots, then it is parsed with the
        /// invariant culture, so "1,5" gives 1.5. Text that does not parse adds nothing. Either
        /// bound may therefore be missing, and two empty boxes yield an empty list.
        /// </summary>
        protected override List<Condition>  PrepareOwnConditions()
        {
            List<Condition> lc = new List<Condition>();
            decimal val;
            string sVal;

            sVal = uteVal1.Text.Trim();
            sVal = sVal.Replace(',', '.');
            if(decimal.TryParse(sVal, NumberStyles.Float, CultureInfo.InvariantCulture, out val))
            {
                // The first box gives a GE condition and the second a LE condition, so both ends
                // of the range are inclusive.
                lc.Add(new Condition
                {
                    DataType =  typeof(decimal), 
                    Type =      ConditionType.GE,
                    Value =     val,
                });
            }

            sVal = uteVal2.Text.Trim();
            sVal = sVal.Replace(',', '.');
            if (decimal.TryParse(sVal, NumberStyles.Float, CultureInfo.InvariantCulture, out val))
            {
                lc.Add(new Condition
                {
                    DataType =  typeof(decimal),
                    Type = ConditionType.LE,
                    Value = val,
                });
            }
           return lc;
        }
        
        private void udte_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Execute();
            }
        }

        private void udte_KeyPress(object sender, KeyPressEventArgs e)  // KeyPressEventArgs KeyChar Gets or sets the character corresponding to the key pressed.
        {                                                               // https://msdn.microsoft.com/en-us/library/58d6b4t9.aspx
            // Only typed characters are checked. A minus passes once and only with the caret at
            // position 0, and one comma or dot passes in total. Digits and control keys such as
            // Backspace always pass, and anything else is marked Handled so the box ignores it.
            UltraTextEditor ute = (UltraTextEditor)sender;

            string text = ute.Text ?? string.Empty;
            bool isMinusPresent = text.IndexOf('-') >= 0;
            bool isSeparatorPresent = text.IndexOf('.') >= 0 || text.IndexOf(',') >= 0;

            if(
                (!isMinusPresent && ute.SelectionStart == 0 && e.KeyChar == '-') ||                     // Minus at start
                (!isSeparatorPresent && (e.KeyChar == ',' || e.KeyChar == '.')) ||                      // Одна десяткова кома або крапка
                     char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))                              // Цифра або керуючий символ (Backspace/Enter...)
            {
                return;
            }
            e.Handled = true;   // Відкидаємо непотрібне
        }
        #region Implementation of UCSettingsBase
        public override string Caption
        {
            get { return lblCpt.Text; }
            set { lblCpt.Text = value; }
        }

        public override void Clear()
        {
            uteVal1.Clear();
            uteVal2.Clear();
        }
       
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            // Layout can run before InitializeComponent has assigned the editors, so the method
            // stops while uteVal1 is still null.
            if (null == uteVal1)
                return;

            // Розрахунок позиції в пк
            var loc = new System.Drawing.Point((uteVal1.Bounds.Right + uteVal2.Bounds.Left - ultraLabel1.Width)/2, uteVal1.Location.Y + (uteVal1.Height - ultraLabel1.Height) / 2);
            // X centres the label in the gap between the boxes, and Y centres it on the first box.
            // With the sizes set in InitializeComponent, X is (134 + 201 - 15) / 2 = 160 and Y is
            // 32 + (24 - 30) / 2 = 29.
            ultraLabel1.Location = loc;
            // Keeps the dash label drawn above the editors where they overlap.
            ultraLabel1.BringToFront();
        }
        #endregion
    }
}
