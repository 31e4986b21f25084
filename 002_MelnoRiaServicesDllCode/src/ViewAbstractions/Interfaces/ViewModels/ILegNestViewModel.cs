/*
 * Contract for one nest on a leg: adjusted capacity, lid, nest number, a NestType, a travel class
 * code and the classes it holds.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using MobileAbstractions.Utilities.Enumerations;
    
    public interface ILegNestViewModel
    {
        #region Properties

        short AdjustedCapacity { get; set; }

        short ClassNest { get; set; }

        ILegClassesViewModel LegClasses { get; set; }

        short Lid { get; set; }

        NestType NestType { get; set; }

        /// <summary>
        /// A char here, while IFareViewModel keeps TravelClassCode as a string.
        /// </summary>
        char TravelClassCode { get; set; }

        #endregion
    }
}
