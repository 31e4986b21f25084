using System;
using Quabevik.MelnoRia.Resources.Resx;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// The travel insurance offer as a web view; a link tapped in it is handed to
    /// InsuranceNavigation instead of being opened here.
    /// </summary>
    public class InsuranceComponent : WebView
    {
        public static BindableProperty InsuranceNavigationProperty = BindableProperty.Create(nameof(InsuranceNavigation), typeof(Action<string>), typeof(InsuranceComponent), default(Action<string>));

        public Action<string> InsuranceNavigation
        {
            get { return (Action<string>)GetValue(InsuranceNavigationProperty); }
            set { SetValue(InsuranceNavigationProperty, value); }
        }

        public InsuranceComponent()
        {
            Source = new HtmlWebViewSource
            {
                Html = $"<!doctype html><html><body><b>{AppResources.InsuranceProtectYourTrip}</b><br><br>{AppResources.InsuranceText}</body></html>"
            };
            Navigating += (sender, e) =>
            {
                if (e.Url.StartsWith("file://") || e.Url.StartsWith("data:"))
                    return;
                e.Cancel = true;
                InsuranceNavigation?.Invoke(e.Url);
            };
        }
    }
}
