/*
 * Routing effect that carries one tint colour for platform code to apply.
 */
using Xamarin.Forms;

namespace MelnoRia.Views.Effects
{
    public class TintImage : RoutingEffect
    {
        public Color TintColor { get; set; }

        /// <summary>
        /// The string passed to the base is the effect ID a platform effect must be registered
        /// under to resolve.
        /// </summary>
        public TintImage(Color color) : base("PribeNia.TintImage")
        {
            TintColor = color;
        }
    }
}
