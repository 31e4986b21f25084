/*
 * A cached image view from FFImageLoading with no behavior of its own.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Quabevik.MelnoRia.Views.Components
{
    public class CustomImage : CachedImage
    {
        public CustomImage() 
        {
     
        }
    }
}
