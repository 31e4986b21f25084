/*
 * An AbsoluteLayout that stops adding, removing or re-measuring children from starting a new
 * layout pass.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public class StaleAbsoluteLayout : AbsoluteLayout
    {
        protected override bool ShouldInvalidateOnChildRemoved(View child)
        {
            return false;
        }

        protected override bool ShouldInvalidateOnChildAdded(View child)
        {
            return false;
        }

        /// <summary>
        /// Left empty so that a child's changed size does not invalidate this layout. Positions
        /// only update when a layout is started some other way.
        /// </summary>
        protected override void OnChildMeasureInvalidated()
        {
        }
    }
}
