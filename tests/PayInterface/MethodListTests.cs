/*
 * Checks which methods MethodList.GetVOMethods returns for a group of kinds of pay, with and
 * without its flag for dependent methods.
 */
using PayInterface.Envr;
using Xunit;

namespace Tests.PayInterface
{
    public class MethodListTests
    {
        [Fact]
        public void AGroupTakesItsMethodAndTheMethodsThatDependOnItOnly()
        {
            var methods = new MethodList();
            methods.AddItem(1, (short)VO_NUM.LIC, "Лікарняний", 1, 0, "", "", "");
            methods.AddItem(2, 900, "Лікарняний фірми", 1, 1, "", "", "");
            methods.AddItem(3, 901, "Оклад", 1, 0, "", "", "");

            Assert.Equal(new[] { 1 }, methods.GetVOMethods(VO_NUM.LIC, false));
            // Method 2 differs from method 1 in its number and its fifth argument, and it joins
            // the result only when the flag is true.
            Assert.Equal(new[] { 1, 2 }, methods.GetVOMethods(VO_NUM.LIC, true));
            // A group that has no method of its own takes none.
            Assert.Empty(methods.GetVOMethods(VO_NUM.CodeAvans));
        }
    }
}
