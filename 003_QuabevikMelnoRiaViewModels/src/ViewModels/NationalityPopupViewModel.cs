/*
 * Collects a nationality for each passenger listed in a popup and saves it through the passenger
 * service. The constructor fills CountriesList with country names, with the default code moved to
 * the front, and each passenger's SelectedIndex points into that list. GetCountryCode rebuilds the
 * same ordering to turn an index back into a code, so the two orderings must stay identical.
 * SubmitMethod checks that every passenger has a selection, then saves passengers one at a time
 * and closes the popup only if every save succeeded.
 */
using System;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using System.Collections.Generic;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Views.Interfaces;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using System.Linq;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Xamarin.Forms;
using System.Threading.Tasks;
using Quabevik.MelnoRia.Services.Services;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions;
using Plugin.Toasts;
using Quabevik.MelnoRia.Services.Helpers;
using Rg.Plugins.Popup.Extensions;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class NationalityPopupViewModel : BaseViewModel, INationalityPopupViewModel
    {
        public List<NationalityPassenger> _NationalityPassengersList;
        private double _ListHeight;
        public INationalityPopup View { get; set; }
        public ICommand SubmitCommand { get; set; }
        public NationalityPopupViewModel() : base(
                false,
                false)
        {
            SubmitCommand = new Command(SubmitMethod);

            InitializeCountriesItems();
        }

        public List<NationalityPassenger> NationalityPassengersList
        {
            get { return _NationalityPassengersList; }
            set
            {
                SetObservableProperty(ref _NationalityPassengersList, value);
                if (value?.Count > 0)
                {
                    int count = value.Count;
                    // Each row takes 50 units, capped at four rows: 3 passengers give 150, and 6
                    // passengers give 200.
                    ListHeight = count > 4 ? 200 : (count * 50);
                }
                else
                {
                    ListHeight = 0;
                }
            }
        }

        public List<string> CountriesList
        {
            get { return _countrieslist; }
            set { SetObservableProperty(ref _countrieslist, value); }
        }
        public double ListHeight
        {
            get { return _ListHeight; }
            set { SetObservableProperty(ref _ListHeight, value); }
        }
        public bool Tap = true;

        private List<string> _countrieslist = new List<string>();
        // Page Methods.
        public async void SubmitMethod()
        {
            // Tap stays false through all the awaits below, so a second tap during submission is
            // ignored. It is set back to true after success, failure or a caught exception.
            if (Tap)
            {
                Tap = false;
                // A SelectedIndex of -1 means the passenger has no pick yet, so submission is
                // refused until all passengers have one.
                if (NationalityPassengersList?.Count > 0 && NationalityPassengersList?.All(x => x.SelectedIndex != -1) == true)
                {
                    try
                    {
                        IsBusy = true;
                        // This starts false, but an empty list never reaches this point.
                        bool result = false;

                        foreach (var item in NationalityPassengersList)
                        {
                            // Saves run in sequence. Passengers saved before a failing one keep
                            // their new nationality.
                            result = await AssignNationlityPassenger(item.PassengerKey, GetCountryCode(item.SelectedIndex));

                            if (!result)
                            {
                                break;
                            }
                        }

                        IsBusy = false;

                        // The loop stops at the first false, so true here means every passenger
                        // was saved.
                        if (result)
                        {
                            await (Application.Current.MainPage as MasterDetailPage).Detail.Navigation.PopPopupAsync();
                        }
                    }
                    catch (Exception ex)
                    {
                        GoAppCenter.Instance.SendException(ex);
                        IsBusy = false;
                    }
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Title = "Error",
                        Description = "Please select the nationality",
                        Type = ToastNotificationType.Error
                    });
                }
                Tap = true;
            }
        }


        public void InitializeCountriesItems()
        {
            List<string> c = new List<string>();
            var countries = ResourcesManager.Instance.CountriesOrderedByName;
            var defaultNationality = "IN";
            // The entry or entries with the default code come first, then the rest in the
            // manager's name order. GetCountryCode repeats this exact expression.
            foreach (var item in countries.Where(x => x.Code == defaultNationality).Concat(countries.Where(y => y.Code != defaultNationality)))
            {
                c.Add(item.Name);
            }
            // If no countries are available, the existing list is left in place.
            if (c?.Count > 0)
            {
                CountriesList.Clear();
                CountriesList = c;
            }
        }

        public async Task<bool> AssignNationlityPassenger(string Paxkey, string CountryCode)
        {
            // This defaults to true, so an empty key or code, or a passenger not found in
            // BookingManager, counts as success without any service call.
            bool result = true;
            try
            {
                if (!string.IsNullOrEmpty(Paxkey) && !string.IsNullOrEmpty(CountryCode))
                {
                    var pax = BookingManager.Instance?.PassengersModel?.Passengers?.FirstOrDefault(x => x.PassengerKey == Paxkey);
                    if (pax != null && !string.IsNullOrEmpty(pax?.PassengerKey) && pax?.Info != null)
                    {
                        // The local model is updated before the service call. Both fields are
                        // reset to null below if the call reports a failure.
                        pax.Info.Nationality = CountryCode;
                        pax.Info.ResidentCountry = CountryCode;
                        Result r = await GoPasssengerService.GoInstance.AddPassengerNationality(Paxkey);
                        // A null Result fails both checks and is therefore treated as success.
                        if (r?.IsNetworkProblem == true)
                        {
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Type = ToastNotificationType.Error,
                                Title = AppResources.Warning,
                                Description = AppResources.ThereIsNoActiveNetwork,
                            });
                            pax.Info.Nationality = null;
                            pax.Info.ResidentCountry = null;
                            result = false;
                        }
                        else if (r?.DidSucceed == false)
                        {
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Type = ToastNotificationType.Warning,
                                Title = AppResources.Error,
                                Description = "Unable to update the Nationality. Please try again."
                            });
                            pax.Info.Nationality = null;
                            pax.Info.ResidentCountry = null;
                            result = false;
                        }
                    }
                    pax = null;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                // Any exception, including one from the service call, is logged and reported as a
                // failure.
                result = false;
            }
            return result;
        }

        public string GetCountryCode(int index)
        {
            string code = string.Empty;
            try
            {
                var countries = ResourcesManager.Instance.CountriesOrderedByName;
                var defaultNationality = "IN";
                // For example, if the default code sorts third by name, index 0 maps to it and
                // indexes 1 and 2 map to the first two countries by name.
                var tempd = countries.Where(x => x.Code == defaultNationality).Concat(countries.Where(y => y.Code != defaultNationality)).ToList();
                code = tempd[index].Code;
            }
            catch (Exception ex)
            {
                // An out-of-range index lands here and returns an empty string.
                // AssignNationlityPassenger then skips that passenger and reports success.
                GoAppCenter.Instance.SendException(ex);
            }
            return code;
        }
    }
}
