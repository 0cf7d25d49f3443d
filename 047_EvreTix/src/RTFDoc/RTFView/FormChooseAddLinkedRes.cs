/*
 * Runs a modal dialog where the user picks whether to create a new document or attach an existing
 * one, and which link type to use. The option set's data values are 0 for create and 1 for attach,
 * and every change to it calls ReloadResTypeList. That method rebuilds the type combo from
 * ChooseLinkType, leaving out File while create is checked and keeping the earlier choice when it
 * can. The dialog only closes with OK when a combo item is selected, so callers can then read
 * LinkNewPrimaryDoc and SelectedChooseLinkType.
 */
namespace EvreTix.RTFDoc.RTFView
{
    using System;
    using System.Windows.Forms;

    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;

    using ZvitClientInterface;
    using Common.UI;

    /// <summary>
    /// Форма выбора документа для добавления новой связи
    /// </summary>
    public class FormChooseAddLinkedRes : FormZBase
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private UltraOptionSet uOptionSet;
        private UltraComboEditor uCEdChoose;

        #region Конструкторы

        /// <summary>
        /// Закрытый конструктор
        /// </summary>
        private FormChooseAddLinkedRes()
        {
            InitializeComponent();
            // In HTMLEditor interop mode the custom button style is not applied; outside it only
            // btCancel is restyled.
            if (Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.HTMLEditor)
                CustomControls.SetButtonsStyle(this.btCancel);
        }

        /// <summary>
        /// Конструктор отображения
        /// </summary>
        /// <param name="linkNewPrimaryDoc">Признак создания новой первички</param>
        /// <param name="chooseType">Тип документа</param>
        public FormChooseAddLinkedRes(bool linkNewPrimaryDoc, ChooseLinkType chooseType)
            : this()
        {
            if (linkNewPrimaryDoc)
            {
                // Item 0 carries data value 0, which LinkNewPrimaryDoc reads as creating a new
                // document.
                uOptionSet.Items[0].CheckState = CheckState.Checked;
            }
            else
                this.ReloadResTypeList();

            // Matching by the name string works for both item kinds: the designer items hold the
            // strings "Pct" and so on, and reloaded items hold enum values. If no item matches,
            // the current selection stays as it is.
            foreach (ValueListItem item in uCEdChoose.Items)
            {
                if (item.DataValue.ToString() == chooseType.ToString())
                {
                    uCEdChoose.SelectedItem = item;
                    break;
                }
            }
        }


        public FormChooseAddLinkedRes(bool linkNewPrimaryDoc, ChooseLinkType chooseType, string formCaption)
            : this(linkNewPrimaryDoc, chooseType)
        {
            // Runs after the chained constructors, so this caption replaces the designer title.
            this.Text = formCaption;
        }

        #endregion Конструкторы

        #region Controls' event handlers

        /// <summary>
        /// Обработка события нажатия на кнопку "Ok"
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Параметры события</param>
        private void btOk_Click(object sender, EventArgs e)
        {
            if (!this.ValidateChildren() || this.uCEdChoose.SelectedItem == null)
            {
                // btOk has DialogResult OK, so resetting it to None keeps the dialog open when
                // validation fails or no listed type is selected.
                this.DialogResult = DialogResult.None;
                return;
            }
            // The dialog closes with the DialogResult OK that btOk carries.
            this.Close();
        }

        /// <summary>
        /// Обработка события нажатия на кнопку "Отмена"
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Параметры события</param>
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion Controls' event handlers

        #region Public properties

        /// <summary>
        /// Признак создания новой первички
        /// </summary>
        public bool LinkNewPrimaryDoc
        {
            get
            {
                // Data value 0 ("Створити новий") gives true and 1 ("Прив'язати існуючий") gives
                // false.
                return Convert.ToInt16((this.uOptionSet.CheckedItem).DataValue) == 0;
            }
        }

        /// <summary>
        /// Выбранный тип связанного доумента
        /// </summary>
        public ChooseLinkType SelectedChooseLinkType
        {
            get
            {
                // This parses the item's name back into the enum, so it works whether DataValue is
                // a string or an enum value. It needs a selected item, which btOk_Click requires
                // before the dialog closes with OK.
                return (ChooseLinkType)Enum.Parse(typeof(ChooseLinkType), this.uCEdChoose.SelectedItem.DataValue.ToString());
            }
        }
        #endregion Public properties

