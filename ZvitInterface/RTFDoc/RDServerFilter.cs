/*
 * Turns the register grid's filter conditions into one SQL fragment whose compared values travel
 * as named parameters. The constructor stores the conditions, the length function and the document
 * type lookup. GetFilterString then walks the conditions in order and adds each value to the
 * caller's dictionary under a name taken from its count. It joins the pieces with "and". Compare
 * and Like build each operator's text, and the text-matching operators upper-case both the column
 * and the value, so matching ignores case.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// The register's grid filter on the server: the client's conditions as an SQL condition whose values are parameters.
	/// </summary>
	[Serializable]
	public class RDServerFilter
	{
		private readonly string _LengthFunction;
		private readonly List<RDFilterCondition> _Conditions;
		private readonly List<KeyValuePair<string, int>> _DocTypeNames;

		/// <param name="lengthFunction">the database's function for a text's length; null means LENGTH</param>
		/// <param name="docTypeNames">document type names and their codes: a condition on SDOCTYPE may name the type</param>
		public RDServerFilter(string lengthFunction, List<RDFilterCondition> conditions, List<KeyValuePair<string, int>> docTypeNames)
		{
			_LengthFunction = lengthFunction ?? "LENGTH";
			_Conditions = conditions;
			_DocTypeNames = docTypeNames;
		}

		/// <summary>The conditions joined by "and", or null when there are none; their values are added to parameters.</summary>
		public string GetFilterString(Dictionary<string, object> parameters)
		{
			var sb = new StringBuilder();
			foreach (RDFilterCondition cond in _Conditions)
			{
				string column = cond.CompareName;
				object value = cond.CompareValue;
				// A type name given for SDOCTYPE is replaced by its code. If several entries share
				// the name, the last one wins, and an unknown name stays as text.
				if (column == "SDOCTYPE" && value is string typeName && _DocTypeNames != null)
					foreach (var item in _DocTypeNames)
						if (item.Key == typeName)
							value = item.Value;
				// Names follow the dictionary's size, so they stay unique when the caller already
				// holds parameters: with two present, this one is CF2.
				string prm = "CF" + parameters.Count;
				string text = null;
				switch (cond.CompareOperator)
				{
					// These two use no parameter, so nothing is added for them.
					case NaklFilterComparisionOperator.IsNull:
						text = string.Format("( {0} is null or {1}( {0} ) = 0 )", column, _LengthFunction); break;
					case NaklFilterComparisionOperator.NonNull:
						text = string.Format("( {0} is not null and {1}( {0} ) > 0 )", column, _LengthFunction); break;
					case NaklFilterComparisionOperator.Equals: text = Compare(column, " = ", prm); break;
					case NaklFilterComparisionOperator.NotEquals: text = Compare(column, " <> ", prm); break;
					case NaklFilterComparisionOperator.LessThan: text = Compare(column, " < ", prm); break;
					case NaklFilterComparisionOperator.LessThanOrEqualTo: text = Compare(column, " <= ", prm); break;
					case NaklFilterComparisionOperator.GreaterThan: text = Compare(column, " > ", prm); break;
					case NaklFilterComparisionOperator.GreaterThanOrEqualTo: text = Compare(column, " >= ", prm); break;
					case NaklFilterComparisionOperator.Contains: text = Like(column, false, prm); value = "%" + value + "%"; break;
					case NaklFilterComparisionOperator.DoesNotContain: text = Like(column, true, prm); value = "%" + value + "%"; break;
					case NaklFilterComparisionOperator.StartsWith: text = Like(column, false, prm); value = value + "%"; break;
					case NaklFilterComparisionOperator.DoesNotStartWith: text = Like(column, true, prm); value = value + "%"; break;
					case NaklFilterComparisionOperator.EndsWith: text = Like(column, false, prm); value = "%" + value; break;
					case NaklFilterComparisionOperator.DoesNotEndWith: text = Like(column, true, prm); value = "%" + value; break;
					// Each * wildcard becomes SQL's %.
					case NaklFilterComparisionOperator.Like: text = Like(column, false, prm); value = value?.ToString().Replace('*', '%'); break;
					case NaklFilterComparisionOperator.NotLike: text = Like(column, true, prm); value = value?.ToString().Replace('*', '%'); break;
				}
				// An operator without a case adds nothing.
				if (text == null)
					continue;
				if (text.Contains(":" + prm))
					parameters.Add(prm, value is string s && text.Contains("upper") ? s.ToUpper() : value);
				if (sb.Length > 0)
					sb.Append(" and ");
				sb.Append(text);
			}
			// Null, not empty, when no condition gave text.
			return sb.Length == 0 ? null : sb.ToString();
		}

		private static string Compare(string column, string op, string prm)
		{
			return column + op + ":" + prm;
		}

		private static string Like(string column, bool not, string prm)
		{
			return string.Format("upper( {0} ){1} like :{2}", column, not ? " not" : string.Empty, prm);
		}
	}
}
