/*
 * Kinds of add-on product, with Default as zero and four named kinds.
 */
namespace MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations
{
    public enum ProductTypeCode
    {
        Default = 0,
        Insurance = 1,
        Activity = 2,
        Hotel = 3,
        Car = 4,
    }
}
