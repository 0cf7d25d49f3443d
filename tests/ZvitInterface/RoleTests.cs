/*
 * Checks that cloning a Role copies its subsystem settings and blanks deeply enough for an edited
 * clone to differ from the saved role, and that settings of one kind are picked in their stored
 * order.
 */
using System.Linq;
using Xunit;
using ZvitInterface;
using ZvitInterface.Adm;

namespace Tests.ZvitInterface
{
	public class RoleTests
	{
		[Fact]
		public void EditedCloneOfARoleIsToldFromTheSavedRole()
		{
			Role saved = new Role(7) { Name = "Бухгалтер" };
			saved.RoleSubSystemSettings.Add(new RoleSubSystemSettings(7, SubSystems.ADMIN) { Settings = { 1, 2 } });
			saved.Blanks.Add(new RoleBlank { RoleId = 7, Charcode = "J0100120", Groupcode = "J01", Restriction = RDRestrictionKind.Edit });

			Role edited = (Role)saved.Clone();
			// Right after cloning, the lists compare equal element by element.
			Assert.True(saved.RoleSubSystemSettings.SequenceEqual(edited.RoleSubSystemSettings));
			Assert.True(saved.Blanks.SequenceEqual(edited.Blanks));

			edited.RoleSubSystemSettings[0].Settings.Remove(2);
			// Wrapping the clone's blank in RoleBlankData and setting ReadForm turns that blank's
			// restriction to ReadOnly, as asserted below.
			new RoleBlankData(edited.Blanks[0]).ReadForm = true;

			// The saved role keeps 1 and 2, so the clone's settings list is its own.
			Assert.Equal(new[] { 1, 2 }, saved.RoleSubSystemSettings[0].Settings);
			Assert.False(saved.RoleSubSystemSettings.SequenceEqual(edited.RoleSubSystemSettings));
			Assert.Equal(RDRestrictionKind.Edit, saved.Blanks[0].Restriction);
			Assert.Equal(RDRestrictionKind.ReadOnly, edited.Blanks[0].Restriction);
		}

		[Fact]
		public void SettingsOfOneKindAreFoundInTheirOrder()
		{
			SubSystemSettingsCollection settings = new SubSystemSettingsCollection
			{
				new SubSystemSettings(1, 0, (long)SettingsType.Edition, 5, 7),
				new SubSystemSettings(1, 0, (long)SettingsType.SendDocument, 1, 7),
				new SubSystemSettings(1, 0, (long)SettingsType.Edition, 6, 8),
			};

			SubSystemSettingsCollection found = settings.GetSubSystemSettingsByParams(SettingsType.Edition);
			// Of the three entries, the two of kind Edition come back with values 5 then 6, in
			// insertion order.
			Assert.Equal(new long[] { 5, 6 }, found.Select(s => s.SettingsValue));
			Assert.Empty(settings.GetSubSystemSettingsByParams(SettingsType.DeleteDocument));
		}
	}
}
