using System;
using System.Collections.Generic;

namespace ZvitInterface.RstCommon
{
	/// <summary>
	/// The filter conditions of a register's query, found by their names.
	/// </summary>
	[Serializable]
	public class ConditionsCollection : List<Condition>
	{
		[NonSerialized]
		private Dictionary<string, Condition> _ByName;

		public ConditionsCollection()
		{
		}

		public ConditionsCollection(IEnumerable<Condition> conditions)
			: base(conditions ?? new Condition[0])
		{
		}

		/// <summary>The condition of that name, or null.</summary>
		public Condition this[string name]
		{
			get
			{
				if (_ByName == null)
					Renew();
				Condition condition;
				return name != null && _ByName.TryGetValue(name, out condition) && Contains(condition) ? condition : null;
			}
		}

		/// <summary>Removes the condition of that name; false where none stands.</summary>
		public bool Remove(string name)
		{
			Condition condition = this[name];
			return condition != null && Remove(condition);
		}

		/// <summary>Builds the index of the conditions by name anew, after the list has changed.</summary>
		public void Renew()
		{
			_ByName = new Dictionary<string, Condition>(StringComparer.OrdinalIgnoreCase);
			foreach (Condition condition in this)
				if (condition != null && condition.Name != null && !_ByName.ContainsKey(condition.Name))
					_ByName.Add(condition.Name, condition);
		}
	}
}
