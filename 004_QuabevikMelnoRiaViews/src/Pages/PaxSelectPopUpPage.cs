/*
 * Shows a popup for picking passenger counts for adults, children and infants. The constructor
 * takes a new view model from DependencyService and links it back to this page. It enables or
 * greys out each counter from its flag and gives all three the same command. The Done button
 * passes control to the view model.
 */
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PaxSelectPopUpPage : PopupPage, IPaxSelectPopUpPage
	{
		private IPaxSelectPopUpPageViewModel _vm;

		public PaxSelectPopUpPage(bool childEnable,bool infantEnable,bool AdultEnabled)
		{

			InitializeComponent();

			// NewInstance gives each popup its own view model rather than a shared one.
			_vm = DependencyService.Get<IPaxSelectPopUpPageViewModel>(DependencyFetchTarget.NewInstance);

			_vm.View = this;

			CalculateChild.IsEnabled = childEnable;

			CalculateInfant.IsEnabled = infantEnable;

			CalculateAdult.IsEnabled = AdultEnabled;

			BindingContext = _vm;

			childStack.BackgroundColor = Color.White;
			infantStack.BackgroundColor = Color.White;

			if (CalculateChild.IsEnabled == false)
			{
				childStack.BackgroundColor = Color.Silver;
				// A disabled child counter is also reset to zero.
				CalculateChild.Value = 0;
			}
			if (CalculateInfant.IsEnabled == false)
			{
				infantStack.BackgroundColor = Color.Silver;
			}
			if (CalculateAdult.IsEnabled == false)
			{
				AdultStack.BackgroundColor = Color.Silver;
			}

			// All three counters run one command, so it recalculates the limits whichever count
			// changes.
			CalculateAdult.Command = _vm.CalculatePaxLimitsCommand;
			CalculateChild.Command = _vm.CalculatePaxLimitsCommand;
			CalculateInfant.Command = _vm.CalculatePaxLimitsCommand;
		}

		void DoneButton_Clicked(object sender, System.EventArgs e)
		{
			_vm.DoneButtonClicked();
		}

	}
}
