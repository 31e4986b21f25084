/*
 * A trigger action that rotates its target element to a set angle, with a configurable duration.
 */
using Xamarin.Forms;

namespace Misatro.dotREZ.Mobility.Triggers
{
    public class RotateTriggerAction : TriggerAction<VisualElement>
    {
        public int AnimationLength { get; set; }
        public double TargetRotation { get; set; }

        protected override void Invoke(VisualElement visual)
        {
            // A zero or negative length falls back to 250 ms, so -100 becomes 250 and 400 stays
            // 400. This also keeps the later uint cast from wrapping a negative value.
            var length = AnimationLength != 0 && AnimationLength > 0 ? AnimationLength : 250;

            visual.RotateTo(TargetRotation, (uint)length, Easing.CubicInOut);
        }
    }
}
