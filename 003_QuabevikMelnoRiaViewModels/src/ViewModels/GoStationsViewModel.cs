/*
 * Filters a list of station view models by search text and returns them with two pinned stations
 * first. FilterStations matches text against station fields, then StationsCheckforAliases adds
 * stations whose alias names match, merging into the stored list. The FilteredStationList getter
 * sorts that stored list on each read.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoStationsViewModel : StationsViewModel
    {
        public List<StationAliasModel> lstStationAliasModel;

        private List<IStationViewModel> _filteredStationList;
        /// <summary>
        /// The getter sorts by DisplayName, then moves BOM first and DEL second. For example, Delhi
        /// (DEL), Agra and Mumbai (BOM) come back as Mumbai, Delhi, Agra.
        /// </summary>
        public override List<IStationViewModel> FilteredStationList
        {
            get
            {
                var filteredStationList = _filteredStationList.OrderBy(x => x.DisplayName).ToList();
                List<IStationViewModel> orderedStations = new List<IStationViewModel>();
                if(filteredStationList.Any(o=>o.IATACode =="BOM"))
                {
                    // Only the first BOM entry is kept, and the loop below skips every BOM or DEL
                    // entry, so a duplicate code appears once.
                    orderedStations.Add(_filteredStationList?.Where(o => o.IATACode == "BOM").FirstOrDefault());
                }
                if (filteredStationList.Any(o => o.IATACode == "DEL"))
                {
                    orderedStations.Add(_filteredStationList?.Where(o => o.IATACode == "DEL").FirstOrDefault());
                }

                foreach (var stationModel in filteredStationList)
                {
                    if (stationModel.IATACode != "BOM" && stationModel.IATACode != "DEL")
                    {
                        orderedStations.Add(stationModel);
                    }
                }
                return orderedStations;
            }
            set => SetObservableProperty(ref _filteredStationList, value);
        }

        public override void FilterStations(string filter)
        {
            IsNearestStationSet = false;
            // The filter is trimmed, so "  goa " matches the same stations as "goa".
            if (filter != null)
            {
                filter = filter.Trim();
            }
            if (filter != null)
            {

                if (Stations != null)
                {
                    _filteredStationList = Stations.Where(x => x.DisplayName.ContainsIgnoreCase(filter) || x.IATACode.ContainsIgnoreCase(filter) || x.CountryName.ContainsIgnoreCase(filter) || x.CityName.ContainsIgnoreCase(filter)).ToList();
                    FilteredStationList = Stations.Where(x => x.DisplayName.ContainsIgnoreCase(filter) || x.IATACode.ContainsIgnoreCase(filter) || x.CountryName.ContainsIgnoreCase(filter) || x.CityName.ContainsIgnoreCase(filter)).ToList();


                    // Alias matches are merged in only after the direct field matches are stored,
                    // because the merge reads FilteredStationList.
                    StationsCheckforAliases(filter);
                    return;
                }

                // With no Stations loaded, any non-null filter yields an empty list.
                _filteredStationList = new List<IStationViewModel>();

                FilteredStationList = new List<IStationViewModel>();
            }
            else
            {
                // A null filter resets the list to InitStationsList instead of matching anything.
                _filteredStationList = InitStationsList();
                FilteredStationList = InitStationsList();
            }


        }

        //Adds the stations whose aliases match the filter text
        private void StationsCheckforAliases(string filterText)
        {
            try
            {
                // Alias rows are matched on their name ignoring case, then linked to stations by
                // IATA code.
                List<StationAliasModel> ListOfAliase = GoDatabaseManager.GoInstance?.GetStationAliasList()?.Where(e => e.aliaseName.ContainsIgnoreCase(filterText)).ToList();

                if (ListOfAliase.Count > 0)
                {
                    List<IStationViewModel> filteredStationListTemp = Stations.Where(x => ListOfAliase.Any(e => e.iataCode == x.IATACode)).ToList();

                    // The getter's sorted result is unioned with the alias stations, so direct
                    // matches stay in the stored list.
                    FilteredStationList = FilteredStationList.Union(filteredStationListTemp).Distinct().ToList();
                }

            }
            catch (Exception ex)

            {
                // On an exception the direct matches already stored remain.
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}
