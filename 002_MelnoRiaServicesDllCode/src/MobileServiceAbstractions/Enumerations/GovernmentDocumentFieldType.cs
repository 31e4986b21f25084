/*
 * Labels the fields of a government identity document as short codes 0 to 13: name parts, birth
 * details, nationality, document number, issuing country, dates and verification.
 */
namespace MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations
{
    public enum GovernmentDocumentFieldType : short
    {
        FirstName = 0,
        MiddleName = 1,
        LastName = 2,
        Title = 3,
        Suffix = 4,
        DateOfBirth = 5,
        BirthCountry = 6,
        Gender = 7,
        Nationality = 8,
        Number = 9,
        IssuingCountry = 10,
        ExpirationDate = 11,
        IssuedDate = 12,
        Verified = 13,
    }
}
