/*
 * Builds the visual itinerary for one journey by adding, for each segment, a header and a flight
 * summary bound to that segment, followed by a passengers-and-seats table. The table has one row
 * per passenger segment, plus an extra row when that passenger carries an infant. Passenger names
 * come from the Passengers collection, matched by PassengerKey. Journey and Passengers must both
 * be set before BuildIt is called. CreateInfantRow and GetPassengerTitle are virtual per-row
 * helpers that subclasses can override.
 */
using System;
using System.Linq;

using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class ItineraryJourneyComponentViewModel : IItineraryJourneyComponentViewModel
    {
        private readonly IClassMapping _dataMapper;
        public ItineraryJourneyComponentViewModel()
        {
            _dataMapper = DependencyService.Get<IClassMapping>();
        }

        public virtual MobileServices.Models.Passengers Passengers { get; set; }

        public virtual MobileViewModels.Models.Journey Journey { get; set; }

        /// <summary>
        /// Appends one block per segment to view.SegmentSummaryStack without clearing it first, so
        /// calling this twice on the same view duplicates every segment.
        /// </summary>
        public virtual void BuildIt(IItineraryJourneyComponent view)
        {
            // If either input is null, the view is left untouched and no error is raised.
            if (Journey != null && Passengers != null)
            {
                foreach (MobileViewModels.Models.Segment segment in Journey.Segments.Items)
                {
                    var mainStackLayout = new StackLayout();
                    var topStackLayout = new StackLayout();
                    var segmentsStackLayout = new StackLayout();
                    topStackLayout.Spacing = 0;
                    // NewInstance gives each segment its own component object, since one
                    // Xamarin.Forms view can belong to only one parent layout.
                    IFlightLayoutHeaderComponent flightLayoutHeaderComponent = DependencyService.Get<IFlightLayoutHeaderComponent>(DependencyFetchTarget.NewInstance);
                    flightLayoutHeaderComponent.BindingContext = segment;
                    IFlightSummaryComponent infoContentComponent = DependencyService.Get<IFlightSummaryComponent>(DependencyFetchTarget.NewInstance);
                    infoContentComponent.BindingContext = segment;
                    infoContentComponent.BackgroundColor = Color.White;
                    // The summary row is shown without duration and journey type, leaving only the
                    // flight details under the header.
                    infoContentComponent.IsDurationAndJourneyTypeVisible(false);
                    topStackLayout.Children.Add((View)flightLayoutHeaderComponent);
                    topStackLayout.Children.Add((View)infoContentComponent);
                    mainStackLayout.Children.Add(topStackLayout);
                    segmentsStackLayout.Padding = new Thickness(5, 0, 5, 0);
                    segmentsStackLayout.BackgroundColor = Color.White;
                    // The header row aligns with the passenger rows below it: both use a 6-unit
                    // left padding and push the seat column to the end.
                    var seatsLabelRow = new StackLayout() { Padding = new Thickness(6, 0, 0, 0), Orientation = StackOrientation.Horizontal };
                    seatsLabelRow.Children.Add(new Label() { Text = AppResources.PassengersTxt, FontSize = 11, HorizontalOptions = LayoutOptions.StartAndExpand, HorizontalTextAlignment = TextAlignment.Start });
                    seatsLabelRow.Children.Add(new Label() { Text = AppResources.SeatsTxt, FontSize = 11, HorizontalOptions = LayoutOptions.End, HorizontalTextAlignment = TextAlignment.End });
                    segmentsStackLayout.Children.Add(seatsLabelRow);
                    foreach (PassengerSegment paxSegment in segment.PassengerSegments)
                    {
                        var paxRow = new StackLayout() { Padding = new Thickness(6, 0, 0, 0), Orientation = StackOrientation.Horizontal };
                        var paxName = new Label()
                        {
                            HorizontalOptions = LayoutOptions.StartAndExpand
                        };

                        // Each passenger segment's key must exist in Passengers.Items; the
                        // following line reads pax.Name directly. The name is title, first and
                        // last joined by single spaces, for example "Ms" "Ann" "Lee" gives "Ms Ann
                        // Lee".
                        var pax = Passengers.Items.FirstOrDefault(x => x.PassengerKey == paxSegment.PassengerKey);
                        paxName.Text = GetPassengerTitle(pax.Name.Title) + " " + pax.Name.First + " " + pax.Name.Last;
                        var paxSeat = new Label()
                        {
                            HorizontalOptions = LayoutOptions.End
                        };
                        // The seat is the first entry in this segment's Seats whose PassengerKey
                        // matches. With no seats or no match, the seat label keeps a null Text and
                        // shows blank.
                        if (paxSegment.Seats != null && paxSegment.Seats.Count() != 0)
                        {
                            var seat = paxSegment.Seats.FirstOrDefault(x => x.PassengerKey == paxSegment.PassengerKey);
                            if (seat != null)
                            {
                                paxSeat.Text = seat.UnitDesignator;
                            }

                        }
                        paxRow.Children.Add(paxName);
                        paxRow.Children.Add(paxSeat);
                        segmentsStackLayout.Children.Add(paxRow);

                        // The infant row repeats the adult's seat designator, or a null Text if
                        // the adult has none.
                        if (pax.Infant != null)
                        {
                            segmentsStackLayout.Children.Add(CreateInfantRow(pax.Infant, paxSeat.Text));
                        }
                    }
                    // Zero spacing makes the header, summary and passenger table sit flush within
                    // one segment block.
                    mainStackLayout.Spacing = 0;
                    mainStackLayout.Children.Add(segmentsStackLayout);
                    view.SegmentSummaryStack.Children.Add(mainStackLayout);
                }
            }
        }
        /// <summary>
        /// Builds a horizontal row of the infant's display name and the given seat text. The middle
        /// name is included only when it is non-empty. For example, title "Mstr", first "Tom",
        /// empty middle and last "Lee" give "Mstr Tom Lee (" + InfantMarkerLbl + ")".
        /// </summary>
        public virtual StackLayout CreateInfantRow(MobileServices.Models.Infant infant, string paxSeat)
        {
            StackLayout infantRow = new StackLayout() { Orientation = StackOrientation.Horizontal };
            Label infantSeatsLable = new Label() { Text = paxSeat, HorizontalOptions = LayoutOptions.End };
            string infantName;
            if (!string.IsNullOrEmpty(infant?.Name.Middle))
            {
                infantName = GetPassengerTitle(infant?.Name?.Title) + " " + infant?.Name?.First + " " + infant?.Name.Middle + " " + infant?.Name?.Last + " (" + AppResources.InfantMarkerLbl + ")";
            }
            else
            {
                infantName = GetPassengerTitle(infant?.Name?.Title) + " " + infant?.Name?.First + " " + infant?.Name?.Last + " (" + AppResources.InfantMarkerLbl + ")";
            }
            var infantNameLable = new Label()
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Margin = new Thickness(6, 0, 0, 0),
                Text = infantName
            };
            infantRow.Children.Add(infantNameLable);
            infantRow.Children.Add(infantSeatsLable);
            return infantRow;
        }

        /// <summary>
        /// Returns the title unchanged; both passenger and infant rows route their title through
        /// here.
        /// </summary>
        public virtual string GetPassengerTitle(string title)
        {
            return title;
        }
    }
}
