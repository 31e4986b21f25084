/*
 * A scrollable item list over Xamarin.Forms with an item source, a template, padding, an item
 * count and a finished-loading handler. The item source binding is set from a string.
 */
using System;
using System.Collections;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    public interface ICustomScrollView
    {
        int ItemCount { get; set; }
        IEnumerable ItemsSource { get; set; }
        DataTemplate ItemTemplate { get; set; }
        EventHandler OnLoadItemsFinished { get; set; }
        Thickness Padding { get; set; }
        void SetItemSourceBinding(string v);
    }
}
