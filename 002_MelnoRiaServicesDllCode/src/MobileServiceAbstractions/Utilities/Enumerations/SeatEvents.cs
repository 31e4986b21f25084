namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// What happened to a seat on the seat map.
    /// </summary>
    public enum SeatEvents
    {
        Select,
        Selected,
        UnSelect,
        Unselected,
        Deselected
    }
}
