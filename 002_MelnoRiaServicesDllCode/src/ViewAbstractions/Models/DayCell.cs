/*
 * Plain data holder for one day in a calendar grid: its date and label, grid row, column and span,
 * whether it can be selected, its month grouping, and its style and circle layout values.
 */
using System;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Models
{
    public class DayCell
    {
        public string DayName {get;set;}
        public DateTime Date { get; set; }
        public int gridrow { get; set; }
        public int gridcol { get; set; }
        public int colspan { get; set; }
        public bool IsSelectable { get; set; }
        public bool IsNew { get; set; }
        public string GroupedMonth { get; set; }
        public CalendarDayStyle Type { get; set; }
        public CalendarDayCircle Layout { get; set; }
    }
}
