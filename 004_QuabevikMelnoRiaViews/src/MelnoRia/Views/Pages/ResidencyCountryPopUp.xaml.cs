/*
 * Popup for picking a country of residence. The constructor fills the picker, putting the
 * requested code first and "IN" second. A previously stored choice in GoResourceManager's
 * ExCountriesTax preselects its row, and each later pick writes the new code back there. Confirm
 * fires CountrySelectionDone and closes the popup, but only once SelectedCountryIndex is no longer
 * -1. Picker rows and Countries share one order, so an index into either means the same country.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ResidencyCountryPopUp
    {
        /// <summary>
        /// Raised with null sender and arguments, so handlers read the choice from
        /// SelectedCountryIndex, Countries or the stored country code.
        /// </summary>
        public EventHandler CountrySelectionDone { get; set; }
        /// <summary>
        /// Guards against a second click running the confirm body again before the first run has
        /// finished.
        /// </summary>
        private bool tap = true;
        /// <summary>
        /// Same order as the picker items after InitializeCountryPicker, so Countries[i] is row i.
        /// </summary>
        public List<Country> Countries;
        /// <summary>
        /// -1 means nothing picked yet, which blocks confirmation.
        /// </summary>
        public int SelectedCountryIndex = -1;

        public ResidencyCountryPopUp(string CountryCode = null)
        {
            InitializeComponent();
            // When GoHelper.CheckNullString accepts CountryCode, its upper-cased form is used to
            // match the upper-case Code values; otherwise "IN" becomes the default.
            InitializeCountryPicker(this.CountryPicker, (GoHelper.CheckNullString(CountryCode) ? CountryCode.ToUpper() : "IN"));
        }

        private void Confirm_Button_Clicked(object sender, EventArgs e)
        {
            if (tap)
            {
                tap = false;
                try
                {
                    // With no selection, a toast is shown instead, and the popup stays open.
                    if (SelectedCountryIndex != -1)
                    {
                        CountrySelectionDone?.Invoke(null, null);
                        // Closes without animation; the task is not awaited, so the guard resets
                        // before the pop completes.
                        Navigation.PopPopupAsync(false);
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = Plugin.Toasts.ToastNotificationType.Error,
                            Title = "Error",
                            Description = "Please select the nationality"
                        });
                    }
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                    // Resetting here and again below leaves the guard open after a failure, so the
                    // user can retry.
                    tap = true;
                }
                tap = true;
            }
        }

        public void InitializeCountryPicker(ICustomPicker countryPicker, string FromStationCode)
        {
            // Clearing first keeps the row list from doubling if this runs again on the same
            // picker.
            countryPicker.Items.Clear();
            Countries = ResourcesManager.Instance.CountriesOrderedByName;
            var defaultNationality = FromStationCode;
            try
            {
                // Two stable reorders: first "IN" moves to the front, then the default code moves
                // ahead of it. For example, AU, IN, JP with default JP gives IN, AU, JP and then
                // JP, IN, AU; with default IN the second step changes nothing.
                Countries = Countries.Where(x => x.Code == "IN").Concat(Countries.Where(y => y.Code != "IN")).ToList();
                // The comparison is case-sensitive, so a code in another case matches nothing, and
                // the list stays with "IN" first.
                Countries = Countries.Where(x => x.Code == defaultNationality).Concat(Countries.Where(y => y.Code != defaultNationality)).ToList();
            }
            catch (Exception e)
            {
                // On any failure, the alphabetical list is used so the picker still fills.
                Countries = ResourcesManager.Instance.CountriesOrderedByName;
                GoAppCenter.Instance.SendException(e);
            }


            // Rows are added in Countries order, which keeps picker index and list index aligned
            // for the later name-to-code lookup.
            foreach (var country in Countries)
            {
                countryPicker.Items.Add(country.Name);
            }
            ((CustomPicker)countryPicker).SetBinding(Picker.SelectedIndexProperty, nameof(SelectedCountryIndex));

            // Preselects a code stored by an earlier pick, matched without regard to case by
            // upper-casing both sides.
            if (!string.IsNullOrEmpty(GoResourceManager.GoInstance.ExCountriesTax?.UserSelectedCountryCode))
            {
                var countryName = Countries.FirstOrDefault(u => u.Code.ToUpper() == GoResourceManager.GoInstance.ExCountriesTax.UserSelectedCountryCode.ToUpper())?.Name;
                if (!string.IsNullOrEmpty(countryName))
                {
                    // The index is found by name, so it points to the first row whose name
                    // matches.
                    SelectedCountryIndex = (countryPicker as ICustomPicker).Items.IndexOf(countryName);
                    ((CustomPicker)countryPicker).SelectedIndex = SelectedCountryIndex;
                }
            }
            ((CustomPicker)countryPicker).SelectedIndexChanged += (sender, e) =>
            {
                // Ignores index -1, which a picker reports when its selection is cleared.
                if (sender is Picker p && p?.SelectedIndex > -1)
                {
                    string countryName = p.Items[p.SelectedIndex];
                    SelectedCountryIndex = p.SelectedIndex;
                    var countryCode = Countries?.FirstOrDefault(c => c.Name == countryName)?.Code;
                    // Stores the code of the first country whose name matches, so the next popup
                    // preselects it.
                    GoResourceManager.GoInstance.ExCountriesTax.UserSelectedCountryCode = countryCode;
                }
            };
        }

    }
}
