/*
 * Contract for inventory figures of one class of service on a leg: allotted and authorised units,
 * sold counts (overall, connecting, non-stop and through), nesting, rank, reservation limit and a
 * ClassStatus.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using MobileAbstractions.Utilities.Enumerations;
    
    public interface ILegClassViewModel
    {
        #region Properties

        /// <summary>
        /// Counts here are short, so each is capped at 32767.
        /// </summary>
        short ClassAllotted { get; set; }

        short ClassAuthorizedUnits { get; set; }

        short ClassNest { get; set; }

        string ClassOfService { get; set; }

        short ClassRank { get; set; }

        short ClassSold { get; set; }

        string ClassType { get; set; }

        short CnxSold { get; set; }

        short LatestAdvancedReservation { get; set; }

        short NonStopSold { get; set; }

        ClassStatus Status { get; set; }

        short ThruSold { get; set; }

        #endregion
    }
}
