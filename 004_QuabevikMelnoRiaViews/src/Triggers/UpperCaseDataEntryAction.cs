/*
 * Trigger action that upper-cases a CustomEntry's text, assigning it only when the text actually
 * changes.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Triggers
{
    public class UpperCaseDataEntryAction : TriggerAction<CustomEntry>
    {
        protected override async void Invoke(CustomEntry entry)
        {
            if (entry.Text != entry.Text.ToUpper())
                entry.Text = entry.Text.ToUpper();
        }
    }
}
