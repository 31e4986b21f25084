/*
 * Hosts the offers screen and binds it to a newly created view model. Each appearance reruns the
 * view model's Init and marks it as the current page, and disappearance clears that mark. The
 * book-a-flight button records a metric through the view model, and BookAFlightButton exposes the
 * XAML-named button to outside code.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views
{
    public partial class MyOffersPage : BaseContentPage, IMyOffersPage
    {
        private IMyOffersViewModel vm;

        public Button BookAFlightButton
        {
            get { return bookAFlightButton; }
        }

        public bool Currentpage = true;

        public MyOffersPage() : base(false)
        {
            InitializeComponent();
            vm = DependencyService.Get<IMyOffersViewModel>(DependencyFetchTarget.NewInstance);
            vm.View = this;
            BindingContext = vm;
        }

        public void BtnBookAFlightClicked(object o, EventArgs e)
        {
            vm.AddMetric();
        }

        protected override void OnAppearing()
        {
            vm.Init();
            vm.CurrentPage = true;
        }

        protected override void OnDisappearing()
        {
            // If clearing the flag fails, the exception is sent through GoAppCenter and swallowed,
            // so base.OnDisappearing still runs.
            try
            {
                vm.CurrentPage = false;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            base.OnDisappearing();
        }
    }
}
