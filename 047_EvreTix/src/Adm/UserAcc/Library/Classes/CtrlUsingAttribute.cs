/*
 * Marks a control member with the SettingsType its value is stored under. For grids and trees, the
 * optional checked and value column names choose the row flag and the stored number, and the
 * one-argument constructor leaves both empty.
 */
using System;
using ZvitInterface.Adm;

namespace EvreTix.Adm.UserAcc.Library.Classes
{
	[AttributeUsage(AttributeTargets.All)]
	public class CtrlUsingAttribute : Attribute
	{
		public CtrlUsingAttribute(SettingsType st) : this(st, string.Empty, string.Empty)
		{

		}
		
		public CtrlUsingAttribute(SettingsType st, string checkedColumnName, string valueColumnName)
		{
			SettingsType = st;
			CheckedColumnName = checkedColumnName;
			ValueColumnName = valueColumnName;
		}
		
		public SettingsType SettingsType { get; set; }
		public string CheckedColumnName { get; set; }
		public string ValueColumnName { get; set; }
	}
}
