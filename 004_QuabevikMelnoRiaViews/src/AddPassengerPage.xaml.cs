/*
 * Builds a Xamarin.Forms page for entering a passenger, backed by a view model fetched from
 * DependencyService. Each constructor gets a fresh view model, optionally seeds its passenger list
 * and current passenger, links the view model back to the page, sets it as binding context, then
 * calls PageInit with the named pickers and root stack.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Quabevik.MelnoRia.Views.Components;
using Quabevik.MelnoRia.Services;

using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;

namespace Quabevik.MelnoRia.Views
{
   public partial class AddPassengerPage : BaseContentPage, IAddPassengerPage
   {
      IAddPassengerViewModel _vm;

      public AddPassengerPage() : base(false)
      {
         InitializeComponent();

         // NewInstance gives each page its own view model, so passenger lists are not shared
         // between pages.
         _vm = DependencyService.Get<IAddPassengerViewModel>(DependencyFetchTarget.NewInstance);

         _vm.View = this;
         BindingContext = _vm;

         // PageInit runs after InitializeComponent, since the pickers and rootStack exist only
         // once the XAML is loaded.
         _vm.PageInit(this.CountryPicker, this.TitlePicker, this.GenderPicker, this.rootStack);
      }
      public AddPassengerPage(List<GoPassenger> Passengers) : base(false)
      {
         InitializeComponent();

         _vm = DependencyService.Get<IAddPassengerViewModel>(DependencyFetchTarget.NewInstance);

         // A null or empty list leaves the view model's list as it was.
         if (Passengers != null && Passengers.Count > 0 && _vm.Passengers != null)
         {
            _vm.Passengers.AddRange(Passengers);
         }

         _vm.View = this;
         BindingContext = _vm;

         _vm.PageInit(this.CountryPicker, this.TitlePicker, this.GenderPicker, this.rootStack);
      }
      public AddPassengerPage(List<GoPassenger> _Passengers, GoPassenger Passenger) : base(false)
      {
         InitializeComponent();

         _vm = DependencyService.Get<IAddPassengerViewModel>(DependencyFetchTarget.NewInstance);

         // Set before PageInit so initialisation sees this passenger.
         _vm.Passenger = Passenger;
         if (_Passengers.Count > 0 && _vm.Passengers != null)
         {
            _vm.Passengers.AddRange(_Passengers);
         }

         _vm.View = this;
         BindingContext = _vm;

         _vm.PageInit(this.CountryPicker, this.TitlePicker, this.GenderPicker, this.rootStack);
      }


      
      /// <summary>
      /// Expects sender to be a CheckBoxComponent and _vm.Passenger to be set.
      /// </summary>
      public async void OnCheckInCheckBoxTicked(object sender, EventArgs e)
      {
         // The wheelchair flag follows the checkbox state.
         _vm.Passenger.IsWheelChairRequired = ((CheckBoxComponent)sender).IsChecked;
      }

     
   }
}
