namespace EvreTix.TELDANEX.Contribution
{
	/// <summary>
	/// The form codes of the contribution report's tables of persons in the version of 01.2016, each named by its code:
	/// the forms of a physical person, and those ending in J, of an organisation (which the report takes for a firm that
	/// is a legal entity), numbered after the physical persons' forms in the order the report lists them.
	/// </summary>
	public enum ContibutionFormCode2016
	{
		Person8008 = 8008,
		Person8009 = 8009,
		Person8010 = 8010,
		Person8011 = 8011,
		Person8014 = 8014,
		Person8016 = 8016,
		Person8008J = 8017,
		Person8009J,
		Person8010J,
		Person8011J,
		Person8011_1J,
		Person8012J,
		Person8013J,
		Person8014J,
		Person8015J,
		Person8016J,
	}
}
