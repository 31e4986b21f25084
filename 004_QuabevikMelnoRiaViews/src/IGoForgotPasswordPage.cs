/*
 * Adds no members; it joins IBaseContentPage and IForgotPasswordPage under one interface type.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;

namespace Quabevik.MelnoRia.Views
{
    public interface IGoForgotPasswordPage : IBaseContentPage, IForgotPasswordPage
    {
    }
}
