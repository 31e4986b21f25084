/*
 * Categories of special service request, with Standard as the zero default.
 */
namespace MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations
{
    public enum SsrType
    {
        Standard = 0,
        Infant = 1,
        Meal = 2,
        BaggageAllowance = 3,
        TravelLineMeal = 4,
    }
}
