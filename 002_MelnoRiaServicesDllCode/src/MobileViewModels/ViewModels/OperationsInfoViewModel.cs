/*
 * Holds one flight's operations data as plain settable properties: gates, statuses, notes, baggage
 * claim, tail number and a set of scheduled, estimated and actual times. Unlike the boarding pass
 * model, these auto-properties only store what is assigned; a setter runs no SetObservableProperty
 * step.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class OperationsInfoViewModel : BaseViewModel, IOperationsInfoViewModel
    {
        public virtual IGateInformationViewModel ArrivalGate { get; set; }
        /// <summary>
        /// Every time value here is nullable, so null means no time has been assigned.
        /// </summary>
        public virtual DateTime? EstimatedArrivalTime { get; set; }
        public virtual IGateInformationViewModel DepartureGate { get; set; }
        public virtual DateTime? ActualOffBlockTime { get; set; }
        public virtual DateTime? ActualOnBlockTime { get; set; }
        public virtual DateTime? ActualTouchDownTime { get; set; }
        public virtual DateTime? AirborneTime { get; set; }
        public virtual string ArrivalNote { get; set; }
        public virtual string ArrivalStatus { get; set; }
        public virtual string BaggageClaim { get; set; }
        public virtual string DepartureNote { get; set; }
        public virtual string DepartureStatus { get; set; }
        public virtual IDepartureEventViewModel DepartureTimes { get; set; }
        public virtual DateTime? StandardArrivalTime { get; set; }
        public virtual string TailNumber { get; set; }


        public OperationsInfoViewModel(): base(false, false)
        {
        }
    }
}
