/*
 * Custom tree painting and small data records for the monitor control's filter panel. Two draw
 * filters take over painting of a node's selectable area when that node has its own appearance
 * with a non-empty fore color. They fill the back color, draw the text in that color, then draw
 * the borders and, for the active node, the focus rectangle. The partner variant reads a
 * FilterPtnData from the Tag of level-1 nodes and draws its code and name as two aligned columns.
 */
using System.CodeDom.Compiler;
using System.ComponentModel.Design;
using System.Data.SqlClient;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Common.UI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MELVILIA.Config;
using MELVILIA.Document;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Newtonsoft.Json;
using ZvitClientInterface;
using ZvitClientInterface.Controls;
using ZvitDocFlowGUI.Rst.V2;
using ZvitDocFlowInterface;
using ZvitDocFlowInterface.Rst;
using ZvitDocFlowInterface.Rst.V2;
using EvreTix;
using EvreTix.Doc;
using ZvitInterface.RTFDoc;
using ZvitShared;

namespace ZvitDocFlowGUI.Rst;
public partial class UCDFMon : UserControl, ITabUserControl, ITabUserControl4, ITabUserControl2, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab
{
	private class TreeDrawFilter : IUIElementDrawFilter
	{
		public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
		{
			// Only nodes whose override sets a non-empty fore color are handled; returning false
			// below leaves every other element to the tree's normal painting.
			if (drawParams.Element is NodeSelectableAreaUIElement nodeSelectableAreaUIElement && nodeSelectableAreaUIElement.Node.Override.HasNodeAppearance && !nodeSelectableAreaUIElement.Node.Override.NodeAppearance.ForeColor.IsEmpty)
			{
				// DrawString takes a RectangleF, so the integer element rectangle is copied to
				// float form.
				RectangleF layoutRectangle = new RectangleF(nodeSelectableAreaUIElement.Rect.Left, nodeSelectableAreaUIElement.Rect.Top, nodeSelectableAreaUIElement.Rect.Width, nodeSelectableAreaUIElement.Rect.Height);
				drawParams.DrawBackColor(nodeSelectableAreaUIElement.Rect);
				using (SolidBrush brush = new SolidBrush(nodeSelectableAreaUIElement.Node.Override.NodeAppearance.ForeColor))
				{
					drawParams.Graphics.DrawString(nodeSelectableAreaUIElement.Node.Text, drawParams.Font, brush, layoutRectangle);
				}
				drawParams.DrawBorders();
				if (nodeSelectableAreaUIElement.Node.IsActive)
				{
					drawParams.DrawFocusRectangle();
				}
				// Returning true reports the phase as handled, so the tree's own drawing for it is
				// skipped in favour of the painting above.
				return true;
			}
			return false;
		}

		public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
		{
			// The filter asks to be called only in the BeforeDrawFocus phase, which is where
			// DrawElement does its painting.
			return DrawPhase.BeforeDrawFocus;
		}
	}

	private class PtnTreeDrawFilter : IUIElementDrawFilter
	{
		public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
		{
			if (drawParams.Element is NodeSelectableAreaUIElement nodeSelectableAreaUIElement && nodeSelectableAreaUIElement.Node.Override.HasNodeAppearance && !nodeSelectableAreaUIElement.Node.Override.NodeAppearance.ForeColor.IsEmpty)
			{
				RectangleF layoutRectangle = new RectangleF(nodeSelectableAreaUIElement.Rect.Left, nodeSelectableAreaUIElement.Rect.Top, nodeSelectableAreaUIElement.Rect.Width, nodeSelectableAreaUIElement.Rect.Height);
				drawParams.DrawBackColor(nodeSelectableAreaUIElement.Rect);
				using (SolidBrush brush = new SolidBrush(nodeSelectableAreaUIElement.Node.Override.NodeAppearance.ForeColor))
				{
					// Nodes without a FilterPtnData tag, or not at level 1, keep plain
					// single-string text.
					if (!(nodeSelectableAreaUIElement.Node.Tag is FilterPtnData filterPtnData) || nodeSelectableAreaUIElement.Node.Level != 1)
					{
						drawParams.Graphics.DrawString(nodeSelectableAreaUIElement.Node.Text, drawParams.Font, brush, layoutRectangle);
					}
					else
					{
						drawParams.Graphics.DrawString(filterPtnData.Edrpou, drawParams.Font, brush, layoutRectangle);
						// The name column starts at a fixed offset equal to the width of eleven
						// zeros in the current font, so names line up across rows whatever the
						// code length; if that string measures 77 px, every name starts 77 px
						// right of the element's left edge.
						SizeF sizeF = drawParams.Graphics.MeasureString("00000000000", drawParams.Font);
						layoutRectangle.X += sizeF.Width;
						drawParams.Graphics.DrawString(filterPtnData.Name, drawParams.Font, brush, layoutRectangle);
					}
				}
				drawParams.DrawBorders();
				if (nodeSelectableAreaUIElement.Node.IsActive)
				{
					drawParams.DrawFocusRectangle();
				}
				return true;
			}
			return false;
		}

		public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
		{
			return DrawPhase.BeforeDrawFocus;
		}
	}

	private class FilterOperData
	{
		public int Route;

		public int? XchgCode;

		public int? DocType;

		public int? RIStatus;

		public int Cnt;

		public FilterOperData(int route, int? xchgCode, int? docType, int? riStatus, int cnt)
		{
			Route = route;
			XchgCode = xchgCode;
			DocType = docType;
			RIStatus = riStatus;
			Cnt = cnt;
		}
	}

	/// <summary>
	/// PtnTreeDrawFilter reads Edrpou and Name from this record when it sits on a level-1 node's
	/// Tag.
	/// </summary>
	private class FilterPtnData
	{
		public int Route;

		public string Edrpou;

		public string Name;

		public int? DocType;

		public int Cnt;

		public FilterPtnData(int route, int? docType, string edrpou, string name, int cnt)
		{
			Route = route;
			DocType = docType;
			Edrpou = edrpou;
			Name = name;
			Cnt = cnt;
		}
	}

	private class FilterCmplData
	{
		public string Edrpou;

		public string Name;

		public FilterCmplData(string edrpou, string name)
		{
			Edrpou = edrpou;
			Name = name;
		}
	}

	private enum FilterView
	{
		Oper,
		Partner,
		Cmpl
	}

	private static readonly string DPA_EDRPOU = "19355711";

	/// <summary>
	/// Static, so one value is shared by every UCDFMon instance rather than held per control.
	/// </summary>
	private static long _IdOrg;
}
