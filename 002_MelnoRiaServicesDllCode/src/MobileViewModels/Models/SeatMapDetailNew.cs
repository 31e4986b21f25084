/*
 * Plain data holder for one seat map's stations, type, name, category and available units, with
 * decks keyed by short values. Category starts at 0, and Decks stays null until set.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class SeatMapDetailNew
    {
        public string ArrivalStation { get; set; }
        public string DepartureStation { get; set; }
        public string Type { get; set; }
        public string TypeSuffix { get; set; }
        public int Category { get; set; } = 0;
        public int AvailableUnits { get; set; }
        public IDictionary<short, Deck> Decks { get; set; }

        public string MarketingCode { get; set; }

        public string Name { get; set; }
    }
}
