/*
 * Gives view models a single OnDestroy hook.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces
{
    public interface IViewModelLifeCycle
    {
        void OnDestroy();
    }
}
