/*
 * An empty interface over IBaseContentPage, giving the page a separate type.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace Quabevik.MelnoRia.Views.Interfaces.ViewModels
{
    public interface IAddPassengerPage : IBaseContentPage
    {
    }
}
