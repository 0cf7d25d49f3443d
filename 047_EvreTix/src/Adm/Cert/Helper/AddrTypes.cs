/*
 * Two plain enums declare three address actions and fourteen address components; neither sets
 * explicit values, so both count from zero.
 */
namespace EvreTix.Adm.Cert.Helper
{
    internal enum AddrAction
    {
        Fill,
        Clear,
        Set
    }

    internal enum AddrComponent
    {
        /// <summary>
        /// Country is 0 and ZipCode 13, so an unset field reads as Country.
        /// </summary>
        Country,
        City,
        Street,
        Region,
        District,
        CityType,
        StreetType,
        ApartType,
        DistrictCity,
        Building,
        Section,
        Apartment,
        BuildLetter,
        ZipCode
    }
}
