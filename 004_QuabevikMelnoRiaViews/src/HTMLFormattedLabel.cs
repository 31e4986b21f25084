/*
 * A label subclass that exposes Navigating and Navigated events, which outside code raises through
 * the two Send methods.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views
{
	public class HtmlFormattedLabel : Label
	{
        public event System.EventHandler<WebNavigatingEventArgs> Navigating;
        public event System.EventHandler<WebNavigatingEventArgs> Navigated;

        /// <summary>
        /// The null-conditional invoke makes raising with no subscribers a no-op.
        /// </summary>
        public void SendNavigating(WebNavigatingEventArgs args)
        {
            this.Navigating?.Invoke(this, args);
        }

        public void SendNavigated(WebNavigatingEventArgs args)
        {
            this.Navigated?.Invoke(this, args);
        }
    }
}
