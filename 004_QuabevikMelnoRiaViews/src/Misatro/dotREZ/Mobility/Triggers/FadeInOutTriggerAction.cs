/*
 * A trigger action that fades its target element in or out.
 */
using Xamarin.Forms;

namespace Misatro.dotREZ.Mobility.Triggers
{
    public class FadeInOutTriggerAction : TriggerAction<VisualElement>
    {
        public bool FadeInElement { get; set; }

        protected override void Invoke(VisualElement visual)
        {
            // Fades to opacity 1 or 0 over 250 ms with cubic easing.
            visual.FadeTo(FadeInElement ? 1 : 0, 250, Easing.CubicInOut);
        }
    }
}
