/*
 * A Label subclass that adds nothing beyond the base Label.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Pages
{
    public class CustomLabel : Label
    {
        public CustomLabel(){}
    }
}
