/*
 * Builds a white comparison panel of perks for three fare product classes. The constructor keeps
 * only the classes coded GS, GB and GF from ResourcesManager, orders them GS, GB, GF, and fills
 * _perkList with localized Perk entries for each one. CreatePerksStack must run after
 * construction: it turns each kept class into one grid, with a colored header and one perk
 * component per row. Perks are matched to their class by display name. Classes missing from
 * ResourcesManager simply get no block.
 */
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Quabevik.MelnoRia.ViewModels.Models;
using Xamarin.Forms;
using Quabevik.MelnoRia.Views.Interfaces.Components;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.Views;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
	public class GoFareComparePageViewModel : BaseViewModel, IGoFareCompareViewModel
	{

        /// <summary>
        /// Resolved in the constructor before any perks are built, because every add*Perks method
        /// reads its strings from here.
        /// </summary>
        private readonly IResources _goResources;
        /// <summary>
        /// Replaced on each CreatePerksStack call; createPerkList appends its grids to whichever
        /// layout is current.
        /// </summary>
        private StackLayout _perkStackLayout;

        private const string _goBusiness = "GB";
        private const string _goSmart = "GS";
        private const string _goFlexi = "GF";

        /// <summary>
        /// Filled once in the constructor, in class order GS, GB, GF; createPerkList only reads it.
        /// </summary>
        private List<Perk> _perkList = new List<Perk>();
        /// <summary>
        /// Holds at most the three fare classes, in display order; it is empty if ResourcesManager
        /// has none of them.
        /// </summary>
        private List<ProductClass> _productClass = new List<ProductClass>();
		#region Constructers

		public GoFareComparePageViewModel() : base(false, false)
		{
		{
                    var productClassList = new List<string>()
                    {
                        _goBusiness, _goSmart, _goFlexi
                    };
                    // Example: source classes GB, GF, GS, X filter to GB, GF, GS in source order;
                    // the next line reorders them.
                    var filteredClasses = ResourcesManager.Instance.ProductClasses.Where(x => productClassList.Contains(x.ProductClassCode)).ToList();
                    // Union concatenates the per-code selections, so the result is GS, then GB,
                    // then GF. It also drops items that compare equal under ProductClass's default
                    // equality.
                    _productClass = ((filteredClasses.Where(x => x.ProductClassCode == _goSmart).Union(filteredClasses.Where(x => x.ProductClassCode == _goBusiness))).Union(filteredClasses.Where(x => x.ProductClassCode == _goFlexi))).ToList(); ;
                    _goResources = DependencyService.Get<IResources>();
                    // The call order sets the order of perks in _perkList. A code absent from
                    // _productClass yields null, which initializePerkListValues ignores.
                    initializePerkListValues(_productClass.FirstOrDefault(x => x.ProductClassCode == _goSmart));
                    initializePerkListValues(_productClass.FirstOrDefault(x => x.ProductClassCode == _goBusiness));
                    initializePerkListValues(_productClass.FirstOrDefault(x => x.ProductClassCode == _goFlexi));
                }
        }

        private void initializePerkListValues(ProductClass productClass)
        {
            // A class missing from ResourcesManager arrives here as null from FirstOrDefault and
            // adds nothing.
            if (productClass == null)
            {
                return;
            }
                // Only GB, GS and GF have a case. Any other code adds no perks, so its block shows
                // just its header.
                switch (productClass.ProductClassCode)
                {
                    case _goBusiness:
                        addBusinessPerks(productClass.Name);
                        return;
                    case _goSmart:
                        addSmartPerks(productClass.Name);
                        return;
                    case _goFlexi:
                        addValuePerks(productClass.Name);
                        return;
                    
                }
        }

        /// <summary>
        /// Adds three perks for the GF class: rebooking, cancellation, and refreshment with seat
        /// selection.
        /// </summary>
        private void addValuePerks(string productClassName)
        {
            _perkList.Add(new Perk()
            {
                ProductClassName = productClassName,
                PerkName = _goResources.GetString("RebookingTitle"),
                PerkDescription = _goResources.GetString("GoValueRebookingText"),
            });
            _perkList.Add(new Perk()
            {
                ProductClassName = productClassName,
                PerkName = _goResources.GetString("CancellationTitle"),
                PerkDescription = _goResources.GetString("GoValueCancellationText")
            });
            _perkList.Add(new Perk()
            {
                ProductClassName = productClassName,
                PerkName = _goResources.GetString("RefreshmentAndSeatSelectionTitle"),
                PerkDescription = _goResources.GetString("RefreshmentAndSeatSelectionText"),
            });
        }

        /// <summary>
        /// Adds one perk with only a description. PerkName stays unset, so the component's title
        /// text receives that unset value.
        /// </summary>
        private void addSmartPerks(string productClassName)
        {
            _perkList.Add(new Perk()
            {
                ProductClassName = productClassName,
                PerkDescription = _goResources.GetString("GoSmartCancellationChargesText"),
            });
        }

        /// <summary>
        /// Adds six perks for the GB class, in the order they will be shown: seating, service,
        /// advantage, flexibility, check-in, and terms.
        /// </summary>
        private void addBusinessPerks(string productClassName)
        {
            _perkList.Add(new Perk()
            {
                ProductClassName = productClassName,
                PerkName = _goResources.GetString("GoBusinessSeatingTitle"),
                PerkDescription = _goResources.GetString("GoBusinessSeatingText")
            });
            _perkList.Add(new Perk()
            {
                ProductClassName = productClassName,
                PerkName = _goResources.GetString("GoBusinessServiceTitle"),
                PerkDescription = _goResources.GetString("GoBusinessServiceText"),
            });
            _perkList.Add(new Perk()
            {
                ProductClassName = productClassName,
                PerkName = _goResources.GetString("GoBusinessAdvantageTitle"),
                PerkDescription = _goResources.GetString("GoBusinessAdvantageText"),
            });
            _perkList.Add(new Perk()
            {
                ProductClassName = productClassName,
                PerkName = _goResources.GetString("GoBusinessFlexibilityTitle"),
                PerkDescription = _goResources.GetString("GoBusinessFlexibilityText"),
            });
            _perkList.Add(new Perk()
            {
                ProductClassName = productClassName,
                PerkName = _goResources.GetString("GoBusinessCheckInTitle"),
                PerkDescription = _goResources.GetString("GoBusinessCheckInText"),
            });
            _perkList.Add(new Perk()
            {
                ProductClassName = productClassName,
                PerkName = _goResources.GetString("TermsAndConditionsTitle"),
                PerkDescription = _goResources.GetString("GoBusinessTermsAndConditionsText"),
            });
        }

        /// <summary>
        /// Each call builds a fresh layout and grids from the already built _perkList. Calling it
        /// twice does not duplicate perks, but it does replace _perkStackLayout.
        /// </summary>
        public StackLayout CreatePerksStack()
        {
            _perkStackLayout = new StackLayout
            {
                Padding = 5,
                BackgroundColor = Color.White
            };
            _perkStackLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
            _perkStackLayout.VerticalOptions = LayoutOptions.FillAndExpand;
            // One grid per kept class, in _productClass order, so the panel shows GS, GB, GF
            // blocks top to bottom.
            foreach (var productClass in _productClass)
            {
                createPerkList(productClass.Name);
            }
            return _perkStackLayout;
        }

        private void createPerkList(string productClass)
        {
            // Filters by display name rather than by code. Two classes sharing a Name would each
            // show the other's perks too.
            var title = _perkList.Where(x => x.ProductClassName == productClass);
            Grid grid = new Grid
            {
                Margin = 0,
                Padding = 0
            };
            grid.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });
            // The header occupies the first auto-height row; perks follow in the rows added below.
            grid.AddChild(createFarePerkHeader(productClass), 0, 0, 1, 1);
            foreach (var perk in title)
            {
                // NewInstance gives each perk its own component rather than a shared one.
                var item = DependencyService.Get<IFarePerksComponent>(DependencyFetchTarget.NewInstance);
                item.PerkTitleText = perk.PerkName;
                item.PerkDescriptionText = perk.PerkDescription;
                grid.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(1, GridUnitType.Auto)
                });
                // Count - 1 is the index of the row added just above. For GB's six perks, that
                // places them in rows 1 to 6 under the header.
                grid.AddChild((Xamarin.Forms.View)item, grid.RowDefinitions.Count - 1, 0, 1, 1);
            }
            _perkStackLayout.Children.Add(grid);
        }

        /// <summary>
        /// Overlays a label on a rounded box in a single grid cell, so the class name appears on a
        /// BrandPrimary-colored bar.
        /// </summary>
        private Grid createFarePerkHeader(string productClass)
        {
            var grid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = 10
            };
            grid.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });
            var customBoxView = DependencyService.Get<ICustomBoxView>(DependencyFetchTarget.NewInstance);
            customBoxView.BorderRadius = 5.0;
            // Application.Current.Resources must contain a BrandPrimary entry of type Color.
            // Otherwise the lookup or the cast throws.
            customBoxView.BorderColor = (Color)Application.Current.Resources["BrandPrimary"];
            customBoxView.BorderThickness = 1.0;
            customBoxView.MinimumHeightRequest = 30;
            customBoxView.HeightRequest = 50;
            customBoxView.HorizontalOptions = LayoutOptions.FillAndExpand;
            customBoxView.BackgroundColor = (Color)Application.Current.Resources["BrandPrimary"];
            var label = new Label()
            {
                FontSize = 20,
                TextColor = Color.White,
                Text = productClass,
                VerticalOptions = LayoutOptions.Center,
                Margin = 10
            };
            // The box is added before the label in the same cell, so the label draws on top of it.
            grid.Children.Add((Xamarin.Forms.View)customBoxView, 0, 0);
            grid.Children.Add(label, 0, 0);
            return grid;
        }

        #endregion Constructers
    }
}
