/*
 * Builds a grid form with a yes/no radio group, address and email entries and a country picker,
 * taking their texts from the IResources service fetched in the constructor. The constructor must
 * call InitializeComponent first, because every later step writes to controls declared in the
 * XAML. It then sets up the radio group, the placeholders and the countries, in that order.
 * Country loading reads ResourcesManager.Instance.CountriesOrderedByName, maps each entry to an
 * ICountryViewModel and fills the picker with their names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class ExpandedInsuranceComponent : Grid
    {
        /// <summary>
        /// Assigned in the constructor before any helper runs, because createRadioButtonList and
        /// initializeAddressControls both read it.
        /// </summary>
        private IResources _goResources;

        public IRadioGroupComponent RadioGroup => RadioBtnGroup;

        public ExpandedInsuranceComponent()
        {
            InitializeComponent();
            this._goResources = DependencyService.Get<IResources>();
            RadioGroup.ItemSource = createRadioButtonList();
            RadioGroup.OptionsContainer.Orientation = StackOrientation.Horizontal;
            ((Layout)RadioGroup.OptionsContainer).Padding = new Thickness(0);
            this.initializeAddressControls();
            // Each time the grid's binding context changes, the same object is handed to
            // emailValidator so it follows the component's current context.
            this.BindingContextChanged += (object sender, EventArgs e) =>
            {
                var bindingContext = this.BindingContext;
                this.emailValidator.BindingContext = bindingContext;
            };
        }

        private List<IRadioComponent> createRadioButtonList()
        {
            List<IRadioComponent> rbList = new List<IRadioComponent>();
            // NewInstance gives each option its own object. The yes option starts checked with
            // Value true, the no option starts unchecked with Value false, and the list keeps yes
            // first.
            IRadioComponent yesRadioBtnObject = DependencyService.Get<IRadioComponent>(DependencyFetchTarget.NewInstance);
            yesRadioBtnObject.SelectedOptionBackgroundColor = (Color)Application.Current.Resources["BrandPrimary"];
            yesRadioBtnObject.UnselectedOptionBackgroundColor = (Color)Application.Current.Resources["ReallyLightGrey"];
            yesRadioBtnObject.Title = _goResources.GetString("YesTextBig");
            yesRadioBtnObject.IsChecked = true;
            yesRadioBtnObject.Value = true;

            IRadioComponent noRadioBtnObject = DependencyService.Get<IRadioComponent>(DependencyFetchTarget.NewInstance);
            noRadioBtnObject.SelectedOptionBackgroundColor = (Color)Application.Current.Resources["BrandPrimary"];
            noRadioBtnObject.UnselectedOptionBackgroundColor = (Color)Application.Current.Resources["ReallyLightGrey"];
            noRadioBtnObject.Title = _goResources.GetString("NoTextBig");
            noRadioBtnObject.IsChecked = false;
            noRadioBtnObject.Value = false;

            rbList.Add(yesRadioBtnObject);
            rbList.Add(noRadioBtnObject);

            return rbList;
        }

        private void initializeAddressControls()
        {
            StreetAddressEntry.Placeholder = _goResources.GetString("GoStreetAddressText");
            // An asterisk follows every placeholder or title here except the street address.
            CityEntry.Placeholder = _goResources.GetString("City") + "*";
            PostalCodeEntry.Placeholder = _goResources.GetString("GoPostCodeText") + "*";
            CountryPicker.Title = _goResources.GetString("ChooseYourCountry") + "*";
            EmailEntry.Placeholder = _goResources.GetString("GoEmailText") + "*";

            initializeCountries();
        }

        private void initializeCountries()
        {
            try
            {
                IClassMapping mapper = DependencyService.Get<IClassMapping>();

                List<ICountryViewModel> countries = new List<ICountryViewModel>();

                List<Country> defaultCountries = ResourcesManager.Instance.CountriesOrderedByName;
                string defaultNationality = "IN";

                // Moves the entry with code IN to the front and keeps the rest in name order, e.g.
                // AT, IN, JP becomes IN, AT, JP.
                defaultCountries.Where(x => x.Code == defaultNationality)
                    .Concat(defaultCountries.Where(y => y.Code != defaultNationality)).ToList()
                    .ForEach(country => countries.Add(mapper.Map<ICountryViewModel>(country)));

                // When this helper returns true, only the name of the IN country goes into the
                // picker; otherwise all mapped names are added in the reordered sequence.
                if (GoHelper.IndianNationalVisiblilty())
                {
                    CountryPicker.Items.Add(countries.FirstOrDefault(e => e.Code == "IN").Name);
                }
                else
                {
                    foreach (var country in countries)
                    {
                        CountryPicker.Items.Add(country.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reports any exception from loading, mapping or adding and swallows it, so
                // construction continues and the picker keeps whatever items were added before the
                // failure.
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}
