/*
 * Declares no members; it only names a page type deriving IBaseContentPage.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace Quabevik.MelnoRia.Views
{
    public interface IChangePasswordPage : IBaseContentPage
    {
    }
}
