namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Weight category of a passenger.
    /// </summary>
    public enum WeightCategory
    {
        NotApplicable,
        Male,
        Female,
        Child,
        Adult,
        Senior
    }
}
