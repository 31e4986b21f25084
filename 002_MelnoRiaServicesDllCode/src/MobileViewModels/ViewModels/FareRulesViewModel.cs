/*
 * Sets the title, then finds in BookingManager's shared FareRules the rule whose FareSellKey
 * equals the key of the first fare on the journey's first segment. That rule's HTML content is
 * parsed and kept as plain text in SelectedFareRule. LoadJourney, called directly or through the
 * journey constructor, must run before SelectedFareRule has any value.
 */
using MelnoRia.Services.DllCode.ViewAbstractions;
using System.Linq;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using HtmlAgilityPack;
using System;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{

	public class FareRulesViewModel : BaseViewModel, IFareRulesViewModel
	{
        #region Properties

        public virtual string SelectedFareRule { get; set; }

        public virtual Journey SelectedJourney { get; set; }

        #endregion

        public FareRulesViewModel() : base(false, false)
        {            
        }

        public FareRulesViewModel(Journey journey) : base(false, false)
        {
            LoadJourney(journey);
        }

        public virtual void LoadJourney(object journey)
        {
            Title = AppResources.FareRules;
            // A non-Journey argument throws InvalidCastException here; a null one passes the cast
            // and then fails when its segments are read.
            SelectedJourney = (Journey) journey;
            populateSelectedFareRule();
        }
        
        private void populateSelectedFareRule()
        {
            var fareRule = BookingManager.Instance.FareRules.FirstOrDefault(x => x.FareSellKey == SelectedJourney.Segments.Items[0].Fares.Items[0].Key);

            // With no matching rule, SelectedFareRule keeps whatever value it already had.
            if (fareRule != null)
            {
                var html = new HtmlDocument();
                html.LoadHtml(fareRule.Content);
                // InnerText drops all markup, and TrimStart removes only leading whitespace.
                SelectedFareRule = html.DocumentNode.InnerText.TrimStart();
            }
        }
    }

}
