/*
 * Contract for a group of ICardRadioComponent cards held in ItemSource and laid out in
 * OptionsContainer, tracking a default value and the current selection, which SetSelection changes
 * to the given card.
 */
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views
{
    public interface ICardRadioGroupComponent
    {
        object BindingContext { get; set; }
        Color ContainerBackgroundColor { get; set; }
        object CurrentSelectedValue { get; set; }
        object DefaultValue { get; set; }
        IList<ICardRadioComponent> ItemSource { get; set; }
        StackLayout OptionsContainer { get; }

        void SetSelection(ICardRadioComponent radioSelected);
    }
}
