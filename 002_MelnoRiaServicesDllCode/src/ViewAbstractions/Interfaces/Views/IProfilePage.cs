/*
 * Base page contract that is told about tab changes by the selected tab's name.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
   public interface IProfilePage : IBaseContentPage
    {
         void TabSelectionChanged(string selectedTab);
    }
}
