/*
 * Holds one cell of a seat map (a seat, lavatory, galley, exit, wing or bulkhead) and turns its
 * Unit data into the icon, style names and group color that bound views display. The seat's fee
 * and color depend on a current passenger. Setting SeatFees or CurrentPassengerKey looks that
 * passenger up in BookingManager.Instance.PassengersModel and picks the SeatGroups entry whose
 * Group matches Unit.group. The constructor subscribes to a message that changes the current
 * passenger, and OnCleanUp removes that subscription. Unit has to be set first, because the layout
 * getters read it directly and the fee lookups are skipped while it is null.
 */
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class SeatViewModel : BaseViewModel, ISeatViewModel
    {
        private string _currentPassengerKey;

        #region observable properties for the ui bindings
        /// <summary>
        /// Either flag makes IsAllowedSeat return false and shows a normal seat as "X" with the
        /// reserved style, whatever Unit.availability says.
        /// </summary>
        public virtual bool IsRestricted { get; set; }
        public virtual bool IsBlocked { get; set; }
        private Passenger assignedPassenger;
        private string _assignedPassengerNumber;
        private Dictionary<string, PassengerSeatGroupInfo> _seatFees;
        private Unit _unit;

        public Color backgroundColor;
        public bool _isSelected;
        public bool _isAvailable;
        public bool _isPurchased;
        public SeatGroupInfo seatFee;

        /// <summary>
        /// IsSelected, IsAvailable and IsPurchased each also raise a BackgroundColor change, so
        /// bound views re-read the color whenever any of them is set.
        /// </summary>
        public virtual bool IsSelected {
            get { return _isSelected; }
            set { SetObservableProperty(ref _isSelected, value, () => { OnPropertyChanged(nameof(BackgroundColor)); }); }
        }
        public virtual bool IsAvailable {
            get { return _isAvailable; }
            set { SetObservableProperty(ref _isAvailable, value, () => { OnPropertyChanged(nameof(BackgroundColor)); }); }
        }
        public virtual bool IsPurchased {
            get { return _isPurchased; }
            set { SetObservableProperty(ref _isPurchased, value, () => { OnPropertyChanged(nameof(BackgroundColor)); }); }
        }
        /// <summary>
        /// Plain setter with no change notification; the AssignedPassenger callback writes through
        /// it, and the AssignedPassengerKey setter writes its backing field.
        /// </summary>
        public virtual string AssignedPassengerNumber {
            get { return _assignedPassengerNumber; }
            set { _assignedPassengerNumber = value; }
        }
        public virtual Unit Unit
        {
            get { return _unit; }
            set { SetObservableProperty(ref _unit, value); }
        }
        /// <summary>
        /// UnitType, X, Y, Height and Width read straight through to Unit, so they need Unit to be
        /// set before a view binds to them.
        /// </summary>
        public virtual UnitType UnitType
        {
            get => Unit.type;
        }
        public virtual int X
        {
            get => Unit.x;
        }
        public virtual int Y
        {
            get => Unit.y;
        }
        public virtual int Height
        {
            get => Unit.height;
        }
        public virtual int Width
        {
            get => Unit.width;
        }
        public virtual Dictionary<string, PassengerSeatGroupInfo> SeatFees {
            get { return _seatFees; }
            set { SetObservableProperty(ref _seatFees, value,
                () => {
                    //Determine fee for unit
                    Passenger p;
                    // With no current passenger yet, the first booked passenger is used and
                    // becomes the current one; assigning CurrentPassengerKey also runs that
                    // property's own fee lookup.
                    if (!string.IsNullOrEmpty(CurrentPassengerKey))
                    {
                        p = BookingManager.Instance.PassengersModel.Passengers.FirstOrDefault(pax => pax.PassengerKey.Equals(CurrentPassengerKey));
                    }
                    else
                    {
                        p = BookingManager.Instance.PassengersModel.Passengers.FirstOrDefault();
                        CurrentPassengerKey = p?.PassengerKey;
                    }
                    if (p != null && Unit != null)
                    {
                        // The fee is read from the passenger's own SeatGroups. When no group
                        // matches, FirstOrDefault yields a default pair whose Value is null, so
                        // SeatFee becomes null and BackgroundColor falls back to black.
                        SeatFee = p.SeatGroups?.FirstOrDefault(x => x.Value.Group == Unit.group).Value;
                    }
                }
            );
            }
        }
        public virtual SeatGroupInfo SeatFee {
            get { return seatFee; }
            set { SetObservableProperty(ref seatFee, value, () => { OnPropertyChanged(nameof(BackgroundColor)); }); }
        }
        public virtual string CurrentPassengerKey {
            get { return _currentPassengerKey; }
            set {
                SetObservableProperty(ref _currentPassengerKey, value, () => {
                    // A key that matches no passenger, such as the empty string the message
                    // handler sends for a null payload, leaves SeatFee unchanged.
                    Passenger p = BookingManager.Instance.PassengersModel.Passengers.FirstOrDefault(pax => pax.PassengerKey.Equals(CurrentPassengerKey));
                    if (p != null)
                    {
                        if (Unit != null)
                        {
                            SeatFee = p.SeatGroups?.FirstOrDefault(x => x.Value.Group == Unit.group).Value;
                        }
                    }
                });
            }
        }

        public virtual int JourneyIndex { get; set; }
        public virtual int SegmentIndex { get; set; }
        /// <summary>
        ///The passengerkey assigned to the seat
        /// </summary>
        public virtual string AssignedPassengerKey
        {
            get => AssignedPassenger?.PassengerKey ?? string.Empty;
            set
            {
                // The setter writes the passenger number field, not AssignedPassenger. It records
                // the number held before this call as PreviousPassengerNumber, storing null when
                // that number was empty. The getter reports AssignedPassenger's key instead.
                string existingPassengerKey = (!string.IsNullOrEmpty(AssignedPassengerNumber)) ? AssignedPassengerNumber : null;
                SetObservableProperty(ref _assignedPassengerNumber, value, () =>
                {
                    PreviousPassengerNumber = existingPassengerKey;
                });
            }

        }
        public virtual string PreviousPassengerNumber { get; set; } = null;

        public virtual Color BackgroundColor {
            get
            {
                // Color follows only the fee's seat group; for example, a fee with Group 2 uses
                // the "2" entry of the SeatGroupColors resource.
                if (SeatFee == null)
                    return Color.Black;

                return DetermineSeatColor(SeatFee.Group);
            }
            set => SetObservableProperty(ref backgroundColor, value);
        }

        public virtual Passenger AssignedPassenger
        {
            get => assignedPassenger;

            set => SetObservableProperty(ref assignedPassenger, value, () =>
            {
                // Assigning null leaves AssignedPassengerNumber holding the previous passenger's
                // key.
                if (assignedPassenger != null)
                {
                    AssignedPassengerNumber = assignedPassenger.PassengerKey;
                }

            });
        }

        public virtual string SeatIcon
        {
            // For a normal seat, blocked or restricted shows "X". An unavailable, reserved or held
            // seat, or one checked in with no assigned passenger, also shows "X". A seat reserved
            // for the booking, or checked in to an assigned passenger, shows that passenger's
            // initials, and anything else shows the seat icon font. Exits show "<" when Unit.x is
            // 1 or less and ">" otherwise, and unlisted unit types fall back to the bulkhead icon.
            get => (Unit.type == UnitType.NormalSeat) ? (IsBlocked || IsRestricted) ? "X" : (Unit.availability == SeatAvailability.FleetBlocked || Unit.availability == SeatAvailability.SoftBlocked || Unit.availability == SeatAvailability.Unavailable || Unit.availability == SeatAvailability.Reserved || Unit.availability == SeatAvailability.HeldForAnotherSession || (Unit.availability == SeatAvailability.CheckedIn && AssignedPassenger == null)) ? "X" : (Unit.availability == SeatAvailability.ReservedForPnr || Unit.availability == SeatAvailability.CheckedIn) ? GetCurrentPaxInitials() : (string)Application.Current.Resources["SeatIconFont"] : (Unit.type == UnitType.Lavatory) ? (string)Application.Current.Resources["LavatoryIconFont"] : (Unit.type == UnitType.Galley) ? (string)Application.Current.Resources["GalleyIconFont"] : (Unit.type == UnitType.Exit) ? (Unit.x <= 1) ? "<" : ">" : (Unit.type == UnitType.Wing) ? (string)Application.Current.Resources["WingIconFont"] : (Unit.type == UnitType.Bulkhead) ? (string)Application.Current.Resources["BulkheadIconFont"] : (string)Application.Current.Resources["BulkheadIconFont"];
        }
        public virtual string UnitStyle
        {
            // Follows the same branches as SeatIcon: the "X" cases get the reserved style, the
            // initials cases the purchased style and the rest the available style. Lavatory and
            // galley share the equipment style, and unlisted types get the transparent style.
            get => (Unit.type == UnitType.NormalSeat) ? (IsBlocked || IsRestricted) ? "StackPanelStyleReserved" : (Unit.availability == SeatAvailability.FleetBlocked || Unit.availability == SeatAvailability.SoftBlocked || Unit.availability == SeatAvailability.Unavailable || Unit.availability == SeatAvailability.Reserved || Unit.availability == SeatAvailability.HeldForAnotherSession || (Unit.availability == SeatAvailability.CheckedIn && AssignedPassenger == null)) ? "StackPanelStyleReserved" : (Unit.availability == SeatAvailability.ReservedForPnr || Unit.availability == SeatAvailability.CheckedIn) ? "StackPanelStylePurchased" : "StackPanelStyleAvailable" : (Unit.type == UnitType.Lavatory) ? "StackPanelStyleStandardEquipment" : (Unit.type == UnitType.Galley) ? "StackPanelStyleStandardEquipment" : (Unit.type == UnitType.Exit) ? "StackPanelStyleExitEquipment" : (Unit.type == UnitType.Wing) ? "BoxViewStyleBulkHead" : (Unit.type == UnitType.Bulkhead) ? "BoxViewStyleBulkHead" : "StackPanelStyleTransparent";
        }
        public virtual string SeatStyle
        {
            // Chosen by unit type alone; wing and unlisted types share "iconLabelStyle".
            get => (Unit.type == UnitType.NormalSeat) ? "SeatLabelStyle" : (Unit.type == UnitType.Lavatory) ? "StandardEquipmentLabelStyle" : (Unit.type == UnitType.Galley) ? "StandardEquipmentLabelStyle" : (Unit.type == UnitType.Exit) ? "ExitLabelStyle" : (Unit.type == UnitType.Wing) ? "iconLabelStyle" : (Unit.type == UnitType.Bulkhead) ? "BulkHeadStyle" : "iconLabelStyle";
        }
        #endregion

        public SeatViewModel() : base(false)
        {
            //Added subscribe for messagingcenter to handle the change of the passenger dropdown to show the passenger selected corresponding seats
            MessagingCenter.Subscribe<Message>(this, "Seat_Map_Pax_Changed",
            (x) =>
            {
                try
                {
                    // A null message or payload becomes the empty string, which matches no
                    // passenger, so the seat keeps its fee; exceptions from the resulting lookups
                    // are reported, not rethrown.
                    CurrentPassengerKey = x?.Object?.ToString() ?? string.Empty;
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            });
        }
        public override void OnCleanUp()
        {
            try
            {
                base.OnCleanUp();
                // Removes the constructor's subscription, so the view model stops reacting to
                // passenger changes once cleaned up.
                MessagingCenter.Unsubscribe<Message>(this, "Seat_Map_Pax_Changed");
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
        public virtual bool IsAllowedSeat()
        {
            // Checks only the two flags; Unit.availability plays no part here.
            if (IsBlocked || IsRestricted)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Gets the initials of the assigned passenger
        /// </summary>
        /// <returns></returns>
        public virtual string GetCurrentPaxInitials()
        {
            try
            {
                // Takes the first character of the first and last names; for example, First "Ana"
                // and Last "Berg" give "AB". An empty name throws, and that exception is reported
                // and yields null, as does having no assigned passenger.
                return AssignedPassenger != null ? $"{AssignedPassenger.Name.First[0]}{AssignedPassenger.Name.Last[0]}" : null;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return null;
            }
        }
        public static Color DetermineSeatColor(int group)
        {
            // A null SeatGroupColors value, a value that is not a ResourceDictionary, or no key
            // for the group each yield black. The key is the group number as text, so group 12
            // looks up "12".
            object colors = Application.Current.Resources["SeatGroupColors"];
            if (colors == null)
            {
                return Color.Black;
            }
            else
            {
                var seatColors = colors as ResourceDictionary;
                if (seatColors == null || !seatColors.ContainsKey(group.ToString()))
                {
                    return Color.Black;
                }
                else
                {
                    return (Color)seatColors[group.ToString()];
                }
            }
        }
        public virtual void SetUnit(object o)
        {
            // SetUnit, SetSeatFees and SetAssignedPassenger take untyped objects and ignore an
            // argument of any other type, leaving the property as it was. Call SetUnit before
            // SetSeatFees so the fee lookup has a unit group to match.
            if (o is Unit)
            {
                Unit = (Unit)o;
            }
        }
        public virtual void SetSeatFees(object o)
        {
            if (o is Dictionary<string, PassengerSeatGroupInfo>)
            {
                SeatFees = (Dictionary<string, PassengerSeatGroupInfo>)o;
            }
        }
        public virtual void SetAssignedPassenger(object o)
        {
            if (o is Passenger)
            {
                AssignedPassenger = (Passenger)o;
            }
        }
    }
}
