/*
 * Wraps one SeatAssignment in a settable property that is null until assigned; the constructor
 * does nothing.
 */
namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class SeatAssignmentKeys
    {
        public MelnoRia.Services.DllCode.MobileViewModels.Models.SeatAssignment SeatAssignment {
            get;
            set;
        }
        public SeatAssignmentKeys()
        {
        }
    }
}
