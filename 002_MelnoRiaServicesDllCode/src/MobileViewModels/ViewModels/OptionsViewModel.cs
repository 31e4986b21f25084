using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    /// <summary>
    /// Options view model.
    /// </summary>
    public class OptionsViewModel : BaseViewModel, IOptionsViewModel
    {
        /// <summary>
        /// The default value.
        /// </summary>
        private object _defaultValue;

        /// <summary>
        /// The options.
        /// </summary>
        private IList<IRadioComponent> _options;

        /// <summary>
        /// The continue button command.
        /// </summary>
        private ICommand _continueButtonCommand;

        /// <summary>
        /// The selected option.
        /// </summary>
        private object _selectedOption;

        /// <summary>
        /// The set selected option value.
        /// </summary>
        private Action<object> _setSelectedOptionValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="OptionsViewModel"/> class.
        /// </summary>
        public OptionsViewModel() : base(false, false)
        {
            // Runs when the traveller taps continue: reads the checked radio option, hands its
            // value back through the callback, then leaves the page.
            ContinueButtonCommand = new Command(async () =>
            {
                // Takes the first checked option only; if none is checked or Options is null, the
                // value passed on is null.
                var checkedOption = Options?.FirstOrDefault(x => x.IsChecked);

                // Stored before the callback runs, so CurrentOptionSelected already holds the new
                // value when the caller is notified.
                _selectedOption = checkedOption?.Value;

                // The callback is optional; with none set, the choice is kept only in
                // CurrentOptionSelected.
                SetSelectedOptionValue?.Invoke(checkedOption?.Value);

                // View must be set before the command runs. The pop is skipped when the navigation
                // stack is empty, so the page stays open.
                if (View.Navigation.NavigationStack.Count > 0)
                {
                    await View.Navigation.PopAsync();
                }
            });
        }

        /// <summary>
        /// Gets the options.
        /// </summary>
        /// <value>The options.</value>
        public virtual IList<IRadioComponent> Options
        {
            get => _options;
            set => SetObservableProperty(ref _options, value);
        }

        /// <summary>
        /// Gets or sets the set selected option value.
        /// </summary>
        /// <value>The set selected option value.</value>
        public virtual Action<object> SetSelectedOptionValue
        {
            get => _setSelectedOptionValue;
            set => SetObservableProperty(ref _setSelectedOptionValue, value);
        }

        /// <summary>
        /// Gets the continue button command.
        /// </summary>
        /// <value>The continue button command.</value>
        public virtual ICommand ContinueButtonCommand
        {
            get => _continueButtonCommand;
            set => SetObservableProperty(ref _continueButtonCommand, value);
        }

        /// <summary>
        /// Gets the default value.
        /// </summary>
        /// <value>The default value.</value>
        public virtual object DefaultValue
        {
            get => _defaultValue;
            set => SetObservableProperty(ref _defaultValue, value);
        }

        /// <summary>
        /// Gets the current option selected.
        /// </summary>
        /// <value>The current option selected.</value>
        public virtual object CurrentOptionSelected => _selectedOption;

        /// <summary>
        /// Gets or sets the view.
        /// </summary>
        /// <value>The view.</value>
        public virtual IOptionsPage View { get; set; }
    }
}
