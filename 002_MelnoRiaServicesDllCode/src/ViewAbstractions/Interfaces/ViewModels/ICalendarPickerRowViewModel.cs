/*
 * One calendar picker row: its row type and the list of day cells it shows.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.ViewAbstractions.Models;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface ICalendarPickerRowViewModel
    {
        CalendarPickerRowType RowType { get; set; }

        List<DayCell> DayCells { get; set; }
    }
}
