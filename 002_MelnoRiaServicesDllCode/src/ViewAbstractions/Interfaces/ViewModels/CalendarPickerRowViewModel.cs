/*
 * Plain implementation of ICalendarPickerRowViewModel that holds one calendar picker row: its row
 * type and the day cells it shows.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.ViewAbstractions.Models;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public class CalendarPickerRowViewModel: ICalendarPickerRowViewModel
    {
        public virtual CalendarPickerRowType RowType { get; set; }

        /// <summary>
        /// Null until assigned, because nothing here creates the list.
        /// </summary>
        public virtual List<DayCell> DayCells { get; set; }
    }
}
