using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace  Quabevik.MelnoRia.Views.Pages {
    public partial class PassengerPage : 
            global::MelnoRia.Services.DllCode.ViewAbstractions.Pages.BaseContentPage, 
            global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.IPassengerPage {
        Quabevik.MelnoRia.Views.Interfaces.ViewModels.IGoPassengersViewModel _vm;
        
        public global::Xamarin.Forms.StackLayout PassengerPanelRoot => passengerPanelRoot ;
        
        public PassengerPage() : base(true) {
            this.InitializeComponent();
            _vm = Xamarin.Forms.DependencyService.Get<Quabevik.MelnoRia.Views.Interfaces.ViewModels.IGoPassengersViewModel>(Xamarin.Forms.DependencyFetchTarget.NewInstance);
            _vm.View = (global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.IPassengerPage)this;
            BindingContext = _vm;
            ArrowIcon.RelRotateTo(90, 250);
            PassengerListView.IsVisible = false;
            _vm.BuildPassengerList();
            _vm.PageInit();
            PassengerListView.ItemTapped += (sender,e) =>
                                                        {
                                                            var index = (PassengerListView.ItemsSource as System.Collections.Generic.List<System.Tuple<Quabevik.MelnoRia.Services.GoPassenger,string,string>>).IndexOf(e.Item as System.Tuple<Quabevik.MelnoRia.Services.GoPassenger,string,string>);
                                                            _vm.SetPassengerDetails(index);
                                                        };
            var gestureRecognizer = new TapGestureRecognizer();
            gestureRecognizer.NumberOfTapsRequired = 1;
            gestureRecognizer.TappedCallback = (sender,args) =>
                                                            {
                                                                ArrowIcon.RelRotateTo(180, 250);
                                                                PassengerListView.IsVisible = !PassengerListView.IsVisible;
                                                            };
            PassengersGrid.GestureRecognizers.Add(gestureRecognizer);
        }

        protected override void OnAppearing() {
            base.OnAppearing();
            _vm.SubscribeToNavigationEvents(Navigation);
            _vm.Appearing(Navigation,StoredDetailsStack);
        }

        protected override void OnDisappearing() {
            base.OnDisappearing();
            _vm.UnSubscribeToNavigationEvents();
        }
        
    }
}
