using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Effects
{
    /// <summary>
    /// Asks the platform to turn off a list view's own scrolling, for lists inside a scroll view.
    /// </summary>
    public class NoScrollListViewEffect : RoutingEffect
    {
        public NoScrollListViewEffect() : base("PribeNia.NoScrollListViewEffect")
        {
        }
    }
}
