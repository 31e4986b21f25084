/*
 * Contract for one selectable card in a radio-style list, consumed by ICardRadioGroupComponent
 * through its ItemSource. It pairs checked state and a Value with title and subtitle text, their
 * colours and fonts, card image and expiry text. It also exposes the tap command and the inner
 * radio views, so a group can drive selection and styling from outside.
 */
using System;
using System.Windows.Input;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Quabevik.MelnoRia.Views.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views
{
    public interface ICardRadioComponent
    {
        object BindingContext { get; set; }
        bool IsChecked { get; set; }
        /// <summary>
        /// The handler receives the component itself, so one callback can serve every card in a
        /// group.
        /// </summary>
        Action<ICardRadioComponent> OnCheckedChanged { get; set; }
        ICommand OptionTapCommand { get; set; }
        IconFontLabel RadioButtonBackground { get; }
        IconFontLabel RadioButtonView { get; }
        View RadioContainer { get; }
        Color RadioContainerBackgroundColor { get; set; }
        Color SelectedOptionBackgroundColor { get; set; }
        string SubTitle { get; set; }
        FontAttributes SubTitleFontAttribute { get; set; }
        Color SubTitleLabelColor { get; set; }
        string Title { get; set; }
        FontAttributes TitleFontAttribute { get; set; }
        Color TitleLabelColor { get; set; }
        Color UnselectedOptionBackgroundColor { get; set; }
        object Value { get; set; }
        string CardImage { get; set; }
        string CardYear { get; set; }
        string CardMonth { get; set; }
    }
}
