namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Unit of a baggage weight.
    /// </summary>
    public enum WeightType
    {
        Default,
        Pounds,
        Kilograms
    }
}
