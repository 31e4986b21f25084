/*
 * Adds rows to a Xamarin.Forms grid, one auto-height row for each journey that has data. Each row
 * holds a header label naming the departure and arrival stations, above a stack of key/value lines
 * built with UIHelper.Stackerise. The caller fills Journeys before calling BuildIt. The styles
 * SubCardHeader, SubCardDataKey and SubCardDataValue are read from the application resources by
 * indexer and cast, so all three must be defined there.
 */
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileViewModels.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class CardSubViewModel : ICardSubViewModel
    {
        #region Properties

        /// <summary>
        /// BuildIt casts each entry to CardSubJourney, so an entry of any other type throws
        /// InvalidCastException.
        /// </summary>
        public virtual List<object> Journeys { get; set; }

        #endregion

        #region Methods

        public virtual void BuildIt(Grid rootGrid)
        {
            for (var i = 0; i < Journeys.Count; i++)
            {
                var journey = (CardSubJourney)Journeys[i];
                // A journey with empty Data gets no row definition and no layout.
                if (journey.Data.Count > 0)
                {
                    rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                    var journeyLayout = new StackLayout { Padding = new Thickness(60, 0, 0, 10) };

                    journeyLayout.Children.Add(new Label
                    {
                        Text = journey.DepartureStation + " to " + journey.ArrivalStation,
                        Style = (Style)Application.Current.Resources["SubCardHeader"]
                    });

                    var jorneyLayout = new StackLayout { Margin = 0 };

                    foreach (var keyValuePair in journey.Data)
                    {
                        // Each entry becomes one line: the value label from CreateItemLabel,
                        // paired with the key as its caption in SubCardDataKey style.
                        jorneyLayout.Children.Add(UIHelper.Stackerise(CreateItemLabel(keyValuePair.Value), keyValuePair.Key, 0, (Style)Application.Current.Resources["SubCardDataKey"]));
                    }

                    journeyLayout.Children.Add(jorneyLayout);

                    rootGrid.Children.Add(journeyLayout, 0, i);
                }
            }
        }

        /// <summary>
        /// A value too long for one line is cut with an ellipsis at its end instead of wrapping.
        /// </summary>
        public virtual Label CreateItemLabel(string lineText)
        {
            var label = new Label
            {
                Text = lineText,
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalTextAlignment = TextAlignment.Start,
                HorizontalOptions = LayoutOptions.Start
            };
            
            label.HorizontalTextAlignment = TextAlignment.Start;
            label.Style = (Style)Application.Current.Resources["SubCardDataValue"];
            return label;
        }

        #endregion
    }
}
