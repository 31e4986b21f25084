/*
 * Declares no members; it only names a page type deriving IBaseContentPage.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace MelnoRia.Views.Interfaces.Views
{
    public interface IPBPage : IBaseContentPage
    {
    }
}
