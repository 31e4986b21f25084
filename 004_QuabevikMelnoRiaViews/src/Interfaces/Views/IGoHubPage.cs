/*
 * Hub page contract that extends the base hub page with two expandable cards, which callers can
 * reach directly.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace Quabevik.MelnoRia.Views.Interfaces.Views
{
    public interface IGoHubPage : IHubPage, IBaseContentPage
    {
        IExpandableCardComponent WeaponsCarriageCard { get; }
        IExpandableCardComponent PriorityCard { get; }
    }
}
