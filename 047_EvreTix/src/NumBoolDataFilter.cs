/*
 * Converts values between an editor that shows a boolean and an owner that stores a number. Going
 * from editor to owner, true becomes 1 and false becomes 0. Going from owner to editor, DBNull,
 * zero and negative numbers become false, and any positive number becomes true.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitInterface;

using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinMaskedEdit;
using MELVILIA.Config;





namespace EvreTix
{
	internal class NumBoolDataFilter : IEditorDataFilter
	{
		public object Convert(EditorDataFilterConvertArgs conversionArgs)			
		{
			// Handled is set only for these two directions, so any other conversion gets the value
			// back unchanged and falls to the default handling.
			conversionArgs.Handled = conversionArgs.Direction == ConversionDirection.EditorToOwner || conversionArgs.Direction == ConversionDirection.OwnerToEditor;
			if (conversionArgs.Direction == ConversionDirection.EditorToOwner)
				return System.Convert.ToBoolean(conversionArgs.Value) ? (1):(0);
			if (conversionArgs.Direction == ConversionDirection.OwnerToEditor)
                return conversionArgs.Value != System.DBNull.Value && System.Convert.ToInt32(conversionArgs.Value) > 0;
			return conversionArgs.Value;
		}
	}
}
