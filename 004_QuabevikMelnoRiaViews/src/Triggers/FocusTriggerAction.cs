/*
 * A trigger action that waits one second after firing and then focuses or unfocuses the target
 * entry, depending on the Focused property.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Triggers
{
    public class FocusTriggerAction : TriggerAction<global::MelnoRia.Services.DllCode.ViewAbstractions.Components.CustomEntry>
    {
        public bool Focused { get; set; }
        protected override async void Invoke(global::MelnoRia.Services.DllCode.ViewAbstractions.Components.CustomEntry entry)
        {
            // The entry is focused or unfocused only after this one-second wait, not at the moment
            // the trigger fires.
            await Task.Delay(1000);
            if (Focused)
            {
                entry.Focus();
            }
            else
            {
                entry.Unfocus();
            }
        }
    }
}
