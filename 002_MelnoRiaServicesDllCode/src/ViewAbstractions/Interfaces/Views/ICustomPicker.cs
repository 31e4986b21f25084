/*
 * Declares the contract for a string picker: item list, selected index, title and horizontal
 * layout, with an event raised on selection change.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface ICustomPicker : INavigatableVisualElement
    {
        IList<string> Items { get; }
        int SelectedIndex { get; set; }
        string Title { get; set; }
        LayoutOptions HorizontalOptions { get; set; }

        event EventHandler SelectedIndexChanged;
    }
}
