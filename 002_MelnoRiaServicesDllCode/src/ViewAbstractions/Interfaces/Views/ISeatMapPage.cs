/*
 * Seat map page contract with an Init that takes a journey index and a second integer, a cleanup
 * call, and read-only handles to the passenger selector, grids, fee bar, icons and scroll view.
 */
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface ISeatMapPage : IBaseContentPage
    {
        void Init(int journeyIndex, int v);
        void OnCleanUp();

        Grid PaxSelectorGrid { get; }
        Label PaxSelectorLabel { get; }
        Picker PaxSelector { get; }
        Grid RootGrid { get; }
        IIconFontLabel SelectorArrow { get;  }
        StackLayout SeatFeesBar { get; }
        IIconFontLabel CheckIconLabel { get; }
        ScrollView ScrollView { get; }
    }
}
