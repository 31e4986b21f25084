/*
 * A WebView subclass that adds nothing beyond the base WebView.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Pages
{
	public class CustomWebView : WebView
    {

        public CustomWebView() { }

    }
}
