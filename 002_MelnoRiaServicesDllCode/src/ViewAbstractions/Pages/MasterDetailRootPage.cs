/*
 * Root page that puts the menu page in Master and the first page in Detail, then lets a newly
 * created IMasterDetailRootPageViewModel set up listeners and a subscriber and supply the initial
 * gesture and presented state.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Pages
{
    public class MasterDetailRootPage : MasterDetailPage
    {
        [Obsolete("The Viewmodel should never be directly referenced from the View. Use Typeless Bindings instead")] private IMasterDetailRootPageViewModel vm;
        public MasterDetailRootPage(IMenuPage menuPage, Page firstPage)
        {
            vm = DependencyService.Get<IMasterDetailRootPageViewModel>(DependencyFetchTarget.NewInstance);
            Icon = "menu_icon";
            // The cast throws unless menuPage is also a Page.
            Master = (Page)menuPage;

            Detail = firstPage;
            vm.SetupListeners(this, Navigation);
            vm.SetupSubscriber(Master);
            IsGestureEnabled = vm.IsGestureEnabled;
            IsPresented = vm.IsPresented;
        }
    }
}
