/*
 * Kinds of phone number, with Other as the zero default.
 */
namespace MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations
{
    public enum PhoneNumber
    {
        Other = 0,
        Home = 1,
        Work = 2,
        Mobile = 3,
        Fax = 4,
    }
}
