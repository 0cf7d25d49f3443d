/*
 * Builds the control's layout: a tab control with tabs along the bottom, whose actions page shows
 * report state, action links and a locked toolbar.
 */
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZvitData;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace EvreTix.Doc.DocProps
{
    public partial class UCPropsTab : UserControl, IPropsTabViewer, IPropsTabCustomTab
    {
        /// <summary>
        /// The toolbar appears on every tab page because ultraPanel1 is registered as a shared
        /// control of tcProps.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("export");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("markread");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("sign_check");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("sendKvtAgain");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btExcludeCurrent");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_attachment");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("moveUp");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("moveDown");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool = new Infragistics.Win.UltraWinToolbars.LabelTool("caption");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDegroup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btSetStruct");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDeleteStruct");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("wide_splitter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("close");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btShowLinked");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("export");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("close");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool3 = new Infragistics.Win.UltraWinToolbars.LabelTool("caption");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("markread");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("sign_check");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("sendKvtAgain");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btShowLinked");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDegroup");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btSetStruct");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btDeleteStruct");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool4 = new Infragistics.Win.UltraWinToolbars.LabelTool("wide_splitter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btExcludeCurrent");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_attachment");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("moveDown");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("moveUp");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblAction = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.tableLayout = new System.Windows.Forms.Panel();
            this.lblState = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this._ClientArea_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbMgrProps = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ClientArea_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tcProps = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ClientArea_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tmBlink = new System.Windows.Forms.Timer(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            this.tableLayout.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMgrProps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcProps)).BeginInit();
            this.tcProps.SuspendLayout();
            this.ultraTabSharedControlsPage2.SuspendLayout();
            this.ClientArea_Fill_Panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.lblAction);
            this.ultraTabPageControl1.Controls.Add(this.tableLayout);
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 1);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(536, 224);
            appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAction.ActiveLinkAppearance = appearance;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = System.Drawing.SystemColors.WindowText;
            appearance2.TextVAlignAsString = "Top";
            this.lblAction.Appearance = appearance2;
            this.lblAction.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.lblAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            appearance3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAction.LinkAppearance = appearance3;
            this.lblAction.Location = new System.Drawing.Point(274, 32);
            this.lblAction.Margin = new System.Windows.Forms.Padding(0);
            this.lblAction.Name = "lblAction";
            this.lblAction.Padding = new System.Drawing.Size(8, 12);
            this.lblAction.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never;
            this.lblAction.Size = new System.Drawing.Size(262, 192);
            this.lblAction.TabIndex = 4;
            this.lblAction.TabStop = true;
            this.lblAction.Value = "<span style=\"font-weight:bold;\">Оберіть дію:<br/></span>";
            appearance4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAction.VisitedLinkAppearance = appearance4;
            this.lblAction.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.lblAction_LinkClicked);
            // 
            // tableLayout
            // 
            this.tableLayout.Controls.Add(this.lblState);
            this.tableLayout.Controls.Add(this.ultraLabel1);
            this.tableLayout.Controls.Add(this.ultraLabel2);
            this.tableLayout.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayout.Location = new System.Drawing.Point(0, 32);
            this.tableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayout.Name = "tableLayout";
            this.tableLayout.Size = new System.Drawing.Size(274, 192);
            this.tableLayout.TabIndex = 4;
            appearance5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblState.ActiveLinkAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.FontData.SizeInPoints = 10F;
            appearance6.ForeColor = System.Drawing.SystemColors.WindowText;
            appearance6.TextVAlignAsString = "Top";
            this.lblState.Appearance = appearance6;
            this.lblState.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.lblState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            appearance7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblState.LinkAppearance = appearance7;
            this.lblState.Location = new System.Drawing.Point(0, 32);
            this.lblState.Margin = new System.Windows.Forms.Padding(0);
            this.lblState.Name = "lblState";
            this.lblState.Padding = new System.Drawing.Size(8, 8);
            this.lblState.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never;
            this.lblState.Size = new System.Drawing.Size(273, 160);
            this.lblState.TabIndex = 5;
            this.lblState.TabStop = true;
            this.lblState.Value = "Зачинити";
            appearance8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblState.VisitedLinkAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.FontData.BoldAsString = "True";
            appearance9.FontData.SizeInPoints = 10F;
            appearance9.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance9;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Padding = new System.Drawing.Size(8, 8);
            this.ultraLabel1.Size = new System.Drawing.Size(273, 32);
            this.ultraLabel1.TabIndex = 6;
            this.ultraLabel1.Text = "Стан звіту:";
            this.ultraLabel1.UseAppStyling = false;
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(222)))), ((int)(((byte)(223)))));
            this.ultraLabel2.Appearance = appearance10;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraLabel2.Location = new System.Drawing.Point(273, 0);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(1, 192);
            this.ultraLabel2.TabIndex = 7;
            this.ultraLabel2.UseAppStyling = false;
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_Left);
            this.ultraPanel1.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_Right);
            this.ultraPanel1.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_Bottom);
            this.ultraPanel1.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_Top);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(536, 32);
            this.ultraPanel1.TabIndex = 0;
            // 
            // _ClientArea_Toolbars_Dock_Area_Left
            // 
            this._ClientArea_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._ClientArea_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ClientArea_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ClientArea_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 31);
            this._ClientArea_Toolbars_Dock_Area_Left.Name = "_ClientArea_Toolbars_Dock_Area_Left";
            this._ClientArea_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 1);
            this._ClientArea_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbMgrProps;
            // 
            // tbMgrProps
            // 
            this.tbMgrProps.DesignerFlags = 1;
            this.tbMgrProps.DockWithinContainer = this.ultraPanel1.ClientArea;
            this.tbMgrProps.LockToolbars = true;
            this.tbMgrProps.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.tbMgrProps.ShowFullMenusDelay = 500;
            this.tbMgrProps.ShowQuickCustomizeButton = false;
            ultraToolbar.DockedColumn = 0;
            ultraToolbar.DockedRow = 0;
            labelTool.InstanceProps.Width = 25;
            labelTool2.InstanceProps.Width = 11;
            ultraToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            labelTool,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            labelTool2,
            buttonTool16,
            buttonTool17});
            ultraToolbar.Text = "UltraToolbar1";
            this.tbMgrProps.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar});
            this.tbMgrProps.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.Etched;
            this.tbMgrProps.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.tbMgrProps.ToolbarSettings.PaddingLeft = 8;
            buttonTool18.SharedPropsInternal.Enabled = false;
            buttonTool19.SharedPropsInternal.Enabled = false;
            appearance11.Image = global::EvreTix.Properties.Resources.closesmall;
            buttonTool20.SharedProps.AppearancesSmall.Appearance = appearance11;
            buttonTool20.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.SmallImageOnlyWhenCurrentlyInMenu;
            appearance12.TextHAlignAsString = "Left";
            labelTool3.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            appearance13.TextHAlignAsString = "Left";
            labelTool3.SharedProps.AppearancesSmall.Appearance = appearance13;
            buttonTool21.SharedPropsInternal.Caption = "Виконано";
            buttonTool21.SharedPropsInternal.ToolTipText = "Виконано";
            buttonTool21.SharedPropsInternal.Visible = false;
            buttonTool22.SharedPropsInternal.Caption = "Перевірка підписів";
            buttonTool22.SharedPropsInternal.Enabled = false;
            buttonTool23.SharedPropsInternal.Caption = "Повторна відправка квитанцій";
            buttonTool23.SharedPropsInternal.Enabled = false;
            buttonTool23.SharedPropsInternal.Visible = false;
            appearance14.Image = global::EvreTix.Properties.Resources.linked;
            buttonTool24.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            appearance15.Image = global::EvreTix.Properties.Resources.linked;
            buttonTool24.SharedProps.AppearancesSmall.Appearance = appearance15;
            buttonTool24.SharedPropsInternal.Caption = "Показати вкладку «Зв\'язані документи»";
            buttonTool24.SharedPropsInternal.Visible = false;
            appearance16.Image = global::EvreTix.Properties.Resources.linked_break2;
            buttonTool25.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
            appearance17.Image = global::EvreTix.Properties.Resources.linked_break2;
            buttonTool25.SharedProps.AppearancesSmall.Appearance = appearance17;
            buttonTool25.SharedPropsInternal.Caption = "Розгрупувати";
            buttonTool25.SharedPropsInternal.Visible = false;
            appearance18.Image = global::EvreTix.Properties.Resources.linked_setStruct;
            buttonTool26.SharedPropsInternal.AppearancesLarge.Appearance = appearance18;
            appearance19.Image = global::EvreTix.Properties.Resources.linked_setStruct;
            buttonTool26.SharedProps.AppearancesSmall.Appearance = appearance19;
            buttonTool26.SharedPropsInternal.Caption = "Визначити головний документ";
            buttonTool26.SharedPropsInternal.Visible = false;
            appearance20.Image = global::EvreTix.Properties.Resources.linked_deleteStruct;
            buttonTool27.SharedPropsInternal.AppearancesLarge.Appearance = appearance20;
            appearance21.Image = global::EvreTix.Properties.Resources.linked_deleteStruct;
            buttonTool27.SharedProps.AppearancesSmall.Appearance = appearance21;
            buttonTool27.SharedPropsInternal.Caption = "Скасувати ієрархію";
            buttonTool27.SharedPropsInternal.Visible = false;
            labelTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            labelTool4.SharedPropsInternal.Spring = true;
            appearance22.Image = global::EvreTix.Properties.Resources.linked_break2;
            buttonTool28.SharedProps.AppearancesSmall.Appearance = appearance22;
            buttonTool28.SharedPropsInternal.Caption = "Виключити документ з групи";
            buttonTool28.SharedPropsInternal.Visible = false;
            appearance23.Image = global::EvreTix.Properties.Resources.clip;
            buttonTool29.SharedProps.AppearancesSmall.Appearance = appearance23;
            buttonTool29.SharedPropsInternal.Caption = "Додати вкладення";
            appearance24.Image = global::EvreTix.Properties.Resources.down;
            buttonTool30.SharedProps.AppearancesSmall.Appearance = appearance24;
            buttonTool30.SharedPropsInternal.Caption = "Вниз";
            buttonTool30.SharedPropsInternal.Enabled = false;
            appearance25.Image = global::EvreTix.Properties.Resources.up;
            buttonTool31.SharedProps.AppearancesSmall.Appearance = appearance25;
            buttonTool31.SharedPropsInternal.Caption = "Вверх";
            buttonTool31.SharedPropsInternal.Enabled = false;
            buttonTool32.SharedPropsInternal.Caption = "Додати";
            buttonTool33.SharedPropsInternal.Caption = "Редагувати";
            buttonTool33.SharedPropsInternal.Enabled = false;
            buttonTool34.SharedPropsInternal.Caption = "Видалити";
            buttonTool34.SharedPropsInternal.Enabled = false;
            this.tbMgrProps.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool18,
            buttonTool19,
            buttonTool20,
            labelTool3,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            labelTool4,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            buttonTool33,
            buttonTool34});
            this.tbMgrProps.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbMgrProps_ToolClick);
            // 
            // _ClientArea_Toolbars_Dock_Area_Right
            // 
            this._ClientArea_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._ClientArea_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ClientArea_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ClientArea_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(536, 31);
            this._ClientArea_Toolbars_Dock_Area_Right.Name = "_ClientArea_Toolbars_Dock_Area_Right";
            this._ClientArea_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 1);
            this._ClientArea_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbMgrProps;
            // 
            // _ClientArea_Toolbars_Dock_Area_Bottom
            // 
            this._ClientArea_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._ClientArea_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ClientArea_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ClientArea_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 32);
            this._ClientArea_Toolbars_Dock_Area_Bottom.Name = "_ClientArea_Toolbars_Dock_Area_Bottom";
            this._ClientArea_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(536, 0);
            this._ClientArea_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbMgrProps;
            // 
            // _ClientArea_Toolbars_Dock_Area_Top
            // 
            this._ClientArea_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._ClientArea_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ClientArea_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ClientArea_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ClientArea_Toolbars_Dock_Area_Top.Name = "_ClientArea_Toolbars_Dock_Area_Top";
            this._ClientArea_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(536, 31);
            this._ClientArea_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbMgrProps;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(536, 224);
            // 
            // tcProps
            // 
            appearance26.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tcProps.Appearance = appearance26;
            this.tcProps.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcProps.Controls.Add(this.ultraTabPageControl3);
            this.tcProps.Controls.Add(this.ultraTabPageControl1);
            this.tcProps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcProps.Location = new System.Drawing.Point(0, 0);
            this.tcProps.Name = "tcProps";
            this.tcProps.ScrollButtonTypes = Infragistics.Win.UltraWinTabs.ScrollButtonTypes.LeftRightButtons;
            this.tcProps.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.ultraPanel1});
            this.tcProps.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tcProps.Size = new System.Drawing.Size(540, 250);
            this.tcProps.SpaceAfterTabs = new Infragistics.Win.DefaultableInteger(80);
            this.tcProps.SpaceBeforeTabs = new Infragistics.Win.DefaultableInteger(0);
            appearance27.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tcProps.TabHeaderAreaAppearance = appearance27;
            this.tcProps.TabIndex = 1;
            this.tcProps.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab.Key = "actions";
            ultraTab.TabPage = this.ultraTabPageControl1;
            ultraTab.Text = "Наступні дії";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Властивості";
            ultraTab2.Visible = false;
            this.tcProps.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab,
            ultraTab2});
            this.tcProps.ActiveTabChanging += new Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventHandler(this.tcProps_ActiveTabChanging);
            this.tcProps.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.tcProps_ActiveTabChanged);
            this.tcProps.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tcProps_SelectedTabChanged);
            this.tcProps.SizeChanged += new System.EventHandler(this.tcProps_SizeChanged);
            this.tcProps.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tcProps_KeyDown);
            this.tcProps.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tcProps_MouseClick);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(536, 0);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Controls.Add(this.ultraPanel1);
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(536, 224);
            // 
            // ClientArea_Fill_Panel
            // 
            this.ClientArea_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ClientArea_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClientArea_Fill_Panel.Location = new System.Drawing.Point(0, 31);
            this.ClientArea_Fill_Panel.Name = "ClientArea_Fill_Panel";
            this.ClientArea_Fill_Panel.Size = new System.Drawing.Size(536, 1);
            this.ClientArea_Fill_Panel.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tcProps);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(540, 250);
            this.panel1.TabIndex = 18;
            // 
            // tmBlink
            // 
            this.tmBlink.Tick += new System.EventHandler(this.tmBlink_Tick);
            // 
            // UCPropsTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UCPropsTab";
            this.Size = new System.Drawing.Size(540, 250);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.tableLayout.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbMgrProps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcProps)).EndInit();
            this.tcProps.ResumeLayout(false);
            this.ultraTabSharedControlsPage2.ResumeLayout(false);
            this.ClientArea_Fill_Panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
