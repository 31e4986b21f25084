namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// State of a checked bag.
    /// </summary>
    public enum BaggageStatus
    {
        Default,
        Checked,
        Removed,
        Added,
        AddedPrinted
    }
}
