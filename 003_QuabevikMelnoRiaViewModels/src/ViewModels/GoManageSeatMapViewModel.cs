/*
 * Seat-map view model that reconciles the ancillary manager's seat lists with seats already marked
 * purchased on the displayed compartments, and rebuilds the passenger selector entries whenever
 * the assigned seats change. Both paths read purchased seats from CompartmentViewModels through
 * the two private helpers. Both also use the shared GoAncillaryManager singleton:
 * RefineSeatsToDelete removes entries from its unassigned list, and the selector update reads its
 * previously assigned list. Each selector entry shows the passenger's name and seat designator
 * with either a fee or a free marker. Afterwards the selection moves to the first passenger still
 * lacking a seat, if there is one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.Services.Helpers;
using System.ComponentModel;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoManageSeatMapViewModel : GoSeatMapViewModel
    {
        /// <summary>
        /// Both indexes go straight to the base constructor, and this class sets no state of its
        /// own.
        /// </summary>
        public GoManageSeatMapViewModel(int journeyIndex, int segmentIndex) : base(journeyIndex, segmentIndex)
        {
        }

        /// <summary>
        /// Removes from UnassignedSeats each entry whose passenger holds a purchased seat on the
        /// map and has no entry in SelectedSeats. Nothing changes when no seat is purchased.
        /// </summary>
        protected override void RefineSeatsToDelete()
        {
            var purchasedSeats = this.getInStatePurchasedSeats();
            if (purchasedSeats?.Count > 0)
            {
                // Matches are gathered first and removed in a second loop, because removing from
                // UnassignedSeats inside the foreach would change the collection being enumerated.
                List<GoPassengerSeat> assignedSeats = new List<GoPassengerSeat>();
                foreach (GoPassengerSeat unassignedSeat in GoAncillaryManager.Instance.UnassignedSeats)
                {
                    foreach (ISeatViewModel item in purchasedSeats)
                    {
                        SeatViewModel seat = item as SeatViewModel;
                        if (unassignedSeat.PassengerKey == seat.AssignedPassengerKey)
                        {
                            // A passenger who already has an entry in SelectedSeats keeps the
                            // unassigned entry.
                            if (GoAncillaryManager.Instance.SelectedSeats.Where(s => s.PassengerKey == unassignedSeat.PassengerKey).Count() <= 0)
                            {
                                assignedSeats.Add(unassignedSeat);
                            }
                        }
                    }
                }
                foreach (GoPassengerSeat assignedSeat in assignedSeats)
                {
                    GoAncillaryManager.Instance.UnassignedSeats.Remove(assignedSeat);
                }
            }
        }

        protected override void OnPaxSelectorPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any other property change is ignored, and only a change of GoAssignedSeats rebuilds
            // the selector texts.
            if (e.PropertyName == "GoAssignedSeats")
            {
                Segment currentSegment = JourneySeatAssignment.Segments.Items[SegmentIndex];
                // Assigned seats can span segments, so matching both stations keeps only those for
                // the segment at SegmentIndex.
                var assignedSeatsCurrentSegment = GoAssignedSeats.Where(s => s.ArrivalStation == currentSegment.ArrivalStation && s.DepartureStation == currentSegment.DepartureStation).ToList();
                foreach (GoPassengerSeat pax in assignedSeatsCurrentSegment)
                {
                    Passenger currentPassenger = ContextPassengers.FirstOrDefault(p => p.PassengerKey == pax.PassengerKey);
                    int passengerIndex = ContextPassengers.IndexOf(currentPassenger);
                    SeatMapFee seatFee = this.RetrieveSeatFee(pax.PassengerKey, pax.UnitDesignator);
                    string paxSelectorDisplayedText = string.Empty;
                    // With a fee and a unit key, the entry shows name, designator, total charges
                    // and the first service charge's currency, for example First Last 12C - 15
                    // EUR.
                    if (seatFee != null && !string.IsNullOrEmpty(pax.UnitKey))
                    {
                        string fee = seatFee.totalCharges.ToString();
                        string currencyCode = seatFee.serviceCharges[0].CurrencyCode;
                        paxSelectorDisplayedText = currentPassenger.Name.First + " " + currentPassenger.Name.Last + " " + pax.UnitDesignator + " - " + fee + " " + currencyCode;
                        SeatMapPage.PaxSelector.Items[passengerIndex] = paxSelectorDisplayedText;
                    }
                    else
                    {
                        // With no fee or unit key, a passenger holding a purchased seat shows the
                        // designator from PreviouslyAssignedSeats and the fee of the purchased
                        // seat's unit. When that fee is missing, the fee and currency parts are
                        // blank.
                        ISeatViewModel purchasedSeat = getPassengerInStatePurchasedSeat(currentPassenger.PassengerKey);
                        if (purchasedSeat != null)
                        {
                            SeatViewModel seat = (SeatViewModel)purchasedSeat;
                            GoPassengerSeat currenPaxSeat = GoAncillaryManager.Instance.PreviouslyAssignedSeats.Where(s => s.PassengerKey == currentPassenger.PassengerKey).FirstOrDefault();
                            seatFee = this.RetrieveSeatFee(currentPassenger.PassengerKey, seat.Unit?.designator);
                            string fee = seatFee != null ? seatFee.totalCharges.ToString() : null;
                            string currencyCode = seatFee?.serviceCharges[0].CurrencyCode;
                            paxSelectorDisplayedText = currentPassenger.Name.First + " " + currentPassenger.Name.Last + " " + currenPaxSeat?.UnitDesignator + " - " + fee + " " + currencyCode;
                        }
                        else
                        {
                            // A null unit key blanks the designator, so the entry reads First Last
                            // - followed by the "Free" text taken from resources.
                            string designator = pax.UnitKey == null ? string.Empty : pax.UnitDesignator;
                            paxSelectorDisplayedText = currentPassenger.Name.First + " " + currentPassenger.Name.Last + " " + designator + " - " + GoHelper.GetResourceString("Free");
                        }
                        SeatMapPage.PaxSelector.Items[passengerIndex] = paxSelectorDisplayedText;
                    }

                    // The selected passenger's label mirrors the entry, and the check icon is
                    // shown only when the seat has a designator.
                    if (pax.PassengerKey.Equals(SelectedPaxKey))
                    {
                        SeatMapPage.PaxSelectorLabel.Text = paxSelectorDisplayedText;
                        SeatMapPage.CheckIconLabel.Opacity = string.IsNullOrEmpty(pax.UnitDesignator) ? 0 : 1;
                    }
                }
                // The selection moves to the first passenger in ContextPassengers without a seat
                // on this segment. If every passenger has one, SelectedPaxIndex and the icon keep
                // the values set above.
                foreach (Passenger pax in ContextPassengers)
                {
                    var assgined = assignedSeatsCurrentSegment.Find(s => s.PassengerKey == pax.PassengerKey);
                    if (assgined == null || string.IsNullOrEmpty(assgined.UnitKey))
                    {
                        SelectedPaxIndex = ContextPassengers.IndexOf(pax);
                        SeatMapPage.CheckIconLabel.Opacity = 0;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Scans compartments in order and returns the first purchased seat assigned to
        /// passengerKey, or null when none is found.
        /// </summary>
        private ISeatViewModel getPassengerInStatePurchasedSeat(string passengerKey)
        {
            ISeatViewModel purchasedSeat = null;
            foreach (ICompartmentViewModel compartment in CompartmentViewModels)
            {
                purchasedSeat = compartment.SeatViewModels.Where(s => s.IsPurchased == true && s.AssignedPassengerKey == passengerKey)?.FirstOrDefault();
                if (purchasedSeat != null)
                {
                    break;
                }
            }
            return purchasedSeat;
        }

        /// <summary>
        /// Collects every purchased seat across all compartments into one list. The list is empty
        /// rather than null when nothing is purchased.
        /// </summary>
        private List<ISeatViewModel> getInStatePurchasedSeats()
        {
            List<ISeatViewModel> assignedSeats = new List<ISeatViewModel>();
            foreach (ICompartmentViewModel compartment in CompartmentViewModels)
            {
                var purchasedSeats = compartment.SeatViewModels.Where(s => s.IsPurchased == true);
                if (purchasedSeats != null)
                {
                    foreach (ISeatViewModel seat in purchasedSeats)
                    {
                        assignedSeats.Add(seat);
                    }
                }
            }
            return assignedSeats;
        }
    }
}
