namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System;
    using Views;
    using System.Collections.Generic;
    using System.Windows.Input;

    /// <summary>
    /// Page of radio options; the chosen value is written back through SetSelectedOptionValue.
    /// </summary>
    public interface IOptionsViewModel
    {
        /// <summary>
        /// List of options with a minimum of 2, the maximum is unspecified
        /// </summary>
        IList<IRadioComponent> Options { get; set; }

        /// <summary>
        /// A delegate that is assigned in the constructor of the inheriting class which
        /// enables this interface to do a 'set' of the property in the inheriting class
        /// </summary>
        Action<object> SetSelectedOptionValue { get; set; }

        ICommand ContinueButtonCommand { get; set; }

        object DefaultValue { get; set; }

        object CurrentOptionSelected { get; }

        IOptionsPage View { get; set; }
    }
}
