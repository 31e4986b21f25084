/*
 * Flight search page contract with click handlers for searching, recent searches and more options,
 * plus read-only handles to the promo code component, the date layouts, the options button and the
 * scroll view.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using System;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface ISearchPage : IBaseContentPage
    {
        void OnBtnSearchFlights(object o, EventArgs e);
        void OnRecentSearchesClicked(object o, EventArgs e);
        void OnShowMoreOptionsClicked(object o, EventArgs e);

        IPromoCodeComponent PromoCodeComponent { get; }
        StackLayout DepartDateComponent { get; }
        StackLayout ReturnDateComponent { get;  }
        Button ShowMoreOptionsButton { get; }
        ScrollView ScrollView { get; }
    }
}
