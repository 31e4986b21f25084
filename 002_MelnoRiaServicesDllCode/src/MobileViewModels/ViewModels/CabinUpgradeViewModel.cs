/*
 * Declares a view model with no members of its own, taking all behavior from BaseViewModel and
 * exposing it as ICabinUpgradeViewModel.
 */
using Acr.UserDialogs;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Models;
using Prism;
using Prism.Commands;
using Prism.Services;
using Xamarin.Essentials;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
	public class CabinUpgradeViewModel : BaseViewModel, ICabinUpgradeViewModel
	{
        #region Constructors
        /// <summary>
        /// Takes no arguments and always passes false for both base constructor arguments.
        /// </summary>
        public CabinUpgradeViewModel() : base(false, false)
        {
        }
        #endregion
	}
}
