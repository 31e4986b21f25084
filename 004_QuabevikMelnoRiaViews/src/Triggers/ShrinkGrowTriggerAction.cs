/*
 * A trigger action that animates an element's scale to hide or show it.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Triggers {
    public class ShrinkGrowTriggerAction : TriggerAction<VisualElement> {
        public bool ShrinkElement { get; set; }

        public ShrinkGrowTriggerAction() {

        }

        protected override void Invoke(VisualElement visual) {
            // Scales to 0 when ShrinkElement is true and to 1 otherwise, over 250 ms with a cubic
            // ease.
            visual.ScaleTo(this.ShrinkElement ? 0 : 1, 250, Easing.CubicInOut);
        }
    }
}
