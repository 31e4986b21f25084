/*
 * Radio group contract that holds a list of radio options in a StackLayout, with a default value,
 * the currently selected value, and SetSelection to choose one option.
 */
using System.Collections.Generic;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{

    public interface IRadioGroupComponent
    {
        IList<IRadioComponent> ItemSource { get; set; }
        Color ContainerBackgroundColor { get; set; }
        object BindingContext { get; set; }

        StackLayout OptionsContainer { get; }
        object DefaultValue { get; set; }

        object CurrentSelectedValue { set; get; }

        void SetSelection(IRadioComponent radioSelected);
    }
}
