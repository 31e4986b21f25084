namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Check-in and boarding state of a passenger on a leg.
    /// </summary>
    public enum LiftStatus
    {
        Default,
        CheckedIn,
        Boarded,
        OnBoard,
        Lifted,
        Flown,
        NoShow
    }
}
