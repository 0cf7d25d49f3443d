/*
 * Checks that conditions are found by name regardless of case, are dropped by Remove, and are
 * shared by reference with a collection copied from them.
 */
using Xunit;
using ZvitInterface.RstCommon;

namespace Tests.ZvitInterface
{
	public class ConditionsCollectionTests
	{
		[Fact]
		public void ConditionIsFoundByNameUntilItIsRemoved()
		{
			ConditionsCollection conditions = new ConditionsCollection();
			conditions.Add(new Condition { Name = "SENDSTT", Value = 3 });
			conditions.Add(new Condition { Name = "STORAGEACCESS", Value = 1 });
			conditions.Renew();

			// The lookup ignores case, so "sendstt" finds SENDSTT, and a name that is not held
			// gives null.
			Assert.Equal(3, conditions["sendstt"].Value);
			Assert.Null(conditions["PERDATE"]);

			Assert.True(conditions.Remove("SENDSTT"));
			conditions.Renew();
			Assert.Null(conditions["SENDSTT"]);
			Assert.Single(conditions);

			ConditionsCollection copy = new ConditionsCollection(conditions);
			Assert.Same(conditions["STORAGEACCESS"], copy["STORAGEACCESS"]);
		}
	}
}
