/*
 * Two text properties: the perk's title and its description.
 */
namespace Quabevik.MelnoRia.Views.Interfaces.Components
{
    public interface IFarePerksComponent
    {
        string PerkTitleText { get; set; }
        string PerkDescriptionText { get; set; }
    }
}
