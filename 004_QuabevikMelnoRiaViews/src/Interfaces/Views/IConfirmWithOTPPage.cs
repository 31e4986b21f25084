/*
 * Adds no members to IBaseContentPage; it serves only as a distinct type.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace Quabevik.MelnoRia.Views.Interfaces.Views
{
    public interface IConfirmWithOTPPage : IBaseContentPage
    {
    }
}
