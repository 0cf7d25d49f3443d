/*
 * Checks the filter that maps the autonumbering grid's numeric ENABLED values to check states.
 * Positive numbers read as checked, and zero, negative and DBNull as unchecked; checked and
 * unchecked write back 1 and 0.
 */
using System;
using Infragistics.Win;
using Xunit;

namespace Tests.EvreTix
{
	/// <summary>
	/// The company card's autonumbering grid shows its ENABLED numbers as check boxes through this filter.
	/// </summary>
	public class NumBoolDataFilterTests
	{
		private static IEditorDataFilter NewFilter()
		{
			Type type = typeof(global::EvreTix.ITabUserControl).Assembly.GetType("EvreTix.NumBoolDataFilter", true);
			// The type is looked up by name and created with nonPublic true, so it is built even
			// if its constructor is not public.
			return (IEditorDataFilter)Activator.CreateInstance(type, true);
		}

		private static object Convert(IEditorDataFilter filter, ConversionDirection direction, object value)
		{
			return filter.Convert(new EditorDataFilterConvertArgs(null, direction, value, typeof(object)));
		}

		[Fact]
		public void NumbersBecomeCheckStatesAndBack()
		{
			IEditorDataFilter filter = NewFilter();
			Assert.Equal(true, Convert(filter, ConversionDirection.OwnerToEditor, 3));
			Assert.Equal(false, Convert(filter, ConversionDirection.OwnerToEditor, 0));
			Assert.Equal(false, Convert(filter, ConversionDirection.OwnerToEditor, -1));
			Assert.Equal(false, Convert(filter, ConversionDirection.OwnerToEditor, DBNull.Value));
			Assert.Equal(1, Convert(filter, ConversionDirection.EditorToOwner, true));
			Assert.Equal(0, Convert(filter, ConversionDirection.EditorToOwner, false));
		}
	}
}
