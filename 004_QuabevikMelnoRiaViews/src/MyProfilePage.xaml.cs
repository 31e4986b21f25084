/*
 * Hosts the profile screen with a newly created view model bound as its context. Each appearance
 * reruns the view model's Init and flags it as the current page, and each disappearance clears the
 * flag.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views
{
    public partial class MyProfilePage : BaseContentPage, IMyProfilePage
    {
        private IMyProfileViewModel vm;

        public bool Currentpage = true;

        public MyProfilePage() : base(false)
        {
            InitializeComponent();
            vm = DependencyService.Get<IMyProfileViewModel>(DependencyFetchTarget.NewInstance);
            vm.View = this;
            BindingContext = vm;
        }

        protected override void OnAppearing()
        {
            vm.Init();
            vm.CurrentPage = true;
        }

        protected override void OnDisappearing()
        {
            // Exceptions from clearing the flag are reported through GoAppCenter and not rethrown,
            // so base.OnDisappearing is always reached.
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
