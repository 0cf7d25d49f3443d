/*
 * Checks the enterprise wizard's first page: at load it offers the branch templates from
 * config\zrpbranch.xml and saves the first one's id as the int "branch" parameter. A stored branch
 * value given as text reads back as missing.
 */
using System;
using System.IO;
using System.Reflection;
using PayGUI.Wizards;
using PayGUI.Wizards.Init;
using Xunit;

namespace Tests.PayGUI
{
    public class InitFirm1Tests
    {
        [Fact]
        public void TheFirstPageOfTheEnterpriseWizardOffersTheBranchTemplatesAndSavesTheChosenOne()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config");
            string file = Path.Combine(dir, "zrpbranch.xml");
            // A shipped file is left alone and only the value's type is checked. Otherwise a
            // two-branch file is written and deleted afterwards, and its first id, 3, is the exact
            // value asserted.
            bool shipped = File.Exists(file);
            Directory.CreateDirectory(dir);
            if (!shipped)
                File.WriteAllText(file, "<branches><branch id=\"3\" name=\"Trade\"/><branch id=\"7\" name=\"Building\"/></branches>");
            try
            {
                using (var page = new InitFirm1(new WizardItemArgs(WizardType._INITFIRM)))
                {
                    // The page is never shown, so its private Load handler is run by hand to fill
                    // the template list.
                    typeof(InitFirm1).GetMethod("InitFirm1_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { page, EventArgs.Empty });
                    var wizardParams = new WizardParams();
                    page.SaveParams(wizardParams);

                    // The first template is chosen at load; its id is kept as the enterprise's "branch" and reads back as an int.
                    Assert.IsType<int>(wizardParams.GetParam("branch"));
                    // The same value is reachable both by name and by index 2.
                    Assert.Equal(wizardParams.GetParam("branch"), wizardParams.GetParam(2));
                    if (!shipped)
                        Assert.Equal(3, wizardParams.GetParam("branch"));
                }
            }
            finally
            {
                if (!shipped)
                    File.Delete(file);
            }
        }

        [Fact]
        public void AStoredWizardValueThatDoesNotReadAsItsTypeIsMissing()
        {
            var wizardParams = new WizardParams();
            wizardParams.SetParam(2, "branch", 2, "Trade");

            // InitFirm2.Execute skips a missing value, but casts any other to int after clearing handbooks.
            Assert.Null(wizardParams.GetParam("branch"));
            Assert.Null(wizardParams.GetParam(2));
        }
    }
}
