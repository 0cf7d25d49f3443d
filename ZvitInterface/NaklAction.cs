using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>An action on one tax invoice that the server performs (INakl.PerformNaklAction): the fields to set.</summary>
	[Serializable]
	public class NaklAction
	{
		/// <summary>The kind of a field's value: the responsible person's name or tax number.</summary>
		[Serializable]
		public enum NaklActionValueType
		{
			RPNAME,
			RPID
		}

		/// <summary>A field of the document and the value to put in it.</summary>
		[Serializable]
		public class NaklActionValue
		{
			public string FieldName;
			public object FieldVal;
			public NaklActionValueType ValType;

			public NaklActionValue(string fieldName, object fieldVal, NaklActionValueType valType)
			{
				FieldName = fieldName;
				FieldVal = fieldVal;
				ValType = valType;
			}
		}

		public long CardCode;
		public NaklActionKind Actions;
		public List<NaklActionValue> Values = new List<NaklActionValue>();
	}
}
