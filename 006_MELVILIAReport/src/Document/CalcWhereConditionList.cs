using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace MELVILIA.Report.Document
{
	/// <summary>
	/// Класс содержит условия для фильтра проведения вычислений
	/// </summary>
	public class CalcWhereConditionList:List<CalcWhereCondition>
	{
		/// <summary>
		/// Проверяет, удовлетворяют ли значения всем условиям
		/// для текущей группы калькуляций
		/// </summary>
		/// <param name="valList">значения, проверяемые по каждому условию</param>
		/// <returns>да-нет</returns>
		public bool IsMatchCondition(params object[] valList)
		{
			//проверяем каждое условие
			for(int i=0; i<Count; i++)
			{
				if(!this[i].IsMatchCondition(valList[i])) return false;
			}

			return true;
		}
	}
}
