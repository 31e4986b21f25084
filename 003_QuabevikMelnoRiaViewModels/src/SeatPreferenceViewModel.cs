/*
 * Backs a seat-preference page with two radio groups: one for seat location (any, front, rear) and
 * one for seat type (any, aisle, window). Init builds the radio components from fixed option
 * lists, defaults both selections to "ANY", then loads the user's saved preferences and overwrites
 * the selections from them. Loading and saving both first look up the user's person key from the
 * signed-in username through the resource service, and they stop with an error toast when no key
 * comes back. Saving sends the two selected codes, then on success pops the page from View's
 * navigation stack and shows a confirmation toast.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Views;
using Newtonsoft.Json;
using Plugin.Toasts;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
namespace Quabevik.MelnoRia.ViewModels
{
    public class SeatPreferenceViewModel : BaseViewModel, ISeatPreferenceViewModel
    {
        /// <summary>
        /// Resolved again from DependencyService at the start of each load or save call, so it
        /// holds whichever implementation was registered at that moment.
        /// </summary>
        IGoResourceService _goResourceService;

        List<UserSeatPreference> _seats;
        private readonly IResources _goResource;
        public ICommand SaveSeatsCommand { get; private set; }
        public ICommand TripSelected { get; private set; }
        /// <summary>
        /// Used only after a successful save to pop the page, so it must be assigned before
        /// SaveSeatsCommand runs.
        /// </summary>
        public virtual ISeatPreferencePage View { get; set; }
        IList<IRadioComponent> _seatoptions;
        IList<IRadioComponent> _seatoptionspref;
        /// <summary>
        /// Scratch reference reused by both loops in Init; after Init it points at the last
        /// component created.
        /// </summary>
        private IRadioComponent radioComponent;

        private string _seatsSelected;
        private string _prefseatsSelected;

        private string _defaultSeatsSelected;
        private string _defaultPrefSeatsSelected;
        private object _seatsdefault;
        private object _seatsprefdefault;
        public object Seatsdefault
        {
            get => _seatsdefault;
            set
            {
                SetObservableProperty(ref _seatsdefault, value);
            }
        }
        public object Seatsprefdefault
        {
            get => _seatsprefdefault;
            set
            {
                SetObservableProperty(ref _seatsprefdefault, value);
            }
        }
        public string DefaultSeatsSelected
        {
            get => _defaultSeatsSelected;
            set
            {
                SetObservableProperty(ref _defaultSeatsSelected, value);
            }
        }
        public string DefaultPrefSeatsSelected
        {
            get => _defaultPrefSeatsSelected;
            set
            {
                SetObservableProperty(ref _defaultPrefSeatsSelected, value);
            }
        }
        public IList<IRadioComponent> SeatOptions
        {
            get
            {
                return _seatoptions;
            }
            set
            {
                SetObservableProperty(ref _seatoptions, value);
            }
        }
        public IList<IRadioComponent> SeatOptionsPref
        {
            get
            {
                return _seatoptionspref;
            }
            set
            {
                SetObservableProperty(ref _seatoptionspref, value);
            }
        }
        /// <summary>
        /// Assigned only in saveSeatsChangesDetails, from a JSON copy of the save response.
        /// </summary>
        public List<UserSeatPreference> seatPreference
        {
            get
            {
                return _seats;
            }
            set
            {
                SetObservableProperty(ref _seats, value);
            }
        }
      
        public string SeatsSelected
        {
            get => _seatsSelected;
            set
            {
                SetObservableProperty(ref _seatsSelected, value);
            }
        }

        public string PrefSeatsSelected
        {
            get => _prefseatsSelected;
            set
            {
                SetObservableProperty(ref _prefseatsSelected, value);
            }
        }
        public SeatPreferenceViewModel() : base(false, false)
        {
            // The command parameter is passed to Navigate as a UserSeatPreference.
            TripSelected = new Command<UserSeatPreference>(Navigate);
            SaveSeatsCommand = new Command(saveSeatsChangesDetails);
        }

        /// <summary>
        /// Filled by Init with a JSON copy of the loaded preferences; it stays empty when loading
        /// fails or returns nothing.
        /// </summary>
        public List<UserSeatPreference> seatsDetails = new List<UserSeatPreference>();

        /// <summary>
        /// Shows the loading dialog, awaits SetSeatPreference, which itself pops the page and shows
        /// the toast when the service call succeeds, and hides the dialog on both paths.
        /// </summary>
        private async void saveSeatsChangesDetails()
        {

            UserDialogsManager.Instance.ShowLoadingDialog("Loading");
            var SeatsDetails = await SetSeatPreference();
            if (SeatsDetails.DidSucceed == true)
            {
                List<UserSeatPreference> obj = SeatsDetails.ResponseObject as List<UserSeatPreference>;
                if (obj.Count > 0)
                {
                    // Serializing and deserializing the response turns it into a new list of
                    // UserSeatPreference objects instead of keeping a reference to the service's
                    // list.
                    string data = JsonConvert.SerializeObject(obj);
                    seatPreference = JsonConvert.DeserializeObject<List<UserSeatPreference>>(data);
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast { Title = "Warning", Description = "No Data Found", Type = ToastNotificationType.Info });
                }
            }
            UserDialogsManager.Instance.HideLoadingDialog();
        }
        /// <summary>
        /// Each Value is the code stored in SeatsSelected and sent to the service; "ANY" comes
        /// first and matches the default that Init sets.
        /// </summary>
        public IList<Option> GetSeatsTypeOptions()
        {
            return new List<Option>
            {
                new Option { Title = "Any", Value = "ANY" },
                new Option {Title = "Front" , Value = "FRONT"},
                new Option{Title="Rear",Value="REAR"}
            };
        }

        /// <summary>
        /// Same pattern as the location options; each Value is what PrefSeatsSelected holds and
        /// what the service receives.
        /// </summary>
        public IList<Option> GetSeatsPrefTypeOptions()
        {
            return new List<Option>
            {
                new Option { Title = "Any", Value = "ANY" },
                new Option {Title = "Aisle" , Value = "AISLE"},
                new Option{Title="Window",Value="WINDOW"}
            };
        }

        public override async void Init()
        {
            UserDialogsManager.Instance.ShowLoadingDialog("Loading");
            // Both resource keys must exist and hold Color values for these casts to succeed;
            // these lookups sit before the try block.
            Color backgroundColor = (Color)Xamarin.Forms.Application.Current.Resources["BrandPrimary"];
            Color wideBackgroundColor = (Color)Xamarin.Forms.Application.Current.Resources["CalGrey"];
            var optionsSeats = GetSeatsTypeOptions();

            // A new list is created only when none exists; otherwise the existing list is kept and
            // the three new components are appended to it.
            if (this.SeatOptions == null)
            {
                this.SeatOptions = new List<IRadioComponent>();
            }

            foreach (Option option in optionsSeats)
            {
                // NewInstance makes DependencyService return a separate component for each option
                // instead of one shared instance, so the three radios keep their own titles and
                // values.
                this.radioComponent = DependencyService.Get<IRadioComponent>(DependencyFetchTarget.NewInstance);
                radioComponent.Title = option.Title;
                radioComponent.Value = option.Value;
                radioComponent.SelectedOptionBackgroundColor = backgroundColor;
                radioComponent.UnselectedOptionBackgroundColor = wideBackgroundColor;
                radioComponent.RadioContainerBackgroundColor = Color.White;
                SeatOptions.Add(radioComponent);

            }

            var optionsPrefSeats = GetSeatsPrefTypeOptions();

            if (this.SeatOptionsPref == null)
            {
                this.SeatOptionsPref = new List<IRadioComponent>();
            }

            foreach (Option option in optionsPrefSeats)
            {
                this.radioComponent = DependencyService.Get<IRadioComponent>(DependencyFetchTarget.NewInstance);
                radioComponent.Title = option.Title;
                radioComponent.Value = option.Value;
                radioComponent.SelectedOptionBackgroundColor = backgroundColor;
                radioComponent.UnselectedOptionBackgroundColor = wideBackgroundColor;
                radioComponent.RadioContainerBackgroundColor = Color.White;
                SeatOptionsPref.Add(radioComponent);
            }

            // Set before the fetch so both groups show "ANY" when the lookup fails, returns no
            // rows or throws.
            SeatsSelected = "ANY";
            PrefSeatsSelected = "ANY";
            try
            {

                var seatsdetails = await GetSeatPreferences();
                if (seatsdetails != null && seatsdetails.DidSucceed == true)
                {
                    var result = seatsdetails.ResponseObject;
                    if (result != null && result.Count > 0)
                    {


                        string data = JsonConvert.SerializeObject(result);
                        // JSON round trip copies the response into a new list before it is
                        // searched.
                        seatsDetails = JsonConvert.DeserializeObject<List<UserSeatPreference>>(data);

                        if (seatsDetails.Count > 0)
                        {
                            // The location code comes from the first row whose value is
                            // "LOCATION", in any case, and uses that row's code. For example, rows
                            // {code "FRONT", value "Location"} and {code "True", value "WINDOW"}
                            // give SeatsSelected "FRONT" and PrefSeatsSelected "WINDOW".
                            SeatsSelected = seatsDetails.Any(u => u.value.ToUpper() == "LOCATION") ? seatsDetails.Where(u => u.value.ToUpper() == "LOCATION").FirstOrDefault().code : "ANY";

                            // The seat type works the other way round: the first row whose code is
                            // "TRUE", in any case, supplies its value. With no such row the
                            // selection stays "ANY".
                            PrefSeatsSelected = seatsDetails.Any(u => u.code.ToUpper() == "TRUE") ? seatsDetails.Where(u => u.code.ToUpper() == "TRUE").FirstOrDefault().value : "ANY";
                        }
                    }
                }


            }
            catch(Exception e)
            {
                // Exceptions from the fetch or from parsing are reported here and not rethrown, so
                // the loading dialog below is still hidden.
                GoAppCenter.Instance.SendException(e);
            }
            UserDialogsManager.Instance.HideLoadingDialog();
        }

        /// <summary>
        /// Returns the service result unchanged on success; on a missing person key or a failed
        /// call it returns DidSucceed false with no response object.
        /// </summary>
        public virtual async Task<Result<List<UserSeatPreference>>> GetSeatPreferences()
        {
            _goResourceService = DependencyService.Get<IGoResourceService>();
            var userName = UserManager.Instance.Profile.User.Username;

            Result personKeyResult = await _goResourceService.GetPersonKey(userName);
            // The key is whatever the person-key lookup returned, turned into a string; a null
            // response object yields a null key.
            string userPersonKey = personKeyResult.ResponseObject?.ToString();

            // These checks together reject null and empty keys only; a key made of spaces passes
            // through to the service.
            if (userPersonKey == "" || userPersonKey == null || String.IsNullOrEmpty(userPersonKey))
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = ToastNotificationType.Error,
                    Title = AppResources.RequiredFields,
                    Description = "No PersonKey is provided for this user"
                });
                return new Result<List<UserSeatPreference>> { DidSucceed = false };
            }

            // The preferences are fetched with the person key, not the username.
            var getMetrics = await _goResourceService.GetSeatPreferences(userPersonKey);

            if (getMetrics.DidSucceed)
            {
                return getMetrics;
                
            }
            else
            {
                return new Result<List<UserSeatPreference>> { DidSucceed = false, ResponseObject = null };
            }
        }

        /// <summary>
        /// Uses the same person-key lookup and toast as GetSeatPreferences before it writes
        /// anything.
        /// </summary>
        public virtual async Task<Result> SetSeatPreference()
        {
            _goResourceService = DependencyService.Get<IGoResourceService>();
            var userName = UserManager.Instance.Profile.User.Username;

            Result personKeyResult = await _goResourceService.GetPersonKey(userName);
            string userPersonKey = personKeyResult.ResponseObject?.ToString();

            if (userPersonKey == "" || userPersonKey == null || String.IsNullOrEmpty(userPersonKey))
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = ToastNotificationType.Error,
                    Title = AppResources.RequiredFields,
                    Description = "No PersonKey is provided for this user"
                });
                return new Result { DidSucceed = false };
            }

            // Sends the current radio selections, for example "FRONT" and "WINDOW", together with
            // the person key.
            var setMetrics = await _goResourceService.SetSeatPreferences(SeatsSelected, PrefSeatsSelected, userPersonKey);
            if (setMetrics.DidSucceed)
            {
                // The page is popped before the toast appears, so the confirmation shows over the
                // previous page.
                await View.Navigation.PopAsync();

                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = ToastNotificationType.Info,
                    Title = "Added Seat Preference",
                    Description = "Seat preference added successfully"
                });
            }
            return new Result { DidSucceed = false, ResponseObject = null };
               
        }

    
        public void Navigate(UserSeatPreference goSeats)
        {

        }
    }
}
