/*
 * Contract for a single radio option: a title, a subtitle, a checked state and an arbitrary value.
 * It also carries colour and font settings for the selected and unselected looks, and read-only
 * handles to its icon-font labels and container view.
 */
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using System;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IRadioComponent
    {
        string Title { get; set; }
        string SubTitle { get; set; }
        bool IsChecked { get; set; }
        object Value { get; set; }
        /// <summary>
        /// The callback receives the option itself, so one handler can tell which option changed.
        /// </summary>
        Action<IRadioComponent> OnCheckedChanged { get; set; }
        System.Windows.Input.ICommand OptionTapCommand { set; get; }

        object BindingContext { set; get; }
        IconFontLabel RadioButtonView { get; }
        IconFontLabel RadioButtonBackground { get; }

        Color SelectedOptionBackgroundColor { set; get; }
        Color UnselectedOptionBackgroundColor { set; get; }
        Color RadioContainerBackgroundColor { set; get; }

        FontAttributes TitleFontAttribute { set; get; }
        FontAttributes SubTitleFontAttribute { set; get; }

        Color TitleLabelColor { set;get; }
        Color SubTitleLabelColor { set; get; }

        View RadioContainer { get; }
    }
}
