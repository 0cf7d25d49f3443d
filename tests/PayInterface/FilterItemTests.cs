/*
 * Builds filter conditions in a FILTERFLD table, turns them with FilterItem into an expression
 * string, and checks that string by running DataTable.Select over three people.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PayData;
using PayInterface.Envr;
using Xunit;

namespace Tests.PayInterface
{
    public class FilterItemTests
    {
        [Fact]
        public void AFiltersConditionsJoinInTheirRowOrder()
        {
            var conditions = new View.FILTERFLDDataTable();
            // Each tuple is number, source column, column type, join flag and value; both TN rows
            // share number 1, TN compares by EQUALLY and SALARY by ABOVE.
            foreach (var (num, column, type, join, value) in new[] { (1, "TN", 1, 0, "1"), (1, "TN", 1, 1, "2"), (2, "SALARY", 2, 0, "5000") })
            {
                var row = conditions.NewFILTERFLDRow();
                row.NUM = num;
                row.COL_SRC = column;
                row.COL_TYPE = (short)type;
                row.COND = (short)join;
                row.OPERATION = (short)(column == "TN" ? TOperation.EQUALLY : TOperation.ABOVE);
                row.VAL = value;
                conditions.AddFILTERFLDRow(row);
            }
            var people = new DataTable();
            people.Columns.Add("TN", typeof(int));
            people.Columns.Add("SALARY", typeof(double));
            people.Rows.Add(1, 1000.0);
            people.Rows.Add(2, 9000.0);
            // Person 1 fails the salary test and person 3 fails the number test, which leaves only
            // person 2.
            people.Rows.Add(3, 9000.0);

            string filter = new FilterItem(conditions, 1, "Фільтр", 0).AsString(people, new List<int> { 0 });

            // (Тн = 1 or Тн = 2) and Оклад > 5000
            Assert.Equal(new[] { 2 }, people.Select(filter).Select(r => (int)r["TN"]));
        }
    }
}
