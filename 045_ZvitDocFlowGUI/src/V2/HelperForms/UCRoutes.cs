/*
 * A filter panel with two option sets, one for direction and one for processing state. DataBind
 * fills their items according to RstType, and it must run before the restore, condition and
 * AllowedRoute members, since they search those items. The chosen values are saved as strings
 * under the ROUTE and STATE keys and turned into Condition lists for the base class. Each value
 * change calls ViewUpdated. UOSCreationFilter moves chosen option buttons to a fixed left offset
 * while they are drawn.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using ZvitInterface;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;

using ZvitDocFlowInterface;

using ZvitClientInterface;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public class UCRoutes : UCSettingsBase
	{
		/// <summary>
		/// The setter acts only for Incoming and Outgoing, so Unknown leaves the route list as
		/// DataBind built it.
		/// </summary>
		private RTFDocRoute _AllowedRoute = RTFDocRoute.Unknown;
		
		private const string SETK_ROUTE = "ROUTE";
		private const string SETK_STATE = "STATE";

		private IContainer components;
		private UltraLabel lblCpt;
		private UltraOptionSet uosRoutes;
		private UltraPanel ultraPanel1;
		private UltraPanel ultraPanel2;
		private UltraLabel lblCptStan;
		private UltraOptionSet uosStates;
		private UltraPanel ultraPanel3;

		public UCRoutes()
		{
			InitializeComponent();
		}

		public override void DataBind()
		{
			uosRoutes.Items.Clear();
			// -15 is the "all" value. PrepareOwnConditions adds no ROUTE condition for it, and
			// Route maps it to Unknown.
			uosRoutes.Items.Add(-15, "Всі");
			if (RstType == GalsaRixTypes.rtEmailAccount)
			{
				uosRoutes.Items.Add(1, "Вхідний");
				uosRoutes.Items.Add(2, "Вихідний");
			}
			else
			{
				uosRoutes.Items.Add(1, "Отриманий");
				uosRoutes.Items.Add(2, "Виданий");
			}

			// Draws the buttons for values 1 and 2 at the fixed offset set in UOSCreationFilter.
			uosRoutes.CreationFilter = new UOSCreationFilter(1, 2);
			uosRoutes.ValueChanged += valueChanged;

			// The three listed types get a shorter state list with no RSTSTT values, and a control
			// height of 90 instead of 115.
			if (RstType != GalsaRixTypes.rtDocFlowStatTypes
				&& RstType != GalsaRixTypes.rtDocFlowServ
				&& RstType != GalsaRixTypes.rtEmailAccount)
			{
				uosStates.Items.Clear();
				uosStates.Items.Add(-15, "Всі");
				uosStates.Items.Add(4, "На опрацюванні");
				uosStates.Items.Add(3, "Архів");
				uosStates.Items.Add(-1, "Корзина");
				uosStates.CreationFilter = new UOSCreationFilter(3, 4);
				uosStates.ValueChanged += valueChanged;
				Height = DPIUtil.RD(115);
			}
			else
			{
				uosStates.Items.Clear();
				// In this list, -15 means "in processing", so it adds no RSTSTT condition; only -1
				// adds a trash filter.
				uosStates.Items.Add(-15, "На опрацюванні");
				if (RstType != GalsaRixTypes.rtDocFlowServ)
				{
					uosStates.Items.Add(-1, "Корзина");
				}
				uosStates.ValueChanged += valueChanged;
				Height = DPIUtil.RD(90);
			}
		}

		private void valueChanged (object sender, EventArgs e)
		{
			ViewUpdated();
		}

		public override void SaveOwnPartOfConditions(Dictionary<string, string> cfg)
		{
			if (uosRoutes.Value != null)
			{
				AddParam(cfg, SETK_ROUTE, uosRoutes.Value.ToString());
			}
			if (uosStates.Value != null)
			{
				AddParam(cfg, SETK_STATE, uosStates.Value.ToString());
			}
		}

		public override void RestoreOwnPartOfConditions(Dictionary<string, string> cfg)
		{
			// int.MinValue matches no item, so a missing key falls through to the index-0 fallback
			// below. A saved value that isn't numeric makes int.Parse throw.
			int routeInt = int.MinValue;
			int stateInt = int.MinValue;

			string tempParam = GetParam(cfg, SETK_ROUTE);
			if (!string.IsNullOrEmpty(tempParam))
			{
				routeInt = int.Parse(tempParam);
			}
			tempParam = GetParam(cfg, SETK_STATE);
			if (!string.IsNullOrEmpty(tempParam))
			{
				stateInt = int.Parse(tempParam);
			}

			foreach (ValueListItem itm in uosRoutes.Items)
			{
				if ((Convert.ToInt32(itm.DataValue) == routeInt))
				{
					uosRoutes.CheckedItem = itm;
					break;
				}
			}

			foreach (ValueListItem itm in uosStates.Items)
			{
				if ((Convert.ToInt32(itm.DataValue) == stateInt))
				{
					uosStates.CheckedItem = itm;
					break;
				}
			}

			if (uosRoutes.CheckedIndex < 0)
			{
				uosRoutes.CheckedIndex = 0;
			}
			if (uosStates.CheckedIndex < 0)
			{
				uosStates.CheckedIndex = 0;
			}
		}

		protected override List<Condition> PrepareOwnConditions()
		{
			var lst = new List<Condition>();

			// Convert.ToInt16 turns a null value into 0, which is not -15, so a null route adds
			// ROUTE = 0.
			if (Convert.ToInt16(uosRoutes.Value) != -15)
			{
				int val = Convert.ToInt16(uosRoutes.Value);
				lst.Add(new Condition { DataType = typeof(int), Name = SETK_ROUTE, Type = ConditionType.Eq, Value = val });
			}

			// With -1, this condition and the final INTRASH condition both carry 1.
			if (Convert.ToInt16(uosStates.Value) == -1)
			{
				lst.Add(new Condition { DataType = typeof(int), Name = "INTRASH", Type = ConditionType.Eq, Value = 1 });
			}
			else if (Convert.ToInt16(uosStates.Value) != -15)
			{
				int val = Convert.ToInt16(uosStates.Value);
				lst.Add(new Condition { DataType = typeof(int), Name = "RSTSTT", Type = ConditionType.Eq, Value = val });
			}

			// Added on every call: 1 only when the state is -1, otherwise 0, including when the
			// state is null.
			lst.Add(new Condition { DataType = typeof(int), Name = "INTRASH", Type = ConditionType.Eq, Value = InTrash ? 1 : 0 });

			return lst;
		}

		public RTFDocRoute AllowedRoute 
		{
			get { return _AllowedRoute; }
			set
			{
				_AllowedRoute = value;
				int index = -1;
				if (_AllowedRoute == RTFDocRoute.Incoming || _AllowedRoute == RTFDocRoute.Outgoing)
				{
					// Keeps only the allowed direction. For example, with Incoming on [-15, 1, 2],
					// the item with value 2 goes, then -15 goes, leaving [1] checked at index 0.
					index = _AllowedRoute == RTFDocRoute.Incoming ? GetItemIndex(2) : GetItemIndex(1);
					if (index > -1)
					{
						uosRoutes.Items.Remove(index);
						if (uosRoutes.CheckedIndex == index)
						{
							uosRoutes.CheckedIndex = 0;
						}
					}
					if (GetItemIndex(-15) > -1)
					{
						uosRoutes.Items.Remove(GetItemIndex(-15));
					}
					uosRoutes.CheckedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Compares through ToString, so a boxed int and an equal string match. Searches only
		/// uosRoutes and returns -1 when no item matches.
		/// </summary>
		private int GetItemIndex(object dataVal)
		{
			int index = 0;
			foreach (ValueListItem item in uosRoutes.Items)
			{
				if (item.DataValue.ToString() == dataVal.ToString())
				{
					return index;
				}
				index++;
			}
			return -1;
		}

		private void uceSprSelect_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete or Backspace clears the route value; any other key calls Execute.
			if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
			{
				uosRoutes.Value = null;
				return;
			}
			Execute();
		}

		public override string Caption { get { return lblCpt.Text; } set { lblCpt.Text = value; } }
		/// <summary>
		/// A null state makes InTrash, IsInprocMode and IsArchiveMode all false.
		/// </summary>
		public bool InTrash { get { return uosStates.Value != null ? Convert.ToInt32(uosStates.Value) == -1 : false; } }
		public bool IsInprocMode { get { return uosStates.Value != null ? Convert.ToInt32(uosStates.Value) == 4 : false; } }
		public bool IsArchiveMode { get { return uosStates.Value != null ? Convert.ToInt32(uosStates.Value) == 3 : false; } }
		public RTFDocRoute Route 
		{
			get 
			{
				// A null value converts to 0. Values 1 and 2 are cast straight to RTFDocRoute, so
				// the option values must match that enum's numbering.
				int val = Convert.ToInt32(uosRoutes.Value);
				if (val == -15)
				{
					return RTFDocRoute.Unknown;
				}
				return (RTFDocRoute)val;
			}
		}

		public override void Clear()
		{
			// After DataBind, item 0 is -15 in both lists, so this resets to "all" or "in
			// processing".
			if (uosRoutes.Items.Count > 0)
			{
				uosRoutes.Value = uosRoutes.Items[0].DataValue;
			}
			if (uosStates.Items.Count > 0)
			{
				uosStates.Value = uosStates.Items[0].DataValue;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			ValueListItem valueListItem1 = new ValueListItem();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			ValueListItem valueListItem2 = new ValueListItem();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.lblCpt = new UltraLabel();
			this.uosRoutes = new UltraOptionSet();
			this.ultraPanel1 = new UltraPanel();
			this.ultraPanel2 = new UltraPanel();
			this.uosStates = new UltraOptionSet();
			this.lblCptStan = new UltraLabel();
			this.ultraPanel3 = new UltraPanel();
			((ISupportInitialize)(this.uosRoutes)).BeginInit();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			this.ultraPanel2.ClientArea.SuspendLayout();
			this.ultraPanel2.SuspendLayout();
			((ISupportInitialize)(this.uosStates)).BeginInit();
			this.ultraPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblCpt
			// 
			appearance1.BackColor = System.Drawing.Color.Transparent;
			appearance1.FontData.SizeInPoints = 7.5F;
			appearance1.TextVAlignAsString = "Middle";
			this.lblCpt.Appearance = appearance1;
			this.lblCpt.Dock = DockStyle.Top;
			this.lblCpt.Location = new System.Drawing.Point(0, 0);
			this.lblCpt.Name = "lblCpt";
			this.lblCpt.Size = new System.Drawing.Size(100, 19);
			this.lblCpt.TabIndex = 0;
			this.lblCpt.Text = "Напрямок:";
			// 
			// uosRoutes
			// 
			appearance2.BorderColor = System.Drawing.Color.FromArgb(211, 220, 230);
			appearance2.FontData.SizeInPoints = 7.5F;
			this.uosRoutes.Appearance = appearance2;
			this.uosRoutes.BorderStyle = UIElementBorderStyle.Rounded4;
			this.uosRoutes.Dock = DockStyle.Fill;
			valueListItem1.DataValue = "Default Item";
			valueListItem1.DisplayText = "Default Item";
			this.uosRoutes.Items.AddRange(new ValueListItem[] { valueListItem1 });
			this.uosRoutes.ItemSpacingHorizontal = 100;
			this.uosRoutes.ItemSpacingVertical = 5;
			this.uosRoutes.Location = new System.Drawing.Point(0, 19);
			this.uosRoutes.Name = "uosRoutes";
			this.uosRoutes.Size = new System.Drawing.Size(100, 26);
			this.uosRoutes.TabIndex = 1;
			// 
			// ultraPanel1
			// 
			this.ultraPanel1.BorderStyle = UIElementBorderStyle.None;
			this.ultraPanel1.ClientArea.Controls.Add(this.uosRoutes);
			this.ultraPanel1.ClientArea.Controls.Add(this.lblCpt);
			this.ultraPanel1.Dock = DockStyle.Left;
			this.ultraPanel1.Location = new System.Drawing.Point(136, 0);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(100, 45);
			this.ultraPanel1.TabIndex = 3;
			// 
			// ultraPanel2
			// 
			this.ultraPanel2.BorderStyle = UIElementBorderStyle.None;
			this.ultraPanel2.ClientArea.Controls.Add(this.uosStates);
			this.ultraPanel2.ClientArea.Controls.Add(this.lblCptStan);
			this.ultraPanel2.Dock = DockStyle.Left;
			this.ultraPanel2.Location = new System.Drawing.Point(2, 0);
			this.ultraPanel2.Name = "ultraPanel2";
			this.ultraPanel2.Size = new System.Drawing.Size(132, 45);
			this.ultraPanel2.TabIndex = 4;
			// 
			// uosStates
			// 
			appearance3.BorderColor = System.Drawing.Color.FromArgb(211, 220, 230);
			appearance3.FontData.SizeInPoints = 7.5F;
			this.uosStates.Appearance = appearance3;
			this.uosStates.BorderStyle = UIElementBorderStyle.Rounded4;
			this.uosStates.Dock = DockStyle.Fill;
			valueListItem2.DataValue = "Default Item";
			valueListItem2.DisplayText = "Default Item";
			this.uosStates.Items.AddRange(new ValueListItem[] { valueListItem2 });
			this.uosStates.ItemSpacingHorizontal = 100;
			this.uosStates.ItemSpacingVertical = 5;
			this.uosStates.Location = new System.Drawing.Point(0, 19);
			this.uosStates.Name = "uosStates";
			this.uosStates.Size = new System.Drawing.Size(132, 26);
			this.uosStates.TabIndex = 1;
			// 
			// lblCptStan
			// 
			appearance4.BackColor = System.Drawing.Color.Transparent;
			appearance4.FontData.SizeInPoints = 7.5F;
			appearance4.TextVAlignAsString = "Middle";
			this.lblCptStan.Appearance = appearance4;
			this.lblCptStan.Dock = DockStyle.Top;
			this.lblCptStan.Location = new System.Drawing.Point(0, 0);
			this.lblCptStan.Name = "lblCptStan";
			this.lblCptStan.Size = new System.Drawing.Size(132, 19);
			this.lblCptStan.TabIndex = 0;
			this.lblCptStan.Text = "Стан обробки:";
			// 
			// ultraPanel3
			// 
			this.ultraPanel3.Dock = DockStyle.Left;
			this.ultraPanel3.Location = new System.Drawing.Point(134, 0);
			this.ultraPanel3.Margin = new Padding(0);
			this.ultraPanel3.Name = "ultraPanel3";
			this.ultraPanel3.Size = new System.Drawing.Size(2, 45);
			this.ultraPanel3.TabIndex = 2;
			// 
			// UCRoutes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.ultraPanel1);
			this.Controls.Add(this.ultraPanel3);
			this.Controls.Add(this.ultraPanel2);
			this.Name = "UCRoutes";
			this.Padding = new Padding(2, 0, 2, 0);
			this.Size = new System.Drawing.Size(252, 45);
			((ISupportInitialize)(this.uosRoutes)).EndInit();
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ResumeLayout(false);
			this.ultraPanel2.ClientArea.ResumeLayout(false);
			this.ultraPanel2.ResumeLayout(false);
			((ISupportInitialize)(this.uosStates)).EndInit();
			this.ultraPanel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}

	public class UOSCreationFilter : IUIElementCreationFilter
	{
		private const int ITEM_STEP = 4;
		private int[] _ShiftedItems;

		public UOSCreationFilter(params int[] shiftedItems)
		{
			_ShiftedItems = shiftedItems;
		}

		public void AfterCreateChildElements(UIElement parent)
		{
		}

		/// <summary>
		/// Acts only on option-button elements whose item value is in the shifted list, setting
		/// their X to 7. Returning false lets the default child elements still be created.
		/// </summary>
		public bool BeforeCreateChildElements(UIElement parent)
		{
			if (parent is OptionSetOptionButtonUIElement)
			{
				ValueListItem itm = parent.GetContext() as ValueListItem;
				if (itm != null && _ShiftedItems != null && Array.IndexOf(_ShiftedItems, Convert.ToInt32(itm.DataValue)) >= 0)
				{
					System.Drawing.Rectangle rct = parent.Rect;
					rct.X = 7;
					parent.Rect = rct;
				}
			}
			return false;
		}
	}
}
