/*
 * Builds a seat map for one compartment as a Xamarin.Forms grid and handles seat taps on it.
 * BuildIt clears the grid and sizes its rows and columns. It places a view from GenerateUnit for
 * every supported unit, then adds number and letter labels around the seats. Seat buttons switch
 * their Command between HandleSeatSelected and HandleSeatUnSelected as selection changes, and
 * ResetSelectedSeats scans the grid's buttons to clear a passenger's earlier choice. Outside the
 * booking flow, a passenger's committed purchased seat limits which new seats are allowed and is
 * selected again when the passenger unselects.
 */
using MobileAbstractions = MelnoRia.Services.DllCode.MobileAbstractions;
using MobileServices = MelnoRia.Services.DllCode.MobileServices;
using MobileViewModels = MelnoRia.Services.DllCode.MobileViewModels;
using ViewAbstractions = MelnoRia.Services.DllCode.ViewAbstractions;

using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
using Quabevik.MelnoRia.Views;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Plugin.Toasts;
using Plugin.Vibrate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xamarin.Forms;



namespace Quabevik.MelnoRia.ViewModels
{
    public class GoCompartmentViewModel : MobileViewModels.ViewModels.CompartmentViewModel
    {
        
        /// <summary>
        /// Casts to the concrete SeatViewModel and picks a view by unit type. Galley and wing units
        /// show a left or right image by comparing x with half the column count. Integer division
        /// is used: with 6 or 7 columns the limit is 2, so x 0 to 2 is left and 3 upward is right.
        /// </summary>
        public override View GenerateUnit(ViewAbstractions.Interfaces.ViewModels.ISeatViewModel seatViewModel)
        {
            var svm = seatViewModel as MobileViewModels.ViewModels.SeatViewModel;

            switch (svm.Unit.type)
            {
                case MobileAbstractions.Utilities.Enumerations.UnitType.Galley:
                case MobileAbstractions.Utilities.Enumerations.UnitType.Wing:
                    return svm.Unit.x <= (Columns / 2) - 1 ? new Image { Source = "leftwing", Aspect = Aspect.Fill } : new Image { Source = "rightwing", Aspect = Aspect.Fill };

                case MobileAbstractions.Utilities.Enumerations.UnitType.Seat:
                    var button = GenerateSeat() as Button;
                    button.BindingContext = svm;

                    // Seat state comes from the UnitStyle string. A seat whose style matches
                    // neither branch is returned with no Command, so tapping it does nothing.
                    if (svm.UnitStyle == "StackPanelStyleAvailable")
                    {
                        svm.IsAvailable = true;

                        button.Command = new Command(e =>
                        {
                            HandleSeatSelected(svm, button);
                        });

                        // A CannotReassign seat starts selected, and this second Command replaces
                        // the select Command set just above, so the first tap unselects it.
                        if (svm.Unit.availability == MobileAbstractions.Utilities.Enumerations.SeatAvailability.CannotReassign)
                        {
                            svm.IsSelected = true;
                            button.Command = new Command(e =>
                            {
                                HandleSeatUnSelected(svm, svm.GetCurrentPaxInitials());
                            });
                        }
                    }
                    else if (svm.UnitStyle == "StackPanelStylePurchased")
                    {
                        svm.IsAvailable = false;
                        svm.IsSelected = false;
                        svm.IsPurchased = true;
                    }

                    return button;

                case MobileAbstractions.Utilities.Enumerations.UnitType.Toilet:
                    return new Image
                        {
                            Source = "toliet",
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            VerticalOptions = LayoutOptions.FillAndExpand,
                            BackgroundColor = (Color)Application.Current.Resources["BrandPrimary"]
                        };

                // Exit-row markers use the same left and right column split as wings, pointing
                // outward with an arrow character.
                case MobileAbstractions.Utilities.Enumerations.UnitType.ExitRow:
                    if (svm.Unit.x <= (Columns / 2) - 1)
                        return new Label
                        {
                            Text = "<",
                            TextColor = (Color)Application.Current.Resources["SeatExit"],
                            BackgroundColor = (Color)Application.Current.Resources["SeatExitBackground"],
                            VerticalTextAlignment = TextAlignment.Center,
                            HorizontalTextAlignment = TextAlignment.Center
                        };

                    else
                        return  new Label
                        {
                            Text = ">",
                            TextColor = (Color)Application.Current.Resources["SeatExit"],
                            BackgroundColor = (Color)Application.Current.Resources["SeatExitBackground"],
                            VerticalTextAlignment = TextAlignment.Center,
                            HorizontalTextAlignment = TextAlignment.Center
                        };

                default:
                    return new Label() { Text = "Z" };
            }
        }

