using System;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Pages
{
    /// <summary>
    /// The notice popup of the app settings: its text on the given colour, a link when a URL is
    /// set, and a close button.
    /// </summary>
    public class GreyPopup : PopupPage
    {
        public GreyPopup(Color colorCode, string popupText, string url)
        {
            var close = new Button { Text = "Close" };
            close.Clicked += async (sender, e) => await Navigation.PopPopupAsync();

            var layout = new StackLayout { Padding = 20, Children = { new Label { Text = popupText, TextColor = Color.White } } };
            if (!string.IsNullOrEmpty(url))
            {
                var open = new Button { Text = "Know more" };
                open.Clicked += async (sender, e) => await Browser.OpenAsync(new Uri(url), BrowserLaunchMode.External);
                layout.Children.Add(open);
            }
            layout.Children.Add(close);

            Content = new Frame { BackgroundColor = colorCode, Margin = 20, VerticalOptions = LayoutOptions.Center, Content = layout };
        }
    }
}
