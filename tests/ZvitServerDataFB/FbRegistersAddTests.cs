using System.Linq;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using static Tests.ZvitServerDataFB.FbServerMenuTests;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// The adds of the registers of documents (ТТН, РРО/ПРРО) on Firebird: the organisation chosen in the main window, read
    /// from the application server through its TCP channel as the station reads it, gives the kind of the forms the adds
    /// make (J of a legal entity, F of a person).
    /// </summary>
    public class FbRegistersAddTests
    {
        private const long Firm = 900000741;

        /// <summary>
        /// The organisation made a legal entity (ORG.JUR, as the organisations' view reads it) is the current legal entity:
        /// the waybills' add asks J12041, not the person's F12041; one without JUR is a person, a sole proprietor by its INDFOP.
        /// </summary>
        [Fact]
        public void TheChosenOrganisationIsALegalEntityByItsJurOnFirebird()
        {
            Fb("DELETE FROM ORG WHERE CODE IN (@firm, @firm + 1)", "firm", Firm);
            Fb("INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME, JUR) VALUES (@firm, '12345678', 'Юрособа', 'ТОВ Юрособа', 1)", "firm", Firm);
            Fb("INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME, INDFOP) VALUES (@firm + 1, '1234567890', 'Фізособа', 'ФОП Фізособа', 1)", "firm", Firm);
            long current = Globals.CurrentFirm, resolved = Globals.CurrentFirmResolved;
            string edrpou = Globals.CurrentFirmEDRPOU, dept = Globals.CurrentFirmDept, name = Globals.CurrentFirmName;
            bool jur = Globals.IsCurrFirmJur, fop = Globals.IsIndFOP;
            try
            {
                Served<IOrg>("Org", org =>
                {
                    using (var services = new FakeServices())
                    {
                        services.Add<IOrg>((method, args) =>
                        {
                            try { return typeof(IOrg).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(org, args); }
                            catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
                        });
                        Globals.LoadOrgParams(Firm);
                        Assert.True(Globals.IsCurrFirmJur);
                        Assert.False(Globals.IsIndFOP);
                        Globals.LoadOrgParams(Firm + 1);
                        Assert.False(Globals.IsCurrFirmJur);
                        // the person a sole proprietor (ORG.INDFOP, the card's flag): the contributions' forms of a FOP
                        Assert.True(Globals.IsIndFOP);
                    }
                });
            }
            finally
            {
                Globals.CurrentFirm = current;
                Globals.CurrentFirmResolved = resolved;
                Globals.CurrentFirmEDRPOU = edrpou;
                Globals.CurrentFirmDept = dept;
                Globals.CurrentFirmName = name;
                Globals.IsCurrFirmJur = jur;
                Globals.IsIndFOP = fop;
                Fb("DELETE FROM ORG WHERE CODE IN (@firm, @firm + 1)", "firm", Firm);
            }
        }
    }
}
