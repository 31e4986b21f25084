/*
 * Builds a seat-map grid from the seat view models in the grid view's item source and handles taps
 * that select or release a seat for the current passenger. BuildIt fills the grid with one cell
 * per supported unit, then adds row numbers beside each row and seat letters above the first row.
 * Taps on available seats call HandleSeatSelected or HandleSeatUnSelected. These swap the cell's
 * label between a seat icon and passenger initials, clear any other seat that shows the same
 * passenger, and raise SeatChanged. Rows, Columns and View must be set before BuildIt runs, and
 * View must be a Grid because it is cast to one throughout.
 */
using static MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Utilities;
using Quabevik.MelnoRia.Services.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class CompartmentViewModel : ICompartmentViewModel
    {
        /// <summary>
        /// Raised through OnSeatChanged after a seat is selected or unselected, carrying the event
        /// kind, the seat and the passenger initials.
        /// </summary>
        public event EventHandler<SeatChangedEventArgs> SeatChanged;

        #region Scalar Properties
        public virtual string Key { get; set; }
        #endregion

        #region Vector Properties
        public virtual List<ISeatViewModel> SeatViewModels { get; set; }
        #endregion

        #region Aggregate Properties
        public virtual ISeatGridView View { get; set; }
        #endregion

        #region IView Members
        /// <summary>
        /// Rows and Columns set how many row and column definitions BuildIt creates, so they must
        /// cover every unit's X, Y, Width and Height.
        /// </summary>
        public virtual int Rows { get; set; }
        public virtual int Columns { get; set; }
        #endregion

        #region Construction
        public CompartmentViewModel() : base() { }
        #endregion

        #region IViewModel Members

        public virtual void BuildIt()
        {
            // Nothing is built without a view or with an empty item source, so an earlier layout
            // stays on screen in that case.
            if (View == null) return;
            if (View.ItemSource == null || View.ItemSource.Count == 0) return;

            // Clearing first lets BuildIt be called again without stacking duplicate cells.
            View.Children.Clear();
            var seatViewModels = View.ItemSource
                .Where(vm => SupportedUnitTypes.UNITTYPES.Contains(vm.UnitType)).ToList();

            if (seatViewModels == null) return;

            var rows = new RowDefinitionCollection();
            for (var i = 0; i < Rows; i++)
            {
                // Each row is a fixed 20 units high, while the columns below keep the default
                // width.
                rows.Add(new RowDefinition { Height = 20 });
            }

            View.RowDefinitions = rows;

            var columns = new ColumnDefinitionCollection();
            for (var i = 0; i < Columns; i++)
            {
                columns.Add(new ColumnDefinition());
            }
            View.ColumnDefinitions = columns;

            foreach (var svm in seatViewModels)
            {
                // Exits are added in a second pass, after every other unit, so they come later in
                // the children order and draw over any unit sharing their cells.
                if (svm.UnitType != UnitType.Exit)
                {
                    // Arguments go as row, column, row span, column span, taken from the unit's Y,
                    // X, Height and Width.
                    GridExtension.AddChild((Grid)View, GenerateUnit(svm), svm.Y, svm.X, svm.Height, svm.Width);
                }
            }

            foreach (var svm in seatViewModels)
            {
                if (svm.UnitType == UnitType.Exit)
                {
                    GridExtension.AddChild((Grid)View, GenerateUnit(svm), svm.Y, svm.X, svm.Height, svm.Width);
                }
            }

            // Only normal seats get labels. After sorting by Y, FilterOnlyFirstColumnUnits trims
            // the list in place to one seat per row, so its return value is not needed here.
            var svmOrderedByRow = seatViewModels.OrderBy(x => ((SeatViewModel)x).Unit.y).Where(x => ((SeatViewModel)x).Unit.type == UnitType.NormalSeat).ToList();

            FilterOnlyFirstColumnUnits(svmOrderedByRow);

            foreach (var svm in svmOrderedByRow)
            {
                if (svm is SeatViewModel seatViewModel)
                {
                    // For a designator such as "12C", the digit match gives "12". That number is
                    // drawn six columns to the right of the row's first seat and spans two columns
                    // and the seat's height. A designator with no digits gives an empty match, and
                    // AddDesignator skips it.
                    var designator = Regex.Match(seatViewModel.Unit.designator, @"\d+").Value;
                    AddDesignator(designator, seatViewModel.Unit.x + 6, 2, seatViewModel.Unit.y, seatViewModel.Unit.height, "DesignatorLabelStyle");
                }
            }

            var svmOrderedByColumn = seatViewModels.OrderBy(x => ((SeatViewModel)x).Unit.y).Where(x => ((SeatViewModel)x).Unit.type == UnitType.NormalSeat).ToList();
            // Only the seats in the lowest Y row are kept, and each gets a column letter.
            svmOrderedByColumn = FilterOnlyFirstRownUnits(svmOrderedByColumn);

            foreach (var svm in svmOrderedByColumn)
            {
                // For "12C" the letter match gives "C", which goes one row above that seat (Y
                // minus 1), in the seat's column, spanning two columns.
                var designator = Regex.Match(((SeatViewModel)svm).Unit.designator, @"[a-z]+", RegexOptions.IgnoreCase).Value;
                AddDesignator(designator, ((SeatViewModel)svm).Unit.x, 2, ((SeatViewModel)svm).Unit.y - 1, 1, "DesignatorLabelStyle");
            }
        }

        /// <summary>
        /// Returns null for a null seat or one without a unit. A bulkhead or wing becomes a styled
        /// box. Any other unit becomes a stack layout styled by UnitStyle, holding exactly one
        /// child view, and ResetSelectedSeats relies on that first child.
        /// </summary>
        public virtual View GenerateUnit(ISeatViewModel seatViewModel)
        {
            if (seatViewModel == null) return null;

            var svm = seatViewModel as SeatViewModel;
            if (svm.Unit == null) return null;

            if (svm.Unit.type == UnitType.Bulkhead || svm.Unit.type == UnitType.Wing)
            {
                var box = new BoxView();
                box.SetDynamicResource(VisualElement.StyleProperty, svm.UnitStyle);
                return box;
            }

            var stackPanel = new StackLayout();
            stackPanel.SetDynamicResource(VisualElement.StyleProperty, svm.UnitStyle);

            // Normal seats are told apart by the exact UnitStyle resource name. Any other
            // combination falls through to a plain, untappable seat icon.
            if (svm.Unit.type == UnitType.NormalSeat && svm.UnitStyle == "StackPanelStyleReserved")
            {
                var label = new Label
                {
                    Text = svm.SeatIcon
                };

                label.SetDynamicResource(VisualElement.StyleProperty, svm.SeatStyle);
                stackPanel.Children.Add(label);
            }
            else if (svm.Unit.type == UnitType.NormalSeat && svm.UnitStyle == "StackPanelStyleAvailable")
            {
                // The background colour is bound to the seat view model's BackgroundColor. The
                // label inside inherits this binding context, which is how ResetSelectedSeats
                // later finds the seat from the label.
                stackPanel.SetBinding(VisualElement.BackgroundColorProperty, "BackgroundColor");
                svm.IsAvailable = true;
                stackPanel.BindingContext = svm;

                // A seat already held for this session shows the passenger's initials, and tapping
                // it releases the seat. Otherwise it shows the seat icon, and tapping it selects
                // the seat.
                if (svm.Unit.availability == SeatAvailability.HeldForThisSession)
                {
                    View seatIcon = GeneratePurchasedSeat(svm);
                    seatIcon.GestureRecognizers.Add(UnSelectSeat(svm.GetCurrentPaxInitials(), svm));
                    stackPanel.Children.Add(seatIcon);
                }
                else
                {
                    View seatIcon = GenerateAvailableSeat(svm);
                    seatIcon.GestureRecognizers.Add(GetSeatTappedGR(svm, seatIcon));
                    stackPanel.Children.Add(seatIcon);
                }
            }
            else if (svm.Unit.type == UnitType.NormalSeat && svm.UnitStyle == "StackPanelStylePurchased")
            {
                // Purchased seats show initials but get no tap recognizer, so they cannot be
                // changed from the map.
                stackPanel.BindingContext = svm;
                stackPanel.Children.Add(GeneratePurchasedSeat(svm));
            }
            else
            {
                stackPanel.Children.Add(GenerateAvailableSeat(svm));
            }

            return stackPanel;
        }

        public virtual View GenerateAvailableSeat(ISeatViewModel svm)
        {
            if (svm == null) return null;

            var label = new IconFontLabel()
            {
                IconFont = svm.SeatIcon
            };
            label.SetDynamicResource(VisualElement.StyleProperty, svm.SeatStyle);

            return label;
        }

        public virtual View GeneratePurchasedSeat(ISeatViewModel svm)
        {
            if (svm == null) return null;

            // Shows the current passenger's initials in place of a seat icon.
            var initials = new IconFontLabel();
            initials.SetFont("Lato-Medium");
            initials.IconFont = svm.GetCurrentPaxInitials();
            initials.SetDynamicResource(VisualElement.StyleProperty, "SelectedSeatLabelStyle");

            // If the seat model has no initials, they are built from the first letters of the
            // first and last names of the passenger matching CurrentPassengerKey.
            if (initials.IconFont == null)
            {
                var passenger = BookingManager.Instance.PassengersModel.Passengers.Find(p => p.PassengerKey == svm.CurrentPassengerKey);
                initials.IconFont = passenger.Name.First[0].ToString() + passenger.Name.Last[0].ToString();
            }
            return initials;
        }

        /// <summary>
        /// Returns null when either argument is null. The command passes the same label to
        /// HandleSeatSelected so that exact view can be restyled.
        /// </summary>
        protected virtual TapGestureRecognizer GetSeatTappedGR(ISeatViewModel svm, View view)
        {
            if (svm == null || view == null) return null;

            return new TapGestureRecognizer
            {
                Command = new Command(() => HandleSeatSelected(svm, view))
            };
        }

        /// <summary>
        /// Expects the list sorted by Y and changes it in place. It drops each item whose Y equals
        /// the one kept before it, so Y values 3, 3, 3, 4, 4 become 3, 4, the first seat of each
        /// row.
        /// </summary>
        private List<ISeatViewModel> FilterOnlyFirstColumnUnits(List<ISeatViewModel> input)
        {
            if (input == null)
                return null;

            for (var i = 0; (i < input.Count - 1);)
            {
                if (((SeatViewModel)input[i]).Unit.y == ((SeatViewModel)input[i + 1]).Unit.y)
                {
                    input.RemoveAt(i + 1);
                }
                else
                {
                    i++;
                }
            }
            return input;
        }

        /// <summary>
        /// Takes the Y of the first item, so the list must already be sorted by Y. For Y values 2,
        /// 2, 2, 3 it returns a new list of the first three items.
        /// </summary>
        private List<ISeatViewModel> FilterOnlyFirstRownUnits(List<ISeatViewModel> input)
        {
            // A compartment with no normal seats has no row to label.
            if (input == null || input.Count == 0)
                return input;

            var firstRow = ((SeatViewModel)input[0]).Unit.y;
            return input.Where(x => ((SeatViewModel)x).Unit.y == firstRow).ToList();
        }

        public virtual void HandleSeatUnSelected(ISeatViewModel svm, string initials)
        {
            if (svm == null) return;

            // When the seat may not be changed, only a toast is shown and no event is raised.
            if (svm.IsAllowedSeat())
            {
                // Passing this seat as the original makes ResetSelectedSeats turn its own initials
                // label back into a selectable seat icon.
                ResetSelectedSeats(svm, initials);
                svm.IsSelected = false;
                OnSeatChanged(SeatEvents.Unselected, svm, initials);
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = "Seat Change",
                    Description = "You are not allowed to change your seat after it has been assigned"
                });
            }
        }

        /// <summary>
        /// Captures the initials at creation, and HandleSeatUnSelected later uses them to find the
        /// label to reset.
        /// </summary>
        protected virtual TapGestureRecognizer UnSelectSeat(string initials, ISeatViewModel svm)
        {
            if (svm == null) return null;

            return new TapGestureRecognizer
            {
                Command = new Command(() => HandleSeatUnSelected(svm, initials))
            };
        }

        public virtual void HandleSeatSelected(ISeatViewModel svm, View view)
        {
            if (svm == null || view == null) return;

            if (svm.IsAllowedSeat())
            {
                // Initials come from the booking's passenger list. If the lookup fails they are
                // null, so ResetSelectedSeats matches no label.
                var passengerInitials = GetPaxInitials(svm.CurrentPassengerKey);
                var passenger = BookingManager.Instance.PassengersModel.Passengers.FirstOrDefault(p => p.PassengerKey.Equals(svm.CurrentPassengerKey));
                svm.SetAssignedPassenger(passenger);
                svm.IsSelected = true;
                // Reset runs before this label is changed. The tapped seat still shows its icon at
                // that point, so only another seat showing these initials for the same passenger
                // number is released.
                ResetSelectedSeats(svm, passengerInitials);
                HandleSeatChangeAllowed(svm, view, passengerInitials);
                OnSeatChanged(SeatEvents.Selected, svm, passengerInitials);
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = "Seat Change",
                    Description = "You are not allowed to change your seat after it has been assigned"
                });
            }
        }

        public virtual void HandleSeatChangeAllowed(ISeatViewModel svm, View view, string initials)
        {
            if (svm == null || view == null) return;

            // The view must be the IconFontLabel built for an available seat. Its first gesture
            // recognizer is the tap added with it, and its command is replaced so the next tap
            // releases the seat.
            var initialsLabel = view as IconFontLabel;
            initialsLabel.SetFont("Lato-Medium");
            initialsLabel.SetText(initials);
            initialsLabel.SetDynamicResource(VisualElement.StyleProperty, "SelectedSeatLabelStyle");
            ((TapGestureRecognizer)initialsLabel.GestureRecognizers.ElementAt(0)).Command = new Command(x => HandleSeatUnSelected(svm, initials));
        }

        /// <summary>
        /// Releases every grid cell whose label shows these initials and whose seat has the same
        /// assigned passenger number as originalSVM. Each such seat's number is cleared and its
        /// label is replaced by a fresh tappable seat icon. Only the cell's own children change, so
        /// looping over View.Children stays valid.
        /// </summary>
        public virtual void ResetSelectedSeats(ISeatViewModel originalSVM, string initials)
        {
            if (originalSVM == null) return;

            foreach (var child in View.Children)
            {
                if (child is StackLayout)
                {
                    var stackPanel = child as StackLayout;
                    if (stackPanel.Children[0] is IconFontLabel)
                    {
                        var icon = stackPanel.Children[0] as IconFontLabel;
                        var svm = icon.BindingContext as ISeatViewModel;

                        if (svm != null && icon.IconFont != null && icon.IconFont.Equals(initials))
                            if (svm.AssignedPassengerNumber != null)
                            {
                                if (svm.AssignedPassengerNumber == originalSVM.AssignedPassengerNumber)
                                {
                                    var iconLabel = new IconFontLabel();
                                    svm.AssignedPassengerNumber = null;
                                    iconLabel.SetFont("untitled-font-4");
                                    iconLabel.IconFont = svm.SeatIcon;
                                    iconLabel.SetDynamicResource(VisualElement.StyleProperty, svm.SeatStyle);
                                    iconLabel.GestureRecognizers.Add(GetSeatTappedGR(svm, iconLabel));

                                    stackPanel.Children.RemoveAt(0);
                                    stackPanel.Children.Add(iconLabel);
                                }
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing for an empty text or style. Grid arguments go as row, column, row span,
        /// column span.
        /// </summary>
        private void AddDesignator(string reference, int left, int colpsan, int top, int rowspan, string style)
        {
            if (string.IsNullOrEmpty(reference) || string.IsNullOrEmpty(style)) return;

            var label = new Label()
            {
                Text = reference
            };
            label.SetDynamicResource(VisualElement.StyleProperty, style);
            GridExtension.AddChild((Grid)View, label, top, left, rowspan, colpsan);
        }

        /// <summary>
        /// Builds a standalone seat swatch, 26 by 23, coloured for the given group number. The
        /// group number must not be null. FontSize and Padding set after the style resources
        /// override those values.
        /// </summary>
        public virtual View GenerateSeat(int? groupNumber)
        {
            var stackPanel = new StackLayout();
            var seatPanel = new IconFontLabel()
            {
                IconFont = "E05F"
            };
            seatPanel.SetDynamicResource(VisualElement.StyleProperty, "SeatLabelStyle");
            seatPanel.FontSize = 18;
            stackPanel.SetDynamicResource(VisualElement.StyleProperty, "StackPanelStyleAvailable");
            stackPanel.Children.Add(seatPanel);
            stackPanel.Padding = 0;

            stackPanel.BackgroundColor = SeatViewModel.DetermineSeatColor(groupNumber.Value);
            stackPanel.Padding = new Thickness(0, 3, 0, 0);
            stackPanel.VerticalOptions = LayoutOptions.Center;
            stackPanel.WidthRequest = 26;
            stackPanel.HeightRequest = 23;
            return stackPanel;
        }

        /// <summary>
        /// A missing passenger or an empty first or last name throws inside the try. The error is
        /// sent to the exception reporter and null is returned.
        /// </summary>
        public virtual string GetPaxInitials(string passengerKey)
        {
            if (string.IsNullOrEmpty(passengerKey)) return null;

            try
            {
                var passenger = BookingManager.Instance.PassengersModel.Passengers.FirstOrDefault(p => p.PassengerKey.Equals(passengerKey));
                return passenger.Name.First[0].ToString() + passenger.Name.Last[0].ToString();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return null;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// No event is raised for a null seat or when nothing is subscribed.
        /// </summary>
        public virtual void OnSeatChanged(SeatEvents eventType, ISeatViewModel seatViewModel, string initials)
        {
            if (seatViewModel == null) return;

            if (SeatChanged != null)
            {
                var eventArgs = new SeatChangedEventArgs(eventType, seatViewModel, initials);
                SeatChanged(this, eventArgs);
            }
        }
        #endregion
    }
}