        #region Private - ReloadResTypeList
        private void ReloadResTypeList()
        {
            try
            {
                // The current type is remembered so that rebuilding the list does not lose the
                // user's choice.
                ChooseLinkType? linkTypeSelected = null;

                if (uCEdChoose.SelectedItem != null)
                {
                    linkTypeSelected = (ChooseLinkType)Enum.Parse(typeof(ChooseLinkType), uCEdChoose.SelectedItem.DataValue.ToString());
                }

                // The Items.Clear and Add calls below are bracketed by BeginUpdate and the
                // EndUpdate in the finally block, so EndUpdate still runs if parsing or adding
                // throws.
                uCEdChoose.BeginUpdate();
                uCEdChoose.Items.Clear();

                foreach (ChooseLinkType type in Enum.GetValues(typeof(ChooseLinkType)))
                {
                    // When create is checked, File is skipped. For example, a File selection
                    // cannot be found again after this, so the first item gets selected.
                    if (uOptionSet.CheckedIndex == 0 && type == ChooseLinkType.File) continue;

                    string displayText = "";
                    switch (type)
                    {
                        case ChooseLinkType.Pct:
                            displayText = "Договір";
                            break;
                        case ChooseLinkType.PrimaryDoc:
                            displayText = "Первинний документ";
                            break;
                        case ChooseLinkType.File:
                            displayText = "Довільний файл";
                            break;
                    }
                    uCEdChoose.Items.Add(type, displayText);
                }

                if (linkTypeSelected.HasValue)
                {
                    foreach (ValueListItem item in uCEdChoose.Items)
                    {
                        if (item.DataValue.ToString() == linkTypeSelected.Value.ToString())
                        {
                            uCEdChoose.SelectedItem = item;
                            break;
                        }
                    }
                }

                if (uCEdChoose.SelectedItem == null)
                {
                    // This runs when there was no earlier selection or it was filtered out, so the
                    // combo always ends with an item selected.
                    uCEdChoose.SelectedItem = uCEdChoose.Items[0];
                }
            }
            finally
            {
                this.uCEdChoose.EndUpdate();
            }
        }
        #endregion

        #region Private - uOptionSet_ValueChanged

        /// <summary>
        /// Every change of the option re-filters the combo for the new choice.
        /// </summary>
        private void uOptionSet_ValueChanged(object sender, System.EventArgs e)
        {
            this.ReloadResTypeList();
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The designer starts with attach checked (CheckedIndex 1) and the three string-valued
        /// types listed. btOk is the AcceptButton with DialogResult OK, and btCancel returns
        /// Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.uOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.uCEdChoose = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uOptionSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdChoose)).BeginInit();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCancel.Location = new System.Drawing.Point(197, 10);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "Скасувати";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btOk.Location = new System.Drawing.Point(117, 10);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 6;
            this.btOk.Text = "ОК";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btOk);
            this.ultraPanel1.ClientArea.Controls.Add(this.btCancel);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 82);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(284, 40);
            this.ultraPanel1.TabIndex = 8;
            // 
            // uOptionSet
            // 
            this.uOptionSet.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uOptionSet.CheckedIndex = 1;
            appearance1.TextVAlignAsString = "Middle";
            this.uOptionSet.ItemAppearance = appearance1;
            this.uOptionSet.ItemOrigin = new System.Drawing.Point(15, 0);
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Створити новий";
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Прив'язати існуючий";
            this.uOptionSet.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uOptionSet.ItemSpacingVertical = 10;
            this.uOptionSet.Location = new System.Drawing.Point(6, 12);
            this.uOptionSet.Name = "uOptionSet";
            this.uOptionSet.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.uOptionSet.Size = new System.Drawing.Size(282, 25);
            this.uOptionSet.TabIndex = 9;
            this.uOptionSet.Text = "Прив'язати існуючий";
            this.uOptionSet.ValueChanged += new System.EventHandler(this.uOptionSet_ValueChanged);
            // 
            // uCEdChoose
            // 
            this.uCEdChoose.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.uCEdChoose.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.uCEdChoose.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem3.DataValue = "Pct";
            valueListItem3.DisplayText = "Договір";
            valueListItem4.DataValue = "PrimaryDoc";
            valueListItem4.DisplayText = "Первинний документ";
            valueListItem5.DataValue = "File";
            valueListItem5.DisplayText = "Довільний файл";
            this.uCEdChoose.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.uCEdChoose.Location = new System.Drawing.Point(22, 43);
            this.uCEdChoose.Name = "uCEdChoose";
            this.uCEdChoose.Size = new System.Drawing.Size(242, 21);
            this.uCEdChoose.TabIndex = 14;
            // 
            // FormChooseAddLinkedRes
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 122);
            this.Controls.Add(this.uCEdChoose);
            this.Controls.Add(this.uOptionSet);
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(290, 250);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(290, 150);
            this.Name = "FormChooseAddLinkedRes";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Прив'язка документа";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uOptionSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdChoose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
