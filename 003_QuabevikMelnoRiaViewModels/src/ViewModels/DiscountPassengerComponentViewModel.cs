/*
 * Builds the radio options for choosing a passenger discount type. Each constructor stores its
 * flags, fetches the IResources service, and then calls InitializePromoCodeViewModel. That method
 * takes the five options from GetDiscountTypeOptions, removes some by title depending on the
 * flags, and wraps each remaining option in a new IRadioComponent with brand colors. The flags
 * must be set before that call, because the filtering reads them.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class DiscountPassengerComponentViewModel : BaseViewModel
    {
        private readonly IResources _goResource;
        private IList<IRadioComponent> _options;

        private string _currentPAXType;

        public string CurrentPAXType
        {
            get => _currentPAXType;
            set => SetObservableProperty(ref _currentPAXType, value);
        }
        public IList<IRadioComponent> Options
        {
            get => _options;
            set => SetObservableProperty(ref _options, value);
        }

        public DiscountPassengerComponentViewModel() : base(false)
        {
            _goResource = DependencyService.Get<IResources>();
            InitializePromoCodeViewModel();
        }
        IRadioComponent radioComponent;
        bool _isINTL, _isMultiCity;
        string _mCRestrictType;
        /// <summary>
        /// A call with a single bool argument binds to this overload, because C# prefers the
        /// candidate that needs no default parameter values. The multi-city overload is reached
        /// only when restrictCode is passed explicitly.
        /// </summary>
        public DiscountPassengerComponentViewModel(bool isINTL) : base(false)
        {
            _isINTL = isINTL;
            _goResource = DependencyService.Get<IResources>();
            InitializePromoCodeViewModel();
        }
        public DiscountPassengerComponentViewModel(bool IsMultiCity, string restrictCode = null) : base(false)
        {
            _isMultiCity = IsMultiCity;
            _mCRestrictType = restrictCode;
            _goResource = DependencyService.Get<IResources>();
            InitializePromoCodeViewModel();
        }

        public IList<Option> GetDiscountTypeOptions()
        {
            // Titles are localized through IResources, and values come from application resources.
            // The no-discount option has an empty value.
            return new List<Option>
            {
                new Option{ Title = _goResource.GetString("NoDiscountTitle"), Value = string.Empty},
                new Option{ Title = _goResource.GetString("StudentTitle"), Value = (string)Application.Current.Resources["StudentCode"]},
                new Option{ Title = _goResource.GetString("DefenceTitle"), Value = (string)Application.Current.Resources["DefenseCode"]},
                new Option{ Title = _goResource.GetString("SeniorCitizensTitle"), Value = (string)Application.Current.Resources["SeniorCitizensCode"]},
                new Option{ Title = _goResource.GetString("MinorTitle"), Value = (string)Application.Current.Resources["MinorCode"]}
            };
        }
        private void InitializePromoCodeViewModel()
        {
            // Selected options use BrandPrimary and unselected ones use CalGrey; both are looked
            // up once per build.
            var backgroundColor = (Color)Application.Current.Resources["BrandPrimary"];
            var textColor = (Color)Application.Current.Resources["CalGrey"];
            var options = GetDiscountTypeOptions();

            // Options is created only when it is null, so with these constructors it starts empty
            // and gets one component per remaining option.
            if (Options == null)
                Options = new List<IRadioComponent>();
            // Removal matches the displayed Title exactly, so only options whose localized title
            // is exactly Student or Armed Forces are dropped. When nothing matches, FirstOrDefault
            // yields null, and Remove(null) only returns false.
            var types = new string[] { "Student", "Armed Forces" };
            if (_isINTL)
            {
                foreach (var type in types)
                    options.Remove(options.Where(x => x.Title.Equals(type)).FirstOrDefault());
            }
            // In multi-city mode, the option whose title equals the restrict code is removed; a
            // null or unmatched code removes nothing.
            if (_isMultiCity)
                options.Remove(options.Where(x => x.Title.Equals(_mCRestrictType)).FirstOrDefault());
            
            foreach (var option in options)
            {
                // NewInstance gives each option its own component object rather than the shared
                // global instance.
                radioComponent = DependencyService.Get<IRadioComponent>(DependencyFetchTarget.NewInstance);
                radioComponent.Title = option.Title;
                radioComponent.Value = option.Value;
                radioComponent.SelectedOptionBackgroundColor = backgroundColor;
                radioComponent.UnselectedOptionBackgroundColor = textColor;
                radioComponent.RadioContainerBackgroundColor = Color.White;
                Options.Add(radioComponent);
            }
        }
    }
}
