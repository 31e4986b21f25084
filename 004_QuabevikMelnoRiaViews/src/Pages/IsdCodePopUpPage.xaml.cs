/*
 * Lets the user pick a country dialing code from a popup list. The constructor gets a new view
 * model from the dependency service, fills in its country, code and flag with India defaults, and
 * shows the view model's grouped codes. Typing in the search bar swaps the list's source for a
 * regrouped set of matches, or back to the full grouped list when the text is empty. Tapping an
 * item raises ISDItemSelected, passes the tap to the view model, then pops the popup from the main
 * page's detail navigation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IsdCodePopUpPage : PopupPage, IIsdCodePopUpPage
    {
        readonly IIsdCodePopUpPageViewModel _vm;
        public EventHandler<ISDCode> ISDItemSelected { get; set; }

        public List<ISDCode> filterList = new List<ISDCode>();

        public IsdCodePopUpPage(string countryName, string dialCode, string countryFlag)
        {
            InitializeComponent();
            // NewInstance gives each popup its own view model. View is set before binding so the
            // view model can reach this page.
            _vm = DependencyService.Get<IIsdCodePopUpPageViewModel>(DependencyFetchTarget.NewInstance);
            _vm.View = this;
            BindingContext = _vm;
            _vm.CountryText = countryName ?? "India";
            _vm.CodeText = dialCode ?? "+91";
            _vm.CountryFlagImage = countryFlag ?? "IN.png";
            // Search later replaces ItemsSource instead of changing this collection, so clearing
            // the text can restore it unchanged.
            IsdCodeListView.ItemsSource = _vm.IsdCodesGrouped;
        }

        private void Searchbar_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                string keyword = CountrySearchbar?.Text ?? "";
                keyword = keyword.Trim().ToLower();

                List<Grouping<string, ISDCode>> filterGroupedList = new List<Grouping<string, ISDCode>>();

                if (!string.IsNullOrEmpty(keyword))
                {
                    // Keeps only groups with at least one matching name. Matching is a
                    // case-insensitive substring test, so "ind" matches "India" and "Indonesia".
                    var searchKeyword = _vm.IsdCodesGrouped.Where(o => o.Any(p => p.name.ToLower().Contains(keyword.ToLower()))).ToList();

                    List<ISDCode> FilteredCode = new List<ISDCode>();

                    foreach (Grouping<string, ISDCode> sa in searchKeyword)
                    {
                        FilteredCode.AddRange(sa.Where(ev => ev.name.ToLower().Contains(keyword)).Select(x => { x.name.Contains(keyword); return x; }).ToList());
                    }

                    // Matches are sorted by name and regrouped by NameSort, so the filtered list
                    // keeps its group headers.
                    filterGroupedList = FilteredCode.OrderBy(isdcode => isdcode.name).GroupBy(isdcode => isdcode.NameSort).Select(isdCodeGroup => new Grouping<string, ISDCode>(isdCodeGroup.Key, isdCodeGroup)).ToList();

                    IsdCodeListView.ItemsSource = filterGroupedList;
                }
                else
                {
                    IsdCodeListView.ItemsSource = _vm.IsdCodesGrouped;
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported, and the list keeps whatever source it already had.
                GoAppCenter.Instance.SendException(ex);
            }
        }
        private void IsdCodeListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // If the tapped item is not an ISDCode, a fixed India entry is sent instead. The
            // sender argument is null.
            ISDItemSelected?.Invoke(null, e.Item as ISDCode ?? new ISDCode { code = "IN", dial_code = "+91", flagImage = "IN", name = "India" });

            _vm.ItemTapped(e);
            // The cast requires the main page to be a MasterDetailPage. The popup is closed
            // through its Detail navigation.
            var MasterDetailPage = (MasterDetailPage)Application.Current.MainPage;
            Rg.Plugins.Popup.Extensions.NavigationExtension.PopPopupAsync(MasterDetailPage.Detail.Navigation, true);
        }
    }
}
