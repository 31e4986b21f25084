/*
 * Declares the contract for the extras hub page: a cards container and expandable cards for bags,
 * extras, insurance, seats and cabin upgrade.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IHubPage : IBaseContentPage
    {
        StackLayout CardsContainer { get; }

        IExpandableCardComponent BagsCard { get; }
        IExpandableCardComponent ExtrasCard { get; }
        IExpandableCardComponent InsuranceCard { get; }
        IExpandableCardComponent SeatsCard { get; }
        IExpandableCardComponent CabinUpgradeCard { get; }
    }
}
