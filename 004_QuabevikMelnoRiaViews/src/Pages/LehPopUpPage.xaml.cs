/*
 * Shows a popup with fixed advisory text. The constructor loads the XAML, builds a WebView whose
 * HTML source is a five-item ordered list, and adds it to webViewLayout. The button handler closes
 * the popup through the Rg.Plugins.Popup navigation extension.
 */
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class LehPopUpPage : PopupPage
    {
        public string Html { get; set; }
        public LehPopUpPage()
        {

            InitializeComponent();
            var webView = new WebView();
            var htmlSource = new HtmlWebViewSource();
            // The source object is attached before it is filled. Because the WebView holds the
            // same instance, the HTML assigned below is what it shows.
            webView.Source = htmlSource;
            // These are only requested sizes; FillAndExpand lets the layout stretch the view
            // beyond them.
            webView.WidthRequest = 100;
            webView.HeightRequest = 400;
            webView.HorizontalOptions = LayoutOptions.FillAndExpand;
            webView.VerticalOptions = LayoutOptions.FillAndExpand;


            // The string.Format calls with empty argument arrays just return their literals. Each
            // list item wraps one sentence in an li with a 15px bottom margin, inside a body with
            // 10px right padding.
            htmlSource.Html = @"<html><body  style=""text-align: justify;padding-left: 0px;padding-right: 10px;"">" +
                      string.Format(@"<ol style=""padding-left: 30px;"">", new object[] { }) +
                string.Format(@"<li style=""margin-bottom: 15px;"">{0}</li>", "As a safety precaution, we would like to inform all customers that LEH is situated at an altitude of approximately 11500 ft. above Mean Sea Level which can lead to inherent medical concerns attributed to high altitude sickness and acute mountain sickness.") +
                string.Format(@"<li style=""margin-bottom: 15px;"">{0}</li>", "It is highly recommended that you take complete rest and avoid exertion for the first 24 to 48 hrs after arrival in order to acclimatise yourself.") +
                 string.Format(@"<li style=""margin-bottom: 15px;"">{0}</li>", "If you develop symptoms of headache, coughing, breathlessness and confusion or loss of coordination, you are advised to report to the nearest hospital, medical centre or an Indian Army sponsored medical aid post located even along very remote routes.") +
                  string.Format(@"<li style=""margin-bottom: 15px;"">{0}</li>", "It is important to remain hydrated and carry small bites and warm clothes when on the move and also use your sunglasses during the day.") +
                string.Format(@"<li style=""margin-bottom: 15px;"">{0}</li>", "For any further information you may contact the local authorities in LEH.") +
           string.Format(@"</ol>", new object[] { }) + "</body></html>";

            webViewLayout.Children.Add(webView);
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            // This pops the topmost popup. The call is not awaited, so the handler returns before
            // the close finishes.
            Navigation.PopPopupAsync();
        }

    }
}
