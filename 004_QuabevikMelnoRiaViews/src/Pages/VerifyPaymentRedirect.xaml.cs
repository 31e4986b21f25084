/*
 * Shows a web view, named paymentVerify in the XAML, and removes this page from the navigation
 * stack once the web view loads a URL on the payment return host. The constructor reads that host
 * from resources. Its two handlers share the host and the pop flag, and they show the loading
 * overlay while a load runs.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Quabevik.MelnoRia.Views.Extensions;

namespace Quabevik.MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VerifyPaymentRedirect : BaseContentPage
    {
        string _melnoRiaUrlHost = string.Empty;
        bool _hasPopped = false;
        public VerifyPaymentRedirect() : base(false)
        {
            IResources resources = DependencyService.Get<IResources>();
            // Only the host is kept, so a URL with any path or query on that host matches. The Uri
            // constructor throws if the resource is not an absolute URL.
            _melnoRiaUrlHost = new Uri(resources.GetString("PaymentReturnUrl")).Host;
            InitializeComponent();
            // Both handlers pop on a return-host URL; a flag ensures one redirect pops only once.
            paymentVerify.Navigating += async (sender, e) =>
            {
                LoadingLayout.IsVisible = true;
                // URLs that carry AUTH_MODE=USRPWD never pop, even when they are on the return
                // host. The URL is lowercased before the host test.
                if (!_hasPopped && !e.Url.Contains("AUTH_MODE=USRPWD") && e.Url.ToLower().Contains(_melnoRiaUrlHost) && Navigation.NavigationStack.Count > 0)
                {
                    // The flag is set before the await, so an event that fires while the pop is
                    // running finds it already set.
                    _hasPopped = true;
                    await Navigation.PopAsync();
                }
            };

            paymentVerify.Navigated += async (sender, e) =>
            {
                LoadingLayout.IsVisible = false;
                if (!_hasPopped && !e.Url.Contains("AUTH_MODE=USRPWD") && e.Url.ToLower().Contains(_melnoRiaUrlHost) && Navigation.NavigationStack.Count > 0)
                {
                    _hasPopped = true;
                    await Navigation.PopAsync();
                }
            };
        }
    }
}
