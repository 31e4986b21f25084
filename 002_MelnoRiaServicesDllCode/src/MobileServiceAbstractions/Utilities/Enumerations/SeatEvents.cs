namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// What happened to a seat on the seat map. The airline's compartment raises Select and UnSelect, its seat map
    /// handles Selected and Deselected: other names of the same two events.
    /// </summary>
    public enum SeatEvents
    {
        Selected,
        Unselected,
        Select = Selected,
        UnSelect = Unselected,
        Deselected = Unselected
    }
}
