/*
 * Contract for detailed leg data: capacity and sold counts, terminals, equipment, marketing and
 * operating carrier details, passenger arrival and departure times and a LegStatus. Several
 * single-letter flags are held as char rather than as enums.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System;
    using MobileAbstractions.Utilities.Enumerations;
    
    public interface ILegInfoViewModel
    {
        #region Properties

        /// <summary>
        /// short, like the other counts here, so it is capped at 32767.
        /// </summary>
        short AdjustedCapacity { get; set; }

        string ArrivalTerminal { get; set; }

        short ArrvLTV { get; set; }

        short BackMoveDays { get; set; }

        short Capacity { get; set; }

        bool ChangeOfDirection { get; set; }

        /// <summary>
        /// A non-nullable char, unlike the nullable OpSuffix in IFlightDesignatorViewModel, so an
        /// absent value needs a placeholder character.
        /// </summary>
        char CodeShareIndicator { get; set; }

        string DepartureTerminal { get; set; }

        short DeptLTV { get; set; }

        string EquipmentType { get; set; }

        string EquipmentTypeSuffix { get; set; }

        bool ETicket { get; set; }

        bool IROP { get; set; }

        short Lid { get; set; }

        string MarketingCode { get; set; }

        bool MarketingOverride { get; set; }

        char OnTime { get; set; }

        string OperatedByText { get; set; }

        string OperatingCarrier { get; set; }

        string OperatingFlightNumber { get; set; }

        char OperatingOpSuffix { get; set; }

        short OutMoveDays { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so an unset time shows up as default(DateTime).
        /// </summary>
        DateTime PassengerSTA { get; set; }

        DateTime PassengerSTD { get; set; }

        string PRBCCode { get; set; }

        char ScheduleServiceType { get; set; }

        short Sold { get; set; }

        LegStatus Status { get; set; }

        bool SubjectToGovtApproval { get; set; }

        #endregion
    }
}
