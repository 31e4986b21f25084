/*
 * Holds one journey's weapons data: departure and arrival stations plus an observable collection
 * of per-passenger weapon models for binding.
 */
using System;
using System.Collections.ObjectModel;
using Quabevik.MelnoRia.ViewModels.ViewModels;

namespace Quabevik.MelnoRia.ViewModels.Interfaces
{
    public interface IPassengerWeaponJourneyViewModel
    {
        ObservableCollection<PassengerWeaponsViewModel> PassengerWeapons { get; set; }
        String ArrivalStation { get; set; }
        String DepartureStation { get; set; }
    }
}