        /// <summary>
        /// Without a group number the button binds to GoSeatViewModel properties by name, and the
        /// binding context set later in GenerateUnit supplies the values. With a group number,
        /// fixed colours come from the group and no text is bound.
        /// </summary>
        public override View GenerateSeat(int? groupNumber = null)
        {
            var button = new EnhancedButton
            {
                BorderWidth = 1,
                FontSize = 18
            };

            if (!groupNumber.HasValue)
            {
                button.SetBinding(Button.BackgroundColorProperty, nameof(GoSeatViewModel.BackgroundColor));
                button.SetBinding(Button.BorderColorProperty, nameof(GoSeatViewModel.BorderColor));
                button.SetBinding(Button.TextColorProperty, nameof(GoSeatViewModel.TextColor));
                button.SetBinding(Button.TextProperty, nameof(GoSeatViewModel.SeatText)); 
            }

            else
            {
                button.BackgroundColor = GoSeatViewModel.DetermineSeatColor(groupNumber.Value);
                button.BorderColor = GoSeatViewModel.DetermineSeatBorderColor(groupNumber.Value);
            }

            return button;
        }

        /// <summary>
        /// Makes the next tap on this button unselect the seat. The passenger initials are read
        /// from the seat model when the tap happens, not from the argument.
        /// </summary>
        public override void HandleSeatChangeAllowed(ViewAbstractions.Interfaces.ViewModels.ISeatViewModel svm, View view, string initials)
        {
            if (!(view is Button))
                return;

            (view as Button).Command = new Command(e =>
            {
                HandleSeatUnSelected(svm, svm.GetCurrentPaxInitials());
            });
        }

        /// <summary>
        /// Walks every button in the grid. It frees seats that show the given initials, belong to
        /// the same assigned passenger number and are not purchased. Freed seats are marked
        /// unselected and get their select Command back, so a passenger ends up holding one
        /// selected seat.
        /// </summary>
        public override void ResetSelectedSeats(ViewAbstractions.Interfaces.ViewModels.ISeatViewModel originalSVM, string initials)
        {
            foreach (var child in View.Children)
            {
                if (child is Button)
                {
                    var seatButton = child as Button;
                    var svm = seatButton.BindingContext as ViewAbstractions.Interfaces.ViewModels.ISeatViewModel;   
                    
                    
                    if (svm != null 
                        && !string.IsNullOrEmpty(seatButton.Text) && seatButton.Text.Equals(initials) 
                        && svm.AssignedPassengerNumber != null && svm.AssignedPassengerNumber == originalSVM.AssignedPassengerNumber && !svm.IsPurchased)
                    {
                        svm.IsSelected = false;
                        seatButton.Command = new Command(e =>
                        {
                            HandleSeatSelected(svm, seatButton);
                        });
                    }
                }
            }
        }

        /// <summary>
        /// The vibration runs before the null check, so it also fires when no seat or view is
        /// given.
        /// </summary>
        public override void HandleSeatSelected(ViewAbstractions.Interfaces.ViewModels.ISeatViewModel svm, View view)
        {
            CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));
            if (svm == null || view == null)
                return;

