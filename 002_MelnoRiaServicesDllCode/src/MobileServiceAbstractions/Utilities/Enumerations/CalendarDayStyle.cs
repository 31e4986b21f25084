namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Look of a cell of the date picker.
    /// </summary>
    public enum CalendarDayStyle
    {
        Default,
        Title,
        Heading,
        Header,
        DayOfWeek,
        Today,
        Available,
        Unavailable,
        InactiveSolid
    }
}
