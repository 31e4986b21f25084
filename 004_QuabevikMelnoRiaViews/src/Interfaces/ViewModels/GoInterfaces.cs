/*
 * Declares the view-model contracts for the app's pages and popups. Most pair a View property
 * pointing back to the page interface with the bindable properties, commands and setup methods
 * that the page calls. Several extend shared contracts from the MelnoRia view abstractions and,
 * where the page type is narrower, redeclare View with new. Pages pass live controls such as
 * pickers, grids and stack layouts into PageInit-style methods, so the view model works on
 * controls the page has already built. Flight-status leg data crosses these contracts as an
 * untyped object, through GoLegs, LoadLegs and the leg page's Init.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Views.Interfaces.Components;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Quabevik.MelnoRia.Views.Pages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Xamarin.Forms;

/// <summary>
/// Booking Refreshment View Model Interface
/// </summary>
namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    /// <summary>
    /// Contract between the refreshments page and its view model. Through View, the view model
    /// reaches page actions such as ConfirmDelete and the form toggles declared on
    /// IBookingRefreshments.
    /// </summary>
    public interface IBookingRefreshmentsViewModel
    {
        ICommand DeleteRefreshmentCommand { get; set; }
        ICommand EditRefreshmentCommand { get; set; }
        IBookingRefreshments View { get; set; }

        void Init();
        /// <summary>
        /// Receives the page's three pickers, the grid listing refreshments and the root stack, so
        /// the view model can fill and rearrange these controls directly instead of only through
        /// bindings.
        /// </summary>
        void PageInit(ICustomPicker refreshmentPicker, ICustomPicker quantityPicker, ICustomPicker PassengerPicker, Grid RefreshmentGridList, StackLayout rootStack);
    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface ICheckInPopupMessageViewModel
    {
        string ContactNumber { get; set; }
        string EmailAddress { get; set; }
        bool HasAnyWarning { get; set; }
        bool IsChanged { get; set; }
        string Message { get; set; }
        void Init();
        /// <summary>
        /// Called with the edited contact details as a single payload when the update button is
        /// pressed; CancelBtnEvent is the matching hook for the cancel button.
        /// </summary>
        void UpdateBtnEvent(ContactDetailsForPopup payload);
        void CancelBtnEvent();
        void TextChanged();
        ICheckInPopupMessagePage View { get; set; }
        /// <summary>
        /// Receives the mobile entry field that the ISD code picker works with; IsdCodePickerTapped
        /// is the separate hook for taps on the picker.
        /// </summary>
        void InitializeIsdPicker(ICustomEntry mobileField);
        void IsdCodePickerTapped();
        string SelectedMobileNumber { get; set; }

    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IFlightScheduleViewModel
    {
        IFlightSchedulePage View { get; set; }
        IStationViewModel SelectedDestinationStation { get; set; }
        /// <summary>
        /// Each selected station has a delegate of the same type beside it, so code holding only
        /// the delegate can assign a station without a reference to this view model.
        /// </summary>
        Action<IStationViewModel> SelectedDestinationStationSetter { get; set; }
        IStationViewModel SelectedOriginStation { get; set; }
        Action<IStationViewModel> SelectedOriginStationSetter { get; set; }
        bool IsSearchByCities { get; set; }

        Task CheckFlightSchedule();
        /// <summary>
        /// Unlike CheckFlightSchedule, this returns a Result for the caller to inspect.
        /// </summary>
        Task<Result> FlightSchedule();
    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IFlightStatusLayoutComponentViewModel
    {
        /// <summary>
        /// Typed as object, like the legs parameter of IFlightStatusLegViewModel.LoadLegs and
        /// IFlightStatusLegInfoPage.Init, so consumers must cast it to the concrete leg type.
        /// </summary>
        object GoLegs { get; }
        IFlightStatusLayoutComponent View { get; set; }
        void Subscribe();
        void UpdateStandardFareButton();
    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IFlightStatusLegViewModel
    {
        IFlightStatusLegInfoPage View { get; set; }
        void BuildIt();
        /// <summary>
        /// Implementers must cast legs to the type they expect; a wrong type fails only at run
        /// time, not at compile time.
        /// </summary>
        void LoadLegs(object legs);
    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IGoCalendarSelectorViewModel : ICalendarSelectorViewModel
    {
        /// <summary>
        /// Takes the caller's INavigation, so the implementer navigates on that stack, plus a mode
        /// flag and a lower bound for the selectable date.
        /// </summary>
        Task DatePickerTapped(INavigation navigation, bool returnDateMode, DateTime AllowedMinimumDate);
    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    /// <summary>
    /// Because INotifyPropertyChanged is inherited, implementers must raise PropertyChanged for
    /// properties such as the focus and button visibility flags so that bound controls update.
    /// </summary>
    public interface IGoChangePasswordViewModel : IChangePasswordViewModel, IBaseViewModel, INotifyPropertyChanged, IViewModelLifeCycle
    {
        /// <summary>
        /// Hides the inherited View with the IChangePasswordPage type. An implementing class must
        /// satisfy each declaration, and code reaching the object through a base interface uses
        /// that interface's member.
        /// </summary>
        new IChangePasswordPage View { get; set; }
        string OldPassword { get; set; }
        ICommand GoChangePasswordCommand { get; set; }
        bool IsLoginButtonVisible { get; set; }
        bool IsGuestButtonVisible { get; set; }
        bool PasswordFocused { get; set; }
        bool ConfirmPasswordFocused { get; set; }


    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IGoDatePickerViewModel : IDatePickerViewModel
    {
        /// <summary>
        /// Adds a lower date bound to the base date picker contract; implementers must match this
        /// exact spelling.
        /// </summary>
        DateTime MinimumAlowedDate { get; set; }

    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IGoFareCompareViewModel : IBaseViewModel, INotifyPropertyChanged, IViewModelLifeCycle
    {
        /// <summary>
        /// Returns a StackLayout for the perks section, so the view model, rather than a binding,
        /// produces that part of the fare comparison layout.
        /// </summary>
        StackLayout CreatePerksStack();
    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    /// <summary>
    /// Flight-status summary for one journey. GoLegs is typed to IGoLegViewModel beside the base
    /// Legs list, and because IGoLegViewModel extends ILegViewModel, the same leg objects can
    /// appear in either list.
    /// </summary>
    public interface IGoFlightStatusViewModelViewModel
    {
        List<IGoLegViewModel> GoLegs { get; set; }
        string CabinOfService { get; set; }
        string Destination { get; set; }
        bool HasSumOfSectorFares { get; set; }
        bool IsInternational { get; set; }
        FlightType JourneyFlightType { get; set; }
        string Origin { get; set; }
        string SellKey { get; set; }
        DateTime StandardTimeOfArrival { get; set; }
        DateTime StandardTimeOfDeparture { get; set; }
        string FlightStatus { get; set; }
        /// <summary>
        /// Duration and the fare properties have no setter, so implementers must supply their
        /// values internally instead of accepting assignments.
        /// </summary>
        string Duration { get; }
        List<ILegViewModel> Legs { get; set; }
        int Stops { get; set; }
        List<IFareViewModel> Fares { get; set; }
        string FlightDesignators { get; set; }
        IFlightFareSelectionViewModel StandardFare { get; }
        string StandardFareWithCurrency { get; }
        IFlightFareSelectionViewModel BusinessFare { get; }
        string BusinessFareWithCurrency { get; }
    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IGoLegViewModel : ILegViewModel
    {
        string FlightStatus { get; set; }
        string GoFlightDesignators { get; set; }
        /// <summary>
        /// The estimated and actual times are nullable, so bindings and formatting code must handle
        /// a missing value.
        /// </summary>
        DateTime? ETA { get; set; }
        DateTime? ETD { get; set; }
        DateTime? ATA { get; set; }
        DateTime? ATD { get; set; }
    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IGoLoginViewModel : ILoginViewModel, IBaseViewModel
    {
        void PageInit(ICustomPicker isdPicker);
        bool MobileLogin { get; set; }
        string ISDCode { get; set; }
        string MobileNumber { get; set; }
        bool IsLocked { get; set; }
        bool PasswordFocused { get; set; }
        Task<bool> IsValidUser();
    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IGoMemberStoredPaymentViewModel : IMemberStoredPaymentViewModel, IBaseViewModel
    {
        StoredCard EditCardModel { get; set; }
        string CreditCard { get; set; }
        bool IsCardDetected { get; set; }
        string Key { get; set; }
        string PrimaryHeading { get; set; }
        string AddButton { get; set; }
        /// <summary>
        /// Redeclares View with the concrete MemberStoredPaymentPage class rather than an
        /// interface, which ties implementers to that page type.
        /// </summary>
        new MemberStoredPaymentPage View { get; set; }
        bool IsEdit { get; set; }

    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IGoPassengersViewModel : IPassengersViewModel
    {
        void PageInit();
        ICommand SelectPassengerCommand { get; set; }
        void SetPassengerDetails(int index);
        void StoredDetailsChecked(bool e);
    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IGoRegisterViewModel : IRegisterViewModel, IBaseViewModel
    {
        /// <summary>
        /// Hides the base View with the IRegisterPage type. SelectedISDIndex is an integer index
        /// kept alongside the ISD string.
        /// </summary>
        new IRegisterPage View { get; set; }
        string MobileNumber { get; set; }
        string ISD { get; set; }

        int SelectedISDIndex { get; set; }
        string SelectedTitle { get; set; }
        void PageInit(ICustomPicker isdCode);
        bool PasswordFocused { get; set; }
        bool ConfirmPasswordFocused { get; set; }

    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IGoReviewAndConfirmViewModel : IReviewAndConfirmViewModel
    {
        string ConvenienceFeeCost { get; set; }
    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IGoSearchViewModel : ISearchViewModel
    {
        int SelectedCurrencyIndex { get; set; }
        /// <summary>
        /// Both this and BindViewToViewModel receive a Grid, so each path gives the view model
        /// direct access to the passenger layout.
        /// </summary>
        void PageInit(ICustomPicker currencypicker, Grid PassengerGrid);
        bool IsCurrencyListVisible { get; set; }
        bool IsDiscountTypeVisible { get; set; }
        string CurrentPaxValue { get; set; }
        ICommand OnPaxSelectCommand { get; set; }
        void BindViewToViewModel(Grid PaxGrid);
        void ClearShowMoreOptionsIndexes();
    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IGoTravelDocumentViewModel : ITravelDocumentViewModel, IBaseViewModel
    {
        ICommand GoTravelDocumentSubmitCommand { get; set; }
    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IGoUserUnlockViewModel : IUserUnlockViewModel
    {
        string MobileNumber { get; set; }
        /// <summary>
        /// Declared without new because the base IUserUnlockViewModel declares no View member.
        /// </summary>
        IGoUserUnlockPage View { get; set; }
        void PageInit(ICustomPicker isdPicker);
    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IIsdCodePopUpPageViewModel
    {
        IsdCodePopUpPage View { get; set; }
        List<ISDCode> IsdCodesList { get; set; }
        /// <summary>
        /// Country codes grouped under string keys in an ObservableCollection, so a bound list
        /// updates when groups are added or removed; IsdCodesList holds ISDCode entries ungrouped.
        /// </summary>
        ObservableCollection<Grouping<string, ISDCode>> IsdCodesGrouped { get; set; }
        string CountryText { get; set; }
        string CodeText { get; set; }
        string ISDCodeHeader { get; set; }
        ImageSource CountryFlagImage { get; set; }
        string CountryTextData { get; set; }
        string CodeTextData { get; set; }
        ImageSource CountryFlagImageData { get; set; }
        /// <summary>
        /// Asynchronous tap handler that gets the tapped item from the list's ItemTappedEventArgs.
        /// </summary>
        Task ItemTapped(ItemTappedEventArgs e);
    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface INationalityPopupViewModel
    {
        INationalityPopup View { get; set; }
        List<NationalityPassenger> NationalityPassengersList { get; set; }
    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IPaxSelectPopUpPageViewModel
    {
        string adultString { get; set; }
        string childString { get; set; }
        string infantString { get; set; }
        int AdultSelCount { get; set; }
        int ChildSelCount { get; set; }
        int InfantSelCount { get; set; }
        string PaxSelectedText { get; set; }
        bool IsChildEnabled { get; set; }
        bool IsInfantEnabled { get; set; }
        ICommand CalculatePaxLimitsCommand { get; set; }
        IPaxSelectPopUpPage View { get; set; }
        void DoneButtonClicked();
        /// <summary>
        /// Also exposed as CalculatePaxLimitsCommand, so limits can be recalculated from code or
        /// from a bound control.
        /// </summary>
        void CalculatePassengerLimits();
    }
}

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IUserUnlockViewModel
    {
        ICommand UserUnlockCommand { get; }
        string UserName { get; set; }
        /// <summary>
        /// Receives the hosting page and its navigation; pair each call with UnSubscribeUserUnlock.
        /// </summary>
        void SubscribeToEvents(IBaseContentPage page, INavigation navigation);
        void UnSubscribeUserUnlock();
    }
}
