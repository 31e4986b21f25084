/*
 * Vault page contract that adds an asynchronous delete confirmation returning a bool.
 */
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace Quabevik.MelnoRia.Views.Interfaces.Views
{
    public interface IVaultPage : IBaseContentPage
    {
        Task<bool> ConfirmDelete();
    }
}
