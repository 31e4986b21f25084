/*
 * Contract for live operations data on a leg: arrival and departure gates, statuses and notes,
 * baggage claim, tail number, departure times and nullable event times from off-block to on-block.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System;
    
    public interface IOperationsInfoViewModel
    {
        #region Properties

        IGateInformationViewModel ArrivalGate { get; set; }
        DateTime? EstimatedArrivalTime { get; set; }
        IGateInformationViewModel DepartureGate { get; set; }

        /// <summary>
        /// Nullable, like the other times here, so null means no time is set.
        /// </summary>
        DateTime? ActualOffBlockTime { get; set; }

        DateTime? ActualOnBlockTime { get; set; }

        DateTime? ActualTouchDownTime { get; set; }

        DateTime? AirborneTime { get; set; }

        string ArrivalNote { get; set; }

        string ArrivalStatus { get; set; }

        string BaggageClaim { get; set; }

        string DepartureNote { get; set; }

        string DepartureStatus { get; set; }

        /// <summary>
        /// Scheduled and estimated departure times are held in this nested model rather than as
        /// fields here.
        /// </summary>
        IDepartureEventViewModel DepartureTimes { get; set; }

        DateTime? StandardArrivalTime { get; set; }

        string TailNumber { get; set; }

        #endregion
    }
}
