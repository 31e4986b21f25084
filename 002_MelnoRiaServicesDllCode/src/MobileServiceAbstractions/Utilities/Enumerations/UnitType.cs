namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Kind of unit drawn on a seat map. Seat is the airline's name of a normal seat (its compartment
    /// draws seats by that name, the seat view model styles them by the other).
    /// </summary>
    public enum UnitType
    {
        None,
        NormalSeat,
        Lavatory,
        Toilet,
        Galley,
        Exit,
        ExitRow,
        Wing,
        Bulkhead,
        Seat = NormalSeat
    }
}
