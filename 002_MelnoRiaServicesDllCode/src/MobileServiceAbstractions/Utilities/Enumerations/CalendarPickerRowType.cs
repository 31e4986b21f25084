namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Kind of row of the calendar picker.
    /// </summary>
    public enum CalendarPickerRowType
    {
        Title,
        Heading,
        MonthHeaderRow,
        WeekHeaderRow,
        DaysRow,
        Body
    }
}
