/*
 * Builds the rows of a multi-city search form, either as initial rows from recent searches or a
 * default start, or as a new row chained to the last one. Stations are looked up in
 * ResourcesManager's list and mapped to view models through the IClassMapping service from
 * DependencyService.
 */
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.ViewModels.ViewModels.Factories;
using Quabevik.MelnoRia.Views.Components;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Factories;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Factories;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Quabevik.MelnoRia.Services.Helpers;


namespace Quabevik.MelnoRia.ViewModels.ViewModels.Factories
{
    public class GoSearchViewModelFactory
    {
        public static List<MultiCitySourceModel> GetDefaultMultiListSource(GoRecentSearches goRecentSearches = null)
        {
            var multiRouteItems = new List<MultiCitySourceModel>();
            var classMapper = DependencyService.Get<IClassMapping>();
            try
            {
                // Recent searches are used only when they have two or more legs; null or a single
                // leg falls through to the default rows.
                if (goRecentSearches != null)
                {
                    if (goRecentSearches?.OriginDestinationslst?.Count > 1)
                    {
                        var id = 1;

                        foreach (var search in goRecentSearches.OriginDestinationslst)
                        {
                            // The station code is upper-cased before comparison but the search's
                            // code is compared as it is, and a station with no match gives null to
                            // the mapper.
                            Station origino = ResourcesManager.Instance?.Stations?.FirstOrDefault(x => x.IATACode.ToUpper() == search.OriginStation);
                            Station destinationn = ResourcesManager.Instance?.Stations?.FirstOrDefault(x => x.IATACode.ToUpper() == search.DestinationStation);

                            // Rows with Id 3 to 5 are removable, so with three legs only the third
                            // row is. The minimum date reads index id - 1, which is the current
                            // leg, so each row's minimum equals its own date.
                            MultiCitySourceModel model = new MultiCitySourceModel
                            {
                                Id = id,
                                SelectedOriginStation = classMapper.Map<IStationViewModel>(origino),
                                SelectedDestinationStation = classMapper.Map<IStationViewModel>(destinationn),
                                CanRemove = id > 2 && id < 6 ? true : false,
                                SearchDepartureDate = search.DepartureDate,
                                MinimumAllowedSearchDepartureDate = goRecentSearches.OriginDestinationslst[id - 1].DepartureDate
                            };

                            multiRouteItems.Add(model);

                            id = id + 1;
                        }

                        return multiRouteItems;
                    }
                }


                // Without usable recent searches, the form starts from the station whose code is
                // BOM, and if that station is missing the list stays empty.
                var defaultStation = ResourcesManager.Instance?.Stations?.FirstOrDefault(x => x.IATACode.ToUpper() == "BOM");
                if (defaultStation != null)
                {
                    var defaultOriginMulticity = new MultiCitySourceModel
                    {
                        Id = 1,
                        SelectedOriginStation = classMapper.Map<IStationViewModel>(defaultStation),

                        CanRemove = false,
                        SearchDepartureDate = DateTime.Now,
                        MinimumAllowedSearchDepartureDate = DateTime.Now
                    };

                    multiRouteItems.Add(defaultOriginMulticity);

                    // The second row has no stations and copies the first row's date, today, as
                    // both its date and its minimum.
                    var defaultDestinationMulticity = new MultiCitySourceModel
                    {
                        Id = 2,
                        CanRemove = false,
                        SearchDepartureDate = multiRouteItems[0].SearchDepartureDate,
                        MinimumAllowedSearchDepartureDate = multiRouteItems[0].SearchDepartureDate
                    };

                    multiRouteItems.Add(defaultDestinationMulticity);
                }
            }
            catch (Exception ex) { GoAppCenter.Instance.SendException(ex); }
            // After a reported exception this returns whatever rows were added before it, which
            // may be none or only part of the list.
            return multiRouteItems;
        }

        /// <summary>
        /// New rows are always removable. With at least one row, the new row takes the next Id and
        /// starts where the last leg ends: after two rows it gets Id 3, row 2's destination as its
        /// origin, and row 2's date as both date and minimum. A null or empty source gives a row
        /// with only CanRemove set.
        /// </summary>
        public static MultiCitySourceModel AddRoute(ObservableCollection<MultiCitySourceModel> source)
        {
            var model = new MultiCitySourceModel { CanRemove = true };
            if (source?.Count >= 1)
            {
                model.Id = source.Count + 1;
                model.SelectedOriginStation = source[source.Count - 1].SelectedDestinationStation;
                model.SearchDepartureDate = source[source.Count - 1].SearchDepartureDate;
                model.MinimumAllowedSearchDepartureDate = source[source.Count - 1].SearchDepartureDate;
            }

            return model;
        }
        /// <summary>
        /// Returns null for any argument.
        /// </summary>
        public static List<MultiCitySourceModel> FillMulticityRecentSearchesData(GoRecentSearches goRecentSearches = null)
        {
            return null;

        }
    }
}
