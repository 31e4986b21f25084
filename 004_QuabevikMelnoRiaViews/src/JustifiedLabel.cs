/*
 * A label subclass that adds nothing to Xamarin's Label.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views
{
    public class JustifiedLabel : Label
    {
        public JustifiedLabel()
        { }
    }
}
