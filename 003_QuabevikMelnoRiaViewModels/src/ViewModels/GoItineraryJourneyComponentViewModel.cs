/*
 * Turns a passenger title key into its display description from the shared title list, and falls
 * back to the key itself.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoItineraryJourneyComponentViewModel :ItineraryJourneyComponentViewModel
    {
        public List<Title> Titles;
        public GoItineraryJourneyComponentViewModel()
        {
            // Read once here; later lookups use this field rather than asking the manager again.
            this.Titles = ResourcesManager.Instance.Titles;
        }

        public override string GetPassengerTitle(string paxTitle)
        {
         // Keys match case-insensitively and null entries are skipped, so "mr" matches key "MR";
         // with duplicate keys the first wins.
         var titleDesc =this.Titles.FirstOrDefault(title => title?.TitleKey != null && title.TitleKey.Equals(paxTitle,StringComparison.OrdinalIgnoreCase))?.Description;

            if (!string.IsNullOrEmpty(titleDesc))
            {
                return titleDesc;
            }
            // An unmatched key, or a match with an empty description, returns the input unchanged.
            return paxTitle;
        }
    }
}
