namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Kind of unit drawn on a seat map.
    /// </summary>
    public enum UnitType
    {
        None,
        NormalSeat,
        Seat,
        Lavatory,
        Toilet,
        Galley,
        Exit,
        ExitRow,
        Wing,
        Bulkhead
    }
}
