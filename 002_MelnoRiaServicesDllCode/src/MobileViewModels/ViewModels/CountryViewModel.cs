/*
 * Holds a country's name and code as two string properties, exposed through ICountryViewModel,
 * whose setters go through the inherited SetObservableProperty helper.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class CountryViewModel : BaseViewModel, ICountryViewModel
    {
        #region Constructor

        /// <summary>
        /// Only defers to the base constructor, so both fields start null until set.
        /// </summary>
        public CountryViewModel() : base() { }

        #endregion

        #region Variables

        private string name;
        private string code;

        #endregion

        #region Property

        public virtual string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                // The field is passed by reference so the helper can assign it directly.
                this.SetObservableProperty(ref this.name, value);
            }
        }

        public virtual string Code
        {
            get
            {
                return this.code;
            }

            set
            {
                this.SetObservableProperty(ref this.code, value);
            }
        }

        #endregion
    }
}
