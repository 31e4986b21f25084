/*
 * Builds a tappable flight summary card in code, showing route, duration, flight type and status.
 * Scheduled and updated times are converted from UTC to local time. Paired stacks bound to
 * IsDdChanged and NoIsDdChanged choose between "MMM dd HH:mm" and "HH:mm" formats.
 */
using Quabevik.MelnoRia.Views.Interfaces.Components;
using Quabevik.MelnoRia.ViewModels;
using Prism.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Converters;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;


namespace Quabevik.MelnoRia.Views.Components
{
    public partial class FlightStatusSummaryComponent : ContentView, IFlightStatusSummaryComponent
    {
        /// <summary>
        /// Created with width 0, so column 0 collapses and every row's content sits in column 1.
        /// </summary>
        ColumnDefinition DateColumn;
        Grid DurationTypeGrid;
        Label OriginLabel, OriginDepartLabel, OriginDateLabel, OriginDateLabel1, UpdatedOriginDateLabel, UpdatedOriginDateLabel1;
        Label DestinationLabel, DestinationArrivalLabel, DestinationDateLabel, DestinationDateLabel1, UpdatedDestinationDateLabel, UpdatedDestinationDateLabel1;
        Label LblDurationName, SplitterLabel, JourneyTypeLabel, ViewFlightStatus;

