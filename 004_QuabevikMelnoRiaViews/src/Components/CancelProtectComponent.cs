/*
 * Shows a fixed HTML page of agreement text with two document links, and passes tapped links to a
 * bindable callback instead of loading them. The constructor builds the page once, and a
 * Navigating handler routes later link taps to CancelProtectNavigation.
 */
using System;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions;
using AppResources = Quabevik.MelnoRia.Resources.Resx.AppResources;

namespace Quabevik.MelnoRia.Views.Components
{
	public class CancelProtectComponent : WebView
	{
		public Action<string> CancelProtectNavigation
		{
			get { return (Action<string>)GetValue(CancelProtectNavigationProperty); }
			set { SetValue(CancelProtectNavigationProperty, value); }
		}

        private string _INTCancelProtectTandCs = "<a href=\"https://static.airline.example/media/5663/Cancellation_Protect_Terms&Conditions.pdf\" target=\"_blank\">Terms & Conditions</a>";
        private string _INTproductBenefitsStatement = "<a href=\"https://static.airline.example/media/5663/Cancellation_Protect_Product_Benefits.pdf\" target=\"_blank\">Product Benefits</a>";

        public CancelProtectComponent()
		{
			buildView();
		}

		async void buildView()
		{
			// Placeholders map as {0} description, {1} style block, {2} company text and {3}
			// heading, so the argument order in the later Format call must match.
			string HTML_STRING = "<!doctype html><html><head><meta name=\"viewport\" content=\"width=device-width, initial-scale=1, maximum-scale=1, user-scalable=0\"/><link href='http://fonts.googleapis.com/css?family=Lato:400,700' rel='stylesheet' type='text/css'/>{1}</head><body>{3}{0} <br><br><br> {2}</body></html>";
			string head = "<style>body{font-family:Lato;color:#34485e;font-size:0.8em}</style>";
			string headerContent = string.Format("<b style='font-family:Lato; font-size:15px; color:#202020'>{0}</b><br><br>", "Cancellation Protect");
			string description = string.Empty;

			// The product-benefits link fills {0} and the terms link fills {1} in the resource
			// format string.
			description = string.Format(AppResources.GoInt_CancelProtectAgreement, new object[]
			{
				_INTproductBenefitsStatement,_INTCancelProtectTandCs });

			string htmlString = String.Format(HTML_STRING, description, head, AppResources.GoCancelProtectCompany, headerContent);
			var source = new HtmlWebViewSource();
			source.Html = htmlString;
			Source = source;

			Navigating += (sender, e) => {
				if (e.Url.Contains("file://"))
					return;
				e.Cancel = true;
				navigateToPage(e.Url);
			};
		}


		public static BindableProperty CancelProtectNavigationProperty = BindableProperty.Create("CancelProtectNavigation", typeof(Action< string>),
			typeof(CancelProtectComponent), default(Action<string>), propertyChanged: null);

		void navigateToPage(string url) {
            // If no callback is bound, the cancelled tap simply does nothing.
            CancelProtectNavigation?.Invoke(url); 
		}
	}
}
