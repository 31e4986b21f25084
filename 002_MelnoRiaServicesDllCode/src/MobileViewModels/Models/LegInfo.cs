using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// Operating details of a leg: its state and terminals.
    /// </summary>
    public class LegInfo
    {
        public LegStatus Status { get; set; }

        public string DepartureTerminal { get; set; }

        public string ArrivalTerminal { get; set; }
    }
}