        private void InitializeComponent()
        {
            var toLocal = new UtcToLocalTimeConverter();
            var inverseBool = new InverseBooleanConverter();
            var resources = new ResourceDictionary();
            resources.Add("ToLocal", toLocal);
            resources.Add("inverseBool", inverseBool);
            Resources = resources;

            var rootGrid = new Grid { Padding = new Thickness(5), BackgroundColor = Color.White };
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = 18 });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = 30 });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = 55 });
            DateColumn = new ColumnDefinition { Width = 0 };
            rootGrid.ColumnDefinitions.Add(DateColumn);
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var tapGestureRecognizer = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            tapGestureRecognizer.Tapped += ViewFlightStatusClicked;
            rootGrid.GestureRecognizers.Add(tapGestureRecognizer);

            // Origin, duration / flight type, destination
            var routeGrid = new Grid();
            Grid.SetRow(routeGrid, 0);
            Grid.SetColumn(routeGrid, 1);
            routeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 40 });
            routeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            routeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 40 });

            OriginLabel = new Label { FontSize = 16, LineBreakMode = LineBreakMode.NoWrap };
            Grid.SetColumn(OriginLabel, 0);
            OriginLabel.SetDynamicResource(Label.TextColorProperty, "BrandSecondary");
            OriginLabel.SetBinding(Label.TextProperty, "Origin");
            routeGrid.Children.Add(OriginLabel);

            DurationTypeGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Start
            };
            Grid.SetColumn(DurationTypeGrid, 1);
            DurationTypeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            DurationTypeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            DurationTypeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            LblDurationName = new Label
            {
                FontSize = 12,
                HorizontalOptions = LayoutOptions.End,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Start
            };
            LblDurationName.SetBinding(Label.TextProperty, "Duration");
            LblDurationName.SetDynamicResource(Label.TextColorProperty, "BrandSecondary");
            Grid.SetColumn(LblDurationName, 0);
            DurationTypeGrid.Children.Add(LblDurationName);

            SplitterLabel = new Label
            {
                FontSize = 10,
                Text = "|",
                TextColor = Color.Gray,
                VerticalTextAlignment = TextAlignment.Start
            };
            Grid.SetColumn(SplitterLabel, 1);
            DurationTypeGrid.Children.Add(SplitterLabel);

            JourneyTypeLabel = new Label { FontSize = 12, VerticalTextAlignment = TextAlignment.Start };
            JourneyTypeLabel.SetBinding(Label.TextProperty, "FlightType");
            JourneyTypeLabel.SetDynamicResource(Label.TextColorProperty, "BrandSecondary");
            Grid.SetColumn(JourneyTypeLabel, 2);
            DurationTypeGrid.Children.Add(JourneyTypeLabel);

            routeGrid.Children.Add(DurationTypeGrid);

            DestinationLabel = new Label
            {
                FontSize = 16,
                HorizontalOptions = LayoutOptions.End,
                LineBreakMode = LineBreakMode.NoWrap
            };
            Grid.SetColumn(DestinationLabel, 2);
            DestinationLabel.SetDynamicResource(Label.TextColorProperty, "BrandSecondary");
            DestinationLabel.SetBinding(Label.TextProperty, "Destination");
            routeGrid.Children.Add(DestinationLabel);

            rootGrid.Children.Add(routeGrid);

            // Depart / route line / arrival
            var timelineGrid = new Grid();
            Grid.SetRow(timelineGrid, 1);
            Grid.SetColumn(timelineGrid, 1);
            timelineGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 80 });
            timelineGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            timelineGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 80 });

            OriginDepartLabel = new Label { FontSize = 16, LineBreakMode = LineBreakMode.NoWrap };
            Grid.SetColumn(OriginDepartLabel, 0);
            OriginDepartLabel.SetDynamicResource(Label.TextColorProperty, "BrandSecondary");
            OriginDepartLabel.Text = (string)((IMarkupExtension)new TranslateExtension { Text = "DepartText" }).ProvideValue(null);
            timelineGrid.Children.Add(OriginDepartLabel);

            var timelineStack = new StackLayout { Orientation = StackOrientation.Vertical };
            Grid.SetColumn(timelineStack, 1);

            var lineGrid = new Grid { VerticalOptions = LayoutOptions.Start };
            lineGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 2 });
            lineGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            lineGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 10 });
            lineGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 2 });

            var dotIcon = new IconFontLabel { FontSize = 12, HorizontalTextAlignment = TextAlignment.Start };
            Grid.SetColumn(dotIcon, 0);
            Grid.SetColumnSpan(dotIcon, 2);
            dotIcon.SetDynamicResource(IconFontLabel.IconFontProperty, "DotIconFont");
            dotIcon.SetDynamicResource(Label.TextColorProperty, "LightGrey");
            lineGrid.Children.Add(dotIcon);

            var routeLine = new BoxView
            {
                HeightRequest = 1.5,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(routeLine, 1);
            Grid.SetColumnSpan(routeLine, 4);
            routeLine.SetDynamicResource(VisualElement.BackgroundColorProperty, "LightGrey");
            lineGrid.Children.Add(routeLine);

            var arrowIcon = new IconFontLabel { FontSize = 12, HorizontalTextAlignment = TextAlignment.End };
            Grid.SetColumn(arrowIcon, 3);
            Grid.SetColumnSpan(arrowIcon, 2);
            arrowIcon.SetDynamicResource(IconFontLabel.IconFontProperty, "RightArrowIconFont");
            arrowIcon.SetDynamicResource(Label.TextColorProperty, "LightGrey");
            lineGrid.Children.Add(arrowIcon);

            timelineStack.Children.Add(lineGrid);

            ViewFlightStatus = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                FontSize = 10,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            ViewFlightStatus.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsDelayed", converter: inverseBool));
            ViewFlightStatus.SetBinding(Label.TextProperty, "Status");
            timelineStack.Children.Add(ViewFlightStatus);

            timelineGrid.Children.Add(timelineStack);

            DestinationArrivalLabel = new Label
            {
                FontSize = 16,
                LineBreakMode = LineBreakMode.NoWrap,
                HorizontalTextAlignment = TextAlignment.End
            };
            Grid.SetColumn(DestinationArrivalLabel, 2);
            DestinationArrivalLabel.SetDynamicResource(Label.TextColorProperty, "BrandSecondary");
            DestinationArrivalLabel.Text = (string)((IMarkupExtension)new TranslateExtension { Text = "ArrivalText" }).ProvideValue(null);
            timelineGrid.Children.Add(DestinationArrivalLabel);

            rootGrid.Children.Add(timelineGrid);

            // Scheduled and updated times
            var datesGrid = new Grid();
            Grid.SetRow(datesGrid, 2);
            Grid.SetColumn(datesGrid, 1);
            datesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 110 });
            datesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            datesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = 110 });

            // Departure, date changed
            var originChangedStack = new StackLayout { Orientation = StackOrientation.Vertical, Spacing = 1 };
            originChangedStack.SetBinding(VisualElement.IsVisibleProperty, "IsDdChanged");
            Grid.SetColumn(originChangedStack, 0);

            var originChangedGrid = new Grid();
            originChangedGrid.SetBinding(VisualElement.IsVisibleProperty, "IsOriginDelayed");

            OriginDateLabel1 = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.Bold,
                FontSize = 16,
                LineBreakMode = LineBreakMode.NoWrap
            };
            OriginDateLabel1.SetDynamicResource(Label.TextColorProperty, "BrandSecondary");
            OriginDateLabel1.SetBinding(Label.TextProperty, new Binding("StandardTimeOfDeparture", converter: toLocal, stringFormat: "{0:MMM dd HH:mm}"));
            originChangedGrid.Children.Add(OriginDateLabel1);

            originChangedGrid.Children.Add(new BoxView
            {
                HeightRequest = 3,
                VerticalOptions = LayoutOptions.Center,
                Opacity = 0.5,
                Margin = new Thickness(0, 0, 8, 0),
                Color = Color.Black
            });

            originChangedStack.Children.Add(originChangedGrid);

            UpdatedOriginDateLabel1 = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 16,
                LineBreakMode = LineBreakMode.NoWrap,
                TextColor = Color.Black
            };
            UpdatedOriginDateLabel1.SetBinding(Label.TextProperty, new Binding("UpdatedTimeOfDeparture", converter: toLocal, stringFormat: "{0:MMM dd HH:mm}"));
            originChangedStack.Children.Add(UpdatedOriginDateLabel1);

            datesGrid.Children.Add(originChangedStack);

            // Departure, same date
            var originSameDateStack = new StackLayout { Orientation = StackOrientation.Vertical, Spacing = 1 };
            originSameDateStack.SetBinding(VisualElement.IsVisibleProperty, "NoIsDdChanged");
            Grid.SetColumn(originSameDateStack, 0);

            var originSameDateGrid = new Grid();
            originSameDateGrid.SetBinding(VisualElement.IsVisibleProperty, "IsOriginDelayed");

            OriginDateLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.Bold,
                FontSize = 16,
                LineBreakMode = LineBreakMode.NoWrap
            };
            OriginDateLabel.SetDynamicResource(Label.TextColorProperty, "BrandSecondary");
            OriginDateLabel.SetBinding(Label.TextProperty, new Binding("StandardTimeOfDeparture", converter: toLocal, stringFormat: "{0:HH:mm}"));
            originSameDateGrid.Children.Add(OriginDateLabel);

            originSameDateGrid.Children.Add(new BoxView
            {
                HeightRequest = 3,
                VerticalOptions = LayoutOptions.Center,
                Opacity = 0.5,
                Margin = new Thickness(0, 0, 65, 0),
                Color = Color.Black
            });

            originSameDateStack.Children.Add(originSameDateGrid);

            UpdatedOriginDateLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 16,
                LineBreakMode = LineBreakMode.NoWrap,
                TextColor = Color.Black
            };
            UpdatedOriginDateLabel.SetBinding(Label.TextProperty, new Binding("UpdatedTimeOfDeparture", converter: toLocal, stringFormat: "{0:HH:mm}"));
            originSameDateStack.Children.Add(UpdatedOriginDateLabel);

            datesGrid.Children.Add(originSameDateStack);

            // Arrival, same date
            var destinationSameDateStack = new StackLayout { Orientation = StackOrientation.Vertical, Spacing = 1 };
            destinationSameDateStack.SetBinding(VisualElement.IsVisibleProperty, "NoIsDdChanged");
            Grid.SetColumn(destinationSameDateStack, 2);

            var destinationSameDateGrid = new Grid();
            destinationSameDateGrid.SetBinding(VisualElement.IsVisibleProperty, "IsDestinationDelayed");

            DestinationDateLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 16,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                LineBreakMode = LineBreakMode.NoWrap
            };
            DestinationDateLabel.SetDynamicResource(Label.TextColorProperty, "BrandSecondary");
            DestinationDateLabel.SetBinding(Label.TextProperty, new Binding("StandardTimeOfArrival", converter: toLocal, stringFormat: "{0:HH:mm}"));
            destinationSameDateGrid.Children.Add(DestinationDateLabel);

            destinationSameDateGrid.Children.Add(new BoxView
            {
                HeightRequest = 3,
                VerticalOptions = LayoutOptions.Center,
                Opacity = 0.5,
                Margin = new Thickness(65, 0, 0, 0),
                Color = Color.Black
            });

            destinationSameDateStack.Children.Add(destinationSameDateGrid);

            UpdatedDestinationDateLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 16,
                LineBreakMode = LineBreakMode.NoWrap,
                HorizontalOptions = LayoutOptions.End,
                TextColor = Color.Black
            };
            UpdatedDestinationDateLabel.SetBinding(Label.TextProperty, new Binding("UpdatedTimeOfArrival", converter: toLocal, stringFormat: "{0:HH:mm}"));
            destinationSameDateStack.Children.Add(UpdatedDestinationDateLabel);

            datesGrid.Children.Add(destinationSameDateStack);

            // Arrival, date changed
            var destinationChangedStack = new StackLayout { Orientation = StackOrientation.Vertical, Spacing = 1 };
            destinationChangedStack.SetBinding(VisualElement.IsVisibleProperty, "IsDdChanged");
            Grid.SetColumn(destinationChangedStack, 2);

            var destinationChangedGrid = new Grid();
            destinationChangedGrid.SetBinding(VisualElement.IsVisibleProperty, "IsDestinationDelayed");

            DestinationDateLabel1 = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 16,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                LineBreakMode = LineBreakMode.NoWrap
            };
            DestinationDateLabel1.SetDynamicResource(Label.TextColorProperty, "BrandSecondary");
            DestinationDateLabel1.SetBinding(Label.TextProperty, new Binding("StandardTimeOfArrival", converter: toLocal, stringFormat: "{0:MMM dd HH:mm}"));
            destinationChangedGrid.Children.Add(DestinationDateLabel1);

            destinationChangedGrid.Children.Add(new BoxView
            {
                HeightRequest = 3,
                VerticalOptions = LayoutOptions.Center,
                Opacity = 0.5,
                Margin = new Thickness(8, 0, 0, 0),
                Color = Color.Black
            });

            destinationChangedStack.Children.Add(destinationChangedGrid);

            UpdatedDestinationDateLabel1 = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 16,
                LineBreakMode = LineBreakMode.NoWrap,
                HorizontalOptions = LayoutOptions.End,
                TextColor = Color.Black
            };
            UpdatedDestinationDateLabel1.SetBinding(Label.TextProperty, new Binding("UpdatedTimeOfArrival", converter: toLocal, stringFormat: "{0:MMM dd HH:mm}"));
            destinationChangedStack.Children.Add(UpdatedDestinationDateLabel1);

            datesGrid.Children.Add(destinationChangedStack);

            rootGrid.Children.Add(datesGrid);

            Content = rootGrid;
        }
    }
}
