/*
 * A WebView for payment verification that leaves the page once the browser heads back to the host
 * named by the PaymentReturnUrl resource. Both Navigating and Navigated run the same test. The
 * shared returned flag makes PopAsync run at most once, even when both events match the same URL.
 */
using System;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;

namespace Quabevik.MelnoRia.Views.Components
{
    public class PaymentVerifyComponent : WebView
    {
        public PaymentVerifyComponent()
        {
            var _goResources = DependencyService.Get<IResources>();
            var melnoriaUrlHost = new Uri(_goResources.GetString("PaymentReturnUrl")).Host;

            var returned = false;
            this.Navigating += async (sender, e) =>
            {
                // URLs that contain AUTH_MODE=USRPWD are skipped even on the return host. The URL
                // is lowercased before the host test.
                if(!returned && !e.Url.Contains("AUTH_MODE=USRPWD") && e.Url.ToLower().Contains(melnoriaUrlHost))
                {
                    returned = true;
                    await Navigation.PopAsync();
                }
            };
  
            this.Navigated += async (sender, e) =>
            {
                if (!returned && !e.Url.Contains("AUTH_MODE=USRPWD") && e.Url.ToLower().Contains(melnoriaUrlHost))
                {
                    returned = true;
                    await Navigation.PopAsync();
                }
            };

        }
    }
}
