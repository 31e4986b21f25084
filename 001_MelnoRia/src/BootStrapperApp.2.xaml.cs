using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using MelnoRia.Views;
using NavigationListPage = MelnoRia.Views.PageViews.NavigationListPage;
using Quabevik.MelnoRia.Services.GoConstants;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Prism;
using Prism.Ioc;
using Prism.Unity;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GAResourceType = MelnoRia.Services.Models.ResourceSettingType;
using TaskExtensions = MelnoRia.Services.DllCode.MobileViewModels.Extensions.TaskExtensions;

namespace MelnoRia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BootStrapperApp : PrismApplication
    {
        /*
        * The Xamarin Forms XAML Previewer in Visual Studio uses System.Activator.CreateInstance.
        * This imposes a limitation in which the App class must have a default constructor.
        * App(IPlatformInitializer initializer = null) cannot be handled by the Activator.
        */
        public BootStrapperApp() : this(null) { }

        
        /// <summary>
        /// The initializer is null when the default constructor is used.
        /// </summary>
        public BootStrapperApp(IPlatformInitializer initializer) : base(initializer) { }
        
        protected override void RegisterTypes(IContainerRegistry container)
        {
            // The geolocator and dialog plugins are registered as their existing instances, so
            // every resolve gets the same object.
            container
                .RegisterForNavigation<NavigationPage>()
                .RegisterForNavigation<NavigationPageView>()
                .RegisterForNavigation<NavigationListPage>()

                .RegisterPopupNavigationService()
                .RegisterResourceServices()
                .RegisterForPageNavigation()

                .RegisterForPopupNavigation()
                .RegisterAllAppServices()

                .RegisterInstance(typeof(IGeolocator), CrossGeolocator.Current)
                .RegisterInstance(typeof(IUserDialogs), UserDialogs.Instance)
                ;
        }

        /// <summary>
        /// Uses the Sector level of the NaturalCategoryResources to determine if the
        /// Categorydata and SubCategory Data are current and download new images
        /// </summary>
        protected override async void OnInitialized()
        {
            try
            {
                var _goResourceService = DependencyService.Get<IGoResourceService>();
                // listOfUrls for Current Resources
                var urls = GoUrls.GetSectorResourceUrls;

                // Sector URLs stay ahead of the resource URLs in the list passed to UpdateSectors.
                urls.AddRange(GoUrls.GetResourceUrls);
                // Runs the sector update off the UI thread and is not awaited, so startup
                // continues at once; failures inside the update are not seen by this catch.
                TaskExtensions.Forget(Task.Run(() => _goResourceService.UpdateSectors(urls)));
            }
            catch (Exception ex)
            {
                // This is an async void override with no caller awaiting it, so errors must be
                // caught and reported here.
                GoAppCenter.Instance.SendException(ex);
            }
        }

        private async void Startup()
        {
            try
            {
                var _goResourceService = DependencyService.Get<IGoResourceService>();
                var geoSettingResult = await _goResourceService.GetGoResourceSettings(GAResourceType.GeolocationItemData);
                // A null result and a failed result both skip the log.
                if (geoSettingResult?.DidSucceed == true)
                {
                    MobileCenterLog.Info(GoConstants.AppCenterTag, "GeoLocationDatas Found At Runtime 1 of 2");
                }

                MobileCenterLog.TrackEvent("Started the Application Version ", VersionTracking.CurrentVersion);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}
