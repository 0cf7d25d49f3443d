/*
 * Shows a modal dialog for picking one field from a VisualDocument template; the caller reads
 * FldName and FldDesc after it closes. The constructor builds the controls, then LoadFields fills
 * the list with top-level properties and the columns of table properties. When mainDoc is false,
 * names already used as CHILDFLD in live transfer rows are left out, except oldValue, so the
 * current choice stays listed. Items are sorted by name and the first is preselected, and a
 * double-click on an item closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELVILIA.Document;
using Infragistics.Win.UltraWinListView;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitClientInterface;
using Common.UI;

namespace EvreTix.RTFDoc
{
    public class FormRtfFromDocSettingFld : FormZBase
    {
        #region Components

        System.ComponentModel.IContainer components;
        private Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private UltraListView lwFields;

        #endregion

        #region Properties

        /// <summary>
        /// Returns the selected item's key, which LoadFields sets to the field name, or null when
        /// nothing is selected, as happens when the list is empty.
        /// </summary>
        public string FldName
        {
            get
            {
                if (lwFields.SelectedItems.Count > 0)
                {
                    return lwFields.SelectedItems[0].Value.ToString();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Reads the first sub-item, which LoadFields fills with the field description.
        /// </summary>
        public string FldDesc
        {
            get
            {
                if (lwFields.SelectedItems.Count > 0)
                {
                    return lwFields.SelectedItems[0].SubItems[0].Value.ToString();
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region Constructor

        public FormRtfFromDocSettingFld(VisualDocument tmpl, RdFldTransferDS.RDFLDTRANSFERFDataTable fldTable, bool mainDoc, string oldValue)
        {
            InitializeComponent();
            if (Globals.InteropMode != PrgInteropMode.WebClient)
            {
                CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { btCancel });
            }
            LoadFields(tmpl, fldTable, mainDoc, oldValue);
        }

        #endregion

        #region LoadFields

        private void LoadFields(VisualDocument tmpl, RdFldTransferDS.RDFLDTRANSFERFDataTable fldTable, bool mainDoc, string oldValue)
        {
            var flds = new List<Fld>();
            var filter = new List<string>();

            // For the main document nothing is filtered, so every template field is offered.
            if (!mainDoc)
            {
                foreach (RdFldTransferDS.RDFLDTRANSFERFRow row in fldTable)
                {
                    // Deleted rows are skipped because reading their columns throws. The row equal
                    // to oldValue is skipped so the field being edited can be chosen again.
                    if (row.RowState == System.Data.DataRowState.Deleted || row.CHILDFLD == oldValue)
                        continue;
                    filter.Add(row.CHILDFLD);
                }
            }

            // BinarySearch needs a sorted list; unsorted, it could return a negative index for a
            // name that is present, and that used field would be offered again.
            filter.Sort();
            foreach (MELVILIA.Document.MetaInfo.PropertyInfo item in tmpl.Properties)
            {
                // A table property contributes its columns instead of itself, so the table name
                // never appears as a choice.
                if (item.Type == MELVILIA.Document.MetaInfo.TypeProperty.typeTable)
                {
                    foreach (MELVILIA.Document.MetaInfo.PropertyInfo field in item.PropertyTable)
                    {
                        if (filter.BinarySearch(field.Name) < 0)
                        {
                            flds.Add(new Fld()
                            {
                                Name = field.Name,
                                Desc = field.Description
                            });
                        }
                    }
                }
                else
                {
                    if (filter.BinarySearch(item.Name) < 0)
                    {
                        flds.Add(new Fld()
                        {
                            Name = item.Name,
                            Desc = item.Description
                        });
                    }
                }
            }
            // Orders the list by name; CompareTo on strings uses the current culture, so the order
            // can differ from an ordinal one.
            flds.Sort((x, y) => x.Name.CompareTo(y.Name));

            foreach (var item in flds)
            {
                lwFields.Items.Add(new UltraListViewItem(item.Name, new object[] { item.Desc }));                
            }
            // Resizing runs after all items are added so the widths fit the longest name and
            // description.
            lwFields.MainColumn.PerformAutoResize();
            lwFields.SubItemColumns[0].PerformAutoResize();

            // Preselecting the first item means OK yields a field whenever any field exists.
            if (lwFields.Items.Count > 0)
            {
                lwFields.SelectedItems.Add(lwFields.Items[0]);
                lwFields.Items[0].Activate();
            }
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 0");
            panel1 = new Panel();
            btCancel = new DevExpress.XtraEditors.SimpleButton();
            btOk = new DevExpress.XtraEditors.SimpleButton();
            lwFields = new Infragistics.Win.UltraWinListView.UltraListView();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lwFields).BeginInit();
            SuspendLayout();
            panel1.Controls.Add(btCancel);
            panel1.Controls.Add(btOk);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(8, 510);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(568, 34);
            panel1.TabIndex = 1;
            btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btCancel.Appearance.Options.UseFont = true;
            btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btCancel.DialogResult = DialogResult.Cancel;
            btCancel.Location = new System.Drawing.Point(492, 10);
            btCancel.Name = "btCancel";
            btCancel.Size = new System.Drawing.Size(75, 23);
            btCancel.TabIndex = 1;
            btCancel.Text = "Скасувати";
            btOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btOk.Appearance.Options.UseFont = true;
            btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btOk.DialogResult = DialogResult.OK;
            btOk.Location = new System.Drawing.Point(398, 10);
            btOk.Name = "btOk";
            btOk.Size = new System.Drawing.Size(75, 23);
            btOk.TabIndex = 0;
            btOk.Text = "ОК";
            lwFields.Dock = DockStyle.Fill;
            lwFields.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            lwFields.Location = new System.Drawing.Point(8, 8);
            lwFields.MainColumn.AutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItemsAndHeader;
            lwFields.MainColumn.Text = "Поле";
            lwFields.Name = "lwFields";
            lwFields.Size = new System.Drawing.Size(568, 502);
            ultraListViewSubItemColumn1.AutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItemsAndHeader;
            ultraListViewSubItemColumn1.Key = "SubItemColumn 0";
            ultraListViewSubItemColumn1.Text = "Опис";
            lwFields.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] { ultraListViewSubItemColumn1 });
            lwFields.TabIndex = 0;
            lwFields.Text = "ultraListView1";
            lwFields.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            lwFields.ViewSettingsDetails.ColumnAutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItemsAndHeader;
            lwFields.ViewSettingsDetails.FullRowSelect = true;
            lwFields.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, -1);
            lwFields.ViewSettingsList.MultiColumn = false;
            lwFields.ItemDoubleClick += lwFields_ItemDoubleClick;
            AcceptButton = btOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btCancel;
            ClientSize = new System.Drawing.Size(586, 554);
            Controls.Add(lwFields);
            Controls.Add(panel1);
            Name = "FormRtfFromDocSettingFld";
            Padding = new System.Windows.Forms.Padding(8, 8, 10, 10);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Оберіть поле";
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)lwFields).EndInit();
            ResumeLayout(false);
        }
        #endregion

        #region Eventhandlers

        private void lwFields_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            // e.Item is null when the double-click does not land on an item, and then the dialog
            // stays open.
            if (e.Item != null)
            {
                DialogResult = DialogResult.OK;
            }
        }

        #endregion

        /// <summary>
        /// Holds a name and description pair so fields can be sorted before they are added to the
        /// list.
        /// </summary>
        class Fld
        {
            public string Name { get; set; }
            public string Desc { get; set; }
        }
    }
}
