/*
 * Takes a list of leg view models and, in BuildIt, fills View.Root with one block per leg: a
 * header component and a summary component bound to that leg. Between consecutive legs it inserts
 * a grid that shows the connection time. That time is computed from UTC-converted times, using
 * station time zones from ResourcesManager. View must be set before BuildIt runs. LoadLegs must
 * run first for any legs to appear.
 */
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class FlightInfoViewModel : BaseViewModel, IFlightInfoViewModel
    {
        #region Fields

        private List<ILegViewModel> legs;

        #endregion

        #region Properties

        public virtual List<ILegViewModel> Legs { get => legs; set => SetObservableProperty(ref legs, value); }

        public virtual IFlightInfoPage View { get; set; }

        #endregion

        public FlightInfoViewModel() : base(false, false) {}

        public FlightInfoViewModel(object legs) : base(false, false)
        {
            LoadLegs(legs);
        }

        public virtual void BuildIt()
        {
            // The handler is attached on every BuildIt call. It pops the modal only when the
            // view's parent is a BaseNavigationPage.
            View.ContinueButton.Clicked += (sender, e) =>
            {
                if (View.Parent is BaseNavigationPage navigationPage)
                    navigationPage.Navigation.PopModalAsync();
            };

            // With no legs, only the continue button gets wired up.
            if (Legs == null) return;
            ILegViewModel lastLeg = null;

            foreach (var leg in Legs)
            {
                var infoLayout = new StackLayout { Spacing = 0 };
                var headerComponent = DependencyService.Get<IFlightLayoutHeaderComponent>();
                headerComponent.BindingContext = leg;
                // The casts require the resolved components to be Xamarin.Forms views.
                infoLayout.Children.Add((View)headerComponent);
                var itemTemplate = DependencyService.Get<IFlightSummaryComponent>();
                itemTemplate.BindingContext = leg;
                itemTemplate.BackgroundColor = Color.White;
                itemTemplate.IsJourneyTypeVisible(false);

                // lastLeg is null for the first leg, so no connection row appears above it.
                if (lastLeg != null)
                {
                    // Despite its name, arrivalStation is the station this leg departs from.
                    // departureStation is where the previous leg arrived. A code missing from
                    // Stations gives null and throws on TimeZoneCode.
                    var arrivalStation = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == leg.DepartureStation);
                    var departureStation = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == lastLeg.ArrivalStation);

                    // Example: the previous leg arrives 10:30 local at UTC+2 (08:30 UTC), and this
                    // leg departs 12:15 local in the same zone (10:15 UTC). The difference is 1h
                    // 45m, shown as "1h 45m".
                    var difference = TimeZoneHelper.ConvertToUtc(leg.Std, arrivalStation.TimeZoneCode) - TimeZoneHelper.ConvertToUtc(lastLeg.Sta, departureStation.TimeZoneCode);

                    // The layout is three columns (40, star, 40) and three rows (10, 18, 10). The
                    // top arrow, the text and the bottom arrow go at (1,0), (1,1) and (1,2).
                    var gridView = new Grid { ColumnSpacing = 0, HorizontalOptions = LayoutOptions.Center };
                    gridView.ColumnDefinitions.Add(new ColumnDefinition { Width = 40 });
                    gridView.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                    gridView.ColumnDefinitions.Add(new ColumnDefinition { Width = 40 });
                    gridView.RowDefinitions.Add(new RowDefinition { Height = 10 });
                    gridView.RowDefinitions.Add(new RowDefinition { Height = 18 });
                    gridView.RowDefinitions.Add(new RowDefinition { Height = 10 });

                    var imageView1 = new Image
                    {
                        Source = "search_result_popup_bwt_arrow_1",
                        WidthRequest = 40,
                        VerticalOptions = LayoutOptions.End
                    };
                    gridView.AddChild(imageView1, 1, 0);

                    var textView = new Label
                    {
                        HorizontalTextAlignment = TextAlignment.Center,
                        Text = $"{AppResources.TimeBetweenFlights} - {difference.Hours}h {difference.Minutes}m",
                        FontSize = 14,
                        VerticalTextAlignment = TextAlignment.Center
                    };
                    gridView.AddChild(textView, 1, 1);

                    var imageView2 = new Image
                    {
                        Source = "search_result_popup_bwt_arrow_2",
                        WidthRequest = 40,
                        VerticalOptions = LayoutOptions.Start
                    };
                    gridView.AddChild(imageView2, 1, 2);
                    // The grid is added before this leg's block, so it sits between the previous
                    // leg and the current one.
                    View.Root.Children.Add(gridView);
                }
                infoLayout.Children.Add((View)itemTemplate);
                View.Root.Children.Add(infoLayout);
                // lastLeg is tracked only when there is more than one leg, because a single leg
                // never needs a connection row.
                if (Legs.Count > 1)
                    lastLeg = leg;
            }
        }

        public virtual void LoadLegs(object legs)
        {
            Title = AppResources.FlightInfoTxt;
            Legs = (List<ILegViewModel>) legs;
        }
    }
}
