using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// An infant travelling on the lap of the passenger whose key is AttachedPassengerNumber; the screens
    /// handle it as a passenger of its own.
    /// </summary>
    public class Infant : Passenger
    {
        public string AttachedPassengerNumber { get; set; }

        public Gender? Gender { get; set; }
    }
}
