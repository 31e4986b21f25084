/*
 * Extra passenger details a government check may ask for, such as residence, transit ends, birth
 * date, gender and names, as short codes.
 */
namespace MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations
{
    public enum GovernmentAdditionalDataType : short
    {
        CountryOfResidence = 0,
        InTransitOrigin = 1,
        InTransitDestination = 2,
        DateOfBirth = 3,
        Gender = 4,
        FirstName = 5,
        LastName = 6,
    }
}
