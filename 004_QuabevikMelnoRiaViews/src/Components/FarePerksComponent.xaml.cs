/*
 * Displays one fare perk as a check icon with a title, plus an optional description, each shown
 * only when its text is non-empty.
 */
using Quabevik.MelnoRia.Views.Interfaces.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class FarePerksComponent : ContentView, IFarePerksComponent
    {
        private string _perkTitleText;
        private string _perkDescriptionText;
        /// <summary>
        /// Both setters re-run setPerks, so assigning either text refreshes the labels and their
        /// visibility at once.
        /// </summary>
        public string PerkDescriptionText { get { return _perkDescriptionText; } set { _perkDescriptionText = value; setPerks(); } }
        public string PerkTitleText { get { return _perkTitleText; } set { _perkTitleText = value; setPerks(); } }

        public FarePerksComponent()
        {
            InitializeComponent();
            // Both texts are still null here, so the icon, title and description all start hidden.
            setPerks();
            this.Margin = new Thickness(10, 0);
        }

        private void setPerks()
        {
            // The icon follows the title's visibility. An emptied text hides its label but leaves
            // the previous Text in place, because Text is only written when the new value is
            // non-empty.
            var checkVisible = !string.IsNullOrEmpty(PerkTitleText);
            var descriptionVisible = !string.IsNullOrEmpty(PerkDescriptionText);

            if (checkVisible)
            {
                PerkTitle.Text = PerkTitleText;
            }
            if (descriptionVisible)
            {
                PerkDescription.Text = PerkDescriptionText;
            }

            CheckIcon.IsVisible = checkVisible;
            PerkTitle.IsVisible = checkVisible;
            PerkDescription.IsVisible = descriptionVisible;
        }
    }
}