            // Initials are read from the current passenger before assignment, and
            // ResetSelectedSeats then runs with them. Because the newly chosen seat can match that
            // scan itself, the two lines after it restore its selected state and its unselect
            // Command. Moving them above the reset would leave the new seat cleared.
            if (IsNewSeatAllowed(svm))
            {
                var initials = GetPaxInitials(svm.CurrentPassengerKey);
                svm.SetAssignedPassenger(MobileViewModels.Services.Managers.BookingManager.Instance.PassengersModel.Passengers.FirstOrDefault(p => p.PassengerKey.Equals(svm.CurrentPassengerKey)));
                ResetSelectedSeats(svm, initials);
                svm.IsSelected = true;
                HandleSeatChangeAllowed(svm, view, initials);
                OnSeatChanged(MobileAbstractions.Utilities.Enumerations.SeatEvents.Select, svm, initials);
                ShowExitRowMessage(svm, initials);
            }
            else
            {
                // A denied seat (see IsNewSeatAllowed) changes nothing and only shows an info
                // toast with localized text.
                ToastManager.Instance.ShowToast(new MobileServices.Models.Toast
                {
                    Title = Services.Helpers.GoHelper.GetResourceString("SeatSelectionMessageTitle"),
                    Type = ToastNotificationType.Info,
                    Description = Services.Helpers.GoHelper.GetResourceString("SeatSelectionMessageDescription")
                });
            }
        }

        /// <summary>
        /// Clears every seat showing these initials for this passenger. It then hands the passenger
        /// back their committed purchased seat, if any, before raising the unselect event.
        /// </summary>
        public override void HandleSeatUnSelected(ViewAbstractions.Interfaces.ViewModels.ISeatViewModel svm, string initials)
        {
            CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));
            if (svm == null)
                return;

            ResetSelectedSeats(svm, initials);
            svm.IsSelected = false;
            ReassignCommittedPurchasedSeat(svm);
            OnSeatChanged(MobileAbstractions.Utilities.Enumerations.SeatEvents.UnSelect, svm, initials);
        }

        /// <summary>
        /// Reacts only when the unit has a property whose code is EXITROW and value is TRUE,
        /// compared case-insensitively. Null properties give a null result and no message.
        /// </summary>
        async void ShowExitRowMessage(ViewAbstractions.Interfaces.ViewModels.ISeatViewModel svm, string initials)
        {
            bool? isExitRow = (svm as MobileViewModels.ViewModels.SeatViewModel).Unit.properties
                                        ?.Exists(p => p.code.ToUpper() == "EXITROW" && p.value.ToUpper() == "TRUE");

            if (isExitRow.HasValue && isExitRow.Value)
            {
                // A fresh page instance comes from DependencyService each time. If its command
                // fires without IsConfirmed being set, the seat just chosen is unselected again.
                var exitRowMessagePage = (Page)DependencyService.Get<IExitRowMessagePage>(DependencyFetchTarget.NewInstance);
                var exitRowMessageVM = exitRowMessagePage.BindingContext as IExitRowMessageViewModel;

                exitRowMessageVM.CommandClicked += () => {
                    if (!exitRowMessageVM.IsConfirmed)
                        HandleSeatUnSelected(svm, initials);
                };

                try
                {
                    // The modal push is scheduled on the main thread wrapped in a navigation page.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await MobileViewModels.Extensions.NavigationExtensions.PushModalSingleAsync(Application.Current.MainPage.Navigation, new ViewAbstractions.Pages.BaseNavigationPage(exitRowMessagePage, true, true), false);
                    });
                }
                catch (Exception e)
                {
                    Services.Helpers.GoAppCenter.Instance.SendException(e);
                    MobileViewModels.Services.Managers.ToastManager.Instance.ShowToast(new MobileServices.Models.Toast
                    {
                        Description = "Sorry couldn't process your request. Please try again",
                        Type = ToastNotificationType.Info
                    });
                }
            }
        }

        /// <summary>
        /// Looks up the committed purchased seat of the seat's assigned passenger on the same
        /// journey and segment. When one exists, that seat gets the passenger, is marked selected
        /// and raises a select event. Other seats with the same initials are cleared first through
        /// ResetSelectedSeats.
        /// </summary>
        void ReassignCommittedPurchasedSeat(ViewAbstractions.Interfaces.ViewModels.ISeatViewModel selectedSeatViewModel)
        {
            var passengerKey = selectedSeatViewModel.AssignedPassengerKey;
            var purchasedSeatViewModel = getPassengerCommittedPurchasedSeat(passengerKey, selectedSeatViewModel.JourneyIndex, selectedSeatViewModel.SegmentIndex);
            if (purchasedSeatViewModel != null)
            {
                var initials = GetPaxInitials(passengerKey);
                var passenger = BookingManager.Instance.PassengersModel.Passengers?.FirstOrDefault(p => p.PassengerKey.Equals(passengerKey));
                purchasedSeatViewModel.SetAssignedPassenger(passenger);
                purchasedSeatViewModel.CurrentPassengerKey = passenger.PassengerKey;
                purchasedSeatViewModel.IsSelected = true;

                ResetSelectedSeats(purchasedSeatViewModel, initials);

                OnSeatChanged(MobileAbstractions.Utilities.Enumerations.SeatEvents.Select, purchasedSeatViewModel, initials);
            }
        }

        /// <summary>
        /// In the booking flow any seat is allowed. Otherwise a passenger without a committed
        /// purchased seat may pick freely. A passenger with one may move only to a seat whose first
        /// fee's totalCharges is at least the purchased one's. Purchased 15 and new 20 is allowed,
        /// new 10 is refused, and a missing fee on either side is refused.
        /// </summary>
        public bool IsNewSeatAllowed(ViewAbstractions.Interfaces.ViewModels.ISeatViewModel newSeatViewModel)
        {
            if (BookingManager.Instance.Flow == BookingManager.Flows.Booking)
                return true;

            var seatViewModel = newSeatViewModel as MobileViewModels.ViewModels.SeatViewModel;
            var purchasedSeatViewModel = getPassengerCommittedPurchasedSeat(seatViewModel.CurrentPassengerKey, seatViewModel.JourneyIndex, seatViewModel.SegmentIndex);
            if (purchasedSeatViewModel == null)
                return true;

            //We currently charge one fee, when seats are sold (the current seat fee) isn't zero. If in the future this logic changes it will need to be updated to accommodate
            decimal? newSeatFee = seatViewModel.SeatFee?.Fees?.FirstOrDefault()?.totalCharges;
            decimal? purchasedSeatFee = purchasedSeatViewModel.SeatFee?.Fees?.FirstOrDefault()?.totalCharges;

            if (newSeatFee.HasValue && purchasedSeatFee.HasValue
                && newSeatFee.Value >= purchasedSeatFee.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null in the booking flow. Otherwise it takes the check-in journey and segment by
        /// index and finds the first committed purchased seat whose passenger key, departure
        /// station and arrival station all match. It then returns the seat model in this
        /// compartment with that unit key. Any exception, such as an index out of range, also
        /// yields null, which callers read as no purchased seat.
        /// </summary>
        MobileViewModels.ViewModels.SeatViewModel getPassengerCommittedPurchasedSeat(string passengerKey, int journeyIndex, int segmentIndex)
        {
            try
            {
                if (BookingManager.Instance.Flow == BookingManager.Flows.Booking)
                    return null;

                var journey = BookingManager.Instance.BookingDetail.CheckInJourneys[journeyIndex];
                var compartmentSegment = journey?.Journey?.Segments.Items[segmentIndex];
                var paxPurchasedSeatKey = AncillaryManager.Instance.CommittedPurchasedSeats.FirstOrDefault(s =>
                        {
                            if (s.PassengerKey == passengerKey)
                            {
                                if (s.DepartureStation == compartmentSegment?.DepartureStation)
                                    return s.ArrivalStation == compartmentSegment?.ArrivalStation;
                            }

                            return false;
                        })?.UnitKey;

                if (paxPurchasedSeatKey == null)
                    return null;

                return SeatViewModels?
                        .OfType<MobileViewModels.ViewModels.SeatViewModel>()
                        .FirstOrDefault(s => s.Unit?.key == paxPurchasedSeatKey);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Nothing is rebuilt when the grid or its item source is missing or empty. Otherwise the
        /// existing children are cleared so a rebuild does not stack duplicate views.
        /// </summary>
        public override void BuildIt()
        {
            if (View == null)
                return;

            if (View.ItemSource == null || View.ItemSource.Count == 0)
                return;

            View.Children.Clear();
            
            var seatViewModels = View.ItemSource
                .Where(vm => MobileAbstractions.Utilities.Constants.SupportedUnitTypes.UNITTYPES.Contains(vm.UnitType))
                .ToList();

            if (seatViewModels == null)
                return;

            // Every row gets a fixed height of 20, and columns use the default ColumnDefinition.
            var rowDefinitions = new RowDefinitionCollection();
            for (var i = 0; i < Rows; i++)
                rowDefinitions.Add(new RowDefinition { Height = 20 });
            View.RowDefinitions = rowDefinitions;

            var columns = new ColumnDefinitionCollection();
            for (var i = 0; i < Columns; i++)
                columns.Add(new ColumnDefinition());
            View.ColumnDefinitions = columns;

            // Exit-row markers are added in a second pass, so they come after every other unit in
            // the grid's children.
            foreach (var svm in seatViewModels)
            {
                if (svm.UnitType != MobileAbstractions.Utilities.Enumerations.UnitType.ExitRow)
                    ((Grid)View).AddChild(GenerateUnit(svm), svm.Y, svm.X, svm.Height, svm.Width);
            }
            foreach (var svm in seatViewModels)
            {
                if (svm.UnitType == MobileAbstractions.Utilities.Enumerations.UnitType.ExitRow)
                    ((Grid)View).AddChild(GenerateUnit(svm), svm.Y, svm.X, svm.Height, svm.Width);
            }

            // OrderBy is stable, so seats sharing a y keep their source order.
            // FilterOnlyFirstColumnUnits edits this same list in place, which is why its return
            // value is not needed.
            var designatorSeatsModels = seatViewModels
                .OrderBy(x => ((MobileViewModels.ViewModels.SeatViewModel)x).Unit.y)
                .Where(x => ((MobileViewModels.ViewModels.SeatViewModel)x).Unit.type == MobileAbstractions.Utilities.Enumerations.UnitType.Seat)
                .ToList();

            FilterOnlyFirstColumnUnits(designatorSeatsModels);

            // Add Column Designators
            foreach (var svm in designatorSeatsModels)
            {
                var seatVm = svm as MobileViewModels.ViewModels.SeatViewModel;

                if (seatVm != null)
                {
                    // Takes the first run of digits in the designator, so "12A" gives "12". The
                    // label goes at column x + 6, spans two columns and covers the seat's height
                    // in rows.
                    var designator = Regex.Match(seatVm.Unit.designator, @"\d+").Value;
                    AddDesignator(designator, seatVm.Unit.x + 6, 2, seatVm.Unit.y, seatVm.Unit.height, 
                                    "DesignatorLabelStyle");
                }
            }

            // Add Row Designators
            if (Services.Services.GoResourceManager.GoInstance.IsFirstCompartment)
            {
                // Letters come from the seats of the smallest y only, and each label is placed one
                // row above its seat. For "12A" the label is "A".
                var rowsDesignatorsSeatModels = seatViewModels
                    .OrderBy(x => ((MobileViewModels.ViewModels.SeatViewModel)x).Unit.y)
                    .Where(x => ((MobileViewModels.ViewModels.SeatViewModel)x).Unit.type == MobileAbstractions.Utilities.Enumerations.UnitType.Seat)
                    .ToList();

                rowsDesignatorsSeatModels = FilterOnlyFirstRownUnits(rowsDesignatorsSeatModels);

                foreach (var svm in rowsDesignatorsSeatModels)
                {
                    var designator = Regex.Match((svm as MobileViewModels.ViewModels.SeatViewModel).Unit.designator, @"[a-z]+", RegexOptions.IgnoreCase).Value;
                    AddDesignator(designator, (svm as MobileViewModels.ViewModels.SeatViewModel).Unit.x, 2,
                        (svm as MobileViewModels.ViewModels.SeatViewModel).Unit.y - 1, 1, 
                        "DesignatorLabelStyle");
                }
            }
        }

        /// <summary>
        /// Skips empty text or style. The style is applied as a dynamic resource, so it is looked
        /// up by key. The grid arguments are passed as row, column, row span and column span, the
        /// same order BuildIt uses to place units.
        /// </summary>
        void AddDesignator(string reference, int left, int colpsan, int top, int rowspan, string style)
        {
            if (string.IsNullOrEmpty(reference) || string.IsNullOrEmpty(style))
                return;

            Label designatorLabel = new Label
            {
                Text = reference,
            };

            designatorLabel.SetDynamicResource(Label.StyleProperty, style);
            ((Grid)View).AddChild(designatorLabel, top, left, rowspan, colpsan);
        }

        /// <summary>
        /// Expects a list sorted by y and removes, in place, every element whose y equals that of
        /// the element before it, keeping the first seat per row. For example, y values 3, 3, 4, 4,
        /// 4, 5 become 3, 4, 5. The list passed in is returned, and null gives null.
        /// </summary>
        List<ViewAbstractions.Interfaces.ViewModels.ISeatViewModel> FilterOnlyFirstColumnUnits(List<ViewAbstractions.Interfaces.ViewModels.ISeatViewModel> input)
        {
            if (input == null)
                return null;

            var index = 0;
            var inputList = input;
            while (index < inputList.Count - 1)
            {
                if (((MobileViewModels.ViewModels.SeatViewModel)inputList[index]).Unit.y == ((MobileViewModels.ViewModels.SeatViewModel)inputList[index + 1]).Unit.y)
                {
                    inputList.RemoveAt(index + 1);
                }
                else
                {
                    index++;
                }
            }

            return input;
        }

        List<ViewAbstractions.Interfaces.ViewModels.ISeatViewModel> FilterOnlyFirstRownUnits(List<ViewAbstractions.Interfaces.ViewModels.ISeatViewModel> input)
        {
            // A compartment with no normal seats has no row to label.
            if (input == null || input.Count == 0)
                return input;

            // Callers pass a list already ordered by y, so the first element holds the smallest
            // row.
            var firstRow = ((MobileViewModels.ViewModels.SeatViewModel)input[0]).Unit.y;

            // Keeps every seat on that smallest row, so y values 2, 2, 2, 3 leave the three seats
            // of row 2.
            return input.Where(x => ((MobileViewModels.ViewModels.SeatViewModel)x).Unit.y == firstRow).ToList();
        }        
    }
}
